/*
 * Drives the egg-pool draw panel for one of four pools chosen by the static poolID, which indexes
 * every per-pool array and so must lie in 0 to 3. Awake copies each pool's '|'-separated
 * probability, name-key and cost strings and wires the buttons. Each OnEnable then loads the
 * current pool's odds, costs, ticket count and free-draw countdown into the UI, and Update counts
 * that countdown down. A money or ticket click deducts the cost, refreshes the panel through
 * Fflush, copies the pool's data to MyOpenEgg2018 or OpenTenActivity, and plays PrepareAnimation,
 * whose end calls the callback that BuyOnce or BuyTen stored. The press, release and exit handlers
 * share isCanExecuteClickEvent and isCanPlayUpAnim, so a click acts only if its press began with
 * one touch, and a second touch or moving off the button cancels it.
 */
using UnityEngine;
using System.Collections;
using System;
using UnityEngine.UI;

//在这个类中进行选择蛋池后的一系列操作
public class MyFindEggAllEggPoolControler : MonoBehaviour
{

    /// <summary>
    /// Static reference, set to the newest instance in Awake.
    /// </summary>
    public static MyFindEggAllEggPoolControler instance = null;

    #region 声明变量
    private MyOpenEgg2018 myOpenEgg2018;  //对应开蛋的脚本
    /// <summary>
    /// Static and public; it is read here and copied to MyOpenEgg2018 and OpenTenActivity before
    /// each draw, and pool 3 never gets a free-draw countdown.
    /// </summary>
    public static int poolID;       //当前选择的蛋池ID 以在开蛋脚本中传递
    /// <summary>
    /// Both gold and diamond costs are checked and deducted on a paid draw; the money button shows
    /// costGold unless it is zero, and otherwise costDiamond.
    /// </summary>
    private int costGold;    //金币抽蛋花费的金币数
    private int costDiamond;    //钻石抽蛋花费钻石数
    private int costTicket;     //消耗的抽蛋券

    /// <summary>
    /// Cached count of the player's tickets for this pool, reloaded from MyData.dicMySingleData in
    /// InitTextData and Fflush, lowered locally and then saved through MyGDEController.ChangTicket.
    /// </summary>
    private int tickets;   //对应蛋池的抽蛋券数量
    /// <summary>
    /// Accumulates Time.deltaTime; each time it passes one second it resets to zero and waitTime
    /// drops by one.
    /// </summary>
    private float timer;     //倒计时计时器
    /// <summary>
    /// Remaining cooldown before the next free money draw: the pool's free interval minus the time
    /// since the stored timestamp; zero or less means the next money draw is free.
    /// </summary>
    private float waitTime;   //用于存储当前蛋池剩余时间
    /// <summary>
    /// Percentages shown for the current pool, also handed by reference to the draw scripts; see
    /// InitProbability for how the entries are derived.
    /// </summary>
    private int[] pool_Probability;

    /// <summary>
    /// Free intervals for the four pools, parsed from one '|'-separated config value.
    /// </summary>
    private int[] freeTime = new int[4];

    /// <summary>
    /// Pools 0 and 1 show the gold icon on the money button, and pools 2 and 3 show the diamond
    /// icon.
    /// </summary>
    private string[] moneySprite = new string[] { "GoldSprite", "GoldSprite", "DiamondSprite", "DiamondSprite" };
    /// <summary>
    /// Sprite names per pool; the same strings also serve as the ticket key passed to ChangTicket.
    /// </summary>
    private string[] ticketSprite = new string[] { "ticket_common", "ticket_good", "ticket_great", "ticket_legendary" };
    private string[] poolName = new string[] { "BuyEgg_OrdinaryEggPoolName", "BuyEgg_GoodEggPoolName", "BuyEgg_ExcellentEggPoolName", "BuyEgg_LegendEggPoolName" }; //存储蛋池名称语言键值的数组

    /// <summary>
    /// Filled in Awake with one '|'-separated string per pool; entry i holds the language key for
    /// probability row i.
    /// </summary>
    private string[] pool_ProbabilityName = new string[4];  //存储各个行星蛋池概率多语言KEY的数组
    private string[] fileTableProbability = new string[4];//存储各种行星概率的字符串
    /// <summary>
    /// Each string holds gold cost, diamond cost and ticket cost in that order, separated by '|'.
    /// </summary>
    private string[] fileTableCost = new string[4];   //存储 消耗蛋券 和消耗金币钻石的字符串
    /// <summary>
    /// Same strings as ticketSprite, used as keys into MyData.dicMySingleData to read the pool's
    /// ticket count.
    /// </summary>
    private string[] ticketStr = new string[] { "ticket_common", "ticket_good", "ticket_great", "ticket_legendary" };

    /// <summary>
    /// Set by BuyOnce or BuyTen just before PrepareAnimation starts, and invoked at its end to open
    /// the matching result view.
    /// </summary>
    private System.Action myBackFunction; //回调函数
    /// <summary>
    /// Its children are probability rows, each with a name Text as child 0 and a percentage Text as
    /// child 1.
    /// </summary>
    private Transform transProbabilityShowPoint;   //概率展示界面  

