/*
 * Drives the travelling merchant's shop panel. OnInit builds the UI wrapper, registers button
 * handlers, creates six pooled commodity items and spawns the NPC spine model; Awake then calls
 * OpenAgain to show the panel and stop camera movement. Button presses pass through a down/up/exit
 * listener that arms isCanExecuteClickEvent, and each onClick handler consumes that flag. As a
 * result, a press that leaves the button or adds a second finger produces no click. Countdown text
 * and the refresh price arrive from Businessman_ValueShow setters through CommRefSurplusTimeShow
 * and BusiLeaveSurplusTimeShow, while RefreshShow reloads item data from TravelBusinessmanManager.
 * Close_1 hides the panel at once and deactivates it half a second later unless it was reopened.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections;
using System.Collections.Generic;
using Spine.Unity;

public class TravelBusinessmanMgr2018 : BaseUI, UIMgr.ILoadUIListener
{
    /// <summary>
    /// Assigned in OnInit; Businessman_ValueShow checks it for null before forwarding countdowns.
    /// </summary>
    public static TravelBusinessmanMgr2018 Instance;

    /// <summary>
    /// 记录钻石数量
    /// </summary>
    private int diamondNumber = -1;
    /// <summary>
    /// NPC的ID
    /// </summary>
    private int npcID = 100066;
    /// <summary>
    /// 上一个选中Item引导的索引
    /// </summary>
    private int lastChooseItemIndex = -1;
    /// <summary>
    /// 当前选中Item引导的索引
    /// </summary>
    private int currentChooseItemIndex = -1;
    /// <summary>
    /// 是否可以执行松手播放动画
    /// </summary>
    private bool isCanPlayUpAnim = true;

    #region ValueDefine
    public Businessman2018UI businessman2018UI;
    /// <summary>
    /// True between OpenAgain and Close_1. Update ignores touches while it is false, and the
    /// delayed deactivation reads it to see whether the panel was reopened.
    /// </summary>
    private bool isOpen;

    /// <summary>
    /// Index of the next line to show from the NPC's talk list; GetOneNpcTalk advances it and wraps
    /// it to 0.
    /// </summary>
    private int talkIndex;//NPC口令的索引
    /// <summary>
    /// NPC
    /// </summary>
    protected SkeletonAnimation mySkeletonAnimation;
    /// <summary>
    /// 当前按下的按钮
    /// </summary>
    private GameObject currentDownGo;
    /// <summary>
    /// 是否可以执行按钮的点击事件
    /// </summary>
    private bool isCanExecuteClickEvent;
    /// <summary>
    /// 持续时间
    /// </summary>
    private string str_SurplusStayTime;
    /// <summary>
    /// 下次更新商品时间
    /// </summary>
    private string str_NextRefreshTime;
    #endregion

    #region  InitOption

    /// <summary>
    /// Assigns Instance and builds businessman2018UI and mySkeletonAnimation, both of which
    /// OpenAgain and Close_1 use without null checks.
    /// </summary>
    protected override void OnInit()
    {
        base.OnInit();

        Instance = this;//赋值自己

        businessman2018UI = new Businessman2018UI(transform);
        AddButtonEvent();

        //初始化文字
        businessman2018UI.BusinessmanTitle.text = MyDictionary.dicLanguageTable["TravelBusinessman"][MyData.LanguageID];

        //单次有效文字
        str_SurplusStayTime = MyDictionary.dicLanguageTable["SurplusStayTime"][MyData.LanguageID] + "  ";
        // Both prefixes are read once here with two trailing spaces, so the countdown methods only
        // append the time.
        str_NextRefreshTime = MyDictionary.dicLanguageTable["NextRefreshTime"][MyData.LanguageID] + "  ";

        //添加Item
        AddCommodityItem();

        //生成NPC
        Transform npcOne = MyPoolManager.instance.GetOnePrefab(TravelBusinessmanManager.Instance.myNpc.npcPrefabID, businessman2018UI.NpcPoint);
        npcOne.localPosition = new Vector3(0, 0, -1);
        // The negative x scale mirrors the model horizontally at a uniform size of 200, and
        // sortingOrder 100 on the first child's renderer draws it over renderers with a lower
        // order.
        npcOne.localScale = new Vector3(-200, 200, 200);
        npcOne.GetChild(0).GetComponent<MeshRenderer>().sortingOrder = 100;
        mySkeletonAnimation = npcOne.GetChild(0).GetComponent<SkeletonAnimation>();
        mySkeletonAnimation.loop = true;

        TravelBusinessmanManager.Instance.isOpenedBusiPanel = true;
    }

    void Awake()
    {
        TravelBusinessmanManager.Instance.IsStart();
        // The panel is registered under its class name only once, so a repeated Awake does not
        // throw on a duplicate key.
        if (!MyDictionary.dicOpenedUI.ContainsKey("TravelBusinessmanMgr2018"))
        {
            MyDictionary.dicOpenedUI.Add("TravelBusinessmanMgr2018", transform);
        }
        OpenAgain();
    }

    void Start()
    {
    }

    private void AddButtonEvent()//按钮注册
    {
        businessman2018UI.CloseButton_Big.onClick.AddListener(Close);
        AddDownUpAndExitEvent(businessman2018UI.CloseButton_Big);
        businessman2018UI.CloseButton_Small.onClick.AddListener(Close);
        AddDownUpAndExitEvent(businessman2018UI.CloseButton_Small);
        businessman2018UI.RefreshButton.onClick.AddListener(() => { Refresh(businessman2018UI.RefreshButton); });
        AddDownUpAndExitEvent(businessman2018UI.RefreshButton);
        businessman2018UI.NpcButton.onClick.AddListener(RefreshNpcTalk);
        AddDownUpAndExitEvent(businessman2018UI.NpcButton);
    }

    /// <summary>
    /// 添加Item
    /// </summary>
    private void AddCommodityItem()
    {
        // Creates exactly six items and passes each one i + 1, so 1 to 6. RefreshShow assumes
        // these are the first six children of CommodityItemContent.
        for (int i = 0; i < 6; i++)
        {
            Transform commItem = MyPoolManager.instance.GetGameObj("BusinessCommItem2018", businessman2018UI.CommodityItemContent).transform;
            BusinessCommItemUI businessCommItemUI = new BusinessCommItemUI(commItem);
            BusinessCommItemCont businessCommItemCont = commItem.gameObject.AddComponent<BusinessCommItemCont>();
            //传入数据和Item物体
            businessCommItemCont.Init(businessCommItemUI, BusinessmanType.TravelBusinessman, i + 1);
            //添加事件
            businessCommItemUI.BuyButton.onClick.AddListener(() => { BuyCommodity(businessCommItemUI.BuyButton); });
            AddDownUpAndExitEvent(businessCommItemUI.BuyButton);
            AddDownUpAndExitEvent(businessCommItemUI.CommodityImageButton);
        }
    }
    #endregion

    #region  ClickEvent

    /// <summary>
    /// 再次打开
    /// </summary>
    public void OpenAgain()
    {
        isOpen = true;
        // Camera movement stays off while the panel is open; Close_1 turns it back on.
        MyCameraCollerNew.Instance.IsCameraMove = false;
        StopCoroutine(IeClose_SetActive());
        businessman2018UI.Businessman.gameObject.SetActive(true);
        businessman2018UI.NpcTalk.text = GetOneNpcTalk();
        mySkeletonAnimation.AnimationName = "stand";
        // Through the shared value holder, this updates TravelBusinessmanManager's flag or,
        // without a manager, the scene merchant.
        Businessman_ValueShow.GetInstance().IsOpenTravelBusinessmanPanel = true;
        businessman2018UI.BusinessmanAnim.Play("UIOpenAnimation");
        transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
    }


    void Update()
    {
        if (!isOpen)
        {
            return;
        }


        // A second finger cancels the current press. It plays the release animation once and
        // disarms the pending click, so lifting the fingers afterwards does nothing.
        if (UnityEngine.Input.touchCount > 1)
        {
            if (isCanPlayUpAnim)
            {
                ButtonUpAnim(currentDownGo);
                isCanPlayUpAnim = false;
            }

            isCanExecuteClickEvent = false;
        }

    }


    private void Close()
    {
        // Closes only if a press started on a button and was not cancelled by leaving the button
        // or by multi-touch.
        if (isCanExecuteClickEvent)
        {
            Close_1();
        }
    }

    /// <summary>
    /// 关闭
    /// </summary>
    public void Close_1()
    {
        MyCameraCollerNew.Instance.IsCameraMove = true;
        // Scale zero hides the panel immediately, but the GameObject stays active until the
        // coroutine finishes; OpenAgain restores the scale to 0.8.
        transform.localScale = Vector3.zero;
        StartCoroutine(IeClose_SetActive());
        isOpen = false;
        mySkeletonAnimation.AnimationName = "idle";
        Businessman_ValueShow.GetInstance().IsOpenTravelBusinessmanPanel = false;
        isCanExecuteClickEvent = false;
    }

    /// <summary>
    /// 延迟关闭
    /// </summary>
    /// <returns></returns>
    private IEnumerator IeClose_SetActive()
    {
        yield return new WaitForSeconds(0.5f);
        // If OpenAgain ran during the 0.5 second wait, isOpen is true again and the panel stays
        // active.
        if (!isOpen)
        {
            businessman2018UI.Businessman.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// 刷新一次商品
    /// </summary>
    /// <param name="btn"></param>
    private void Refresh(Button btn)
    {
        if (isCanExecuteClickEvent)
        {
            // Pays the price last stored by CommRefSurplusTimeShow. The click is consumed whether
            // or not payment succeeds, so a failed payment needs a new press.
            if (MyTools.ExpendDiamond(diamondNumber))
            {
                TravelBusinessmanManager.Instance.RefreshCommodityShow();
            }
            isCanExecuteClickEvent = false;
        }
    }

    /// <summary>
    /// 购买当前商品
    /// </summary>
    /// <param name="btn">点击的按钮</param>
    private void BuyCommodity(Button btn)
    {
        if (isCanExecuteClickEvent)
        {
            // The BusinessCommItemCont sits two levels above the buy button, so the item prefab
            // must keep that depth.
            BusinessCommItemCont businessCommItemCont = btn.transform.parent.parent.GetComponent<BusinessCommItemCont>();
            businessCommItemCont.BuyCommodity_Currency();
            isCanExecuteClickEvent = false;
        }
    }

    private void RefreshNpcTalk()
    {
        if (isCanExecuteClickEvent)
        {
            businessman2018UI.NpcTalk.text = GetOneNpcTalk();
            isCanExecuteClickEvent = false;
        }
    }

    #endregion

    #region ButtonDownUpExitEvent

    /// <summary>
    /// 按下事件
    /// </summary>
    /// <param name="go"></param>
    private void ButtonDownEvent(GameObject go)
    {
        // Presses made while more than one finger is down are ignored and leave the previous press
        // state unchanged.
        if (UnityEngine.Input.touchCount <= 1)
        {
            currentDownGo = go;
            if (!go.name.Equals("GrayBackground"))
            {
                MusicController.instance.PlayPointMusic(20001);//播放按钮音效
            }
            ButtonDownAnim(go);

            // Arms both the click and the release animation for this press. Up, exit and
            // multi-touch each clear isCanPlayUpAnim, so the release plays at most once.
            isCanExecuteClickEvent = true;
            isCanPlayUpAnim = true;
        }
    }

    /// <summary>
    /// 抬起事件
    /// </summary>
    /// <param name="go"></param>
    private void ButtonUpEvent(GameObject go)
    {
        if (isCanPlayUpAnim)
        {
            // Animates the button recorded on press rather than the go argument.
            ButtonUpAnim(currentDownGo);
            isCanPlayUpAnim = false;
        }
    }

    /// <summary>
    /// 移除事件
    /// </summary>
    /// <param name="go"></param>
    private void ButtonExitEvent(GameObject go)
    {
        if (isCanPlayUpAnim)
        {
            ButtonUpAnim(currentDownGo);
            isCanPlayUpAnim = false;

            // Unlike release, leaving the button also disarms the click, so dragging off a button
            // cancels it; after a release, exit does nothing.
            isCanExecuteClickEvent = false;
        }
    }

    private void AddDownUpAndExitEvent(Button button)
    {
        EventTriggerListener.Get(button.gameObject).onDown = ButtonDownEvent;
        EventTriggerListener.Get(button.gameObject).onUp = ButtonUpEvent;
        EventTriggerListener.Get(button.gameObject).onExit = ButtonExitEvent;
    }

    /// <summary>
    /// 按钮的按下动画
    /// </summary>
    /// <param name="go"></param>
    private void ButtonDownAnim(GameObject go)
    {
        // These names get no press animation. The checks use GameObject names, so renaming objects
        // in the prefab changes this behaviour.
        if (go.name.Equals("GrayBackground")//灰色背景
            || (go.name.Equals("CloseButton"))
            || (go.name.Equals("NpcButton")))
        {
            return;
        }

        if (go.name.Equals("RefreshButton")
            || go.name.Equals("BuyButton")
            )
        {
            // Children 0 and 1 are swapped to show the pressed look; ButtonUpAnim swaps them back.
            go.transform.GetChild(0).gameObject.SetActive(false);
            go.transform.GetChild(1).gameObject.SetActive(true);
        }
        if (go.name.Equals("CommodityImage"))
        {
            HintInformationShow(go);
        }

        // Every other pressed object needs an Animation component with a ButtonOnclickDown clip.
        go.transform.GetComponent<Animation>().Play("ButtonOnclickDown");
    }

    /// <summary>
    /// 按钮的弹起动画
    /// </summary>
    /// <param name="go"></param>
    private void ButtonUpAnim(GameObject go)
    {
        // currentDownGo is null until the first accepted press, for example when a second finger
        // lands before any button is pressed.
        if (go == null)
        {
            return;
        }

        if (go.name.Equals("GrayBackground")//灰色背景
            || (go.name.Equals("CloseButton"))
            || (go.name.Equals("NpcButton")))
        {
            return;
        }

        if (go.name.Equals("RefreshButton")
            || go.name.Equals("BuyButton")
            )
        {
            go.transform.GetChild(0).gameObject.SetActive(true);
            go.transform.GetChild(1).gameObject.SetActive(false);
        }
        if (go.name.Equals("CommodityImage"))
        {
            HintInformationHide();
        }
        go.transform.GetComponent<Animation>().Play("ButtonOnclickUp");
    }

    /// <summary>
    /// 显示商品提示框
    /// </summary>
    /// <param name="go">该商品的图片</param>
    private void HintInformationShow(GameObject go)
    {
        // Same two-level lookup as BuyCommodity, so the commodity image must sit at that depth
        // under its item.
        BusinessCommItemCont businessCommItemCont = go.transform.parent.parent.GetComponent<BusinessCommItemCont>();
        businessCommItemCont.HintInformationShowType_Judge();
    }

    /// <summary>
    /// 隐藏提示框
    /// </summary>
    private void HintInformationHide()
    {
        AllInformationPrompt2018.Instance.HintInformationHide();
    }
    #endregion

    #region  ExternalValue

    public void RefreshShow()
    {
        for (int i = 0; i < 6; i++)
        {
            // Each item's itemID must be a key in dicMyBusinessmanDB.
            BusinessCommItemCont businessCommItemCont = businessman2018UI.CommodityItemContent.GetChild(i).GetComponent<BusinessCommItemCont>();
            businessCommItemCont.RefreshShow(TravelBusinessmanManager.Instance.dicMyBusinessmanDB[businessCommItemCont.itemID]);
        }
    }

    public void CommRefSurplusTimeShow(float _commRefSurplusTime)
    {
        // Adds one to the truncated seconds, so the shown time rounds up: 4.3 gives 5, and a
        // clamped 0 gives 1.
        businessman2018UI.NextRefreshTime.text = str_NextRefreshTime + MyTools.CountDown_NoneBlank((int)_commRefSurplusTime + 1);
        // The price is computed from whole seconds, and both price labels are rewritten only when
        // it changes; diamondNumber is what Refresh pays.
        if (diamondNumber != MyTools.AccelerateDiamond((int)_commRefSurplusTime))
        {
            diamondNumber = MyTools.AccelerateDiamond((int)_commRefSurplusTime);
            for (int i = 0; i < 2; i++)
            {
                businessman2018UI.DiamondNumber[i].text = diamondNumber.ToString();
            }
        }
    }

    public void BusiLeaveSurplusTimeShow(float _busiLeaveSurplusTime)
    {
        businessman2018UI.SurplusStayTime.text = str_SurplusStayTime + MyTools.CountDown_NoneBlank((int)_busiLeaveSurplusTime + 1);
    }

    private string GetOneNpcTalk()
    {
        if (MyDictionary.dicTalk.ContainsKey(npcID))
        {
            if (talkIndex == -1)
            {
                talkIndex = MyTools.GetNewNumber(MyDictionary.dicTalk[npcID].TextAll.Count);
            }
            string str_Talk = MyDictionary.dicTalk[npcID].TextAll[talkIndex];
            talkIndex += 1;
            if (talkIndex == MyDictionary.dicTalk[npcID].TextAll.Count)
            {
                talkIndex = 0;
            }
            return str_Talk;
        }
        return "缺失文件";
    }

    /// <summary>
    /// 释放资源失败
    /// </summary>
    public void Failure()
    {

    }

    /// <summary>
    /// 释放资源成功
    /// </summary>
    /// <param name="ui"></param>
    public void FiniSh(BaseUI ui)
    {

    }
    #endregion

}
