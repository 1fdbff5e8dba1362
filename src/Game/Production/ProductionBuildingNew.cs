using UnityEngine;
using UnityEngine.UI;
using System;

/// <summary>
/// The parts of a building shown while it is built or upgraded: the little robot, the progress
/// frame with its slider and the diamond speed-up button.
/// </summary>
public class UpAndBuildCom
{
    public Transform UpAndBuild;
    public Transform UpAndBuildUI;
    public Transform UpAndBuild_Spine;
    public Transform PingTai_Spine;
    public SpriteRenderer SliderRenderer;
    public SpriteRenderer ShadowRenderer;
    public Canvas UiCanvas;
    public Button AccelerateButton;
    public Text AccelerateNumber;
    public Text TimeText;

    public UpAndBuildCom(Transform building)
    {
        UpAndBuild = building.Find("UpAndBuild");
        UpAndBuildUI = UpAndBuild.Find("UpAndBuildUI");
        UpAndBuild_Spine = UpAndBuild.Find("UpAndBuild_Spine");
        PingTai_Spine = building.Find("CanRotateTrans/PingTai_Spine");
        SliderRenderer = UpAndBuildUI.Find("Slider_Image").GetComponent<SpriteRenderer>();
        ShadowRenderer = UpAndBuild.Find("Shadow").GetComponent<SpriteRenderer>();
        UiCanvas = UpAndBuildUI.Find("Canvas").GetComponent<Canvas>();
        AccelerateButton = UiCanvas.transform.Find("AccelerateButton").GetComponent<Button>();
        AccelerateNumber = AccelerateButton.transform.Find("DiamondNumber").GetComponent<Text>();
        TimeText = UiCanvas.transform.Find("Time").GetComponent<Text>();
    }
}

/// <summary>
/// A production building in the shop. Its saved row (myProductionBuilding) has a state:
/// Build (being built, costTime of the shop item), Upgrade (UpgradeTimeCost of its level), None
/// (idle) or Production (a creature works BasicsWorkingTime×(1+bonus) seconds and makes one
/// material of ProductionMaterialTypeID every BasicsProductionInterval×(1−bonus) seconds, at most
/// StorageUpperLimit waiting). Tapping it collects what waits, or opens its info panel. Build and
/// upgrade can be finished at once with diamonds (MyTools.AccelerateDiamond of the time left).
/// </summary>
public class ProductionBuildingNew : MonoBehaviour
{
    public int BuildingID;
    public UpAndBuildCom upAndBuildCom;
    public Transform fourFoot_Point;
    private Transform humanoid_Point;
    private Transform noneStateHint;
    private Transform productioning;
    private Text materialNumber;

    private MyProductionBuildingDataBase data;
    private MyProductionBuilding config;
    private ActualProductionAttributeNew actualProductionAttribute = new ActualProductionAttributeNew();
    private float refreshTimer;

    public ActualProductionAttributeNew ActualProductionAttribute { get { return actualProductionAttribute; } }

    /// <summary>Seconds the current creature has worked.</summary>
    public float BioCurrentWorkTotalTime { get { return MyTools.GetCurrentTimeStamp() - data.StartTimeStamp; } }

    public MyProductionBuildingDataBase Data { get { return data; } }
    public MyProductionBuilding Config { get { return config; } }

    void Awake()
    {
        upAndBuildCom = new UpAndBuildCom(transform);
        fourFoot_Point = transform.Find("CanRotateTrans/BiologyPoint/FourFoot_Point");
        humanoid_Point = transform.Find("CanRotateTrans/BiologyPoint/Humanoid_Point");
        noneStateHint = transform.Find("StateShowNew/NoneStateHint");
        productioning = transform.Find("StateShowNew/Productioning");
        materialNumber = productioning.Find("Canvas/MaterialNumber").GetComponent<Text>();
        upAndBuildCom.AccelerateButton.onClick.AddListener(Accelerate);
    }

    void Start()
    {
        Refresh();
    }

    /// <summary>Reloads the saved row and shows the building in its state.</summary>
    public void Refresh()
    {
        data = SqliteMethodImplementation.GetInstance().GetOneMyProductionBuilding(BuildingID);
        config = MyDictionary.dicProductionBuilding[BuildingID][data.BuildingLevel];
        bool working = data.BuildingState == MyProductionBuildingState.Production;
        if (working)
        {
            actualProductionAttribute = GetAttribute(SqliteMethodImplementation.GetInstance().GetOneMyBiologyHomeBio(data.BiologyID));
        }
        ShowBiology(working ? SqliteMethodImplementation.GetInstance().GetOneMyBiologyHomeBio(data.BiologyID) : null);
        bool building = data.BuildingState == MyProductionBuildingState.Build || data.BuildingState == MyProductionBuildingState.Upgrade;
        upAndBuildCom.UpAndBuild.gameObject.SetActive(building);
        noneStateHint.gameObject.SetActive(data.BuildingState == MyProductionBuildingState.None && data.StoredMaterialNumber == 0);
        Tick();
    }

