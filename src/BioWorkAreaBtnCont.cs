/*
 * Drives one work-area button on the map and its matching mini-map point. On_Awake binds the
 * button to its UI, places it from the unlock config, subscribes _OnUpdate to the shared update
 * event and spawns the mini-map point. Init then reads the area's database row, creates it or
 * syncs its open state with the player's grade, and ShowInit picks one of four display states.
 * While working, _OnUpdate counts surplusTime down each frame until it switches to finished, and
 * ButtonClick routes a tap by the same state. On_Awake must run before Init, because Init relies
 * on areaID, myAreaConToUnlock2018 and smallMapPointUI set there.
 */
using UnityEngine;
using UnityEngine.UI;

public class BioWorkAreaBtnCont : MonoBehaviour {

	/// <summary>
	/// Key into the config dictionaries and the database rows for this area; set by On_Awake.
	/// </summary>
	private int areaID;
	/// <summary>
	/// Level from the database row; 0 means the row was never initialized, and Init promotes it to
	/// 1.
	/// </summary>
	private int level;
	public AreaButtonUI areaButtonUI;
	public BioWorkSmallMapPointUI smallMapPointUI;


	public BiologyWorkDataBase biologyWorkDataBase;
	/// <summary>
	/// Unlock config for this area: position, required grade, name key and sprite base ID.
	/// </summary>
	public MyAreaConditionsToUnlock2018 myAreaConToUnlock2018;
	/// <summary>
	/// Config for the current level, looked up by area and level; supplies WorkTime.
	/// </summary>
	public MySmallArea2018 mySmallArea2018;

	public int AreaID
	{
		get{
			return areaID;
		}
		set{
			areaID = value;
		}
	}
	/// <summary>
	/// Remaining work seconds. ShowInit sets it and _OnUpdate counts it down by frame time.
	/// </summary>
	private float surplusTime 				= 0f;
	/// <summary>
	/// Starts at 1 rather than 0 so the division in ChangeTimeSlider has a nonzero divisor before
	/// Init loads the real WorkTime.
	/// </summary>
	private int workTotalTime 				= 1;
	/// <summary>
	/// Frame time since the last countdown text refresh; the text is redrawn once it reaches 0.5
	/// seconds.
	/// </summary>
	private float textshowTimer 			= 0f;
	
	/// <summary>
	/// Gates the per-frame countdown; only WorkingState sets it to true.
	/// </summary>
	private bool isWorking 					= false;	
	private BiologyWorkState	openState;
	private BiologyWorkState	workState;

	/// <summary>
	/// Full size of the progress bar when the fraction is 1.
	/// </summary>
	private Vector2 sliderMaxSizeDelta		= new Vector2(238f,41f);

	/// <summary>
	/// Suffixes appended to AreaImageID to choose the sprite for each of the four display states.
	/// </summary>
	private string str_NotOpen				= "_NO";
	private string str_NotWork				= "_NW";
	private string str_Working				= "_WI";
	private string str_WorkFinish			= "_WF";

	public float SurplusTime
	{
		get{
			return surplusTime;
		}
		set{
			surplusTime = value;
		}
	}
	
	public bool IsWorking
	{
		get{
			return isWorking;
		}
		set{
			isWorking = value;
		}
	}
	
	public float TextshowTimer
	{
		get{
			return textshowTimer;
		}
		set{
			textshowTimer = value;
		}
	}
	