    private Transform transButtons;   //购买按钮面板
    /// <summary>
    /// First child of the object tagged "highest"; shown while a draw is in progress and hidden on
    /// failure or when the animation ends.
    /// </summary>
    private Transform BG;


    private Text txt_BuyEgg_ChooseEggPool_TopName;  //标题文本
    private Text txt_money_unselectedNumber;       //未选中金币数量
    private Text txt_money_selectedNumber;        //选中金币数量
    private Text txt_ticket_unselectedNumber;      //未选中抽蛋券数
    private Text txt_ticket_selectedNumber;      //选中抽蛋券数

    private Text txt_coutDownTime;   //倒计时显示
    private Text txt_Gold;   //当前金币显示
    private Text txt_Diamond;  //当前钻石显示
    private Text txt_Ticket;    //抽蛋券的数量

    private Text txt_Number;    //抽蛋券抽取的次数
    public Text txt_UseTicker;    //蛋券已经抽取次数的提示语

    private Button btn_DiamondAndGoldBuyButton;   //钻石购买或者金币购买按钮
    public Button btn_TicketBuyButton;   //抽蛋券购买按钮
    private Button btn_Again;
    private Button btn_OK;
    public Button btn_tenNum;//抽十次的按钮
    private Button btn_Gold;    //触发获取金币的按钮
    private Button btn_Diamond;  //触发获取钻石的按钮


    //图片逻辑开关,进入时不用播放
    private bool isCanPlayUpAnim = true;



    //两个按钮的图片和背景图
    private Image img_moneyImage_sel;
    private Image img_moneyImage_unsel;
    private Image img_Ticket_sel;
    private Image img_Ticket_unsel;
    /// <summary>
    /// Third image that also shows the pool's ticket sprite.
    /// </summary>
    private Image img_Ticket;

    //当前按下的按钮
    private GameObject currentDownGo;

    //是否可以执行点击事件
    private bool isCanExecuteClickEvent;


    /// <summary>
    /// PrepareAnimation doubles this animator's speed during the drop and then restores it to 1.
    /// </summary>
    private Animator animDeng;
    /// <summary>
    /// Its BuyEggAinm integer is set to 1 to start the drop animation and back to 0 to end it.
    /// </summary>
    private Animator egg;
    private Animation downAnim;
    private Animation rotation;
    private Animation animMyfindEgg; //抽蛋界面动画


    #endregion 声明变量

    //手机多次触摸处理方法
    public void MyFingerController()
    {
        //点击第二下的时候
        if (Input.touchCount > 1)
        {
            //如果可以抬起 抬起按钮 同时设置不能播放抬起动画 设置不能执行点击事件
            if (isCanPlayUpAnim)
            {
                // Runs every frame from Update. Once a second finger touches while a button is
                // held, it restores that button's look once and clears isCanExecuteClickEvent, so
                // the onClick that follows does nothing.
                ButtonUpAnim(currentDownGo);
                isCanPlayUpAnim = false;
            }
            isCanExecuteClickEvent = false;
            
        }

    }

    #region ButtonDown
    /// <summary>
    /// Presses made with more than one finger down are ignored, which stops a second touch from
    /// re-arming currentDownGo and the flags.
    /// </summary>
    void ButtonDownEvent(UnityEngine.GameObject go)
    {
        if (Input.touchCount > 1)
        {
            return;
        }
        // Remembered so that a later release, exit or multi-touch plays the up animation on the
        // button that was actually pressed.
        currentDownGo = go;
        if (!go.name.Equals("GrayBackground"))
        {
            // Plays the press sound for every registered button except one named GrayBackground.
            MusicController.instance.PlayPointMusic(20001);
        }
        ButtonDownAnim(go);
        // Arms both flags: the click handlers act only while isCanExecuteClickEvent is true, and
        // the up animation plays once before the next press.
        isCanExecuteClickEvent = true;
        isCanPlayUpAnim = true;
    }
    #endregion
    #region ButtonUp
    /// <summary>
    /// Releasing restores the button's look but leaves isCanExecuteClickEvent set, so the click
    /// that follows a normal release still runs.
    /// </summary>
    void ButtonUpEvent(UnityEngine.GameObject go)
    {
        if (isCanPlayUpAnim)
        {
            ButtonUpAnim(currentDownGo);
            isCanPlayUpAnim = false;
        }
    }
    #endregion

    #region ButtonExit
    /// <summary>
    /// Leaving the button while it is pressed restores its look and also disarms the click, so
    /// dragging off a button cancels the action.
    /// </summary>
    void ButtonExitEvent(UnityEngine.GameObject go)
    {
        if (isCanPlayUpAnim)
        {
            ButtonUpAnim(currentDownGo);
            isCanPlayUpAnim = false;
            isCanExecuteClickEvent = false;
        }
    }
    #endregion

