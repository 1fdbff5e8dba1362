/*
 * Caches the widgets of the story task's choose-creature panel and of each creature row. Each
 * constructor resolves fixed child paths with Transform.Find and GetComponent once, so callers
 * afterwards read fields instead of searching the hierarchy. The paths must match the prefab
 * exactly. Unity's Find returns null for a missing child, and the chained GetComponent then
 * throws, so a renamed or moved child breaks construction. Lookups run parent first:
 * ChooseBiology, SortTypeButtons and NoneBiologyHint must be assigned before anything found
 * beneath them.
 */
using UnityEngine;
using UnityEngine.UI;

// The story task's choose-creature panel and its rows, laid out as BioWorkChoBio2018UI /
// BioWorkChoBioItem2018UI, with the hand-in button and the gold/exp totals.

public class BioIndentChoBio2018UI
{
    public Button CloseButton_Big;
    public Transform ChooseBiology;
    public Animation ChooseBiologyAnim;
    public MyScrollViewNew BiologyItemScrollView;
    public Transform BiologyItemContent;
    public Button CloseButton_Small;
    public Button CommitTaskBtn;
    public Button ChooseSortTypeButton;
    public Text SortTypeText_1;
    public Text BiologyNumber;
    public Text GoldNumber;
    public Text ExpNumber;
    public Transform SortTypeButtons;
    public Button CloseSortTypeButton_Big;
    public Button CloseSortTypeButton_Small;
    public Text SortTypeText_2;
    public Transform Buttons;
    public Transform SortTypeButtonsMask;
    public GameObject NoneBiologyHint;
    public Button GoMakeBiologyButton;

    /// <summary>
    /// trans is the panel root. Every path below is relative to it or to ChooseBiology.
    /// </summary>
    public BioIndentChoBio2018UI(Transform trans)
    {
        // The gray background is taken as a Button, so it is the second close control beside
        // CloseButton_Small.
        CloseButton_Big = trans.Find("GrayBackground").GetComponent<Button>();
        ChooseBiology = trans.Find("ChooseBiology");
        // The Animation sits on the same object as ChooseBiology, not on a child.
        ChooseBiologyAnim = ChooseBiology.GetComponent<Animation>();
        BiologyItemScrollView = ChooseBiology.Find("BiologyItemScrollView").GetComponent<MyScrollViewNew>();
        // The content transform lies under the scroll view's viewport, apart from the
        // MyScrollViewNew component on the scroll view's root.
        BiologyItemContent = ChooseBiology.Find("BiologyItemScrollView/Viewport/BiologyItemContent");
        CloseButton_Small = ChooseBiology.Find("CloseButton").GetComponent<Button>();
        CommitTaskBtn = ChooseBiology.Find("CommitTaskBtn").GetComponent<Button>();
        ChooseSortTypeButton = ChooseBiology.Find("ChooseSortTypeButton").GetComponent<Button>();
        // The sort label exists twice, here on the closed button and again as SortTypeText_2 under
        // SortTypeButtons. Both fields have to be written to keep them matching.
        SortTypeText_1 = ChooseBiology.Find("ChooseSortTypeButton/SortTypeText").GetComponent<Text>();
        BiologyNumber = ChooseBiology.Find("AllText/BiologyNumber").GetComponent<Text>();
        GoldNumber = ChooseBiology.Find("AllText/GoldNumber").GetComponent<Text>();
        ExpNumber = ChooseBiology.Find("AllText/ExpNumber").GetComponent<Text>();

        SortTypeButtons = ChooseBiology.Find("SortTypeButtons");
        CloseSortTypeButton_Big = SortTypeButtons.Find("CloseChooseSortTypeButton").GetComponent<Button>();
        // The ChooseSortTypeText object is taken as a Button, so pressing the list's header label
        // is the small close control for the sort list.
        CloseSortTypeButton_Small = SortTypeButtons.Find("ChooseSortTypeText").GetComponent<Button>();
        SortTypeText_2 = SortTypeButtons.Find("ChooseSortTypeText/SortTypeText").GetComponent<Text>();
        Buttons = SortTypeButtons.Find("Buttons");
        SortTypeButtonsMask = SortTypeButtons.Find("SortTypeButtonsMask");

        // The hint is kept as a GameObject, and its go-make button is found through its transform.
        NoneBiologyHint = ChooseBiology.Find("NoneBiologyHint").gameObject;
        GoMakeBiologyButton = NoneBiologyHint.transform.Find("GoMakeBiologyButton").GetComponent<Button>();
    }
}

