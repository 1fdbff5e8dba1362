/*
 * A popup that lets the player spend diamonds to raise the friend limit by 5, or close it from the
 * gray background or the close button. Awake resolves child Text and Button objects by path, then
 * attaches press, release and exit handlers plus onClick listeners, the localized texts and the
 * price. A press arms two shared flags, isCanExecuteClickEvent and isCanPlayUpAnim. A second
 * finger, a drag of 50 on either axis, or sliding off the button clears them and plays the release
 * animation early. Each click handler runs only while isCanExecuteClickEvent is still set, then
 * clears it.
 */
using UnityEngine;
using System;
using UnityEngine.UI;

public class AddFriendFailController : MonoBehaviour
{
	/// <summary>
	/// 钻石消耗
	/// </summary>
	int costDiamond;

	#region 按钮路径
	/// <summary>
	/// 钻石补充按钮
	/// </summary>
	Button btn_DiamondExpendButton;
	/// <summary>
	/// 灰色背景按钮
	/// </summary>
	Button btn_GrayBackground;
	/// <summary>
	/// 关闭按钮
	/// </summary>
	Button btn_CloseButton2;

	/// <summary>
	/// Paths are relative to this object's transform and are resolved once in Awake; if one stops
	/// matching the hierarchy, Find returns null and the GetComponent call after it throws.
	/// </summary>
	string path_btn_DiamondExpendButton = "AccuratelyLocate/DiamondExpendButton";
	string path_btn_GrayBackground = "GrayBackground";
	string path_btn_CloseButton2 = "AccuratelyLocate/CloseButton_2";

	#endregion

	#region txt路径
	Text txt_DiamondExpendNumber_Sel;
	Text txt_DiamondExpendNumber_UnSel;


	string path_txt_DiamondExpendNumber_Sel = "AccuratelyLocate/DiamondExpendButton/selectedImg/DiamondExpendNumber";
	string path_txt_DiamondExpendNumber_UnSel = "AccuratelyLocate/DiamondExpendButton/UnselectedImg/DiamondExpendNumber";
	#endregion

	#region 翻译路径
	/// <summary>
	/// 失败提示(标题)
	/// </summary>
	Text txt_Friend_AddFriendFailTitle;
	/// <summary>
	/// 失败提示
	/// </summary>
	Text txt_Friend_AddFriendFailHint_1;
	/// <summary>
	/// 失败提示
	/// </summary>
	Text txt_Friend_AddFriendFailHint_2;

	string path_txt_Friend_FindFriends = "AccuratelyLocate/Friend_FindFriends";
	string path_txt_Friend_AddFriendFailTitle = "AccuratelyLocate/Friend_AddFriendFailTitle";
	string path_txt_Friend_AddFriendFailHint_1 = "AccuratelyLocate/Friend_AddFriendFailHint_1";
	string path_txt_Friend_AddFriendFailHint_2 = "AccuratelyLocate/Friend_AddFriendFailHint_2";

	#endregion

	/// <summary>
	/// The last object pressed while at most one finger was down; every release animation targets
	/// it rather than the event's own object, and it stays null until the first press.
	/// </summary>
	GameObject currentDownGo;

	/// <summary>
	/// 是否能执行点击事件
	/// </summary>
	bool isCanExecuteClickEvent;

	/// <summary>
	/// 按钮按下时能否播放放开动画
	/// </summary>
	bool isCanPlayUpAnim = true;

	/// <summary>
	/// 鼠标滚动界面
	/// </summary>
	float lastScrollViewDataX = -10;

	/// <summary>
	/// 鼠标x方向移动距离
	/// </summary>
	float scrollView_X_MoveDiatance;
	/// <summary>
	/// 鼠标y方向移动距离
	/// </summary>
	float scrollView_Y_MoveDiatance;

	/// <summary>
	/// 按下的手指数
	/// </summary>
	int downFingerNum;

	/// <summary>
	/// Awake runs before the first OnEnable, so lookups and listeners exist before OnEnable calls
	/// InitDate; on the first activation the price is therefore written twice.
	/// </summary>
	void Awake()
	{
		Init();
	}
	void Start()
	{
	}
	void OnEnable()
	{
		// Re-reads the price each time the popup is shown, so a changed value in dicMyValue
		// appears on the next opening.
		InitDate();
	}

	void Update()
	{
		// Two or more fingers cancel the press: the release animation plays once, guarded by
		// isCanPlayUpAnim, and the click flag is cleared every frame while the extra finger stays
		// down.
		if (Input.touchCount > 1)
		{
			if (isCanPlayUpAnim)
			{
				ButtonUpAnim(currentDownGo);
				isCanPlayUpAnim = false;
			}
			isCanExecuteClickEvent = false;
		}
		MyFingerController();
	}
	/// <summary>
	/// onFailure
	/// </summary>
	public void Failure()
	{
	}

