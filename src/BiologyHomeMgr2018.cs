/*
 * Runs a home screen that lists the player's home creatures as a scrollable grid. The list can be
 * sorted by one of six attributes, filtered by state and by lock status, and used to open detail
 * and skill panels or to buy a higher creature limit with diamonds. OnInit loads the records and
 * their attributes into two parallel lists, and Start builds one pooled item per record over
 * several frames. Later sorts, filters and callbacks keep those lists and the item children in the
 * same order. Each button handler acts only while the shared click gate is open: a press opens it,
 * and a drag, a second touch, a pointer exit or a handled click closes it.
 */
using UnityEngine.EventSystems;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Implements UIMgr.ILoadUIListener through the empty Failure and FiniSh methods; other scripts
/// reach the public callbacks such as DestroyBiologyCallBack and LockCallBack through the static
/// Instance.
/// </summary>
public class BiologyHomeMgr2018 : BaseUI,UIMgr.ILoadUIListener
{
    /// <summary>
    /// Assigned in Awake, so it refers to the screen that woke most recently.
    /// </summary>
    public static BiologyHomeMgr2018 Instance = null;
    
    /// <summary>
    /// Read once in Start: when it is true the expansion panel opens at once, and it is then reset
    /// to false so a later opening shows the plain list.
    /// </summary>
    public static bool isOpenAddNumberLimit = false;//是否为打开扩容界面

    /// <summary>
    /// Incremented in DataInit for each record whose state is Publicity, checked after the restore
    /// refresh.
    /// </summary>
    private int publicityNum = 0; //公关生物数量

    #region 数据类变量
    /// <summary>
    /// Entry i of this list, entry i of listAllBioAttribute and child i of biologyItemContent are
    /// kept describing the same creature; sorts and removals below change all three together.
    /// </summary>
    private List<MyBiologyHome> listMyBioHomeBio;//所有家园生物部件数组
    /// <summary>
    /// Each entry holds six attribute values from MyTools.GetOneBioSixAttributeNew, indexed 0–5 in
    /// the same order as str_ArrFilter_1_languID and the item's attribute children.
    /// </summary>
    private List<int[]> listAllBioAttribute;//所有生物部件属性数组
    /// <summary>
    /// Raised to the Key_29 minimum in DataInit and increased by Key_30 per diamond purchase; it is
    /// shown as the second number of the "count/limit" text.
    /// </summary>
    private int biologyHomeNumUpperLimit;//家园生物数量上限

    /// <summary>
    /// Set from the record count in DataInit and decreased by one in DestroyBiologyCallBack.
    /// </summary>
    private int currentBiologyHomeBioNum;//当前生物数量
    public int CurrentBiologyHomeBioNum
    {
        get { return currentBiologyHomeBioNum; }
        set { currentBiologyHomeBioNum = value; }
    }
    /// <summary>
    /// -1 means no attribute column has been shown yet, so AttributeShow has no previous column to
    /// hide.
    /// </summary>
    private int lastChooseAttributeIndex = -1;//上次选择的属性过滤类型

    /// <summary>
    /// Holds either "All" or the name of a MyBiologyHomeBioState value; the lock filters and finish
    /// callbacks compare it with BiologyState.ToString().
    /// </summary>
    private string currentChooseState;//当前选择的生物状态

    /// <summary>
    /// Starts as "AllButton" in OnInit, so pressing the All button first does not rerun the filter.
    /// </summary>
    private string currentChooseStateButtonName;//当前选择的生物状态Button名字

    private int currentChooseAttributeIndex;//当前选择的属性类型

    /// <summary>
    /// Both flags start true in ShowInit; they decide whether locked (_Lock 1) and unlocked (_Lock
    /// 0) items may be shown alongside the state filter.
    /// </summary>
    private bool lockBioIsShow = true;//锁定生物是否显示
    private bool unLockBioIsShow = true;//未锁定生物是否显示

    /// <summary>
    /// Set in BiologyItemButton to the tapped item's inner content transform.
    /// </summary>
    private Transform lastChooseItem;//上次选择的生物Item
    public Transform LastChooseItem
    {
        get { return lastChooseItem; }
    }

    /// <summary>
    /// Taken from the item root's name, which AddBiologyItem sets to BiologyID.
    /// </summary>
    private string currentChooseBiologyID;//当前选择的生物偶遇ID
    public string CurrentChooseBiologyID
    {
        get { return currentChooseBiologyID; }
    }

    /// <summary>
    /// True while a filter list, the expansion panel or the skill panel is open; the setter
    /// forwards the value to biologyItemScroll.IsOnlyNotDrag.
    /// </summary>
    private bool isShowOtherWindow;
    public bool IsShowOtherWindow
    {
        get { return isShowOtherWindow; }
        set
        {
            isShowOtherWindow = value;
            if (isShowOtherWindow)
            {
                this.biologyHomeUI.biologyItemScroll.IsOnlyNotDrag(true);
            }
            else
            {
                this.biologyHomeUI.biologyItemScroll.IsOnlyNotDrag(false);
            }
        }
    }

    /// <summary>
    /// Sibling indexes of item roots that are currently active; AllItemShowRefresh rebuilds it, and
    /// the property exposes it to other scripts.
    /// </summary>
    private List<int> listCanGridActiveContItemIndex = new List<int>();//能激活GridActiveContentItem的Index数组
    public List<int> ListCanGridActiveContItemIndex
    {
        get { return listCanGridActiveContItemIndex; }
        set { listCanGridActiveContItemIndex = value; }

    }
    #endregion

    #region 组件变量
    private BiologyHomeUI biologyHomeUI;//UI主接口

    private int lastChooseItemIndex = -1;//上次选择的生物编号

    private int currentChooseItemIndex = -1;//当前选择的生物编号

    /// <summary>
    /// Pooled detail panel created under this screen in OnInit; it stays inactive until
    /// BiologyItemButton calls OpenInfor.
    /// </summary>
    private Transform BioHomeBioInfor2018Trans;//生物详细信息面板

    private BioHomeBioInformation2018 BioHomeBioInformation2018;//生物详细信息脚本

    /// <summary>
    /// Added in Start to the item content; its isRefresh flag is held false while items are built
    /// or the active index list is rebuilt.
    /// </summary>
    private BioHomeGridActiveCont2018 BioHomeGridActiveCont2018;//GridContent激活

    /// <summary>
    /// True from an accepted press until the release animation has played; Update, ButtonUpEvent
    /// and ButtonExitEvent each clear it after playing, so the animation runs once per press.
    /// </summary>
    private bool isCanPlayUpAnim = true;//能否播放Up动画

    /// <summary>
    /// The object of the last accepted press; release animations always target it rather than the
    /// object the release reports.
    /// </summary>
    private GameObject currentDownGo;//当前按下的GameObj

    /// <summary>
    /// Opened by ButtonDownEvent and closed by a handled click, a pointer exit, a second touch or a
    /// drag of 50 or more on either axis; every click handler does nothing while it is false.
    /// </summary>
    private bool isCanExecuteClickEvent;//是否能执行单击事件
    #endregion

    #region Item组件变量
    private float lastScrollViewDataX = -10;//上次Scroll_view的Data.X
    /// <summary>
    /// Single-touch drag summed across frames since the press; reset when no touch is down or when
    /// the threshold is passed.
    /// </summary>
    private float scrollView_X_MoveDiatance = 0f;//Scroll_view的X轴移动距离
    private float scrollView_Y_MoveDiatance = 0f;//Scroll_view的Y轴移动距离
    #endregion

    #region 扩大生物数量上线变量
    /// <summary>
    /// Computed in AddUpperLimitShowInit and charged in DiamondAddUpperLimit, so the panel must be
    /// shown before a purchase.
    /// </summary>
    private int addUpperLimitExpendDiaNum;//扩充上限消耗钻石数量

    #endregion

    #region 字典
    static private Dictionary<string, int> um = null;//字典
    #endregion

    #region 字符串常量
    string str_HomeBiologyInfor2018 = "HomeBiologyInfor2018";
    string str_UnselectedImage = "unselectedImage";
    string str_SelectedImage = "selectedImage";
    /// <summary>
    /// Indexed by attribute position 0–5; the same index selects the sort key, the visible
    /// attribute child and the filter label.
    /// </summary>
    string[] str_ArrFilter_1_languID = { "PhyStr_Sort" , "Charm_Sort" , "Strong_Sort" , "Dexterity_Sort" , "Wisdom_Sort" , "Magical_Sort" };
    string str_AllState_languID = "All_State";
    /// <summary>
    /// Rare values 0 to 3 select these four pooled prefabs in AddBiologyItem.
    /// </summary>
    string str_BioHomeBioItem_Rare1 = "BiologyHomeBioItem_Rare1";
    string str_BioHomeBioItem_Rare2 = "BiologyHomeBioItem_Rare2";
    string str_BioHomeBioItem_Rare3 = "BiologyHomeBioItem_Rare3";
    string str_BioHomeBioItem_Rare4 = "BiologyHomeBioItem_Rare4";
    /// <summary>
    /// Appended to a state name to build the language key of the item's state label, e.g. "Rest"
    /// becomes "Rest_ing".
    /// </summary>
    string str_state_ing = "_ing";
    string str_stateAll = "All";
    string str_LockButton = "LockButton";
    string str_StateImage = "StateImage";
    string str_StateName = "StateName";
    string str_BiologyName = "BiologyName";
    string str_BiologyPoint = "BiologyPoint";
    string str_Humanoid_Point = "Humanoid_Point";
    string str_FourFoot_Point = "FourFoot_Point";
    string str_AttributeImage = "AttributeImage";
    string str_AttributeName = "AttributeName";
    string str_AttributeNumber = "AttributeNumber";
    #endregion

