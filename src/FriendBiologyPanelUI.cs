/*
 * Resolves every object the friend list panel needs by fixed names and slash-separated paths below
 * its root. These are the tabs, the three scroll views with their MyScrollViewNew components and
 * content containers, the sort popup, and the title and hint texts. FriendBiologyPanelMgr builds
 * this once in OnInit and reads the fields from then on.
 */
using UnityEngine;
using UnityEngine.UI;

public class FriendBiologyPanelUI
{

    public Transform FriendBiologyPanel;
    public Transform FriendBiology;
    public Animation FriendBiologyAnim;
    public Button CloseButton_Big;
    public Button CloseButton_Small;

    /// <summary>
    /// Divider lines the manager switches on and off per tab.
    /// </summary>
    public GameObject Line1;
    public GameObject Line2;

    public Button FriendDrawingButton;
    public Button FightingButton;
    public Button LeaveButton;

    public GameObject DrawingScrollViewGo;
    public GameObject FightingScrollViewGo;
    public GameObject LeaseScrollViewGo;

    public MyScrollViewNew DrawingScrollView;
    public MyScrollViewNew FightingScrollView;
    public MyScrollViewNew LeaseScrollView;

    public Transform DrawingContent;
    public Transform FightingContent;
    public Transform LeaseContent;

    public Button ChooseSortTypeButton;

    public GameObject SortTypeButtons;
    /// <summary>
    /// Container whose children are the sort options. The manager uses each child's sibling index
    /// as the sort code.
    /// </summary>
    public Transform Buttons;
    public Button CloseChooseSortTypeButton_Big;
    public Button CloseChooseSortTypeButton_Small;

    public Text FB_FriendBiologyTitle;
    public Text TypeHint;

    /// <summary>
    /// The constructor throws if any named child is missing, because Find returns null and the next
    /// call is made on that null.
    /// </summary>
    public FriendBiologyPanelUI(Transform trans)
    {

        FriendBiologyPanel = trans;
        FriendBiology = FriendBiologyPanel.Find("FriendBiology");
        FriendBiologyAnim = FriendBiology.GetComponent<Animation>();
        CloseButton_Big = FriendBiologyPanel.Find("GrayBackground").GetComponent<Button>();
        CloseButton_Small = FriendBiology.Find("CloseButton").GetComponent<Button>();
        Line1 = FriendBiology.Find("Background/Line1").gameObject;
        Line2 = FriendBiology.Find("Background/Line2").gameObject;
        FriendDrawingButton = FriendBiology.Find("PanelTypeButtons/FriendDrawingButton").GetComponent<Button>();
        FightingButton = FriendBiology.Find("PanelTypeButtons/FightingButton").GetComponent<Button>();
        LeaveButton = FriendBiology.Find("PanelTypeButtons/LeaveButton").GetComponent<Button>();

        DrawingScrollViewGo = FriendBiology.Find("DrawingScrollView").gameObject;
        FightingScrollViewGo = FriendBiology.Find("FightingScrollView").gameObject;
        LeaseScrollViewGo = FriendBiology.Find("LeaseScrollView").gameObject;
        DrawingScrollView = DrawingScrollViewGo.transform.GetComponent<MyScrollViewNew>();
        FightingScrollView = FightingScrollViewGo.transform.GetComponent<MyScrollViewNew>();
        LeaseScrollView = LeaseScrollViewGo.transform.GetComponent<MyScrollViewNew>();
        // Items are taken from these content containers, under each list's Viewport child.
        DrawingContent = DrawingScrollViewGo.transform.Find("Viewport/DrawingContent");
        FightingContent = FightingScrollViewGo.transform.Find("Viewport/FightingContent");
        LeaseContent = LeaseScrollViewGo.transform.Find("Viewport/LeaseContent");

        ChooseSortTypeButton = FriendBiology.Find("ChooseSortTypeButton").GetComponent<Button>();

        SortTypeButtons = FriendBiology.Find("SortTypeButtons").gameObject;
        Buttons = SortTypeButtons.transform.Find("Buttons");
        CloseChooseSortTypeButton_Big = FriendBiology.Find("SortTypeButtons/CloseChooseSortTypeButton").GetComponent<Button>();
        // This "ChooseSortTypeButton" lies inside SortTypeButtons. It is a different object from
        // the outer ChooseSortTypeButton that opens the popup, and it closes the popup instead.
        CloseChooseSortTypeButton_Small = FriendBiology.Find("SortTypeButtons/ChooseSortTypeButton").GetComponent<Button>();

        FB_FriendBiologyTitle = FriendBiology.Find("FB_FriendBiologyTitle").GetComponent<Text>();
        TypeHint = FriendBiology.Find("TypeHint").GetComponent<Text>();

    }
}
