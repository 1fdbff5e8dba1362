/*
 * Sets up the home scene on start. On the first entry since launch it loads the main interface; on
 * later entries it re-shows the buttons of an interface already open. It then spawns each saved
 * production building from the database under the parent tagged "sceneProductionBuild", marks each
 * building's 3×3 footprint on the grid map as obstacles, and adds one to the stored app-open
 * counter. Awake must find the parent before Start spawns anything.
 */
using UnityEngine;
using System.Collections.Generic;

public class MySceneController : BaseUI , UIMgr.ILoadUIListener
{
    public static MySceneController Instance = null;
    private Transform productionFacilities;
    
    private void Awake()
    {
        Instance = this;
        // Cached because every building spawned in InitAddProductionBuilding is parented under
        // this transform.
        productionFacilities = GameObject.FindWithTag("sceneProductionBuild").transform;       
    }

    void Start()
    {
        //是否进入主城界面（默认第一次登陆）
        if (MyData.isGameStartEnter == true)
        {
            // Cleared before showing the UI, so every later entry to the scene takes the else
            // branch.
            MyData.isGameStartEnter = false;
            UIMgr.Instance.ShowUI(
                    "MainInterfacePrefabNew",
                    typeof(MainInterfaceNew),
                    "Canvas/MainCanvas/Panel", 
                    this,
                    null,
                    false);
        }
        else
        {
            if(MainInterfaceNew.Instance != null) MainInterfaceNew.Instance.AllButtonShow();
        }
        
        InitAddProductionBuilding();

        // Read, add one, then write back: the stored Num_OpenApp count goes up by one per scene
        // start.
        int gaEventIndex = SqliteMethodImplementation.GetInstance().GetMyGaEventType_One(GaEventType.Num_OpenApp);
        gaEventIndex += 1;         
        SqliteMethodImplementation.GetInstance().UpdateMyGaEventType_One(GaEventType.Num_OpenApp, gaEventIndex);
    }

    /// <summary>
    /// 自己出现父节点以下的建筑摆放点
    /// </summary>
    private void InitAddProductionBuilding()
    {
        List<MyProductionBuildingDataBase> lpBuilding = SqliteMethodImplementation.GetInstance().GetAllMyProductionBuilding();

        for (int i = 0; i < lpBuilding.Count; i++)
        {
            // Buildings whose ID falls outside 0–24 get no object, but the footprint loop below
            // still marks their cells as obstacles.
            if (lpBuilding[i].BuildingID >= 0 && lpBuilding[i].BuildingID <= 24)
            {
                Transform tBuildGo = MyPoolManager.instance.GetGameObj(MyDictionary.dicShopBuild[lpBuilding[i].BuildingNumberingID].buildPrefab, productionFacilities).transform;

                tBuildGo.name = MyDictionary.dicShopBuild[lpBuilding[i].BuildingNumberingID].buildPrefab;
                // Placed on the stored grid cell, raised 0.11 on z above the cell's own z.
                tBuildGo.position = new Vector3(
                    MyData.dicMap[lpBuilding[i].BuildingPoint].X,
                    MyData.dicMap[lpBuilding[i].BuildingPoint].Y,
                    MyData.dicMap[lpBuilding[i].BuildingPoint].Z + 0.11f);

                // A non-zero ID gets a ProductionBuildingNew carrying that ID; ID 0 gets
                // SceneProBioBuilding2018 instead, and its listener records noID and buildID as 0,
                // though its prefab still comes from the stored numbering ID.
                if (lpBuilding[i].BuildingID != 0)
                {
                    ProductionBuildingNew ppb = tBuildGo.gameObject.AddComponent<ProductionBuildingNew>();

                    MyBuildLinsten mbl = tBuildGo.gameObject.AddComponent<MyBuildLinsten>();
                    mbl.noID = lpBuilding[i].BuildingNumberingID; //自己标记摆放表的ID
                    mbl.buildID = lpBuilding[i].BuildingID;
                    mbl.point = lpBuilding[i].BuildingPoint;
                    mbl.buildName = MyDictionary.dicShopBuild[lpBuilding[i].BuildingNumberingID].buildPrefab;

                    ppb.BuildingID = lpBuilding[i].BuildingID;
                }
                else
                {
                    MyBuildLinsten mbl = tBuildGo.gameObject.AddComponent<MyBuildLinsten>();
                    tBuildGo.gameObject.AddComponent<SceneProBioBuilding2018>();

                    mbl.noID = 0;
                    mbl.buildID = 0;
                    mbl.point = lpBuilding[i].BuildingPoint;
                    mbl.buildName = MyDictionary.dicShopBuild[lpBuilding[i].BuildingNumberingID].buildPrefab;
                }
            }

            //设置点进障碍阻挡
            for (int j = 0; j < 3; j++)
            {
                // Marks 3 rows of 3 cells, taking the cell index as a row stride of 24: for point
                // 100 that is 98–100, 122–124 and 146–148. Every one of these indices must exist
                // in dicMap.
                for (int k = 2; k >= 0; k--) MyData.dicMap[lpBuilding[i].BuildingPoint + (24 * j) - k].GridType = GridType.Obstacle;
            }
        }
    }

    public void Failure()
    {

    }

    public void FiniSh(BaseUI ui)
    {

    }
}
