/*
 * Shows one entry of a friend's message board: the newest reply of friendMessage, plus a pooled
 * "show all" row with the reply count. Awake looks up the child texts, buttons and portrait image
 * and wires their press, release and exit handlers. Start then fills them from friendMessage, so
 * that field must be set first. Update cancels a pending click when a second finger lands or one
 * finger drags too far. The reply button's input panel calls back AddData, which saves the reply,
 * re-sorts the list and redraws through FFlusPage; other screens call FFlusPage too.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using LitJson;
using DG.Tweening;

public class MyMessageMB_Message_Rank_2_2 : MonoBehaviour
{
	private string path_txt_PlayerName = "PlayerName";
	private string path_txt_MessageText = "MessageText";
	private string path_txt_Friend_Reply_Button = "Friend_Reply_Button/Friend_Reply";
	private string path_txt_Friend_TimeText = "TimeText";
	private string path_txt_Friend_Friend_MessageIndex = "Friend_MessageIndex";
	private string path_btn_replay = "Friend_Reply_Button";
	private string path_btn_PlayerPortrait = "PlayerPortrait";
	private string path_img_PlayerPortrait = "PlayerPortrait";

	/// <summary>
	/// Must be assigned before Start; InitData reads friendReplay[0], so an empty list fails there.
	/// </summary>
	public MyFriendMessage friendMessage;
	/// <summary>
	/// The reply on display, always friendReplay[0] after InitData or FFlusPage.
	/// </summary>
	public FriendReplay message;
	public string ceng;

	private GameObject obj_Rank_2_3;

	private Button btn_replay;
	private Button btn_ShowAll;
	private Button btn_head;
	private Button btn_PlayerPortrait;

	private Text txt_MB_Message_Rank_2_2;
	private Text txt_PlayerName;
	private Text txt_MessageText;
	private Text txt_Friend_Reply_Button;
	private Text txt_Friend_TimeText;
	private Text txt_ShowAll;

	private Image img_PlayerPortrait;

	/// <summary>
	/// Last pressed button; the up animation is played on this, not on the object that raised the
	/// event.
	/// </summary>
	private GameObject currentDownGo;
	/// <summary>
	/// True from a press until its first release or cancel, so the up animation plays once per
	/// press.
	/// </summary>
	private bool isCanPlayUpAnim = true;
	/// <summary>
	/// Set on press and cleared on exit, drag, multi-touch or any click; the click handlers act
	/// only while it is true.
	/// </summary>
	private bool isCanExecuteClickEvent;
	private float scrollView_X_MoveDiatance;
	private float scrollView_Y_MoveDiatance;
	private int downFingerNum;
	private float lastScrollViewDataX = -10f;
	/// <summary>
	/// Built in OnClickReplay and completed in AddData, so AddData needs OnClickReplay to have run.
	/// </summary>
	private FriendReplay reply;

	

	void Awake()
	{
		Init();
	}

	void Start()
	{
		InitData();
	}
	/// <summary>
	/// Clears the camera controller's IsCameraMove flag while this entry is enabled; OnDisable sets
	/// it back.
	/// </summary>
	void OnEnable()
	{
		MyCameraCollerNew.Instance.IsCameraMove = false;
	}
	void OnDisable()
	{
		MyCameraCollerNew.Instance.IsCameraMove = true;
	}
	/// <summary>
	/// With two or more touches, the pending click is cancelled on every frame, not only while a
	/// press is active.
	/// </summary>
	void Update()
	{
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
	public void Failure()
	{
		
	}

	public void FiniSh(BaseUI ui)
	{
		
	}


	/// <summary>
	/// Sums the finger's movement while a press is active. Deltas of 20, 20 and 15 reach 55, which
	/// passes 50, so the click is cancelled, the button springs back and the sums reset. The sums
	/// also reset when no finger is down.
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

	#region 按钮动画
	private void ButtonDownEvent(GameObject go)
	{
		// Presses that start while several fingers are down are ignored.
		if (Input.touchCount <= 1)    //多指按下失效
		{
			currentDownGo = go;

			if (!go.name.Equals("GrayBackground"))
			{
				MusicController.instance.PlayPointMusic(20001);
			}

			ButtonDownAnim(go);
			isCanExecuteClickEvent = true;
			isCanPlayUpAnim = true;
		}
	}
	/// <summary>
	/// Unlike ButtonExitEvent, this leaves isCanExecuteClickEvent set, so a plain tap still reaches
	/// the onClick handler.
	/// </summary>
	private void ButtonUpEvent(GameObject go)
	{
		if (isCanPlayUpAnim)
		{
			ButtonUpAnim(currentDownGo);
			isCanPlayUpAnim = false;
		}
	}
	private void ButtonExitEvent(GameObject go)
	{
		if (isCanPlayUpAnim)
		{
			ButtonUpAnim(currentDownGo);
			isCanPlayUpAnim = false;
			isCanExecuteClickEvent = false;
		}
	}
	private void AddDownUpAndExitEvent(Button button)
	{
		// Each assignment replaces any earlier handler instead of adding to it.
		EventTriggerListener.Get(button.gameObject).onDown = ButtonDownEvent;
		EventTriggerListener.Get(button.gameObject).onUp = ButtonUpEvent;
		EventTriggerListener.Get(button.gameObject).onExit = ButtonExitEvent;
	}

	private void ButtonDownAnim(GameObject go)
	{
		if (go.name.Equals("特殊情况") ||
			go.name.Equals("特殊情况"))
		{
			return;
		}

		// Only these named buttons are expected to carry an Animation; other objects get no press
		// animation.
		if (go.name.Equals("Friend_Reply_Button") ||
			go.name.Equals("ViewMessageAllButton") ||
			go.name.Equals("PlayerPortrait"))
		{
			go.transform.GetComponent<Animation>().Play("ButtonOnclickDown");
		}
	}
	private void ButtonUpAnim(GameObject go)
	{
		// currentDownGo is null until the first press.
		if (go == null || go.name.Equals("特殊情况"))
		{
			return;
		}

		if (go.name.Equals("Friend_Reply_Button") ||
			go.name.Equals("ViewMessageAllButton") ||
			go.name.Equals("PlayerPortrait"))
		{
			go.transform.GetComponent<Animation>().Play("ButtonOnclickUp");
		}
	}
	#endregion


   
	#region 初始化
	/// <summary>
	/// Runs in Awake, so every reference exists before InitData runs in Start.
	/// </summary>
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
		// The Text on this object itself; its content gets two leading newlines.
		txt_MB_Message_Rank_2_2 = GetComponent<Text>();
		txt_PlayerName = transform.Find(path_txt_PlayerName).GetComponent<Text>();
		txt_MessageText = transform.Find(path_txt_MessageText).GetComponent<Text>();
		txt_Friend_Reply_Button = transform.Find(path_txt_Friend_Reply_Button).GetComponent<Text>();
		txt_Friend_TimeText = transform.Find(path_txt_Friend_TimeText).GetComponent<Text>();
	}
	private void FindButton()
	{
		btn_replay = transform.Find(path_btn_replay).GetComponent<Button>();
		btn_PlayerPortrait = transform.Find(path_btn_PlayerPortrait).GetComponent<Button>();

		AddDownUpAndExitEvent(btn_replay);
		AddDownUpAndExitEvent(btn_PlayerPortrait);

		btn_replay.onClick.AddListener(OnClickReplay);
		btn_PlayerPortrait.onClick.AddListener(OnClickShowInfo);
	}
	private void FindGameObject()
	{

	}
	private void FindTransform()
	{

	}
	private void FindImage()
	{
		img_PlayerPortrait = transform.Find(path_img_PlayerPortrait).GetComponent<Image>();
	}
	#endregion
	#region 数据初始化
	private void InitData()
	{
		message = friendMessage.friendReplay[0];
		txt_MB_Message_Rank_2_2.text = "\n\n" + message.content;
		txt_PlayerName.text = message.makeID;

		// A reply to oneself shows the bare content; otherwise, with makeID A and revertID B, it
		// shows A, the reply word, B, a colon and the content.
		if (message.revertID.Equals(message.makeID))
		{
			txt_MessageText.text = message.content;
		}
		else
		{
			txt_MessageText.text = message.makeID + " 回复 " + message.revertID + " : " + message.content;
		}

		txt_Friend_Reply_Button.text = "回复";
		txt_Friend_TimeText.text = MyTools.GetYMD_2(message.time);

		// The show-all row is a pooled sibling under the same parent; child 1 holds its button and
		// child 0 its text.
		obj_Rank_2_3 = MyPoolManager.instance.GetGameObj("MB_Message_Rank_2_3", transform.parent);
		btn_ShowAll = obj_Rank_2_3.transform.GetChild(1).GetComponent<Button>();
		AddDownUpAndExitEvent(btn_ShowAll);
		btn_ShowAll.onClick.AddListener(OnClickShowAll);
		txt_ShowAll = obj_Rank_2_3.transform.GetChild(0).GetComponent<Text>();

		// With three replies, the language-table format receives 3; a single reply hides the row.
		if (friendMessage.friendReplay.Count > 1)
		{
			txt_ShowAll.text = string.Format(MyDictionary.dicLanguageTable["Friend_ViewMessageAll"][MyData.LanguageID], friendMessage.friendReplay.Count);
		}
		else
		{
			obj_Rank_2_3.SetActive(false);
		}
	}
	#endregion


	/// <summary>
	/// Builds a reply addressed to the friend, passes AddData to the input panel through static
	/// fields and opens that panel under the "prompt" object. The click flag is cleared either way.
	/// </summary>
	private void OnClickReplay()
	{
		if (isCanExecuteClickEvent)
		{
			reply = new FriendReplay();
			reply.messageID = message.messageID;
			reply.makeID = MyData.player.PlayerID + string.Empty;
			reply.revertID = friendMessage.playerID;
			reply.time = MyTools.GetCurrentTimeStamp();

			MyMessageInputActivity.myAction = AddData;
			MyMessageInputActivity.openType = "message";

			GameObject obj = MyPoolManager.instance.GetGameObj("MessageBoardInputFieldPanel", GameObject.FindWithTag("prompt").transform);
			obj.AddComponent<MyMessageInputActivity>();
		}

		isCanExecuteClickEvent = false;
	}

	private void OnClickShowAll()
	{
		if (isCanExecuteClickEvent)
		{
			// The static fields are set before the component is added, so they are in place when
			// its callbacks run.
			GameObject obj = MyPoolManager.instance.GetGameObj("ReplyBoardPanel", MainInterfaceNew.Instance.transform.parent);
			MyFriendMessageReplay2018Activity.message = friendMessage;
			MyFriendMessageReplay2018Activity.Rank_2_2 = this;
			obj.AddComponent<MyFriendMessageReplay2018Activity>();
		}

		isCanExecuteClickEvent = false;
	}

	/// <summary>
	/// Stores the reply through SQLite first; when the list is null, it is stored but not shown.
	/// </summary>
	public void AddData(string content)
	{
		reply.content = content;

		SqliteMethodImplementation.GetInstance().AddReply(reply);

		if (friendMessage.friendReplay != null)
		{
			friendMessage.friendReplay.Add(reply);
			// 按时间降序排序
			friendMessage.friendReplay.Sort((x, y) => -x.time.CompareTo(y.time));
			FFlusPage();
		}
	}

	/// <summary>
	/// Redraws from the re-sorted list without creating a second show-all row; InitData must have
	/// created that row already.
	/// </summary>
	public void FFlusPage()
	{
		// Reactivates the row InitData may have hidden when there was only one reply.
		obj_Rank_2_3.SetActive(true);

		message = friendMessage.friendReplay[0];
		txt_MB_Message_Rank_2_2.text = "\n\n" + message.content;
		txt_PlayerName.text = message.makeID;

		if (message.revertID.Equals(message.makeID))
		{
			txt_MessageText.text = message.content;
		}
		else
		{
			txt_MessageText.text = message.makeID + " 回复 " + message.revertID + " : " + message.content;
		}

		txt_Friend_Reply_Button.text = "回复";
		txt_Friend_TimeText.text = MyTools.GetYMD_2(message.time);
		txt_ShowAll.text = string.Format(MyDictionary.dicLanguageTable["Friend_ViewMessageAll"][MyData.LanguageID], friendMessage.friendReplay.Count);
	}

	/// <summary>
	/// This handler does not check isCanExecuteClickEvent, so a drag that ends on the portrait
	/// still opens the player panel.
	/// </summary>
	public void OnClickShowInfo()
	{
		GameObject obj = MyPoolManager.instance.GetGameObj("PlayerInformationPanel", GameObject.FindWithTag("prompt").transform);
		MyPlayerInformationActibity.playerID = message.makeID;
		obj.AddComponent<MyPlayerInformationActibity>();
	}
}