    /// <summary>Working time and interval a creature gets here (bonus when all six demands are met).</summary>
    public ActualProductionAttributeNew GetAttribute(MyBiologyHome bio)
    {
        float[] three = MyTools.GetThreeProAttData(config, MyTools.GetOneBioSixAttributeNew(bio.PartsID), IsSatisfy(bio));
        ActualProductionAttributeNew att = new ActualProductionAttributeNew();
        att.ActualMaxWorkingTime = (int)three[0];
        att.ActualProductionInterval = three[1];
        return att;
    }

    public bool IsSatisfy(MyBiologyHome bio)
    {
        int[] six = MyTools.GetOneBioSixAttributeNew(bio.PartsID);
        int[] demand = { config.Attribute_1_Demand, config.Attribute_4_Demand, config.Attribute_6_Demand,
            config.Attribute_2_Demand, config.Attribute_3_Demand, config.Attribute_5_Demand };
        for (int i = 0; i < demand.Length; i++)
        {
            if (six[i] < demand[i]) return false;
        }
        return true;
    }

    void ShowBiology(MyBiologyHome bio)
    {
        foreach (Transform point in new Transform[] { fourFoot_Point, humanoid_Point })
        {
            for (int i = point.childCount - 1; i >= 0; i--)
            {
                MyPoolManager.instance.DelGameObject(point.GetChild(i));
            }
        }
        if (bio == null) return;
        Transform point2 = bio.BoneID == 0 ? humanoid_Point : fourFoot_Point;
        Transform trans = MyPoolManager.instance.GetOnePrefab(MyData.bonesBio[bio.BoneID], point2);
        MyTools.ChangCloth_Bone(trans, bio.PartsID, 1f);
    }

    /// <summary>Seconds left of the build or upgrade under way.</summary>
    public int SurplusBuildTime()
    {
        int total = data.BuildingState == MyProductionBuildingState.Build
            ? MyDictionary.dicShopBuild[data.BuildingNumberingID].costTime[(BuildingID - 1) % 3]
            : config.UpgradeTimeCost;
        return (int)(data.StartTimeStamp + total - MyTools.GetCurrentTimeStamp());
    }

    /// <summary>Seconds the creature still works.</summary>
    public int SurplusWorkTime()
    {
        return (int)(actualProductionAttribute.ActualMaxWorkingTime - BioCurrentWorkTotalTime);
    }

    /// <summary>Materials waiting to be collected now.</summary>
    public int ProducedNumber()
    {
        int made = 0;
        if (data.BuildingState == MyProductionBuildingState.Production)
        {
            long end = Math.Min(MyTools.GetCurrentTimeStamp(), data.StartTimeStamp + actualProductionAttribute.ActualMaxWorkingTime);
            made = Math.Max(0, (int)((end - data.HarvestTimeStamp) / actualProductionAttribute.ActualProductionInterval));
        }
        return Math.Min(data.StoredMaterialNumber + made, config.StorageUpperLimit);
    }

    void Update()
    {
        refreshTimer += Time.deltaTime;
        if (refreshTimer >= 0.5f)
        {
            refreshTimer = 0;
            Tick();
        }
    }

    void Tick()
    {
        if (data.BuildingState == MyProductionBuildingState.Build || data.BuildingState == MyProductionBuildingState.Upgrade)
        {
            int left = SurplusBuildTime();
            if (left <= 0)
            {
                FinishBuild();
                return;
            }
            upAndBuildCom.TimeText.text = MyTools.CountDown_NoneBlank(left);
            upAndBuildCom.AccelerateNumber.text = MyTools.AccelerateDiamond(left).ToString();
        }
        else if (data.BuildingState == MyProductionBuildingState.Production && SurplusWorkTime() <= 0)
        {
            EndWork();
            return;
        }
        int number = ProducedNumber();
        productioning.gameObject.SetActive(number > 0);
        materialNumber.text = number.ToString();
    }

    void FinishBuild()
    {
        if (data.BuildingState == MyProductionBuildingState.Upgrade)
        {
            SqliteMethodImplementation.GetInstance().UpdateOneMyProductionBuilding_Level(BuildingID, data.BuildingLevel + 1);
        }
        SqliteMethodImplementation.GetInstance().UpdateOneMyProductionBuilding_None(BuildingID, data.StoredMaterialNumber);
        Refresh();
    }