	/// <summary>
	/// Dictionary indexing throws if the area has no unlock entry. The update subscription lets
	/// this button tick without its own Update method.
	/// </summary>
	public void On_Awake(AreaButtonUI _AreaButtonUI, int _areaID)
	{		
		areaButtonUI 			= _AreaButtonUI;
		areaID					= _areaID;

		myAreaConToUnlock2018 	= MyDictionary.dicAreaToUnlock2018[areaID];

		transform.localPosition = myAreaConToUnlock2018.Pos;

		// The object is named by its raw areaID, e.g. "0" for the first area.
		transform.name 			= areaID+"";

		UpdateMgr updateMgr 	= GameObject.FindWithTag("GameController").GetComponent<UpdateMgr>();
		updateMgr.OnUpdate		+= _OnUpdate;


		//  生成缩略图的点
		Transform smallMapPoint 		= MyPoolManager.instance.GetGameObj("BioWorkSmallMapPoint", BiologyWorkMgr2018.Instance.biologyWork2018UI.SmallMapContent).transform;
		smallMapPointUI					= new BioWorkSmallMapPointUI(smallMapPoint);

		// The mini-map label is one-based, so area 0 shows "1".
		smallMapPoint.name				= (areaID + 1) + "";
		smallMapPointUI.smallID.text	= (areaID + 1) + "";
		float scallC					= BiologyWorkMgr2018.Instance.smallMapScallCoefficient;
		// Scales the map position into mini-map space and lifts it 10 units. For example, a
		// position of (200, 100) with a coefficient of 0.1 becomes (20, 20, 0).
		smallMapPoint.localPosition 	=  new Vector3(transform.localPosition.x * scallC, transform.localPosition.y * scallC, 0) + new Vector3(0, 10, 0);

	}


	void Start()
	{
		Init();
	}
	
	/// <summary>
	/// Called from Start and again on resume. Each write is followed by a re-read so the local
	/// biologyWorkDataBase always mirrors the stored row before ShowInit reads it.
	/// </summary>
	public void Init()
	{
		//获取数据
		biologyWorkDataBase 				= SqliteMethodImplementation.GetInstance().GetBioWork2018SmallArea_One(areaID);
		level 								= biologyWorkDataBase.Level;

		//  第一次开启时 初始化
		if(level == 0)
		{
			// Writes the first-time row with NotWork state and level 1, then re-reads it.
			SqliteMethodImplementation.GetInstance().UpdateOneBioWork2018SmallArea_One(areaID, BiologyWorkState.NotWork, 1, 0);
			biologyWorkDataBase 			= SqliteMethodImplementation.GetInstance().GetBioWork2018SmallArea_One(areaID);
			level 							= 1;
		}
		//  当等级达到解锁等级时 解锁 
		if(MyData.player.Grade >= myAreaConToUnlock2018.OpenPrec_Level)
		{
			if(biologyWorkDataBase.OpenState == BiologyWorkState.NotOpening)
			{
				SqliteMethodImplementation.GetInstance().UpdateBioWork2018AreaOpenState_One(areaID);
				TaskFinishHint.Instance.TextHint( MyDictionary.dicLanguageTable[myAreaConToUnlock2018.AreaNameLangID][MyData.LanguageID] + MyDictionary.dicLanguageTable["ToOpenUp"][MyData.LanguageID], true, string.Empty );
				biologyWorkDataBase 		= SqliteMethodImplementation.GetInstance().GetBioWork2018SmallArea_One(areaID);
			}
		}
		else
		{
			// If the grade is below the requirement, an opened area is written back to not open.
			if(biologyWorkDataBase.OpenState == BiologyWorkState.Opening)
			{
				SqliteMethodImplementation.GetInstance().UpdateBioWork2018AreaNotOpenState_One(areaID);
				biologyWorkDataBase 		= SqliteMethodImplementation.GetInstance().GetBioWork2018SmallArea_One(areaID);
			}
		}

		// Requires a level entry for this area; the level read above selects which work time
		// applies.
		mySmallArea2018 					= MyDictionary.dicMySmallArea2018[areaID][level];
		workTotalTime 						= mySmallArea2018.WorkTime;


		ShowInit();
	}
	

