/*
 * Collects the main screen's UI pieces into public fields for other code to read, and writes their
 * localized labels. It finds each piece by a fixed child path under one root Transform. The
 * constructor runs three lookup passes in turn: the top player-information bar, the main button
 * group and the functional-collection button group. Each pass ends by calling its own language
 * method. That method reads MyDictionary.dicLanguageTable with MyData.LanguageID, so the table and
 * the language index must be ready before construction. No lookup checks for null: Transform.Find
 * returns null for a missing path, and the next GetComponent or gameObject access on it throws out
 * of the constructor.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 主界面UI组件
/// </summary>
public class MainInterfaceNewUI
{
    /// <summary>
    /// Root passed to the constructor; all three lookup passes search beneath it.
    /// </summary>
    public Transform thisTrans;
    #region 右边框提示所有提示物体
    /// <summary>
    /// 右边框提示
    /// </summary>
    public Transform MainInterfaceRightHint;
    #endregion

    #region 上面框架内容
    /// <summary>
    /// Outer node of the top bar, which carries the Animator. The bar's buttons sit under a child
    /// with the same name, kept in TPI_Trans.
    /// </summary>
    public Transform TopPlayerInformation_Trans;
    public Animator TopPlayerInformation_Anim;

    //人物框架
    public Transform TPI_Trans;

    public Transform SignInButton_Trans;
    public Button SignInButton_Btn;

    //玩家属性面板
    public Transform PlayerAttribute_Trans;
    /// <summary>
    /// The Button is on the PlayerAttribute node itself. The avatar, level texts, popularity and
    /// level bar are all searched beneath that node rather than under TPI_Trans.
    /// </summary>
    public Button PlayerAttribute_Btn;
    //玩家头像
    public Image PlayerAvatar_Image;
    //经验
    public Text PlayerLevel_1_Text;
    /// <summary>
    /// Found at PlayerLevel_1/PlayerLevel_2, so this Text is a child of the PlayerLevel_1 Text, not
    /// its sibling.
    /// </summary>
    public Text PlayerLevel_2_Text;
    //人气
    public Transform Popularity_Trans;
    /// <summary>
    /// Popularity also hangs under PlayerLevel_1. Its Button is on the Popularity node and the
    /// count Text is on its PopularityNumber child.
    /// </summary>
    public Button Popularity_Btn;
    public Text PopularityNumber_Text;
    //进度条
    public RectTransform LevelSlider_Rect;

    //游戏公告
    public Transform GameBulletin_Trans;
    public Button GameBulletin_Btn;
    /// <summary>
    /// GameObject of the NewBg child. The NewNumber Text is a child of it, so deactivating this
    /// object also hides the number.
    /// </summary>
    public GameObject GameBulletin_NewBg;
    public Text GameBulletin_NewNumber;

    public Transform SevendayReward_Trans;
    public Button SevendayReward_Btn;

    //爱心
    public Transform Love_Trans;
    /// <summary>
    /// Love_Trans is only a container; the Button and the LoveNumber Text belong to its LoveButton
    /// child.
    /// </summary>
    public Transform LoveButton_Trans;
    public Button LoveButton_Btn;
    public Text LoveNumber_Text;

    //金币
    public Transform GoldAndDiamond_Trans;
    /// <summary>
    /// GoldAndDiamond_Trans groups both currency buttons. Each button node holds its Button, and a
    /// child Text holds the count.
    /// </summary>
    public Transform GoldButton_Trans;
    public Button GoldButton_Btn;
    public Text GoldNumber_Text;
    //钻石
    public Transform DiamondButton_Trans;
    public Button DiamondButton_Btn;
    public Text DiamondNumber_Text;

    #region 主要按钮组
    /// <summary>
    /// Same two-level layout as the top bar: MainButtons_Trans holds the Animator, and MBS_Trans is
    /// its same-named child that holds the buttons.
    /// </summary>
    public Transform MainButtons_Trans;
    public Animator MainButtons_Anim;

    public Transform MBS_Trans;

    //礼包
    public Transform GiftBag_Trans;
    /// <summary>
    /// The scene node is named BuyGiftBagButton. Its children GiftBagAnim, GiftBagImage,
    /// RedHintImage and GiftBagTime are kept in the fields below.
    /// </summary>
    public Button GiftBag_Btn;
    public GameObject GiftBagAnim_Go;
    public GameObject GiftBagImage_Go;
    public GameObject GiftBagRedHint_Go;
    public Text GiftBagTime_Text;
    /// <summary>
    /// Every Outline component on the GiftBagTime node, taken with GetComponents. The array is
    /// empty, not null, when the node has none.
    /// </summary>
    public Outline[] GiftBagTime_Outline;

    //任务
    public Transform TargetTask_Trans;
    /// <summary>
    /// TargetTask is the scene node DailyTaskButton. Its RectTransform is kept alongside the
    /// Button, as it is for BuyEgg and Work.
    /// </summary>
    public RectTransform TargetTask_Rect;
    public Button TargetTask_Btn;
    /// <summary>
    /// Each RedHint field in the button groups is the GameObject of that button's RedHintImage
    /// child.
    /// </summary>
    public GameObject TargetTaskRedHint_Go;
    //好友
    public Transform Friend_Trans;
    public Button Friend_Btn;
    public GameObject FriendRedHint_Go;
    //功能
    public Transform Functional_Trans;
    /// <summary>
    /// The scene node FunctionalCollectionButton inside the main group, separate from the
    /// FunctionalCollectionButtons group further below.
    /// </summary>
    public Button Functional_Btn;
    public GameObject FunctionalRedHint_Go;
    //商店
    public Transform Shop_Trans;
    public Button Shop_Btn;
    public GameObject ShopRedHint_Go;
    //买蛋
    public Transform BuyEgg_Trans;
    public RectTransform BuyEgg_Rect;
    public Button BuyEgg_Btn;
    public GameObject BuyEggRedHint_Go;
    //材料库
    public Transform MaterWare_Trans;
    /// <summary>
    /// Scene node MaterialWarehouseButton.
    /// </summary>
    public Button MaterWare_Btn;
    public GameObject MaterWareRedHint_Go;
    //打稿
    public Transform Work_Trans;
    public RectTransform Work_Rect;
    public Button Work_Btn;
    public GameObject WorkRedHint_Go;
    #endregion

    #region 功能合集按钮组
    /// <summary>
    /// Third two-level group: the Animator sits on FunctionalCollectionButtons, and the buttons sit
    /// under its same-named child, FC_Trans.
    /// </summary>
    public Transform FunctionalCollection_Trans;
    public Animator FunctionalCollection_Anim;

    public Transform FC_Trans;

    /// <summary>
    /// HorizontalLayoutGroup on FC_Trans, the node whose direct children are the collection
    /// buttons.
    /// </summary>
    public HorizontalLayoutGroup FC_LayoutGroup;

    //抽图升星
    public Transform DrawingUpgrade_Trans;
    public Button DrawingUpgrade_Btn;
    public GameObject DrawingUpgradeRedHint_Go;
    //生物馆
    public Transform BiologyHome_Trans;
    public Button BiologyHome_Btn;
    public GameObject BiologyHomeRedHint_Go;
    //DIY屋
    public Transform DIY_Trans;
    public Button DIY_Btn;
    public GameObject DIYRedHint_Go;
    //人物故事
    public Transform PeopleStory_Trans;
    public Button PeopleStory_Btn;
    public GameObject PeopleStoryRedHint_Go;
    //aaa宫
    public Transform SisAndBroHome_Trans;
    public Button SisAndBroHome_Btn;
    public GameObject SisAndBroHomeRedHint_Go;
    //成就
    public Transform Achievement_Trans;
    public Button Achievement_Btn;
    public GameObject AchievementRedHint_Go;
    //编辑器
    public Transform SiteEditor_Trans;
    public Button SiteEditor_Btn;
    public GameObject SiteEditorRedHint_Go;
    //排行
    public Transform Rankink_Trans;
    public Button Rankink_Btn;
    public GameObject RankinkRedHint_Go;

    #endregion

    #endregion

    /// <summary>
    /// Takes the main interface root and fills the fields before returning, unless a path or
    /// component lookup throws partway through.
    /// </summary>
    public MainInterfaceNewUI(Transform trans)
    {
        thisTrans = trans;

        // Only this Transform is kept; this class looks up nothing beneath it.
        MainInterfaceRightHint = trans.Find("MainInterfaceRightHint");
        // Run this lookup first, then the main-button and collection lookups, each of which
        // reads the Animator from its own root node.
        Find_TPI_Compontent(thisTrans);
        Find_MBS_Compontent(thisTrans);
        Find_FC_Compontent(thisTrans);
    }

    void Find_TPI_Compontent(Transform trans)
    {
        TopPlayerInformation_Trans = trans.Find("TopPlayerInformation");
        TopPlayerInformation_Anim = TopPlayerInformation_Trans.GetComponent<Animator>();

        // Has the same name as its parent. A Find with a plain name searches direct children only,
        // so this resolves to the inner node one level down, not to the parent again.
        TPI_Trans = TopPlayerInformation_Trans.Find("TopPlayerInformation");

        SignInButton_Trans = TPI_Trans.Find("SignInButton");
        SignInButton_Btn = SignInButton_Trans.GetComponent<Button>();

        PlayerAttribute_Trans = TPI_Trans.Find("PlayerAttribute");
        PlayerAttribute_Btn = PlayerAttribute_Trans.GetComponent<Button>();

        // The avatar, PlayerLevel_1 and LevelSlider/Slider paths are all resolved relative to
        // PlayerAttribute_Trans.
        PlayerAvatar_Image = PlayerAttribute_Trans.Find("PlayerAvatar").GetComponent<Image>();

        PlayerLevel_1_Text = PlayerAttribute_Trans.Find("PlayerLevel_1").GetComponent<Text>();
        PlayerLevel_2_Text = PlayerAttribute_Trans.Find("PlayerLevel_1/PlayerLevel_2").GetComponent<Text>();

        Popularity_Trans = PlayerAttribute_Trans.Find("PlayerLevel_1/Popularity");
        Popularity_Btn = Popularity_Trans.GetComponent<Button>();
        PopularityNumber_Text = Popularity_Trans.Find("PopularityNumber").GetComponent<Text>();

        // Only the RectTransform of the Slider child is kept, not a Slider component.
        LevelSlider_Rect = PlayerAttribute_Trans.Find("LevelSlider/Slider").GetComponent<RectTransform>();

        GameBulletin_Trans = TPI_Trans.Find("GameBulletin");
        GameBulletin_Btn = GameBulletin_Trans.GetComponent<Button>();
        GameBulletin_NewBg = GameBulletin_Trans.Find("NewBg").gameObject;
        GameBulletin_NewNumber = GameBulletin_Trans.Find("NewBg/NewNumber").GetComponent<Text>();

        SevendayReward_Trans = TPI_Trans.Find("SevendayReward");
        SevendayReward_Btn = SevendayReward_Trans.GetComponent<Button>();

        Love_Trans = TPI_Trans.Find("Love");
        LoveButton_Trans = Love_Trans.Find("LoveButton");
        LoveButton_Btn = LoveButton_Trans.GetComponent<Button>();
        LoveNumber_Text = LoveButton_Trans.Find("LoveNumber").GetComponent<Text>();

        GoldAndDiamond_Trans = TPI_Trans.Find("GoldAndDiamond");
        GoldButton_Trans = GoldAndDiamond_Trans.Find("GoldButton");
        GoldButton_Btn = GoldButton_Trans.GetComponent<Button>();
        GoldNumber_Text = GoldButton_Trans.Find("GoldNumber").GetComponent<Text>();

        DiamondButton_Trans = GoldAndDiamond_Trans.Find("DiamondButton");
        DiamondButton_Btn = DiamondButton_Trans.GetComponent<Button>();
        DiamondNumber_Text = DiamondButton_Trans.Find("DiamondNumber").GetComponent<Text>();

        // Runs after the lookups because the label search starts from SignInButton_Trans, which is
        // assigned above.
        TPI_LanguageInit();
    }

    /// <summary>
    /// Only one top-bar label is localized: the SignInButton child named MainInterface_SignIn. The
    /// node name is the same as its language key.
    /// </summary>
    void TPI_LanguageInit()
    {
        // The entry for the key is indexed again by LanguageID, so each key's entry must have an
        // element at that index.
        SignInButton_Trans.Find("MainInterface_SignIn").GetComponent<Text>().text = MyDictionary.dicLanguageTable["MainInterface_SignIn"][MyData.LanguageID];
    }

    void Find_MBS_Compontent(Transform trans)
    {
        MainButtons_Trans = trans.Find("MainButtons");
        // This Animator is read from MainButtons_Trans, so it drives the main button group.
        MainButtons_Anim = MainButtons_Trans.GetComponent<Animator>();

        MBS_Trans = MainButtons_Trans.Find("MainButtons");

        GiftBag_Trans = MBS_Trans.Find("BuyGiftBagButton");
        GiftBag_Btn = GiftBag_Trans.GetComponent<Button>();
        GiftBagAnim_Go = GiftBag_Trans.Find("GiftBagAnim").gameObject;
        GiftBagImage_Go = GiftBag_Trans.Find("GiftBagImage").gameObject;
        GiftBagRedHint_Go = GiftBag_Trans.Find("RedHintImage").gameObject;
        GiftBagTime_Text = GiftBag_Trans.Find("GiftBagTime").GetComponent<Text>();
        GiftBagTime_Outline = GiftBag_Trans.Find("GiftBagTime").GetComponents<Outline>();

        TargetTask_Trans = MBS_Trans.Find("DailyTaskButton");
        TargetTask_Rect = TargetTask_Trans.GetComponent<RectTransform>();
        TargetTask_Btn = TargetTask_Trans.GetComponent<Button>();
        TargetTaskRedHint_Go = TargetTask_Trans.Find("RedHintImage").gameObject;

        Friend_Trans = MBS_Trans.Find("FriendButton");
        Friend_Btn = Friend_Trans.GetComponent<Button>();
        FriendRedHint_Go = Friend_Trans.Find("RedHintImage").gameObject;

        Functional_Trans = MBS_Trans.Find("FunctionalCollectionButton");
        Functional_Btn = Functional_Trans.GetComponent<Button>();
        FunctionalRedHint_Go = Functional_Trans.Find("RedHintImage").gameObject;

        Shop_Trans = MBS_Trans.Find("ShopButton");
        Shop_Btn = Shop_Trans.GetComponent<Button>();
        ShopRedHint_Go = Shop_Trans.Find("RedHintImage").gameObject;

        BuyEgg_Trans = MBS_Trans.Find("BuyEggButton");
        BuyEgg_Rect = BuyEgg_Trans.GetComponent<RectTransform>();
        BuyEgg_Btn = BuyEgg_Trans.GetComponent<Button>();
        BuyEggRedHint_Go = BuyEgg_Trans.Find("RedHintImage").gameObject;

        MaterWare_Trans = MBS_Trans.Find("MaterialWarehouseButton");
        MaterWare_Btn = MaterWare_Trans.GetComponent<Button>();
        MaterWareRedHint_Go = MaterWare_Trans.Find("RedHintImage").gameObject;

        Work_Trans = MBS_Trans.Find("WorkButton");
        Work_Rect = Work_Trans.GetComponent<RectTransform>();
        Work_Btn = Work_Trans.GetComponent<Button>();
        WorkRedHint_Go = Work_Trans.Find("RedHintImage").gameObject;

        // Called last in this pass, because each label lookup starts from a button Transform
        // assigned above.
        MBS_LanguageInit();
    }

    /// <summary>
    /// Each of the eight main buttons has a child Text whose node name equals its language key. For
    /// example, GiftBag_Trans/MainInterface_GiftBag receives
    /// dicLanguageTable["MainInterface_GiftBag"][LanguageID]. These labels are written only here,
    /// once per construction.
    /// </summary>
    void MBS_LanguageInit()
    {
        GiftBag_Trans.Find("MainInterface_GiftBag").GetComponent<Text>().text = MyDictionary.dicLanguageTable["MainInterface_GiftBag"][MyData.LanguageID];
        TargetTask_Trans.Find("MainInterface_DailyTask").GetComponent<Text>().text = MyDictionary.dicLanguageTable["MainInterface_DailyTask"][MyData.LanguageID];
        Friend_Trans.Find("MainInterface_Friend").GetComponent<Text>().text = MyDictionary.dicLanguageTable["MainInterface_Friend"][MyData.LanguageID];
        Functional_Trans.Find("MainInterface_Functional").GetComponent<Text>().text = MyDictionary.dicLanguageTable["MainInterface_Functional"][MyData.LanguageID];
        Shop_Trans.Find("MainInterface_Shop").GetComponent<Text>().text = MyDictionary.dicLanguageTable["MainInterface_Shop"][MyData.LanguageID];
        BuyEgg_Trans.Find("MainInterface_BuyEgg").GetComponent<Text>().text = MyDictionary.dicLanguageTable["MainInterface_BuyEgg"][MyData.LanguageID];
        // The label key and node name are MainInterface_MaterialWar, shorter than the
        // MaterialWarehouseButton node that contains it.
        MaterWare_Trans.Find("MainInterface_MaterialWar").GetComponent<Text>().text = MyDictionary.dicLanguageTable["MainInterface_MaterialWar"][MyData.LanguageID];
        Work_Trans.Find("MainInterface_Work").GetComponent<Text>().text = MyDictionary.dicLanguageTable["MainInterface_Work"][MyData.LanguageID];
    }

    void Find_FC_Compontent(Transform trans)
    {
        FunctionalCollection_Trans = trans.Find("FunctionalCollectionButtons");
        // As with the main buttons, this Animator comes from its own root node,
        // FunctionalCollection_Trans.
        FunctionalCollection_Anim = FunctionalCollection_Trans.GetComponent<Animator>();

        FC_Trans = FunctionalCollection_Trans.Find("FunctionalCollectionButtons");

        FC_LayoutGroup = FC_Trans.GetComponent<HorizontalLayoutGroup>();

        DrawingUpgrade_Trans = FC_Trans.Find("DrawingUpgradeButton");
        DrawingUpgrade_Btn = DrawingUpgrade_Trans.GetComponent<Button>();
        DrawingUpgradeRedHint_Go = DrawingUpgrade_Trans.Find("RedHintImage").gameObject;

        BiologyHome_Trans = FC_Trans.Find("BiologyHomeButton");
        BiologyHome_Btn = BiologyHome_Trans.GetComponent<Button>();
        BiologyHomeRedHint_Go = BiologyHome_Trans.Find("RedHintImage").gameObject;

        DIY_Trans = FC_Trans.Find("DIYButton");
        DIY_Btn = DIY_Trans.GetComponent<Button>();
        DIYRedHint_Go = DIY_Trans.Find("RedHintImage").gameObject;

        PeopleStory_Trans = FC_Trans.Find("PeopleStoryButton");
        PeopleStory_Btn = PeopleStory_Trans.GetComponent<Button>();
        PeopleStoryRedHint_Go = PeopleStory_Trans.Find("RedHintImage").gameObject;

        SisAndBroHome_Trans = FC_Trans.Find("SisAndBroHomeButton");
        SisAndBroHome_Btn = SisAndBroHome_Trans.GetComponent<Button>();
        SisAndBroHomeRedHint_Go = SisAndBroHome_Trans.Find("RedHintImage").gameObject;

        Achievement_Trans = FC_Trans.Find("AchievementButton");
        Achievement_Btn = Achievement_Trans.GetComponent<Button>();
        AchievementRedHint_Go = Achievement_Trans.Find("RedHintImage").gameObject;

        SiteEditor_Trans = FC_Trans.Find("SiteEditorButton");
        SiteEditor_Btn = SiteEditor_Trans.GetComponent<Button>();
        SiteEditorRedHint_Go = SiteEditor_Trans.Find("RedHintImage").gameObject;

        Rankink_Trans = FC_Trans.Find("RankinkButton");
        Rankink_Btn = Rankink_Trans.GetComponent<Button>();
        RankinkRedHint_Go = Rankink_Trans.Find("RedHintImage").gameObject;

        FC_LanguageInit();
    }

    /// <summary>
    /// Same pattern for the eight collection buttons. Node names and keys, such as
    /// MainInterface_Rankink, must match exactly as spelled here.
    /// </summary>
    void FC_LanguageInit()
    {
        DrawingUpgrade_Trans.Find("MainInterface_DrawingUpgrade").GetComponent<Text>().text = MyDictionary.dicLanguageTable["MainInterface_DrawingUpgrade"][MyData.LanguageID];
        BiologyHome_Trans.Find("MainInterface_BiologyHome").GetComponent<Text>().text = MyDictionary.dicLanguageTable["MainInterface_BiologyHome"][MyData.LanguageID];
        DIY_Trans.Find("MainInterface_DIY").GetComponent<Text>().text = MyDictionary.dicLanguageTable["MainInterface_DIY"][MyData.LanguageID];
        PeopleStory_Trans.Find("MainInterface_PeopleStory").GetComponent<Text>().text = MyDictionary.dicLanguageTable["MainInterface_PeopleStory"][MyData.LanguageID];
        SisAndBroHome_Trans.Find("MainInterface_SisAndBroHome").GetComponent<Text>().text = MyDictionary.dicLanguageTable["MainInterface_SisAndBroHome"][MyData.LanguageID];
        Achievement_Trans.Find("MainInterface_Achievement").GetComponent<Text>().text = MyDictionary.dicLanguageTable["MainInterface_Achievement"][MyData.LanguageID];
        SiteEditor_Trans.Find("MainInterface_SiteEditor").GetComponent<Text>().text = MyDictionary.dicLanguageTable["MainInterface_SiteEditor"][MyData.LanguageID];
        Rankink_Trans.Find("MainInterface_Rankink").GetComponent<Text>().text = MyDictionary.dicLanguageTable["MainInterface_Rankink"][MyData.LanguageID];
    }

}
