/*
 * Drives an in-game storybook of NPC portraits. Portraits are laid out nine to a page, with odd
 * pages on the left and even pages on the right, and picking a portrait turns a leaf to show that
 * NPC's introduction and story list. Awake builds one pooled item per slot into
 * dicNpcItemCont_ItemID, keyed by slot index, then ShowInit lays out pages 1 and 2. Each page turn
 * fills both static pages and both faces of the moving leaf, records turningType and the target
 * pages, and plays a leaf animation. Turning then refreshes the "new" markers, and TurningOver
 * lays out the final spread and re-enables the page buttons. A press must arm
 * isCanExecuteClickEvent through the Down/Up/Exit handlers before any click handler acts, and each
 * handler disarms it again.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Spine.Unity;
using DG.Tweening;

public class NpcStoriesMgr2018 : BaseUI, UIMgr.ILoadUIListener
{
    /// <summary>
    /// Set in Awake to the most recent instance, for access from other components.
    /// </summary>
    public static NpcStoriesMgr2018 Instance;

    /// <summary>
    /// View wrapper built in OnInit; Awake and every layout method dereference it, so OnInit must
    /// have run first.
    /// </summary>
    public NpcStories2018UI npcStories2018UI;

    /// <summary>
    /// Slot index (0 .. item count - 1) to item controller; the page layout methods turn a page
    /// number into a contiguous key range of this map.
    /// </summary>
    public Dictionary<int, NpcStories_NpcItemCont> dicNpcItemCont_ItemID = new Dictionary<int, NpcStories_NpcItemCont>();

    /// <summary>
    /// Becomes true only after Move1000 has moved the camera point, and false at the end of
    /// IeClose; Update ignores touches while it is false.
    /// </summary>
    public bool isOpen = false;

    /// <summary>
    /// Total page count; always even because the item count is padded to a multiple of 18.
    /// </summary>
    public int page_TotalNum = 0;
    private int page_LPNum = 0;
    private int page_RPNum = 0;

    int page_T_LP = 0;
    int page_T_RP = 0;

    /// <summary>
    /// TurningOver switches on this value to lay out the final spread, so each action that starts a
    /// turn sets it before playing the leaf animation.
    /// </summary>
    private int turningType = 0;// 0：向右翻书  1：向左翻书  3：书页Item  4：介绍书页  5：快速右翻目录   6：快速左翻目录  
    /// <summary>
    /// Always an odd/even pair for one spread; JudgeNewShow searches for "new" items before the
    /// left target and after the right target.
    /// </summary>
    private int leftTargetPageNum = 0, rightTargetPageNum = 0;  // 点击有 new 的切换按钮会跳转到这两个页数上

    private int lastChooseItemIndex = -1, currentChooseItemIndex = -1;
    /// <summary>
    /// Set by ChooseItem; read by the story pages and by Catalog to refresh that item's new icon.
    /// </summary>
    public NpcStories_NpcItemCont currentNpcItemCont;

    /// <summary>
    /// Parent that pooled NPC models are moved under before they are handed back to the pool in
    /// DestroyNpc.
    /// </summary>
    Transform gameController;
    /// <summary>
    /// Story list controller added in Awake; RP_NpcStoryShow opens it for the chosen item.
    /// </summary>
    NpcStories_StoriesCont npcStories_StoriesCont;

    /// <summary>
    /// Results of the last JudgeNewShow: nearest new item before the left target page and after the
    /// right target page, with -1 when none is found.
    /// </summary>
    private bool leftHaveNew = false;
    private int  leftHaveNewItemIndex = -1;
    private bool rightHaveNew = false;
    private int rightHaveNewItemIndex = -1;

    /// <summary>
    /// The press handlers share these three flags: Down arms a click, and Exit or a second touch
    /// disarms it before the button's onClick runs.
    /// </summary>
    GameObject currentDownGo;                   // 当前点击的按钮 GameObject
    bool isCanPlayUpAnim = true;                // 是否可以播放 Up 动画
    bool isCanExecuteClickEvent = false;        // 按钮是否可以执行响应事件
    /// <summary>
    /// Handle to the delayed deactivation after closing, kept so ShowInit can cancel it if the book
    /// is reopened within its delay.
    /// </summary>
    Coroutine closeSetActiveCoroutine;

    #region 定义字符串
    /// <summary>
    /// Pool key used to fetch each portrait item.
    /// </summary>
    private string str_NpcPortraitItem = "NpcStories_NpcPortraitItem";

    private string str_Underline = "_";
    private string str_Slant = "/";
    #endregion

    #region UI绑定的赋值
    /// <summary>
    /// Each page-number setter also rewrites its label as "page/total", so page_TotalNum must be
    /// set (AddNpcItem does this) before the first page is shown.
    /// </summary>
    public int Page_LPNum
    {
        get
        {
            return page_LPNum;
        }

        set
        {
            page_LPNum = value;
            npcStories2018UI.LP_PageNumber.text = page_LPNum + str_Slant + page_TotalNum;
        }
    }

    public int Page_RPNum
    {
        get
        {
            return page_RPNum;
        }

        set
        {
            page_RPNum = value;
            npcStories2018UI.RP_PageNumber.text = page_RPNum + str_Slant + page_TotalNum;
        }
    }

    public int Page_T_LP
    {
        get
        {
            return page_T_LP;
        }

        set
        {
            page_T_LP = value;
            npcStories2018UI.T_LP_PageNumber.text = page_T_LP + str_Slant + page_TotalNum;
        }
    }

    public int Page_T_RP
    {
        get
        {
            return page_T_RP;
        }

        set
        {
            page_T_RP = value;
            npcStories2018UI.T_RP_PageNumber.text = page_T_RP + str_Slant + page_TotalNum;
        }
    }
    #endregion

    #region UI初始化
    /// <summary>
    /// Builds the view wrapper and wires the fixed buttons; Awake depends on the wrapper created
    /// here.
    /// </summary>
    protected override void OnInit()
    {
        base.OnInit();
        npcStories2018UI = new NpcStories2018UI(transform);
        gameController = GameObject.FindWithTag("GameController").transform;
       
        AddButtonEvent();// 添加按钮事件
    }
    #endregion

    #region 添加NpcItem
    /// <summary>
    /// First-open path: registers the UI, builds the items and the story controller, starts the
    /// camera move and lays out the first spread; OpenAgain covers later opens.
    /// </summary>
    void Awake()
    {
        Instance = this;
        MainInterfaceNew.Instance.AllButtonHide();

        
        // The guard avoids the exception Dictionary.Add throws on a duplicate key.
        if (!MyDictionary.dicOpenedUI.ContainsKey("NpcStoriesMgr2018"))
        {
            MyDictionary.dicOpenedUI.Add("NpcStoriesMgr2018", transform);
        }

        npcStories2018UI.T_TurningAnimTrans.gameObject.AddComponent<NpcStories_AnimEvent>();// 添加事件

        npcStories_StoriesCont = gameObject.AddComponent<NpcStories_StoriesCont>();// NPC剧情管理器
        npcStories_StoriesCont.Init();

        // Must run before ShowInit, which lays out pages from the items and totals created here.
        AddNpcItem();// 添加Item

        StartCoroutine(Move1000());

        ShowInit();
    }

    /// <summary>
    /// Builds the ordered slot list: three leading 0 entries, the shown NPC IDs, then -1 padding to
    /// a whole number of spreads. It creates one pooled item per slot.
    /// </summary>
    void AddNpcItem()
    {
        List<int> listShowNpcItem = new List<int>();

        // The three 0 entries fill slots 0-2; ChooseItem treats ID 0 as an error and JudgeNewShow
        // never counts it as new.
        listShowNpcItem.Add(0); listShowNpcItem.Add(0); listShowNpcItem.Add(0);

        // Excludes two low IDs, one specific large ID and every ID from 1000 to 10000; the order
        // follows the dictionary's key enumeration.
        foreach (int npcID in MyDictionary.dicMyNpcDate.Keys)
        {
            if (npcID != 4 && npcID != 5 && npcID != 100029 && (npcID < 1000 || npcID > 10000))// 不显示 萨尔、死神、甜甜圈的npc形象
                listShowNpcItem.Add(npcID);
        }

        int npcShowNum = listShowNpcItem.Count;  // 展示出的npc的个数
        // Rounds up to a full spread of 18; for example, 3 + 20 = 23 becomes 36, adding 13 slots
        // of -1 that ChooseItem answers with a coming-soon hint.
        if (npcShowNum % 18 != 0)
            npcShowNum = ((npcShowNum / 18) + 1) * 18;                  // 将剩余显示的npc补齐，达到整数页，eg：左18个npc，右11个npc，最后补齐右边为18个npc

        int supplementNum = npcShowNum - listShowNpcItem.Count;
        for (int i = 0; i < supplementNum; i++)
        {
            listShowNpcItem.Add(-1);
        }

        // Because npcShowNum is a multiple of 18, this equals npcShowNum / 9; for example, 36
        // slots give (35 / 9) + 1 = 4 pages.
        page_TotalNum = ((npcShowNum - 1) / 9) + 1;       // 总页数，左右书页记录两个页数，所以 (19-1)/9 = 2，加一共3页，右边书页不显示

        for (int i = 0; i < listShowNpcItem.Count; i++)
        {
            // Items start under Other and are only moved onto a page by the *_NpcItemShow methods.
            Transform itemTrans = MyPoolManager.instance.GetGameObj(str_NpcPortraitItem, npcStories2018UI.Other).transform;
            NpcStories_NpcItemCont itemCont = itemTrans.gameObject.AddComponent<NpcStories_NpcItemCont>();// NpcStories_NpcItem 添加脚本
            NpcStories_NpcPortraitItemUI itemUI = new NpcStories_NpcPortraitItemUI(itemTrans);
            itemCont.Init(itemUI, listShowNpcItem[i], i);

            // The lambda captures this iteration's itemUI, so each button reports its own item to
            // ChooseItem.
            itemUI.NpcPortraitItemButton.onClick.AddListener(() => { ChooseItem(itemUI.NpcPortraitItemButton); });
            AddDownUpAndExitEvent(itemUI.NpcPortraitItemButton);
        
            // The object name records slot index and NPC ID, for example "5_2" for slot 5 holding
            // ID 2.
            itemTrans.name = i + str_Underline + listShowNpcItem[i];

            // Keys are added in order 0..n-1 with no gaps, which the page index arithmetic relies
            // on.
            dicNpcItemCont_ItemID.Add(i, itemCont);
        }
    }
    #endregion

    #region 按钮的事件
    /// <summary>
    /// Every button here also gets the Down/Up/Exit handlers; without them isCanExecuteClickEvent
    /// is never armed and the click handlers do nothing.
    /// </summary>
    void AddButtonEvent()
    {
        npcStories2018UI.CloseButton.onClick.AddListener(this.Close);
        AddDownUpAndExitEvent(npcStories2018UI.CloseButton);
        // 添加换页按钮
        npcStories2018UI.LastPageButton.onClick.AddListener(this.LastPageButton);
        AddDownUpAndExitEvent(npcStories2018UI.LastPageButton);
        npcStories2018UI.NextPageButton.onClick.AddListener(this.NextPageButton);
        AddDownUpAndExitEvent(npcStories2018UI.NextPageButton);
        // 返回目录的按钮
        npcStories2018UI.CatalogButton.onClick.AddListener(this.Catalog);
        AddDownUpAndExitEvent(npcStories2018UI.CatalogButton);

        // 快速翻页至有new的页数
        npcStories2018UI.LeftNewButton.onClick.AddListener(this.SkipLeftHaveNewPage);
        AddDownUpAndExitEvent(npcStories2018UI.LeftNewButton);
        npcStories2018UI.RightNewButton.onClick.AddListener(this.SkipRightHaveNewPage);
        AddDownUpAndExitEvent(npcStories2018UI.RightNewButton);
    }
    #endregion

    /// <summary>
    /// Reopen path for an existing instance; IeClose scaled the root to zero, so the scale is
    /// restored here before the layout is rebuilt.
    /// </summary>
    public void OpenAgain()
    {
        MainInterfaceNew.Instance.AllButtonHide();
        transform.localScale = Vector3.one;
        ShowInit();
        StartCoroutine(Move1000());
    }

    // 打开界面的初始化显示
    void ShowInit()
    {
        // Stops a pending IeClose_SetActive so it cannot deactivate the children just reactivated
        // below.
        if (closeSetActiveCoroutine != null)
            StopCoroutine(closeSetActiveCoroutine);
        for (int i = 0; i < transform.childCount; i++)
        {
            // NpcItem存放在该处，关闭介绍界面时方便把 NpcItem 挪过来
            if (transform.GetChild(i).name.Equals("Other"))
                continue;
            transform.GetChild(i).gameObject.SetActive(true);
        }
        // Items may still sit on pages from the last session, so all are collected under Other
        // before pages 1 and 2 are filled.
        RestoreItemParent_Other();
        LP_NpcItemShow(1);
        RP_NpcItemShow(2);
        // Returns any NPC models left on either introduction page to the pool.
        DestroyNpc(1);
        DestroyNpc(2);

        OpenPageTurningButtonEnable();      // 打开翻页按钮
        ChangePageTurningButtonScale(1);    // 翻页按钮设置为正常大小

        npcStories2018UI.LeftAndRightPage.gameObject.SetActive(true);
        npcStories2018UI.T_Turning.gameObject.SetActive(false);
        npcStories2018UI.CatalogButton.gameObject.SetActive(false);      // 返回目录按钮
        npcStories2018UI.RP_NoneStories.gameObject.SetActive(false);     // 暂无剧情选中NPC提示

        // Refreshes each item's own new icon before JudgeNewShow scans their isHaveNew flags.
        foreach (int index in dicNpcItemCont_ItemID.Keys)
        {
            dicNpcItemCont_ItemID[index].JudgeNewImageShow();
        }

        // The first spread is pages 1 and 2, so nothing lies before it and the scan covers pages 3
        // and later.
        leftTargetPageNum = 1;
        rightTargetPageNum = 2;
        JudgeNewShow();
    }

    /// <summary>
    /// After 0.1 s moves the camera point's first child to (1000, 0, -100), stops camera movement,
    /// and only then marks the book open.
    /// </summary>
    IEnumerator Move1000()
    {
        yield return new WaitForSeconds(0.1f);
        GameObject.FindWithTag("CameraPoint").transform.GetChild(0).localPosition = new Vector3(1000, 0, -100);
        MyCameraCollerNew.Instance.IsCameraMove = false;
        isOpen = true;
    }


    /// <summary>
    /// While the book is open, a second touch plays the release animation once and disarms any
    /// pending click, so multi-finger presses never fire a button.
    /// </summary>
    void Update()
    {
        if (!isOpen)
            return;
        if (Input.touchCount > 1)
        {
            if (isCanPlayUpAnim)// 防止执行两遍，暂时方法先这样
            {
                ButtonUpAnim(currentDownGo);
                isCanPlayUpAnim = false;
            }
            isCanExecuteClickEvent = false;
        }
    }

    #region 关闭事件
    /// <summary>
    /// Fires only if the press that led to this click was armed by ButtonDownEvent; Close_1 skips
    /// that check.
    /// </summary>
    void Close()
    {
        if (isCanExecuteClickEvent)
            Close_1();
    }
    /// <summary>
    /// Closing runs two coroutines: IeClose hides the book almost at once, and IeClose_SetActive
    /// deactivates its children later unless it has been reopened.
    /// </summary>
    public void Close_1()
    {
        NpcStoriesManager.Instance.JudgeMainInterfaceRedHint();
        StartCoroutine(IeClose());
        closeSetActiveCoroutine = StartCoroutine(IeClose_SetActive());
        isCanExecuteClickEvent = false;
    }

    /// <summary>
    /// The camera child goes back to (0, 0, -100) before the 0.04 s wait; the main interface and
    /// camera control return after it.
    /// </summary>
    IEnumerator IeClose()
    {
        GameObject.FindWithTag("CameraPoint").transform.GetChild(0).localPosition = new Vector3(0, 0, -100);
        yield return new WaitForSeconds(0.04f);
        MainInterfaceNew.Instance.AllButtonShow();
        MyCameraCollerNew.Instance.IsCameraMove = true;
        npcStories2018UI.LeftAndRightPage.gameObject.SetActive(false);
        transform.localScale = Vector3.zero;
        isOpen = false;
    }
    /// <summary>
    /// Checks isOpen after 0.5 s so a reopen in the meantime keeps the children active; this
    /// deactivates every child, Other included.
    /// </summary>
    IEnumerator IeClose_SetActive()
    {
        yield return new WaitForSeconds(0.5f);
        if (!isOpen)
        {
            for (int i = 0; i < transform.childCount; i++)
            {
                transform.GetChild(i).gameObject.SetActive(false);
            }
        }
    }
    #endregion

    #region 换页事件

    /// <summary>
    /// Turns back one spread. Example from spread 3/4: the leaf front shows 3, its back shows 2,
    /// the static left shows 1 and the right stays 4. TurningOver then shows 1/2.
    /// </summary>
    void LastPageButton()
    {
        if (isCanExecuteClickEvent)
        {
            turningType = 0;

            ClosePageTurningButtonEnable();             // 暂停翻页
            RestoreItemParent_Other();                  // 将NpcItem全部移至Other节点下，为显示NPC做准备

            // Targets are the spread being turned to; Turning uses them to place the new markers
            // for that spread.
            leftTargetPageNum = Page_LPNum - 2;
            rightTargetPageNum = Page_LPNum - 1;

            // Reparenting follows this order, but all four pages are different, so no item is
            // claimed by two pages.
            T_LP_NpcItemShow(Page_LPNum);               // TurningLP
            T_RP_NpcItemShow(Page_LPNum - 1);           // TurningRP
            LP_NpcItemShow(Page_LPNum - 2);             // LP
            RP_NpcItemShow(Page_RPNum);                 // RP
            // Judge时TargetPageNum和PageNum的计算是左为小数页，右为大数页（LP = 2 , RP = 3），Show时输入值左跳一页
            npcStories2018UI.T_Turning.gameObject.SetActive(true);
            npcStories2018UI.T_TurningAnim.Play("DraUpLeftToRight");

            isCanExecuteClickEvent = false;
        }
    }
    /// <summary>
    /// Turns forward one spread. Example from spread 1/2: the leaf front shows 2, its back 3, the
    /// static right 4, and the left stays 1. TurningOver then shows 3/4.
    /// </summary>
    void NextPageButton()
    {
        if (isCanExecuteClickEvent)
        {
            turningType = 1;
            ClosePageTurningButtonEnable();
            RestoreItemParent_Other();                  // 将NpcItem全部移至Other节点下，为显示NPC做准备

            leftTargetPageNum = Page_RPNum + 1;
            rightTargetPageNum = Page_RPNum + 2;

            T_RP_NpcItemShow(Page_RPNum);           // TurningLP
            T_LP_NpcItemShow(Page_RPNum + 1);           // TurningRP
            RP_NpcItemShow(Page_RPNum + 2);             // LP
            LP_NpcItemShow(Page_LPNum);                 // RP
            // Judge时TargetPageNum和PageNum的计算是左为小数页，右为大数页（LP = 2 , RP = 3），Show时输入值左跳一页
            npcStories2018UI.T_Turning.gameObject.SetActive(true);
            npcStories2018UI.T_TurningAnim.Play("DraUpRightToLeft");

            isCanExecuteClickEvent = false;
        }
    }


    /// <summary>
    /// Jumps back to the spread holding the nearest new item before the current left page. The
    /// index comes from JudgeNewShow, and a value of -1 means there is none.
    /// </summary>
    void SkipLeftHaveNewPage()
    {
        if (isCanExecuteClickEvent)
        {
            if (leftHaveNewItemIndex == -1)
                return;

            turningType = 5;

            // Slot index to page: index 20 gives 20 / 9 + 1 = 3.
            int newHavePageNum = (leftHaveNewItemIndex / 9) + 1;        // NpcItem数量只有两位数，所以就两种结果
            int targetPageNum_L,targetPageNum_R;
            // An odd page is a left page, so the spread is page/page+1. An even page is a right
            // page, so the spread is page-1/page. For example, page 3 gives 3/4 and page 2 gives
            // 1/2.
            if (newHavePageNum%2 != 0)
            {
                targetPageNum_L = newHavePageNum;
                targetPageNum_R = newHavePageNum + 1;
            }
            else
            {
                targetPageNum_L = newHavePageNum - 1;
                targetPageNum_R = newHavePageNum;
            }

            ClosePageTurningButtonEnable();             // 暂停翻页
            RestoreItemParent_Other();                  // 将NpcItem全部移至Other节点下，为显示NPC做准备

            leftTargetPageNum = targetPageNum_L;
            rightTargetPageNum = targetPageNum_R;

            // The leaf front keeps the current left page and its back shows the target right page,
            // so the turn appears to land directly on the target spread.
            T_LP_NpcItemShow(Page_LPNum);               // TurningLP
            T_RP_NpcItemShow(targetPageNum_R);           // TurningRP
            LP_NpcItemShow(targetPageNum_L);             // LP
            RP_NpcItemShow(Page_RPNum);                 // RP
            // Judge时TargetPageNum和PageNum的计算是左为小数页，右为大数页（LP = 2 , RP = 3），Show时输入值左跳一页
            npcStories2018UI.T_Turning.gameObject.SetActive(true);
            npcStories2018UI.T_TurningAnim.Play("DraUpLeftToRight");

            isCanExecuteClickEvent = false;
        }
    }

    /// <summary>
    /// Forward version of SkipLeftHaveNewPage, using the nearest new item after the current right
    /// page; it pairs the target page the same way.
    /// </summary>
    void SkipRightHaveNewPage()
    {
        if (isCanExecuteClickEvent)
        {
            if (rightHaveNewItemIndex == -1)
                return;

            turningType = 6;

            // Example: index 30 gives page 4 (even), so the target spread is 3/4.
            int newHavePageNum = (rightHaveNewItemIndex / 9) + 1;        // NpcItem数量只有两位数，所以就两种结果
            int targetPageNum_L, targetPageNum_R;
            if (newHavePageNum % 2 != 0)
            {
                targetPageNum_L = newHavePageNum;
                targetPageNum_R = newHavePageNum + 1;
            }
            else
            {
                targetPageNum_L = newHavePageNum - 1;
                targetPageNum_R = newHavePageNum;
            }

            ClosePageTurningButtonEnable();             // 暂停翻页
            RestoreItemParent_Other();                  // 将NpcItem全部移至Other节点下，为显示NPC做准备

            leftTargetPageNum = targetPageNum_L;
            rightTargetPageNum = targetPageNum_R;

            // The leaf front keeps the current right page and its back shows the target left page,
            // and the target right page is laid underneath.
            T_RP_NpcItemShow(Page_RPNum);           // TurningLP
            T_LP_NpcItemShow(targetPageNum_L);           // TurningRP
            RP_NpcItemShow(targetPageNum_R);             // LP
            LP_NpcItemShow(Page_LPNum);                 // RP
            // Judge时TargetPageNum和PageNum的计算是左为小数页，右为大数页（LP = 2 , RP = 3），Show时输入值左跳一页
            npcStories2018UI.T_Turning.gameObject.SetActive(true);
            npcStories2018UI.T_TurningAnim.Play("DraUpRightToLeft");

            isCanExecuteClickEvent = false;
        }
    }


    /// <summary>
    /// 翻页开始
    /// </summary>
    public void Turning()
    {
        // Recomputes the "new" markers from the target pages the starting action stored, not from
        // the pages currently shown.
        JudgeNewShow();
    }
    /// <summary>
    /// 翻页结束
    /// </summary>
    public void TurningOver()
    {
        // Items are gathered again because during the turn some pages sat on the leaf's
        // containers, which are hidden below.
        RestoreItemParent_Other();
        switch (turningType)
        {
            // During the backward setup LP_NpcItemShow already set Page_LPNum to the target left
            // page, while Page_RPNum still holds the old right page, so that minus 2 gives the
            // target right page.
            case 0:
                LP_NpcItemShow(Page_LPNum);
                RP_NpcItemShow(Page_RPNum - 2);
                npcStories2018UI.CatalogButton.gameObject.SetActive(false);
                break;
            // Mirror of case 0: Page_RPNum already holds the target right page and Page_LPNum the
            // old left page, hence plus 2.
            case 1:
                RP_NpcItemShow(Page_RPNum);
                LP_NpcItemShow(Page_LPNum + 2);
                npcStories2018UI.CatalogButton.gameObject.SetActive(false);
                break;
            // The chosen NPC's introduction replaces the left item grid, and the return-to-catalog
            // button appears.
            case 3:
                LP_NpcStoryShow();
                npcStories2018UI.CatalogButton.gameObject.SetActive(true);
                break;
            // Back from the story view to the same spread; RP_NpcItemShow also hides the story
            // list, and the page buttons return to full size.
            case 4:
                LP_NpcItemShow(Page_LPNum);
                RP_NpcItemShow(Page_RPNum);
                npcStories2018UI.RP_NoneStories.gameObject.SetActive(false);    // 关闭暂无剧情
                ChangePageTurningButtonScale(1);    // 翻页按钮设置为正常大小
                break;
            // Cases 5 and 6 show the stored target spread directly, since the page fields were not
            // moved to it during setup.
            case 5:
                LP_NpcItemShow(leftTargetPageNum);
                RP_NpcItemShow(rightTargetPageNum);
                npcStories2018UI.CatalogButton.gameObject.SetActive(false);
                break;
            case 6:
                LP_NpcItemShow(leftTargetPageNum);
                RP_NpcItemShow(rightTargetPageNum);
                npcStories2018UI.CatalogButton.gameObject.SetActive(false);
                break;
            default:
                break;
        }

        // Hides the leaf and re-enables the page buttons disabled at the start of the turn.
        npcStories2018UI.T_Turning.gameObject.SetActive(false);

        OpenPageTurningButtonEnable();      // 打开翻页按钮
    }
    #endregion

    #region 返回目录的Button事件
    /// <summary>
    /// Returns from a story view to the item spread. The static left page shows its items, the leaf
    /// front repeats the introduction and its back the right page's items, and the turn is left to
    /// right.
    /// </summary>
    private void Catalog()
    {
        if (isCanExecuteClickEvent)
        {
            turningType = 4;

            // Assumes ChooseItem has set currentNpcItemCont, which holds whenever the catalog
            // button is visible after case 3.
            currentNpcItemCont.JudgeNewImageShow();     // 显示Item的new图标
            RestoreItemParent_Other();                  // 将NpcItem全部移至Other节点下，为显示NPC做准备
            LP_NpcItemShow(Page_LPNum);
            T_RP_NpcItemShow(Page_RPNum);
            T_LP_NpcStoryShow();

            npcStories2018UI.T_Turning.gameObject.SetActive(true);
            // Puts the catalog button's children back to their released state, because its release
            // animation is not played once it is hidden.
            npcStories2018UI.CatalogButton.transform.GetChild(1).gameObject.SetActive(true);
            npcStories2018UI.CatalogButton.transform.GetChild(2).gameObject.SetActive(false);
            npcStories2018UI.CatalogButton.gameObject.SetActive(false);
            npcStories2018UI.T_TurningAnim.Play("DraUpLeftToRight");

            isCanExecuteClickEvent = false;
        }
    }
    #endregion

    #region 翻页显示Item
    /// <summary>
    /// Opens the story view for a real NPC; slots with ID 0 or -1 never start a turn. Every armed
    /// click, valid or not, disarms the flag.
    /// </summary>
    void ChooseItem(Button btn)
    {
        if (isCanExecuteClickEvent)
        {
            // The button is a child of the item's root, which holds the controller.
            currentNpcItemCont = btn.transform.parent.GetComponent<NpcStories_NpcItemCont>();
            if (currentNpcItemCont.npcID == 0)
                DebugStr("错误：NpcStoriesMgr2018 ChooseItem currentNpcItemCont.npcID 出现0");
            else if (currentNpcItemCont.npcID == -1)
            {
                WaitOpenHint.Instance.TextHint("敬请期待");//敬请期待
            }
            else
            {
                // Setup: static left keeps its items, the leaf front shows the right page's items,
                // its back shows the introduction, and the story list is laid under it.
                turningType = 3;                            // 翻B
                RestoreItemParent_Other();                  // 将NpcItem全部移至Other节点下，为显示NPC做准备
                LP_NpcItemShow(Page_LPNum);
                T_RP_NpcItemShow(Page_RPNum);
                T_LP_NpcStoryShow();
                RP_NpcStoryShow();
                // Scale 0 hides the page buttons and new markers while a story is shown; case 4 of
                // TurningOver restores scale 1.
                ChangePageTurningButtonScale(0);            // 翻页按钮设置为缩小
                npcStories2018UI.T_Turning.gameObject.SetActive(true);
                npcStories2018UI.T_TurningAnim.Play("DraUpRightToLeft");
            }
            isCanExecuteClickEvent = false;
        }
    }
    #endregion

    #region 按钮的View动画
    /// <summary>
    /// Arms a click only for a single touch; it also records the pressed object for the release
    /// animation and allows that animation to play once.
    /// </summary>
    void ButtonDownEvent(GameObject go)
    {
        if (Input.touchCount > 1)
            return;
        currentDownGo = go;
        if (!go.name.Equals("GrayBackground"))
            MusicController.instance.PlayPointMusic((int)MusicController.MusicEffectType.Sound_ClickButton);
        ButtonDownAnim(go);
        isCanExecuteClickEvent = true;
        isCanPlayUpAnim = true;
    }
    /// <summary>
    /// Plays the release animation for the recorded press, not for the object passed in; it leaves
    /// the click armed so onClick can still run.
    /// </summary>
    void ButtonUpEvent(GameObject go)
    {
        if (isCanPlayUpAnim)// 防止执行两遍，暂时方法先这样
        {
            ButtonUpAnim(currentDownGo);
            isCanPlayUpAnim = false;
        }
    }
    /// <summary>
    /// Dragging off the button cancels the click and, through isCanPlayUpAnim, plays the release
    /// animation only once even if Up follows.
    /// </summary>
    void ButtonExitEvent(GameObject go)
    {
        if (isCanPlayUpAnim)// 防止执行两遍，暂时方法先这样
        {
            ButtonUpAnim(currentDownGo);
            isCanPlayUpAnim = false;
            isCanExecuteClickEvent = false;
        } 
    }
    /// <summary>
    /// 某些按钮需要添加 Down、Up、Exit 事件，通过这个脚本添加
    /// </summary>
    void AddDownUpAndExitEvent(UnityEngine.UI.Button button)
    {
        // Assignment replaces any earlier handler, so each button holds exactly one Down, Up and
        // Exit handler from this class.
        EventTriggerListener.Get(button.gameObject).onDown = ButtonDownEvent;
        EventTriggerListener.Get(button.gameObject).onUp = ButtonUpEvent;
        EventTriggerListener.Get(button.gameObject).onExit = ButtonExitEvent;
    }
    /// <summary>
    /// Button按下的View动画
    /// </summary>
    void ButtonDownAnim(GameObject go)
    {
        // These two objects have no press visual; CatalogButton swaps two child images instead of
        // using an Animation clip.
        if (go.name.Equals("GrayBackground") || go.name.Equals("CloseButton"))
            return;
        if (go.name.Equals("CatalogButton"))
        {
            go.transform.GetChild(1).gameObject.SetActive(false);
            go.transform.GetChild(2).gameObject.SetActive(true);
        }
        else
        {
            Animation anim = go.transform.GetComponent<Animation>();
            if (anim != null)
                anim.Play("ButtonOnclickDown");
        }
    }
    /// <summary>
    /// Button松开的View动画
    /// </summary>
    /// <param name="go"></param>
    void ButtonUpAnim(GameObject go)
    {
        // currentDownGo is null until the first press, and Update can call this before any press.
        if (go == null)
            return;
        if (go.name.Equals("GrayBackground") || go.name.Equals("CloseButton"))
            return;
        if (go.name.Equals("CatalogButton"))
        {
            go.transform.GetChild(1).gameObject.SetActive(true);
            go.transform.GetChild(2).gameObject.SetActive(false);
        }
        else
        {
            Animation anim = go.transform.GetComponent<Animation>();
            if (anim != null)
                anim.Play("ButtonOnclickUp");
        }
    }
    #endregion

    #region 封装代码
    // 将NpcItem全部移至Other节点下，为显示NPC做准备
    void RestoreItemParent_Other()
    {
        // One transform can have only one parent, so every layout starts here; items are then
        // taken out of Other page by page.
        foreach (int index in dicNpcItemCont_ItemID.Keys)
        {
            if (dicNpcItemCont_ItemID[index].transform.parent != npcStories2018UI.Other)
            {
                dicNpcItemCont_ItemID[index].transform.SetParent(npcStories2018UI.Other);
            }
        }
    }
    // 书页左Itme显示
    void LP_NpcItemShow(int pageNum)
    {
        // Page p covers slots (p-1)*9 to p*9-1, clamped to the last slot; for example, page 3
        // covers 18..26.
        int minItemIndex = (pageNum - 1) * 9;
        npcStories2018UI.LP_NpcItemContent.gameObject.SetActive(true);
        npcStories2018UI.LP_NpcIntroduce.gameObject.SetActive(false);

        // A page past the last slot still updates the page field, which TurningOver reads, but
        // hides its number label.
        if (minItemIndex >= dicNpcItemCont_ItemID.Count)
        {
            DebugStr("翻页出现错误：LP_NpcItemShow 书页显示的 NpcItem 下标超出范围 , pageNum = " + pageNum + " , minItemIndex = " + minItemIndex + " , dicNpcItemCont_ItemID.Count = " + dicNpcItemCont_ItemID.Count);
            // 防止执行这句引起错误，所以设置一下 LP 显示未 9 , 但是此时页数清空
            npcStories2018UI.LP_PageNumberBgGo.SetActive(false);
            npcStories2018UI.LP_PageNumberGo.SetActive(false);
            Page_LPNum = pageNum;
        }
        else
        {
            // The clamp keeps the loop inside the dictionary's keys when a page is only partly
            // filled.
            int maxItemIndex = ((pageNum * 9 - 1) < (dicNpcItemCont_ItemID.Count - 1)) ? (pageNum * 9 - 1) : (dicNpcItemCont_ItemID.Count - 1);
            
            for (int i = minItemIndex; i <= maxItemIndex; i++)
            {
                dicNpcItemCont_ItemID[i].transform.SetParent(npcStories2018UI.LP_NpcItemContent);
                dicNpcItemCont_ItemID[i].transform.localScale = Vector3.one;
            }
            
            npcStories2018UI.LP_PageNumberBgGo.SetActive(true);
            npcStories2018UI.LP_PageNumberGo.SetActive(true);
            Page_LPNum = pageNum;

            // Page 1 is the first left page, so the backward button is hidden there and its scale
            // restored to one while it is hidden.
            if (pageNum == 1)
            {
                npcStories2018UI.LP_CatalogImage.gameObject.SetActive(true);
                npcStories2018UI.LastPageButton.gameObject.SetActive(false);
                npcStories2018UI.LastPageButton.transform.localScale = Vector3.one;
            }
            else
            {
                npcStories2018UI.LP_CatalogImage.gameObject.SetActive(false);
                npcStories2018UI.LastPageButton.gameObject.SetActive(true);
            }
        }
    }
    // 书页右Item显示
    void RP_NpcItemShow(int pageNum)
    {
        // Same slot range as LP_NpcItemShow; it also hides the story list that RP_NpcStoryShow may
        // have shown.
        int minItemIndex = (pageNum - 1) * 9;

        npcStories2018UI.RP_NpcItemContent.gameObject.SetActive(true);
        npcStories2018UI.RP_NpcStoriesScrollTrasn.gameObject.SetActive(false);  // 剧情设置未显示

        // A page past the end also hides the forward button, since no later page exists.
        if (minItemIndex >= dicNpcItemCont_ItemID.Count)
        {
            DebugStr("左侧显示全部 RP_NpcItemShow , pageNum = " + pageNum + ", minItemIndex = " + minItemIndex + ", dicNpcItemCont_ItemID.Count = " + dicNpcItemCont_ItemID.Count);
            npcStories2018UI.RP_PageNumberBgGo.SetActive(false);
            npcStories2018UI.RP_PageNumberGo.SetActive(false);
            npcStories2018UI.NextPageButton.gameObject.SetActive(false);
            npcStories2018UI.NextPageButton.transform.localScale = Vector3.one;
            Page_RPNum = pageNum;
        }
        else
        {
            int maxItemIndex = ((pageNum * 9 - 1) < (dicNpcItemCont_ItemID.Count - 1)) ? (pageNum * 9 - 1) : (dicNpcItemCont_ItemID.Count - 1);
            
            for (int i = minItemIndex; i <= maxItemIndex; i++)
            {
                dicNpcItemCont_ItemID[i].transform.SetParent(npcStories2018UI.RP_NpcItemContent);
                dicNpcItemCont_ItemID[i].transform.localScale = Vector3.one;
            }

            npcStories2018UI.RP_PageNumberBgGo.SetActive(true);
            npcStories2018UI.RP_PageNumberGo.SetActive(true);
            Page_RPNum = pageNum;

            // The forward button is hidden when this page holds the last slot; with full 18-slot
            // spreads that is the last right page.
            if (maxItemIndex == (dicNpcItemCont_ItemID.Count - 1))
            {
                npcStories2018UI.NextPageButton.gameObject.SetActive(false);
                npcStories2018UI.NextPageButton.transform.localScale = Vector3.one;
            }
            else
                npcStories2018UI.NextPageButton.gameObject.SetActive(true);
            
        }
    }
    // 书页左Itme显示
    void T_LP_NpcItemShow(int pageNum)
    {
        // Same layout as LP_NpcItemShow for the leaf's left face; it leaves the page buttons alone
        // since the leaf does not carry them.
        int minItemIndex = (pageNum - 1) * 9;
        npcStories2018UI.T_LP_NpcItemContent.gameObject.SetActive(true);
        npcStories2018UI.T_LP_NpcIntroduce.gameObject.SetActive(false);
        if (minItemIndex >= dicNpcItemCont_ItemID.Count)
        {
            DebugStr("翻页出现错误：T_LP_NpcItemShow 书页显示的 NpcItem 下标超出范围 , pageNum = " + pageNum + " , minItemIndex = " + minItemIndex + " , dicNpcItemCont_ItemID.Count = " + dicNpcItemCont_ItemID.Count);
            // 防止执行这句引起错误，所以设置一下 LP 显示未 9 , 但是此时页数清空
            npcStories2018UI.T_LP_PageNumberBgGo.SetActive(false);
            npcStories2018UI.T_LP_PageNumberGo.SetActive(false);
            Page_T_LP = pageNum;
        }
        else
        {
            int maxItemIndex = ((pageNum * 9 - 1) < (dicNpcItemCont_ItemID.Count - 1)) ? (pageNum * 9 - 1) : (dicNpcItemCont_ItemID.Count - 1);
            
            for (int i = minItemIndex; i <= maxItemIndex; i++)
            {
                dicNpcItemCont_ItemID[i].transform.SetParent(npcStories2018UI.T_LP_NpcItemContent);
                dicNpcItemCont_ItemID[i].transform.localScale = Vector3.one;
            }

            npcStories2018UI.T_LP_PageNumberBgGo.SetActive(true);
            npcStories2018UI.T_LP_PageNumberGo.SetActive(true);
            Page_T_LP = pageNum;

            if (pageNum == 1)
            {
                npcStories2018UI.T_LP_CatalogImage.gameObject.SetActive(true);
            }
            else
            {
                npcStories2018UI.T_LP_CatalogImage.gameObject.SetActive(false);
            }
        }
    }
    // 书页右Item显示
    void T_RP_NpcItemShow(int pageNum)
    {
        // Same slot range for the leaf's right face; only the success path writes Page_T_RP.
        int minItemIndex = (pageNum - 1) * 9;

        npcStories2018UI.T_RP_NpcItemContent.gameObject.SetActive(true);
        if (minItemIndex >= dicNpcItemCont_ItemID.Count)
        {
            DebugStr("翻页出现错误：T_RP_NpcItemShow 书页显示的 NpcItem 下标超出范围 , pageNum = " + pageNum + " , minItemIndex = " + minItemIndex + " , dicNpcItemCont_ItemID.Count = " + dicNpcItemCont_ItemID.Count);
            // 防止执行这句引起错误，所以设置一下 LP 显示未 9 , 但是此时页数清空
            npcStories2018UI.T_RP_PageNumberBgGo.SetActive(false);
            npcStories2018UI.T_RP_PageNumberGo.SetActive(false);
            Page_T_LP = pageNum;
        }
        else
        {
            int maxItemIndex = ((pageNum * 9 - 1) < (dicNpcItemCont_ItemID.Count - 1)) ? (pageNum * 9 - 1) : (dicNpcItemCont_ItemID.Count - 1);

            for (int i = minItemIndex; i <= maxItemIndex; i++)
            {
                dicNpcItemCont_ItemID[i].transform.SetParent(npcStories2018UI.T_RP_NpcItemContent);
                dicNpcItemCont_ItemID[i].transform.localScale = Vector3.one;
            }

            npcStories2018UI.T_RP_PageNumberBgGo.SetActive(true);
            npcStories2018UI.T_RP_PageNumberGo.SetActive(true);
            Page_T_RP = pageNum;
        }
    }
    // 左Npc介绍书页显示
    void LP_NpcStoryShow()
    {
        // Hides the grid, number and catalog image first, so with no chosen item the page is
        // simply left empty.
        npcStories2018UI.LP_NpcItemContent.gameObject.SetActive(false);
        npcStories2018UI.LP_PageNumberBgGo.SetActive(false);
        npcStories2018UI.LP_PageNumberGo.SetActive(false);
        npcStories2018UI.LP_CatalogImage.gameObject.SetActive(false);
        // Nothing more to show without a chosen item.
        if (currentNpcItemCont == null)
            return;
        npcStories2018UI.LP_NpcIntroduce.gameObject.SetActive(true);
        // Removes the previous NPC model so only one stands on the page.
        DestroyNpc(1);

        MyNpc npc = currentNpcItemCont.myNpc;

        npcStories2018UI.LP_NI_NpcBg.sprite = MyPoolManager.instance.GetSprite(npc.story_NpcBgID);
        

        Transform newNpcTrans = MyPoolManager.instance.GetOnePrefab(npc.npcPrefabID, npcStories2018UI.LP_NI_NpcPoint);
        // A few NPC IDs get their own scale and offset; every other model uses scale 150 at the
        // origin.
        if (npc.npcID == 100037)
        {
            newNpcTrans.localScale = new Vector3(45f, 45f, 45f);
            newNpcTrans.localPosition = new Vector3(0f, 10f, 0f);
        }
        else if (npc.npcID == 3)// 狗头
        {
            newNpcTrans.localScale = new Vector3(145f, 145f, 145f);
            newNpcTrans.localPosition = new Vector3(0f, 20f, 0f);
        }
        else if (npc.npcID == 100066)// 凯尔
        {
            newNpcTrans.localScale = new Vector3(140f, 140f, 140f);
            newNpcTrans.localPosition = Vector3.zero;
        }
        else if (npc.npcID == 100068)// 灵魂史官·沙罗门
        {
            newNpcTrans.localScale = new Vector3(23f, 23f, 23f);
            newNpcTrans.localPosition = new Vector3(0f, -59f, 0f);
        }
        else
        {
            newNpcTrans.localScale = new Vector3(150f, 150f, 150f);
            newNpcTrans.localPosition = Vector3.zero;
        }

        // The model's first child carries the Spine SkeletonAnimation and its MeshRenderer.
        Transform newTrans = newNpcTrans.GetChild(0);
        if (!newTrans.gameObject.activeSelf)
            newTrans.gameObject.SetActive(true);
        MeshRenderer newMeshRen = newTrans.GetComponent<MeshRenderer>();
        // A high sorting order within the renderer's layer keeps the model drawn over
        // lower-ordered renderers on the page.
        newMeshRen.sortingOrder = 100;
        SkeletonAnimation newAni = newTrans.GetComponent<SkeletonAnimation>();
        // Resets any pose and animation tracks the instance still carries before setting the
        // "idle2" animation.
        newAni.Skeleton.SetToSetupPose();
        newAni.AnimationState.ClearTracks();
        newAni.AnimationName = "idle2";

        // Text keys map to per-language strings indexed by the current language ID; a missing key
        // throws.
        npcStories2018UI.LP_NI_NpcName.text = MyDictionary.dicLanguageTable[npc.npcName][MyData.LanguageID]; // 名称
        npcStories2018UI.LP_NI_NpcIntroduce.text = MyDictionary.dicLanguageTable[npc.story_NpcIntroduceID][MyData.LanguageID];  // 介绍
    }
    // 右侧剧情书页显示
    void RP_NpcStoryShow()
    {
        // Switches the right page from the item grid to the story list before filling it.
        npcStories2018UI.RP_PageNumberBgGo.SetActive(false);
        npcStories2018UI.RP_PageNumberGo.SetActive(false);
        npcStories2018UI.RP_NpcItemContent.gameObject.SetActive(false);
        npcStories2018UI.RP_NpcStoriesScrollTrasn.gameObject.SetActive(true);  // 剧情设置显示
        // With no chosen item the list area is shown but not filled.
        if (currentNpcItemCont == null)
            return;
        // 右侧剧情选择界面创建
        npcStories_StoriesCont.Open(currentNpcItemCont);
    }

    // 左Npc介绍书页显示
    void T_LP_NpcStoryShow()
    {
        // Leaf-face copy of LP_NpcStoryShow, using the leaf's own model point, which DestroyNpc(2)
        // clears.
        npcStories2018UI.T_LP_NpcItemContent.gameObject.SetActive(false);
        npcStories2018UI.T_LP_PageNumberBgGo.SetActive(false);
        npcStories2018UI.T_LP_PageNumberGo.SetActive(false);
        npcStories2018UI.T_LP_CatalogImage.gameObject.SetActive(false);
        if (currentNpcItemCont == null)
            return;
        npcStories2018UI.T_LP_NpcIntroduce.gameObject.SetActive(true);
        // Clears the leaf's model point before a new model is placed.
        DestroyNpc(2);
        MyNpc npc = currentNpcItemCont.myNpc;

        npcStories2018UI.T_LP_NI_NpcBg.sprite = MyPoolManager.instance.GetSprite(npc.story_NpcBgID);

        Transform newNpcTrans = MyPoolManager.instance.GetOnePrefab(npc.npcPrefabID, npcStories2018UI.T_LP_NI_NpcPoint);
        if (npc.npcID == 100037)
        {
            newNpcTrans.localScale = new Vector3(45f, 45f, 45f);
            newNpcTrans.localPosition = new Vector3(0f, 10f, 0f);
        }
        else if (npc.npcID == 3)// 狗头
        {
            newNpcTrans.localScale = new Vector3(145f, 145f, 145f);
            newNpcTrans.localPosition = new Vector3(0f, 20f, 0f);
        }
        else if (npc.npcID == 100066)// 凯尔
        {
            newNpcTrans.localScale = new Vector3(140f, 140f, 140f);
            newNpcTrans.localPosition = Vector3.zero;
        }
        else if (npc.npcID == 100068)// 灵魂史官·沙罗门
        {
            newNpcTrans.localScale = new Vector3(23f, 23f, 23f);
            newNpcTrans.localPosition = new Vector3(0f, -59f, 0f);
        }
        else
        {
            newNpcTrans.localScale = new Vector3(150f, 150f, 150f);
            newNpcTrans.localPosition = Vector3.zero;
        }

        Transform newTrans = newNpcTrans.GetChild(0);
        if (!newTrans.gameObject.activeSelf)
            newTrans.gameObject.SetActive(true);
        MeshRenderer newMeshRen = newTrans.GetComponent<MeshRenderer>();
        newMeshRen.sortingOrder = 100;
        SkeletonAnimation newAni = newTrans.GetComponent<SkeletonAnimation>();
        newAni.Skeleton.SetToSetupPose();
        newAni.AnimationState.ClearTracks();
        newAni.AnimationName = "idle2";

        npcStories2018UI.T_LP_NI_NpcName.text = MyDictionary.dicLanguageTable[npc.npcName][MyData.LanguageID]; // 名称
        npcStories2018UI.T_LP_NI_NpcIntroduce.text = MyDictionary.dicLanguageTable[npc.story_NpcIntroduceID][MyData.LanguageID];  // 介绍
    }


    /// <summary>
    /// 关闭翻页按钮的使用
    /// </summary>
    void ClosePageTurningButtonEnable()
    {
        // Turns off the Button components, not the objects, so the buttons stay visible but ignore
        // presses while the leaf turns.
        npcStories2018UI.LastPageButton.enabled = false;
        npcStories2018UI.NextPageButton.enabled = false;
        npcStories2018UI.LeftNewButton.enabled = false;
        npcStories2018UI.RightNewButton.enabled = false;
    }
    /// <summary>
    /// 打开翻页按钮的使用
    /// </summary>
    void OpenPageTurningButtonEnable()
    {
        // Called from ShowInit and at the end of every turn.
        npcStories2018UI.LastPageButton.enabled = true;
        npcStories2018UI.NextPageButton.enabled = true;
        npcStories2018UI.LeftNewButton.enabled = true;
        npcStories2018UI.RightNewButton.enabled = true;
    }
    /// <summary>
    /// 改变翻页按钮的大小
    /// </summary>
    /// <param name="scale"></param>
    void ChangePageTurningButtonScale(int scale = 1)
    {
        // The new-marker objects are scaled along with the page buttons, so at scale 0 both
        // disappear together.
        npcStories2018UI.LastPageButton.transform.localScale = new Vector3(scale, scale, scale);
        npcStories2018UI.NextPageButton.transform.localScale = new Vector3(scale, scale, scale);
        npcStories2018UI.LeftNew.transform.localScale = new Vector3(scale, scale, scale);
        npcStories2018UI.RightNew.transform.localScale = new Vector3(scale, scale, scale);
    }

    /// <summary>
    /// 销毁Npc
    /// </summary>
    /// <param name="pageType">1为左Npc介绍书页   2为左Npc剧情书页</param>
    void DestroyNpc(int pageType)
    {
        // 1 clears the static left page's model point and 2 clears the leaf's; any other value
        // does nothing.
        switch (pageType)
        {
            case 1:
                int npcShow_LP = npcStories2018UI.LP_NI_NpcPoint.childCount;
                if (npcShow_LP > 0)
                {
                    // Iterates from the last child because SetParent removes the child from this
                    // point and would shift lower indexes.
                    for (int i = npcShow_LP - 1; i >= 0; i--)
                    {
                        Transform trans = npcStories2018UI.LP_NI_NpcPoint.GetChild(i);
                        // The model leaves the page's hierarchy before the pool takes it back.
                        trans.SetParent(gameController);
                        MyPoolManager.instance.DelGameObject(trans);
                    }
                }
                break;
            case 2:
                int npcShow_T_LP = npcStories2018UI.T_LP_NI_NpcPoint.childCount;
                if (npcShow_T_LP > 0)
                {
                    for (int i = npcShow_T_LP - 1; i >= 0; i--)
                    {
                        Transform trans = npcStories2018UI.T_LP_NI_NpcPoint.GetChild(i);
                        trans.SetParent(gameController);
                        MyPoolManager.instance.DelGameObject(trans);
                    }
                }
                break;
            default:
                break;
        }

    }

    /// <summary>
    /// Sets the left marker if any real item flagged new lies before leftTargetPageNum, and the
    /// right marker if one lies after rightTargetPageNum. It keeps the nearest such slot indexes
    /// for the skip buttons.
    /// </summary>
    void JudgeNewShow()
    {
        leftHaveNew = false;
        leftHaveNewItemIndex = -1;
        rightHaveNew = false;
        rightHaveNewItemIndex = -1;
        // Target left page 1 has no earlier pages to search.
        if (leftTargetPageNum <= 1)
        {
            if (npcStories2018UI.LeftNew.activeSelf)
                npcStories2018UI.LeftNew.SetActive(false);
        }
        else
        {
            int minIndex = 0;
            // Exclusive upper bound: for left target 3 it is 18, so the scan runs from 17 down to
            // 0 and keeps the highest match, the one nearest the current spread.
            int maxIndex = 9 * (leftTargetPageNum - 1);      // 左数组最大的下标是虚数
            DebugStr(string.Format("minIndex = '{0}', maxIndex = '{1}', Page_LPNum = '{2}'", minIndex, maxIndex, leftTargetPageNum));
            for (int i = maxIndex - 1; i >= minIndex; i--)   // 判断 0
            {
                if (dicNpcItemCont_ItemID.ContainsKey(i))
                {
                    if (dicNpcItemCont_ItemID[i].npcID != 0 && dicNpcItemCont_ItemID[i].npcID != -1 && dicNpcItemCont_ItemID[i].isHaveNew)
                    {
                        leftHaveNew = true;
                        leftHaveNewItemIndex = i;
                        break;
                    }
                }
                else
                    DebugStr(string.Format("NpcStoriesMgr2018.JudgeNewShow() Error[dicNpcItemCont_ItemID.key不存在] key = '{0}'", i));
            }
        }
        // No pages exist after the last right page.
        if (rightTargetPageNum >= page_TotalNum)
        {
            if (npcStories2018UI.RightNew.activeSelf)
                npcStories2018UI.RightNew.SetActive(false);
        }
        else
        {
            // For right target 4 with 6 pages, the scan runs up from 36 to 53 and keeps the lowest
            // match, the one nearest the current spread.
            int minIndex = 9 * rightTargetPageNum;           // 右数组最小的下标是虚数
            int maxIndex = 9 * page_TotalNum;
            DebugStr(string.Format("minIndex = '{0}', maxIndex = '{1}', Page_RPNum = '{2}'", minIndex, maxIndex, rightTargetPageNum));
            for (int i = minIndex; i < maxIndex; i++)
            {
                if (dicNpcItemCont_ItemID.ContainsKey(i))
                {
                    if (dicNpcItemCont_ItemID[i].npcID != 0 && dicNpcItemCont_ItemID[i].npcID != -1 && dicNpcItemCont_ItemID[i].isHaveNew)
                    {
                        rightHaveNew = true;
                        rightHaveNewItemIndex = i;
                        break;
                    }
                }
                else
                    DebugStr(string.Format("NpcStoriesMgr2018.JudgeNewShow() Error[dicNpcItemCont_ItemID.key不存在] key = '{0}'", i));
            }
        }
        DebugStr(string.Format("leftHaveNew = '{0}', leftHaveNewItemIndex = '{1}', rightHaveNew = '{2}', rightHaveNewItemIndex = '{3}'",
            leftHaveNew, leftHaveNewItemIndex, rightHaveNew, rightHaveNewItemIndex));
        // The marker is toggled only when its active state differs.
        if (leftHaveNew && leftHaveNewItemIndex != -1)
        {
            if (!npcStories2018UI.LeftNew.activeSelf)
                npcStories2018UI.LeftNew.SetActive(true);
        }
        else
        {
            if (npcStories2018UI.LeftNew.activeSelf)
                npcStories2018UI.LeftNew.SetActive(false);
        }

        if (rightHaveNew && rightHaveNewItemIndex != -1)
        {
            if (!npcStories2018UI.RightNew.activeSelf)
                npcStories2018UI.RightNew.SetActive(true);
        }
        else
        {
            if (npcStories2018UI.RightNew.activeSelf)
                npcStories2018UI.RightNew.SetActive(false);
        }
    }
    #endregion

    #region 实现接口
    public void Failure()
    {

    }
    public void FiniSh(BaseUI ui)
    {

    }
    #endregion

    #region 开发测试Debug
    void DebugStr(string str)
    {
    }
    #endregion
}
