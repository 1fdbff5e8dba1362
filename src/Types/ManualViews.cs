/*
 * Caches the Unity UI objects of the creature manual so other code can use them without looking
 * them up again. Each of the three classes takes a root Transform and resolves fixed child paths
 * into public fields in its constructor: the manual panel with its sort dropdown and upper-limit
 * popup, one list row, and the creature detail popup. The classes share no state. Most lookups
 * chain Find into GetComponent or into another Find, so a renamed or moved node throws a
 * NullReferenceException at construction.
 */
using UnityEngine;
using UnityEngine.UI;

// Creature manual panel, its rows, and the creature detail popup (laid out as BioHomeBioInformationUI).

public class BiologyManual2018UI
{
    public Button CloseButton;
    public MyScrollViewNew BiologyItemScrollView;
    public Transform BiologyItemContent;
    public Text BiologyNumber;
    public Button AddNumLimitButton;
    public Transform NoneBioText;
    public Button GoDIYButton;
    public Button GoMakeButton;
    public Button ChooseSortTypeButton;
    public Text SortTypeText_1;
    public Transform SortTypeButtons;
    public Button CloseSortTypeButton_Big;
    public Button CloseSortTypeButton_Small;
    public Text SortTypeText_2;
    public Transform Buttons;
    public Transform SortTypeButtonsMask;
    public Transform AddBiologyUpperLimit;
    public Animation AddUpperLimitAnim;
    public Button AddBigCloseButton;
    public Button AddCloseButton;
    public Button DiamondAddButton;
    public Text LastUpperLimit;
    public Text NextUpperLimit;

    public BiologyManual2018UI(Transform trans)
    {
        // The manual body and the upper-limit popup (AddBiologyUpperLimit) are separate children
        // of trans, so the popup is not nested inside the manual and can be shown on its own.
        Transform manual = trans.Find("BiologyManual");
        CloseButton = manual.Find("CloseButton").GetComponent<Button>();
        BiologyItemScrollView = manual.Find("BiologyItemScrollView").GetComponent<MyScrollViewNew>();
        // This is reached through the full Viewport path, so adding or renaming a level between
        // the scroll view and its content breaks the lookup.
        BiologyItemContent = manual.Find("BiologyItemScrollView/Viewport/BiologyItemContent");
        BiologyNumber = manual.Find("AllText/BiologyNumber").GetComponent<Text>();
        AddNumLimitButton = manual.Find("AddNumLimitButton").GetComponent<Button>();
        NoneBioText = manual.Find("NoneBioText");
        GoDIYButton = NoneBioText.Find("GoDIYButton").GetComponent<Button>();
        GoMakeButton = NoneBioText.Find("GoMakeButton").GetComponent<Button>();
        ChooseSortTypeButton = manual.Find("ChooseSortTypeButton").GetComponent<Button>();
        // The sort label appears twice: here on the open button, and again as SortTypeText_2 in
        // the dropdown header. Code that changes the sort type has to set both.
        SortTypeText_1 = manual.Find("ChooseSortTypeButton/SortTypeText").GetComponent<Text>();

        SortTypeButtons = manual.Find("SortTypeButtons");
        CloseSortTypeButton_Big = SortTypeButtons.Find("CloseChooseSortTypeButton").GetComponent<Button>();
        // The small close control is the header text node itself, which carries a Button; it is
        // not a separate close icon.
        CloseSortTypeButton_Small = SortTypeButtons.Find("ChooseSortTypeText").GetComponent<Button>();
        SortTypeText_2 = SortTypeButtons.Find("ChooseSortTypeText/SortTypeText").GetComponent<Text>();
        Buttons = SortTypeButtons.Find("Buttons");
        // This is kept as a bare Transform, so a missing node only leaves the field null, and
        // nothing fails until the field is used.
        SortTypeButtonsMask = SortTypeButtons.Find("SortTypeButtonsMask");

        AddBiologyUpperLimit = trans.Find("AddBiologyUpperLimit");
        AddBigCloseButton = AddBiologyUpperLimit.Find("BigCloseButton").GetComponent<Button>();
        Transform addPanel = AddBiologyUpperLimit.Find("AddUpperLimit");
        // The popup's Animation lives on the inner AddUpperLimit panel, not on
        // AddBiologyUpperLimit, so BigCloseButton sits outside the animated subtree.
        AddUpperLimitAnim = addPanel.GetComponent<Animation>();
        AddCloseButton = addPanel.Find("CloseButton").GetComponent<Button>();
        DiamondAddButton = addPanel.Find("DiamondAddButton").GetComponent<Button>();
        LastUpperLimit = addPanel.Find("LastUpperLimit").GetComponent<Text>();
        NextUpperLimit = addPanel.Find("NextUpperLimit").GetComponent<Text>();
    }
}