    #region AddDownUpAndExitEvent
    /// <summary>
    /// Registers the three pointer callbacks through EventTriggerListener; they run alongside each
    /// button's onClick listener.
    /// </summary>
    void AddDownUpAndExitEvent(UnityEngine.UI.Button button)
    {
        EventTriggerListener.Get(button.gameObject).onDown = ButtonDownEvent;
        EventTriggerListener.Get(button.gameObject).onUp = ButtonUpEvent;
        EventTriggerListener.Get(button.gameObject).onExit = ButtonExitEvent;
    }
    #endregion

    #region ButtonDownAnim
    /// <summary>
    /// The gold and diamond shortcut buttons and any object named 特殊情况 get no animation. The three
    /// buy buttons also hide child 0 and show child 1. Every other object needs an Animation
    /// component with a ButtonOnclickDown clip.
    /// </summary>
    void ButtonDownAnim(GameObject go)
    {
        //图片按钮 不播放动画
        if (go.name.Equals("Gold") || go.name.Equals("Diamond"))
        {
            return;
        }
        if (go.name.Equals("DiamondAndGoldBuyButton") || go.name.Equals("TicketBuyButton") || go.name.Equals("tenNum"))
        {
            go.transform.GetChild(0).gameObject.SetActive(false);
            go.transform.GetChild(1).gameObject.SetActive(true);
            go.transform.GetComponent<Animation>().Play("ButtonOnclickDown");
        }
        else if (go.name.Equals("特殊情况"))
        {
            return;
        }
        else
        {
            go.transform.GetComponent<Animation>().Play("ButtonOnclickDown");
        }
    }
    #endregion

    #region ButtonUpAnim
    /// <summary>
    /// Mirrors ButtonDownAnim by showing child 0 again over child 1 on the buy buttons. The null
    /// check covers a release or exit before any press has set currentDownGo.
    /// </summary>
    void ButtonUpAnim(GameObject go)
    {

        if (go == null)
        {
            return;
        }
        //图片按钮 不播放动画
        if (go.name.Equals("Gold") || go.name.Equals("Diamond"))
        {
            return;
        }
        if (go.name.Equals("DiamondAndGoldBuyButton") || go.name.Equals("TicketBuyButton") || go.name.Equals("tenNum"))
        {
            go.transform.GetChild(0).gameObject.SetActive(true);
            go.transform.GetChild(1).gameObject.SetActive(false);
            go.transform.GetComponent<Animation>().Play("ButtonOnclickUp");
        }
        else if (go.name.Equals("特殊情况"))
        {
            return;
        }
        else
        {
            go.transform.GetComponent<Animation>().Play("ButtonOnclickUp");
        }
    }
    #endregion
    #region awake
    /// <summary>
    /// Unity runs Awake before the first OnEnable, so the strings and components gathered here are
    /// ready when InitData runs.
    /// </summary>
    void Awake()
    {
        instance = this;


        // These are pool 0's three strings; pools 1 to 3 repeat the pattern with their own keys.
        fileTableProbability[0] = MyDictionary.dicMyValue[MyValue.Key_44];
        pool_ProbabilityName[0] = MyDictionary.dicMyValue[MyValue.Key_43];
        fileTableCost[0] = MyDictionary.dicMyValue[MyValue.Key_47];

        fileTableProbability[1] = MyDictionary.dicMyValue[MyValue.Key_49];
        pool_ProbabilityName[1] = MyDictionary.dicMyValue[MyValue.Key_48];
        fileTableCost[1] = MyDictionary.dicMyValue[MyValue.Key_52];

        fileTableProbability[2] = MyDictionary.dicMyValue[MyValue.Key_54];
        pool_ProbabilityName[2] = MyDictionary.dicMyValue[MyValue.Key_53];
        fileTableCost[2] = MyDictionary.dicMyValue[MyValue.Key_57];

        fileTableProbability[3] = MyDictionary.dicMyValue[MyValue.Key_59];
        pool_ProbabilityName[3] = MyDictionary.dicMyValue[MyValue.Key_58];
        fileTableCost[3] = MyDictionary.dicMyValue[MyValue.Key_62];

        GetCompont();
    }
    #endregion

