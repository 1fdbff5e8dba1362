/*
 * Runs the creature manual screen. Init builds the view wrapper and a pooled info panel, wires the
 * buttons, loads the owned creatures through the SQLite layer, works out six attribute values for
 * each one and sorts both lists together by the first attribute. Start then spawns one pooled item
 * per creature over several frames. Sorting, deleting, opening the info panel and buying a higher
 * capacity with diamonds all run from button clicks. The wired buttons share currentDownGo,
 * isCanExecuteClickEvent and isCanPlayUpAnim with Update, so a press that turns into a drag or a
 * multi-touch loses its click. Closing or moving to another screen puts the camera point back and
 * destroys this UI through UIMgr.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 生物图鉴
/// </summary>
public class BiologyManualMgr2018 : BaseUI, UIMgr.ILoadUIListener
{
    /// <summary>
    /// Assigned in Awake, so it holds the instance that woke most recently.
    /// </summary>
    public static BiologyManualMgr2018 Instance;

    private BiologyManual2018UI biologyManual2018UI;

    [Tooltip("是否打开其他窗口，用于关闭协程")]
    private bool isShowOtherWindow;
    /// <summary>
    /// The setter dereferences biologyManual2018UI, so it must not be set before OnInit has built
    /// it. Opening the sort or capacity panel sets it to true, which passes true to IsOnlyNotDrag
    /// on the item scroll view; closing them passes false.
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
                biologyManual2018UI.BiologyItemScrollView.IsOnlyNotDrag(true);
            }
            else
            {
                biologyManual2018UI.BiologyItemScrollView.IsOnlyNotDrag(false);
            }
        }
    }
    [Tooltip("自己拥有的生物")]
    private List<MyManual> listMyManual;

    [Tooltip("六维数值排序")]
    private List<int[]> listBioAttribute = new List<int[]>();

    [Tooltip("最后选择排序的索引，用于判断排序索引与上次索引是否相同，相同则不需要进行排序")]
    private int lastChooseSortIndex = -1;

    [Tooltip("格子启用与禁用管理器，用于启用条幅上的按钮")]
    private GridActiveController gridActiveController;

    [Tooltip("生物图鉴数量上限")]
    private int bioManualNumUpperLimit;

    [Tooltip("当前生物图鉴生物数量")]
    private int currentBioManualBioNum;

    [Tooltip("当前打开了生物信息窗口的生物ID")]
    private string currentChooseBiologyID;

    [Tooltip("BiologyManualInfor2018预制体")]
    private Transform biologyManualInfor2018Trans;

    [Tooltip("BiologyManualInfor2018控制器")]
    private BioManualBioInfor2018 bioManualBioInfor2018;

    [Tooltip("当前选中生物Item，用于取消选中那个Item")]
    private int lastChooseItemIndex = -1;

    [Tooltip("当前选中生物Item，用于取消选中那个Item")]
    private int currentChooseItemIndex = -1;

    [Tooltip("当前按下的按钮")]
    private GameObject currentDownGo;

    [Tooltip("是否可以执行按钮抬起时的事件，主要为了防止点击一个按钮松开手指切换到另一个按钮，此时会执行两个按钮的事件的情况")]
    private bool isCanExecuteClickEvent;

    [Tooltip("是否可以执行按钮的Up动画，主要为了防滑动的时候会执行Up动画，但是还在继续滑动按钮会恢复原状")]
    private bool isCanPlayUpAnim = true;

    [Tooltip("是否可以Close窗口，主要防止过度滑动，ScrollView一直回弹导致过度滑动后会继续会弹至指定位置")]
    private bool isCanClose;

    /// <summary>
    /// Sums the finger movement in pixels since the last reset. Update treats 50 or more on either
    /// axis as a drag.
    /// </summary>
    private float scrollView_X_MoveDiatance;

    private float scrollView_Y_MoveDiatance;

    [Tooltip("扩充上限需要消耗的钻石数量")]
    private int addUpperLimitExpendDiaNum;

    /// <summary>
    /// Language keys for the sort labels. The sort button's sibling index selects an entry here,
    /// and the same number selects the attribute column.
    /// </summary>
    private string[] str_ArrFilter_languID = { "PhyStr_Sort", "Charm_Sort", "Strong_Sort", "Dexterity_Sort", "Wisdom_Sort", "Magical_Sort" };

    private string str_BiologyItem = "BioManualItem2018";
    private string str_BiologyManualInfor2018 = "BiologyManualInfor2018";

    /// <summary>
    /// DataInit must run before ShowInit, because ShowInit indexes str_ArrFilter_languID with
    /// lastChooseSortIndex, and that is -1 until DataInit sets it to 0. The info panel is taken
    /// from the pool under this transform, given its controller and hidden until an item is tapped.
    /// </summary>
    protected override void OnInit()
    {
        base.OnInit();
        MyCameraCollerNew.Instance.IsCameraMove = false;
        biologyManual2018UI = new BiologyManual2018UI(this.transform);
        biologyManualInfor2018Trans = MyPoolManager.instance.GetGameObj(str_BiologyManualInfor2018, this.transform).transform;
        biologyManualInfor2018Trans.name = str_BiologyManualInfor2018;
        bioManualBioInfor2018 = biologyManualInfor2018Trans.gameObject.AddComponent<BioManualBioInfor2018>();
        bioManualBioInfor2018.InitGetComponent();
        bioManualBioInfor2018.gameObject.SetActive(false);
        ButtonEvent();
        AddUpperLimitButtonEvent();
        DataInit();
        ShowInit();
    }
    private void Awake()
    {
        Instance = this;
        MainInterfaceNew.Instance.AllButtonHide();//隐藏掉大部分按钮
        // Moving the camera point and allowing close both wait 0.2 s inside Move1000.
        StartCoroutine(Move1000());
    }

    private IEnumerator Move1000()
    {
        yield return new WaitForSeconds(0.2f);
        // Moves the first child of the object tagged CameraPoint to x = 1000. CloseBtn_01, GoDiy
        // and GoProductionBiology move it back to x = 0 when leaving.
        GameObject.FindWithTag("CameraPoint").transform.GetChild(0).localPosition = new Vector3(1000, 0, -100);
        MyCameraCollerNew.Instance.IsCameraMove = false;
        isCanClose = true;
    }

    private void Start()
    {
        StartCoroutine(CoroutineAddBiologyItem());
        // A coroutine runs in line until its first yield. For example, with 25 creatures, items 0
        // to 10 already exist when this controller is added, and items 11 to 24 follow in later
        // frames.
        gridActiveController = biologyManual2018UI.BiologyItemContent.gameObject.AddComponent<GridActiveController>();
        // When the DIY screen has set this flag, the capacity panel opens at once. The flag is
        // then cleared, so it takes effect only once.
        if (MyData.isDIYToManualAddUpperLimit)
        {
            AddUpperLimitShowInit();
            MyData.isDIYToManualAddUpperLimit = false;
        }
    }

    private void ButtonEvent()
    {
        //关闭按钮
        biologyManual2018UI.CloseButton.onClick.AddListener(Close);
        // Each button gets both its click handler and the down, up and exit handlers. The click
        // handlers rely on the flag that ButtonDownEvent sets.
        AddDownUpAndExitEvent(biologyManual2018UI.CloseButton);
        //添加上限按钮
        biologyManual2018UI.AddNumLimitButton.onClick.AddListener(AddNumberLimit);
        AddDownUpAndExitEvent(biologyManual2018UI.AddNumLimitButton);
        //跳转去制作
        biologyManual2018UI.GoMakeButton.onClick.AddListener(GoProductionBiology);
        AddDownUpAndExitEvent(biologyManual2018UI.GoMakeButton);
        //跳转到DIY
        biologyManual2018UI.GoDIYButton.onClick.AddListener(GoDiy);
        AddDownUpAndExitEvent(biologyManual2018UI.GoDIYButton);
        //打开排序窗口
        biologyManual2018UI.ChooseSortTypeButton.onClick.AddListener(OpenSort);
        AddDownUpAndExitEvent(biologyManual2018UI.ChooseSortTypeButton);
        //打开排序窗口关闭按钮
        biologyManual2018UI.CloseSortTypeButton_Big.onClick.AddListener(CloseSort);
        AddDownUpAndExitEvent(biologyManual2018UI.CloseSortTypeButton_Big);
        biologyManual2018UI.CloseSortTypeButton_Small.onClick.AddListener(CloseSort);
        AddDownUpAndExitEvent(biologyManual2018UI.CloseSortTypeButton_Small);
        //具体属性排序
        for (int a = 0; a < biologyManual2018UI.Buttons.childCount; a++)
        {
            Button btn = biologyManual2018UI.Buttons.GetChild(a).GetComponent<Button>();
            // btn is declared inside the loop body, so each lambda captures its own button. Sort
            // uses that button's sibling index as the attribute column, so the children of Buttons
            // must follow the order of str_ArrFilter_languID.
            btn.onClick.AddListener(() => { Sort(btn); });
            AddDownUpAndExitEvent(btn);
        }
    }

    private void DataInit()
    {
        //查询所有的生物
        listMyManual = SqliteMethodImplementation.GetInstance().GetAllManual();
        // The capacity is read from the cached single-value data under the key "manual".
        // DiamondAddUpperLimit writes that same key back to the database.
        bioManualNumUpperLimit = MyData.dicMySingleData["manual"];
        currentBioManualBioNum = listMyManual.Count;
        for (int a = 0; a < listMyManual.Count; a++)
        {
            // PartsID is overwritten in place with the converted value before the six attributes
            // are computed from it. Later readers of MyManual see the converted form.
            listMyManual[a].PartsID = MyTools.DrawingStrToInt(listMyManual[a].PartsID, ',');
            //初始化进行排序，可以提高遍历排序属性优化性能
            int[] arrAttribute = MyTools.GetOneBioSixAttributeNew(listMyManual[a].PartsID);
            listBioAttribute.Add(arrAttribute);
        }
        lastChooseSortIndex = 0;
        SortInit(lastChooseSortIndex);
    }

    /// <summary>
    /// Selection sort, largest first, on column index of listBioAttribute. Each listMyManual swap
    /// mirrors the attribute swap, so the two lists stay aligned. For each position a, it finds the
    /// largest remaining value; the comparison is strict, so the first of several equal maxima is
    /// chosen. Example on column 0 with values [3, 7, 5]: at a=0 it picks 7, giving [7, 3, 5]; at
    /// a=1 it picks 5, giving [7, 5, 3]. Lists with zero or one entry skip the loop.
    /// </summary>
    private void SortInit(int index)
    {
        int[] temp_Attribute = new int[6];
        MyManual temp_MyManual = new MyManual();
        int minIndex = 0;
        for (int a = 0; a < listBioAttribute.Count - 1; a++)
        {
            minIndex = a;
            for (int b = a; b < listBioAttribute.Count; b++)
            {
                if (listBioAttribute[b][index] > listBioAttribute[minIndex][index])
                {
                    minIndex = b;
                }
            }
            if (minIndex != a)
            {
                temp_Attribute = listBioAttribute[minIndex];
                listBioAttribute[minIndex] = listBioAttribute[a];
                listBioAttribute[a] = temp_Attribute;

                temp_MyManual = listMyManual[minIndex];
                listMyManual[minIndex] = listMyManual[a];
                listMyManual[a] = temp_MyManual;
            }
        }
    }

    private void ShowInit()
    {
        //Show生物数量展示
        biologyManual2018UI.BiologyNumber.text = currentBioManualBioNum + "/" + bioManualNumUpperLimit;
        //Show排序展示
        biologyManual2018UI.SortTypeText_1.text = MyDictionary.dicLanguageTable[str_ArrFilter_languID[lastChooseSortIndex]][MyData.LanguageID];
        biologyManual2018UI.SortTypeText_2.text = MyDictionary.dicLanguageTable[str_ArrFilter_languID[lastChooseSortIndex]][MyData.LanguageID];
    }

    /// <summary>
    /// With no creatures, the sort mask is hidden, the empty text is shown and closing is allowed
    /// at once. Otherwise items are added in list order, and the mask is hidden once the last item
    /// exists. The coroutine yields one frame after each index that is a positive multiple of 10:
    /// for 25 creatures, items 0 to 10, 11 to 20 and 21 to 24 are built in three frames.
    /// </summary>
    private IEnumerator CoroutineAddBiologyItem()
    {
        if (listMyManual == null || listMyManual.Count == 0)
        {
            biologyManual2018UI.SortTypeButtonsMask.gameObject.SetActive(false);
            biologyManual2018UI.NoneBioText.gameObject.SetActive(true);
            isCanClose = true;
        }
        else
        {
            biologyManual2018UI.NoneBioText.gameObject.SetActive(false);
            for (int i = 0; i < listMyManual.Count; i++)
            {
                AddBiologyItem(listMyManual[i], i);
                if (i == listMyManual.Count - 1)
                {
                    biologyManual2018UI.SortTypeButtonsMask.gameObject.SetActive(false);
                }
                if (i >= 10 && i % 10 == 0)
                {
                    yield return null;
                }
            }
        }
    }

    /// <summary>
    /// The index must be the creature's position in listMyManual, because the attribute row is read
    /// from listBioAttribute at that same index. All six labels are filled with name and value, but
    /// only the label for the current sort column is left visible.
    /// </summary>
    private void AddBiologyItem(MyManual manualBiology, int index)
    {
        Transform bioItem = MyPoolManager.instance.GetGameObj(str_BiologyItem, biologyManual2018UI.BiologyItemContent).transform;
        BioManualItem2018UI bioManualItem2018UI = new BioManualItem2018UI(bioItem);
        BiologyManualItemCont biologyManualItemCont = bioItem.gameObject.AddComponent<BiologyManualItemCont>();
        biologyManualItemCont.bioManualItem2018UI = bioManualItem2018UI;
        biologyManualItemCont.MyManual = manualBiology;
        biologyManualItemCont.SixAttribute = listBioAttribute[index];
        //Show生物信息
        for (int a = 0; a < bioManualItem2018UI.BiologyAttributeText.Length; a++)
        {
            bioManualItem2018UI.BiologyAttributeText[a].text = MyDictionary.dicLanguageTable[MyData.biologyAttNameLanguageID[a]][MyData.LanguageID] + " " + listBioAttribute[index][a];
            if (a == lastChooseSortIndex)
            {
                bioManualItem2018UI.BiologyAttributeText[a].gameObject.SetActive(true);
            }
            else
            {
                bioManualItem2018UI.BiologyAttributeText[a].gameObject.SetActive(false);
            }
        }
        //给生物按钮添加事件
        bioManualItem2018UI.BioManualItemButton.onClick.AddListener(() => { BiologyItem(bioManualItem2018UI.BioManualItemButton); });
        AddDownUpAndExitEvent(bioManualItem2018UI.BioManualItemButton);
        //删除生物按钮添加事件
        bioManualItem2018UI.DestroyButton.onClick.AddListener(() => { DestroyBio(bioManualItem2018UI.DestroyButton); });
        AddDownUpAndExitEvent(bioManualItem2018UI.DestroyButton);
    }

    /// <summary>
    /// Sorts each frame's touches into cases. Two or more fingers end the press at once. With one
    /// finger, movement adds up while the press is still live, and 50 pixels on either axis counts
    /// as a drag: for example, x deltas of 20, 20 and 15 reach 55. Either case plays the up
    /// animation once and blocks the pending click. With no touch, both sums reset.
    /// </summary>
    private void Update()
    {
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

    private float lastScrollViewDataX = -10;
    private void Close()
    {
        // Needs both a valid press and the delay set in Move1000 to have passed.
        if (isCanExecuteClickEvent && isCanClose)
        {
            StartCoroutine(CloseBtn_01());
        }
    }
    private IEnumerator CloseBtn_01()
    {
        GameObject.FindWithTag("CameraPoint").transform.GetChild(0).localPosition = new Vector3(0, 0, -100);
        yield return new WaitForSeconds(0.05f);
        MainInterfaceNew.Instance.AllButtonShow();
        MyCameraCollerNew.Instance.IsCameraMove = true;
        UIMgr.Instance.DestroyUI(transform.name);
    }
    private void AddNumberLimit()
    {
        if (isCanExecuteClickEvent)
        {
            AddUpperLimitShowInit();
        }
    }

    private void OpenSort()
    {
        if (isCanExecuteClickEvent)
        {
            IsShowOtherWindow = true;
            biologyManual2018UI.SortTypeButtons.gameObject.SetActive(true);
        }
    }

    private void CloseSort()
    {
        if (isCanExecuteClickEvent)
        {
            IsShowOtherWindow = false;
            biologyManual2018UI.SortTypeButtons.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Re-sorts only when a different attribute is picked. AttributeSort receives the new column,
    /// the attribute rows and the item content, and RefreshShow then swaps the visible labels.
    /// Picking the current attribute just closes the panel. The grid controller is refreshed on
    /// every call, including calls whose click was blocked.
    /// </summary>
    private void Sort(Button btn)
    {
        if (isCanExecuteClickEvent)
        {
            int index = btn.transform.GetSiblingIndex();
            if (index != lastChooseSortIndex)
            {
                MyTools.AttributeSort(index, listBioAttribute, biologyManual2018UI.BiologyItemContent, 6, 1);
                RefreshShow(index);
            }
            CloseSort();
        }
        gridActiveController.Refresh();
    }

    /// <summary>
    /// Shows the new column on each item, then hides the old one. lastChooseSortIndex is updated
    /// only after the loop so the old label can still be found. If index equalled the old value,
    /// hiding would undo the show; Sort checks for this before calling. Every child of the content
    /// must carry a BiologyManualItemCont.
    /// </summary>
    private void RefreshShow(int index)
    {
        //刷新排序展示
        biologyManual2018UI.SortTypeText_1.text = MyDictionary.dicLanguageTable[str_ArrFilter_languID[index]][MyData.LanguageID];
        biologyManual2018UI.SortTypeText_2.text = MyDictionary.dicLanguageTable[str_ArrFilter_languID[index]][MyData.LanguageID];
        for (int a = 0; a < biologyManual2018UI.BiologyItemContent.childCount; a++)
        {
            BiologyManualItemCont ms = biologyManual2018UI.BiologyItemContent.GetChild(a).GetComponent<BiologyManualItemCont> ();
            ms.bioManualItem2018UI.BiologyAttributeText[index].gameObject.SetActive(true);
            if (lastChooseSortIndex!=-1)
            {
                ms.bioManualItem2018UI.BiologyAttributeText[lastChooseSortIndex].gameObject.SetActive(false);
            }
        }
        lastChooseSortIndex = index;
    }

    private void GoDiy()
    {
        if (isCanExecuteClickEvent && isCanClose)
        {
            GameObject.FindWithTag("CameraPoint").transform.GetChild(0).localPosition = new Vector3(0, 0, -100);
            // This UI is passed to ShowUI as the listener and then destroyed in the same call,
            // with no delay.
            UIMgr.Instance.ShowUI("DIYPrefab2018", typeof(DIYMgr2018), "Canvas/MainCanvas/Panel", this, null, false);
            UIMgr.Instance.DestroyUI(transform.name);
        }
    }
    /// <summary>
    /// Blocked with a hint while the player's grade is below the number stored under Key_22.
    /// Otherwise it sets two MyData flags, resets the camera point, opens the production screen and
    /// destroys this UI 0.2 s later in OpenOther.
    /// </summary>
    private void GoProductionBiology()
    {
        if (isCanExecuteClickEvent && isCanClose)
        {
            if (MyData.player.Grade < System.Convert.ToInt32(MyDictionary.dicMyValue[MyValue.Key_22]))
            {
                WaitOpenHint.Instance.TextHint(MyDictionary.dicMyValue[MyValue.Key_22] + "级开启");
                return;
            }
            MyData.isDIYToProductionBiology = true;
            MyData.isDIYToProductionBiologyBioID = "0";
            GameObject.FindWithTag("CameraPoint").transform.GetChild(0).localPosition = new Vector3(0, 0, -100);
            UIMgr.Instance.ShowUI("ProductionBiology2018", typeof(ProductionBiologyMgr2018), "Canvas/MainCanvas/Panel", this, null, false);
            StartCoroutine(OpenOther());
        }
    }

    private IEnumerator OpenOther()
    {
        yield return new WaitForSeconds(0.2f);
        UIMgr.Instance.DestroyUI(transform.name);
    }

    private void BiologyItem(Button btn)
    {
        if (isCanExecuteClickEvent)
        {
            // The button's parent is the item root. Its controller supplies the creature, its rare
            // level and its attribute row to the info panel.
            Transform trans = btn.transform.parent;
            BiologyManualItemCont biologyManualItemCont = trans.GetComponent<BiologyManualItemCont>();
            bioManualBioInfor2018.OpenInfor(biologyManualItemCont.MyManual,trans, biologyManualItemCont.RareLevel, biologyManualItemCont.SixAttribute);
        }
    }

    /// <summary>
    /// 删除生物
    /// </summary>
    /// <param name="btn"></param>
    private void DestroyBio(Button btn)
    {
        if (isCanExecuteClickEvent)
        {
            Transform trans = btn.transform.parent.parent;
            DestroyBioItem(trans);
        }
    }

    /// <summary>
    /// 删除生物Item
    /// </summary>
    /// <param name="item"></param>
    public void DestroyBioItem(Transform item)
    {
        // The attribute row is removed at the item's sibling index. This is correct only while the
        // item order under the content matches the order of listBioAttribute. The database row is
        // deleted by ManualName before the view is destroyed and the count text is updated.
        int siblingindex = item.GetSiblingIndex();
        BiologyManualItemCont biologyManualItemCont = item.GetComponent<BiologyManualItemCont>();
        //数据删除
        SqliteMethodImplementation.GetInstance().DeleteOneBiologyManual(biologyManualItemCont.MyManual.ManualName);
        listBioAttribute.RemoveAt(siblingindex);
        //View删除
        Destroy(item.gameObject);
        currentBioManualBioNum--;
        biologyManual2018UI.BiologyNumber.text = currentBioManualBioNum + "/" + bioManualNumUpperLimit;
    }

    /// <summary>
    /// Ignored during multi-touch. Otherwise it records the pressed object for the later up
    /// animation, plays sound 20001 unless the object is named GrayBackground, and arms both flags
    /// so that the release can fire the click.
    /// </summary>
    private void ButtonDownEvent(GameObject go)
    {
        if (Input.touchCount <= 1)
        {
            currentDownGo = go;
            if (!go.name.Equals("GrayBackground"))//这句话greyBackground无法用bool值进行屏蔽
            {
                MusicController.instance.PlayPointMusic(20001);
            }
            ButtonDownAnim(go);
            isCanExecuteClickEvent = true;
            isCanPlayUpAnim = true;
        }
    }
    /// <summary>
    /// Animates currentDownGo rather than go, so the button that was pressed springs back even if
    /// the finger is released elsewhere. isCanExecuteClickEvent is left as it was.
    /// </summary>
    private void ButtonUpEvent(GameObject go)
    {
        if (isCanPlayUpAnim)
        {
            ButtonUpAnim(currentDownGo);
            isCanPlayUpAnim = false;
        }
    }
    private void ButtonExitEvent(GameObject go)
    {
        //移出区域就让其不能点击
        if (isCanPlayUpAnim)
        {
            ButtonUpAnim(currentDownGo);
            isCanPlayUpAnim = false;
            isCanExecuteClickEvent = false;
        }
    }
    private void AddDownUpAndExitEvent(Button button)
    {
        // Each delegate is assigned with = rather than added, so any earlier down, up or exit
        // handler on the object is replaced.
        EventTriggerListener.Get(button.gameObject).onDown = ButtonDownEvent;
        EventTriggerListener.Get(button.gameObject).onUp = ButtonUpEvent;
        EventTriggerListener.Get(button.gameObject).onExit = ButtonExitEvent;
    }
    private void ButtonDownAnim(GameObject go)
    {
        // Objects with these names get no press feedback. For the three action buttons checked
        // next, child 0 is hidden and child 1 shown, which ButtonUpAnim reverses.
        if (go.name.Equals("CloseChooseSortTypeButton") || go.name.Equals("ChooseSortTypeText")|| go.name.Equals("BigCloseButton"))
        {
            return;
        }
        if (go.name.Equals("GoMakeButton") || go.name.Equals("GoDIYButton") || go.name.Equals("DiamondAddButton"))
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
    private void ButtonUpAnim(GameObject go)
    {
        // currentDownGo is null until the first press, but Update or an exit event can call this
        // before that.
        if (go == null)
        {
            return;
        }
        if (go.name.Equals("CloseChooseSortTypeButton") || go.name.Equals("ChooseSortTypeText") || go.name.Equals("BigCloseButton"))
        {
            return;
        }
        if (go.name.Equals("GoMakeButton") || go.name.Equals("GoDIYButton") || go.name.Equals("DiamondAddButton"))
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

    /// <summary>
    /// UIMgr.ILoadUIListener callbacks. Both are empty, so the load of the screen opened in GoDiy
    /// or GoProductionBiology needs no follow-up here.
    /// </summary>
    public void Failure()
    {
    }

    public void FiniSh(BaseUI ui)
    {
    }

    #region 扩充上限
    private void AddUpperLimitButtonEvent()
    {
        //退出按钮
        biologyManual2018UI.AddBigCloseButton.onClick.AddListener(CloseAddUpperLimit);
        biologyManual2018UI.AddCloseButton.onClick.AddListener(CloseAddUpperLimit);
        //添加上限
        biologyManual2018UI.DiamondAddButton.onClick.AddListener(DiamondAddUpperLimit);
        AddDownUpAndExitEvent(biologyManual2018UI.AddBigCloseButton);
        AddDownUpAndExitEvent(biologyManual2018UI.AddCloseButton);
        AddDownUpAndExitEvent(biologyManual2018UI.DiamondAddButton);
    }
    
    private void AddUpperLimitShowInit()
    {
        // Stops with a hint once the limit reaches 1000 or more, so the panel does not open.
        if (bioManualNumUpperLimit >= 1000)
        {
            WaitOpenHint.Instance.TextHint("最高级");
            return;
        }
        biologyManual2018UI.AddBiologyUpperLimit.gameObject.SetActive(true);
        IsShowOtherWindow = true;
        biologyManual2018UI.LastUpperLimit.text = bioManualNumUpperLimit.ToString();
        biologyManual2018UI.NextUpperLimit.text = (bioManualNumUpperLimit + System.Convert.ToInt32(MyDictionary.dicMyValue[MyValue.Key_64])).ToString();
        int increaseStep = System.Convert.ToInt32(MyDictionary.dicMyValue[MyValue.Key_64]);
        // Integer division counts steps above the Key_63 base, and the price is the Key_65 value
        // plus one Key_66 amount for each step beyond the first. Example with step 10, base 50 and
        // limit 70: (70 + 10 - 50) / 10 = 3, so the price is Key_65 + 2 × Key_66. Below the base
        // it can drop under 1, hence the floor.
        int expendNumIndex = (bioManualNumUpperLimit + increaseStep - System.Convert.ToInt32(MyDictionary.dicMyValue[MyValue.Key_63])) / increaseStep;
        addUpperLimitExpendDiaNum = System.Convert.ToInt32(MyDictionary.dicMyValue[MyValue.Key_65]) + (expendNumIndex - 1) * System.Convert.ToInt32(MyDictionary.dicMyValue[MyValue.Key_66]);
        if (addUpperLimitExpendDiaNum < 1)
        {
            addUpperLimitExpendDiaNum = 1;
        }
        //按钮内钻石数量
        biologyManual2018UI.DiamondAddButton.transform.GetChild(0).GetChild(0).GetComponent<Text>().text = addUpperLimitExpendDiaNum.ToString();
        biologyManual2018UI.DiamondAddButton.transform.GetChild(1).GetChild(0).GetComponent<Text>().text = addUpperLimitExpendDiaNum.ToString();
        biologyManual2018UI.AddUpperLimitAnim.Play("UIOpenAnimation");
    }

    private void CloseAddUpperLimit()
    {
        if (isCanExecuteClickEvent)
        {
            biologyManual2018UI.AddBiologyUpperLimit.gameObject.SetActive(false);
            IsShowOtherWindow = false;
        }
    }

    private void DiamondAddUpperLimit()
    {
        // Because && short-circuits, ExpendDiamond runs only for a valid press, and when it fails
        // nothing changes. On success the limit grows by the Key_64 step and is saved under
        // "manual". The count text is then refreshed, the spend and the new limit are reported
        // through ShowModule, and the panel closes.
        if (isCanExecuteClickEvent && MyTools.ExpendDiamond(addUpperLimitExpendDiaNum))
        {
            bioManualNumUpperLimit += System.Convert.ToInt32(MyDictionary.dicMyValue[MyValue.Key_64]);
            SqliteMethodImplementation.GetInstance().UpdateAssetsNum("manual", bioManualNumUpperLimit);
            biologyManual2018UI.BiologyNumber.text = currentBioManualBioNum + "/" + bioManualNumUpperLimit;
            TaskFinishHint.Instance.TextHint("扩充成功", true, string.Empty);
            ShowModule.Instance.Buy(GaEventType.GemCost_Album, 1, addUpperLimitExpendDiaNum);
            ShowModule.Instance.Event(GaEventType.Num_Album, bioManualNumUpperLimit.ToString());
            CloseAddUpperLimit();
        }
    }
    #endregion
}
