/*
 * Runs a travelling merchant who comes and goes on a repeating timed cycle and sells six randomly
 * generated goods slots. Awake, once the player reaches the grade threshold in MyValue.Key_121,
 * spawns the merchant NPC and runs InitDataBase, which rebuilds the cycle and refresh timers from
 * timestamps stored through SqliteMethodImplementation. After that, Update advances the timers
 * every frame. A cycle starts with a leave phase, then a present phase in which goods are
 * regenerated each TravelBusiCommRefDuration. Regeneration goes RefreshCommodity →
 * GetNewBusinessmanDB → RandomCurrencyTypeAndID → RandomCurrencyType, and each slot is written
 * back to the database. Time spent with the app paused is added back through OnApplicationPause
 * and PauseOpenShowInit.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public class TravelBusinessmanManager : MonoBehaviour
{
    /// <summary>
    /// Set in Awake, so other components reach the single scene manager through this field; a
    /// second instance would overwrite it.
    /// </summary>
    public static TravelBusinessmanManager Instance;

    /// <summary>
    /// Holds the cycle lengths: TravelBusiTotalCycle for a whole cycle, TravelBusiLeaveDuration for
    /// the leading away phase, and TravelBusiCommRefDuration for the goods refresh interval in the
    /// present phase.
    /// </summary>
    public BusinessmanTime_File businessmanTime_File;
    /// <summary>
    /// Time elapsed in the current cycle, from 0 up to TravelBusiTotalCycle; InitDataBase and
    /// PauseOpenShowInit rebuild it and Update adds Time.deltaTime.
    /// </summary>
    public float cycleDuration;
    /// <summary>
    /// Time since the last goods refresh. It only advances during the present phase and is reset to
    /// 0 or to a remainder whenever goods refresh.
    /// </summary>
    public float commRefDuration;
    private BusinessmanDiscount businessmanDiscount;
    /// <summary>
    /// The current six goods slots, keyed as the database returns them; reloaded after every
    /// RefreshCommodity so it matches the stored rows.
    /// </summary>
    public Dictionary<int, MyBusinessmanDB> dicMyBusinessmanDB = new Dictionary<int, MyBusinessmanDB>();
    /// <summary>
    /// Stored cycle-start and last-refresh timestamps. InitDataBase and PauseOpenShowInit read them
    /// and keep them in step with the values written to the database.
    /// </summary>
    private Dictionary<BusinessmanTimeType, long> dicMyBusinessmanTime = new Dictionary<BusinessmanTimeType, long>();
    /// <summary>
    /// Commodity keys allowed in the current refresh; RefreshCanSellComIdentifier rebuilds it
    /// before any slot is generated.
    /// </summary>
    private List<int> listCanSellComIdentifier = new List<int>();

    /// <summary>
    /// Seconds the "refreshing" overlay stays up in IeRefreshCommodityShow before the goods list
    /// reappears.
    /// </summary>
    public float time = 0.5f;

    public float CycleDuration
    {
        get { return cycleDuration; }
        set { cycleDuration = value; }
    }

    public float CommRefDuration
    {
        get { return commRefDuration; }
        set { commRefDuration = value; }
    }

    //商人是否处于离开期间
    public bool isBusiLevel;
    //是否打开界面
    public bool isOpenedBusiPanel;
    /// <summary>
    /// Update only pushes the remaining-time values to Businessman_ValueShow while this is true, so
    /// countdowns are not written when nothing shows them.
    /// </summary>
    public bool isOpeningBusiPanel;
    //游戏开始时投放到场景中
    private Transform sceneNpcPoint;
    public MyNpc myNpc;
    private MySceneTravelBusinessman mySceneTravelBusinessman;
    /// <summary>
    /// Absolute gap between cycleDuration and the leave duration. During the leave phase this is
    /// the countdown to arrival; in the present phase it counts up past arrival.
    /// </summary>
    public int arribeTime;
    //首页已经读过静态据时即可以为true
    private bool isOpenMainInterface;
    /// <summary>
    /// Passed to the main-interface hint; TravelBusinessman_Appear sets it true and
    /// RefreshCommodityShow sets it false before updating the hint.
    /// </summary>
    private bool isBusShow;
    //是否初始化
    private bool isInit;

    private void Awake()
    {
        // Instance is set before the grade check, so it exists even when the merchant feature is
        // still locked.
        Instance = this;
        isInit = false;
        TravelBusinessmanManagerAwake();
    }

    /// <summary>
    /// Runs when the player's grade changes. Only an exact match with the unlock grade rewrites the
    /// stored cycle start to now minus (Key_96 value + 1), so the next InitDataBase computes that
    /// many elapsed time units for the first cycle. It does not call TravelBusinessmanManagerAwake
    /// itself.
    /// </summary>
    public void PlayerUpEvent()
    {
        if (MyData.player.Grade ==
            System.Convert.ToInt32(MyDictionary.dicMyValue[MyValue.Key_121]))
        {
            SqliteMethodImplementation.GetInstance().UpdateBusinessmanTime_One(
                BusinessmanTimeType.TraBusiCycleStTimeStamp,
                MyTools.GetCurrentTimeStamp() -
                (System.Convert.ToInt32(MyDictionary.dicMyValue[MyValue.Key_96]) + 1));
        }
    }

    public void TravelBusinessmanManagerAwake()
    {
        // Below the unlock grade nothing is spawned or read, and isInit stays false, so a later
        // call can still initialise.
        if (MyData.player.Grade < System.Convert.ToInt32(MyDictionary.dicMyValue[MyValue.Key_121]))
        {
            return;
        }

        if (!isInit)
        {
            isInit = true;
            AddTravelBusinessmanNpc();
            // The merchant starts hidden; InitDataBase decides whether it appears.
            Businessman_ValueShow.GetInstance().TravelBusinessmanIsShow = false;

            businessmanDiscount = new BusinessmanDiscount();
            businessmanTime_File = new BusinessmanTime_File();

            // Must run after businessmanDiscount and businessmanTime_File are created, because
            // InitDataBase can call RefreshCommodity, which reads both.
            InitDataBase();
        }
    }

    /// <summary>
    /// Asks the panel manager to redraw only when the cycle is already in its present phase
    /// (cycleDuration at or past the leave duration).
    /// </summary>
    public void IsStart()
    {
        if (cycleDuration >= businessmanTime_File.TravelBusiLeaveDuration)
        {
            TravelBusinessmanMgr2018.Instance.RefreshShow();
        }
    }

    //从数据库读取数据
    private void InitDataBase()
    {
        // Rebuilds the timers from the stored stamps. If more than a whole cycle has passed, only
        // the remainder is kept and the cycle start is moved forward to match. Example: total
        // cycle 100, leave 40, refresh 20, 250 elapsed → cycleDuration 50 and start stamp now−50.
        dicMyBusinessmanTime = SqliteMethodImplementation.GetInstance().GetBusinessmanTime_All();
        int timeDur = System.Convert.ToInt32(MyTools.GetCurrentTimeStamp() -
                                             dicMyBusinessmanTime[BusinessmanTimeType.TraBusiCycleStTimeStamp]);
        bool isNextCycle = false;

        // Whole cycles missed while the game was closed are dropped; only the position within the
        // current cycle matters.
        if (timeDur >= businessmanTime_File.TravelBusiTotalCycle)
        {
            cycleDuration = timeDur % businessmanTime_File.TravelBusiTotalCycle;
            //周期开始时间戳应该据当前时间戳往前cycleDuration的时间
            SqliteMethodImplementation.GetInstance().UpdateBusinessmanTime_One(
                BusinessmanTimeType.TraBusiCycleStTimeStamp,
                MyTools.GetCurrentTimeStamp() - System.Convert.ToInt32(cycleDuration));

            // Keeps the in-memory stamp equal to the value just written, so later reads agree with
            // the database.
            dicMyBusinessmanTime[BusinessmanTimeType.TraBusiCycleStTimeStamp] = MyTools.GetCurrentTimeStamp() -
                                                                                System.Convert.ToInt32(cycleDuration);
            //超过了一个周期
            isNextCycle = true;
        }
        else
        {
            cycleDuration = timeDur;
            isNextCycle = false;
        }

        // The merchant is only present once the cycle has run past the leave duration; otherwise
        // it is hidden and the goods timer is left alone.
        if (cycleDuration > businessmanTime_File.TravelBusiLeaveDuration)
        {
            int hintDur = System.Convert.ToInt32(MyTools.GetCurrentTimeStamp() -
                                                 dicMyBusinessmanTime[BusinessmanTimeType.TraBusiLastRefTimeStamp]);
            // If less than one refresh interval has passed since the last refresh, the stored
            // goods stay valid and only the timer is restored.
            if (hintDur < businessmanTime_File.TravelBusiCommRefDuration)
            {
                commRefDuration = hintDur;
            }
            else
            {
                // Within the same cycle the time since the last refresh is trimmed to its
                // remainder. Example: refresh 20 and 47 elapsed → commRefDuration 7, and the
                // last-refresh stamp is set to now−7.
                if (!isNextCycle)
                {
                    //一个周期以内，周期不拆分
                    commRefDuration = hintDur % businessmanTime_File.TravelBusiCommRefDuration;
                    SqliteMethodImplementation.GetInstance().UpdateBusinessmanTime_One(
                        BusinessmanTimeType.TraBusiLastRefTimeStamp,
                        System.Convert.ToInt64(MyTools.GetCurrentTimeStamp() - commRefDuration));
                    dicMyBusinessmanTime[BusinessmanTimeType.TraBusiLastRefTimeStamp] =
                        System.Convert.ToInt64(MyTools.GetCurrentTimeStamp() - commRefDuration);
                }
                else
                {
                    //当商人离开周期大于刷新间隔时，且周期拆分过，应该把周期拆开
                    commRefDuration = (cycleDuration - businessmanTime_File.TravelBusiLeaveDuration) %
                                      businessmanTime_File.TravelBusiCommRefDuration;
                    SqliteMethodImplementation.GetInstance().UpdateBusinessmanTime_One(
                        BusinessmanTimeType.TraBusiLastRefTimeStamp,
                        System.Convert.ToInt64(MyTools.GetCurrentTimeStamp() - commRefDuration));
                    dicMyBusinessmanTime[BusinessmanTimeType.TraBusiLastRefTimeStamp] =
                        System.Convert.ToInt64(MyTools.GetCurrentTimeStamp() - commRefDuration);
                }

                //需要刷新商品
                RefreshCommodity();
            }

            // Reloaded after any regeneration so dicMyBusinessmanDB matches the rows just written.
            dicMyBusinessmanDB = SqliteMethodImplementation.GetInstance().GetMyTravelBusinessman();
            TravelBusinessman_Appear();
        }
        else
        {
            TravelBusinessman_Leave();
        }
    }

    //往页面添加npc
    private void AddTravelBusinessmanNpc()
    {
        // Needs a scene object tagged "NpcPoint"; the merchant prefab comes from the pool as its
        // child.
        sceneNpcPoint = GameObject.FindWithTag("NpcPoint").transform;
        // Fixed key into the NPC table; the record supplies the prefab id and is passed to
        // MySceneTravelBusinessman.Init at the end.
        myNpc = MyDictionary.dicMyNpcDate[100066];
        Transform npcTrans = MyPoolManager.instance.GetOnePrefab(myNpc.npcPrefabID, sceneNpcPoint);
        mySceneTravelBusinessman = npcTrans.gameObject.AddComponent<MySceneTravelBusinessman>();
        npcTrans.name = "TravelBusinessman";
        npcTrans.GetChild(0).GetComponent<MeshRenderer>().sortingOrder = 0;

        // The top hint prefab is parented to the NPC, so its name label and collider move with it.
        // Its first child carries the BoxCollider2D that is enabled here.
        Transform topHintObj = MyPoolManager.instance.GetOnePrefab("TravelBusTopHint", npcTrans);
        Transform colliderHintObj = topHintObj.GetChild(0);
        colliderHintObj.name = "TravelBusinessman";
        colliderHintObj.GetComponent<BoxCollider2D>().enabled = true;
        topHintObj.localScale = Vector3.one;

        Transform topHintTrans = topHintObj.Find("NpcName");
        Canvas topHintCanvas = topHintObj.GetComponent<Canvas>();
        topHintCanvas.overrideSorting = true;
        topHintCanvas.sortingOrder = 0;
        topHintTrans.GetComponent<Text>().text = "旅行商人";
        topHintTrans.gameObject.SetActive(true);
        topHintTrans.localPosition += new Vector3(0f, 0.1f, 0f);

        colliderHintObj.gameObject.SetActive(true);
        topHintObj.name = "NpcTopHint";
        // The scale is set after the child hint is attached and its own scale reset to one, so the
        // hint shrinks along with the NPC.
        npcTrans.localScale = new Vector3(0.74f, 0.74f, 0.74f);
        mySceneTravelBusinessman.Init(myNpc);
    }

    /// <summary>
    /// Advances the cycle once per frame after initialisation. The order within a frame is: apply
    /// pending pause compensation, add deltaTime, then decide whether the cycle ends, the merchant
    /// arrives, or goods refresh.
    /// </summary>
    void Update()
    {
        if (MyData.player.Grade < System.Convert.ToInt32(MyDictionary.dicMyValue[MyValue.Key_121]))
        {
            return;
        }

        if (!isInit)
        {
            return;
        }
        

        // Pause compensation must run before this frame's deltaTime is added, so background time
        // and frame time are not mixed in one step.
        if (isPauseOpen)
        {
            PauseOpenShowInit();
            isPauseOpen = false;
        }

        cycleDuration += Time.deltaTime;
        arribeTime = (int)Mathf.Abs(businessmanTime_File.TravelBusiLeaveDuration - cycleDuration);
        // The end of the cycle is checked first, so a frame that crosses the total duration
        // triggers the leave even though it also passes the leave-duration test.
        if (cycleDuration >= businessmanTime_File.TravelBusiTotalCycle)
        {
            BusiLeave();
        }
        else if (cycleDuration >= businessmanTime_File.TravelBusiLeaveDuration)
        {
            // isBusiLevel is set by the else branch while the merchant is away. The first frame in
            // the present phase therefore refreshes goods and shows the merchant once, then clears
            // the flag. A manager that starts in the present phase skips this because the flag
            // starts false.
            if (isBusiLevel)
            {
                RefreshCommodityShow();
                TravelBusinessman_Appear();
                isBusiLevel = false;
            }
            else
            {
                commRefDuration += Time.deltaTime;
                // Refreshes once the interval is reached. RefreshCommodityShow resets
                // commRefDuration to 0 and drops any overshoot from that frame.
                if (commRefDuration >= businessmanTime_File.TravelBusiCommRefDuration)
                {
                    RefreshCommodityShow();
                }
                else
                {
                    if (isOpeningBusiPanel)
                    {
                        // Remaining times to the next refresh and to the end of the cycle, derived
                        // from the configured durations minus the current timers.
                        Businessman_ValueShow.GetInstance().TravelBusicommRefSurplusTime =
                            businessmanTime_File.TravelBusiCommRefDuration - commRefDuration;
                        Businessman_ValueShow.GetInstance().TravelBusiLeaveSurplusTime =
                            businessmanTime_File.TravelBusiTotalCycle - cycleDuration;
                    }
                }
            }
        }
        else
        {
            // Marks the away phase so the arrival branch above runs on the first present-phase
            // frame.
            isBusiLevel = true;
        }
    }

    //商人离开
    private void BusiLeave()
    {
        cycleDuration = 0;
        TravelBusinessman_Leave();
        SqliteMethodImplementation.GetInstance()
            .UpdateBusinessmanTime_One(BusinessmanTimeType.TraBusiCycleStTimeStamp, MyTools.GetCurrentTimeStamp());
        //如果界面打开着，应该关闭
        if (isOpenedBusiPanel && isOpeningBusiPanel)
        {
            TravelBusinessmanMgr2018.Instance.Close_1();
        }
    }

    //商品刷新
    public void RefreshCommodityShow()
    {
        commRefDuration = 0;
        SqliteMethodImplementation.GetInstance()
            .UpdateBusinessmanTime_One(BusinessmanTimeType.TraBusiLastRefTimeStamp,
                MyTools.GetCurrentTimeStamp());
        RefreshCommodity();
        dicMyBusinessmanDB = SqliteMethodImplementation.GetInstance().GetMyTravelBusinessman();
        // The hint is updated with isBusShow false after a refresh; TravelBusinessman_Appear is
        // what sets it back to true.
        isBusShow = false;
        MainInterfaceNewTraBusHint();
        //如果界面打开着，应该刷新
        if (isOpenedBusiPanel)
        {
            // With the panel open, the overlay coroutine hides the goods for `time` seconds while
            // RefreshShow redraws them.
            StartCoroutine(IeRefreshCommodityShow());
            TravelBusinessmanMgr2018.Instance.RefreshShow();
        }
    }

    /// <summary>
    /// Shows the refreshing indicator and hides the goods content for `time` seconds, then swaps
    /// them back. It relies on businessman2018UI existing for the whole wait.
    /// </summary>
    private IEnumerator IeRefreshCommodityShow()
    {
        TravelBusinessmanMgr2018.Instance.businessman2018UI.TravelBusinessmanRefreshing.gameObject.SetActive(true);
        TravelBusinessmanMgr2018.Instance.businessman2018UI.CommodityItemContent.gameObject.SetActive(false);
        yield return new WaitForSeconds(time);
        TravelBusinessmanMgr2018.Instance.businessman2018UI.TravelBusinessmanRefreshing.gameObject.SetActive(false);
        TravelBusinessmanMgr2018.Instance.businessman2018UI.CommodityItemContent.gameObject.SetActive(true);
    }

    /// <summary>
    /// Shows the merchant only when the player meets the unlock grade. It sets both the local hint
    /// flag and the shared visibility flag read by other components.
    /// </summary>
    private void TravelBusinessman_Appear()
    {
        if (MyData.player.Grade < System.Convert.ToInt32(MyDictionary.dicMyValue[MyValue.Key_121]))
        {
            return;
        }

        isBusShow = true;
        Businessman_ValueShow.GetInstance().TravelBusinessmanIsShow = true;
    }

    private void TravelBusinessman_Leave()
    {
        Businessman_ValueShow.GetInstance().TravelBusinessmanIsShow = false;
    }

    /// <summary>
    /// Regenerates all six slots. It first draws how many are discounted by weighted random, then
    /// picks that many distinct slot indices from 0–5, then builds and stores each slot.
    /// </summary>
    private void RefreshCommodity()
    {
        int discountNumber = 0;
        int weight = 0;
        int index = 0;
        // The draw lies in 1..total because of the +1. Weights are added in order until the sum
        // reaches it, and the index that finished the sum is the choice. Example: weights {3,5,2}
        // and a draw of 6 → 3 then 8, so index ends at 2 and is decremented to 1.
        int random1 = MyTools.GetNewNumber(businessmanDiscount.DiscountNumberWeight_Total) + 1;
        if (businessmanDiscount.DiscountNumberWeight_Total == 0)
        {
            // With zero total weight the loop is skipped. Setting 1 here makes the decrement below
            // select the first entry.
            index = 1;
        }
        else
        {
            while (weight < random1)
            {
                weight += businessmanDiscount.DiscountNumberWeight_One[index++];
            }
        }

        index--;
        discountNumber = businessmanDiscount.DiscountNumber[index];
        //折扣商品队列
        List<int> list_DiscountItemIndex = new List<int>();
        List<int> list_ItemIndex = new List<int>();
        list_ItemIndex.AddRange(new[] { 0, 1, 2, 3, 4, 5 });

        // Each picked index is removed from the pool, so the discounted slots are distinct.
        for (int i = 0; i < discountNumber; i++)
        {
            int random = MyTools.GetNewNumber(list_ItemIndex.Count);
            int value = list_ItemIndex[random];
            list_DiscountItemIndex.Add(value);
            list_ItemIndex.RemoveAt(random);
        }

        RefreshCanSellComIdentifier();

        // With no sellable commodity nothing is written, and the previous slots remain in the
        // database.
        if (listCanSellComIdentifier == null || listCanSellComIdentifier.Count == 0)
        {
            return;
        }

        List<MyBusinessmanDB> tempList = new List<MyBusinessmanDB>();
        // Each new slot is added to tempList before the next one is generated, so
        // GetNewBusinessmanDB can reject repeats against the earlier slots.
        for (int i = 0, length = 6; i < length; i++)
        {
            MyBusinessmanDB dbmon = GetNewBusinessmanDB(i, list_DiscountItemIndex, tempList);
            tempList.Add(dbmon);
            SqliteMethodImplementation.GetInstance()
                .UpdateOneTravelBusinessman_New(dbmon.ItemID, dbmon.CommodityIdentifier, dbmon.CommodityNumber,
                    dbmon.CurrencyType, dbmon.CurrencyID, dbmon.CurrencyNum, dbmon.IsDiscount, dbmon.DiscountPrice,
                    dbmon.IsSold);
        }
    }

    //根据索引获取数据库中储存的旅行商人出售的物品
    private MyBusinessmanDB GetNewBusinessmanDB(int index, List<int> list_DiscountItemIndex,
        List<MyBusinessmanDB> listJudge)
    {
        MyBusinessmanDB myBusiness = new MyBusinessmanDB();
        MyBusinessman dicBusiness = new MyBusinessman();
        myBusiness.ItemID = index + 1;
        //随机取得出售商品的唯一识别id
        myBusiness.CommodityIdentifier =
            listCanSellComIdentifier[MyTools.GetNewNumber(listCanSellComIdentifier.Count)];
        dicBusiness = MyDictionary.dicTravelBusinessman[myBusiness.CommodityIdentifier];
        //随机产生商品数量
        int addNumber = 0;
        // The quantity varies by 1..volatility in a random direction and is then clamped to at
        // least 1. Example: base 5 and volatility 3 give 2–8, apart from the 5 itself.
        if (dicBusiness.CommoditySellVolatility == 0)
        {
            addNumber = 0;
        }
        else
        {
            addNumber = MyTools.GetNewNumber(dicBusiness.CommoditySellVolatility) + 1;
            int random = MyTools.GetNewNumber(2);
            if (random == 0)
            {
                addNumber = addNumber;
            }
            else
            {
                addNumber *= -1;
            }
        }

        myBusiness.CommodityNumber = dicBusiness.CommoditySellBaseNumber + addNumber;
        if (myBusiness.CommodityNumber < 1)
        {
            myBusiness.CommodityNumber = 1;
        }

        //是否打折、获取折扣
        if (list_DiscountItemIndex.Contains(index))
        {
            myBusiness.IsDiscount = 1;
            int weight = 0;
            int discountIndex = 0;
            int random1 = MyTools.GetNewNumber(businessmanDiscount.DiscountPriceWeight_Total) + 1;
            if (businessmanDiscount.DiscountPriceWeight_Total == 0)
            {
                discountIndex = 1;
            }
            else
            {
                while (weight < random1)
                {
                    weight += businessmanDiscount.DiscountPriceWeight_One[discountIndex++];
                }
            }

            discountIndex--;
            myBusiness.DiscountPrice = businessmanDiscount.DiscountPrice[discountIndex] / 100;
        }
        else
        {
            myBusiness.IsDiscount = 0;
            // 10 is the no-discount value: the price formula multiplies by DiscountPrice × 0.1,
            // and 10 × 0.1 = 1.
            myBusiness.DiscountPrice = 10;
        }

        //对购买类型进行随机抽取
        RandomCurrencyTypeAndID(myBusiness, dicBusiness);

        //随机产生商品价格动动幅度
        int priceWeight = MyDictionary.dicTravelBusinessman_Type[myBusiness.CurrencyType][myBusiness.CurrencyID]
            .CommodityPriceWeight;
        float priceVolume = 0;
        if (dicBusiness.CommodityPriceVolPerc == 0)
        {
            priceVolume = 0;
        }
        else
        {
            // Price swing of 1..CommodityPriceVolPerc thousandths, with a random sign. Example: a
            // draw of 5 gives ±0.005.
            priceVolume = (MyTools.GetNewNumber(dicBusiness.CommodityPriceVolPerc) + 1) / 1000f;
            int random = MyTools.GetNewNumber(2);
            if (random == 0)
            {
                priceVolume *= 1;
            }
            else
            {
                priceVolume *= -1;
            }
        }

        //商品的价格 = 商品交易的价格 * 数量 / 冠冕的价格 * ( 1 + 随机波动幅度);
        int number = (int)((dicBusiness.CommodityPriceWeight * myBusiness.CommodityNumber) * 1f / priceWeight *
                           (1 + priceVolume));

        // The discount is cancelled for cheap items when CurrencyType is exactly "diamond_0",
        // since the base price must be at least 5 to keep it.
        if (myBusiness.CurrencyType.Equals("diamond_0") && number < 5)
        {
            myBusiness.IsDiscount = 0;
            myBusiness.DiscountPrice = 10;
        }

        //商品的花费价值 = 商品的价格 * 折扣;
        float PurchaseValue = (dicBusiness.CommodityPriceWeight * myBusiness.CommodityNumber) * 1f /
                              priceWeight
                              * (1 + priceVolume) * (myBusiness.DiscountPrice * 0.1f);

        // Convert.ToInt32 rounds to the nearest integer (halves to even), and the cost is then
        // floored at 1. Example: 10.05 × 0.8 = 8.04 → 8.
        int v = Convert.ToInt32(PurchaseValue);
        myBusiness.CurrencyNum = v < 1 ? 1 : v;

        myBusiness.IsSold = 0;

        // A slot counts as a repeat only if commodity, currency type and currency id all match an
        // earlier slot. A repeat regenerates the slot entirely, quantity and discount included.
        bool sameWithBefore = false;
        if (listJudge.Count != 0)
        {
            for (int i = 0; i < listJudge.Count; i++)
            {
                MyBusinessmanDB dbm = listJudge[i];
                if (dbm.CommodityIdentifier == myBusiness.CommodityIdentifier &&
                    dbm.CurrencyType == myBusiness.CurrencyType &&
                    dbm.CurrencyID == myBusiness.CurrencyID)
                {
                    sameWithBefore = true;
                    break;
                }
            }
        }

        if (sameWithBefore)
        {
            return GetNewBusinessmanDB(index, list_DiscountItemIndex, listJudge);
        }
        else
        {
            return myBusiness;
        }
    }

    //刷新可以出售的商品
    private void RefreshCanSellComIdentifier()
    {
        listCanSellComIdentifier.Clear();
        foreach (int key in MyDictionary.dicTravelBusinessman.Keys)
        {
            MyBusinessman myComm = MyDictionary.dicTravelBusinessman[key];
            if (myComm.CommodityUnlockingLevel > MyData.player.Grade)
            {
                continue;
            }

            string[] split = myComm.CommodityType.Split('_');
            switch (split[0])
            {
                case "gold":
                case "diamond":
                case "friendship":
                    continue;
                case "orderDecor":
                    continue;
                case "sisterClothes":
                    // Owned clothes are those present in the player's clothes DB dictionaries, so
                    // they are never offered twice.
                    if (MyDictionary.dicMySisterClothesDB.ContainsKey(myComm.CommoditySelfId))
                    {
                        continue;
                    }

                    break;
                case "brotherClothes":
                    if (MyDictionary.dicMyBrotherClothesDB.ContainsKey(myComm.CommoditySelfId))
                    {
                        continue;
                    }

                    break;
            }

            listCanSellComIdentifier.Add(key);
        }
    }

    /// <summary>
    /// Picks the currency the slot is paid in and its id. gold, diamond and friendship map to fixed
    /// ids 1, 2 and 8. material_N picks a random unlocked id from a '|'-separated list in MyValue.
    /// Any other prefix returns without setting CurrencyID.
    /// </summary>
    private void RandomCurrencyTypeAndID(MyBusinessmanDB myCommodity, MyBusinessman myBusinessman)
    {
        myCommodity.CurrencyType = RandomCurrencyType(myBusinessman);

        string[] split = myCommodity.CurrencyType.Split('_');
        int t = 0;
        switch (split[0])
        {
            case "gold":
                t = 1;
                break;
            case "diamond":
                t = 2;
                break;
            case "friendship":
                t = 8;
                break;
            case "material":
                int[] unlockGrades;
                // N from material_N selects the id list; values outside 1–5 fall back to the
                // Key_39 list.
                switch (System.Convert.ToInt32(myCommodity.CurrencyType.Split('_')[1]))
                {
                    case 1:
                        unlockGrades = System.Array
                            .ConvertAll(MyDictionary.dicMyValue[MyValue.Key_39].Split('|'),
                                int.Parse);
                        break;
                    case 2:
                        unlockGrades = System.Array
                            .ConvertAll(MyDictionary.dicMyValue[MyValue.Key_40].Split('|'),
                                int.Parse);
                        break;
                    case 3:
                        unlockGrades = System.Array
                            .ConvertAll(MyDictionary.dicMyValue[MyValue.Key_41].Split('|'),
                                int.Parse);
                        break;
                    case 4:
                        unlockGrades = System.Array
                            .ConvertAll(MyDictionary.dicMyValue[MyValue.Key_42].Split('|'),
                                int.Parse);
                        break;
                    case 5:
                        unlockGrades = System.Array
                            .ConvertAll(MyDictionary.dicMyValue[MyValue.Key_117].Split('|'),
                                int.Parse);
                        break;
                    default:
                        unlockGrades = System.Array
                            .ConvertAll(MyDictionary.dicMyValue[MyValue.Key_39].Split('|'),
                                int.Parse);
                        break;
                }

                List<int> id2Ids = new List<int>();
                // An id is kept only if dicTravelBusinessman_Type has it under this currency type
                // and its unlock level is within the player's grade. RandomCurrencyType has
                // already checked that at least one such id exists.
                for (int j = 0; j < unlockGrades.Length; j++)
                {
                    if (!MyDictionary.dicTravelBusinessman_Type.ContainsKey(myCommodity.CurrencyType))
                    {
                        continue;
                    }

                    if (!MyDictionary.dicTravelBusinessman_Type[myCommodity.CurrencyType]
                        .ContainsKey(unlockGrades[j]))
                    {
                        continue;
                    }

                    if (MyDictionary.dicTravelBusinessman_Type[myCommodity.CurrencyType][unlockGrades[j]]
                            .CommodityUnlockingLevel <=
                        MyData.player.Grade)
                    {
                        id2Ids.Add(unlockGrades[j]);
                    }
                }

                t = id2Ids[MyTools.GetNewNumber(id2Ids.Count)];

                break;

            default:
                return;
        }


        // A commodity may not be priced in itself. When the type string and id equal the
        // commodity's own, the whole currency draw is redone.
        if (myCommodity.CurrencyType == myBusinessman.CommodityType &&
            t == myBusinessman.CommoditySelfId)
        {
            RandomCurrencyTypeAndID(myCommodity, myBusinessman);
        }
        else
        {
            myCommodity.CurrencyID = t;
        }
    }

    /// <summary>
    /// Weighted pick of a currency type from the commodity's CommodityBuyType list, using
    /// CommodityBuyTypeWeight at the same index. material types enter the list only if at least one
    /// of their ids is unlocked, and unknown prefixes are dropped.
    /// </summary>
    private string RandomCurrencyType(MyBusinessman myBusinessman)
    {
        List<string> buyType = new List<string>();
        List<int> weight = new List<int>();
        for (int i = 0; i < myBusinessman.CommodityBuyType.Length; i++)
        {
            switch (myBusinessman.CommodityBuyType[i].Split('_')[0])
            {
                case "gold":
                case "diamond":
                case "friendship":
                    buyType.Add(myBusinessman.CommodityBuyType[i]);
                    weight.Add(myBusinessman.CommodityBuyTypeWeight[i]);
                    break;
                case "material":
                    int[] unlockGrades;
                    switch (System.Convert.ToInt32(myBusinessman.CommodityBuyType[i].Split('_')[1]))
                    {
                        case 1:
                            unlockGrades = System.Array
                                .ConvertAll(MyDictionary.dicMyValue[MyValue.Key_39].Split('|'),
                                    int.Parse);
                            break;
                        case 2:
                            unlockGrades = System.Array
                                .ConvertAll(MyDictionary.dicMyValue[MyValue.Key_40].Split('|'),
                                    int.Parse);
                            break;
                        case 3:
                            unlockGrades = System.Array
                                .ConvertAll(MyDictionary.dicMyValue[MyValue.Key_41].Split('|'),
                                    int.Parse);
                            break;
                        case 4:
                            unlockGrades = System.Array
                                .ConvertAll(MyDictionary.dicMyValue[MyValue.Key_42].Split('|'),
                                    int.Parse);
                            break;
                        case 5:
                            unlockGrades = System.Array
                                .ConvertAll(MyDictionary.dicMyValue[MyValue.Key_117].Split('|'),
                                    int.Parse);
                            break;
                        default:
                            unlockGrades = System.Array
                                .ConvertAll(MyDictionary.dicMyValue[MyValue.Key_39].Split('|'),
                                    int.Parse);
                            break;
                    }

                    for (int j = 0; j < unlockGrades.Length; j++)
                    {
                        if (!MyDictionary.dicTravelBusinessman_Type.ContainsKey(myBusinessman.CommodityBuyType[i]))
                        {
                            continue;
                        }

                        if (!MyDictionary.dicTravelBusinessman_Type[myBusinessman.CommodityBuyType[i]]
                            .ContainsKey(unlockGrades[j]))
                        {
                            continue;
                        }

                        if (MyDictionary.dicTravelBusinessman_Type[myBusinessman.CommodityBuyType[i]][
                                unlockGrades[j]].CommodityUnlockingLevel <=
                            MyData.player.Grade)
                        {
                            buyType.Add(myBusinessman.CommodityBuyType[i]);
                            weight.Add(myBusinessman.CommodityBuyTypeWeight[i]);
                            // One unlocked id is enough to admit the material type, so the search
                            // stops at the first match and the type is added once.
                            break;
                        }
                    }

                    break;
                default:
                    break;
            }
        }


        // Same cumulative weighted pick as in RefreshCommodity, over the weights of the admitted
        // types only.
        int weightValue = weight.Sum();
        int random;
        if (weightValue == 0)
        {
            random = 0;
        }
        else
        {
            random = MyTools.GetNewNumber(weightValue) + 1;
        }

        int weight1 = 0;
        int index = 0;
        while (weight1 < random)
        {
            weight1 += weight[index++];
        }

        index--;
        return buyType[index];
    }

    /// <summary>
    /// Called when the main interface is ready. It opens the gate for MainInterfaceNewTraBusHint
    /// and applies the current hint state straight away.
    /// </summary>
    public void TraBusHintInit()
    {
        isOpenMainInterface = true;
        MainInterfaceNewTraBusHint();
    }

    public void MainInterfaceNewTraBusHint()
    {
        if (!isOpenMainInterface)
        {
            return;
        }

        //这个条件是配合新手引导的，
        if (MyData.player.Grade < System.Convert.ToInt32(MyDictionary.dicMyValue[MyValue.Key_121]))
        {
            return;
        }


        // The hint shows only while the merchant is present and its panel is closed; every other
        // case hides it.
        if (Businessman_ValueShow.GetInstance().TravelBusinessmanIsShow)
        {
            if (!Businessman_ValueShow.GetInstance().IsOpenTravelBusinessmanPanel)
            {
                MainInterfaceRightHint.instance.TraBusShow(isBusShow);
            }
            else
            {
                MainInterfaceRightHint.instance.TraBusHide();
            }
        }
        else
        {
            MainInterfaceRightHint.instance.TraBusHide();
        }
    }

    /// <summary>
    /// Moves the camera to a point 2 units above the merchant NPC, only when the NPC exists and the
    /// merchant is currently shown.
    /// </summary>
    public void CheckNpc()
    {
        if (mySceneTravelBusinessman != null)
        {
            if (Businessman_ValueShow.GetInstance().TravelBusinessmanIsShow)
            {
                MyCameraCollerNew.Instance.NeedMoveCamera(mySceneTravelBusinessman.transform.position + new Vector3(0f, 2f, 0f));
            }
        }
    }

    #region 退出游戏的补偿

    /// <summary>
    /// Set when the app resumes and consumed by the next Update, which runs PauseOpenShowInit once.
    /// </summary>
    bool isPauseOpen;
    long pauseStartTime;
    long pauseEndTime;
    float backstageTime;

    /// <summary>
    /// Measures time spent in the background from the timestamps at pause and resume. With no
    /// recorded pause start the gap is 0, and a negative gap is clamped to 0.
    /// </summary>
    private void OnApplicationPause(bool isPause)
    {
        if (isPause)
        {
            pauseStartTime = MyTools.GetCurrentTimeStamp();
        }
        else
        {
            pauseEndTime = MyTools.GetCurrentTimeStamp();
            backstageTime = pauseStartTime == 0 ? 0 : Convert.ToInt32(pauseEndTime - pauseStartTime);
            if (backstageTime < 0)
            {
                backstageTime = 0;
            }

            isPauseOpen = true;
        }
    }

    /// <summary>
    /// Adds background time to the timers. If a whole cycle has passed, the panel is closed and
    /// everything is rebuilt from the stored stamps by InitDataBase. Otherwise both timers advance,
    /// and goods refresh once if an interval has passed.
    /// </summary>
    public void PauseOpenShowInit()
    {
        if (MyData.player.Grade < System.Convert.ToInt32(MyDictionary.dicMyValue[MyValue.Key_121]))
        {
            return;
        }

        if (businessmanTime_File == null)
        {
            return;
        }

        try
        {
            // The away-to-present switch is not done here. If this pushes cycleDuration past the
            // leave duration, Update's isBusiLevel branch shows the merchant on the next frame.
            float cycleDur = cycleDuration + backstageTime;

            if (cycleDur >= businessmanTime_File.TravelBusiTotalCycle)
            {
                if (isOpenedBusiPanel && isOpeningBusiPanel)
                {
                    TravelBusinessmanMgr2018.Instance.Close_1();
                }

                InitDataBase();
            }
            else
            {
                cycleDuration = cycleDur;
                commRefDuration += backstageTime;
                if (commRefDuration >= businessmanTime_File.TravelBusiCommRefDuration)
                {
                    // Keeps the remainder past the last interval and back-dates the stored
                    // last-refresh stamp by it. Example: refresh 20 with 45 accumulated → 5, stamp
                    // now−5.
                    commRefDuration = commRefDuration % businessmanTime_File.TravelBusiCommRefDuration;
                    SqliteMethodImplementation.GetInstance()
                        .UpdateBusinessmanTime_One(BusinessmanTimeType.TraBusiLastRefTimeStamp,
                            MyTools.GetCurrentTimeStamp() - Convert.ToInt32(commRefDuration));
                    dicMyBusinessmanTime[BusinessmanTimeType.TraBusiLastRefTimeStamp] =
                        MyTools.GetCurrentTimeStamp() - Convert.ToInt32(commRefDuration);

                    RefreshCommodity();
                    dicMyBusinessmanDB = SqliteMethodImplementation.GetInstance().GetMyTravelBusinessman();

                    if (isOpenedBusiPanel)
                    {
                        TravelBusinessmanMgr2018.Instance.RefreshShow();
                    }
                }
            }
        }
        catch (Exception e)
        {
            Debug.Log(e.ToString());
        }
    }

    #endregion
}
