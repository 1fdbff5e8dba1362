/*
 * Caches references into a two-page NPC story book UI and its list items by looking up children
 * under fixed hierarchy paths. Each constructor takes the root transform of its prefab and
 * resolves every field once, so callers use the fields instead of searching again. Transform.Find
 * returns null for a missing path, and chaining GetComponent or gameObject on that null throws, so
 * prefab child names must match these strings exactly. NpcStories2018UI also fills its static
 * labels in the current language through LanguageInit, while the two item classes only bind
 * references.
 */
using UnityEngine;
using UnityEngine.UI;

public class NpcStories2018UI
{
    /// <summary>
    /// Root passed to the constructor; CloseButton, Other and the title label sit directly under
    /// it, and the rest sits under NpcStories.
    /// </summary>
    public Transform NpcStoriesPrefab2018;


    public Transform NpcStories;
    public Transform LeftAndRightPage;
    /// <summary>
    /// LP_ fields: the left page, holding an NPC item list, the selected NPC's introduction, a page
    /// number and a catalog image.
    /// </summary>
    public Transform LP_LeftPageShow;
    public Transform LP_NpcItemContent;
    public Transform LP_NpcIntroduce;
    public Image LP_NI_NpcBg;
    public Transform LP_NI_NpcPoint;
    public Text LP_NI_NpcName;
    public Text LP_NI_NpcIntroduce;
    public GameObject LP_PageNumberBgGo;
    public GameObject LP_PageNumberGo;
    public Text LP_PageNumber;
    public Transform LP_CatalogImage;


    /// <summary>
    /// RP_ fields: the right page, with its own item list, a scroll view of stories and a
    /// placeholder for when there are none.
    /// </summary>
    public Transform RP_RightPageShow;
    public Transform RP_NpcItemContent;
    public Transform RP_NpcStoriesScrollTrasn;
    public MyScrollViewNew RP_NpcStoriesScroll;
    public Transform RP_NpcStoriesContent;
    public GameObject RP_PageNumberBgGo;
    public GameObject RP_PageNumberGo;
    public Text RP_PageNumber;
    public Transform RP_NoneStories;


    /// <summary>
    /// T_ fields: a second copy of both page layouts under TurningAnimTrans, played by
    /// T_TurningAnim; its right side has no story scroll or placeholder.
    /// </summary>
    public Transform T_Turning;
    public Transform T_TurningAnimTrans;
    public Animation T_TurningAnim;
    public Transform T_LP_LeftShow;
    public Transform T_LP_NpcItemContent;
    public Transform T_LP_NpcIntroduce;
    public Image T_LP_NI_NpcBg;
    public Transform T_LP_NI_NpcPoint;
    public Text T_LP_NI_NpcName;
    public Text T_LP_NI_NpcIntroduce;
    public GameObject T_LP_PageNumberBgGo;
    public GameObject T_LP_PageNumberGo;
    public Text T_LP_PageNumber;
    public Transform T_LP_CatalogImage;
    public Transform T_RP_RightShow;
    public Transform T_RP_NpcItemContent;
    public GameObject T_RP_PageNumberBgGo;
    public GameObject T_RP_PageNumberGo;
    public Text T_RP_PageNumber;
    public Button LastPageButton;
    public Button NextPageButton;
    public Button CatalogButton;
    public Button CloseButton;

    /// <summary>
    /// The two "new" markers are stored both as GameObjects and as their Button components.
    /// </summary>
    public GameObject RightNew;
    public GameObject LeftNew;
    public Button RightNewButton;
    public Button LeftNewButton;


    public Transform Other;
    /// <summary>
    /// Read from the children Up and Down of NpcStories, not from Other.
    /// </summary>
    public Transform ItemPosJudgeUp;
    public Transform ItemPosJudgeDown;

