/// <summary>One level of a production building (Build table), kept in MyDictionary.dicProductionBuilding[id][level].</summary>
public class MyProductionBuilding
{
	/// <summary>
	/// BuildingID with BuildingLevel picks this row in the two-level dictionary. Each level is a
	/// separate object, so upgrade costs and limits here belong to this level only.
	/// </summary>
	public int BuildingID;
	public int BuildingNumberingID;
	public int BuildingLevel;
	public string BuildingPrefabName;
	public string BuildingNameID;
	public string BuildIntroduceID;
	public float BiologyAttributeIncrement;
	public int UpgradeGoldCost;
	public int UpgradeDiamondCost;
	/// <summary>
	/// Unlike the gold and diamond costs beside it, the asset cost is kept as raw text.
	/// </summary>
	public string UpgradeAssetCost;
	public int UpgradeTimeCost;
	public int ProductionMaterialTypeID;
	public int StorageUpperLimit;
	public int UpgradeCondition;
	/// <summary>
	/// These are unadjusted base values. The interval is an int here, while the adjusted interval
	/// in ActualProductionAttributeNew is a float.
	/// </summary>
	public int BasicsWorkingTime;
	public int BasicsProductionInterval;
	/// <summary>
	/// There are six per-attribute demand fields, numbered 1 to 6. LoveNumDemand is a separate
	/// demand beside them.
	/// </summary>
	public int Attribute_1_Demand;
	public int Attribute_2_Demand;
	public int Attribute_3_Demand;
	public int Attribute_4_Demand;
	public int Attribute_5_Demand;
	public int Attribute_6_Demand;
	public int LoveNumDemand;
}
