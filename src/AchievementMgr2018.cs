/*
 * Runs the achievement list window. OnInit builds the UI wrapper, wires the close buttons, shares
 * AchievementManager's record dictionary and sets the total to three levels per serial number.
 * Start then adds one pooled row per serial number, spread over several frames. OpenAgain puts
 * receivable rows first and shows the window, and Close shrinks it and hides it half a second
 * later. Every button gets down, up and exit handlers that set isCanExecuteClickEvent; Update
 * clears that flag on multi-touch or a 50-pixel drag, so onClick handlers such as Close and
 * Receive act only on a plain tap.
 */
using System.Collections.Generic;
using DicService = MyDictionary;
using UnityEngine;
using UnityEngine.UI;
public class AchievementMgr2018 : BaseUI, UIMgr.ILoadUIListener
{
    /// <summary>
    /// Set in Awake. AchievementReceivePanelCont and Achievement_Value reach the window through it.
    /// </summary>
    public static AchievementMgr2018 Instance;

    #region 一.成员变量

    /// <summary>
    /// Assigned in OnInit and read in Awake, so OnInit must have run before Awake for the scroll
    /// setup there to work.
    /// </summary>
    public Achievement2018UI ui;

    /// <summary>
    /// 是否添加完成
    /// </summary>
    public bool isAddItemFinish;

    /// <summary>
    /// 是否显示其他UI（显示时，只能拖动不能触发点击事件）
    /// </summary>
    private bool isShowOtherWindow;

    /// <summary>
    /// 打开界面标记
    /// </summary>
    private bool isOpen;

    /// <summary>
    /// 显隐控件的脚本
    /// </summary>
    private GridActiveController gridActiveController;

    /// <summary>
    /// 列表序号
    /// </summary>
    private List<int> listSerialNumber = new List<int>();
    #endregion

    #region 二.数值相关

    /// <summary>
    /// Sum of the current levels of all listed achievements, shown against allFinishNumber.
    /// </summary>
    private int currentFinishNumber;
    public int CurrentFinishNumber
    {
        get
        {
            return currentFinishNumber;
        }
        set
        {
            currentFinishNumber = value;
            // allFinishNumber must already be set, which OnInit does before Start adds rows; for
            // example, 15 serial numbers and levels summing to 7 show "7/45".
            ui.ObtainedNumber.text = currentFinishNumber + "/" + allFinishNumber;
        }
    }

    /// <summary>
    /// Serial-number count times three, because each achievement shows three levels.
    /// </summary>
    private int allFinishNumber;
    /// <summary>
    /// 临时数量
    /// </summary>
    private int temporaryNumber;
    /// <summary>
    /// 已完成数量
    /// </summary>
    public int isCanReceiveAchNumber;
    /// <summary>
    /// The setter uses redImageHint, which is only assigned in Start, so the count should not be
    /// set before Start has run.
    /// </summary>
    public int IsCanReceiveAchNumber
    {
        get
        {
            return isCanReceiveAchNumber;
        }
        set
        {
            isCanReceiveAchNumber = value;
            // Any positive count turns on both the window's red dot and the main interface's
            // "Achievement" hint; zero or less turns both off.
            if (isCanReceiveAchNumber>0)
            {
                redImageHint.gameObject.SetActive(true);
                MainInterfaceNew.Instance.AllRedImageHint("Achievement",true);
            }
            else
            {
                redImageHint.gameObject.SetActive(false);
                MainInterfaceNew.Instance.AllRedImageHint("Achievement", false);
            }
        }
    }
    /// <summary>
    /// 当商店解锁的时候调用
    /// 目的为防止用户在成就未解锁的情况下，修改手机时间获得成就
    /// </summary>
    public void RefreshIsCanReceiveAchNumber()
    {
        // The hint is re-applied only when the player's grade exactly equals the configured value;
        // at any other grade this call does nothing.
        if (MyData.player.Grade==System.Convert.ToInt32(MyDictionary.dicMyValue[MyValue.Key_120]))
        {
            // Assigning the property to itself leaves the count unchanged but runs the setter
            // again, which re-applies the red-dot state.
            IsCanReceiveAchNumber = IsCanReceiveAchNumber;
        }
    }
    private Transform redImageHint;