    /// <summary>
    /// The creature's shift is over: what it made stays stored in the building, and the creature
    /// rests for half its working time.
    /// </summary>
    void EndWork()
    {
        int stored = ProducedNumber();
        SqliteMethodImplementation.GetInstance().UpdateOneBiologyState_Restore(data.BiologyID,
            MyTools.GetCurrentTimeStamp() + actualProductionAttribute.ActualMaxWorkingTime / 2);
        SqliteMethodImplementation.GetInstance().UpdateOneMyProductionBuilding_None(BuildingID, stored);
        Refresh();
        if (ProBuildingChoBio2018Mgr.instance != null && ProBuildingChoBio2018Mgr.currentBuilding == this)
        {
            ProBuildingChoBio2018Mgr.instance.WorkFinish();
        }
    }

    /// <summary>Puts a creature to work here (it must be resting).</summary>
    public void StartProduction(MyBiologyHome bio)
    {
        if (data.BuildingState == MyProductionBuildingState.Production)
        {
            EndWork();
        }
        SqliteMethodImplementation.GetInstance().UpdateOneMyProductionBuilding_Production(BuildingID, bio.BiologyID, bio.SkillID);
        SqliteMethodImplementation.GetInstance().UpdateOneBiologyState_Produce(bio.BiologyID, BuildingID);
        Refresh();
    }

    /// <summary>Ends the shift of the working creature now.</summary>
    public void StopProduction()
    {
        if (data.BuildingState == MyProductionBuildingState.Production)
        {
            EndWork();
        }
    }

    /// <summary>
    /// Collects the waiting materials into the warehouse. False when there was nothing to collect;
    /// a full warehouse refuses with "仓库已满".
    /// </summary>
    public bool Harvest()
    {
        int number = ProducedNumber();
        if (number <= 0) return false;
        int materialID = config.ProductionMaterialTypeID;
        int storeKey = materialID < 10 ? materialID : 100;
        if (MyData.dicMaterialOverflowState.ContainsKey(storeKey) && MyData.dicMaterialOverflowState[storeKey])
        {
            WaitOpenHint.Instance.TextHint("仓库已满");
            return true;
        }
        int have = MyData.dicMyMaterialsDB.ContainsKey(materialID) ? MyData.dicMyMaterialsDB[materialID] : 0;
        SqliteMethodImplementation.GetInstance().UpdateMyMaterialNum(materialID, have + number);
        MyTools.SaveDataBase_SystemTask(Task_EventType.HarvestMaterail, number, -1); // collect materials: any, and this one
        MyTools.SaveDataBase_SystemTask(Task_EventType.HarvestMaterail, number, materialID);
        if (data.BuildingState == MyProductionBuildingState.Production)
        {
            // Whole intervals since the last harvest are consumed; the part of one under way stays.
            long now = Math.Min(MyTools.GetCurrentTimeStamp(), data.StartTimeStamp + actualProductionAttribute.ActualMaxWorkingTime);
            int made = (int)((now - data.HarvestTimeStamp) / actualProductionAttribute.ActualProductionInterval);
            long stamp = data.StoredMaterialNumber + made > config.StorageUpperLimit
                ? now : data.HarvestTimeStamp + (long)(made * actualProductionAttribute.ActualProductionInterval);
            SqliteMethodImplementation.GetInstance().UpdateOneMyProductionBuilding_Harvest(BuildingID, stamp);
        }
        else
        {
            SqliteMethodImplementation.GetInstance().UpdateOneMyProBuStoredMatNum(BuildingID, 0);
        }
        MusicController.instance.PlayPointMusic(20023);
        Refresh();
        return true;
    }

    /// <summary>Finishes the build or upgrade under way at once, for diamonds.</summary>
    public void Accelerate()
    {
        if (data.BuildingState != MyProductionBuildingState.Build && data.BuildingState != MyProductionBuildingState.Upgrade)
        {
            return;
        }
        int left = SurplusBuildTime();
        if (left > 0 && !MyTools.ExpendDiamond(MyTools.AccelerateDiamond(left)))
        {
            return;
        }
        if (BeginnerGuidanceManager2018.instance != null)
        {
            BeginnerGuidanceManager2018.instance.OnClickButton(15);
        }
        FinishBuild();
    }

