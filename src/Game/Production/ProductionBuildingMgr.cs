using UnityEngine;
using System;

/// <summary>
/// Scene-wide hub of the production buildings: opens the building panels for the building that
/// was tapped, one at a time.
/// </summary>
public class ProductionBuildingMgr : MonoBehaviour, UIMgr.ILoadUIListener
{
    public static ProductionBuildingMgr Instance;

    void Awake()
    {
        Instance = this;
    }

    public void OpenInfor(ProductionBuildingNew building)
    {
        if (ProductionBuildingInforShow.Instance != null)
        {
            return;
        }
        ProductionBuildingInforShow.building = building;
        UIMgr.Instance.ShowUI(MyUIName.buildInforShowPrefabNew, typeof(ProductionBuildingInforShow), "Canvas/MainCanvas/Panel", this, null, false);
    }

    public void OpenChooseBiology(ProductionBuildingNew building)
    {
        ProBuildingChoBio2018Mgr.currentBuilding = building;
        UIMgr.Instance.ShowUI(MyUIName.buildChooseBiologyPrefabNew, typeof(ProBuildingChoBio2018Mgr), "Canvas/MainCanvas/Panel", this, null, false);
    }

    public void Failure()
    {
    }

    public void FiniSh(BaseUI ui)
    {
    }
}
