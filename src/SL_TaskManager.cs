/*
 * Runs the story-line task flow for a Unity scene. It loads the current task's saved progress
 * through SqliteMethodImplementation into the shared SL_TaskValue singleton, places the NPCs,
 * extra objects and pickups that task needs, and moves the task forward when a dialogue or a
 * delivery ends. Awake resets the shared collections and reads the database, then a coroutine
 * waits for the tagged scene roots before SL_TaskInit places anything. Player actions come in
 * through SL_TaskNpcTrigger, TalkEnd, DeliverEnd and UpdateSL_TaskTargetDB. Most paths that change
 * the schedule or task ID end in RefreshSL_Task, which clears every spawned object, rereads the
 * database and rebuilds the scene.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Apart from scene references and one hint flag, this class keeps no task state; every method
/// reads and writes SL_TaskValue.GetInstance(), so values written by one call are seen by the next.
/// </summary>
public class SL_TaskManager : MonoBehaviour
{
    #region 变量
    /// <summary>
    /// Assigned in Awake, so code that runs before this object's Awake sees null here.
    /// </summary>
    public static SL_TaskManager Instance;//其它地方需要访问的单例对象

    public bool isFinish;//判断这里是不是被点击

    /// <summary>
    /// Gates MainInterfaceNewSL_TaskHint; it stays false until SL_TaskHintInit runs, so hint
    /// updates from spawns before that are ignored.
    /// </summary>
    bool isOpenMainInterface = false;

    [Tooltip("初始位置：Npc")]
    public Transform NpcPoint;
    [Tooltip("剧情任务初始位置：Npc")]
    public Transform SL_NpcPoint;
    [Tooltip("场景地面物体")]
    public Transform SceneBuild;
    [Tooltip("温蒂场景的Npc ID=1")]
    public Transform Sister2018Trans;
    [Tooltip("柯里安场景的Npc ID=2")]
    public Transform Brother2018Trans;
    [Tooltip("罗沙手机场景的Npc ID=3")]
    public Transform Robot2018Trans;
    [Tooltip("丹妮电脑场景的Npc ID=100037")]
    public Transform SceneDani2018Trans;
    [Tooltip("琪丰菊舒物体 ID=100068")]
    public Transform SceneJuShuTrans;
    [Tooltip("场景-生化联赛-预制体")]
    public Transform[] HarvestPrefab_Other;

    //UI
    private Transform Canvas_Highest;
    #endregion

    #region 初始化
    /// <summary>
    /// The order here matters: the shared collections must exist before SL_TaskInit clears them,
    /// and the database must be read before the coroutine calls SL_TaskInit.
    /// </summary>
    void Awake()
    {
        SL_TaskValueInit();

        //存储3D物体
        Instance = this;
        // An object tagged "highest" must exist at Awake; Canvas_Highest is also the parent for
        // ticket fly objects in GetReward.
        Canvas_Highest = GameObject.FindWithTag("highest").transform;
        // This local variable only holds the canvas node whose children fill HarvestPrefab_Other;
        // the SL_NpcPoint field is not changed here.
        Transform SL_NpcPoint = Canvas_Highest.Find("WarehouseHarvestPrefab/Other");
        HarvestPrefab_Other = new Transform[SL_NpcPoint.childCount];
        for (int i = 0; i < SL_NpcPoint.childCount; i++)
        {
            HarvestPrefab_Other[i] = SL_NpcPoint.GetChild(i);
        }

        // Loads the current task, its target rows and the commit demands into SL_TaskValue,
        // seeding the first task on an empty database.
        GetSL_TaskDB();

        Vector3 mapPoint = MyData.dicMap[731].MyVector3();

        // Placing objects waits for the coroutine because the tagged scene roots may not exist yet
        // during Awake.
        StartCoroutine(IeInit());
    }

    /// <summary>
    /// Polls once per frame until the NPC roots and four of the fixed NPC references are found;
    /// SceneBuild and SceneDani2018Trans are not part of the wait condition, so the loop can finish
    /// while they are still null.
    /// </summary>
    IEnumerator IeInit()
    {
        int index = 0;
        FindSceneTransform();
        while (NpcPoint == null || SL_NpcPoint == null || Sister2018Trans == null || Brother2018Trans == null || Robot2018Trans == null || SceneJuShuTrans == null)
        {
            index++;
            // After 300 frames the error is logged on every further frame, and the polling goes
            // on.
            if (index >= 300)
            {
                Debug.LogError($"SL_TaskManager.FindSceneTransform() 未找到场景物体");
            }
            FindSceneTransform();
            yield return null;
        }

        //加载初始剧情任务物体
        SL_TaskInit();
    }

    void FindSceneTransform()
    {
        // Each call overwrites all three roots, with null when a tag is not found, because of the
        // null-conditional access.
        NpcPoint = GameObject.FindWithTag("NpcPoint")?.transform;
        SL_NpcPoint = GameObject.FindWithTag("TaskNpcPoint")?.transform;
        SceneBuild = GameObject.FindWithTag("SceneBuild")?.transform;
        if (NpcPoint != null && SceneBuild != null)
        {
            Sister2018Trans = NpcPoint.Find("Sister2018");
            Brother2018Trans = NpcPoint.Find("Brother2018");
            // Robot2018Trans is the MySceneX singleton's own transform, so it stays null until
            // that object exists.
            if (MySceneX.instance != null) Robot2018Trans = MySceneX.instance.transform;
            //不是固有物体
            SceneDani2018Trans = NpcPoint.Find("SceneDani2018");
            // SceneBuild is read only inside this check, so the search waits until both NpcPoint
            // and SceneBuild exist.
            SceneJuShuTrans = SceneBuild.Find("NPC_68_Obj");
        }
    }

    /// <summary>
    /// Clears what the previous build spawned and places objects for the current task; it does
    /// nothing once every task is done (ID -1).
    /// </summary>
    void SL_TaskInit()
    {
        if (SL_TaskValue.GetInstance().CurrentSL_TaskID == -1) return;

        ClearDicSL_TaskSceneNpc();
        ClearDicSL_TaskSceneOther();

        #region 添加删除场景物体
        //Npc
        if (SL_TaskValue.GetInstance().myCurrentSL_Task.SL_UnlockLevel > MyData.player.Grade)
        {
            // Below the unlock level only the special-treatment NPCs are placed, and only while
            // the schedule is still 0.
            AddSL_TaskNeedDisappearNpc();
        }
        else
        {
            // At or above the unlock level, the placed objects follow the schedule value.
            AddSLNpc_Schedule();
        }
        #endregion
    }

    //数据
    void SL_TaskValueInit()
    {
        // New instances replace whatever an earlier scene left in the shared singleton, so entries
        // from that scene are dropped without being pooled.
        SL_TaskValue.GetInstance().dicCurrentSL_TaskTrans_Npc = new Dictionary<int, Transform>();
        SL_TaskValue.GetInstance().listSL_TaskSceneNpcID = new List<int>();
        SL_TaskValue.GetInstance().dicCurrentSL_TaskTrans_Other = new Dictionary<string, List<Transform>>();
    }
    #endregion

    #region 头部提示
    public void SL_TaskHintInit()
    {
        // The flag is set before the refresh so this first call can show the hint.
        isOpenMainInterface = true;
        MainInterfaceNewSL_TaskHint();
    }
    #endregion

    #region Npc交互事件(右击对话任务完成)
    /// <summary>
    /// Chooses what clicking the current task NPC does, from the schedule, the task types and the
    /// deliver NPC type. For example, a task of type 22 with deliver type "b" at schedule 1 and
    /// IsDeliverFinish 0, with no GameSwitch instance, opens the commit panel through DeliverBegin.
    /// Schedule 0 always starts the dialogue.
    /// </summary>
    public void SL_TaskNpcTrigger()
    {
        MySL_TaskDB tempTaskDB = SL_TaskValue.GetInstance().myStoryLine_TaskDB;
        MySL_Task tempTask = SL_TaskValue.GetInstance().myCurrentSL_Task;

        // Type 3 means a dialogue-only task here, while 22, 23 and 24 are the types that
        // DeliverBegin turns into commit panels.
        if (tempTaskDB.CurrentSL_TaskSchedule == 0)
        {//开始
            TalkBegin();
        }
        else if (tempTaskDB.CurrentSL_TaskSchedule == 1)
        {
            //进行
            if (Array.IndexOf(tempTask.SL_TaskType, 3) != -1)
            {//对话
                TalkBegin();
            }
            else if (Array.IndexOf(tempTask.SL_TaskType, 22) != -1 || Array.IndexOf(tempTask.SL_TaskType, 24) != -1 || Array.IndexOf(tempTask.SL_TaskType, 23) != -1)
            {
                // At schedule 1, delivery happens only at an NPC of deliver type "b" and only
                // while nothing has been delivered; once delivered, clicking gives the dialogue
                // instead.
                if (tempTask.SL_DeliverTaskNpcType.Equals("b") && tempTaskDB.IsDeliverFinish == 0)
                {//提交(支线交任务在当前Npc那里)
                    // When a GameSwitch instance exists and its isCloseSL_TaskFinishBug flag is
                    // false, the check is skipped and the dialogue starts at once with a test
                    // hint; with no GameSwitch instance the normal path runs.
                    if (GameSwitch.instance != null && GameSwitch.instance.isCloseSL_TaskFinishBug == false)
                    {
                        WaitOpenHint.Instance.TextHint("任务未完成，测试");
                        TalkBegin();
                    }
                    else
                    {
                        DeliverBegin();
                    }
                }
                else
                {//对话
                    TalkBegin();
                }
            }
            else if (tempTask.SL_DeliverTaskNpcType.Equals("b"))
            {//指定Npc增加任务完成度
                // For non-commit tasks at a "b" NPC, the dialogue opens only after every counted
                // target is done; otherwise the task panel opens.
                if (SL_TaskValue.GetInstance().CurrentTaskIsFinish_CountType) TalkBegin();
                else
                {
                    if (GameSwitch.instance != null && GameSwitch.instance.isCloseSL_TaskFinishBug == false)
                    {
                        WaitOpenHint.Instance.TextHint("任务未完成，测试");
                        TalkBegin();
                    }
                    else
                    {
                        SL_TaskAllPanelOpenMgr.Instance.OpenMainAndSideTaskNew();
                    }
                }
            }
            else
            {//对话
                TalkBegin();
            }
        }
        else
        {
            //结束
            if (Array.IndexOf(tempTask.SL_TaskType, 3) != -1)
            {//对话
                TalkBegin();
            }
            else if (Array.IndexOf(tempTask.SL_TaskType, 22) != -1 || Array.IndexOf(tempTask.SL_TaskType, 24) != -1 || Array.IndexOf(tempTask.SL_TaskType, 23) != -1)
            {
                // At the end stage the deliver-type test is inverted: commit tasks deliver here
                // only when the deliver type is not "b".
                if (tempTask.SL_DeliverTaskNpcType.Equals("b") == false && tempTaskDB.IsDeliverFinish == 0)
                {//提交
                    if (GameSwitch.instance != null && GameSwitch.instance.isCloseSL_TaskFinishBug == false)
                    {
                        WaitOpenHint.Instance.TextHint("任务未完成，测试");
                        TalkBegin();
                    }
                    else
                    {
                        DeliverBegin();
                    }
                }
                else
                {//对话
                    TalkBegin();
                }
            }
            else if (tempTask.SL_DeliverTaskNpcType.Equals("b"))
            {//对话
                TalkBegin();
            }
            else
            {//指定Npc增加任务完成度
                if (SL_TaskValue.GetInstance().CurrentTaskIsFinish_CountType) TalkBegin();
                else
                {
                    if (GameSwitch.instance != null && GameSwitch.instance.isCloseSL_TaskFinishBug == false)
                    {
                        WaitOpenHint.Instance.TextHint("任务未完成，测试");
                        TalkBegin();
                    }
                    else
                    {
                        SL_TaskAllPanelOpenMgr.Instance.OpenMainAndSideTaskNew();
                    }
                }
            }
        }
    }
    #endregion

    #region 对话开始
    /// <summary>
    /// 开始对话
    /// </summary>
    public void TalkBegin()
    {
        // The dialogue panel opens first, then drawings are given; GiveSL_TaskDrawing acts only
        // for type 23 tasks at schedule 0.
        SL_TaskAllPanelOpenMgr.Instance.OpenTalkPanel();

        //在对话中赠送图纸
        GiveSL_TaskDrawing();
    }
    #endregion

    #region 对话结束
    /// <summary>
    /// 对话完成
    /// </summary>
    public void TalkEnd()
    {
        //对话结束（别的部分是条件，剧情任务完成在这里触发
        MainInterfaceRightHint.instance.ST_TaskHide();

        //在对话中赠送图纸
        GiveSL_TaskDrawing();

        MySL_TaskDB tempTaskDB = SL_TaskValue.GetInstance().myStoryLine_TaskDB;
        MySL_Task tempTask = SL_TaskValue.GetInstance().myCurrentSL_Task;

        //领取奖励
        bool isNeedMove = false;//剧情任务开始结束时移动相机
        // Mode 0 pays its reward at every dialogue end; other modes pay only when the schedule is
        // 2, and earlier stages move the camera instead.
        if (tempTask.SL_TaskMode == 0)
        {//无条件完成
            // Rewards are granted before UpdateSL_TaskSchedule because GetReward reads the current
            // task and its saved reward amounts, which UpdateSL_TaskID resets when it moves to the
            // next task.
            GetReward();
        }
        else
        {
            if (tempTaskDB.CurrentSL_TaskSchedule == 2)
            {
                GetReward();
            }
            else
            {
                isNeedMove = true;
            }
        }

        UpdateSL_TaskSchedule();
        // Rebuilds the scene for the new schedule or task, which sets CurrentSL_TaskSceneNpcCont
        // to the newly placed task NPC when one is placed.
        RefreshSL_Task();

        // Reads the NPC after the refresh, so the camera goes to the NPC for the new stage, two
        // units above its position; the Vector2 cast drops z.
        if (isNeedMove) MyCameraCollerNew.Instance.NeedMoveCamera((Vector2)(SL_TaskValue.GetInstance().CurrentSL_TaskSceneNpcCont.transform.position + new Vector3(0, 2, 0)));
    }
    #endregion

    #region 提交开始
    /// <summary>
    /// 提交开始
    /// </summary>
    public void DeliverBegin()//交任务时面板弹出
    {
        MySL_Task tempTask = SL_TaskValue.GetInstance().myCurrentSL_Task;

        // Types 22 and 24 share the materials panel and type 23 opens the biology panel; any other
        // type opens nothing.
        if (Array.IndexOf(tempTask.SL_TaskType, 22) != -1 || Array.IndexOf(tempTask.SL_TaskType, 24) != -1)
        {
            SL_TaskAllPanelOpenMgr.Instance.OpenCommitMatOrCurPanel();
        }
        else if (Array.IndexOf(tempTask.SL_TaskType, 23) != -1)
        {
            SL_TaskAllPanelOpenMgr.Instance.OpenCommitBiologyPanel();
        }
    }
    #endregion

    #region 提交结束
    public void DeliverEnd(int rewardGoldNumber = 0, int rewardExpNumber = 0)
    {
        // Writes the delivered flag with the reward amounts; GetReward later uses these in place
        // of the configured gold and experience for type 23 tasks.
        SqliteMethodImplementation.GetInstance().UpdateMySL_TaskIsDeliverFinish(1, rewardGoldNumber, rewardExpNumber);
        // Rereads the row so that IsDeliverFinish is 1 in memory before the dialogue and the next
        // click check.
        SL_TaskValue.GetInstance().myStoryLine_TaskDB = SqliteMethodImplementation.GetInstance().GetMySL_Task();
        TalkBegin();
    }
    #endregion

    #region 任务条件完成
    /// <summary>
    /// 任务完成(不一定万事大吉可以结束了，可能需要和指定Npc交互)
    /// </summary>
    public void SL_TaskCanFinish_Count()
    {
        // Only rebuilds the scene so that NPCs gated on completed counts appear; the schedule is
        // not changed here.
        RefreshSL_Task();
    }
    #endregion

    #region 查看Npc
    public void CheckNpc()
    {
        //取Trans这一步暂时是为了适配策划加入的‘特殊情况’,加入一个不是剧情信息初始化加载的物体
        if (SL_TaskValue.GetInstance().CurrentSL_TaskSceneNpcCont != null)
        {
            // Same camera target as in TalkEnd: two units above the current task NPC.
            MyCameraCollerNew.Instance.NeedMoveCamera((Vector2)(SL_TaskValue.GetInstance().CurrentSL_TaskSceneNpcCont.transform.position + new Vector3(0, 2, 0)));
        }
        else
        {
            Debug.LogError($"查看当前剧情任务Npc出错了 SL_TaskValue.GetInstance().CurrentSL_TaskID = {SL_TaskValue.GetInstance().CurrentSL_TaskID}");
        }
    }
    #endregion

    #region 获取剧情任务数据库数据
    /// <summary>
    /// Reads the current task row and target rows into SL_TaskValue and derives the target total,
    /// the count-complete flag, the commit demands and the current progress total. RefreshSL_Task
    /// and Awake call it.
    /// </summary>
    public void GetSL_TaskDB()
    {
        // The list is emptied before the total is reset, so a return at ID -1 leaves no stale
        // target rows.
        SL_TaskValue.GetInstance().listSL_TaskTargetDB.Clear();
        //先获取两张表集
        SL_TaskValue.GetInstance().SL_TaskTargetTotleNumber = 0;
        SL_TaskValue.GetInstance().myStoryLine_TaskDB = SqliteMethodImplementation.GetInstance().GetMySL_Task();
        // No row means nothing was saved yet; the first task is seeded and read back.
        if (SL_TaskValue.GetInstance().myStoryLine_TaskDB == null)
        {
            FirstAddStoryLine_TaskDB();
            SL_TaskValue.GetInstance().myStoryLine_TaskDB = SqliteMethodImplementation.GetInstance().GetMySL_Task();
        }
        SL_TaskValue.GetInstance().CurrentSL_TaskID = SL_TaskValue.GetInstance().myStoryLine_TaskDB.CurrentSL_TaskID;
        // ID -1 marks every task as done; the return leaves myCurrentSL_Task and the commit list
        // as they were.
        if (SL_TaskValue.GetInstance().CurrentSL_TaskID == -1)
        {
            SL_TaskValue.GetInstance().CurrentTaskIsFinish_CountType = false;
            return;
        }
        // The configured task must be present in MyDictionary.dicMySL_Task; a missing ID throws
        // KeyNotFoundException.
        SL_TaskValue.GetInstance().myCurrentSL_Task = MyDictionary.dicMySL_Task[SL_TaskValue.GetInstance().myStoryLine_TaskDB.CurrentSL_TaskID];
        SL_TaskValue.GetInstance().listSL_TaskTargetDB = SqliteMethodImplementation.GetInstance().GetMySL_TaskTarget();
        //计算数量
        if (SL_TaskValue.GetInstance().listSL_TaskTargetDB != null && SL_TaskValue.GetInstance().listSL_TaskTargetDB.Count != 0)//任务目标表集合 有数据
        {
            for (int i = 0; i < SL_TaskValue.GetInstance().listSL_TaskTargetDB.Count; i++)
            {
                // The total is the sum of all demand numbers; targets demanding 3 and 2 give 5,
                // the denominator shown in progress hints.
                SL_TaskValue.GetInstance().SL_TaskTargetTotleNumber += SL_TaskValue.GetInstance().listSL_TaskTargetDB[i].SL_TaskTargetDemandNum;
            }
            // Only a non-empty list can count as complete; dialogue and commit tasks have no
            // target rows, so their flag stays false.
            SL_TaskValue.GetInstance().CurrentTaskIsFinish_CountType = JudgeCurrentSL_TaskFinishState_Count();
        }
        else
        {
            SL_TaskValue.GetInstance().CurrentTaskIsFinish_CountType = false;
        }
        //对于需要提交的任务存储需要提交的信息
        CommitDemandListInit();
        GetSL_TaskTargetCurrentFinishTotleNumber();
    }
    /// <summary>
    /// Seeds task 100001 at schedule 0 and adds its target rows; the same steps are used by
    /// UpdateSL_TaskID for later tasks.
    /// </summary>
    void FirstAddStoryLine_TaskDB()
    {
        int tempTaskID = 100001;
        MySL_Task tempTask = MyDictionary.dicMySL_Task[tempTaskID];
        SqliteMethodImplementation.GetInstance().AddMySL_Task(tempTaskID, 0, 0, 0, 0);
        SqliteMethodImplementation.GetInstance().DeleteMySL_TaskTarget();

        // Dialogue and commit types get no target rows, so they never advance through
        // UpdateSL_TaskTargetDB.
        if (Array.IndexOf(tempTask.SL_TaskType, 3) != -1 || Array.IndexOf(tempTask.SL_TaskType, 22) != -1 || Array.IndexOf(tempTask.SL_TaskType, 23) != -1 || Array.IndexOf(tempTask.SL_TaskType, 24) != -1)
        {
            return;
        }

        for (int i = 0; i < tempTask.SL_TaskType.Length; i++)
        {
            // SL_TaskType, SL_TaskEvent and SL_TaskTargetNum are parallel arrays; index i of each
            // forms one target row, starting at 0 progress and unfinished.
            SqliteMethodImplementation.GetInstance().AddMySL_TaskTarget(tempTask.SL_TaskType[i], tempTask.SL_TaskEvent[i], tempTask.SL_TaskTargetNum[i], 0, 0);
        }
    }
    /// <summary>
    /// Parses the demands that the commit panels read, each written as type, ID and count joined by
    /// '_'; "x_12_3" gives DemandType "x", DemandID 12 and DemandNumber 3. Other task types leave
    /// the previous list in place.
    /// </summary>
    void CommitDemandListInit()
    {
        if (Array.IndexOf(SL_TaskValue.GetInstance().myCurrentSL_Task.SL_TaskType, 22) != -1|| Array.IndexOf(SL_TaskValue.GetInstance().myCurrentSL_Task.SL_TaskType, 24) != -1)
        {
            SL_TaskValue.GetInstance().listSL_TaskCommitDemand = new List<MySL_TaskCommitDemand>();
            for (int i = 0; i < SL_TaskValue.GetInstance().myCurrentSL_Task.SL_TaskTarget.Length; i++)
            {
                // Every entry needs three '_' parts with numeric second and third parts, or
                // Convert.ToInt32 and the array index throw.
                string[] tempArry = SL_TaskValue.GetInstance().myCurrentSL_Task.SL_TaskTarget[i].Split('_');
                MySL_TaskCommitDemand tempComDemand = new MySL_TaskCommitDemand();
                tempComDemand.DemandType = tempArry[0];
                tempComDemand.DemandID = Convert.ToInt32(tempArry[1]);
                tempComDemand.DemandNumber = Convert.ToInt32(tempArry[2]);
                SL_TaskValue.GetInstance().listSL_TaskCommitDemand.Add(tempComDemand);
            }
        }
        else if (Array.IndexOf(SL_TaskValue.GetInstance().myCurrentSL_Task.SL_TaskType, 23) != -1)
        {
            SL_TaskValue.GetInstance().listSL_TaskCommitDemand = new List<MySL_TaskCommitDemand>();
            // Type 23 has a single demand taken from SL_BiologyDemand instead of the target array.
            string[] tempArry = SL_TaskValue.GetInstance().myCurrentSL_Task.SL_BiologyDemand.Split('_');
            MySL_TaskCommitDemand tempComDemand = new MySL_TaskCommitDemand();
            tempComDemand.DemandType = tempArry[0];
            tempComDemand.DemandID = Convert.ToInt32(tempArry[1]);
            tempComDemand.DemandNumber = Convert.ToInt32(tempArry[2]);
            SL_TaskValue.GetInstance().listSL_TaskCommitDemand.Add(tempComDemand);
        }
    }
    #endregion

    #region 刷新剧情任务内容
    public void RefreshSL_Task()
    {
        //清除上次显示点击过的Npc
        if (SL_TaskValue.GetInstance().CurrentSL_TaskSceneNpcCont != null)
        {
            // The previous NPC's display is restored first, while the reference still points at
            // it, before clearing returns that NPC to the pool.
            SL_TaskValue.GetInstance().CurrentSL_TaskSceneNpcCont.RestoreNormalStateShow();
        }
        //先清除所有生成任务物体
        ClearDicSL_TaskSceneNpc();
        //清除物体
        ClearDicSL_TaskSceneOther();

        // Rereads after clearing so that SL_TaskInit builds from the saved state; SL_TaskInit
        // clears again, which returns at once on the now empty collections.
        GetSL_TaskDB();


        SL_TaskInit();
        // Lets the system task manager recheck its scene hints once the rebuild is done.
        if (SystemTaskManager.instance != null) SystemTaskManager.instance.SceneStateHintJudge();
    }
    #endregion

    #region 修改剧情任务数据库
    /// <summary>
    /// 更新剧情任务目标表
    /// </summary>
    /// <param name="sl_TaskTargetType">任务目标类型</param>
    /// <param name="sl_TaskTargetEvent">任务目标事件</param>
    /// <param name="changeNum">数量改变</param>
    public void UpdateSL_TaskTargetDB(int sl_TaskTargetType, int sl_TaskTargetEvent, int changeNum)
    {
        //剧情任务已全部完成
        if (SL_TaskValue.GetInstance().CurrentSL_TaskID == -1) return;
        //解锁等级
        if (SL_TaskValue.GetInstance().myCurrentSL_Task.SL_UnlockLevel > MyData.player.Grade) return;
        //解锁对话是否完成
        if (SL_TaskValue.GetInstance().myStoryLine_TaskDB.CurrentSL_TaskSchedule == 0) return;
        //检验任务目标数量数据
        if (SL_TaskValue.GetInstance().listSL_TaskTargetDB == null || SL_TaskValue.GetInstance().listSL_TaskTargetDB.Count == 0) return;
        //如果已经完成了可以积累完成度的剧情任务
        if (SL_TaskValue.GetInstance().CurrentTaskIsFinish_CountType) return;
        for (int i = 0; i < SL_TaskValue.GetInstance().listSL_TaskTargetDB.Count; i++)
        {
            if (SL_TaskValue.GetInstance().listSL_TaskTargetDB[i].SL_TaskTargetType.Equals(sl_TaskTargetType))
            {
                if (SL_TaskValue.GetInstance().listSL_TaskTargetDB[i].SL_TaskTargetEvent.Equals(sl_TaskTargetEvent))
                {
                    // A row already at its demand ends the whole call, so further events of that
                    // kind are ignored.
                    if (SL_TaskValue.GetInstance().listSL_TaskTargetDB[i].SL_TaskTargetCurrentNum >= SL_TaskValue.GetInstance().listSL_TaskTargetDB[i].SL_TaskTargetDemandNum) return;

                    // changeNum is added without clamping; demand 3 at current 2 with change 2
                    // stores 4.
                    SL_TaskValue.GetInstance().listSL_TaskTargetDB[i].SL_TaskTargetCurrentNum += changeNum;
                    // Reaching the demand marks the row finished in memory and in the database; a
                    // row below demand is saved with finished 0.
                    if (SL_TaskValue.GetInstance().listSL_TaskTargetDB[i].SL_TaskTargetCurrentNum >= SL_TaskValue.GetInstance().listSL_TaskTargetDB[i].SL_TaskTargetDemandNum)
                    {
                        //修改数据库
                        SL_TaskValue.GetInstance().listSL_TaskTargetDB[i].SL_TaskTargetIsFinish = 1;
                        SqliteMethodImplementation.GetInstance().UpdateMySL_TaskTarget(sl_TaskTargetType, sl_TaskTargetEvent, SL_TaskValue.GetInstance().listSL_TaskTargetDB[i].SL_TaskTargetCurrentNum, 1);

                        if (JudgeCurrentSL_TaskFinishState_Count())
                        {
                            SL_TaskValue.GetInstance().CurrentTaskIsFinish_CountType = true;
                            //这里需要显示数量完成
                            TaskFinishHint.Instance.TextHint(MyDictionary.dicMySL_Task_Language[SL_TaskValue.GetInstance().myCurrentSL_Task.SL_TaskNameLangID][MyData.LanguageID] + "任务完成", true, string.Concat(SL_TaskValue.GetInstance().SL_TaskTargetTotleNumber, @"/", SL_TaskValue.GetInstance().SL_TaskTargetTotleNumber));
                            SL_TaskCanFinish_Count();
                        }
                        else
                        {
                            //这里需要显示数量完成
                            TaskFinishHint.Instance.TextHint(MyDictionary.dicMySL_Task_Language[SL_TaskValue.GetInstance().myCurrentSL_Task.SL_TaskNameLangID][MyData.LanguageID], false, string.Concat(SL_TaskValue.GetInstance().listSL_TaskTargetDB[i].SL_TaskTargetCurrentNum, @"/", SL_TaskValue.GetInstance().SL_TaskTargetTotleNumber));
                        }
                    }
                    else
                    {
                        //修改数据库
                        SqliteMethodImplementation.GetInstance().UpdateMySL_TaskTarget(sl_TaskTargetType, sl_TaskTargetEvent, SL_TaskValue.GetInstance().listSL_TaskTargetDB[i].SL_TaskTargetCurrentNum, 0);
                        //这里需要显示数量完成
                        TaskFinishHint.Instance.TextHint(MyDictionary.dicMySL_Task_Language[SL_TaskValue.GetInstance().myCurrentSL_Task.SL_TaskNameLangID][MyData.LanguageID], false, string.Concat(SL_TaskValue.GetInstance().listSL_TaskTargetDB[i].SL_TaskTargetCurrentNum, @"/", SL_TaskValue.GetInstance().SL_TaskTargetTotleNumber));
                    }

                    // Recomputed after every change so the displayed progress reflects this
                    // update.
                    GetSL_TaskTargetCurrentFinishTotleNumber();

                    if (SystemTaskMgr.instance != null) SystemTaskMgr.instance.SL_TaskRefreshShow(SL_TaskValue.GetInstance().CurrentTaskIsFinish_CountType);
                    if (SystemTaskManager.instance != null) SystemTaskManager.instance.SceneStateHintJudge();
                }
            }
        }
    }
    /// <summary>
    /// 判断迭代完成度剧情任务是否完成
    /// </summary>
    /// <returns></returns>
    public bool JudgeCurrentSL_TaskFinishState_Count()
    {
        // An empty list returns true, since nothing is left unfinished.
        bool isFinish = true;
        for (int i = 0; i < SL_TaskValue.GetInstance().listSL_TaskTargetDB.Count; i++)
        {
            if (SL_TaskValue.GetInstance().listSL_TaskTargetDB[i].SL_TaskTargetIsFinish == 0)
            {
                isFinish = false;
                break;
            }
        }
        return isFinish;
    }
    /// <summary>
    /// 求出当前完成的剧情任务目标总数 
    /// </summary>
    public void GetSL_TaskTargetCurrentFinishTotleNumber()
    {
        // Finished rows count their demand and unfinished rows their current value. With demands 3
        // and 2, a finished first row stored at 4 and a second row at 1, the result is 3 + 1 = 4.
        SL_TaskValue.GetInstance().SL_TaskTargetCurrentFinishTotleNumber = 0;
        for (int i = 0; i < SL_TaskValue.GetInstance().listSL_TaskTargetDB.Count; i++)
        {
            if (SL_TaskValue.GetInstance().listSL_TaskTargetDB[i].SL_TaskTargetIsFinish == 1)
            {
                SL_TaskValue.GetInstance().SL_TaskTargetCurrentFinishTotleNumber += SL_TaskValue.GetInstance().listSL_TaskTargetDB[i].SL_TaskTargetDemandNum;
            }
            else
            {
                SL_TaskValue.GetInstance().SL_TaskTargetCurrentFinishTotleNumber += SL_TaskValue.GetInstance().listSL_TaskTargetDB[i].SL_TaskTargetCurrentNum;
            }

        }
    }
    /// <summary>
    /// 更新剧情任务ID
    /// </summary>
    public void UpdateSL_TaskID()
    {
        // Advances to the next task by adding one to the ID. When that ID has no configuration,
        // the row becomes -1 and all target rows are deleted, which ends the task chain.
        if (SL_TaskValue.GetInstance().myStoryLine_TaskDB.CurrentSL_TaskID == -1) return;//游戏初始没做;奖励置0后会出现这种情况;剧情任务做完了
        // Task IDs must be consecutive; task 100005 is followed only by 100006.
        int sl_TaskID = SL_TaskValue.GetInstance().myStoryLine_TaskDB.CurrentSL_TaskID + 1;
        if (MyDictionary.dicMySL_Task.ContainsKey(sl_TaskID) == false)
        {//SL_TaskID暂时不加1
            SqliteMethodImplementation.GetInstance().UpdateMySL_Task(-1, 0, 0, 0, 0);
            SqliteMethodImplementation.GetInstance().DeleteMySL_TaskTarget();
            return;
        }
        MySL_Task tempTask = MyDictionary.dicMySL_Task[sl_TaskID];
        // The new task starts at schedule 0 with nothing delivered and no saved reward amounts.
        SqliteMethodImplementation.GetInstance().UpdateMySL_Task(sl_TaskID, 0, 0, 0, 0);
        SqliteMethodImplementation.GetInstance().DeleteMySL_TaskTarget();
        //判断是否为对话任务
        if (Array.IndexOf(tempTask.SL_TaskType, 3) != -1
            || Array.IndexOf(tempTask.SL_TaskType, 22) != -1
            || Array.IndexOf(tempTask.SL_TaskType, 23) != -1
            || Array.IndexOf(tempTask.SL_TaskType, 24) != -1)
        {
            return;
        }
        for (int i = 0; i < tempTask.SL_TaskType.Length; i++)
        {
            SqliteMethodImplementation.GetInstance().AddMySL_TaskTarget(tempTask.SL_TaskType[i], tempTask.SL_TaskEvent[i], tempTask.SL_TaskTargetNum[i], 0, 0);
        }
    }
    /// <summary>
    /// 更新剧情任务进度
    /// </summary>
    public void UpdateSL_TaskSchedule()
    {
        // Moves the schedule one step according to the task mode. Mode 0 goes straight to the next
        // task. Modes 1 and 2 go from 0 to 2 and then to the next task. Mode 3 goes 0, 1, 2, then
        // to the next task. Any other mode changes nothing.
        int tempRentTaskSchedule = SL_TaskValue.GetInstance().myStoryLine_TaskDB.CurrentSL_TaskSchedule;
        MySL_Task tempTask = SL_TaskValue.GetInstance().myCurrentSL_Task;
        switch (tempTask.SL_TaskMode)
        {
            case 0://进度为1，条件完成则进入下一个剧情任务
                // The local value is set to 0 only for the range check below; UpdateSL_TaskID
                // itself writes schedule 0 for the new task.
                tempRentTaskSchedule = 0;
                UpdateSL_TaskID();
                break;
            case 1://进度为0只修改进度值
            case 2://进度为0，条件完成时进行对话或者交任务，进度为2
                if (tempRentTaskSchedule == 0)
                {
                    tempRentTaskSchedule = 2;
                    SqliteMethodImplementation.GetInstance().UpdateMySL_TaskSchedule(tempRentTaskSchedule);
                }
                else
                {
                    tempRentTaskSchedule = 0;
                    UpdateSL_TaskID();
                }
                break;
            case 3://进度为0，进度生成加1，条件完成时进度继续加1
                if (tempRentTaskSchedule == 0)
                {
                    tempRentTaskSchedule = 1;
                    SqliteMethodImplementation.GetInstance().UpdateMySL_TaskSchedule(tempRentTaskSchedule);
                }
                else if (tempRentTaskSchedule == 1)
                {
                    tempRentTaskSchedule = 2;
                    SqliteMethodImplementation.GetInstance().UpdateMySL_TaskSchedule(tempRentTaskSchedule);
                }
                else
                {
                    tempRentTaskSchedule = 0;
                    UpdateSL_TaskID();
                }
                break;
            default:
                break;
        }
        // The check runs after the database writes, so it only logs a bad value.
        if (tempRentTaskSchedule < 0 || tempRentTaskSchedule >= 3)
        {
            Debug.LogError("更新当前剧情任务进度出错了 currentTaskSchedule = " + tempRentTaskSchedule);
            return;
        }
    }
    #endregion

    #region 添加剧情任务出现的剧情物体
    /// <summary>
    /// 增加剧情任务Npc，没有进度剧情任务完成，进度：0-生成 1-可完成 2：结束
    /// </summary>
    public void AddSLNpc_Schedule_1()
    {
        //处理拾取
        if (SL_TaskValue.GetInstance().myStoryLine_TaskDB.CurrentSL_TaskSchedule == 0)//生成默认出条款NPC
        {
            AddSLNpc_Schedule_Begin();
        }
        else
        {
            // Type 25 pickups are placed at any schedule other than 0, whatever the count state.
            if (Array.IndexOf(SL_TaskValue.GetInstance().myCurrentSL_Task.SL_TaskType, 25) != -1)
            {
                AddSL_TaskPickGoods();
            }

            // This check uses the count-complete flag from GetSL_TaskDB, so these NPCs appear only
            // after a refresh once the last target is finished.
            if (Array.IndexOf(SL_TaskValue.GetInstance().myCurrentSL_Task.SL_TaskType, 25) != -1 || Array.IndexOf(SL_TaskValue.GetInstance().myCurrentSL_Task.SL_TaskType, 1) != -1 || Array.IndexOf(SL_TaskValue.GetInstance().myCurrentSL_Task.SL_TaskType, 2) != -1 || Array.IndexOf(SL_TaskValue.GetInstance().myCurrentSL_Task.SL_TaskType, 4) != -1 || Array.IndexOf(SL_TaskValue.GetInstance().myCurrentSL_Task.SL_TaskType, 14) != -1 || Array.IndexOf(SL_TaskValue.GetInstance().myCurrentSL_Task.SL_TaskType, 16) != -1)
            {
                if (SL_TaskValue.GetInstance().CurrentTaskIsFinish_CountType)
                {
                    switch (SL_TaskValue.GetInstance().myStoryLine_TaskDB.CurrentSL_TaskSchedule)
                    {
                        case 1://出完成NPC
                            AddSLNpc_Schedule_During();
                            break;
                        case 2://出结束Npc
                            AddSLNpc_Schedule_End();
                            break;
                        default:
                            break;
                    }
                }
            }
            else
            {
                switch (SL_TaskValue.GetInstance().myStoryLine_TaskDB.CurrentSL_TaskSchedule)
                {
                    case 1://出完成NPC
                        AddSLNpc_Schedule_During();
                        break;
                    case 2://出结束Npc
                        AddSLNpc_Schedule_End();
                        break;
                    default:
                        break;
                }
            }
        }

        //主界面刷新
        MainInterfaceNewSL_TaskHint();
        if (SystemTaskManager.instance != null) SystemTaskManager.instance.SceneStateHintJudge();
    }
    /// <summary>
    /// 增加剧情任务Npc，有进度剧情任务完成
    /// </summary>
    public void AddSLNpc_Schedule()
    {
        //处理拾取
        switch (SL_TaskValue.GetInstance().myStoryLine_TaskDB.CurrentSL_TaskSchedule)
        {
            case 0://开始NPC
                AddSLNpc_Schedule_Begin();
                break;
            case 1://出完成NPC
                if (Array.IndexOf(SL_TaskValue.GetInstance().myCurrentSL_Task.SL_TaskType, 25) != -1)
                {
                    AddSL_TaskPickGoods();
                }
                AddSLNpc_Schedule_During();
                break;
            case 2://出结束Npc
                if (Array.IndexOf(SL_TaskValue.GetInstance().myCurrentSL_Task.SL_TaskType, 25) != -1)
                {
                    AddSL_TaskPickGoods();
                }
                AddSLNpc_Schedule_End();
                break;
            default:
                break;
        }
        MainInterfaceNewSL_TaskHint();
    }

    /// <summary>
    /// Places the stage's main NPC and then its additional objects; an ID of -1 is only logged and
    /// the placing still goes on.
    /// </summary>
    void AddSLNpc_Schedule_Begin()
    {
        if (SL_TaskValue.GetInstance().myCurrentSL_Task.SL_Npc_Begin_ID == -1)
        {
            Debug.LogError($"SL_TaskManager.AddSLNpc_Schedule_0() Error(NpcID = -1) LS_Task = '{SL_TaskValue.GetInstance().myCurrentSL_Task.SL_TaskID}'");
        }
        AddSL_TaskSceneNpc(SL_TaskValue.GetInstance().myCurrentSL_Task.SL_Npc_Begin_ID, SL_TaskValue.GetInstance().myCurrentSL_Task.SL_Npc_Begin_Pos);
        AddSL_TaskSceneNpcAdditional(SL_TaskValue.GetInstance().myCurrentSL_Task.SL_Npc_Begin_Additional, SL_TaskValue.GetInstance().myCurrentSL_Task.SL_Npc_Begin_Additional_Pos);
    }
    void AddSLNpc_Schedule_During()
    {
        if (SL_TaskValue.GetInstance().myCurrentSL_Task.SL_Npc_During_ID == -1)
        {
            Debug.LogError($"SL_TaskManager.AddSLNpc_Schedule_1() Error(NpcID = -1) LS_Task = '{SL_TaskValue.GetInstance().myCurrentSL_Task.SL_TaskID}'");
        }
        AddSL_TaskSceneNpc(SL_TaskValue.GetInstance().myCurrentSL_Task.SL_Npc_During_ID, SL_TaskValue.GetInstance().myCurrentSL_Task.SL_Npc_During_Pos);
        AddSL_TaskSceneNpcAdditional(SL_TaskValue.GetInstance().myCurrentSL_Task.SL_Npc_During_Additional, SL_TaskValue.GetInstance().myCurrentSL_Task.SL_Npc_During_Additional_Pos);
    }
    void AddSLNpc_Schedule_End()
    {
        if (SL_TaskValue.GetInstance().myCurrentSL_Task.SL_Npc_End_ID == -1)
        {
            Debug.LogError($"SL_TaskManager.AddSLNpc_Schedule_2() Error(NpcID = -1) LS_Task = '{SL_TaskValue.GetInstance().myCurrentSL_Task.SL_TaskID}'");
        }
        AddSL_TaskSceneNpc(SL_TaskValue.GetInstance().myCurrentSL_Task.SL_Npc_End_ID, SL_TaskValue.GetInstance().myCurrentSL_Task.SL_Npc_End_Pos);
        AddSL_TaskSceneNpcAdditional(SL_TaskValue.GetInstance().myCurrentSL_Task.SL_Npc_End_Additional, SL_TaskValue.GetInstance().myCurrentSL_Task.SL_Npc_End_Additional_Pos);
    }

    /// <summary>
    /// Sets the stage's task NPC. Position "-1" reuses the fixed scene NPC for IDs 1 to 3, which is
    /// never tracked, pooled or scaled by the callbacks. Any other position takes a pooled
    /// instance, replaces its task components and tracks it.
    /// </summary>
    void AddSL_TaskSceneNpc(int npcID, string npcPos)
    {
        // An unknown ID is only logged; the pooled path then fails on the lookup in AddNpcTrans.
        if (MyDictionary.dicMyNpcDate.ContainsKey(npcID) == false)
        {
            Debug.LogError($"SL_TaskManager.AddSL_TaskSceneNpc() Error(NpcID错误) LS_Task = '{SL_TaskValue.GetInstance().myCurrentSL_Task.SL_TaskID}', NpcID = '{npcID}'");
        }

        Transform taskNpcTrans;
        if (npcPos.Equals("-1"))
        {
            switch (npcID)
            {
                case 1:
                    taskNpcTrans = Sister2018Trans; break;
                case 2:
                    taskNpcTrans = Brother2018Trans; break;
                case 3:
                    taskNpcTrans = Robot2018Trans; break;

                default:
                    taskNpcTrans = null;
                    Debug.LogError($"SL_TaskManager.AddSLNpc_Schedule_0() Error(出现新的位置不赋值NPC)LS_Task = '{SL_TaskValue.GetInstance().myCurrentSL_Task.SL_TaskID}', NpcID = '{npcID}'"); break;
            }

            // The component is added only if missing, so a fixed NPC keeps one controller, which
            // Init resets for each stage.
            SL_TaskValue.GetInstance().CurrentSL_TaskSceneNpcCont = taskNpcTrans.GetComponent<SL_TaskSceneNpcCont>();
            if (SL_TaskValue.GetInstance().CurrentSL_TaskSceneNpcCont == null)
            {
                SL_TaskValue.GetInstance().CurrentSL_TaskSceneNpcCont = taskNpcTrans.gameObject.AddComponent<SL_TaskSceneNpcCont>();
            }
            SL_TaskValue.GetInstance().CurrentSL_TaskSceneNpcCont.Init(npcID, npcPos);
        }
        else
        {
            taskNpcTrans = AddNpcTrans(npcID);

            //组件移除(别名)
            Component tempComponent;
            // Pooled objects may still carry controllers from earlier use; Object.Destroy removes
            // them only at the end of the frame, and the new component is added regardless.
            tempComponent = taskNpcTrans.GetComponent<SL_TaskSceneAdditionalCont>();
            if (tempComponent != null)
            {
                UnityEngine.Object.Destroy(tempComponent);
            }
            tempComponent = taskNpcTrans.GetComponent<SL_TaskSceneNpcCont>();
            if (tempComponent != null)
            {
                UnityEngine.Object.Destroy(tempComponent);
            }
            //组件添加
            SL_TaskValue.GetInstance().CurrentSL_TaskSceneNpcCont = taskNpcTrans.gameObject.AddComponent<SL_TaskSceneNpcCont>();

            SL_TaskValue.GetInstance().CurrentSL_TaskSceneNpcCont.Init(npcID, npcPos);
            // Tracking runs the add callback, which hides the fixed twin of the special IDs by
            // scaling it to zero.
            AddDicSL_TaskSceneNpc(npcID, taskNpcTrans);
        }
    }
    /// <summary>
    /// Takes a pooled instance of the NPC's prefab under SL_NpcPoint and sets it up for use as a
    /// task NPC. The prefab needs a first child with a MeshRenderer; that child is activated,
    /// renamed to the NPC ID and drawn at sorting order 0.
    /// </summary>
    Transform AddNpcTrans(int npcID)
    {
        MyNpc tempNpc = MyDictionary.dicMyNpcDate[npcID];
        Transform taskNpcTrans = MyPoolManager.instance.GetOnePrefab(tempNpc.npcPrefabID, SL_NpcPoint);
        //声音组件
        if (taskNpcTrans.GetComponent<AudioSource>() == null)
        {
            taskNpcTrans.gameObject.AddComponent<AudioSource>();
        }
        // 0.74 matches the scale that the remove callback restores on fixed NPCs.
        taskNpcTrans.localScale = new Vector3(0.74f, 0.74f, 0.74f);
        taskNpcTrans.name = tempNpc.npcID.ToString();
        taskNpcTrans.GetChild(0).gameObject.SetActive(true);
        taskNpcTrans.GetChild(0).name = tempNpc.npcID.ToString();
        taskNpcTrans.GetChild(0).GetComponent<MeshRenderer>().sortingOrder = 0;

        return taskNpcTrans;
    }

    /// <summary>
    /// Entries are written as type and ID joined by '*', and the position at the same index in
    /// additional_Pos belongs to each entry; "npc*12" places NPC 12. A first entry of "-1" means
    /// none, and a first entry of "0" or a missing position is only logged.
    /// </summary>
    void AddSL_TaskSceneNpcAdditional(string[] additional, string[] additional_Pos)
    {
        if (additional.Length == 0 || additional_Pos.Length == 0)
            Debug.LogError($"SL_TaskManager.AddSL_TaskSceneNpcAdditional() Error(附加物数组长度为0) LS_Task = '{SL_TaskValue.GetInstance().myCurrentSL_Task.SL_TaskID}'");

        if (additional[0].Equals("0")) Debug.LogError($"SL_TaskManager.AddSL_TaskSceneNpcAdditional() Error(值为0，应为-1) LS_Task = '{SL_TaskValue.GetInstance().myCurrentSL_Task.SL_TaskID}'");
        if (additional[0].Equals("-1")) return;
        if (additional_Pos[0].Equals("0") || additional_Pos[0].Equals("-1")) Debug.LogError($"SL_TaskManager.AddSL_TaskSceneNpcAdditional() Error(附加物坐标丢失) LS_Task = '{SL_TaskValue.GetInstance().myCurrentSL_Task.SL_TaskID}'");

        for (int i = 0; i < additional.Length; i++)
        {
            // Each entry needs a '*' and a numeric ID, or the index or Convert.ToInt32 throws.
            string[] tempStr = additional[i].Split('*');
            string additionalType = tempStr[0];
            int additionalID = Convert.ToInt32(tempStr[1]);

            switch (additionalType)
            {
                case "npc":
                    AddAdditional_NpcType(additionalType, additionalID, additional_Pos[i]);
                    break;
                case "biology":
                    AddAdditional_BiologyType(additionalType, additionalID, additional_Pos[i]);
                    break;
                default:
                    Debug.LogError($"SL_TaskManager.AddSL_TaskSceneNpcAdditional() Error(出现新类型) LS_Task = '{SL_TaskValue.GetInstance().myCurrentSL_Task.SL_TaskID}'");
                    break;
            }
        }
    }

    /// <summary>
    /// Extra NPCs get SL_TaskSceneAdditionalCont instead of the task NPC controller, so they never
    /// become CurrentSL_TaskSceneNpcCont. Unlike the main NPC, they are tracked before their
    /// components change.
    /// </summary>
    void AddAdditional_NpcType(string _additionalType, int _additionalID, string _additionalPos)
    {
        if (MyDictionary.dicMyNpcDate.ContainsKey(_additionalID) == false)
        {
            Debug.LogError($"SL_TaskManager.AddAdditional_NpcType() Error(附加物ID错误) LS_Task = '{SL_TaskValue.GetInstance().myCurrentSL_Task.SL_TaskID}', additionalType = '{_additionalType}', additionalID = '{_additionalID}'");
        }
        Transform taskNpcTrans = AddNpcTrans(_additionalID);

        AddDicSL_TaskSceneNpc(_additionalID, taskNpcTrans);

        //组件移除(别名)
        Component tempComponent;
        tempComponent = taskNpcTrans.GetComponent<SL_TaskSceneAdditionalCont>();
        if (tempComponent != null)
        {
            UnityEngine.Object.Destroy(tempComponent);
        }
        tempComponent = taskNpcTrans.GetComponent<SL_TaskSceneNpcCont>();
        if (tempComponent != null)
        {
            UnityEngine.Object.Destroy(tempComponent);
        }
        //组件添加
        SL_TaskSceneAdditionalCont tempSL_TaskAdditional = taskNpcTrans.gameObject.AddComponent<SL_TaskSceneAdditionalCont>();
        tempSL_TaskAdditional.Init(_additionalType, _additionalID, _additionalPos);
    }

    /// <summary>
    /// Biology objects are tracked in the non-NPC dictionary under their type string, so they take
    /// no part in the NPC callbacks or the duplicate-ID check.
    /// </summary>
    void AddAdditional_BiologyType(string _additionalType, int _additionalID, string _additionalPos)
    {
        if (MyDictionary.dicMyOriginalStyleBiologyWithID.ContainsKey(_additionalID) == false)
        {
            Debug.LogError($"SL_TaskManager.AddAdditional_BiologyType() Error(附加物ID错误) LS_TaskID = '{SL_TaskValue.GetInstance().myCurrentSL_Task.SL_TaskID}', additionalType = '{_additionalType}', additionalID = '{_additionalID}'");
        }
        Transform taskNpcTrans = AddBiologyTrans(_additionalID);

        AddDicSL_TaskSceneOther(_additionalType, taskNpcTrans);

        //组件移除(别名)
        Component tempComponent;
        tempComponent = taskNpcTrans.GetComponent<SL_TaskSceneAdditionalCont>();
        if (tempComponent != null)
        {
            UnityEngine.Object.Destroy(tempComponent);
        }
        tempComponent = taskNpcTrans.GetComponent<SL_TaskSceneNpcCont>();
        if (tempComponent != null)
        {
            UnityEngine.Object.Destroy(tempComponent);
        }
        //组件添加
        SL_TaskSceneAdditionalCont tempSL_TaskAdditional = taskNpcTrans.gameObject.AddComponent<SL_TaskSceneAdditionalCont>();
        tempSL_TaskAdditional.Init(_additionalType, _additionalID, _additionalPos);
    }

    /// <summary>
    /// BoneID 0 or 1 indexes MyData.bonesBio to pick the prefab, and both branches do the same. Any
    /// other bone ID is logged and yields a plain new GameObject named after the ID, which is not
    /// pooled and gets no clothing.
    /// </summary>
    Transform AddBiologyTrans(int biologyID)
    {
        MyOriginalStyleBiology tempBiology = MyDictionary.dicMyOriginalStyleBiologyWithID[biologyID];
        Transform biologyTrans;
        if (tempBiology.BoneID.Equals(0))
        {//双足
            biologyTrans = MyPoolManager.instance.GetOnePrefab(MyData.bonesBio[tempBiology.BoneID], SL_NpcPoint);
        }
        else if (tempBiology.BoneID.Equals(1))
        {//四足
            biologyTrans = MyPoolManager.instance.GetOnePrefab(MyData.bonesBio[tempBiology.BoneID], SL_NpcPoint);
        }
        else
        {
            Debug.LogError($"SL_TaskManager.AddAdditional_BiologyType() Error(附加物ID错误) LS_Task = '{SL_TaskValue.GetInstance().myCurrentSL_Task.SL_TaskID}', additionalID = '{biologyID}'");
            return new GameObject(biologyID.ToString()).transform;
        }
        //换装
        MyTools.ChangCloth_Image_string(biologyTrans, tempBiology.OriginalBiologyPartsID, 0.37f, ',');

        return biologyTrans;
    }

    /// <summary>
    /// 未到解锁等级时添加需要特殊处理的Npc
    /// </summary>
    void AddSL_TaskNeedDisappearNpc()
    {
        if (SL_TaskValue.GetInstance().CurrentSL_TaskID == -1) return;
        MySL_TaskDB tempTaskDB = SL_TaskValue.GetInstance().myStoryLine_TaskDB;
        if (tempTaskDB.CurrentSL_TaskSchedule != 0) return;
        MySL_Task tempTask = SL_TaskValue.GetInstance().myCurrentSL_Task;
        // A null array means the task has none; an empty array is logged and then fails on the
        // index below.
        if (tempTask.SL_NeedSpecialTreatmentNpcID == null) return;
        if (tempTask.SL_NeedSpecialTreatmentNpcID.Length == 0 || tempTask.SL_NeedSpecialTreatmentNpcPos.Length == 0)
            Debug.LogError($"SL_TaskManager.AddSL_TaskNeedDisappearNpc() Error(需要特殊处理的Npc数组长度为0) LS_Task = '{SL_TaskValue.GetInstance().myCurrentSL_Task.SL_TaskID}'");

        if (tempTask.SL_NeedSpecialTreatmentNpcID[0].Equals("-1")) return;
        if (tempTask.SL_NeedSpecialTreatmentNpcID[0].Equals("0") || tempTask.SL_NeedSpecialTreatmentNpcPos[0].Equals("0")) Debug.LogError($"SL_TaskManager.AddSL_TaskNeedDisappearNpc() Error(值为0，应为-1) LS_Task = '{SL_TaskValue.GetInstance().myCurrentSL_Task.SL_TaskID}'");

        for (int i = 0; i < tempTask.SL_NeedSpecialTreatmentNpcID.Length; i++)
        {
            string[] tempStr = tempTask.SL_NeedSpecialTreatmentNpcID[i].Split('*');
            string additionalType = tempStr[0];
            int additionalID = Convert.ToInt32(tempStr[1]);

            switch (additionalType)
            {
                case "npc":
                    AddAdditional_NpcType(additionalType, additionalID, tempTask.SL_NeedSpecialTreatmentNpcPos[i]); break;
                default:
                    Debug.LogError($"SL_TaskManager.AddSL_TaskSceneNpcAdditional() Error(出现新类型) LS_Task = '{SL_TaskValue.GetInstance().myCurrentSL_Task.SL_TaskID}'"); break;
            }
        }
    }
    #endregion

    #region 增加剧情任务事件生成物体
    /// <summary>
    /// 生成剧情任务Npc回调函数
    /// </summary>
    /// <param name="taskNpcTrans"></param>
    void AddDicSL_TaskSceneNpc(int npcID, Transform taskNpcTrans)
    {
        if (SL_TaskValue.GetInstance().dicCurrentSL_TaskTrans_Npc.ContainsKey(npcID) || SL_TaskValue.GetInstance().listSL_TaskSceneNpcID.Contains(npcID))
        {
            Debug.LogError($"SL_TaskManager.AddSL_TaskNewSceneNpcEvent() Error(生成的剧情任务Npc重复) LS_Task = '{SL_TaskValue.GetInstance().myCurrentSL_Task.SL_TaskID}', NpcID = '{npcID}', TaskSchedule = '{SL_TaskValue.GetInstance().myStoryLine_TaskDB.CurrentSL_TaskSchedule}'");
            return;
        }
        SL_TaskValue.GetInstance().dicCurrentSL_TaskTrans_Npc.Add(npcID, taskNpcTrans);
        SL_TaskValue.GetInstance().listSL_TaskSceneNpcID.Add(npcID);
        SL_TaskAddNpcCallBack(npcID);
    }
    /// <summary>
    /// 销毁剧情任务Npc回调函数
    /// </summary>
    /// <param name="npcID"></param>
    public void RemoveDicSL_TaskSceneNpc(int npcID)
    {
        if (SL_TaskValue.GetInstance().dicCurrentSL_TaskTrans_Npc.ContainsKey(npcID) == false || SL_TaskValue.GetInstance().listSL_TaskSceneNpcID.Contains(npcID) == false)
        {
            Debug.LogError($"SL_TaskManager.RemoveSL_TaskNewSceneNpcEvent() Error(生成的剧情任务Npc缺失) LS_Task = '{SL_TaskValue.GetInstance().myCurrentSL_Task.SL_TaskID}', NpcID = '{npcID}'");
            return;
        }
        SL_TaskValue.GetInstance().dicCurrentSL_TaskTrans_Npc.Remove(npcID);
        SL_TaskValue.GetInstance().listSL_TaskSceneNpcID.Remove(npcID);
        SL_TaskDestoryNpcCallBack(npcID);
    }
    /// <summary>
    /// 清除生成任务Npc组件存储
    /// </summary>
    public void ClearDicSL_TaskSceneNpc()
    {
        if (SL_TaskValue.GetInstance().dicCurrentSL_TaskTrans_Npc.Count == 0) return;

        // Keys are copied first because RemoveDicSL_TaskSceneNpc changes the dictionary, and
        // changing a Dictionary during foreach throws InvalidOperationException.
        List<int> keys = new List<int>();
        foreach (int key in SL_TaskValue.GetInstance().dicCurrentSL_TaskTrans_Npc.Keys)
        {
            keys.Add(key);
        }

        for (int i = 0; i < keys.Count; i++)
        {
            int taskNpcID = keys[i];
            Transform taskNpcTrans = SL_TaskValue.GetInstance().dicCurrentSL_TaskTrans_Npc[taskNpcID];

            if (taskNpcTrans.childCount > 1)//这样写是为了处理道具转动物特殊情况
            {
                if (taskNpcTrans.childCount == 2)
                {
                    UnityEngine.Object.Destroy(taskNpcTrans.GetChild(1).gameObject);
                }
                else
                {
                    // Deletes from the last child down to index 1, so child 0, the model set up by
                    // AddNpcTrans, is kept.
                    for (int j = taskNpcTrans.childCount - 1; j >= 1; j--)
                    {
                        UnityEngine.Object.Destroy(taskNpcTrans.GetChild(j).gameObject);
                    }
                }
            }
            // Moves the NPC out of SL_NpcPoint to the object tagged "GameController" before it
            // goes back to the pool.
            taskNpcTrans.SetParent(GameObject.FindWithTag("GameController").transform);
            Component component;
            component = taskNpcTrans.GetComponent<SL_TaskSceneAdditionalCont>();
            if (component != null)
            {
                UnityEngine.Object.Destroy(component);
            }
            component = taskNpcTrans.GetComponent<SL_TaskSceneNpcCont>();
            if (component != null)
            {
                UnityEngine.Object.Destroy(component);
            }
            // Untracking runs before pooling so the fixed twin of a special ID is shown again.
            RemoveDicSL_TaskSceneNpc(taskNpcID);
            MyPoolManager.instance.DelGameObject(taskNpcTrans);
        }
    }

    /// <summary>
    /// Keeps one list per type string, created when the first object of that type is added.
    /// </summary>
    void AddDicSL_TaskSceneOther(string otherType, Transform taskNpcTrans)
    {
        if (SL_TaskValue.GetInstance().dicCurrentSL_TaskTrans_Other.ContainsKey(otherType))
        {
            SL_TaskValue.GetInstance().dicCurrentSL_TaskTrans_Other[otherType].Add(taskNpcTrans);
        }
        else
        {
            List<Transform> tempList = new List<Transform>();
            SL_TaskValue.GetInstance().dicCurrentSL_TaskTrans_Other.Add(otherType, tempList);
            SL_TaskValue.GetInstance().dicCurrentSL_TaskTrans_Other[otherType].Add(taskNpcTrans);
        }
    }

    /// <summary>
    /// 清除剧情任务除Npc之外生成的物体
    /// </summary>
    public void ClearDicSL_TaskSceneOther()
    {
        if (SL_TaskValue.GetInstance().dicCurrentSL_TaskTrans_Other.Count == 0) return;

        List<string> keys = new List<string>();
        // Keys are copied because each type is removed from the dictionary inside the loop.
        foreach (string key in SL_TaskValue.GetInstance().dicCurrentSL_TaskTrans_Other.Keys)
        {
            keys.Add(key);
        }

        for (int i = 0; i < keys.Count; i++)
        {
            string otherType = keys[i];

            for (int j = 0; j < SL_TaskValue.GetInstance().dicCurrentSL_TaskTrans_Other[otherType].Count; j++)
            {
                Transform taskNpcTrans = SL_TaskValue.GetInstance().dicCurrentSL_TaskTrans_Other[otherType][j];
                if (otherType.Equals("biology"))
                {
                    //组件移除
                    Component tempComponent;
                    tempComponent = taskNpcTrans.GetComponent<SL_TaskSceneAdditionalCont>();
                    if (tempComponent != null)
                    {
                        UnityEngine.Object.Destroy(tempComponent);
                    }
                    //播放动画
                    Animator animator = taskNpcTrans.GetChild(1).GetComponent<Animator>();
                    animator.SetInteger("AnimState", 100);
                    //生物播放动画时需要走进陆地生物场景再删除物体
                    taskNpcTrans.SetParent(GameObject.FindWithTag("GameController").transform);
                    taskNpcTrans.localPosition = new Vector3(50, 0, 0);
                    MyPoolManager.instance.DelGameObject(taskNpcTrans);
                }
                else
                {
                    UnityEngine.Object.Destroy(taskNpcTrans.gameObject);
                }
            }

            SL_TaskValue.GetInstance().dicCurrentSL_TaskTrans_Other.Remove(otherType);
        }
    }
    #endregion

    #region 死海湖剧情任务拾取

    #region 物体的生成
    /// <summary>
    /// Places pickups for every unfinished target, as many as the target still needs, each at a
    /// different random pick location. A target with demand 5 and current 2 gets 3 objects on 3
    /// separate locations.
    /// </summary>
    public void AddSL_TaskPickGoods()
    {
        MySL_Task tempTask = SL_TaskValue.GetInstance().myCurrentSL_Task;
        List<MySL_TaskTargetDB> tempTaskTargetList = SL_TaskValue.GetInstance().listSL_TaskTargetDB;

        if (Array.IndexOf(tempTask.SL_TaskType, 25) == -1)
        {
            // A task without type 25 is only logged, and placement still runs for its target rows.
            Debug.LogError($"SL_TaskManager.AddSL_TaskPickGoods() Error(异常调用拾取类型),  mySL_Task.SL_TaskID = '{tempTask.SL_TaskID}', mySL_Task.SL_TaskType = '{tempTask.SL_TaskType}'");
        }
        List<int> tempRentSL_PickLocationID = new List<int>();
        foreach (int item in MyDictionary.dicPickLocation.Keys)
        {
            tempRentSL_PickLocationID.Add(item);
        }
        for (int i = 0; i < tempTaskTargetList.Count; i++)
        {
            MySL_TaskTargetDB tempTaskTarget = tempTaskTargetList[i];
            if (tempTaskTarget.SL_TaskTargetIsFinish == 0)
            {
                int num = tempTaskTarget.SL_TaskTargetDemandNum - tempTaskTarget.SL_TaskTargetCurrentNum;
                for (int j = 0; j < num; j++)
                {
                    // Each used location is removed from the candidate list, so locations never
                    // repeat; the number of pickups in one call must not exceed the number of pick
                    // locations.
                    int tempRandom = UnityEngine.Random.Range(0, tempRentSL_PickLocationID.Count);
                    Transform tempGOTrans = MyPoolManager.instance.GetGameObj("Collect_" + tempTaskTarget.SL_TaskTargetEvent, SL_NpcPoint).transform;
                    tempGOTrans.localScale = new Vector3(1.5f, 1.5f, 1.5f);
                    // The name "Collect_" plus the event number is what RemoveSL_TaskPickGoods
                    // parses to record the pick.
                    tempGOTrans.name = "Collect_" + tempTaskTarget.SL_TaskTargetEvent;
                    tempGOTrans.localPosition = MyDictionary.dicPickLocation[tempRentSL_PickLocationID[tempRandom]];
                    tempRentSL_PickLocationID.RemoveAt(tempRandom);
                }
            }
        }
    }
    #endregion

    #region 拾取事件
    public void RemoveSL_TaskPickGoods(GameObject goods)
    {
        // "Collect_7" splits into "Collect" and "7", so one pick of event 7 is recorded before the
        // object is destroyed.
        string[] names = goods.name.Split('_');
        MyTools.SaveDataBase_SLTask(Task_EventType.Pick, Convert.ToInt32(names[1]), 1);
        UnityEngine.Object.Destroy(goods);
    }
    #endregion

    #endregion

    #region 剧情任务生成Npc的回调
    /// <summary>
    /// For IDs 1, 2, 3, 100037 and 100068 the fixed scene object is hidden by zero scale while a
    /// spawned copy exists; other IDs are handed to MySceneNpcCreateMgr.
    /// </summary>
    void SL_TaskAddNpcCallBack(int NpcID)
    {
        //临时解决方案
        if (NpcID == 1)
        {
            Sister2018Trans.localScale = Vector3.zero;
        }
        else if (NpcID == 2)
        {
            Brother2018Trans.localScale = Vector3.zero;
        }
        else if (NpcID == 3)
        {
            Robot2018Trans.localScale = Vector3.zero;
        }
        else if (NpcID == 100037)
        {
            SceneDani2018Trans.localScale = Vector3.zero;
        }
        else if (NpcID == 100068)
        {
            SceneJuShuTrans.localScale = Vector3.zero;
        }
        //正式内容
        else
        {
            MySceneNpcCreateMgr.Instance.SL_TaskAddNpcCallBack(NpcID);
            MySceneNpcCreateMgr.Instance.RefreshSceneNpcList(NpcID, true);
        }
    }
    /// <summary>
    /// Undoes SL_TaskAddNpcCallBack: fixed objects return to scale 0.74, and other IDs only update
    /// the scene NPC list.
    /// </summary>
    void SL_TaskDestoryNpcCallBack(int NpcID)
    {
        //临时解决方案
        if (NpcID == 1)
        {
            Sister2018Trans.localScale = new Vector3(0.74f, 0.74f, 0.74f);
        }
        else if (NpcID == 2)
        {
            Brother2018Trans.localScale = new Vector3(0.74f, 0.74f, 0.74f);
        }
        else if (NpcID == 3)
        {
            Robot2018Trans.localScale = new Vector3(0.74f, 0.74f, 0.74f);
        }
        else if (NpcID == 100037)
        {
            SceneDani2018Trans.localScale = new Vector3(0.74f, 0.74f, 0.74f);
        }
        else if (NpcID == 100068)
        {
            SceneJuShuTrans.localScale = new Vector3(0.74f, 0.74f, 0.74f);
        }
        //正式内容
        else
        {
            MySceneNpcCreateMgr.Instance.RefreshSceneNpcList(NpcID, false);
        }
    }

    #endregion

    #region 主界面剧情信息提示更新
    /// <summary>
    /// Shows the start hint for the begin NPC only when hints are enabled, a task exists, its level
    /// is reached and the schedule is still 0; every other case hides it.
    /// </summary>
    void MainInterfaceNewSL_TaskHint()
    {
        if (isOpenMainInterface == false) return;

        if (SL_TaskValue.GetInstance().CurrentSL_TaskID == -1)
        {
            MainInterfaceRightHint.instance.ST_TaskHide();
            return;
        }

        //未到解锁等级
        if (SL_TaskValue.GetInstance().myCurrentSL_Task.SL_UnlockLevel > MyData.player.Grade)
        {
            MainInterfaceRightHint.instance.ST_TaskHide();
            return;
        }

        //未点击完
        if (SL_TaskValue.GetInstance().myStoryLine_TaskDB.CurrentSL_TaskSchedule != 0)
        {
            MainInterfaceRightHint.instance.ST_TaskHide();
            return;
        }
        MainInterfaceRightHint.instance.ST_TaskShow(SL_TaskValue.GetInstance().myCurrentSL_Task.SL_Npc_Begin_ID);
    }
    #endregion

    #region 剧情任务领取奖励
    /// <summary>
    /// Pays the rewards of the current task in three passes, then records one finished-task
    /// achievement. The passes are other rewards written as type and ID joined by '*', one optional
    /// drawing, and currencies written as type and amount joined by '*'. A "-1" entry is skipped.
    /// </summary>
    public void GetReward()
    {
        MySL_TaskDB tempTaskDB = SL_TaskValue.GetInstance().myStoryLine_TaskDB;
        MySL_Task tempTask = SL_TaskValue.GetInstance().myCurrentSL_Task;

        #region 其它奖励
        for (int i = 0; i < tempTask.SL_OtherReward.Length; i++)
        {
            if (tempTask.SL_OtherReward[i].Equals("-1")) continue;
            string[] otherReward = tempTask.SL_OtherReward[i].Split('*');
            string rewardType = otherReward[0];
            string rewardID = otherReward[1];
            switch (rewardType)
            {
                case "sl_letter":
                    MyStoryLine_Letter tempLetter = MyDictionary.dicMyStoryLine_Letter[Convert.ToInt32(rewardID)];
                    //增加信件成就
                    MyTools.SaveDataBase_Achievement(AchievementType.LetterNumber.ToString(), 1, tempLetter.BackpackType, 0);
                    // When the home manager exists it records the item itself; otherwise the item
                    // is written straight to the database with the current timestamp.
                    if (SisAndBroHomeManager.Instance != null)
                    {
                        SisAndBroHomeManager.Instance.AddMyStoryLine_Letter(Convert.ToInt32(rewardID));
                    }
                    else
                    {
                        SqliteMethodImplementation.GetInstance().AddMyStoryLine_Letter(Convert.ToInt32(rewardID), MyTools.GetCurrentTimeStamp(), 0);
                    }
                    TaskFinishHint.Instance.TextHint(string.Format(MyDictionary.dicLanguageTable["Obtained_1"][MyData.LanguageID], MyDictionary.dicMyStoryLineLG_Language[tempLetter.LetterTitleLanguID][MyData.LanguageID]), true, string.Empty);
                    break;
                case "sl_goods":
                    MyStoryLine_Goods tempGoods = MyDictionary.dicMyStoryLine_Goods[Convert.ToInt32(rewardID)];
                    if (SisAndBroHomeManager.Instance != null)
                    {
                        SisAndBroHomeManager.Instance.AddMyStoryLine_Goods(Convert.ToInt32(rewardID));
                    }
                    else
                    {
                        SqliteMethodImplementation.GetInstance().AddMyStoryLine_Goods(Convert.ToInt32(rewardID), MyTools.GetCurrentTimeStamp(), 0);
                    }
                    TaskFinishHint.Instance.TextHint(string.Format(MyDictionary.dicLanguageTable["Obtained_1"][MyData.LanguageID], MyDictionary.dicMyStoryLineLG_Language[tempGoods.GoodsNameLanguID][MyData.LanguageID]), true, string.Empty);
                    break;
                case "clothes":
                    // Clothes are added only through the home manager; without it, only the hint
                    // is shown.
                    if (SisAndBroHomeManager.Instance != null)
                    {
                        SisAndBroHomeManager.Instance.AddClothes(Convert.ToInt32(rewardID));
                    }
                    TaskFinishHint.Instance.TextHint("获得新服装", true, string.Empty);
                    break;
                case "npcStories":
                    if (MyDictionary.dicMyNpcStories.ContainsKey(rewardID) == false)
                    {
                        Debug.LogError($"SL_TaskManager.GetReward()  剧情任务奖励[人物故事][ID]出现错误 rewardID = '{rewardID}'");
                        break;
                    }
                    MyNpcStories tempNpcStory = MyDictionary.dicMyNpcStories[rewardID];
                    // The second '_' part of the story title ID selects the NPC named in the hint:
                    // "sister" uses NPC 1 and "brother" NPC 2; any other value is logged and falls
                    // back to NPC 1.
                    string[] tempTitleLG = tempNpcStory.Title_LangID.Split('_');
                    string npcType = tempTitleLG[1];
                    MyNpc story_Npc;
                    switch (npcType)
                    {
                        case "sister":
                            story_Npc = MyDictionary.dicMyNpcDate[1]; break;
                        case "brother":
                            story_Npc = MyDictionary.dicMyNpcDate[2]; break;

                        default:
                            Debug.LogError($"SL_TaskManager.GetReward()  人物故事标题解析出现错误 NpcStories.ID = '{tempNpcStory.Id}', NpcStories.Title_LangID = '{tempNpcStory.Title_LangID}', npcType = '{npcType}'");
                            story_Npc = MyDictionary.dicMyNpcDate[1];
                            break;
                    }
                    MyNpc belong_Npc = MyDictionary.dicMyNpcDate[tempNpcStory.NpcID];
                    if (NpcStoriesManager.Instance != null)
                    {
                        NpcStoriesManager.Instance.AddOneNpcStory(rewardID);
                    }
                    else
                    {
                        SqliteMethodImplementation.GetInstance().AddMyNpcStories(rewardID, MyTools.GetCurrentTimeStamp(), 0);
                    }
                    TaskFinishHint.Instance.TextHint(string.Format(MyDictionary.dicLanguageTable["SL_GetNewStoriesHint"][MyData.LanguageID], MyDictionary.dicLanguageTable[story_Npc.npcName][MyData.LanguageID], MyDictionary.dicLanguageTable[belong_Npc.npcName][MyData.LanguageID]), true, string.Empty);
                    //增加人物故事获取成就
                    MyTools.SaveDataBase_Achievement(AchievementType.CollectNpcIntroduction.ToString(), 1, 0, 0);
                    break;
                case "npcUnlock":
                    SqliteMethodImplementation.GetInstance().AddMyNpcActivationID(Convert.ToInt32(rewardID));
                    break;

                default:
                    break;
            }
        }
        #endregion

        #region 图纸
        if (tempTask.SL_Reward_DrawingID_Int != -1)
        {
            int drawingID = tempTask.SL_Reward_DrawingID_Int;
            MyDrawing tempDraw = MyDictionary.dicDraw[drawingID];
            string tempHintText = "获得" + MyDictionary.dicLanguageTable[tempDraw.DrawingNameID][MyData.LanguageID] + "图纸";
            TaskFinishHint.Instance.TextHint(tempHintText, true, string.Empty);
            string tempRentDrawingIageSourseId = tempDraw.DrawingPic;

            // When this drawing ID is not owned but a drawing with the same picture is, the owned
            // drawing's ID is used, so the reward adds to it.
            if (MyData.myHaveDrawingWithIageId.ContainsKey(drawingID) == false && MyData.myHaveDrawingWithIageName.ContainsKey(tempRentDrawingIageSourseId))
            {
                drawingID = MyData.myHaveDrawingWithIageName[tempRentDrawingIageSourseId].DrawingID;
            }

            if (MyData.myHaveDrawingWithIageId.ContainsKey(drawingID))
            {
                // The cached chip counts at indexes 0 and 2 are incremented in place and the new
                // values are written to the database.
                SqliteMethodImplementation.GetInstance().UpdateDrawingChip(drawingID, MyData.myDrawingChipDB[drawingID][0] += 1, MyData.myDrawingChipDB[drawingID][2] += 1, 0);
            }
            else//只是为了剧情图纸
            {
                SqliteMethodImplementation.GetInstance().InsertDate(drawingID);
                //集齐物种所有部位图纸时激活物种
                int tempBioID = Convert.ToInt32(tempDraw.DrawingPic.Split('.')[1]);
                bool isTrue = true;
                string[] tempDrawName = MyDictionary.dicMyOriginalStyleBiologyWithID[tempBioID].OriginalBiologyPartsID.Split('|');
                // The species is unlocked and the completion panel opened only if every '|'
                // separated part drawing is already in the owned-by-name cache.
                for (int j = 0; j < tempDrawName.Length; j++)
                {
                    if (!MyData.myHaveDrawingWithIageName.ContainsKey(tempDrawName[j]))
                    {
                        isTrue = false;
                        break;
                    }
                }
                if (isTrue)
                {
                    SqliteMethodImplementation.GetInstance().AddBioID(tempBioID);
                    //跳碎片板的类型
                    SL_TaskValue.GetInstance().GetAllDrawingOriginBioID = tempBioID;
                    SL_TaskValue.GetInstance().GetDrawingID = drawingID;
                    SL_TaskAllPanelOpenMgr.Instance.OpenGetAllDrawingPanel();
                }
                else
                {
                    SL_TaskValue.GetInstance().GetAllDrawingOriginBioID = -1;
                }
            }
        }
        #endregion

        #region 货币
        // Gold, diamond and experience each take the next HarvestPrefab_Other entry, so gold then
        // experience use entries 0 and 1; there must be at least as many entries as such rewards.
        int rewardHarvestPrefab_Other = 0;
        for (int i = 0; i < tempTask.SL_CurrencyReward.Length; i++)
        {
            if (tempTask.SL_CurrencyReward[i].Equals("-1")) continue;
            string[] tempModeArray_SL_CurrencyReward = tempTask.SL_CurrencyReward[i].Split('*');
            int CurrencyType = Convert.ToInt32(tempModeArray_SL_CurrencyReward[0]);
            int CurrencyNum = Convert.ToInt32(tempModeArray_SL_CurrencyReward[1]);
            MyCurrency tempCurrency = MyDictionary.dicMyCurrency[CurrencyType];
            switch (CurrencyType)
            {
                case 1:
                    if (Array.IndexOf(tempTask.SL_TaskType, 23) != -1)
                    {
                        // For type 23 tasks, the gold and experience paid are the amounts saved by
                        // DeliverEnd instead of the configured numbers.
                        CurrencyNum = tempTaskDB.RewardGoldNumber;
                    }
                    MyGDEController.ChangeGoldNotSynchronize(CurrencyNum);
                    MyTools.PickThing(HarvestPrefab_Other[rewardHarvestPrefab_Other], CurrencyNum, FlyType.gold, true);
                    rewardHarvestPrefab_Other++;
                    break;
                case 2:
                    MyGDEController.ChangeDiamondNotSynchronize(CurrencyNum);
                    MyTools.PickThing(HarvestPrefab_Other[rewardHarvestPrefab_Other], CurrencyNum, FlyType.diamond, true);
                    rewardHarvestPrefab_Other++;
                    break;
                case 3:
                    if (Array.IndexOf(tempTask.SL_TaskType, 23) != -1)
                    {
                        CurrencyNum = tempTaskDB.RewardExpNumber;
                    }
                    MyTools.PickThing(HarvestPrefab_Other[rewardHarvestPrefab_Other], CurrencyNum, FlyType.exp, true);
                    rewardHarvestPrefab_Other++;
                    MyGDEController.ExpUp(CurrencyNum);
                    break;
                case 4:
                case 5:
                case 6:
                case 7:
                    // Currencies 4 to 7 add to the asset count stored under the currency's PicID,
                    // and a ticket fly effect starts from Canvas_Highest.
                    int tempCurrentNum = MyData.dicMySingleData[tempCurrency.PicID];
                    SqliteMethodImplementation.GetInstance().UpdateAssetsNum(tempCurrency.PicID, (tempCurrentNum + CurrencyNum));
                    GameObject tempGO = MyPoolManager.instance.GetGameObj("Fly_Ticket", Canvas_Highest);
                    MyFlyScript2018 tempFly = tempGO.AddComponent<MyFlyScript2018>();
                    tempFly.Fly(tempGO.transform, CurrencyNum, FlyType.diamond, 1f, tempCurrency.PicID);
                    break;
                default:
                    break;
            }
        }
        #endregion

        //完成剧情任务成就
        MyTools.SaveDataBase_Achievement(AchievementType.FinishStoryTaskNumber.ToString(), 1, 0, 0);
    }
    #endregion

    #region 剧情任务增加图纸
    /// <summary>
    /// For a type 23 task at schedule 0 with a species to give, each part drawing of that species
    /// not owned by ID or by name is inserted, and then the species is added. The parts are split
    /// on '|' and mapped to drawing IDs through dicStrToOriginDrawID.
    /// </summary>
    void GiveSL_TaskDrawing()
    {
        MySL_Task tempTask = SL_TaskValue.GetInstance().myCurrentSL_Task;
        MySL_TaskDB tempTaskDB = SL_TaskValue.GetInstance().myStoryLine_TaskDB;
        //在对话中赠送图纸
        if (Array.IndexOf(tempTask.SL_TaskType, 23) != -1 && tempTaskDB.CurrentSL_TaskSchedule == 0 && tempTask.SL_GiveOriginBioID != -1)
        {
            int disabled = tempTask.SL_GiveOriginBioID;
            MyOriginalStyleBiology tempOBio = MyDictionary.dicMyOriginalStyleBiologyWithID[disabled];
            string[] mats = tempOBio.OriginalBiologyPartsID.Split('|');
            for (int i = 0; i < mats.Length; i++)
            {
                int matID = MyDictionary.dicStrToOriginDrawID[mats[i]];
                if (MyData.myHaveDrawingWithIageId.ContainsKey(matID))
                {
                    continue;
                }
                if (MyData.myHaveDrawingWithIageName.ContainsKey(mats[i]))
                {
                    continue;
                }
                SqliteMethodImplementation.GetInstance().InsertDate(matID);
            }
            SqliteMethodImplementation.GetInstance().AddBioID(tempTask.SL_GiveOriginBioID);
        }
    }
    #endregion

    #region 小王城主界面可完成的剧情任务判断
    /// <summary>
    /// Returns -1 when there is no task, its level is locked or the schedule is 0; 1 when it can be
    /// finished; otherwise 0. For example, a type 22 task already delivered returns 1 at once.
    /// </summary>
    public int Sl_TaskIsCanFinishState_2018()
    {
        MySL_TaskDB tempTaskDB = SL_TaskValue.GetInstance().myStoryLine_TaskDB;
        MySL_Task tempTask = SL_TaskValue.GetInstance().myCurrentSL_Task;
        if (tempTaskDB.CurrentSL_TaskID == -1) return -1;
        if (tempTask.SL_UnlockLevel > MyData.player.Grade) return -1;
        if (tempTaskDB.CurrentSL_TaskSchedule == 0) return -1;

        if (Array.IndexOf(tempTask.SL_TaskType, 3) != -1)
            return 1;
        if (Array.IndexOf(tempTask.SL_TaskType, 22) != -1 || Array.IndexOf(tempTask.SL_TaskType, 24) != -1 || Array.IndexOf(tempTask.SL_TaskType, 23) != -1)
        {
            if (tempTaskDB.IsDeliverFinish == 1)
                return 1;
            // At schedule 1 a commit task counts as finishable only at a "b" NPC and only in the
            // CanFinish or FinishedCanReceiveReward state.
            if (tempTaskDB.CurrentSL_TaskSchedule == 1)
            {
                //指定Npc增加任务完成度
                if (tempTask.SL_DeliverTaskNpcType.Equals("b"))
                {
                    if (SL_TaskValue.GetInstance().CurrentSL_TaskState.Equals(SL_TaskState.CanFinish) || SL_TaskValue.GetInstance().CurrentSL_TaskState.Equals(SL_TaskState.FinishedCanReceiveReward))
                    {
                        return 1;
                    }
                    else
                    {
                        return 0;
                    }
                }
                else
                {
                    return 0;
                }
            }
            else
            {
                // At schedule 2 a "b" deliver type always counts as finishable; any other type
                // depends on the task state.
                if (tempTask.SL_DeliverTaskNpcType.Equals("b"))
                {
                    return 1;
                }
                else
                {
                    if (SL_TaskValue.GetInstance().CurrentSL_TaskState.Equals(SL_TaskState.CanFinish) || SL_TaskValue.GetInstance().CurrentSL_TaskState.Equals(SL_TaskState.FinishedCanReceiveReward))
                    {
                        return 1;
                    }
                    else
                    {
                        return 0;
                    }
                }
            }
        }
        else
        {
            // Tasks that are neither dialogue nor commit depend only on the count-complete flag.
            if (SL_TaskValue.GetInstance().CurrentTaskIsFinish_CountType)
                return 1;
            return 0;
        }
    }
    #endregion
}