    /// <summary>
    /// Set by Receive and PlayerUp, and cleared by the receive panel's DestroyThis and by
    /// PlayerUpEnd; each change is passed on to the scroll view's IsOnlyNotDrag.
    /// </summary>
    public bool IsShowOtherWindow
    {
        get
        {
            return isShowOtherWindow;
        }

        set
        {
            isShowOtherWindow = value;
            if (isShowOtherWindow)
            {
                ui.AchievementItemScroll.IsOnlyNotDrag(true);
            }
            else
            {
                ui.AchievementItemScroll.IsOnlyNotDrag(false);
            }
        }
    }

    /// <summary>
    /// 字典，临时存储正在使用的成就
    /// </summary>
    public Dictionary<int, MyAchievementDB> dicMyAchievementDB = new Dictionary<int, MyAchievementDB>();

    /// <summary>
    /// Rows keyed by achievement id. ChangeNumber, ChangeLevel and the finish-count lookup in
    /// ReceiveRefresh go through it.
    /// </summary>
    public Dictionary<int, AchievementItemCont2018> dicAchItemCont = new Dictionary<int, AchievementItemCont2018>();
    /// <summary>
    /// The same rows keyed by serial number; listSerialNumber gives the order in which they are
    /// walked.
    /// </summary>
    public Dictionary<int, AchievementItemCont2018> dicAchItemCont_ItemIndex = new Dictionary<int, AchievementItemCont2018>();

    private int lastChooseItemIndex = -1;
    private int currentChooseItemIndex = -1;
    private bool isCanPlayUpAnim = true;
    private float lastScrollViewDataX = -10f;

    /// <summary>
    /// 当前领取的成就控制脚本
    /// </summary>
    private AchievementItemCont2018 currentChooseAICont2018;
    
    /// <summary>
    /// Reset to false in Awake and OpenAgain; ReceiveCallBack sets it so the row's Receive can tell
    /// whether the reward came through sharing.
    /// </summary>
    public bool isShare;

    /// <summary>
    /// Id of the achievement whose TypeID is "FinishAchievementNumber"; it stays 0 if no record
    /// matches.
    /// </summary>
    public int finishAchievementID;
    #endregion

    protected override void OnInit()
    {
        base.OnInit();
        ui = new Achievement2018UI(transform);
        AddButtonEvent();

        //引用成就字典
        dicMyAchievementDB = AchievementManager.Instance.dicMyAchievementDB;

        //获取已完成数量对应的ID
        foreach (MyAchievement item in MyDictionary.dicMyAchievement.Values)
        {
            // If several records match, the last one enumerated wins.
            if (item.TypeID.Equals("FinishAchievementNumber"))
            {
                finishAchievementID = item.Id;
            }
        }

        //获取总数量
        //每种成就取3级做显示，所以是以下计算方式
        allFinishNumber = MyDictionary.dicMyAchSerialNumber.Count * 3;

        //获取玩家已修建（解锁）建筑的数量
        int allBuildNumber = SqliteMethodImplementation.GetInstance().GetAllBuildingIDNumber();
        // Runs only when the building count is 0 or 1 and saves a starting Building record.
        if (allBuildNumber== 0 || allBuildNumber== 1)
        {
            //填一条记录，让盖座教堂下标从1开始
            MyTools.SaveDataBase_Achievement(AchievementType.Building.ToString(), 0, 0, 1);
        }
    }

    /// <summary>
    /// Starts hidden: scale zero makes the window invisible right away, and the coroutine
    /// deactivates it after the animation time.
    /// </summary>
    void Awake()
    {
        Instance = this;
        isShare = false;

        //刚开始将UI隐藏
        transform.localScale = Vector3.zero;
        // Because isOpen is still false half a second later, the window gets deactivated unless
        // OpenAgain runs first.
        StartCoroutine(IeClose_SetActive());

        //初始化不可拖拽
        ui.AchievementItemScroll.is_Drag = false;

        //在主界面记录打开的窗口
        //以下为禁用滑动用
        if (!MyDictionary.dicOpenedUI.ContainsKey("AchievementMgr2018"))
        {
            // The key check means a repeated Awake does not throw on a duplicate dictionary key.
            MyDictionary.dicOpenedUI.Add("AchievementMgr2018", transform);
        }

        //重置标记
        isOpen = false;
    }