	//  显示
	private void ShowInit()
	{
		//  未开启
		if(biologyWorkDataBase.OpenState == BiologyWorkState.NotOpening)
		{
			NotOpenState();
		}
		//  开启未开始工作
		else if(biologyWorkDataBase.WorkState == BiologyWorkState.NotWork)
		{
			OpenNotWorkState();
		}
		//  计算时间显示
		else
		{
			// Whole seconds since work started, taken from the stored timestamp. With
			// workTotalTime 600 and a start 450 s ago, surplusTime becomes 150 and the area shows
			// as working; at 600 s or more it shows as finished.
			int allWorkTime = (int)(MyTools.GetCurrentTimeStamp() - biologyWorkDataBase.StartWorkTimeStamp);

			//  未完成
			if(allWorkTime < workTotalTime)
			{
				surplusTime 	= workTotalTime - allWorkTime;

				WorkingState();
			}
			//  工作完成
			else
			{
				WorkFinishState();
			}
		}
	}


	//  未开启状态
	private void NotOpenState()
	{

		// Each state method sets the same five objects, so exactly one state's visuals stay
		// active.
		areaButtonUI.SmallAreaImage.sprite 		= MyPoolManager.instance.GetSprite(myAreaConToUnlock2018.AreaImageID + str_NotOpen);

		areaButtonUI.SliderTrans.gameObject.SetActive(false);
		areaButtonUI.WorkingBgTrans.gameObject.SetActive(false);
		areaButtonUI.Lock.gameObject.SetActive(true);
		areaButtonUI.Work_ing.gameObject.SetActive(false);
		areaButtonUI.WorkFinish.gameObject.SetActive(false);

		areaButtonUI.HintText.text 				= string.Format(MyDictionary.dicLanguageTable["ProBio_ProLineOpenLevelHint"][MyData.LanguageID], myAreaConToUnlock2018.OpenPrec_Level);

		areaButtonUI.AreaName.text				= MyDictionary.dicLanguageTable[myAreaConToUnlock2018.AreaNameLangID][MyData.LanguageID];

		// Clearing isWorking stops _OnUpdate from counting down.
		isWorking 								= false;

		// The state codes 1 to 4 match the order of the four display methods.
		SmallPointShow(1);

	}

	//  开启未开始工作状态
	private void OpenNotWorkState()
	{
		areaButtonUI.SmallAreaImage.sprite 		= MyPoolManager.instance.GetSprite(myAreaConToUnlock2018.AreaImageID + str_NotWork);
		
		areaButtonUI.SliderTrans.gameObject.SetActive(false);
		areaButtonUI.WorkingBgTrans.gameObject.SetActive(false);
		areaButtonUI.Lock.gameObject.SetActive(false);
		areaButtonUI.Work_ing.gameObject.SetActive(false);
		areaButtonUI.WorkFinish.gameObject.SetActive(false);

		// The leading space matches the other hint texts set without the countdown.
		areaButtonUI.HintText.text 				= " " + MyDictionary.dicLanguageTable["BeingRecruited"][MyData.LanguageID];

		areaButtonUI.AreaName.text				= string.Format(MyDictionary.dicLanguageTable["LevelState_2"][MyData.LanguageID], level) + " " + MyDictionary.dicLanguageTable[myAreaConToUnlock2018.AreaNameLangID][MyData.LanguageID];


		isWorking 								= false;

		SmallPointShow(2);

	}

	//  工作等待状态
	private void WorkingState()
	{

		areaButtonUI.SmallAreaImage.sprite 		= MyPoolManager.instance.GetSprite(myAreaConToUnlock2018.AreaImageID + str_Working);
		
		areaButtonUI.SliderTrans.gameObject.SetActive(true);
		areaButtonUI.WorkingBgTrans.gameObject.SetActive(true);
		areaButtonUI.Lock.gameObject.SetActive(false);
		areaButtonUI.Work_ing.gameObject.SetActive(true);
		areaButtonUI.WorkFinish.gameObject.SetActive(false);

		areaButtonUI.AreaName.text				= string.Format(MyDictionary.dicLanguageTable["LevelState_2"][MyData.LanguageID], level) + " " + MyDictionary.dicLanguageTable[myAreaConToUnlock2018.AreaNameLangID][MyData.LanguageID];


		// Passing 1f as the refresh timer forces the countdown text to draw immediately instead of
		// waiting half a second.
		ChangeTimeSlider(surplusTime, 1f);

		isWorking 								= true;
		SmallPointShow(3);
	}
	
