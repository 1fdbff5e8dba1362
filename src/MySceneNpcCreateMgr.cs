/*
 * Spawns and tracks the wandering customer NPCs of the scene. Awake reads timing, probability and
 * cap values from MyData, sets up the fixed characters under the NpcPoint transform, builds the
 * pool of spawnable IDs and hooks _OnUpdate into UpdateMgr. Start then adds an opening burst of
 * NPCs unless beginner event 65 is active. Each spawn draws an ID from listSurplusNpcID and moves
 * it to listSceneNpcID, and ReduceSceneNpcNumber moves it back, so the two lists and
 * sceneNpcNumber change together. RefreshSceneNpcList and SL_TaskAddNpcCallBack let task code hold
 * an ID back from spawning and remove a matching NPC already in the scene.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;
using System.Collections.Generic;
using System.Text;

/// <summary>
/// 场景NPC生成管理类
/// </summary>
public class MySceneNpcCreateMgr : MonoBehaviour
{
    /// <summary>
    /// Set in Awake, so the most recently awakened manager is the one other code reaches.
    /// </summary>
    public static MySceneNpcCreateMgr Instance;
    /// <summary>
    /// Seconds between spawn attempts. The long delay follows a successful draw; the short one
    /// follows a failed draw when isUseShort_Time is true. Both are overwritten from MyData in
    /// Awake.
    /// </summary>
    public float createNpcLong_Time = 5, createNpcShort_Time = 2;
    public bool isUseShort_Time = true;
    [Range(0f, 1f)]
    public float createNpcProbability = 0.6f;
    [Range(0, 100)]
    public int senceNpcMaxcount = 15;

    // NPC出生地点
    private Transform sceneNpcPoint;
    private StringBuilder strB;

    private int allNpcNumber;
    /// <summary>
    /// Raised by AddSceneNpcNumber and lowered by ReduceSceneNpcNumber. _OnUpdate only works toward
    /// a spawn while this is below senceNpcMaxcount.
    /// </summary>
    public int sceneNpcNumber;
    private float createNpcTimer;
    private int createNpcRandom;
    /// <summary>
    /// Delay the current attempt waits for. It starts at the long delay and is reset after every
    /// attempt.
    /// </summary>
    private float createNpcOnecTime;

    private UpdateMgr updateMgr;
    private float resTimer;
    private int lastPlayerLevel;

    private float broAndSisTimer;
    /// <summary>
    /// IDs whose NPCs are in the scene. An ID is in at most one of this list and the pool below
    /// while AddSceneNpcNumber and ReduceSceneNpcNumber are used in pairs.
    /// </summary>
    private List<int> listSceneNpcID = new List<int>();
    /// <summary>
    /// IDs that RandomNpcID may still draw.
    /// </summary>
    private List<int> listSurplusNpcID = new List<int>();
    /// <summary>
    /// IDs taken out of the pool by RefreshSceneNpcList until it is called again with false.
    /// </summary>
    private List<int> listTaskRemoveNpcID = new List<int>();

    /// <summary>
    /// IDs in this array are never added to listSurplusNpcID by either pool-building path.
    /// </summary>
    private int[] doNotCreateNpc = { 1, 2, 3, 4, 5, 100002, 100006, 100028, 100029, 100036, 100037, 100066, 100067, 100068 };
    private List<int> listDoNotCreateNpc;
    /// <summary>
    /// Only read in Start, where it decides whether the opening burst runs.
    /// </summary>
    public bool isCanCreateNpc = true;
    /// <summary>
    /// When true, _OnUpdate returns before the spawn timer, but the play-time and level checks
    /// above it still run.
    /// </summary>
    public bool isStopCreateNpc;

    /// <summary>
    /// Set by JudgeLimitPoint: 2 when no A* path exists between the two store nodes, otherwise 1.
    /// </summary>
    public int createPointLimitPoint = 1;
    void Awake()
    {
        Instance = this;
        // Worked: with a base long time of 5 s, level 10 and a Key_33 value of 50, the long delay
        // becomes 5 - 10 * 50 / 1000 = 4.5 s. The product is integer; only the division is in
        // float.
        lastPlayerLevel = MyData.player.Grade;
        //生成的Npc的最长时间 -= 玩家等级 * 生成减少时间（配置） / 1000
        createNpcLong_Time = MyData.myValue.CreateNpcLong_Time - lastPlayerLevel * System.Convert.ToInt32(MyDictionary.dicMyValue[MyValue.Key_33]) / 1000f;
        createNpcShort_Time = MyData.myValue.CreateNpcShort_Time;
        createNpcProbability = MyData.myValue.CreateNpcProbability;
        senceNpcMaxcount = MyData.myValue.SceneNpcMaxNumber;
        // This is the parent passed to the pool for each NPC created here, and
        // SL_TaskAddNpcCallBack finds NPCs among its children by name.
        sceneNpcPoint = GameObject.FindWithTag("NpcPoint").transform;
        sceneNpcPoint.gameObject.AddComponent<MySceneNpcMapEditCont>();

        // The first timed spawn attempt waits the full long delay.
        createNpcOnecTime = createNpcLong_Time;
        allNpcNumber = MyDictionary.dicMyNpcDate.Count;

        // 剩余的Npc
        listSurplusNpcID.Clear();

        // The fixed characters are created before the random pool is filled, and none of them
        // takes an ID from listSurplusNpcID.
        AddSisterInit();
        AddBrotherInit();
        AddRobotInit();
        AddDaNiInit();
        AddGameInit();
        strB = new StringBuilder();
        // The grid is built before JudgeLimitPoint runs its path query below.
        AStarMgr.Instance.CreateGrid();
        // This must run before the pool is filled, because both branches below read
        // listDoNotCreateNpc.
        AddDoNotCreateNpc();

        // With the switch on, the pool comes from the IDs stored as activated in SQLite. Otherwise
        // it is every key of the NPC table except the excluded IDs.
        if (GameSwitch.instance != null && GameSwitch.instance.isOpenNewNpcList)
        {
            GetSurplusNpcList();
        }
        else
        {
            foreach (int id in MyDictionary.dicMyNpcDate.Keys)
            {
                if (!listDoNotCreateNpc.Contains(id))
                {
                    listSurplusNpcID.Add(id);
                }
            }
        }
        JudgeLimitPoint();
        updateMgr = GameObject.FindWithTag("GameController").GetComponent<UpdateMgr>();
        // Unsubscribed in OnDestroy so UpdateMgr stops calling into a destroyed component.
        updateMgr.OnUpdate += _OnUpdate;
    }

    void OnDestroy()
    {
        updateMgr.OnUpdate -= _OnUpdate;
    }

    void Start()
    {
        // During beginner event 65 no opening NPCs are spawned. _OnUpdate makes the same check
        // before each timed spawn.
        if (BeginnerGuidanceManager2018.instance != null && BeginnerGuidanceManager2018.instance.IsEventBeginner(65))
        {
            isCanCreateNpc = false;
        }
        else
        {
            isCanCreateNpc = true;
        }
        if (isCanCreateNpc)
        {
            StartGameAddNpc();
        }

    }

    /// <summary>
    /// 添加不生成的Npc列表
    /// </summary>
    private void AddDoNotCreateNpc()
    {
        listDoNotCreateNpc = new List<int>();
        for (int i = 0; i < doNotCreateNpc.Length; i++)
        {
            listDoNotCreateNpc.Add(doNotCreateNpc[i]);
        }
    }

    public void StartGameAddNpc()
    {
        //随机出生Npc
        StartCoroutine(IeStartGameAddNpc());
    }

    /// <summary>
    /// Waits 0.1 s, then spawns 6, 7 or 8 NPCs 0.1 s apart, each marked as a game-start NPC. The
    /// integer Random.Range excludes its upper bound of 9.
    /// </summary>
    private IEnumerator IeStartGameAddNpc()
    {
        yield return new WaitForSeconds(0.1f);
        int random = Random.Range(6, 9);
        for (int i = 0; i < random; i++)
        {
            CreateNpc(true);
            yield return new WaitForSeconds(0.1f);
        }
    }

    private void JudgeLimitPoint()
    {

        int startNodeX = 0;
        int startNodeY = MyData.entyr_SuperMarket;
        int endNodeX = 0;
        int endNodeY = MyData.exit_SuperMarket;
        // Only whether the result is null is used; the path itself is discarded.
        Stack<string> list = MyAStar.AStarCount(startNodeX, startNodeY, endNodeX, endNodeY);
        if (list == null)
        {
            createPointLimitPoint = 2;
        }
        else
        {
            createPointLimitPoint = 1;
        }
    }

    private float showModule = 0;
    public void _OnUpdate()
    {
        // Every 300 s of updates, 300 is added to the Time_DailyPlay value stored in SQLite and
        // the timer restarts. Any overshoot past 300 s is dropped.
        showModule += Time.deltaTime;
        if (showModule > 300)//5min
        {
            int count = SqliteMethodImplementation.GetInstance().GetMyGaEventType_One(GaEventType.Time_DailyPlay);
            count = count + 300;
            SqliteMethodImplementation.GetInstance().UpdateMyGaEventType_One(GaEventType.Time_DailyPlay, count);
            showModule = 0;
        }

        //初始化等级变化带来的最长生成Npc时间
        resTimer += Time.deltaTime;
        // The player level is checked every 30 s. createNpcLong_Time is recomputed only when the
        // level changed, and the new value applies from the next successful draw.
        if (resTimer > 30)
        {
            if (lastPlayerLevel != MyData.player.Grade)
            {
                // Uses the same formula and worked example as in Awake.
                lastPlayerLevel = MyData.player.Grade;
                //生成的Npc的最长时间 -= 玩家等级 * 生成减少时间（配置） / 1000
                createNpcLong_Time = MyData.myValue.CreateNpcLong_Time - lastPlayerLevel * System.Convert.ToInt32(MyDictionary.dicMyValue[MyValue.Key_33]) / 1000f;
            }
            resTimer = 0;
        }

        if (isStopCreateNpc)
        {
            return;
        }
        //限制生成的Npc数量
        if (sceneNpcNumber < senceNpcMaxcount)
        {
            // The timer only advances while below the cap, so time spent at the cap does not count
            // toward the next spawn.
            createNpcTimer += Time.deltaTime;
            if (createNpcTimer >= createNpcOnecTime)
            {
                // Worked: with probability 0.6 the threshold is 600, so draws 0 to 599 succeed,
                // which is 600 of the 1000 possible values. A success sets the next delay to the
                // long time even when event 65 blocks the spawn. A failure retries after the short
                // delay, or after the long one if isUseShort_Time is false.
                createNpcRandom = Random.Range(0, 1000);
                if (createNpcRandom < createNpcProbability * 1000)
                {
                    createNpcOnecTime = createNpcLong_Time;
                    if (BeginnerGuidanceManager2018.instance != null && BeginnerGuidanceManager2018.instance.IsEventBeginner(65))
                    {
                    }
                    else
                    {
                        CreateNpc();
                    }
                }
                else if (isUseShort_Time)
                {
                    createNpcOnecTime = createNpcShort_Time;
                }
                else
                {
                    createNpcOnecTime = createNpcLong_Time;
                }
                createNpcTimer = 0;
            }
        }
    }

    private void CreateNpc(bool isStartGame = false)
    {
        strB.Length = 0;
        int newNpcID = RandomNpcID();
        // IDs 100030 and 100031 are never in the scene together. Drawing one while the other is
        // present skips this attempt with no retry.
        if (newNpcID == 100030 && listSceneNpcID.Contains(100031))
        {
            newNpcID = -1;
        }
        if (newNpcID == 100031 && listSceneNpcID.Contains(100030))
        {
            newNpcID = -1;
        }
        if (newNpcID == -1)
        {
            return;
        }
        MyNpc npc = MyDictionary.dicMyNpcDate[newNpcID];
        int npcPathType = npc.npcPathType;
        try
        {
            // A pooled NPC prefab is parented under the spawn point, and a top hint is parented to
            // it. The top hint carries the localized name, the talk bubble and an enabled
            // collider.
            Transform npcPrefab = MyPoolManager.instance.GetOnePrefab(npc.npcPrefabID, sceneNpcPoint);
            Transform npcTopHintPrefab = MyPoolManager.instance.GetOnePrefab("NpcTopHint", npcPrefab);
            npcPrefab.GetChild(0).GetComponent<MeshRenderer>().sortingOrder = 0;
            npcTopHintPrefab.GetChild(0).GetComponent<BoxCollider2D>().enabled = true;
            npcTopHintPrefab.localScale = Vector3.one;
            Transform npcNameText = npcTopHintPrefab.Find("NpcName");
            Canvas c = npcTopHintPrefab.GetComponent<Canvas>();
            c.overrideSorting = true;
            c.sortingOrder = 0;
            npcNameText.GetComponent<UnityEngine.UI.Text>().text = MyDictionary.dicLanguageTable[npc.npcName][MyData.LanguageID];
            npcNameText.gameObject.SetActive(true);
            npcTopHintPrefab.Find("talk_talk").gameObject.SetActive(true);
            npcTopHintPrefab.name = "NpcTopHint";
            npcPrefab.localScale = new Vector3(0.74f, 0.74f, 0.74f);
            if (npcPrefab.GetComponent<AudioSource>() == null)
            {
                npcPrefab.gameObject.AddComponent<AudioSource>();
            }
            // Both the root and its first child are named with the ID. MySceneNpcMgr parses the
            // child's name back into the ID, and SL_TaskAddNpcCallBack finds the root by this
            // name.
            npcPrefab.name = newNpcID.ToString();
            npcPrefab.GetChild(0).name = newNpcID.ToString();
            npcPrefab.position = new Vector3(-30, -30, 0);
            // MySceneNpcMgr chooses and adds the movement behaviour in its Start. IsStartGame is
            // set right after AddComponent, which is before that Start runs.
            MySceneNpcMgr mySceneNpcMgr = npcPrefab.gameObject.AddComponent<MySceneNpcMgr>();
            if (isStartGame)
            {
                mySceneNpcMgr.IsStartGame = true;
            }
            // Counted only after every setup step succeeds. If any step throws, the catch discards
            // the exception and neither the count nor the lists change.
            AddSceneNpcNumber(newNpcID);
        }
        catch (System.Exception)
        {
        }
    }

    /// <summary>
    /// 获取剩余Npc列表
    /// </summary>
    public void GetSurplusNpcList()
    {
        // Rebuilds the pool from the activated IDs, leaving out excluded ones and ones already in
        // the scene, so calling it mid-game does not re-add live NPCs.
        var mySql = SqliteMethodImplementation.GetInstance();
        listSurplusNpcID.Clear();
        List<int> listActivationNpc = mySql.GetMyNpcActivationID();
        for (int i = 0; i < listActivationNpc.Count; i++)
        {
            if (!listDoNotCreateNpc.Contains(listActivationNpc[i]) && !listSceneNpcID.Contains(listActivationNpc[i]))
            {
                listSurplusNpcID.Add(listActivationNpc[i]);
            }
        }
    }

    /// <summary>
    /// 增加当前场景Npc数量
    /// </summary>
    private void AddSceneNpcNumber(int npcID)
    {
        sceneNpcNumber++;
        // Only IDs below 1000 or above 10000 are tracked in the lists. For example, 500 or 100031
        // moves between them, while 5000 changes only the count and stays drawable.
        if (npcID < 1000 || npcID > 10000)
        {
            listSceneNpcID.Add(npcID);
            listSurplusNpcID.Remove(npcID);
        }
    }

    /// <summary>
    /// 减少当前场景Npc数量
    /// </summary>
    public void ReduceSceneNpcNumber(int npcID)
    {
        sceneNpcNumber--;
        // Mirrors AddSceneNpcNumber: the ID leaves the scene list and goes back into the pool for
        // later draws.
        if (npcID < 1000 || npcID > 10000)
        {
            listSceneNpcID.Remove(npcID);
            listSurplusNpcID.Add(npcID);
        }
    }

    /// <summary>
    /// 随机获得Npc的ID
    /// </summary>
    private int RandomNpcID()
    {

        // Makes a uniform pick over the pool and returns -1 when the pool is empty, which
        // CreateNpc treats as no spawn. The ID stays in the pool until AddSceneNpcNumber removes
        // it.
        if (listSurplusNpcID != null && listSurplusNpcID.Count > 0)
        {
            int index = UnityEngine.Random.Range(0, listSurplusNpcID.Count);
            return listSurplusNpcID[index];
        }
        return -1;
    }

    /// <summary>
    /// 添加妹妹初始化组件
    /// </summary>
    private void AddSisterInit()
    {
        // Each fixed character is taken from the pool under the spawn point and gets a top hint
        // with its localized name. It also gets the same 0.74 scale as random NPCs and its own
        // behaviour component.
        Transform sisterPrefab = MyPoolManager.instance.GetOnePrefab("Sister2018", sceneNpcPoint);
        Transform AddSisterTopHintPrefab = MyPoolManager.instance.GetOnePrefab("NpcTopHint", sisterPrefab);
        AddSisterTopHintPrefab.localScale = Vector3.one;
        Transform addSisterNameText = AddSisterTopHintPrefab.Find("NpcName");
        Canvas c = AddSisterTopHintPrefab.GetComponent<Canvas>();
        c.overrideSorting = true;
        c.sortingOrder = 0;
        addSisterNameText.GetComponent<UnityEngine.UI.Text>().text = MyDictionary.dicLanguageTable["SisterName"][MyData.LanguageID];
        addSisterNameText.gameObject.SetActive(true);
        AddSisterTopHintPrefab.Find("talk_talk").gameObject.SetActive(true);
        AddSisterTopHintPrefab.name = "NpcTopHint";
        sisterPrefab.localScale = new Vector3(0.74f, 0.74f, 0.74f);
        if (sisterPrefab.GetComponent<AudioSource>() == null)
        {
            sisterPrefab.gameObject.AddComponent<AudioSource>();
        }
        sisterPrefab.gameObject.AddComponent<MySceneSister>();
    }

    /// <summary>
    /// 添加哥哥初始化组件
    /// </summary>
    private void AddBrotherInit()
    {
        Transform broPrefab = MyPoolManager.instance.GetOnePrefab("Brother2018", sceneNpcPoint);
        Transform AddBrotherTopHintPrefab = MyPoolManager.instance.GetOnePrefab("NpcTopHint", broPrefab);
        AddBrotherTopHintPrefab.localScale = Vector3.one;
        Transform addBrotherNameText = AddBrotherTopHintPrefab.Find("NpcName");
        Canvas c = AddBrotherTopHintPrefab.GetComponent<Canvas>();
        c.overrideSorting = true;
        c.sortingOrder = 0;
        addBrotherNameText.GetComponent<UnityEngine.UI.Text>().text = MyDictionary.dicLanguageTable["BrotherName"][MyData.LanguageID];
        addBrotherNameText.gameObject.SetActive(true);
        AddBrotherTopHintPrefab.Find("talk_talk").gameObject.SetActive(true);
        AddBrotherTopHintPrefab.name = "NpcTopHint";
        broPrefab.localScale = new Vector3(0.74f, 0.74f, 0.74f);
        if (broPrefab.GetComponent<AudioSource>() == null)
        {
            broPrefab.gameObject.AddComponent<AudioSource>();
        }
        broPrefab.gameObject.AddComponent<MySceneBrother>();
    }

    /// <summary>
    /// 添加机器人初始化组件
    /// </summary>
    private void AddRobotInit()
    {
        Transform robotPrefab = MyPoolManager.instance.GetOnePrefab("Robot2018", sceneNpcPoint);
        Transform AddRobotTopHintPrefab = MyPoolManager.instance.GetOnePrefab("NpcTopHint", robotPrefab);
        AddRobotTopHintPrefab.localScale = Vector3.one;
        Transform addRobotNameText = AddRobotTopHintPrefab.Find("NpcName");
        Canvas c = AddRobotTopHintPrefab.GetComponent<Canvas>();
        c.overrideSorting = true;
        c.sortingOrder = 0;
        addRobotNameText.GetComponent<UnityEngine.UI.Text>().text = MyDictionary.dicLanguageTable["RobotName"][MyData.LanguageID];
        addRobotNameText.gameObject.SetActive(true);
        AddRobotTopHintPrefab.Find("talk_talk").gameObject.SetActive(true);
        AddRobotTopHintPrefab.name = "NpcTopHint";
        robotPrefab.localScale = new Vector3(0.74f, 0.74f, 0.74f);
        // Unlike the sister and brother, the robot gets no AudioSource added here.
        robotPrefab.gameObject.AddComponent<MySceneX>();
    }

    /// <summary>
    /// 添加大妮初始化组件
    /// </summary>
    private void AddDaNiInit()
    {
        Transform daNiPrefab = MyPoolManager.instance.GetOnePrefab("SceneDani2018", sceneNpcPoint);
        // DaNi gets no top hint and is placed at a fixed world position instead of being left to a
        // movement component.
        daNiPrefab.position = new Vector3(20.6f, -2.2f, -0.22f);
        daNiPrefab.localScale = new Vector3(0.74f, 0.74f, 0.74f);
        daNiPrefab.gameObject.AddComponent<MySceneDani>();
    }

    /// <summary>
    /// 添加游戏初始化组件
    /// </summary>
    private void AddGameInit()
    {
        // Found under the SceneBuild object, not taken from the pool.
        Transform GamePrefab = GameObject.FindWithTag("SceneBuild").transform.Find("Npc_Game");
        GamePrefab.gameObject.AddComponent<MySceneGame>();
    }

    /// <summary>
    /// 刷新场景Npc列表
    /// </summary>
    public void RefreshSceneNpcList(int npcID, bool isCreateSL_TaskNpc)
    {
        // True removes the ID from the pool and parks it in listTaskRemoveNpcID. False releases a
        // parked ID back to the pool unless it is in the scene or already pooled. Releasing an ID
        // that was never parked does nothing.
        if (isCreateSL_TaskNpc)
        {
            if (listSurplusNpcID.Count > 0 && listSurplusNpcID.Contains(npcID))
            {
                listSurplusNpcID.Remove(npcID);
                listTaskRemoveNpcID.Add(npcID);
            }
        }
        else
        {
            if (listTaskRemoveNpcID.Count > 0 && listTaskRemoveNpcID.Contains(npcID))
            {
                listTaskRemoveNpcID.Remove(npcID);
                if (!listSceneNpcID.Contains(npcID) && !listSurplusNpcID.Contains(npcID))
                {
                    listSurplusNpcID.Add(npcID);
                }
            }
        }
    }

    /// <summary>
    /// 在生成池中清除现有Npc的调用的接口
    /// </summary>
    public void SL_TaskAddNpcCallBack(int NpcID)
    {
        // Returns unless the ID is tracked as in the scene. IDs from 1000 to 10000 are never
        // tracked, so they always return here.
        if (listSceneNpcID.Count == 0 || !listSceneNpcID.Contains(NpcID))
        {
            return;
        }
        Transform npcTransform = sceneNpcPoint.Find(NpcID.ToString());
        if (npcTransform != null)
        {
            // Only the first of the three behaviours found gets _Destroy(false); an NPC with none
            // of them is left in place.
            if (npcTransform.GetComponent<MySceneNpcBuyBiology>())
            {
                MySceneNpcBuyBiology mySceneNpcBuyBiology = npcTransform.GetComponent<MySceneNpcBuyBiology>();
                mySceneNpcBuyBiology._Destroy(false);
            }
            else if (npcTransform.GetComponent<MySceneNpcBuyMaterial>())
            {
                MySceneNpcBuyMaterial mySceneNpcBuyMaterial = npcTransform.GetComponent<MySceneNpcBuyMaterial>();
                mySceneNpcBuyMaterial._Destroy(false);
            }
            else if (npcTransform.GetComponent<MySceneNpcTakeAWalk>())
            {
                MySceneNpcTakeAWalk mySceneNpcTakeAWalk = npcTransform.GetComponent<MySceneNpcTakeAWalk>();
                mySceneNpcTakeAWalk._Destroy(false);
            }
        }
        else
        {
            Debug.LogError(string.Format("MySceneNpcCreateMgr.SL_TaskAddNpcCallBack() Error(生成的NpcID集合中存在该ID但场景中未找到) NpcID = '{0}'", NpcID));
        }
    }
}