    /// <summary>
    /// ShowInit, called from Awake, uses biologyHomeUI and the creature count set here, so this
    /// setup must already have run by then.
    /// </summary>
    protected override void OnInit()
    {
        base.OnInit();
        // Camera movement stays off while the screen is open; CloseBtn_01 turns it back on.
        MyCameraCollerNew.Instance.IsCameraMove = false;
        biologyHomeUI = new BiologyHomeUI(this.transform);
        BioHomeBioInfor2018Trans = MyPoolManager.instance.GetGameObj(str_HomeBiologyInfor2018, this.transform).transform;
        BioHomeBioInfor2018Trans.name = str_HomeBiologyInfor2018;
        this.BioHomeBioInformation2018 = BioHomeBioInfor2018Trans.gameObject.AddComponent<BioHomeBioInformation2018>();
        this.BioHomeBioInformation2018.InitGetComponent();
        // Kept hidden until a creature item is tapped.
        this.BioHomeBioInfor2018Trans.gameObject.SetActive(false);
        ButtonEvent();
        DataInit();
        currentChooseState = str_stateAll;
        currentChooseStateButtonName = "AllButton";
    }
    /// <summary>
    /// Pauses both task listeners and hides the main interface buttons while this screen is open;
    /// Close and CloseBtn_01 restore them.
    /// </summary>
    void Awake()
    {
        Instance = this;
        if (MyIndentTaskListen2018.Instance != null)
        {
            MyIndentTaskListen2018.Instance.IsOpenListen = false;
        }
        if (SL_TaskListen.Instance != null)
        {
            SL_TaskListen.Instance.IsOpenListen = false;
        }
        ShowInit();
        MainInterfaceNew.Instance.AllButtonHide();
        // Move1000 waits 0.2 seconds and then moves the first child of the CameraPoint-tagged
        // object to x = 1000; CloseBtn_01 puts it back at x = 0.
        StartCoroutine(Move1000());
    }
    /// <summary>
    /// Buying creatures is switched off while the screen is enabled; OnDisable switches it back on.
    /// </summary>
    void OnEnable()
    {
        MyData.isCanBuyBio = false;
    }
    /// <summary>
    /// The grid component is added before the item coroutine starts, because the coroutine sets its
    /// isRefresh flag on its first line.
    /// </summary>
    void Start()
    {
        this.BioHomeGridActiveCont2018 = this.biologyHomeUI.biologyItemContent.gameObject.AddComponent<BioHomeGridActiveCont2018>();
        StartCoroutine(CoroutineAddBiologyItem());
        if (isOpenAddNumberLimit)
        {
            AddUpperLimitShowInit();
            isOpenAddNumberLimit = false;
        }

    }


    IEnumerator Move1000()
    {
        yield return new WaitForSeconds(0.2f);
        // Only x changes between this and CloseBtn_01; y stays 0 and z stays -100.
        GameObject.FindWithTag("CameraPoint").transform.GetChild(0).localPosition = new Vector3(1000, 0, -100);
    }

    #region 按钮事件管理方法
    /// <summary>
    /// 按钮事件
    /// </summary>
    private void ButtonEvent()
    {
        // Every button gets press, release and exit handlers besides its click listener, because
        // click handlers act only after ButtonDownEvent has opened isCanExecuteClickEvent.
        biologyHomeUI.addNumLimitButton.onClick.AddListener(this.AddNumberLimit);
        AddDownUpAndExitEvent(biologyHomeUI.addNumLimitButton);

        biologyHomeUI.lockFilterButton.onClick.AddListener(this.LockFilter);
        AddDownUpAndExitEvent(biologyHomeUI.lockFilterButton);

        biologyHomeUI.unLockFilterButton.onClick.AddListener(this.UnLockFilter);
        AddDownUpAndExitEvent(biologyHomeUI.unLockFilterButton);

        biologyHomeUI.attFilterOpenButton.onClick.AddListener(AttributeFilterOpen);
        AddDownUpAndExitEvent(biologyHomeUI.attFilterOpenButton);

        biologyHomeUI.stateFilterOpenButton.onClick.AddListener(StateFilterOpen);
        AddDownUpAndExitEvent(biologyHomeUI.stateFilterOpenButton);

        biologyHomeUI.skillButton.onClick.AddListener(this.OpenSkillInformation);
        AddDownUpAndExitEvent(biologyHomeUI.skillButton);

        biologyHomeUI.closeButton.onClick.AddListener(Close);
        AddDownUpAndExitEvent(biologyHomeUI.closeButton);

        biologyHomeUI.closeAttFilterTypeButton.onClick.AddListener(AttributeFilterClose);
        AddDownUpAndExitEvent(biologyHomeUI.closeAttFilterTypeButton);

        biologyHomeUI.attFilterCloseButton.onClick.AddListener(AttributeFilterClose);
        AddDownUpAndExitEvent(biologyHomeUI.attFilterCloseButton);

        // Each sort button passes itself; ChangeAttributeSortShow uses its sibling index as the
        // attribute index, so the buttons' order under their parent must match
        // str_ArrFilter_1_languID.
        biologyHomeUI.physicalStrengthSortButton.onClick.AddListener(() => ChangeAttributeSortShow(biologyHomeUI.physicalStrengthSortButton));
        AddDownUpAndExitEvent(biologyHomeUI.physicalStrengthSortButton);

        biologyHomeUI.charmSortButton.onClick.AddListener(() => ChangeAttributeSortShow(biologyHomeUI.charmSortButton));
        AddDownUpAndExitEvent(biologyHomeUI.charmSortButton);

        biologyHomeUI.strongSortButton.onClick.AddListener(() => ChangeAttributeSortShow(biologyHomeUI.strongSortButton));
        AddDownUpAndExitEvent(biologyHomeUI.strongSortButton);

        biologyHomeUI.dexteritySortButton.onClick.AddListener(() => ChangeAttributeSortShow(biologyHomeUI.dexteritySortButton));
        AddDownUpAndExitEvent(biologyHomeUI.dexteritySortButton);

        biologyHomeUI.wisdomSortButton.onClick.AddListener(() => ChangeAttributeSortShow(biologyHomeUI.wisdomSortButton));
        AddDownUpAndExitEvent(biologyHomeUI.wisdomSortButton);

        biologyHomeUI.magicalSortButton.onClick.AddListener(() => ChangeAttributeSortShow(biologyHomeUI.magicalSortButton));
        AddDownUpAndExitEvent(biologyHomeUI.magicalSortButton);

        biologyHomeUI.closeStateFilterTypeButton.onClick.AddListener(StateFilterClose);
        AddDownUpAndExitEvent(biologyHomeUI.closeStateFilterTypeButton);

        biologyHomeUI.stateFilterCloseButton.onClick.AddListener(StateFilterClose);
        AddDownUpAndExitEvent(biologyHomeUI.stateFilterCloseButton);
        // State buttons also pass themselves; ChangeStateShow picks the state from the button's
        // GameObject name.
        biologyHomeUI.allButton.onClick.AddListener(() => ChangeStateShow(biologyHomeUI.allButton));
        AddDownUpAndExitEvent(biologyHomeUI.allButton);

        biologyHomeUI.produceButton.onClick.AddListener(() => ChangeStateShow(biologyHomeUI.produceButton));
        AddDownUpAndExitEvent(biologyHomeUI.produceButton);

        biologyHomeUI.restButton.onClick.AddListener(() => ChangeStateShow(biologyHomeUI.restButton));
        AddDownUpAndExitEvent(biologyHomeUI.restButton);

        biologyHomeUI.publicityButton.onClick.AddListener(() => ChangeStateShow(biologyHomeUI.publicityButton));
        AddDownUpAndExitEvent(biologyHomeUI.publicityButton);

        biologyHomeUI.workButton.onClick.AddListener(() => ChangeStateShow(biologyHomeUI.workButton));
        AddDownUpAndExitEvent(biologyHomeUI.workButton);

        biologyHomeUI.fightButton.onClick.AddListener(() => ChangeStateShow(biologyHomeUI.fightButton));
        AddDownUpAndExitEvent(biologyHomeUI.fightButton);

        biologyHomeUI.sellButton.onClick.AddListener(() => ChangeStateShow(biologyHomeUI.sellButton));
        AddDownUpAndExitEvent(biologyHomeUI.sellButton);

        biologyHomeUI.restoreButton.onClick.AddListener(() => ChangeStateShow(biologyHomeUI.restoreButton));
        AddDownUpAndExitEvent(biologyHomeUI.restoreButton);

        AddUpperLimitButtonEvent();
    }
    #endregion
    /// <summary>
    /// 数据初始化
    /// </summary>
    private void DataInit()
    {
        // Cleared first so indexes from an earlier load are not kept.
        listCanGridActiveContItemIndex.Clear();
        //获取所有生物部件数组
        listMyBioHomeBio = SqliteMethodImplementation.GetInstance().GetAllMyBiologyHomeBio();
        //获取生物数量上限
        biologyHomeNumUpperLimit = MyData.dicMySingleData["bioHomeLimt"];
        // A stored limit below the Key_29 minimum is written to the database at that minimum, and
        // the limit is then read back from MyData.dicMySingleData.
        if (biologyHomeNumUpperLimit < System.Convert.ToInt32(MyDictionary.dicMyValue[MyValue.Key_29]))
        {
            SqliteMethodImplementation.GetInstance().UpdateAssetsNum("bioHomeLimt", System.Convert.ToInt32(MyDictionary.dicMyValue[MyValue.Key_29]));
            biologyHomeNumUpperLimit = MyData.dicMySingleData["bioHomeLimt"];
        }
        // Counted before the loop; the restore refresh replaces records in place and does not
        // change the count.
        currentBiologyHomeBioNum = listMyBioHomeBio.Count;
        //获取所有生物部件属性数组
        listAllBioAttribute = new List<int[]>();
        for (int i = 0; i < listMyBioHomeBio.Count; i++)
        {
            // A creature whose restore end time has passed is set to Rest in the database and its
            // record is reloaded, so the list starts with its current state.
            if (listMyBioHomeBio[i].BiologyState == MyBiologyHomeBioState.Restore)
            {
                bool b = JudgeBiologyRestoreFinish(listMyBioHomeBio[i]);
                if (b)
                {
                    listMyBioHomeBio[i] = SqliteMethodImplementation.GetInstance().GetOneMyBiologyHomeBio(listMyBioHomeBio[i].BiologyID);
                }
            }
            if(listMyBioHomeBio[i].BiologyState.Equals(MyBiologyHomeBioState.Publicity))
            {
                publicityNum++;
            }
            // The attribute row is added at the same index as its record, which sets up the
            // parallel-list order that InitSort and AttributeSort preserve.
            int[] attribute = MyTools.GetOneBioSixAttributeNew(listMyBioHomeBio[i].PartsID);
            listAllBioAttribute.Add(attribute);
            listCanGridActiveContItemIndex.Add(i);
        }

        //按照体力值排序
        InitSort(0);
        // Sets lastChooseAttributeIndex to 0 and both attribute labels to the first attribute;
        // AddBiologyItem likewise activates only attribute 0 on each new item, so the two agree.
        AttributeShow(0);

    }

