using UnityEngine;

/// <summary>
/// The kinds of extra content a side task can attach.
/// </summary>
public class SL_TaskAdditionalType
{
	//可附加内容类型
	public const string npc = "npc";//Npc
	public const string biology = "biology";//生物
}
