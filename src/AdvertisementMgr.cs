/*
 * Shows a timed advertisement panel. OnInit reads the countdown length from configuration, picks
 * one of three images at random and looks up the components. Update counts down, rewrites the time
 * text every half second and destroys the panel through UIMgr when the time runs out.
 */
using UnityEngine;												//引入Unity引擎
using DicService = MyDictionary;															

public class AdvertisementMgr :BaseUI,UIMgr.ILoadUIListener
{
	private UnityEngine.UI.Image AdvertisementContent;                         
	private Animation AdvertisementAnim;			
	private UnityEngine.UI.Text TimeText;				

    private float countDown;		
    private float refreshTimer;
    private string str_AdvertisementCountTime;

    private int adID;

    private string str_start = "<color=#F8AC48FF>";
    private string str_end = "</color>";
    protected override void OnInit()
    {
        base.OnInit();
        countDown = System.Convert.ToInt32(MyDictionary.dicMyValue[MyValue.Key_69]);
        // Unity's integer Random.Range excludes the upper bound, so the result is 0, 1 or 2.
        adID = Random.Range(0, 3);
        str_AdvertisementCountTime = MyDictionary.dicLanguageTable["AdvertisementCountTime"][MyData.LanguageID];
        GetComponent();
    }
	
	
    void Awake()
    {
		// Uses fields assigned in OnInit's GetComponent call, so OnInit must run before Awake.
		AdvertisementAnim.Play("UIOpenAnimation");	//打开界面的动画

        // Casting countDown + 1 to int truncates, so 4.3 s left shows 5 and a fresh 5 shows 6; the
        // value is wrapped in a rich-text color tag.
        TimeText.text = string.Format(str_AdvertisementCountTime, (str_start + MyTools.CountDown_OneBlank((int)(countDown + 1)) + str_end));
        refreshTimer = 0f;
    }

    private void GetComponent()
    {
        AdvertisementAnim = transform.Find("Advertisement").GetComponent<Animation>();
		
		AdvertisementContent = transform.Find("Advertisement/AdvertisementContent").GetComponent<UnityEngine.UI.Image>();
        TimeText = AdvertisementContent.transform.Find("TimeText").GetComponent<UnityEngine.UI.Text>();
       
        switch (adID)
        {
            case 0:
                AdvertisementContent.sprite = MyPoolManager.instance.GetSprite("huoju");
                break;
            case 1:
                AdvertisementContent.sprite = MyPoolManager.instance.GetSprite("lifang");
                break;
            case 2:
                AdvertisementContent.sprite = MyPoolManager.instance.GetSprite("zhipian");
                break;
            // Any other id leaves the image's existing sprite.
            default:
                break;
        }
    }
    
    void Update()
    {
        // Nothing happens once the countdown is at or below zero, including a configured length of
        // zero.
        if (countDown > 0)
        {
            countDown -=Time.deltaTime;
            refreshTimer += Time.deltaTime;
            // The text is rebuilt at most about twice a second, not every frame.
            if (refreshTimer >= 0.5f)
            {
                TimeText.text = string.Format(str_AdvertisementCountTime, (str_start + MyTools.CountDown_OneBlank((int)(countDown + 1)) + str_end));
                refreshTimer = 0f;
            }
           
            // Checked right after the decrement, so the panel is destroyed in the frame the
            // countdown crosses zero.
            if (countDown <= 0)
            {
                DestroyThis();
            }
        }
    }

    private void DestroyThis()
    {
        WaitOpenHint.Instance.TextHint("加速完成");
        // Shows a hint text, then asks UIMgr to destroy this UI by its object name.
        UIMgr.Instance.DestroyUI(name);
    }
    #region 加载UI回调
 
    public void Failure()
    {
    }

    public void FiniSh(BaseUI ui)
    {
    }
    #endregion
}
