/*
 * Runs the stall window. On init it builds the UI lookup, wires the close buttons, shows the
 * player's gold, and gives each slot already under the goods content a controller and a state
 * based on its position. The title names the player's own stall at home and the friend's stall
 * when visiting. Camera movement is off while the window is open, and Close turns it back on. Slot
 * and diamond taps use the same press gate as the choose-goods panel: a single-finger press sets a
 * flag, the click handler clears it when it acts, and leaving the button or a second touch also
 * clears it.
 */
using UnityEngine;
using UnityEngine.UI;

public class FriendShopPrefab2018Mgr : BaseUI, UIMgr.ILoadUIListener
{
	public static FriendShopPrefab2018Mgr instance;
	public FriendShopPrefab2018UI friendShopPrefab2018UI;

	private GameObject currentDownGo;
	private bool isCanPlayUpAnim = true;
	private int lastChooseItemIndex = -1;
	private int currentChooseItemIndex = -1;
	private bool isCanExecuteClickEvent = false;

	protected override void OnInit ()
	{
		base.OnInit ();

		friendShopPrefab2018UI = new FriendShopPrefab2018UI (this.transform);
		AddButtonEvent ();
		friendShopPrefab2018UI.GoldNumber.text = MyData.player.Gold.ToString ();

		AddItemCont ();
	}

	void Awake ()
	{
		instance = this;
		MyCameraCollerNew.Instance.IsCameraMove = false;

		// The shader text and the main title get the same string, so the two stay matched.
		if (MyData.inMyHome == true) {
			friendShopPrefab2018UI.FriendShopTitleShader.text = "我的货摊";
			friendShopPrefab2018UI.FriendShopTitle.text = "我的货摊";
		} else {
			friendShopPrefab2018UI.FriendShopTitleShader.text = MyData.friendID + "的货摊";
			friendShopPrefab2018UI.FriendShopTitle.text = MyData.friendID + "的货摊";
		}
	}

	void AddButtonEvent ()
	{
		friendShopPrefab2018UI.CloseButton_Big.onClick.AddListener (Close);
		AddDownUpAndExitEvent (friendShopPrefab2018UI.CloseButton_Big);

		friendShopPrefab2018UI.CloseButton_Small.onClick.AddListener (Close);
		AddDownUpAndExitEvent (friendShopPrefab2018UI.CloseButton_Small);
	}

	void AddItemCont ()
	{
		// The state depends on position. With 8 slots, for example, indexes 0 to 3 get state 2 and
		// index 4 gets state 1. Indexes 5 to 7 get state 0 at home and state 1 when visiting.
		for (int i = 0; i < friendShopPrefab2018UI.FriendShopGoodsItemContent.childCount; i++) 
		{
			FriendShopGoodsItemCont fs_GoodsItem_Cont = friendShopPrefab2018UI.FriendShopGoodsItemContent.GetChild (i).gameObject.AddComponent<FriendShopGoodsItemCont> ();

			// Init has to run before the listeners below, because they read friendShopGoodsItemUI.
			fs_GoodsItem_Cont.Init ();
			// Each slot wires two buttons: the diamond button calls OpenItemButton and the slot
			// itself calls ItemButton.
			fs_GoodsItem_Cont.friendShopGoodsItemUI.DiamondExpendButton.onClick.AddListener (()=>OpenItemButton(fs_GoodsItem_Cont.friendShopGoodsItemUI.DiamondExpendButton));
			this.AddDownUpAndExitEvent (fs_GoodsItem_Cont.friendShopGoodsItemUI.DiamondExpendButton);
			fs_GoodsItem_Cont.friendShopGoodsItemUI.FriendShopGoodsItemButton.onClick.AddListener (()=>ItemButton(fs_GoodsItem_Cont.friendShopGoodsItemUI.FriendShopGoodsItemButton));
			this.AddDownUpAndExitEvent (fs_GoodsItem_Cont.friendShopGoodsItemUI.FriendShopGoodsItemButton);

			if (i < 4) {
				fs_GoodsItem_Cont.ShowInit (2);
			} else if (i == 4) {
				fs_GoodsItem_Cont.ShowInit (1);
			} else {
				if (MyData.inMyHome) {
					fs_GoodsItem_Cont.ShowInit (0);
				} else {
					fs_GoodsItem_Cont.ShowInit (1);
				}
			}
		}
	}

	void Update ()
	{
		// Runs every frame. A second touch plays the up animation on the pressed button and
		// cancels the pending click.
		if (Input.touchCount > 1) {
			if (isCanPlayUpAnim) {
				ButtonUpAnim (currentDownGo);
				isCanPlayUpAnim = false;
			}

			isCanExecuteClickEvent = false;
		}
	}

	void Close()
	{
		// Turns camera movement back on, which undoes what Awake set, before the window is
		// destroyed.
		MyCameraCollerNew.Instance.IsCameraMove = true;

		isCanExecuteClickEvent = false;
		UIMgr.Instance.DestroyUI(transform.name);
	}