    public NpcStories2018UI(Transform trans)
    {
        NpcStoriesPrefab2018 = trans;

        NpcStories = NpcStoriesPrefab2018.Find("NpcStories");
        LeftAndRightPage = NpcStories.Find("LeftAndRightPage");
        // A path containing '/' descends several levels in one Find call.
        LP_LeftPageShow = NpcStories.Find("LeftAndRightPage/Left/LeftPageShow");
        LP_NpcItemContent = LP_LeftPageShow.Find("LeftPage_NpcItemContent");
        LP_NpcIntroduce = LP_LeftPageShow.Find("LeftPage_NpcIntroduce");
        LP_NI_NpcBg = LP_NpcIntroduce.Find("NpcBg").GetComponent<Image>();
        LP_NI_NpcPoint = LP_NpcIntroduce.Find("NpcPoint");
        LP_NI_NpcName = LP_NpcIntroduce.Find("NpcName").GetComponent<Text>();
        LP_NI_NpcIntroduce = LP_NpcIntroduce.Find("NpcIntroduce").GetComponent<Text>();
        LP_PageNumberBgGo = LP_LeftPageShow.Find("PageNumberBg").gameObject;
        LP_PageNumberGo = LP_LeftPageShow.Find("PageNumber").gameObject;
        // PageNumber is looked up twice, once for its GameObject and once for its Text.
        LP_PageNumber = LP_LeftPageShow.Find("PageNumber").GetComponent<Text>();
        LP_CatalogImage = LP_LeftPageShow.Find("CatalogImage");

        RP_RightPageShow = NpcStories.Find("LeftAndRightPage/Right/RightPageShow");
        RP_NpcItemContent = RP_RightPageShow.Find("RightPage_NpcItemContent");
        RP_NpcStoriesScrollTrasn = RP_RightPageShow.Find("RightPage_NpcStoriesScroll");
        RP_NpcStoriesScroll = RP_NpcStoriesScrollTrasn.GetComponent<MyScrollViewNew>();
        RP_NpcStoriesContent = RP_NpcStoriesScrollTrasn.Find("Viewport/NpcStoriesContent");
        RP_PageNumberBgGo = RP_RightPageShow.Find("PageNumberBg").gameObject;
        RP_PageNumberGo = RP_RightPageShow.Find("PageNumber").gameObject;
        RP_PageNumber = RP_RightPageShow.Find("PageNumber").GetComponent<Text>();
        RP_NoneStories = RP_RightPageShow.Find("NoneStories");

        T_Turning = NpcStories.Find("Turning");
        T_TurningAnimTrans = T_Turning.Find("TurningAnimTrans");
        T_TurningAnim = T_TurningAnimTrans.GetComponent<Animation>();
        T_LP_LeftShow = T_TurningAnimTrans.Find("LeftShow");
        T_LP_NpcItemContent = T_LP_LeftShow.Find("LeftPage_NpcItemContent");
        T_LP_NpcIntroduce = T_LP_LeftShow.Find("LeftPage_NpcIntroduce");
        T_LP_NI_NpcBg = T_LP_NpcIntroduce.Find("NpcBg").GetComponent<Image>();
        T_LP_NI_NpcPoint = T_LP_NpcIntroduce.Find("NpcPoint");
        T_LP_NI_NpcName = T_LP_NpcIntroduce.Find("NpcName").GetComponent<Text>();
        T_LP_NI_NpcIntroduce = T_LP_NpcIntroduce.Find("NpcIntroduce").GetComponent<Text>();
        T_LP_PageNumberBgGo = T_LP_LeftShow.Find("PageNumberBg").gameObject;
        T_LP_PageNumberGo = T_LP_LeftShow.Find("PageNumber").gameObject;
        T_LP_PageNumber = T_LP_LeftShow.Find("PageNumber").GetComponent<Text>();
        T_LP_CatalogImage = T_LP_LeftShow.Find("CatalogImage");
        T_RP_RightShow = T_TurningAnimTrans.Find("RightShow");
        T_RP_NpcItemContent = T_RP_RightShow.Find("RightPage_NpcItemContent");
        T_RP_PageNumberBgGo = T_RP_RightShow.Find("PageNumberBg").gameObject;
        T_RP_PageNumberGo = T_RP_RightShow.Find("PageNumber").gameObject;
        T_RP_PageNumber = T_RP_RightShow.Find("PageNumber").GetComponent<Text>();

        LastPageButton = NpcStories.Find("LastPageButton").GetComponent<Button>();
        NextPageButton = NpcStories.Find("NextPageButton").GetComponent<Button>();
        CatalogButton = NpcStories.Find("CatalogButton").GetComponent<Button>();
        CloseButton = NpcStoriesPrefab2018.Find("CloseButton").GetComponent<Button>();

        RightNew = NpcStories.Find("RightNew").gameObject;
        LeftNew = NpcStories.Find("LeftNew").gameObject;
        RightNewButton = RightNew.GetComponent<Button>();
        LeftNewButton = LeftNew.GetComponent<Button>();

        Other = NpcStoriesPrefab2018.Find("Other");
        ItemPosJudgeUp = NpcStories.Find("Up");
        ItemPosJudgeDown = NpcStories.Find("Down");

        // Runs last because it reads CatalogButton, RP_NoneStories, RightNew and LeftNew, which
        // must already be assigned.
        LanguageInit();
    }


