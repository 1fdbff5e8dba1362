/*
 * Shows one pooled entry for every key of MyDictionary.dicMaterial and plays the open animation. A
 * tap on an entry opens the sell-info panel for that material, and a tap on either close button
 * destroys the panel. A click only counts after a single-finger press that stayed on the button:
 * the down handler sets isCanExecuteClickEvent, the click handlers clear it when they run, and
 * leaving the button clears it as well.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

public class FriendShopChooseGoodsPanel : MonoBehaviour
{
	/// <summary>
	/// Awake sets this, so it points to the panel that woke most recently.
	/// </summary>
	public static FriendShopChooseGoodsPanel instance;
	public FriendShopChooseGoodsPanelUI fsChooseGoodsPanelUI;

	private bool isOpen = false;
	private int lastChooseItemIndex = -1;
	private int currentChooseItemIndex = -1;
	private GameObject currentDownGo;
	private bool isCanPlayUpAnim = true;
	private bool isCanExecuteClickEvent = false;

	/// <summary>
	/// The UI lookup is built first because AddButtonEvent and AddItem read its buttons and its
	/// Content transform.
	/// </summary>
	void Awake ()
	{
		instance = this;
		fsChooseGoodsPanelUI = new FriendShopChooseGoodsPanelUI (this.transform);

		AddButtonEvent ();
		AddItem();
		fsChooseGoodsPanelUI.ChooseGoodsAnim.Play ("UIOpenAnimation");
	}

	void AddButtonEvent()
	{
		fsChooseGoodsPanelUI.CloseButton_Big.onClick.AddListener (Close);
		AddDownUpAndExitEvent (fsChooseGoodsPanelUI.CloseButton_Big);

		fsChooseGoodsPanelUI.CloseButton_Small.onClick.AddListener (Close);
		AddDownUpAndExitEvent (fsChooseGoodsPanelUI.CloseButton_Small);
	}

	void AddItem ()
	{
		// Each key is passed to the entry's Init. Its click listener captures that entry's own
		// button, so ChooseItem can find the entry again through the button.
		foreach (int item in MyDictionary.dicMaterial.Keys) 
		{
			GameObject FS_ChooseGoodsItemGo = MyPoolManager.instance.GetGameObj ("FS_ChooseGoodsItem", fsChooseGoodsPanelUI.Content);
			FS_ChooseGoodsItemCont fs_ChooseGoodsItem_Cont = FS_ChooseGoodsItemGo.AddComponent<FS_ChooseGoodsItemCont> ();

			fs_ChooseGoodsItem_Cont.Init (item);
			// fs_ChooseGoodsItem_Cont is declared inside the loop body, so each lambda captures
			// its own entry, not the last one.
			fs_ChooseGoodsItem_Cont.fs_ChooseGoodsItemUI.GoodsItemButtton.onClick.AddListener (()=>ChooseItem(fs_ChooseGoodsItem_Cont.fs_ChooseGoodsItemUI.GoodsItemButtton));
			this.AddDownUpAndExitEvent (fs_ChooseGoodsItem_Cont.fs_ChooseGoodsItemUI.GoodsItemButtton);
		}
	}

	void Update ()
	{
		if (!isOpen) {
			return;
		}

		if (Input.touchCount > 1) {
			if (isCanPlayUpAnim) {
				ButtonUpAnim (currentDownGo);
				isCanPlayUpAnim = false;
			}
			isCanExecuteClickEvent = false;
		}
	}

	/// <summary>
	/// Both the gray background and the small close button come here, but the panel closes only if
	/// the press that came before armed the flag.
	/// </summary>
	void Close()
	{
		if (isCanExecuteClickEvent) {
			DestroyThis ();
			isCanExecuteClickEvent = false;
		}
	}

	public void DestroyThis()
	{
		Destroy (this.gameObject);
	}

	void ChooseItem(Button btn)
	{
		if (isCanExecuteClickEvent) {
			// The Button is on the GoodsItem child, so the controller is read from its parent,
			// which is the pooled entry root.
			FS_ChooseGoodsItemCont chooseItemCont = btn.transform.parent.GetComponent<FS_ChooseGoodsItemCont> ();
			fsChooseGoodsPanelUI.ScrollView.IsOnlyNotDrag (true);

			GameObject sellInforPanelGo = MyPoolManager.instance.GetGameObj ("ChooseSellResourceInfo2018_1", GameObject.FindWithTag ("prompt").transform);
			// The static materialID is set before AddComponent, so the value is already there when
			// the new component's Awake runs inside that call.
			FriendShopSellInforPanel.materialID = chooseItemCont.myMaterial.MaterialtID;
			sellInforPanelGo.AddComponent<FriendShopSellInforPanel> ();

			// Clearing the flag uses up the press, so one tap opens one panel.
			isCanExecuteClickEvent = false;
		}
	}

	/// <summary>
	/// Does nothing while more than one touch is down. Otherwise it records the pressed object for
	/// the later up animation and sets both the click flag and the up-animation flag.
	/// </summary>
	void ButtonDownEvent (GameObject go)
	{
		if (Input.touchCount > 1) {
			return;
		}

		currentDownGo = go;
		// The gray background close area gets no tap sound and no press animation.
		if (!go.name.Equals ("GrayBackground")) {
			MusicController.instance.PlayPointMusic (20001);
		}
		ButtonDownAnim (go);
		isCanExecuteClickEvent = true;
		isCanPlayUpAnim = true;
	}

	void ButtonUpEvent (GameObject go)
	{
		// isCanExecuteClickEvent stays set here, so the Button's onClick, which comes after the
		// release, can still act.
		if (isCanPlayUpAnim) {
			ButtonUpAnim (currentDownGo);
			isCanPlayUpAnim = false;
		}
	}

	/// <summary>
	/// Moving off a pressed button plays the up animation and clears the click flag. A release that
	/// still reaches onClick then does nothing. Once the up animation has played, exit changes
	/// nothing.
	/// </summary>
	void ButtonExitEvent (GameObject go)
	{
		if (isCanPlayUpAnim) {
			ButtonUpAnim (currentDownGo);
			isCanPlayUpAnim = false;
			isCanExecuteClickEvent = false;
		}
	}

	/// <summary>
	/// The three delegates are assigned, not added, so each button keeps only this panel's
	/// handlers.
	/// </summary>
	void AddDownUpAndExitEvent (Button button)
	{
		EventTriggerListener.Get (button.gameObject).onDown = ButtonDownEvent;
		EventTriggerListener.Get (button.gameObject).onUp = ButtonUpEvent;
		EventTriggerListener.Get (button.gameObject).onExit = ButtonExitEvent;
	}

	void ButtonDownAnim (GameObject go)
	{
		if (go.name.Equals("GrayBackground")) {
			return;
		}
		Animation anim = go.transform.GetComponent<Animation> ();
		if (anim != null) {
			anim.Play ("ButtonOnclickDown");
		}
	}

	void ButtonUpAnim (GameObject go)
	{
		// currentDownGo stays null until the first press, but Update and exit can reach this
		// before then.
		if (go == null) {
			return;
		}
		if (go.name. Equals("GrayBackground")) {
			return;
		}
		Animation anim = go.transform.GetComponent<Animation> ();
		if (anim != null) {
			anim.Play ("ButtonOnclickUp");
		}
	}

	public void SetStockHint ()
	{
		fsChooseGoodsPanelUI.FS_ChooseGoodsNotStock.SetActive (false);
	}
}