    /// <summary>
    /// Re-reads everything for the current poolID each time the panel is shown, so a pool switch
    /// takes effect when poolID is set before enabling.
    /// </summary>
    void OnEnable()
    {
        InitData();
    }
    void Update()
    {
        MyFingerController();
        // Pool 3 has no free draw, so after the multi-touch check its countdown is skipped
        // entirely.
        if (poolID == 3) return;
        // With no time left, the money button shows 免费 every frame, which overrides the cost text
        // written by InitTextData and Fflush.
        if (waitTime <= 0)
        {
            txt_coutDownTime.gameObject.SetActive(false);
            txt_money_selectedNumber.text = "免费";
            txt_money_unselectedNumber.text = "免费";
        }
        else
        {
            // The check is strictly greater than one, so each tick takes slightly over a second
            // and any surplus is dropped. Starting from waitTime 3, the label shows 2 and then 1,
            // and on the tick that reaches 0 the label hides.
            timer += Time.deltaTime;
            if (timer > 1)
            {
                timer = 0;
                waitTime--;
                txt_coutDownTime.text = MyTools.CountDown_NoneBlank((int)waitTime) + "后免费";

                if (waitTime <= 0)
                {
                    txt_coutDownTime.gameObject.SetActive(false);
                    txt_money_selectedNumber.text = "免费";
                    txt_money_unselectedNumber.text = "免费";

                    // Only this branch sets Free; if waitTime is already zero or less on enable,
                    // Free is not set here.
                    myOpenEgg2018.Free = true;
                }
            }
        }
    }
    /// <summary>
    /// Finds every node by a fixed path, so renaming any of these children in the hierarchy makes
    /// the lookup fail at startup.
    /// </summary>
    void GetCompont()  //获取组件方法
    {
        btn_DiamondAndGoldBuyButton = transform.Find("Buttons/DiamondAndGoldBuyButton").GetComponent<Button>();
        btn_TicketBuyButton = transform.Find("Buttons/TicketBuyButton").GetComponent<Button>();
        btn_tenNum = transform.Find("Buttons/tenNum").GetComponent<Button>();
        btn_Gold = transform.Find("Gold").GetComponent<Button>();
        btn_Diamond = transform.Find("Diamond").GetComponent<Button>();

        AddDownUpAndExitEvent(btn_DiamondAndGoldBuyButton);
        AddDownUpAndExitEvent(btn_TicketBuyButton);
        AddDownUpAndExitEvent(btn_tenNum);
        AddDownUpAndExitEvent(btn_Gold);
        AddDownUpAndExitEvent(btn_Diamond);

        btn_tenNum.onClick.AddListener(OnClickOpenTenButton);
        btn_Gold.onClick.AddListener(OnClickGold);
        btn_Diamond.onClick.AddListener(OnClickDiamond);
        btn_DiamondAndGoldBuyButton.onClick.AddListener(OnClickMoneyButton);
        btn_TicketBuyButton.onClick.AddListener(OnClickTicketButton);

        txt_BuyEgg_ChooseEggPool_TopName = transform.Find("AllText/EggPoolName").GetComponent<Text>();
        txt_Gold = transform.Find("AllText/GoldNumber").GetComponent<Text>();
        txt_Diamond = transform.Find("AllText/DiamondNumber").GetComponent<Text>();
        txt_Ticket = transform.Find("AllText/TicketNumber").GetComponent<Text>();
        txt_money_unselectedNumber = btn_DiamondAndGoldBuyButton.transform.Find("unselectedNumber").GetComponent<Text>();
        txt_money_selectedNumber = btn_DiamondAndGoldBuyButton.transform.Find("selectedNumber").GetComponent<Text>();
        txt_ticket_unselectedNumber = btn_TicketBuyButton.transform.Find("unselectedNumber").GetComponent<Text>();
        txt_ticket_selectedNumber = btn_TicketBuyButton.transform.Find("selectedNumber").GetComponent<Text>();
        txt_coutDownTime = transform.Find("BuyEgg_Time").GetComponent<Text>();

        txt_Number = transform.Find("Number").GetComponent<Text>();

        txt_UseTicker = transform.Find("UseTen").GetComponent<Text>();


        // Shares this panel's currency labels with MyOpenEgg2018 through its static fields.
        MyOpenEgg2018.txt_Diamond = txt_Diamond;
        MyOpenEgg2018.txt_Gold = txt_Gold;

        animDeng = transform.Find("BuyEggMachine/deng").GetComponent<Animator>();
        egg = transform.Find("BuyEggMachine/egg").GetComponent<Animator>();
        downAnim = transform.Find("EggDecorate/EggAnimPoint").GetComponent<Animation>();
        rotation = transform.Find("EggDecorate/Switch_Anim").GetComponent<Animation>();
        animMyfindEgg = transform.parent.Find("OpenEgg").GetComponent<Animation>();

        img_moneyImage_sel = txt_money_selectedNumber.transform.GetChild(0).GetComponent<Image>();
        img_moneyImage_unsel = txt_money_unselectedNumber.transform.GetChild(0).GetComponent<Image>();
        img_Ticket_sel = txt_ticket_selectedNumber.transform.GetChild(0).GetComponent<Image>();
        img_Ticket_unsel = txt_ticket_unselectedNumber.transform.GetChild(0).GetComponent<Image>();
        img_Ticket =transform.Find("Ticket/DiamondImage").GetComponent<Image>();

        transProbabilityShowPoint = transform.Find("ProbabilityShow");
        transButtons = transform.Find("Buttons");
        BG = GameObject.FindWithTag("highest").transform.GetChild(0);//找到节点下面的灰色的背景
    }

    /// <summary>
    /// InitProbability and InitTextData both read poolID. The single-draw script is looked up
    /// afterwards from the sibling OpenEgg under the same parent, before Update or a click can use
    /// it.
    /// </summary>
    void InitData()
    {
        InitProbability();
        InitTextData();
        myOpenEgg2018 = transform.parent.Find("OpenEgg").GetComponent<MyOpenEgg2018>();
    }

