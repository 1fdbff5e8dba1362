/*
 * Lists the features unlocked at the player's current grade and closes the level-up activity when
 * OK is tapped. Awake caches the title text, the OK button, three background variants and the item
 * container. Start fills one pooled item per UnLockList entry and starts beginner guidance when a
 * guidance manager exists. Presses on OK use the same scheme as the award panel: a press arms the
 * click flag, and a 50-unit drag, a second finger or pointer exit disarms it. Disabling the panel
 * restores camera movement, clears the static instance and closes the activity.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class PlayerUp_UnLock : MonoBehaviour
{
    public static PlayerUp_UnLock instance;
    Button btn_OKButton;
    Text txt_LevelUpTop_NewFeature;
    Transform trans_Content;
    /// <summary>
    /// Three backgrounds matched to one, two or three unlock entries; InitData activates only the
    /// one for the actual count.
    /// </summary>
    GameObject[] obj_Bg = new GameObject[3];
    GameObject currentDownGo;
    /// <summary>
    /// Armed by a press on OK and cleared by dragging, multi-touch, pointer exit or a handled
    /// click.
    /// </summary>
    bool isCanExecuteClickEvent = false;
    /// <summary>
    /// Limits the release animation to once per press.
    /// </summary>
    bool isCanPlayUpAnim = true;
    float lastScrollViewDataX = -10f;
    float scrollView_X_MoveDiatance = 0;
    float scrollView_Y_MoveDiatance = 0;
    int downFingerNum = 0;
    string path_txt_LevelUpTop_NewFeature = "LevelUpTop_NewFeature";
    string path_btn_OKButton = "OKButton";
    string path_trans_Content = "UnlockContent";
    string[] path_obj_GameObject = {"UnlockBg_1","UnlockBg_2","UnlockBg_3"};
    void Awake()
    {
        // Set in Awake, so the award and drawing panels' wait loops stop polling right after
        // AddComponent creates this panel.
        instance = this;
        Init();
    }
   void Start () {
       InitData();
       // Guidance is optional; when no manager exists the step is skipped.
       if(BeginnerGuidanceManager2018.instance != null)
		    BeginnerGuidanceManager2018.instance.StartBeginnerGuidance(false);
       
   }
    void OnEnable()
    {
        MyCameraCollerNew.Instance.IsCameraMove = false;
    }
    void OnDisable()
    {
        // Restores the camera movement disabled in OnEnable and clears instance so later polls of
        // PlayerUp_UnLock.instance see null.
        MyCameraCollerNew.Instance.IsCameraMove = true;
        instance = null;
        playerUpLevelActivity2018New.instance.Close();
    }
    void Update()
    {
        // Two or more fingers release the pressed button and always disarm the click.
        if (Input.touchCount > 1)
        {
            if (isCanPlayUpAnim)
            {
                ButtonUpAnim(currentDownGo);
                isCanPlayUpAnim = false;
            }
            isCanExecuteClickEvent = false;
        }
        MyFingerController();
    }


    public void Failure()
    {
    }
    public void FiniSh(BaseUI ui)
    {
    }
    /// <summary>
    /// Sums finger movement since the press; a drift of 30 then 25 on y reaches 55, which cancels
    /// the click and resets both sums.
    /// </summary>
    public void MyFingerController()
    {
        if (Input.touchCount > 1)
        {
            if (isCanPlayUpAnim)
            {
                ButtonUpAnim(currentDownGo);
                isCanPlayUpAnim = false;
                isCanExecuteClickEvent = false;
            }

        }
        else if (Input.touchCount == 1)
        {
            if (isCanPlayUpAnim)
            {
                scrollView_X_MoveDiatance += Input.touches[0].deltaPosition.x;
                scrollView_Y_MoveDiatance += Input.touches[0].deltaPosition.y;
                if (Mathf.Abs(scrollView_X_MoveDiatance) >= 50 || Mathf.Abs(scrollView_Y_MoveDiatance) >= 50)
                {
                    isCanExecuteClickEvent = false;
                    isCanPlayUpAnim = false;
                    ButtonUpAnim(currentDownGo);
                    scrollView_X_MoveDiatance = 0;
                    scrollView_Y_MoveDiatance = 0;
                }
            }
        }
        else
        {
            scrollView_X_MoveDiatance = 0;
            scrollView_Y_MoveDiatance = 0;
        }
    }


    /// <summary>
    /// Only single-finger presses are accepted; they record the button, play its down state and arm
    /// both flags.
    /// </summary>
    void ButtonDownEvent(GameObject go)
    {
        if (Input.touchCount <= 1)
        {
            currentDownGo = go;
            if (!go.name.Equals("GrayBackground"))
            {
                MusicController.instance.PlayPointMusic(20001);
            }
            ButtonDownAnim(go);
            isCanExecuteClickEvent = true;
            isCanPlayUpAnim = true;
        }
    }
    /// <summary>
    /// Release keeps the click armed so onClick can still reach OnClickButtonOk.
    /// </summary>
    void ButtonUpEvent(GameObject go)
    {
        if (isCanPlayUpAnim)
        {
            ButtonUpAnim(currentDownGo);
            isCanPlayUpAnim = false;
        }
    }
    /// <summary>
    /// Leaving the button cancels the pending click.
    /// </summary>
    void ButtonExitEvent(GameObject go)
    {
        if (isCanPlayUpAnim)
        {
            ButtonUpAnim(currentDownGo);
            isCanPlayUpAnim = false;
            isCanExecuteClickEvent = false;
        }
    }
    void AddDownUpAndExitEvent(Button button)
    {

        EventTriggerListener.Get(button.gameObject).onDown = ButtonDownEvent;
        EventTriggerListener.Get(button.gameObject).onUp = ButtonUpEvent;
        EventTriggerListener.Get(button.gameObject).onExit = ButtonExitEvent;
    }
    /// <summary>
    /// Name-based visuals: two names skip, two swap children 0 and 1, one does nothing, and all
    /// others need an Animation with a "ButtonOnclickDown" clip.
    /// </summary>
    void ButtonDownAnim(GameObject go)
    {
        if (go.name.Equals("切换角色") || go.name.Equals("切换角色(在二级界面出现)"))
        {
            return;
        }
        if (go.name.Equals("装备按钮") || go.name.Equals("装备按钮(在二级界面出现)"))
        {
            go.transform.GetChild(0).gameObject.SetActive(false);
            go.transform.GetChild(1).gameObject.SetActive(true);
        }
        else if (go.name.Equals("穿戴按钮"))
        {

        }
        else
        {
            go.transform.GetComponent<Animation>().Play("ButtonOnclickDown");
        }
    }
    void ButtonUpAnim(GameObject go)
    {
        // currentDownGo is null until the first accepted press.
        if (go == null)
        {
            return;
        }
        if (go.name.Equals("切换角色") || go.name.Equals("切换角色(在二级界面出现)"))
        {
            return;
        }
        if (go.name.Equals("装备按钮") || go.name.Equals("装备按钮(在二级界面出现)"))
        {
            go.transform.GetChild(0).gameObject.SetActive(true);
            go.transform.GetChild(1).gameObject.SetActive(false);
        }
        else if (go.name.Equals("穿戴按钮"))
        {

        }
        else
        {
            go.transform.GetComponent<Animation>().Play("ButtonOnclickUp");
        }

    }
    //按下后执行功能前的判断代码(isCanExcuteClickEvent)
    void functionDemo()
    {
        if (isCanExecuteClickEvent)//判断滑动界面时无法按下
        {
            isCanExecuteClickEvent = false;
        }
    }
    #region------Init------
    private void Init()
    {
        FindText();
        FindButton();
        FindGameObject();
        FindTransform();
        FindImage();
    }
    private void FindText()
    {
        txt_LevelUpTop_NewFeature = transform.Find(path_txt_LevelUpTop_NewFeature).GetComponent<Text>();
    }
    private void FindButton()
    {
        btn_OKButton = transform.Find(path_btn_OKButton).GetComponent<Button>();
        AddDownUpAndExitEvent(btn_OKButton);
        btn_OKButton.onClick.AddListener(delegate
        {
            OnClickButtonOk();
        });
    }
    private void FindGameObject()
    {
        for(int i=0;i<3;i++)
        {
            obj_Bg[i]=transform.Find(path_obj_GameObject[i]).gameObject;
        }
    }
    private void FindTransform()
    {
        trans_Content = transform.Find(path_trans_Content);
    }
    private void FindImage()
    {
    }

    #endregion


    void InitData()
    {
        // The entry count also selects the background, so the list must hold 1 to 3 entries or
        // obj_Bg has no matching index.
        int unLockListLength=MyDictionary.dicPlayerUpLevel[MyData.player.Grade].UnLockList.Length;
        playerUpLevelActivity2018New.instance.obj_UpgradeTopAnim_2[0].SetActive(true);
        playerUpLevelActivity2018New.instance.obj_UpgradeTopAnim_2[1].SetActive(false);
        for (int i = 0; i < unLockListLength; i++)
        {
            GameObject itemGo = MyPoolManager.instance.GetGameObj("PlayerUpUnlockItem2018", trans_Content);
            // Each entry is split on '*': part 0 names the icon sprite and part 1 is the language
            // key for its label, so "a*b" gives sprite a and key b.
            string[] unlockInfo=MyDictionary.dicPlayerUpLevel[MyData.player.Grade].UnLockList[i].Split('*');
            itemGo.transform.GetChild(0).GetChild(1).GetComponent<Image>().sprite = MyPoolManager.instance.GetSprite(unlockInfo[0]);
            itemGo.transform.GetChild(0).GetChild(3).GetComponent<Text>().text = MyDictionary.dicLanguageTable[unlockInfo[1]][MyData.LanguageID];
        }
        // With two entries, index 1 activates UnlockBg_2.
        obj_Bg[unLockListLength-1].SetActive(true);
        playerUpLevelActivity2018New.instance.trans_UpPoint.localPosition=Vector3.zero;
        playerUpLevelActivity2018New.instance.trans_DownPoint.localPosition=Vector3.zero;
        txt_LevelUpTop_NewFeature.text = MyDictionary.dicLanguageTable[MyDictionary.dicPlayerUpLevel[MyData.player.Grade].UnLockTitleLangID][MyData.LanguageID];
    }
    void OnClickButtonOk()
    {
        if (isCanExecuteClickEvent)
        {

            // Guidance is told that button 0 was pressed before the jump and the close run.
            if (BeginnerGuidanceManager2018.instance != null)
                BeginnerGuidanceManager2018.instance.OnClickButton(0);

            if (PlayerUpUnlockJump.instance != null)
            {
                PlayerUpUnlockJump.instance.Jump();
            }
            // Closing happens after the optional jump, so the jump runs while the activity is
            // still open.
            playerUpLevelActivity2018New.instance.Close();

            isCanExecuteClickEvent = false;
        }
    }
    IEnumerator DestoryPrefab()
    {
        while (PlayerUp_Award.instance == null && PlayerUp_Drawing.instance == null)
        {
            yield return null;
        }
        Destroy(gameObject);
    }
}
