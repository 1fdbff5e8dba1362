/*
 * Runs the game's main screen. On init it finds the button, text, animator and image children by
 * fixed hierarchy paths, fills the currency, level and experience displays from MyData.player,
 * attaches a set of manager and listener components, and binds click and down/up/exit handlers
 * after a half-second delay. Each click handler opens a panel through UIMgr, the pool or an
 * already-open instance. All of them share isCanExecuteClickEvent: a single-finger press sets it,
 * and the click, a second finger or leaving the button clears it. Press and release also count the
 * fingers on buttons to switch camera dragging on or off. Show/hide methods drive Animator
 * integers and delayed coroutines, while Update advances a blend value that slides the
 * function-button group open or closed.
 */
using DG.Tweening;
using proto;
using RequestUser = proto.RequestUser;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 2018 主界面
/// </summary>
public class MainInterfaceNew : BaseUI, UIMgr.ILoadUIListener
{
    /// <summary>
    /// Wrapper built in OnInit from this transform. ButtonUnlockShowCont reads its BuyEgg_Trans,
    /// DrawingUpgrade_Trans, DIY_Trans, Rankink_Trans and FC_LayoutGroup, so it must exist before
    /// that method runs.
    /// </summary>
    public MainInterfaceNewUI ui = null;

    /// <summary>
    /// Container found by the BeginnerCont tag in Awake and again in GotHome. When its first child
    /// is active, the press and release handlers return before changing camera movement.
    /// </summary>
    private Transform beginnerCont = null;

    private ContentSizeFitter csf = null;
    //灰色材质
    private Material UGUI_SpriteGray;

    /// <summary>
    /// Set in OnInit and set back to null in OnDisable, so any caller going through it must allow
    /// for null.
    /// </summary>
    public static MainInterfaceNew Instance = null;
    //好友信息刷新计时（单位：秒）
    public static float jishiqi = 0f;

    //功能组功能按钮
    private bool funcCollBtnsIsShow = false;

    //当前按下的按钮
    private GameObject currentDownGo = null;
    //是否隐藏了主界面
    private bool isMainInterfaceHide = false;

    /// <summary>
    /// Count of fingers currently held on bound buttons. Every down handler adds one, every up
    /// handler subtracts one and floors it at zero, and exactly one means the camera is held still.
    /// </summary>
    private int downFingerNum = 0;

    //玩家经验条
    public static RectTransform main_Slider = null;

    //主界面按钮组件，隐藏和提示
    private Transform mainButtons = null;
    //功能菜单按钮
    private Transform functionalCollectionButtons = null;
    /// <summary>
    /// RectTransform of the function-button group root, taken in FindTransform and exposed
    /// publicly.
    /// </summary>
    public RectTransform fcb_Rect = null;
    //主界面UI级别
    private Transform topPlayerInformation = null;
    /// <summary>
    /// RectTransform of the top player-information bar root, taken in FindTransform alongside
    /// fcb_Rect.
    /// </summary>
    public RectTransform top_Rect = null;
    //用户信息等级
    private Text PlayerLevel_2 = null;

    /// <summary>
    /// Set in FindButton to the achievement button's RedHintImage child. Like the other public
    /// red-dot fields, it is exposed here but not toggled by this class.
    /// </summary>
    public Transform AchRedImageHint = null;
    //全屏小红点
    private Transform AllRed = null;
    //新礼包小红点
    private Transform GiftPackageRedImageHint = null;
    //新姐妹一家红点
    public Transform SisAndBroHomeRedImageHint = null;
    //礼包图片
    private Image GiftBagImage = null;
    //新npc物语红点
    public Transform NpcStoriesRedImageHint = null;
    //新目标任务红点
    public Transform targetTaskRedImageHint = null;

    //弹出提示父物体
    public Transform mainInterfaceRightHint = null;

    //用户头像
    private Image imgHead = null;
    //礼包
    private Button buyGiftBagButton = null;
    //目标任务
    [HideInInspector]
    public Button dailyTaskButton = null;
    //好友
    private Button friendButton = null;
    //功能组
    private Button functionalCollectionButton = null;
    // 商店
    [HideInInspector]
    public Button shopButton = null;
    //购买蛋按钮
    [HideInInspector]
    public Button buyEggButton = null;
    //饲育按钮
    [HideInInspector]
    public Button workButton = null;
    //图鉴升级
    [HideInInspector]
    public Button drawingUpgradeButton = null;
    //进化之家
    private Button biologyHomeButton = null;
    //DIY
    [HideInInspector]
    public Button dIYButton = null;
    //npc物语
    private Button peopleStoryButton = null;
    //姐妹物语
    private Button sisAndBroHomeButton = null;
    //成就
    [HideInInspector]
    public Button achievementButton = null;
    //地图编辑
    private Button siteEditorButton = null;
    //排行
    private Button rankinkButton = null;
    //玩家属性
    private Button playerAttribute = null;
    //签到
    private Button signInButton = null;
    //公告
    private Button gameBulletin = null;
    //七日奖励
    [HideInInspector]
    public Button sevendayRewardButton = null;
    //加爱心
    private Button addLoveButton = null;
    //加声望
    public Button popularityButton = null;
    //加金币
    private Button addGoldButton = null;
    //加钻石
    private Button addDiamondButton = null;
    //材料仓库
    public Button materialWarehouseButton = null;
    //数据管理按钮
    private Button DataManage = null;



    //礼包倒计时文本
    private Text giftBagTime = null;

    //用户等级文本
    private Text playerLevel_1 = null;
    /// <summary>
    /// This lowercase field is the one FindText fills and the level methods write. The capitalised
    /// PlayerLevel_2 is looked up separately, at the same path, in TextBoxLanguageInit.
    /// </summary>
    private Text playerLevel_2 = null;
    //声望文本
    private Text popularityNumber = null;
    //愛心文本
    private Text loveNumber = null;
    //金币文本
    public Text goldNumber = null;
    //钻石文本
    private Text diamondNumber = null;

    //主按钮组动态效果
    private Animator mainButtonsAnim = null;
    //功能按钮动态效果
    private Animator funcCollButtonsAnim = null;
    //顶部按钮动态效果
    private Animator topPlayerInforAnim = null;

    //经验条的最大尺寸正常
    Vector2 expSliderMaxSize = new Vector2(318, 41);

    //所有外部拥有的小红点类型
    List<string> listFunctionHaveRedHintType = new List<string>();

    //金币闪现时间间隔
    public float goldFrequency = 0.1f;

    //状态值，混合值以及混合值最大增加值
    private float currentBlend = 0f;
    /// <summary>
    /// Per-frame step added to or taken from currentBlend. Every show or hide call resets it to
    /// originAceleration, and FuncBtnAnim eases it toward maxAceleration.
    /// </summary>
    private float currentaAceleration = 0f;

    //功能按钮播放状态（0为没有播放过，1为正在播放，2属于隐藏动画）
    private int funcBtnAnimState = 0;
    //是播放开启动画还是隐藏动画
    private bool isFuncShowAnim = false;
    //是否生成了功能按钮的隐藏或者关闭
    private bool isFuncHide = false;

    //是否可刷新联网接口
    public bool isCanFflush = true;

    //是否可以播放上抬按钮的动画
    private bool isCanPlayUpAnim = true;

    //是否可以执行按钮的点击事件
    private bool isCanExecuteClickEvent = true;

    /// <summary>
    /// False from the moment a hide method runs until a show method runs. The delayed hide
    /// coroutines check it, so a show issued within their 0.2 second wait keeps the containers
    /// active.
    /// </summary>
    private bool isShow = true;

    /// <summary>
    /// Ceiling the blend step approaches. FuncBtnAnim lerps the step toward it by 20% of the
    /// remaining gap each frame.
    /// </summary>
    private float maxAceleration = 0.15f;
    /// <summary>
    /// Starting step after each show or hide call. With the 0.15 ceiling, the first frame's step is
    /// 0.01 + 0.2 × 0.14 = 0.038, so a full slide takes about ten frames.
    /// </summary>
    private float originAceleration = 0.01f;

    /// <summary>
    /// False while the function-group blend is moving; true again once currentBlend lands on 0 or
    /// 1. Only the slide methods in this class write it.
    /// </summary>
    public bool isFuncBtnAnimOK = true;
    #region 重载方法（初始化方法和销毁方法）
    /// <summary>
    /// 初始化方法
    /// </summary>
    protected override void OnInit()
    {
        base.OnInit();

        // Published before any component lookup; OnDisable clears it again.
        Instance = this;

        // Gray material that GiftPackageWaitShow puts on the gift-bag icon while the countdown
        // runs and GiftPackageAppearShow removes when it ends.
        UGUI_SpriteGray = Resources.Load<Material>("Materials/UGUI_SpriteGray");

        // Built before GetComponentInit. Awake's ButtonUnlockShowCont dereferences it.
        ui = new MainInterfaceNewUI(transform);

        //初始化（获取组件，绑定按钮事件）
        GetComponentInit();

        // mainInterfaceRightHint is assigned by FindTransform inside GetComponentInit, so this
        // AddComponent has to stay after that call.
        MainInterfaceRightHint mirh = mainInterfaceRightHint.gameObject.AddComponent<MainInterfaceRightHint>();

        mirh.Init();

        // Fills the currency texts, the experience bar and the level labels, using the Text
        // references FindText has just set.
        InitDate();
    }

    //初始化唤醒
    void Awake()
    {
        // Shows or hides the level-gated buttons. It dereferences ui, and TextBoxLanguageInit
        // below dereferences mainButtons; both are assigned in OnInit, so this Awake depends on
        // OnInit having run first.
        ButtonUnlockShowCont();

        // Reward and creature prompt panels are taken from the pool and parented under the object
        // tagged highest, so such an object must exist when this runs.
        Transform tsfHighest = GameObject.FindWithTag("highest").transform;

        //可获得奖励相关
        GameObject AddProductPanelGo = MyPoolManager.instance.GetGameObj("AllInformationPrompt", tsfHighest);
        // Each pooled prompt receives its controller component only after it has been parented.
        AddProductPanelGo.AddComponent<AllInformationPrompt2018>();

        GameObject BioPanelGo = MyPoolManager.instance.GetGameObj("BiologyInformationPrompt", tsfHighest);
        BioPanelGo.AddComponent<BiologyInformationPrompt2018>();
        #region 添加监听
        //添加任务监听
        this.gameObject.AddComponent<BioWorkRedListen>();
        //添加蛋购买监听
        this.gameObject.AddComponent<BuyEggRedListen>();
        //添加生物升星监听
        this.gameObject.AddComponent<UpStarListen>();
        // These managers are added once here. GotHome later removes and re-adds only the last six
        // (TravelBusinessman through NpcStories), so the earlier ones persist across room
        // switches.
        this.gameObject.AddComponent<AchievementManager>();
        this.gameObject.AddComponent<MapEditStateShowManager>();
        this.gameObject.AddComponent<TargetTaskManager>();
        this.gameObject.AddComponent<SevendayRewardManager>();
        this.gameObject.AddComponent<GameBulletinManager>();
        this.gameObject.AddComponent<TravelBusinessmanManager>();
        this.gameObject.AddComponent<CaptainBusinessmanManager>();
        this.gameObject.AddComponent<MySignInManager>();
        this.gameObject.AddComponent<GiftPackageManager>();
        this.gameObject.AddComponent<SisAndBroHomeManager>();
        this.gameObject.AddComponent<NpcStoriesManager>();
        #endregion
        // Starts four coroutines; each waits for a manager singleton and then initialises that
        // manager's right-side hint. Several of those managers were just added above.
        StartShowRightHint();

        // Cached for the press/release guard; GotHome refreshes it the same way.
        beginnerCont = GameObject.FindWithTag("BeginnerCont").transform;

        // Click and press listeners are bound half a second later, so taps in the first
        // half-second open nothing.
        StartCoroutine(IeButtonAddEvent());

        // Two static flags set to true once the main screen has woken.
        GameBulletin.isStartGame = true;

        MyData.IsEnter = true;

        // Fills the button captions from dicLanguageTable, indexed by the current
        // MyData.LanguageID.
        TextBoxLanguageInit();
    }

