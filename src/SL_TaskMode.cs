using UnityEngine;

/// <summary>
/// Side-task modes by number of hand-ins. MySL_Task.SL_TaskMode holds one of these values.
/// </summary>
public class SL_TaskMode
{
	//任务模式
	public const int A = 0;//只有交付任务
	public const int AA = 1;//有1个交付任务
	public const int AB = 2;//有2个交付任务（完成条件不一样）
	public const int ABA = 3;//有3个交付任务，操作A不一样，整体操作B一样
}
