/*
 * Shows the info panel for the building held in the static field, which the caller sets before the
 * panel opens, and redraws it twice a second. OnInit finds the child widgets, sets the material
 * picture from the building's config, wires the buttons and draws once. After that, Update calls
 * Fflush every half second. The accelerate button does one of two things: a producing building
 * gets its storage filled, any other state goes to the build speed-up. Close clears Instance,
 * which ProductionBuildingMgr.OpenInfor checks before opening a panel, and gives camera movement
 * back.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Info panel of a production building (BuildInforShowPrefabNew): name, level, the material it
/// makes, what waits and the time left; buttons to choose the working creature, to speed the
/// work (or the build) up with diamonds, and to upgrade.
/// </summary>
public class ProductionBuildingInforShow : BaseUI, UIMgr.ILoadUIListener
{
    /// <summary>
    /// Non-null while the panel is open, so OpenInfor refuses to open a second panel until Close
    /// clears it.
    /// </summary>
    public static ProductionBuildingInforShow Instance;
    /// <summary>The building the panel is opened for; set before ShowUI.</summary>
    public static ProductionBuildingNew building;

    public Animation BuildInforShowAnim;
    public Button accelerateButton;
    public Button changeBiologyButton;
    private Button upgradeButton;
    private Text buildName;
    private Text levelText;
    private Text stateText;
    private Text accelerateNumber;
    private Text upgradeCost;
    /// <summary>
    /// Seconds since the last redraw; it resets at 0.5, which gives two redraws per second.
    /// </summary>
    private float timer;

    protected override void OnInit()
    {
        base.OnInit();
        Instance = this;
        Transform root = transform.Find("BuildInforShow");
        BuildInforShowAnim = root.GetComponent<Animation>();
        accelerateButton = root.Find("AccelerateButton").GetComponent<Button>();
        accelerateNumber = accelerateButton.transform.Find("DiamondNumber").GetComponent<Text>();
        changeBiologyButton = root.Find("ChangeBiologyButton").GetComponent<Button>();
        upgradeButton = root.Find("UpgradeButton").GetComponent<Button>();
        upgradeCost = upgradeButton.transform.Find("CostNumber").GetComponent<Text>();
        buildName = root.Find("BuildName").GetComponent<Text>();
        levelText = root.Find("Level").GetComponent<Text>();
        stateText = root.Find("State").GetComponent<Text>();
        // This reads the static building, so it must be set before the UI initialises, as
        // OpenInfor does.
        root.Find("MaterialImage").GetComponent<Image>().sprite =
            MyPoolManager.instance.GetSprite(MyDictionary.dicMaterial[building.Config.ProductionMaterialTypeID].MaterialPic);

        accelerateButton.onClick.AddListener(OnClickAccelerate);
        changeBiologyButton.onClick.AddListener(OnClickChangeBiology);
        upgradeButton.onClick.AddListener(OnClickUpgrade);
        root.Find("CloseButton").GetComponent<Button>().onClick.AddListener(Close);
        transform.Find("GrayBackground").GetComponent<Button>().onClick.AddListener(Close);
        Fflush();
    }

    void Awake()
    {
        BuildInforShowAnim.Play("UIOpenAnimation");
        // Camera panning stays frozen while the panel is up; Close turns it back on.
        MyCameraCollerNew.Instance.IsCameraMove = false;
    }

    void Update()
    {
        timer += Time.deltaTime;
        if (timer >= 0.5f)
        {
            timer = 0;
            Fflush();
        }
    }

    /// <summary>Shows the building as it is now.</summary>
    void Fflush()
    {
        MyProductionBuildingDataBase data = building.Data;
        buildName.text = MyDictionary.dicLanguageTable[building.Config.BuildingNameID][MyData.LanguageID];
        levelText.text = "Lv." + data.BuildingLevel;
        // In the None state left stays 0, which hides the accelerate button and drops the
        // countdown from the state text.
        int left = 0;
        if (data.BuildingState == MyProductionBuildingState.Production)
        {
            // Seconds until storage is full, capped by the rest of the creature's shift.
            left = building.AccelerateTime();
        }
        else if (data.BuildingState == MyProductionBuildingState.Upgrade || data.BuildingState == MyProductionBuildingState.Build)
        {
            left = building.SurplusBuildTime();
        }
        accelerateButton.gameObject.SetActive(left > 0);
        accelerateNumber.text = MyTools.AccelerateDiamond(left).ToString();
        // For example, 3 waiting with a limit of 10 and 65 s left reads "3/10", then two spaces,
        // then the CountDown_NoneBlank text for 65.
        stateText.text = building.ProducedNumber() + "/" + building.Config.StorageUpperLimit
            + (left > 0 ? "  " + MyTools.CountDown_NoneBlank(left) : string.Empty);
        upgradeCost.text = building.Config.UpgradeGoldCost.ToString();
    }

    void OnClickAccelerate()
    {
        if (BeginnerGuidanceManager2018.instance != null)
        {
            BeginnerGuidanceManager2018.instance.OnClickButton(24);
        }
        // This uses the same state split as Fflush; Accelerate itself returns unless the building
        // is being built or upgraded.
        if (building.Data.BuildingState == MyProductionBuildingState.Production)
            building.AccelerateProduction();
        else
            building.Accelerate();
        // Redraws at once instead of waiting up to half a second for the next tick.
        Fflush();
    }

    void OnClickChangeBiology()
    {
        if (BeginnerGuidanceManager2018.instance != null)
        {
            BeginnerGuidanceManager2018.instance.OnClickButton(20);
        }
        ProductionBuildingMgr.Instance.OpenChooseBiology(building);
        Close();
    }

    void OnClickUpgrade()
    {
        // Upgrade shows its own hint when it fails, so the panel stays open in that case.
        if (building.Upgrade())
        {
            Close();
        }
    }

    void Close()
    {
        Instance = null;
        MyCameraCollerNew.Instance.IsCameraMove = true;
        UIMgr.Instance.DestroyUI(name);
    }

    /// <summary>
    /// These listener callbacks are left empty.
    /// </summary>
    public void Failure()
    {
    }

    public void FiniSh(BaseUI ui)
    {
    }
}
