/*
 * Drives the bulletin window. Awake builds the UI wrapper, creates one left tab per entry in
 * leftButtonType and selects the first, while a coroutine attaches the other button listeners ten
 * frames later. Selecting a tab runs RightPanelShow, which hides sub-panels and leftover list
 * items, then shows the empty notice or sizes the right list through AddRightItem; the award tab
 * also binds the monthly card and each award to list entries and refreshes the scroll view. Event
 * items are pooled by integer ID through GetItemTrans and RemoveItemTrans. The click handlers here
 * act only while isCanExecuteClickEvent is true and clear it when they act.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 游戏公告界面管理器
/// </summary>
public class GameBulletinMgr : ButtonOnClickAnimBase {

    /// <summary>
    /// Assigned in Awake to the window being created.
    /// </summary>
    public static GameBulletinMgr instance;

    public GameBulletin2019UI ui;

    /// <summary>
    /// Tab currently selected; null until AddLeftButtonItem selects the first tab during Awake.
    /// ReceiveAward, ReceiveMonthlyCard and CloseAwardPanel_2 read its GB_LeftTypeButtonCont, so
    /// they expect a selection to exist.
    /// </summary>
    public Button lastChooseLeftTypeBtn;

    /// <summary>
    /// Monthly card sub-panel, created from the pool on the first RightPanelShow_MonthlyCard_2 call
    /// and reused after that; RightPanelShow hides it when it is non-null.
    /// </summary>
    private GB_ReceiveRewardPanel_2Cont cont_AwardPanel_2;

    /// <summary>
    /// Single award sub-panel, created lazily by RightPanelShow_Award_2 and hidden by
    /// RightPanelShow in the same way as the monthly card panel.
    /// </summary>
    private GB_ReceiveRewardPanelCont cont_AwardPanel_1;

    /// <summary>
    /// Confirmation panel created on the first OpenDestroyPanel call and parented to this window's
    /// root.
    /// </summary>
    private GB_DestroyPanelCont gb_DestroyPanelCont;

    //左边按钮类型；在游戏里不变
    private string[] leftButtonType = new string[] { "Bulletin", "Award", "Activity" };
    /// <summary>
    /// Added to EventItemContent in Awake before the tabs are built, because selecting the default
    /// tab already clears and refills its listItemBase.
    /// </summary>
    private ScrollView_ItemController scrollView_ItemController;
    //Item列表
    private List<int> listUnusedItemID = new List<int>();
    /// <summary>
    /// IDs checked out by GetItemTrans. Together with listUnusedItemID it holds each key of
    /// dicNpcItem, and IDs move between the two lists instead of items being destroyed.
    /// </summary>
    private List<int> listUseItemID = new List<int>();

    /// <summary>
    /// Pooled item UI by ID; entries are added in GetItemTrans and never removed.
    /// </summary>
    private Dictionary<int, GameBulletinEventItemUI> dicNpcItem = new Dictionary<int, GameBulletinEventItemUI>();

    /// <summary>
    /// Carriers created by AddRightItem, kept in creation order. They persist across tab switches
    /// and are reused by index, and RightPanelShow_Award binds entries starting at index 0.
    /// </summary>
    private List<GB_RightEventItemCont> listGB_RightEventItemCont = new List<GB_RightEventItemCont>();
    private bool isShowOtherWindow = false;
    public bool IsShowOtherWindow
    {
        get { return isShowOtherWindow; }
        set
        {
            isShowOtherWindow = value;
            if (isShowOtherWindow)
            {
                // 当展示子界面的时候, 滚动列表只响应长按事件, 不响应拖拽
                ui.EventItemScroll.IsOnlyNotDrag(true);
            }
            else
            {
                // 关闭子界面的时候, 恢复滚动列表对拖拽的响应
                ui.EventItemScroll.IsOnlyNotDrag(false);
            }
        }
    }

    /// <summary>
    /// Order matters: ui and the scroll controller must exist before AddLeftButtonItem, since
    /// selecting the first tab fills the right panel through them immediately. Camera movement is
    /// turned off and GameBulletin_Value.isOpenPanel is set while the window is up; Close_2
    /// reverses both.
    /// </summary>
    private void Awake()
    {
        instance = this;
        MyCameraCollerNew.Instance.IsCameraMove = false;

        GameBulletin_Value.GetInstance().isOpenPanel = true;
        ui = new GameBulletin2019UI(transform);

        scrollView_ItemController = ui.EventItemContent.gameObject.AddComponent<ScrollView_ItemController>();
        scrollView_ItemController.isRefresh = false;
        AddLeftButtonItem();
        ui.GameBulletin.gameObject.SetActive(true);
        ui.GameBulletinAnim.Play("UIOpenAnimation");
        StartCoroutine(IeAddCloseEvent());
    }

    /// <summary>
    /// Forces IsCameraMove to false on each of the next ten frames, then attaches the close, edit,
    /// select-all, destroy and back-off listeners, so those buttons ignore clicks until then.
    /// </summary>
    IEnumerator IeAddCloseEvent()
    {
        for (int i = 0; i < 10; i++)
        {
            MyCameraCollerNew.Instance.IsCameraMove = false;
            yield return null;
        }
        AddButtonEvent();
    }

    //添加点击事件
    private void AddButtonEvent()
    {
        ui.CloseButton_Big.onClick.AddListener(Close);
        AddDownUpAndExitEvent(ui.CloseButton_Big);

        ui.CloseButton_Small.onClick.AddListener(Close);
        AddDownUpAndExitEvent(ui.CloseButton_Small);

        ui.EditButton.onClick.AddListener(EditButton);
        AddDownUpAndExitEvent(ui.EditButton);

        ui.SelectAllButton.onClick.AddListener(SelectAllButton);
        AddDownUpAndExitEvent(ui.SelectAllButton);

        ui.DestroyButton.onClick.AddListener(DestroyButton);
        AddDownUpAndExitEvent(ui.DestroyButton);

        ui.BackOffButton.onClick.AddListener(BackOffButton);
        AddDownUpAndExitEvent(ui.BackOffButton);
    }

    //左边按钮列表Item控制；初始化左侧xxx按钮列表；若添加一个要重新计算列表大小
    private void AddLeftButtonItem()
    {
        // Tabs are draggable only when there are five or more; the three fixed types leave
        // dragging off.
        if (leftButtonType.Length < 5)
        {
            ui.TypeButtonItemScroll.is_Drag = false;
        }
        else
        {
            ui.TypeButtonItemScroll.is_Drag = true;
        }

        for (int i = 0; i < leftButtonType.Length; i++)
        {
            // Each tab is a pooled GameBulletinTypeBtnItem object with a new
            // GB_LeftTypeButtonCont. The lambda captures leftTypeBtnCont, which is declared inside
            // the loop body, so each listener passes its own tab's button.
            GB_LeftTypeButtonCont leftTypeBtnCont = MyPoolManager.instance.GetGameObj("GameBulletinTypeBtnItem", ui.TypeButtonItemContent).AddComponent<GB_LeftTypeButtonCont>();
            leftTypeBtnCont.Init(leftButtonType[i]);
            leftTypeBtnCont.ui.GameBulletinTypeBtnItemBtn.onClick.AddListener(() => { LeftTypeButton(leftTypeBtnCont.ui.GameBulletinTypeBtnItemBtn); });

            AddDownUpAndExitEvent(leftTypeBtnCont.ui.GameBulletinTypeBtnItemBtn);

            //默认显示第一个
            if (i == 0)
            {
                // The gate is opened here so the default selection passes LeftTypeButton's check;
                // LeftTypeButton closes it again.
                isCanExecuteClickEvent = true;
                LeftTypeButton(leftTypeBtnCont.ui.GameBulletinTypeBtnItemBtn);
            }
        }
    }

    //关闭按钮
    private void Close()
    {
        // Close and Close_2 share the teardown; only Close is gated by the click flag.
        if (isCanExecuteClickEvent)
        {
            Close_2();
            isCanExecuteClickEvent = false;
        }
    }
    //解除ui
    public void Close_2()
    {
        // Restores camera movement, clears the open flag in GameBulletin_Value and destroys the
        // whole window together with its children.
        MyCameraCollerNew.Instance.IsCameraMove = true;
        GameBulletin_Value.GetInstance().isOpenPanel = false;
        Destroy(gameObject);
    }

    //左边类型按钮 btn按钮本身
    private void LeftTypeButton(Button btn)
    {
        if (isCanExecuteClickEvent)
        {
 
            // Pressing the tab that is already selected does nothing and leaves the gate open.
            if (lastChooseLeftTypeBtn != null && lastChooseLeftTypeBtn == btn)
            {
                return;
            }
            if (lastChooseLeftTypeBtn != null)
            {
                GB_LeftTypeButtonCont chooseLeftTypeBtnCont = lastChooseLeftTypeBtn.GetComponent<GB_LeftTypeButtonCont>();
                chooseLeftTypeBtnCont.ReviseSelectedState(false);
            }

            GB_LeftTypeButtonCont btnCont = btn.GetComponent<GB_LeftTypeButtonCont>();
            btnCont.ReviseSelectedState(true);

            // The right panel is rebuilt before lastChooseLeftTypeBtn is updated; RightPanelShow
            // receives the tab's controller directly, so it does not depend on that field.
            RightPanelShow(btnCont);
            lastChooseLeftTypeBtn = btn;
            isCanExecuteClickEvent = false;
        }
    }

    //右边Item按钮
    private void RightItemButton(Button btn)
    {
        if (isCanExecuteClickEvent)
        {
            // The button sits under its GB_RightEventItemCont, so the controller is read from the
            // parent and handles the click.
            GB_RightEventItemCont gb_RightEventItemCont = btn.transform.parent.GetComponent<GB_RightEventItemCont>();
            gb_RightEventItemCont.OnClick();
            isCanExecuteClickEvent = false;
        }
    }

    //编辑
    private void EditButton()
    {
        if (isCanExecuteClickEvent)
        {
            isCanExecuteClickEvent = false;
        }
    }

    //全选按钮
    private void SelectAllButton()
    {
        if (isCanExecuteClickEvent)
        {
            isCanExecuteClickEvent = false;
        }
    }

    //删除按钮
    private void DestroyButton()
    {
        if (isCanExecuteClickEvent)
        {
            isCanExecuteClickEvent = false;
        }
    }

    //撤销按钮
    private void BackOffButton()
    {
        if (isCanExecuteClickEvent)
        {
            isCanExecuteClickEvent = false;
        }
    }

    /// <summary>
    /// 动画方法
    /// </summary>
    protected override void ButtonDownAnim(GameObject go)
    {
        // The gray background and the small close button get no press animation. For other buttons
        // the Animation on the first child plays, and a button without children would make
        // GetChild(0) throw.
        if (go.name.Equals("GrayBackground") || go.name.Equals("CloseButton"))
        {
            return;
        }
        Animation anim = go.transform.GetChild(0).GetComponent<Animation>();
        if (anim != null)
        {
            anim.Play("ButtonOnclickDown");
        }
    }
    protected override void ButtonUpAnim(GameObject go)
    {
        // Unlike ButtonDownAnim, this method ignores a null object before reading its name.
        if (go == null)
        {
            return;
        }
        if (go.name.Equals("GrayBackground") || go.name.Equals("CloseButton"))
        {
            return;
        }
        Animation anim = go.transform.GetChild(0).GetComponent<Animation>();
        if (anim != null)
        {
            anim.Play("ButtonOnclickUp");
        }
    }

    //右边主界面显示 currentCont区分是那个左边按钮被按下
    private void RightPanelShow(GB_LeftTypeButtonCont currentCont)
    {
        //除一级界面都关闭
        ui.GameBulletinEventItemPanel.gameObject.SetActive(true);
        // Every tab switch returns to the top-level list, and both award sub-panels are hidden if
        // they were ever created.
        if (cont_AwardPanel_2 != null)
        {
            cont_AwardPanel_2.gameObject.SetActive(false);
        }
        if (cont_AwardPanel_1 != null)
        {
            cont_AwardPanel_1.gameObject.SetActive(false);
        }

        //取消滚动list
        scrollView_ItemController.isRefresh = false;
        // The scroll controller's items are cleared and refresh is turned off, so only the award
        // branch below re-adds items and refreshes.
        scrollView_ItemController.listItemBase.Clear();

        if (listGB_RightEventItemCont.Count > 0)
        {
            for (int i = 0; i < listGB_RightEventItemCont.Count; i++)
            {
                // 隐藏未被滚动列表回收的对象, 虽然设置了scrollView会回收它们, 但是如果不隐藏的话, 会发生重叠显示的情况
                if (listGB_RightEventItemCont[i].state.Equals(ScrollView_ItemState.show))
                {
                    // Items the scroll view still shows are hidden explicitly so their content
                    // does not overlap the new tab's entries.
                    listGB_RightEventItemCont[i].Hide();
                }
            }
        }
        // Cases match the strings in leftButtonType; any other type leaves the list empty and the
        // panels as just reset.
        switch (currentCont.type)
        {
            case "Bulletin":
                // A count of zero or less shows the no-news notice instead of the list.
                // GameBulletinTest is shown only in this empty bulletin case, and the other tabs
                // hide it.
                if (GameBulletin_Value.GetInstance().AllBulletinNumber <= 0)
                {
                    ui.ButtonContent.gameObject.SetActive(false);
                    ui.GB_NotNews.gameObject.SetActive(true);
                    ui.GameBulletinTest.SetActive(true);
                }
                else {
                    ui.ButtonContent.gameObject.SetActive(true);
                    ui.GB_NotNews.gameObject.SetActive(false);
                    RightPanelShow_Bulletin();
                }
                break;
            case "Activity":
                ui.GameBulletinTest.SetActive(false);
                if (GameBulletin_Value.GetInstance().AllActivityNumber <= 0)
                {
                    ui.ButtonContent.gameObject.SetActive(false);
                    ui.GB_NotNews.gameObject.SetActive(true);
                }
                else {
                    ui.ButtonContent.gameObject.SetActive(true);
                    ui.GB_NotNews.gameObject.SetActive(false);
                    RightPanelShow_Activity();
                }
                break;
            case "Award":
                ui.GameBulletinTest.SetActive(false);
                // The award tab counts as empty only when there are no awards and
                // currentMonthlyCardID is -1, which is the value ReceiveMonthlyCard stores when no
                // next card exists.
                if (GameBulletin_Value.GetInstance().AllAwardNumber == 0 && GameBulletin_Value.GetInstance().currentMonthlyCardID == -1)
                {
                    ui.ButtonContent.gameObject.SetActive(false);
                    ui.GB_NotNews.gameObject.SetActive(true);
                }
                else {
                    ui.ButtonContent.gameObject.SetActive(true);
                    ui.GB_NotNews.gameObject.SetActive(false);
                    RightPanelShow_Award();
                }
                break;
            default:
                break;
        }
    }

    //公告主界面显示
    private void RightPanelShow_Bulletin()
    {
        // Only sizes the carrier list; unlike the award branch, it adds nothing to the scroll
        // controller.
        int needPanelNumber = GameBulletin_Value.GetInstance().AllBulletinNumber;

        AddRightItem(needPanelNumber);
    }

    //活动主界面显示
    private void RightPanelShow_Activity()
    {
        int needPanelNumber = GameBulletin_Value.GetInstance().AllActivityNumber;

        AddRightItem(needPanelNumber);
    }

    //领取主界面显示
    private void RightPanelShow_Award()
    {
        // One entry for the monthly card if there is one, plus one per award. With
        // currentMonthlyCardID 4 and AllAwardNumber 2, needItemNumber is 3.
        int needItemNumber = 0;
        if (GameBulletin_Value.GetInstance().currentMonthlyCardID != -1)
        {
            needItemNumber++;
        }
        needItemNumber += GameBulletin_Value.GetInstance().AllAwardNumber;

        int childNumber = ui.EventItemContent.childCount;

        //初始化
        AddRightItem(needItemNumber);

        // Entries are bound in order: the monthly card at index 0, then awards in the dictionary's
        // enumeration order. The loop reaches index needItemNumber − 1, so it relies on
        // AllAwardNumber matching dicGameBulletinAwardData's count.
        int index = 0;
        if (GameBulletin_Value.GetInstance().currentMonthlyCardID != -1)
        {
            listGB_RightEventItemCont[index].gameObject.SetActive(true);
            scrollView_ItemController.listItemBase.Add(listGB_RightEventItemCont[index]);
            listGB_RightEventItemCont[index++].SetData(GB_EventItemType.MonthlyCardAward, GameBulletin_Value.GetInstance().currentMonthlyCardID);
        }
        foreach (var item in GameBulletin_Value.GetInstance().dicGameBulletinAwardData.Keys)
        {
            listGB_RightEventItemCont[index].gameObject.SetActive(true);
            scrollView_ItemController.listItemBase.Add(listGB_RightEventItemCont[index]);
            listGB_RightEventItemCont[index++].SetData(GB_EventItemType.Award, item);
        }

        // Content is reset to the top before refresh is re-enabled and the scroll view is rebuilt
        // from listItemBase.
        ui.EventItemContent.localPosition = Vector3.zero;
        scrollView_ItemController.isRefresh = true;
        scrollView_ItemController.Refresh();
    }

    /// <summary>
    /// 添加item
    /// </summary>
    /// <param name="needItemNumber"></param>
    private void AddRightItem(int needItemNumber)
    {
        // Works from EventItemContent's current child count. With 2 children and 5 needed, three
        // pooled EmptyGameObject carriers are added; with 5 children and 2 needed, children 2 to 4
        // are deactivated. Growing does not reactivate children hidden earlier, so callers
        // activate the entries they use.
        int childNumber = ui.EventItemContent.childCount;

        if (childNumber < needItemNumber)
        {
            for (int i = childNumber; i < needItemNumber; i++)
            {
                GB_RightEventItemCont gb_RightEventItemCont = MyPoolManager.instance.GetGameObj("EmptyGameObject", ui.EventItemContent).AddComponent<GB_RightEventItemCont>();
                listGB_RightEventItemCont.Add(gb_RightEventItemCont);
            }
        }
        if (childNumber > needItemNumber)
        {
            for (int i = needItemNumber; i < childNumber; i++)
            {
                ui.EventItemContent.GetChild(i).gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// 关闭右侧event界面
    /// </summary>
    public void CloseRightPanel_2()
    {
        // Returns from a sub-panel: shows the list again, restores dragging and resets the press
        // scale on every carrier still shown.
        ui.GameBulletinEventItemPanel.gameObject.SetActive(true);
        ui.EventItemScroll.is_Drag = true;

        //将关闭按钮动画回复原位
        for (int i = 0; i < listGB_RightEventItemCont.Count; i++)
        {
            if (listGB_RightEventItemCont[i].state == ScrollView_ItemState.show)
            {
                listGB_RightEventItemCont[i].ui.ButtonAnim.localScale = Vector3.one;
            }

        }
    }

    /// <summary>
    /// 公告子界面 显示
    /// </summary>
    public void RightPanelShow_Bulletin_2()
    {
        // Bulletin and activity detail views only hide the list and stop it dragging here.
        ui.GameBulletinEventItemPanel.gameObject.SetActive(false);
        ui.EventItemScroll.is_Drag = false;
    }

    /// <summary>
    /// 活动子界面 显示
    /// </summary>
    public void RightPanelShow_Activity_2()
    {
        ui.GameBulletinEventItemPanel.gameObject.SetActive(false);
        ui.EventItemScroll.is_Drag = false;
    }

    /// <summary>
    /// 奖励子界面，领取某个奖励 显示
    /// </summary>
    public void RightPanelShow_Award_2(GameBulletinAwardData _gb_AwardData)
    {
        // The award panel is pulled from the pool and initialised once, then kept hidden until
        // Show receives the chosen award.
        ui.GameBulletinEventItemPanel.gameObject.SetActive(false);
        ui.EventItemScroll.is_Drag = false;

        if (cont_AwardPanel_1 == null)
        {
            cont_AwardPanel_1 = MyPoolManager.instance.GetGameObj("GameBulletinReceiveRewardPanel", ui.PanelContent).AddComponent<GB_ReceiveRewardPanelCont>();
            cont_AwardPanel_1.Init();
            cont_AwardPanel_1.gameObject.SetActive(false);
        }
        cont_AwardPanel_1.Show(_gb_AwardData);
    }
    /// <summary>
    /// 奖励子界面，领取月卡界面
    /// </summary>
    public void RightPanelShow_MonthlyCard_2()
    {
        // Same lazy pattern as the award panel, but Show takes no data here.
        ui.GameBulletinEventItemPanel.gameObject.SetActive(false);
        ui.EventItemScroll.is_Drag = false;

        if (cont_AwardPanel_2 == null)
        {
            cont_AwardPanel_2 = MyPoolManager.instance.GetGameObj("GameBulletinReceiveRewardPanel_2", ui.PanelContent).AddComponent<GB_ReceiveRewardPanel_2Cont>();
            cont_AwardPanel_2.Init();
            cont_AwardPanel_2.gameObject.SetActive(false);
        }
        cont_AwardPanel_2.Show();
    }

    /// <summary>
    /// 点击领取道具按钮
    /// </summary>
    public void ReceiveAward(GameBulletinAwardData _gbAwardData)
    {
        // Marks the award received in memory, then writes its look and receive states to the
        // database. The dictionary indexer throws for an id that is not present. The stored
        // receiveState comes from the argument, so it matches the in-memory change only when both
        // are the same object.
        GameBulletin_Value.GetInstance().dicGameBulletinAwardData[_gbAwardData.id].receiveState = 1;
        SqliteMethodImplementation.GetInstance().UpdateGameBulletinAwardDataState(_gbAwardData.id, _gbAwardData.lookState, _gbAwardData.receiveState);

        // The setter also recomputes NewNewsNumber.
        GameBulletin_Value.GetInstance().NotReceivedAwardNumber--;
        GameBulletinManager.instance.JudgeMainInterfaceShow();

        //刷新主界面-领取Item的新红点
        GB_LeftTypeButtonCont leftTypeBtnCont = lastChooseLeftTypeBtn.GetComponent<GB_LeftTypeButtonCont>();
        // Badge on the selected tab: unreceived awards plus the 0 or 1 monthly card, so 2 + 1
        // gives 3.
        leftTypeBtnCont.NewNumber = 
            GameBulletin_Value.GetInstance().NotReceivedAwardNumber 
            + GameBulletin_Value.GetInstance().CanReceiveMonthlyCardNumber;
    }
    /// <summary>
    /// 手动删除领取界面
    /// </summary>
    public void DeleteAward(GameBulletinAwardData _gbAwardData)
    {
        int _id = _gbAwardData.id;

        // The in-memory entry is removed only if present; the database delete and the decrement
        // run either way.
        if (GameBulletin_Value.GetInstance().dicGameBulletinAwardData.ContainsKey(_id))
        {
            GameBulletin_Value.GetInstance().dicGameBulletinAwardData.Remove(_id);
        }
        SqliteMethodImplementation.GetInstance().DeleteGameBulletinAwardData(_id);

        // The AllAwardNumber setter recomputes TotleNumber.
        GameBulletin_Value.GetInstance().AllAwardNumber--;
    }
    /// <summary>
    /// 领取月卡
    /// </summary>
    public void ReceiveMonthlyCard()
    {
        int _monthlyCardTestID;
        // Advances to the next card ID if the table has one, otherwise uses -1. From ID 2, ID 3 is
        // used if it is present; if not, -1 marks that there is no card.
        if (MyDictionary.dicMonthlyCardTest.ContainsKey(GameBulletin_Value.GetInstance().currentMonthlyCardID + 1))
        {
            _monthlyCardTestID = GameBulletin_Value.GetInstance().currentMonthlyCardID + 1;
        }
        else {
            _monthlyCardTestID = -1;
        }
        // Persisted under the GB_MonthlyCardTestID key before the in-memory ID is changed.
        SqliteMethodImplementation.GetInstance().UpdateAssetsNum("GB_MonthlyCardTestID", _monthlyCardTestID);
        GameBulletin_Value.GetInstance().currentMonthlyCardID = _monthlyCardTestID;

        GameBulletin_Value.GetInstance().CanReceiveMonthlyCardNumber = 0;
        // Reads the ID from MyData.dicMySingleData rather than from currentMonthlyCardID. When it
        // is not -1, the new card counts as receivable once the player's Grade reaches its
        // openLevel; openLevel 10 with Grade 12 gives 1.
        if (MyData.dicMySingleData["GB_MonthlyCardTestID"] != -1)
        {
            MonthlyCardTest _monthlyCardTest = MyDictionary.dicMonthlyCardTest[GameBulletin_Value.GetInstance().currentMonthlyCardID];
            if (_monthlyCardTest.openLevel <= MyData.player.Grade)
            {
                GameBulletin_Value.GetInstance().CanReceiveMonthlyCardNumber = 1;
            }
        }

        GameBulletinManager.instance.JudgeMainInterfaceShow();

        //刷新主界面-领取Item的新红点
        GB_LeftTypeButtonCont leftTypeBtnCont = lastChooseLeftTypeBtn.GetComponent<GB_LeftTypeButtonCont>();
        leftTypeBtnCont.NewNumber =
            GameBulletin_Value.GetInstance().NotReceivedAwardNumber
            + GameBulletin_Value.GetInstance().CanReceiveMonthlyCardNumber;
    }

    /// <summary>
    /// 关闭奖励子界面
    /// </summary>
    public void CloseAwardPanel_2()
    {
        // Rebuilds the right panel for the selected tab; RightPanelShow hides both award
        // sub-panels along the way.
        RightPanelShow(lastChooseLeftTypeBtn.GetComponent<GB_LeftTypeButtonCont>());
    }

    /// <summary>
    /// 领取界面-原来项通过scroll删除
    /// </summary>
    public void OpenDestroyPanel(int type, Action action)
    {
        // Created and hidden once on first use; after that, each call passes its type and action
        // to Show.
        if (gb_DestroyPanelCont == null)
        {
            gb_DestroyPanelCont = MyPoolManager.instance.GetGameObj("GameBulletinDestroyPanel", transform).AddComponent<GB_DestroyPanelCont>();
            gb_DestroyPanelCont.Init();
            gb_DestroyPanelCont.gameObject.SetActive(false);
        }
        gb_DestroyPanelCont.Show(type, action);
    }

    //Item列表的方法
    /// <summary>
    /// 获取一个Item;  传出的parent就是transform   
    /// </summary>
    public GameBulletinEventItemUI GetItemTrans(out int _itemID, Transform parent)
    {
        // A new item is made only when no unused ID remains. At that point every created ID is in
        // use, so listUseItemID.Count equals the number created and serves as the next free ID:
        // after items 0 and 1, the next is 2. The click listener is attached once here and
        // survives reuse.
        if (listUnusedItemID.Count == 0)
        {
            //新建，需传参itemid，在ui中自动会找到第一个子物体
            int id = listUseItemID.Count;
            Transform trans = MyPoolManager.instance.GetGameObj("GameBulletinEventItem", ui.Other).transform;
            trans.name = "GameBulletinEventItem";
            GameBulletinEventItemUI itemUI = new GameBulletinEventItemUI(trans);
            dicNpcItem.Add(id, itemUI);
            listUnusedItemID.Add(id);

            itemUI.EventItemBtn.onClick.AddListener(() => { RightItemButton(itemUI.EventItemBtn); });

            AddDownUpAndExitEvent(itemUI.EventItemBtn);
        }

        // The first unused ID moves to the used list and is returned through _itemID for a later
        // RemoveItemTrans call.
        int itemID = listUnusedItemID[0];
        listUnusedItemID.Remove(itemID);
        listUseItemID.Add(itemID);
        _itemID = itemID;

        //添加时重新设回父对象
        dicNpcItem[itemID].GameBulletinEventItem.SetParent(parent);
        // Resetting position, scale and ButtonAnim scale clears any layout or press animation left
        // from the item's previous use.
        dicNpcItem[itemID].GameBulletinEventItem.localPosition = Vector3.zero;
        dicNpcItem[itemID].GameBulletinEventItem.localScale = Vector3.one;
        dicNpcItem[itemID].ButtonAnim.localScale = Vector3.one;

        return dicNpcItem[itemID];
    }

    public void RemoveItemTrans(int itemID)
    {
        // If no item is checked out, an error is logged and nothing changes.
        if (listUseItemID.Count == 0)
        {
            Debug.LogError("GameBulletinMgr.RemoveItemTrans().listUseItemID.Count = 0");
            return;
        }

        listUnusedItemID.Add(itemID);
        listUseItemID.Remove(itemID);
        // Returned items are parked under ui.Other, where new items are also created.
        dicNpcItem[itemID].GameBulletinEventItem.SetParent(ui.Other);
        dicNpcItem[itemID].GameBulletinEventItem.localPosition = Vector3.zero;
    }
}
