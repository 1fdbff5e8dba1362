/// <summary>ProductionAttributeNew row: the working-time and interval factors for a sum of three attributes.</summary>
public class MyProductionAttributeNew
{
	public int BiologyAttributeValue;
	public float IncreaseWorkingTime;
	public float ReduceProductionInterval;
}