    void InitProbability()
    {
        //先看概率表
        string[] probabilities = fileTableProbability[poolID].Split('|');

        // All rows are hidden first, so rows left over from a pool with more entries do not stay
        // visible.
        for (int i = 0; i < transProbabilityShowPoint.childCount; i++)
        {
            transProbabilityShowPoint.GetChild(i).gameObject.SetActive(false);
        }
        // There are two layouts. If MyData.rarityDrawing has a non-empty list for this pool, every
        // entry gets a row; otherwise entry 0 gets no row, and half of it is added to each other
        // entry.
        if (MyData.rarityDrawing.ContainsKey(poolID) && MyData.rarityDrawing[poolID].Count != 0)
        {
            pool_Probability = new int[probabilities.Length];
            for (int i = 0; i < pool_Probability.Length; i++)
            {

                // Config values are stored ten times larger and integer division truncates, so
                // "505" becomes 50. A row child must exist for every entry.
                pool_Probability[i] = Convert.ToInt32(probabilities[i]) / 10;  //因为配置表格的时候直接×10了所以要／10
                                                                               //显示蛋池中不同概率
                transProbabilityShowPoint.GetChild(i).gameObject.SetActive(true);

                transProbabilityShowPoint.GetChild(i).GetChild(0).GetComponent<Text>().text = MyDictionary.dicLanguageTable[pool_ProbabilityName[poolID].Split('|')[i]][MyData.LanguageID];

                transProbabilityShowPoint.GetChild(i).GetChild(1).GetComponent<Text>().text = pool_Probability[i] + "%";

            }
        }
        else
        {
            pool_Probability = new int[probabilities.Length];
            // Starting at 1 leaves pool_Probability[0] at 0 and shifts each entry one row down, so
            // entry i appears in row i-1.
            for (int i = 1; i < pool_Probability.Length; i++)
            {
                //显示概率界面开关
                transProbabilityShowPoint.GetChild(i-1).gameObject.SetActive(true);

                // Example: with "200|300|500", entry 0 is 20 and half of it, 10, is added to each
                // of the others, giving 40 and 60 in rows 0 and 1.
                pool_Probability[i] = Convert.ToInt32(probabilities[i]) / 10+ (Convert.ToInt32(probabilities[0]) / 10)/2;

                // The name key comes from the same position in the pool's '|'-separated name
                // string.
                transProbabilityShowPoint.GetChild(i-1).GetChild(0).GetComponent<Text>().text = MyDictionary.dicLanguageTable[pool_ProbabilityName[poolID].Split('|')[i]][MyData.LanguageID];

                transProbabilityShowPoint.GetChild(i-1).GetChild(1).GetComponent<Text>().text = pool_Probability[i] + "%";

            }
        }      
    }

    void InitTextData()
    {
        //从数据库字典中加载数据
        BuyEggNew.dicEggPoolInfo = SqliteMethodImplementation.GetInstance().GetEggPoolInfo();

        txt_UseTicker.text = MyDictionary.dicLanguageTable["UseTen"][MyData.LanguageID];

        txt_BuyEgg_ChooseEggPool_TopName.text = MyDictionary.dicLanguageTable[poolName[poolID]][MyData.LanguageID];
        tickets = MyData.dicMySingleData[ticketStr[poolID]];
        img_moneyImage_unsel.sprite =  MyPoolManager.instance.GetSprite(moneySprite[poolID]);
        img_moneyImage_sel.sprite = MyPoolManager.instance.GetSprite(moneySprite[poolID]);

        img_Ticket_sel.sprite = MyPoolManager.instance.GetSprite(ticketSprite[poolID]);
        img_Ticket_unsel.sprite = MyPoolManager.instance.GetSprite(ticketSprite[poolID]);
        img_Ticket.sprite = MyPoolManager.instance.GetSprite(ticketSprite[poolID]);
        
        // The cost string layout is gold|diamond|ticket; "100|0|1" gives costGold 100, costDiamond
        // 0 and costTicket 1, so the money button shows 100.
        costGold = Convert.ToInt32(fileTableCost[poolID].Split('|')[0]);  //从字典中获取金币消耗
        costDiamond = Convert.ToInt32(fileTableCost[poolID].Split('|')[1]);   //从字典中获取钻石消耗


        if (costGold != 0)
        {
            txt_money_selectedNumber.text = costGold.ToString();
            txt_money_unselectedNumber.text = costGold.ToString();
        }
        else
        {
            txt_money_selectedNumber.text = costDiamond.ToString();
            txt_money_unselectedNumber.text = costDiamond.ToString();
        }
        costTicket = Convert.ToInt32(fileTableCost[poolID].Split('|')[2]);   //从字典中获取蛋券消耗

        txt_ticket_selectedNumber.text = costTicket.ToString();
        txt_ticket_unselectedNumber.text = costTicket.ToString();

        txt_Gold.text = MyData.player.Gold.ToString();
        txt_Diamond.text = MyData.player.Diamond.ToString();
        txt_Ticket.text = tickets.ToString();

        // Shows how many single ticket draws the stock covers; 7 tickets at a cost of 2 each show
        // 剩余3次.
        txt_Number.text = "剩余" + (tickets / costTicket).ToString() + "次";
        //蛋池找到免费时间
        string[] freetime = MyDictionary.dicMyValue[MyValue.Key_38].Split('|');
        // One free interval per pool, written into the four-slot freeTime.
        for (int i = 0; i < freetime.Length; ++i)
        {
            //找到要多长时间可以免费
            freeTime[i] = Convert.ToInt32(freetime[i]);
        }

        // Example: an interval of 3600 with the stored time 1000 in the past leaves 2600 to count
        // down; a negative result means the free draw is already available.
        waitTime = freeTime[poolID] - (int)(MyTools.GetCurrentTimeStamp() - BuyEggNew.dicEggPoolInfo[poolID][1]);
        txt_coutDownTime.text = MyTools.CountDown_NoneBlank((int)waitTime) + "后免费";

        // Pool 3 hides the countdown and also scales it to zero, which keeps it invisible when
        // ShowObject later reactivates it; the other pools restore scale 1.
        if (poolID == 3)
        {
            txt_coutDownTime.gameObject.SetActive(false);
            txt_coutDownTime.transform.localScale = new Vector3(0f, 0f, 0f);
        }
        else
        {
            txt_coutDownTime.transform.localScale = new Vector3(1f, 1f, 1f);
        }
    }
    void InitMyOpenEgg()
    {
    }

