/*
 * Shows a detail window for one biology entry from the manual. OpenInfor stores the entry, its
 * list item, its rarity and its six attribute values, then fills in the names, numbers, production
 * bonuses, a pooled figure and rarity-based art. InitGetComponent must run first, because it
 * builds the UI reference holder and wires every button. Each button gets an onClick handler plus
 * down, up and exit listeners: the down listener arms isCanExecuteClickEvent, and each click
 * handler acts only while that flag is set. Update cancels a press when a second finger touches,
 * and opening and closing toggle the manual manager's IsShowOtherWindow flag.
 */
using UnityEngine;
using UnityEngine.UI;

public class BioManualBioInfor2018 : MonoBehaviour
{
	private static BioManualBioInfor2018 Instance;
	private int lastChooseItemIndex = -1;
	private int currentChooseItemIndex = -1;
	/// <summary>
	/// List item passed in by OpenInfor; Destroy hands it back to the manager for removal.
	/// </summary>
	private Transform currentChooseItem;
	private BioManualBioInfor2018UI bioManualBioInfor2018UI;
	private MyManual manualBiology;
	/// <summary>
	/// Pooled figures for the two body types; each is fetched once, when first needed, and reused
	/// on later opens.
	/// </summary>
	private Transform humanoidTrans;
	private Transform fourFootTrans;
	private int rare;
	private int[] sixAttribute;
	/// <summary>
	/// Object that received the last accepted pointer-down; up, exit and multi-touch cancel all
	/// animate this object rather than the one the event came from.
	/// </summary>
	private GameObject currentDownGo;
	/// <summary>
	/// Makes the release animation play at most once per press, whichever of up, exit or a second
	/// touch comes first.
	/// </summary>
	private bool isCanPlayUpAnim = true;
	/// <summary>
	/// Set on pointer-down and cleared by exit, by multi-touch or by a handled click; click
	/// handlers do nothing while it is false.
	/// </summary>
	private bool isCanExecuteClickEvent = false;

	#region 存储资源

	/// <summary>
	/// Sprite keys that RareSpriteInit fetches from the pool manager, one background and one
	/// destroy-area image for each rarity from 0 to 3.
	/// </summary>
	private string str_BioBg_Rare0 = "BioManualInfor_Rare_0";
	private string str_BioBg_Rare1 = "BioManualInfor_Rare_1";
	private string str_BioBg_Rare2 = "BioManualInfor_Rare_2";
	private string str_BioBg_Rare3 = "BioManualInfor_Rare_3";
	
	private string str_DesBg_Rare0 = "BioInforDesBg_Rare_0";
	private string str_DesBg_Rare1 = "BioInforDesBg_Rare_1";
	private string str_DesBg_Rare2 = "BioInforDesBg_Rare_2";
	private string str_DesBg_Rare3 = "BioInforDesBg_Rare_3";

	private string str_Minus = "-";
	private string str_Plus = "+";
	private string str_PerCent = "%";

	#endregion


	/// <summary>
	/// Must be called before OpenInfor, since every other method reads the UI holder created here;
	/// calling it twice would add each onClick listener again.
	/// </summary>
	public void InitGetComponent ()
	{
		bioManualBioInfor2018UI = new BioManualBioInfor2018UI (transform);
		AddButtonEvent ();
	}

	/// <summary>
	/// Pairs every onClick handler with the press listeners, because the handlers depend on the
	/// flag that ButtonDownEvent sets.
	/// </summary>
	private void AddButtonEvent ()
	{
		bioManualBioInfor2018UI.CloseBtn_Big.onClick.AddListener (Close);
		AddDownUpAndExitEvent (bioManualBioInfor2018UI.CloseBtn_Big);

		bioManualBioInfor2018UI.CloseBtn_Small.onClick.AddListener (Close);
		AddDownUpAndExitEvent (bioManualBioInfor2018UI.CloseBtn_Small);

		bioManualBioInfor2018UI.DestroyButton.onClick.AddListener (Destroy);
		AddDownUpAndExitEvent (bioManualBioInfor2018UI.DestroyButton);

		bioManualBioInfor2018UI.ProductValueButton.onClick.AddListener (WorkValue);
		AddDownUpAndExitEvent (bioManualBioInfor2018UI.ProductValueButton);

		bioManualBioInfor2018UI.GameValueButton.onClick.AddListener (GameValue);
		AddDownUpAndExitEvent (bioManualBioInfor2018UI.GameValueButton);

		bioManualBioInfor2018UI.ShareButton.onClick.AddListener (Share);
		AddDownUpAndExitEvent (bioManualBioInfor2018UI.ShareButton);
	}

