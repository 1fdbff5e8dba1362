/*
 * Drives the order-task panel. It lists material and biology order givers as pooled NPC items and
 * shows the selected order's demands, its rewards or its countdown. It sends the commit, refresh,
 * choose-biology and speed-up buttons to that item's IndentTaskNpcItemCont2018. Init and ShowInit
 * (or OpenAgain on a reopen) rebuild the item lists from IndentTask_Value and select an item
 * through NpcItem, which records it in lastChooseNpcItemBtn and in the per-tab fields that every
 * action handler reads. Every click handler is gated by isCanExecuteClickEvent: ButtonDownEvent
 * arms it on a single-finger press, and a drag, a second finger or a pointer exit clears it, so
 * the click is dropped. Closing shrinks the panel to zero scale at once and deactivates it three
 * seconds later unless it has been reopened by then.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using DG.Tweening;

/// <summary>
/// Implements UIMgr.ILoadUIListener so that ChooseBiology can pass this panel as the listener when
/// it loads the biology chooser.
/// </summary>
public class MyIndentTaskMgr2018 : BaseUI ,UIMgr.ILoadUIListener
{
    /// <summary>
    /// Assigned in Awake and never cleared here. Closing only hides the panel, so the reference
    /// stays valid after the panel closes.
    /// </summary>
    public static MyIndentTaskMgr2018 Instance = null;
    /// <summary>
    /// Backing field of IsOpen. Update returns at once while it is false.
    /// </summary>
    private bool isOpen = false;

    /// <summary>
    /// Wrapper around the panel's child objects, built in OnInit. Nearly every method reads through
    /// it, and the counter setters in Init touch its red-hint transforms, so OnInit has to have run
    /// before Init.
    /// </summary>
    public IndentTask2018UI indentTask2018UI;

    /// <summary>
    /// Diamond price for finishing the selected order's countdown now, computed by
    /// MyTools.AccelerateDiamond in CountDownShow. The show methods reset it to -1 when a waiting
    /// item is selected, so the next CountDownShow call rewrites the price labels unless the
    /// computed price is itself -1.
    /// </summary>
    private int immediatelyDiamondCost = -1;
    /// <summary>
    /// While true, Update turns off dragging of ExpendGridScroll every frame; while false, it turns
    /// dragging back on.
    /// </summary>
    private bool isShowOtherWindow = false;
    private int lastChooseItemIndex = -1;
    private int currentChooseItemIndex = -1;
    /// <summary>
    /// True from a single-finger press until the first release, exit, drag or extra touch. It
    /// ensures the release animation of currentDownGo plays once per press.
    /// </summary>
    private bool isCanPlayUpAnim = true;
    private float lastScrollViewDataX = -10f;
    /// <summary>
    /// The selected NPC item across both lists. The refresh, commit, choose-biology and speed-up
    /// handlers all act on the controller found on this button.
    /// </summary>
    private Button lastChooseNpcItemBtn = null;
    /// <summary>
    /// Last selected item on each tab, so GoMaterialIndent and GoBiologyIndent return to the item
    /// that was chosen on that tab before.
    /// </summary>
    private Button lastChooseNpcItemBtn_Mat = null;
    private Button lastChooseNpcItemBtn_Bio = null;
    /// <summary>
    /// IdentificationNumber of the selected item (0 upward for material, 10 upward for biology).
    /// CountDownShow and CountDownFinish ignore calls that carry any other number.
    /// </summary>
    private int currentIdentificationNumber = 0;
    /// <summary>
    /// Tab in front: 0 for material orders, 1 for biology orders. Only GoMaterialIndent and
    /// GoBiologyIndent set it; OpenAgain and OpenType read it.
    /// </summary>
    private int currentChooseIndentType = 0;

    /// <summary>
    /// Loaded once in OnInit and swapped onto GoldImage, depending on whether an order pays gold or
    /// diamonds.
    /// </summary>
    private Sprite goldSprite = null;
    private Sprite diamondSprite = null;

    public int matInCanFinishNumber = 0;
    /// <summary>
    /// Count of material orders that can be finished. The setter shows the red hint on the material
    /// tab for any value above zero and hides it for zero or below. Writing the public field
    /// directly skips the hint update.
    /// </summary>
    public int MatInCanFinishNumber
    {
        get
        {
            return matInCanFinishNumber;
        }
        set
        {
            matInCanFinishNumber = value;
            if (matInCanFinishNumber <= 0)
            {
                indentTask2018UI.MatInBtnRedHintTrans.gameObject.SetActive(false);
            }
            else
            {
                indentTask2018UI.MatInBtnRedHintTrans.gameObject.SetActive(true);
            }
        }
    }

    public int bioInCanFinishNumber = 0;
    /// <summary>
    /// Biology counterpart of MatInCanFinishNumber, driving the red hint on the biology tab by the
    /// same rule.
    /// </summary>
    public int BioInCanFinishNumber
    {
        get
        {
            return bioInCanFinishNumber;
        }
        set
        {
            bioInCanFinishNumber = value;
            if (bioInCanFinishNumber <= 0)
            {
                indentTask2018UI.BioInBtnRedHintTrans.gameObject.SetActive(false);
            }
            else
            {
                indentTask2018UI.BioInBtnRedHintTrans.gameObject.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Setting true reactivates the panel object at once. Setting false starts IeClose_SetActive,
    /// which deactivates the object after three seconds only if IsOpen is still false at that
    /// moment, so a reopen within that window leaves it active.
    /// </summary>
    public bool IsOpen
    {
        get
        {
            return isOpen;
        }
        set
        {
            isOpen = value;
            if(isOpen)
            {
                StopCoroutine(IeClose_SetActive());
                indentTask2018UI.IndentTask.gameObject.SetActive(true);
            }
            else
            {
                StartCoroutine(IeClose_SetActive());
            }
        }
    }

    /// <summary>
    /// Builds the UI wrapper, wires the fixed buttons and caches both currency sprites. It then
    /// creates exactly three pooled biology demand slots, matching the cap of three that
    /// BiologyIndentShow uses when it fills them.
    /// </summary>
    protected override void OnInit()
    {
        base.OnInit();
        indentTask2018UI = new IndentTask2018UI(this.transform);
        AddButtonEvent();
        goldSprite = MyPoolManager.instance.GetSprite("GoldSprite");
        diamondSprite = MyPoolManager.instance.GetSprite("DiamondSprite");

        for (int i = 0; i < 3; i++)
        {
            Transform demandItemTrans = MyPoolManager.instance.GetGameObj("BioIndent_DemandItem2018", indentTask2018UI.BiologyDemandContent).transform;
            BioIndentDemandItem demandItem = demandItemTrans.gameObject.AddComponent<BioIndentDemandItem>();
            demandItem.IndentBiologyDemandItemUI = new IndentBiologyDemandItemUI(demandItemTrans);
        }
    }

    /// <summary>
    /// Public so a tab can be requested before the panel opens: 1 asks for material orders, 2 for
    /// biology orders, and any other value keeps the current tab. OpenType applies it and then
    /// resets it to 0.
    /// </summary>
    public static int openType = 0;
    /// <summary>
    /// First opening. The panel is registered under its name in MyDictionary.dicOpenedUI, the same
    /// key pattern ChooseBiology checks for its chooser; the ContainsKey test keeps a second Awake
    /// from throwing on a duplicate key. Then data is loaded, the first material item is selected,
    /// and openType is applied, in that order.
    /// </summary>
    void Awake()
    {
        Instance=this;
        if (!MyDictionary.dicOpenedUI.ContainsKey("MyIndentTaskMgr2018"))
        {
            MyDictionary.dicOpenedUI.Add("MyIndentTaskMgr2018", this.transform);
        }
        Init();
        ShowInit();
        OpenType();
    }

    /// <summary>
    /// Reopens a panel that is already registered. It restores the scale that Close_1 set to zero,
    /// reloads data and lists, redraws the tab buttons for the current tab and reselects the last
    /// item.
    /// </summary>
    public void OpenAgain()
    {
        this.transform.localScale = Vector3.one;
        Init();
        if(currentChooseIndentType==0)
        {
            ChooseIndentTypeShowCont(true);
        }
        else
        {
            ChooseIndentTypeShowCont(false);
        }
        // Armed so that the reselection below passes NpcItem's gate; isStart keeps NpcItem from
        // treating the same button as a no-op, so the details are redrawn with fresh data.
        isCanExecuteClickEvent = true;
        NpcItem(lastChooseNpcItemBtn, true);
        OpenType();
    }

    /// <summary>
    /// Applies openType only when it differs from the tab in front: case 1 calls GoMaterialIndent
    /// while the biology tab is shown, and case 2 calls GoBiologyIndent while the material tab is
    /// shown. The flag is armed first because the Go methods reach NpcItem. Example: openType 2
    /// with currentChooseIndentType 0 switches to biology and leaves openType at 0.
    /// </summary>
    private void OpenType()
    {
        isCanExecuteClickEvent = true;
        switch (openType)
        {
            case 1:
                if(currentChooseIndentType==1)
                {
                    GoMaterialIndent();
                }
                break;
            case 2:
                if (currentChooseIndentType == 0)
                {
                    GoBiologyIndent();
                }
                break;
        }
        openType = 0;
    }

    /// <summary>
    /// Each button gets its click action plus the press, release and exit hooks that arm and cancel
    /// isCanExecuteClickEvent. The gold and exp image buttons get only the hooks, so pressing them
    /// runs the name-keyed animations and hints in ButtonDownAnim and no click action.
    /// </summary>
    private void AddButtonEvent()
    {
        indentTask2018UI.CloseButton_Big.onClick.AddListener(Close);
        AddDownUpAndExitEvent(indentTask2018UI.CloseButton_Big);

        indentTask2018UI.CloseButton_Small.onClick.AddListener(Close);
        AddDownUpAndExitEvent(indentTask2018UI.CloseButton_Small);

        indentTask2018UI.MaterialIndentBtn.onClick.AddListener(MaterialIndent);
        AddDownUpAndExitEvent(indentTask2018UI.MaterialIndentBtn);

        indentTask2018UI.BiologyIndentBtn.onClick.AddListener(BiologyIndent);
        AddDownUpAndExitEvent(indentTask2018UI.BiologyIndentBtn);

        indentTask2018UI.RefreshBtn.onClick.AddListener(RefreshIndentTask);
        AddDownUpAndExitEvent(indentTask2018UI.RefreshBtn);

        indentTask2018UI.CommitTaskBtn.onClick.AddListener(CommitTask);
        AddDownUpAndExitEvent(indentTask2018UI.CommitTaskBtn);

        indentTask2018UI.ChooseBiologyBtn.onClick.AddListener(ChooseBiology);
        AddDownUpAndExitEvent(indentTask2018UI.ChooseBiologyBtn);

        indentTask2018UI.ImmediatelyBtn.onClick.AddListener(Immediately);
        AddDownUpAndExitEvent(indentTask2018UI.ImmediatelyBtn);

        AddDownUpAndExitEvent(indentTask2018UI.GoldImageButton);
        AddDownUpAndExitEvent(indentTask2018UI.ExpImageButton);
    }

    /// <summary>
    /// Opening steps shared by Awake and OpenAgain. Camera movement and the order listener are
    /// switched off while the panel is up. Both counters are zeroed, so the red hints start hidden.
    /// The order data is reloaded before the NPC lists are rebuilt from it, and IeInit hides the
    /// main interface buttons one frame later.
    /// </summary>
    private void Init()
    {
        IsOpen = true;
        MyCameraCollerNew.Instance.IsCameraMove = false;
        MyIndentTaskListen2018.Instance.IsOpenListen = false;

        MatInCanFinishNumber = 0;
        BioInCanFinishNumber = 0;
        DataInit();

        AddMatIndentNpcItem();
        AddBioIndentNpcItem();
        StartCoroutine(IeInit());
    }

    /// <summary>
    /// Waits one frame before hiding the main interface buttons.
    /// </summary>
    IEnumerator IeInit()
    {
        yield return null;
        MainInterfaceNew.Instance.AllButtonHide_2();
    }

    /// <summary>
    /// Called before the NPC lists are rebuilt, so the lists in IndentTask_Value that those methods
    /// read are refreshed first.
    /// </summary>
    void DataInit()
    {
        IndentTaskManager.instance.GetMatIndent_DataBase();
        IndentTaskManager.instance.GetBioIndent_DataBase();
        IndentTaskManager.instance.RefreshMyBiologyHomeBioDB();
    }

    /// <summary>
    /// Syncs the material NPC list with listIndent_MatIndent_DataBase by index. Existing children
    /// are reused. Missing ones are taken from the pool and get a controller, a UI wrapper and
    /// button hooks only once, so repeated Init calls do not stack listeners. Each item is then
    /// bound to its record and initialised again.
    /// </summary>
    private void AddMatIndentNpcItem()
    {
        int childrenCount = indentTask2018UI.MaterialIndentNpcContent.childCount;
        int count = IndentTask_Value.GetInstance().listIndent_MatIndent_DataBase.Count;

        for (int i = 0; i < count; i++)
        {
            IndentTaskNpcItemCont2018 IndentTaskNpcItemCont;
            if (i < childrenCount)
            {
                IndentTaskNpcItemCont = indentTask2018UI.MaterialIndentNpcContent.GetChild(i).GetComponent<IndentTaskNpcItemCont2018>();
            }
            else
            {
                Transform parentGo = MyPoolManager.instance.GetGameObj("IndentTaskNpcItem2018", indentTask2018UI.MaterialIndentNpcContent).transform;
                // NPC items get their own press and release animations in ButtonDownAnim and
                // ButtonUpAnim by matching this exact name.
                parentGo.name = "IndentTaskNpcItem2018";

                IndentTaskNpcItemCont = parentGo.gameObject.AddComponent<IndentTaskNpcItemCont2018>();

                IndentTaskNpcItemUI IndentTaskNpcItemUI = new IndentTaskNpcItemUI(parentGo);
                IndentTaskNpcItemCont.IndentTaskNpcItemUI = IndentTaskNpcItemUI;

                Button npcItemBtn = IndentTaskNpcItemUI.NpcItemButton;
                // npcItemBtn is declared inside the loop body, so each closure captures its own
                // button.
                npcItemBtn.onClick.AddListener(() => { NpcItem(npcItemBtn); });
                AddDownUpAndExitEvent(npcItemBtn);
            }
            // Material items are numbered from 0 and carry IndentTaskType 0.
            IndentTaskNpcItemCont.IdentificationNumber = i;
            IndentTaskNpcItemCont.IndentTaskType = 0;
            IndentTaskNpcItemCont.MatIndent_DataBase = IndentTask_Value.GetInstance().listIndent_MatIndent_DataBase[i];
            IndentTaskNpcItemCont.Init();
        }
    }

    /// <summary>
    /// Biology counterpart of AddMatIndentNpcItem, filling BiologyIndentNpcContent from
    /// listIndent_BioIndent_DataBase.
    /// </summary>
    private void AddBioIndentNpcItem()
    {
        int childrenCount = indentTask2018UI.BiologyIndentNpcContent.childCount;
        int count = IndentTask_Value.GetInstance().listIndent_BioIndent_DataBase.Count;

        for (int i = 0; i < count; i++)
        {
            IndentTaskNpcItemCont2018 IndentTaskNpcItemCont;
            if (i < childrenCount)
            {
                IndentTaskNpcItemCont = indentTask2018UI.BiologyIndentNpcContent.GetChild(i).GetComponent<IndentTaskNpcItemCont2018>();
            }
            else
            {
                Transform parentGo = MyPoolManager.instance.GetGameObj("IndentTaskNpcItem2018", indentTask2018UI.BiologyIndentNpcContent).transform;
                parentGo.name = "IndentTaskNpcItem2018";

                IndentTaskNpcItemCont = parentGo.gameObject.AddComponent<IndentTaskNpcItemCont2018>();

                IndentTaskNpcItemUI IndentTaskNpcItemUI = new IndentTaskNpcItemUI(parentGo);
                IndentTaskNpcItemCont.IndentTaskNpcItemUI = IndentTaskNpcItemUI;

                Button npcItemBtn = IndentTaskNpcItemUI.NpcItemButton;
                npcItemBtn.onClick.AddListener(() => { NpcItem(npcItemBtn); });
                AddDownUpAndExitEvent(npcItemBtn);
            }
            // Biology items are numbered from 10 and carry type 1, so their numbers stay apart
            // from material ones while there are at most ten material orders; CountDownShow and
            // CountDownFinish rely on the numbers being distinct.
            IndentTaskNpcItemCont.IdentificationNumber = i + 10;
            IndentTaskNpcItemCont.IndentTaskType = 1;
            IndentTaskNpcItemCont.BioIndent_DataBase = IndentTask_Value.GetInstance().listIndent_BioIndent_DataBase[i];
            IndentTaskNpcItemCont.Init();
        }
    }

    /// <summary>
    /// First-open selection: the material tab is shown and the first material item is selected. The
    /// first biology item is preset as the remembered biology selection, so GoBiologyIndent has a
    /// button to select before the user picks one. Both lists need at least one child, or
    /// GetChild(0) throws.
    /// </summary>
    private void ShowInit()
    {
        ChooseIndentTypeShowCont(true);
        isCanExecuteClickEvent = true;

        lastChooseNpcItemBtn_Bio = indentTask2018UI.BiologyIndentNpcContent.GetChild(0).GetComponent<Button>();
        NpcItem(indentTask2018UI.MaterialIndentNpcContent.GetChild(0).GetComponent<Button>());
    }

    private float scrollView_X_MoveDiatance = 0;
    private float scrollView_Y_MoveDiatance = 0;
    /// <summary>
    /// Per-frame touch handling while the panel is open. It keeps the camera still, toggles scroll
    /// dragging, and turns a press into a cancelled click once it becomes a drag or a multi-touch.
    /// </summary>
    void Update()
    {
        if (!IsOpen)
        {
            return;
        }
        // Any re-enabling of camera movement while the panel is open is undone on the next frame.
        if (MyCameraCollerNew.Instance.IsCameraMove)
        {
            MyCameraCollerNew.Instance.IsCameraMove = false;
        }
        if (isShowOtherWindow)
        {
            indentTask2018UI.ExpendGridScroll.is_Drag = false;
        }
        else
        {
            indentTask2018UI.ExpendGridScroll.is_Drag = true;
        }

        // A second finger cancels the press: the release animation plays early and the click is
        // disarmed.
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
            // Drag distance accumulates per axis while the press is live. Once either axis reaches
            // 50, the press counts as a drag. Example: x deltas of 20, 20 and 15 sum to 55, so on
            // the third frame the click is cancelled and both sums are reset.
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
            // With no touch the sums are cleared, so the next press starts counting from zero.
            scrollView_X_MoveDiatance = 0;
            scrollView_Y_MoveDiatance = 0;
        }
    }

    /// <summary>
    /// Gated like every click. It notifies the beginner guide if one exists, then closes the panel
    /// at once.
    /// </summary>
    void Close()
    {
        if (isCanExecuteClickEvent)
        {
            if (BeginnerGuidanceManager2018.instance != null)
            {
                BeginnerGuidanceManager2018.instance.OnClickButton(78);
            }
            Close_1();
            isCanExecuteClickEvent = false;
        }
    }

    /// <summary>
    /// Same steps as Close_1, except that the main interface buttons, the camera and the hiding
    /// take effect 0.05 seconds after the listener restarts.
    /// </summary>
    IEnumerator CloseBtn_01()
    {
        MyIndentTaskListen2018.Instance.IsOpenListen = true;
        MyIndentTaskListen2018.Instance.IsStartListen = false;
        MyIndentTaskListen2018.Instance.OnceIndentTaskListen(true);
        yield return new WaitForSeconds(0.05f);

        MainInterfaceNew.Instance.AllButtonShow_2();

        MyCameraCollerNew.Instance.IsCameraMove = true;
        transform.localScale = Vector3.zero;
        IsOpen = false;
    }

    /// <summary>
    /// Hands control back to the scene. The order listener is reopened and run once, the main
    /// buttons and camera movement return, and the panel is hidden by zero scale. Setting IsOpen to
    /// false then schedules the deactivation three seconds later.
    /// </summary>
    public void Close_1()
    {
        MyIndentTaskListen2018.Instance.IsOpenListen = true;
        MyIndentTaskListen2018.Instance.IsStartListen = false;
        MyIndentTaskListen2018.Instance.OnceIndentTaskListen(true);
        MainInterfaceNew.Instance.AllButtonShow_2();

        MyCameraCollerNew.Instance.IsCameraMove = true;
        transform.localScale = Vector3.zero;
        IsOpen = false;
    }

    IEnumerator IeClose_SetActive()
    {
        yield return new WaitForSeconds(3);
        if (!IsOpen)
        {
            indentTask2018UI.IndentTask.gameObject.SetActive(false);
        }
    }
    /// <summary>
    /// Camera movement is also restored when the object is deactivated, for example by
    /// IeClose_SetActive.
    /// </summary>
    void OnDisable()
    {
        MyCameraCollerNew.Instance.IsCameraMove = true;
    }

    /// <summary>
    /// Tab click: GoMaterialIndent runs while the flag is still armed, so its NpcItem call can
    /// proceed; the flag is cleared afterwards.
    /// </summary>
    private void MaterialIndent()
    {
        if (isCanExecuteClickEvent)
        {
            GoMaterialIndent();
            isCanExecuteClickEvent = false;
        }
    }
    /// <summary>
    /// Switches to the material tab and reselects the remembered material item.
    /// lastChooseNpcItemBtn_Mat is set by the first selection in ShowInit.
    /// </summary>
    public void GoMaterialIndent()
    {
        currentChooseIndentType = 0;
        ChooseIndentTypeShowCont(true);
        NpcItem(lastChooseNpcItemBtn_Mat);
    }

    /// <summary>
    /// Notifies the beginner guide if one exists, then switches tabs the same way MaterialIndent
    /// does.
    /// </summary>
    private void BiologyIndent()
    {
        if (isCanExecuteClickEvent)
        {
            if (BeginnerGuidanceManager2018.instance != null)
            {
                BeginnerGuidanceManager2018.instance.OnClickButton(76);
            }
            GoBiologyIndent();
            isCanExecuteClickEvent = false;
        }
    }

    /// <summary>
    /// Biology counterpart of GoMaterialIndent; ShowInit presets lastChooseNpcItemBtn_Bio.
    /// </summary>
    public void GoBiologyIndent()
    {
        currentChooseIndentType = 1;
        ChooseIndentTypeShowCont(false);
        NpcItem(lastChooseNpcItemBtn_Bio);
    }

    /// <summary>
    /// Calls GetNewIndent on the controller of the selected item, whichever tab it belongs to.
    /// </summary>
    private void RefreshIndentTask()
    {
        if (isCanExecuteClickEvent)
        {
            IndentTaskNpcItemCont2018 IndentTaskNpcItemCont = lastChooseNpcItemBtn.transform.GetComponent<IndentTaskNpcItemCont2018>();
            IndentTaskNpcItemCont.GetNewIndent();
            isCanExecuteClickEvent = false;
        }
    }

    /// <summary>
    /// Notifies the guide if present, then commits the selected item's order, passing zero for all
    /// three arguments.
    /// </summary>
    private void CommitTask()
    {
        if (isCanExecuteClickEvent)
        {
            if (BeginnerGuidanceManager2018.instance != null)
            {
                BeginnerGuidanceManager2018.instance.OnClickButton(75);
            }
            IndentTaskNpcItemCont2018 IndentTaskNpcItemCont = lastChooseNpcItemBtn.transform.GetComponent<IndentTaskNpcItemCont2018>();
            IndentTaskNpcItemCont.CommitIndent(0, 0, 0);
            isCanExecuteClickEvent = false;
        }
    }

    /// <summary>
    /// Acts only when the selected order can be finished. The item is handed to
    /// BioIndentChoBioMgr2018 through a static field before the chooser opens, so the chooser has
    /// it whether it is reopened or loaded fresh. Otherwise a text hint is shown. In both cases the
    /// click is consumed.
    /// </summary>
    private void ChooseBiology()
    {
        if (isCanExecuteClickEvent)
        {
            IndentTaskNpcItemCont2018 IndentTaskNpcItemCont = lastChooseNpcItemBtn.transform.GetComponent<IndentTaskNpcItemCont2018>();
            if (IndentTaskNpcItemCont.IsCanFinishTask)
            {
                BioIndentChoBioMgr2018.IndentTaskNpcItemCont2018 = IndentTaskNpcItemCont;
                if (MyDictionary.dicOpenedUI.ContainsKey("BioIndentChoBioMgr2018"))
                {
                    BioIndentChoBioMgr2018.Instance.OpenAgain();
                }
                else
                {
                    UIMgr.Instance.ShowUI("BiologyIndentChooseBiology2018", typeof(BioIndentChoBioMgr2018), "Canvas/MainCanvas/Panel", this);
                }
            }
            else
            {
                WaitOpenHint.Instance.TextHint("要求未满足");
            }
            isCanExecuteClickEvent = false;
        }
    }

    /// <summary>
    /// Spends immediatelyDiamondCost through MyTools.ExpendDiamond and speeds up the selected item
    /// only when that call returns true. The cost is whatever CountDownShow last computed for the
    /// selected item.
    /// </summary>
    private void Immediately()
    {
        if (isCanExecuteClickEvent)
        {
            if (MyTools.ExpendDiamond(immediatelyDiamondCost))
            {
                IndentTaskNpcItemCont2018 IndentTaskNpcItemCont = lastChooseNpcItemBtn.transform.GetComponent<IndentTaskNpcItemCont2018>();
                IndentTaskNpcItemCont.Immediately();
            }
            isCanExecuteClickEvent = false;
        }
    }

    /// <summary>
    /// Selects an NPC item. A click on the item already selected only consumes the flag, unless
    /// isStart forces a redraw. The previous item's background is reset according to whether it is
    /// counting down, and the new item gets the selected background by the same test. The per-tab
    /// memory is updated before the detail area is redrawn for the item's type.
    /// </summary>
    private void NpcItem(Button button,bool isStart=false)
    {
        if (isCanExecuteClickEvent)
        {
            if (lastChooseNpcItemBtn != null && button == lastChooseNpcItemBtn&&!isStart)
            {
                isCanExecuteClickEvent = false;
                return;
            }
            if (lastChooseNpcItemBtn != null)
            {
                IndentTaskNpcItemCont2018 lastIndentTaskNpcItemCont = lastChooseNpcItemBtn.transform.GetComponent<IndentTaskNpcItemCont2018>();
                if (lastIndentTaskNpcItemCont.CountDown > 0)
                {
                    lastIndentTaskNpcItemCont.CountDownStateBg(false);
                }
                else
                {
                    lastIndentTaskNpcItemCont.HaveTaskStateBg(false);
                }
            }
            IndentTaskNpcItemCont2018 IndentTaskNpcItemCont = button.transform.GetComponent<IndentTaskNpcItemCont2018>();
            if (IndentTaskNpcItemCont.CountDown > 0)
            {
                IndentTaskNpcItemCont.CountDownStateBg(true);
            }
            else
            {
                IndentTaskNpcItemCont.HaveTaskStateBg(true);
            }

            lastChooseNpcItemBtn = button;
            currentIdentificationNumber = IndentTaskNpcItemCont.IdentificationNumber;

            // 此处显示消息内容
            if (IndentTaskNpcItemCont.IndentTaskType == 0)
            {
                lastChooseNpcItemBtn_Mat = button;
                MaterialIndentShow(IndentTaskNpcItemCont);
            }
            else
            {
                lastChooseNpcItemBtn_Bio = button;
                BiologyIndentShow(IndentTaskNpcItemCont);
            }
            isCanExecuteClickEvent = false;
        }
    }

    /// <summary>
    /// Object of the current press. Update, ButtonUpEvent and ButtonExitEvent use it to play its
    /// release animation, and it keeps pointing at the last pressed object after release.
    /// </summary>
    GameObject currentDownGo = null;
    /// <summary>
    /// The click gate. ButtonDownEvent sets it, as do OpenAgain, OpenType and ShowInit before they
    /// select an item in code. Each handler clears it after acting, and so do drags, extra touches
    /// and pointer exit. A click whose press was cancelled does nothing.
    /// </summary>
    bool isCanExecuteClickEvent = false;
    /// <summary>
    /// Presses made while more than one finger is down are ignored, so they neither arm a click nor
    /// start an animation. The click sound is skipped for the gray background.
    /// </summary>
    void ButtonDownEvent(GameObject go)
    {
        if(Input.touchCount<=1)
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
    /// Plays the release animation once and leaves the click gate alone, so a normal release keeps
    /// the click armed for onClick.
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
    /// Leaving the button while it is pressed counts as a cancel: the release animation plays and
    /// the click is disarmed.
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

    /// <summary>
    /// Assigns the three delegates rather than adding to them, so calling this twice on one button
    /// does not double its events.
    /// </summary>
    void AddDownUpAndExitEvent(Button button)
    {
        EventTriggerListener.Get(button.gameObject).onDown = ButtonDownEvent;
        EventTriggerListener.Get(button.gameObject).onUp = ButtonUpEvent;
        EventTriggerListener.Get(button.gameObject).onExit = ButtonExitEvent;
    }

    /// <summary>
    /// Press feedback keyed on object names. The gray background, close and tab buttons get none.
    /// The three action buttons swap their normal child (0) for their pressed child (1). The
    /// material, currency and exp icons open a hint. NPC items play the press animation only when
    /// they are not counting down. Every other object that gets this far plays it unconditionally
    /// and needs an Animation component.
    /// </summary>
    void ButtonDownAnim(GameObject go)
    {
        if (go.name.Equals("GrayBackground") || go.name.Equals("CloseButton") || go.name.Equals("MaterialIndent") || go.name.Equals("BiologyIndent"))
        {
            return;
        }
        else if (go.name.Equals("CommitTaskBtn") || go.name.Equals("ChooseBiologyBtn") || go.name.Equals("ImmediatelyBtn"))
        {
            go.transform.GetChild(0).gameObject.SetActive(false);
            go.transform.GetChild(1).gameObject.SetActive(true);
        }

        if (go.name.Equals("MaterialImage"))
        {
            // The cost controller sits on the material image item, two levels above the pressed
            // image.
            IndentMaterialCost2018 IndentMaterialCost2018 = go.transform.parent.parent.GetComponent<IndentMaterialCost2018>();
            IndentMaterialCost2018.ShowInformation();
        }
        if (go.name.Equals("GoldImage"))
        {
            // The hint type indexes dicMyCurrency: 1 for GoldImage, 2 for DiamondImage, 3 for
            // ExpImage. The show methods rename GoldImage to DiamondImage when an order pays
            // diamonds, and that is how the matching hint gets picked here.
            HintInformationShow(go, 1);
        }
        if (go.name.Equals("DiamondImage"))
        {
            HintInformationShow(go, 2);
        }
        if (go.name.Equals("ExpImage"))
        {
            HintInformationShow(go, 3);
        }
        if (go.name.Equals("IndentTaskNpcItem2018"))
        {
            IndentTaskNpcItemCont2018 IndentTaskNpcItemCont = go.transform.GetComponent<IndentTaskNpcItemCont2018>();
            if (IndentTaskNpcItemCont.CountDown <= 0)
            {
                go.transform.GetComponent<Animation>().Play("ButtonOnclickDown");
            }
        }
        else
        {
            go.transform.GetComponent<Animation>().Play("ButtonOnclickDown");
        }
    }

    /// <summary>
    /// Mirror of ButtonDownAnim. The null check covers Update calling it with currentDownGo before
    /// any press has happened. NPC items that are not counting down play IndentRoateion on release
    /// instead of the generic release animation; counting-down items play nothing.
    /// </summary>
    void ButtonUpAnim(GameObject go)
    {
        if (go == null)
        {
            return;
        }
        if (go.name.Equals("GrayBackground") || go.name.Equals("CloseButton") || go.name.Equals("MaterialIndent") || go.name.Equals("BiologyIndent"))
        {
            return;
        }
        else if (go.name.Equals("CommitTaskBtn") || go.name.Equals("ChooseBiologyBtn") || go.name.Equals("ImmediatelyBtn"))
        {
            go.transform.GetChild(0).gameObject.SetActive(true);
            go.transform.GetChild(1).gameObject.SetActive(false);
        }

        if (go.name.Equals("MaterialImage"))
        {
            IndentMaterialCost2018 IndentMaterialCost2018 = go.transform.parent.parent.GetComponent<IndentMaterialCost2018>();
            IndentMaterialCost2018.HideInformation();
        }
        if (go.name.Equals("GoldImage") || go.name.Equals("DiamondImage") || go.name.Equals("ExpImage"))
        {
            HintInformationHide();
        }
        if (go.name.Equals("IndentTaskNpcItem2018"))
        {
            IndentTaskNpcItemCont2018 IndentTaskNpcItemCont = go.transform.GetComponent<IndentTaskNpcItemCont2018>();
            if (IndentTaskNpcItemCont.CountDown <= 0)
            {
                go.transform.GetComponent<Animation>().Play("IndentRoateion");
            }
        }
        else
        {
            go.transform.GetComponent<Animation>().Play("ButtonOnclickUp");
        }
    }

    /// <summary>
    /// Looks up the currency's name and usage text in the current language and shows them beside
    /// the pressed object.
    /// </summary>
    void HintInformationShow(GameObject go, int type)
    {
        AllInformationPrompt2018.Instance.HintInformationShow(go.transform, MyDictionary.dicLanguageTable[MyDictionary.dicMyCurrency[type].NameLangID][MyData.LanguageID], MyDictionary.dicLanguageTable[MyDictionary.dicMyCurrency[type].UseDescriptionLangID][MyData.LanguageID], 60, 100, -100, 1);
    }
    void HintInformationHide()
    {
        AllInformationPrompt2018.Instance.HintInformationHide();
    }

    /// <summary>
    /// Tab buttons have two visual states: child 0 is unselected and child 1 is selected. Example:
    /// true turns on child 1 of the material tab and child 0 of the biology tab.
    /// </summary>
    private void ChooseIndentTypeShowCont(bool isMaterialIndent)
    {
        indentTask2018UI.MaterialIndentBtn.transform.GetChild(0).gameObject.SetActive(!isMaterialIndent);
        indentTask2018UI.MaterialIndentBtn.transform.GetChild(1).gameObject.SetActive(isMaterialIndent);

        indentTask2018UI.BiologyIndentBtn.transform.GetChild(0).gameObject.SetActive(isMaterialIndent);
        indentTask2018UI.BiologyIndentBtn.transform.GetChild(1).gameObject.SetActive(!isMaterialIndent);
    }

    /// <summary>
    /// Shows and hides by scale rather than SetActive. Waiting mode shows the countdown area, hides
    /// the reward and both demand areas, and keeps only the NPC list of the given type. Otherwise
    /// the reward area and that type's demand area and matching gold/exp or biology hint appear,
    /// and the other type's parts are hidden.
    /// </summary>
    private void IndentCountShowCont(bool isMaterialIndent, bool isWait)
    {
        if (isWait)
        {
            indentTask2018UI.WaitContent.localScale = Vector3.one;
            indentTask2018UI.IndentTaskReward.localScale = Vector3.zero;

            indentTask2018UI.MaterialIndentNpcContent.localScale = Vector3.zero;
            indentTask2018UI.MaterialIndentContent.localScale = Vector3.zero;
            indentTask2018UI.BiologyIndentNpcContent.localScale = Vector3.zero;
            indentTask2018UI.BiologyIndentContent.localScale = Vector3.zero;

            if (isMaterialIndent)
            {
                indentTask2018UI.MaterialIndentNpcContent.localScale = Vector3.one;
                indentTask2018UI.BiologyIndentNpcContent.localScale = Vector3.zero;
            }
            else
            {
                indentTask2018UI.MaterialIndentNpcContent.localScale = Vector3.zero;
                indentTask2018UI.BiologyIndentNpcContent.localScale = Vector3.one;
            }
        }
        else
        {
            indentTask2018UI.WaitContent.localScale = Vector3.zero;
            indentTask2018UI.IndentTaskReward.localScale = Vector3.one;

            if (isMaterialIndent)
            {
                indentTask2018UI.MaterialIndentNpcContent.localScale = Vector3.one;
                indentTask2018UI.MaterialIndentContent.localScale = Vector3.one;
                indentTask2018UI.GoldTrans.localScale = Vector3.one;
                indentTask2018UI.ExpTrans.localScale = Vector3.one;

                indentTask2018UI.BiologyIndentNpcContent.localScale = Vector3.zero;
                indentTask2018UI.BiologyIndentContent.localScale = Vector3.zero;
                indentTask2018UI.BiologyIndentGoldAndExpHint.localScale = Vector3.zero;
            }
            else
            {
                indentTask2018UI.MaterialIndentNpcContent.localScale = Vector3.zero;
                indentTask2018UI.MaterialIndentContent.localScale = Vector3.zero;
                indentTask2018UI.GoldTrans.localScale = Vector3.zero;
                indentTask2018UI.ExpTrans.localScale = Vector3.zero;

                indentTask2018UI.BiologyIndentNpcContent.localScale = Vector3.one;
                indentTask2018UI.BiologyIndentContent.localScale = Vector3.one;
                indentTask2018UI.BiologyIndentGoldAndExpHint.localScale = Vector3.one;
            }
        }
    }

    /// <summary>
    /// Redraws the detail area for a material item. A waiting item shows a countdown. Otherwise the
    /// method shows the reward, the giver's name, the material demands and the commit button state.
    /// </summary>
    public void MaterialIndentShow(IndentTaskNpcItemCont2018 IndentTaskNpcItemCont)
    {
        if (IndentTaskNpcItemCont.CountDown > 0)
        {
            IndentCountShowCont(true, true);

            // Forces the next CountDownShow to rewrite the diamond price for this item.
            immediatelyDiamondCost = -1;
            float countDown = IndentTaskNpcItemCont.CountDown;
            // Taking 0.1 off keeps the (int)+1 in CountDownShow from adding an extra second: 5.0
            // becomes 4.9 and shows as 5, not 6. Values of 1 or less pass unchanged; for example,
            // 0.6 shows as 1.
            if (countDown > 1)
            {
                countDown = countDown - 0.1f;
            }
            CountDownShow(countDown, IndentTaskNpcItemCont.countDownRefresh, IndentTaskNpcItemCont.IdentificationNumber);
        }
        else
        {
            IndentCountShowCont(true, false);

            // An order pays gold when GoldNum is positive; otherwise the diamond amount is shown
            // with the diamond sprite. The rename decides which hint ButtonDownAnim opens.
            if (IndentTaskNpcItemCont.MatIndent_DataBase.GoldNum > 0)
            {
                indentTask2018UI.GoldImage.sprite = goldSprite;
                indentTask2018UI.GoldNumber.text = IndentTaskNpcItemCont.MatIndent_DataBase.GoldNum.ToString();
                indentTask2018UI.GoldImage.name = "GoldImage";
            }
            else
            {
                indentTask2018UI.GoldImage.sprite = diamondSprite;
                indentTask2018UI.GoldNumber.text = IndentTaskNpcItemCont.MatIndent_DataBase.DiamondNum.ToString();
                indentTask2018UI.GoldImage.name = "DiamondImage";
            }
            indentTask2018UI.ExpNumber.text = IndentTaskNpcItemCont.MatIndent_DataBase.ExpNum.ToString();

            indentTask2018UI.NpcName.text = MyDictionary.dicLanguageTable[IndentTaskNpcItemCont.MyNPC.npcName][MyData.LanguageID];

            // Both scroll contents are reset to the top and every cost row is hidden before the
            // current demands are laid out. Image rows and text rows are paired by index.
            indentTask2018UI.ExpendImageContent.localPosition = Vector3.zero;
            indentTask2018UI.ExpendTextContent.localPosition = Vector3.zero;

            int childrenCount = indentTask2018UI.ExpendImageContent.childCount;
            for (int i = 0; i < childrenCount; i++)
            {
                indentTask2018UI.ExpendImageContent.GetChild(i).gameObject.SetActive(false);
                indentTask2018UI.ExpendTextContent.GetChild(i).gameObject.SetActive(false);
            }

            int j = 0;
            // With no material demand the method returns here, and the commit button keeps its
            // previous state.
            if (IndentTaskNpcItemCont.MatIndent_DataBase.DicMaterialDemand == null || IndentTaskNpcItemCont.MatIndent_DataBase.DicMaterialDemand.Count < 1)
            {
                return;
            }
            foreach (int materialID in IndentTaskNpcItemCont.MatIndent_DataBase.DicMaterialDemand.Keys)
            {
                // Existing rows are reused by index. Extra rows are taken from the pool as an
                // image/text pair and get a controller and press hooks only once.
                if (j < childrenCount)
                {
                    IndentMaterialCost2018 IndentMaterialCost2018 = indentTask2018UI.ExpendImageContent.GetChild(j).GetComponent<IndentMaterialCost2018>();
                    IndentMaterialCost2018.Init(materialID, MyData.dicMyMaterialsDB[materialID], IndentTaskNpcItemCont.MatIndent_DataBase.DicMaterialDemand[materialID]);
                }
                else
                {
                    Transform materialImageGo = MyPoolManager.instance.GetGameObj("IndentMaterialImageItem2018", indentTask2018UI.ExpendImageContent).transform;
                    Transform materialTextGo = MyPoolManager.instance.GetGameObj("IndentMaterialTextItem2018", indentTask2018UI.ExpendTextContent).transform;

                    IndentMaterialCost2018UI indentMaterialCost2018UI = new IndentMaterialCost2018UI(materialImageGo, materialTextGo);
                    IndentMaterialCost2018 IndentMaterialCost2018 = materialImageGo.gameObject.AddComponent<IndentMaterialCost2018>();
                    IndentMaterialCost2018.indentMaterialCost2018UI = indentMaterialCost2018UI;
                    AddDownUpAndExitEvent(indentMaterialCost2018UI.MaterialButton);

                    IndentMaterialCost2018.Init(materialID, MyData.dicMyMaterialsDB[materialID], IndentTaskNpcItemCont.MatIndent_DataBase.DicMaterialDemand[materialID]);
                }
                j++;
            }

            // The last shown row hides its separator line.
            if (j > 0)
            {
                IndentMaterialCost2018 IndentMaterialCost2018 = indentTask2018UI.ExpendImageContent.GetChild(j - 1).GetComponent<IndentMaterialCost2018>();
                IndentMaterialCost2018.indentMaterialCost2018UI.Line.gameObject.SetActive(false);
            }

            // Commit button children: 0 is the normal look, 1 the pressed look swapped in by the
            // press animations, and 2 the look for an order that cannot be finished.
            if (IndentTaskNpcItemCont.IsCanFinishTask)
            {
                indentTask2018UI.CommitTaskBtn.transform.GetChild(0).gameObject.SetActive(true);
                indentTask2018UI.CommitTaskBtn.transform.GetChild(1).gameObject.SetActive(false);
                indentTask2018UI.CommitTaskBtn.transform.GetChild(2).gameObject.SetActive(false);
            }
            else
            {
                indentTask2018UI.CommitTaskBtn.transform.GetChild(0).gameObject.SetActive(false);
                indentTask2018UI.CommitTaskBtn.transform.GetChild(1).gameObject.SetActive(false);
                indentTask2018UI.CommitTaskBtn.transform.GetChild(2).gameObject.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Biology counterpart of MaterialIndentShow. Up to three demand slots are filled in this
    /// order: drawing, part counts, attributes, bone. longTimePartCount counts every demand,
    /// including those that found no free slot.
    /// </summary>
    public void BiologyIndentShow(IndentTaskNpcItemCont2018 IndentTaskNpcItemCont)
    {
        if (IndentTaskNpcItemCont.CountDown > 0)
        {
            IndentCountShowCont(false, true);

            // Same -1 reset and 0.1 offset as in MaterialIndentShow.
            immediatelyDiamondCost = -1;
            float countDown = IndentTaskNpcItemCont.CountDown;
            if (countDown > 1)
            {
                countDown = countDown - 0.1f;
            }
            CountDownShow(countDown, IndentTaskNpcItemCont.countDownRefresh, IndentTaskNpcItemCont.IdentificationNumber);
        }
        else
        {
            IndentCountShowCont(false, false);

            // GoldCoefficient is shown as the gold figure exactly as stored; when it is not
            // positive, the diamond amount is shown instead.
            if (IndentTaskNpcItemCont.BioIndent_DataBase.GoldCoefficient > 0)
            {
                indentTask2018UI.GoldImage.sprite = goldSprite;
                indentTask2018UI.GoldNumber.text = IndentTaskNpcItemCont.BioIndent_DataBase.GoldCoefficient.ToString();
                indentTask2018UI.GoldImage.name = "GoldImage";
            }
            else
            {
                indentTask2018UI.GoldImage.sprite = diamondSprite;
                indentTask2018UI.GoldNumber.text = IndentTaskNpcItemCont.BioIndent_DataBase.DiamondNum.ToString();
                indentTask2018UI.GoldImage.name = "DiamondImage";
            }
            indentTask2018UI.ExpNumber.text = IndentTaskNpcItemCont.BioIndent_DataBase.ExpNum.ToString();

            indentTask2018UI.NpcName.text = MyDictionary.dicLanguageTable[IndentTaskNpcItemCont.MyNPC.npcName][MyData.LanguageID];

            // All three slots are hidden first and then activated one at a time.
            // IndentItemChildHide clears each slot's children, so only the parts set here are
            // visible.
            int childrenCount = indentTask2018UI.BiologyDemandContent.childCount;
            for (int i = 0; i < childrenCount; i++)
            {
                indentTask2018UI.BiologyDemandContent.GetChild(i).gameObject.SetActive(false);
            }

            int BioDemandCount = 0;
            int longTimePartCount = 0;
            //绘图需求
            if (IndentTaskNpcItemCont.BioIndent_DataBase.DrawingIDDemand != -1)
            {
                // BioDemandCount is the next free slot. Once it reaches three, a demand is only
                // counted.
                if (BioDemandCount < 3)
                {
                    Transform go = indentTask2018UI.BiologyDemandContent.GetChild(BioDemandCount++);
                    go.gameObject.SetActive(true);
                    IndentItemChildHide(go);

                    BioIndentDemandItem BioIndentDemandItem = go.GetComponent<BioIndentDemandItem>();
                    BioIndentDemandItem.IndentBiologyDemandItemUI.ItemBg.gameObject.SetActive(true);
                    BioIndentDemandItem.IndentBiologyDemandItemUI.DrawingImage.gameObject.SetActive(true);
                    // The sprite name is the drawing's picture name with _0 appended.
                    BioIndentDemandItem.IndentBiologyDemandItemUI.DrawingImage.sprite = MyPoolManager.instance.GetSprite(MyDictionary.dicDraw[IndentTaskNpcItemCont.BioIndent_DataBase.DrawingIDDemand].DrawingPic + "_0");
                    BioIndentDemandItem.IndentBiologyDemandItemUI.IndentDemandNum.gameObject.SetActive(true);
                    BioIndentDemandItem.IndentBiologyDemandItemUI.IndentDemandNum.text = "<size=33>" + MyDictionary.dicLanguageTable[MyDictionary.dicDraw[IndentTaskNpcItemCont.BioIndent_DataBase.DrawingIDDemand].DrawingNameID][MyData.LanguageID] + "</size>";
                }
                longTimePartCount++;
            }

            //器官需求
            if (!IndentTaskNpcItemCont.BioIndent_DataBase.OriginDrawingDemand.Equals("-1"))
            {
                // OriginDrawingDemand is a list of type*count pairs separated by |, and -1 means
                // none. Example: "animal*2|plant*1" fills two slots: the animal parts label with
                // ≥2 and the plant parts label with ≥1. A repeated type makes Add throw, and so
                // does a pair without * or with a non-numeric count.
                Dictionary<string, int> dicDemand = new Dictionary<string, int>();
                string[] partArr = IndentTaskNpcItemCont.BioIndent_DataBase.OriginDrawingDemand.Split('|');
                for (int i = 0; i < partArr.Length; i++)
                {
                    string[] temparr = partArr[i].Split('*');
                    dicDemand.Add(temparr[0], Convert.ToInt32(temparr[1]));
                }

                foreach (string type in dicDemand.Keys)
                {
                    if (BioDemandCount < 3)
                    {
                        Transform go = indentTask2018UI.BiologyDemandContent.GetChild(BioDemandCount++);
                        go.gameObject.SetActive(true);
                        IndentItemChildHide(go);

                        BioIndentDemandItem BioIndentDemandItem = go.GetComponent<BioIndentDemandItem>();
                        BioIndentDemandItem.IndentBiologyDemandItemUI.ItemBg.gameObject.SetActive(true);
                        BioIndentDemandItem.IndentBiologyDemandItemUI.IndentDemandContentText.gameObject.SetActive(true);
                        BioIndentDemandItem.IndentBiologyDemandItemUI.IndentDemandNum.gameObject.SetActive(true);
                        switch (type)
                        {
                            case "animal":
                                BioIndentDemandItem.IndentBiologyDemandItemUI.IndentDemandContentText.text = MyDictionary.dicLanguageTable["Indent_AnimalParts"][MyData.LanguageID];
                                break;
                            case "plant":
                                BioIndentDemandItem.IndentBiologyDemandItemUI.IndentDemandContentText.text = MyDictionary.dicLanguageTable["Indent_PlantParts"][MyData.LanguageID];
                                break;
                            case "toy":
                                BioIndentDemandItem.IndentBiologyDemandItemUI.IndentDemandContentText.text = MyDictionary.dicLanguageTable["Indent_ToyParts"][MyData.LanguageID];
                                break;
                            case "machine":
                                BioIndentDemandItem.IndentBiologyDemandItemUI.IndentDemandContentText.text = MyDictionary.dicLanguageTable["Indent_MachineParts"][MyData.LanguageID];
                                break;
                        }
                        BioIndentDemandItem.IndentBiologyDemandItemUI.IndentDemandNum.text = MyDictionary.dicLanguageTable["NumberWord"][MyData.LanguageID] + "≥" + dicDemand[type];
                    }
                    longTimePartCount++;
                }
            }

            //属性需求
            if (!IndentTaskNpcItemCont.BioIndent_DataBase.AttributeDemand.Equals("-1"))
            {
                // AttributeDemand is a list of integers separated by |. Each index selects an
                // attribute name from MyData.biologyAttNameLanguageID, and only positive entries
                // become demands. Example: "0|30|0" yields one slot with attribute 1's name and
                // ≥30. int.Parse throws on any non-numeric entry.
                string[] attArr = IndentTaskNpcItemCont.BioIndent_DataBase.AttributeDemand.Split('|');
                int[] attIntArr = Array.ConvertAll<string, int>(attArr, int.Parse);
                for (int i = 0; i < attIntArr.Length; i++)
                {
                    if (attIntArr[i] > 0)
                    {
                        if (BioDemandCount < 3)
                        {
                            Transform go = indentTask2018UI.BiologyDemandContent.GetChild(BioDemandCount++);
                            go.gameObject.SetActive(true);
                            IndentItemChildHide(go);

                            BioIndentDemandItem BioIndentDemandItem = go.GetComponent<BioIndentDemandItem>();
                            BioIndentDemandItem.IndentBiologyDemandItemUI.ItemBg.gameObject.SetActive(true);
                            BioIndentDemandItem.IndentBiologyDemandItemUI.IndentDemandContentText.gameObject.SetActive(true);
                            BioIndentDemandItem.IndentBiologyDemandItemUI.IndentDemandNum.gameObject.SetActive(true);
                            BioIndentDemandItem.IndentBiologyDemandItemUI.IndentDemandContentText.text = MyDictionary.dicLanguageTable[MyData.biologyAttNameLanguageID[i]][MyData.LanguageID];
                            BioIndentDemandItem.IndentBiologyDemandItemUI.IndentDemandNum.text = "≥" + attIntArr[i];
                        }
                        longTimePartCount++;
                    }
                }
            }

            //骨骼需求
            if (IndentTaskNpcItemCont.BioIndent_DataBase.BoneIDDemand != -1)
            {
                // Bone id 0 shows the humanoid skeleton and id 1 the four-footed one.
                if (BioDemandCount < 3)
                {
                    Transform go = indentTask2018UI.BiologyDemandContent.GetChild(BioDemandCount++);
                    go.gameObject.SetActive(true);
                    IndentItemChildHide(go);

                    BioIndentDemandItem BioIndentDemandItem = go.GetComponent<BioIndentDemandItem>();
                    BioIndentDemandItem.IndentBiologyDemandItemUI.ItemBg.gameObject.SetActive(true);
                    BioIndentDemandItem.IndentBiologyDemandItemUI.BoneImage.gameObject.SetActive(true);
                    BioIndentDemandItem.IndentBiologyDemandItemUI.IndentDemandNum.gameObject.SetActive(true);
                    switch (IndentTaskNpcItemCont.BioIndent_DataBase.BoneIDDemand)
                    {
                        case 0:
                            BioIndentDemandItem.IndentBiologyDemandItemUI.BoneImage.sprite = MyPoolManager.instance.GetSprite("Indent_Humanoid");
                            BioIndentDemandItem.IndentBiologyDemandItemUI.IndentDemandNum.text = MyDictionary.dicLanguageTable["DIY_ChooseSkeleton_Humanoid"][MyData.LanguageID];
                            break;
                        case 1:
                            BioIndentDemandItem.IndentBiologyDemandItemUI.BoneImage.sprite = MyPoolManager.instance.GetSprite("Indent_FourFoot");
                            BioIndentDemandItem.IndentBiologyDemandItemUI.IndentDemandNum.text = MyDictionary.dicLanguageTable["DIY_ChooseSkeleton_FourFoot"][MyData.LanguageID];
                            break;
                    }
                }
                longTimePartCount++;
            }
            // The progress text reads satisfied/required, for example 1/3, and the satisfied count
            // turns red when the order cannot be finished. The choose button uses child 0 when it
            // is available and child 2 when it is not.
            if (IndentTaskNpcItemCont.IsCanFinishTask)
            {
                indentTask2018UI.BioNumberDemand.text = MyDictionary.dicLanguageTable["NumberWord"][MyData.LanguageID] + " " + IndentTaskNpcItemCont.SatiftyDemandBioNumber + "/" + IndentTaskNpcItemCont.BioIndent_DataBase.BiologyNumDemand;
                indentTask2018UI.ChooseBiologyBtn.transform.GetChild(0).gameObject.SetActive(true);
                indentTask2018UI.ChooseBiologyBtn.transform.GetChild(1).gameObject.SetActive(false);
                indentTask2018UI.ChooseBiologyBtn.transform.GetChild(2).gameObject.SetActive(false);
            }
            else
            {
                indentTask2018UI.BioNumberDemand.text = MyDictionary.dicLanguageTable["NumberWord"][MyData.LanguageID] + " <color=#FF4242FF>" + IndentTaskNpcItemCont.SatiftyDemandBioNumber + "</color>/" + IndentTaskNpcItemCont.BioIndent_DataBase.BiologyNumDemand;
                indentTask2018UI.ChooseBiologyBtn.transform.GetChild(0).gameObject.SetActive(false);
                indentTask2018UI.ChooseBiologyBtn.transform.GetChild(1).gameObject.SetActive(false);
                indentTask2018UI.ChooseBiologyBtn.transform.GetChild(2).gameObject.SetActive(true);
            }

            // More than three demands cannot all fit in the slots, so a hint reports the order id
            // and the demand count.
            if (longTimePartCount > 3)
            {
                WaitOpenHint.Instance.TextHint(IndentTaskNpcItemCont.BioIndent_DataBase.Id + "宠物订单需求错误:" + longTimePartCount);
            }
        }
    }

    /// <summary>
    /// Re-evaluates finishability for one list: type 0 selects the material items, and any other
    /// value the biology items. The counter is zeroed first, which hides that tab's red hint,
    /// before each item's refresh method runs.
    /// </summary>
    public void MatIndIsCanFinRefCont(int indentTaskType)
    {
        if (indentTaskType == 0)
        {
            MatInCanFinishNumber = 0;
            for (int i = 0; i < indentTask2018UI.MaterialIndentNpcContent.childCount; i++)
            {
                IndentTaskNpcItemCont2018 IndentTaskNpcItemCont = indentTask2018UI.MaterialIndentNpcContent.GetChild(i).GetComponent<IndentTaskNpcItemCont2018>();
                IndentTaskNpcItemCont.MatIndIsCanFinRefresh();
            }
        }
        else
        {
            BioInCanFinishNumber = 0;
            for (int i = 0; i < indentTask2018UI.BiologyIndentNpcContent.childCount; i++)
            {
                IndentTaskNpcItemCont2018 IndentTaskNpcItemCont = indentTask2018UI.BiologyIndentNpcContent.GetChild(i).GetComponent<IndentTaskNpcItemCont2018>();
                IndentTaskNpcItemCont.BioIndIsCanFinRefresh();
            }
        }
    }

    /// <summary>
    /// Hides every direct child of a demand slot, so that parts from the previous order do not stay
    /// visible.
    /// </summary>
    private void IndentItemChildHide(Transform item)
    {
        int childCount = item.childCount;
        for (int i = 0; i < childCount; i++)
        {
            item.GetChild(i).gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Updates the countdown text and the speed-up price only for the selected item. Time is shown
    /// as (int)countDown + 1, so 3.4 shows as 4. The price is computed from the whole seconds, and
    /// all DiamondNum labels are rewritten only when it changes.
    /// </summary>
    public void CountDownShow(float countDown, float countDownRefresh, int identificationNumber)
    {
        if (currentIdentificationNumber == identificationNumber)
        {
            indentTask2018UI.TimeText.text = MyTools.CountDown_OneBlank((int)countDown + 1);
            if (immediatelyDiamondCost != MyTools.AccelerateDiamond((int)countDown))
            {
                immediatelyDiamondCost = MyTools.AccelerateDiamond((int)countDown);
                int childCount = indentTask2018UI.DiamondNum.Length;
                for (int i = 0; i < childCount; i++)
                {
                    indentTask2018UI.DiamondNum[i].text = immediatelyDiamondCost.ToString();
                }
            }
        }
    }
    /// <summary>
    /// When the selected item's countdown ends, its background switches to the has-task look and
    /// its details are redrawn by type. Calls for other items are ignored.
    /// </summary>
    public void CountDownFinish(int identificationNumber, IndentTaskNpcItemCont2018 IndentTaskNpcItemCont)
    {
        if (currentIdentificationNumber == identificationNumber)
        {
            IndentTaskNpcItemCont.HaveTaskStateBg(true);
            if (IndentTaskNpcItemCont.IndentTaskType == 0)
            {
                MaterialIndentShow(IndentTaskNpcItemCont);
            }
            else if (IndentTaskNpcItemCont.IndentTaskType == 1)
            {
                BiologyIndentShow(IndentTaskNpcItemCont);
            }
            else
            {
                WaitOpenHint.Instance.TextHint("任务类型错误");
            }
        }
    }

    /// <summary>
    /// Grants each positive reward and plays its fly-in effect: gold and diamonds fly to Point_2,
    /// exp to Point_1. Amounts of zero or below are skipped.
    /// </summary>
    public void GoldAndExpAnim(int goldNum, int diamondNum, int expNum)
    {
        if (goldNum > 0)
        {
            MyGDEController.ChangeGoldNotSynchronize(goldNum);
            MyTools.PickThing(indentTask2018UI.Point_2, goldNum, FlyType.gold, true);
        }
        if (diamondNum > 0)
        {
            MyGDEController.ChangeDiamondNotSynchronize(diamondNum);
            MyTools.PickThing(indentTask2018UI.Point_2, diamondNum, FlyType.diamond, true);
        }
        if (expNum > 0)
        {
            MyTools.PickThing(indentTask2018UI.Point_1, expNum, FlyType.exp, true);
            bool levelUpState = MyGDEController.ExpUp(expNum);
        }
    }

    //失败
    public void Failure()
    {
    }

    /// <summary>
    /// Does nothing with the BaseUI it receives.
    /// </summary>
    public void FiniSh(BaseUI ui)
    {

    }
}
