/*
 * A confirmation popup in which the OK button, the gray background and the close button all do the
 * same thing: they hide the popup. Awake stores this component in the static instance, then
 * resolves texts and buttons by child path and wires press, release, exit and click handlers.
 * Showing the popup calls ScrowCanNotMove on MyFriendPrefab2018Activity.instance, and hiding it
 * calls ScrowCanMove, so the two calls bracket the time it is visible. Touch handling uses the
 * same two flags as the failure popup: a second finger, a drag of 50, or sliding off the button
 * cancels the pending click.
 */
using UnityEngine;
using UnityEngine.UI;

public class AddFriendSuccessController : MonoBehaviour {
	/// <summary>
	/// 自己
	/// </summary>
	public static AddFriendSuccessController instance;
	#region 按钮路径
	/// <summary>
	/// 关闭按钮
	/// </summary>
	Button btn_OKButton;
	/// <summary>
	/// 灰色背景按钮
	/// </summary>
	Button btn_GrayBackground;
	Button btn_CloseButton2;

	string path_btn_OKButton = "AddFriendSuccess/OKButton";
	string path_btn_GrayBackground = "GrayBackground";
	string path_btn_CloseButton2 = "AddFriendSuccess/CloseButton_2";
	#endregion

	#region txt路径
	Text txt_Text_OK02_Sel;
	Text txt_Text_OK02_UnSel;
	Text txt_Friend_FindFriends;

	string path_txt_Text_OK02_Sel = "AddFriendSuccess/OKButton/selectedImg/Button_Text_OK02";
	string path_txt_Text_OK02_UnSel = "AddFriendSuccess/OKButton/UnselectedImg/Button_Text_OK02";
	string path_txt_Friend_FindFriends = "AddFriendSuccess/Friend_FindFriends";
	#endregion