    //初始化开始
    IEnumerator Start()
    {
        // Opens or reshows the shop at startup. GoldButton and DiamondButton later call
        // MyShoppingActivity2018.instance directly, which needs a shop instance to exist.
        GoShop();

        // Loads the avatar sprite for the player's current picture.
        FFlushHead();

        // Yields null 30 times, which is one frame each, before filling the login progress bar and
        // setting IsOverLogin.
        for (int i = 0; i < 30; i++)
        {
            yield return null;
        }

        LoginGame.instance.loginGameUI.Slider.value = 1;

        LoginGame.instance.IsOverLogin = true;
    }

    void OnEnable()
    {
        // Camera dragging is re-enabled every time the screen becomes active, undoing any hold
        // left by an unfinished press.
        MyCameraCollerNew.Instance.IsCameraMove = true;
    }

    void OnDisable()
    {
        // Disabling the screen clears the static Instance and asks UIMgr to destroy the UI
        // registered under this object's name. Turning the object off with SetActive(false)
        // therefore tears the screen down.
        Instance = null;
        UIMgr.Instance.DestroyUI(name);
    }
    #endregion

    #region 用户数据初始化
    /// <summary>
    /// 初始化数据
    /// </summary>
    private void InitDate()
    {
        // Plain assignments with no tween, unlike Synchronize, which animates gold and diamond
        // changes.
        popularityNumber.text = MyData.player.Popularity.ToString();

        loveNumber.text = MyData.player.Friendship.ToString();

        goldNumber.text = MyData.player.Gold.ToString();

        diamondNumber.text = MyData.player.Diamond.ToString();

        //经验条预制尺寸根据当前玩家等级的经验值改变
        main_Slider = transform.Find("TopPlayerInformation/TopPlayerInformation/PlayerAttribute/LevelSlider/Slider").GetComponent<RectTransform>();

        // Fraction of the current level's required experience; for example, 150 of 300 gives 0.5.
        // dicPlayerUpLevel must contain the player's grade, or the dictionary lookup throws.
        float info = (MyData.player.Experience * 1.0f) / MyDictionary.dicPlayerUpLevel[MyData.player.Grade].PlayExp;

        // Clamping keeps an over-full value such as 360/300 = 1.2 at 1, and any negative value at
        // 0, before the bar is sized.
        info = Mathf.Clamp(info, 0, 1);

        // The bar is resized rather than given a fill value. The clamped fraction and the 318×41
        // maximum go to MyTools.ChangeSlider, and its result becomes the bar's sizeDelta.
        Vector2 vec = MyTools.ChangeSlider(expSliderMaxSize, info, 10, 0.8f);

        main_Slider.sizeDelta = vec;

        //等级文本赋值
        if (MyData.LanguageID == 0)
        {
            // Language 0 puts the LevelState label before the grade. Every other language puts the
            // grade first, for example "12 " followed by the label; both level texts receive the
            // same string.
            playerLevel_2.text = MyDictionary.dicLanguageTable["LevelState"][MyData.LanguageID] + " " + MyData.player.Grade;
            playerLevel_1.text = MyDictionary.dicLanguageTable["LevelState"][MyData.LanguageID] + " " + MyData.player.Grade;
        }
        else
        {
            playerLevel_2.text = MyData.player.Grade + " " + MyDictionary.dicLanguageTable["LevelState"][MyData.LanguageID];
            playerLevel_1.text = MyData.player.Grade + " " + MyDictionary.dicLanguageTable["LevelState"][MyData.LanguageID];
        }

    }

    /// <summary>
    /// 同步数据
    /// </summary>
    public void Synchronize()
    {
        // Gold animates only when the displayed text differs from the stored value. The text turns
        // yellow, DOText types the new number over 0.5 s, and the completion callback restores
        // white and writes the final value once more.
        if (!MyData.player.Gold.ToString().Equals(goldNumber.text))
        {
            goldNumber.color = Color.yellow;

            Tween t = goldNumber.DOText(MyData.player.Gold.ToString(), 0.5f).OnComplete(() =>
              {
                  goldNumber.color = Color.white;
                  goldNumber.text = MyData.player.Gold.ToString();
              });
        }

        // Diamonds follow the same compare, tint and tween path as gold.
        if (!diamondNumber.text.Equals(MyData.player.Diamond.ToString()))
        {
            diamondNumber.color = Color.yellow;

            Tween t = diamondNumber.DOText(MyData.player.Diamond.ToString(), 0.5f).OnComplete(() =>
            {
                diamondNumber.color = Color.white;
                diamondNumber.text = MyData.player.Diamond.ToString();
            });
        }

        // When the friend-home screen exists, its gold and love texts are also tweened, to the
        // current gold and friendship values.
        if (MyFriendHome2018Activity.instance)
        {
            Text _txt = MyFriendHome2018Activity.instance.txt_GoldNumber;

            if (!_txt.Equals(MyData.player.Gold.ToString()))
            {
                Tween t = _txt.DOText(MyData.player.Gold.ToString(), 0.5f).OnComplete(() =>
                {
                    _txt.color = Color.white;
                    _txt.text = MyData.player.Gold.ToString();
                });
            }

            if (!_txt.Equals(MyData.player.Gold.ToString()))
            {
                // The same local variable is pointed at the love text before it is tweened to the
                // friendship count.
                _txt = MyFriendHome2018Activity.instance.txt_LoveNumber;

                Tween t = _txt.DOText(MyData.player.Friendship.ToString(), 0.5f).OnComplete(() =>
                {
                    _txt.color = Color.white;
                    _txt.text = MyData.player.Friendship.ToString();
                });
            }
        }

        // Level labels use the same language-dependent order as InitDate, so the label and grade
        // stay in the same order after a refresh.
        if(MyData.LanguageID == 0)
        {
            playerLevel_2.text = MyDictionary.dicLanguageTable["LevelState"][MyData.LanguageID] + " " + MyData.player.Grade;
            playerLevel_1.text = MyDictionary.dicLanguageTable["LevelState"][MyData.LanguageID] + " " + MyData.player.Grade;
        }
        else
        {
            playerLevel_2.text = MyData.player.Grade + " " + MyDictionary.dicLanguageTable["LevelState"][MyData.LanguageID];
            playerLevel_1.text = MyData.player.Grade + " " + MyDictionary.dicLanguageTable["LevelState"][MyData.LanguageID];
        }
        

        // Same clamped ratio as InitDate. After a level-up, it is measured against the new grade's
        // requirement, so the bar can drop back toward empty.
        float info = (MyData.player.Experience * 1.0f) / MyDictionary.dicPlayerUpLevel[MyData.player.Grade].PlayExp;

        info = Mathf.Clamp(info, 0, 1);

        Vector2 vec = MyTools.ChangeSlider(expSliderMaxSize, info, 10, 0.8f);

        main_Slider.sizeDelta = vec;

        // Popularity and love are written directly, without the yellow tween used for the
        // currencies.
        popularityNumber.text = MyData.player.Popularity.ToString();

        loveNumber.text = MyData.player.Friendship.ToString();

    }

    /// <summary>
    /// 同步等级跟经验
    /// </summary>
    public void SynchronizeExp()
    {
        // Lighter refresh covering the level labels, popularity and the experience bar. Gold,
        // diamonds and love are left untouched.
        if (MyData.LanguageID == 0)
        {
            playerLevel_2.text = MyDictionary.dicLanguageTable["LevelState"][MyData.LanguageID] + " " + MyData.player.Grade;
            playerLevel_1.text = MyDictionary.dicLanguageTable["LevelState"][MyData.LanguageID] + " " + MyData.player.Grade;
        }
        else
        {
            playerLevel_2.text = MyData.player.Grade + " " + MyDictionary.dicLanguageTable["LevelState"][MyData.LanguageID];
            playerLevel_1.text = MyData.player.Grade + " " + MyDictionary.dicLanguageTable["LevelState"][MyData.LanguageID];
        }
        popularityNumber.text = MyData.player.Popularity.ToString();
        float info = (MyData.player.Experience * 1.0f) / MyDictionary.dicPlayerUpLevel[MyData.player.Grade].PlayExp;

        info = Mathf.Clamp(info, 0, 1);

        Vector2 vec = MyTools.ChangeSlider(expSliderMaxSize, info, 10, 0.8f);

        main_Slider.sizeDelta = vec;
    }