	/// <summary>
	/// The bar shows the elapsed fraction. With workTotalTime 600 and surplus 150, per is 0.75.
	/// Clamping keeps a negative or overrun surplus within 0 to 1 before MyTools.ChangeSlider sizes
	/// the bar against sliderMaxSizeDelta.
	/// </summary>
	private void ChangeTimeSlider(float _surplusTime, float refreshTimer)
	{
		float per 								= 1f - (float)_surplusTime / (float)workTotalTime;
		per 									= Mathf.Clamp(per,0f,1f);
		Vector2 resultSize 						= MyTools.ChangeSlider(sliderMaxSizeDelta, per, 20f, 0.6f);
		areaButtonUI.SliderRect.sizeDelta 		= resultSize;

		if(refreshTimer >= 0.5f)
		{
			// Adding 1 before truncating rounds the display up, so 149.3 s shows as 150 and a
			// running timer never shows 0.
			areaButtonUI.HintText.text 				= MyTools.CountDown_NoneBlank((int)(_surplusTime + 1f));
		}
	}

	//  工作完成状态
	private void WorkFinishState()
	{

		areaButtonUI.SmallAreaImage.sprite 		= MyPoolManager.instance.GetSprite(myAreaConToUnlock2018.AreaImageID + str_WorkFinish);
		
		areaButtonUI.SliderTrans.gameObject.SetActive(false);
		areaButtonUI.WorkingBgTrans.gameObject.SetActive(false);
		areaButtonUI.Lock.gameObject.SetActive(false);
		areaButtonUI.Work_ing.gameObject.SetActive(false);
		areaButtonUI.WorkFinish.gameObject.SetActive(true);

		areaButtonUI.AreaName.text				= string.Format(MyDictionary.dicLanguageTable["LevelState_2"][MyData.LanguageID], level) + " " + MyDictionary.dicLanguageTable[myAreaConToUnlock2018.AreaNameLangID][MyData.LanguageID];
		areaButtonUI.HintText.text 				= " " + MyDictionary.dicLanguageTable["BioWorkFinish"][MyData.LanguageID];

		isWorking 								= false;
		SmallPointShow(4);
	}



	/// <summary>
	/// Reached once per run from _OnUpdate when the countdown crosses zero. The hint appends fixed
	/// text rather than a language-table entry.
	/// </summary>
	private void WorkFinishCallBack()
	{
		TaskFinishHint.Instance.TextHint( MyDictionary.dicLanguageTable[myAreaConToUnlock2018.AreaNameLangID][MyData.LanguageID] + "：打工完成", true, string.Empty );
		
		surplusTime 							= 0;
		
		WorkFinishState();

		isWorking 								= false;
	}
	

	/// <summary>
	/// Runs every frame through UpdateMgr.OnUpdate. It does nothing unless the area is working with
	/// time left, so the finish path fires only once, because WorkFinishState clears isWorking.
	/// </summary>
	void _OnUpdate()
	{
		if(isWorking)
			if(surplusTime > 0)
			{
				surplusTime 					-= Time.deltaTime;
				textshowTimer					+= Time.deltaTime;

				if(surplusTime <= 0)
				{
					WorkFinishCallBack();
				}
				else
				{
					// textshowTimer is passed before being reset, so the text refreshes on the
					// frame where it has reached 0.5.
					ChangeTimeSlider(surplusTime, textshowTimer);
					
					if(textshowTimer > 0.5f)
						textshowTimer			= 0;
				}
			}
	}

