/*
 * Drives one material-shelf card in a shop list. Awake caches child UI components by hierarchy
 * path, Start fills price, currency icon, title and counts from the shelf data, and each later
 * re-enable refreshes the counts and buy availability. Pointer down, up and exit handlers work
 * with a per-frame touch check to decide whether a press still counts as a click. Multi-touch, or
 * a single finger dragging 50 units, cancels the click. A confirmed buy click closes the shop UI
 * and enters material-shelf edit mode, and a coroutine then attaches the placement controller.
 * Camera movement is off while the card is enabled.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class MyShopping2018MaterialShelf_2 : MonoBehaviour
{
	/// <summary>
	/// Supplies every displayed value: name and info language keys, cost and cost type, unlock
	/// level, required popularity, capacity and id.
	/// </summary>
	public MyShopMateriShelf_2 shelf;

	/// <summary>
	/// Warehouse stock plus placed shelves with this id, recomputed by FFlush and adjusted by
	/// BuySuccess and SellSuccess.
	/// </summary>
	public int currentHaveNumber;

	/// <summary>
	/// Ownership cap shown after the slash: 6 when MyData.extendID is 0, otherwise taken from
	/// dicShopExtend.
	/// </summary>
	public int limt;

	private Button btn_BuyAgainExpendButton;

	private Button btn_CommodityImage;

	private Button btn_IntroduceButton;

	private Text txt_Title;

	private Text txt_HaveNumber;

	private Text txt_Bottom;

	private Text txt_CapacityNumber;

	private Text txt_Sel_Price;

	private Text txt_UnSel_Price;

	private Text txt_TopHint;

	private Image img_CommodityImage;

	private Image img_Money_unSel;

	private Image img_Money_Sel;

	/// <summary>
	/// Last pressed button; release animations target it, so the object that was pressed is
	/// restored even if the up or exit event comes from elsewhere.
	/// </summary>
	private GameObject currentDownGo;

	/// <summary>
	/// Set on press and cleared by multi-touch, a drag or pointer exit; the buy handler acts only
	/// while it is still true.
	/// </summary>
	private bool isCanExecuteClickEvent;

	/// <summary>
	/// Stays true until Start, so the first OnEnable skips FFlush; Start reaches it through
	/// InitDate instead.
	/// </summary>
	private bool isFirst = true;

	private string path_btn_BuyAgainExpendButton = "ShopItem/BuyAgainExpendButton";

	private string path_btn_CommodityImage = "ShopItem/CommodityImage";

	private string path_btn_IntroduceButton = "ShopItem/IntroduceButton";

	private string path_txt_Title = "ShopItem/TitleName";

	private string path_txt_HaveNumber = "ShopItem/NumberOfPossession";

	private string path_txt_Bottom = "ShopItem/Bottom";

	private string path_txt_CapacityNumberm = "ShopItem/CapacityNumber";

	private string path_txt_Sel_Price = "ShopItem/BuyAgainExpendButton/selectedImage/Number";

	private string path_txt_UnSel_Price = "ShopItem/BuyAgainExpendButton/unselectedImage/Number";

	private string path_txt_TopHint = "ShopItem/TopHint";

	private string path_img_CommodityImage = "ShopItem/CommodityImage";

	private string path_unselectedImage_Number_Image = "ShopItem/BuyAgainExpendButton/unselectedImage/Number/Image";

	private string path_selectedImage_Number_Image = "ShopItem/BuyAgainExpendButton/selectedImage/Number/Image";

	/// <summary>
	/// Makes the release animation play at most once per press, whichever of up, exit, drag or
	/// multi-touch comes first.
	/// </summary>
	private bool isCanPlayUpAnim = true;

	/// <summary>
	/// Finger movement summed over frames of a single touch, reset when no finger is down or after
	/// a drag cancels the press.
	/// </summary>
	private float scrollView_X_MoveDiatance;

	private float scrollView_Y_MoveDiatance;

	private int downFingerNum;

	private float lastScrollViewDataX = -10f;

	private void Awake()
	{
		Init();
	}

	private void Start()
	{
		InitDate();
		isFirst = false;
	}

	private void OnEnable()
	{
		if (!isFirst)
		{
			FFlush();
		}
		// OnDisable turns camera movement back on.
		MyCameraCollerNew.Instance.IsCameraMove = false;
	}

	private void OnDisable()
	{
		MyCameraCollerNew.Instance.IsCameraMove = true;
	}

	private void Update()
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
		// Runs every frame, after any multi-touch press has already been cancelled above.
		MyFingerController();
	}

	public void Failure()
	{
	}

	public void FiniSh(BaseUI ui)
	{
	}

	/// <summary>
	/// Example: one finger moves 30 then 25 units on x, so the x sum reaches 55, which is at least
	/// 50; the press is released and the click cancelled. After that the single-touch branch
	/// returns early, and the sums stay cleared until the next press.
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
			if (!isCanPlayUpAnim)
			{
				return;
			}
			scrollView_X_MoveDiatance += Input.touches[0].deltaPosition.x;
			scrollView_Y_MoveDiatance += Input.touches[0].deltaPosition.y;
			if (Mathf.Abs(scrollView_X_MoveDiatance) >= 50f || Mathf.Abs(scrollView_Y_MoveDiatance) >= 50f)
			{
				isCanExecuteClickEvent = false;
				isCanPlayUpAnim = false;
				ButtonUpAnim(currentDownGo);
				scrollView_X_MoveDiatance = 0f;
				scrollView_Y_MoveDiatance = 0f;
			}
		}
		else
		{
			scrollView_X_MoveDiatance = 0f;
			scrollView_Y_MoveDiatance = 0f;
		}
	}

	private void ButtonDownEvent(GameObject go)
	{
		// A press that begins during multi-touch is ignored completely, so no animation or click
		// flag is set.
		if (Input.touchCount > 1)
		{
			return;
		}
		currentDownGo = go;
		// Objects named "GrayBackground" animate without the press sound.
		if (!go.name.Equals("GrayBackground"))
		{
			MusicController.instance.PlayPointMusic(20001);
		}
		ButtonDownAnim(go);
		isCanExecuteClickEvent = true;
		isCanPlayUpAnim = true;
	}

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
		// Assigns rather than adds the delegates, so calling this again replaces the handlers
		// instead of stacking them.
		EventTriggerListener.Get(button.gameObject).onDown = ButtonDownEvent;
		EventTriggerListener.Get(button.gameObject).onUp = ButtonUpEvent;
		EventTriggerListener.Get(button.gameObject).onExit = ButtonExitEvent;
	}

	private void ButtonDownAnim(GameObject go)
	{
		if (go.name.Equals("特殊情况") || go.name.Equals("特殊情况"))
		{
			return;
		}
		if (go.name.Equals("BuyAgainExpendButton") || go.name.Equals("特殊情况"))
		{
			// Swaps the visibility of the first two children; ButtonUpAnim swaps them back on
			// release.
			go.transform.GetComponent<Animation>().Play("ButtonOnclickDown");
			go.transform.GetChild(0).gameObject.SetActive(value: false);
			go.transform.GetChild(1).gameObject.SetActive(value: true);
		}
		else if (go.name.Equals("CommodityImage"))
		{
			// Pressing the image shows a hint popup with the localized shelf name and info,
			// anchored to the pressed transform.
			AllInformationPrompt2018.Instance.HintInformationShow(go.transform, MyDictionary.dicLanguageTable[shelf.shelfName][MyData.LanguageID], MyDictionary.dicLanguageTable[shelf.shelfInfo][MyData.LanguageID], 60, 100, -100, 1f);
			go.transform.GetComponent<Animation>().Play("ButtonOnclickDown");
		}
		else if (go.name.Equals("IntroduceButton"))
		{
			// The hint text here is the localized popularity label followed by the required
			// popularity value.
			AllInformationPrompt2018.Instance.HintInformationShow(go.transform, MyDictionary.dicLanguageTable[shelf.shelfName][MyData.LanguageID], MyDictionary.dicLanguageTable["PopularityLimt"][MyData.LanguageID] + shelf.shelfNeedPersonValue, 60, 100, -100, 1f);
			go.transform.GetComponent<Animation>().Play("ButtonOnclickDown");
		}
	}

	private void ButtonUpAnim(GameObject go)
	{
		// The hint is hidden before the null check, so it closes even when no button was pressed.
		AllInformationPrompt2018.Instance.HintInformationHide();
		if (go == null || go.name.Equals("特殊情况") || go.name.Equals("特殊情况"))
		{
			return;
		}
		if (go.name.Equals("BuyAgainExpendButton") || go.name.Equals("特殊情况"))
		{
			go.transform.GetComponent<Animation>().Play("ButtonOnclickUp");
			go.transform.GetChild(0).gameObject.SetActive(value: true);
			go.transform.GetChild(1).gameObject.SetActive(value: false);
		}
		else if (go.name.Equals("CommodityImage"))
		{
			go.transform.GetComponent<Animation>().Play("ButtonOnclickUp");
		}
		else if (go.name.Equals("IntroduceButton"))
		{
			go.transform.GetComponent<Animation>().Play("ButtonOnclickUp");
		}
	}

	private void functionDemo()
	{
		if (isCanExecuteClickEvent)
		{
			isCanExecuteClickEvent = false;
		}
	}

	/// <summary>
	/// Must run in Awake, because Start, OnEnable and the public update methods all use these
	/// cached references.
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
		// Each path must exist under this object; if Transform.Find returns null, GetComponent
		// throws here and the card is never set up.
		txt_Title = base.transform.Find(path_txt_Title).GetComponent<Text>();
		txt_HaveNumber = base.transform.Find(path_txt_HaveNumber).GetComponent<Text>();
		txt_Bottom = base.transform.Find(path_txt_Bottom).GetComponent<Text>();
		txt_CapacityNumber = base.transform.Find(path_txt_CapacityNumberm).GetComponent<Text>();
		txt_Sel_Price = base.transform.Find(path_txt_Sel_Price).GetComponent<Text>();
		txt_UnSel_Price = base.transform.Find(path_txt_UnSel_Price).GetComponent<Text>();
		txt_TopHint = base.transform.Find(path_txt_TopHint).GetComponent<Text>();
	}

	private void FindButton()
	{
		btn_BuyAgainExpendButton = base.transform.Find(path_btn_BuyAgainExpendButton).GetComponent<Button>();
		btn_CommodityImage = base.transform.Find(path_btn_CommodityImage).GetComponent<Button>();
		btn_IntroduceButton = base.transform.Find(path_btn_IntroduceButton).GetComponent<Button>();
		AddDownUpAndExitEvent(btn_BuyAgainExpendButton);
		AddDownUpAndExitEvent(btn_CommodityImage);
		AddDownUpAndExitEvent(btn_IntroduceButton);
		// Clicks go through Button.onClick, while down, up and exit go through the trigger
		// listener; the click flag links the two.
		btn_BuyAgainExpendButton.onClick.AddListener(OnClickBuyAgainExpendButton);
		btn_CommodityImage.onClick.AddListener(OnClickCommodityImage);
		btn_IntroduceButton.onClick.AddListener(OnClickCommodityImage);
	}

	private void FindGameObject()
	{
	}

	private void FindTransform()
	{
	}

	private void FindImage()
	{
		img_CommodityImage = base.transform.Find(path_img_CommodityImage).GetComponent<Image>();
		img_Money_unSel = base.transform.Find(path_unselectedImage_Number_Image).GetComponent<Image>();
		img_Money_Sel = base.transform.Find(path_selectedImage_Number_Image).GetComponent<Image>();
	}

	private void InitDate()
	{
		// The product sprite comes from the pool under the shelf's shopShowUI name and is resized
		// to its native size.
		img_CommodityImage.sprite = MyPoolManager.instance.GetSprite(shelf.shopShowUI);
		img_CommodityImage.SetNativeSize();
		FFlush();
		txt_Sel_Price.text = shelf.shelfCostNum.ToString();
		txt_UnSel_Price.text = shelf.shelfCostNum.ToString();
		// Cost types 1, 2 and 3 select the gold, diamond and heart icons; any other value leaves
		// both icons unchanged.
		switch (shelf.shelfCostType)
		{
		case 1:
			img_Money_Sel.sprite = MyPoolManager.instance.GetSprite("GoldSprite");
			img_Money_unSel.sprite = MyPoolManager.instance.GetSprite("GoldSprite");
			break;
		case 2:
			img_Money_Sel.sprite = MyPoolManager.instance.GetSprite("DiamondSprite");
			img_Money_unSel.sprite = MyPoolManager.instance.GetSprite("DiamondSprite");
			break;
		case 3:
			img_Money_Sel.sprite = MyPoolManager.instance.GetSprite("HeartSprite");
			img_Money_unSel.sprite = MyPoolManager.instance.GetSprite("HeartSprite");
			break;
		}
		txt_Title.text = MyDictionary.dicLanguageTable[shelf.shelfName][MyData.LanguageID];
	}

	private void OnClickBuyAgainExpendButton()
	{
		if (isCanExecuteClickEvent)
		{
			// The guidance manager is told about steps 93 and 130 only when it exists.
			if (BeginnerGuidanceManager2018.instance != null)
			{
				BeginnerGuidanceManager2018.instance.OnClickButton(93);
				BeginnerGuidanceManager2018.instance.OnClickButton(130);
			}
			MyShoppingActivity2018.instance.CloseUI();
			MyShoppingActivity2018.instance.ShowMainSceneUI(EditMapType.Shopping_Shop_MaterialShelf);
			// Static hand-off to the edit mode, which reads the shelf id and this card.
			MyEditActivity.materialShelf_ID = shelf.shelfID;
			MyEditActivity.shelf_2 = this;
			// Started by name, so the string must match the coroutine's method name.
			StartCoroutine("AddScript");
		}
	}

	private IEnumerator AddScript()
	{
		// Waits one frame at a time until the edit activity has been created by the mode switch.
		while (MyEditActivity.instance == null)
		{
			yield return null;
		}
		GameObject obj = GameObject.FindWithTag("sellMaterialShelf");
		// The static id is set before AddComponent, so the new controller can read it when it
		// initializes.
		MyMaterialShelfController.materialID = shelf.shelfID;
		obj.AddComponent<MyMaterialShelfController>();
	}

	private void OnClickCommodityImage()
	{
	}

	private void OnClickIntroduceButton()
	{
	}

	public void BuySuccess()
	{
		// Adds one purchase; unlike FFlush and SellSuccess, this text shows no limit.
		currentHaveNumber++;
		txt_HaveNumber.text = MyDictionary.dicLanguageTable["Shop_AlreadyHave"][MyData.LanguageID] + " " + currentHaveNumber;
	}

	public void SellSuccess(int number)
	{
		currentHaveNumber -= number;
		// Looks the text up again if the cached reference is not set yet.
		if (txt_HaveNumber == null)
		{
			txt_HaveNumber = base.transform.Find(path_txt_HaveNumber).GetComponent<Text>();
		}
		txt_HaveNumber.text = MyDictionary.dicLanguageTable["Shop_AlreadyHave"][MyData.LanguageID] + "  " + currentHaveNumber + "/" + limt;
	}

	private void FFlush()
	{
		// Example: 2 in the warehouse and 3 entries whose ShelfName equals the shelf id give
		// currentHaveNumber 5; with limt 6 the buy button stays visible if level and popularity
		// pass.
		int num = 0;
		if (MyDecorateWarehouseActivity.wareHouseDic_PlantShelf.ContainsKey(shelf.shelfID))
		{
			num = MyDecorateWarehouseActivity.wareHouseDic_PlantShelf[shelf.shelfID];
		}
		else
		{
			num = 0;
		}
		int num2 = 0;
		foreach (int key in MyData.mySellMaterialDB.Keys)
		{
			if (MyData.mySellMaterialDB[key].ShelfName.Equals(shelf.shelfID))
			{
				num2++;
			}
		}
		currentHaveNumber = num + num2;
		txt_CapacityNumber.text = MyDictionary.dicLanguageTable["ShelfCapacity"][MyData.LanguageID] + "  " + shelf.shelfLimt;
		if (MyData.extendID == 0)
		{
			limt = 6;
		}
		else
		{
			limt = MyDictionary.dicShopExtend[MyData.extendID].extend_MaterialShelfNum;
		}
		txt_HaveNumber.text = MyDictionary.dicLanguageTable["Shop_AlreadyHave"][MyData.LanguageID] + "  " + currentHaveNumber + "/" + limt;
		txt_TopHint.text = string.Format(MyDictionary.dicLanguageTable["Shop_Need_NumberOfPossession"][MyData.LanguageID], shelf.shelfNeedPersonValue);
		// Checks run in order (level, then popularity, then capacity), and the first that fails
		// decides the bottom text; the first two branches leave the bottom text's active state
		// unchanged.
		if (MyData.player.Grade < shelf.shelfUnLockLevel)
		{
			btn_BuyAgainExpendButton.gameObject.SetActive(value: false);
			txt_Bottom.text = string.Format(MyDictionary.dicLanguageTable["ProBio_ProLineOpenLevelHint"][MyData.LanguageID], shelf.shelfUnLockLevel);
		}
		else if (MyData.player.Popularity < shelf.shelfNeedPersonValue)
		{
			btn_BuyAgainExpendButton.gameObject.SetActive(value: false);
			txt_Bottom.text = MyDictionary.dicLanguageTable["PopularityNotEnough_Text"][MyData.LanguageID];
		}
		else if (currentHaveNumber >= limt)
		{
			btn_BuyAgainExpendButton.gameObject.SetActive(value: false);
			txt_Bottom.text = "达到上限";
			txt_Bottom.gameObject.SetActive(value: true);
		}
		else
		{
			// All checks passed, so the buy button shows and the bottom hint is hidden.
			btn_BuyAgainExpendButton.gameObject.SetActive(value: true);
			txt_Bottom.gameObject.SetActive(value: false);
		}
	}
}