    private void LanguageInit()
    {
        // Each label's text is looked up in dicLanguageTable by key, then by the current
        // LanguageID.
        NpcStoriesPrefab2018.Find("MainInterface_PeopleStory").GetComponent<Text>().text = MyDictionary.dicLanguageTable["MainInterface_PeopleStory"][MyData.LanguageID];
        // Children 1 and 2 of the catalog button each carry their own Catalog label, and both get
        // the same text.
        CatalogButton.transform.GetChild(1).Find("Catalog").GetComponent<Text>().text = MyDictionary.dicLanguageTable["Catalog"][MyData.LanguageID];
        CatalogButton.transform.GetChild(2).Find("Catalog").GetComponent<Text>().text = MyDictionary.dicLanguageTable["Catalog"][MyData.LanguageID];
        // string.Format fills placeholder {0} of the no-stories text with a newline, so the
        // translation decides where the line breaks.
        RP_NoneStories.GetComponent<Text>().text = string.Format(MyDictionary.dicLanguageTable["NpcStory_StoryNone"][MyData.LanguageID], "\n");

        RightNew.transform.Find("NpcStories_New").GetComponent<Text>().text = MyDictionary.dicLanguageTable["NpcStories_New"][MyData.LanguageID];
        LeftNew.transform.Find("NpcStories_New").GetComponent<Text>().text = MyDictionary.dicLanguageTable["NpcStories_New"][MyData.LanguageID];
    }
}

/// <summary>
/// Binds one NPC portrait entry: its button, portrait image, name, and selected and new markers,
/// all under a child named NpcPortraitItem.
/// </summary>
public class NpcStories_NpcPortraitItemUI
{
    public Transform NpcStories_NpcPortraitItem;
    public Transform NpcPortraitItem;
    public Button NpcPortraitItemButton;
    public Image NpcPortrait;
    public Text NpcName;
    public Transform SelectedImage;
    public Transform NewImage;

    public NpcStories_NpcPortraitItemUI(Transform trans)
    {
        NpcStories_NpcPortraitItem = trans;
        NpcPortraitItem = NpcStories_NpcPortraitItem.Find("NpcPortraitItem");
        NpcPortraitItemButton = NpcPortraitItem.GetComponent<Button>();
        // The portrait image is nested under MaskImage.
        NpcPortrait = NpcPortraitItem.Find("MaskImage/NpcPortrait").GetComponent<Image>();
        NpcName = NpcPortraitItem.Find("NpcName").GetComponent<Text>();
        SelectedImage = NpcPortraitItem.Find("SelectedImage");
        NewImage = NpcPortraitItem.Find("NewImage");
    }
}

/// <summary>
/// Binds one story entry; the root itself carries a Text component, and the visible fields sit
/// under StoryItem.
/// </summary>
public class NpcStories_StoryItemUI
{
    public Transform NpcStories_StoryItem;
    public Text NpcStories_StoryItemText;
    public Transform StoryItem;
    public Text StoryContent;
    public Text GetTime;
    public Text StoryTitle;
    public Transform NewImage;
    public Transform Up;
    public Transform Down;

    public NpcStories_StoryItemUI(Transform trans)
    {
        NpcStories_StoryItem = trans;
        NpcStories_StoryItemText = NpcStories_StoryItem.GetComponent<Text>();
        StoryItem = NpcStories_StoryItem.Find("StoryItem");
        StoryContent = StoryItem.Find("StoryContent").GetComponent<Text>();
        GetTime = StoryItem.Find("GetTime").GetComponent<Text>();
        StoryTitle = StoryItem.Find("StoryTitle").GetComponent<Text>();
        NewImage = StoryItem.Find("NewImage");
        Up = StoryItem.Find("Up");
        Down = StoryItem.Find("Down");
    }
}