public class BioManualItem2018UI
{
    public Button BioManualItemButton;
    public Button DestroyButton;
    public Text[] BiologyAttributeText;

    // The item button sits one level below the row, the destroy button two.
    public BioManualItem2018UI(Transform trans)
    {
        BioManualItemButton = trans.Find("BioManualItemButton").GetComponent<Button>();
        DestroyButton = trans.Find("Buttons/DestroyButton").GetComponent<Button>();
        // One text per creature attribute, in MyData.biologyAttNameLanguageID order.
        Transform attribute = BioManualItemButton.transform.Find("BiologyAttribute");
        // Children are read by index, so the first six children of BiologyAttribute must each
        // carry a Text. Fewer than six children make GetChild throw, and any extra children are
        // ignored.
        BiologyAttributeText = new Text[6];
        for (int i = 0; i < 6; i++)
            BiologyAttributeText[i] = attribute.GetChild(i).GetComponent<Text>();
    }
}

public class BioManualBioInfor2018UI
{
    public Animation UIOpenAnim;
    public Button CloseBtn_Big;
    public Button CloseBtn_Small;
    public Image BiologyBackground;
    public Button ProductValueButton;
    public Button GameValueButton;
    public Button ShareButton;
    public Button DestroyButton;
    public Image DestroyBg;
    public Image DestroyImage;
    public Text[] AttributeNumber;
    public Text[] AttributeName;
    public Text ProductTimeNumber;
    public Text CollectIntervalNumber;
    public Text BiologyName;
    public Transform Humanoid_Point;
    public Transform FourFoot_Point;

    public BioManualBioInfor2018UI(Transform trans)
    {
        // GrayBackground sits beside BiologyInformation under trans and serves as a second close
        // button.
        CloseBtn_Big = trans.Find("GrayBackground").GetComponent<Button>();
        Transform infor = trans.Find("BiologyInformation");
        UIOpenAnim = infor.GetComponent<Animation>();
        CloseBtn_Small = infor.Find("CloseButton").GetComponent<Button>();
        BiologyBackground = infor.Find("BiologyBackground").GetComponent<Image>();
        ProductValueButton = infor.Find("ProductValueButton").GetComponent<Button>();
        GameValueButton = infor.Find("GameValueButton").GetComponent<Button>();
        ShareButton = infor.Find("ShareButton").GetComponent<Button>();
        DestroyButton = infor.Find("DestroyButton").GetComponent<Button>();
        DestroyBg = infor.Find("DestroyButton/Background").GetComponent<Image>();
        DestroyImage = infor.Find("DestroyButton/DestroyImage").GetComponent<Image>();

        Transform productValue = infor.Find("AllText/ProductValue");
        Transform numberParent = productValue.Find("AttributeNumber");
        Transform nameParent = productValue.Find("AttributeName");
        // AttributeNumber and AttributeName are parallel arrays: index i of each comes from child
        // i of its own parent. Both parents therefore need their six children in the same order
        // for each value to line up with its name.
        AttributeNumber = new Text[6];
        AttributeName = new Text[6];
        for (int i = 0; i < 6; i++)
        {
            AttributeNumber[i] = numberParent.GetChild(i).GetComponent<Text>();
            AttributeName[i] = nameParent.GetChild(i).GetComponent<Text>();
        }
        ProductTimeNumber = productValue.Find("ProductTimeNumber").GetComponent<Text>();
        CollectIntervalNumber = productValue.Find("CollectIntervalNumber").GetComponent<Text>();
        BiologyName = infor.Find("AllText/BiologyName").GetComponent<Text>();

        Humanoid_Point = infor.Find("BiologyPoint/Humanoid_Point");
        FourFoot_Point = infor.Find("BiologyPoint/FourFoot_Point");
    }
}
