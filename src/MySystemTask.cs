using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A system-task table row; it is unlocked by popularity level and by a prerequisite task.
/// </summary>
public class MySystemTask
{
	public int sysT_TaskID;//系统任务ID
	public int sysT_UnlockLevel;//系统任务解锁人气等级
	public int sysT_PreconditionID;//系统任务前置ID
	public string sysT_TitleLangID;//标题
	public string sysT_DescribeLangID;//描述
	public string sysT_TargetLangID;//目标
	public int sysT_EventType;//事件类型
	public int sysT_EventID;//事件ID
	public int sysT_TargetNumber;//目标数量
	/// <summary>
	/// Read only when sysT_EventType is 15.
	/// </summary>
	public int sysT_EventType15_TargetLevel;//当事件类型为15时，目标等级
	public List<MySysTReward> sysT_ListReward;//奖励
}
