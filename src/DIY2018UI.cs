/*
 * Wraps the DIY screen's prefab hierarchy in plain classes whose public fields hold the buttons,
 * texts, animations and transforms other code drives. Each constructor finds children by exact
 * name or slash path, caches the components and, in two of the classes, then calls LanguageInit to
 * write localized labels. DIY2018UI covers the skeleton choice dialogs, the manual counter, the
 * design manual, the drawing information holder and the repeat name prompt.
 * DrawingInformation2018UI caches two same-shaped info panels, top and bottom, and
 * DIYDrawingItem2018UI and DIYMaterialCost2018UI cache one grid item or one material cost pair.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class DIY2018UI
{
    /// <summary>
    /// Root passed to the constructor; every other field in this class is found under it.
    /// </summary>
    public Transform  DIYPrefab2018;
    public Transform ChooseSkeleton;//选择骨骼图纸    
    public Button CloseChoSke_Big;
    public Button CloseChoSke_Small;
    public Animation ChooseSkeletonAnim;
    public Button FourFootButton;
    public Transform FourFootButtonGrayTrans;
    public Button HumanoidButton;
    public Transform HumanoidButtonGrayTrans;
    public Transform ChooseSkeletonAllText;
    public Text ProBio_ProLineOpenLevelHint_FourFoot;
    public Text ProBio_ProLineOpenLevelHint_Humanoid;
    public Transform CanNotChooseSkeleton;//不能选择骨骼
    public Button CloseCanNotChoSke_Big;
    public Button CloseCanNotChoSke_Small;
    public Animation CanNotChooseSkeletonAnim;
    public Button GoDestoryBtn;
    public Button GoOpenBtn;
    public Button NotMakeBtn;
    public Transform CanNotChooseSkeletonAllText;
    public Transform  AllBackgrounds;
    public Transform  Manual;//卷轴
    public RectTransform ManualNumSlider;
    public Button ManualBtn;
    public Text ManualNumberText;
    public Transform DesignManual;//设计图纸
    public Animation DesignManualAnim;
    public Transform DesignManualBiologyShow;//展示图纸
    public MyScrollViewNew ExpendGridScroll;
    public Transform ExpendImageContent;
    public Transform ExpendTextContent;
    public Transform ChooseAttributeTypeBtns;
    public Button AttributeButton;
    public Button GameButton;
    public InputField BioNameInputField;
    public Button ChooseNameBtn;
    public Transform Humanoid_Point;
    public Transform FourFoot_Point;
    public Image WHFTImage;
    public Button SaveButton;
    public Transform DesignManualAllText;
    public Transform ChooseAttributeTypeBtnsText;
    public Text[] DesignManualAttributeNum;
    public Text ProductTimeNumber;
    public Text CollectIntervalNumber;
    public Transform DesignManualDrawingShow;//选择图纸
    public Diy_AttributeDropdown2018 ChooseAttribute;
    public Diy_StyleDropdown2018 ChooseStyle;
    public Diy_RareDropdown2018 ChooseRare;
    public MyScrollViewNew DrawingScroll;
    public Transform DrawingContent;
    public MyScrollViewNew DIYBonLocations;
    public Transform DIYBonLocationsContent;
    public Button[] DIYBonLocaButton;
    public Button CloseDesignManualBtn;
    public Transform DrawingInformation;//图纸提示信息
    public Transform RepeatNamePrompt;//重复命名提示
    public Button CloseRepeatName_Big;
    public Button CloseRepeatName_Small;
    public Text RepeatNamePrompt_Title;
    public Text RepeatNamePrompt_Hint;

    /// <summary>
    /// Lookups run top-down, and later ones start from transforms cached by earlier ones, so the
    /// hierarchy must match these names exactly. Transform.Find returns null for a missing name,
    /// and the chained GetComponent then throws a NullReferenceException, so a renamed child breaks
    /// construction. A missing component only leaves a null field that fails at its first use.
    /// </summary>
    public DIY2018UI(Transform trans)
    {
        this.DIYPrefab2018 = trans;

        ChooseSkeleton = DIYPrefab2018.Find("ChooseSkeleton");
        CloseChoSke_Big = ChooseSkeleton.Find("CloseChoSke_Big").GetComponent<Button>();
        // Inner panel of the dialog: the Big close button sits on the outer object, while the
        // Small close button, the Animation and the two skeleton buttons sit on this inner one.
        Transform _ChooseSkeleton = ChooseSkeleton.Find("_ChooseSkeleton");
        CloseChoSke_Small = _ChooseSkeleton.Find("CloseChoSke_Small").GetComponent<Button>();
        ChooseSkeletonAnim = _ChooseSkeleton.GetComponent<Animation>();
        FourFootButton = _ChooseSkeleton.Find("FourFootButton").GetComponent<Button>();
        // The GrayBackground child of each skeleton button is cached here but never toggled by
        // this class.
        FourFootButtonGrayTrans = FourFootButton.transform.Find("GrayBackground");
        HumanoidButton = _ChooseSkeleton.Find("HumanoidButton").GetComponent<Button>();
        HumanoidButtonGrayTrans = HumanoidButton.transform.Find("GrayBackground");
        ProBio_ProLineOpenLevelHint_FourFoot = FourFootButton.transform.Find("ProBio_ProLineOpenLevelHint_FourFoot").GetComponent<Text>();
        ProBio_ProLineOpenLevelHint_Humanoid = HumanoidButton.transform.Find("ProBio_ProLineOpenLevelHint_Humanoid").GetComponent<Text>();
        ChooseSkeletonAllText = _ChooseSkeleton.Find("AllText");
        CanNotChooseSkeleton = DIYPrefab2018.Find("CanNotChooseSkeleton");
        Transform _CanNotChooseSkeleton = CanNotChooseSkeleton.Find("_CanNotChooseSkeleton");
        CloseCanNotChoSke_Big = CanNotChooseSkeleton.Find("CloseCanNotChoSke_Big").GetComponent<Button>();
        CloseCanNotChoSke_Small = _CanNotChooseSkeleton.Find("CloseCanNotChoSke_Small").GetComponent<Button>();
        CanNotChooseSkeletonAnim = _CanNotChooseSkeleton.GetComponent<Animation>();
        GoDestoryBtn = _CanNotChooseSkeleton.Find("GoDestoryBtn").GetComponent<Button>();
        GoOpenBtn = _CanNotChooseSkeleton.Find("GoOpenBtn").GetComponent<Button>();
        NotMakeBtn = _CanNotChooseSkeleton.Find("NotMakeBtn").GetComponent<Button>();
        CanNotChooseSkeletonAllText = _CanNotChooseSkeleton.Find("AllText");

        AllBackgrounds = DIYPrefab2018.Find("AllBackgrounds");
        Manual = DIYPrefab2018.Find("Manual");
        // A slash path walks down two levels, so Slider must be a child of ManualNumSlider under
        // Manual.
        ManualNumSlider = Manual.Find("ManualNumSlider/Slider").GetComponent<RectTransform>();
        ManualBtn = Manual.Find("ManualBtn").GetComponent<Button>();
        ManualNumberText = Manual.Find("NumberText").GetComponent<Text>();

        DesignManual = DIYPrefab2018.Find("DesignManual");
        DesignManualAnim = DesignManual.GetComponent<Animation>();
        DesignManualBiologyShow = DesignManual.Find("DesignManualBiologyShow");
        ExpendGridScroll = DesignManualBiologyShow.Find("ExpendGridScroll").GetComponent<MyScrollViewNew>();
        // The image and text contents are separate children of the same viewport.
        ExpendImageContent = ExpendGridScroll.transform.Find("Viewport/ExpendImageContent");
        ExpendTextContent = ExpendGridScroll.transform.Find("Viewport/ExpendTextContent");
        ChooseAttributeTypeBtns = DesignManualBiologyShow.Find("ChooseAttributeTypeBtns");
        AttributeButton = ChooseAttributeTypeBtns.Find("AttributeButton").GetComponent<Button>();
        GameButton = ChooseAttributeTypeBtns.Find("GameButton").GetComponent<Button>();
        BioNameInputField = DesignManualBiologyShow.Find("ChangeName/BioNameInputField").GetComponent<InputField>();
        ChooseNameBtn = DesignManualBiologyShow.Find("ChangeName/ChooseNameBtn").GetComponent<Button>();
        Humanoid_Point = DesignManualBiologyShow.Find("BiologyPoint/Humanoid_Point");
        FourFoot_Point = DesignManualBiologyShow.Find("BiologyPoint/FourFoot_Point");
        WHFTImage = DesignManualBiologyShow.Find("WHFTImage").GetComponent<Image>();
        SaveButton = DesignManual.Find("SaveButton").GetComponent<Button>();
        DesignManualAllText = DesignManualBiologyShow.Find("AllText");
        ChooseAttributeTypeBtnsText = DesignManualAllText.Find("ChooseAttributeTypeBtnsText");
        Transform _DesignManualAttributeNum = DesignManualAllText.Find("AttributeShow/AttributeNum");
        // The array is fixed at six slots: AttributeNum needs at least six children, child i fills
        // slot i, extra children are ignored, and fewer make GetChild throw.
        DesignManualAttributeNum = new Text[6];
        for (int i = 0; i < 6; i++)
        {
            DesignManualAttributeNum[i] = _DesignManualAttributeNum.GetChild(i).GetComponent<Text>();
        }
        ProductTimeNumber = DesignManualAllText.Find("AttributeShow/ProductTimeNumber").GetComponent<Text>();
        CollectIntervalNumber = DesignManualAllText.Find("AttributeShow/CollectIntervalNumber").GetComponent<Text>();

        DesignManualDrawingShow = DesignManual.Find("DesignManualDrawingShow");
        ChooseAttribute = DesignManualDrawingShow.Find("ChooseDropDown/ChooseAttribute").GetComponent<Diy_AttributeDropdown2018>();
        ChooseStyle = DesignManualDrawingShow.Find("ChooseDropDown/ChooseStyle").GetComponent<Diy_StyleDropdown2018>();
        ChooseRare = DesignManualDrawingShow.Find("ChooseDropDown/ChooseRare").GetComponent<Diy_RareDropdown2018>();
        DrawingScroll = DesignManualDrawingShow.Find("DrawingScroll").GetComponent<MyScrollViewNew>();
        DrawingContent = DrawingScroll.transform.Find("DrawingsViewport/DrawingContent");
        DIYBonLocations = DesignManualDrawingShow.Find("DIYBonLocations").GetComponent<MyScrollViewNew>();
        DIYBonLocationsContent = DIYBonLocations.transform.Find("Viewport/DIYBonLocationsContent");
        // This array is sized from the live child count, unlike the fixed six above, so it follows
        // however many location children the prefab has. With zero children it is empty, and a
        // child without a Button leaves a null entry.
        DIYBonLocaButton = new Button[DIYBonLocationsContent.childCount];
        for (int i = 0; i < DIYBonLocationsContent.childCount; i++)
        {
            DIYBonLocaButton[i] = DIYBonLocationsContent.GetChild(i).GetComponent<Button>();
        }
        CloseDesignManualBtn = DesignManual.Find("CloseDesignManual").GetComponent<Button>();

        // Only the transform is kept here; its panels are wrapped separately by
        // DrawingInformation2018UI.
        DrawingInformation = DIYPrefab2018.Find("DrawingInformation");

        RepeatNamePrompt = DIYPrefab2018.Find("RepeatNamePrompt");
        CloseRepeatName_Big = RepeatNamePrompt.Find("CloseRepeatName_Big").GetComponent<Button>();
        // The prompt has an inner child with the same name, and paths beginning with
        // RepeatNamePrompt/ are resolved from the outer object, so they reach into that inner
        // child.
        CloseRepeatName_Small = RepeatNamePrompt.Find("RepeatNamePrompt/CloseRepeatName_Small").GetComponent<Button>();
        RepeatNamePrompt_Title = RepeatNamePrompt.Find("RepeatNamePrompt/RepeatNamePrompt_Title").GetComponent<Text>();
        RepeatNamePrompt_Hint = RepeatNamePrompt.Find("RepeatNamePrompt/RepeatNamePrompt_Hint").GetComponent<Text>();

        // Must come last, because LanguageInit reads fields such as ChooseSkeletonAllText,
        // GoDestoryBtn, SaveButton and DesignManualAllText that are only set above.
        LanguageInit();
    }

    //地区化方法
    void LanguageInit()
    {
        // Every label here is set to dicLanguageTable[key][MyData.LanguageID], and in most lines
        // the key equals the child's name. This runs only from the constructor, so a later change
        // of MyData.LanguageID does not refresh these labels through this class.
        ChooseSkeletonAllText.Find("DIY_ChooseSkeleton_TopText").GetComponent<Text>().text = MyDictionary.dicLanguageTable["DIY_ChooseSkeleton_TopText"][MyData.LanguageID];
        ChooseSkeletonAllText.Find("DIY_ChooseSkeleton_FourFoot").GetComponent<Text>().text = MyDictionary.dicLanguageTable["DIY_ChooseSkeleton_FourFoot"][MyData.LanguageID];
        ChooseSkeletonAllText.Find("DIY_ChooseSkeleton_Humanoid").GetComponent<Text>().text = MyDictionary.dicLanguageTable["DIY_ChooseSkeleton_Humanoid"][MyData.LanguageID];
        ChooseSkeletonAllText.Find("DIY_ChooseSkeleton_DownText").GetComponent<Text>().text = MyDictionary.dicLanguageTable["DIY_ChooseSkeleton_DownText"][MyData.LanguageID];
        // Each of the three buttons has at least two children, each holding its Text as child 0,
        // and both receive the same string.
        for (int i = 0; i < 2; i++)
        {
            GoDestoryBtn.transform.GetChild(i).GetChild(0).GetComponent<Text>().text = MyDictionary.dicLanguageTable["DIY_CanNotChooseSkeleton_GoDestory"][MyData.LanguageID];
            GoOpenBtn.transform.GetChild(i).GetChild(0).GetComponent<Text>().text = MyDictionary.dicLanguageTable["DIY_CanNotChooseSkeleton_GoOpen"][MyData.LanguageID];
            NotMakeBtn.transform.GetChild(i).GetChild(0).GetComponent<Text>().text = MyDictionary.dicLanguageTable["DIY_CanNotChooseSkeleton_NotMake"][MyData.LanguageID];
        }
        CanNotChooseSkeletonAllText.Find("DIY_CanNotChooseSkeleton_TopText1").GetComponent<Text>().text = MyDictionary.dicLanguageTable["DIY_CanNotChooseSkeleton_TopText1"][MyData.LanguageID];
        CanNotChooseSkeletonAllText.Find("DIY_CanNotChooseSkeleton_TopText2").GetComponent<Text>().text = MyDictionary.dicLanguageTable["DIY_CanNotChooseSkeleton_TopText2"][MyData.LanguageID];
        ManualBtn.transform.Find("Button_Text_Manual01").GetComponent<Text>().text = MyDictionary.dicLanguageTable["Button_Text_Manual01"][MyData.LanguageID];
        Manual.Find("DIY_ManualNameText").GetComponent<Text>().text = MyDictionary.dicLanguageTable["DIY_ManualNameText"][MyData.LanguageID];
        DesignManual.Find("TopImage/DIY_DesignManual_TopText").GetComponent<Text>().text = MyDictionary.dicLanguageTable["DIY_DesignManual_TopText"][MyData.LanguageID];
        // SaveButton has three children, and each one's first child Text gets the same save label.
        for (int i = 0; i < 3; i++)
        {
            SaveButton.transform.GetChild(i).GetChild(0).GetComponent<Text>().text = MyDictionary.dicLanguageTable["DIY_DesignManual_SaveManual"][MyData.LanguageID];
        }
        // Child 0 of ChooseAttributeTypeBtnsText gets the Work string and child 1 the Fight
        // string, each written into its first two children.
        for (int i = 0; i < 2; i++)
        {
            ChooseAttributeTypeBtnsText.GetChild(0).GetChild(i).GetComponent<Text>().text = MyDictionary.dicLanguageTable["BiologyInformation_Work"][MyData.LanguageID];
            ChooseAttributeTypeBtnsText.GetChild(1).GetChild(i).GetComponent<Text>().text = MyDictionary.dicLanguageTable["BiologyInformation_Fight"][MyData.LanguageID];
        }
        Transform attrName = DesignManualAllText.Find("AttributeShow/AttributeName");
        for (int i = 0; i < 6; i++)
        {
            // Keys come from MyData.biologyAttNameLanguageID, so the order of the six name labels
            // follows that array. The number slots in DesignManualAttributeNum line up with these
            // labels by index.
            attrName.GetChild(i).GetComponent<Text>().text = MyDictionary.dicLanguageTable[MyData.biologyAttNameLanguageID[i]][MyData.LanguageID];
        }
        DesignManualAllText.Find("AttributeShow/WorkAttributeName_WorkingTime").GetComponent<Text>().text = MyDictionary.dicLanguageTable["WorkAttributeName_WorkingTime"][MyData.LanguageID];
        DesignManualAllText.Find("AttributeShow/WorkAttributeName_CollectInterval").GetComponent<Text>().text = MyDictionary.dicLanguageTable["WorkAttributeName_CollectInterval"][MyData.LanguageID];
        DesignManualAllText.Find("DIY_DesignManual_Prompt").GetComponent<Text>().text = MyDictionary.dicLanguageTable["DIY_DesignManual_Prompt"][MyData.LanguageID];
        DesignManualAllText.Find("DIYBiologyMakeCost").GetComponent<Text>().text = MyDictionary.dicLanguageTable["DIYBiologyMakeCost"][MyData.LanguageID];

    }

}

/// <summary>
/// Holds two info panels with identical layouts, Top and Down; DIYDrawingInformation2018 fills one
/// or the other depending on where the hovered item sits on screen.
/// </summary>
public class DrawingInformation2018UI
{
    public Transform DrawingInformation;
    public Transform DrawingInforTop;
    public Animation DrawingInforTopAnim;
    public Transform Top_AllText;    
    public Text Top_DrawingName;
    public Text Top_DrawingInforLevel;
    public Text[] Top_AttributeNum;
    public Transform  DrawingInforDown;
    public Animation DrawingInforDownAnim;
    public Transform Down_AllText;
    public Text Down_DrawingName;
    public Text Down_DrawingInforLevel;
    public Text[] Down_AttributeNum;

    public DrawingInformation2018UI(Transform trans)
    {
        DrawingInformation = trans;
        DrawingInforTop = DrawingInformation.Find("DrawingInforTop");
        DrawingInforTopAnim = DrawingInforTop.GetComponent<Animation>();
        Top_AllText = DrawingInforTop.Find("AllText");
        Top_DrawingName = Top_AllText.Find("DrawingName").GetComponent<Text>();
        Top_DrawingInforLevel = Top_AllText.Find("DrawingInforLevel").GetComponent<Text>();
        Transform _Top_AttributeNum = Top_AllText.Find("AttributeShow/AttributeNum");
        // Same six-slot rule as the design manual: child i of AttributeNum fills slot i.
        Top_AttributeNum = new Text[6];
        for (int i = 0; i < 6; i++)
        {
            Top_AttributeNum[i] = _Top_AttributeNum.GetChild(i).GetComponent<Text>();
        }

        DrawingInforDown = DrawingInformation.Find("DrawingInforDown");
        DrawingInforDownAnim = DrawingInforDown.GetComponent<Animation>();
        Down_AllText = DrawingInforDown.Find("AllText");
        Down_DrawingName = Down_AllText.Find("DrawingName").GetComponent<Text>();
        Down_DrawingInforLevel = Down_AllText.Find("DrawingInforLevel").GetComponent<Text>();
        Transform _Down_AttributeNum = Down_AllText.Find("AttributeShow/AttributeNum");
        Down_AttributeNum = new Text[6];
        for (int i = 0; i < 6; i++)
        {
            Down_AttributeNum[i] = _Down_AttributeNum.GetChild(i).GetComponent<Text>();
        }

        LanguageInit();
    }

    void LanguageInit()
    {
        // Both panels get the same six attribute names in the order of
        // MyData.biologyAttNameLanguageID, so their value slots must be filled in that same order.
        Transform Top_AttributeName = Top_AllText.Find("AttributeShow/AttributeName");
        Transform Down_AttributeName = Down_AllText.Find("AttributeShow/AttributeName");
        for (int i = 0; i < 6; i++)
        {
            Top_AttributeName.GetChild(i).GetComponent<Text>().text = MyDictionary.dicLanguageTable[MyData.biologyAttNameLanguageID[i]][MyData.LanguageID];
            Down_AttributeName.GetChild(i).GetComponent<Text>().text = MyDictionary.dicLanguageTable[MyData.biologyAttNameLanguageID[i]][MyData.LanguageID];

        }
    }
}

/// <summary>
/// Wraps one drawing grid entry; the Button, Image and marker transforms all sit under its
/// DrawingItem child.
/// </summary>
public class DIYDrawingItem2018UI
{
    public Transform DIYDrawingItem2018;

    public Transform DrawingItem;
    public Button DrawingItemButton;
    public Image DrawingImage;
    public Image GridBackground;//小格子背景
    public Transform Stars;//星星
    public Transform PitchOn;

    public DIYDrawingItem2018UI(Transform itemTrans)
    {
        DIYDrawingItem2018 = itemTrans;

        DrawingItem = DIYDrawingItem2018.Find("DrawingItem");
        DrawingItemButton = DrawingItem.GetComponent<Button>();
        DrawingImage = DrawingItem.Find("Drawing").GetComponent<Image>();
        GridBackground = DrawingItem.Find("GridBackground").GetComponent<Image>();
        Stars = DrawingItem.Find("Stars");
        PitchOn = DrawingItem.Find("PitchOn");
    }
}

/// <summary>
/// Takes two separate transforms, one for the material image and one for its count, so a single
/// cost entry spans two items.
/// </summary>
public class DIYMaterialCost2018UI
{
    public Transform DIYExpMatImageItem;
    public Image MaterialImage;
    public Button MaterialButton;

    public Transform DIYExpMatNumItem;
    public Text MaterialNumber;

    public DIYMaterialCost2018UI(Transform _DIYExpMatImageItem,Transform _DIYExpMatNumItem)
    {
        DIYExpMatImageItem = _DIYExpMatImageItem;
        MaterialImage = DIYExpMatImageItem.Find("MaterialImage").GetComponent<Image>();
        // Image and Button are read from the same MaterialImage object.
        MaterialButton = DIYExpMatImageItem.Find("MaterialImage").GetComponent<Button>();

        DIYExpMatNumItem = _DIYExpMatNumItem;
        MaterialNumber = DIYExpMatNumItem.Find("MaterialNumber").GetComponent<Text>();
    }
}