    //判断生物修养 是否完成
    //如是则返回true，否则返回false
    bool JudgeBiologyRestoreFinish(MyBiologyHome myBiologyHomeBio)
    {
        // Reaching the end stamp exactly counts as finished; only the database is updated here,
        // and DataInit reloads the record when this returns true.
        if (MyTools.GetCurrentTimeStamp() >= myBiologyHomeBio.RestoreEndTimeStamp)//修养完成
        {
            SqliteMethodImplementation.GetInstance().UpdateOneBiologyState(myBiologyHomeBio.BiologyID, MyBiologyHomeBioState.Rest.ToString());
            return true;
        }
        return false;
    }

    /// <summary>
    /// 生物排序（选择排序）
    /// </summary>
    private void InitSort(int index)
    {
        // Selection sort in descending order on attribute column index; it swaps records together
        // with their attribute rows but moves no item children, unlike AttributeSort. For column
        // values [3,7,5]: i = 0 finds 7 at j = 1 and swaps to [7,3,5]; i = 1 finds 5 at j = 2,
        // giving [7,5,3].
        int[] tempArr = new int[6];
        int count = 0;
        // Stops at Count - 1 because the last slot is left with the smallest value; with zero or
        // one rows nothing is swapped, and equal values never move because only a strictly greater
        // one changes count.
        for (int i = 0; i < listAllBioAttribute.Count-1; ++i)
        {
            count = i;
            for (int j = i; j < listAllBioAttribute.Count; ++j)
            {
                if (listAllBioAttribute[j][index] > listAllBioAttribute[count][index])
                {
                    count = j;
                }
            }
            if (count != i)//当前查找出的发生变化
            {
                tempArr = listAllBioAttribute[count];
                listAllBioAttribute[count] = listAllBioAttribute[i];
                listAllBioAttribute[i] = tempArr;

                MyBiologyHome tempHome;
                tempHome = listMyBioHomeBio[count];
                listMyBioHomeBio[count] = listMyBioHomeBio[i];
                listMyBioHomeBio[i] = tempHome;

            }
        }
    }

    #region 显示方法

    /// <summary>
    /// 界面显示初始化
    /// </summary>
    private void ShowInit()
    {
        //生物显示初始化
        biologyHomeUI.lockFilterButton.transform.Find(str_UnselectedImage).gameObject.SetActive(false);
        // Both lock filter buttons start in the selected look with their flags true, so locked and
        // unlocked creatures are all visible.
        biologyHomeUI.lockFilterButton.transform.Find(str_SelectedImage).gameObject.SetActive(true);
        lockBioIsShow = true;

        biologyHomeUI.unLockFilterButton.transform.Find(str_UnselectedImage).gameObject.SetActive(false);
        biologyHomeUI.unLockFilterButton.transform.Find(str_SelectedImage).gameObject.SetActive(true);
        unLockBioIsShow = true;

        // Labels come from the language table for the current language; the attribute labels start
        // at the first entry, matching the initial sort on column 0.
        biologyHomeUI.attFilterText.text = MyDictionary.dicLanguageTable[str_ArrFilter_1_languID[0]][MyData.LanguageID];
        biologyHomeUI.attFilterText_1.text = MyDictionary.dicLanguageTable[str_ArrFilter_1_languID[0]][MyData.LanguageID];
        biologyHomeUI.stateFilterText.text = MyDictionary.dicLanguageTable[str_AllState_languID][MyData.LanguageID];
        biologyHomeUI.stateFilterText_1.text = MyDictionary.dicLanguageTable[str_AllState_languID][MyData.LanguageID];
        // Shown as "count/limit", e.g. 12 creatures with a limit of 50 gives "12/50".
        biologyHomeUI.biologyNumberText.text = currentBiologyHomeBioNum + "/" + biologyHomeNumUpperLimit;
    }

    /// <summary>
    ///添加生物item协程
    /// </summary>
    /// <returns></returns>
    private IEnumerator CoroutineAddBiologyItem()
    {
        // isRefresh stays false while items are being built and becomes true once the last item is
        // added, or at once when there are no records.
        this.BioHomeGridActiveCont2018.isRefresh = false;
        if (listMyBioHomeBio == null || listMyBioHomeBio.Count == 0)
        {
            // The mask images are also hidden in the empty case, so the screen is not left
            // covered.
            biologyHomeUI.buttonMaskImage_1.gameObject.SetActive(false);
            biologyHomeUI.buttonMaskImage_2.gameObject.SetActive(false);
            this.BioHomeGridActiveCont2018.isRefresh = true;
        }
        else
        {
            for (int i = 0; i < listMyBioHomeBio.Count; i++)
            {
                AddBiologyItem(listMyBioHomeBio[i], i);
                // The masks are removed in the same iteration that adds the last item.
                if (i == listMyBioHomeBio.Count - 1)//删除遮挡物
                {
                    biologyHomeUI.buttonMaskImage_1.gameObject.SetActive(false);
                    biologyHomeUI.buttonMaskImage_2.gameObject.SetActive(false);
                    this.BioHomeGridActiveCont2018.isRefresh = true;
                }
                // Yields one frame after indexes 10, 20, 30 and so on: with 25 records, items 0–10
                // are built in the first frame, 11–20 in the second and 21–24 in the third.
                if(i>=10&&i%10==0)
                {
                    yield return null;
                }
            }
        }
    }

