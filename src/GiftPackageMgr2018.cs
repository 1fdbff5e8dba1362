/*
 * Drives the gift-package panel, which shows one of three views. Type 0 is waiting, with a
 * countdown and a diamond skip button; type 1 is the package, with prices and a buy button; type 2
 * is the received gifts, with an OK button. Awake picks the view from GiftPackageManager's
 * cycleDuration, and OnInit binds buttons and fills the gift images from GiftPackage_Value. As the
 * cycle moves, GiftPackageManager and GiftPackage_Value call OpenAgain, RefreshShow and the
 * countdown methods. A click runs only after a single-touch press, tracked by the down, up and
 * exit handlers.
 */
using UnityEngine;
using System;
using UnityEngine.UI;

public class GiftPackageMgr2018 : BaseUI , UIMgr.ILoadUIListener
{
	public static GiftPackageMgr2018 Instance;
	public GiftPackage2018UI giftPackage2018UI;
	private GameObject currentDownGo;
	/// <summary>
	/// Armed by a single-touch press and cleared by every click handler, by a pointer exit and by a
	/// second touch, so each press triggers at most one click.
	/// </summary>
	private bool isCanExecuteClickEvent;
	/// <summary>
	/// Diamond cost last shown for skipping the wait; Immediatel spends this value. It starts at -1
	/// and is set by WaitSurplusTime.
	/// </summary>
	private int diamondNumber = -1;
	private int lastChooseItemIndex = -1;
	private int currentChooseItemIndex = -1;
	/// <summary>
	/// Makes the release animation play once per press, whichever of up, exit or a second touch
	/// happens first.
	/// </summary>
	private bool isCanPlayUpAnim = true;
	private string str_x = "x";
	private string str_CountDown_1 = "CountDown_1";
	private string str_OneBlank = " ";

	protected override void OnInit ()
	{
		base.OnInit ();
		Instance = this;
		giftPackage2018UI = new GiftPackage2018UI(this.transform);
		AddButtonEvent();
		RefreshShow();
	}

	private void Awake ()
	{
		// Past the wait duration, the buy view opens with the cycle's remaining time; otherwise
		// the wait view opens with the wait's remaining time. Both values are truncated and
		// incremented the same way as in GiftPackageManager.Update.
		if(GiftPackageManager.Instance.cycleDuration > GiftPackageManager.Instance.giftPackageTime.GP_WaitDuration)
		{
			AppearSurplusTime((int)(GiftPackageManager.Instance.giftPackageTime.GP_CycleLength - GiftPackageManager.Instance.cycleDuration) + 1) ;
			OpenAgain(1);
		}
		else
		{
			WaitSurplusTime((int)(GiftPackageManager.Instance.giftPackageTime.GP_WaitDuration - GiftPackageManager.Instance.cycleDuration) + 1);
			OpenAgain(0);
		}
	}

	private void AddButtonEvent ()
	{
		giftPackage2018UI.CloseButton_Big.onClick.AddListener(Close);
		AddDownUpAndExitEvent(giftPackage2018UI.CloseButton_Big);
		
		giftPackage2018UI.CloseButton_1.onClick.AddListener(Close);
		AddDownUpAndExitEvent(giftPackage2018UI.CloseButton_1);
		
		giftPackage2018UI.CloseButton_2.onClick.AddListener(Close);
		AddDownUpAndExitEvent(giftPackage2018UI.CloseButton_2);
		
		giftPackage2018UI.GP_BuyButton.onClick.AddListener(Buy);
		AddDownUpAndExitEvent(giftPackage2018UI.GP_BuyButton);
		
		giftPackage2018UI.WG_ImmediatelyBtn.onClick.AddListener(Immediatel);
		AddDownUpAndExitEvent(giftPackage2018UI.WG_ImmediatelyBtn);
		
		giftPackage2018UI.GG_OkButton.onClick.AddListener(BuyOk);
		AddDownUpAndExitEvent(giftPackage2018UI.GG_OkButton);

		// The gift images get only press handlers and no click listener, so pressing one shows a
		// hint while it is held.
		Button MainGiftImage_1 = giftPackage2018UI.GP_MainGiftImage.GetComponent<Button>();
		AddDownUpAndExitEvent(MainGiftImage_1);

		Button MainGiftImage_2 = giftPackage2018UI.GG_MainGiftImage.GetComponent<Button>();
		AddDownUpAndExitEvent(MainGiftImage_2);

		// Four incidental slots exist in each of the buy and received views.
		for(int i = 0; i < 4; i ++)
		{
			Button IncidentalGiftImage_1 = giftPackage2018UI.GP_IncidentalGiftImage[i].GetComponent<Button>();
			AddDownUpAndExitEvent(IncidentalGiftImage_1);

			Button IncidentalGiftImage_2 = giftPackage2018UI.GG_IncidentalGiftImage[i].GetComponent<Button>();
			AddDownUpAndExitEvent(IncidentalGiftImage_2);
		}
	}