    void Start()
    {
        redImageHint = MainInterfaceNew.Instance.AchRedImageHint;

        // OpenAgain and ReceiveRefresh call Refresh on this controller, so both depend on Start
        // having run.
        gridActiveController = ui.AchievementItemContent.gameObject.AddComponent<GridActiveController>();
        // Row creation is spread over frames; isAddItemFinish turns true once every row exists.
        StartCoroutine(CoroutineAddAchievementItem());
    }

    /// <summary>
    /// 再次打开
    /// </summary>
    public void OpenAgain()
    {
        //标记打开
        isOpen = true;
        isShare = false;

        //如果还在隐藏时用户点击打开界面，则需停止协程
        StopCoroutine(IeClose_SetActive());

        //禁止镜头拖动
        MyCameraCollerNew.Instance.IsCameraMove = false;

        //初始化可拖拽
        ui.AchievementItemScroll.is_Drag=true;

        // Scale one undoes the zero scale set by Awake and Close.
        transform.localScale = Vector3.one;
        // Reactivates the object in case IeClose_SetActive already hid it.
        ui.Achievement.gameObject.SetActive(true);
        // Looks up every serial number's row, so all rows must already be built (isAddItemFinish).
        ItemIndexShowInit();
        // Moves the scroll content back to the top each time the window opens.
        ui.AchievementItemContent.localPosition = Vector3.zero;
        gridActiveController.Refresh();
        // Hiding the main buttons waits one frame, through IeInit.
        StartCoroutine(IeInit());

        ui.AchievementAnim.Play("UIOpenAnimation");
    }

    private System.Collections.IEnumerator IeInit()
    {
        yield return null;

        MainInterfaceNew.Instance.AllButtonHide_2();       
    }

    #region 三.按钮事件
    private void AddButtonEvent()
    {
        //首先是关闭界面
        ui.CloseButton_Big.onClick.AddListener(Close);
        // Close only acts if the down/up/exit handlers registered here left the click armed.
        AddDownUpAndExitEvent(ui.CloseButton_Big);
        ui.CloseButton_Small.onClick.AddListener(Close);
        AddDownUpAndExitEvent(ui.CloseButton_Small);
    }

    /// <summary>
    /// 添加成就列表
    /// </summary>
    private System.Collections.IEnumerator CoroutineAddAchievementItem()
    {
        // Stays false until the last row is added.
        isAddItemFinish = false;
        listSerialNumber.Clear();
        foreach (var item in MyDictionary.dicMyAchSerialNumber.Keys)
        {
            listSerialNumber.Add(item);
        }

        // Ascending order makes rows, their totals and their default sibling order follow serial
        // numbers.
        listSerialNumber.Sort();

        if (listSerialNumber == null || listSerialNumber.Count == 0)
        {
            // With no serial numbers no rows are built, and the counter shows zero over the total.
            Debug.LogError("成就发生错误，错误内容："+ nameof(listSerialNumber));
            CurrentFinishNumber = 0;
            yield return null;
        }
        else
        {
            //获取已完成数量
            for (int i = 0; i < listSerialNumber.Count; i++)
            {
                // Every id mapped from a serial number must exist in dicMyAchievementDB, or the
                // lookup throws; levels 3, 1 and 0 add up to 4.
                int id = MyDictionary.dicMyAchSerialNumber[listSerialNumber[i]];
                temporaryNumber+= dicMyAchievementDB[id].Level;
            }
            CurrentFinishNumber = temporaryNumber;

            //再实例化总数
            for (int i = 0; i < listSerialNumber.Count; i++)
            {
                AddAchievementItem(listSerialNumber[i]);
                if (i == listSerialNumber.Count - 1)
                {
                    // Set right after the last row, before any further yield, so waiters see it in
                    // the same frame.
                    isAddItemFinish = true;
                }
                // Yields after rows 10, 20, 30 and so on, so eleven rows appear in the first frame
                // and then ten per frame.
                if (i >= 10&&i%10==0)
                {
                    yield return null;
                }
            }
        }
    }

