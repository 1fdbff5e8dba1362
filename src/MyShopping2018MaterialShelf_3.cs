/*
 * Drives one shop card for a material shelf. Awake finds its text, button and image children by
 * path and wires press, release and exit handlers, and Start fills in the sprite, price, currency
 * icon and title from the assigned shelf data. FFlush counts shelves owned (warehouse stock plus
 * placed entries) against the current limit and picks between the buy button and a bottom message;
 * each enable after the first runs it again. Touch tracking cancels a pending click when a second
 * finger lands or one finger drags far enough. A buy click closes the shop, opens the edit view
 * and attaches a controller to the tagged shelf object once the edit activity exists.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;

public class MyShopping2018MaterialShelf_3 : MonoBehaviour
{
	/// <summary>
	/// Shelf data for this card; it must be assigned before Start, because InitDate and FFlush read
	/// it.
	/// </summary>
	public MyShopMateriShelf_3 shelf;
	
	//get UI compoment

	private string path_txt_Title = "ShopItem/TitleName";
	private string path_txt_HaveNumber = "ShopItem/NumberOfPossession";
	private string path_txt_Bottom = "ShopItem/Bottom";
	private string path_txt_CapacityNumberm = "ShopItem/CapacityNumber";
	private string path_txt_Sel_Price = "ShopItem/BuyAgainExpendButton/selectedImage/Number";
	private string path_txt_UnSel_Price = "ShopItem/BuyAgainExpendButton/unselectedImage/Number";
	private string path_txt_TopHint = "ShopItem/TopHint";


	private string path_btn_BuyAgainExpendButton = "ShopItem/BuyAgainExpendButton";
	private string path_btn_CommodityImage = "ShopItem/CommodityImage";	
	private string path_btn_IntroduceButton = "ShopItem/IntroduceButton";

	private string path_img_CommodityImage = "ShopItem/CommodityImage";
	private string path_unselectedImage_Number_Image = "ShopItem/BuyAgainExpendButton/unselectedImage/Number/Image";
	private string path_selectedImage_Number_Image = "ShopItem/BuyAgainExpendButton/selectedImage/Number/Image";

	/// <summary>
	/// Rebuilt by FFlush from warehouse and placed counts, then changed by BuySuccess and
	/// SellSuccess.
	/// </summary>
	public int currentHaveNumber = 0;
	/// <summary>
	/// Set by FFlush: 6 when no shop extension is active, otherwise the extension's material shelf
	/// count.
	/// </summary>
	public int limt = 0;

	//txt
	Text txt_Title;
	Text txt_HaveNumber;
	Text txt_Bottom;
	Text txt_CapacityNumber;
	Text txt_TopHint;
	Text txt_Sel_Price;
	Text txt_UnSel_Price;

	//button
	Button btn_BuyAgainExpendButton;
	Button btn_CommodityImage;
	Button btn_IntroduceButton;
	//image
	Image img_CommodityImage;
	Image img_Money_unSel;
	Image img_Money_Sel;

	//game object
	GameObject currentDownGo;


	//other				
	bool isFirst = true;
	/// <summary>
	/// Set true on press and cleared by a second finger, a drag of 50 units or an exit; the buy
	/// click handler does nothing while it is false.
	/// </summary>
	private bool isCanExecuteClickEvent;

	//手指滑动情况下 按钮上浮设定
	private float scrollView_X_MoveDiatance = 0;
	private float scrollView_Y_MoveDiatance = 0;

	//不能放置  屏幕上有不止一个手指触碰
	private int downFingerNum = 0;

	//不播放上浮动画        解决一个手指按下  又按下另外一个手指(双指操作)
	private bool isCanPlayUpAnim = true;

	float lastScrollViewDataX = -10;

	void Awake()
	{
		Init();
	}

	void Start()
	{
		InitDate();

		// Unity runs OnEnable before Start, so the first OnEnable skips FFlush while isFirst is
		// true and InitDate does the first refresh instead.
		isFirst = false;
	}
	/// <summary>
	/// 打开初
	///Invoked when the object is enabled.
	/// </summary>
	void OnEnable()
	{
		if (!isFirst)
			FFlush();

		// Camera movement stays off while this card is enabled, and OnDisable turns it back on.
		MyCameraCollerNew.Instance.IsCameraMove = false;
	}
	void OnDisable()
	{
		MyCameraCollerNew.Instance.IsCameraMove = true;
	}

    void Update()
    {
        // With two or more touches the click is cancelled every frame, even after the release
        // animation has already played.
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

    #region 按钮按下插入


    public void MyFingerController()
    {
        //打开   多点触碰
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
                // Drag distance adds up only between a press and its release or cancel. Example:
                // deltas summing to x 30, y -55 give abs(y) of 55, which is at least 50, so the
                // click is cancelled and the sums reset.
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
            // With no touches the sums reset, so the next press starts measuring from zero.
            scrollView_X_MoveDiatance = 0;
            scrollView_Y_MoveDiatance = 0;
        }




    }


    /// <summary>
    /// 因为只有一个button，所以按下直接播动画
    /// </summary>
    /// <param name="go"></param>
    void ButtonDownEvent(GameObject go)
    {
        // A press while more than one finger is down is ignored and leaves currentDownGo as it
        // was.
        if (Input.touchCount <= 1)
        {
            currentDownGo = go;
            // A press on GrayBackground plays no sound; any other pressed object plays sound
            // 20001.
            if (go.name.Equals("GrayBackground")) { }
            else
            {
                MusicController.instance.PlayPointMusic(20001);
            }
            ButtonDownAnim(go);
            isCanExecuteClickEvent = true;
            //允许播放上浮动画
            isCanPlayUpAnim = true;

        }
    }
    /// <summary>
    /// 松开手指的时候播放一个上浮动画
    /// </summary>
    /// <param name="go"></param>
    void ButtonUpEvent(GameObject go)
    {
        // Plays the release animation only once per press, and leaves isCanExecuteClickEvent set
        // so the onClick that follows a normal release can still run.
        if (isCanPlayUpAnim)
        {
            ButtonUpAnim(currentDownGo);
            isCanPlayUpAnim = false;
        }
    }

    void ButtonExitEvent(GameObject go)
    {
        if (isCanPlayUpAnim)
        {
            ButtonUpAnim(currentDownGo);
            isCanPlayUpAnim = false;
            // Leaving the button counts as a cancel, so the later click is ignored.
            isCanExecuteClickEvent = false;
        }
    }

    /// <summary>
    /// Routes the button's down, up and exit pointer events through EventTriggerListener to the
    /// handlers above, alongside its onClick listener.
    /// </summary>
    void AddDownUpAndExitEvent(Button button)
    {
        EventTriggerListener.Get(button.gameObject).onDown = ButtonDownEvent;
        EventTriggerListener.Get(button.gameObject).onUp = ButtonUpEvent;
        EventTriggerListener.Get(button.gameObject).onExit = ButtonExitEvent;
    }



    void ButtonDownAnim(GameObject go)
    {
        if (go.name.Equals("特殊情况"))
        {
            return;
        }
        if (go.name.Equals("BuyAgainExpendButton") || go.name.Equals("特殊情况"))
        {
            // The buy button swaps which of its first two children is visible, and ButtonUpAnim
            // swaps them back.
            go.transform.GetComponent<Animation>().Play("ButtonOnclickDown");

            go.transform.GetChild(0).gameObject.SetActive(false);
            go.transform.GetChild(1).gameObject.SetActive(true);
        }
        else if (go.name.Equals("CommodityImage"))
        {
            // Pressing the commodity image shows a hint with the shelf's name and description,
            // each looked up by shelf key and current language.
            AllInformationPrompt2018.Instance.HintInformationShow(go.transform, MyDictionary.dicLanguageTable[shelf.shelfName][MyData.LanguageID],
                MyDictionary.dicLanguageTable[shelf.shelfInfo][MyData.LanguageID], 60, 100, -100);

            go.transform.GetComponent<Animation>().Play("ButtonOnclickDown");

        }
        else if (go.name.Equals("IntroduceButton"))
        {
            // The intro button's hint adds the popularity requirement text with
            // shelf.shelfNeedPersonValue appended.
            AllInformationPrompt2018.Instance.HintInformationShow(go.transform, MyDictionary.dicLanguageTable[shelf.shelfName][MyData.LanguageID],
                MyDictionary.dicLanguageTable["PopularityLimt"][MyData.LanguageID] + shelf.shelfNeedPersonValue, 60, 100, -100);
            go.transform.GetComponent<Animation>().Play("ButtonOnclickDown");

        }

    }
    void ButtonUpAnim(GameObject go)
    {
        // The hint is hidden before the null check, so a popup closes even when no button is
        // recorded.
        AllInformationPrompt2018.Instance.HintInformationHide();
        // currentDownGo is null until the first accepted press.
        if (go == null)
        {
            return;
        }
        if (go.name.Equals("特殊情况"))
        {
            return;
        }
        if (go.name.Equals("BuyAgainExpendButton") || go.name.Equals("特殊情况"))
        {
            go.transform.GetComponent<Animation>().Play("ButtonOnclickUp");

            go.transform.GetChild(0).gameObject.SetActive(true);
            go.transform.GetChild(1).gameObject.SetActive(false);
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


    void functionDemo()
    {
        if (isCanExecuteClickEvent)
        {
            isCanExecuteClickEvent = false;
        }
    }

    #endregion
    #region  初始化
    /// <summary>
    /// Runs in Awake so every reference exists before OnEnable or Start uses it.
    /// </summary>
    void Init()
	{
		FindText();
		FindButton();
		FindGameObject();
		FindTransform();
		FindImage();

	}

	void FindText()
	{
		// Each path must exist under this object, because Find returns null when it does not and
		// the GetComponent call then throws.
		txt_Title = transform.Find(path_txt_Title).GetComponent<Text>();
		txt_HaveNumber = transform.Find(path_txt_HaveNumber).GetComponent<Text>();
		txt_Bottom = transform.Find(path_txt_Bottom).GetComponent<Text>();
		txt_CapacityNumber = transform.Find(path_txt_CapacityNumberm).GetComponent<Text>();
		txt_Sel_Price = transform.Find(path_txt_Sel_Price).GetComponent<Text>();
		txt_UnSel_Price = transform.Find(path_txt_UnSel_Price).GetComponent<Text>();
		txt_TopHint = transform.Find(path_txt_TopHint).GetComponent<Text>();
	}

	void FindButton()
	{
		btn_BuyAgainExpendButton = transform.Find(path_btn_BuyAgainExpendButton).GetComponent<Button>();
		btn_CommodityImage = transform.Find(path_btn_CommodityImage).GetComponent<Button>();
		btn_IntroduceButton = transform.Find(path_btn_IntroduceButton).GetComponent<Button>();

		AddDownUpAndExitEvent(btn_BuyAgainExpendButton);
		AddDownUpAndExitEvent(btn_CommodityImage);
		AddDownUpAndExitEvent(btn_IntroduceButton);

		// onClick fires after release; the buy handler checks isCanExecuteClickEvent to ignore
		// cancelled presses.
		btn_BuyAgainExpendButton.onClick.AddListener(OnClickBuyAgainExpendButton);
		btn_CommodityImage.onClick.AddListener(OnClickCommodityImage);
		btn_IntroduceButton.onClick.AddListener(OnClickCommodityImage);
	}

	void FindGameObject()
	{
	}

	void FindTransform()
	{
	}
	void FindImage()
	{
		img_CommodityImage = transform.Find(path_img_CommodityImage).GetComponent<Image>();
		img_Money_unSel = transform.Find(path_unselectedImage_Number_Image).GetComponent<Image>();
		img_Money_Sel = transform.Find(path_selectedImage_Number_Image).GetComponent<Image>();
	}

	void InitDate()
	{
		// The sprite is fetched by the shelf's shopShowUI key, and SetNativeSize resizes the image
		// to that sprite.
		img_CommodityImage.sprite = MyPoolManager.instance.GetSprite(shelf.shopShowUI);
		img_CommodityImage.SetNativeSize();
		FFlush();
		txt_Sel_Price.text = shelf.shelfCostNum.ToString();
		txt_UnSel_Price.text = shelf.shelfCostNum.ToString();


		// Cost type 1 uses the gold icon, 2 the diamond icon and 3 the heart icon; any other value
		// leaves both icons as they were.
		switch (shelf.shelfCostType)
		{
			//金币
			case 1:
			{
				img_Money_Sel.sprite = MyPoolManager.instance.GetSprite("GoldSprite");
				img_Money_unSel.sprite = MyPoolManager.instance.GetSprite("GoldSprite");
			}
			break;
			//钻石
			case 2:
			{
				img_Money_Sel.sprite = MyPoolManager.instance.GetSprite("DiamondSprite");
				img_Money_unSel.sprite = MyPoolManager.instance.GetSprite("DiamondSprite");
				break;
			}
			case 3:
			{
				img_Money_Sel.sprite = MyPoolManager.instance.GetSprite("HeartSprite");
				img_Money_unSel.sprite = MyPoolManager.instance.GetSprite("HeartSprite");
				break;
			}
			default:break;
		}
		txt_Title.text = MyDictionary.dicLanguageTable[shelf.shelfName][MyData.LanguageID];
	}

    void OnClickBuyAgainExpendButton()
    {
        if (!isCanExecuteClickEvent)
        {
            return;
        }

        // The guidance manager may be absent, so it is notified only when it exists.
        if (BeginnerGuidanceManager2018.instance != null)
        {
            BeginnerGuidanceManager2018.instance.OnClickButton(105);
        }

        MyShoppingActivity2018.instance.CloseUI();

        MyShoppingActivity2018.instance.ShowMainSceneUI(EditMapType.Shopping_Shop_MaterialShelf);

        GameObject shelf_3_Go = GameObject.FindWithTag("sellMaterialShelf");
        // Static fields hand the shelf ID and this card over to the edit view.
        MyEditActivity.materialShelf_ID = shelf.shelfID;
        MyEditActivity.shelf_3 = this;
        StartCoroutine("AddScript");
    }



    IEnumerator AddScript()
    {
        // Waits one frame at a time until MyEditActivity.instance is set, then expects an object
        // tagged sellMaterialShelf to exist.
        while (MyEditActivity.instance == null)
        {
            yield return null;
        }

        GameObject materialShelf_3_Go = GameObject.FindWithTag("sellMaterialShelf");
        // The ID is set before AddComponent because the new component's Awake runs inside
        // AddComponent and can already read it.
        MyMaterialShelfController.materialID = shelf.shelfID;
        materialShelf_3_Go.AddComponent<MyMaterialShelfController>();
    }






    void OnClickCommodityImage()
	{

	}

	void OnClickIntroduceButton()
	{

	}

	public void BuySuccess()
	{
		// Unlike FFlush and SellSuccess, this shows the count with a single space and without the
		// limit.
		currentHaveNumber++;
		txt_HaveNumber.text = MyDictionary.dicLanguageTable["Shop_AlreadyHave"][MyData.LanguageID] + " " + currentHaveNumber;
	}

	public void SellSuccess(int number)
	{
		currentHaveNumber -= number;
		// Looks the text up again if the cached reference is still null, for example when this is
		// called before Awake has run.
		if(txt_HaveNumber==null)
		{
			txt_HaveNumber = transform.Find(path_txt_HaveNumber).GetComponent<Text>();
		}
		// Example: count 4, selling 1 with limit 6 shows the label followed by 3/6.
		txt_HaveNumber.text = MyDictionary.dicLanguageTable["Shop_AlreadyHave"][MyData.LanguageID] + "  " + currentHaveNumber + "/" + limt;
	}

	void FFlush()
	{
		int wareHouse = 0;
		// Warehouse stock comes from the toy shelf dictionary keyed by shelf ID, or 0 when the key
		// is missing.
		if (MyDecorateWarehouseActivity.wareHouseDic_ToyShelf.ContainsKey(shelf.shelfID))
		{
			wareHouse = MyDecorateWarehouseActivity.wareHouseDic_ToyShelf[shelf.shelfID];
		}
		else
		{
			wareHouse = 0;
		}
		int accountNumber = 0;
		// Adds each placed entry whose ShelfName equals this shelf's ID. Example: warehouse 2 plus
		// two matching entries gives 4.
		foreach (int key in MyData.mySellMaterialDB.Keys)
		{
			if (MyData.mySellMaterialDB[key].ShelfName.Equals(shelf.shelfID))
			{
				accountNumber++;
			}
		}

		currentHaveNumber = wareHouse + accountNumber;
		txt_CapacityNumber.text = MyDictionary.dicLanguageTable["ShelfCapacity"][MyData.LanguageID] + "  " + shelf.shelfLimt.ToString();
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

		// Checks run in order: level, then popularity, then capacity. The first two hide the buy
		// button and return early without changing txt_Bottom's active state.
		if (MyData.player.Grade < shelf.shelfUnLockLevel)
		{
			txt_Bottom.text = string.Format(MyDictionary.dicLanguageTable["ProBio_ProLineOpenLevelHint"][MyData.LanguageID], shelf.shelfUnLockLevel);
			btn_BuyAgainExpendButton.gameObject.SetActive(false);
			return;
		}

		if (MyData.player.Popularity < shelf.shelfNeedPersonValue)
		{
			btn_BuyAgainExpendButton.gameObject.SetActive(false);
			txt_Bottom.text = MyDictionary.dicLanguageTable["PopularityNotEnough_Text"][MyData.LanguageID];
			return;
		}

		// Example: count 6 with limit 6 hides the buy button and shows the bottom text; count 5
		// shows the button and hides the text.
		if (currentHaveNumber >= limt)
		{
			btn_BuyAgainExpendButton.gameObject.SetActive(false);
			txt_Bottom.text = "达到上限";
			txt_Bottom.gameObject.SetActive(true);
		}
		else
		{
			
			btn_BuyAgainExpendButton.gameObject.SetActive(true);
			txt_Bottom.gameObject.SetActive(false);
		}






	}


#endregion

}