    /// <summary>
    /// 多语言字体支持
    /// </summary>
    public void TextBoxLanguageInit()
    {        
        // Finds the same Text component that playerLevel_2 holds, but stores it in the separately
        // named PlayerLevel_2 field.
        PlayerLevel_2 = transform.Find("TopPlayerInformation/TopPlayerInformation/PlayerAttribute/PlayerLevel_1/PlayerLevel_2").GetComponent<UnityEngine.UI.Text>();
        
        // Each caption is reached by a fixed child path and filled from dicLanguageTable at index
        // MyData.LanguageID. If a child is renamed, Find returns null and the chained GetComponent
        // call throws.
        mainButtons.Find("MainButtons/BuyGiftBagButton/MainInterface_GiftBag").GetComponent<UnityEngine.UI.Text>().text = MyDictionary.dicLanguageTable["MainInterface_GiftBag"][MyData.LanguageID];
        mainButtons.Find("MainButtons/DailyTaskButton/MainInterface_DailyTask").GetComponent<UnityEngine.UI.Text>().text = MyDictionary.dicLanguageTable["MainInterface_DailyTask"][MyData.LanguageID];
        mainButtons.Find("MainButtons/FriendButton/MainInterface_Friend").GetComponent<UnityEngine.UI.Text>().text = MyDictionary.dicLanguageTable["MainInterface_Friend"][MyData.LanguageID];
        mainButtons.Find("MainButtons/FunctionalCollectionButton/MainInterface_Functional").GetComponent<UnityEngine.UI.Text>().text = MyDictionary.dicLanguageTable["MainInterface_Functional"][MyData.LanguageID];
        mainButtons.Find("MainButtons/ShopButton/MainInterface_Shop").GetComponent<UnityEngine.UI.Text>().text = MyDictionary.dicLanguageTable["MainInterface_Shop"][MyData.LanguageID];
        mainButtons.Find("MainButtons/BuyEggButton/MainInterface_BuyEgg").GetComponent<UnityEngine.UI.Text>().text = MyDictionary.dicLanguageTable["MainInterface_BuyEgg"][MyData.LanguageID];
        mainButtons.Find("MainButtons/MaterialWarehouseButton/MainInterface_MaterialWar").GetComponent<UnityEngine.UI.Text>().text = MyDictionary.dicLanguageTable["MainInterface_MaterialWar"][MyData.LanguageID];
        mainButtons.Find("MainButtons/WorkButton/MainInterface_Work").GetComponent<UnityEngine.UI.Text>().text = MyDictionary.dicLanguageTable["MainInterface_Work"][MyData.LanguageID];

        // Function-group captions come from the same table; the ranking button's caption is not
        // set here.
        functionalCollectionButtons.Find("FunctionalCollectionButtons/DrawingUpgradeButton/MainInterface_DrawingUpgrade").GetComponent<UnityEngine.UI.Text>().text = MyDictionary.dicLanguageTable["MainInterface_DrawingUpgrade"][MyData.LanguageID];
        functionalCollectionButtons.Find("FunctionalCollectionButtons/BiologyHomeButton/MainInterface_BiologyHome").GetComponent<UnityEngine.UI.Text>().text = MyDictionary.dicLanguageTable["MainInterface_BiologyHome"][MyData.LanguageID];
        functionalCollectionButtons.Find("FunctionalCollectionButtons/DIYButton/MainInterface_DIY").GetComponent<UnityEngine.UI.Text>().text = MyDictionary.dicLanguageTable["MainInterface_DIY"][MyData.LanguageID];
        functionalCollectionButtons.Find("FunctionalCollectionButtons/PeopleStoryButton/MainInterface_PeopleStory").GetComponent<UnityEngine.UI.Text>().text = MyDictionary.dicLanguageTable["MainInterface_PeopleStory"][MyData.LanguageID];
        functionalCollectionButtons.Find("FunctionalCollectionButtons/SisAndBroHomeButton/MainInterface_SisAndBroHome").GetComponent<UnityEngine.UI.Text>().text = MyDictionary.dicLanguageTable["MainInterface_SisAndBroHome"][MyData.LanguageID];
        functionalCollectionButtons.Find("FunctionalCollectionButtons/AchievementButton/MainInterface_Achievement").GetComponent<UnityEngine.UI.Text>().text = MyDictionary.dicLanguageTable["MainInterface_Achievement"][MyData.LanguageID];
        functionalCollectionButtons.Find("FunctionalCollectionButtons/SiteEditorButton/MainInterface_SiteEditor").GetComponent<UnityEngine.UI.Text>().text = MyDictionary.dicLanguageTable["MainInterface_SiteEditor"][MyData.LanguageID];

        // On the top bar, only the sign-in caption is localised here.
        topPlayerInformation.Find("TopPlayerInformation/SignInButton/MainInterface_SignIn").GetComponent<UnityEngine.UI.Text>().text = MyDictionary.dicLanguageTable["MainInterface_SignIn"][MyData.LanguageID];
    }

    #region 初始化和获取组件
    /// <summary>
    /// 初始化和获取组件
    /// </summary>
    void GetComponentInit()
    {
        // Transforms must be found first, because the button, text and animator lookups search
        // under mainButtons, functionalCollectionButtons and topPlayerInformation.
        FindTransform();

        FindButton();

        FindText();

        FindAnimator();

        FindImage();
    }

    IEnumerator IeButtonAddEvent()
    {
        // Half-second delay before binding listeners. Disabling this object or calling
        // StopXiecheng stops the coroutine, and then nothing gets bound.
        yield return new WaitForSeconds(0.5f);

        ButtonAddEvent();
    }

    /// <summary>
    /// 查找物体
    /// </summary>
    private void FindTransform()
    {
        // Each group root holds a same-named inner container (for example
        // MainButtons/MainButtons). The show/hide code reaches that container with GetChild(0), so
        // it must stay the first child.
        mainButtons = transform.Find("MainButtons");

        functionalCollectionButtons = transform.Find("FunctionalCollectionButtons");

        fcb_Rect = functionalCollectionButtons.GetComponent<RectTransform>();

        topPlayerInformation = transform.Find("TopPlayerInformation");
        top_Rect = topPlayerInformation.GetComponent<RectTransform>();

        // Hint container. OnInit adds MainInterfaceRightHint to it, and the show/hide methods
        // collapse it by setting its scale to zero instead of deactivating it.
        mainInterfaceRightHint = transform.Find("MainInterfaceRightHint");

    }

    /// <summary>
    /// The four coroutines run independently, so one manager that never appears does not hold back
    /// the other hints.
    /// </summary>
    private void StartShowRightHint()
    {
        StartCoroutine(IeMainInterfaceRightHint_1());

        StartCoroutine(IeMainInterfaceRightHint_2());

        StartCoroutine(IeMainInterfaceRightHint_3());

        StartCoroutine(IeMainInterfaceRightHint_4());
    }

    private IEnumerator IeMainInterfaceRightHint_1()
    {
        // Polls once per frame until the task manager singleton exists, then runs its hint setup a
        // single time. It keeps polling for as long as the singleton stays null.
        while (SL_TaskManager.Instance == null)
            yield return null;
        SL_TaskManager.Instance.SL_TaskHintInit();
    }

    private IEnumerator IeMainInterfaceRightHint_2()
    {
        // Same wait-then-init pattern, for the creature-building singleton.
        while (SceneProBioBuilding2018.Instance == null)
            yield return null;
        SceneProBioBuilding2018.Instance.MakeBioHintInit();
    }

    private IEnumerator IeMainInterfaceRightHint_3()
    {
        // Same wait-then-init pattern, for the captain businessman manager added in Awake.
        while (CaptainBusinessmanManager.Instance == null)
            yield return null;
        CaptainBusinessmanManager.Instance.CapBusHintInit();
    }

    private IEnumerator IeMainInterfaceRightHint_4()
    {
        // Same wait-then-init pattern, for the travelling businessman manager added in Awake.
        while (TravelBusinessmanManager.Instance == null)
            yield return null;
        TravelBusinessmanManager.Instance.TraBusHintInit();
    }
    /// <summary>
    /// 查找按钮
    /// </summary>
    private void FindButton()
    {
        // Bottom buttons live under MainButtons/MainButtons, function-group buttons under
        // FunctionalCollectionButtons/FunctionalCollectionButtons, and top-bar controls under
        // TopPlayerInformation/TopPlayerInformation.
        buyGiftBagButton = mainButtons.Find("MainButtons/BuyGiftBagButton").GetComponent<Button>();

        dailyTaskButton = mainButtons.Find("MainButtons/DailyTaskButton").GetComponent<Button>();

        friendButton = mainButtons.Find("MainButtons/FriendButton").GetComponent<Button>();

        functionalCollectionButton = mainButtons.Find("MainButtons/FunctionalCollectionButton").GetComponent<Button>();

        shopButton = mainButtons.Find("MainButtons/ShopButton").GetComponent<Button>();

        buyEggButton = mainButtons.Find("MainButtons/BuyEggButton").GetComponent<Button>();

        materialWarehouseButton = mainButtons.Find("MainButtons/MaterialWarehouseButton").GetComponent<Button>();

        workButton = mainButtons.Find("MainButtons/WorkButton").GetComponent<Button>();

        drawingUpgradeButton = functionalCollectionButtons.Find("FunctionalCollectionButtons/DrawingUpgradeButton").GetComponent<Button>();

        biologyHomeButton = functionalCollectionButtons.Find("FunctionalCollectionButtons/BiologyHomeButton").GetComponent<Button>();

        dIYButton = functionalCollectionButtons.Find("FunctionalCollectionButtons/DIYButton").GetComponent<Button>();

        peopleStoryButton = functionalCollectionButtons.Find("FunctionalCollectionButtons/PeopleStoryButton").GetComponent<Button>();

        sisAndBroHomeButton = functionalCollectionButtons.Find("FunctionalCollectionButtons/SisAndBroHomeButton").GetComponent<Button>();

        achievementButton = functionalCollectionButtons.Find("FunctionalCollectionButtons/AchievementButton").GetComponent<Button>();

        siteEditorButton = functionalCollectionButtons.Find("FunctionalCollectionButtons/SiteEditorButton").GetComponent<Button>();

        rankinkButton = functionalCollectionButtons.Find("FunctionalCollectionButtons/RankinkButton").GetComponent<Button>();

        playerAttribute = topPlayerInformation.Find("TopPlayerInformation/PlayerAttribute").GetComponent<Button>();

        signInButton = topPlayerInformation.Find("TopPlayerInformation/SignInButton").GetComponent<Button>();

        gameBulletin = topPlayerInformation.Find("TopPlayerInformation/GameBulletin").GetComponent<Button>();

        addLoveButton = topPlayerInformation.Find("TopPlayerInformation/Love/LoveButton").GetComponent<Button>();

        addGoldButton = topPlayerInformation.Find("TopPlayerInformation/GoldAndDiamond/GoldButton").GetComponent<Button>();

        addDiamondButton = topPlayerInformation.Find("TopPlayerInformation/GoldAndDiamond/DiamondButton").GetComponent<Button>();

        sevendayRewardButton = topPlayerInformation.Find("TopPlayerInformation/SevendayReward").GetComponent<Button>();

        popularityButton = topPlayerInformation.Find("TopPlayerInformation/PlayerAttribute/PlayerLevel_1/Popularity").GetComponent<Button>();

        // Red-dot children are taken from the buttons just found, so these lines must follow the
        // button lookups.
        AchRedImageHint = achievementButton.transform.Find("RedHintImage");
        // AllRed is the summary dot on the function-group toggle. AllRedImageHint keeps it on
        // while any hint type remains registered.
        AllRed = functionalCollectionButton.transform.Find("RedHintImage");

        // The gift button's GiftBagAnim child serves as its hint; GiftPackageAppearShow and
        // GiftPackageWaitShow toggle it.
        GiftPackageRedImageHint = buyGiftBagButton.transform.Find("GiftBagAnim");

        SisAndBroHomeRedImageHint = sisAndBroHomeButton.transform.Find("RedHintImage");

        GiftBagImage = buyGiftBagButton.transform.Find("GiftBagImage").GetComponent<Image>();

        NpcStoriesRedImageHint = peopleStoryButton.transform.Find("RedHintImage");

        targetTaskRedImageHint = dailyTaskButton.transform.Find("RedHintImage");

        //数据管理按钮
        DataManage = mainButtons.Find("MainButtons/DataManageButton").GetComponent<Button>();
    }

