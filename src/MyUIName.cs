/*
 * Constant UI paths: two scene hierarchy paths under Canvas/MainCanvas, and three prefab names for
 * the building info, creature choice and shop upgrade panels.
 */
using UnityEngine; 

public class MyUIName {

	//UI界面prefab路径

	//主界面命名
	public const string mainCanvas_Panel = "Canvas/MainCanvas/Panel";

	//提示信息
	public const string mainCanvas_Prompt = "Canvas/MainCanvas/Prompt";

	//建筑信息显示（新）
	public const string buildInforShowPrefabNew="BuildInforShowPrefabNew";

	//选择生物==新
	public const string buildChooseBiologyPrefabNew="BuildChooseBiologyPrefabNew";

	//商铺升级
	public const string productionBuildUpgradePrefab="ProductionBuildUpgradePrefab";
}
