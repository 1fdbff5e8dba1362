/*
 * Finds the parts of a biology work map screen by fixed child paths under a Unity transform,
 * caches them in plain holder objects, and fills in the localized labels. BiologyWork2018UI is
 * built from the screen's root transform and then builds SmallAreaUI and WorkFinishHarvestUI on
 * their own sub-panels. SmallAreaUI builds one WorkBiologyItemUI for each biology slot child and
 * one WorkRewardItemUI for each reward image child. AreaButtonUI wraps one area button and is
 * built on its own. All lookups happen once, in the constructors. Transform.Find returns null for
 * a missing path, so any misnamed child throws on the next GetComponent call. Every LanguageInit
 * reads MyDictionary.dicLanguageTable with MyData.LanguageID, so that table must be ready before
 * any of these objects is created.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class BiologyWork2018UI
{
    // 工作地图总页面
    public Transform AllBackgrounds;
    public Transform BiologyWorkMap;
    public ScrollRect BiologyWorkMapScroll;
    public Transform BiologyWorkMapContent;
    public Button CloseButton;

    // 小区域界面
    public Transform SmallArea;
    public Animation SmallAreaAnim;

    public Transform WorkFinishHarvest;
    public Animation WorkFinishHarvestAnim;

    // 小区域界面UI脚本
    public SmallAreaUI SmallAreaUI;
    public WorkFinishHarvestUI WorkFinishHarvestUI;

    // 查询选择生物小地图上的点 的坐标 和 判断的区域
    public Transform JudgePoint;
    public Transform RightUp;
    public Transform LeftDowm;

    // 小地图上的任务区按钮的父物体
    public Transform SmallMapContent;
    // 小地图上的屏幕
    public Transform Screen;
    public RectTransform ScreenRect;

    /// <summary>
    /// trans is the screen root. The SmallArea and WorkFinishHarvest panels are found first and
    /// passed to their own holders. LanguageInit runs last because it reads text under
    /// BiologyWorkMap.
    /// </summary>
    public BiologyWork2018UI(Transform trans)
    {
        // 工作地图总页面
        AllBackgrounds = trans.Find("AllBackgrounds");
        BiologyWorkMap = trans.Find("BiologyWorkMap");
        BiologyWorkMapScroll = BiologyWorkMap.Find("BiologyWorkMapScroll").GetComponent<ScrollRect>();
        // The content sits under the ScrollRect's Viewport, and this is the transform that
        // BiologyWorkMapScale scales for pinch zoom.
        BiologyWorkMapContent = BiologyWorkMap.Find("BiologyWorkMapScroll/Viewport/BiologyWorkMapContent");
        CloseButton = BiologyWorkMap.Find("CloseButton").GetComponent<Button>();
        // 小区域界面
        SmallArea = trans.Find("SmallArea");
        // This is the same Animation component that SmallAreaUI caches as its own SmallAreaAnim,
        // since both read the inner SmallArea child.
        SmallAreaAnim = SmallArea.Find("SmallArea").GetComponent<Animation>();

        WorkFinishHarvest = trans.Find("WorkFinishHarvest");
        // This is the same Animation that WorkFinishHarvestUI caches as RewardShowAnim, since both
        // read the RewardShow child.
        WorkFinishHarvestAnim = WorkFinishHarvest.Find("RewardShow").GetComponent<Animation>();

        SmallAreaUI = new SmallAreaUI(SmallArea);
        WorkFinishHarvestUI = new WorkFinishHarvestUI(WorkFinishHarvest);

        // The three Judge children are only cached here. Nothing in these classes reads their
        // positions.
        JudgePoint = trans.Find("Judge/JudgePoint");
        RightUp = trans.Find("Judge/RightUp");
        LeftDowm = trans.Find("Judge/LeftDowm");

        // 小地图上的任务区按钮的父物体
        SmallMapContent = BiologyWorkMap.Find("SmallMap/SmallMapContent");
        // 小地图上的屏幕
        Screen = BiologyWorkMap.Find("SmallMap/_SmallMapContent/Screen");
        ScreenRect = Screen.GetComponent<RectTransform>();

        LanguageInit();
    }

    /// <summary>
    /// Writes the current language's entry for the ChooseWorkingArea key into the title text under
    /// Bgs.
    /// </summary>
    void LanguageInit()
    {
        BiologyWorkMap.Find("Bgs/ChooseWorkingArea").GetComponent<Text>().text = MyDictionary.dicLanguageTable["ChooseWorkingArea"][MyData.LanguageID];
    }
}

#region 工作大地图上的任务区按钮
public class AreaButtonUI
{
    public Transform SmallAreaButtonTrans;

    // 任务区的按钮内容
    public Transform SmallAreaButtonItem;
    public GameObject SmallAreaButtonItemGo;
    public Button SmallAreaButton;
    public Image SmallAreaButtonImage;
    // 任务区进度条的父物体
    public Transform SliderTrans;
    public RectTransform SliderRect;
    // 任务区开启后显示的图片
    public Image SmallAreaImage;
    // 任务区正在工作时显示的遮罩层
    public Transform WorkingBgTrans;
    public Transform Lock;
    public Text AreaName;
    public Text HintText;
    public Transform Work_ing;
    public Transform WorkFinish;

    public Animation WorkFinishAnim;

    /// <summary>
    /// The Button sits on the root transform passed in. The image, slider, overlays and texts all
    /// sit under its SmallAreaButtonItem child.
    /// </summary>
    public AreaButtonUI(Transform trans)
    {
        SmallAreaButtonTrans = trans;

        SmallAreaButtonItem = SmallAreaButtonTrans.Find("SmallAreaButtonItem");
        SmallAreaButtonItemGo = SmallAreaButtonItem.gameObject;
        SmallAreaButton = SmallAreaButtonTrans.GetComponent<Button>();
        SmallAreaButtonImage = SmallAreaButtonItem.GetComponent<Image>();

        SliderTrans = SmallAreaButtonItem.Find("Slider");
        SliderRect = SliderTrans.GetComponent<RectTransform>();
        SmallAreaImage = SmallAreaButtonItem.Find("AreaImage").GetComponent<Image>();
        WorkingBgTrans = SmallAreaButtonItem.Find("WorkingBg");
        Lock = SmallAreaButtonItem.Find("Lock");
        AreaName = SmallAreaButtonItem.Find("AreaName").GetComponent<Text>();
        HintText = SmallAreaButtonItem.Find("HintText").GetComponent<Text>();
        Work_ing = SmallAreaButtonItem.Find("Work_ing");
        WorkFinish = SmallAreaButtonItem.Find("WorkFinish");
        // The harvest-ready animation comes from the CanHarvestImage child inside WorkFinish, not
        // from WorkFinish itself.
        WorkFinishAnim = WorkFinish.Find("CanHarvestImage").GetComponent<Animation>();

        LanguageInit();
    }

    void LanguageInit()
    {
        // The localized word is followed by an ellipsis character, so the table entry itself
        // should not end with one.
        Work_ing.GetComponent<Text>().text = MyDictionary.dicLanguageTable["Work_ing"][MyData.LanguageID] + "…";
    }
}
#endregion

// 工作区域页面
#region 区域页面
public class SmallAreaUI
{
    public Transform SmallArea;
    public GameObject CloseButton_BigGo;
    public Button CloseButton_Big;
    public Button CloseButton_Small;

    public Animation SmallAreaAnim;

    public RectTransform WorkNumberSlider;
    public RectTransform SurplusTimeSlider;
    public Image SmallAreaImage;
    public Transform WorkBiologyItemContent;
    public Dictionary<int, WorkBiologyItemUI> DicWorkBiologyItemUI = new Dictionary<int, WorkBiologyItemUI>();
    public Transform RewardsItemImageContent;
    public Dictionary<int, WorkRewardItemUI> DicWorkRewardItemUI = new Dictionary<int, WorkRewardItemUI>();

    // 生物输送按钮
    public Button BiologySendButton;
    // 收获按钮
    public Button HarvestButton;
    // 立即完成按钮
    public Button CompletedImmediatelyButton;
    // 立即完成按钮里面的文本量
    public Text[] DiamondNumber;

    public Transform AllText;
    public Transform RewardsItemTextContent;

    public Text SmallAreaName;
    public Text WorkProficiency;
    public Text SurplusWorkNumber;
    public Text SurplusWorkTime;
    public Text SmallStateHint;
    public Text[] AttributeDemand;
    public Text SmallAreaSynopsis;

    /// <summary>
    /// tempTrans is the inner SmallArea panel. The large close button is taken from the outer
    /// transform and the small close button from the inner panel, so there are two separate close
    /// handlers to wire.
    /// </summary>
    public SmallAreaUI(Transform trans)
    {
        Transform tempTrans = null;

        SmallArea = trans;
        tempTrans = SmallArea.Find("SmallArea");
        CloseButton_BigGo = SmallArea.Find("CloseButton").gameObject;
        CloseButton_Big = SmallArea.Find("CloseButton").GetComponent<Button>();
        CloseButton_Small = tempTrans.Find("CloseButton").GetComponent<Button>();

        SmallAreaAnim = tempTrans.GetComponent<Animation>();

        WorkNumberSlider = tempTrans.Find("WorkNumberSlider/Slider").GetComponent<RectTransform>();
        SurplusTimeSlider = tempTrans.Find("SurplusTimeSlider/Slider").GetComponent<RectTransform>();
        SmallAreaImage = tempTrans.Find("SmallAreaImage").GetComponent<Image>();
        WorkBiologyItemContent = tempTrans.Find("WorkBiologyItemContent");
        RewardsItemImageContent = tempTrans.Find("RewardsItemImageContent");

        BiologySendButton = tempTrans.Find("BiologySendButton").GetComponent<Button>();
        HarvestButton = tempTrans.Find("HarvestButton").GetComponent<Button>();
        CompletedImmediatelyButton = tempTrans.Find("CompletedImmediatelyButton").GetComponent<Button>();
        // The button must have at least two children, each with a DiamondNumber text. Slot i is
        // read from child i.
        DiamondNumber = new Text[2];
        for (int i = 0; i < 2; i++)
        {
            DiamondNumber[i] = CompletedImmediatelyButton.transform.GetChild(i).Find("DiamondNumber").GetComponent<Text>();
        }

        AllText = tempTrans.Find("AllText");
        RewardsItemTextContent = AllText.Find("RewardsItemTextContent");

        SmallAreaName = AllText.Find("SmallAreaName").GetComponent<Text>();
        WorkProficiency = AllText.Find("WorkProficiency").GetComponent<Text>();
        SurplusWorkNumber = AllText.Find("SurplusWorkNumber").GetComponent<Text>();
        SurplusWorkTime = AllText.Find("SurplusWorkTime").GetComponent<Text>();
        SmallStateHint = AllText.Find("SmallStateHint").GetComponent<Text>();

        // Only the first three children of AttributeDemand are read, in order, so extra children
        // are ignored and fewer than three throws.
        Transform tempTrans3 = AllText.Find("AttributeDemand");
        AttributeDemand = new Text[3];
        for (int i = 0; i < 3; i++)
        {
            AttributeDemand[i] = tempTrans3.GetChild(i).GetComponent<Text>();
        }

        SmallAreaSynopsis = AllText.Find("SmallAreaSynopsis").GetComponent<Text>();

        // Keys are the child indices 0 to childCount-1, taken when the object is built. Slots
        // added to the container later get no entry.
        for (int i = 0; i < WorkBiologyItemContent.childCount; i++)
        {
            DicWorkBiologyItemUI.Add(i, new WorkBiologyItemUI(WorkBiologyItemContent.GetChild(i)));
        }
        // The loop count comes from the image container. Image child i is paired with text child
        // i, so RewardsItemTextContent must have at least as many children, in the same order.
        for (int i = 0; i < RewardsItemImageContent.childCount; i++)
        {
            DicWorkRewardItemUI.Add(i, new WorkRewardItemUI(RewardsItemImageContent.GetChild(i), RewardsItemTextContent.GetChild(i)));
        }

        LanguageInit();
    }

    void LanguageInit()
    {
        // Only the reward title and demand title are localized here. The other AllText labels are
        // left for other code to fill.
        AllText.Find("BioWorkRewardTitle_2").GetComponent<Text>().text = MyDictionary.dicLanguageTable["BioWorkRewardTitle_2"][MyData.LanguageID];
        AllText.Find("BiologyWorkDemandTitle").GetComponent<Text>().text = MyDictionary.dicLanguageTable["BiologyWorkDemandTitle"][MyData.LanguageID];
    }
}

public class WorkBiologyItemUI
{
    public Transform WorkBiologyItem;
    public Button WorkBiologyItemButton;
    public Transform NotOpenBg;
    public Transform OpenBg;
    public Transform AddImage;
    public Transform LockImage;
    public Transform BiologyPoint;
    public Transform Humanoid_Point;
    public Transform FourFoot_Point;
    public Text OpenHint;

    /// <summary>
    /// The button and every child lookup go through the first child of trans, not trans itself.
    /// WorkBiologyItem keeps the outer transform.
    /// </summary>
    public WorkBiologyItemUI(Transform trans)
    {
        WorkBiologyItem = trans;
        Transform tempTrans = trans.GetChild(0);
        WorkBiologyItemButton = tempTrans.GetComponent<Button>();
        NotOpenBg = tempTrans.Find("NotOpenBg");
        OpenBg = tempTrans.Find("OpenBg");
        AddImage = tempTrans.Find("AddImage");
        LockImage = tempTrans.Find("LockImage");

        BiologyPoint = tempTrans.Find("BiologyPoint");
        // Both the Humanoid and FourFoot points sit under BiologyPoint. Both are cached so the
        // caller can pick one.
        Humanoid_Point = BiologyPoint.Find("Humanoid_Point");
        FourFoot_Point = BiologyPoint.Find("FourFoot_Point");
        OpenHint = tempTrans.Find("OpenHint").GetComponent<Text>();
    }
}

public class WorkRewardItemUI
{
    public Transform ImageItem;
    public Transform OpenBg;
    public Transform MaterialImageTrans;
    public Image MaterialImage;
    public Transform NotOpenBg;
    public Transform ProbabilitySlider;
    public Image Slider;
    public Transform TextItem;
    public Text Number;
    public Text ProbabilityText;
    public Text OpenHint;

    /// <summary>
    /// One reward slot is spread over two hierarchies: ImageItemTrans holds the backgrounds, icon
    /// and probability bar, and TextItemTrans holds the count, probability and hint texts.
    /// </summary>
    public WorkRewardItemUI(Transform ImageItemTrans, Transform TextItemTrans)
    {
        ImageItem = ImageItemTrans;
        OpenBg = ImageItem.Find("OpenBg");
        MaterialImageTrans = ImageItem.Find("MaterialImage");
        MaterialImage = MaterialImageTrans.GetComponent<Image>();
        NotOpenBg = ImageItem.Find("NotOpenBg");
        ProbabilitySlider = ImageItem.Find("ProbabilitySlider");
        // Slider is the Image inside ProbabilitySlider, not a UI Slider component.
        Slider = ProbabilitySlider.Find("Slider").GetComponent<Image>();

        TextItem = TextItemTrans;
        Number = TextItemTrans.Find("Number").GetComponent<Text>();
        ProbabilityText = TextItemTrans.Find("ProbabilityText").GetComponent<Text>();
        OpenHint = TextItemTrans.Find("OpenHint").GetComponent<Text>();
    }
}
#endregion

// 收获界面
#region 收获
public class WorkFinishHarvestUI
{
    public Transform WorkFinishHarvest;
    public GameObject CloseButton_BigGo;
    public Button CloseButton_Big;
    public Animation RewardShowAnim;
    public RectTransform RewardShowRect;
    public Transform RewardContent;

    public Button OkButton;
    public Button ShareButton;

    public Image[] MaterialImage;
    public Text[] NumberText;
    public Animation[] MaterialAnim;

    public GameObject[] ManyBoomEffectGo;
    public Text[] NumberTextNew;

    public Text TodayShareNum;

    /// <summary>
    /// Builds exactly six reward slots. Each construction draws six more WorkFinishHarvestItem
    /// objects from the pool into RewardContent.
    /// </summary>
    public WorkFinishHarvestUI(Transform trans)
    {
        WorkFinishHarvest = trans;
        CloseButton_BigGo = trans.Find("CloseButton").gameObject;
        CloseButton_Big = trans.Find("CloseButton").GetComponent<Button>();
        Transform tempTrans = trans.Find("RewardShow");
        RewardShowRect = tempTrans.GetComponent<RectTransform>();
        RewardShowAnim = tempTrans.GetComponent<Animation>();
        RewardContent = tempTrans.Find("RewardContent");

        MaterialImage = new Image[6];
        NumberText = new Text[6];
        MaterialAnim = new Animation[6];
        NumberTextNew = new Text[6];
        ManyBoomEffectGo = new GameObject[6];
        // The parallel arrays share index i, so slot i's image, count, animation, new count text
        // and effect all come from the same pooled item.
        for (int i = 0; i < 6; i++)
        {
            Transform tempTrans2 = MyPoolManager.instance.GetGameObj("WorkFinishHarvestItem", RewardContent).transform;
            // Each pooled item is renamed to its index, from "0" to "5", so it matches the array
            // slot that holds its parts.
            tempTrans2.name = i.ToString();
            MaterialImage[i] = tempTrans2.Find("RewardImage").GetComponent<Image>();
            NumberText[i] = tempTrans2.Find("Number").GetComponent<Text>();
            MaterialAnim[i] = tempTrans2.GetComponent<Animation>();
            NumberTextNew[i] = tempTrans2.Find("NumberNew").GetComponent<Text>();
            ManyBoomEffectGo[i] = tempTrans2.Find("ManyBoomEffect").gameObject;
        }

        // These controls are found under RewardShow after the loop, so they are not among the
        // pooled items.
        OkButton = tempTrans.Find("OkButton").GetComponent<Button>();
        ShareButton = tempTrans.Find("ShareButton").GetComponent<Button>();

        TodayShareNum = tempTrans.Find("TodayShareNum").GetComponent<Text>();

        LanguageInit();
    }

    void LanguageInit()
    {
        // The loop count comes from OkButton's children, and the same index is used on
        // ShareButton, so ShareButton needs at least as many children, each holding a
        // Button_Text_Share01 text.
        for (int i = 0; i < OkButton.transform.childCount; i++)
        {
            OkButton.transform.GetChild(i).Find("Button_Text_OK01").GetComponent<Text>().text = MyDictionary.dicLanguageTable["Button_Text_OK01"][MyData.LanguageID];
            ShareButton.transform.GetChild(i).Find("Button_Text_Share01").GetComponent<Text>().text = MyDictionary.dicLanguageTable["Button_Text_Share01"][MyData.LanguageID];
        }
        // The share hint is a direct child of ShareButton, outside the per-child labels above.
        ShareButton.transform.Find("ShareGetMoreRewardHint_2").GetComponent<Text>().text = MyDictionary.dicLanguageTable["ShareGetMoreRewardHint_2"][MyData.LanguageID];
    }
}
#endregion
