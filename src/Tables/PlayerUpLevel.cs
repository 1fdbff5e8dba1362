using System.Collections.Generic;

/// <summary>MyPlayerGrade row: experience needed for a player level and the rewards and unlocks it gives.</summary>
public class PlayerUpLevel
{
	public int PlayerLevel;
	public int PlayExp;
	public int AwardDrawing;
	public string[] UnLockList;
	public int Gold;
	public int Diamond;
	public Dictionary<int, int> MaterialDic = new Dictionary<int, int>();
	public Dictionary<int, int> TicketDic = new Dictionary<int, int>();
	public string UnLockTitleLangID;
	public int GoToType;
	public int TabOne;
	public int TabTwo;
	public string center;
}