	/// <summary>
	/// Toggles the four mini-map children so only one shows. Any code other than 1, 2 or 3 falls
	/// through to the finished look.
	/// </summary>
	void SmallPointShow(int state)
	{
		if(state == 1)
		{
			smallMapPointUI.notOpen.SetActive	(true);
			smallMapPointUI.opening.SetActive	(false);
			smallMapPointUI.working.SetActive	(false);
			smallMapPointUI.worked.SetActive	(false);
		}
		else if(state == 2)
		{
			smallMapPointUI.notOpen.SetActive	(false);
			smallMapPointUI.opening.SetActive	(true);
			smallMapPointUI.working.SetActive	(false);
			smallMapPointUI.worked.SetActive	(false);
		}
		else if(state == 3)
		{
			smallMapPointUI.notOpen.SetActive	(false);
			smallMapPointUI.opening.SetActive	(false);
			smallMapPointUI.working.SetActive	(true);
			smallMapPointUI.worked.SetActive	(false);
		}
		else
		{
			smallMapPointUI.notOpen.SetActive	(false);
			smallMapPointUI.opening.SetActive	(false);
			smallMapPointUI.working.SetActive	(false);
			smallMapPointUI.worked.SetActive	(true);
		}
	}



	/// <summary>
	/// Uses the same checks as ShowInit. The idle branch and the working branch both open the area
	/// panel. An opened area that is neither idle nor counting down is treated as finished and
	/// harvested.
	/// </summary>
	public void ButtonClick()
	{
		//  未开启
		if(biologyWorkDataBase.OpenState == BiologyWorkState.NotOpening)
		{
			WaitOpenHint.Instance.TextHint("未开启");

			return;
		}
		//  未开始改小区工作
		else if(biologyWorkDataBase.WorkState == BiologyWorkState.NotWork)
		{
			// 教学：开启细菌打工小界面
			if (BeginnerGuidanceManager2018.instance != null) {
				// Notifies the beginner guide of this click, but only when a guide instance
				// exists.
				BeginnerGuidanceManager2018.instance.OnClickButton( 114 );
			}

			BiologyWorkMgr2018.Instance.OpenSmallArea(this);
		}
		else if(isWorking)
		{
			// 教学：开启细菌打工小界面
			if (BeginnerGuidanceManager2018.instance != null) {
				BeginnerGuidanceManager2018.instance.OnClickButton( 114 );
			}

			BiologyWorkMgr2018.Instance.OpenSmallArea(this);
		}
		else
		{
			BiologyWorkMgr2018.Instance.HarvestSmallArea(biologyWorkDataBase, mySmallArea2018, this, false);
		}
	}

	


	/// <summary>
	/// Frame time does not advance the countdown while the app is paused. On resume, Init
	/// recomputes the remaining time from the stored start timestamp, so time spent away is
	/// counted.
	/// </summary>
	void OnApplicationPause(bool isPause)
	{
		if(!isPause)
		{
			Init();
		}
		
	}			
	
	
}



/// <summary>
/// Holds references to the choose-biology panel. The constructor looks up each child by path, and a
/// missing path makes Find return null so the following GetComponent call throws.
/// </summary>
public class BioWorkChoBio2018UI
{
	public Button CloseButton_Big;


	public Transform ChooseBiology;
	public Animation ChooseBiologyAnim;
	//内容scrollView
	public MyScrollViewNew BiologyItemScrollView;
	public Transform BiologyItemContent;
	public Button CloseButton_Small;
	public Button OkButton;
	public Button ChooseSortTypeButton;
		public Text SortTypeText_1;
	//全部文字
	public Transform AllText;
		public Text BiologyNumber;

	public Transform SortTypeButtons;
	public Button CloseSortTypeButton_Big;
	public Button CloseSortTypeButton_Small;
	public Text SortTypeText_2;
	//排序方式选项按钮们
	public Transform Buttons;
	public Transform SortTypeButtonsMask;

