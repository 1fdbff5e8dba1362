/// <summary>A building's working time and production interval after its creature's attributes are applied.</summary>
public class ActualProductionAttributeNew
{
	public int ActualMaxWorkingTime;
	public float ActualProductionInterval;
}
