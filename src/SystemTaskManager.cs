/*
 * Keeps the player's system tasks in step across the SQLite store, the shared SystemTask_Value
 * cache and the scene's task-table hint objects. On Awake it loads the saved tasks and finished
 * IDs into the cache, grants any tasks that have become eligible, and starts a coroutine that
 * polls each frame for the scene objects. Gameplay code reports progress through
 * UpdateOneSystemTask_ChangeNum, which finds the task by event type and event ID, writes the new
 * progress to the database and the cache, and refreshes the open panel. Claiming a task through
 * FinishOneSystemTaskDB moves it to the finished list and grants the tasks it unlocks. Most
 * state-changing paths end in SceneStateHintJudge, which decides which of the table's yes/no
 * children is visible.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using System;


/// <summary>
/// Singleton MonoBehaviour; the static instance is overwritten by whichever object runs Awake last.
/// </summary>
public class SystemTaskManager : MonoBehaviour
{

    public static SystemTaskManager instance;

    /// <summary>
    /// Minimum player grade for system tasks, read from config in Awake; AddSystemTaskDB and
    /// UpdateOneSystemTask_ChangeNum both return early below it.
    /// </summary>
    public int systemTaskOpenLevel;

    /// <summary>
    /// 记录场景中大任务桌子（主线任务显示与隐藏表示）
    /// </summary>
    public Transform taskTable;

    /// <summary>
    /// 大任务桌子子物体，yes
    /// </summary>
    public GameObject taskTableYes;
    /// <summary>
    /// 大任务桌子子物体，No
    /// </summary>
    public GameObject taskTableNo;

    /// <summary>
    /// 是否打开了系统任务面板
    /// </summary>
    public bool isOpenSysTPanel;

    /// <summary>
    /// Last state applied by SceneStateHintShow; 100 matches none of -1, 0 or 1, so the first real
    /// request is never skipped as a repeat.
    /// </summary>
    int currentSceneHintShowState = 100;

    void Awake()
    {
        // The open level is read before AddSystemTaskDB runs, because that method compares the
        // player grade against it.
        instance = this;
        systemTaskOpenLevel = System.Convert.ToInt32(MyDictionary.dicMyValue[MyValue.Key_111]);

        // Calls to SceneStateHintJudge before the scene objects are found do nothing, so the
        // coroutine's own call after the objects appear is what sets the first visible state.
        StartCoroutine(IeFindSceneTransform());

        // Loading must come first: AddSystemTaskDB filters against the finished list and the
        // held-task dictionary that GetMySystemTaskDB fills.
        GetMySystemTaskDB();
        AddSystemTaskDB();
    }


    /// <summary>
    /// Polls once per frame until the table and both hint children are found; there is no timeout
    /// that ends the loop.
    /// </summary>
    IEnumerator IeFindSceneTransform()
    {
        int time = 0;
        FindSceneTransform();

        while (taskTable == null || taskTableYes == null || taskTableNo == null)
        {
            time++;
            // Once time reaches 300, the error is logged on that frame and on every later frame
            // while the objects are still missing, and the search keeps going.
            if (time >= 300)
            {
                DebugLogError("SystemTaskManager.FindSceneTransform() 未找到场景物体");
            }
            FindSceneTransform();
            yield return null;
        }

        // Waits one more frame after the objects are found, then applies the initial hint state.
        yield return null;
        SceneStateHintJudge();
    }


    /// <summary>
    /// 查找面板隐藏与显示的物体
    /// </summary>
    void FindSceneTransform()
    {
        // The null-conditional keeps a missing tag from throwing, and the method simply leaves the
        // fields null for the next poll.
        Transform goTemp = GameObject.FindWithTag("WallDecoration")?.transform;
        if (goTemp != null)
        {
            taskTable = goTemp.Find("WallDecoration|wallDecoration_0_1");//传在导游手里的桌子，也就是展示任务的桌子
            if (taskTable != null)
            {
                // Expects a "mainTaskHint" child whose child 0 is the "yes" marker and child 1 the
                // "no" marker; if that child is absent, Find returns null and GetChild throws.
                taskTableYes = taskTable.Find("mainTaskHint").GetChild(0).gameObject;
                taskTableNo = taskTable.Find("mainTaskHint").GetChild(1).gameObject;
            }
        }
    }





    /// <summary>
    /// 加载和创建游戏存档是，从数据库中读取本地游戏系统任务数据
    /// </summary>
    void GetMySystemTaskDB()
    {
        //获取已领取系统任务
        SystemTask_Value.GetInstance().listFinishSystemTaskID = new List<int>();
        // Replaces the list created just above, so the finished IDs from the database become the
        // cached finished list.
        SystemTask_Value.GetInstance().listFinishSystemTaskID = SqliteMethodImplementation.GetInstance().GetSystemTaskFinish();
        //获取本地游戏,系统任务
        SystemTask_Value.GetInstance().dicSystemTaskDB = new Dictionary<int, SystemTaskDB>();
        // Event index: event type, then event ID, then task; progress updates find tasks only
        // through this map.
        SystemTask_Value.GetInstance().dicSystemTaskEvent = new Dictionary<int, Dictionary<int, SystemTaskDB>>();

        // The counters are reset here because AddOneStsTaskDBToDic increments them once per task
        // during the rebuild below.
        SystemTask_Value.GetInstance().CurrentSysTFinishNumber = 0;
        SystemTask_Value.GetInstance().SysTaskNumber = 0;

        // Every loaded task is already in dicSystemTaskDB, so the Add inside AddOneStsTaskDBToDic
        // is skipped, which keeps the foreach from changing the dictionary it enumerates; the loop
        // only builds the counters and the event index.
        SystemTask_Value.GetInstance().dicSystemTaskDB = SqliteMethodImplementation.GetInstance().GetSystemTaskDB();
        foreach (var item in SystemTask_Value.GetInstance().dicSystemTaskDB.Values)
        {
            AddOneStsTaskDBToDic(item);//将数据加入字典，用于判断今后的系统任务
        }
    }





    /// <summary>
    /// 将数据加入字典，用于判断今后的系统任务
    /// </summary>
    /// <param name="item"></param>
    void AddOneStsTaskDBToDic(SystemTaskDB item)
    {
        // SysTaskNumber counts tasks held; CurrentSysTFinishNumber counts held tasks whose target
        // is met but that are not yet claimed.
        SystemTask_Value.GetInstance().SysTaskNumber++;
        if (item.targetIsFinish == 1)
        {
            SystemTask_Value.GetInstance().CurrentSysTFinishNumber++;
        }

        if (!SystemTask_Value.GetInstance().dicSystemTaskDB.ContainsKey(item.taskID))
        {
            SystemTask_Value.GetInstance().dicSystemTaskDB.Add(item.taskID, item);
        }

        //查看此面板是否有此事件
        if (SystemTask_Value.GetInstance().dicSystemTaskEvent.ContainsKey(item.eventType))
        {
            //查看此面板是否有此事件中的事件ID
            if (SystemTask_Value.GetInstance().dicSystemTaskEvent[item.eventType].ContainsKey(item.eventID))
            {
                // With a duplicate (eventType, eventID) pair, the task is still counted and stays
                // in dicSystemTaskDB, but progress updates reach only the task that was indexed
                // first.
                DebugLogError(string.Format("SystemTaskManager.GetMySystemTaskDB() Error(存在相同的事件类型及ID) eventType = '{0}', eventID = '{1}', taskID = '{2}'", item.eventType, item.eventID, item.taskID));
            }
            else
            {
                SystemTask_Value.GetInstance().dicSystemTaskEvent[item.eventType].Add(item.eventID, item);
            }
        }
        else
        {
            // First task for this event type creates its inner dictionary keyed by event ID.
            Dictionary<int, SystemTaskDB> dicTiems = new Dictionary<int, SystemTaskDB>();
            dicTiems.Add(item.eventID, item);
            SystemTask_Value.GetInstance().dicSystemTaskEvent.Add(item.eventType, dicTiems);
        }
    }



    #region FinishOneSystemTaskDB与DeleteSystemTaskDB_One一套的作用是，领完任务的时候，将其记录于数据库，并在缓存中删除



    /// <summary>
	/// 领完任务的时候，将其记录于数据库，并在缓存中删除
	/// </summary>
	/// <param name="taskID"></param>
	public void FinishOneSystemTaskDB(int taskID)
    {
        // The indexer throws KeyNotFoundException if the player does not hold this taskID.
        SystemTaskDB systemTaskDB = SystemTask_Value.GetInstance().dicSystemTaskDB[taskID];
        DeleteSystemTaskDB_One(systemTaskDB);
        // Rerunning the grant pass after the task is recorded as finished lets tasks whose
        // precondition is this task be granted straight away.
        AddSystemTaskDB();
    }





    /// <summary>
    /// 领完任务的时候，将其记录于数据库
    /// </summary>
    /// <param name="systemTaskDB"></param>
    void DeleteSystemTaskDB_One(SystemTaskDB systemTaskDB)
    {
        SqliteMethodImplementation.GetInstance().DeleteOneSystemTaskDB(systemTaskDB.taskID);//从缓存中删除此任务
        SqliteMethodImplementation.GetInstance().AddSystemTaskFinish(systemTaskDB.taskID);//记录此任务到已完成表

        // Both counters drop by one, matching a task that was finished before it was claimed; e.g.
        // 3 held with 1 finished becomes 2 held with 0 finished.
        SystemTask_Value.GetInstance().CurrentSysTFinishNumber--;
        SystemTask_Value.GetInstance().SysTaskNumber--;

        // Once the ID is in this list, AddSystemTaskDB never grants it again and treats it as a
        // met precondition for other tasks.
        SystemTask_Value.GetInstance().listFinishSystemTaskID.Add(systemTaskDB.taskID);//记录此任务到已完成
        SystemTask_Value.GetInstance().dicSystemTaskDB.Remove(systemTaskDB.taskID);

        // When this is the only entry for its event type, the whole type is removed, so later
        // updates for that type stop at the ContainsKey check; otherwise only this event ID is
        // removed.
        if (SystemTask_Value.GetInstance().dicSystemTaskEvent[systemTaskDB.eventType].Count <= 1)
        {
            SystemTask_Value.GetInstance().dicSystemTaskEvent.Remove(systemTaskDB.eventType);
        }
        else
        {
            SystemTask_Value.GetInstance().dicSystemTaskEvent[systemTaskDB.eventType].Remove(systemTaskDB.eventID);
        }

        SceneStateHintJudge();
    }
    #endregion




    /// <summary>
    /// 向数据库中添加一个玩家拥有的系统任务
    /// （玩家空出系统任务时做判断，排除玩家已经拥有的系统任务）
    /// </summary>
    public void AddSystemTaskDB()
    {
        // Below the open level no task is granted; the same check guards progress updates.
        if (MyData.player.Grade < systemTaskOpenLevel)
        {
            return;
        }

        int nowPlayerLevel = MyData.player.Grade;

        // A config task is granted only when its unlock level is at most the player grade, it is
        // neither finished nor held, and its precondition is 0 or already finished; e.g. B with
        // precondition A is granted once A is in the finished list.
        foreach (var item in MyDictionary.dicMySystemTask.Values)
        {
            if (item.sysT_UnlockLevel <= nowPlayerLevel)//首先（玩家等级满足条件）
            {
                if (!SystemTask_Value.GetInstance().listFinishSystemTaskID.Contains(item.sysT_TaskID))//玩家未领取此系统任务
                {
                    if (!SystemTask_Value.GetInstance().dicSystemTaskDB.ContainsKey(item.sysT_TaskID))//玩家当前没有此系统任务
                    {
                        int preconditionID = item.sysT_PreconditionID;
                        // A precondition ID of 0 means the task has no prerequisite.
                        if (preconditionID.Equals(0))
                        {
                            AddSystemTaskDB_One(item);
                        }
                        else if (SystemTask_Value.GetInstance().listFinishSystemTaskID.Contains(preconditionID))//玩家已经完成了此系统任务的前置条件
                        {
                            AddSystemTaskDB_One(item);
                        }
                    }
                }
            }
        }
    }



    /// <summary>
    /// 向数据库中添加1个玩家新拥有的系统任务
    /// </summary>
    /// <param name="mySystemTask"></param>
    void AddSystemTaskDB_One(MySystemTask mySystemTask)
    {
        SystemTaskDB systemTaskDB = new SystemTaskDB();
        systemTaskDB.id = mySystemTask.sysT_PreconditionID;
        systemTaskDB.taskID = mySystemTask.sysT_TaskID;
        systemTaskDB.eventType = mySystemTask.sysT_EventType;
        systemTaskDB.eventID = mySystemTask.sysT_EventID;
        systemTaskDB.currentFinishNum = 0;
        systemTaskDB.demandNum = mySystemTask.sysT_TargetNumber;
        systemTaskDB.targetIsFinish = 0;

        //如果缓存中已经有此系统任务，则返回
        if (SystemTask_Value.GetInstance().dicSystemTaskEvent.ContainsKey(systemTaskDB.eventType)
            && SystemTask_Value.GetInstance().dicSystemTaskEvent[systemTaskDB.eventType].ContainsKey(systemTaskDB.eventID))
        {
            return;
        }


        // Building-level tasks are checked at grant time, so a target the player already meets is
        // saved as finished at once.
        if (systemTaskDB.eventType == 15)//任务类型为 生产建筑物等级提升
        {
            bool isFinishByEventType15 = false;
            // With eventID -1, every building with a nonzero BuildingID must reach the target
            // level; e.g. levels 3 and 5 against target 4 leave it unfinished, while an empty list
            // counts as finished.
            if (systemTaskDB.eventID == -1)//检查产业  类系统任务
            {
                List<MyProductionBuildingDataBase> myProductionBuildings = SqliteMethodImplementation.GetInstance().GetAllMyProductionBuilding();
                isFinishByEventType15 = true;
                for (int i = 0; i < myProductionBuildings.Count; i++)
                {
                    if (myProductionBuildings[i].BuildingID != 0)
                    {
                        if (myProductionBuildings[i].BuildingLevel < mySystemTask.sysT_EventType15_TargetLevel)
                        {
                            isFinishByEventType15 = false;
                        }
                    }
                }
            }
            else//指定ID的生产建筑物等级提升
            {
                // For a specific building, a null result means it is not owned, and the task stays
                // unfinished.
                MyProductionBuildingDataBase myProductionBuilding = SqliteMethodImplementation.GetInstance().GetOneMyProductionBuilding(systemTaskDB.eventID);
                if (myProductionBuilding != null && myProductionBuilding.BuildingLevel >= mySystemTask.sysT_EventType15_TargetLevel)
                {
                    isFinishByEventType15 = true;
                }
            }
            if (isFinishByEventType15)
            {
                systemTaskDB.currentFinishNum = systemTaskDB.demandNum;
                systemTaskDB.targetIsFinish = 1;
            }
        }
        else//除了生产建筑物等级提升类型之外的事件
        {
            // Progress for the types listed below starts from the current game counter; any other
            // type starts at 0.
            int currentfinishNumber = 0;

            #region 如果有机知识达到一定数量，则直接将目标完成，不走增加过程
            if (systemTaskDB.eventType == 18)//玩家当前人气
            {
                currentfinishNumber = MyData.player.Popularity;
            }
            if (systemTaskDB.eventType == 19)//学会的植物技能领取数量
            {
                currentfinishNumber = MyData.dicMySingleData["skillBioTotalNum"];
            }
            if (systemTaskDB.eventType == 10)//绿植收集数量
            {
                // The key is built from the event ID, e.g. eventID 3 reads "shelfTotalNum_3".
                currentfinishNumber = MyData.dicMySingleData["shelfTotalNum_" + systemTaskDB.eventID];
            }
            if (systemTaskDB.eventType == 20)//绿植收集数量shelfTotalNum_5
            {
                currentfinishNumber = MyData.dicMySingleData["shelfTotalNum_5"];
            }
            if (systemTaskDB.eventType == 26)//解锁的小岛屿数量
            {
                currentfinishNumber = MyData.dicMySingleData["expandLevel"];
            }
            if (systemTaskDB.eventType == 27)//拥有的材料支架总数量
            {
                currentfinishNumber = MyTools.GetOneMaterialShelfNumber(MyTools.MaterialShelfIDChangeIntToString(systemTaskDB.eventID));
            }
            if (systemTaskDB.eventType == 28)//拥有的生物支架总数量
            {
                currentfinishNumber = MyTools.GetOneBiologyShelfNumber(systemTaskDB.eventID);
            }


            // E.g. demand 10 with popularity 12 saves progress 10/10 and marks the task finished,
            // not 12/10.
            if (currentfinishNumber >= systemTaskDB.demandNum)//如果已经达到要求数量，则直接修改数据库即可
            {
                systemTaskDB.currentFinishNum = systemTaskDB.demandNum;
                systemTaskDB.targetIsFinish = 1;
            }
            else
            {
                systemTaskDB.currentFinishNum = currentfinishNumber;
            }
            #endregion
        }

        // The task is saved to the database first, then indexed; indexing also bumps the counters,
        // including the finished count when the task starts out complete.
        SqliteMethodImplementation.GetInstance().AddSystemTask(systemTaskDB);
        AddOneStsTaskDBToDic(systemTaskDB);//再添加到字典中
        //如果系统任务面板已经打开了，则通知该面板插入系统任务
        if (SystemTaskMgr.instance != null)
        {
            SystemTaskMgr.instance.AddOneItem(systemTaskDB.taskID);
        }

        SceneStateHintJudge();
    }






    #region UpdateOneSystemTask一套的作用是，更新系统任务的状态（完成进度）切显示状态



    /// <summary>
    /// 更新某一系统任务的状态
    /// </summary>
    /// <param name="eventType">事件类型</param>
    /// <param name="changeNumber">变化的数值</param>
    /// <param name="eventID">对应的ID</param>
    public void UpdateOneSystemTask_ChangeNum(int eventType, int changeNumber, int eventID)
    {
        // DebugLog has an empty body, so this trace produces no output.
        DebugLog(string.Format("SystemTaskManager. UpdateOneSystemTask_ChangeNum() eventType = '{0}', changeNumber = '{1}', eventID = {2}", eventType, changeNumber, eventID));

        if(MyData.player.Grade < systemTaskOpenLevel)
        {
            return;
        }
        // Events with no matching held task are ignored, as are events arriving after the task is
        // finished.
        if (!SystemTask_Value.GetInstance().dicSystemTaskEvent.ContainsKey(eventType))
        {
            return;
        }

        if (!SystemTask_Value.GetInstance().dicSystemTaskEvent[eventType].ContainsKey(eventID))
        {
            return;
        }
        //已经完成的任务，再去做别的操作不再进行
        if (SystemTask_Value.GetInstance().dicSystemTaskEvent[eventType][eventID].targetIsFinish == 1)
        {
            return;
        }

        // Only one task per (eventType, eventID) pair can receive progress, because the event
        // index holds a single entry for each pair.
        SystemTaskDB systemTaskDB = SystemTask_Value.GetInstance().dicSystemTaskEvent[eventType][eventID];
        DebugLog("HaveThisTask taskID = " + systemTaskDB.taskID);
        // The config entry provides the target building level and the text for the hint.
        MySystemTask myst = MyDictionary.dicMySystemTask[systemTaskDB.taskID];

        bool taskIsFinish = false;//记录是否任务完成了，用于控制ui显示

        //如果任务类型为 生产建筑物等级提升
        if (eventType == 15)
        {
            // Same all-buildings rule as at grant time; when it is not met, the method returns
            // before the panel refresh and the hint check.
            if (eventID == -1)//检查产业  类系统任务
            {
                List<MyProductionBuildingDataBase> myProductionBuildings = SqliteMethodImplementation.GetInstance().GetAllMyProductionBuilding();
                bool isFinishByEventType15 = true;
                for (int i = 0; i < myProductionBuildings.Count; i++)
                {
                    if (myProductionBuildings[i].BuildingID != 0)
                    {
                        if (myProductionBuildings[i].BuildingLevel < myst.sysT_EventType15_TargetLevel)
                        {
                            isFinishByEventType15 = false;
                        }
                    }
                }
                if (isFinishByEventType15)
                {
                    SaveFinishTask(systemTaskDB, myst);
                    taskIsFinish = true;
                }
                else
                {
                    return;
                }
            }
            else//指定ID的生产建筑物等级提升
            {
                MyProductionBuildingDataBase myProductionBuilding = SqliteMethodImplementation.GetInstance().GetOneMyProductionBuilding(eventID);
                if (myProductionBuilding != null && myProductionBuilding.BuildingLevel >= myst.sysT_EventType15_TargetLevel)
                {
                    SaveFinishTask(systemTaskDB, myst);
                    taskIsFinish = true;
                }
                else
                {
                    return;
                }
            }
        }
        else//除了生产建筑物等级提升类型之外的事件
        {
            // For the listed types, the current counter replaces the progress and changeNumber is
            // ignored; other types add changeNumber, e.g. 4 + 3 = 7 against demand 6 finishes the
            // task and stores 6.
            int newFinishNum = 0;//记录本次任务后的进度数

            #region 如果有机知识达到一定数量，则直接将目标完成，不走增加过程

            if (eventType == 18)//玩家当前人气
            {
                newFinishNum = MyData.player.Popularity;
            }
            else if (eventType == 19)//学会的植物技能领取数量
            {
                newFinishNum = MyData.dicMySingleData["skillBioTotalNum"];
            }
            else if (eventType == 10)//绿植收集数量
            {
                newFinishNum = MyData.dicMySingleData["shelfTotalNum_" + eventID];
            }
            else if (eventType == 20)//绿植收集数量
            {
                newFinishNum = MyData.dicMySingleData["shelfTotalNum_5"];
            }
            else if (eventType == 26)//解锁的小岛屿数量
            {
                newFinishNum = MyData.dicMySingleData["expandLevel"];
            }
            else if (eventType == 27)//拥有的材料支架总数量
            {
                newFinishNum = MyTools.GetOneMaterialShelfNumber(MyTools.MaterialShelfIDChangeIntToString(eventID));
            }
            else if (eventType == 28)//拥有的生物支架总数量
            {
                newFinishNum = MyTools.GetOneBiologyShelfNumber(eventID);
            }
            else
            {
                newFinishNum = systemTaskDB.currentFinishNum + changeNumber;
            }

            #endregion//如果有机知识达到一定数量，则直接将目标完成，不走增加过程

            if (newFinishNum >= systemTaskDB.demandNum)
            {
                SaveFinishTask(systemTaskDB, myst);
                taskIsFinish = true;
            }
            else
            {
                SaveNotFinishTask(newFinishNum, systemTaskDB, myst);
                taskIsFinish = false;
            }
        }

        // Tells the open panel to redraw this task with its new finished state.
        if (SystemTaskMgr.instance != null)
        {
            SystemTaskMgr.instance.Sys_TaskRefreshShow(systemTaskDB.taskID, taskIsFinish);
        }

        SceneStateHintJudge();
    }



    /// <summary>
    /// 保存已完成系统任务
    /// </summary>
    /// <param name="systemTaskDB"></param>
    void SaveFinishTask(SystemTaskDB systemTaskDB, MySystemTask myst)
    {
        DebugLog(systemTaskDB.taskID);
        int demandNum = systemTaskDB.demandNum;

        // Stores the demand as the progress and 1 as the finished flag.
        SqliteMethodImplementation.GetInstance().UpdateSystemTaskDB_Target(systemTaskDB.taskID, demandNum, 1);//更新数据库

        // Increments the count of claimable tasks, which SceneStateHintJudge uses to show the
        // "yes" marker.
        SystemTask_Value.GetInstance().CurrentSysTFinishNumber++;

        // Both cache maps are written so lookups by task ID and by event agree.
        SystemTask_Value.GetInstance().dicSystemTaskDB[systemTaskDB.taskID].targetIsFinish = 1;//更新缓存中此任务
        SystemTask_Value.GetInstance().dicSystemTaskDB[systemTaskDB.taskID].currentFinishNum = demandNum;

        SystemTask_Value.GetInstance().dicSystemTaskEvent[systemTaskDB.eventType][systemTaskDB.eventID].targetIsFinish = 1;//更新缓存中此任务
        SystemTask_Value.GetInstance().dicSystemTaskEvent[systemTaskDB.eventType][systemTaskDB.eventID].currentFinishNum = demandNum;

        // The hint text is the localized target string formatted with the target number, shown as
        // demand/demand with the finished flag.
        TaskFinishHint.Instance.TextHint(string.Format(MyDictionary.dicLanguageTable[myst.sysT_TargetLangID][MyData.LanguageID], myst.sysT_TargetNumber), true, systemTaskDB.demandNum + "/" + systemTaskDB.demandNum);

        // May start a beginner-guidance step for one specific task.
        JudgeBeginner_1(systemTaskDB.taskID, 1);
    }
    /// <summary>
    /// 保存未完成系统任务 
    /// </summary>
    /// <param name="systemTaskDB"></param>
    void SaveNotFinishTask(int newFinishNum, SystemTaskDB systemTaskDB, MySystemTask myst)
    {
        SqliteMethodImplementation.GetInstance().UpdateSystemTaskDB_Target(systemTaskDB.taskID, newFinishNum, 0);//更新任务
        // This compares against the cached progress before it is overwritten below; e.g. 2 to 3
        // shows "3/10", while a drop from 5 to 4 is saved without a hint.
        if (newFinishNum > SystemTask_Value.GetInstance().dicSystemTaskDB[systemTaskDB.taskID].currentFinishNum)//如果是进度增加了
        {
            TaskFinishHint.Instance.TextHint(string.Format(MyDictionary.dicLanguageTable[myst.sysT_TargetLangID][MyData.LanguageID], myst.sysT_TargetNumber), false, newFinishNum + "/" + systemTaskDB.demandNum);
        }

        SystemTask_Value.GetInstance().dicSystemTaskDB[systemTaskDB.taskID].currentFinishNum = newFinishNum;//更新缓存中此任务

        SystemTask_Value.GetInstance().dicSystemTaskEvent[systemTaskDB.eventType][systemTaskDB.eventID].currentFinishNum = newFinishNum;//更新缓存中此任务
    }

    #endregion




    #region 根据任务情况决定场景中临时任务提示物体的显示与隐藏

    /// <summary>
    /// 查看玩家当前拥有系统任务情况，来显示场景中临时任务提示物体的显示与隐藏
    /// </summary>
    public void SceneStateHintJudge()
    {
        // 100 is used when SL_TaskManager is missing; it is not 1 or -1, so it leads to state 0 or
        // 1 through the system-task count.
        int newShowState = 100;
        if (SL_TaskManager.Instance != null)
            newShowState = SL_TaskManager.Instance.Sl_TaskIsCanFinishState_2018();
        else
            DebugLogError("SystemTaskManager.SceneStateHintJudge()  Error[SL_TaskManager.Instance == null]");


        // Mainline state 1 takes priority over any system-task state.
        if (newShowState == 1)
        {
            SceneStateHintShow(1);//如果主线关卡领取完毕则直接显示该状态
        }
        else if (SystemTask_Value.GetInstance().SysTaskNumber == 0)//如果玩家的系统任务数量为0,则表示三种状态
        {
            // With no system tasks held, mainline state -1 hides both markers and anything else
            // shows "no".
            if (newShowState == -1)
            {
                SceneStateHintShow(-1);
            }
            else
            {
                SceneStateHintShow(0);
            }
        }
        else //如果玩家的系统任务数量大于0
        {
            // Any finished but unclaimed task shows "yes".
            if (SystemTask_Value.GetInstance().CurrentSysTFinishNumber > 0)
            {
                SceneStateHintShow(1);//如果有系统任务可以领取，则直接显示该状态
            }
            else
            {
                SceneStateHintShow(0);//否则显示无任务
            }
        }
    }



    /// <summary>
    /// 场景中任务物体的显示隐藏
    /// </summary>
    void SceneStateHintShow(int showState)
    {
        // Before the scene objects are found, nothing happens and the remembered state stays
        // unchanged, so a later call still applies.
        if (taskTable == null || taskTableYes == null || taskTableNo == null)
        {
            return;
        }

        // Repeated requests are skipped; the remembered value is the requested state, taken before
        // the grade override below.
        if (currentSceneHintShowState == showState)
        {
            return;
        }
        else
        {
            currentSceneHintShowState = showState;
        }


        // Below grade 5 both markers are hidden whatever state was requested.
        if (MyData.player.Grade < 5)
        {
            showState = -1;
        }


        // State 1 shows "yes" and hides "no", 0 does the reverse, and any other value hides both;
        // the second check in each branch sees the state just set, so its action always runs.
        if (showState == 1)
        {
            if (!taskTableYes.gameObject.activeSelf)
            {
                taskTableYes.gameObject.SetActive(true);
            }
            if (taskTableYes.gameObject.activeSelf)
            {
                taskTableNo.gameObject.SetActive(false);
            }

        }
        else if (showState == 0)
        {
            if (taskTableYes.gameObject.activeSelf)
            {
                taskTableYes.gameObject.SetActive(false);
            }

            if (!taskTableYes.gameObject.activeSelf)
            {
                taskTableNo.gameObject.SetActive(true);
            }
        }
        else
        {
            if (taskTableYes.gameObject.activeSelf)
            {
                taskTableYes.gameObject.SetActive(false);
            }
            if (taskTableNo.gameObject.activeSelf)
            {
                taskTableNo.gameObject.SetActive(false);
            }
        }
    }

    #endregion





    /// <summary>
    /// 判断新手引导流程 第一步
    /// </summary>
    void JudgeBeginner_1(int taskID, int isFinish)
    {
        // SaveFinishTask is the only caller shown, and it always passes 1.
        if (isFinish == 0)
        {
            return;
        }
        // Guidance is optional; without its manager the method does nothing.
        if (BeginnerGuidanceManager2018.instance == null)
        {
            return;
        }
        // Only this task ID starts a guidance event, passing this component and fixed arguments.
        if (taskID == 200101)
        {
            BeginnerGuidanceManager2018.instance.StartBeginner_Event(this, 70, 0);
        }
    }



    /// <summary>
    /// 判断是否完成制定任务
    /// </summary>
    /// <returns>true 代表完成</returns>
    public bool JudgeBeginner_2(int taskID)
    {
        // True only when the task is held and its target is met; a claimed task has been removed
        // from the cache, so it returns false.
        if (!SystemTask_Value.GetInstance().dicSystemTaskDB.ContainsKey(taskID))
        {
            return false;
        }
        if (SystemTask_Value.GetInstance().dicSystemTaskDB[taskID].targetIsFinish == 0)/*此任务没有完成*/
        {
            return false;
        }

        return true;
    }







    /// <summary>
    /// Empty body: every trace logged through here is discarded.
    /// </summary>
    void DebugLog(object value)
    {
    }
    void DebugLogError(object value)
    {
        // Errors go to the Unity console.
        Debug.LogError(value);
    }
}
