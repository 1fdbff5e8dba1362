/// <summary>
/// Plain record of one reward: a type code, an ID string and an amount.
/// </summary>
public class AwardBase
{
	public int AwardType;
	public string AwardID;
	public int AwardNum;
}