	void ItemButton(Button btn)
	{
		if (isCanExecuteClickEvent) {
			// This Button is on the slot root itself, so the controller is read from the button's
			// own transform. OpenItemButton reads the parent instead, because the diamond button
			// is a child.
			FriendShopGoodsItemCont fs_GoodsItem_Cont = btn.transform.GetComponent<FriendShopGoodsItemCont> ();

			// State 0 returns before the flag is cleared. State 1 opens the choose-goods panel,
			// and only at home. State 2 opens the sell-info panel at home, or plays the get-object
			// animation when visiting.
			if (fs_GoodsItem_Cont.itemstate == 0) {
				return;
			} else if (fs_GoodsItem_Cont.itemstate == 1) {
				if (MyData.inMyHome) {
					GameObject chooseGoodsPanelGo = MyPoolManager.instance.GetGameObj ("FriendShopChooseGoodsPanel", GameObject.FindWithTag ("prompt").transform);
					chooseGoodsPanelGo.AddComponent<FriendShopChooseGoodsPanel> ();
				}
			} else {
				if (MyData.inMyHome) {
					GameObject sellInforPanelGo = MyPoolManager.instance.GetGameObj ("FriendShopSellInforPanel", GameObject.FindWithTag ("prompt").transform);
					// The static ID is set before AddComponent, so it is ready when the new
					// component's Awake runs.
					FriendShopSellInforPanel.materialID = fs_GoodsItem_Cont.materialID;
					sellInforPanelGo.AddComponent<FriendShopSellInforPanel> ();
				} else {
					// The amount comes from parsing the slot's number text, which state 2 sets to
					// 100. Text that is not a number would throw FormatException.
					GetObject_AnimManager.Instance.GetObject_Anim_1 (fs_GoodsItem_Cont.friendShopGoodsItemUI.MaterialImage.sprite.name,
						System.Convert.ToInt32 (fs_GoodsItem_Cont.friendShopGoodsItemUI.MaterialNumberText.text), 
						fs_GoodsItem_Cont.friendShopGoodsItemUI.MaterialImageGo.transform);
				}
			}
			isCanExecuteClickEvent = false;
		}
	}

	void OpenItemButton(Button btn)
	{
		if (isCanExecuteClickEvent) {
			if (MyData.inMyHome) {
				FriendShopGoodsItemCont fs_GoodsItem_Cont = btn.transform.parent.GetComponent<FriendShopGoodsItemCont> ();
				// Only a locked slot at home becomes an empty slot. Any other tap just uses up the
				// press.
				if (fs_GoodsItem_Cont.itemstate == 0) {
					fs_GoodsItem_Cont.ShowInit (1);
				}
			}
			isCanExecuteClickEvent = false;
		}
	}

	void ButtonDownEvent (GameObject go)
	{
		if (Input.touchCount > 1) {
			return;
		}

		currentDownGo = go;
		if (!go.name.Equals ("GrayBackground")) {
			MusicController.instance.PlayPointMusic (20001);
		}
		ButtonDownAnim (go);
		isCanExecuteClickEvent = true;
		isCanPlayUpAnim = true;
	}

	void ButtonUpEvent (GameObject go)
	{
		if (isCanPlayUpAnim) {
			ButtonUpAnim (currentDownGo);
			isCanPlayUpAnim = false;
		}
	}

	void ButtonExitEvent (GameObject go)
	{
		if (isCanPlayUpAnim) {
			ButtonUpAnim (currentDownGo);
			isCanPlayUpAnim = false;
			isCanExecuteClickEvent = false;
		}
	}

	void AddDownUpAndExitEvent (Button button)
	{
		EventTriggerListener.Get (button.gameObject).onDown = ButtonDownEvent;
		EventTriggerListener.Get (button.gameObject).onUp = ButtonUpEvent;
		EventTriggerListener.Get (button.gameObject).onExit = ButtonExitEvent;
	}

	void ButtonDownAnim (GameObject go)
	{
		// Close areas, slot roots and the gold button get no press animation, and neither does any
		// other name. The diamond button hides its first child, shows its second and plays
		// ButtonOnclickDown, so it needs at least two children and an Animation.
		if (go.name.Equals("GrayBackground") || go.name.Equals ("CloseButton") || go.name.Equals ("FriendShopGoodsItem") || go.name.Equals ("GoldButton")) {
			return;
		}
		if (go.name.Equals ("DiamondExpendButton")) {
			go.transform.GetChild (0).gameObject.SetActive(false);
			go.transform.GetChild (1).gameObject.SetActive(true);
			go.transform.GetComponent<Animation> ().Play ("ButtonOnclickDown");
		}

	}

	void ButtonUpAnim (GameObject go)
	{
		if (go == null) {
			return;
		}
		if (go.name. Equals("GrayBackground") || go.name.Equals ("CloseButton") || go.name.Equals ("FriendShopGoodsItem") || go.name.Equals ("GoldButton")) {
			return;
		}

		// Undoes the down animation's child swap: the first child is shown again and the second is
		// hidden.
		if (go.name.Equals ("DiamondExpendButton")) {
			go.transform.GetChild (0).gameObject.SetActive(true);
			go.transform.GetChild (1).gameObject.SetActive(false);
			go.transform.GetComponent<Animation> ().Play ("ButtonOnclickUp");
		}
	}

	/// <summary>
	/// Failure and FiniSh fill UIMgr.ILoadUIListener, and both do nothing here.
	/// </summary>
	public void Failure ()
	{
	}

	public void FiniSh (BaseUI ui)
	{
	}
}
