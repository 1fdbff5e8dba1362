/*
 * Drives a panel with three tabbed scroll lists (Drawing, Fighting, Lease), a sort-type popup, and
 * a detail popup for each item. OnInit builds the view wrapper, wires every button and attaches a
 * FriendBiologyItemCont to each child already placed in the three lists. Awake then publishes the
 * static instance, locks camera movement, sets the title and opens the Drawing tab. Every button
 * follows one press protocol: pointer down arms isCanExecuteClickEvent, and each click handler
 * runs only when it is armed, then disarms it.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class FriendBiologyPanelMgr : BaseUI, UIMgr.ILoadUIListener
{

    /// <summary>
    /// Set in Awake. FriendBiologyInforPanelCont reads scrollviewType through it and calls
    /// CloseDrag and OpenDrag.
    /// </summary>
    public static FriendBiologyPanelMgr instance;
    public FriendBiologyPanelUI friendBiologyPanelUI;
    private bool isOpen;
    /// <summary>
    /// 0 means Drawing, 1 Fighting and 2 Lease, set by the tab handlers.
    /// FriendBiologyInforPanelCont.ShowInit switches on it.
    /// </summary>
    public int scrollviewType;
    private int lastChooseItemIndex = -1;
    private int currentChooseItemIndex = -1;
    private int sortType;
    /// <summary>
    /// The object from the latest single-touch press. Release animations target it, not the object
    /// that raised the event.
    /// </summary>
    private GameObject currentDownGo;
    private bool isCanExecuteClickEvent;
    private bool isCanPlayUpAnim = true;

    /// <summary>
    /// The view wrapper must exist before AddButtonEvent and AddItemCont read its buttons and
    /// containers.
    /// </summary>
    protected override void OnInit()
    {
        base.OnInit();
        friendBiologyPanelUI = new FriendBiologyPanelUI(transform);
        AddButtonEvent();
        AddItemCont();
    }

    /// <summary>
    /// Reads friendBiologyPanelUI, so OnInit must already have run. The gate is armed first so that
    /// the FriendDrawingButton call passes its check; that call then disarms it.
    /// </summary>
    void Awake()
    {
        instance = this;
        isOpen = true;
        isCanExecuteClickEvent = true;
        // Camera movement stays locked while the panel is open; Close turns it back on.
        MyCameraCollerNew.Instance.IsCameraMove = false;
        friendBiologyPanelUI.FB_FriendBiologyTitle.text = MyData.friendID + "的宠物";
        FriendDrawingButton();
        friendBiologyPanelUI.FriendBiologyAnim.Play("UIOpenAnimation");
    }

    void AddButtonEvent()
    {
        friendBiologyPanelUI.CloseButton_Big.onClick.AddListener(Close);
        AddDownUpAndExitEvent(friendBiologyPanelUI.CloseButton_Big);

        friendBiologyPanelUI.CloseButton_Small.onClick.AddListener(Close);
        AddDownUpAndExitEvent(friendBiologyPanelUI.CloseButton_Small);

        friendBiologyPanelUI.FriendDrawingButton.onClick.AddListener(FriendDrawingButton);
        AddDownUpAndExitEvent(friendBiologyPanelUI.FriendDrawingButton);

        friendBiologyPanelUI.FightingButton.onClick.AddListener(FightingButton);
        AddDownUpAndExitEvent(friendBiologyPanelUI.FightingButton);

        friendBiologyPanelUI.LeaveButton.onClick.AddListener(LeaveButton);
        AddDownUpAndExitEvent(friendBiologyPanelUI.LeaveButton);

        friendBiologyPanelUI.ChooseSortTypeButton.onClick.AddListener(OpenChooseSortType);
        AddDownUpAndExitEvent(friendBiologyPanelUI.ChooseSortTypeButton);

        friendBiologyPanelUI.CloseChooseSortTypeButton_Big.onClick.AddListener(CloseChooseSortType);
        AddDownUpAndExitEvent(friendBiologyPanelUI.CloseChooseSortTypeButton_Big);

        friendBiologyPanelUI.CloseChooseSortTypeButton_Small.onClick.AddListener(CloseChooseSortType);
        AddDownUpAndExitEvent(friendBiologyPanelUI.CloseChooseSortTypeButton_Small);

        // Each child of Buttons becomes one sort option. btn is declared inside the loop, so each
        // listener captures its own button.
        for (int i = 0; i < friendBiologyPanelUI.Buttons.childCount; i++)
        {
            Button btn = friendBiologyPanelUI.Buttons.GetChild(i).GetComponent<Button>();
            btn.onClick.AddListener(() =>
            {
                SortType(btn);
            });
            AddDownUpAndExitEvent(btn);
        }
    }

    void AddItemCont()
    {
        for (int i = 0; i < friendBiologyPanelUI.DrawingContent.childCount; i++)
        {
            // itemCont is declared per iteration, so each click lambda refers to its own item.
            FriendBiologyItemCont itemCont = friendBiologyPanelUI.DrawingContent.GetChild(i).gameObject.AddComponent<FriendBiologyItemCont>();
            itemCont.Init();
            itemCont.friendBiologyItemUI.FriendBiologyBtn.onClick.AddListener(() =>
            {
                ItemButton(itemCont.friendBiologyItemUI.FriendBiologyBtn);
            });
            AddDownUpAndExitEvent(itemCont.friendBiologyItemUI.FriendBiologyBtn);
        }

        // Same wiring as the Drawing list, applied to the Fighting list.
        for (int i = 0; i < friendBiologyPanelUI.FightingContent.childCount; i++)
        {
            FriendBiologyItemCont itemCont = friendBiologyPanelUI.FightingContent.GetChild(i).gameObject.AddComponent<FriendBiologyItemCont>();
            itemCont.Init();
            itemCont.friendBiologyItemUI.FriendBiologyBtn.onClick.AddListener(() =>
            {
                ItemButton(itemCont.friendBiologyItemUI.FriendBiologyBtn);
            });
            AddDownUpAndExitEvent(itemCont.friendBiologyItemUI.FriendBiologyBtn);
        }

        // Same wiring again, applied to the Lease list.
        for (int i = 0; i < friendBiologyPanelUI.LeaseContent.childCount; i++)
        {
            FriendBiologyItemCont itemCont = friendBiologyPanelUI.LeaseContent.GetChild(i).gameObject.AddComponent<FriendBiologyItemCont>();
            itemCont.Init();
            itemCont.friendBiologyItemUI.FriendBiologyBtn.onClick.AddListener(() =>
            {
                ItemButton(itemCont.friendBiologyItemUI.FriendBiologyBtn);
            });
            AddDownUpAndExitEvent(itemCont.friendBiologyItemUI.FriendBiologyBtn);
        }

    }

    /// <summary>
    /// Same multi-touch cancel as in the detail popup: the button springs back once and the click
    /// is blocked.
    /// </summary>
    void Update()
    {
        if (!isOpen) return;
        if (Input.touchCount > 1)
        {
            if (isCanPlayUpAnim)
            {
                ButtonUpAnim(currentDownGo);
                isCanPlayUpAnim = false;
            }
            isCanExecuteClickEvent = false;
        }
    }

    /// <summary>
    /// Clearing isOpen stops Update from acting during teardown.
    /// </summary>
    void Close()
    {
        if (!isCanExecuteClickEvent) return;
        isOpen = false;
        MyCameraCollerNew.Instance.IsCameraMove = true;
        UIMgr.Instance.DestroyUI(transform.name);
        isCanExecuteClickEvent = false;
    }

    /// <summary>
    /// Each tab button has two children: child 0 shows while the tab is idle and child 1 while it
    /// is selected. Selecting a tab shows only its scroll view. Drawing shows Line2, Fighting shows
    /// neither line, and Lease shows Line1.
    /// </summary>
    void FriendDrawingButton()
    {
        if (!isCanExecuteClickEvent) return;
        friendBiologyPanelUI.FriendDrawingButton.transform.GetChild(0).gameObject.SetActive(false);
        friendBiologyPanelUI.FriendDrawingButton.transform.GetChild(1).gameObject.SetActive(true);
        friendBiologyPanelUI.FightingButton.transform.GetChild(0).gameObject.SetActive(true);
        friendBiologyPanelUI.FightingButton.transform.GetChild(1).gameObject.SetActive(false);
        friendBiologyPanelUI.LeaveButton.transform.GetChild(0).gameObject.SetActive(true);
        friendBiologyPanelUI.LeaveButton.transform.GetChild(1).gameObject.SetActive(false);
        friendBiologyPanelUI.Line1.SetActive(false);
        friendBiologyPanelUI.Line2.SetActive(true);
        friendBiologyPanelUI.DrawingScrollViewGo.SetActive(true);
        friendBiologyPanelUI.FightingScrollViewGo.SetActive(false);
        friendBiologyPanelUI.LeaseScrollViewGo.SetActive(false);
        friendBiologyPanelUI.TypeHint.text = MyDictionary.dicLanguageTable["FB_TypeHint_1"][MyData.LanguageID];
        // Recorded so a detail popup opened afterwards lays itself out for this tab.
        scrollviewType = 0;
        isCanExecuteClickEvent = false;
    }

    /// <summary>
    /// Selects the Fighting tab: no divider lines, only the Fighting list, and scrollviewType 1.
    /// </summary>
    void FightingButton()
    {
        if (!isCanExecuteClickEvent) return;
        friendBiologyPanelUI.FriendDrawingButton.transform.GetChild(0).gameObject.SetActive(true);
        friendBiologyPanelUI.FriendDrawingButton.transform.GetChild(1).gameObject.SetActive(false);
        friendBiologyPanelUI.FightingButton.transform.GetChild(0).gameObject.SetActive(false);
        friendBiologyPanelUI.FightingButton.transform.GetChild(1).gameObject.SetActive(true);
        friendBiologyPanelUI.LeaveButton.transform.GetChild(0).gameObject.SetActive(true);
        friendBiologyPanelUI.LeaveButton.transform.GetChild(1).gameObject.SetActive(false);
        friendBiologyPanelUI.Line1.SetActive(false);
        friendBiologyPanelUI.Line2.SetActive(false);
        friendBiologyPanelUI.DrawingScrollViewGo.SetActive(false);
        friendBiologyPanelUI.FightingScrollViewGo.SetActive(true);
        friendBiologyPanelUI.LeaseScrollViewGo.SetActive(false);
        friendBiologyPanelUI.TypeHint.text = MyDictionary.dicLanguageTable["FB_TypeHint_2"][MyData.LanguageID];
        scrollviewType = 1;
        isCanExecuteClickEvent = false;
    }

    /// <summary>
    /// Selects the Lease tab: Line1 only, the Lease list, and scrollviewType 2.
    /// </summary>
    void LeaveButton()
    {
        if (!isCanExecuteClickEvent) return;
        friendBiologyPanelUI.FriendDrawingButton.transform.GetChild(0).gameObject.SetActive(true);
        friendBiologyPanelUI.FriendDrawingButton.transform.GetChild(1).gameObject.SetActive(false);
        friendBiologyPanelUI.FightingButton.transform.GetChild(0).gameObject.SetActive(true);
        friendBiologyPanelUI.FightingButton.transform.GetChild(1).gameObject.SetActive(false);
        friendBiologyPanelUI.LeaveButton.transform.GetChild(0).gameObject.SetActive(false);
        friendBiologyPanelUI.LeaveButton.transform.GetChild(1).gameObject.SetActive(true);
        friendBiologyPanelUI.Line1.SetActive(true);
        friendBiologyPanelUI.Line2.SetActive(false);
        friendBiologyPanelUI.DrawingScrollViewGo.SetActive(false);
        friendBiologyPanelUI.FightingScrollViewGo.SetActive(false);
        friendBiologyPanelUI.LeaseScrollViewGo.SetActive(true);
        friendBiologyPanelUI.TypeHint.text = MyDictionary.dicLanguageTable["FB_TypeHint_3"][MyData.LanguageID];
        scrollviewType = 2;
        isCanExecuteClickEvent = false;
    }

    /// <summary>
    /// Freezes the lists so they do not scroll under the open menu; CloseChooseSortType and
    /// SortType reopen them.
    /// </summary>
    void OpenChooseSortType()
    {
        if (!isCanExecuteClickEvent) return;
        friendBiologyPanelUI.SortTypeButtons.SetActive(true);
        CloseDrag();
        isCanExecuteClickEvent = false;
    }

    void CloseChooseSortType()
    {
        if (!isCanExecuteClickEvent) return;
        friendBiologyPanelUI.SortTypeButtons.SetActive(false);
        OpenDrag();
        isCanExecuteClickEvent = false;
    }

    void SortType(Button Btn)
    {
        if (!isCanExecuteClickEvent) return;
        // The option's position under Buttons becomes the code, so the third child gives sortType
        // 2.
        sortType = Btn.transform.GetSiblingIndex();
        // This closes the menu and calls OpenDrag, so the lists can drag again after a sort is
        // picked.
        friendBiologyPanelUI.SortTypeButtons.SetActive(false);
        OpenDrag();
        isCanExecuteClickEvent = false;
    }

    /// <summary>
    /// Takes the popup from the pool, parented to this panel, and attaches a new controller. That
    /// controller's Awake reads scrollviewType and freezes the lists.
    /// </summary>
    void ItemButton(Button Btn)
    {
        if (!isCanExecuteClickEvent) return;
        GameObject obj = MyPoolManager.instance.GetGameObj("FriendBiologyInforPanel", transform);
        obj.name = "FriendBiologyInforPanel";
        FriendBiologyInforPanelCont cont = obj.AddComponent<FriendBiologyInforPanelCont>();
        isCanExecuteClickEvent = false;
    }

    /// <summary>
    /// Clears is_Drag on all three lists at once, whichever tab is visible. OpenDrag sets them all
    /// back.
    /// </summary>
    public void CloseDrag()
    {
        friendBiologyPanelUI.DrawingScrollView.is_Drag = false;
        friendBiologyPanelUI.FightingScrollView.is_Drag = false;
        friendBiologyPanelUI.LeaseScrollView.is_Drag = false;
    }

    public void OpenDrag()
    {
        friendBiologyPanelUI.DrawingScrollView.is_Drag = true;
        friendBiologyPanelUI.FightingScrollView.is_Drag = true;
        friendBiologyPanelUI.LeaseScrollView.is_Drag = true;
    }

    /// <summary>
    /// Arms the gate and the up-animation flag for this press. Presses made with more than one
    /// touch are ignored.
    /// </summary>
    void ButtonDownEvent(GameObject go)
    {
        if (Input.touchCount > 1) return;
        currentDownGo = go;
        if (!go.name.Equals("GrayBackground"))
        {
            MusicController.instance.PlayPointMusic(20001);
        }
        ButtonDownAnim(go);
        isCanExecuteClickEvent = true;
        isCanPlayUpAnim = true;
    }

    void ButtonUpEvent(GameObject go)
    {
        if (isCanPlayUpAnim)
        {
            ButtonUpAnim(currentDownGo);
            isCanPlayUpAnim = false;
        }
    }

    /// <summary>
    /// Only the first exit after a press disarms the click. Once the up animation has played,
    /// isCanPlayUpAnim is false and this does nothing.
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
    /// The delegates are assigned, not added, so wiring a button again replaces its handlers.
    /// </summary>
    void AddDownUpAndExitEvent(Button button)
    {
        EventTriggerListener.Get(button.gameObject).onDown = ButtonDownEvent;
        EventTriggerListener.Get(button.gameObject).onUp = ButtonUpEvent;
        EventTriggerListener.Get(button.gameObject).onExit = ButtonExitEvent;
    }

    /// <summary>
    /// Buttons without an Animation component are skipped without error.
    /// </summary>
    void ButtonDownAnim(GameObject go)
    {
        if (go.name.Equals("GrayBackground")) return;
        Animation a = go.transform.GetComponent<Animation>();
        if (a != null)
        {
            a.Play("ButtonOnclickDown");
        }
    }

    /// <summary>
    /// The null check covers Update reaching this method before any press.
    /// </summary>
    void ButtonUpAnim(GameObject go)
    {
        if (go == null) return;
        if (go.name.Equals("GrayBackground")) return;
        Animation a = go.transform.GetComponent<Animation>();
        if (a != null)
        {
            a.Play("ButtonOnclickUp");
        }
    }

    public void Failure()
    {
    }

    public void FiniSh(BaseUI ui)
    {
    }
}
