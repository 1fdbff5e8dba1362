/*
 * A popup for inviting friends. The invite button shows a fixed hint and closes the popup; the
 * gray background and the close button only close it. Awake resolves texts and buttons by child
 * path and wires press, release, exit and click handlers. While the popup is active, OnEnable and
 * OnDisable call ScrowCanNotMove and ScrowCanMove on MyFriendPrefab2018Activity.instance. Every
 * click is gated by isCanExecuteClickEvent. A press sets it; a second finger, a drag of 50 on
 * either axis, or leaving the button clears it before the click can run.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class AddWacharOrQQFriendContriller : MonoBehaviour
{
	#region 按钮路径
	/// <summary>
	/// 邀请好友按钮
	/// </summary>
	Button btn_InvitingFriendsButton;
	/// <summary>
	/// 灰色背景按钮
	/// </summary>
	Button btn_GrayBackground;
	/// <summary>
	/// 关闭按钮
	/// </summary>
	Button btn_CloseButton;

	/// <summary>
	/// Resolved in Awake relative to this transform; a path that no longer matches makes Find
	/// return null, and the GetComponent call then throws.
	/// </summary>
	string path_btn_InvitingFriendsButton = "AddWaChatOrQQFriend/WaChatFriend_NoneShow/InvitingFriendsButton";
	string path_btn_GrayBackground = "GrayBackground";
	string path_btn_CloseButton = "AddWaChatOrQQFriend/CloseButton";
	#endregion

	#region txt路径
	Text txt_Friend_AddFriend_WaChat;
	Text txt_Friend_InvitingFriendsHint_1;
	Text txt_Friend_InvitingFriendsHint_2;

	Text txt_Friend_InvitingFriends_Sel;
	Text txt_Friend_InvitingFriends_UnSel;

	/// <summary>
	/// The title sits directly under the popup root, while both hints and the button labels sit
	/// under WaChatFriend_NoneShow.
	/// </summary>
	string path_txt_Friend_AddFriend_WaChat = "AddWaChatOrQQFriend/Friend_AddFriend_WaChat";
	string path_txt_Friend_InvitingFriendsHint_1 = "AddWaChatOrQQFriend/WaChatFriend_NoneShow/Friend_InvitingFriendsHint_1";
	string path_Friend_InvitingFriendsHint_2 = "AddWaChatOrQQFriend/WaChatFriend_NoneShow/Friend_InvitingFriendsHint_2";

	string path_txt_Friend_InvitingFriends_UnSel = "AddWaChatOrQQFriend/WaChatFriend_NoneShow/InvitingFriendsButton/UnselectedImg/Friend_InvitingFriends";
	string path_txt_Friend_InvitingFriends_Sel = "AddWaChatOrQQFriend/WaChatFriend_NoneShow/InvitingFriendsButton/selectedImg/Friend_InvitingFriends";
	#endregion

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

	void Awake()
	{
		Init();
	}
	void Start()
	{
	}
	/// <summary>
	/// Requires MyFriendPrefab2018Activity.instance to be set before the popup is first activated.
	/// </summary>
	void OnEnable()
	{
		MyFriendPrefab2018Activity.instance.ScrowCanNotMove();
	}
	void OnDisable()
	{
		MyFriendPrefab2018Activity.instance.ScrowCanMove();
	}

	void Update()
	{
		// With more than one finger, the click flag is cleared on every frame, and the release
		// animation plays only while isCanPlayUpAnim is still set.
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
				// Example: x deltas of 10, 15 and 30 sum to 55 on the third frame, which reaches
				// the 50 limit, cancels the click, plays the release animation and zeroes both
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
		// currentDownGo and both flags change only when the press starts with at most one finger
		// down.
		if (Input.touchCount <= 1)
		{
			currentDownGo = go;
			ButtonDownAnim(go);
			isCanExecuteClickEvent = true;
			isCanPlayUpAnim = true;
		}
	}
	/// <summary>
	/// The click flag is left untouched here, so the onClick from this release still runs.
	/// </summary>
	void ButtonUpEvent(GameObject go)
	{
		if (isCanPlayUpAnim)
		{
			ButtonUpAnim(currentDownGo);
			isCanPlayUpAnim = false;
		}
	}
	/// <summary>
	/// Exiting before release clears the click flag, so dragging off a button never triggers it.
	/// </summary>
	void ButtonExitEvent(GameObject go)
	{
		if (isCanPlayUpAnim)
		{
			ButtonUpAnim(currentDownGo);
			isCanPlayUpAnim = false;
			isCanExecuteClickEvent = false;
		}
	}
	void AddDownUpAndExitEvent(Button button)
	{
		EventTriggerListener.Get(button.gameObject).onDown = ButtonDownEvent;
		EventTriggerListener.Get(button.gameObject).onUp = ButtonUpEvent;
		EventTriggerListener.Get(button.gameObject).onExit = ButtonExitEvent;
	}

	void ButtonDownAnim(GameObject go)
	{
		// The name in this check is skipped. Only InvitingFriendsButton gets the animation, with
		// its first child hidden and its second shown; the gray background and the close button
		// change nothing.
		if (go.name.Equals("特殊情况") || go.name.Equals("特殊情况"))
		{
			return;
		}
		if (go.name.Equals("InvitingFriendsButton"))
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
		// Returns when nothing has been pressed yet, since cancels can come from Update before any
		// press.
		if (go == null)
		{
			return;
		}
		if (go.name.Equals("特殊情况"))
		{
			return;
		}
		if (go.name.Equals("InvitingFriendsButton"))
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
		// Lookups run in Awake only; Initlanguage is not part of this sequence.
		FindText();
		FindButton();
		FindGameObject();
		FindTransform();
		FindImage();
	}

	void FindText()
	{
		txt_Friend_AddFriend_WaChat = transform.Find(path_txt_Friend_AddFriend_WaChat).GetComponent<Text>();
		txt_Friend_InvitingFriendsHint_1 = transform.Find(path_txt_Friend_InvitingFriendsHint_1).GetComponent<Text>();
		txt_Friend_InvitingFriendsHint_2 = transform.Find(path_Friend_InvitingFriendsHint_2).GetComponent<Text>();
		txt_Friend_InvitingFriends_Sel = transform.Find(path_txt_Friend_InvitingFriends_Sel).GetComponent<Text>();
		txt_Friend_InvitingFriends_UnSel = transform.Find(path_txt_Friend_InvitingFriends_UnSel).GetComponent<Text>();
	}

	void FindButton()
	{
		btn_InvitingFriendsButton = transform.Find(path_btn_InvitingFriendsButton).GetComponent<Button>();
		btn_GrayBackground = transform.Find(path_btn_GrayBackground).GetComponent<Button>();
		btn_CloseButton = transform.Find(path_btn_CloseButton).GetComponent<Button>();

		AddDownUpAndExitEvent(btn_InvitingFriendsButton);
		AddDownUpAndExitEvent(btn_GrayBackground);
		AddDownUpAndExitEvent(btn_CloseButton);

		// Only the invite button has its own handler; the other two share OnClickClose.
		btn_InvitingFriendsButton.onClick.AddListener(OnClickInvitingFriendsButton);
		btn_GrayBackground.onClick.AddListener(OnClickClose);
		btn_CloseButton.onClick.AddListener(OnClickClose);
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
		// The Friend_WaChat string is inserted into the title and first hint templates with
		// string.Format; a template with a {0} placeholder receives that name, and one without a
		// placeholder is shown unchanged.
		txt_Friend_AddFriend_WaChat.text = string.Format(MyDictionary.dicLanguageTable["Friend_AddFriend_Title"][MyData.LanguageID], MyDictionary.dicLanguageTable["Friend_WaChat"][MyData.LanguageID]);
		txt_Friend_InvitingFriendsHint_1.text = string.Format(MyDictionary.dicLanguageTable["Friend_InvitingFriendsHint_1"][MyData.LanguageID], MyDictionary.dicLanguageTable["Friend_WaChat"][MyData.LanguageID]);
		txt_Friend_InvitingFriendsHint_2.text = MyDictionary.dicLanguageTable["Friend_InvitingFriendsHint_2"][MyData.LanguageID];
		// The selected and unselected labels of the invite button get the same text.
		txt_Friend_InvitingFriends_Sel.text = MyDictionary.dicLanguageTable["Friend_InvitingFriends"][MyData.LanguageID];
		txt_Friend_InvitingFriends_UnSel.text = MyDictionary.dicLanguageTable["Friend_InvitingFriends"][MyData.LanguageID];
	}

	// --------------------------------------------点击事件
	/// <summary>
	/// 点击关闭按钮
	/// </summary>
	void OnClickClose()
	{
		// Clearing the flag before hiding keeps a duplicate click from the same press from
		// running.
		if (!isCanExecuteClickEvent) { return; }
		isCanExecuteClickEvent = false;
		gameObject.SetActive(false);
	}

	/// <summary>
	/// 点击邀请好友按钮
	/// </summary>
	void OnClickInvitingFriendsButton()
	{
		// The flag is cleared first, so the hint is shown at most once per press.
		if (!isCanExecuteClickEvent) { return; }
		isCanExecuteClickEvent = false;
		// A fixed text is shown through WaitOpenHint and then the popup closes, which calls
		// ScrowCanMove through OnDisable.
		WaitOpenHint.Instance.TextHint("暂未开放");
		gameObject.SetActive(false);
	}
}