	/// <summary>
	/// 面板出来
	/// </summary>
	public void OpenAgain (int isOpenType)
	{
		// GiftPackageManager reads the flag and the type to decide whether to forward countdowns
		// and which view to restore after a resume.
		GiftPackage_Value.GetInstance().IsOpeningGiftPanel = true;
		GiftPackage_Value.GetInstance().IsOpenType = isOpenType;
		switch(isOpenType)
		{
		case 0:
			giftPackage2018UI.WG_WaitGiftPackage.gameObject.SetActive(true);
			giftPackage2018UI.GP_GiftPackage.gameObject.SetActive(false);
			giftPackage2018UI.GG_GetGift.gameObject.SetActive(false);

			giftPackage2018UI.WG_ImmediatelyBtn.transform.localScale = Vector3.one;

			giftPackage2018UI.WG_WaitGiftPackageAnim.Play("UIOpenAnimation");
			break;
		case 1:
			giftPackage2018UI.WG_WaitGiftPackage.gameObject.SetActive(false);
			giftPackage2018UI.GP_GiftPackage.gameObject.SetActive(true);
			giftPackage2018UI.GG_GetGift.gameObject.SetActive(false);

			giftPackage2018UI.GP_BuyButton.transform.localScale = Vector3.one;

			giftPackage2018UI.GP_GiftPackageAnim.Play("UIOpenAnimation");
			break;
		case 2:
			giftPackage2018UI.WG_WaitGiftPackage.gameObject.SetActive(false);
			giftPackage2018UI.GP_GiftPackage.gameObject.SetActive(false);
			giftPackage2018UI.GG_GetGift.gameObject.SetActive(true);

			giftPackage2018UI.GG_OkButton.transform.localScale = Vector3.one;

			giftPackage2018UI.GG_GetGiftAnim.Play("UIOpenAnimation");
			break;
		default:
			break;
		}
	}

	private void Update ()
	{
		if(!GiftPackage_Value.GetInstance().IsOpeningGiftPanel)
		{
			return;
		}
		// A second finger cancels the press: the release animation plays and the pending click is
		// disarmed.
		if(Input.touchCount > 1)
		{
			if(isCanPlayUpAnim)
			{
				ButtonUpAnim(currentDownGo);
				isCanPlayUpAnim = false;
			}
			isCanExecuteClickEvent = false;
		}
	}

	/// <summary>
	/// 点击背景按钮关闭
	/// </summary>
	private void Close ()
	{
		if(!isCanExecuteClickEvent)
			return;

		// The received view cannot be dismissed by the close buttons; only OK runs GetGift_Ok,
		// which plays the rewards and loads the next package.
		if(GiftPackage_Value.GetInstance().IsOpenType == 2)
			return;

		Close_1();
		isCanExecuteClickEvent = false;
	}

	public  void Close_1 ()
	{
		// Re-enables camera movement and clears the open flag before the panel is destroyed, so
		// GiftPackageManager stops forwarding countdowns.
		MyCameraCollerNew.Instance.IsCameraMove = true;
		GiftPackage_Value.GetInstance().IsOpeningGiftPanel = false;
		UIMgr.Instance.DestroyUI(this.transform.name);
		isCanExecuteClickEvent = false;
	}

	/// <summary>
	/// 立即结束CD
	/// </summary>
	private void Immediatel ()
	{
		if(!isCanExecuteClickEvent)
			return;

		// The skip happens only if MyTools.ExpendDiamond returns true for the shown cost; the
		// click is disarmed either way.
		if(MyTools.ExpendDiamond(diamondNumber))
		{
			GiftPackageManager.Instance.Immediatel();
		}
		isCanExecuteClickEvent = false;
	}

	/// <summary>
	/// 购买按钮
	/// </summary>
	private void Buy ()
	{
		if(!isCanExecuteClickEvent)
			return;

		// OpenGiftPackagePaySdk grants the gifts and switches this panel to the received view.
		GiftPackageManager.Instance.OpenGiftPackagePaySdk();
		isCanExecuteClickEvent = false;
	}

	/// <summary>
	/// 获得之后按钮
	/// </summary>
	private void BuyOk ()
	{
		if(!isCanExecuteClickEvent)
			return;

		// The rewards and the new package load first, then the panel closes.
		GiftPackageManager.Instance.GetGift_Ok();
		Close_1();
		isCanExecuteClickEvent = false;
	}