    /// <summary>
    /// 刷新抽蛋界面数据
    /// </summary>
    public void Fflush()
    {
        // Called at the start of every draw after costs are deducted. It refreshes the odds,
        // ticket and currency labels and the countdown, but keeps the costs loaded in InitTextData
        // and does not reload dicEggPoolInfo.
        InitProbability();
        tickets = MyData.dicMySingleData[ticketStr[poolID]];
        txt_Gold.text = MyData.player.Gold.ToString();
        txt_Diamond.text = MyData.player.Diamond.ToString();
        txt_Ticket.text = tickets.ToString();

        if (costGold != 0)
        {
            txt_money_selectedNumber.text = costGold.ToString();
            txt_money_unselectedNumber.text = costGold.ToString();
        }
        else
        {
            txt_money_selectedNumber.text = costDiamond.ToString();
            txt_money_unselectedNumber.text = costDiamond.ToString();
        }

        txt_Number.text = "剩余" + (tickets / costTicket).ToString() + "次";
        //蛋池找到免费时间
        string[] freetime = MyDictionary.dicMyValue[MyValue.Key_38].Split('|');
        for (int i = 0; i < freetime.Length; ++i)
        {
            //找到要多长时间可以免费
            freeTime[i] = Convert.ToInt32(freetime[i]);
        }

        waitTime = freeTime[poolID] - (int)(MyTools.GetCurrentTimeStamp() - BuyEggNew.dicEggPoolInfo[poolID][1]);
        if (poolID == 3)
        {
            txt_coutDownTime.gameObject.SetActive(false);
        }
        txt_coutDownTime.text = MyTools.CountDown_NoneBlank((int)waitTime) + "后免费";

        // Keeps the ten-draw view's odds in step with the probabilities just recomputed.
        OpenTenActivity.instance.probability = pool_Probability;


    }









    #region 点击事件区域
    /// <summary>
    /// Shows the gray background, then either uses the free draw or charges both costs. The free
    /// path applies only to pools 0 to 2, so pool 3 always pays.
    /// </summary>
    void OnClickMoneyButton()  //金币 钻石按钮的点击事件
    {
        if (isCanExecuteClickEvent)
        {
            //打开灰色背景
            BG.gameObject.SetActive(true);
            if (waitTime <= 0 && poolID <= 2)     //如果倒计时结束　则开始计算下次倒计时的一个存储　之后存储文件
            {
                // On the free path, the pool's new free time is written to the database and
                // nothing is charged.
                SqliteMethodImplementation.GetInstance().UpdatePoolTime(poolID);
            }
            else
            {
                // Both costs must be covered. When gold is short, the gold hint is shown even if
                // diamonds are also short. On failure the buttons return, the background hides and
                // the click is disarmed.
                if (MyData.player.Gold < costGold || MyData.player.Diamond < costDiamond)
                {
                    if (MyData.player.Gold < costGold)
                    {
                        WaitOpenHint.Instance.TextHint("金币不足");
                    }
                    else
                    {
                        WaitOpenHint.Instance.TextHint("钻石不足");
                    }

                    ShowObject();

                    isCanExecuteClickEvent = false;
                    BG.gameObject.SetActive(false);
                    return;
                }
                else
                {
                    // Deducts both amounts in memory, then saves each through MyGDEController.
                    MyData.player.Gold -= costGold;
                    MyData.player.Diamond -= costDiamond;
                    MyGDEController.ChangeGold();
                    MyGDEController.ChangeDiamond();
                }
            }
            // The draw and the per-pool usage counter run on both the free path and the paid path.
            BuyOnce();
            Add_ShowModule(poolID); //模块显示统计
            isCanExecuteClickEvent = false;
        }
    }

