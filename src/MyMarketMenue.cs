/*
 * Shows a reward panel built from static data: the offline time and gold in the static fields time
 * and gold, plus one pooled item for each non-zero entry of marketr_MaterialDic and one for each
 * entry of market_biologyHomeList. Awake looks up the texts, buttons and scroll content by fixed
 * paths. Unity runs Awake before OnEnable, so these exist when OnEnable fills the panel. Camera
 * movement is switched off while the panel is enabled. Presses on the two buttons share one state
 * machine that Update can cancel on multi-touch or a drag. A click on either button adds the gold
 * to the checkstand and destroys the panel.
 */
using System.Collections.Generic;
using UnityEngine;
using System;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using DG.Tweening;

/// <summary>
/// 营利
/// </summary>
public class MyMarketMenue : BaseUI, UIMgr.ILoadUIListener
{
	//btn
	private Button btn_Ok;
	private Button btn_Background;

	//text
	private Text txt_OK_Select;
	private Text txt_OK_UnSelect;
	private Text txt_StartGameProfitTitle;
	private Text txt_OffLineLongText;
	private Text txt_OffLineIncomeText;
	private Text txt_SaleOfDetailsText;

	private Text txt_OffLineTimeNumber;
	private Text txt_OffLineIncomeNumber;

	//go
	public static List<MyBiologyHome> market_biologyHomeList=new List<MyBiologyHome>();
	public static Dictionary<int, int> marketr_MaterialDic = new Dictionary<int, int>();

	/// <summary>
	/// InitDate formats time through MyTools.CountDown_OneBlank. OnClickOk adds gold to
	/// MyCheckstand.instance.Gold.
	/// </summary>
	public static int time = 0;
	public static int gold = 0;

	private Transform trans_StartGameSellContent;

	/// <summary>
	/// This stays null until the first press, so ButtonUpAnim must handle null when Update or an
	/// exit cancels before any press.
	/// </summary>
	private GameObject currentDownGo;//记录当前按下的go
	int lastChooseItemIndex = -1;
	int currentChooseItemIndex = -1;

	/// <summary>
	/// It is set true on a press and cleared on multi-touch, a drag or a pointer exit. A plain
	/// release leaves it set.
	/// </summary>
	private bool isCanExecuteClickEvent;//按钮是否可以点击事件
	/// <summary>
	/// This sums touch deltas in pixels since the press. It resets when no finger is down or after
	/// a drag cancels the press.
	/// </summary>
	private float scrollView_X_MoveDiatance;//scrollView滑动速度
	private float scrollView_Y_MoveDiatance;
	/// <summary>
	/// This stops the release from playing twice. Update, ButtonUpEvent and ButtonExitEvent each
	/// play the release only while this is true, then clear it, and only ButtonDownEvent sets it
	/// again. It starts true, so a cancel can arrive before any press.
	/// </summary>
	private bool isCanPlayUpAnim = true;//是否可以播放抬起动画
	private float lastScrollViewDataX = -10f;

	private void Awake()
	{
		InintCompont();
	}

	private void InintCompont()
	{
		FindText();
		FindButton();
		FindTrasnform();
	}

	private void FindText()
	{
		// Each lookup uses a fixed hierarchy path. If the prefab layout changes, Find returns null
		// and the GetComponent call throws.
		txt_OK_Select = transform.Find("StartGameProfit/OkButton/unselectedImage/Button_Text_OK01").GetComponent<Text>();
		txt_OK_UnSelect = transform.Find("StartGameProfit/OkButton/selectedImage/Button_Text_OK01").GetComponent<Text>();
		txt_StartGameProfitTitle = transform.Find("StartGameProfit/AllText/StartGameProfitTitle").GetComponent<Text>();
		txt_OffLineLongText = transform.Find("StartGameProfit/AllText/OffLineLongText").GetComponent<Text>();
		txt_OffLineIncomeText = transform.Find("StartGameProfit/AllText/OffLineIncomeText").GetComponent<Text>();
		txt_SaleOfDetailsText = transform.Find("StartGameProfit/AllText/SaleOfDetailsText").GetComponent<Text>();

		txt_OffLineTimeNumber = transform.Find("StartGameProfit/AllText/OffLineTimeNumber").GetComponent<Text>();
		txt_OffLineIncomeNumber = transform.Find("StartGameProfit/AllText/OffLineIncomeNumber").GetComponent<Text>();


	}