    /// <summary>
    /// 添加生物Item
    /// </summary>
    /// <param name="homeBiology">家园生物</param>
    private void AddBiologyItem(MyBiologyHome  homeBiology , int index)
    {
        // Builds one pooled item under biologyItemContent; index is the record's position and
        // selects the matching attribute row in listAllBioAttribute.
        Transform item = null;
        //根据稀有度生成生物
        switch (homeBiology.Rare)
        {
            // Rare 0–3 choose the four rarity prefabs; any other value falls back to the first
            // prefab and logs an error.
            case 0:
                item = MyPoolManager.instance.GetGameObj(str_BioHomeBioItem_Rare1, biologyHomeUI.biologyItemContent).transform;
                break;
            case 1:
                item = MyPoolManager.instance.GetGameObj(str_BioHomeBioItem_Rare2, biologyHomeUI.biologyItemContent).transform;
                break;
            case 2:
                item = MyPoolManager.instance.GetGameObj(str_BioHomeBioItem_Rare3, biologyHomeUI.biologyItemContent).transform;
                break;
            case 3:
                item = MyPoolManager.instance.GetGameObj(str_BioHomeBioItem_Rare4, biologyHomeUI.biologyItemContent).transform;
                break;
            default:
                item = MyPoolManager.instance.GetGameObj(str_BioHomeBioItem_Rare1, biologyHomeUI.biologyItemContent).transform;
                Debug.LogError("BiologyHomeMgr2018:生物稀有度错误");
                break;
        }

        // Root and inner content are both named with BiologyID: BiologyItemButton reads it through
        // the content's parent, while DestroyBiologyCallBack and LockCallBack find the root by
        // this name.
        item.name = homeBiology.BiologyID;

        Transform item_Content = item.GetChild(0);
        item_Content.name = homeBiology.BiologyID;

        Transform stateImage = item_Content.Find(str_StateImage);
        Transform stateName = item_Content.Find(str_StateName);
        Image image = stateImage.GetComponent<Image>();
        // The state icon sprite is looked up by the state's enum name.
        image.sprite = MyPoolManager.instance.GetSprite(homeBiology.BiologyState.ToString());
        image.SetNativeSize();

        // SkillID 0 means no skill; otherwise the icon comes from dicMyBiologySkill and gets press
        // handlers, so pressing it shows the skill hint through ButtonDownAnim.
        if (homeBiology.SkillID != 0)//显示技能图标
        {
            item_Content.Find("SkillPic").GetComponent<Image>().sprite = MyPoolManager.instance.GetSprite(MyDictionary.dicMyBiologySkill[homeBiology.SkillID].SkillPicID);
            item_Content.Find("SkillPic").gameObject.SetActive(true);
            AddDownUpAndExitEvent(item_Content.Find("SkillPic").GetComponent<Button>());
        }
        else
        {
            item_Content.Find("SkillPic").gameObject.SetActive(false);
        }

        // Restoring creatures have their state icon and label placed 25 units higher and get a
        // countdown component, given the end stamp minus the current stamp converted to int.
        if (homeBiology.BiologyState == MyBiologyHomeBioState.Restore)
        {
            stateImage.localPosition = new Vector3(21, -57, 0);
            stateName.localPosition = new Vector3(138, -60, 0);
            int surplusTime = System.Convert.ToInt32(homeBiology.RestoreEndTimeStamp - MyTools.GetCurrentTimeStamp());
            
            BioHomeBioSurplusTime2018 biohomeBiologySurplusTime = item.gameObject.AddComponent<BioHomeBioSurplusTime2018>();
            biohomeBiologySurplusTime.SurplusTime = surplusTime;
            biohomeBiologySurplusTime.BiologyID = homeBiology.BiologyID;
        }
        else
        {
            stateImage.localPosition = new Vector3(21, -82, 0);
            stateName.localPosition = new Vector3(138, -85, 0);
        }

        // Producing creatures get a component that is given only the creature ID.
        if (homeBiology.BiologyState == MyBiologyHomeBioState.Produce)
        {
            BioHomeBioProSurTime2018 bioHomeBioProSurTime = item.gameObject.AddComponent<BioHomeBioProSurTime2018>();
            bioHomeBioProSurTime.BiologyID = homeBiology.BiologyID;
        }

        Button lockButton = item_Content.Find(str_LockButton).GetComponent<Button>();
        // _Lock 1 shows the lock button's second child, any other value its first child.
        if (homeBiology._Lock == 1)
        {
            lockButton.transform.GetChild(0).gameObject.SetActive(false);
            lockButton.transform.GetChild(1).gameObject.SetActive(true);
        }
        else
        {
            lockButton.transform.GetChild(0).gameObject.SetActive(true);
            lockButton.transform.GetChild(1).gameObject.SetActive(false);
        }
        lockButton.onClick.AddListener(() => BiologyItemLock(lockButton));
        AddDownUpAndExitEvent(lockButton);

        Transform attributeImage = item_Content.Find(str_AttributeImage);
        Transform attributeName = item_Content.Find(str_AttributeName);
        Transform attributeNumber = item_Content.Find(str_AttributeNumber);
        // All six attribute names and values are filled, but only attribute 0 is active;
        // AttributeShow later switches the visible column.
        for (int i = 0; i < 6; i++)
        {
            if (i == 0)
            {
                attributeImage.GetChild(i).gameObject.SetActive(true);
                attributeName.GetChild(i).gameObject.SetActive(true);
                attributeNumber.GetChild(i).gameObject.SetActive(true);
            }
            else
            {
                attributeImage.GetChild(i).gameObject.SetActive(false);
                attributeName.GetChild(i).gameObject.SetActive(false);
                attributeNumber.GetChild(i).gameObject.SetActive(false);
            }

            // Requires six children in each attribute group of the prefab and six keys in
            // MyData.biologyAttNameLanguageID.
            attributeName.GetChild(i).GetComponent<Text>().text = MyDictionary.dicLanguageTable[MyData.biologyAttNameLanguageID[i]][MyData.LanguageID];
            attributeNumber.GetChild(i).GetComponent<Text>().text = listAllBioAttribute[index][i].ToString();
        }

        // The shown name is the second '|'-separated field of BiologyID, so the ID must contain at
        // least one '|'.
        item_Content.Find(str_BiologyName).GetComponent<Text>().text = homeBiology.BiologyID.Split('|')[1];
        stateName.GetComponent<Text>().text = MyDictionary.dicLanguageTable[homeBiology.BiologyState.ToString() + str_state_ing][MyData.LanguageID];

        Transform point = item_Content.Find(str_BiologyPoint);
        Transform bio = null;
        // BoneID 0 goes on the humanoid point at scale 0.65 and BoneID 1 on the four-foot point at
        // 0.7; any other value uses the humanoid setup and logs an error.
        if (homeBiology.BoneID == 0)
        {
            bio = MyPoolManager.instance.GetGameObj(MyData.imageBio[homeBiology.BoneID], point.Find(str_Humanoid_Point)).transform;
            MyTools.ChangCloth_Image(bio, homeBiology.PartsID, 0.65f);
        }
        else if (homeBiology.BoneID == 1)
        {
            bio = MyPoolManager.instance.GetGameObj(MyData.imageBio[homeBiology.BoneID], point.Find(str_FourFoot_Point)).transform;
            MyTools.ChangCloth_Image(bio, homeBiology.PartsID, 0.7f);
        }
        else
        {
            bio = MyPoolManager.instance.GetGameObj(MyData.imageBio[homeBiology.BoneID], point.Find(str_Humanoid_Point)).transform;
            MyTools.ChangCloth_Image(bio, homeBiology.PartsID, 0.65f);
            Debug.LogError("myManual.BoneID错误，myManual.BoneID = " + homeBiology.BoneID);
        }
        // Zeroed so the model sits exactly on the chosen point.
        bio.localPosition = Vector3.zero;
        Button itemButton = item_Content.GetComponent<Button>();
        itemButton.onClick.AddListener(() => BiologyItemButton(itemButton));
        AddDownUpAndExitEvent(itemButton);
        // Only the inner content of items after index 12 is hidden; the root stays active, so it
        // still counts as visible, and AllItemShowRefresh reactivates every inner content.
        if(index > 12)
        {
            item_Content.gameObject.SetActive(false);
        }
    }
    #endregion
    // Update is called once per frame
    void Update()
    {
        // With two or more touches, the current press plays its release animation once and any
        // pending click is cancelled.
        if (Input.touchCount > 1)
        {
            if (isCanPlayUpAnim)
            {
                ButtonUpAnim(currentDownGo);
                isCanPlayUpAnim = false;
            }
            isCanExecuteClickEvent = false;
        }
        else if (Input.touchCount == 1)
        {
            if (isCanPlayUpAnim)
            {
                // Drag is summed only while a press is pending; for example x deltas of 20, 20 and
                // 15 reach 55 on the third frame, which passes 50, cancels the click and plays the
                // release animation.
                scrollView_X_MoveDiatance += Input.touches[0].deltaPosition.x;
                scrollView_Y_MoveDiatance += Input.touches[0].deltaPosition.y;
                if(Mathf.Abs(scrollView_X_MoveDiatance) >= 50 || Mathf.Abs(scrollView_Y_MoveDiatance) >= 50)
                {
                    isCanExecuteClickEvent = false;
                    isCanPlayUpAnim = false;
                    ButtonUpAnim(currentDownGo);
                    scrollView_X_MoveDiatance = 0f;
                    scrollView_Y_MoveDiatance = 0f;
                }
            }
        }
        else
        {
            // With no touch the totals are reset, so the next press starts from zero.
            scrollView_X_MoveDiatance = 0f;
            scrollView_Y_MoveDiatance = 0f;
        }
    }

