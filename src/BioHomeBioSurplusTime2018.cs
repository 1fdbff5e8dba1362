/*
 * Counts down one creature's restore time, which is set through SurplusTime before Start, and
 * shows it as text refreshed about once a second. Time spent with the application paused is
 * deducted on the next update, as in BioHomeBioProSurTime2018. When the countdown ends, RestoreEnd
 * shows the Rest state, hides the time text and stores the Rest state through
 * UpdateOneBiologyState. It then reports the item's sibling index to BiologyHomeMgr2018 and
 * removes this component.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
/// <summary>  冷却时间次级时间   </summary>
public class BioHomeBioSurplusTime2018 : MonoBehaviour
{
    private float surplusTime;
    private float backstageTime;
    /// <summary>
    /// Seconds since the countdown text was last refreshed.
    /// </summary>
    private float timer;
    private string biologyID;
	private Transform stateNameTrans;
	private Transform stateImageTrans;
	private Text restoreSurplueTime;
	private Image stateImage;
	private Text stateName;
    /// <summary>获取或设置剩余时间</summary>
    public float SurplusTime
    {
        set { surplusTime = value; }
        get { return surplusTime; }
    }
    /// <summary>来自哪个生物ID</summary>
    public string BiologyID
    {
        set { biologyID = value; }
        get { return biologyID; }
    }
    /// <summary>计时器</summary>
    public float Timer
    {
        set { timer = value; }
        get { return timer; }
    }
    /// <summary>更新管理器</summary>
    protected UpdateMgr updateMgr;
	private void Awake()
	{
		restoreSurplueTime = transform.GetChild (0).Find ("Time").GetComponent<Text> ();
		stateImageTrans = transform.GetChild(0).Find("StateImage");
        stateImage = stateImageTrans.GetComponent<Image>();
		stateNameTrans = transform.GetChild(0).Find("StateName");
        stateName = stateNameTrans.GetComponent<Text>();
	}
    void Start()
    {
		// The time text is shown here and hidden again in RestoreEnd.
		restoreSurplueTime.gameObject.SetActive (true);
        updateMgr = GameObject.FindWithTag("GameController").GetComponent<UpdateMgr>();
        updateMgr.OnUpdate += On_Update;
        if (surplusTime <= 0)
        {
            RestoreEnd();
        }
        else
        {
            // The +1 rounds the display up: 4.3 seconds left shows as 5, and the last fraction of
            // a second still shows 1 rather than 0.
            restoreSurplueTime.text = MyTools.CountDown_OneBlank((int)surplusTime + 1);
        }
    }

    private void On_Update()
    {
        if (surplusTime > 0)
        {
            if (backstageTime != 0)
            {
                surplusTime -= backstageTime; 
                // The timer also advances by the paused time, so the text refreshes on that same
                // frame.
                timer += backstageTime;                
                backstageTime = 0;
            }
            surplusTime -= Time.deltaTime;
            timer += Time.deltaTime;
            if (surplusTime <= 0)
            {
                RestoreEnd();
            }
            else if (timer >= 1)
            {                
                restoreSurplueTime.text = MyTools.CountDown_OneBlank((int)surplusTime + 1);
                // Reset to zero rather than reduced by one, so the next refresh comes at least a
                // full second later.
                timer = 0;
            }
        }
    }

    private void RestoreEnd()
    {        
		stateImageTrans.localPosition = new Vector3(21, -82, 0);
        stateNameTrans.localPosition = new Vector3(138, -85, 0);
        stateImage.sprite = MyPoolManager.instance.GetSprite(MyBiologyHomeBioState.Rest.ToString());
        stateImage.SetNativeSize();
		restoreSurplueTime.gameObject.SetActive (false);
		stateName.GetComponent<Text>().text = MyDictionary.dicLanguageTable ["Rest_ing"] [MyData.LanguageID];
		// The Rest state is written to storage before the manager is notified.
		SqliteMethodImplementation.GetInstance ().UpdateOneBiologyState (biologyID, MyBiologyHomeBioState.Rest.ToString ());
		BiologyHomeMgr2018.Instance.RestoreFinishCallBack(transform.GetSiblingIndex());
        // Only this component is removed; the GameObject stays.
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
            backstageTime = pauseStartTime == 0 ? 0 : Convert.ToInt32(pauseEndTime - pauseStartTime);
            
            if (backstageTime < 0)
            {
                backstageTime = 0;
            }
        }
    }
}
