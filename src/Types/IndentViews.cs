/*
 * Caches the widgets of the order panel and of its repeated parts: NPC rows, creature-demand items
 * and material-cost entries. The panel has material and creature order tabs, each with its own red
 * hint and NPC list. It also has a wait area with a timer and a diamond button, and a reward area.
 * The reward area holds gold, experience, a material cost grid or a creature demand list, and one
 * commit button. As in the choose-creature views, each constructor resolves fixed child paths
 * once. A renamed or missing child makes the chained GetComponent throw during construction.
 */
using UnityEngine;
using UnityEngine.UI;

// Views of the order (indent) panel, its NPC rows, demand items and material costs.

public class IndentTask2018UI
{
    public Button CloseButton_Big;
    public Transform IndentTask;
    public Button CloseButton_Small;
    public Button MaterialIndentBtn;
    public Transform MatInBtnRedHintTrans;
    public Button BiologyIndentBtn;
    public Transform BioInBtnRedHintTrans;
    public Transform MaterialIndentNpcContent;
    public Transform BiologyIndentNpcContent;
    public Text NpcName;
    public Button RefreshBtn;
    public Transform WaitContent;
    public Text TimeText;
    public Button ImmediatelyBtn;
    public Text[] DiamondNum;
    public Transform IndentTaskReward;
    public Transform GoldTrans;
    public Image GoldImage;
    public Button GoldImageButton;
    public Text GoldNumber;
    public Transform ExpTrans;
    public Button ExpImageButton;
    public Text ExpNumber;
    public Transform BiologyIndentGoldAndExpHint;
    public Transform Point_1;
    public Transform Point_2;
    public Transform MaterialIndentContent;
    public MyScrollViewNew ExpendGridScroll;
    public Transform ExpendImageContent;
    public Transform ExpendTextContent;
    public Transform BiologyIndentContent;
    public Transform BiologyDemandContent;
    public Text BioNumberDemand;
    public Button CommitTaskBtn;
    public Button ChooseBiologyBtn;

    /// <summary>
    /// trans is the panel root. IndentTask, WaitContent, IndentTaskReward, MaterialIndentContent
    /// and BiologyIndentContent are each found before their own children.
    /// </summary>
    public IndentTask2018UI(Transform trans)
    {
        CloseButton_Big = trans.Find("GrayBackground").GetComponent<Button>();
        IndentTask = trans.Find("IndentTask");
        CloseButton_Small = IndentTask.Find("CloseButton").GetComponent<Button>();
        MaterialIndentBtn = IndentTask.Find("MaterialIndent").GetComponent<Button>();
        // Each red hint is found under its tab button's transform, not under IndentTask.
        MatInBtnRedHintTrans = MaterialIndentBtn.transform.Find("RedHint");
        BiologyIndentBtn = IndentTask.Find("BiologyIndent").GetComponent<Button>();
        BioInBtnRedHintTrans = BiologyIndentBtn.transform.Find("RedHint");
        // The two order kinds keep separate NPC list contents, so rows are parented per tab.
        MaterialIndentNpcContent = IndentTask.Find("MaterialIndentNpcScrollView/Viewport/MaterialIndentNpcContent");
        BiologyIndentNpcContent = IndentTask.Find("BiologyIndentNpcScrollView/Viewport/BiologyIndentNpcContent");
        NpcName = IndentTask.Find("NpcName").GetComponent<Text>();

        // The wait area is a sibling of IndentTaskReward under IndentTask.
        WaitContent = IndentTask.Find("WaitContent");
        TimeText = WaitContent.Find("TimeText").GetComponent<Text>();
        ImmediatelyBtn = WaitContent.Find("ImmediatelyBtn").GetComponent<Button>();
        // The button's unselected and selected looks each carry the diamond cost.
        DiamondNum = new Text[2];
        for (int i = 0; i < 2; i++)
            DiamondNum[i] = ImmediatelyBtn.transform.GetChild(i).Find("DiamondNum").GetComponent<Text>();

        IndentTaskReward = IndentTask.Find("IndentTaskReward");
        // Refresh discards the order that shows, so it stands with the order, not with the wait.
        RefreshBtn = IndentTaskReward.Find("RefreshBtn").GetComponent<Button>();
        GoldTrans = IndentTaskReward.Find("Gold");
        GoldImage = GoldTrans.Find("GoldImage").GetComponent<Image>();
        // The gold button is on the same object as GoldImage. Experience keeps only its button,
        // with no Image field.
        GoldImageButton = GoldImage.GetComponent<Button>();
        GoldNumber = GoldTrans.Find("GoldNumber").GetComponent<Text>();
        ExpTrans = IndentTaskReward.Find("Exp");
        ExpImageButton = ExpTrans.Find("ExpImage").GetComponent<Button>();
        ExpNumber = ExpTrans.Find("ExpNumber").GetComponent<Text>();
        BiologyIndentGoldAndExpHint = IndentTaskReward.Find("BiologyIndentGoldAndExpHint");
        // Point_1 comes from the experience group and Point_2 from the gold group, the opposite of
        // the order the groups are declared in.
        Point_1 = ExpTrans.Find("Point");
        Point_2 = GoldTrans.Find("Point");

        MaterialIndentContent = IndentTaskReward.Find("MaterialIndentContent");
        ExpendGridScroll = MaterialIndentContent.Find("ExpendGridScroll").GetComponent<MyScrollViewNew>();
        // Images and number texts of the material grid live in two sibling contents under one
        // viewport. For that reason IndentMaterialCost2018UI takes one transform from each.
        ExpendImageContent = MaterialIndentContent.Find("ExpendGridScroll/Viewport/ExpendImageContent");
        ExpendTextContent = MaterialIndentContent.Find("ExpendGridScroll/Viewport/ExpendTextContent");
        BiologyIndentContent = IndentTaskReward.Find("BiologyIndentContent");
        BiologyDemandContent = BiologyIndentContent.Find("BiologyDemandContent");
        BioNumberDemand = BiologyIndentContent.Find("BioNumberDemand").GetComponent<Text>();
        // The commit button sits directly under IndentTaskReward and serves both order kinds.
        // ChooseBiologyBtn exists only inside the creature content.
        CommitTaskBtn = IndentTaskReward.Find("CommitTaskBtn").GetComponent<Button>();
        ChooseBiologyBtn = BiologyIndentContent.Find("ChooseBiologyBtn").GetComponent<Button>();
    }
}

