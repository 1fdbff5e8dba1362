/*
 * Shows the level-up rewards for the player's current grade and moves on to the drawing panel, the
 * unlock panel or closing when OK is tapped. Awake caches the child texts, the OK button and the
 * reward container, so Start can fill them. The reward rows come from the level table entry for
 * the grade: gold, diamonds, materials and tickets. Presses on OK arm a click flag, and dragging,
 * a second finger or leaving the button disarms it. On OK the gold and diamond rows fly out. A
 * coroutine then waits for the next panel's static instance before destroying this one.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.Events;

public class PlayerUp_Award : MonoBehaviour
{

	public static PlayerUp_Award instance;
	/// <summary>
	/// Reward amounts read in initData and reused by OnClickOK; zero means no row is created and
	/// nothing flies.
	/// </summary>
	private int gold;
	private int diamond;
	/// <summary>
	/// Rows created for gold and diamonds, kept as the start points for the fly effect on OK.
	/// </summary>
	private GameObject goldObj;
	private GameObject diamondObj;

	Button btn_Ok;
	Text txt_OriginLevelNumber;
	Text txt_NextLevelNumber;
	Text txt_btn_sel;
	Text txt_btn_unsel;
	RectTransform trans_point;
	Transform trans_Content;

	private
	string[] ticletID = {"ticket_common","ticket_good","ticket_great","ticket_legendary"};
	string path_txt_OriginLevelNumber="OriginLevelNumber";
	string path_txt_NextLevelNumber="NextLevelNumber";
	string path_txt_btn_sel="OKButton/selectedImage/Button_Text_OK01";
	string path_txt_btn_unsel="OKButton/unselectedImage/Button_Text_OK01";
	string path_btn_Ok="OKButton";
	string path_trans_Content="RewardContent";
	/// <summary>
	/// Object under the most recent accepted press; ButtonUpAnim receives it and may get null if no
	/// press has happened yet.
	/// </summary>
	GameObject currentDownGo;
	/// <summary>
	/// Set by a press and cleared by a drag past the threshold, a second finger, pointer exit or a
	/// handled OK, so OnClickOK only acts on a clean tap.
	/// </summary>
	bool isCanExecuteClickEvent=false;
	/// <summary>
	/// Makes the release animation play at most once per press, whichever of release, exit, drag or
	/// multi-touch comes first.
	/// </summary>
	bool isCanPlayUpAnim=true;
	float lastScrollViewDataX=-10f;
	float scrollView_X_MoveDiatance=0;
	float scrollView_Y_MoveDiatance=0;
	int downFingerNum=0;
	/// <summary>
	/// Init runs here rather than in Start so every cached reference exists before initData uses
	/// it.
	/// </summary>
	void Awake()
	{
		instance=this;
		Init();
	}
	void Start()
	{
		initData();
	}
	void OnEnable(){
		MyCameraCollerNew.Instance.IsCameraMove=false;
	}	
	void OnDisable(){

	}
	void Update()
	{
		// With two or more fingers down, any pending press is released, and the click is disarmed
		// even if the release animation already played.
		if(Input.touchCount>1)
		{
			if(isCanPlayUpAnim)
			{
				ButtonUpAnim(currentDownGo);
				isCanPlayUpAnim=false;
			}
			isCanExecuteClickEvent=false;
		}
		MyFingerController();
	}


	public void Failure ()
	{
	}
	public void FiniSh (BaseUI ui)
	{
	}
	/// <summary>
	/// Accumulates single-finger movement since the press; for example x deltas of 20, 20 and 15
	/// sum to 55, which reaches 50 and turns the press into a drag that cancels the click.
	/// </summary>
	public void MyFingerController()
	{
		if(Input.touchCount>1)
		{
			if(isCanPlayUpAnim)
			{
				ButtonUpAnim(currentDownGo);
				isCanPlayUpAnim=false;
				isCanExecuteClickEvent=false;
			}

		}else if(Input.touchCount==1)
		{
			if(isCanPlayUpAnim)
			{
				scrollView_X_MoveDiatance+=Input.touches[0].deltaPosition.x;
				scrollView_Y_MoveDiatance+=Input.touches[0].deltaPosition.y;
				if(Mathf.Abs(scrollView_X_MoveDiatance)>=50||Mathf.Abs(scrollView_Y_MoveDiatance)>=50)
				{
					isCanExecuteClickEvent=false;
					isCanPlayUpAnim=false;
					ButtonUpAnim(currentDownGo);
					scrollView_X_MoveDiatance=0;
					scrollView_Y_MoveDiatance=0;
				}
			}
		}else
		{
			// No fingers down: the accumulated drag distance restarts for the next touch.
			scrollView_X_MoveDiatance=0;
			scrollView_Y_MoveDiatance=0;
		}
	}


	/// <summary>
	/// Presses that begin while more than one finger is down are ignored entirely, leaving the
	/// previous flags as they were.
	/// </summary>
	void ButtonDownEvent(GameObject go)
	{
		if(Input.touchCount<=1)
		{
			currentDownGo=go;
			if(!go.name.Equals("GrayBackground"))
			{
				MusicController.instance.PlayPointMusic(20001);
			}
			ButtonDownAnim(go);
			isCanExecuteClickEvent=true;
			isCanPlayUpAnim=true;
		}
	}
	/// <summary>
	/// A plain release only restores the button visual; the click flag stays armed so the button's
	/// onClick can still run OnClickOK.
	/// </summary>
	void ButtonUpEvent(GameObject go)
	{
		if(isCanPlayUpAnim)	
		{
			ButtonUpAnim(currentDownGo);
			isCanPlayUpAnim=false;
		}
	}
	/// <summary>
	/// Sliding off the button both restores its visual and disarms the click.
	/// </summary>
	void ButtonExitEvent(GameObject go)
	{
		if(isCanPlayUpAnim)	
		{
			ButtonUpAnim(currentDownGo);
			isCanPlayUpAnim=false;
			isCanExecuteClickEvent=false;
		}
	}
	void AddDownUpAndExitEvent(Button button)
	{
		
		EventTriggerListener.Get(button.gameObject).onDown=ButtonDownEvent;
		EventTriggerListener.Get(button.gameObject).onUp=ButtonUpEvent;
		EventTriggerListener.Get(button.gameObject).onExit=ButtonExitEvent;
	}
	/// <summary>
	/// Two names are skipped, two names swap the visibility of children 0 and 1, and one name does
	/// nothing; any other object must carry an Animation component with a "ButtonOnclickDown" clip.
	/// </summary>
	void ButtonDownAnim(GameObject go)
	{
		if(go.name.Equals("切换角色")||go.name.Equals("切换角色(在二级界面出现)"))
		{
			return;
		}
		if(go.name.Equals("装备按钮")||go.name.Equals("装备按钮(在二级界面出现)"))
		{
			go.transform.GetChild(0).gameObject.SetActive(false);
			go.transform.GetChild(1).gameObject.SetActive(true);
		}else if(go.name.Equals("穿戴按钮"))
		{

		}else
		{
			go.transform.GetComponent<Animation>().Play("ButtonOnclickDown");
		}
	}
	void ButtonUpAnim(GameObject go)
	{
		// Null guard for release paths reached before any press has set currentDownGo.
		if(go==null)
		{
			return;
		}
		if(go.name.Equals("切换角色")||go.name.Equals("切换角色(在二级界面出现)"))
		{
			return;
		}
		if(go.name.Equals("装备按钮")||go.name.Equals("装备按钮(在二级界面出现)"))
		{
			go.transform.GetChild(0).gameObject.SetActive(true);
			go.transform.GetChild(1).gameObject.SetActive(false);
		}else if(go.name.Equals("穿戴按钮"))
		{

		}else
		{
			go.transform.GetComponent<Animation>().Play("ButtonOnclickUp");
		}

	}

	#region------Init------
	private void Init()
	{
		FindText();
		FindButton();
		FindGameObject();
		FindTransform();
		FindImage();
	}
    private void FindText()
	{
		txt_OriginLevelNumber=transform.Find(path_txt_OriginLevelNumber).GetComponent<Text>();
		txt_NextLevelNumber=transform.Find(path_txt_NextLevelNumber).GetComponent<Text>();
		txt_btn_sel=transform.Find(path_txt_btn_sel).GetComponent<Text>();
		txt_btn_unsel=transform.Find(path_txt_btn_unsel).GetComponent<Text>();
	}
	private void FindButton()
	{
		btn_Ok=transform.Find(path_btn_Ok).GetComponent<Button>();
		AddDownUpAndExitEvent(btn_Ok);
		btn_Ok.onClick.AddListener(delegate {
			OnClickOK();
		});
	}
	private void FindGameObject()
	{
	}
	private void FindTransform()
	{
		trans_point=GetComponent<RectTransform>();
		trans_Content=transform.Find(path_trans_Content);
	}
	private void FindImage()
	{
	}

	#endregion

	void initData()
	{
		int itemCount=0;
		// The entry is keyed by the grade just reached, so the table must contain every grade the
		// player can level up to.
		PlayerUpLevel playerUpLevel=MyDictionary.dicPlayerUpLevel[MyData.player.Grade];
		gold=playerUpLevel.Gold;
		diamond=playerUpLevel.Diamond;
		Dictionary<int,int> dicMaterialID=playerUpLevel.MaterialDic;
		Dictionary<int,int> dicTicketID=playerUpLevel.TicketDic;
		if(gold!=0)
		{
			itemCount++;
			// Each reward row is a pooled "PlayerUpRewardItem" under RewardContent; child 1 takes
			// the icon sprite and child 2 the amount text.
			goldObj=MyPoolManager.instance.GetGameObj("PlayerUpRewardItem",trans_Content);
			goldObj.transform.GetChild(1).GetComponent<Image>().sprite=MyPoolManager.instance.GetSprite("GoldSprite");
			goldObj.transform.GetChild(2).GetComponent<Text>().text=gold.ToString();
		}
		if(diamond!=0)
		{
			itemCount++;
			diamondObj=MyPoolManager.instance.GetGameObj("PlayerUpRewardItem",trans_Content);
			diamondObj.transform.GetChild(1).GetComponent<Image>().sprite=MyPoolManager.instance.GetSprite("DiamondSprite");
			diamondObj.transform.GetChild(2).GetComponent<Text>().text=diamond.ToString();														
		}
		if(dicMaterialID.Count!=0)
		{
			itemCount+=dicMaterialID.Count;
			// Material keys are material ids that look up the icon name, and the values are the
			// amounts shown.
			foreach(int materialID in dicMaterialID.Keys)
			{
				GameObject materialgo=MyPoolManager.instance.GetGameObj("PlayerUpRewardItem",trans_Content);
				materialgo.transform.GetChild(1).GetComponent<Image>().sprite=MyPoolManager.instance.GetSprite(MyDictionary.dicMaterial[materialID].MaterialPic);
				materialgo.transform.GetChild(2).GetComponent<Text>().text=dicMaterialID[materialID].ToString();	
			}
												
		}
		if(dicTicketID.Count!=0)
		{
			itemCount+=dicTicketID.Count;
			// Ticket keys index ticletID directly, so only keys 0 to 3 have a sprite name.
			foreach(int rarirty in dicTicketID.Keys)
			{
				GameObject ticketgo=MyPoolManager.instance.GetGameObj("PlayerUpRewardItem",trans_Content);
				ticketgo.transform.GetChild(1).GetComponent<Image>().sprite=MyPoolManager.instance.GetSprite(ticletID[rarirty]);
				ticketgo.transform.GetChild(2).GetComponent<Text>().text=dicTicketID[rarirty].ToString();	
			}
																	
		}
		// Layout depends on the number of rows: gold, diamonds and two materials give 4, which
		// picks the tall 770x612 panel, while 3 or fewer use the short 770x390 one.
		if(itemCount<=3)
		{
			trans_point.sizeDelta=new Vector2(770,390);
			trans_point.localPosition=new Vector3(0,-40,0);
			playerUpLevelActivity2018New.instance.trans_UpPoint.localPosition=new Vector3(0,-105,0);
			playerUpLevelActivity2018New.instance.trans_DownPoint.localPosition=new Vector3(0,-105,0);
		}else
		{
			trans_point.sizeDelta=new Vector2(770,612);
			trans_point.localPosition=new Vector3(0,-54,0);
			playerUpLevelActivity2018New.instance.trans_UpPoint.localPosition=Vector3.zero;
			playerUpLevelActivity2018New.instance.trans_DownPoint.localPosition=Vector3.zero;
		}
		playerUpLevelActivity2018New.instance.obj_UpgradeTopAnim_2[0].SetActive(false);
		playerUpLevelActivity2018New.instance.obj_UpgradeTopAnim_2[1].SetActive(true);
		// Grade already holds the new level, so grade 5 shows 4 then 5.
		txt_OriginLevelNumber.text=(MyData.player.Grade-1).ToString();
		txt_NextLevelNumber.text=MyData.player.Grade.ToString();
		txt_btn_sel.text=MyDictionary.dicLanguageTable["Button_Text_OK01"][MyData.LanguageID];
		txt_btn_unsel.text=MyDictionary.dicLanguageTable["Button_Text_OK01"][MyData.LanguageID];
	}


	void OnClickOK()
	{
		if(isCanExecuteClickEvent)
		{
			// Player data is reloaded from the database before Grade is read again for the
			// follow-up choices.
			MyData.player=SqliteMethodImplementation.GetInstance().GetMyPlayerAttribute();
			if(gold!=0)
			{
				MyTools.PickThing(goldObj.transform,gold,FlyType.gold,true);
			}
			if(diamond!=0)
			{
				MyTools.PickThing(diamondObj.transform,diamond,FlyType.diamond,true);
			}
		    // A non-zero AwardDrawing opens the drawing panel under the activity's trans_Drawing
		    // and activates that container's parent.
		    if(MyDictionary.dicPlayerUpLevel[MyData.player.Grade].AwardDrawing !=0)
		    {
				//开启建筑图纸
				GameObject PanelBp  = MyPoolManager.instance.GetGameObj("GetDrawing",playerUpLevelActivity2018New.instance.trans_Drawing);
				playerUpLevelActivity2018New.instance.trans_Drawing.parent.gameObject.SetActive(true);
				PanelBp.AddComponent<PlayerUp_Drawing>();
				StartCoroutine("DestoryPrefab");
		    }else
		    {
				// A first unlock entry of "0" means nothing unlocks at this grade, so the panel
				// and the activity close at once.
				if(MyDictionary.dicPlayerUpLevel[MyData.player.Grade].UnLockList[0].Equals("0"))
				{
					Destroy(gameObject);
					playerUpLevelActivity2018New.instance.Close();
				}
				else
				{
					GameObject contentGo=MyPoolManager.instance.GetGameObj("PlayerUpUnlockContent",playerUpLevelActivity2018New.instance.trans_Content);
					contentGo.AddComponent<PlayerUp_UnLock>();
					StartCoroutine("DestoryPrefab");
								
				}

		    }				

			// Disarming here ignores further OK taps until a new press arms the flag again.
			isCanExecuteClickEvent=false;
		}
	}
	/// <summary>
	/// Polls once per frame until the drawing or unlock panel has set its static instance in Awake,
	/// then removes this panel, so one of the two is always shown first.
	/// </summary>
	IEnumerator DestoryPrefab()
	{
		while(PlayerUp_UnLock.instance==null&&PlayerUp_Drawing.instance==null)
		{
			yield return null;
		}
		Destroy(gameObject);
	}
}