    //添加按钮事件
    private void ButtonAddEvent()
    {
        // Every button gets its click handler plus down/up/exit hooks. The press hooks set the
        // isCanExecuteClickEvent flag that each click handler checks and clears.
        buyGiftBagButton.onClick.AddListener(BuyGiftBagButton);
        AddDownUpAndExitEvent(buyGiftBagButton);

        dailyTaskButton.onClick.AddListener(TargetTaskButton);
        AddDownUpAndExitEvent(dailyTaskButton);

        friendButton.onClick.AddListener(FriendButton);
        AddDownUpAndExitEvent(friendButton);

        functionalCollectionButton.onClick.AddListener(FunctionalCollectionButton);
        AddDownUpAndExitEvent(functionalCollectionButton);

        shopButton.onClick.AddListener(ShopButton);
        AddDownUpAndExitEvent(shopButton);

        buyEggButton.onClick.AddListener(BuyEggButton);
        AddDownUpAndExitEvent(buyEggButton);

        workButton.onClick.AddListener(WorkButton);
        AddDownUpAndExitEvent(workButton);

        materialWarehouseButton.onClick.AddListener(PartsWarehouseButton);
        AddDownUpAndExitEvent(materialWarehouseButton);

        drawingUpgradeButton.onClick.AddListener(DrawingUpgradeButton);
        AddDownUpAndExitEvent(drawingUpgradeButton);

        biologyHomeButton.onClick.AddListener(BiologyHomeButton);
        AddDownUpAndExitEvent(biologyHomeButton);

        dIYButton.onClick.AddListener(DIYButton);
        AddDownUpAndExitEvent(dIYButton);

        peopleStoryButton.onClick.AddListener(PeopleStoryButton);
        AddDownUpAndExitEvent(peopleStoryButton);

        sisAndBroHomeButton.onClick.AddListener(SisAndBroHomeButton);
        AddDownUpAndExitEvent(sisAndBroHomeButton);

        achievementButton.onClick.AddListener(AchievementButton);
        AddDownUpAndExitEvent(achievementButton);

        siteEditorButton.onClick.AddListener(SiteEditorButton);
        AddDownUpAndExitEvent(siteEditorButton);

        rankinkButton.onClick.AddListener(RankingButton);
        AddDownUpAndExitEvent(rankinkButton);

        // The player-info card and the love, gold and diamond buttons use the Top variants. These
        // count fingers and gate clicks but play no press or release animation.
        playerAttribute.onClick.AddListener(PlayerAttribute);
        AddTopDownUpAndExitEvent(playerAttribute);

        signInButton.onClick.AddListener(SignInButton);
        AddDownUpAndExitEvent(signInButton);

        gameBulletin.onClick.AddListener(GameBulletinButton);
        AddDownUpAndExitEvent(gameBulletin);

        addLoveButton.onClick.AddListener(LoveButton);
        AddTopDownUpAndExitEvent(addLoveButton);

        addGoldButton.onClick.AddListener(GoldButton);
        AddTopDownUpAndExitEvent(addGoldButton);

        addDiamondButton.onClick.AddListener(DiamondButton);
        AddTopDownUpAndExitEvent(addDiamondButton);

        sevendayRewardButton.onClick.AddListener(SevendayRewardButton);
        AddDownUpAndExitEvent(sevendayRewardButton);

        // The popularity button uses the ordinary variants. ButtonDownAnim and ButtonUpAnim
        // recognise it by name and also animate its PopularityImage child.
        popularityButton.onClick.AddListener(PopularityButton);
        AddDownUpAndExitEvent(popularityButton);

        DataManage.onClick.AddListener(DataManageButton);
        AddDownUpAndExitEvent(DataManage);
    }
    /// <summary>
    /// 查找文本
    /// </summary>
    private void FindText()
    {
        // Countdown text written by GiftPackageTimeSync and recoloured by the two gift-state
        // methods.
        giftBagTime = mainButtons.Find("MainButtons/BuyGiftBagButton/GiftBagTime").GetComponent<Text>();

        // playerLevel_2 is a child of playerLevel_1; every level refresh writes the same string to
        // both.
        playerLevel_1 = topPlayerInformation.Find("TopPlayerInformation/PlayerAttribute/PlayerLevel_1").GetComponent<Text>();
        playerLevel_2 = topPlayerInformation.Find("TopPlayerInformation/PlayerAttribute/PlayerLevel_1/PlayerLevel_2").GetComponent<Text>();
        popularityNumber = topPlayerInformation.Find("TopPlayerInformation/PlayerAttribute/PlayerLevel_1/Popularity/PopularityNumber").GetComponent<Text>();
        loveNumber = topPlayerInformation.Find("TopPlayerInformation/Love/LoveButton/LoveNumber").GetComponent<Text>();
        goldNumber = topPlayerInformation.Find("TopPlayerInformation/GoldAndDiamond/GoldButton/GoldNumber").GetComponent<Text>();
        diamondNumber = topPlayerInformation.Find("TopPlayerInformation/GoldAndDiamond/DiamondButton/DiamondNumber").GetComponent<Text>();
    }

    /// <summary>
    /// 查找动画
    /// </summary>
    private void FindAnimator()
    {
        // Each group root carries an Animator. MainInt drives the bottom and top groups, and the
        // float funcBlend drives the function group.
        mainButtonsAnim = mainButtons.GetComponent<Animator>();
        funcCollButtonsAnim = functionalCollectionButtons.GetComponent<Animator>();
        topPlayerInforAnim = topPlayerInformation.GetComponent<Animator>();
    }

