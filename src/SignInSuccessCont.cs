/*
 * Shows the reward popup after a sign-in. SignInMgr2018 adds it to its SignInSuccess object, calls
 * Init once, and then calls PlayAnimation_1 for ordinary rewards or PlayAnimation_28 for the large
 * reward. Both paths activate the popup, play an animation and two particle systems. The
 * large-reward path hides its OK button and, after a short delay, passes control to a
 * GetDrawingController that it builds on first use. The OK buttons use the same press, release and
 * exit gating as the main panel.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class SignInSuccessCont : MonoBehaviour
{

    /// <summary>
    /// Set in Init; if several instances exist, the one initialized last is the one stored here.
    /// </summary>
    public static SignInSuccessCont instance;

    public SignInSuccessUI signInSuccessUI;

    /// <summary>
    /// 得到的签到奖励
    /// </summary>
    private SignInReward signInReward;

    private int lastChooseItemIndex = -1;
    /// <summary>
    /// 当前选中的签到道具索引
    /// </summary>
    private int currentChooseItemIndex = -1;

    //当前按下的按钮
    private GameObject currentDownGo;

    /// <summary>
    /// 是否能播放抬起按钮动画
    /// </summary>
    private bool isCanPlayUpAnim = true;
    /// <summary>
    /// 是否能执行单击事件
    /// </summary>
    private bool isCanExecuteClickEvent = false;

    /// <summary>
    /// 奖品数量前的x号
    /// </summary>
    private string str_x = "x";

    /// <summary>
    /// 28签奖品界面
    /// </summary>
    private GetDrawingController getDrawingController;

    /// <summary>
    /// Must run before any other call, because signInSuccessUI is built here and every method reads
    /// it.
    /// </summary>
    public void Init()
    {
        instance = this;
        signInSuccessUI = new SignInSuccessUI(transform);

        AddButtonEvent();
    }

    /// <summary>
    /// 添加按钮事件
    /// </summary>
    private void AddButtonEvent()
    {
        // Both OK buttons dismiss the popup through the same gated handler.
        signInSuccessUI.SiSucc_OkButton.onClick.AddListener(OkButton);
        AddDownUpAndExitEvent(signInSuccessUI.SiSucc_OkButton);

        signInSuccessUI.BioCont_OkButton.onClick.AddListener(OkButton);
        AddDownUpAndExitEvent(signInSuccessUI.BioCont_OkButton);
    }

    /// <summary>
    /// 播放签到成功动画(28签以下)
    /// </summary>
    public void PlayAnimation_1(SignInReward _signInReward,int number)
    {
        // Only currency and material rewards set the sprite here; other reward types keep whatever
        // sprite was shown last. The ID lookups throw if the reward ID is missing from its
        // dictionary.
        signInReward = _signInReward;

        //播放动画之前将战利品显示
        switch (signInReward.RewardType)//currency，material，bp，decor，ornament，wallDecoration，floor，wallPaper, orderDecor，brotherClothes，sisterClothes，biology
        {
            case "currency":
                MyCurrency myCurrency = MyDictionary.dicMyCurrency[signInReward.RewardID];
                signInSuccessUI.SiSuccRewardImage.sprite = MyPoolManager.instance.GetSprite(myCurrency.PicID);
                break;
            case "material":
                MyMaterial myMaterial = MyDictionary.dicMaterial[signInReward.RewardID];
                signInSuccessUI.SiSuccRewardImage.sprite = MyPoolManager.instance.GetSprite(myMaterial.MaterialPic);
                break;
            case "bp":
                break;
            case "decor":
                break;
            case "ornament":
                break;
            case "wallDecoration":
                break;
            case "floor":
                break;
            case "wallPaper":
                break;
            case "orderDecor":
                break;
            case "sisterClothes":
                break;
            case "brotherClothes":
                break;
            case "biology":
                break;
            default:
                break;
        }

        // For example, a number of 3 shows as "x3".
        signInSuccessUI.SiSuccRewardNumber.text = str_x + number;

        signInSuccessUI.SignInSuccess.gameObject.SetActive(true);
        signInSuccessUI.SignInSuccessAnim.Play("SignInSuccess_LS");
        signInSuccessUI.starPar.Play();
        signInSuccessUI.pointPar.Play();
    }

    /// <summary>
    /// 播放签到成功动画(28签)
    /// </summary>
    /// <param name="isBuy">是否购买</param>
    public void PlayAnimation_28(SignInReward _signInReward, bool isBuy)
    {
        signInReward = _signInReward;

        // The OK button stays hidden until ShowButton is called, so the popup cannot be dismissed
        // that way in the meantime.
        signInSuccessUI.BioCont_OkButton.gameObject.SetActive(false); //隐藏OK按钮

        MyOriginalStyleBiology myOriginalStyleBiology = MyDictionary.dicMyOriginalStyleBiologyWithID[signInReward.RewardID];

        int rare = myOriginalStyleBiology.Rare;

        // The drawing controller is pooled and initialized only once, then reused for every later
        // large reward.
        if (getDrawingController == null)
        {
            Transform getDrawingPrefab = MyPoolManager.instance.GetGameObj("GetDrawing", signInSuccessUI.BiologyContent).transform;

            getDrawingController = getDrawingPrefab.gameObject.AddComponent<GetDrawingController>();
            getDrawingController.Init();
        }

        getDrawingController.ShowInit_GetOneBio(myOriginalStyleBiology.OriginalBiologyID, isBuy);

        signInSuccessUI.SignInSuccess.gameObject.SetActive(true);
        signInSuccessUI.SignInSuccessAnim.Play("SignInSuccess_LB");
        signInSuccessUI.starPar.Play();
        signInSuccessUI.pointPar.Play();

        StartCoroutine(IePlayAnimation_28());

    }

    /// <summary>
    /// Waits 0.2 s, plus one more frame if the popup animation is still playing, before calling
    /// GetOriginBioAfterAnim.
    /// </summary>
    IEnumerator IePlayAnimation_28()
    {
        yield return new WaitForSeconds(0.2f);
        if (signInSuccessUI.SignInSuccessAnim.isPlaying)
        {
            yield return null;
        }

        getDrawingController.GetOriginBioAfterAnim();
    }

    /// <summary>
    /// 显示OK按钮
    /// </summary>
    public void ShowButton()
    {
        signInSuccessUI.BioCont_OkButton.gameObject.SetActive(true);
    }

    /// <summary>
    /// ok确认后隐藏
    /// </summary>
    private void OkButton()
    {
        // Acts only if a press on an OK button armed the flag, and clears the flag afterwards.
        if (isCanExecuteClickEvent)
        {
            _OK();

            isCanExecuteClickEvent = false;
        }
    }

    /// <summary>
    /// 隐藏
    /// </summary>
    public void _OK()
    {
        // Public so that SignInMgr2018.RefreshShow_NewMonth can dismiss the popup without the
        // press gate.
        signInSuccessUI.SignInSuccess.gameObject.SetActive(false);
        signInSuccessUI.SignInSuccessReward.gameObject.SetActive(false);
        signInSuccessUI.BiologyContent.gameObject.SetActive(false);
    }

    /// <summary>
    /// 按钮按下的操作
    /// </summary>
    private void ButtonDownEvent(GameObject go)
    {
        // Same gating as the main panel: presses are ignored during multi-touch, and each accepted
        // press arms both the click and the release-animation flags.
        if (Input.touchCount <= 1)
        {
            currentDownGo = go;

            if (!go.name.Equals("GrayBackground")) {
                MusicController.instance.PlayPointMusic(20001);
            }
            ButtonDownAnim(go);
            isCanExecuteClickEvent = true;
            isCanPlayUpAnim = true;
        }
    }

    /// <summary>
    /// 按钮抬起事件
    /// </summary>
    private void ButtonUpEvent(GameObject go)
    {
        if (isCanPlayUpAnim)
        {
            ButtonUpAnim(currentDownGo);
            isCanPlayUpAnim = false;
        }
    }
    /// <summary>
    /// 退出按钮
    /// </summary>
    private void ButtonExitEvent(GameObject go)
    {

        if (isCanPlayUpAnim)
        {
            ButtonUpAnim(currentDownGo);
            isCanPlayUpAnim = false;
            isCanExecuteClickEvent = false;
        }
    }

    /// <summary>
    /// 给按钮添加 按下 抬起 退出事件
    /// </summary>
    private void AddDownUpAndExitEvent(Button button)
    {
        EventTriggerListener.Get(button.gameObject).onDown = ButtonDownEvent;
        EventTriggerListener.Get(button.gameObject).onUp = ButtonUpEvent;
        EventTriggerListener.Get(button.gameObject).onExit = ButtonExitEvent;
    }

    /// <summary>
    /// 按钮按下动画
    /// </summary>
    private void ButtonDownAnim(GameObject go)
    {
        if (go.name.Equals("GrayBackground") || go.name.Equals("CloseButton"))
        {
            return;
        }

        if(go.name.Equals("RewardImage"))
        {
            HintInformationShow(go);
        }

        // As in the main panel, child 0 is the normal look and child 1 the pressed look.
        if (go.name.Equals("OkButton"))
        {
            go.transform.GetChild(0).gameObject.SetActive(false);
            go.transform.GetChild(1).gameObject.SetActive(true);
        }

        Animation ani = go.transform.GetComponent<Animation>();
        if (ani != null)
        {
            ani.Play("ButtonOnclickDown");
        }
    }

    /// <summary>
    /// 按钮抬起的动画
    /// </summary>
    private void ButtonUpAnim(GameObject go)
    {
        // currentDownGo is null if a release arrives before any press.
        if (go == null)
        {
            return;
        }

        if (go.name.Equals("GrayBackground") || go.name.Equals("CloseButton"))
        {
            return;
        }

        if (go.name.Equals("RewardImage"))
        {
            HintInformationHide();
        }

        if (go.name.Equals("OkButton"))
        {
            go.transform.GetChild(0).gameObject.SetActive(true);
            go.transform.GetChild(1).gameObject.SetActive(false);
        }

        Animation ani = go.transform.GetComponent<Animation>();
        if (ani != null)
        {
            ani.Play("ButtonOnclickUp");
        }
    }

    /// <summary>
    /// 显示提示信息
    /// </summary>
    private void HintInformationShow(GameObject go)
    {
    }

    private void HintInformationHide()
    {
        AllInformationPrompt2018.Instance.HintInformationHide();
    }
}