    /// <summary>
    /// Takes a pooled row, names it by id, wraps its UI, attaches a controller, registers it in
    /// both dictionaries and wires its buttons.
    /// </summary>
    private void AddAchievementItem(int serialNumber)
    {
        int id = MyDictionary.dicMyAchSerialNumber[serialNumber];

        Transform trans_item = MyPoolManager.instance.GetGameObj("AchievementItem2018", ui.AchievementItemContent).transform;
        trans_item.name = id.ToString();
        AchievementItemUI _achievementItemUI = new AchievementItemUI(trans_item);
        AchievementItemCont2018 achItemCont = trans_item.gameObject.AddComponent<AchievementItemCont2018>();

        // Add throws if two serial numbers map to the same id, or if a serial number appears
        // twice.
        dicAchItemCont.Add(id, achItemCont);
        dicAchItemCont_ItemIndex.Add(serialNumber, achItemCont);

        achItemCont.Init(_achievementItemUI, id, dicMyAchievementDB[id], serialNumber);

        #region 实例化后设置点击事件
        //设置点击领取的点击事件
        _achievementItemUI.ReceiveButton.onClick.AddListener(() =>
        {
            // Receive finds the row controller two parents above the button, so the row layout
            // must keep that nesting.
            Receive(_achievementItemUI.ReceiveButton);
        });
        AddDownUpAndExitEvent(_achievementItemUI.ReceiveButton);

        //设置成就等级下的图标的共有点击事件
        for (int i = 0; i < _achievementItemUI.Level.childCount; i++)
        {
            // Each child of Level is expected to carry a Button; its down event shows that level's
            // hint and its up or exit event hides it.
            Button bt = _achievementItemUI.Level.GetChild(i).GetComponent<Button>();
            AddDownUpAndExitEvent(bt);
        }
        #endregion
    }

    /// <summary>
    /// 按列表顺序显示 记录排序
    /// </summary>
    private void ItemIndexShowInit()
    {
        // Restores serial-number order and then lifts receivable rows to the top.
        for (int i = 0; i < listSerialNumber.Count; i++)
        {
            dicAchItemCont_ItemIndex[listSerialNumber[i]].AchievementItemUI.AchievementItem.localPosition = Vector3.one;
            // Sibling index serialNumber - 1 assumes serial numbers start at 1 and have no gaps.
            dicAchItemCont_ItemIndex[listSerialNumber[i]].transform.SetSiblingIndex(listSerialNumber[i] - 1);
        }
        //对可领的进行按钮
        for (int i = (listSerialNumber.Count - 1); i >= 0; i--)
        {
            if (dicAchItemCont_ItemIndex[listSerialNumber[i]].IsCanReceive())
            {
                dicAchItemCont_ItemIndex[listSerialNumber[i]].transform.SetSiblingIndex(0);
            }
        }
    }