    /// <summary>
    /// 查找查找图片
    /// </summary>
    private void FindImage()
    {
        // Avatar image whose sprite FFlushHead replaces.
        imgHead = transform.Find("TopPlayerInformation/TopPlayerInformation/PlayerAttribute/PlayerAvatar").GetComponent<Image>();
    }
    #endregion
    //定时允许刷新好友信息，处理多点触摸、功能按钮动画和返回键
    private void Update()
    {
        // jishiqi is static and accumulates real seconds. Once it passes 10000, it resets, and the
        // next friend-button press sends a fresh request instead of reopening the existing panel.
        jishiqi += Time.deltaTime;
        if (jishiqi > 10000)
        {
            jishiqi = 0;
            isCanFflush = true;
        }

        // A second finger cancels the current press. The pressed button plays its release
        // animation once, and the pending click stays blocked even if the finger lifts over the
        // button.
        if (Input.touchCount > 1)//触摸数量大于1
        {
            if (isCanPlayUpAnim)
            {
                ButtonUpAnim(currentDownGo);
                isCanPlayUpAnim = false;
            }

            isCanExecuteClickEvent = false;
        }

        // Advances the function-group slide by one step per frame while a show or hide is in
        // progress.
        FuncBtnAnim();

        // The Escape key, which is the Android back key, is forwarded through JNI to the current
        // Android activity's onBackPressed. The using blocks dispose the Java wrappers afterwards.
        if (Input.GetKeyDown(KeyCode.Escape))//点击返回键
        {
            using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                jo.Call("onBackPressed");//调用Java方法：onBackPressed（）
            }
        }
    }
    #endregion

    #region 切换房间
    /// <summary>
    /// 进入房间执行
    /// </summary>
    public void GotHome()
    {
        // Removes the six per-home managers before adding them again. Unity carries out Destroy at
        // the end of the frame, so the old components still exist while the new ones are added.
        LeaveHome();

        this.gameObject.AddComponent<TravelBusinessmanManager>();
        this.gameObject.AddComponent<CaptainBusinessmanManager>();
        this.gameObject.AddComponent<MySignInManager>();
        this.gameObject.AddComponent<GiftPackageManager>();
        this.gameObject.AddComponent<SisAndBroHomeManager>();
        this.gameObject.AddComponent<NpcStoriesManager>();

        // Restarts the four hint coroutines, so each one waits for the singleton again before
        // initialising its hint.
        StartShowRightHint();

        beginnerCont = GameObject.FindWithTag("BeginnerCont").transform;
    }

    /// <summary>
    /// 离开房间执行
    /// </summary>
    public void LeaveHome()
    {
        // Each manager is looked up and destroyed only if present, so calling this when none are
        // attached does nothing.
        Component cpTBM = transform.GetComponent<TravelBusinessmanManager>();

        if (cpTBM != null)
        {
            Destroy(cpTBM);
        }

        Component cpCBM = transform.GetComponent<CaptainBusinessmanManager>();

        if (cpCBM != null)
        {
            Destroy(cpCBM);
        }

        Component cpMSIM = transform.GetComponent<MySignInManager>();

        if (cpMSIM != null)
        {
            Destroy(cpMSIM);
        }

        Component cpGPM = transform.GetComponent<GiftPackageManager>();

        if (cpGPM != null)
        {
            Destroy(cpGPM);
        }

        Component cpSABHM = transform.GetComponent<SisAndBroHomeManager>();

        if (cpSABHM != null)
        {
            Destroy(cpSABHM);
        }

        Component cpNSM = transform.GetComponent<NpcStoriesManager>();

        if (cpNSM != null)
        {
            Destroy(cpNSM);
        }
    }
    #endregion

    /// <summary>
    /// 打开升级界面
    /// </summary>
    public void OpenPlayerUpLevel()
    {
        // Opens under the Prompt layer rather than Panel. This screen passes itself as the load
        // listener, and its FiniSh and Failure callbacks are empty.
        UIMgr.Instance.ShowUI("PlayerUpgrade2019", typeof(playerUpLevelActivity2018New), "Canvas/MainCanvas/Prompt", this);
    }

    #region 按钮点击事件
    /// <summary>
    /// 礼包
    /// </summary>
    private void BuyGiftBagButton()
    {
        // Runs only if the matching press armed the flag, then clears it, so one press cannot open
        // two panels.
        if (isCanExecuteClickEvent)
        {
            GoBuyGiftBag();
            isCanExecuteClickEvent = false;
        }

    }

    /// <summary>
    /// 打开礼包
    /// </summary>
    public void GoBuyGiftBag()
    {
        // Public entry point that skips the click gate.
        UIMgr.Instance.ShowUI("GiftPackagePrefab2018", typeof(GiftPackageMgr2018), "Canvas/MainCanvas/Panel", this);
    }

    /// <summary>
    /// 任务按钮
    /// </summary>
    private void TargetTaskButton()
    {
        if (isCanExecuteClickEvent)
        {
            // Level gate: below the configured grade, a hint built from the threshold plus the 级开启
            // suffix appears and the panel stays closed. For example, grade 5 against a threshold
            // of 8 shows "8级开启".
            if (MyData.player.Grade < Convert.ToInt32(MyDictionary.dicMyValue[MyValue.Key_21]))
            {
                WaitOpenHint.Instance.TextHint(string.Empty + MyDictionary.dicMyValue[MyValue.Key_21] + "级开启");
                return;
            }

            // The beginner-guidance manager, when present, is told about this click before the
            // panel opens; the numeric ids are defined by that manager.
            if (BeginnerGuidanceManager2018.instance != null)
            {
                BeginnerGuidanceManager2018.instance.OnClickButton(99);
            }

            UIMgr.Instance.ShowUI("TargetTask2018", typeof(TargetTaskMgr2018), "Canvas/MainCanvas/Panel", this);
            isCanExecuteClickEvent = false;
        }
    }

    /// <summary>
    /// 好友
    /// </summary>
    private void FriendButton()
    {
        if (isCanExecuteClickEvent)
        {
            // The first press in a refresh window sends a friend request and waits for the reply.
            // Later presses reopen the existing friend panel without contacting the server.
            if (isCanFflush)
            {
                // The callback is registered before SendDate, so the reply finds it already in
                // place.
                Singleton_CSharp<FriendInfo>.Instance.myAction = FflushFriendInfo;

                RequestUser.RequestUserFriend rf = new RequestUser.RequestUserFriend();
                rf.playerID = MyData.player.PlayerID;
                //将刷新好友信息协议发送到服务器端
                Singleton_CSharp<FriendInfo>.Instance.SendDate(rf);

                isCanFflush = false;
            }
            else
            {
                MyFriendPrefab2018Activity.instance.gameObject.SetActive(true);
            }

            isCanExecuteClickEvent = false;
        }
    }

    /// <summary>
    /// 刷新好友信息
    /// </summary>
    /// <param name="value"></param>
    private void FflushFriendInfo(RequestUser.ReturnFriends value)
    {
        // The reply's contents are not read here; its arrival only brings up the friend panel.
        MyFriendPrefab2018Activity.instance.gameObject.SetActive(true);
    }

    /// <summary>
    /// 功能组
    /// </summary>
    private void FunctionalCollectionButton()
    {
        if (isCanExecuteClickEvent)
        {
            // Toggles on isFuncShowAnim, which show and hide set at once. A second tap mid-slide
            // therefore reverses the slide from the current blend value.
            if (isFuncShowAnim)
            {
                // funcCollBtnsIsShow records the user's choice. AllButtonShow and AllButtonShow_2
                // reopen the group when it is true.
                funcCollBtnsIsShow = false;
                FuncCollBtnHide();
            }
            else
            {
                funcCollBtnsIsShow = true;
                FuncCollBtnShow();
            }

            isCanExecuteClickEvent = false;
        }
    }

    /// <summary>
    /// Opens the function group without the click gate and records it as opened.
    /// </summary>
    public void _FunctionalCollectionButton()
    {
        funcCollBtnsIsShow = true;
        FuncCollBtnShow();
    }

    /// <summary>
    /// 商店
    /// </summary>
    private void ShopButton()
    {

        if (isCanExecuteClickEvent)
        {
            GoShop();
            isCanExecuteClickEvent = false;
        }
    }

    /// <summary>
    /// 打开商店
    /// </summary>
    private void GoShop()
    {
        // Reuses an already-open shop by calling its ShowUI; otherwise UIMgr loads it under the
        // Panel layer.
        if (MyDictionary.dicOpenedUI.ContainsKey("ShopPrefab2018"))
        {
            MyShoppingActivity2018 shp = MyDictionary.dicOpenedUI["ShopPrefab2018"].GetComponent<MyShoppingActivity2018>();

            shp.ShowUI();
        }
        else
        {
            UIMgr.Instance.ShowUI("ShopPrefab2018", typeof(MyShoppingActivity2018), "Canvas/MainCanvas/Panel", this);
        }
        
    }

    /// <summary>
    /// 购买蛋
    /// </summary>
    private void BuyEggButton()
    {
        if (isCanExecuteClickEvent)
        {
            GoBuyEgg();
            isCanExecuteClickEvent = false;
        }
    }

    /// <summary>
    /// 打开购买蛋界面
    /// </summary>
    public void GoBuyEgg()
    {
        // Same grade-gate pattern with Key_18, the threshold ButtonUnlockShowCont uses to hide the
        // buy-egg button. Two guidance steps are reported before the panel opens.
        if (MyData.player.Grade < Convert.ToInt32(MyDictionary.dicMyValue[MyValue.Key_18]))
        {
            WaitOpenHint.Instance.TextHint(string.Empty + MyDictionary.dicMyValue["MyValue_18"] + "级开启");
            return;
        }

        if (BeginnerGuidanceManager2018.instance != null)
        {
            BeginnerGuidanceManager2018.instance.OnClickButton(43);
            BeginnerGuidanceManager2018.instance.OnClickButton(119);
        }

        UIMgr.Instance.ShowUI("BuyEggPrefab2018", typeof(BuyEggNew), "Canvas/MainCanvas/Prompt", this);
    }

    /// <summary>
    /// 工作
    /// </summary>
    private void WorkButton()
    {
        if (isCanExecuteClickEvent)
        {
            GoWork();
            isCanExecuteClickEvent = false;
        }
    }

    /// <summary>
    /// 打开工作界面
    /// </summary>
    public void GoWork()
    {
        // The work panel has its own grade gate. An existing instance is reopened through
        // BiologyWorkMgr2018.Instance.OpenAgain rather than loaded again.
        if (MyData.player.Grade < Convert.ToInt32(MyDictionary.dicMyValue[MyValue.Key_20]))
        {
            WaitOpenHint.Instance.TextHint(MyDictionary.dicMyValue[MyValue.Key_20] + "级开启");
            return;
        }

        if (BeginnerGuidanceManager2018.instance != null)
        {
            BeginnerGuidanceManager2018.instance.OnClickButton(113);
        }

        if (MyDictionary.dicOpenedUI.ContainsKey("BiologyWorkPrefab2018"))
        {
            BiologyWorkMgr2018.Instance.OpenAgain();
        }
        else
        {
            UIMgr.Instance.ShowUI("BiologyWorkPrefab2018", typeof(BiologyWorkMgr2018), "Canvas/MainCanvas/Panel", this);
        }
    }


    /// <summary>
    /// 图鉴升级
    /// </summary>
    private void DrawingUpgradeButton()
    {
        if (isCanExecuteClickEvent)
        {
            GoDrawingUpgrade();
            isCanExecuteClickEvent = false;
        }
    }

    /// <summary>
    /// 打开图鉴升级界面
    /// </summary>
    public void GoDrawingUpgrade()
    {
        // Key_17 is also the threshold that hides this button in ButtonUnlockShowCont and filters
        // UpStar hints in AllRedImageHint.
        if (MyData.player.Grade < Convert.ToInt32(MyDictionary.dicMyValue[MyValue.Key_17]))
        {
            WaitOpenHint.Instance.TextHint(MyDictionary.dicMyValue[MyValue.Key_17] + "级开启");
            return;
        }

        UIMgr.Instance.ShowUI("DrawingUpStarPrefab2018", typeof(MyUpStarActivity2018), "Canvas/MainCanvas/Panel", this); //打开图鉴界面
    }

    /// <summary>
    /// 进化之家
    /// </summary>
    private void BiologyHomeButton()
    {
        if (isCanExecuteClickEvent)
        {
            GoBiologyHome();
            isCanExecuteClickEvent = false;
        }
    }

    /// <summary>
    /// 打开进化之家界面
    /// </summary>
    public void GoBiologyHome()
    {
        UIMgr.Instance.ShowUI("BiologyHome2018", typeof(BiologyHomeMgr2018), "Canvas/MainCanvas/Panel", this); //打开进化之家
    }

    /// <summary>
    /// DIY
    /// </summary>
    private void DIYButton()
    {
        if (isCanExecuteClickEvent)
        {
            GoDIY();
            isCanExecuteClickEvent = false;
        }
    }

    /// <summary>
    /// 打开DIY界面
    /// </summary>
    public void GoDIY()
    {
        // Gate uses Key_19, the same threshold ButtonUnlockShowCont applies to the DIY button.
        if (MyData.player.Grade < Convert.ToInt32(MyDictionary.dicMyValue[MyValue.Key_19]))
        {
            WaitOpenHint.Instance.TextHint(Convert.ToInt32(MyDictionary.dicMyValue[MyValue.Key_19]) + "级开启");
            return;
        }

        if (BeginnerGuidanceManager2018.instance != null)
        {
            BeginnerGuidanceManager2018.instance.OnClickButton(47);
        }

        UIMgr.Instance.ShowUI("DIYPrefab2018", typeof(DIYMgr2018), "Canvas/MainCanvas/Panel", this); //打开DIY界面
    }

    /// <summary>
    /// 人物物语
    /// </summary>
    private void PeopleStoryButton()
    {
        if (isCanExecuteClickEvent)
        {

            // dicOpenedUI is checked under the manager's name. When that key is present, the
            // existing panel is reopened rather than loaded.
            if (!MyDictionary.dicOpenedUI.ContainsKey("NpcStoriesMgr2018"))
            {
                UIMgr.Instance.ShowUI("NpcStoriesPrefab2018", typeof(NpcStoriesMgr2018), "Canvas/MainCanvas/Panel", this); //打开人物物语
            }
            else
            {
                NpcStoriesMgr2018.Instance.OpenAgain();
            }

            isCanExecuteClickEvent = false;
        }
    }

    /// <summary>
    /// 姐妹一家
    /// </summary>
    private void SisAndBroHomeButton()
    {
        if (isCanExecuteClickEvent)
        {

            if (!MyDictionary.dicOpenedUI.ContainsKey("SisAndBroHomeMgr2018"))
            {
                UIMgr.Instance.ShowUI("SisterAndBrotherHome2018", typeof(SisAndBroHomeMgr2018), "Canvas/MainCanvas/Panel", this); //姐妹
            }
            else
            {
                SisAndBroHomeMgr2018.Instance.OpenAgain();
            }

            isCanExecuteClickEvent = false;
        }
    }

    /// <summary>
    /// 成就
    /// </summary>
    private void AchievementButton()
    {
        if (isCanExecuteClickEvent)
        {
            GoAchievement();
            isCanExecuteClickEvent = false;
        }
    }

    /// <summary>
    /// 打开成就界面
    /// </summary>
    public void GoAchievement()
    {
        if (MyDictionary.dicOpenedUI.ContainsKey("AchievementMgr2018"))
        {
            AchievementMgr2018.Instance.OpenAgain();
        }
        else
        {
            UIMgr.Instance.ShowUI("AchievementPrefab2018", typeof(AchievementMgr2018), "Canvas/MainCanvas/Panel", this); //打开关于成就界面
        }

    }

    /// <summary>
    /// 排行榜
    /// </summary>
    private void RankingButton()
    {
        if (isCanExecuteClickEvent)
        {
            // Ranking opens under the Prompt layer with no grade check here; its button's
            // visibility is governed by Key_122 in ButtonUnlockShowCont.
            UIMgr.Instance.ShowUI("RankingPrefab2018", typeof(RankActivity), "Canvas/MainCanvas/Prompt", this); //打开排行界面
            isCanExecuteClickEvent = false;
        }
    }

    /// <summary>
    /// 场景编辑
    /// </summary>
    private void SiteEditorButton()
    {
        if (isCanExecuteClickEvent)
        {
            UIMgr.Instance.ShowUI("MapEditorPrefab2018", typeof(MyEditActivity), "Canvas/MainCanvas/Panel", this); //打开编辑场景界面
            // The editor's static entry type is set right after the editor is requested.
            MyEditActivity.enterType = EditMapType.Shopping_Default;
            isCanExecuteClickEvent = false;
        }
    }

    /// <summary>
    /// 玩家信息
    /// </summary>
    private void PlayerAttribute()
    {
        if (isCanExecuteClickEvent)
        {
            if (MyDictionary.dicOpenedUI.ContainsKey("PersonalInformation2018Mgr"))
            {
                PersonalInformation2018Mgr.Instance.OpenAgain();
            }
            else
            {
                UIMgr.Instance.ShowUI("PersonalInformationPrefab2018", typeof(PersonalInformation2018Mgr), "Canvas/MainCanvas/Panel", this); //打开玩家信息界面
            }

            isCanExecuteClickEvent = false;
        }
    }

    /// <summary>
    /// 签到
    /// </summary>
    private void SignInButton()
    {
        if (isCanExecuteClickEvent)
        {
            if (MyDictionary.dicOpenedUI.ContainsKey("SignInMgr2018"))
            {
                SignInMgr2018.Instance.OpenAgain();
            }
            else
            {
                UIMgr.Instance.ShowUI("SignInPrefab2018", typeof(SignInMgr2018), "Canvas/MainCanvas/Panel", this); //打开签到界面
            }

            isCanExecuteClickEvent = false;
        }
    }

    /// <summary>
    /// 游戏公告
    /// </summary>
    private void GameBulletinButton()
    {
        if (isCanExecuteClickEvent)
        {
            //打开游戏公告界面
            GameObject goGB = MyPoolManager.instance.GetGameObj("GameBulletin2019", GameObject.FindWithTag("prompt").transform);
            // The bulletin panel is taken from the pool under the object tagged prompt and gets a
            // new GameBulletinMgr component each time it opens.
            goGB.AddComponent<GameBulletinMgr>();

            isCanExecuteClickEvent = false;
        }
    }

    /// <summary>
    /// 七日奖励
    /// </summary>
    private void SevendayRewardButton()
    {
        if (isCanExecuteClickEvent)
        {
            GoSevendayReward();
            isCanExecuteClickEvent = false;
        }
    }

    /// <summary>
    /// 打开七日奖励界面
    /// </summary>
    public void GoSevendayReward()
    {
        UIMgr.Instance.ShowUI("SevendayRewardPanel", typeof(SevendayRewardPanelMgr), "Canvas/MainCanvas/Prompt", this); //打开七日签到界面
    }

    /// <summary>
    /// 加爱心
    /// </summary>
    private void LoveButton()
    {
        if (isCanExecuteClickEvent)
        {
            if (MyDictionary.dicOpenedUI.ContainsKey("LoveInformationMgr2018"))
            {
                LoveInformationMgr2018.Instance.OpenAgain();
            }
            else
            {
                UIMgr.Instance.ShowUI("LoveInforPrefab2018", typeof(LoveInformationMgr2018), "Canvas/MainCanvas/Panel", this); //打开友情值信息界面
            }

            isCanExecuteClickEvent = false;
        }
    }

    /// <summary>
    /// 加声望
    /// </summary>
    private void PopularityButton()
    {
        if (isCanExecuteClickEvent)
        {
            if (BeginnerGuidanceManager2018.instance != null)
            {
                // Beginner guidance is triggered with its own key and step before the popularity
                // panel opens.
                BeginnerGuidanceManager2018.instance.OnClickTriggerBeginner("popularity_2", 2);
            }

            GoPopularity();

            isCanExecuteClickEvent = false;
        }
    }

    /// <summary>
    /// 打开声望界面
    /// </summary>
    public void GoPopularity()
    {
        GameObject goPPD = MyPoolManager.instance.GetGameObj("PopularityPanel", GameObject.FindWithTag("prompt").transform);
        goPPD.AddComponent<PopularityPanelCont>();
    }

    /// <summary>
    /// 加金币
    /// </summary>
    private void GoldButton()
    {
        if (isCanExecuteClickEvent)
        {
            // Goes to the shop's gold page through the static shop instance, which needs a shop to
            // exist; Start opens one through GoShop.
            MyShoppingActivity2018.instance.Gold();

            isCanExecuteClickEvent = false;
        }

    }

    /// <summary>
    /// 打开商店并转到金币界面
    /// </summary>
    public void BuyGold()
    {
        MyShoppingActivity2018.instance.Gold();
    }

    /// <summary>
    /// 加钻石
    /// </summary>
    private void DiamondButton()
    {
        if (isCanExecuteClickEvent)
        {
            MyShoppingActivity2018.instance.Diamond();

            isCanExecuteClickEvent = false;
        }
    }

    /// <summary>
    /// 打开商店并转到钻石界面
    /// </summary>
    public void BuyDiamond()
    {
        // Unlike BuyGold, this public call also clears the click flag.
        MyShoppingActivity2018.instance.Diamond();

        isCanExecuteClickEvent = false;
    }

    /// <summary>
    /// 零件仓库
    /// </summary>
    private void PartsWarehouseButton()
    {
        if (isCanExecuteClickEvent)
        {
            UIMgr.Instance.ShowUI("MaterialWarehouse2018", typeof(MaterialWarehouse2018), "Canvas/MainCanvas/Panel", this); //打开材质仓库
            isCanExecuteClickEvent = false;
        }
    }

    /// <summary>
    /// 分享
    /// </summary>
    public void OpenSharePanel()
    {
        // The share panel goes to the highest layer, above the Panel and Prompt layers used by the
        // other screens.
        UIMgr.Instance.ShowUI("SharePanel2018", typeof(SharePanel2018Mgr), "Canvas/MainCanvas/highest", this); //打开分享界面
    }

    /// <summary>
    /// 数据管理
    /// </summary>
    private void DataManageButton()
    {
        if (isCanExecuteClickEvent)
        {
            GameObject goGB = MyPoolManager.instance.GetGameObj("DataManagePanel", GameObject.FindWithTag("prompt").transform);
            goGB.AddComponent<DataManagePanelCont>();

            isCanExecuteClickEvent = false;
        }
    }
    #endregion

    #region 多人按钮监听
    /// <summary>
    /// 将按钮的按下事件添加到监听器中
    /// </summary>
    /// <param name="go"></param>
    private void TopButtonDown(GameObject go)
    {
        // The finger is counted even when more than one touch is active. Only a single-touch press
        // becomes the current button and arms the click.
        downFingerNum += 1;

        if (Input.touchCount <= 1)
        {
            currentDownGo = go;
            MusicController.instance.PlayPointMusic(20001);

            isCanExecuteClickEvent = true;
        }

        // While the first beginner-guide child is active, the camera flag is left as it is.
        if (beginnerCont.childCount > 0 && beginnerCont.GetChild(0).gameObject.activeSelf == true)//防呆
        {
            return;
        }

        // One finger on a button freezes camera dragging, and two or more allow it, so a press
        // that is part of a multi-finger gesture does not lock the camera.
        if (downFingerNum == 1)
        {
            MyCameraCollerNew.Instance.IsCameraMove = false;
        }
        else
        {
            MyCameraCollerNew.Instance.IsCameraMove = true;
        }
    }

    /// <summary>
    /// 将按钮的放开事件添加到监听器中
    /// </summary>
    /// <param name="go"></param>
    private void TopButtonUp(GameObject go)
    {
        // Floored at zero, so a release without a matching press cannot drive the count negative.
        downFingerNum -= 1;
        if (downFingerNum < 0)
        {
            downFingerNum = 0;
        }

        if (beginnerCont.childCount > 0 && beginnerCont.GetChild(0).gameObject.activeSelf == true)//防呆
        {
            return;
        }

        // With one finger still down, the camera stays frozen. Otherwise dragging is re-enabled,
        // and at zero fingers the camera's movePositionV3 is also cleared.
        if (downFingerNum == 1)
        {
            MyCameraCollerNew.Instance.IsCameraMove = false;
        }
        else
        {
            MyCameraCollerNew.Instance.IsCameraMove = true;

            if (downFingerNum == 0)
            {
                MyCameraCollerNew.Instance.movePositionV3 = Vector3.zero;
            }
        }
    }

    /// <summary>
    /// 将按钮的退出事件添加到监听器中
    /// </summary>
    /// <param name="go"></param>
    private void TopButtonExit(GameObject go)
    {
        // Top buttons cancel the click whenever the pointer leaves, whatever the state of the
        // animation flag.
        isCanExecuteClickEvent = false;
    }

    /// <summary>
    /// 将按钮的按下事件添加到监听器中
    /// </summary>
    /// <param name="go"></param>
    private void ButtonDownEvent(GameObject go)
    {
        // Same finger counting as TopButtonDown, plus the press animation and arming
        // isCanPlayUpAnim so the release animation can play once.
        downFingerNum += 1;

        if (Input.touchCount <= 1)
        {
            currentDownGo = go;
            MusicController.instance.PlayPointMusic(20001);
            ButtonDownAnim(go);

            isCanExecuteClickEvent = true;

            isCanPlayUpAnim = true;
        }

        if (beginnerCont.childCount > 0 && beginnerCont.GetChild(0).gameObject.activeSelf == true)//防呆
        {
            return;
        }

        if (downFingerNum == 1)
        {
            MyCameraCollerNew.Instance.IsCameraMove = false;
        }
        else
        {
            MyCameraCollerNew.Instance.IsCameraMove = true;
        }
    }

    /// <summary>
    /// 将按钮的放开事件添加到监听器中
    /// </summary>
    /// <param name="go"></param>
    private void ButtonUpEvent(GameObject go)
    {
        downFingerNum -= 1;
        if (downFingerNum < 0)
        {
            downFingerNum = 0;
        }

        // The release animation plays on currentDownGo, the button last pressed alone, not
        // necessarily go. The flag ensures one release animation per press across up, exit and the
        // two-finger check in Update.
        if (isCanPlayUpAnim)
        {
            ButtonUpAnim(currentDownGo);
            isCanPlayUpAnim = false;
        }

        if (beginnerCont.childCount > 0 && beginnerCont.GetChild(0).gameObject.activeSelf == true)//防呆
        {
            return;
        }

        if (downFingerNum == 1)
        {
            MyCameraCollerNew.Instance.IsCameraMove = false;
        }
        else
        {
            MyCameraCollerNew.Instance.IsCameraMove = true;

            if (downFingerNum == 0)
            {
                MyCameraCollerNew.Instance.movePositionV3 = Vector3.zero;
            }
        }
    }

    /// <summary>
    /// 将按钮的退出事件添加到监听器中
    /// </summary>    
    /// <param name="go"></param>
    private void ButtonExitEvent(GameObject go)
    {
        // Leaving the button plays the release animation and cancels the click, but only if the
        // release has not already played.
        if (isCanPlayUpAnim)
        {
            ButtonUpAnim(currentDownGo);
            isCanPlayUpAnim = false;
            isCanExecuteClickEvent = false;
        }
    }

    /// <summary>
    /// 添加按下放开和退出事件
    /// </summary>
    /// <param name="btn"></param>
    private void AddTopDownUpAndExitEvent(Button btn)
    {
        EventTriggerListener.Get(btn.gameObject).onDown = TopButtonDown;

        EventTriggerListener.Get(btn.gameObject).onUp = TopButtonUp;

        EventTriggerListener.Get(btn.gameObject).onExit = TopButtonExit;
    }

    /// <summary>
    /// 添加按下放开和退出事件
    /// </summary>
    /// <param name="btn"></param>
    private void AddDownUpAndExitEvent(Button btn)
    {
        EventTriggerListener.Get(btn.gameObject).onDown = ButtonDownEvent;

        EventTriggerListener.Get(btn.gameObject).onUp = ButtonUpEvent;

        EventTriggerListener.Get(btn.gameObject).onExit = ButtonExitEvent;
    }

    /// <summary>
    /// 按钮按下动画
    /// </summary>
    /// <param name="go"></param>
    private void ButtonDownAnim(GameObject go)
    {
        // The popularity button also animates its PopularityImage child. Either Animation is
        // played only when GetComponent finds one.
        if (go.name.Equals("Popularity"))
        {
            Animation anim = go.transform.Find("PopularityImage").GetComponent<Animation>();
            if (anim != null)
            {
                anim.Play("ButtonOnclickDown");
            }
        }

        Animation anim_Go = go.transform.GetComponent<Animation>();
        if (anim_Go != null)
        {
            anim_Go.Play("ButtonOnclickDown");
        }
    }

    private void ButtonUpAnim(GameObject go)
    {
        // currentDownGo stays null until the first single-touch press, so Update's two-finger
        // check can reach this before any press has happened.
        if (go == null)
            return;

        if (go.name.Equals("Popularity"))
        {
            Animation anim = go.transform.Find("PopularityImage").GetComponent<Animation>();
            if (anim != null)
            {
                anim.Play("ButtonOnclickUp");
            }
        }

        Animation anim_Go = go.transform.GetComponent<Animation>();
        if (anim_Go != null)
        {
            anim_Go.Play("ButtonOnclickUp");
        }
    }
    #endregion

    #region 主界面隐藏和出现
    /// <summary>
    /// 显示功能组
    /// </summary>
    public void AllButtonShow()
    {
        // Setting isShow to true makes any pending WaitHide skip its deactivation.
        isMainInterfaceHide = false;
        isShow = true;

        // Inner containers are reactivated before the animators run, and any button left at a
        // scale other than one is reset to one.
        mainButtons.GetChild(0).gameObject.SetActive(true);
        functionalCollectionButtons.GetChild(0).gameObject.SetActive(true);
        topPlayerInformation.GetChild(0).gameObject.SetActive(true);

        for (int i = 0; i < mainButtons.GetChild(0).childCount; i++)
        {
            if (mainButtons.GetChild(0).GetChild(i).localScale != Vector3.one)
            {
                mainButtons.GetChild(0).GetChild(i).localScale = Vector3.one;
            }
        }

        for (int i = 0; i < functionalCollectionButtons.GetChild(0).childCount; i++)
        {
            if (functionalCollectionButtons.GetChild(0).GetChild(i).localScale != Vector3.one)
            {
                functionalCollectionButtons.GetChild(0).GetChild(i).localScale = Vector3.one;
            }
        }

        // The right-side hint returns to full scale 0.18 s later.
        StartCoroutine(WaitShow());

        // MainInt 1 is the show state and 2 the hide state for both the bottom and top animators;
        // the edit-mode methods use 3 and 4 on the top bar.
        mainButtonsAnim.SetInteger("MainInt", 1);

        //功能按钮展开
        if (funcCollBtnsIsShow)
        {
            // Reopens the function group only if the user had it open, because AllButtonHide
            // leaves funcCollBtnsIsShow unchanged.
            FuncCollBtnShow();
        }

        topPlayerInforAnim.SetInteger("MainInt", 1);
    }

    /// <summary>
    /// 协程
    /// </summary>
    /// <returns></returns>
    IEnumerator WaitShow()
    {
        yield return new WaitForSeconds(0.18f);

        mainInterfaceRightHint.localScale = Vector3.one;
    }

    IEnumerator WaitShow_Edit()
    {
        yield return new WaitForSeconds(0.18f);

        mainInterfaceRightHint.localScale = Vector3.one;

        // Reactivates every top-bar child except GoldAndDiamond, reversing what WaitHide_Edit
        // turns off.
        Transform trans = topPlayerInformation.GetChild(0);
        for (int i = 0; i < trans.childCount; i++)
        {
            if (trans.GetChild(i).name.Equals("GoldAndDiamond"))
            {
                continue;
            }
            trans.GetChild(i).gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// 隐藏功能组
    /// </summary>
    public void AllButtonHide()
    {
        // The hint shrinks at once, while the containers are deactivated 0.2 s later, after the
        // hide animations, unless a show call comes first.
        isShow = false;

        mainButtonsAnim.SetInteger("MainInt", 2);

        if (funcCollBtnsIsShow)
        {
            FuncCollBtnHide();
        }

        topPlayerInforAnim.SetInteger("MainInt", 2);

        isMainInterfaceHide = true;

        mainInterfaceRightHint.localScale = Vector3.zero;

        StartCoroutine(WaitHide());
    }

    IEnumerator WaitHide()
    {
        yield return new WaitForSeconds(0.2f);

        // Skipped when a show call has set isShow back to true during the wait.
        if (!isShow)
        {
            mainButtons.GetChild(0).gameObject.SetActive(false);
            functionalCollectionButtons.GetChild(0).gameObject.SetActive(false);
            topPlayerInformation.GetChild(0).gameObject.SetActive(false);
        }
    }

    IEnumerator WaitHide_Edit()
    {
        yield return new WaitForSeconds(0.2f);

        // The edit-mode hide keeps the top container active and deactivates its children except
        // GoldAndDiamond, so the gold and diamond counts stay on screen.
        if (!isShow)
        {
            mainButtons.GetChild(0).gameObject.SetActive(false);
            functionalCollectionButtons.GetChild(0).gameObject.SetActive(false);

            Transform trans = topPlayerInformation.GetChild(0);

            mainInterfaceRightHint.localScale = Vector3.zero;

            for (int i = 0; i < trans.childCount; i++)
            {
                if (trans.GetChild(i).name.Equals("GoldAndDiamond"))
                {
                    continue;
                }
                trans.GetChild(i).gameObject.SetActive(false);
            }
        }
    }

    //在编辑状态激活时，按钮就不需要隐藏
    public void AllButtonShow_2()
    {
        // Variant that leaves the top bar and its animator untouched, matching AllButtonHide_2,
        // which never hides it.
        isMainInterfaceHide = false;
        isShow = true;

        mainButtons.GetChild(0).gameObject.SetActive(true);
        functionalCollectionButtons.GetChild(0).gameObject.SetActive(true);
        topPlayerInformation.GetChild(0).gameObject.SetActive(true);

        for (int i = 0; i < mainButtons.GetChild(0).childCount; i++)
        {
            if (mainButtons.GetChild(0).GetChild(i).localScale != Vector3.one)
            {
                mainButtons.GetChild(0).GetChild(i).localScale = Vector3.one;
            }
        }

        for (int i = 0; i < functionalCollectionButtons.GetChild(0).childCount; i++)
        {
            if (functionalCollectionButtons.GetChild(0).GetChild(i).localScale != Vector3.one)
            {
                functionalCollectionButtons.GetChild(0).GetChild(i).localScale = Vector3.one;
            }
        }

        StartCoroutine(WaitShow_2());

        mainButtonsAnim.SetInteger("MainInt", 1);

        //功能按钮展开
        if (funcCollBtnsIsShow)
        {
            FuncCollBtnShow();
        }
    }

    /// <summary>
    /// 协程
    /// </summary>
    /// <returns></returns>
    IEnumerator WaitShow_2()
    {
        yield return new WaitForSeconds(0.18f);

        mainInterfaceRightHint.localScale = Vector3.one;
    }

    //在编辑状态激活时，按钮就不需要隐藏
    public void AllButtonHide_2()
    {
        isShow = false;

        mainButtonsAnim.SetInteger("MainInt", 2);

        if (funcCollBtnsIsShow)
        {
            FuncCollBtnHide();
        }

        isMainInterfaceHide = true;

        mainInterfaceRightHint.localScale = Vector3.zero;

        StartCoroutine(WaitHide_2());
    }

    /// <summary>
    /// Deactivates only the bottom and function containers, because the _2 methods leave the top
    /// bar alone.
    /// </summary>
    IEnumerator WaitHide_2()
    {
        yield return new WaitForSeconds(0.2f);

        if (!isShow)
        {
            mainButtons.GetChild(0).gameObject.SetActive(false);
            functionalCollectionButtons.GetChild(0).gameObject.SetActive(false);
        }
    }
    #endregion

    #region 功能按钮动画
    /// <summary>
    /// 功能按钮的显示动画
    /// </summary>
    public void FuncCollBtnShow()
    {
        // Only arms the slide. FuncBtnAnim, called from Update, moves currentBlend from its
        // present value toward 1.
        isFuncBtnAnimOK = false;

        funcBtnAnimState = 1;
        currentaAceleration = originAceleration;
        isFuncShowAnim = true;
    }

    /// <summary>
    /// 功能按钮的显示动画，并显示顶部信息的全部子物体
    /// </summary>
    public void FuncCollBtnShow2()
    {
        // Also reactivates every top-bar child, restoring any that WaitHide_Edit turned off.
        isFuncBtnAnimOK = false;

        funcBtnAnimState = 1;
        currentaAceleration = originAceleration;
        isFuncShowAnim = true;

        Transform trans = topPlayerInformation.GetChild(0);
        for (int i = 0; i < trans.childCount; i++)
        {
            trans.GetChild(i).gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// 功能按钮的隐藏动画
    /// </summary>
    public void FuncCollBtnHide()
    {
        // Arms the slide toward 0. funcCollBtnsIsShow is not changed here, so callers that want to
        // record the choice must set it themselves.
        isFuncBtnAnimOK = false;

        funcBtnAnimState = 2;
        currentaAceleration = originAceleration;
        isFuncShowAnim = false;
    }

    /// <summary>
    /// 做功能按钮的动画
    /// </summary>
    public void FuncBtnAnim()
    {
        // State 0 is idle. While a slide runs, the step grows each frame by a 20% lerp toward
        // maxAceleration, which gives an easing-in slide.
        if (funcBtnAnimState != 0)
        {
            currentaAceleration = Mathf.Lerp(currentaAceleration, maxAceleration, 0.2f);

            if (funcBtnAnimState == 1)//如果状态值为1，则混合值加法播放动画
            {
                // Steps starting from the 0.01 origin: 0.038, 0.0604, 0.0783, 0.0927 and so on.
                // The blend passes 0.86 on the ninth frame and is clamped to 1 on the tenth.
                currentBlend += currentaAceleration;

                currentBlend = Mathf.Clamp(currentBlend, 0, 1);

                funcCollButtonsAnim.SetFloat("funcBlend", currentBlend);

                // Clamp returns exactly 0 or 1 at the ends, so the float equality test does end
                // the slide.
                if (currentBlend == 0 || currentBlend == 1)
                {
                    funcBtnAnimState = 0;

                    isFuncBtnAnimOK = true;
                }
            }
            else if (funcBtnAnimState == 2)//如果状态值为2，则混合值减法播放动画
            {
                // Mirror of the show branch, descending toward 0.
                currentBlend -= currentaAceleration;

                currentBlend = Mathf.Clamp(currentBlend, 0, 1);

                funcCollButtonsAnim.SetFloat("funcBlend", currentBlend);

                if (currentBlend == 0 || currentBlend == 1)
                {
                    funcBtnAnimState = 0;

                    isFuncBtnAnimOK = true;
                }
            }
        }
    }
    #endregion

    /// <summary>
    /// 大地图编辑状态，隐藏主界面按钮
    /// </summary>
    public void AllButtonHideEdit()
    {
        // Edit-mode hide: it always collapses the function group, switches the top bar to MainInt
        // 3 and leaves the partial top-bar hide to WaitHide_Edit.
        isShow = false;

        mainButtonsAnim.SetInteger("MainInt", 2);

        FuncCollBtnHide();

        topPlayerInforAnim.SetInteger("MainInt", 3);

        isMainInterfaceHide = true;

        StopCoroutine(WaitShow());
        StopCoroutine(WaitShow_2());

        mainInterfaceRightHint.localScale = Vector3.zero;

        StartCoroutine(WaitHide_Edit());
    }

    /// <summary>
    /// 大地图编辑状态，显示主界面按钮
    /// </summary>
    public void AllButtonShowEdit()
    {
        // Restores what AllButtonHideEdit hid. The top animator goes to state 4, and
        // FuncCollBtnShow2 reactivates the top children and reopens the function group whatever
        // funcCollBtnsIsShow holds.
        isMainInterfaceHide = false;
        isShow = true;

        mainButtons.GetChild(0).gameObject.SetActive(true);
        functionalCollectionButtons.GetChild(0).gameObject.SetActive(true);
        topPlayerInformation.GetChild(0).gameObject.SetActive(true);

        for (int i = 0; i < mainButtons.GetChild(0).childCount; i++)
        {
            if (mainButtons.GetChild(0).GetChild(i).localScale != Vector3.one)
            {
                mainButtons.GetChild(0).GetChild(i).localScale = Vector3.one;
            }
        }

        for (int i = 0; i < functionalCollectionButtons.GetChild(0).childCount; i++)
        {
            if (functionalCollectionButtons.GetChild(0).GetChild(i).localScale != Vector3.one)
            {
                functionalCollectionButtons.GetChild(0).GetChild(i).localScale = Vector3.one;
            }
        }

        StartCoroutine(WaitShow());

        mainButtonsAnim.SetInteger("MainInt", 1);

        FuncCollBtnShow2();

        topPlayerInforAnim.SetInteger("MainInt", 4);
    }

    
    #region 小红点
    /// <summary>
    /// 增加或删除主界面右侧全部红点提示
    /// </summary>
    public void AllRedImageHint(string type, bool isAdd)
    {
        // listFunctionHaveRedHintType acts as a set of active hint types. An add is ignored when
        // the type is already listed, or when a gated type is below its grade.
        if (isAdd)
        {
            if (!listFunctionHaveRedHintType.Contains(type))
            {
                // Achievement, UpStar and Rankink count only once the grade reaches Key_120,
                // Key_17 and Key_122 respectively. For example, an UpStar add at grade 3 against a
                // threshold of 5 is dropped and not remembered for later.
                if (type.Equals("Achievement"))
                {
                    if (MyData.player.Grade >= Convert.ToInt32(MyDictionary.dicMyValue[MyValue.Key_120]))
                    {
                        listFunctionHaveRedHintType.Add(type);
                    }
                }
                else if (type.Equals("UpStar"))
                {
                    if (MyData.player.Grade >= Convert.ToInt32(MyDictionary.dicMyValue[MyValue.Key_17]))
                    {
                        listFunctionHaveRedHintType.Add(type);
                    }
                }
                else if (type.Equals("Rankink"))
                {
                    if (MyData.player.Grade >= Convert.ToInt32(MyDictionary.dicMyValue[MyValue.Key_122]))
                    {
                        listFunctionHaveRedHintType.Add(type);
                    }
                }
                else
                {
                    listFunctionHaveRedHintType.Add(type);
                }
            }
        }
        else
        {
            // Removing a type that is not listed changes nothing.
            if (listFunctionHaveRedHintType.Contains(type))
            {
                listFunctionHaveRedHintType.Remove(type);
            }
        }
        // The summary dot reflects the list after every call: with two types registered, removing
        // one leaves it on, and removing the second turns it off.
        if (listFunctionHaveRedHintType.Count > 0)
        {
            AllRed.gameObject.SetActive(true);
        }
        else
        {
            AllRed.gameObject.SetActive(false);
        }
    }
    #endregion

    /// <summary>
    /// 同步礼包倒计时文本
    /// </summary>
    public void GiftPackageTimeSync(float time)
    {
        // Truncates and adds one, so 59.4 s shows as 60 and 0.3 s as 1; a partial last second
        // still reads as one.
        giftBagTime.text = MyTools.CountDown_NoneBlank((int)time + 1);
    }

    /// <summary>
    /// 礼包时间到了，主界面礼包图标状态
    /// </summary>
    public void GiftPackageAppearShow()
    {
        // Ready state: the animated hint shows, the grayed icon is hidden with its material
        // cleared, and the countdown text changes to a highlight colour.
        GiftPackageRedImageHint.gameObject.SetActive(true);
        GiftBagImage.material = null;
        GiftBagImage.gameObject.SetActive(false);

        giftBagTime.color = new Color32(231, 93, 115, 255);
    }

    /// <summary>
    /// 礼包计时状态
    /// </summary>
    public void GiftPackageWaitShow()
    {
        // Waiting state, the reverse of GiftPackageAppearShow: the icon is grayed with
        // UGUI_SpriteGray and the countdown text is dimmed.
        GiftPackageRedImageHint.gameObject.SetActive(false);
        GiftBagImage.material = UGUI_SpriteGray;
        GiftBagImage.gameObject.SetActive(true);

        giftBagTime.color = new Color32(105, 105, 105, 255);
    }

    /// <summary>
    /// ILoadUIListener callbacks. Every ShowUI call in this class passes this screen as the
    /// listener, and both results are ignored.
    /// </summary>
    public void FiniSh(BaseUI ui)
    {

    }

    public void Failure()
    {

    }

    /// <summary>
    /// Stops every coroutine on this component, including pending show/hide waits, the hint polls
    /// and the delayed listener binding, then clears MyTools.action.
    /// </summary>
    public void StopXiecheng()
    {
        StopAllCoroutines();
        MyTools.action = null;
    }

    public void FFlushHead()
    {
        // Takes the sprite for PlayerPic from the pool. Calling it again after the player's
        // picture changes refreshes the avatar.
        imgHead.sprite = MyPoolManager.instance.GetSprite(MyData.player.PlayerPic);
    }

    //声望升级提示
    public void PopularityAddHint()
    {
        // Keeps the Id of the last popularity entry, in dictionary enumeration order, whose
        // threshold the player meets. With thresholds 0, 300 and 800 for ids 1, 2 and 3,
        // popularity 500 gives 2.
        int popLevelNum = 0;
        foreach (MyPopularity mp in MyDictionary.dicMyPopularity.Values)
        {
            if (MyData.player.Popularity >= mp.PopularityNum)
            {
                popLevelNum = mp.Id;
            }
        }
        // Only a level above the stored popLevel triggers anything. The new level is saved before
        // the promotion panel opens, so repeated calls at the same popularity show the panel once.
        if (popLevelNum > MyData.dicMySingleData["popLevel"])
        {
            SqliteMethodImplementation.GetInstance().UpdateAssetsNum("popLevel", popLevelNum);

            GameObject goPPD = MyPoolManager.instance.GetGameObj("PopularityPromotePanel", GameObject.FindWithTag("prompt").transform);
            goPPD.AddComponent<PopularityPromotePanelCont>().Init(popLevelNum);
        }
    }

    //按钮解锁后重排版面
    public void ButtonUnlockShowCont()
    {
        //购买蛋
        if (MyData.player.Grade < Convert.ToInt32(MyDictionary.dicMyValue[MyValue.Key_18]))
        {
            // Each gated button compares the grade with its dicMyValue threshold and calls
            // SetActive only when the current state differs.
            if (ui.BuyEgg_Trans.gameObject.activeSelf)
            {
                ui.BuyEgg_Trans.gameObject.SetActive(false);
            }
        }
        else
        {
            if (!ui.BuyEgg_Trans.gameObject.activeSelf)
            {
                ui.BuyEgg_Trans.gameObject.SetActive(true);
            }
        }
        
        //图鉴升级
        if (MyData.player.Grade < Convert.ToInt32(MyDictionary.dicMyValue[MyValue.Key_17]))
        {
            if (ui.DrawingUpgrade_Trans.gameObject.activeSelf)
            {
                ui.DrawingUpgrade_Trans.gameObject.SetActive(false);
            }
        }
        else
        {
            if (!ui.DrawingUpgrade_Trans.gameObject.activeSelf)
            {
                ui.DrawingUpgrade_Trans.gameObject.SetActive(true);
            }
            // Once the upgrade button is unlocked, UpStarListen is refreshed if it exists.
            if (UpStarListen.instance != null)
            {
                UpStarListen.instance.Fflush();
            }
        }
        //DIY
        if (MyData.player.Grade < Convert.ToInt32(MyDictionary.dicMyValue[MyValue.Key_19]))
        {
            if (ui.DIY_Trans.gameObject.activeSelf)
            {
                ui.DIY_Trans.gameObject.SetActive(false);
            }
        }
        else
        {
            if (!ui.DIY_Trans.gameObject.activeSelf)
            {
                ui.DIY_Trans.gameObject.SetActive(true);
            }
        }
        //排行榜
        if (MyData.player.Grade < Convert.ToInt32(MyDictionary.dicMyValue[MyValue.Key_122]))
        {
            if (ui.Rankink_Trans.gameObject.activeSelf)
            {
                ui.Rankink_Trans.gameObject.SetActive(false);
            }
        }
        else
        {
            if (!ui.Rankink_Trans.gameObject.activeSelf)
            {
                ui.Rankink_Trans.gameObject.SetActive(true);
            }
        }
        //旅行小商人开启判断
        if (TravelBusinessmanManager.Instance != null && MyData.player.Grade >= Convert.ToInt32(MyDictionary.dicMyValue[MyValue.Key_121]))
        {
            // The travelling and captain businessman managers are woken only when their instance
            // exists and the grade reaches Key_121 or Key_119 respectively.
            TravelBusinessmanManager.Instance.TravelBusinessmanManagerAwake();
        }
        //新手船长开启判断
        if (CaptainBusinessmanManager.Instance != null && MyData.player.Grade >= Convert.ToInt32(MyDictionary.dicMyValue[MyValue.Key_119]))
        {
            CaptainBusinessmanManager.Instance.CaptainBusinessmanManagerAwake();
        }

        // The layout is rebuilt one frame later, after the activation changes above have been
        // applied.
        StartCoroutine(IeButtonUnlockShowCont());
    }

    IEnumerator IeButtonUnlockShowCont()
    {
        yield return null;

        // Forces the function-group layout to recompute horizontal and then vertical positions,
        // closing the gaps left by hidden buttons.
        ui.FC_LayoutGroup.SetLayoutHorizontal();
        ui.FC_LayoutGroup.SetLayoutVertical();
    }
}