	/// <summary>
	/// Set by each single-finger press and used by every release animation; it is null before the
	/// first press.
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
	/// Init fills the static instance, so it points at this component only after Awake has run.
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
		// Needs MyFriendPrefab2018Activity.instance to exist whenever the popup becomes active,
		// including on its first activation.
		MyFriendPrefab2018Activity.instance.ScrowCanNotMove();
	}
	void OnDisable()
	{
		// Undoes the OnEnable call whenever the popup is hidden, whether by a click handler or by
		// outside code deactivating it.
		MyFriendPrefab2018Activity.instance.ScrowCanMove();
	}

	void Update()
	{
		// Extra fingers clear the click flag every frame, and the release animation plays only
		// once per press.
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
				// Deltas are summed only between a press and its cancel; for example, y deltas of
				// -30 and -25 give an absolute total of 55, which drops the click and resets both
				// sums.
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
			// With no finger down the sums reset, so the next press starts from zero.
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
		// A press is accepted only with zero or one touch; unlike the failure popup, no sound is
		// played here.
		if (Input.touchCount <= 1)
		{
			currentDownGo = go;
			ButtonDownAnim(go);
			isCanExecuteClickEvent = true;
			isCanPlayUpAnim = true;
		}
	}
	void ButtonUpEvent(GameObject go)
	{
		// Leaves the click flag set, so the onClick tied to this release can still close the
		// popup.
		if (isCanPlayUpAnim)
		{
			ButtonUpAnim(currentDownGo);
			isCanPlayUpAnim = false;
		}
	}
	void ButtonExitEvent(GameObject go)
	{
		// Leaving the button while pressed cancels the click as well as the animation.
		if (isCanPlayUpAnim)
		{
			ButtonUpAnim(currentDownGo);
			isCanPlayUpAnim = false;
			isCanExecuteClickEvent = false;
		}
	}
	void AddDownUpAndExitEvent(Button button)
	{
		// Assigning with = replaces any earlier handler for each of the three events on that
		// object.
		EventTriggerListener.Get(button.gameObject).onDown = ButtonDownEvent;
		EventTriggerListener.Get(button.gameObject).onUp = ButtonUpEvent;
		EventTriggerListener.Get(button.gameObject).onExit = ButtonExitEvent;
	}

	void ButtonDownAnim(GameObject go)
	{
		if (go.name.Equals("√打勾按钮") || go.name.Equals("×打勾按钮"))
		{
			return;
		}
		// Only the names tested here trigger anything. ThinkAgainButton and DestroyButton get the
		// animation with their first child hidden and second shown; CloseButton2 gets the
		// animation alone; any other name changes nothing.
		if (go.name.Equals("ThinkAgainButton") || go.name.Equals("DestroyButton"))
		{
			go.transform.GetComponent<Animation>().Play("ButtonOnclickDown");
			go.transform.GetChild(0).gameObject.SetActive(false);
			go.transform.GetChild(1).gameObject.SetActive(true);
		}
		else if (go.name.Equals("CloseButton2"))
		{
			go.transform.GetComponent<Animation>().Play("ButtonOnclickDown");
		}
		else
		{

		}
	}
	void ButtonUpAnim(GameObject go)
	{
		// This guard covers a cancel that arrives before any press has set currentDownGo.
		if (go == null)
		{
			return;
		}
		if (go.name.Equals("√打勾按钮"))
		{
			return;
		}
		if (go.name.Equals("ThinkAgainButton") || go.name.Equals("DestroyButton"))
		{
			go.transform.GetComponent<Animation>().Play("ButtonOnclickUp");
			go.transform.GetChild(0).gameObject.SetActive(true);
			go.transform.GetChild(1).gameObject.SetActive(false);
		}
		else if (go.name.Equals("CloseButton2"))
		{
			go.transform.GetComponent<Animation>().Play("ButtonOnclickUp");
		}
		else
		{

		}
	}

	void Init()
	{
		// The instance is set before the lookups, so it is assigned even if a path lookup below
		// throws.
		instance = this;
		FindText();
		FindButton();
		FindGameObject();
		FindTransform();
		FindImage();
	}

	void FindText()
	{
		txt_Text_OK02_Sel = transform.Find(path_txt_Text_OK02_Sel).GetComponent<Text>();
		txt_Text_OK02_UnSel = transform.Find(path_txt_Text_OK02_UnSel).GetComponent<Text>();
		txt_Friend_FindFriends = transform.Find(path_txt_Friend_FindFriends).GetComponent<Text>();
	}

	void FindButton()
	{
		btn_OKButton = transform.Find(path_btn_OKButton).GetComponent<Button>();
		btn_GrayBackground = transform.Find(path_btn_GrayBackground).GetComponent<Button>();
		btn_CloseButton2 = transform.Find(path_btn_CloseButton2).GetComponent<Button>();

		AddDownUpAndExitEvent(btn_OKButton);
		AddDownUpAndExitEvent(btn_GrayBackground);
		AddDownUpAndExitEvent(btn_CloseButton2);

		// All three buttons share OnClickClose, so any of them hides the popup and, through
		// OnDisable, calls ScrowCanMove.
		btn_OKButton.onClick.AddListener(OnClickClose);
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
		// Both OK labels receive the same localized string, indexed by key and then by
		// MyData.LanguageID.
		txt_Text_OK02_Sel.text = MyDictionary.dicLanguageTable["Button_Text_OK02"][MyData.LanguageID];
		txt_Text_OK02_UnSel.text = MyDictionary.dicLanguageTable["Button_Text_OK02"][MyData.LanguageID];
		txt_Friend_FindFriends.text = MyDictionary.dicLanguageTable["Friend_FindFriend_AddSuccess"][MyData.LanguageID];
	}

	// --------------------------------------------点击事件
	/// <summary>
	/// 点击关闭按钮
	/// </summary>
	void OnClickClose()
	{
		// The flag is checked and cleared before hiding, so only one close runs per press.
		if (!isCanExecuteClickEvent) { return; }
		isCanExecuteClickEvent = false;
		gameObject.SetActive(false);
	}
}