    #region 点击事件刷新
    /// <summary>
    /// Finger movement added up since the last press; once either axis reaches 50 pixels, the press
    /// counts as a drag.
    /// </summary>
    float scrollView_X_MoveDiatance = 0;
    float scrollView_Y_MoveDiatance = 0;
    GameObject currentDownGo;
    bool isCanExecuteClickEvent;
    /// <summary>
    /// Tells taps from drags and multi-touch while the window is open; isCanPlayUpAnim marks a
    /// press that is still pending.
    /// </summary>
    private void Update()
    {
        if (!isOpen)
        {
            return;
        }
        if (Input.touchCount > 1)
        {
            //多指操作时
            //播按钮抬起动画
            if (isCanPlayUpAnim)
            {
                ButtonUpAnim(currentDownGo);
                isCanPlayUpAnim = false;
            }
            isCanExecuteClickEvent = false;
        }
        else if (Input.touchCount == 1)
        {
            //单指时
            //拖动50像素则不触发任何操作
            if (isCanPlayUpAnim)
            {
                // Deltas add up over frames, so two 30-pixel moves on x reach 60 and cancel the
                // click.
                scrollView_X_MoveDiatance += Input.touches[0].deltaPosition.x;
                scrollView_Y_MoveDiatance += Input.touches[0].deltaPosition.y;

                //距离
                if (Mathf.Abs(scrollView_X_MoveDiatance) >=50 || Mathf.Abs(scrollView_Y_MoveDiatance) >=50)
                {
                    //滑动意味着点击取消
                    isCanExecuteClickEvent = false;

                    //播按钮抬起动画
                    isCanPlayUpAnim = false;
                    ButtonUpAnim(currentDownGo);

                    // The totals reset once the press is cancelled, and later moves are not
                    // counted until a new press re-arms isCanPlayUpAnim.
                    scrollView_X_MoveDiatance = 0f;
                    scrollView_Y_MoveDiatance = 0f;
                }

            }
        }
        else
        {
            // No finger on screen clears the totals for the next press.
            scrollView_X_MoveDiatance = 0f;
            scrollView_Y_MoveDiatance = 0f;
        }
    }
    #endregion

    /// <summary>
	/// 关闭界面
	/// </summary>
	void Close()
    {
        // Runs only after a clean tap; a drag, a second finger or leaving the button clears the
        // flag first.
        if (isCanExecuteClickEvent)
        {
            //标记未打开
            isOpen = false;

            // Undoes the button hiding that OpenAgain did through IeInit.
            MainInterfaceNew.Instance.AllButtonShow_2();

            //开放镜头拖动
            MyCameraCollerNew.Instance.IsCameraMove = true;

            // Scale zero hides the window at once, and the coroutine deactivates it after 0.5 s
            // unless it is reopened.
            transform.localScale = Vector3.zero;
            StartCoroutine(IeClose_SetActive());

            //回复不可拖拽
            ui.AchievementItemScroll.is_Drag = false;
            // Clearing the flag means one tap triggers at most one action.
            isCanExecuteClickEvent = false;
        }
    }

