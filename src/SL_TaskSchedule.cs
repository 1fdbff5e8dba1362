using UnityEngine;

/// <summary>
/// Side-task stages in order: about to start, in progress, handing in.
/// </summary>
public class SL_TaskSchedule
{
	//任务阶段
	public const int Schedule_0 = 0;//将要开始
	public const int Schedule_1 = 1;//正在任务中
	public const int Schedule_2 = 2;//开始交付
}
