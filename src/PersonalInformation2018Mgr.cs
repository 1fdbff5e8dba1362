/*
 * Runs a profile window with three tabs (player details, settings and invitation reward) on one
 * shared panel, and fills them from the global player, setting and language data. It also opens
 * further panels for the portrait, name, sex, signature, push, phone and invitation gifts. OnInit
 * builds the view wrapper and wires the buttons; Awake and OpenAgain show the window, select the
 * details tab, and then draw the data through Fflush. Clicks are gated by isCanExecuteClickEvent:
 * a single-finger press on a wired button sets it, most handlers clear it after acting, and
 * dragging off a button or a second touch in Update cancels the pending click. Music, sound and
 * message choices are written both to MySetting and through SqliteMethodImplementation.
 */
using UnityEngine;
using UnityEngine.UI;
using proto.RequestUser;
using LitJson;
using DG.Tweening;
using System.Collections.Generic;

public class PersonalInformation2018Mgr:BaseUI,UIMgr.ILoadUIListener
{
	/// <summary>
	/// Static handle assigned in Awake; a later instance that wakes replaces it.
	/// </summary>
	public static PersonalInformation2018Mgr Instance;
	/// <summary>
	/// View wrapper created in OnInit from this transform; every handler reaches its widgets
	/// through it, and Awake reads it too, so it has to exist before Awake or any handler runs.
	/// </summary>
	public PersonalInformation2018UI personalInformation2018UI;

	private Transform mainCanvas_Panel;

	// 当前选择的音乐状态 1 为开启 0 为关闭
	private int musicState=1;
	// 当前选择的音效状态 1 为开启 0 为关闭
	private int soundState=1;
	// 是否是打开状态
	private bool isOpen=false;
	// 对点击事件做控制 置否用来防止玩家连续点击
	private bool isCanExecuteClickEvent=false;
	// 是否可以播放按下动作
	private bool isCanPlayUpAnim=true;
	// 当前按下的对象
	private GameObject currentDownGo;
	// 绑定邀请人的名字
	string banngdingrenName;

	private bool isShowOtherWindow=false;

	protected override void OnInit ()
	{
		base.OnInit ();
		// The wrapper is built before the buttons are wired below, because AddButtonEvent reads
		// every button from it.
		personalInformation2018UI = new PersonalInformation2018UI (this.transform );
		personalInformation2018UI.LanguageInit ();
		// GameObject.Find returns null when the path is absent, so the .transform access would
		// throw; this hierarchy path must exist when the window initialises.
		mainCanvas_Panel = GameObject.Find ("Canvas/MainCanvas/Panel").transform;
		// Listeners are attached once here; OpenAgain does not wire them again, so a reopened
		// window reuses the same handlers.
		AddButtonEvent ();
	}

	/// <summary>
	/// Awake 方法用来初始化一些必要的资源 该方法不受面性开关的影响 
	/// 这样可以保证ui被加载到内存中后即编程我们定义的某种状态  
	/// 即防止101错误
	/// </summary>
	void Awake ()
	{
		// Awake runs once per component, so later openings go through OpenAgain instead, which
		// repeats the visible steps below.
		Instance = this;
		MyCameraCollerNew.Instance.IsCameraMove = false;
		// Dictionary.Add throws on a duplicate key, so the window is registered only if its name
		// is absent; the subpanel handlers in this class use the same dictionary to choose between
		// OpenAgain and first creation.
		if (!MyDictionary.dicOpenedUI.ContainsKey ("PersonalInformation2018Mgr"))
		{
			MyDictionary.dicOpenedUI.Add ("PersonalInformation2018Mgr", this.transform);
		}

		// 先打开我们需要显示的面板
		personalInformation2018UI.PersonalInformation.gameObject.SetActive (true);
		// The flag is forced true so the PersonalInformationButton call below passes its click
		// gate; that call selects the details tab and clears the flag again, so the window waits
		// for a real press.
		isCanExecuteClickEvent=true;
		PersonalInformationButton();
		personalInformation2018UI.PersonalInformationAnim.Play ("UIOpenAnimation");

		// Turns on the multi-touch check in Update.
		isOpen = true;
	}

	void Start ()
	{
		// Start runs after Awake, so the data is drawn once the details tab is already selected
		// and visible.
		Fflush ();
	}

	/// <summary>
	/// 接受信息，收到玩家名
	/// </summary>
	/// <param name="value">Value.</param>
	private void ReceiveUser(proto.RequestUser.OneUser value){
		// Callback for the lookup started in Fflush; friendName is cached so a later
		// SetUpPanelInit can show it again without a new request.
		banngdingrenName = value.friendName;
		// The invitation row's name label is overwritten directly, replacing whatever
		// SetUpPanelInit put there earlier.
		personalInformation2018UI.PlayerName.text = banngdingrenName;
	}

	/// <summary>
	/// 个人信息面板初始构造方法
	/// </summary>
	public void PersonalInforPanel ()
	{
		// Copies the name, ID, pooled portrait sprite and like count from MyData.player into the
		// details tab.
		personalInformation2018UI.PI_PlayerNameText.text = MyData.player.NickName;
		// The "ID : " prefix matters: PI_CopyButton splits this label on the colon to get the
		// number back.
		personalInformation2018UI.PI_PlayerIDText.text = "ID : " + MyData.player.PlayerID;
		personalInformation2018UI.imageHead.sprite = MyPoolManager.instance.GetSprite (MyData.player.PlayerPic);
		personalInformation2018UI.LikeNumberText.text = MyData.player.Like.ToString();
		// Sex is stored as a string: "1" shows the male mark, and any other value (including the
		// "0" written by ChangeSexOK) shows the female mark, so exactly one mark is visible.
		if (MyData.player.Sex.Equals ("1")) 
		{
			personalInformation2018UI.PI_ManButtonYesImage.SetActive (true);
			personalInformation2018UI.PI_WomanButtonYesImage.SetActive (false);
		}
		else
		{
			personalInformation2018UI.PI_ManButtonYesImage.SetActive (false);
			personalInformation2018UI.PI_WomanButtonYesImage.SetActive (true);
		}
		InitPersonalInforPanelData ();
	}

