/// <summary>MyProductionBiology row: what opening a creature production slot costs.</summary>
public class MyProductionBiology
{
	public int Id;
	public int OpenLevel;
	public int GoldCost;
	public int DiamondCost;
}
