/*
 * Places the visited friend's production buildings in the scene and can scatter trash pickups.
 * Awake stores the singleton and the "sceneProductionBuild" parent, which Start needs when it
 * reads every production building record from the local database. Each record with BuildingID from
 * 0 to 24 takes a pooled prefab named by dicShopBuild and is renamed to that prefab name. It is
 * then placed at its map point with z raised by 0.11. MakeTrash draws five pooled trash objects
 * under the "SceneGoods" object, split between Collect_105 and Collect_106, at entries of
 * dicPickLocation.
 */
using proto;
using System.Collections.Generic;
using UnityEngine;

public class FriendSceneController : BaseUI, UIMgr.ILoadUIListener
{
	public static FriendSceneController Instance;

	Transform productionFacilities;

	void Awake()
	{
		Instance = this;
		productionFacilities = GameObject.FindWithTag("sceneProductionBuild").transform;
	}
	void Start()
	{
		InitAddProductionBuilding();
	}
	#region 手动添加基本生产设施

	/// <summary>
	/// 初始化添加生产建筑
	/// </summary>
	private void InitAddProductionBuilding()
	{
		List<MyProductionBuildingDataBase> myPrDataBases = SqliteMethodImplementation.GetInstance().GetAllMyProductionBuilding();
		for (int i = 0; i < myPrDataBases.Count; i++)
		{
			// Records with BuildingID outside 0 to 24 are skipped and produce no object.
			if (myPrDataBases[i].BuildingID >= 0 && myPrDataBases[i].BuildingID <= 24)
			{
				Transform prly = MyPoolManager.instance.GetGameObj(MyDictionary.dicShopBuild[myPrDataBases[i].BuildingNumberingID].buildPrefab, productionFacilities).transform;
				// Pooled objects are renamed to the prefab name, so tap handlers that match on
				// name see the same name each time.
				prly.name = MyDictionary.dicShopBuild[myPrDataBases[i].BuildingNumberingID].buildPrefab;
				prly.position = new Vector3(MyData.dicMap[myPrDataBases[i].BuildingPoint].X, MyData.dicMap[myPrDataBases[i].BuildingPoint].Y, MyData.dicMap[myPrDataBases[i].BuildingPoint].Z + 0.11f);
			}
		}
	}
	#endregion 手动添加基本生产设施

	void MakeTrash()
	{
		// The total is five: whatever GetNewNumber(6) returns becomes the Collect_105 count and
		// the rest become Collect_106. For example, 2 gives two small and three large.
		int neWPickCount = MyTools.GetNewNumber(6);
		int bigPickCount = 5 - neWPickCount;
		// The two index lists are drawn separately. Indices are distinct within each list, but the
		// same location can appear in both lists.
		List<int> neWPickNum = MyTools.GetDontRepeatRandomNumbers(100, neWPickCount);
		List<int> bigTrashNum = MyTools.GetDontRepeatRandomNumbers(100, 5 - neWPickCount);
		for (int i = 0; i < neWPickCount; i++)
		{
			Transform trash = MyPoolManager.instance.GetGameObj("Collect_105", GameObject.FindWithTag("SceneGoods").transform).transform;
			// Pooled objects keep earlier state, so scale, name and position are set again on
			// every reuse.
			trash.localScale = new Vector3(1.5f, 1.5f, 1.5f);
			trash.name = "Collect_105";
			trash.localPosition = MyDictionary.dicPickLocation[neWPickNum[i]];
		}

		for (int i = 0; i < bigPickCount; i++)
		{
			Transform trash = MyPoolManager.instance.GetGameObj("Collect_106", GameObject.FindWithTag("SceneGoods").transform).transform;
			trash.localScale = new Vector3(1.5f, 1.5f, 1.5f);
			trash.name = "Collect_106";
			trash.localPosition = MyDictionary.dicPickLocation[bigTrashNum[i]];
		}
	}
	public void Failure() { }
	public void FiniSh(BaseUI ui) { }
}