	/// <summary>
	/// 根据获取到的数据初始化个人信息面板对象
	/// </summary>
	public void InitPersonalInforPanelData ()
	{
		int PlayerCurrentExp = MyData.player.Experience;
		// The experience needed comes from the level table keyed by the current Grade, so a Grade
		// missing from dicPlayerUpLevel throws a KeyNotFoundException here.
		int PlayerUpExp = MyDictionary.dicPlayerUpLevel [MyData.player.Grade].PlayExp;
		personalInformation2018UI.PI_PlayerExpText.text = PlayerCurrentExp + "/" + PlayerUpExp;
		// The bar is drawn by scaling its x axis to the fraction of experience gained. The 1f
		// factor forces float division: 30 of 120 gives 0.25, whereas integer division would give
		// 0 until the level is full.
		personalInformation2018UI.PI_Slider.localScale = new Vector3 (1f * PlayerCurrentExp / PlayerUpExp, 1, 1);
		// LanguageID 1 puts the grade before the 级 suffix (grade 5 gives "5级"); every other
		// language gets an "Lv" prefix ("Lv5").
		if (MyData.LanguageID==1) {
			personalInformation2018UI.PI_PlayerLevelText.text =MyData.player.Grade.ToString()+"级" ;
		} else {
			personalInformation2018UI.PI_PlayerLevelText.text ="Lv"+MyData.player.Grade.ToString() ;
		}
		personalInformation2018UI.PI_PlayerSignatureText.text = MyData.player.Signature;
		// Set here as well as in PersonalInforPanel, so calling this public method on its own also
		// refreshes the like count.
		personalInformation2018UI.LikeNumberText.text = MyData.player.Like.ToString();
	}