	private void FindButton()
	{
		btn_Ok = transform.Find("StartGameProfit/OkButton").GetComponent<Button>();
		btn_Background=transform.Find("Background").GetComponent<Button>();

		// Both buttons get press, release and exit handlers and the same click handler, so tapping
		// the background claims the gold just as OK does.
		AddDownUpAndExitEvent(btn_Background);
		AddDownUpAndExitEvent(btn_Ok);
		btn_Ok.onClick.AddListener(OnClickOk);
		btn_Background.onClick.AddListener(OnClickOk);
	}

	private void FindTrasnform()
	{
		trans_StartGameSellContent = transform.Find("StartGameProfit/StartGameSellScroll/Viewport/StartGameSellContent");
	}

	private void InitDate()
	{

		txt_OffLineTimeNumber.text = MyTools.CountDown_OneBlank(time);
		txt_OffLineIncomeNumber.text = gold.ToString();

		// Only materials with a non-zero count get an item. For example, counts {5→3, 7→0} give
		// one item, for material 5, labelled 3. Child 1 of the item's first child is the material
		// view and child 2 the creature view, so each loop shows one of them and hides the other.
		foreach (int value in marketr_MaterialDic.Keys)
		{
			if (marketr_MaterialDic[value] == 0)
			{
				continue;
			}
			Transform goStartGameSellItem = MyPoolManager.instance.GetGameObj("StartGameSellItem2018", trans_StartGameSellContent).transform;
			goStartGameSellItem.GetChild(0).GetChild(2).gameObject.SetActive(false);
			goStartGameSellItem.GetChild(0).GetChild(1).gameObject.SetActive(true);
			goStartGameSellItem.GetChild(0).GetChild(1).GetChild(0).GetComponent<Image>().sprite
				= MyPoolManager.instance.GetSprite(MyDictionary.dicMaterial[(int)value].MaterialPic);

			goStartGameSellItem.GetChild(0).GetChild(1).GetChild(2).GetComponent<Text>().text
				= marketr_MaterialDic[(int)value].ToString();
		}

		// Every creature entry gets an item with no filtering. The placeholder is then chosen by
		// BoneID.
		for (int i = 0; i < market_biologyHomeList.Count; i++)
		{
			Transform goStartGameSellItem = MyPoolManager.instance.GetGameObj("StartGameSellItem2018", trans_StartGameSellContent).transform;
			goStartGameSellItem.GetChild(0).GetChild(1).gameObject.SetActive(false);
			goStartGameSellItem.GetChild(0).GetChild(2).gameObject.SetActive(true);
			// BoneID 0 and non-zero choose which placeholder under child 2 is visible. Both
			// branches draw the parts onto the visible placeholder at 0.35 scale.
			if (market_biologyHomeList[i].BoneID == 0)
			{
				goStartGameSellItem.GetChild(0).GetChild(2).GetChild(0).GetChild(0).gameObject.SetActive(true);
				goStartGameSellItem.GetChild(0).GetChild(2).GetChild(1).GetChild(0).gameObject.SetActive(false);
				MyTools.ChangCloth_Image(goStartGameSellItem.GetChild(0).GetChild(2).GetChild(0).GetChild(0), market_biologyHomeList[i].PartsID, 0.35f);
			}
			else
			{
				goStartGameSellItem.GetChild(0).GetChild(2).GetChild(0).GetChild(0).gameObject.SetActive(false);
				goStartGameSellItem.GetChild(0).GetChild(2).GetChild(1).GetChild(0).gameObject.SetActive(true);
				MyTools.ChangCloth_Image(goStartGameSellItem.GetChild(0).GetChild(2).GetChild(1).GetChild(0), market_biologyHomeList[i].PartsID, 0.35f);
			}
		}
	}

	private void OnEnable()
	{
		// Camera movement stays off for as long as the panel is enabled, and OnDisable turns it
		// back on.
		MyCameraCollerNew.Instance.IsCameraMove = false;

		InitDate();
	}

	private void OnDisable()
	{
		MyCameraCollerNew.Instance.IsCameraMove = true;
	}