    /// <summary>
    ///关闭页面方法
    /// </summary>
    private void Close()
    {
        //关闭界面
        if (isCanExecuteClickEvent)
        {
            // Re-enables the task listeners paused in Awake and runs each once.
            if (MyIndentTaskListen2018.Instance != null)
            {
                MyIndentTaskListen2018.Instance.IsOpenListen = true;
                MyIndentTaskListen2018.Instance.Listen_StartOnce();
            }
            if (SL_TaskListen.Instance != null)
            {
                SL_TaskListen.Instance.IsOpenListen = true;
                SL_TaskListen.Instance.SL_TaskListen_OneChange();
            }
            // The camera, the main buttons and the UI's destruction are handled in CloseBtn_01.
            StartCoroutine(CloseBtn_01());
        }
    }
    /// <summary>
    /// Paired with OnEnable.
    /// </summary>
    void OnDisable()
    {
        MyData.isCanBuyBio = true;
    }
    /// <summary>
    /// 关闭按钮协程
    /// </summary>
    /// <returns></returns>
    private IEnumerator CloseBtn_01()
    {
        StopCoroutine(Move1000());
        // Moves the camera child back to x = 0, reversing Move1000.
        GameObject.FindWithTag("CameraPoint").transform.GetChild(0).localPosition = new Vector3(0, 0, -100);
        // After 0.05 seconds the main buttons reappear and the UI is destroyed through UIMgr by
        // this transform's name.
        yield return new WaitForSeconds(.05f);
        MainInterfaceNew.Instance.AllButtonShow();
        MyCameraCollerNew.Instance.IsCameraMove = true;
        isCanExecuteClickEvent = false;
        UIMgr.Instance.DestroyUI(this.transform.name);
    }

    private void AddNumberLimit()
    {
        // The gate is closed after opening the panel, so the same press cannot trigger another
        // handler.
        if (isCanExecuteClickEvent)
        {          
            AddUpperLimitShowInit();
            isCanExecuteClickEvent = false;
        }
    }

    #region 属性过滤

    /// <summary>
    /// The open and close handlers for both filter lists only toggle the popup and
    /// IsShowOtherWindow; the close button and the background button share the same close handler.
    /// </summary>
    private void AttributeFilterOpen()
    {
        if (isCanExecuteClickEvent)
        {
            biologyHomeUI.attFilterButtons.gameObject.SetActive(true);
            IsShowOtherWindow = true;
            isCanExecuteClickEvent = false;
        }
    }
    private void AttributeFilterClose()
    {
        if (isCanExecuteClickEvent)
        {
            biologyHomeUI.attFilterButtons.gameObject.SetActive(false);
            IsShowOtherWindow = false;
            isCanExecuteClickEvent = false;
        }
    }

    private void StateFilterOpen()
    {
        if (isCanExecuteClickEvent)
        {
            biologyHomeUI.stateFilterButtons.gameObject.SetActive(true);
            IsShowOtherWindow = true;
            isCanExecuteClickEvent = false;
        }
    }

    private void StateFilterClose()
    {
        if (isCanExecuteClickEvent)
        {
            biologyHomeUI.stateFilterButtons.gameObject.SetActive(false);
            IsShowOtherWindow = false;
            isCanExecuteClickEvent = false;
        }
    }

    /// <summary>
    /// Sorting moves the item children first, then AttributeShow switches the visible column on
    /// every child, and AllItemShowRefresh rebuilds the active index list from the new child order.
    /// </summary>
    private void ChangeAttributeSortShow(Button btn)
    {
        if (isCanExecuteClickEvent)
        {
            biologyHomeUI.attFilterButtons.gameObject.SetActive(false);
            IsShowOtherWindow = false;
            int index = btn.transform.GetSiblingIndex();
            AttributeSort(index);
            AttributeShow(index);
            AllItemShowRefresh();
            isCanExecuteClickEvent = false;
        }
    }

    /// <summary>
    /// Does nothing if the index is unchanged; otherwise it hides the previous column on every item
    /// child, shows the new one and updates both attribute labels.
    /// </summary>
    private void AttributeShow(int attributeIndex)
    {
        if (lastChooseAttributeIndex != attributeIndex)
        {
            for (int i = 0; i < biologyHomeUI.biologyItemContent.childCount; i++)
            {
                if (lastChooseAttributeIndex != -1)
                {
                    biologyHomeUI.biologyItemContent.GetChild(i).GetChild(0).Find(str_AttributeName).GetChild(lastChooseAttributeIndex).gameObject.SetActive(false);
                    biologyHomeUI.biologyItemContent.GetChild(i).GetChild(0).Find(str_AttributeNumber).GetChild(lastChooseAttributeIndex).gameObject.SetActive(false);
                    biologyHomeUI.biologyItemContent.GetChild(i).GetChild(0).Find(str_AttributeImage).GetChild(lastChooseAttributeIndex).gameObject.SetActive(false);
                }
                biologyHomeUI.biologyItemContent.GetChild(i).GetChild(0).Find(str_AttributeName).GetChild(attributeIndex).gameObject.SetActive(true);
                biologyHomeUI.biologyItemContent.GetChild(i).GetChild(0).Find(str_AttributeNumber).GetChild(attributeIndex).gameObject.SetActive(true);
                biologyHomeUI.biologyItemContent.GetChild(i).GetChild(0).Find(str_AttributeImage).GetChild(attributeIndex).gameObject.SetActive(true);
            }

            lastChooseAttributeIndex = attributeIndex;
            biologyHomeUI.attFilterText.text = MyDictionary.dicLanguageTable[str_ArrFilter_1_languID[lastChooseAttributeIndex]][MyData.LanguageID];
            biologyHomeUI.attFilterText_1.text = MyDictionary.dicLanguageTable[str_ArrFilter_1_languID[lastChooseAttributeIndex]][MyData.LanguageID];
        }
    }
    #endregion

    #region 状态过滤

    /// <summary>
    /// Filtering runs only when a different state button is pressed and also scrolls the content
    /// back to the top; the popup is closed and the grid refreshed in either case.
    /// </summary>
    private void ChangeStateShow(Button btn)
    {
        if (isCanExecuteClickEvent)
        {
            biologyHomeUI.stateFilterButtons.gameObject.SetActive(false);
            IsShowOtherWindow = false;
            if (currentChooseStateButtonName != btn.name)
            {
                currentChooseStateButtonName = btn.name;
                biologyHomeUI.biologyItemContent.localPosition = Vector3.zero;
                // For All, each item's visibility follows only its lock value and the two lock
                // flags.
                if (btn.name.Equals("AllButton"))
                {
                    currentChooseState = str_stateAll;
                    biologyHomeUI.stateFilterText.text = MyDictionary.dicLanguageTable[str_AllState_languID][MyData.LanguageID];
                    biologyHomeUI.stateFilterText_1.text = MyDictionary.dicLanguageTable[str_AllState_languID][MyData.LanguageID];
                    for (int i = 0; i < listMyBioHomeBio.Count; i++)
                    {
                        if (lockBioIsShow)
                        {
                            if (listMyBioHomeBio[i]._Lock == 1)
                            {
                                biologyHomeUI.biologyItemContent.GetChild(i).gameObject.SetActive(true);
                            }
                        }
                        else
                        {
                            if (listMyBioHomeBio[i]._Lock == 1)
                            {
                                biologyHomeUI.biologyItemContent.GetChild(i).gameObject.SetActive(false);
                            }
                        }

                        if (unLockBioIsShow)
                        {
                            if (listMyBioHomeBio[i]._Lock == 0)
                            {
                                biologyHomeUI.biologyItemContent.GetChild(i).gameObject.SetActive(true);
                            }
                        }
                        else
                        {
                            if (listMyBioHomeBio[i]._Lock == 0)
                            {
                                biologyHomeUI.biologyItemContent.GetChild(i).gameObject.SetActive(false);
                            }
                        }
                    }
                }
                else
                {
                    // The label is copied from the button's third child, and the button name
                    // selects the state; an unknown name falls back to Rest.
                    Text text = btn.transform.GetChild(2).GetComponent<Text>();
                    biologyHomeUI.stateFilterText.text = text.text;
                    biologyHomeUI.stateFilterText_1.text = text.text;
                    MyBiologyHomeBioState state;
                    switch (btn.name)
                    {
                        case "ProduceButton":
                            state = MyBiologyHomeBioState.Produce;
                            break;
                        case "RestButton":
                            state = MyBiologyHomeBioState.Rest;
                            break;
                        case "PublicityButton":
                            state = MyBiologyHomeBioState.Publicity;
                            break;
                        case "WorkButton":
                            state = MyBiologyHomeBioState.Work;
                            break;
                        case "FightButton":
                            state = MyBiologyHomeBioState.Fight;
                            break;
                        case "SellButton":
                            state = MyBiologyHomeBioState.Sell;
                            break;
                        case "RestoreButton":
                            state = MyBiologyHomeBioState.Restore;
                            break;
                        default:
                            state = MyBiologyHomeBioState.Rest;
                            break;
                    }
                    currentChooseState = state.ToString();
                    // Items in the chosen state follow the lock flags; items in any other state
                    // are hidden.
                    for (int i = 0; i < listMyBioHomeBio.Count; i++)
                    {
                        if (listMyBioHomeBio[i].BiologyState == state)
                        {
                            if (lockBioIsShow)
                            {
                                if (listMyBioHomeBio[i]._Lock == 1)
                                {
                                    biologyHomeUI.biologyItemContent.GetChild(i).gameObject.SetActive(true);
                                }
                            }
                            else
                            {
                                if (listMyBioHomeBio[i]._Lock == 1)
                                {
                                    biologyHomeUI.biologyItemContent.GetChild(i).gameObject.SetActive(false);
                                }
                            }

                            if (unLockBioIsShow)
                            {
                                if (listMyBioHomeBio[i]._Lock == 0)
                                {
                                    biologyHomeUI.biologyItemContent.GetChild(i).gameObject.SetActive(true);
                                }
                            }
                            else
                            {
                                if (listMyBioHomeBio[i]._Lock == 0)
                                {
                                    biologyHomeUI.biologyItemContent.GetChild(i).gameObject.SetActive(false);
                                }
                            }
                        }
                        else
                        {
                            biologyHomeUI.biologyItemContent.GetChild(i).gameObject.SetActive(false);
                        }
                    }
                }
            }
            AllItemShowRefresh();
            isCanExecuteClickEvent = false;
        }
    }