	/// <summary>
	/// 按钮按下
	/// </summary>
	/// <param name="go">Go.</param>
	private void ButtonDownEvent (GameObject go)
	{
		// Presses made while more than one finger is down are ignored.
		if(Input.touchCount > 1)
			return;
		
		currentDownGo = go;
		// A press on an object named GrayBackground plays no sound and no animation but still arms
		// the click.
		if(!go.name.Equals("GrayBackground"))
		{
			MusicController.instance.PlayPointMusic(20001);
		}
		ButtonDownAnim(go);
		isCanExecuteClickEvent = true;
		isCanPlayUpAnim = true;
	}
	/// <summary>
	/// 按钮按起
	/// </summary>
	/// <param name="go">Go.</param>
	private void ButtonUpEvent (GameObject go)
	{
		if (isCanPlayUpAnim)
		{
			ButtonUpAnim(currentDownGo);
			isCanPlayUpAnim = false;
		}
	}
	/// <summary>
	/// 按钮退出
	/// </summary>
	/// <param name="go">Go.</param>
	private void ButtonExitEvent (GameObject go)
	{
		// Dragging off a button cancels its click as well as playing the release animation.
		if (isCanPlayUpAnim)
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
	/// 按钮按下效果
	/// </summary>
	/// <param name="go">Go.</param>
	private void ButtonDownAnim (GameObject go)
	{
		if(go.name.Equals("GrayBackground"))
			return;

		// Holding the main gift or an incidental reward image shows its hint until release.
		if(go.name.Equals("MainGiftImage"))
		{
			HintInformationShow(go,1);
		}
		
		if(go.name.Equals("RewardImage"))
		{
			HintInformationShow(go,2);
		}

		// These buttons swap their first two children, showing the second one while pressed.
		if(go.name.Equals("BuyButton") || go.name.Equals("OkButton") || go.name.Equals("ImmediatelyBtn"))
		{
			go.transform.GetChild(0).gameObject.SetActive(false);
			go.transform.GetChild(1).gameObject.SetActive(true);
		}
		
		Animation tempAnim = go.transform.GetComponent<Animation>();
		if (tempAnim != null)
		{
			tempAnim.Play("ButtonOnclickDown");
		}
	}

	/// <summary>
	/// 按钮抬起效果
	/// </summary>
	private void ButtonUpAnim (GameObject go)
	{
		// Null when no press has been recorded yet, for example when a second touch arrives first.
		if(go == null)
			return;

		if(go.name.Equals("GrayBackground"))
			return;

		if(go.name.Equals("MainGiftImage") || go.name.Equals("RewardImage"))
		{
			HintInformationHide();
		}

		if(go.name.Equals("BuyButton") || go.name.Equals("OkButton") || go.name.Equals("ImmediatelyBtn"))
		{
			go.transform.GetChild(0).gameObject.SetActive(true);
			go.transform.GetChild(1).gameObject.SetActive(false);
		}

		Animation tempAnim = go.transform.GetComponent<Animation>();
		if (tempAnim != null)
		{
			tempAnim.Play("ButtonOnclickUp");
		}
	}

	/// <summary>
	/// 显示提示框
	/// </summary>
	/// <param name="go">Go.</param>
	private void HintInformationShow (GameObject go,int type)
	{
		if(type == 1)
		{
			MyTools.HintInformationShow_Type_ID(go.transform ,GiftPackage_Value.GetInstance().MyGiftPackage.MainGift.GiftType,GiftPackage_Value.GetInstance().MyGiftPackage.MainGift.GiftId);
		}
		else
		{
			// An incidental reward's slot is its parent's sibling index, which must equal its key,
			// 0 to 3, in DicIncidentalGift.
			int siblingIndex = go.transform.parent.GetSiblingIndex();
			
			MyTools.HintInformationShow_Type_ID(go.transform ,GiftPackage_Value.GetInstance().MyGiftPackage.DicIncidentalGift[siblingIndex].GiftType,GiftPackage_Value.GetInstance().MyGiftPackage.DicIncidentalGift[siblingIndex].GiftId);
		}
	}

	/// <summary>
	/// 隐藏提示框
	/// </summary>
	private void HintInformationHide ()
	{
		AllInformationPrompt2018.Instance.HintInformationHide();
	}

	public void RefreshShow ()
	{
		// The fly-animation list is rebuilt from scratch for the current package, so GetGift_Ok
		// must play it before this runs again.
		GiftPackageManager.Instance.listGetRewardAnim.Clear();
		MyGiftPackage _myGiftPackage = GiftPackage_Value.GetInstance().MyGiftPackage;
		giftPackage2018UI.GP_MainGiftImage.sprite = MyTools.GetSprite_Type_ID(_myGiftPackage.MainGift.GiftType,_myGiftPackage.MainGift.GiftId);
		// The buy view prefixes counts with x, and the received view shows plain numbers.
		giftPackage2018UI.GP_MainGiftNumber.text = str_x + _myGiftPackage.MainGift.GiftNumber.ToString();
		giftPackage2018UI.GG_MainGiftImage.sprite = MyTools.GetSprite_Type_ID(_myGiftPackage.MainGift.GiftType,_myGiftPackage.MainGift.GiftId);
		giftPackage2018UI.GG_MainGiftNumber.text = _myGiftPackage.MainGift.GiftNumber.ToString();
		AddListGetRewardAnimClass(_myGiftPackage.MainGift.GiftType,_myGiftPackage.MainGift.GiftId,_myGiftPackage.MainGift.GiftNumber,giftPackage2018UI.GG_MainGiftImage.transform);

		for(int i = 0; i < 4; i ++)
		{
			GiftPackage_Gift ggg = _myGiftPackage.DicIncidentalGift[i];
		
			giftPackage2018UI.GP_IncidentalGiftImage[i].sprite = MyTools.GetSprite_Type_ID(ggg.GiftType,ggg.GiftId);
			giftPackage2018UI.GP_IncidentalGiftText[i].text = str_x + ggg.GiftNumber.ToString();
			giftPackage2018UI.GG_IncidentalGiftImage[i].sprite = MyTools.GetSprite_Type_ID(ggg.GiftType,ggg.GiftId);
			giftPackage2018UI.GG_IncidentalGiftText[i].text = ggg.GiftNumber.ToString();
			AddListGetRewardAnimClass(ggg.GiftType,ggg.GiftId,ggg.GiftNumber,giftPackage2018UI.GG_IncidentalGiftImage[i].transform);
		}

		for(int i = 0; i < 2; i ++)
		{
			// The old and new prices are each formatted with the current language's Yuan entry
			// into two labels.
			giftPackage2018UI.GP_BuyBtn_Price_Old[i].text = string.Format(MyDictionary.dicLanguageTable["Yuan"][MyData.LanguageID],_myGiftPackage.OldPrice);
			giftPackage2018UI.GP_BuyBtn_Price_New[i].text = string.Format(MyDictionary.dicLanguageTable["Yuan"][MyData.LanguageID],_myGiftPackage.NewPrice);
		}
	}

	/// <summary>
	/// 添加获取代币类型等类
	/// </summary>
	private void AddListGetRewardAnimClass (string type,int id,int number,Transform 	trans)
	{
		// Only currency ids 1, 2 and 3 get a fly entry, as gold, diamond and experience; other
		// rewards add nothing.
		if(type.Equals("currency"))
		{
			if(id == 1 || id == 2 || id == 3)
			{
				GetObject_Class ggg = new GetObject_Class();
				ggg.flyParent = trans;
				ggg.number = number;
				switch(id)
					{
					case 1:
						ggg.type = FlyType.gold;
						break;
					case 2:
						ggg.type = FlyType.diamond;
						break;
					case 3:
						ggg.type = FlyType.exp;
						break;
					default:
						break;
					}
				GiftPackageManager.Instance.listGetRewardAnim.Add(ggg);
			}
		}
	}

	/// <summary>
	/// 购买界面的倒计时
	/// </summary>
	public void AppearSurplusTime (float _appearSurplusTime)
	{
		for(int i = 0; i < giftPackage2018UI.GP_BuyBtn_CountDownText.Length; i ++)
		{
			// Writes the same formatted countdown into every buy-view countdown label, using the
			// current language's CountDown_1 format with a leading space.
			giftPackage2018UI.GP_BuyBtn_CountDownText[i].text = string.Format(MyDictionary.dicLanguageTable[str_CountDown_1][MyData.LanguageID] ,str_OneBlank + MyTools.CountDown_NoneBlank((int)_appearSurplusTime + 1));
		}
	}
	/// <summary>
	/// 等待界面的倒计时
	/// </summary>
	public void WaitSurplusTime (float _waitSurplusTime)
	{
		giftPackage2018UI.WG_WaitingTime.text = MyTools.CountDown_NoneBlank((int)_waitSurplusTime + 1);
		// The skip cost comes from MyTools.AccelerateDiamond on the remaining whole seconds; its
		// two labels are rewritten only when that cost changes.
		if(diamondNumber != MyTools.AccelerateDiamond((int)_waitSurplusTime))
		{
			diamondNumber = MyTools.AccelerateDiamond((int)_waitSurplusTime);
			
			for(int i = 0; i < 2; i ++)
			{
				giftPackage2018UI.WG_Immediatel_DiamondNum[i].text = diamondNumber.ToString();
			}
		}
	}

	/// <summary>
	/// Empty UIMgr.ILoadUIListener callbacks; load results are not used.
	/// </summary>
	public void Failure ()
	{
	}

	public void FiniSh (BaseUI ui)
	{
	}
}