	/// <summary>
	/// Cancels the current press without waiting for a release event. Two or more fingers cancel at
	/// once. With one finger the deltas add up, and a move of 50 pixels on either axis cancels: x
	/// steps of 20, 20 and 15 reach 55. With no finger down the sums reset.
	/// </summary>
	private void Update()
	{
		if (Input.touchCount > 1)//多点触摸
		{
			if (isCanPlayUpAnim == true)
			{
				ButtonUpAnim(currentDownGo);
				isCanPlayUpAnim = false;
				isCanExecuteClickEvent = false;//按钮不点击标识
			}
		}
		else if (Input.touchCount == 1)//单点触摸
		{
			if (isCanPlayUpAnim == true)
			{
				scrollView_X_MoveDiatance += Input.touches[0].deltaPosition.x;
				scrollView_Y_MoveDiatance += Input.touches[0].deltaPosition.y;
				if (Mathf.Abs(scrollView_X_MoveDiatance) >= 50f || Mathf.Abs(scrollView_Y_MoveDiatance) >= 50F)
				{
					isCanExecuteClickEvent = false;
					isCanPlayUpAnim = false;
					ButtonUpAnim(currentDownGo);
					scrollView_X_MoveDiatance = 0;
					scrollView_Y_MoveDiatance = 0;
				}
			}
		}
		else
		{
			scrollView_X_MoveDiatance = 0f;
			scrollView_Y_MoveDiatance = 0f;
		}
	}

	private void ButtonDownEvent(GameObject go)
	{
		// Presses made while two or more fingers are down are ignored. The sound plays for every
		// pressed object except one named GrayBackground.
		if (Input.touchCount <= 1)
		{
			currentDownGo = go;//记录go
			if (!go.name.Equals("GrayBackground"))
			{
				MusicController.instance.PlayPointMusic(20001);
			}
			ButtonDownAnim(go);
			isCanExecuteClickEvent = true;
			isCanPlayUpAnim = true;
		}
	}

	private void ButtonUpEvent(GameObject go)
	{
		// A release restores the button look but, unlike ButtonExitEvent, leaves
		// isCanExecuteClickEvent set.
		if (isCanPlayUpAnim == true)
		{
			ButtonUpAnim(currentDownGo);
			isCanPlayUpAnim = false;
		}
	}

	private void ButtonExitEvent(GameObject go)
	{
		if (isCanPlayUpAnim == true)
		{
			ButtonUpAnim(currentDownGo);
			isCanPlayUpAnim = false;
			isCanExecuteClickEvent = false;
		}
	}

	private void AddDownUpAndExitEvent(Button button)
	{
		EventTriggerListener.Get(button.gameObject).onDown = ButtonDownEvent;
		EventTriggerListener.Get(button.gameObject).onUp = ButtonUpEvent;
		EventTriggerListener.Get(button.gameObject).onExit = ButtonExitEvent;
	}

	/// <summary>
	/// Picks the pressed look by object name. CloseButton and Background get no change, and
	/// OkButton and ImmediatelyWorkButton swap their child images. ChooseBioImageItem gets nothing.
	/// Any other name plays the ButtonOnclickDown clip, which needs an Animation component on that
	/// object.
	/// </summary>
	private void ButtonDownAnim(GameObject go)
	{
		if(go.name.Equals("CloseButton")||go.name.Equals("Background"))
		{
		}
		else if (go.name.Equals("OkButton") || go.name.Equals("ImmediatelyWorkButton"))
		{
			go.transform.GetChild(0).gameObject.SetActive(false);
			go.transform.GetChild(1).gameObject.SetActive(true);
		}
		else if (go.name.Equals("ChooseBioImageItem"))
		{
			return;
		}
		else
		{
			go.transform.GetComponent<Animation>().Play("ButtonOnclickDown");
		}
	}

	private void ButtonUpAnim(GameObject go)
	{
		// currentDownGo is null until the first press, and Update or ButtonExitEvent can call this
		// before then because isCanPlayUpAnim starts true.
		if (go == null) return;
		if (go.name.Equals("CloseButton") || go.name.Equals("Background"))
		{
		}
		else if (go.name.Equals("OkButton") || go.name.Equals("ImmediatelyWorkButton"))
		{
			go.transform.GetChild(0).gameObject.SetActive(true);
			go.transform.GetChild(1).gameObject.SetActive(false);

		}
		else if (go.name.Equals("ChooseBioImageItem"))
		{
			return;
		}
		else
		{
			go.transform.GetComponent<Animation>().Play("ButtonOnclickUp");
		}
	}

	public void Failure()
	{
	}

	public void FiniSh(BaseUI ui)
	{
	}



	//去开始游戏
	private void OnClickOk()
	{
		// Adds the static gold once per click, then destroys this panel by its object name through
		// UIMgr.
		MyCheckstand.instance.Gold += gold;
		UIMgr.Instance.DestroyUI(this.name);
	}
}