	/// <summary>
	/// 设置相关的面板的数据
	/// </summary>
	private void SetUpPanelInit ()
	{
		// On each toggle, child 0 is the on image and child 1 the off image. The stored value is
		// copied into musicState so the click handler flips from the saved state rather than from
		// the field's default of 1.
		if (MySetting.S_BGM == 1) 
		{
			musicState = 1;
			personalInformation2018UI.SU_SetUpMusicButton.transform.GetChild (0).gameObject.SetActive (true);
			personalInformation2018UI.SU_SetUpMusicButton.transform.GetChild (1).gameObject.SetActive (false);
		}
		else
		{
			musicState = 0;
			personalInformation2018UI.SU_SetUpMusicButton.transform.GetChild (0).gameObject.SetActive (false);
			personalInformation2018UI.SU_SetUpMusicButton.transform.GetChild (1).gameObject.SetActive (true);
		}

		if (MySetting.S_MusicEffect == 1) 
		{
			soundState = 1;
			personalInformation2018UI.SU_SetUpSoundButton.transform.GetChild (0).gameObject.SetActive (true);
			personalInformation2018UI.SU_SetUpSoundButton.transform.GetChild (1).gameObject.SetActive (false);
		}
		else
		{
			soundState = 0;
			personalInformation2018UI.SU_SetUpSoundButton.transform.GetChild (0).gameObject.SetActive (false);
			personalInformation2018UI.SU_SetUpSoundButton.transform.GetChild (1).gameObject.SetActive (true);
		}

		// S_Message 1 marks the everyone option and 2 the friends-only option. Any other value (3
		// is what SU_CanNotWriteMessageButton stores) marks the no-messages option; child 1 of
		// each button is its mark.
		if (MySetting.S_Message == 1) 
		{
			personalInformation2018UI.SU_EveryOneCanWriteMessageButton.transform.GetChild (1).gameObject.SetActive (true);
			personalInformation2018UI.SU_FriendCanWriteMessageButton.transform.GetChild (1).gameObject.SetActive (false);
			personalInformation2018UI.SU_CanNotWriteMessageButton.transform.GetChild (1).gameObject.SetActive (false);
		}
		else if (MySetting.S_Message == 2) 
		{
			personalInformation2018UI.SU_EveryOneCanWriteMessageButton.transform.GetChild (1).gameObject.SetActive (false);
			personalInformation2018UI.SU_FriendCanWriteMessageButton.transform.GetChild (1).gameObject.SetActive (true);
			personalInformation2018UI.SU_CanNotWriteMessageButton.transform.GetChild (1).gameObject.SetActive (false);
		}
		else 
		{
			personalInformation2018UI.SU_EveryOneCanWriteMessageButton.transform.GetChild (1).gameObject.SetActive (false);
			personalInformation2018UI.SU_FriendCanWriteMessageButton.transform.GetChild (1).gameObject.SetActive (false);
			personalInformation2018UI.SU_CanNotWriteMessageButton.transform.GetChild (1).gameObject.SetActive (true);
		}

		// Labels are looked up by key and then indexed by LanguageID, so a missing key throws.
		personalInformation2018UI.PI_BindingInviteCodeName.text = MyDictionary.dicLanguageTable["PI_BindingInviteCodeName"][MyData.LanguageID];
		personalInformation2018UI.PI_BindingInviteCodeID.text = MyDictionary.dicLanguageTable["PI_BindingInviteCodeID"][MyData.LanguageID];
		// An invitation code of "0" means none is bound. Both the name and ID fields then show the
		// same hint text, and the bind button is shown with its label in both states.
		if(MyData.player.PlayerInvitationCode.Equals("0")){
			personalInformation2018UI.PlayerName.text = MyDictionary.dicLanguageTable["PopularityUnlockHint_4"][MyData.LanguageID];
			personalInformation2018UI.ID.text = MyDictionary.dicLanguageTable["PopularityUnlockHint_4"][MyData.LanguageID];
			personalInformation2018UI.BindingInviteCodeButton.gameObject.SetActive(true);
			personalInformation2018UI.PI_GoBinding_Sel.text = MyDictionary.dicLanguageTable ["PI_GoBinding"] [MyData.LanguageID];
			personalInformation2018UI.PI_GoBinding_UnSel.text = MyDictionary.dicLanguageTable ["PI_GoBinding"] [MyData.LanguageID];
		}else{
			// banngdingrenName holds whatever the last ReceiveUser reply set. On the first Fflush
			// it is still null, because the lookup is only sent after this method returns; the
			// reply then overwrites PlayerName directly.
			personalInformation2018UI.PlayerName.text = banngdingrenName;
			personalInformation2018UI.ID.text = MyData.player.PlayerInvitationCode;
			personalInformation2018UI.BindingInviteCodeButton.gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// 为各个按键添加点击事件
	/// </summary>
	private void AddButtonEvent ()
	{
		// Every button gets both its click handler and the down/up/exit triggers; the press
		// trigger is what sets isCanExecuteClickEvent, so a new button needs both calls.
		personalInformation2018UI.CloseButton_Big.onClick.AddListener (Close);
		AddDownUpAndExitEvent (personalInformation2018UI.CloseButton_Big);
		personalInformation2018UI.CloseButton_Small.onClick.AddListener (Close);
		AddDownUpAndExitEvent (personalInformation2018UI.CloseButton_Small);

		personalInformation2018UI.PersonalInformationButton.onClick.AddListener (PersonalInformationButton);
		AddDownUpAndExitEvent (personalInformation2018UI.PersonalInformationButton);
		personalInformation2018UI.SetUpButton.onClick.AddListener (SetUpButton);
		AddDownUpAndExitEvent (personalInformation2018UI.SetUpButton);
		personalInformation2018UI.InviteGiftButton.onClick.AddListener (InviteGiftButton);
		AddDownUpAndExitEvent (personalInformation2018UI.InviteGiftButton);

		personalInformation2018UI.PI_PlayerPortraitButton.onClick.AddListener (PI_PlayerPortraitButton);
		AddDownUpAndExitEvent (personalInformation2018UI.PI_PlayerPortraitButton);
		personalInformation2018UI.PI_RenameButton.onClick.AddListener (PI_RenameButton);
		AddDownUpAndExitEvent (personalInformation2018UI.PI_RenameButton);
		personalInformation2018UI.PI_CopyButton.onClick.AddListener (PI_CopyButton);
		AddDownUpAndExitEvent (personalInformation2018UI.PI_CopyButton);
		personalInformation2018UI.PI_ManButton.onClick.AddListener (PI_ManButton);
		AddDownUpAndExitEvent (personalInformation2018UI.PI_ManButton);
		personalInformation2018UI.PI_WomanButton.onClick.AddListener (PI_WomanButton);
		AddDownUpAndExitEvent (personalInformation2018UI.PI_WomanButton);
		personalInformation2018UI.PI_CheckLikeButton.onClick.AddListener (PI_CheckLikeButton);
		AddDownUpAndExitEvent (personalInformation2018UI.PI_CheckLikeButton);
		personalInformation2018UI.PI_LikeLevelRewardButton.onClick.AddListener (PI_LikeLevelRewardButton);
		AddDownUpAndExitEvent (personalInformation2018UI.PI_LikeLevelRewardButton);
		personalInformation2018UI.PI_WriteSignatureButton.onClick.AddListener (PI_WriteSignatureButton);
		AddDownUpAndExitEvent (personalInformation2018UI.PI_WriteSignatureButton);

		personalInformation2018UI.SU_SetUpMusicButton.onClick.AddListener (SU_SetUpMusicButton);
		AddDownUpAndExitEvent (personalInformation2018UI.SU_SetUpMusicButton);
		personalInformation2018UI.SU_SetUpSoundButton.onClick.AddListener (SU_SetUpSoundButton);
		AddDownUpAndExitEvent (personalInformation2018UI.SU_SetUpSoundButton);
		personalInformation2018UI.SU_EveryOneCanWriteMessageButton.onClick.AddListener (SU_EveryOneCanWriteMessageButton);
		AddDownUpAndExitEvent (personalInformation2018UI.SU_EveryOneCanWriteMessageButton);
		personalInformation2018UI.SU_FriendCanWriteMessageButton.onClick.AddListener (SU_FriendCanWriteMessageButton);
		AddDownUpAndExitEvent (personalInformation2018UI.SU_FriendCanWriteMessageButton);
		personalInformation2018UI.SU_CanNotWriteMessageButton.onClick.AddListener (SU_CanNotWriteMessageButton);
		AddDownUpAndExitEvent (personalInformation2018UI.SU_CanNotWriteMessageButton);
		personalInformation2018UI.SU_SetUpPushButton.onClick.AddListener (SU_SetUpPushButton);
		AddDownUpAndExitEvent (personalInformation2018UI.SU_SetUpPushButton);
		personalInformation2018UI.SU_AboutUsButton.onClick.AddListener (SU_AboutUsButton);
		AddDownUpAndExitEvent (personalInformation2018UI.SU_AboutUsButton);
		personalInformation2018UI.SU_LogoutButton.onClick.AddListener (SU_LogoutButton);
		AddDownUpAndExitEvent (personalInformation2018UI.SU_LogoutButton);

		personalInformation2018UI.SU_ObtainGiftButton.onClick.AddListener (SU_ObtainGiftButton);
		AddDownUpAndExitEvent (personalInformation2018UI.SU_ObtainGiftButton);
		personalInformation2018UI.SU_BindingPhoneButton.onClick.AddListener (SU_BindingPhoneButton);
		AddDownUpAndExitEvent (personalInformation2018UI.SU_BindingPhoneButton);

		personalInformation2018UI.SU_BindingWeChatButton.onClick.AddListener (SU_BindingWeChatButton);
		AddDownUpAndExitEvent (personalInformation2018UI.SU_BindingWeChatButton);

		personalInformation2018UI.SU_BindingQQButton.onClick.AddListener (SU_BindingQQButton);
		AddDownUpAndExitEvent (personalInformation2018UI.SU_BindingQQButton);

		// The bind button on the invitation code row opens the gift panel in mode 0 through
		// IR_BingdingRewardButton.
		personalInformation2018UI.BindingInviteCodeButton.onClick.AddListener (IR_BingdingRewardButton);
		AddDownUpAndExitEvent (personalInformation2018UI.BindingInviteCodeButton);

		// Only the rows already under IR_InviteListContent at this moment get wired. Each row is
		// wrapped in a PI_InviteItemUI just to reach its two buttons, and the wrapper is not kept.
		for (int i = 0; i < personalInformation2018UI.IR_InviteListContent.childCount; i++)
		{
			PI_InviteItemUI pI_InviteItemUI = new PI_InviteItemUI (personalInformation2018UI.IR_InviteListContent.GetChild (i));
			pI_InviteItemUI.ReceiveButton.onClick.AddListener (PI_InviteItem_ReceiveButton);
			AddDownUpAndExitEvent (pI_InviteItemUI.ReceiveButton);
			pI_InviteItemUI.InviteButton.onClick.AddListener (PI_InviteItem_InviteButton);
			AddDownUpAndExitEvent (pI_InviteItemUI.InviteButton);
		}
	}

	/// <summary>
	/// 再次打开个人信息面板打开时调用的方法
	/// </summary>
	public void OpenAgain ()
	{
		// Mirrors Awake: reactivate the panel, undo the zero scale that Close applied, and replay
		// the open animation.
		personalInformation2018UI.PersonalInformation.gameObject.SetActive (true);
		transform.localScale = Vector3.one;
		personalInformation2018UI.PersonalInformationAnim.Play ("UIOpenAnimation");
		MyCameraCollerNew.Instance.IsCameraMove = false;
		isOpen = true;
		// Same step as in Awake: the flag is forced true so the tab switch below runs, and that
		// call clears it again.
		isCanExecuteClickEvent=true;
		PersonalInformationButton ();
		// All data is redrawn on every reopen, so values changed while the window was closed show
		// up.
		Fflush ();
	}

	/// <summary>
	/// 刷新界面数据
	/// </summary>
	public void Fflush ()
	{
		// Order matters for the invitation row: SetUpPanelInit fills it from the cached name
		// first, and the lookup below refreshes that name when ReceiveUser is called.
		PersonalInforPanel ();
		SetUpPanelInit ();
		if (!MyData.player.PlayerInvitationCode.Equals ("0")) {
				checkUserOne userOne = new checkUserOne ();
				userOne.id=MyData.player.PlayerInvitationCode;
				// myAction is a single callback slot on the shared FriendSerchOne instance, so
				// this assignment replaces any callback set by another caller; it is assigned
				// before SendDate is called.
				FriendSerchOne.Instance.myAction = ReceiveUser;
				FriendSerchOne.Instance.SendDate (userOne);
			}
		}

	void Update ()
	{
		// While the window is closed, touches are ignored entirely.
		if (!isOpen) 
		{
			return;
		}
		// 多指的时候触发按键弹起事件
		if (Input.touchCount > 1)
		{
			// With a second finger down, the pressed button is released visually once
			// (isCanPlayUpAnim blocks repeats on later frames), and the pending click is cancelled
			// so a multi-finger tap fires no handler.
			if (isCanPlayUpAnim) 
			{
				ButtonUpAnim (currentDownGo);
				isCanPlayUpAnim = false;
			}
			isCanExecuteClickEvent = false;
		}
	}

	/// <summary>
	/// 点击关闭按键
	/// </summary>
	void Close ()
	{
		// Hides by scaling to zero and deactivating the panel, without destroying it, so OpenAgain
		// can restore it. Camera movement, blocked while the window is open, is enabled again.
		if (isCanExecuteClickEvent) 
		{
			MyCameraCollerNew.Instance.IsCameraMove = true;
			transform.localScale = Vector3.zero;
			isOpen = false;
			personalInformation2018UI.PersonalInformation.gameObject.SetActive (false);
			isCanExecuteClickEvent = false;
		}
	}

	/// <summary>
	/// 点击个人信息按键
	/// </summary>
	void PersonalInformationButton ()
	{
		// Tab switch: exactly one of the three content panels is left active. On each tab button,
		// child 0 is the normal image and child 1 the selected one. Line2 shows only on this tab,
		// Line1 only on the invitation tab, and neither on settings.
		if (isCanExecuteClickEvent) 
		{
			personalInformation2018UI.PI_PersonalInforPanel.gameObject.SetActive (true);
			personalInformation2018UI.SU_SetUpPanel.gameObject.SetActive (false);
			personalInformation2018UI.InvitationRewardPanel.gameObject.SetActive (false);

			personalInformation2018UI.PersonalInformationButton.transform.GetChild (0).gameObject.SetActive (false);
			personalInformation2018UI.PersonalInformationButton.transform.GetChild (1).gameObject.SetActive (true);

			personalInformation2018UI.SetUpButton.transform.GetChild (0).gameObject.SetActive (true);
			personalInformation2018UI.SetUpButton.transform.GetChild (1).gameObject.SetActive (false);

			personalInformation2018UI.InviteGiftButton.transform.GetChild (0).gameObject.SetActive (true);
			personalInformation2018UI.InviteGiftButton.transform.GetChild (1).gameObject.SetActive (false);

			personalInformation2018UI.Line1.SetActive (false);
			personalInformation2018UI.Line2.SetActive (true);

			// Clearing the flag consumes the press, so the handler runs at most once per finger
			// down.
			isCanExecuteClickEvent = false;
		}
	}

	/// <summary>
	/// 点击设置按键
	/// </summary>
	void SetUpButton ()
	{
		if (isCanExecuteClickEvent) 
		{
			personalInformation2018UI.PI_PersonalInforPanel.gameObject.SetActive (false);
			personalInformation2018UI.SU_SetUpPanel.gameObject.SetActive (true);
			personalInformation2018UI.InvitationRewardPanel.gameObject.SetActive (false);

			personalInformation2018UI.PersonalInformationButton.transform.GetChild (0).gameObject.SetActive (true);
			personalInformation2018UI.PersonalInformationButton.transform.GetChild (1).gameObject.SetActive (false);

			personalInformation2018UI.SetUpButton.transform.GetChild (0).gameObject.SetActive (false);
			personalInformation2018UI.SetUpButton.transform.GetChild (1).gameObject.SetActive (true);

			personalInformation2018UI.InviteGiftButton.transform.GetChild (0).gameObject.SetActive (true);
			personalInformation2018UI.InviteGiftButton.transform.GetChild (1).gameObject.SetActive (false);

			personalInformation2018UI.Line1.SetActive (false);
			personalInformation2018UI.Line2.SetActive (false);

			isCanExecuteClickEvent = false;
		}
	}

	/// <summary>
	/// 点击邀请礼按键
	/// </summary>
	void InviteGiftButton ()
	{
		if (isCanExecuteClickEvent) 
		{
			personalInformation2018UI.PI_PersonalInforPanel.gameObject.SetActive (false);
			personalInformation2018UI.SU_SetUpPanel.gameObject.SetActive (false);
			personalInformation2018UI.InvitationRewardPanel.gameObject.SetActive (true);

			personalInformation2018UI.PersonalInformationButton.transform.GetChild (0).gameObject.SetActive (true);
			personalInformation2018UI.PersonalInformationButton.transform.GetChild (1).gameObject.SetActive (false);

			personalInformation2018UI.SetUpButton.transform.GetChild (0).gameObject.SetActive (true);
			personalInformation2018UI.SetUpButton.transform.GetChild (1).gameObject.SetActive (false);

			personalInformation2018UI.InviteGiftButton.transform.GetChild (0).gameObject.SetActive (false);
			personalInformation2018UI.InviteGiftButton.transform.GetChild (1).gameObject.SetActive (true);

			personalInformation2018UI.Line1.SetActive (true);
			personalInformation2018UI.Line2.SetActive (false);

			isCanExecuteClickEvent = false;
		}
	}

	/// <summary>
	/// 打开玩家头像选择面板
	/// </summary>
	void PI_PlayerPortraitButton ()
	{
		// Subpanels are reused: if the name is registered in dicOpenedUI, the existing instance is
		// reopened. Otherwise a pooled object is created under this window, renamed and given its
		// controller, and FirstOpen runs only on this first creation.
		if (isCanExecuteClickEvent) 
		{
			if (MyDictionary.dicOpenedUI.ContainsKey ("PI_ReplacePlayerPortraitPanelCont")) 
			{
				PI_ReplacePlayerPortraitPanelCont.Instance.OpenAgain ();
			}
			else 
			{
				GameObject go = MyPoolManager.instance.GetGameObj ("PI_ReplacePlayerPortraitPanel", this.transform);
				go.name = "PI_ReplacePlayerPortraitPanel";
				PI_ReplacePlayerPortraitPanelCont pI_ReplacePlayerPortraitPanelCont = go.AddComponent<PI_ReplacePlayerPortraitPanelCont> ();
				pI_ReplacePlayerPortraitPanelCont.FirstOpen ();
			}
			isCanExecuteClickEvent = false;
		}
	}

	/// <summary>
	/// 新的修改用户名的方法
	/// </summary>
	void PI_RenameButton ()
	{
		if (isCanExecuteClickEvent) 
		{
			// Renaming takes two steps. The input panel calls ShowChangNamePanel with the entered
			// text, which opens a confirm panel whose callback is ChangeNameOK. inputFieldText is
			// not assigned here, unlike the signature path.
			MyMessageInputActivity.myAction = ShowChangNamePanel;
			MyMessageInputActivity.openType = "set";
			MyMessageInputActivity.limtLength = 14;
			// Input and confirm panels are parented under the object tagged "prompt" rather than
			// under this window.
			GameObject go = MyPoolManager.instance.GetGameObj ("MessageBoardInputFieldPanel", GameObject.FindWithTag ("prompt").transform);
			go.AddComponent<MyMessageInputActivity>();
			isCanExecuteClickEvent = false;
		}
	}

	/// <summary>
	/// 点击复制按键
	/// </summary>
	void PI_CopyButton ()
	{
		if (isCanExecuteClickEvent) 
		{
			// Uses the current Unity Android activity and calls its onClickCopy with the ID
			// digits. For the label "ID : 12345", Split(':')[1].Trim() yields "12345". Unlike most
			// handlers, this one leaves the click flag set.
			AndroidJavaClass jc = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
			AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject> ("currentActivity");
			jo.Call ("onClickCopy",new object[]{personalInformation2018UI.PI_PlayerIDText.text.Split (':')[1].Trim()});
		}
	}

	/// <summary>
	/// 点击男按键
	/// </summary>
	void PI_ManButton ()
	{
		if (isCanExecuteClickEvent) 
		{
			// Pressing the sex that is already selected returns early and leaves the flag set.
			// Otherwise a confirm panel is opened with the target text and ChangeSexOK as its
			// callback.
			if (personalInformation2018UI.PI_ManButtonYesImage.activeSelf) 
			{
				return;
			}
			ChangSexPanelController.myAction = ChangeSexOK;
			ChangSexPanelController.str = "男性";
			GameObject go = MyPoolManager.instance.GetGameObj ("PI_RenameGenderPanel", GameObject.FindWithTag ("prompt").transform);
			go.AddComponent<ChangSexPanelController> ();	
			isCanExecuteClickEvent = false;
		}
	}

	/// <summary>
	/// 点击女按键
	/// </summary>
	void PI_WomanButton ()
	{
		if (isCanExecuteClickEvent) 
		{
			if (personalInformation2018UI.PI_WomanButtonYesImage.activeSelf) 
			{
				return;
			}
			ChangSexPanelController.myAction = ChangeSexOK;
			ChangSexPanelController.str = "女性";
			GameObject go = MyPoolManager.instance.GetGameObj ("PI_RenameGenderPanel", GameObject.FindWithTag ("prompt").transform);
			go.AddComponent<ChangSexPanelController> ();	
			isCanExecuteClickEvent = false;
		}
	}

	/// <summary>
	/// 点击查看受赞按键
	/// </summary>
	void PI_CheckLikeButton ()
	{
		if (isCanExecuteClickEvent) 
		{
		// This handler and the next only show a hint text and do not clear the click flag.
		WaitOpenHint.Instance.TextHint ("暂未开放");
		}
	}

	/// <summary>
	/// 点击查看好人缘按键
	/// </summary>
	void PI_LikeLevelRewardButton ()
	{
		if (isCanExecuteClickEvent) 
		{
			WaitOpenHint.Instance.TextHint ("功能暂未开放");
		}
	}

	/// <summary>
	/// 点击编辑签名按键
	/// </summary>
	void PI_WriteSignatureButton ()
	{
		if (isCanExecuteClickEvent) 
		{
			// The current signature is preloaded into the input with a limit of 36, against 14 for
			// names; SignatureSuccess receives the text.
			MyMessageInputActivity.inputFieldText = MyData.player.Signature;
			MyMessageInputActivity.limtLength = 36;
			MyMessageInputActivity.myAction = SignatureSuccess;
			MyMessageInputActivity.openType = "set";
			GameObject go = MyPoolManager.instance.GetGameObj ("MessageBoardInputFieldPanel", GameObject.FindWithTag ("prompt").transform);
			go.AddComponent<MyMessageInputActivity>();
			isCanExecuteClickEvent = false;
		}
	}

	/// <summary>
	/// 点击音乐按键
	/// </summary>
	void SU_SetUpMusicButton ()
	{
		if (isCanExecuteClickEvent) 
		{
			// musicState drives the toggle: it flips between 1 and 0, the on/off images follow,
			// and background music is paused or resumed. The new value is then stored in MySetting
			// and persisted under the key "S_BGM".
			if (musicState == 0) 
			{
				musicState = 1;
				personalInformation2018UI.SU_SetUpMusicButton.transform.GetChild (0).gameObject.SetActive (true);
				personalInformation2018UI.SU_SetUpMusicButton.transform.GetChild (1).gameObject.SetActive (false);
				MusicController.instance.BGMUnPause ();
				MySetting.S_BGM = musicState;
				SqliteMethodImplementation.GetInstance ().UpdataSetting ("S_BGM", musicState);
			} 
			else 
			{
				musicState = 0;
				personalInformation2018UI.SU_SetUpMusicButton.transform.GetChild (0).gameObject.SetActive (false);
				personalInformation2018UI.SU_SetUpMusicButton.transform.GetChild (1).gameObject.SetActive (true);
				MusicController.instance.BGMPause ();
				MySetting.S_BGM = musicState;
				SqliteMethodImplementation.GetInstance ().UpdataSetting ("S_BGM", musicState);
			}
			isCanExecuteClickEvent = false;
		}
	}

	/// <summary>
	/// 点击音效按键
	/// </summary>
	void SU_SetUpSoundButton ()
	{
		if (isCanExecuteClickEvent) 
		{
			// Same flip as the music toggle, but only the stored S_MusicEffect value changes; no
			// audio call is made here.
			if (soundState == 0) 
			{
				soundState = 1;
				personalInformation2018UI.SU_SetUpSoundButton.transform.GetChild (0).gameObject.SetActive (true);
				personalInformation2018UI.SU_SetUpSoundButton.transform.GetChild (1).gameObject.SetActive (false);
				MySetting.S_MusicEffect = soundState;
				SqliteMethodImplementation.GetInstance ().UpdataSetting ("S_MusicEffect", soundState);
			} 
			else 
			{
				soundState = 0;
				personalInformation2018UI.SU_SetUpSoundButton.transform.GetChild (0).gameObject.SetActive (false);
				personalInformation2018UI.SU_SetUpSoundButton.transform.GetChild (1).gameObject.SetActive (true);
				MySetting.S_MusicEffect = soundState;
				SqliteMethodImplementation.GetInstance ().UpdataSetting ("S_MusicEffect", soundState);
			}
			isCanExecuteClickEvent = false;
		}
	}

	/// <summary>
	/// 点击任何人（允许别人挽留言）可留言按键
	/// </summary>
	void SU_EveryOneCanWriteMessageButton ()
	{
		if (isCanExecuteClickEvent) 
		{
			personalInformation2018UI.SU_EOCWMB_YesImage.SetActive (true);

			personalInformation2018UI.SU_FCWMB_YesImage.SetActive (false);

			personalInformation2018UI.SU_CNWMB_YesImage.SetActive (false);

			// The three options store 1, 2 and 3, and SetUpPanelInit maps the stored value back to
			// its mark on the next refresh.
			MySetting.S_Message = 1;
			SqliteMethodImplementation.GetInstance ().UpdataSetting ("S_Message", MySetting.S_Message);
			isCanExecuteClickEvent = false;
		}
	}

	/// <summary>
	/// 点击仅限好友留言按键
	/// </summary>
	void SU_FriendCanWriteMessageButton ()
	{
		if (isCanExecuteClickEvent) 
		{
			personalInformation2018UI.SU_EOCWMB_YesImage.SetActive (false);

			personalInformation2018UI.SU_FCWMB_YesImage.SetActive (true);

			personalInformation2018UI.SU_CNWMB_YesImage.SetActive (false);
			MySetting.S_Message = 2;
			SqliteMethodImplementation.GetInstance ().UpdataSetting ("S_Message", MySetting.S_Message);
			isCanExecuteClickEvent = false;
		}
	}

	/// <summary>
	/// 点击不接受留言按键
	/// </summary>
	void SU_CanNotWriteMessageButton ()
	{
		if (isCanExecuteClickEvent) 
		{
			personalInformation2018UI.SU_EOCWMB_YesImage.SetActive (false);

			personalInformation2018UI.SU_FCWMB_YesImage.SetActive (false);

			personalInformation2018UI.SU_CNWMB_YesImage.SetActive (true);
			MySetting.S_Message = 3;
			SqliteMethodImplementation.GetInstance ().UpdataSetting ("S_Message", MySetting.S_Message);
			isCanExecuteClickEvent = false;
		}
	}

	/// <summary>
	/// 点击设置推送按键
	/// </summary>
	void SU_SetUpPushButton ()
	{
		if (isCanExecuteClickEvent) 
		{
			// Same reuse-or-create pattern as the portrait panel, keyed by
			// "PI_SetUpPushPanelCont".
			if (MyDictionary.dicOpenedUI.ContainsKey ("PI_SetUpPushPanelCont")) 
			{
				PI_SetUpPushPanelCont.Instance.OpenAgain ();
			}
			else 
			{
				GameObject go = MyPoolManager.instance.GetGameObj ("PI_SetUpPushPanel", this.transform);
				go.name = "PI_SetUpPushPanel";
				PI_SetUpPushPanelCont pI_SetUpPushPanelCont = go.AddComponent<PI_SetUpPushPanelCont> ();
				pI_SetUpPushPanelCont.FirstOpen ();
			}
			isCanExecuteClickEvent = false;
		}
	}

	/// <summary>
	/// 点击关于我们按键
	/// </summary>
	void SU_AboutUsButton ()
	{
		if (isCanExecuteClickEvent) 
		{
			// The about panel is taken from the pool on every press, with no dicOpenedUI lookup.
			GameObject go = MyPoolManager.instance.GetGameObj ("PI_AboutUsPanel", this.transform);
			go.name = "PI_AboutUsPanel";
			go.AddComponent<PI_AboutUsPanel> ();
			isCanExecuteClickEvent = false;
		}
	}

	/// <summary>
	/// 注销账户按键
	/// </summary> 
	void SU_LogoutButton ()
	{
		if (isCanExecuteClickEvent) 
		{
			// Application.Quit ends the application on a device and is ignored in the Unity
			// editor, so this press shows no effect there.
			Application.Quit ();
			isCanExecuteClickEvent = false;
		}
	}

	/// <summary>
	/// 点击赠送邀请礼按键
	/// </summary>
	void SU_ObtainGiftButton ()
	{
		if (isCanExecuteClickEvent) 
		{
			// state is a static on PlayerInviteAward, set before the component is added. This
			// button uses 1 and the invitation bind button uses 0, and both open the same pooled
			// panel.
			PlayerInviteAward.state=1;
			GameObject go = MyPoolManager.instance.GetGameObj ("PI_ReceiveInviteGiftPanel", this.transform);
			go.AddComponent<PlayerInviteAward>();
			isCanExecuteClickEvent = false;
		}
	}

	/// <summary>
	/// 点击绑定电话按键
	/// </summary>
	void SU_BindingPhoneButton ()
	{
		if (isCanExecuteClickEvent) 
		{
			if (MyDictionary.dicOpenedUI.ContainsKey ("PI_BindingPhonePanelCont")) 
			{
				PI_BindingPhonePanelCont.Instance.OpenAgain ();
			}
			else 
			{
				GameObject go = MyPoolManager.instance.GetGameObj ("PI_BindingPhonePanel", this.transform);
				go.name = "PI_BindingPhonePanel";
				PI_BindingPhonePanelCont pI_BindingPhonePanelCont = go.AddComponent<PI_BindingPhonePanelCont> ();
				pI_BindingPhonePanelCont.FirstOpen ();
			}
			isCanExecuteClickEvent = false;
		}
	}

	/// <summary>
	/// 点击绑定微信按键
	/// </summary>
	void SU_BindingWeChatButton ()
	{
		if (isCanExecuteClickEvent) 
		{
			WaitOpenHint.Instance.TextHint ("功能已关闭");
			isCanExecuteClickEvent = false;
		}
	}

	/// <summary>
	/// 点击绑定QQ按键
	/// </summary>
	void SU_BindingQQButton ()
	{
		if (isCanExecuteClickEvent) 
		{
			isCanExecuteClickEvent = false;
		}
	}

	/// <summary>
	/// 修改后的ID绑定奖励
	/// </summary>	
	void IR_BingdingRewardButton ()
	{
		// The log runs before the gate, so every click is logged even when the gate ignores it.
		Debug.Log ("IR_BingdingRewardButton");
		if (isCanExecuteClickEvent) 
		{
			PlayerInviteAward.state=0;
			GameObject go = MyPoolManager.instance.GetGameObj ("PI_ReceiveInviteGiftPanel", this.transform);
			go.AddComponent<PlayerInviteAward>();
			isCanExecuteClickEvent = false;
			isCanExecuteClickEvent = false;
		}
	}

	/// <summary>
	/// 点击邀请有礼奖励按键
	/// </summary>
	void IR_InvitationRewardButton ()
	{
		UnityEngine.Debug.Log ("IR_InvitationRewardButton");
		if (isCanExecuteClickEvent) 
		{
			isCanExecuteClickEvent = false;
		}
	}

	/// <summary>
	/// 点击领取邀请有礼按键
	/// </summary>
	void PI_InviteItem_ReceiveButton ()
	{
		if (isCanExecuteClickEvent) 
		{
			isCanExecuteClickEvent = false;
		}
	}

	/// <summary>
	/// 点击邀请有礼按键
	/// </summary>
	void PI_InviteItem_InviteButton ()
	{
		if (isCanExecuteClickEvent) 
		{
			isCanExecuteClickEvent = false;
		}
	}

	/// <summary>
	/// 按键被按下的事件
	/// </summary>
	/// <param name="go">Go.</param>
	void ButtonDownEvent (GameObject go)
	{
		// Presses count only with at most one touch. Apart from Awake and OpenAgain, this is the
		// only place the click flag becomes true, which pairs each click with the press before it.
		if (Input.touchCount <= 1) 
		{
			currentDownGo = go;
			// A press on GrayBackground gets no click sound; every other press plays sound 20001.
			if (!go.name.Equals ("GrayBackground"))
			{
				MusicController.instance.PlayPointMusic (20001);
			}
			ButtonDownAnim (go);
			isCanExecuteClickEvent = true;
			// Re-armed so exactly one release animation follows this press, whether it comes from
			// the up event, the exit event or multi-touch.
			isCanPlayUpAnim = true;
		}
	}

	/// <summary>
	/// 按键被弹起的事件
	/// </summary>
	/// <param name="go">Go.</param>
	void ButtonUpEvent (GameObject go)
	{
		// Releases the remembered currentDownGo rather than the argument, and only once per press.
		if (isCanPlayUpAnim) 
		{
			ButtonUpAnim (currentDownGo);
			isCanPlayUpAnim = false;
		}
	}

	/// <summary>
	/// 按键被挪出范围的事件
	/// </summary>
	/// <param name="go">Go.</param>
	void ButtonExitEvent (GameObject go)
	{
		// When the release has not happened yet, dragging off the button releases it and cancels
		// the click, so moving the finger away before lifting runs nothing.
		if (isCanPlayUpAnim) 
		{
			ButtonUpAnim (currentDownGo);
			isCanPlayUpAnim = false;
			isCanExecuteClickEvent = false;
		}

	}

	/// <summary>
	/// 为指定的按键添加按下，弹起，挪除范围的三种按键事件
	/// </summary>
	/// <param name="button">Button.</param>
	private void AddDownUpAndExitEvent (Button button)
	{
		// Each of onDown, onUp and onExit is assigned rather than added, so calling this again on
		// a button replaces its earlier handlers.
		EventTriggerListener.Get (button.gameObject).onDown = ButtonDownEvent;
		EventTriggerListener.Get (button.gameObject).onUp = ButtonUpEvent;
		EventTriggerListener.Get (button.gameObject).onExit = ButtonExitEvent;
	}

	/// <summary>
	/// 按键被按下的动作
	/// </summary>
	/// <param name="go">Go.</param>
	private void ButtonDownAnim (GameObject go)
	{
		// Names fall into three groups. Names in this list get no pressed feedback and return
		// early; names in the next list swap child 0 for child 1 as a pressed image and then
		// animate; any other name only plays the animation. Matching is on exact GameObject names.
		if (go.name.Equals ("GrayBackground") || go.name.Equals ("CloseButton") || go.name.Equals ("PersonalInformationButton")
			|| go.name.Equals ("SetUpButton") || go.name.Equals ("InviteGiftButton") || go.name.Equals ("PlayerPortraitButton")
			|| go.name.Equals ("ManButton") || go.name.Equals ("WomanButton") || go.name.Equals ("SetUpMusicButton")
			|| go.name.Equals ("SetUpSoundButton") || go.name.Equals ("EveryOneCanWriteMessageButton")
			|| go.name.Equals ("FriendCanWriteMessageButton") || go.name.Equals ("CanNotWriteMessageButton")
			|| go.name.Equals ("SetUpMusicButton") || go.name.Equals ("SetUpSoundButton") || go.name.Equals ("CheckLikeButton")) 
		{
			return;
		} 
		else if (go.name.Equals ("SetUpPushButton") || go.name.Equals ("AboutUsButton") || go.name.Equals ("LogoutButton")
				 || go.name.Equals ("ObtainGiftButton") || go.name.Equals ("ReceiveButton") || go.name.Equals ("InviteButton")
				 || go.name.Equals ("BindingInviteCodeButton"))
		{
			// Child 0 is the normal image and child 1 the pressed image; ButtonUpAnim swaps them
			// back.
			go.transform.GetChild (0).gameObject.SetActive (false);
			go.transform.GetChild (1).gameObject.SetActive (true);
		}
		// Only objects carrying an Animation component animate, and the clip name must exist on
		// that component.
		Animation anim = go.transform.GetComponent<Animation> ();
		if (anim != null) 
		{
			anim.Play ("ButtonOnclickDown");
		}
	}

	/// <summary>
	/// 按键弹起的动作
	/// </summary>
	/// <param name="go">Go.</param>
	private void ButtonUpAnim (GameObject go)
	{
		// currentDownGo is null until the first press, and Update calls this even before any press
		// when two fingers touch, hence the guard.
		if (go == null) 
		{
			return;
		}
		// Same name groups as ButtonDownAnim, with the image swap reversed; the two lists have to
		// stay in step when a button is added.
		if (go.name.Equals ("GrayBackground") || go.name.Equals ("CloseButton") || go.name.Equals ("PersonalInformationButton")
			|| go.name.Equals ("SetUpButton") || go.name.Equals ("InviteGiftButton") || go.name.Equals ("PlayerPortraitButton")
			|| go.name.Equals ("ManButton") || go.name.Equals ("WomanButton") || go.name.Equals ("SetUpMusicButton")
			|| go.name.Equals ("SetUpSoundButton") || go.name.Equals ("EveryOneCanWriteMessageButton")
			|| go.name.Equals ("FriendCanWriteMessageButton") || go.name.Equals ("CanNotWriteMessageButton")
			|| go.name.Equals ("SetUpMusicButton") || go.name.Equals ("SetUpSoundButton") || go.name.Equals ("CheckLikeButton")) 
		{
			return;
		} 
		else if (go.name.Equals ("SetUpPushButton") || go.name.Equals ("AboutUsButton") || go.name.Equals ("LogoutButton")
				 || go.name.Equals ("ObtainGiftButton") || go.name.Equals ("ReceiveButton") || go.name.Equals ("InviteButton")
				 || go.name.Equals ("BindingInviteCodeButton")) 
		{
			go.transform.GetChild (0).gameObject.SetActive (true);
			go.transform.GetChild (1).gameObject.SetActive (false);
		}
		Animation anim = go.transform.GetComponent<Animation> ();
		if (anim != null) 
		{
			anim.Play ("ButtonOnclickUp");
		}
	}
		
	/// <summary>
	/// 当改名成功后 刷新显示文本
	/// </summary>
	/// <param name="name">Name.</param>
	public void ChangeNameOK (string name)
	{
		// Updates memory and the label only; unlike SignatureSuccess and ChangeSexOK, nothing is
		// written to the database here.
		MyData.player.NickName = name;
		personalInformation2018UI.PI_PlayerNameText.text = name;
	}

	/// <summary>
	/// 当改性别成功后 刷新性别显示
	/// </summary>
	/// <param name="name">Name.</param>
	public void ChangeSexOK (string name)
	{
		// Only the exact text "男性" counts as male and sets Sex to "1". Any other string, including
		// the "女性" sent by PI_WomanButton, sets "0", matching how PersonalInforPanel reads the
		// value back.
		if (name.Equals ("男性")) 
		{
			personalInformation2018UI.PI_ManButtonYesImage.SetActive (true);
			personalInformation2018UI.PI_WomanButtonYesImage.SetActive (false);
			MyData.player.Sex = "1";
		}
		else
		{
			personalInformation2018UI.PI_ManButtonYesImage.SetActive (false);
			personalInformation2018UI.PI_WomanButtonYesImage.SetActive (true);
			MyData.player.Sex = "0";
		}
		// The first time Sex is changed, the first-operation marker is also recorded. The new
		// value is written to the player attributes on every change, and the in-memory Sex is
		// updated either way.
		if (MyData.firsOperation.Contains ("Sex"))
		{
			Dictionary<string, object> dataValue = new Dictionary<string, object> ();
			dataValue.Add ("sex", MyData.player.Sex);
			SqliteMethodImplementation.GetInstance ().MyUpdatePlayerAttribute (dataValue);
		}
		else
		{
			Dictionary<string, object> dataValue = new Dictionary<string, object> ();
			dataValue.Add ("sex", MyData.player.Sex);
			SqliteMethodImplementation.GetInstance ().MyUpdatePlayerAttribute (dataValue);
			SqliteMethodImplementation.GetInstance ().AddFirstOperation ("Sex");
		}
	}

	/// <summary>
	/// 显示改名确认面板
	/// </summary>
	/// <param name="name">Name.</param>
	public void ShowChangNamePanel(string name)
	{
		// The entered name reaches the confirm panel through static fields, with ChangeNameOK as
		// its callback, before the component is added.
		RenamePanelController.myAction = ChangeNameOK;
		RenamePanelController.str = name;
		GameObject go = MyPoolManager.instance.GetGameObj ("PI_RenameConfirmPanel", GameObject.FindWithTag ("prompt").transform);
		go.AddComponent<RenamePanelController> ();
	}

	/// <summary>
	/// 当改了签名 进行此函数
	/// </summary>
	/// <param name="name">签名</param>
	public void SignatureSuccess (string name)
	{
		// Updates memory and the label, then persists the text under the "signature" attribute
		// key.
		MyData.player.Signature = name;
		personalInformation2018UI.PI_PlayerSignatureText.text = name;
		Dictionary<string, object> dataValue = new Dictionary<string, object> ();
		dataValue.Add ("signature", MyData.player.Signature);
		SqliteMethodImplementation.GetInstance ().MyUpdatePlayerAttribute (dataValue);
	}

	/// <summary>
	/// 更新ui失败
	/// </summary>
	public void Failure ()
	{
		
	}

	/// <summary>
	/// 更新ui成功
	/// </summary>
	/// <param name="ui">Ui.</param>
	public void FiniSh (BaseUI ui)
	{
	
	}
}
