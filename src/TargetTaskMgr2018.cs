/*
 * Drives the target-task panel: on open it builds a view wrapper, hides the main interface
 * buttons, stops camera dragging, shifts the fly-to reward targets and a camera point, then
 * attaches item controllers to every child of the task, gift-status and super-gift containers.
 * Public methods take an item controller and open the super-gift card, the refresh confirmation,
 * the reward panel or the task's jump target. Close_1 undoes the camera, button, flag and
 * fly-target changes made on open, then destroys the panel after a short delay. All buttons share
 * one press scheme: a single-touch press arms a flag, exit or a second finger disarms it, and each
 * click action runs only while it is armed. TargetTaskUI looks up a similar hierarchy by path and
 * fills its static labels from the language table.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class TargetTaskMgr2018 : BaseUI , UIMgr.ILoadUIListener
{
    public static TargetTaskMgr2018 instance;

    /// <summary>
    /// View wrapper built in OnInit from this transform; every handler reads its buttons, panels
    /// and labels, so none of them may run before OnInit.
    /// </summary>
    public TargetTask2018UI targetTaskUI;

    /// <summary>
    /// Task item whose refresh is pending; set by OpenConfirmRefresh and used by ConfirmRefresh.
    /// </summary>
    private TargetTaskItemContent targetTaskItemContent;
    /// <summary>
    /// Super-gift item currently shown on the gift card; set by OpenSuperGift and rewarded by
    /// DirectReceiveButton.
    /// </summary>
    private TTSuperGiftItemContent ttSuperGiftItemContent;

    /// <summary>
    /// Filled in child order by AddItemComponent; RefreshSuperGift redraws each entry.
    /// </summary>
    public List<TTSuperGiftItemContent> listTTSuperGiftItemContent = new List<TTSuperGiftItemContent>();

    /// <summary>
    /// Scene objects found by tag in OnInit; Awake moves them and Close_1 moves them back by the
    /// same amounts.
    /// </summary>
    private Transform flyExp;
    private Transform flyGold;
    private Transform flyDiamond;
    private List<TTYesItemContent> listTTYesItemContent = new List<TTYesItemContent>();
    /// <summary>
    /// Object recorded by the last single-touch press; the release animation always targets it, not
    /// the object passed to the up or exit event.
    /// </summary>
    private GameObject currentDownGo;
    /// <summary>
    /// Armed only by a single-touch press and cleared by exit, a second finger or the click action
    /// itself, so a drag off the button triggers nothing; Close is the one action that clears it
    /// later, when the delayed destroy runs.
    /// </summary>
    private bool isCanExecuteClickEvent;
    private int lastChooseItemIndex = -1;
    private int currentChooseItemIndex = -1; 
    /// <summary>
    /// Makes the release animation play once per press: set on press, cleared by whichever of
    /// release, exit or a second finger comes first.
    /// </summary>
    private bool isCanPlayUpAnim = true;

    //初始化
    protected override void OnInit()
    {
        base.OnInit();
        // Must come first, because AddButtonEvent, AddItemComponent and RefreshTotalTaskFinishNum
        // all read the wrapper.
        targetTaskUI=new TargetTask2018UI(this.transform);
        flyExp = GameObject.FindWithTag("flyExp").transform;
        flyGold = GameObject.FindWithTag("GoldImage").transform;
        flyDiamond = GameObject.FindWithTag("flyDiamond").transform;
        // Camera dragging stays off and the manager's open flag stays on while the panel exists;
        // Close_1 restores both.
        MyCameraCollerNew.Instance.IsCameraMove = false;
        TargetTaskManager.instance.isOpenTTPanel = true;
        AddButtonEvent();
        AddItemComponent();
        RefreshTotalTaskFinishNum();
    }

    void Awake()
    {
        // UIMgr runs OnInit before Awake, so the fly-to targets are set here; the static instance is
        // set before any item looks it up.
        instance = this;
        // The main interface buttons stay hidden until Close_1 shows them again.
        MainInterfaceNew.Instance.AllButtonHide();
        StartCoroutine(Move1000());
        // Moves the exp target 240 left and 53 up and the gold and diamond targets 53 up; Close_1
        // applies the exact inverse, so each opening must pair with exactly one Close_1 or the
        // targets drift.
        flyExp.localPosition = new Vector3(flyExp.localPosition.x - 240, flyExp.localPosition.y + 53, 0);
        flyGold.localPosition =flyGold.localPosition+ new Vector3(0, 53, 0);
        flyDiamond.localPosition =flyDiamond.localPosition+ new Vector3(0, 53, 0);
    }

    /// <summary>
    /// Waits 0.2 s, then moves the first child of the CameraPoint object to x = 1000, keeping z at
    /// -100; Close_1 sets it back to x = 0 with the same z.
    /// </summary>
    IEnumerator Move1000()
    {
        yield return new WaitForSeconds(0.2f);
        GameObject.FindWithTag("CameraPoint").transform.GetChild(0).localPosition = new Vector3(1000, 0, -100);
    }

    /// <summary>
    /// 所有按钮监听事件
    /// </summary>
    private void AddButtonEvent()
    {
        // Each button gets an onClick action plus the press, release and exit listeners. Only the
        // press listener arms the flag the action checks, so a button given onClick alone would
        // never act.
        targetTaskUI.CloseButton.onClick.AddListener(Close);
        AddDownUpAndExitEvent(targetTaskUI.CloseButton);

        targetTaskUI.SG_CloseBig.onClick.AddListener(CloseSuperGift);
        AddDownUpAndExitEvent(targetTaskUI.SG_CloseBig);

        targetTaskUI.SG_DirectReceiveButton.onClick.AddListener(DirectReceiveButton);
        AddDownUpAndExitEvent(targetTaskUI.SG_DirectReceiveButton);

        targetTaskUI.SG_ShareButton.onClick.AddListener(ShareButton);
        AddDownUpAndExitEvent(targetTaskUI.SG_ShareButton);

        targetTaskUI.CR_OkButton.onClick.AddListener(ConfirmRefresh);
        AddDownUpAndExitEvent(targetTaskUI.CR_OkButton);

        targetTaskUI.CR_CencelButton.onClick.AddListener(CancelRefresh);
        AddDownUpAndExitEvent(targetTaskUI.CR_CencelButton);
    }



    /// <summary>
    /// 单个item组件
    /// </summary>
    private void AddItemComponent()
    {
        // Daily task items get 1-based indexes, while the status and super-gift items below are
        // 0-based; only the latter two kinds are kept in lists, for RefreshSuperGift.
        for (int i = 0; i < targetTaskUI.DailyTaskContent.childCount; i++)
        {
            Transform trans = targetTaskUI.DailyTaskContent.GetChild(i);
            TargetTaskItemContent ttic = trans.gameObject.AddComponent<TargetTaskItemContent>();
            ttic.UIInit(i + 1);
            ttic.DataInit();
        }
        for (int i = 0; i < targetTaskUI.TargetTaskYesItemContent.childCount; i++)
        {
            Transform trans = targetTaskUI.TargetTaskYesItemContent.GetChild(i);
            TTYesItemContent ttyic = trans.gameObject.AddComponent<TTYesItemContent>();
            ttyic.Init(i);
            listTTYesItemContent.Add(ttyic);
        }
        for (int i = 0; i < targetTaskUI.SuperGiftContent.childCount; i++)
        {
            Transform trans = targetTaskUI.SuperGiftContent.GetChild(i);
            TTSuperGiftItemContent ttsgic = trans.gameObject.AddComponent<TTSuperGiftItemContent>();
            ttsgic.Init(i);
            listTTSuperGiftItemContent.Add(ttsgic);
        }

        // The first child of each of the two reward-animation slots gets its own animation
        // controller.
        targetTaskUI.GSGA_GetSuperGiftAnim_1.transform.GetChild(0).gameObject.AddComponent<TTGetSuperGiftAnimCont>();
        targetTaskUI.GSGA_GetSuperGiftAnim_2.transform.GetChild(0).gameObject.AddComponent<TTGetSuperGiftAnimCont>();
    }

    private void Update()
    {
        //当多指触摸的时候，当前点击事件无法执行
        if (Input.touchCount > 1)
        {
            // A second finger cancels the press: the release animation plays if still due, and the
            // pending click is disarmed so no action fires.
            if (isCanPlayUpAnim)
            {
                ButtonUpAnim(currentDownGo);
                isCanPlayUpAnim = false;
            }
            isCanExecuteClickEvent = false;
        }
    }

    /// <summary>
    /// 关闭对话
    /// </summary>
    private void Close()
    {
        if (isCanExecuteClickEvent)
        {
            Close_1();
        }
    }

    /// <summary>
    /// Reverses the open-time changes in turn: camera point back to (0, 0, -100), main buttons
    /// shown, the manager flag and camera dragging restored, fly targets moved back by the Awake
    /// offsets; destruction is then deferred. It has no guard, so Close and Check are the two paths
    /// into it.
    /// </summary>
    public void Close_1()
    {
        StopCoroutine(Move1000());
        GameObject.FindWithTag("CameraPoint").transform.GetChild(0).localPosition = new Vector3(0, 0, -100);
        MainInterfaceNew.Instance.AllButtonShow();
        TargetTaskManager.instance.isOpenTTPanel = false;
        MyCameraCollerNew.Instance.IsCameraMove = true;
        flyExp.localPosition = new Vector3(flyExp.localPosition.x + 240, flyExp.localPosition.y - 53, 0);
        flyGold.localPosition =flyGold.localPosition -  new Vector3(0, 53, 0);
        flyDiamond.localPosition =flyDiamond.localPosition -  new Vector3(0, 53, 0);
        StartCoroutine(CloseBtn_01());
    }

    /// <summary>
    /// Waits 0.04 s, then asks UIMgr to destroy the UI registered under this object's name; the
    /// click flag is cleared only after that call.
    /// </summary>
    IEnumerator CloseBtn_01()
    {
        yield return new WaitForSeconds(0.04f);
        UIMgr.Instance.DestroyUI(transform.name);
        isCanExecuteClickEvent = false;
    }

    /// <summary>
    /// 打开超值礼包
    /// </summary>
    public void OpenSuperGift(TTSuperGiftItemContent _ttSuperGiftItemContent)
    {
        // Kept so DirectReceiveButton can call GetReward on this same item once the card is shown.
        ttSuperGiftItemContent = _ttSuperGiftItemContent;
        // One gift is centred at (0, 80). Any other count takes the two-slot layout at x = -170
        // and 170 and reads entries 0 and 1 only, so a third entry is never shown.
        if (_ttSuperGiftItemContent.listMyTTSuperGift.Count == 1)
        {
            targetTaskUI.SG_GiftImage_1.gameObject.SetActive(true);
            targetTaskUI.SG_GiftImage_2.gameObject.SetActive(false);
            targetTaskUI.SG_GiftImage_1.transform.localPosition = new Vector3(0, 80, 0);
            targetTaskUI.SG_GiftImage_1.sprite = MyTools.GetSprite_Type_ID("currency", _ttSuperGiftItemContent.listMyTTSuperGift[0].ticketID);
            // The shadow label gets the same text as the main one, e.g. ticketNumber 5 shows X5 on
            // both.
            targetTaskUI.SG_GiftNumber_1.text = "X" + _ttSuperGiftItemContent.listMyTTSuperGift[0].ticketNumber;
            targetTaskUI.SG_GiftNumberShader_1.text = "X" + _ttSuperGiftItemContent.listMyTTSuperGift[0].ticketNumber;
     
        }
        else
        {
            targetTaskUI.SG_GiftImage_1.gameObject.SetActive(true);
            targetTaskUI.SG_GiftImage_2.gameObject.SetActive(true);
            targetTaskUI.SG_GiftImage_1.transform.localPosition = new Vector3(-170, 80, 0);
            targetTaskUI.SG_GiftImage_2.transform.localPosition = new Vector3(170, 80, 0);
            targetTaskUI.SG_GiftImage_1.sprite = MyTools.GetSprite_Type_ID("currency", _ttSuperGiftItemContent.listMyTTSuperGift[0].ticketID);
            targetTaskUI.SG_GiftNumber_1.text = "X" + _ttSuperGiftItemContent.listMyTTSuperGift[0].ticketNumber;
            targetTaskUI.SG_GiftNumberShader_1.text = "X" + _ttSuperGiftItemContent.listMyTTSuperGift[0].ticketNumber;
            targetTaskUI.SG_GiftImage_2.sprite = MyTools.GetSprite_Type_ID("currency", _ttSuperGiftItemContent.listMyTTSuperGift[1].ticketID);
            targetTaskUI.SG_GiftNumber_2.text = "X" + _ttSuperGiftItemContent.listMyTTSuperGift[1].ticketNumber;
            targetTaskUI.SG_GiftNumberShader_2.text = "X" + _ttSuperGiftItemContent.listMyTTSuperGift[1].ticketNumber;
           
        }
        // The card is activated before its open animation plays.
        targetTaskUI.TargetTaskGetSuperGiftPanel.gameObject.SetActive(true);
        targetTaskUI.SG_SuperGiftPanelAnim.Play("UIOpenAnimation");
    }

    /// <summary>
    /// 关闭超值礼包打开的页面
    /// </summary>
    private void CloseSuperGift()
    {
        if (isCanExecuteClickEvent)
        {
            targetTaskUI.TargetTaskGetSuperGiftPanel.gameObject.SetActive(false);
            isCanExecuteClickEvent = false;
        }
    }
    /// <summary>
    /// 打开超值礼包页面的 直接领取 按钮
    /// </summary>
    private void DirectReceiveButton()
    {
        if (isCanExecuteClickEvent)
        {
            // Rewards the item saved by OpenSuperGift, so that method must have run first; the
            // card is hidden afterwards.
            ttSuperGiftItemContent.GetReward();
            targetTaskUI.TargetTaskGetSuperGiftPanel.gameObject.SetActive(false);
            isCanExecuteClickEvent = false;
        }
    }
    /// <summary>
    /// 领取超值礼包的动画
    /// </summary>
    public void ShowGetGiftAnim(List<MyTTSuperGift> listMyTTSuperGift)
    {
        // Both slots are hidden first so a second slot left over from an earlier two-gift reward
        // does not stay visible when only one gift follows.
        targetTaskUI.GSGA_GetSuperGiftAnim_1.SetActive(false);
        targetTaskUI.GSGA_GetSuperGiftAnim_2.SetActive(false);

        // Same split as OpenSuperGift but at y = 110 and with a lower-case x: one gift centred,
        // otherwise two slots at ±170 filled from entries 0 and 1.
        if (listMyTTSuperGift.Count == 1)
        {
            targetTaskUI.GSGA_Image_1.sprite = MyTools.GetSprite_Type_ID("currency", listMyTTSuperGift[0].ticketID);
            targetTaskUI.GSGA_Number_1.text = "x" + listMyTTSuperGift[0].ticketNumber;

            targetTaskUI.GSGA_GetSuperGiftAnim_1.transform.localPosition = new Vector3(0, 110, 0);
            targetTaskUI.GSGA_GetSuperGiftAnim_1.SetActive(true);
        }
        else
        {
            targetTaskUI.GSGA_Image_1.sprite = MyTools.GetSprite_Type_ID("currency", listMyTTSuperGift[0].ticketID);
            targetTaskUI.GSGA_Number_1.text = "x" + listMyTTSuperGift[0].ticketNumber;
            targetTaskUI.GSGA_Image_2.sprite = MyTools.GetSprite_Type_ID("currency", listMyTTSuperGift[1].ticketID);
            targetTaskUI.GSGA_Number_2.text = "x" + listMyTTSuperGift[1].ticketNumber;

            targetTaskUI.GSGA_GetSuperGiftAnim_1.transform.localPosition = new Vector3(-170, 110, 0);
            targetTaskUI.GSGA_GetSuperGiftAnim_2.transform.localPosition = new Vector3(170, 110, 0);
            targetTaskUI.GSGA_GetSuperGiftAnim_1.SetActive(true);
            targetTaskUI.GSGA_GetSuperGiftAnim_2.SetActive(true);
        }
    }

    /// <summary>
    /// 超值礼包分享按钮
    /// </summary>
    private void ShareButton()
    {
        if (isCanExecuteClickEvent)
        {
            // Opens the main interface's share panel; the gift card itself is left open.
            MainInterfaceNew.Instance.OpenSharePanel();
            isCanExecuteClickEvent = false;
        }
    }

    /// <summary>
    /// 打开刷新项目
    /// </summary>
    public void OpenConfirmRefresh(TargetTaskItemContent _targetTaskItemContent)
    {
        // Remembers the item and shows the confirmation; the item's Refresh runs only if OK is
        // then pressed.
        targetTaskItemContent = _targetTaskItemContent;
        targetTaskUI.CR_ConfirmRefreshPanel.gameObject.SetActive(true);
    }

    //确认刷新
    private void ConfirmRefresh()
    {
        if (isCanExecuteClickEvent)
        {
            targetTaskItemContent.Refresh();
            targetTaskUI.CR_ConfirmRefreshPanel.gameObject.SetActive(false);
            isCanExecuteClickEvent = false;
        }
    }

    //取消刷新
    private void CancelRefresh()
    {
        // Hides the confirmation without touching the saved item; the next OpenConfirmRefresh
        // overwrites it.
        if (isCanExecuteClickEvent)
        {
            targetTaskUI.CR_ConfirmRefreshPanel.gameObject.SetActive(false);
            isCanExecuteClickEvent = false;
        }
    }

    #region 按下抬起进入退出按钮事件

    /// <summary>
    /// 按下按钮事件
    /// </summary>
    private void ButtonDownEvent(GameObject go)
    {
        // Presses made while more than one finger is down are ignored, leaving currentDownGo and
        // both flags unchanged.
        if(Input.touchCount<=1)
        {
            currentDownGo = go;
            // Every button except the grey backdrop plays the press sound 20001.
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
    /// 抬起按钮事件
    /// </summary>
    private void ButtonUpEvent(GameObject go)
    {
        // Animates currentDownGo, the object recorded on press, and leaves the click flag armed so
        // the onClick action that follows release can still act.
        if (isCanPlayUpAnim)
        {
            ButtonUpAnim(currentDownGo);
            isCanPlayUpAnim = false;
        }
    }

    /// <summary>
    /// 离开按钮事件
    /// </summary>
    private void ButtonExitEvent(GameObject go)
    {
        // Dragging off the button plays the release animation and disarms the click, so lifting
        // the finger elsewhere does nothing; once release has played, a later exit changes
        // nothing.
        if (isCanPlayUpAnim)
        {
            ButtonUpAnim(currentDownGo);
            isCanPlayUpAnim = false;
            isCanExecuteClickEvent = false;
        }
    }

  
    /// <summary>
    /// 添加全部按钮按下抬起离开事件
    /// </summary>
    private void AddDownUpAndExitEvent(Button button)
    {
        // Plain assignment rather than +=, so each call replaces any earlier delegate for that
        // event on the object.
        EventTriggerListener.Get(button.gameObject).onDown = ButtonDownEvent;
        EventTriggerListener.Get(button.gameObject).onUp = ButtonUpEvent;
        EventTriggerListener.Get(button.gameObject).onExit = ButtonExitEvent;
    }

    /// <summary>
    /// 按钮按下动画
    /// </summary>
    private void ButtonDownAnim(GameObject go)
    {
        // The backdrop and close button get no press visuals. The four dialog buttons hide child 0
        // and show child 1, and any button with an Animation also plays its press clip.
        if (go.name.Equals("GrayBackground") || go.name.Equals("CloseButton"))
        {
            return;
        }
        if (go.name.Equals("ShareButton") || go.name.Equals("DirectReceiveButton") || go.name.Equals("OkButton") || go.name.Equals("CencelButton"))
        {
            go.transform.GetChild(0).gameObject.SetActive(false);
            go.transform.GetChild(1).gameObject.SetActive(true);
        }
        Animation anim = go.transform.GetComponent<Animation>();
        if (anim != null)
        {
            anim.Play("ButtonOnclickDown");
        }
    }

    /// <summary>
    /// 按钮抬起动画
    /// </summary>
    private void ButtonUpAnim(GameObject go)
    {
        // Null when no single-touch press has been recorded yet, e.g. two fingers touching in
        // Update before any button was pressed. Otherwise mirrors ButtonDownAnim: child 0 shown,
        // child 1 hidden, release clip played.
        if (go == null)
        {
            return;
        }
        if (go.name.Equals("GrayBackground") || go.name.Equals("CloseButton"))
        {
            return;
        }
        if (go.name.Equals("ShareButton") || go.name.Equals("DirectReceiveButton") || go.name.Equals("OkButton") || go.name.Equals("CencelButton"))
        {
            go.transform.GetChild(0).gameObject.SetActive(true);
            go.transform.GetChild(1).gameObject.SetActive(false);
        }
        Animation anim = go.transform.GetComponent<Animation>();
        if (anim != null)
        {
            anim.Play("ButtonOnclickUp");
        }
    }

    #endregion

    /// <summary>
    /// 刷新礼包显示
    /// </summary>
    public void RefreshSuperGift()
    {
        // Redraws every status and super-gift item, then the finished-count header.
        for (int i = 0; i < listTTYesItemContent.Count; i++)
        {
            listTTYesItemContent[i].RefreshShow();
        }
        for (int i = 0; i < listTTSuperGiftItemContent.Count; i++)
        {
            listTTSuperGiftItemContent[i].RefreshShow();
        }
        RefreshTotalTaskFinishNum();
    }

    /// <summary>
    /// 刷新所有的任务的完成数量
    /// </summary>
    public void RefreshTotalTaskFinishNum()
    {
        // Fills the localized header's {0} with the total finished-task count from the shared
        // TargetTask_Value record; the format string is looked up by key and current language ID
        // on each call.
        targetTaskUI.DailyTask_TopHint.text = string.Format(MyDictionary.dicLanguageTable["DailyTask_TopHint"][MyData.LanguageID], TargetTask_Value.GetInstance().myTargetTaskSuperGiftDB.tt_totalFinishTaskNum);
    }





    public void ReceiveReward(TargetTaskItemContent _ttItemContent)
    {
        // The reward panel is taken from the pool once, parented under TargetTask, named and given
        // its controller, then reused while TargetTaskGetRewardCont.instance is non-null. ShowInit
        // below goes through that static, so it must be set once creation finishes.
        if (TargetTaskGetRewardCont.instance == null)
        {
            GameObject go = MyPoolManager.instance.GetGameObj("SystemTaskGetRewardPanel", targetTaskUI.TargetTask);
            go.transform.name = "SystemTaskGetRewardPanel";
            TargetTaskGetRewardCont stgrc = go.AddComponent<TargetTaskGetRewardCont>();
            stgrc.Init();
        }

        TargetTaskGetRewardCont.instance.ShowInit(_ttItemContent);
    }


    public void Check(TargetTaskItemContent _ttItemContent)
    {
        // Close_1 runs first, so camera, buttons and fly targets are restored before the jump; the
        // item's EventType and EventID become the jump's mode and target.
        Close_1();
        int modView = _ttItemContent.myTargetTaskDB.EventType;
        int targetId = _ttItemContent.myTargetTaskDB.EventID;
        Task_EventTypeSkip.instance.Skip(modView, targetId);
    }


    public void Failure()
    {

    }

    //上层打开目标任务界面走的显示回调方法
    public void FiniSh(BaseUI ui) { }
}


/// <summary>
/// Resolves a fixed child hierarchy by name under the given root and caches its buttons, panels,
/// animations and labels. Every path must exist, since a missing one makes the next GetComponent or
/// Find call throw during construction.
/// </summary>
public class TargetTaskUI
{
    //父物体
    public Transform TargetTask2018;

    //1.每天任务 TargetTask
    public Transform TargetTask;
    //每日任务内容
    public Transform DailyTaskContent;
    //目标任务超值礼包的显示内容
    public Transform TargetTaskYesItemContent;
    //关闭按钮
    public Button CloseButton;

    //超值礼包
    public Transform SuperGift;
    //超值的按钮
    public Button SuperGiftButton;
    //超值礼包的显示
    public Image SuperGiftImage;
    //超值礼包的数字
    public Text SuperGiftNumber;

    //文本
    public Transform AllText;


    //领取超值礼包的显示
    public Transform TargetTaskGetSuperGiftPanel;
    //领取超值礼包中间的大卡片
    public Transform SG_SuperGiftPanel;
    //点击界面任意区域关闭页面
    public Button SG_CloseBig;
    //超值礼包动画
    public Animation SG_SuperGiftPanelAnim;
    //超值礼包的图片
    public Image SG_GiftImage;
    //超值礼包的分享按钮
    public Button SG_ShareButton;
    //超值礼包的直接领取按钮
    public Button SG_DirectReceiveButton;
    //超值礼包的数量（后边一个是为了显示片影效果）
    public Text SG_GiftNumberShader;
    public Text SG_GiftNumber;

    //确认刷新的界面
    public Transform CR_ConfirmRefreshPanel;
    //确认刷新的大界面
    public Transform CR_ConfirmRefresh;
    //确认刷新的大界面的动画
    public Animation CR_ConfirmRefreshAnim;
    //确认刷新页面的确认按钮
    public Button CR_OkButton;
    //确认刷新页面的取消按钮
    public Button CR_CencelButton;
    //确认刷新的什么东西后边跟个问号
    public Text CR_TargetTaskConfirmRefreshHint;
    /// <summary>
    /// Parents are found before their children, so each panel is assigned before the pieces under
    /// it. LanguageInit runs last because it reads AllText, SG_SuperGiftPanel and the dialog
    /// buttons.
    /// </summary>
    public TargetTaskUI(Transform trans)
    {
        this.TargetTask2018 = trans;

        TargetTask = TargetTask2018.Find("TargetTask");

        DailyTaskContent = TargetTask.Find("DailyTaskContent");
        TargetTaskYesItemContent = TargetTask.Find("TargetTaskYesItemContent");
        CloseButton = TargetTask.Find("CloseButton").GetComponent<Button>();

        SuperGift = TargetTask.Find("SuperGift");
        SuperGiftButton = SuperGift.Find("SuperGiftButton").GetComponent<Button>();
        SuperGiftImage = SuperGift.Find("SuperGiftImage").GetComponent<Image>();
        SuperGiftNumber = SuperGift.Find("SuperGiftImage/SuperGiftNumber").GetComponent<Text>();

        AllText = TargetTask.Find("AllText");

        TargetTaskGetSuperGiftPanel = TargetTask.Find("TargetTaskGetSuperGiftPanel");
        // The gift card's close button is the GrayBackground object, the same name the manager's
        // press handlers single out.
        SG_CloseBig = TargetTaskGetSuperGiftPanel.Find("GrayBackground").GetComponent<Button>();
        SG_SuperGiftPanel = TargetTaskGetSuperGiftPanel.Find("SuperGiftPanel");
        SG_SuperGiftPanelAnim = SG_SuperGiftPanel.GetComponent<Animation>();
        SG_GiftImage = SG_SuperGiftPanel.Find("GiftImage").GetComponent<Image>();
        SG_ShareButton = SG_SuperGiftPanel.Find("ShareButton").GetComponent<Button>();
        SG_DirectReceiveButton = SG_SuperGiftPanel.Find("DirectReceiveButton").GetComponent<Button>();
        SG_GiftNumberShader = SG_SuperGiftPanel.Find("GiftNumberShader").GetComponent<Text>();
        SG_GiftNumber = SG_SuperGiftPanel.Find("GiftNumber").GetComponent<Text>();

        CR_ConfirmRefreshPanel = TargetTask.Find("ConfirmRefreshPanel");
        CR_ConfirmRefresh = CR_ConfirmRefreshPanel.Find("ConfirmRefresh");
        CR_ConfirmRefreshAnim = CR_ConfirmRefresh.GetComponent<Animation>();
        CR_OkButton = CR_ConfirmRefresh.Find("OkButton").GetComponent<Button>();
        CR_CencelButton = CR_ConfirmRefresh.Find("CencelButton").GetComponent<Button>();
        CR_TargetTaskConfirmRefreshHint = CR_ConfirmRefresh.Find("TargetTaskConfirmRefreshHint").GetComponent<Text>();
        LanguageInit();
    }
    private void LanguageInit()
    {
        // The title's {0} receives a size-60 rich-text open tag and {1} its closing tag plus a
        // newline, so whatever the translation puts between them renders large, followed by a line
        // break.
        string text = string.Format(MyDictionary.dicLanguageTable["DailyTask_Title"][MyData.LanguageID], "<size=60>", "</size>\n");
        AllText.Find("DailyTask_Title").GetComponent<Text>().text = text;
        AllText.Find("DailyTask_TopHint").GetComponent<Text>().text = MyDictionary.dicLanguageTable["DailyTask_TopHint"][MyData.LanguageID];
        AllText.Find("DailyTask_PackagePrompt").GetComponent<Text>().text = MyDictionary.dicLanguageTable["DailyTask_PackagePrompt"][MyData.LanguageID];
        AllText.Find("DailyTask_SuperlargeTarget").GetComponent<Text>().text = MyDictionary.dicLanguageTable["DailyTask_SuperlargeTarget"][MyData.LanguageID];
        SG_SuperGiftPanel.Find("ShareGetMoreRewardHint_1").GetComponent<Text>().text = MyDictionary.dicLanguageTable["ShareGetMoreRewardHint_1"][MyData.LanguageID];
        // The hint's shadow label gets the same string as the main hint.
        SG_SuperGiftPanel.Find("ShareGetMoreRewardHint_1Shader").GetComponent<Text>().text = MyDictionary.dicLanguageTable["ShareGetMoreRewardHint_1"][MyData.LanguageID];
        CR_TargetTaskConfirmRefreshHint.text = MyDictionary.dicLanguageTable["TargetTaskConfirmRefreshHint"][MyData.LanguageID];
        // Each of the four dialog buttons has two children with their own label, the same two
        // children the press animation swaps between, so both are filled.
        for (int i = 0; i < 2; i++)
        {
            SG_ShareButton.transform.GetChild(i).Find("Button_Text_Share01").GetComponent<Text>().text = MyDictionary.dicLanguageTable["Button_Text_Share01"][MyData.LanguageID];
            SG_DirectReceiveButton.transform.GetChild(i).Find("DirectReceive").GetComponent<Text>().text = MyDictionary.dicLanguageTable["DirectReceive"][MyData.LanguageID];
            CR_OkButton.transform.GetChild(i).Find("DIYSuccess_OK").GetComponent<Text>().text = MyDictionary.dicLanguageTable["DIYSuccess_OK"][MyData.LanguageID];
            CR_CencelButton.transform.GetChild(i).Find("Cencel").GetComponent<Text>().text = MyDictionary.dicLanguageTable["Cencel"][MyData.LanguageID];
        }
    }


}