public class IndentTaskNpcItemUI
{
    public Button NpcItemButton;
    public Transform NpcItem;
    /// <summary>
    /// The four state looks cover unselected and selected, each with a have or a none variant.
    /// </summary>
    public Transform UnselectedHave;
    public Transform UnselectedNone;
    public Transform SelectedHave;
    public Transform SelectedNone;
    public Image NPCFace;
    public Transform SurplusTimeTrans;
    public Text SurplusTime;
    public Transform YesImageTrans;

    // trans is the row itself: its Button and IndentTaskNpcItemCont2018 sit on the same object.
    public IndentTaskNpcItemUI(Transform trans)
    {
        NpcItemButton = trans.GetComponent<Button>();
        NpcItem = trans.Find("NpcItem");
        UnselectedHave = NpcItem.Find("UnselectedHave");
        UnselectedNone = NpcItem.Find("UnselectedNone");
        SelectedHave = NpcItem.Find("SelectedHave");
        SelectedNone = NpcItem.Find("SelectedNone");
        NPCFace = NpcItem.Find("NPCFace").GetComponent<Image>();
        // Both the timer container and its text are kept, the text found beneath the container.
        SurplusTimeTrans = NpcItem.Find("SurplusTime");
        SurplusTime = SurplusTimeTrans.Find("SurplusTimeText").GetComponent<Text>();
        YesImageTrans = NpcItem.Find("YesImage");
    }
}

/// <summary>
/// The widgets of one creature demand entry.
/// </summary>
public class IndentBiologyDemandItemUI
{
    public Transform ItemBg;
    public Image DrawingImage;
    public Image BoneImage;
    public Text IndentDemandContentText;
    public Text IndentDemandNum;

    public IndentBiologyDemandItemUI(Transform trans)
    {
        // Every part is a direct child of trans.
        ItemBg = trans.Find("ItemBg");
        DrawingImage = trans.Find("DrawingImage").GetComponent<Image>();
        BoneImage = trans.Find("BoneImage").GetComponent<Image>();
        IndentDemandContentText = trans.Find("IndentDemandContentText").GetComponent<Text>();
        IndentDemandNum = trans.Find("IndentDemandNum").GetComponent<Text>();
    }
}

// As DIYMaterialCost2018UI. The material button sits two levels below the image item, which
// carries the IndentMaterialCost2018 that its presses look up.
public class IndentMaterialCost2018UI
{
    public Image MaterialImage;
    public Button MaterialButton;
    public Transform Line;
    public Text MaterialNumber;

    /// <summary>
    /// imageItem and numItem are separate objects, one from each grid content. Only MaterialNumber
    /// comes from numItem.
    /// </summary>
    public IndentMaterialCost2018UI(Transform imageItem, Transform numItem)
    {
        MaterialImage = imageItem.Find("MaterialBg/MaterialImage").GetComponent<Image>();
        // The material button sits on the same object as MaterialImage.
        MaterialButton = MaterialImage.GetComponent<Button>();
        Line = imageItem.Find("Line");
        MaterialNumber = numItem.Find("MaterialNumber").GetComponent<Text>();
    }
}
