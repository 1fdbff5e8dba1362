using System;
using UnityEngine;

/// <summary>
/// Saved progress on one system task; targetIsFinish uses 0 and 1.
/// </summary>
[Serializable]
public class SystemTaskDB
{
    public int id;//ID
    public int taskID;//任务编号
    public int eventType;//事件类型
    public int eventID;//事件ID
    public int currentFinishNum;//当前完成任务数量
    public int demandNum;//需求数量
    public int targetIsFinish;//目标是否完成0:没完成，1：完成
}
