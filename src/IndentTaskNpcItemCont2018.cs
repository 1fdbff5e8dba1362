/*
 * Runs one order slot in the order list, either a material order or a biology order as chosen by
 * IndentTaskType. Init works out dbIndex from the item's position and the remaining wait from the
 * stored timestamp. While time remains, the per-frame callback from UpdateMgr ticks the countdown
 * down. At zero, a new order is generated and checked against the player's materials or warehouse
 * creatures. That result picks which UI children are shown and bumps the can-finish counters on
 * MyIndentTaskMgr2018, which GetNewIndent decrements when the order is replaced, including after
 * CommitIndent.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class IndentTaskNpcItemCont2018 : MonoBehaviour
{
    /// <summary>
    /// Passed to MyIndentTaskMgr2018 in CountDownShow and CountDownFinish so the manager can tell
    /// which item is reporting.
    /// </summary>
    private int identificationNumber;
    public int IdentificationNumber
    {
        get { return identificationNumber; }
        set { identificationNumber = value; }
    }
    /// <summary>
    /// Compared with the global IndentTaskType values; anything other than the material or biology
    /// value only shows an error hint.
    /// </summary>
    private int indentTaskType;
    public int IndentTaskType
    {
        get { return indentTaskType; }
        set { indentTaskType = value; }
    }
    public IndentTaskNpcItemUI IndentTaskNpcItemUI;                      // ui组件
    private MyNpc myNPC;
    public MyNpc MyNPC
    {
        get { return myNPC; }
        set { myNPC = value; }
    }
    /// <summary>
    /// Record of this item's material slot; it is read only when indentTaskType is the material
    /// type.
    /// </summary>
    private Indent_MatIndent_DataBase matIndent_DataBase;
    public Indent_MatIndent_DataBase MatIndent_DataBase
    {
        get { return matIndent_DataBase; }
        set { matIndent_DataBase = value; }
    }
    /// <summary>
    /// Record of this item's biology slot; it is read only when indentTaskType is the biology type.
    /// </summary>
    private Indent_BioIndent_DataBase bioIndent_DataBase;
    public Indent_BioIndent_DataBase BioIndent_DataBase
    {
        get { return bioIndent_DataBase; }
        set { bioIndent_DataBase = value; }
    }
    /// <summary>
    /// Remaining wait in seconds; while above zero the item stays in countdown state and _OnUpdate
    /// ticks it, and at zero or below an order is present.
    /// </summary>
    private float countDown;                                              // 倒计时时间  (s)
    public float CountDown
    {
        get { return countDown; }
        set { countDown = value; }
    }
    /// <summary>
    /// Seconds since the remaining-time text was last refreshed; it is reset to zero after each
    /// refresh.
    /// </summary>
    public float countDownRefresh;                                       // 倒计时刷新间隔
    /// <summary>
    /// One-based slot number; the shared lists are indexed with dbIndex - 1.
    /// </summary>
    public int dbIndex;                                                  // 数据库index
    /// <summary>
    /// Replaced from IndentTaskManager at the start of every biology check.
    /// </summary>
    private List<MyBiologyHome> listMyBiologyHome = new List<MyBiologyHome>();       // 当前生物仓库生物列表
    /// <summary>
    /// IDs of creatures that passed every filter in the latest biology check; the list is cleared
    /// at the start of each check.
    /// </summary>
    public List<string> listSatiftyBiologyID = new List<string>();                    // 符合条件的生物BiologyID
    private int satiftyDemandBioNumber;                                  // 满足条件的生物数目
    public int SatiftyDemandBioNumber
    {
        get { return satiftyDemandBioNumber; }
        set { satiftyDemandBioNumber = value; }
    }
    /// <summary>
    /// Besides driving the UI state, GetNewIndent reads this flag to decide whether this item had
    /// been counted in the manager's can-finish counter.
    /// </summary>
    private bool isCanFinishTask = true;                                          // 是否可以完成当前订单任务
    public bool IsCanFinishTask
    {
        get { return isCanFinishTask; }
        set { isCanFinishTask = value; }
    }

    /// <summary>
    /// 监听更新  _OnUpdate
    /// </summary>
    void Awake()
    {
        // Needs an object tagged GameController that carries UpdateMgr; after subscribing,
        // _OnUpdate runs each time UpdateMgr raises OnUpdate.
        UpdateMgr updateMgr = GameObject.FindWithTag("GameController").GetComponent<UpdateMgr>();
        updateMgr.OnUpdate += _OnUpdate;
    }

    /// <summary>
    /// npcItem刷新
    /// </summary>
    public void Init()
    {
        // The item's order among its siblings picks its slot, e.g. the third child has sibling
        // index 2, so dbIndex is 3 and it reads list entry 2.
        dbIndex = transform.GetSiblingIndex() + 1;

        // Both timers are cleared so that a re-Init starts from a clean countdown and refresh
        // interval.
        countDownRefresh = 0;
        countDown = 0;

        switch (indentTaskType)
        {
            case (int)global::IndentTaskType.MaterialIndent:        // 材料
                MaterialIndentInit();
                break;
            case (int)global::IndentTaskType.BiologyIndent:         // 生物
                BiologyIndentInit();
                break;
            default:
                WaitOpenHint.Instance.TextHint("任务类型错误");
                break;
        }
    }

    /// <summary>
    /// 材料订单初始化
    /// </summary>
    private void MaterialIndentInit()
    {
        // Time passed since the slot's timestamp, treated as seconds; e.g. a configured wait of
        // 600 with 150 elapsed leaves countDown at 450.
        int nowTimeStamp = Convert.ToInt32(MyTools.GetCurrentTimeStamp() - matIndent_DataBase.TimeStamp);
        countDown = Convert.ToInt32(MyDictionary.dicMyValue[MyValue.Key_15]) - nowTimeStamp;

        // Zero or below means the wait is over, so an order is fetched or generated and checked at
        // once.
        if (countDown <= 0)
        {
            GetNewMaterialIndent();
            MaterialIndentHaveTaskShow();
        }
        else
        {
            // 倒计时状态
            CountDownState();
            // The fractional countdown is truncated to whole seconds for the first display.
            IndentTaskNpcItemUI.SurplusTime.text = MyTools.CountDown_OneBlank((int)countDown);
        }
    }

    /// <summary>
    /// 获取新的的材料订单
    /// </summary>
    private void GetNewMaterialIndent()
    {
        // NpcID -1 marks the placeholder row written by GetNewIndent; only such a slot needs the
        // manager to generate an order.
        if (matIndent_DataBase.NpcID == -1)
        {
            IndentTaskManager.instance.GetNewMaterialIndent(matIndent_DataBase);
            // Re-read the slot so this component uses whatever the shared list holds after the
            // manager has filled it.
            matIndent_DataBase = IndentTask_Value.GetInstance().listIndent_MatIndent_DataBase[dbIndex - 1];
        }
        // The NPC lookup needs the slot's NpcID to be a key in dicMyNpcDate.
        myNPC = MyDictionary.dicMyNpcDate[matIndent_DataBase.NpcID];
    }

    /// <summary>
    /// 材料订单有订单状态初始化
    /// </summary>
    private void MaterialIndentHaveTaskShow()
    {
        // Starts true, so an order with an empty demand counts as finishable; e.g. demand {3: 5}
        // against a stock of 4 of material 3 flips it to false.
        isCanFinishTask = true;
        foreach (int r in matIndent_DataBase.DicMaterialDemand.Keys)
        {
            // Each demanded material ID must be a key in dicMyMaterialsDB, or the lookup throws.
            if (matIndent_DataBase.DicMaterialDemand[r] > MyData.dicMyMaterialsDB[r])
            {
                isCanFinishTask = false;
                break;
            }
        }

        if (isCanFinishTask)
        {
            // The counter is incremented every time this check passes for the item.
            MyIndentTaskMgr2018.Instance.MatInCanFinishNumber++;
            CanFinishState();
        }
        else
        {
            CanNotFinishState();
        }

        // The face is set after the state method because both state methods switch NPCFace on.
        IndentTaskNpcItemUI.NPCFace.sprite = MyPoolManager.instance.GetSprite(myNPC.npcPic);
    }

    /// <summary>
    /// 材料订单完成情况刷新
    /// </summary>
    /// <returns>材料订单是否可以完成</returns>
    public bool MatIndIsCanFinRefresh()
    {
        // While the countdown runs, the state is left untouched and false is returned.
        if (countDown <= 0)
        {
            isCanFinishTask = true;
            foreach (int r in matIndent_DataBase.DicMaterialDemand.Keys)
            {
                if (matIndent_DataBase.DicMaterialDemand[r] > MyData.dicMyMaterialsDB[r])
                {
                    isCanFinishTask = false;
                    break;
                }
            }

            if (isCanFinishTask)
            {
                MyIndentTaskMgr2018.Instance.MatInCanFinishNumber++;
                CanFinishState();
            }
            else
            {
                CanNotFinishState();
            }

            return isCanFinishTask;
        }
        return false;
    }

    /// <summary>
    /// 生物订单初始化
    /// </summary>
    private void BiologyIndentInit()
    {
        // Same timing as the material order, but the configured wait comes from MyValue.Key_75.
        int nowTimeStamp = Convert.ToInt32(MyTools.GetCurrentTimeStamp() - BioIndent_DataBase.TimeStamp);
        countDown = Convert.ToInt32(MyDictionary.dicMyValue[MyValue.Key_75]) - nowTimeStamp;

        if (countDown <= 0)
        {
            GetNewBiologyIndent();
            BiologyIndentHaveTaskShow();
        }
        else
        {
            // 倒计时状态
            CountDownState();
            IndentTaskNpcItemUI.SurplusTime.text = MyTools.CountDown_OneBlank((int)countDown);
        }
    }

    /// <summary>
    /// 获取新的的生物订单
    /// </summary>
    private void GetNewBiologyIndent()
    {
        // NpcID -1 marks a placeholder slot; only then does the manager generate a biology order,
        // after which the slot is re-read from the shared list.
        if (bioIndent_DataBase.NpcID == -1)
        {
            IndentTaskManager.instance.GetNewBiologyIndent(bioIndent_DataBase);
            bioIndent_DataBase = IndentTask_Value.GetInstance().listIndent_BioIndent_DataBase[dbIndex - 1];

        }
        myNPC = MyDictionary.dicMyNpcDate[bioIndent_DataBase.NpcID];
    }

    /// <summary>
    /// 生物订单有订单状态初始化
    /// </summary>
    /// <returns>生物订单是否可以完成</returns>
    private bool BiologyIndentHaveTaskShow()
    {
        // The warehouse list, result flag, count and ID list are all reset here, so repeated
        // checks do not accumulate.
        listMyBiologyHome = IndentTaskManager.instance.GetMyBiologyHomeBioDB();
        isCanFinishTask = false;
        satiftyDemandBioNumber = 0;
        listSatiftyBiologyID.Clear();

        // A creature counts only if it passes all four filters; a filter whose demand is -1 or
        // "-1" is skipped, and any failing filter moves on to the next creature.
        for (int a = 0; a < listMyBiologyHome.Count; a++)
        {
            // 骨骼条件
            if (bioIndent_DataBase.BoneIDDemand != -1)
            {
                if (listMyBiologyHome[a].BoneID != bioIndent_DataBase.BoneIDDemand)
                {
                    continue;
                }
            }

            // 图纸条件
            if (bioIndent_DataBase.DrawingIDDemand != -1)
            {
                // The drawing demand and each part ID of the comma-separated PartsID are divided by
                // 100 using integer division, and the creature needs a part whose result is equal.
                // For example, a demand of 1203 is met by part 1220 but not by 1120 or 2120.
                int rs = bioIndent_DataBase.DrawingIDDemand / 100;
                if (!Array.Exists(listMyBiologyHome[a].PartsID.Split(','), p => int.Parse(p) / 100 == rs))
                {
                    continue;
                }
            }

            // 六(属性)项条件
            if (!bioIndent_DataBase.AttributeDemand.Equals("-1"))
            {
                // The attribute demand is a '|'-separated list of integers, e.g. "10|0|5".
                string[] s_attDemand = bioIndent_DataBase.AttributeDemand.Split('|');
                int[] att = Array.ConvertAll<string, int>(s_attDemand, int.Parse);

                // Compared position by position with this array, so the demand holds at most as
                // many values as the array; e.g. "10|0|5" against 12, 3, 4 fails on the third
                // value.
                int[] sixAttr = MyTools.GetOneBioSixAttributeNew(listMyBiologyHome[a].PartsID);

                bool isBidding = true;
                for (int i = 0; i < att.Length; i++)
                {
                    if (sixAttr[i] < att[i])
                    {
                        isBidding = false;
                        break;
                    }
                }

                if (!isBidding)
                {
                    continue;
                }
            }

            // 图纸出处条件
            if (!bioIndent_DataBase.OriginDrawingDemand.Equals("-1"))
            {
                // The origin demand is "style*count" pairs joined by '|'; each style may appear
                // only once, since Add throws on a repeated key.
                Dictionary<string, int> dicDrawOrigin = new Dictionary<string, int>();

                string[] s_dicDrawOrigin = bioIndent_DataBase.OriginDrawingDemand.Split('|');
                for (int i = 0; i < s_dicDrawOrigin.Length; i++)
                {
                    string[] s_dic_2 = s_dicDrawOrigin[i].Split('*');
                    dicDrawOrigin.Add(s_dic_2[0], Convert.ToInt32(s_dic_2[1]));
                }

                string[] parts = listMyBiologyHome[a].PartsID.Split(',');
                int[] iPart = Array.ConvertAll<string, int>(parts, int.Parse);

                // Counts the creature's parts per style as returned by MyTools.DrawingStyle for
                // each part ID.
                Dictionary<string, int> dicParts = new Dictionary<string, int>();
                for (int i = 0; i < iPart.Length; i++)
                {
                    string style = MyTools.DrawingStyle(iPart[i]);
                    if (dicParts.ContainsKey(style))
                    {
                        dicParts[style]++;
                    }
                    else
                    {
                        dicParts.Add(style, 1);
                    }
                }

                bool isBidding = true;
                // Every required style must be present at least the required number of times;
                // styles not named in the demand are ignored. E.g. "S*2" passes with two S parts
                // and fails with one.
                foreach (string key in dicDrawOrigin.Keys)
                {
                    if (!dicParts.ContainsKey(key))
                    {
                        isBidding = false;
                        break;
                    }
                    if (dicParts[key] < dicDrawOrigin[key])
                    {
                        isBidding = false;
                        break;
                    }
                }

                if (!isBidding)
                {
                    continue;
                }
            }

            listSatiftyBiologyID.Add(listMyBiologyHome[a].BiologyID);       
            satiftyDemandBioNumber++;
        }

        // The order is finishable when enough creatures matched, e.g. 3 matching creatures against
        // a demand of 2 gives true.
        if (satiftyDemandBioNumber < bioIndent_DataBase.BiologyNumDemand)
        {
            isCanFinishTask = false;
        }
        else
        {
            isCanFinishTask = true;
        }

        if (isCanFinishTask)
        {
            // Counted on the manager the same way as material orders, once per passing check.
            MyIndentTaskMgr2018.Instance.BioInCanFinishNumber++;
            CanFinishState();
        }
        else
        {
            CanNotFinishState();
        }

        IndentTaskNpcItemUI.NPCFace.sprite = MyPoolManager.instance.GetSprite(myNPC.npcPic);
        return isCanFinishTask;
    }

    /// <summary>
    /// 生物订单完成情况刷新
    /// </summary>
    /// <returns>生物订单是否可以完成</returns>
    public bool BioIndIsCanFinRefresh()
    {
        // During the countdown, false is returned without running the check.
        if (countDown <= 0)
        {
            return BiologyIndentHaveTaskShow();
        }
        return false;
    }

    /// <summary>
    /// 更新  _OnUpdate
    /// </summary>
    void _OnUpdate()
    {
        // Once countDown reaches zero the outer test stops further ticking, so CountDownFinish
        // runs once per countdown.
        if (countDown > 0)
        {
            countDown -= Time.deltaTime;
            countDownRefresh += Time.deltaTime;
            if (countDown > 0)
            {
                // Throttles the text and manager updates to roughly every half second instead of
                // every frame.
                if (countDownRefresh > 0.5f)
                {
                    // Adding 1 rounds the display up, e.g. 4.3 seconds left shows 5, so the
                    // display never reads 0 while time remains.
                    IndentTaskNpcItemUI.SurplusTime.text = MyTools.CountDown_OneBlank((int)countDown + 1);

                    MyIndentTaskMgr2018.Instance.CountDownShow(countDown, countDownRefresh, identificationNumber);
                    countDownRefresh = 0f;
                }
            }
            else
            {
                // The tick that crosses zero hands over to order generation.
                CountDownFinish();
            }
        }
    }

    /// <summary>
    /// 倒计时状态
    /// </summary>
    private void CountDownState()
    {
        // Every child of NpcItem is hidden first, so only the pieces of this state remain visible.
        for (int t = 0; t < IndentTaskNpcItemUI.NpcItem.childCount; t++)
        {
            IndentTaskNpcItemUI.NpcItem.GetChild(t).gameObject.SetActive(false);
        }

        IndentTaskNpcItemUI.UnselectedNone.gameObject.SetActive(true);
        IndentTaskNpcItemUI.SurplusTimeTrans.gameObject.SetActive(true);
    }

    /// <summary>
    /// 倒计时状态背景变化
    /// </summary>
    /// <param name="isSelected">是否选中</param>
    public void CountDownStateBg(bool isSelected)
    {
        // Swaps between the selected and unselected countdown backgrounds.
        IndentTaskNpcItemUI.UnselectedNone.gameObject.SetActive(!isSelected);
        IndentTaskNpcItemUI.SelectedNone.gameObject.SetActive(isSelected);
    }

    /// <summary>
    /// 当前订单无法完成状态
    /// </summary>
    private void CanNotFinishState()
    {
        // Hides all children, then shows the unselected background and the NPC face without the
        // check mark.
        for (int t = 0; t < IndentTaskNpcItemUI.NpcItem.childCount; t++)
        {
            IndentTaskNpcItemUI.NpcItem.GetChild(t).gameObject.SetActive(false);
        }

        IndentTaskNpcItemUI.UnselectedHave.gameObject.SetActive(true);
        IndentTaskNpcItemUI.NPCFace.gameObject.SetActive(true);
    }

    /// <summary>
    /// 当前订单可以完成状态
    /// </summary>
    private void CanFinishState()
    {
        // Same as the can-not-finish state, plus the check-mark image.
        for (int t = 0; t < IndentTaskNpcItemUI.NpcItem.childCount; t++)
        {
            IndentTaskNpcItemUI.NpcItem.GetChild(t).gameObject.SetActive(false);
        }

        IndentTaskNpcItemUI.UnselectedHave.gameObject.SetActive(true);
        IndentTaskNpcItemUI.YesImageTrans.gameObject.SetActive(true);
        IndentTaskNpcItemUI.NPCFace.gameObject.SetActive(true);
    }

    /// <summary>
    /// 有订单状态背景变化
    /// </summary>
    /// <param name="isSelected">是否选中</param>
    public void HaveTaskStateBg(bool isSelected)
    {
        // Swaps between the selected and unselected backgrounds of the has-order state.
        IndentTaskNpcItemUI.UnselectedHave.gameObject.SetActive(!isSelected);
        IndentTaskNpcItemUI.SelectedHave.gameObject.SetActive(isSelected);
    }

    /// <summary>
    /// 获取一个新的订单
    /// </summary>
    public void GetNewIndent()
    {
        // Any running rotation is stopped before the slot is reset.
        StopAnimation();

        if (indentTaskType == (int)global::IndentTaskType.MaterialIndent)        // 材料
        {
            // 如果正在显示可以完成、数量计数--
            if (isCanFinishTask)
            {
                // The decrement is guarded at zero, so the counter does not go negative.
                if (MyIndentTaskMgr2018.Instance.MatInCanFinishNumber > 0)
                {
                    MyIndentTaskMgr2018.Instance.MatInCanFinishNumber--;
                }
            }

            // 数据库
            Indent_MatIndent_DataBase newMatIndent_DataBase = new Indent_MatIndent_DataBase();
            // The placeholder row has NpcID -1 so that the next generation step creates a fresh
            // order, and a current timestamp so that the full wait restarts.
            newMatIndent_DataBase.Id = dbIndex;
            newMatIndent_DataBase.NpcID = -1;
            newMatIndent_DataBase.StrMaterialDemand = "-1";
            newMatIndent_DataBase.ExpNum = 0;
            newMatIndent_DataBase.GoldNum = 0;
            newMatIndent_DataBase.DiamondNum = 0;
            newMatIndent_DataBase.TimeStamp = MyTools.GetCurrentTimeStamp();
            // The row is written to the database and the shared list is reloaded from it before
            // the slot is re-read.
            SqliteMethodImplementation.GetInstance().UpdateMyIndent_MatIndentTaskID(newMatIndent_DataBase);
            IndentTaskManager.instance.GetMatIndent_DataBase();

            matIndent_DataBase = IndentTask_Value.GetInstance().listIndent_MatIndent_DataBase[dbIndex - 1];
            // Init now finds the full wait remaining and puts the item into countdown state.
            Init();

            MyIndentTaskMgr2018.Instance.MaterialIndentShow(this);
        }
        else if (indentTaskType == (int)global::IndentTaskType.BiologyIndent)   // 生物
        {
            // 如果正在显示可以完成、数量计数--
            if (isCanFinishTask)
            {
                if (MyIndentTaskMgr2018.Instance.BioInCanFinishNumber > 0)
                {
                    MyIndentTaskMgr2018.Instance.BioInCanFinishNumber--;
                }
            }

            // 数据库
            Indent_BioIndent_DataBase newBioIndent_DataBase = new Indent_BioIndent_DataBase();
            newBioIndent_DataBase.Id = dbIndex;
            newBioIndent_DataBase.NpcID = -1;
            newBioIndent_DataBase.BiologyNumDemand = -1;
            newBioIndent_DataBase.BoneIDDemand = -1;
            newBioIndent_DataBase.DrawingIDDemand = -1;
            newBioIndent_DataBase.AttributeDemand = "-1";
            newBioIndent_DataBase.OriginDrawingDemand = "-1";
            newBioIndent_DataBase.ExpNum = 0;
            newBioIndent_DataBase.GoldCoefficient = 0;
            newBioIndent_DataBase.DiamondNum = 0;
            newBioIndent_DataBase.TimeStamp = MyTools.GetCurrentTimeStamp();
            SqliteMethodImplementation.GetInstance().UpdateMyIndent_BioIndentTask(newBioIndent_DataBase);
            IndentTaskManager.instance.GetBioIndent_DataBase();

            bioIndent_DataBase = IndentTask_Value.GetInstance().listIndent_BioIndent_DataBase[dbIndex - 1];
            Init();

            MyIndentTaskMgr2018.Instance.BiologyIndentShow(this);
        }
        else     // 价格、收购
        {
            WaitOpenHint.Instance.TextHint("任务类型错误");
        }

        // Shows the selected countdown background for this item.
        CountDownStateBg(true);
    }

    /// <summary>
    /// 倒计时结束
    /// </summary>
    private void CountDownFinish()
    {
        // Each branch's check overwrites this flag, so the preset only stands for the default
        // branch.
        isCanFinishTask = true;

        switch (indentTaskType)
        {
            case (int)global::IndentTaskType.MaterialIndent:
                GetNewMaterialIndent();
                MaterialIndentHaveTaskShow();
                break;
            case (int)global::IndentTaskType.BiologyIndent:
                GetNewBiologyIndent();
                BiologyIndentHaveTaskShow();
                break;
            default:
                WaitOpenHint.Instance.TextHint("任务类型错误");
                break;
        }

        // The manager is told that this item finished counting; the listener is run with true,
        // which reloads both lists from the database before re-evaluating the scene hint.
        MyIndentTaskMgr2018.Instance.CountDownFinish(identificationNumber, this);
        MyIndentTaskListen2018.Instance.OnceIndentTaskListen(true);
    }

    /// <summary>
    /// 立即完成此订单
    /// </summary>
    public void Immediately()
    {
        // Zeroing the countdown stops _OnUpdate from ticking, and the order is produced right
        // away.
        countDown = 0;
        CountDownFinish();
    }

    /// <summary>
    /// 提交订单
    /// </summary>
    /// <param name="goldNum">铜钱</param>
    /// <param name="diamondNum">钻石</param>
    /// <param name="expNum">经验</param>
    public void CommitIndent(int goldNum = 0, int diamondNum = 0, int expNum = 0)
    {
        if (indentTaskType == (int)global::IndentTaskType.MaterialIndent)
        {
            // A material order is refused with a hint while the last check found insufficient
            // stock.
            if (!isCanFinishTask)
            {
                WaitOpenHint.Instance.TextHint("商品不足");
                return;
            }

            //材料类型完成的任务
            List<MyMaterialsDB> listMyMaterialsDB = new List<MyMaterialsDB>();
            foreach (int n in matIndent_DataBase.DicMaterialDemand.Keys)
            {
                MyMaterialsDB myMaterialsDB = new MyMaterialsDB();
                myMaterialsDB.materialID = n;
                // New stock is current stock minus demand, e.g. 10 held and 4 demanded writes 6.
                myMaterialsDB.number = MyData.dicMyMaterialsDB[n] - matIndent_DataBase.DicMaterialDemand[n];
                listMyMaterialsDB.Add(myMaterialsDB);
            }
            SqliteMethodImplementation.GetInstance().UpdateMyMaterialNum(listMyMaterialsDB);

            // Material rewards come from the slot record, and the method's arguments are ignored
            // on this path.
            MyIndentTaskMgr2018.Instance.GoldAndExpAnim(matIndent_DataBase.GoldNum, matIndent_DataBase.DiamondNum, matIndent_DataBase.ExpNum);

            MyTools.SaveDataBase_Achievement(AchievementType.FinishIndentTask.ToString(), 1, 1, 0);
            MyTools.SaveDataBase_TargetTask(Task_EventType.IndentMaterial, 1, -1);
            MyTools.SaveDataBase_SystemTask(Task_EventType.IndentMaterial, 1, -1);
        }
        else
        {
            // Biology rewards are the values supplied by the caller.
            MyIndentTaskMgr2018.Instance.GoldAndExpAnim(goldNum, diamondNum, expNum);

            MyTools.SaveDataBase_Achievement(AchievementType.FinishIndentTask.ToString(), 1, 2, 0);
            MyTools.SaveDataBase_SLTask(Task_EventType.IndentBiology, bioIndent_DataBase.NpcID, 1);
            MyTools.SaveDataBase_SystemTask(13, 1, -1);
        }

        // The turned-in order is replaced by a counting placeholder, and the can-finish counter is
        // adjusted in GetNewIndent.
        GetNewIndent();
        MyIndentTaskMgr2018.Instance.MatIndIsCanFinRefCont(indentTaskType);
    }

    /// <summary>
    /// 停止动画
    /// </summary>
    public void StopAnimation()
    {
        // Needs an Animation component on this object; after stopping, the rotation is reset so
        // the item is not left tilted.
        if (this.gameObject.GetComponent<Animation>().IsPlaying("IndentRoateion"))
        {
            this.gameObject.GetComponent<Animation>().Stop("IndentRoateion");
            this.transform.eulerAngles = Vector3.zero;
        }
    }
}