    /// <summary>
    /// Takes costTicket from the cached count and saves it. On a shortage it only shows a hint and
    /// returns, which leaves the click armed and the gray background unchanged.
    /// </summary>
    void OnClickTicketButton()   //抽蛋券的按钮点击事件
    {

        if (isCanExecuteClickEvent)
        {
            // ticketSprite holds the same strings as ticketStr, so the save below targets the key
            // the count was read from.
            if (tickets >= costTicket)
            {

                tickets = tickets - costTicket;
                MyGDEController.ChangTicket(ticketSprite[poolID], tickets);
            }
            else
            {
                WaitOpenHint.Instance.TextHint("抽蛋券不足");

                return;
            }
            /*如果新手引导界面存在的话*/
            if (BeginnerGuidanceManager2018.instance != null)
            {
                //抽单个蛋券
                BeginnerGuidanceManager2018.instance.OnClickButton(121);
            }
            BuyOnce();
            Add_ShowModule(poolID); //模块显示统计
            //任务统计
            MyTools.SaveDataBase_Achievement(AchievementType.BuyEgg.ToString(), 1, 10 + poolID + 1, 0);
            isCanExecuteClickEvent = false;
        }
    }

    void OnClickOpenTenButton()
    {
        if (isCanExecuteClickEvent)
        {
            DoFindEggTen();
            isCanExecuteClickEvent = false;
        }
    }

    /// <summary>
    /// Public, and it does not check the click flag itself. Ten draws are covered by tickets first,
    /// and the rest are paid in gold and diamonds.
    /// </summary>
    public void DoFindEggTen()
    {
        //打开灰色背景
        BG.gameObject.SetActive(true);
        // The number of ticket draws the stock covers before any deduction; this value is also
        // passed to the achievement call below.
        int num = tickets / costTicket;
        if (num >= 10)
        {
            // With ten or more ticket draws available, exactly ten ticket costs are taken and no
            // money is spent.
            tickets -= costTicket * 10;
            MyGDEController.ChangTicket(ticketSprite[poolID], tickets);
        }
        else
        {
            // Otherwise all num ticket draws are used, and each of the remaining 10 - num draws
            // costs the full gold and diamond price. For example, 7 tickets at a cost of 2 give
            // num 3, which takes 6 tickets and 7 × costGold gold.
            int TopUpGold = costGold * (10 - num);
            int TopUpDia = costDiamond * (10 - num);
            // If either currency is short, nothing is deducted, the buy controls return and the
            // background hides.
            if (TopUpGold > MyData.player.Gold || TopUpDia > MyData.player.Diamond)
            {
                /*如果没有钱，显示界面*/
                ShowObject();
                if (MyData.player.Gold < TopUpGold)
                {
                    WaitOpenHint.Instance.TextHint("金币不足");

                }
                else
                {
                    WaitOpenHint.Instance.TextHint("钻石不足");
                }

                BG.gameObject.SetActive(false);
                isCanExecuteClickEvent = false;
                return;
            }
            else
            {
                tickets -= costTicket * num;
                MyGDEController.ChangTicket(ticketSprite[poolID], tickets);
                MyData.player.Gold -= TopUpGold;
                MyData.player.Diamond -= TopUpDia;
                MyGDEController.ChangeGold();
                MyGDEController.ChangeDiamond();
            }
        }
        /*如果新手引导界面存在的话*/
        if (BeginnerGuidanceManager2018.instance != null)
        {
            //抽10次
            BeginnerGuidanceManager2018.instance.OnClickButton(45);
        }

        //任务统计
        MyTools.SaveDataBase_Achievement(AchievementType.BuyEgg.ToString(), num, 10 + poolID + 1, 0);

        //打开界面
        BuyTen();
    }
    void OnClickGold()
    {
        // Opens the gold purchase; the flag is checked here but left set.
        if (isCanExecuteClickEvent)
        {
            MyShoppingActivity2018.instance.Gold();
        }
    }

    void OnClickDiamond()
    {
        MyShoppingActivity2018.instance.Diamond();
    }
    #endregion

    /// <summary>
    /// Called when a result view opens; it clears the buy controls, labels and gray background.
    /// </summary>
    void HideObject()   //不同界面之间物体的隐藏隐藏问题
    {
        transButtons.gameObject.SetActive(false);
        txt_coutDownTime.gameObject.SetActive(false);
        txt_Number.gameObject.SetActive(false);
        txt_UseTicker.gameObject.SetActive(false);
        BG.gameObject.SetActive(false);
    }