	/// <summary>
	/// The attribute array must hold at least six values, since ShowInit reads indices 0 to 5.
	/// </summary>
	public void OpenInfor (MyManual _manualBiology, Transform _currentChooseItem, int _rare, int[] _sixAttribute)
	{
		BiologyManualMgr2018.Instance.IsShowOtherWindow = true;
		gameObject.SetActive (true);
		bioManualBioInfor2018UI.UIOpenAnim.Play ("UIOpenAnimation");
		manualBiology = _manualBiology;
		currentChooseItem = _currentChooseItem;
		rare = _rare;
		sixAttribute = _sixAttribute;
		ShowInit ();
	}

	private void ShowInit ()
	{
		for (int i = 0; i < 6; i++) {
			bioManualBioInfor2018UI.AttributeName [i].text = MyDictionary.dicLanguageTable [MyData.biologyAttNameLanguageID [i]] [MyData.LanguageID];
			bioManualBioInfor2018UI.AttributeNumber [i].text = sixAttribute [i].ToString ();
		}
		
		// The first two production values are fractions shown as percentages, e.g. 0.5 becomes
		// "+50%" for production time and "-50%" for collect interval.
		float[] production = MyTools.GetProductionAttributeNew (sixAttribute, false, 0);
		bioManualBioInfor2018UI.ProductTimeNumber.text = str_Plus + (production [0] * 100) + str_PerCent;
		bioManualBioInfor2018UI.CollectIntervalNumber.text = str_Minus + (production [1] * 100) + str_PerCent;
		
		// BoneID 0 uses the humanoid point and 1 the four-footed point; any other value leaves
		// both points and figures as the last open left them.
		if (manualBiology.BoneID == 0) {
			if (humanoidTrans == null) {
				humanoidTrans = MyPoolManager.instance.GetGameObj (MyData.imageBio [manualBiology.BoneID], bioManualBioInfor2018UI.Humanoid_Point).transform;
			}
			// Parts are reapplied from PartsID on every open, because the cached figure may still
			// show a previous entry; each body type passes its own constant here.
			MyTools.ChangCloth_Image (humanoidTrans, manualBiology.PartsID, 0.77f);
			bioManualBioInfor2018UI.Humanoid_Point.gameObject.SetActive (true);
			bioManualBioInfor2018UI.FourFoot_Point.gameObject.SetActive (false);
		} else if (manualBiology.BoneID == 1) {
			if (fourFootTrans == null) {
				fourFootTrans = MyPoolManager.instance.GetGameObj (MyData.imageBio [manualBiology.BoneID], bioManualBioInfor2018UI.FourFoot_Point).transform;
			}
			MyTools.ChangCloth_Image (fourFootTrans, manualBiology.PartsID, 0.85f);
			bioManualBioInfor2018UI.Humanoid_Point.gameObject.SetActive (false);
			bioManualBioInfor2018UI.FourFoot_Point.gameObject.SetActive (true);
		}

		bioManualBioInfor2018UI.BiologyName.text = manualBiology.ManualName;

		RareSpriteInit ();
	}

	/// <summary>
	/// A rarity outside 0 to 3 matches no case, so the sprites and colors from the previous open
	/// stay in place.
	/// </summary>
	private void RareSpriteInit ()
	{
		switch (rare) {
		case 0:
			bioManualBioInfor2018UI.BiologyBackground.sprite = MyPoolManager.instance.GetSprite (str_BioBg_Rare0);
			bioManualBioInfor2018UI.DestroyBg.sprite = MyPoolManager.instance.GetSprite (str_DesBg_Rare0);
			bioManualBioInfor2018UI.BiologyName.color = new Color32 (127, 127, 127, 255); // 灰
			bioManualBioInfor2018UI.DestroyImage.color = new Color32 (115, 115, 115, 255);
			break;
		
		case 1:
			bioManualBioInfor2018UI.BiologyBackground.sprite = MyPoolManager.instance.GetSprite (str_BioBg_Rare1);
			bioManualBioInfor2018UI.DestroyBg.sprite = MyPoolManager.instance.GetSprite (str_DesBg_Rare1);
			bioManualBioInfor2018UI.BiologyName.color = new Color32 (108, 142, 68, 255); // 绿
			bioManualBioInfor2018UI.DestroyImage.color = new Color32 (111, 145, 69, 255);
			break;
		
		case 2:
			bioManualBioInfor2018UI.BiologyBackground.sprite = MyPoolManager.instance.GetSprite (str_BioBg_Rare2);
			bioManualBioInfor2018UI.DestroyBg.sprite = MyPoolManager.instance.GetSprite (str_DesBg_Rare2);
			bioManualBioInfor2018UI.BiologyName.color = new Color32 (72, 144, 140, 255); // 蓝
			bioManualBioInfor2018UI.DestroyImage.color = new Color32 (70, 144, 139, 255);
			break;

		case 3:
			bioManualBioInfor2018UI.BiologyBackground.sprite = MyPoolManager.instance.GetSprite (str_BioBg_Rare3);
			bioManualBioInfor2018UI.DestroyBg.sprite = MyPoolManager.instance.GetSprite (str_DesBg_Rare3);
			bioManualBioInfor2018UI.BiologyName.color = new Color32 (137, 109, 53, 255); // 黄
			bioManualBioInfor2018UI.DestroyImage.color = new Color32 (141, 112, 54, 255);
			break;
		}
	}

