using UnityEngine;

/// <summary>
/// One reward entry of a system task.
/// </summary>
public class MySysTReward
{
	public int sysT_RewardType;//奖励类型
	public int sysT_RewardID;//奖励ID
	public int sysT_RewardNumber;//奖励数量
}