    /// <summary>
    /// Reverses HideObject for everything except the background, which callers hide themselves.
    /// Pool 3's countdown becomes active but stays at zero scale.
    /// </summary>
    public void ShowObject()  //当购买失败的时候显示
    {
        transButtons.gameObject.SetActive(true);
        txt_coutDownTime.gameObject.SetActive(true);
        txt_Number.gameObject.SetActive(true);
        txt_UseTicker.gameObject.SetActive(true);

    }
    /// <summary>
    /// Sequence: the switch rotation and sound start at 0 s, the egg state is set at 0.2 s, the
    /// ground animation and double-speed light start at 0.6 s, and at 1.4 s everything resets, the
    /// gray background (the same child as BG) hides and myBackFunction runs.
    /// </summary>
    IEnumerator PrepareAnimation() //准备抽蛋动画
    {
        rotation.Play();              //旋转的动画
        MusicController.instance.PlayPointMusic(20006);
        yield return new WaitForSeconds(0.2f);
        egg.SetInteger("BuyEggAinm", 1);
        yield return new WaitForSeconds(0.4f);
        downAnim.gameObject.SetActive(true);
        downAnim.Play(); //地上的动画
        animDeng.speed = 2f;
        yield return new WaitForSeconds(0.8f);
        downAnim.gameObject.SetActive(false);
        egg.SetInteger("BuyEggAinm", 0);
        GameObject.FindWithTag("highest").transform.GetChild(0).gameObject.SetActive(false);
        animDeng.speed = 1f;
        // Must be assigned before the coroutine starts; BuyOnce and BuyTen both do this.
        myBackFunction();          //调用回调函数
    }

    /// <summary>
    /// 抽单次的方法
    /// </summary>
    public void BuyOnce()
    {
        // The single-draw view stays inactive through the animation until OpenEggOnce reactivates
        // it. The order is refresh, set the callback, copy the data, then animate.
        myOpenEgg2018.gameObject.SetActive(false);

        Fflush();

        myBackFunction = OpenEggOnce;
        InitFindEggOnce();
        StartCoroutine("PrepareAnimation");
    }
    /// <summary>
    /// 抽10次的方法
    /// </summary>
    public void BuyTen()
    {
        // Same order as BuyOnce, except that OpenTenActivity's own coroutine starts alongside
        // PrepareAnimation rather than after it.
        Fflush();

        myBackFunction = OpenEggTen;
        InitFindEggTen();
        StartCoroutine("PrepareAnimation");
		StartCoroutine(OpenTenActivity.instance.StartOpenTen());
    }
    /// <summary>
    /// 初始化单抽
    /// </summary>
    void InitFindEggOnce()
    {
        //以下是传入的数据
        MyOpenEgg2018.poolID = poolID;
        // Copies the pool, costs, the ticket count already lowered by the click and the odds into
        // MyOpenEgg2018's static fields; the probability array is shared by reference.
        MyOpenEgg2018.costDiamond = costDiamond;
        MyOpenEgg2018.costGold = costGold;
        MyOpenEgg2018.costTicket = costTicket;
        MyOpenEgg2018.myTicket = tickets;
        MyOpenEgg2018.probability = pool_Probability;
    }
    /// <summary>
    /// 初始化十连
    /// </summary>
    void InitFindEggTen()
    {
        // Passes the pool and the shared probability array to the ten-draw view.
        OpenTenActivity.poolID = poolID;
        OpenTenActivity.instance.probability = pool_Probability;
    }


    /// <summary>
    /// 进入单抽界面
    /// </summary>
    public void OpenEggOnce()
    {
        // Runs at the end of PrepareAnimation: it shows the single-draw view, hides the buy
        // controls, then starts the reveal.
        myOpenEgg2018.gameObject.SetActive(true);
        HideObject();
        myOpenEgg2018.DoOpenEgg();

    }
    /// <summary>
    /// 进入十连界面
    /// </summary>
    public void OpenEggTen()
    {
        // Runs at the end of PrepareAnimation for ten draws: it hides the buy controls and
        // initialises the ten-draw view.
        HideObject();
        OpenTenActivity.instance.MyInit();

    }



    //显示模块统计的方法
    void Add_ShowModule(int _poolID)
    {
        // Reads a per-pool counter from SQLite, adds one and writes it back; pool IDs outside 0 to
        // 3 are ignored.
        switch (_poolID)
        {
            case 0:
                int times1 = SqliteMethodImplementation.GetInstance().GetMyGaEventType_One(GaEventType.Num_EggPool1);
                times1++;
                SqliteMethodImplementation.GetInstance().UpdateMyGaEventType_One(GaEventType.Num_EggPool1, times1);
                break;
            case 1:
                int times2 = SqliteMethodImplementation.GetInstance().GetMyGaEventType_One(GaEventType.Num_EggPool2);
                times2++;
                SqliteMethodImplementation.GetInstance().UpdateMyGaEventType_One(GaEventType.Num_EggPool2, times2);
                break;
            case 2:
                int times3 = SqliteMethodImplementation.GetInstance().GetMyGaEventType_One(GaEventType.Num_EggPool3);
                times3++;
                SqliteMethodImplementation.GetInstance().UpdateMyGaEventType_One(GaEventType.Num_EggPool3, times3);
                break;
            case 3:
                int times4 = SqliteMethodImplementation.GetInstance().GetMyGaEventType_One(GaEventType.Num_EggPool4);
                times4++;
                SqliteMethodImplementation.GetInstance().UpdateMyGaEventType_One(GaEventType.Num_EggPool4, times4);
                break;
            default:
                break;
        }
    }
}