    /// <summary>
    /// 因为tween动画持续为0.5f，所以要在0.5s后隐藏这个界面
    /// </summary>
    private System.Collections.IEnumerator IeClose_SetActive()
    {
        yield return new WaitForSeconds(0.5f);
        // If OpenAgain ran during the wait, isOpen is true and the window stays active.
        if (!isOpen)
        {
            ui.Achievement.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// 点击领取按钮播放动画
    /// </summary>
    /// <param name="btn">按下的按钮</param>
    private void Receive(Button btn)
    {
        if (isCanExecuteClickEvent)
        {
            // The chosen row is kept so ReceiveCallBack can finish the claim after the panel
            // answers.
            currentChooseAICont2018 =btn.transform.parent.parent.GetComponent<AchievementItemCont2018>();
            if (!currentChooseAICont2018.IsCanReceive())
            {
                WaitOpenHint.Instance.TextHint("目标未达成");
            }
            else
            {
                // The reward panel is a pooled object with a new AchievementReceivePanelCont; Init
                // gives it the row's diamond count.
                GameObject go = MyPoolManager.instance.GetGameObj("AchievementReceivePanel", transform);
                AchievementReceivePanelCont instance = go.AddComponent<AchievementReceivePanelCont>();
                instance.Init(currentChooseAICont2018.diamondNum);

                //标记，防止滑动
                IsShowOtherWindow = true;
            }
            // Cleared whether or not the goal was reached, so the tap is used up.
            isCanExecuteClickEvent = false;
        }
    }

    /// <summary>
    /// 领取回调（AchievementReceivePanelCont.cs调用）
    /// </summary>
    /// <param name="_isShare"></param>
    public void ReceiveCallBack(bool _isShare)
    {
        // Stored before the row's Receive runs, so Receive can read it.
        isShare = _isShare;
        // Relies on Receive having set currentChooseAICont2018 for this claim.
        currentChooseAICont2018.Receive();
    }

    /// <summary>
    /// 领取刷新UI
    /// </summary>
    /// <param name="currentChooseAICont2018">当前点击的UI脚本</param>
    public void ReceiveRefresh(AchievementItemCont2018 currentChooseAICont2018)
    {
        //领取后的UI变化
        if (!currentChooseAICont2018.IsCanReceive())
        {
            //在领取后
            currentChooseAICont2018.transform.SetParent(ui.otherTrans);
            // The default places the row near the end of the list when no later non-receivable row
            // is found.
            int siblingIndex = ui.AchievementItemContent.childCount - 1;
            for (int i = 0; i < listSerialNumber.Count; i++)
            {
                AchievementItemCont2018 tempAICont2018 =dicAchItemCont_ItemIndex[listSerialNumber[i]];
                if (tempAICont2018 == currentChooseAICont2018)
                {
                    continue;
                }
                if (tempAICont2018.IsCanReceive())
                {
                    continue;
                }
                // Serial-number order makes the first match the smallest higher serial number; for
                // example, received row 4 goes where row 5 sits.
                if (tempAICont2018.serialNumber>currentChooseAICont2018.serialNumber)
                {
                    siblingIndex = tempAICont2018.transform.GetSiblingIndex();
                    break;
                }
            }
            currentChooseAICont2018.transform.SetParent(ui.AchievementItemContent);
            currentChooseAICont2018.transform.SetSiblingIndex(siblingIndex);

            currentChooseAICont2018.AchievementItemUI.AchievementItem.localScale = Vector3.one;
            currentChooseAICont2018.transform.localScale = Vector3.one;


            //100充值,就默认给回最高级
            if (dicAchItemCont[finishAchievementID].IsCanReceive()&&dicAchItemCont[finishAchievementID].transform.GetSiblingIndex()>30)
            {
                int finishAchSibling = 0;
                for (int i = 0; i < listSerialNumber.Count; i++)
                {
                    AchievementItemCont2018 tempAICont2018 = dicAchItemCont_ItemIndex[listSerialNumber[i]];
                    if (tempAICont2018.IsCanReceive())
                    {
                        if (tempAICont2018.serialNumber < dicAchItemCont[finishAchievementID].serialNumber)
                        {
                            siblingIndex = tempAICont2018.transform.GetSiblingIndex();
                        }
                    }
                    else
                    {
                        break;
                    }
                }
                dicAchItemCont[finishAchievementID].transform.SetSiblingIndex(finishAchSibling);
                dicAchItemCont[finishAchievementID].AchievementItemUI.AchievementItem.localScale = Vector3.one;
            }

            // Called after any reordering, so the grid controller updates its view to the new
            // order.
            gridActiveController.Refresh();
        }
    }
    

    /// <summary>
	/// 按钮按下（该方法需由EventTriggerListener 注册）
	/// </summary>
	/// <param name="go">按下的按钮</param>
    private void ButtonDownEvent(GameObject go)
    {
        // Presses that start while more than one finger is down are ignored.
        if (Input.touchCount <= 1)
        {
            currentDownGo = go;
            if (!go.name.Equals("GrayBackground"))
            {
                MusicController.instance.PlayPointMusic((int)MusicController.MusicEffectType.Sound_ClickButton);
            }
            ButtonDownAnim(go);
            // Arms the click and the pending release; Update, ButtonExitEvent and the onClick
            // handlers clear them.
            isCanExecuteClickEvent = true;
            isCanPlayUpAnim = true;
        }
    }

    private void ButtonUpEvent(GameObject go)
    {
        // Release only restores the button's look and leaves the click armed, so onClick can still
        // act.
        if (isCanPlayUpAnim)
        {
            ButtonUpAnim(currentDownGo);
            isCanPlayUpAnim = false;
        }
    }
    private void ButtonExitEvent(GameObject go)
    {
        // Leaving the button cancels the click as well as restoring its look.
        if (isCanPlayUpAnim)
        {
            ButtonUpAnim(currentDownGo);
            isCanPlayUpAnim = false;
            isCanExecuteClickEvent = false;
        }
    }
    private void AddDownUpAndExitEvent(Button button)
    {
        // Each button gets all three handlers on its EventTriggerListener.
        EventTriggerListener.Get(button.gameObject).onDown = ButtonDownEvent;
        EventTriggerListener.Get(button.gameObject).onUp = ButtonUpEvent;
        EventTriggerListener.Get(button.gameObject).onExit = ButtonExitEvent;
    }

    /// <summary>
    /// 点击按钮动画(按钮按下)
    /// </summary>
    /// <param name="go">播放动画的按钮</param>
    private void ButtonDownAnim(GameObject go)
    {
        // The background and close buttons have no press animation.
        if (go.name.Equals("GrayBackground")|| go.name.Equals("CloseButton"))
        {
            return;
        }
                
        if (go.name.Equals("ReceiveButton"))
        {
            //按下效果
            go.transform.GetChild(0).gameObject.SetActive(false);
            go.transform.GetChild(1).gameObject.SetActive(true);
                
            go.transform.GetComponent<Animation>().Play("ButtonOnclickDown");
        }
        else if (go.transform.parent.name.Equals("Level"))
        {
            HintInformationShow(go);
        }
        
    }

    /// <summary>
    /// 点击按钮动画(按钮抬起)
    /// </summary>
    /// <param name="go">播放动画的按钮</param>
    private void ButtonUpAnim(GameObject go)
    {
        // Null when no press has been recorded yet, for example on a multi-touch before any single
        // press.
        if (go==null)
        {
            return;
        }

        if (go.name.Equals("GrayBackground")||go.name.Equals("CloseButton"))
        {
            return;
        }
                
        if (go.name.Equals("ReceiveButton"))
        {
            go.transform.GetChild(0).gameObject.SetActive(true);
            go.transform.GetChild(1).gameObject.SetActive(false);
                
            go.transform.GetComponent<Animation>().Play("ButtonOnclickUp");
        }
        else if (go.transform.parent.name.Equals("Level"))
        {
            HintInformationHide();
        }
    }
    #endregion

    #region 四、道具使用信息提示
    /// <summary>
	/// 显示 等级提示
	/// </summary>
	private void HintInformationShow(GameObject go)
    {
        // The sibling index is the level slot, and the row controller sits three parents above the
        // level icon.
        int index = go.transform.GetSiblingIndex();
        AchievementItemCont2018 achievementItemCont = go.transform.parent.parent.parent.GetComponent<AchievementItemCont2018>();
        achievementItemCont.HintInformationShow(go, index);
    }
       
    /// <summary>
    /// 隐藏 提示
    /// </summary>
    private void HintInformationHide()
    {
        AllInformationPrompt2018.Instance.HintInformationHide();
    }
    #endregion

    /// <summary>
    /// 改变数量
    /// </summary>
    public void ChangeNumber(int id,int newNumber)
    {
        // Throws if the id has no row, for example before the rows are built.
        dicAchItemCont[id].CurrentNumber = newNumber;
    }

    /// <summary>
    /// 改变等级
    /// </summary>
    public void ChangeLevel(int id, int newLevel)
    {
        dicAchItemCont[id].CurrentLevel = newLevel;
    }

    #region 加载二级UI回调
    public void PlayerUp()
    {
        // While another window is shown, the list cannot take clicks.
        IsShowOtherWindow = true;
    }
    public void PlayerUpEnd()
    {
        IsShowOtherWindow = false;
        // The camera stays locked because the achievement window is still open.
        MyCameraCollerNew.Instance.IsCameraMove = false;
    }
    #endregion

    #region 加载界面回调
    /// <summary>
    /// Required by UIMgr.ILoadUIListener; both callbacks do nothing here.
    /// </summary>
    public void Failure()
    {
    }

    public void FiniSh(BaseUI ui)
    {
    }
    #endregion
}
