/*
 * Shows the root message of a friend's thread inside the reply panel, with a reply button and a
 * portrait that opens the author's information. Awake registers the instance in a static field and
 * looks up the children; Start fills the texts from message. Touch tracking cancels clicks on
 * multi-touch or a drag, as on the board entry. AddData saves a new reply, refreshes the board
 * entry held by MyFriendMessageReplay2018Activity and inserts a new reply row just under this one.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using LitJson;
using DG.Tweening;

public class MyMessageMB_Message_Reply_Rank_2_1 : MonoBehaviour
{
	/// <summary>
	/// Holds the most recently awoken instance; each new one replaces the previous one.
	/// </summary>
	public static MyMessageMB_Message_Reply_Rank_2_1 instance;

	private string path_txt_PlayerName = "PlayerName";
	private string path_txt_MessageText = "MessageText";
	private string path_txt_Friend_Reply_Button = "Friend_Reply_Button/Friend_Reply";
	private string path_txt_Friend_TimeText = "TimeText";
	private string path_txt_Friend_Friend_MessageIndex = "Friend_MessageIndex";
	/// <summary>
	/// The portrait is one level deeper here than on the board entry.
	/// </summary>
	private string path_img_PlayerPortrait = "PlayerPortrait/PlayerPortrait";
	private string path_btn_replay = "Friend_Reply_Button";
	private string path_btn_PlayerPortrait = "PlayerPortrait/PlayerPortrait";

	/// <summary>
	/// Must be set before Start, because InitData reads it.
	/// </summary>
	public MyFriendMessage message;

	private Button btn_replay;
	private Button btn_PlayerPortrait;

	private Text txt_MB_Message_Rank_2_1;
	private Text txt_PlayerName;
	private Text txt_MessageText;
	private Text txt_Friend_Reply_Button;
	private Text txt_Friend_TimeText;
	private Text txt_Friend_Friend_MessageIndex;

	private Image img_PlayerPortrait;

	private GameObject currentDownGo;
	private bool isCanPlayUpAnim = true;
	private bool isCanExecuteClickEvent;
	private float scrollView_X_MoveDiatance;
	private float scrollView_Y_MoveDiatance;
	private int downFingerNum;
	private float lastScrollViewDataX = -10f;
	private FriendReplay reply;



	void Awake()
	{
		instance = this;

		Init();
	}

	void Start()
	{
		InitData();
	}
	void OnEnable()
	{
		MyCameraCollerNew.Instance.IsCameraMove = false;
	}
	void OnDisable()
	{
		MyCameraCollerNew.Instance.IsCameraMove = true;
	}
	/// <summary>
	/// Multi-touch cancels the pending click and up animation before the drag check runs.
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

    #region btn
	/// <summary>
	/// One finger summing, for example, 30 and 25 reaches 55; this passes 50 and cancels the click.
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

	private void ButtonDownEvent(GameObject go)
	{
		// Ignores presses while several fingers are down. Otherwise it records the pressed button,
		// plays the press sound unless the object is named GrayBackground, and arms both flags.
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
	/// Leaves the click flag set, so a tap still reaches onClick; exit and drags clear it.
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

		if (go.name.Equals("Friend_Reply_Button") ||
			go.name.Equals("PlayerPortrait"))
		{
			go.transform.GetComponent<Animation>().Play("ButtonOnclickDown");
		}
	}
	/// <summary>
	/// Returns early before any press, when currentDownGo is still null.
	/// </summary>
	private void ButtonUpAnim(GameObject go)
	{
		if (go == null || go.name.Equals("特殊情况"))
		{
			return;
		}

		if (go.name.Equals("Friend_Reply_Button") ||
			go.name.Equals("PlayerPortrait"))
		{
			go.transform.GetComponent<Animation>().Play("ButtonOnclickUp");
		}
	}   
    #endregion

	#region 初始化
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
		// The text on this object itself, filled with a single leading newline.
		txt_MB_Message_Rank_2_1 = GetComponent<Text>();
		txt_PlayerName = transform.Find(path_txt_PlayerName).GetComponent<Text>();
		txt_MessageText = transform.Find(path_txt_MessageText).GetComponent<Text>();
		txt_Friend_Reply_Button = transform.Find(path_txt_Friend_Reply_Button).GetComponent<Text>();
		txt_Friend_TimeText = transform.Find(path_txt_Friend_TimeText).GetComponent<Text>();
	}
	private void FindButton()
	{
		btn_PlayerPortrait = transform.Find(path_btn_PlayerPortrait).GetComponent<Button>();
		btn_replay = transform.Find(path_btn_replay).GetComponent<Button>();

		AddDownUpAndExitEvent(btn_PlayerPortrait);
		AddDownUpAndExitEvent(btn_replay);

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
	/// <summary>
	/// This is the thread's root, so the author's playerID is shown and no reply-to form is built.
	/// </summary>
	private void InitData()
	{
		txt_MB_Message_Rank_2_1.text = "\n" + message.content;
		txt_PlayerName.text = message.playerID;
		txt_MessageText.text = message.content;

		txt_Friend_Reply_Button.text = "回复";
		txt_Friend_TimeText.text = MyTools.GetYMD_2(message.time);
	}
	#endregion

    
	/// <summary>
	/// The new reply targets the root author; AddData receives the typed content through the input
	/// panel's static callback.
	/// </summary>
	private void OnClickReplay()
	{
		if (isCanExecuteClickEvent)
		{
			reply = new FriendReplay();
			reply.messageID = message.messageID;
			reply.makeID = MyData.player.PlayerID + string.Empty;
			reply.revertID = message.playerID;
			reply.time = MyTools.GetCurrentTimeStamp();

			MyMessageInputActivity.myAction = AddData;
			MyMessageInputActivity.openType = "message";

			GameObject obj = MyPoolManager.instance.GetGameObj("MessageBoardInputFieldPanel", GameObject.FindWithTag("prompt").transform);
			obj.AddComponent<MyMessageInputActivity>();
		}

		isCanExecuteClickEvent = false;
	}

	/// <summary>
	/// Relies on MyFriendMessageReplay2018Activity.Rank_2_2, which OnClickShowAll sets before
	/// opening this panel.
	/// </summary>
	public void AddData(string content)
	{
		reply.content = content;

		SqliteMethodImplementation.GetInstance().AddReply(reply);

		if (message.friendReplay != null)
		{
			message.friendReplay.Add(reply);
			// 按时间降序排序
			message.friendReplay.Sort((x, y) => -x.time.CompareTo(y.time));

			// Points the board entry at this thread and redraws it, so its preview and count match
			// the new list.
			MyFriendMessageReplay2018Activity.Rank_2_2.friendMessage = this.message;
			MyFriendMessageReplay2018Activity.Rank_2_2.FFlusPage();

			GameObject obj = MyPoolManager.instance.GetGameObj("RB_Reply_Rank_2_2", transform.parent);
			// Index 1 puts the new row directly after the parent's first child, at the top of the
			// replies.
			obj.transform.SetSiblingIndex(1);
			MyMessageMB_Message_Reply_Rank_2_2 myMessageMB_Message_Reply_Rank_2_2 = obj.AddComponent<MyMessageMB_Message_Reply_Rank_2_2>();
			myMessageMB_Message_Reply_Rank_2_2.friendMessage = this.message;
			myMessageMB_Message_Reply_Rank_2_2.message = reply;
			// Updates the new row's horizontal layout right away.
			obj.GetComponent<ContentSizeFitter>().SetLayoutHorizontal();
		}
	}

	/// <summary>
	/// Opens the information panel for the root author; like the board entry, it skips the
	/// click-flag check.
	/// </summary>
	public void OnClickShowInfo()
	{
		GameObject obj = MyPoolManager.instance.GetGameObj("PlayerInformationPanel", GameObject.FindWithTag("prompt").transform);
		MyPlayerInformationActibity.playerID = message.playerID;
		obj.AddComponent<MyPlayerInformationActibity>();
	}
}
