/// <summary>One thing a popularity level unlocks: its kind (Type) and its id.</summary>
public class PopularityUnlock
{
	public int Type;
	public string Id;
}