	public GameObject NoneBiologyHint;
	public Button GoMakeBiologyButton;


	
	public BioWorkChoBio2018UI(Transform trans)
	{
		CloseButton_Big					= trans.Find("GrayBackground").GetComponent<Button>();
		
		ChooseBiology					= trans.Find("ChooseBiology");
		ChooseBiologyAnim				= ChooseBiology.GetComponent<Animation>();
			BiologyItemScrollView		= ChooseBiology.Find("BiologyItemScrollView").GetComponent<MyScrollViewNew>();
			BiologyItemContent			= ChooseBiology.Find("BiologyItemScrollView/Viewport/BiologyItemContent");
			CloseButton_Small			= ChooseBiology.Find("CloseButton").GetComponent<Button>();
			OkButton					= ChooseBiology.Find("OkButton").GetComponent<Button>();
			ChooseSortTypeButton		= ChooseBiology.Find("ChooseSortTypeButton").GetComponent<Button>();
				SortTypeText_1			= ChooseBiology.Find("ChooseSortTypeButton/SortTypeText").GetComponent<Text>();			
			AllText						= ChooseBiology.Find("AllText");
				BiologyNumber			= AllText.Find("BiologyNumber").GetComponent<Text>();

		SortTypeButtons					= ChooseBiology.Find("SortTypeButtons");
			CloseSortTypeButton_Big		= SortTypeButtons.Find("CloseChooseSortTypeButton").GetComponent<Button>();
			CloseSortTypeButton_Small	= SortTypeButtons.Find("ChooseSortTypeText").GetComponent<Button>();		
			SortTypeText_2				= SortTypeButtons.Find("ChooseSortTypeText/SortTypeText").GetComponent<Text>();
			Buttons						= SortTypeButtons.Find("Buttons");
			SortTypeButtonsMask			= SortTypeButtons.Find("SortTypeButtonsMask");

		NoneBiologyHint					= ChooseBiology.Find("NoneBiologyHint").gameObject;
		GoMakeBiologyButton				= NoneBiologyHint.transform.Find("GoMakeBiologyButton").GetComponent<Button>();
		
		// Runs last because it reads AllText, OkButton, GoMakeBiologyButton and Buttons, which are
		// assigned above.
		LanguageInit();
	}

	void LanguageInit()
	{
		AllText.Find("BiologyWorkChooseBiology_Title2")	.GetComponent<Text>().text = MyDictionary.dicLanguageTable["BiologyWorkChooseBiology_Title2"]	[MyData.LanguageID];	
		AllText.Find("SelectableText")					.GetComponent<Text>().text = MyDictionary.dicLanguageTable["SelectableText"]					[MyData.LanguageID];	
		AllText.Find("BiologyWorkScoreHint")			.GetComponent<Text>().text = MyDictionary.dicLanguageTable["BiologyWorkScoreHint"]				[MyData.LanguageID];	
		
		NoneBiologyHint.transform.Find("NoneBiologyText")	.GetComponent<Text>().text = MyDictionary.dicLanguageTable["BiologyWorkNoneBioHint"]			[MyData.LanguageID];	
		
		// Every child of OkButton must have a child named Button_Text_OK02, or the lookup throws.
		for(int i = 0; i < OkButton.transform.childCount; i ++)
			OkButton.transform.GetChild(i).Find("Button_Text_OK02")				.GetComponent<Text>().text = MyDictionary.dicLanguageTable["Button_Text_OK02"]					[MyData.LanguageID];	
		
		for(int i = 0; i < GoMakeBiologyButton.transform.childCount; i ++)
			GoMakeBiologyButton.transform.GetChild(i).Find("MakeBiology_1")		.GetComponent<Text>().text = MyDictionary.dicLanguageTable["MakeBiology_1"]						[MyData.LanguageID];			
			
		// Sort option 0 is labelled as score, and each later option i takes attribute name i-1.
		// The label is the option's third child.
		for(int i = 0; i < Buttons.childCount; i ++)
		{
			if(i == 0)
			{
				Buttons.GetChild(i).GetChild(2)	.GetComponent<Text>().text = MyDictionary.dicLanguageTable["BioWork_Score"]	[MyData.LanguageID];
			}
			else
			{
				Buttons.GetChild(i).GetChild(2).GetComponent<Text>().text = MyDictionary.dicLanguageTable[MyData.biologyAttNameLanguageID[i-1]]	[MyData.LanguageID];
			}
			
		}
	}
}