	/// <summary>
	/// With two or more touches, releases any pressed button and disarms the click, so multi-finger
	/// input never triggers an action.
	/// </summary>
	private void Update ()
	{
		if (Input.touchCount > 1) {
			if (isCanPlayUpAnim) {
				ButtonUpAnim (currentDownGo);
				isCanPlayUpAnim = false;
			}
			isCanExecuteClickEvent = false;
		}
	}

	private void Close ()
	{
		if (isCanExecuteClickEvent) {
			BiologyManualMgr2018.Instance.IsShowOtherWindow = false;
			gameObject.SetActive (false);
			isCanExecuteClickEvent = false;
		}
	}

	/// <summary>
	/// Close must run while the flag is still set, or its own check would fail and the window would
	/// stay open after the removal.
	/// </summary>
	private void Destroy ()
	{
		if (isCanExecuteClickEvent) {
			BiologyManualMgr2018.Instance.DestroyBioItem (currentChooseItem);
			Close ();
			isCanExecuteClickEvent = false;
		}
	}

	private void WorkValue ()
	{
		if (isCanExecuteClickEvent) {
			isCanExecuteClickEvent = false;
		}
	}

	private void GameValue ()
	{
		if (isCanExecuteClickEvent) {
			isCanExecuteClickEvent = false;
		}
	}

	private void Share ()
	{
		if (isCanExecuteClickEvent) {
			MainInterfaceNew.Instance.OpenSharePanel ();
			isCanExecuteClickEvent = false;
		}
	}

	/// <summary>
	/// Ignores presses while more than one finger is down. Otherwise it records the pressed object,
	/// plays a sound unless the object is named GrayBackground, animates it, and arms both the
	/// click and the release animation.
	/// </summary>
	private void ButtonDownEvent (GameObject go)
	{
		if (Input.touchCount <= 1) {
			currentDownGo = go;
			if (!go.name.Equals ("GrayBackground")) {
				MusicController.instance.PlayPointMusic (20001);
			}
			this.ButtonDownAnim (go);
			isCanExecuteClickEvent = true;
			isCanPlayUpAnim = true;
		}
	}

	private void ButtonUpEvent (GameObject go)
	{
		if (isCanPlayUpAnim) {
			ButtonUpAnim (currentDownGo);
			isCanPlayUpAnim = false;
		}
	}

	/// <summary>
	/// Leaving the button while it is pressed plays the release animation and disarms the click, so
	/// dragging off cancels the action; after an up has already run, this does nothing.
	/// </summary>
	private void ButtonExitEvent (GameObject go)
	{
		if (isCanPlayUpAnim) {
			ButtonUpAnim (currentDownGo);
			isCanPlayUpAnim = false;
			isCanExecuteClickEvent = false;
		}
	}
 
	private void AddDownUpAndExitEvent (Button button)
	{
		EventTriggerListener.Get (button.gameObject).onDown = ButtonDownEvent;
		EventTriggerListener.Get (button.gameObject).onUp = ButtonUpEvent;
		EventTriggerListener.Get (button.gameObject).onExit = ButtonExitEvent;
	}

	/// <summary>
	/// The three named objects get no press animation. ShareButton swaps which of its first two
	/// children is visible, and ButtonUpAnim swaps them back.
	/// </summary>
	private void ButtonDownAnim (GameObject go)
	{
		if (go.name.Equals ("GrayBackground") || go.name.Equals ("ProductValueButton") || go.name.Equals ("GameValueButton")) {
			return;
		}

		if (go.name.Equals ("ShareButton")) {
			go.transform.GetChild (0).gameObject.SetActive (false);
			go.transform.GetChild (1).gameObject.SetActive (true);
		}

		Animation anim = go.transform.GetComponent<Animation> ();
		if (anim != null) {
			anim.Play ("ButtonOnclickDown");
		}
	}

	private void ButtonUpAnim (GameObject go)
	{
		// currentDownGo stays null until the first accepted press, and Update can call this before
		// then.
		if (go == null) {
			return;
		}

		if (go.name.Equals ("GrayBackground") || go.name.Equals ("ProductValueButton") || go.name.Equals ("GameValueButton")) {
			return;
		}

		if (go.name.Equals ("ShareButton")) {
			go.transform.GetChild (0).gameObject.SetActive (true);
			go.transform.GetChild (1).gameObject.SetActive (false);
		}

		Animation anim = go.transform.GetComponent<Animation> ();
		if (anim != null) {
			anim.Play ("ButtonOnclickUp");
		}
	}
}