    #endregion

    #region 锁定状态过滤
    /// <summary>
    /// Toggles whether locked creatures are shown and changes only locked items: under All every
    /// locked item follows the flag, otherwise only locked items in the chosen state do.
    /// </summary>
    private void LockFilter()
    {
        if (isCanExecuteClickEvent)
        {
            lockBioIsShow = !lockBioIsShow;
            if (lockBioIsShow)
            {
                biologyHomeUI.lockFilterButton.transform.Find(str_UnselectedImage).gameObject.SetActive(false);
                biologyHomeUI.lockFilterButton.transform.Find(str_SelectedImage).gameObject.SetActive(true);

                for (int i = 0; i < listMyBioHomeBio.Count; i++)
                {
                    if (listMyBioHomeBio[i]._Lock == 1)
                    {
                        if (currentChooseState.Equals(str_stateAll))
                        {
                            biologyHomeUI.biologyItemContent.GetChild(i).gameObject.SetActive(true);
                        }
                        else
                        {
                            if (currentChooseState.Equals(listMyBioHomeBio[i].BiologyState.ToString()))
                            {
                                biologyHomeUI.biologyItemContent.GetChild(i).gameObject.SetActive(true);
                            }
                        }
                    }
                }
            }
            else
            {
                biologyHomeUI.lockFilterButton.transform.Find(str_UnselectedImage).gameObject.SetActive(true);
                biologyHomeUI.lockFilterButton.transform.Find(str_SelectedImage).gameObject.SetActive(false);
                for (int i = 0; i < listMyBioHomeBio.Count; i++)
                {
                    if (listMyBioHomeBio[i]._Lock == 1)
                    {
                        if (currentChooseState.Equals(str_stateAll))
                        {
                            biologyHomeUI.biologyItemContent.GetChild(i).gameObject.SetActive(false);
                        }
                        else
                        {
                            if (currentChooseState.Equals(listMyBioHomeBio[i].BiologyState.ToString()))
                            {
                                biologyHomeUI.biologyItemContent.GetChild(i).gameObject.SetActive(false);
                            }
                        }
                    }
                }
            }
            AllItemShowRefresh();
            isCanExecuteClickEvent = false;
        }
    }

    #endregion

    #region 未锁定状态过滤
    /// <summary>
    /// Same steps as LockFilter, applied to unlocked creatures (_Lock 0) and unLockBioIsShow.
    /// </summary>
    private void UnLockFilter()
    {
        if (isCanExecuteClickEvent)
        {
            unLockBioIsShow = !unLockBioIsShow;
            if (unLockBioIsShow)
            {
                biologyHomeUI.unLockFilterButton.transform.Find(str_UnselectedImage).gameObject.SetActive(false);
                biologyHomeUI.unLockFilterButton.transform.Find(str_SelectedImage).gameObject.SetActive(true);

                for (int i = 0; i < listMyBioHomeBio.Count; i++)
                {
                    if (listMyBioHomeBio[i]._Lock == 0)
                    {
                        if (currentChooseState.Equals(str_stateAll))
                        {
                            biologyHomeUI.biologyItemContent.GetChild(i).gameObject.SetActive(true);
                        }
                        else
                        {
                            if (currentChooseState.Equals(listMyBioHomeBio[i].BiologyState.ToString()))
                            {
                                biologyHomeUI.biologyItemContent.GetChild(i).gameObject.SetActive(true);
                            }
                        }
                    }
                }
            }
            else
            {
                biologyHomeUI.unLockFilterButton.transform.Find(str_UnselectedImage).gameObject.SetActive(true);
                biologyHomeUI.unLockFilterButton.transform.Find(str_SelectedImage).gameObject.SetActive(false);
                for (int i = 0; i < listMyBioHomeBio.Count; i++)
                {
                    if (listMyBioHomeBio[i]._Lock == 0)
                    {
                        if (currentChooseState.Equals(str_stateAll))
                        {
                            biologyHomeUI.biologyItemContent.GetChild(i).gameObject.SetActive(false);
                        }
                        else
                        {
                            if (currentChooseState.Equals(listMyBioHomeBio[i].BiologyState.ToString()))
                            {
                                biologyHomeUI.biologyItemContent.GetChild(i).gameObject.SetActive(false);
                            }
                        }
                    }
                }
            }
            AllItemShowRefresh();
            isCanExecuteClickEvent = false;
        }
    }
    #endregion

    #region 按钮回调方法
    /// <summary>
    /// The button is the item's inner content, so its parent is the root named with BiologyID; the
    /// ID is stored before OpenInfor is called and is exposed through CurrentChooseBiologyID.
    /// </summary>
    private void BiologyItemButton(Button btn)
    {
        if (isCanExecuteClickEvent)
        {
            lastChooseItem = btn.transform;
            //记录当前选择的生物ID
            currentChooseBiologyID = btn.transform.parent.name;
            //打开生物详细信息面板
            BioHomeBioInformation2018.OpenInfor();
            isCanExecuteClickEvent = false;
        }
    }

    /// <summary>
    /// 更改生物的锁定状态
    /// </summary>
    /// <param name="lockButton">Lock button.</param>
    private void BiologyItemLock(Button lockButton)
    {
        if (isCanExecuteClickEvent)
        {
            // The lock button sits under the inner content, so parent.parent is the item root: its
            // sibling index is the creature's index in both lists, and its name is the BiologyID.
            int index = lockButton.transform.parent.parent.GetSiblingIndex();
            string bid = lockButton.transform.parent.parent.name;
            // Creatures in the Sell state cannot be locked or unlocked; a hint is shown, and the
            // gate stays open because this returns early.
            if (listMyBioHomeBio[index].BiologyState == MyBiologyHomeBioState.Sell)
            {
                WaitOpenHint.Instance.TextHint("售卖中");
                return ;
            }
            if (listMyBioHomeBio[index]._Lock == 0)//锁定生物
            {
                // The database is written before the in-memory record and the icons change.
                SqliteMethodImplementation.GetInstance().UpdateOneMyBiologyHomeBioLock(bid, 1);
                listMyBioHomeBio[index]._Lock = 1;
                lockButton.transform.GetChild(0).gameObject.SetActive(false);
                lockButton.transform.GetChild(1).gameObject.SetActive(true);

                if (!lockBioIsShow)//若当前锁定生物隐藏
                {
                    biologyHomeUI.biologyItemContent.GetChild(index).gameObject.SetActive(false);
                    // List<int>.Remove deletes the first entry equal to index, not the entry at
                    // position index; AllItemShowRefresh then rebuilds the whole list.
                    listCanGridActiveContItemIndex.Remove(index);
                }

            }
            else//解锁生物
            {
                SqliteMethodImplementation.GetInstance().UpdateOneMyBiologyHomeBioLock(bid, 0);
                listMyBioHomeBio[index]._Lock = 0;
                lockButton.transform.GetChild(0).gameObject.SetActive(true);
                lockButton.transform.GetChild(1).gameObject.SetActive(false);

                if (!unLockBioIsShow)//若当前未锁定生物隐藏
                {
                    biologyHomeUI.biologyItemContent.GetChild(index).gameObject.SetActive(false);
                    listCanGridActiveContItemIndex.Remove(index);
                }
            }
            //根据锁定状态隐藏
            AllItemShowRefresh();
            isCanExecuteClickEvent = false;
        }
    }

