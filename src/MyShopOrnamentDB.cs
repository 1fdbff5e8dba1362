/// <summary>
/// Plain holder of an int id, string ornamentID and int ornamentPoint.
/// </summary>
public class MyShopOrnamentDB
{
	public int id;
	public string ornamentID;
	public int ornamentPoint;
}
