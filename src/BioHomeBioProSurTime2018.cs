/*
 * Counts down the remaining work time of one creature that is producing in a building. Start loads
 * the creature and its building through SqliteMethodImplementation and derives the actual maximum
 * working time from the creature's six attributes against the building's demands. It then
 * subtracts the seconds elapsed since the building's StartTimeStamp. UpdateMgr.OnUpdate drives
 * On_Update, which also deducts time spent with the application paused. When time runs out,
 * ProductEnd switches the shown state to Restore, attaches a BioHomeBioSurplusTime2018 for half
 * the working time, reports to BiologyHomeMgr2018 and removes this component; BiologyID must be
 * set before Start runs.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>  正在生产中的单位次级时间   </summary>
public class BioHomeBioProSurTime2018 : MonoBehaviour
{
    private float surplusProTime;
    /// <summary>获取或设置剩余时间</summary>
    public float SurplusProTime
    {
        set { surplusProTime = value; }
        get { return surplusProTime; }
    }
    private string biologyID;
    /// <summary>来自哪个生物ID</summary>
    public string BiologyID
    {
        set { biologyID = value; }
        get { return biologyID; }
    }
    /// <summary>
    /// Whole seconds spent paused, set on resume and subtracted once by the next On_Update.
    /// </summary>
    private float backstageTime;

    /// <summary>
    /// Both are placeholders; Start replaces them with the stored building record and its
    /// configuration.
    /// </summary>
    MyProductionBuildingDataBase myProductionBuildingDataBase = new MyProductionBuildingDataBase();
    MyProductionBuilding myProductionBuilding = new MyProductionBuilding();

    private MyBiologyHome biologyHome;
    private int[] _demandNum;
    private float bioCurrentWorkTotalTime;
    private ActualProductionAttributeNew actualProductionAttribute = new ActualProductionAttributeNew();

    /// <summary>获取或设置实际生产属性</summary>
	public ActualProductionAttributeNew ActualProductionAttribute
	{
		get { return actualProductionAttribute; }
		set { actualProductionAttribute = value; }
	}
    /// <summary>更新管理器</summary>
    protected UpdateMgr updateMgr;
    private Transform stateNameTrans;
    private Transform stateImageTrans;
    private Text restoreSurplueTime;
    private Image stateImage;
    private Text stateName;

    private void Awake()
    {
        restoreSurplueTime = transform.GetChild(0).Find("Time").GetComponent<Text>();
        stateImageTrans = transform.GetChild(0).Find("StateImage");
        stateImage = stateImageTrans.GetComponent<Image>();
        stateNameTrans = transform.GetChild(0).Find("StateName");
        stateName = stateNameTrans.GetComponent<Text>();
    }
    void Start()
    {
        // Order matters here: the creature record supplies SelfWorkingBuildingID, the building
        // record supplies BuildingLevel, and both key the configuration lookup.
        biologyHome = SqliteMethodImplementation.GetInstance().GetOneMyBiologyHomeBio(biologyID);
		
        myProductionBuildingDataBase = SqliteMethodImplementation.GetInstance().GetOneMyProductionBuilding(biologyHome.SelfWorkingBuildingID);
        myProductionBuilding = MyDictionary.dicProductionBuilding[biologyHome.SelfWorkingBuildingID][myProductionBuildingDataBase.BuildingLevel];
        
        // The demand order 1, 4, 6, 2, 3, 5 is compared index by index with the array from
        // MyTools.GetOneBioSixAttributeNew, so the two orders must stay aligned.
        _demandNum = new int[] { myProductionBuilding.Attribute_1_Demand,
            myProductionBuilding.Attribute_4_Demand,
            myProductionBuilding.Attribute_6_Demand,
            myProductionBuilding.Attribute_2_Demand,
            myProductionBuilding.Attribute_3_Demand,
            myProductionBuilding.Attribute_5_Demand
        };
        // Must follow the two assignments above, since it reads both _demandNum and
        // myProductionBuilding.
        GetProductionAttribute(biologyHome);
        // Elapsed seconds since work started. With StartTimeStamp 1000, now 1600 and
        // ActualMaxWorkingTime 900, surplusProTime becomes 300.
        bioCurrentWorkTotalTime = Convert.ToSingle(MyTools.GetCurrentTimeStamp() - myProductionBuildingDataBase.StartTimeStamp);
        surplusProTime = actualProductionAttribute.ActualMaxWorkingTime - bioCurrentWorkTotalTime;

        updateMgr = GameObject.FindWithTag("GameController").GetComponent<UpdateMgr>();
        // OnEnable runs before Start while updateMgr is still null, so the first subscription
        // happens here; later re-enables subscribe through OnEnable.
        updateMgr.OnUpdate += On_Update;
        // Work that ended while no countdown was running, for example with the app closed,
        // finishes at once.
        if (surplusProTime <= 0)
        {
            ProductEnd();
        }
    }

    private void On_Update()
    {
        if (surplusProTime > 0)
        {
            // Pause time is applied in one step and then cleared, so it is counted only once.
            if (backstageTime != 0)
            {
                surplusProTime -= backstageTime;
                backstageTime = 0;
            }
            surplusProTime -= Time.deltaTime;
            if (surplusProTime <= 0)
            {
                ProductEnd();
            }
        }
    }

    /// <summary>
    /// The bonus flag is true only when every attribute meets its demand, and the check stops at
    /// the first shortfall. Index 0 of the result lengthens working time and index 1 shortens the
    /// interval. For example, base time 600 with 0.5 gives 900, and base interval 10 with 0.2 gives
    /// 8.
    /// </summary>
    public void GetProductionAttribute(MyBiologyHome biologyHome)
    {
        int[] biology_SixAttribute = new int[6];
        float[] bio_FiveAttribute = new float[2];

        biology_SixAttribute= MyTools.GetOneBioSixAttributeNew(biologyHome.PartsID);
        bool _bool = true;
        for (int i = 0; i < _demandNum.Length; i++)
        {
            if (biology_SixAttribute[i] < _demandNum[i])
            {
                _bool = false;
                break;
            }
        }
        bio_FiveAttribute=MyTools.GetProductionAttributeNew(biology_SixAttribute,_bool, myProductionBuilding.BiologyAttributeIncrement);
        // Convert.ToInt32 rounds to the nearest whole number, with halves going to the even
        // neighbour.
        actualProductionAttribute.ActualMaxWorkingTime = Convert.ToInt32(myProductionBuilding.BasicsWorkingTime *
            (1+ bio_FiveAttribute[0]));
        actualProductionAttribute.ActualProductionInterval = myProductionBuilding.BasicsProductionInterval *
            (1 - bio_FiveAttribute[1]);
    }

    private void ProductEnd()
    {
        stateImage.sprite = MyPoolManager.instance.GetSprite(MyBiologyHomeBioState.Restore.ToString());
        stateImage.SetNativeSize();
		stateName.GetComponent<Text>().text = MyDictionary.dicLanguageTable["Restore_ing"][MyData.LanguageID];
        stateImageTrans.localPosition = new Vector3(21, -57, 0);
        stateNameTrans.localPosition = new Vector3(138, -60, 0);

        // Integer division: a working time of 901 gives a restore time of 450.
        int time = actualProductionAttribute.ActualMaxWorkingTime / 2;
        // The added component's Awake runs inside AddComponent and its Start comes later, so the
        // values set below are in place before its countdown starts.
        BioHomeBioSurplusTime2018 surplus = gameObject.AddComponent(typeof(BioHomeBioSurplusTime2018)) as BioHomeBioSurplusTime2018;
        surplus.SurplusTime = time;
        surplus.BiologyID = biologyID;

        // The sibling index is how the manager identifies this item.
        BiologyHomeMgr2018.Instance.ProductFinishCallBack(transform.GetSiblingIndex());
        // Removes only this component; the GameObject and the new restore countdown stay.
        Destroy(this);
    }

    private void OnEnable()
    {
        if (updateMgr != null)
        {
            updateMgr.OnUpdate += On_Update;
        }
    }
    private void OnDisable()
    {
        updateMgr.OnUpdate -= On_Update;
    }
    /// <summary>记录后台切入前台时时间的开始时间，秒级时间戳方式</summary>
    long pauseStartTime;
    /// <summary>记录后台切入前台时时间的结束时间，秒级时间戳方式</summary>
    long pauseEndTime;
    private void OnApplicationPause(bool isPause)
    {
        if (isPause)
        {
            pauseStartTime = MyTools.GetCurrentTimeStamp();
        }
        else
        {
            pauseEndTime = MyTools.GetCurrentTimeStamp();
            // With no recorded pause start, nothing is deducted; a negative span is clamped to
            // zero below.
            backstageTime = pauseStartTime == 0 ? 0 : Convert.ToInt32(pauseEndTime - pauseStartTime);
            if (backstageTime < 0)
            {
                backstageTime = 0;
            }
        }
    }
}