    /// <summary>
    /// Sets IsShowOtherWindow before spawning the pooled skill panel under the object tagged
    /// "prompt" and attaching BiologySkillInforPanelCont to it.
    /// </summary>
    private void OpenSkillInformation()
    {
        if(isCanExecuteClickEvent)
        {
            //记录当前各个按钮是否有弹出界面
            IsShowOtherWindow = true;
            //实例化一个技能详细信息面板
            GameObject go = MyPoolManager.instance.GetGameObj("BiologySkillInforPanel", GameObject.FindWithTag("prompt").transform);
            BiologySkillInforPanelCont bioSkillInfPanr = go.AddComponent<BiologySkillInforPanelCont>();
            isCanExecuteClickEvent = false;
        }
    }
    #endregion


    #region 添加事件方法
    /// <summary>
    /// 事件管理中心-按钮按下事件
    /// </summary>
    /// <param name="go"></param>
    void ButtonDownEvent(GameObject go)
    {
        // Presses while more than one finger is down are ignored; an accepted press remembers the
        // object, plays a sound unless the object is named GrayBackground, plays the down
        // animation and opens both flags.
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
    /// 事件管理中心-按钮按起事件
    /// </summary>
    /// <param name="go"></param>
    void ButtonUpEvent(GameObject go)
    {
        // The release animation targets currentDownGo and plays at most once per press, whichever
        // of release, exit or Update's multi-touch and drag checks comes first.
        if (isCanPlayUpAnim)
        {
            ButtonUpAnim(currentDownGo);
            isCanPlayUpAnim = false;
        }
    }

    /// <summary>
    /// 事件管理中心-按钮移出事件
    /// </summary>
    /// <param name="go"></param>
    void ButtonExitEvent(GameObject go)
    {
        // Leaving the button also cancels the click, so releasing outside it does nothing.
        if (isCanPlayUpAnim)
        {
            ButtonUpAnim(currentDownGo);
            isCanPlayUpAnim = false;
            isCanExecuteClickEvent = false;
        }
    }

    #region 添加事件
    /// <summary>
    /// 按钮添加按下，按起，拖动出去事件
    /// </summary>
    /// <param name="button"></param>
    void AddDownUpAndExitEvent(Button button)
    {
        // Plain assignment replaces any earlier onDown, onUp and onExit handlers on the listener
        // that Get returns.
        EventTriggerListener.Get(button.gameObject).onDown = ButtonDownEvent;
        EventTriggerListener.Get(button.gameObject).onUp = ButtonUpEvent;
        EventTriggerListener.Get(button.gameObject).onExit = ButtonExitEvent;
    }
    #endregion
    #endregion

    #region 按钮动画

    void ButtonDownAnim(GameObject go)
    {
        // Close buttons get no press animation; DiamondAddButton switches to its second child as
        // the pressed look; SkillPic shows the skill hint instead of animating.
        if (go.name.Equals("CloseAttributeFilterTypeButton") ||
            go.name.Equals("AttributeFilterCloseButton") ||
            go.name.Equals("CloseStateFilterTypeButton") ||
            go.name.Equals("StateFilterCloseButton") ||
            go.name.Equals("BigCloseButton"))
        {
            return;
        }
        if (go.name.Equals("DiamondAddButton"))
        {
            go.transform.GetChild(0).gameObject.SetActive(false);
            go.transform.GetChild(1).gameObject.SetActive(true);
        }

        if (go.name.Equals("SkillPic"))
        {
            HintInformationShow(go);
            return;
        }

        // Objects without an Animation component get no animation.
        Animation anim = go.transform.GetComponent<Animation>();
        if (anim != null)
        {
            anim.Play("ButtonOnclickDown");
        }
    }

    void HintInformationShow(GameObject go)
    {
        switch (go.name)
        {
            case "SkillPic":
                // SkillPic sits under the inner content, so parent.parent is the item root named
                // with BiologyID; the record is read again from the database, and the hint is
                // shown only if it exists and has a skill.
                if (go.transform.parent.parent != null)
                {
                    string currentChooseBiologyID = go.transform.parent.parent.name;
                    MyBiologyHome selectMyBlogyHomeBio = SqliteMethodImplementation.GetInstance().GetOneMyBiologyHomeBio(currentChooseBiologyID);

                    if ((selectMyBlogyHomeBio != null) && (selectMyBlogyHomeBio.SkillID != 0))
                    {
                        MyBiologySkill selectMyBlogySkill = MyDictionary.dicMyBiologySkill[selectMyBlogyHomeBio.SkillID];
                        // The skill name and short description come from the language table; the
                        // numeric arguments are passed to the prompt as given.
                        AllInformationPrompt2018.Instance.HintInformationShow(go.transform, MyDictionary.dicLanguageTable[selectMyBlogySkill.SkillNameLangID][MyData.LanguageID], MyDictionary.dicLanguageTable[selectMyBlogySkill.SkillShortDescribeLangID][MyData.LanguageID], 70, 100, -100, 1.25f);
                    }
                }
                break;
            default:
                break;
        }

    }
    /// <summary>
    /// 按钮按起动画
    /// </summary>
    /// <param name="go">传入的GameObject</param>
    void ButtonUpAnim(GameObject go)
    {
        // currentDownGo is null until the first press has been accepted.
        if (go == null)
        {
            return;
        }
        if (go.name.Equals("CloseAttributeFilterTypeButton") ||
            go.name.Equals("AttributeFilterCloseButton") ||
            go.name.Equals("CloseStateFilterTypeButton") ||
            go.name.Equals("StateFilterCloseButton") ||
            go.name.Equals("BigCloseButton"))
        {
            return;
        }
        // Mirrors ButtonDownAnim: DiamondAddButton gets its normal look back and SkillPic hides
        // the hint.
        if (go.name.Equals("DiamondAddButton"))
        {
            go.transform.GetChild(0).gameObject.SetActive(true);
            go.transform.GetChild(1).gameObject.SetActive(false);
        }

        if (go.name.Equals("SkillPic"))
        {
            HintInformationHide();
            return;
        }

        Animation anim = go.transform.GetComponent<Animation>();
        if (anim != null)
        {
            anim.Play("ButtonOnclickUp");
        }
    }

    void HintInformationHide()
    {
        AllInformationPrompt2018.Instance.HintInformationHide();
    }
    #endregion

    #region 回调方法
    /// <summary>
    /// 摧毁生物回调,并刷新列表
    /// </summary>
    /// <param name="biologyID">BiologyID</param>
    public void DestroyBiologyCallBack(string biologyID)
    {
        // Finds the item by its BiologyID name and uses its sibling index to remove the matching
        // entries from both lists. The item is detached from the content before Destroy, so
        // childCount and sibling indexes already exclude it when AllItemShowRefresh runs, because
        // Unity destroys objects only later in the frame.
        Transform go = biologyHomeUI.biologyItemContent.Find(biologyID);
        int index = go.GetSiblingIndex();
        listAllBioAttribute.RemoveAt(index);
        listMyBioHomeBio.RemoveAt(index);
        go.gameObject.SetActive(false);
        go.SetParent(this.biologyHomeUI.biologyHomeTitleText.transform);
        GameObject.Destroy(go.gameObject);
        currentBiologyHomeBioNum--;
        biologyHomeUI.biologyNumberText.text = currentBiologyHomeBioNum + "/" + biologyHomeNumUpperLimit;

        //刷新列表相关方法
        AllItemShowRefresh();
    }

    /// <summary>
    /// Marks the creature at index as resting; its item is shown under the Rest filter and hidden
    /// under the Restore filter, and other filters leave it unchanged.
    /// </summary>
    public void RestoreFinishCallBack(int index)
    {
        listMyBioHomeBio[index].BiologyState = MyBiologyHomeBioState.Rest;
        if (currentChooseState.Equals(MyBiologyHomeBioState.Rest.ToString()))
        {
            biologyHomeUI.biologyItemContent.GetChild(index).gameObject.SetActive(true);
        }
        if (currentChooseState.Equals(MyBiologyHomeBioState.Restore.ToString()))
        {
            biologyHomeUI.biologyItemContent.GetChild(index).gameObject.SetActive(false);
        }
        
        AllItemShowRefresh();
    }

    /// <summary>
    /// A finished production moves the creature to Restore; its item is shown under the Restore
    /// filter and hidden under the Produce filter.
    /// </summary>
    public void ProductFinishCallBack(int index)
    {
        listMyBioHomeBio[index].BiologyState = MyBiologyHomeBioState.Restore;
        if (currentChooseState.Equals(MyBiologyHomeBioState.Restore.ToString()))
        {
            biologyHomeUI.biologyItemContent.GetChild(index).gameObject.SetActive(true);
        }
        if ((currentChooseState.Equals(MyBiologyHomeBioState.Produce.ToString())))
        {
            biologyHomeUI.biologyItemContent.GetChild(index).gameObject.SetActive(false);
        }
        AllItemShowRefresh();
    }

    /// <summary>
    /// Applies a lock change made elsewhere to the in-memory record and the icons without writing
    /// the database; visibility follows only the lock flags, not the state filter.
    /// </summary>
    public void LockCallBack(string biologyID,int _lock)
    {
        Transform go = biologyHomeUI.biologyItemContent.Find(biologyID);
        Transform lockButton = go.GetChild(0).Find(str_LockButton);
        int index = go.GetSiblingIndex();

        if (_lock == 1)//锁定生物
        {
            listMyBioHomeBio[index]._Lock = 1;
            lockButton.transform.GetChild(0).gameObject.SetActive(false);
            lockButton.transform.GetChild(1).gameObject.SetActive(true);

            if (!lockBioIsShow)//若当前锁定生物隐藏
            {
                go.gameObject.SetActive(false);
            }
            else
            {
                go.gameObject.SetActive(true);
            }

        }
        else//解锁生物
        {
            listMyBioHomeBio[index]._Lock = 0;
            lockButton.transform.GetChild(0).gameObject.SetActive(true);
            lockButton.transform.GetChild(1).gameObject.SetActive(false);

            if (!unLockBioIsShow)//若当前未锁定生物隐藏
            {
                go.gameObject.SetActive(false);
            }
            else
            {
                go.gameObject.SetActive(true);
            }
        }
        AllItemShowRefresh();
    }

    /// <summary>
    /// Same descending selection sort as InitSort, but it also swaps the matching item children, so
    /// the lists and children stay in step.
    /// </summary>
    private void AttributeSort(int index)
    {
        int[] tempArr = new int[6];
        int count = 0;
        for (int i = 0; i < listAllBioAttribute.Count - 1; ++i)
        {
            count = i;
            for (int j = i; j < listAllBioAttribute.Count; ++j)
            {
                if (listAllBioAttribute[j][index] > listAllBioAttribute[count][index])
                {
                    count = j;
                }
            }
            if (count != i)//当前查找出的发生变化
            {
                tempArr = listAllBioAttribute[count];
                listAllBioAttribute[count] = listAllBioAttribute[i];
                listAllBioAttribute[i] = tempArr;

                MyBiologyHome tempHome;
                tempHome = listMyBioHomeBio[count];
                listMyBioHomeBio[count] = listMyBioHomeBio[i];
                listMyBioHomeBio[i] = tempHome;

                // A swap takes two moves: with children [A,B,C,D], i = 0 and count = 2, moving C
                // to 0 gives [C,A,B,D], then A, now at i + 1, goes to 2, giving [C,B,A,D].
                biologyHomeUI.biologyItemContent.GetChild(count).SetSiblingIndex(i);
                biologyHomeUI.biologyItemContent.GetChild(i + 1).SetSiblingIndex(count);
            }
        }
    }

    /// <summary>
    ///显示所有Item
    /// </summary>
    private void AllItemShowRefresh()
    {
        // Reactivates every inner content, including those hidden by AddBiologyItem, and lists the
        // indexes of active roots; isRefresh stays false during the rebuild, and Refresh runs once
        // it is true again.
        this.BioHomeGridActiveCont2018.isRefresh = false;
        listCanGridActiveContItemIndex.Clear();
        for (int i = 0; i < biologyHomeUI.biologyItemContent.childCount; i++)
        {
            if (!biologyHomeUI.biologyItemContent.GetChild(i).GetChild(0).gameObject.activeSelf)
            {
                biologyHomeUI.biologyItemContent.GetChild(i).GetChild(0).gameObject.SetActive(true);
            }
            if (biologyHomeUI.biologyItemContent.GetChild(i).gameObject.activeSelf)
            {
                listCanGridActiveContItemIndex.Add(i);
            }
        }
        this.BioHomeGridActiveCont2018.isRefresh = true;
        this.BioHomeGridActiveCont2018.Refresh();
    }
    #endregion


    /// <summary>
    /// 加载失败
    /// </summary>
    public void Failure()
    {
    }
    /// <summary>
    /// 加载完成
    /// </summary>
    public void FiniSh(BaseUI ui)
    {
    }

    #region 扩充生物上限

    /// <summary>
    /// The panel's two close buttons and the buy button also get press handlers, so their clicks
    /// pass the gate.
    /// </summary>
    private void AddUpperLimitButtonEvent()
    {
        biologyHomeUI.addBigCloseButton.onClick.AddListener(this.CloseAddUpperLimit);
        biologyHomeUI.addCloseButton.onClick.AddListener(this.CloseAddUpperLimit);
        biologyHomeUI.diamondAddButton.onClick.AddListener(this.DiamondAddUpperLimit);

        AddDownUpAndExitEvent(biologyHomeUI.addBigCloseButton);
        AddDownUpAndExitEvent(biologyHomeUI.addCloseButton);
        AddDownUpAndExitEvent(biologyHomeUI.diamondAddButton);
    }

    private void AddUpperLimitShowInit()
    {
        // A limit of 1000 or more shows a hint instead of the panel.
        if(this.biologyHomeNumUpperLimit>=1000)
            WaitOpenHint.Instance.TextHint("最高级");
        else
        {
            biologyHomeUI.addBiologyUpperLimit.gameObject.SetActive(true);
            IsShowOtherWindow = true;
            
            biologyHomeUI.lastUpperLimit.text = this.biologyHomeNumUpperLimit.ToString();
            biologyHomeUI.nextUpperLimit.text = (this.biologyHomeNumUpperLimit + System.Convert.ToInt32(MyDictionary.dicMyValue[MyValue.Key_30])).ToString();
            // With example values Key_29 = 50, Key_30 = 10, Key_31 = 20 and Key_32 = 5, a limit of
            // 70 gives stage (70 + 10 - 50) / 10 = 3 and a cost of 20 + 2 × 5 = 30. At the minimum
            // limit the stage is 1, so the cost is Key_31; integer division drops any remainder,
            // and a result below 1 becomes 1.
            int indexStage = (this.biologyHomeNumUpperLimit + System.Convert.ToInt32(MyDictionary.dicMyValue[MyValue.Key_30]) - System.Convert.ToInt32(MyDictionary.dicMyValue[MyValue.Key_29])) / System.Convert.ToInt32(MyDictionary.dicMyValue[MyValue.Key_30]);
            addUpperLimitExpendDiaNum = System.Convert.ToInt32(MyDictionary.dicMyValue[MyValue.Key_31]) + (indexStage - 1)* System.Convert.ToInt32(MyDictionary.dicMyValue[MyValue.Key_32]);
            if (addUpperLimitExpendDiaNum < 1)
                addUpperLimitExpendDiaNum = 1;
            // Both children of DiamondAddButton show the price, so the normal and pressed looks
            // match.
            biologyHomeUI.diamondAddButton.transform.GetChild(0).GetChild(0).GetComponent<Text>().text = addUpperLimitExpendDiaNum.ToString();
            biologyHomeUI.diamondAddButton.transform.GetChild(1).GetChild(0).GetComponent<Text>().text = addUpperLimitExpendDiaNum.ToString();
            //播放动画
            biologyHomeUI.addUpperLimitAnim.Play("UIOpenAnimation");
        }
    }

    /// <summary>
    /// Does not close the click gate, so DiamondAddUpperLimit can call it after a purchase and
    /// still pass the check.
    /// </summary>
    private void CloseAddUpperLimit()
    {
        if (isCanExecuteClickEvent)
        {
            biologyHomeUI.addBiologyUpperLimit.gameObject.SetActive(false);
            IsShowOtherWindow = false;
        }
    }

    private void DiamondAddUpperLimit()
    {
        if (isCanExecuteClickEvent)
        {
            // Nothing changes if MyTools.ExpendDiamond returns false; on success the purchase is
            // reported, the limit rises by Key_30, the database and count text are updated and the
            // panel closes.
            if (MyTools.ExpendDiamond(addUpperLimitExpendDiaNum))
            {
                ShowModule.Instance.Buy(GaEventType.GemCost_PetHome, 1, addUpperLimitExpendDiaNum);
                biologyHomeNumUpperLimit += System.Convert.ToInt32(MyDictionary.dicMyValue[MyValue.Key_30]);
                //更新数据库
                SqliteMethodImplementation.GetInstance().UpdateAssetsNum("bioHomeLimt", biologyHomeNumUpperLimit);
                biologyHomeUI.biologyNumberText.text = currentBiologyHomeBioNum + "/" + biologyHomeNumUpperLimit;
                TaskFinishHint.Instance.TextHint("扩充成功", true, string.Empty);
                CloseAddUpperLimit();

            }
        }
    }
    #endregion

}
