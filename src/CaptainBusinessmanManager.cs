/*
 * Runs a captain merchant who sells six randomly rolled commodities. The stock is regenerated on a
 * fixed interval and stored in SQLite. Once the player's grade reaches the threshold in
 * MyValue.Key_119, initialization spawns the merchant NPC, loads the discount and timing config,
 * and uses the stored last-refresh timestamp to catch up on any refresh missed while the game was
 * closed. Update then adds to commRefDuration every frame; when it reaches CapBusiCommRefDuration,
 * RefreshCommodity rolls discounts, goods, quantities, currencies and prices, writes each slot to
 * the database, and the cached rows in dicMyBusinessmanDB are reloaded. Time spent paused is
 * measured in OnApplicationPause and folded in on the next Update through PauseOpenShowInit, while
 * an open merchant panel and the main-interface hint are refreshed through other singletons.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;
using System.Linq;
using System.Collections.Generic;
using UnityEngine.UI;
using System;

//船长商人数据管理
public  class CaptainBusinessmanManager : MonoBehaviour
{
    /// <summary>
    /// Set in Awake, so only the last instance to wake is referenced here.
    /// </summary>
    public static CaptainBusinessmanManager Instance;
    //部分商人时间文件
    public BusinessmanTime_File businessmanTime_File;

    /// <summary>
    /// Elapsed time in the current refresh cycle. It counts up from 0 toward
    /// businessmanTime_File.CapBusiCommRefDuration, fed by Time.deltaTime, by time spent paused and
    /// by the startup catch-up.
    /// </summary>
    public float commRefDuration;//每种商品刷新间隔


    public float CommRefDuration
    {
        get
        {
            return commRefDuration;
        }

        set
        {
            commRefDuration = value;
        }
    }
    //商人折扣数据类
    private BusinessmanDiscount businessmanDiscount;

    /// <summary>
    /// When true, each refresh also redraws the panel through CaptainBusinessmanMgr2018.
    /// </summary>
    public bool isOpenedBusiPanel;//是否打开了商人面板

    public bool isOpeningBusiPanel;//是否正在打开商人面板

    //商人NPC相关
    private Transform sceneNpcPoint;
    /// <summary>
    /// NPC data for the merchant, taken from entry 100067 of MyDictionary.dicMyNpcDate when the NPC
    /// is spawned.
    /// </summary>
    public MyNpc myNpc;
    /// <summary>
    /// Component added to the spawned prefab; CheckNpc uses its position, and it stays null until
    /// AddCaptainBusinessmanNpc has run.
    /// </summary>
    private MySceneCaptainBusinessman mySceneCaptainBusinessman;

    //船长商人数据
    //计算数据库每天闪烁值的
    public Dictionary<int, MyBusinessmanDB> dicMyBusinessmanDB = new Dictionary<int, MyBusinessmanDB>();

    //计算数据库计时器值的
    private Dictionary<BusinessmanTimeType, long> dicMyBusinessmanTime = new Dictionary<BusinessmanTimeType, long>();


    //随机出货的序列列表，取反序列用
    private List<int> listCanSellComIdentifier = new List<int>();



    //商人“刷新”到“刷新完成”的时间
    public float time = 0.5f;

    //是否开启CaptainBusinessman界面的生成
    private bool isOpenMainInterface;

    /// <summary>
    /// Guards against spawning the NPC and loading data twice; Update does nothing until it is set.
    /// </summary>
    private bool isInit;


    //暂时后台
    private bool isPauseOpen;
    /// <summary>
    /// Wall-clock stamps around the latest pause; a start of 0 means no pause was recorded, which
    /// yields no added time.
    /// </summary>
    private long pauseStartTime;
    private long pauseEndTime;
    /// <summary>
    /// Pause gap waiting to be added to commRefDuration on the next Update; reset to 0 once used.
    /// </summary>
    private float backstageTime = 0;
    void Awake()
    {
        Instance = this;
        CaptainBusinessmanManagerAwake();

    }
    // 函数说明：船长商人管理器初始化函数
    public void CaptainBusinessmanManagerAwake()
    {
        // Below the unlock grade nothing is set up, and isInit stays false, so a later call after
        // the player levels up can still initialize.
        if (MyData.player.Grade < Convert.ToInt32(MyDictionary.dicMyValue[MyValue.Key_119]))
        {
            return;
        }

        if (!isInit)
        {
            // Order matters: the discount and timing data must exist before InitDataBase, since
            // its catch-up refresh reads both.
            isInit = true;
            AddCaptainBusinessmanNpc();
            businessmanDiscount = new BusinessmanDiscount();
            //读取商人刷新时间配置文件
            businessmanTime_File = new BusinessmanTime_File();
            //读取船长数据库数据
            InitDataBase();
        }
    }
    //函数说明：读取船长数据库数据
    private void InitDataBase()
    {
        Businessman_ValueShow.GetInstance().CaptainBusinessmanIsRefresh = false;
        // Maps each time type to its stored timestamp; the last-refresh stamp gives the elapsed
        // time computed next.
        dicMyBusinessmanTime = SqliteMethodImplementation.GetInstance().GetBusinessmanTime_All();


        //读取跳过的时间commRefDuration
        commRefDuration = Convert.ToInt32(MyTools.GetCurrentTimeStamp() - dicMyBusinessmanTime[BusinessmanTimeType.CapBusiLastRefTimeStamp]);





        // Catch-up for time spent away. Example: with interval 3600 and elapsed 8000, the
        // remainder 800 becomes progress into the current cycle and the stored stamp moves to now
        // minus 800, so the next refresh comes 2800 later. Only one refresh is rolled however many
        // cycles were missed; below the interval, the elapsed time is kept and the stamp is left
        // alone.
        if (commRefDuration >= businessmanTime_File.CapBusiCommRefDuration)
        {
            //求余
            commRefDuration = commRefDuration % (businessmanTime_File.CapBusiCommRefDuration);


            //刷新一下数据库再generate数据出来
            SqliteMethodImplementation.GetInstance().UpdateBusinessmanTime_One(BusinessmanTimeType.CapBusiLastRefTimeStamp, MyTools.GetCurrentTimeStamp() - Convert.ToInt32(commRefDuration));
            dicMyBusinessmanTime[BusinessmanTimeType.CapBusiLastRefTimeStamp] = MyTools.GetCurrentTimeStamp() - Convert.ToInt32(commRefDuration);

            RefreshCommodity();
        }


        // Loaded after any catch-up refresh so the cache holds the newly written rows.
        dicMyBusinessmanDB = SqliteMethodImplementation.GetInstance().GetMyCaptainBusinessman();
    }

    // 函数说明：跳船长商人NPC到场景中
    private void AddCaptainBusinessmanNpc()
    {
        myNpc = MyDictionary.dicMyNpcDate[100067];

        // The merchant is parented under the object tagged NpcPoint, so such an object must exist
        // in the scene.
        sceneNpcPoint = GameObject.FindWithTag("NpcPoint").transform;

        //获取商人预设体
        Transform businessman = MyPoolManager.instance.GetOnePrefab(myNpc.npcPrefabID, sceneNpcPoint);

        mySceneCaptainBusinessman = businessman.gameObject.AddComponent<MySceneCaptainBusinessman>();
        businessman.name = "CaptainBusinessman";
        businessman.GetChild(0).GetComponent<MeshRenderer>().sortingOrder = 0;
        //顶部提示框
        //预设体实例化
        Transform topHint = MyPoolManager.instance.GetOnePrefab("TravelBusTopHint", businessman);
        // The hint's first child carries a BoxCollider2D and gets the same name as the NPC object;
        // its collider is enabled here and the child is activated further down.
        Transform topHintBCollider = topHint.GetChild(0);
        topHintBCollider.name = "CaptainBusinessman";
        topHintBCollider.GetComponent<BoxCollider2D>().enabled = true;

        topHint.localScale = Vector3.one;
        //设置显示节点名字
        Transform topName = topHint.Find("NpcName");

        //设置hint在npc的上面一点
        Canvas hintCanvas = topHint.GetComponent<Canvas>();
        // Override sorting makes the hint canvas use its own sorting order instead of inheriting
        // one from a parent canvas.
        hintCanvas.overrideSorting = true;
        hintCanvas.sortingOrder = 0;

        // Display name looked up by the NPC's name key and the current language ID.
        topName.GetComponent<Text>().text = MyDictionary.dicLanguageTable[myNpc.npcName][MyData.LanguageID];
        topName.gameObject.SetActive(true);

        topName.localPosition = topName.localPosition + new Vector3(0, 0.1f, 0);

        //钱袋的GameObject显示
        topHintBCollider.gameObject.SetActive(true);

        topHint.name = "NpcTopHint";

        businessman.localScale = new Vector3(0.74f, 0.74f, 0.74f);

        // Init runs last, after the hint, name and scale are in place.
        mySceneCaptainBusinessman.Init(myNpc);


    }
    void Update()
    {
        // Same grade gate as initialization, checked every frame.
        if (MyData.player.Grade < Convert.ToInt32(MyDictionary.dicMyValue[MyValue.Key_119]))
        {
            return;
        }

        //需要先添加npc
        if (!isInit)
        {
            return;
        }


        // A resume from pause is handled here on the main loop, one frame after OnApplicationPause
        // set the flag, so the away time joins commRefDuration before this frame's delta.
        if (isPauseOpen)
        {
            PauseOpenShowInit();
            isPauseOpen = false;
        }

        //重构刷新完成，商品全部展示
        commRefDuration += Time.deltaTime;
        // When the cycle completes, RefreshCommodityShow restarts it at 0; otherwise the remaining
        // time is published for display.
        if (commRefDuration >= businessmanTime_File.CapBusiCommRefDuration)
        {
            RefreshCommodityShow();
        }
        else
        {
            Businessman_ValueShow.GetInstance().CapBusicommRefSurplusTime = businessmanTime_File.CapBusiCommRefDuration - commRefDuration;
        }
    }
    //刷新商品展示的数据
    public void RefreshCommodityShow()
    {
        // Restarts the cycle from exactly 0 and stamps the database with now, so any fraction past
        // the interval is dropped, unlike the modulo catch-up used at startup and on resume.
        commRefDuration = 0;

        SqliteMethodImplementation.GetInstance().UpdateBusinessmanTime_One(BusinessmanTimeType.CapBusiLastRefTimeStamp, MyTools.GetCurrentTimeStamp());




        RefreshCommodity();

        //取出当前时间计时的数据库
        dicMyBusinessmanDB = SqliteMethodImplementation.GetInstance().GetMyCaptainBusinessman();

        // Flags a fresh stock, which MainInterfaceNewCapBusHint reads to show the hint.
        Businessman_ValueShow.GetInstance().CaptainBusinessmanIsRefresh = true;
        if (isOpenedBusiPanel)
        {
            // When the panel is open, the refreshing overlay plays while the panel is redrawn with
            // the new rows.
            StartCoroutine(IeRefreshCommodityShow());

            CaptainBusinessmanMgr2018.Instance.RefreshShow();
        }
    }
    // 函数说明：协同动画展示刷新的商品的信息
    private IEnumerator IeRefreshCommodityShow()
    {
        // Hides the item list behind the refreshing indicator for time seconds (0.5 by default),
        // then swaps them back.
        CaptainBusinessmanMgr2018.Instance.businessman2018UI.CaptainBusinessmanRefreshing.gameObject.SetActive(true);
        CaptainBusinessmanMgr2018.Instance.businessman2018UI.CommodityItemContent.gameObject.SetActive(false);
        yield return new WaitForSeconds(time);
        CaptainBusinessmanMgr2018.Instance.businessman2018UI.CaptainBusinessmanRefreshing.gameObject.SetActive(false);
        CaptainBusinessmanMgr2018.Instance.businessman2018UI.CommodityItemContent.gameObject.SetActive(true);
    }
    // 函数说明：刷新商品具体信息
    private void RefreshCommodity()
    {

        // 折扣个数数据
        int disCountNum = 0;
        int randomNum = 0;

        int randomOne = 0;
        //按照默认权重生成每种折扣数量的百分比
        // 权重总数不是零,计算随机权重

        //算出折扣的个数
        int randomNumber = MyTools.GetNewNumber(businessmanDiscount.DiscountNumberWeight_Total) + 1;
        // Weighted pick of how many slots get a discount. The weights are summed until the running
        // total reaches randomNumber, and the decrement below turns the post-incremented counter
        // into the chosen index. Example: weights 3, 5, 2 with randomNumber 6 give sums 3 then 8,
        // so the counter stops at 2 and index 1 is used. With a zero total the counter is forced
        // to 1, giving index 0.
        if (businessmanDiscount.DiscountNumberWeight_Total == 0)
        {
            randomOne = 1;
        }
        else
        {
            while (true)
            {
                randomNum += businessmanDiscount.DiscountNumberWeight_One[randomOne++];

                //randomNumber：满足的：次数数随机值在第几区间
                if (randomNum >= randomNumber)
                {
                    break;
                }
            }

        }
        randomOne--;
        //随机到的折扣个数数
        disCountNum = businessmanDiscount.DiscountNumber[randomOne];


        //打折的序号
        List<int> list_DiscountItemIndex = new List<int>();
        // Discounted slots are drawn without replacement from positions 0 to 5; each pick is
        // removed so none repeats.
        List<int> list_RandomIndex = new List<int>();
        list_RandomIndex.AddRange(new int[6] { 0, 1, 2, 3, 4, 5 });





        for (int i = 0; i < disCountNum; i++)
        {
            int index = MyTools.GetNewNumber(list_RandomIndex.Count);
            int data = list_RandomIndex[index];
            list_DiscountItemIndex.Add(data);
            list_RandomIndex.RemoveAt(index);
        }


        //生成6个商品
        RefreshCanSellComIdentifier();
        // With no eligible goods the method returns before writing anything, leaving the stored
        // stock rows as they were.
        if (listCanSellComIdentifier == null || listCanSellComIdentifier.Count == 0)
        {
            Debug.LogError("符合条件的商品出现错误");
            return;
        }

        List<MyBusinessmanDB> list_MyBusinessmanDB = new List<MyBusinessmanDB>();
        // Each of the six slots is rolled against the ones already built, so GetNewBusinessmanDB
        // can reject repeats, and is written to the database keyed by its ItemID.
        for (int i = 0, length = 6; i < length; i++)
        {
            MyBusinessmanDB myCommodity = GetNewBusinessmanDB(i, list_DiscountItemIndex,
                                                              list_MyBusinessmanDB);
            list_MyBusinessmanDB.Add(myCommodity);

            //更新别的参数如购买数量等参数
            SqliteMethodImplementation.GetInstance().UpdateOneCaptainBusinessman_New(myCommodity.ItemID,
                                                                                     myCommodity.CommodityIdentifier,
                                                                                     myCommodity.CommodityNumber,
                                                                                     myCommodity.CurrencyType,
                                                                                     myCommodity.CurrencyID,
                                                                                     myCommodity.CurrencyNum,
                                                                                     myCommodity.IsDiscount,
                                                                                     myCommodity.DiscountPrice,
                                                                                     myCommodity.IsSold);
        }
    }
    // 函数说明：配置商人商品的具体信息
    private MyBusinessmanDB GetNewBusinessmanDB(int index, List<int> list_DiscountItemIndex,
                                                List<MyBusinessmanDB> listJudge)
    {

        //先存在局部变量中
        MyBusinessmanDB myCommodity = new MyBusinessmanDB();

        MyBusinessman myBusinessman = new MyBusinessman();

        // Slot IDs run 1 to 6, matching the rows updated by RefreshCommodity.
        myCommodity.ItemID = index + 1;

        // Any eligible commodity can be drawn, even one already used in another slot; only an
        // exact repeat of goods and currency is rejected below.
        myCommodity.CommodityIdentifier = listCanSellComIdentifier[MyTools.GetNewNumber(listCanSellComIdentifier.Count)];

        myBusinessman = MyDictionary.dicCaptainBusinessman[myCommodity.CommodityIdentifier];



        int userFluctuateNum = 0;
        //判断（基本销售量的）销售浮动是否为零，防止在random.next(0)陷入死循环
        if (myBusinessman.CommoditySellVolatility == 0)
        {
            userFluctuateNum = 0;

        }
        else
        {
            // The offset magnitude is GetNewNumber(volatility) + 1, so it is never 0 here, and a
            // coin flip makes it positive or negative.
            userFluctuateNum = MyTools.GetNewNumber(myBusinessman.CommoditySellVolatility) + 1;
            int usedRandom = MyTools.GetNewNumber(2);
            if (usedRandom == 0)
            {
                userFluctuateNum = userFluctuateNum;
            }
            else
            {
                userFluctuateNum = userFluctuateNum * -1;
            }
        }
        //给出销售信息
        myCommodity.CommodityNumber = myBusinessman.CommoditySellBaseNumber + userFluctuateNum;
        // Quantity is base plus offset with a floor of 1; for example, base 2 with offset −3 gives
        // −1, stored as 1.
        if (myCommodity.CommodityNumber < 1)
        {
            myCommodity.CommodityNumber = 1;
        }

        // Slots chosen in RefreshCommodity get a weighted random discount using the same
        // cumulative-sum pick as the discount count, where a zero total also falls back to index
        // 0.
        if (list_DiscountItemIndex.Contains(index))
        {
            myCommodity.IsDiscount = 1;

            //随机出是七五折/六五折
            //判断生成0是"6"，1是"7.5"
            int randomNum1 = 0;
            int randomOne1 = 0;
            int randomNumber1 = MyTools.GetNewNumber(businessmanDiscount.DiscountPriceWeight_Total) + 1;
            //如果权重总和为零，特判别
            if (businessmanDiscount.DiscountPriceWeight_Total == 0)
            {
                randomOne1 = 1;
            }
            else
            {
                while (true)
                {
                    randomNum1 += businessmanDiscount.DiscountPriceWeight_One[randomOne1++];

                    if (randomNum1 >= randomNumber1)
                    {
                        break;

                    }
                }
            }
            //折扣值
            randomOne1--;
            myCommodity.DiscountPrice = (businessmanDiscount.DiscountPrice[randomOne1]) / 100;



        }
        else
        {
            myCommodity.IsDiscount = 0;
            // DiscountPrice is on a scale where 10 means full price, because the price below
            // multiplies by DiscountPrice × 0.1.
            myCommodity.DiscountPrice = 10;
        }
        //随机取出现在列表里的货币种类数组

        //随机货币种类
        RandomCurrencyTypeAndID(myCommodity, myBusinessman);

        //随机出该种货币数
        //该种货币中的单位权重
        int currencyPriceWeight = MyDictionary.dicCaptainBusinessman_Type[myCommodity.CurrencyType][myCommodity.CurrencyID].CommodityPriceWeight;
        //商品价格浮动值与生成货币数的影响
        float costJudge = 0.0f;
        //商品价格浮动，以及成正比影响
        if (myBusinessman.CommodityPriceVolPerc == 0)
        {
            costJudge = 0.0f;
        }
        else
        {
            // The price swing is ±(GetNewNumber(CommodityPriceVolPerc) + 1) / 1000, so the field
            // counts thousandths; a zero field skips the roll.
            costJudge = (MyTools.GetNewNumber(myBusinessman.CommodityPriceVolPerc) + 1) / 1000.0f;
            int usedRandom = MyTools.GetNewNumber(2);
            if (usedRandom == 0)
            {
                costJudge *= 1;
            }
            else
            {
                costJudge *= -1;
            }
        }

        // Undiscounted price: the commodity's price weight times quantity, divided by the chosen
        // currency's own price weight and scaled by the swing. Example: weight 50, quantity 4,
        // currency weight 20 and swing +0.02 give 10.2, cast down to 10. For currency type
        // diamond_0, a value below 5 cancels the slot's discount.
        int WeightAdjust = (int)(myBusinessman.CommodityPriceWeight * myCommodity.CommodityNumber * 1.0f / currencyPriceWeight * (1f + costJudge));

        if (myCommodity.CurrencyType.Equals("diamond_0") && WeightAdjust < 5)
        {
            myCommodity.IsDiscount = 0;
            myCommodity.DiscountPrice = 10;
        }

        // Final price applies the discount factor. Convert.ToInt32 rounds to the nearest integer,
        // with halves going to even, unlike the truncating cast above, and a result below 1 is
        // raised to 1.
        var CurrencyNum = myBusinessman.CommodityPriceWeight * myCommodity.CommodityNumber * 1.0f / currencyPriceWeight * (1f + costJudge) * (myCommodity.DiscountPrice * 0.1f);
        myCommodity.CurrencyNum = Convert.ToInt32(CurrencyNum);

        if (myCommodity.CurrencyNum < 1)
        {
            myCommodity.CurrencyNum = 1;
        }

        myCommodity.IsSold = 0;

        //判断这次的选出来的和上次的打折没打折的搭配是否和上次的一样
        bool haveSame = false;
        // A slot is a repeat when goods, currency type and currency ID all match an earlier slot;
        // quantity, price and discount are not compared.
        if (listJudge.Count != 0)
        {
            for (int i = 0; i < listJudge.Count; i++)
            {
                MyBusinessmanDB itemy = listJudge[i];

                if (itemy.CommodityIdentifier == myCommodity.CommodityIdentifier
                    && itemy.CurrencyType == myCommodity.CurrencyType
                    && itemy.CurrencyID == myCommodity.CurrencyID)


                {
                    haveSame = true;
                    break;

                }

            }
        }
        if (!haveSame)
        {
            return myCommodity;
        }
        else
        {
            // A repeat rerolls the whole slot through recursion with the same index, so its
            // discount status is kept while goods, quantity, currency and price are drawn again.
            return GetNewBusinessmanDB(index, list_DiscountItemIndex, listJudge);
        }



    }
    // 函数说明：刷新船长商人能出售的商品的ID
    private void RefreshCanSellComIdentifier()
    {
        // Rebuilt on every refresh from the commodity table, so newly reached grades and newly
        // owned clothes take effect at the next refresh.
        listCanSellComIdentifier.Clear();
        //在商品列表中进行筛选能购买的商品
        foreach (int i in MyDictionary.dicCaptainBusinessman.Keys)
        {
            MyBusinessman item = MyDictionary.dicCaptainBusinessman[i];


            if (item.CommodityUnlockingLevel <= MyData.player.Grade)
            {


                // The category is the part of CommodityType before the first underscore; currency
                // categories and orderDecor are never stocked.
                string is_superior = item.CommodityType.Split('_')[0];
                if (is_superior.Equals("gold") || is_superior.Equals("diamond")
                    || is_superior.Equals("friendship"))
                {
                    continue;
                }

                //过滤orderDecor类型的商品
                if (is_superior.Equals("orderDecor"))
                {
                    continue;
                }


                //已拥有的兄妹装备不再展示
                if (is_superior.Equals("sisterClothes") && MyDictionary.dicMySisterClothesDB
                    .ContainsKey(item.CommoditySelfId))
                {
                    continue;
                }

                // Sister and brother clothes are skipped once their CommoditySelfId is in the
                // matching owned-clothes table, so owned outfits are not offered again.
                if (is_superior.Equals("brotherClothes") && MyDictionary
                    .dicMyBrotherClothesDB.ContainsKey(item.CommoditySelfId))
                {
                    continue;
                }

                listCanSellComIdentifier.Add(i);

            }
        }

    }
    //重构方法:随机出货币种类
    private string RandomCurrencyType(MyBusinessman myBusinessman)
    {
        //初始化可用货币类型，货币类型权重，返回的变量
        List<string> list_CurrencyType = new List<string>();
        // The two lists stay parallel, with index i in one matching index i in the other, just as
        // CommodityBuyType pairs with CommodityBuyTypeWeight.
        List<int> list_CurrencyTypeWeight = new List<int>();


        //在购买数组中判断所有能用的货币种类
        for (int i = 0; i < myBusinessman.CommodityBuyType.Length; i++)
        {
            // gold, diamond and friendship are always accepted. A material type is accepted only
            // when it has at least one unlocked ID, and any other prefix is logged and skipped.
            switch (myBusinessman.CommodityBuyType[i].Split('_')[0])
            {
                case "gold":
                case "diamond":
                case "friendship":
                    list_CurrencyType.Add(myBusinessman.CommodityBuyType[i]);
                    list_CurrencyTypeWeight.Add(myBusinessman.CommodityBuyTypeWeight[i]);
                    break;
                case "material":
                    int[] materialIndex;
                    // The number after material_ picks the config entry that lists that tier's
                    // material IDs as pipe-separated integers; an unknown tier logs an error and
                    // falls back to the first tier's list.
                    switch (Convert.ToInt32(myBusinessman.CommodityBuyType[i].Split('_')[1]))
                    {
                        case 1:
                            materialIndex = Array.ConvertAll<string, int>(MyDictionary.dicMyValue[MyValue.Key_39].Split('|'),
                                                                          int.Parse);
                            break;
                        case 2:
                            materialIndex = Array.ConvertAll<string, int>(MyDictionary.dicMyValue[MyValue.Key_40].Split('|'),
                                                                          int.Parse);
                            break;
                        case 3:
                            materialIndex = Array.ConvertAll<string, int>(MyDictionary.dicMyValue[MyValue.Key_41].Split('|'),
                                                                          int.Parse);
                            break;
                        case 4:
                            materialIndex = Array.ConvertAll<string, int>(MyDictionary.dicMyValue[MyValue.Key_42].Split('|'),
                                                                          int.Parse);
                            break;
                        case 5:
                            materialIndex = Array.ConvertAll<string, int>(MyDictionary.dicMyValue[MyValue.Key_117].Split('|'),
                                                                          int.Parse);
                            break;
                        default:
                            materialIndex = Array.ConvertAll<string, int>(MyDictionary.dicMyValue[MyValue.Key_39].Split('|'),
                                                                          int.Parse);
                            Debug.LogError("购买类型出现错误");
                            break;
                    }
                    // The break stops at the first unlocked material, so each buy type is added at
                    // most once.
                    for (int j = 0; j < materialIndex.Length; j++)
                    {
                        if (MyDictionary.dicCaptainBusinessman_Type.ContainsKey(myBusinessman.CommodityBuyType[i]))
                        {
                            if (MyDictionary.dicCaptainBusinessman_Type[myBusinessman.CommodityBuyType[i]].ContainsKey(
                                materialIndex[j]))
                            {
                                if (MyDictionary
                                    .dicCaptainBusinessman_Type[myBusinessman.CommodityBuyType[i]][
                                        materialIndex[j]]
                                    .CommodityUnlockingLevel <= MyData.player.Grade)
                                {
                                    list_CurrencyType.Add(myBusinessman.CommodityBuyType[i]);
                                    list_CurrencyTypeWeight.Add(myBusinessman.CommodityBuyTypeWeight[i]);
                                    break;
                                }
                            }
                        }
                    }
                    break;

                default:
                    Debug.LogError("出现错误货币类型");
                    break;
            }
        }

        //权重之和不为0，计算随机权重
        int randomTotal = list_CurrencyTypeWeight.Sum();
        int randomNumber;
        // Same cumulative weighted pick as in RefreshCommodity; with a zero total randomNumber is
        // 0, so the first candidate is taken.
        if (randomTotal == 0)
        {
            randomNumber = 0;
        }
        else
        {
            randomNumber = MyTools.GetNewNumber(randomTotal) + 1;
        }


        int randomNum = 0;
        int randomOne = 0;
        while (true)
        {
            randomNum += list_CurrencyTypeWeight[randomOne++];
            if (randomNum >= randomNumber)
            {
                break;
            }
        }

        //货币类型
        randomOne--;
        return list_CurrencyType[randomOne];
    }
    //重构方法:随机出货币种类及货币id
    private void RandomCurrencyTypeAndID(MyBusinessmanDB myCommodity, MyBusinessman myBusinessman)
    {
        //随机出货币种类
        myCommodity.CurrencyType = RandomCurrencyType(myBusinessman);
        //获取货币ID
        string split = myCommodity.CurrencyType.Split('_')[0];
        int currencyID = 0;
        // Fixed currency IDs: gold 1, diamond 2, friendship 8.
        switch (split)
        {
            case "gold":
                currencyID = 1;
                break;
            case "diamond":
                currencyID = 2;
                break;
            case "friendship":
                currencyID = 8;
                break;
            case "material":
                int[] materialIndex;
                switch (Convert.ToInt32(myCommodity.CurrencyType.Split('_')[1]))
                {
                    case 1:
                        materialIndex = Array.ConvertAll<string, int>(MyDictionary.dicMyValue[MyValue.Key_39].Split('|'),
                                                                      int.Parse);
                        break;
                    case 2:
                        materialIndex = Array.ConvertAll<string, int>(MyDictionary.dicMyValue[MyValue.Key_40].Split('|'),
                                                                      int.Parse);
                        break;
                    case 3:
                        materialIndex = Array.ConvertAll<string, int>(MyDictionary.dicMyValue[MyValue.Key_41].Split('|'),
                                                                      int.Parse);
                        break;
                    case 4:
                        materialIndex = Array.ConvertAll<string, int>(MyDictionary.dicMyValue[MyValue.Key_42].Split('|'),
                                                                      int.Parse);
                        break;
                    case 5:
                        materialIndex = Array.ConvertAll<string, int>(MyDictionary.dicMyValue[MyValue.Key_117].Split('|'),
                                                                      int.Parse);
                        break;
                    default:
                        materialIndex = Array.ConvertAll<string, int>(MyDictionary.dicMyValue[MyValue.Key_39].Split('|'),
                                                                      int.Parse);
                        Debug.LogError("购买类型出现错误");
                        break;
                }
                //一定会有可能性
                List<int> testList = new List<int>();
                // Same filter as RandomCurrencyType, but it collects every unlocked ID of the tier
                // instead of stopping at the first. Since the type already passed that filter, the
                // list has at least one entry, and a random one becomes CurrencyID.
                for (int i = 0; i < materialIndex.Length; i++)
                {
                    if (MyDictionary.dicCaptainBusinessman_Type.ContainsKey(myCommodity.CurrencyType))
                    {
                        if (MyDictionary.dicCaptainBusinessman_Type[myCommodity.CurrencyType].ContainsKey(materialIndex[i]))
                        {
                            if (MyDictionary.dicCaptainBusinessman_Type[myCommodity.CurrencyType][materialIndex[i]]
                                .CommodityUnlockingLevel <= MyData.player.Grade)
                            {
                                testList.Add(materialIndex[i]);

                            }
                        }
                    }
                }
                currencyID = testList[MyTools.GetNewNumber(testList.Count)];
                break;
            default:
                Debug.LogError("出现错误货币类型");
                // An unknown prefix returns without setting CurrencyID.
                return;
        }


        // A commodity may not be priced in itself: when the currency type and ID equal the
        // commodity's own type and self ID, the whole type-and-ID draw repeats.
        if (myCommodity.CurrencyType == myBusinessman.CommodityType
            && currencyID == myBusinessman.CommoditySelfId)
        {
            //商品本身是想要买的物品，重新随机
            RandomCurrencyTypeAndID(myCommodity, myBusinessman);
            return;
        }
        else
        {
            myCommodity.CurrencyID = currencyID;
            return;
        }
    }

    //是否开启CaptainBusinessman界面的生成
    public void CapBusHintInit()
    {
        // Enables the main-interface hint, which stays inert until this is called, then updates it
        // at once.
        isOpenMainInterface = true;
        MainInterfaceNewCapBusHint();
    }

    //更改船长商人的基本界面显示
    //开启菜单商船信息（动画等等）
    public void MainInterfaceNewCapBusHint()
    {
        if (!isOpenMainInterface)
        {
            return;
        }

        if (MyData.player.Grade < Convert.ToInt32(MyDictionary.dicMyValue[MyValue.Key_119]))
        {
            return;
        }
        // The hint shows while a fresh stock is flagged and the merchant panel is not open, and is
        // hidden otherwise.
        if(Businessman_ValueShow.GetInstance().CaptainBusinessmanIsRefresh&&!Businessman_ValueShow.GetInstance().IsOpenCaptainBusinessmanPanel)
        {
            MainInterfaceRightHint.instance.CapBusShow();
        }
        else
        {
            MainInterfaceRightHint.instance.CapBusHide();
        }
    }


    //摄像机移动到商人NPC处
    public void CheckNpc()
    {
        //翻译摄像机
        if (mySceneCaptainBusinessman != null)
        {


            // Aims two units above the NPC; nothing happens before the NPC has been spawned.
            MyCameraCollerNew.Instance.NeedMoveCamera(mySceneCaptainBusinessman.transform.position + new Vector3(0, 2, 0));


        }
    }

    private void OnApplicationPause(bool isPause)
    {
        if (isPause)
        {
            pauseStartTime = MyTools.GetCurrentTimeStamp();//返回时间戳
        }
        else
        {
            pauseEndTime = MyTools.GetCurrentTimeStamp();
            // Gap between the pause and resume stamps, clamped at 0 if the clock went backwards; a
            // start of 0 means no pause was seen.
            backstageTime = pauseStartTime == 0 ? 0 : Convert.ToInt32(pauseEndTime - pauseStartTime);
            if (backstageTime < 0)
            {
                backstageTime = 0;
            }
            // Work is deferred to Update rather than done inside this callback.
            isPauseOpen = true;
        }
    }
    //后台暂停打开调用的初始化
    public void PauseOpenShowInit()
    {
        // The away time is added before the grade and config checks, so it is consumed even when
        // they return early.
        commRefDuration += backstageTime;
        backstageTime = 0;
 
        if (MyData.player.Grade < Convert.ToInt32(MyDictionary.dicMyValue[MyValue.Key_119]))
        {
            return;
        }

        if (businessmanTime_File == null)
        {
            return;

        }
        // Any exception during the catch-up is logged and swallowed, so Update keeps running.
        try
        {

            // Same modulo catch-up as InitDataBase, which also updates the cached timestamp map.
            // The panel is redrawn if open, but unlike RefreshCommodityShow, the refresh flag and
            // overlay are not set.
            if (commRefDuration >= businessmanTime_File.CapBusiCommRefDuration)
            {
                //求余
                commRefDuration = commRefDuration % (businessmanTime_File.CapBusiCommRefDuration);

                //刷新一下数据库再generate数据出来
                SqliteMethodImplementation.GetInstance().UpdateBusinessmanTime_One(BusinessmanTimeType.CapBusiLastRefTimeStamp, MyTools.GetCurrentTimeStamp() - Convert.ToInt32(commRefDuration));
                dicMyBusinessmanTime[BusinessmanTimeType.CapBusiLastRefTimeStamp] = MyTools.GetCurrentTimeStamp() - Convert.ToInt32(commRefDuration);

                RefreshCommodity();

                dicMyBusinessmanDB = SqliteMethodImplementation.GetInstance().GetMyCaptainBusinessman();

                if (isOpenedBusiPanel)
                {
                    CaptainBusinessmanMgr2018.Instance.RefreshShow();
                }
            }
        }
        catch (Exception e)
        {
            Debug.Log(e.ToString());
        }
    }
}
