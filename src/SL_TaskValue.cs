/*
 * Singleton holding the current story-line task state, shared by scene NPCs and task list items.
 * It keeps the task definition and progress, the target and commit-demand lists, the target
 * counters, the judged SL_TaskState and the scene objects tied to the task. Its properties are
 * plain get and set with no checks or notifications, so readers always see whatever was last
 * written.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 主PVE——SL任务静态类
/// </summary>
public class SL_TaskValue
{
    private static SL_TaskValue instance;
    private int currentSL_TaskID;
    public MySL_Task myCurrentSL_Task;
    public MySL_TaskDB myStoryLine_TaskDB;
    /// <summary>
    /// The lists start empty rather than null, so Count checks and loops work before anything is
    /// loaded.
    /// </summary>
    public List<MySL_TaskTargetDB> listSL_TaskTargetDB = new List<MySL_TaskTargetDB>();
    public List<MySL_TaskCommitDemand> listSL_TaskCommitDemand = new List<MySL_TaskCommitDemand>();
    private int sL_TaskTargetTotleNumber;
    private int sL_TaskTargetCurrentFinishTotleNumber;
    private SL_TaskState currentSL_TaskState;
    public SL_TaskSceneNpcCont CurrentSL_TaskSceneNpcCont;

    /// <summary>
    /// 当前任务的任务触发的Npc字典<NpcID, 当前对应的Npc>
    /// </summary>
    public Dictionary<int , Transform> dicCurrentSL_TaskTrans_Npc = new Dictionary<int , Transform>();

    /// <summary>
    /// 当前任务的触发的合法Npc
    /// </summary>
    public List<int> listSL_TaskSceneNpcID = new List<int>();

    /// <summary>
    /// 当前任务的任务触发的Other字典<非Npc的SL任务目标类型的id 例:开始Draw的ID之类的， 当前的任务目标合法的Controller脚本>
    /// </summary>
    public Dictionary<string , List<Transform>> dicCurrentSL_TaskTrans_Other = new Dictionary<string , List<Transform>>();

    private int getAllDrawingOriginBioID;
    private int getDrawingID;
    /// <summary>
    /// This flag starts as true, so count-type tasks are treated as finished until something sets
    /// it to false.
    /// </summary>
    private bool currentTaskIsFinish_CountType = true;

    /// <summary>
    /// The instance is created on the first call and then kept. Nothing in this class clears it, so
    /// every caller shares the same state.
    /// </summary>
    public static SL_TaskValue GetInstance()
    {
        if( instance == null )
        {
            instance = new SL_TaskValue();
        }
        return instance;
    }

    #region
    /// <summary>
    /// 当前任务ID
    /// </summary>
    public int CurrentSL_TaskID
    {
        get { return currentSL_TaskID; }
        set { currentSL_TaskID = value; }
    }

    /// <summary>
    /// 所有的任务目标值
    /// </summary>
    public int SL_TaskTargetTotleNumber
    {
        get { return sL_TaskTargetTotleNumber; }
        set { sL_TaskTargetTotleNumber = value; }
    }

    /// <summary>
    /// 当前所完成的任务目标值
    /// </summary>
    public int SL_TaskTargetCurrentFinishTotleNumber
    {
        get { return sL_TaskTargetCurrentFinishTotleNumber; }
        set { sL_TaskTargetCurrentFinishTotleNumber = value; }
    }

    public SL_TaskState CurrentSL_TaskState
    {
        get { return currentSL_TaskState; }
        set { currentSL_TaskState = value; }
    }

    public bool CurrentTaskIsFinish_CountType
    {
        get { return currentTaskIsFinish_CountType; }
        set
        {
            bool oldMark = currentTaskIsFinish_CountType;
            currentTaskIsFinish_CountType = value;
        }

    }

    public int GetAllDrawingOriginBioID
    {
        get { return getAllDrawingOriginBioID; }
        set { getAllDrawingOriginBioID = value; }
    }

    public int GetDrawingID
    {
        get { return getDrawingID; }
        set { getDrawingID = value; }
    }
    #endregion
}