/// <summary>
/// Holds references to one row in the biology list; the row's root is the first child of the given
/// transform.
/// </summary>
public class BioWorkChoBioItem2018UI
{
	public Transform BiologyItem;
	public Button BiologyItemButton;
	public Transform RestBackground;
	public Transform RestoreBackground;
	public Transform ChooseImage;
	public Image RankingBackground;
	public Button AccelerateButton;
	public Text[] DiamondNumber;
	//角色进度条
	public Transform BiologyPoint;
	public Transform Humanoid_Point;
	public Transform FourFoot_Point;

	//全部文字
	public Transform AllText;
		public Text BiologyName;
		public Transform BiologyAttribute;
		public Text BiologyScoreNumber;
		public Text RankingNumber;
		public Text	RestoringSurTime;
		public Transform Restoring;

	public GameObject SkillGo;
	public Button Button_Skill;
	public Image SkillBg;
	public Image SkillPic;

	
	public BioWorkChoBioItem2018UI(Transform trans)
	{
		BiologyItem				= trans.GetChild(0);
		BiologyItemButton		= BiologyItem.GetComponent<Button>();
		
		RestBackground			= BiologyItem.Find("RestBackground");
		RestoreBackground		= BiologyItem.Find("RestoreBackground");
		
		ChooseImage				= BiologyItem.Find("ChooseImage");
		RankingBackground		= BiologyItem.Find("RankingBackground").GetComponent<Image>();
		
		AccelerateButton		= BiologyItem.Find("AccelerateButton").GetComponent<Button>();


		// Builds one price text per child of AccelerateButton, taken from that child's first
		// child. Zero children gives an empty array.
		int len					= AccelerateButton.transform.childCount;
		DiamondNumber			= new Text[len];
		for(int i = 0; i < len; i ++)
		{
			DiamondNumber[i]	= AccelerateButton.transform.GetChild(i).GetChild(0).GetComponent<Text>();
		}
		
		BiologyPoint			= BiologyItem.Find("BiologyPoint");
		Humanoid_Point			= BiologyPoint.Find("Humanoid_Point");
		FourFoot_Point			= BiologyPoint.Find("FourFoot_Point");

		AllText					= BiologyItem.Find("AllText");
			BiologyName				= AllText.Find("BiologyName").GetComponent<Text>();
			BiologyAttribute		= AllText.Find("BiologyAttribute");
			BiologyScoreNumber		= AllText.Find("BiologyScoreNumber").GetComponent<Text>();
			RankingNumber			= AllText.Find("RankingNumber").GetComponent<Text>();
			RestoringSurTime		= AllText.Find("RestoringSurTime").GetComponent<Text>();
			Restoring				= AllText.Find("Restoring");

		// The skill Button and its background Image sit on the same Skill object.
		SkillGo = BiologyItem.Find("Skill").gameObject;
		Button_Skill = SkillGo.transform.GetComponent<Button>();
		SkillBg		 = SkillGo.transform.GetComponent<Image>();
		SkillPic		 = SkillGo.transform.Find("SkillPic").GetComponent<Image>();

		LanguageInit();
	}
	
	void LanguageInit()
	{
		Restoring		.GetComponent<Text>().text = MyDictionary.dicLanguageTable["BuildChooseBiology_Restoring"]	[MyData.LanguageID];	
	}
}




/// <summary>
/// Holds references to a mini-map marker: four state children that SmallPointShow toggles, plus the
/// number label.
/// </summary>
public class BioWorkSmallMapPointUI
{

	public Transform BioWorkSmallMapPoint;
	public GameObject notOpen;
	public GameObject opening;
	public GameObject working;
	public GameObject worked;
	public Text smallID;

	public BioWorkSmallMapPointUI(Transform trans)
	{
		BioWorkSmallMapPoint	= trans;
		
		notOpen					= BioWorkSmallMapPoint.Find("NotOpen").gameObject;
		opening					= BioWorkSmallMapPoint.Find("Opening").gameObject;
		working					= BioWorkSmallMapPoint.Find("Working").gameObject;
		worked					= BioWorkSmallMapPoint.Find("Worked").gameObject;
		
		smallID					= BioWorkSmallMapPoint.Find("SmallID").GetComponent<Text>();
	}

}
