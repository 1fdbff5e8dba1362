/*
 * Lets the player pick pets from the pet home to hand in for the first entry of the task demand
 * list, then deletes them from the database and pays out gold and experience. Each opening (Awake
 * or OpenAgain) runs Init. Init pauses camera movement and the task listeners, then calls
 * DataInit, which filters the home pets by demand type and builds one eight-int row per match
 * (gold, exp, six attributes) in a list kept index-aligned with the pet list. ShowInit then resets
 * the counters, and a coroutine fills the scroll list from reusable child items. Every button goes
 * through shared down, up and exit handlers: a press arms isCanExecuteClickEvent, while a second
 * finger, a drag of 50 units or leaving the button disarms it, and each click handler disarms it
 * after running. Close_1 and Commit undo the pauses and hide the panel by scaling it to zero.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System;


public class SL_TaskChooseBiologyPanel : BaseUI, UIMgr.ILoadUIListener
{
    /// <summary>
    /// Set in Awake, so a later Awake overwrites it with the newer panel.
    /// </summary>
    public static SL_TaskChooseBiologyPanel Instance;

    /// <summary>
    /// Wrapper over the panel's child objects, assigned in OnInit; Awake and every other method
    /// reach controls through it, so it must exist before Awake runs.
    /// </summary>
    public BioIndentChoBio2018UI SL_TaskChoBioUI;

    /// <summary>
    /// True while the sort-option list is open; Update reads it every frame to turn off dragging of
    /// the pet scroll view.
    /// </summary>
    private bool isShowOtherWindow = false;
    private GridActiveController gridActiveController;

    private int currentChoBioNum = 0;//当前选择的宠物数量
    private int currentGoldNum = 0;//选择宠物可获得的金币数
    private int currentExpNum = 0;//选择宠物可获得的经验值
    /// <summary>
    /// currentBioItemNum is the number of child items already under the content when loading
    /// starts; currentBioItemIndex counts how many of them AddBiologyItem has reused, and once it
    /// reaches currentBioItemNum new items come from the pool manager instead.
    /// </summary>
    private int currentBioItemNum = 0;                      //宠物对象池中的数量
    private int currentBioItemIndex = 0;                    //从对象池获取当前场景上的宠物对象顺序值，每个对象池对象只能激活一次，防止时序错乱

    public int CurrentChoBioNum//当前选择的宠物数量
    {
        get { return currentChoBioNum; }
        // Besides storing the count, writes the label as count/demand, so 2 picked of 3 required
        // shows "2/3", and shows the commit button as ready only on an exact match, so 4 of 3
        // keeps the not-ready look. It reads mySL_TaskCommitDemand, which DataInit sets before
        // ShowInit first calls this setter.
        set
        {
            currentChoBioNum = value;
            SL_TaskChoBioUI.BiologyNumber.text = currentChoBioNum + "/" + mySL_TaskCommitDemand.DemandNumber;
            if (currentChoBioNum == mySL_TaskCommitDemand.DemandNumber)
            {
                CommitButtonShow(true);
            }
            else
            {
                CommitButtonShow(false);
            }
        }
    }

    public int CurrentGoldNum//当前选择宠物可获得的金币数
    {
        get { return currentGoldNum; }
        // Commit passes this stored value to DeliverEnd as the gold reward.
        set { currentGoldNum = value; SL_TaskChoBioUI.GoldNumber.text = currentGoldNum.ToString(); }
    }

    public int CurrentExpNum//当前选择宠物可获得的经验值
    {
        get { return currentExpNum; }
        // The label shows the stored value, which Commit passes on as the exp reward.
        set { currentExpNum = value; SL_TaskChoBioUI.ExpNumber.text = currentExpNum.ToString(); }
    }

    /// <summary>
    /// The demand being fulfilled: DemandType selects the filter in DataInit, DemandID its target,
    /// and DemandNumber how many pets must be picked.
    /// </summary>
    public MySL_TaskCommitDemand mySL_TaskCommitDemand;
    public int bioNumInHome;//宠物之家中的宠物数量

    private List<MyBiologyHome> listMyBiologyHome = new List<MyBiologyHome>();//宠物之家中的所有宠物对象列表
    /// <summary>
    /// listHomeBioSatisfy and listBioAttribute stay index-aligned: row i holds [gold, exp, six
    /// attributes] for pet i. SortInit swaps both lists together so that AddBiologyItem can pair
    /// them by index.
    /// </summary>
    private List<MyBiologyHome> listHomeBioSatisfy = new List<MyBiologyHome>();//宠物之家中满足任务条件的宠物对象列表
    private List<int[]> listBioAttribute = new List<int[]>();//宠物之家中满足任务条件的宠物的属性列表

    /// <summary>
    /// Being keyed by pet ID, each pet can appear at most once; Commit deletes every key from the
    /// database.
    /// </summary>
    public Dictionary<string, MyBiologyHome> DicSelectedBio = new Dictionary<string, MyBiologyHome>();//玩家已选择要上交的宠物，key为宠物ID，value为宠物对象
    //--------------------------------------------语言ID数组--------------------------------------------------
    public string[] str_AttriName;                                  //六九属性的名字字符串，每帧读取列名太慢
    /// <summary>
    /// The order matches the columns of a listBioAttribute row and the sibling order of the sort
    /// buttons (0 gold, 1 exp, 2 to 7 the six attributes), so one index picks the label, the sort
    /// column and the row cell.
    /// </summary>
    private string[] str_ArrFilter_languID = new string[] { "Gold_Sort", "Exp_Sort", "PhyStr_Sort", "Charm_Sort", "Strong_Sort", "Dexterity_Sort", "Wisdom_Sort", "Magical_Sort" };//排序字符串对应语言ID

    //--------------------------------------------宠物Item对象--------------------------------------------------
    private string str_BiologyItem = "BiologyIndentChoBioItem2018";//宠物Item对象
    //--------------------------------------------排序判断--------------------------------------------------
    private int lastChooseSortIndex = -1;//最后一次选中的排序方式的Child序号
    /// <summary>
    /// Attribute position (sort index minus 2) currently visible on each item; RefreshShow uses it
    /// to hide the old attribute child when a different attribute sort is chosen.
    /// </summary>
    public int lastChooseSixAttSortIndex = -1;//最后一次选择的六九属性排序方式
    private int lastChooseItemIndex = -1;                           //用于判断Selected 特效关闭
    private int currentChooseItemIndex = -1;                        //用于判断Selected 特效关闭
    //---------------------------------------上下滑动选择卡顿问题---------------------------------------------
    private bool isCanPlayUpAnim = true;                            //触摸两次SB滑动框执行抬起动画时锁死下个触摸点的Up动画
    /// <summary>
    /// Armed by ButtonDownEvent and checked first by every click handler.
    /// </summary>
    private bool isCanExecuteClickEvent;                            //控制滑动导致的点击事件判定问题，如快速移动滑动框后点击事件会立即执行
    /// <summary>
    /// Summed touch movement along each axis; it is cleared when no finger is down or after
    /// crossing the 50-unit threshold.
    /// </summary>
    private float scrollView_Y_MoveDiatance, scrollView_X_MoveDiatance;//两个方向积累变动量，上下滑动得选择问题
    //----------------------------------------滑动框锚点问题-------------------------------------------------
    private float lastScrollViewDataX = -10f;                       //切换选择方式时是否要refresh,不刷新会导致滑动框大小方向的位置小与大导致挤到最左边，同resolution
    /// <summary>
    /// Loaded in OnInit; the first rank slot gets firstTopSprite and every other slot
    /// normalTopSprite.
    /// </summary>
    private Sprite firstTopSprite, normalTopSprite;                 //滑动框第一位的旋转图片和第二位的黄色图片

    /// <summary>
    /// Set on each accepted press; the up and exit handlers animate this object, not the one they
    /// receive.
    /// </summary>
    private GameObject currentDownGo = null;                        //触摸的Buttons执行完抬起动画指定为空

    /// <summary>
    /// Builds the UI wrapper, wires every fixed button once, and caches the six attribute names in
    /// the current language, each with a trailing space appended.
    /// </summary>
    protected override void OnInit()
    {
        base.OnInit();
        SL_TaskChoBioUI = new BioIndentChoBio2018UI(this.transform);

        AddButtonEvent();
        str_AttriName = new string[6];
        for (int i = 0; i < 6; i++) { str_AttriName[i] = MyDictionary.dicLanguageTable[MyData.biologyAttNameLanguageID[i]][MyData.LanguageID]+" "; }

        firstTopSprite = MyPoolManager.instance.GetSprite("ProChoBioFirstTopSprite");
        normalTopSprite = MyPoolManager.instance.GetSprite("ProChoBioYellowTopSprite");
    }

    /// <summary>
    /// Adds the panel to dicOpenedUI only if its name is not there yet, attaches the
    /// GridActiveController to the item content, and runs the first Init.
    /// </summary>
    void Awake()
    {
        Instance = this;
        if (!MyDictionary.dicOpenedUI.ContainsKey("SL_TaskChooseBiologyPanel"))
        {
            MyDictionary.dicOpenedUI.Add("SL_TaskChooseBiologyPanel", this.transform);
        }
        gridActiveController = SL_TaskChoBioUI.BiologyItemContent.gameObject.AddComponent<GridActiveController>();
        Init();
    }

    /// <summary>
    /// Reopens after Close_1 or Commit, which scaled the panel to zero and deactivated
    /// ChooseBiology. It reactivates ChooseBiology, reloads everything through Init and restores
    /// the scale.
    /// </summary>
    public void OpenAgain()
    {
        SL_TaskChoBioUI.ChooseBiology.gameObject.SetActive(true);
        Init();

        transform.localScale = Vector3.one;
        StartCoroutine(IeOpenAgain());
    }

    /// <summary>
    /// Puts the list content back at its origin one frame after reopening rather than in the same
    /// frame.
    /// </summary>
    private IEnumerator IeOpenAgain()
    {
        yield return null;
        SL_TaskChoBioUI.BiologyItemContent.localPosition = Vector3.zero;
    }

    private void AddButtonEvent()
    {
        SL_TaskChoBioUI.CloseButton_Big.onClick.AddListener(Close);                         //关闭UI的按钮
        AddDownUpAndExitEvent(SL_TaskChoBioUI.CloseButton_Big);

        SL_TaskChoBioUI.CloseButton_Small.onClick.AddListener(Close);                         //关闭UI的按钮
        AddDownUpAndExitEvent(SL_TaskChoBioUI.CloseButton_Small);

        SL_TaskChoBioUI.CommitTaskBtn.onClick.AddListener(Commit);                          //提交任务
        AddDownUpAndExitEvent(SL_TaskChoBioUI.CommitTaskBtn);

        SL_TaskChoBioUI.ChooseSortTypeButton.onClick.AddListener(OpenSort);                 //打开排序选项
        AddDownUpAndExitEvent(SL_TaskChoBioUI.ChooseSortTypeButton);

        SL_TaskChoBioUI.CloseSortTypeButton_Big.onClick.AddListener(CloseSort);                 //关闭排序选项1
        AddDownUpAndExitEvent(SL_TaskChoBioUI.CloseSortTypeButton_Big);

        SL_TaskChoBioUI.CloseSortTypeButton_Small.onClick.AddListener(CloseSort);                 //关闭排序选项1
        AddDownUpAndExitEvent(SL_TaskChoBioUI.CloseSortTypeButton_Small);

        SL_TaskChoBioUI.GoMakeBiologyButton.onClick.AddListener(MakeBiology);                 //前往制作宠物
        AddDownUpAndExitEvent(SL_TaskChoBioUI.GoMakeBiologyButton);

        // Each child of Buttons is one sort option. The lambda captures a per-iteration local, so
        // each button passes itself and Sort reads its sibling index.
        for (int i = 0; i < SL_TaskChoBioUI.Buttons.childCount; i++)
        {
            Button sortButton = SL_TaskChoBioUI.Buttons.GetChild(i).GetComponent<Button>();
            sortButton.onClick.AddListener(() => Sort(sortButton));                 //选择了排序方式
            AddDownUpAndExitEvent(sortButton);
        }
    }

    /// <summary>
    /// The order matters: DataInit must set mySL_TaskCommitDemand and the sorted lists before
    /// ShowInit writes the labels and before the coroutine builds items from those lists.
    /// </summary>
    private void Init()
    {
        MyCameraCollerNew.Instance.IsCameraMove = false;
        if (MyIndentTaskListen2018.Instance != null) MyIndentTaskListen2018.Instance.IsOpenListen = false;
        if (SL_TaskListen.Instance != null) SL_TaskListen.Instance.IsOpenListen = false;
        SL_TaskChoBioUI.ChooseBiologyAnim.Play("UIOpenAnimation");
        bioNumInHome = SqliteMethodImplementation.GetInstance().GetMyBiologyHomeBioNumber();//从数据库获取宠物之家中的宠物数量
        DataInit();
        ShowInit();
        StartCoroutine(CoroutineAddBiologyItem());
    }

    private void DataInit()
    {
        // Only entry 0 of the demand list is ever used here.
        mySL_TaskCommitDemand = SL_TaskValue.GetInstance().listSL_TaskCommitDemand[0];//从管理脚本中获提交任务条件 
        DicSelectedBio.Clear();
        listMyBiologyHome = SqliteMethodImplementation.GetInstance().GetAllMyBiologyHomeBioToIndent();//从SQL数据库数据库初始化对象
        listHomeBioSatisfy.Clear();
        listBioAttribute.Clear();

        if (mySL_TaskCommitDemand.DemandType.Equals("originalstylebiology"))//提交任务类型为初始形态宠物
        {
            // The dictionary indexer throws if DemandID has no entry.
            MyOriginalStyleBiology myOriginalStyleBiology = MyDictionary.dicMyOriginalStyleBiologyWithID[mySL_TaskCommitDemand.DemandID];
            for (int i = 0; i < listMyBiologyHome.Count; i++)
            {
                string OriginalStyleBiologyPartsID = MyTools.DrawingIDToString(listMyBiologyHome[i].PartsID, ',', '|');

                // A pet matches only when its parts-ID string, as built by
                // MyTools.DrawingIDToString, equals the target form's string exactly.
                if (OriginalStyleBiologyPartsID.Equals(myOriginalStyleBiology.OriginalBiologyPartsID))
                {
                    listHomeBioSatisfy.Add(listMyBiologyHome[i]);
                }
            }
        }
        else if (mySL_TaskCommitDemand.DemandType.Equals("attribute"))//提交任务类型为属性最优宠物
        {
            for (int i = 0; i < listMyBiologyHome.Count; i++)
            {
                //attsix[0],attsix[1],attsix[2],attsix[3],attsix[4],attsix[5]判断六九属性，1力量，2体力，3敏捷，4幸运，5智力，6魅力
                int[] attsix = MyTools.GetOneBioSixAttributeNew(listMyBiologyHome[i].PartsID);

                // A pet matches when MyTools.JudgeOneIndexValueIsMaxInArray accepts DemandID
                // against its six attributes.
                if (MyTools.JudgeOneIndexValueIsMaxInArray(attsix, mySL_TaskCommitDemand.DemandID))
                {
                    listHomeBioSatisfy.Add(listMyBiologyHome[i]);
                }
            }
        }
        else
        {
            // Any other type leaves the match list empty, so the coroutine shows the no-pet hint.
            Debug.LogError("类型错误comDemand.DemandType = " + mySL_TaskCommitDemand.DemandType);
        }

        for (int i = 0; i < listHomeBioSatisfy.Count; i++)
        {
            int[] bioAttributes = MyTools.GetOneBioSixAttributeNew(listHomeBioSatisfy[i].PartsID);
            int[] intArray = new int[8];
            // gold is Price times the Key_73 value, and exp is gold times the Key_74 value. With
            // Price 50, a Key_73 value of 2 and a Key_74 value of 3, the row starts with 100 and
            // 300.
            int goldValue = listHomeBioSatisfy[i].Price * Convert.ToInt32(MyDictionary.dicMyValue[MyValue.Key_73]);
            int expValue = goldValue * Convert.ToInt32(MyDictionary.dicMyValue[MyValue.Key_74]);
            // Row layout: slot 0 is gold, slot 1 is exp, and slots 2 to 7 copy the six attributes
            // in order.
            for (int j = 0; j < intArray.Length; j++)
            {
                if (j == 0)
                {
                    intArray[j] = goldValue;
                }
                else if (j == 1)
                {
                    intArray[j] = expValue;
                }
                else
                {
                    intArray[j] = bioAttributes[j - 2];
                }
            }
            // A pet whose restore time has passed is set to Rest in the database and reloaded, so
            // its item gets the new state; its row was already built from the earlier object.
            if (listHomeBioSatisfy[i].BiologyState == MyBiologyHomeBioState.Restore)
            {
                bool isRestoreFinish = JudgeBiologyRestoreFinish(listHomeBioSatisfy[i]);
                if (isRestoreFinish)
                {
                    listHomeBioSatisfy[i] = SqliteMethodImplementation.GetInstance().GetOneMyBiologyHomeBio(listHomeBioSatisfy[i].BiologyID);
                }
            }

            listBioAttribute.Add(intArray);
        }

        // Every opening starts with the gold sort, ascending.
        lastChooseSortIndex = 0;
        lastChooseSixAttSortIndex = 0;
        SortInit(0);
    }

    /// <summary>
    /// Compares the current timestamp with RestoreEndTimeStamp. At or after that time it writes the
    /// Rest state to the database and returns true; otherwise it changes nothing.
    /// </summary>
    private bool JudgeBiologyRestoreFinish(MyBiologyHome myBiologyHomeBio)
    {
        if (MyTools.GetCurrentTimeStamp() >= myBiologyHomeBio.RestoreEndTimeStamp)
        {
            SqliteMethodImplementation.GetInstance().UpdateOneBiologyState(myBiologyHomeBio.BiologyID, MyBiologyHomeBioState.Rest.ToString());
            return true;
        }
        return false;
    }

    /// <summary>
    /// Selection sort, ascending on column index, that swaps rows and pets together. For the gold
    /// column 300, 100, 200, the first pass finds 100 and swaps it to the front (100, 300, 200),
    /// and the second pass swaps 200 forward. With 0 or 1 rows the loop does not run.
    /// </summary>
    private void SortInit(int index)
    {
        int[] intArray = new int[8];
        MyBiologyHome myBiologyHome = new MyBiologyHome();
        int tem = 0;
        for (int i = 0; i < listBioAttribute.Count - 1; i++)
        {
            tem = i;
            for (int j = i; j < listBioAttribute.Count; j++)
            {
                // The strict comparison keeps the first minimum found among equal values.
                if (listBioAttribute[j][index] < listBioAttribute[tem][index])
                {
                    tem = j;
                }
            }
            if (tem != i)
            {
                intArray = listBioAttribute[tem];
                listBioAttribute[tem] = listBioAttribute[i];
                listBioAttribute[i] = intArray;

                myBiologyHome = listHomeBioSatisfy[tem];
                listHomeBioSatisfy[tem] = listHomeBioSatisfy[i];
                listHomeBioSatisfy[i] = myBiologyHome;
            }
        }
    }

    /// <summary>
    /// The setters zero the three labels. The explicit CommitButtonShow(false) matters when
    /// DemandNumber is 0, since the count setter would otherwise have left the button in its ready
    /// look.
    /// </summary>
    private void ShowInit()
    {
        CurrentChoBioNum = 0;
        CurrentGoldNum = 0;
        CurrentExpNum = 0;
        CommitButtonShow(false);

        SL_TaskChoBioUI.SortTypeText_1.text = MyDictionary.dicLanguageTable[str_ArrFilter_languID[lastChooseSortIndex]][MyData.LanguageID];
        SL_TaskChoBioUI.SortTypeText_2.text = MyDictionary.dicLanguageTable[str_ArrFilter_languID[lastChooseSortIndex]][MyData.LanguageID];
    }

    /// <summary>
    /// Child 0 is the ready look and child 2 the not-ready look; child 1, the pressed look set by
    /// ButtonDownAnim, is turned off in both cases.
    /// </summary>
    private void CommitButtonShow(bool isCanFinish)//控制提交按钮的显示
    {
        if (isCanFinish)
        {
            SL_TaskChoBioUI.CommitTaskBtn.transform.GetChild(0).gameObject.SetActive(true);

            SL_TaskChoBioUI.CommitTaskBtn.transform.GetChild(1).gameObject.SetActive(false);

            SL_TaskChoBioUI.CommitTaskBtn.transform.GetChild(2).gameObject.SetActive(false);

        }
        else
        {
            SL_TaskChoBioUI.CommitTaskBtn.transform.GetChild(0).gameObject.SetActive(false);

            SL_TaskChoBioUI.CommitTaskBtn.transform.GetChild(1).gameObject.SetActive(false);

            SL_TaskChoBioUI.CommitTaskBtn.transform.GetChild(2).gameObject.SetActive(true);
        }
    }

    //--------------------------------------加载对象池宠物概要至场景函数---------------------------------------
    private IEnumerator CoroutineAddBiologyItem()//从对象池中加载满足任务条件的宠物对象，每十个宠物对象做优化处理，优化不明显
    {
        // Every existing child is treated as a reusable item: all are deactivated first, and
        // AddBiologyItem reactivates them in order from index 0.
        currentBioItemNum = SL_TaskChoBioUI.BiologyItemContent.childCount;

        if (currentBioItemNum != 0)
        {
            for (int i = 0; i < currentBioItemNum; i++)
            {
                SL_TaskChoBioUI.BiologyItemContent.GetChild(i).gameObject.SetActive(false);
            }
        }
        currentBioItemIndex = 0;

        // With no matching pet, the mask is hidden and the hint to go make a pet is shown instead
        // of a list.
        if ((listHomeBioSatisfy == null || listHomeBioSatisfy.Count == 0))//　不满足条件的宠物对象，提示玩家要去制作相应的宠物
        {
            SL_TaskChoBioUI.SortTypeButtonsMask.gameObject.SetActive(false);
            SL_TaskChoBioUI.NoneBiologyHint.SetActive(true);
        }
        else
        {
            SL_TaskChoBioUI.NoneBiologyHint.SetActive(false);
            for (int i = 0; i < listHomeBioSatisfy.Count; i++)
            {
                AddBiologyItem(listHomeBioSatisfy[i], i);
                // The sort mask is turned off and the grid refreshed only after the final item is
                // placed.
                if (i == listHomeBioSatisfy.Count - 1)
                {
                    SL_TaskChoBioUI.SortTypeButtonsMask.gameObject.SetActive(false);
                    gridActiveController.Refresh();
                }
                // Waits a frame after items 10, 20, 30 and so on. For 25 pets the first frame adds
                // items 0 to 10, the next adds 11 to 20, and the last adds 21 to 24.
                if (i >= 10 && i % 10 == 0) { yield return null; }
            }
        }

    }

    //--------------------------------------宠物对象池功能块，加载至场景函数---------------------------------------
    private void AddBiologyItem(MyBiologyHome homeBiology, int index)
    {
        SL_TaskChoBioItem2018 sl_TaskChoBioItem;
        Transform itemTf;
        //--------------------------宠物对象池中的宠物数量比加载宠物对象大时从对象池获取第index个对象-----------------------------
        if (currentBioItemIndex < currentBioItemNum)
        {
            // The post-increment hands each pooled child out at most once per load.
            itemTf = SL_TaskChoBioUI.BiologyItemContent.GetChild(currentBioItemIndex++);
            itemTf.gameObject.SetActive(true);

            sl_TaskChoBioItem = itemTf.GetComponent<SL_TaskChoBioItem2018>();
        }
        //--------------------------宠物对象池中的宠物数量比加载宠物对象大时从对象池新建并获取一个对象-----------------------------
        else
        {
            // New items get their component, UI wrapper and listeners only here, so reused items
            // never gain duplicate listeners.
            itemTf = MyPoolManager.instance.GetGameObj(str_BiologyItem, SL_TaskChoBioUI.BiologyItemContent).transform;
            sl_TaskChoBioItem = itemTf.gameObject.AddComponent<SL_TaskChoBioItem2018>();
            sl_TaskChoBioItem.BioIndentChoBioItemUI = new BioIndentChoBioItem2018UI(itemTf);
            // The lambdas capture this item's local, so each button acts on its own item.
            sl_TaskChoBioItem.BioIndentChoBioItemUI.AccelerateButton.onClick.AddListener(() => ImmediatelyRestore(sl_TaskChoBioItem.BioIndentChoBioItemUI.AccelerateButton));                     //孵化加速宠物
            AddDownUpAndExitEvent(sl_TaskChoBioItem.BioIndentChoBioItemUI.AccelerateButton);
            sl_TaskChoBioItem.BioIndentChoBioItemUI.BiologyItemButton.onClick.AddListener(() => BiologyItem(sl_TaskChoBioItem.BioIndentChoBioItemUI.BiologyItemButton));                     //点击宠物Item事件
            AddDownUpAndExitEvent(sl_TaskChoBioItem.BioIndentChoBioItemUI.BiologyItemButton);
            AddDownUpAndExitEvent(sl_TaskChoBioItem.BioIndentChoBioItemUI.Button_Skill);
        }
        // The rank shown is 1-based: index 0 shows "1".
        sl_TaskChoBioItem.BioIndentChoBioItemUI.RankingNumber.text = (index + 1).ToString();
        //--------------------------排第一的换图片，其他用黄色底图--------------------------
        if (index == 0)
        {
            sl_TaskChoBioItem.BioIndentChoBioItemUI.RankingBackground.sprite = firstTopSprite;
        }
        else
        {
            sl_TaskChoBioItem.BioIndentChoBioItemUI.RankingBackground.sprite = normalTopSprite;
        }

        // Renaming the object to BiologyID gives each list entry the pet's ID as its name.
        itemTf.name = homeBiology.BiologyID;
        // Pairs the pet with the row at the same index, which relies on SortInit having kept both
        // lists aligned.
        sl_TaskChoBioItem.Init(homeBiology, listBioAttribute[index]);
    }

    //--------------------------------------- 防止滑动框上下滑动得卡顿---------------------------------------
    private void Update()
    {

        // Dragging of the pet list is off for as long as the sort-option list is open.
        if (isShowOtherWindow)
        {
            SL_TaskChoBioUI.BiologyItemScrollView.is_Drag = false;//防止上下滑动得卡顿
        }
        else
        {
            SL_TaskChoBioUI.BiologyItemScrollView.is_Drag = true;//防止上下滑动得卡顿 
        }

        //----------------------------------------防止滑动框点击时得卡顿----------------------------------------
        if (Input.touchCount > 1)//出现两个以上得触摸点
        {
            // With two or more fingers down, the current press gets its release animation once and
            // its click is cancelled.
            if (isCanPlayUpAnim)//如果能播上面动画
            {
                ButtonUpAnim(currentDownGo);
                isCanPlayUpAnim = false;//不能播上面动画
            }
            isCanExecuteClickEvent = false;
        }
        else if (Input.touchCount == 1)//只出现一个触摸点，如果在此时滑动超过了固定值则按钮触发动画只应触发一次
        {
            // Movement is summed only while a press is pending. For y deltas of 20, 20 and 15, the
            // sum reaches 55 on the third frame, which cancels the click and plays the release
            // animation.
            if (isCanPlayUpAnim)
            {
                scrollView_X_MoveDiatance += Input.touches[0].deltaPosition.x;
                scrollView_Y_MoveDiatance += Input.touches[0].deltaPosition.y;
                if (Mathf.Abs(scrollView_X_MoveDiatance) >= 50f || Mathf.Abs(scrollView_Y_MoveDiatance) >= 50f)     //当滑动框滑动时X，y方向的变化量不可超过50才执行动画
                {
                    isCanExecuteClickEvent = false;//不触发点击事件
                    isCanPlayUpAnim = false;//不触发动画
                    ButtonUpAnim(currentDownGo);
                    scrollView_X_MoveDiatance = 0;
                    scrollView_Y_MoveDiatance = 0;
                }
            }
        }
        else//触摸点为0
        {
            // Lifting all fingers clears the sums, so the next touch starts from zero.
            scrollView_Y_MoveDiatance = 0;
            scrollView_X_MoveDiatance = 0;
        }
    }
    //-----------------------------------------功能按钮相关事件------------------------------------

    private void Close()//关闭UI
    {
        // Acts only on a click armed by a press that was not dragged away; Close_1 skips this
        // check for callers that have already done it.
        if (isCanExecuteClickEvent)
        {
            Close_1();
            isCanExecuteClickEvent = false;
        }
    }

    /// <summary>
    /// Undoes Init's pauses by re-enabling camera movement and both task listeners, then hides the
    /// panel by scaling it to zero and deactivating ChooseBiology. The loaded data stays until the
    /// next Init.
    /// </summary>
    public void Close_1()
    {
        MyCameraCollerNew.Instance.IsCameraMove = true;

        transform.localScale = Vector3.zero;
        if (MyIndentTaskListen2018.Instance != null) MyIndentTaskListen2018.Instance.IsOpenListen = true;
        if (SL_TaskListen.Instance != null) SL_TaskListen.Instance.IsOpenListen = true;

        SL_TaskChoBioUI.ChooseBiology.gameObject.SetActive(false);
    }

    private void Commit()//提交任务
    {
        if (isCanExecuteClickEvent)
        {
            if (currentChoBioNum == mySL_TaskCommitDemand.DemandNumber)                                          //如果提交的宠物数量等于任务需求数量
            {
                // Every selected pet is deleted before DeliverEnd is called.
                foreach (string id in DicSelectedBio.Keys)
                {
                    SqliteMethodImplementation.GetInstance().DeleteOneMyBiologyHomeBiology(id);
                }//从数据库中删除被提交的宠物
                MyCameraCollerNew.Instance.IsCameraMove = true;
                SL_TaskManager.Instance.DeliverEnd(CurrentGoldNum, CurrentExpNum);//任务条件满足，进行奖励金币和经验领取，刷新宠物之家，任务之家
                transform.localScale = Vector3.zero;
                if (MyIndentTaskListen2018.Instance != null)
                {
                    MyIndentTaskListen2018.Instance.IsOpenListen = true;
                    // Only this listener gets an immediate Listen_StartOnce after being
                    // re-enabled.
                    MyIndentTaskListen2018.Instance.Listen_StartOnce();
                }
                if (SL_TaskListen.Instance != null) SL_TaskListen.Instance.IsOpenListen = true;
                SL_TaskChoBioUI.ChooseBiology.gameObject.SetActive(false);
            }
            else if (currentChoBioNum > mySL_TaskCommitDemand.DemandNumber)//如果提交的宠物数量大于任务需求数量
            {
                WaitOpenHint.Instance.TextHint("选择数量出现错误");
            }
            else//如果提交的宠物数量小于任务需求数量
            {
                WaitOpenHint.Instance.TextHint("宠物数量不足");
            }
            // The click is disarmed on every branch, so a press that only shows a hint also uses
            // it up.
            isCanExecuteClickEvent = false;
        }
    }

    private void BiologyItem(Button btn)//选中当前Item对应的宠物
    {
        if (isCanExecuteClickEvent)
        {
            // Relies on the item component sitting on the button's parent.
            SL_TaskChoBioItem2018 sl_TaskChoBioItem = btn.transform.parent.GetComponent<SL_TaskChoBioItem2018>();//选中当前Item对应的宠物脚本
            sl_TaskChoBioItem.ChooseThisItem();//选中该宠物
            isCanExecuteClickEvent = false;
        }
    }

    /// <summary>
    /// 加速
    /// </summary>
    /// <param name="btn"></param>
    private void ImmediatelyRestore(Button btn)//宠物加速孵化
    {
        if (isCanExecuteClickEvent)
        {
            // Relies on the item component sitting two levels above the accelerate button.
            SL_TaskChoBioItem2018 sl_ChooseBiologyItems = btn.transform.parent.parent.GetComponent<SL_TaskChoBioItem2018>();
            sl_ChooseBiologyItems.ImmediatelyRestore();
            isCanExecuteClickEvent = false;
        }
    }

    private void Sort(Button btn)//排序
    {
        if (isCanExecuteClickEvent)
        {
            int index = btn.transform.GetSiblingIndex();
            // CloseSort runs while the click is still armed, so the option list closes; it then
            // disarms the flag, which Sort has already checked.
            CloseSort();
            // Guards the GetChild(0) call below when the content has no children.
            if (SL_TaskChoBioUI.BiologyItemContent.childCount <= 0)
            {
                isCanExecuteClickEvent = false;
                return; //20181012 当filter不为空时，监控点击tagleTop事件报区间错误
            }
            if (index != lastChooseSortIndex)//如果选择和老选项不一致
            {
                // Clears the old first item's badge before reordering, because RefreshShow only
                // sets the first-place sprite and never resets the others.
                SL_TaskChoBioUI.BiologyItemContent.GetChild(0).GetComponent<SL_TaskChoBioItem2018>().BioIndentChoBioItemUI.RankingBackground.sprite = normalTopSprite;//排第一的添回原来的图片
                // The column passed is the same index that picked the button, and 8 matches the
                // row length built in DataInit.
                MyTools.AttributeSort(index, listBioAttribute, SL_TaskChoBioUI.BiologyItemContent, 8, 0);
                RefreshShow(index);
                lastChooseSortIndex = index;
                gridActiveController.Refresh();
            }
            isCanExecuteClickEvent = false;
        }
    }

    /// <summary>
    /// Renumbers the items in their current child order and gives the new first child the
    /// first-place sprite. When an attribute sort is chosen, it also switches the visible attribute
    /// on each item: from a last value of 0, choosing index 4 shows child 2, hides child 0 and
    /// records 2.
    /// </summary>
    private void RefreshShow(int index)//刷新显示
    {
        SL_TaskChoBioUI.SortTypeText_1.text = MyDictionary.dicLanguageTable[str_ArrFilter_languID[index]][MyData.LanguageID];
        SL_TaskChoBioUI.SortTypeText_2.text = MyDictionary.dicLanguageTable[str_ArrFilter_languID[index]][MyData.LanguageID];

        for (int i = 0; i < SL_TaskChoBioUI.BiologyItemContent.childCount; i++)
        {
            SL_TaskChoBioItem2018 sl_TaskChoBioItem = SL_TaskChoBioUI.BiologyItemContent.GetChild(i).GetComponent<SL_TaskChoBioItem2018>();
            sl_TaskChoBioItem.BioIndentChoBioItemUI.RankingNumber.text = (i + 1).ToString();
            if (index != 0 && index != 1 && index - 2 != lastChooseSixAttSortIndex)
            {
                sl_TaskChoBioItem.BioIndentChoBioItemUI.BiologyAttribute.GetChild(index - 2).gameObject.SetActive(true);
                sl_TaskChoBioItem.BioIndentChoBioItemUI.BiologyAttribute.GetChild(lastChooseSixAttSortIndex).gameObject.SetActive(false);
            }
            if (i == 0)
            {
                sl_TaskChoBioItem.BioIndentChoBioItemUI.RankingBackground.sprite = firstTopSprite;
            }
        }
        // Gold and exp sorts leave the last attribute shown and recorded.
        if (index != 0 && index != 1)
        {
            lastChooseSixAttSortIndex = index - 2;
        }
    }

    /// <summary>
    /// Opening the option list also stops list dragging through isShowOtherWindow in Update.
    /// </summary>
    private void OpenSort()//打开排序选项
    {
        if (isCanExecuteClickEvent)
        {
            isShowOtherWindow = true;
            SL_TaskChoBioUI.SortTypeButtons.gameObject.SetActive(true);
            isCanExecuteClickEvent = false;
        }
    }
    private void CloseSort()//关闭排序选项
    {
        if (isCanExecuteClickEvent)
        {
            isShowOtherWindow = false;
            SL_TaskChoBioUI.SortTypeButtons.gameObject.SetActive(false);
            isCanExecuteClickEvent = false;
        }
    }

    /// <summary>
    /// Sets a static flag on ProductionBiologyMgr2018, asks Task_EventTypeSkip to skip, then closes
    /// through Close_1, since the click check has already been done here.
    /// </summary>
    private void MakeBiology()
    {
        if (isCanExecuteClickEvent)
        {
            ProductionBiologyMgr2018.isShowOriginalStyleBiology = true;
            Task_EventTypeSkip.instance.Skip(6,-1);
            Close_1();
            isCanExecuteClickEvent = false;
        }
    }

    //------------------------------------按下抬起按钮触发名函数-------------------------------------------

    private void ButtonDownEvent(GameObject go)
    {
        // A press is accepted only with at most one finger down; it becomes the pending press,
        // arms the click and allows one release animation.
        if (Input.touchCount <= 1)//对触摸点数量进行限制，执行对应动画
        {
            currentDownGo = go;
            // GrayBackground is the only object pressed without the click sound.
            if (!go.name.Equals("GrayBackground"))//除了遮罩层其他物体都应该播开始按下音效
            {
                MusicController.instance.PlayPointMusic((int)MusicController.MusicEffectType.Sound_ClickButton);
            }
            ButtonDownAnim(go);
            isCanExecuteClickEvent = true;//允许触发按钮相关功能
            isCanPlayUpAnim = true;       //应该执行抬起动画
        }
    }

    private void ButtonUpEvent(GameObject go)
    {
        // Releases the pending press once; the click stays armed, so the button's onClick can
        // still run.
        if (isCanPlayUpAnim)//防止触摸点变化时切换触发动画得卡顿
        {
            ButtonUpAnim(currentDownGo);
            isCanPlayUpAnim = false;
        }
    }

    private void ButtonExitEvent(GameObject go)
    {
        // Leaving the button releases the press and also cancels the click.
        if (isCanPlayUpAnim)//防止触摸点变化时切换触发动画得卡顿
        {
            ButtonUpAnim(currentDownGo);
            isCanPlayUpAnim = false;
            isCanExecuteClickEvent = false;
        }
    }

    private void AddDownUpAndExitEvent(Button button)//按下事件赋值函数
    {
        // Each hook is assigned rather than added, so wiring the same button again replaces the
        // earlier delegates.
        EventTriggerListener.Get(button.gameObject).onDown = new EventTriggerListener.VoidDelegate(ButtonDownEvent);
        EventTriggerListener.Get(button.gameObject).onUp = new EventTriggerListener.VoidDelegate(ButtonUpEvent);
        EventTriggerListener.Get(button.gameObject).onExit = new EventTriggerListener.VoidDelegate(ButtonExitEvent);
    }

    private void ButtonDownAnim(GameObject go)//按下播放下的动画
    {
        // These objects get no pressed look or animation at all.
        if (go.name.Equals("GrayBackground")
            || go.name.Equals("CloseButton")
            || go.name.Equals("CloseChooseSortTypeButton")
            || go.name.Equals("ChooseSortTypeText"))
        {
            return;
        }
        else if (go.name.Equals("CommitTaskBtn"))//提交任务按钮与不能提交任务按钮
        {
            // The pressed look of the commit button is shown only when it is in its ready state.
            if (currentChoBioNum == mySL_TaskCommitDemand.DemandNumber)
            {
                go.transform.GetChild(0).gameObject.SetActive(false);

                go.transform.GetChild(1).gameObject.SetActive(true);
            }
        }
        else if (go.name.Equals("AccelerateButton")
            || go.name.Equals("GoMakeBiologyButton"))
        {
            go.transform.GetChild(0).gameObject.SetActive(false);

            go.transform.GetChild(1).gameObject.SetActive(true);
        }
        else if (go.name.Equals("GoldImage")
                 || go.name.Equals("DiamondImage")
                 || go.name.Equals("ExpImage"))
        {
            // After showing the hint, these images still go on to the press animation below.
            HintInformationShow(go);
        }

        // Skill shows its hint and returns before any animation.
        if (go.name.Equals("Skill"))
        {
            HintInformationShow(go);
            return;
        }
        
        Animation anim = go.transform.GetComponent<Animation>();
        if (anim != null)
        {
            anim.Play("ButtonOnclickDown");
        }
    }

    private void ButtonUpAnim(GameObject go)//按下抬起动作
    {
        // currentDownGo is null until the first accepted press.
        if (go == null)//防止
            return;
        else if (go.name.Equals("GrayBackground")
            || go.name.Equals("CloseButton")
            || go.name.Equals("CloseChooseSortTypeButton")
            || go.name.Equals("ChooseSortTypeText"))
        {
            return;
        }
        else if (go.name.Equals("CommitTaskBtn"))//提交任务按钮与不能提交任务按钮
        {
            if (currentChoBioNum == mySL_TaskCommitDemand.DemandNumber)
            {
                go.transform.GetChild(0).gameObject.SetActive(true);

                go.transform.GetChild(1).gameObject.SetActive(false);
            }
        }
        else if (go.name.Equals("AccelerateButton")
            || go.name.Equals("GoMakeBiologyButton"))
        {
            go.transform.GetChild(0).gameObject.SetActive(true);

            go.transform.GetChild(1).gameObject.SetActive(false);
        }
        else if (go.name.Equals("GoldImage")
                 || go.name.Equals("DiamondImage")
                 || go.name.Equals("ExpImage"))
        {
            HintInformationHide();
        }

        if (go.name.Equals("Skill"))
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

    //提示面板显示
    private void HintInformationShow(GameObject go)
    {
        
        // Currency entries 1, 2 and 3 supply the name and description for gold, diamond and exp.
        switch (go.name)
        {
            case "GoldImage":
                AllInformationPrompt2018.Instance.HintInformationShow(go.transform, MyDictionary.dicLanguageTable[MyDictionary.dicMyCurrency[1].NameLangID][MyData.LanguageID], MyDictionary.dicLanguageTable[MyDictionary.dicMyCurrency[1].UseDescriptionLangID][MyData.LanguageID], 70, 90, -90, 1f);
                break;

            case "DiamondImage":
                AllInformationPrompt2018.Instance.HintInformationShow(go.transform, MyDictionary.dicLanguageTable[MyDictionary.dicMyCurrency[2].NameLangID][MyData.LanguageID], MyDictionary.dicLanguageTable[MyDictionary.dicMyCurrency[2].UseDescriptionLangID][MyData.LanguageID], 70, 90, -90, 1f);
                break;

            case "ExpImage":
                AllInformationPrompt2018.Instance.HintInformationShow(go.transform, MyDictionary.dicLanguageTable[MyDictionary.dicMyCurrency[3].NameLangID][MyData.LanguageID], MyDictionary.dicLanguageTable[MyDictionary.dicMyCurrency[3].UseDescriptionLangID][MyData.LanguageID], 70, 90, -90, 1f);
                break;

            case "Skill":
                // The skill hint needs the item component two levels up and appears only if that
                // item has a skill.
                if (go.transform.parent.parent != null)
                {
                    SL_TaskChoBioItem2018 SL_ChooseBiologyItems = go.transform.parent.parent.GetComponent<SL_TaskChoBioItem2018>();
                    if (SL_ChooseBiologyItems != null)
                    {
                        if (SL_ChooseBiologyItems.isHaveSkill)
                        {
                            AllInformationPrompt2018.Instance.HintInformationShow(go.transform, MyDictionary.dicLanguageTable[SL_ChooseBiologyItems.skill.SkillNameLangID][MyData.LanguageID], MyDictionary.dicLanguageTable[SL_ChooseBiologyItems.skill.SkillShortDescribeLangID][MyData.LanguageID], 70, 100, -100, 1.25f);
                        }
                    }

                }
                break;
        }
    }

    //提示面板隐藏
    private void HintInformationHide()
    {
        AllInformationPrompt2018.Instance.HintInformationHide();
    }

    #region 接口实现
    /// <summary>
    /// Both callbacks of the load-listener interface have empty bodies, so this panel takes no
    /// action on them.
    /// </summary>
    public void Failure()
    {
        
    }

    public void FiniSh(BaseUI ui)
    {
        
    }
    #endregion
}