    /// <summary>Seconds until the storage is full (the creature then works on), at most the rest of the shift.</summary>
    public int AccelerateTime()
    {
        float toFull = (config.StorageUpperLimit - data.StoredMaterialNumber) * actualProductionAttribute.ActualProductionInterval;
        return Math.Min(SurplusWorkTime(), (int)Math.Ceiling(data.HarvestTimeStamp - MyTools.GetCurrentTimeStamp() + toFull));
    }

    /// <summary>Fills the storage at once, for diamonds.</summary>
    public void AccelerateProduction()
    {
        int left = AccelerateTime();
        if (data.BuildingState != MyProductionBuildingState.Production || left <= 0) return;
        if (!MyTools.ExpendDiamond(MyTools.AccelerateDiamond(left))) return;
        SqliteMethodImplementation.GetInstance().UpdateOneMyProductionBuilding_AdAcc(BuildingID, data.HarvestTimeStamp - left, data.StartTimeStamp - left);
        Refresh();
    }

    /// <summary>
    /// Starts the upgrade to the next level: needs the player level UpgradeCondition, and costs
    /// UpgradeGoldCost gold, UpgradeDiamondCost diamonds and the materials of UpgradeAssetCost
    /// ("id*count|id*count", "0" for none). Only an idle building can be upgraded.
    /// </summary>
    public bool Upgrade()
    {
        if (!MyDictionary.dicProductionBuilding[BuildingID].ContainsKey(data.BuildingLevel + 1))
        {
            WaitOpenHint.Instance.TextHint("已达到最高等级");
            return false;
        }
        if (data.BuildingState != MyProductionBuildingState.None)
        {
            WaitOpenHint.Instance.TextHint("生产中不能升级");
            return false;
        }
        if (MyData.player.Grade < config.UpgradeCondition)
        {
            WaitOpenHint.Instance.TextHint(config.UpgradeCondition + "级开启");
            return false;
        }
        System.Collections.Generic.List<MyMaterialsDB> materials = new System.Collections.Generic.List<MyMaterialsDB>();
        if (!config.UpgradeAssetCost.Equals("0"))
        {
            foreach (string item in config.UpgradeAssetCost.Split('|'))
            {
                MyMaterialsDB db = new MyMaterialsDB();
                db.materialID = Convert.ToInt32(item.Split('*')[0]);
                int need = Convert.ToInt32(item.Split('*')[1]);
                int have = MyData.dicMyMaterialsDB.ContainsKey(db.materialID) ? MyData.dicMyMaterialsDB[db.materialID] : 0;
                if (have < need)
                {
                    WaitOpenHint.Instance.TextHint("材料不足");
                    return false;
                }
                db.number = have - need;
                materials.Add(db);
            }
        }
        if (MyData.player.Gold < config.UpgradeGoldCost)
        {
            WaitOpenHint.Instance.TextHint("金币不足");
            return false;
        }
        if (!MyTools.ExpendDiamond(config.UpgradeDiamondCost)) return false;
        MyTools.ExpendGold(config.UpgradeGoldCost);
        if (materials.Count > 0)
        {
            SqliteMethodImplementation.GetInstance().UpdateMyMaterialNum(materials);
        }
        SqliteMethodImplementation.GetInstance().UpdateOneMyProductionBuilding_Upgrade(BuildingID);
        Refresh();
        return true;
    }

    /// <summary>Tap in the shop: collect what waits, else open the info panel (not while being built).</summary>
    public void On_Click()
    {
        if (BeginnerGuidanceManager2018.instance != null)
        {
            BeginnerGuidanceManager2018.instance.OnClickButton(16);
            BeginnerGuidanceManager2018.instance.OnClickButton(19);
            BeginnerGuidanceManager2018.instance.OnClickButton(23);
            BeginnerGuidanceManager2018.instance.OnClickButton(25);
            BeginnerGuidanceManager2018.instance.OnClickButton(69);
        }
        if (Harvest()) return;
        if (data.BuildingState == MyProductionBuildingState.Build)
        {
            WaitOpenHint.Instance.TextHint(MyTools.CountDown_NoneBlank(SurplusBuildTime()));
            return;
        }
        MusicController.instance.PlayPointMusic(20023);
        ProductionBuildingMgr.Instance.OpenInfor(this);
    }

    /// <summary>Map editor: the state marks are hidden while editing.</summary>
    public void MapEdit_Hint()
    {
        transform.Find("StateShowNew").localScale = Vector3.zero;
        upAndBuildCom.UpAndBuildUI.localScale = Vector3.zero;
    }

    public void MapEdit_Show()
    {
        transform.Find("StateShowNew").localScale = Vector3.one;
        upAndBuildCom.UpAndBuildUI.localScale = Vector3.one;
    }
}
