/// <summary>
/// Table row for a material shelf; MySellMaterialScript uses shelfLimt as the capacity in its stock
/// ratio and divides multiple by 1000 to get its selling rate.
/// </summary>
public class MyShopMaterialShelf2018
{
	public string shelfID;
	public int shelfChildID;
	public int shelfKind;
	public string shelfName;
	public string shelfInfo;
	public int shelfLimt;
	public int shelfNeedPersonValue;
	public int shelfUnLockLevel;
	public string shelfShelfType;
	public int shelfCostType;
	public int shelfCostNum;
	public string shopShowUI;
	public string shelfPrefab;
	public string dicKey;
	public string shopPrefabID;
	public string img_UpName;
	public string img_DownName;
	public int sellPrice;
	public float multiple;
}