/// <summary>
/// The widgets of one creature row in the choose-creature list.
/// </summary>
public class BioIndentChoBioItem2018UI
{
    public Transform BiologyItem;
    public Button BiologyItemButton;
    public Transform RestBackground;
    public Transform RestoreBackground;
    public Transform ChooseImage;
    public Image RankingBackground;
    public Button AccelerateButton;
    public Text[] DiamondNumber;
    public Transform Humanoid_Point;
    public Transform FourFoot_Point;
    public Text BiologyName;
    public Text GoldNumber;
    public Text ExpNumber;
    public Transform BiologyAttribute;
    public Text[] BiologyAttributeText;
    public Text RankingNumber;
    public Text RestoringSurTime;
    public Transform Restoring;
    public GameObject SkillGo;
    public Button Button_Skill;
    public Image SkillBg;
    public Image SkillPic;

    public BioIndentChoBioItem2018UI(Transform trans)
    {
        // trans is a wrapper whose first child is the row itself. A wrapper with no children makes
        // GetChild throw.
        BiologyItem = trans.GetChild(0);
        BiologyItemButton = BiologyItem.GetComponent<Button>();
        RestBackground = BiologyItem.Find("RestBackground");
        RestoreBackground = BiologyItem.Find("RestoreBackground");
        ChooseImage = BiologyItem.Find("ChooseImage");
        // The ranking background is kept as an Image rather than a Transform.
        RankingBackground = BiologyItem.Find("RankingBackground").GetComponent<Image>();
        AccelerateButton = BiologyItem.Find("AccelerateButton").GetComponent<Button>();
        // Unselected and selected looks each show the diamond cost in their first child.
        DiamondNumber = new Text[2];
        // AccelerateButton needs at least two children, each with a Text on its own first child.
        // Any further children are ignored.
        for (int i = 0; i < 2; i++)
            DiamondNumber[i] = AccelerateButton.transform.GetChild(i).GetChild(0).GetComponent<Text>();
        // There are two anchor points, named after the Humanoid and FourFoot values of
        // myBiologyHomeBioBoneType.
        Humanoid_Point = BiologyItem.Find("BiologyPoint/Humanoid_Point");
        FourFoot_Point = BiologyItem.Find("BiologyPoint/FourFoot_Point");

        // allText is only a local shortcut for the lookups below and is not stored.
        Transform allText = BiologyItem.Find("AllText");
        BiologyName = allText.Find("BiologyName").GetComponent<Text>();
        GoldNumber = allText.Find("GoldNumber").GetComponent<Text>();
        ExpNumber = allText.Find("ExpNumber").GetComponent<Text>();
        // One text per creature attribute, in MyData.biologyAttNameLanguageID order.
        BiologyAttribute = allText.Find("BiologyAttribute");
        // The count is fixed at six, so BiologyAttribute needs at least six children in display
        // order. Child i becomes BiologyAttributeText[i].
        BiologyAttributeText = new Text[6];
        for (int i = 0; i < 6; i++)
            BiologyAttributeText[i] = BiologyAttribute.GetChild(i).GetComponent<Text>();
        RankingNumber = allText.Find("RankingNumber").GetComponent<Text>();
        // The remaining-time text and the Restoring transform are separate children of AllText.
        RestoringSurTime = allText.Find("RestoringSurTime").GetComponent<Text>();
        Restoring = allText.Find("Restoring");

        // The Skill object supplies both the Button and the background Image from one GameObject.
        // Only SkillPic is a child.
        SkillGo = BiologyItem.Find("Skill").gameObject;
        Button_Skill = SkillGo.GetComponent<Button>();
        SkillBg = SkillGo.GetComponent<Image>();
        SkillPic = SkillGo.transform.Find("SkillPic").GetComponent<Image>();
    }
}