	/// <summary>
	/// onFiniSh
	/// </summary>
	public void FiniSh(BaseUI ui)
	{
	}

	/// <summary>
	/// 鼠标控制
	/// </summary>
	public void MyFingerController()
	{
		if (Input.touchCount > 1)
		{
			if (isCanPlayUpAnim)
			{
				ButtonUpAnim(currentDownGo);
				isCanPlayUpAnim = false;
				isCanExecuteClickEvent = false;
			}
		}
		else if (Input.touchCount == 1)
		{
			if (isCanPlayUpAnim)
			{
				// Movement is summed only while a press is live; for example, x deltas of 20, 20
				// and 15 reach 55 on the third frame, so the press becomes a drag, the click is
				// dropped and both sums restart at zero.
				scrollView_X_MoveDiatance += Input.touches[0].deltaPosition.x;
				scrollView_Y_MoveDiatance += Input.touches[0].deltaPosition.y;
				if (Mathf.Abs(scrollView_X_MoveDiatance) >= 50 || Mathf.Abs(scrollView_Y_MoveDiatance) >= 50)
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
			// With no touch the sums reset, so drag distance never carries over into the next
			// press.
			scrollView_X_MoveDiatance = 0;
			scrollView_Y_MoveDiatance = 0;
		}
	}


	// --------------------------------------------按钮事件

	/// <summary>
	/// 按钮按下事件
	/// </summary>
	void ButtonDownEvent(GameObject go)
	{
		// A press that begins while another finger is already down is ignored, so the flags keep
		// the values left by the multi-touch cancel.
		if (Input.touchCount <= 1)
		{
			currentDownGo = go;
			// Every wired button except the gray background plays point sound 20001 when pressed.
			if (!go.name.Equals("GrayBackground"))
				MusicController.instance.PlayPointMusic(20001);
			ButtonDownAnim(go);
			isCanExecuteClickEvent = true;
			isCanPlayUpAnim = true;
		}
	}
	void ButtonUpEvent(GameObject go)
	{
		// Release plays the up animation but leaves isCanExecuteClickEvent set, so the onClick
		// that comes with the same release can still run.
		if (isCanPlayUpAnim)
		{
			ButtonUpAnim(currentDownGo);
			isCanPlayUpAnim = false;
		}
	}
	void ButtonExitEvent(GameObject go)
	{
		// Sliding off the button before release also clears the click flag, which cancels the
		// press.
		if (isCanPlayUpAnim)
		{
			ButtonUpAnim(currentDownGo);
			isCanPlayUpAnim = false;
			isCanExecuteClickEvent = false;
		}
	}
	void AddDownUpAndExitEvent(Button button)
	{
		// Each assignment replaces whatever delegate the listener held for that event instead of
		// adding to it.
		EventTriggerListener.Get(button.gameObject).onDown = ButtonDownEvent;
		EventTriggerListener.Get(button.gameObject).onUp = ButtonUpEvent;
		EventTriggerListener.Get(button.gameObject).onExit = ButtonExitEvent;
	}

	void ButtonDownAnim(GameObject go)
	{
		// Objects with the two names checked here are skipped. Only an object named
		// DiamondExpendButton gets the animation, with its first child hidden and its second
		// shown; any other object is left unchanged.
		if (go.name.Equals("√打勾按钮") || go.name.Equals("×打勾按钮"))
		{
			return;
		}
		if (go.name.Equals("DiamondExpendButton"))
		{
			go.transform.GetComponent<Animation>().Play("ButtonOnclickDown");
			go.transform.GetChild(0).gameObject.SetActive(false);
			go.transform.GetChild(1).gameObject.SetActive(true);
		}
		else
		{

		}
	}
	void ButtonUpAnim(GameObject go)
	{
		// currentDownGo is null before the first press, and a multi-touch cancel can reach this
		// point before any press.
		if (go == null)
		{
			return;
		}
		if (go.name.Equals("√打勾按钮"))
		{
			return;
		}
		// Reverses ButtonDownAnim: the first child is shown again and the second is hidden.
		if (go.name.Equals("DiamondExpendButton"))
		{
			go.transform.GetComponent<Animation>().Play("ButtonOnclickUp");
			go.transform.GetChild(0).gameObject.SetActive(true);
			go.transform.GetChild(1).gameObject.SetActive(false);
		}
		else
		{

		}
	}

	void Init()
	{
		// FindText must run first, because Initlanguage and InitDate write into the Text fields it
		// fills.
		FindText();
		FindButton();
		FindGameObject();
		FindTransform();
		FindImage();
		Initlanguage();
		InitDate();
	}

	void FindText()
	{
		txt_DiamondExpendNumber_Sel = transform.Find(path_txt_DiamondExpendNumber_Sel).GetComponent<Text>();
		txt_DiamondExpendNumber_UnSel = transform.Find(path_txt_DiamondExpendNumber_UnSel).GetComponent<Text>();

		txt_Friend_AddFriendFailTitle = transform.Find(path_txt_Friend_AddFriendFailTitle).GetComponent<Text>();
		txt_Friend_AddFriendFailHint_1 = transform.Find(path_txt_Friend_AddFriendFailHint_1).GetComponent<Text>();
		txt_Friend_AddFriendFailHint_2 = transform.Find(path_txt_Friend_AddFriendFailHint_2).GetComponent<Text>();
	}
	void FindButton()
	{
		btn_DiamondExpendButton = transform.Find(path_btn_DiamondExpendButton).GetComponent<Button>();
		btn_GrayBackground = transform.Find(path_btn_GrayBackground).GetComponent<Button>();
		btn_CloseButton2 = transform.Find(path_btn_CloseButton2).GetComponent<Button>();

		AddDownUpAndExitEvent(btn_DiamondExpendButton);
		AddDownUpAndExitEvent(btn_GrayBackground);
		AddDownUpAndExitEvent(btn_CloseButton2);

		btn_DiamondExpendButton.onClick.AddListener(OnClickDianmondButton);
		btn_GrayBackground.onClick.AddListener(OnClickClose);
		btn_CloseButton2.onClick.AddListener(OnClickClose);
	}

	void FindGameObject()
	{
	}
	void FindTransform()
	{
	}
	void FindImage()
	{
	}

	/// <summary>
	/// 按钮多语言
	/// </summary>
	void Initlanguage()
	{
		// Each text is indexed first by key and then by MyData.LanguageID.
		txt_Friend_AddFriendFailTitle.text = MyDictionary.dicLanguageTable["Friend_AddFriendFailTitle"][MyData.LanguageID];
		txt_Friend_AddFriendFailHint_1.text = MyDictionary.dicLanguageTable["Friend_AddFriendFailHint_1"][MyData.LanguageID];
		txt_Friend_AddFriendFailHint_2.text = MyDictionary.dicLanguageTable["Friend_AddFriendFailHint_2"][MyData.LanguageID];
	}

	void InitDate()
	{
		// The stored value goes through Convert.ToInt32, so it must hold a whole number; both the
		// selected and the unselected label show the same price.
		costDiamond = Convert.ToInt32(MyDictionary.dicMyValue[MyValue.Key_100]);
		txt_DiamondExpendNumber_Sel.text = costDiamond.ToString();
		txt_DiamondExpendNumber_UnSel.text = costDiamond.ToString();
	}

	// --------------------------------------------点击事件
	/// <summary>
	/// 点击关闭按钮
	/// </summary>
	void OnClickClose()
	{
		// The flag is cleared before closing, so a repeated onClick from the same press does
		// nothing.
		if (!isCanExecuteClickEvent) { return; }
		isCanExecuteClickEvent = false;
		gameObject.SetActive(false);
	}

	/// <summary>
	/// 点击钻石补充按钮
	/// </summary>
	void OnClickDianmondButton()
	{
		if (!isCanExecuteClickEvent) { return; }
		// Example: with 120 diamonds and a cost of 50, the balance drops to 70 and a friend limit
		// of 20 becomes 25; with 30 diamonds only the not-enough hint appears.
		if (MyData.player.Diamond < costDiamond)
		{
			WaitOpenHint.Instance.TextHint(MyDictionary.dicLanguageTable["DiamondNotEnough_Text"][MyData.LanguageID]);
		}
		else
		{
			MyData.player.Diamond -= costDiamond;
			MyGDEController.ChangeDiamond();
			// The new limit is written to the database under the friendLimit key after the diamond
			// change has been passed to MyGDEController.ChangeDiamond.
			MyData.friendLimt += 5;
			SqliteMethodImplementation.GetInstance().UpdateAssetsNum("friendLimit", MyData.friendLimt);
			gameObject.SetActive(false);
		}
		// The flag is cleared in both branches, so after a failed purchase the popup stays open
		// and needs a fresh press before another try.
		isCanExecuteClickEvent = false;
	}
}
