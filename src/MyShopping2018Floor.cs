/*
 * Shows one floor decoration as an entry in the shop list, with its name, picture, price or unlock
 * hint, and how many the player owns. Awake finds the child UI components and wires press, release
 * and exit handlers. Start fills in the static data and then calls Fflush, which counts owned
 * copies and picks the bottom UI from the player's grade. Pressing the buy button closes the shop,
 * passes the floor data and this entry to the edit screen, and switches to floor placement. Every
 * frame, a second finger or a drag of 50 units cancels the pending press, so scrolling the list
 * never buys anything.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using DG.Tweening;
using System;

public class MyShopping2018Floor : MonoBehaviour
{
	/// <summary>
	/// Stays true until Start runs, so the first OnEnable skips Fflush and leaves the first refresh
	/// to Start.
	/// </summary>
	private bool isFirst = true;
	
	//【装饰数量】
	public int currentDecorationNum = 0;

	
	//【按钮】
	private string path_BuyAgainExpendButton = "ShopItem/BuyAgainExpendButton";			//【购买消耗按钮】物品详情预制件注入购买按键，
	/// <summary>
	/// Must be assigned before Start, because InitDate, Fflush and the press hint all read its
	/// fields.
	/// </summary>
	public MyShopDecorate_Floor floor;
	private string path_CommodityImage_btn = "ShopItem/CommodityImage";					//【物品/图片按钮】点击物品会提升档次或者出现 详细 信息图标栏

	private Button btn_BuyAgainExpendButton;				//【购买消耗按钮】
	private Button btn_CommodityImage;						//【物品/图片按钮】
	
	//【Text】
	private string path_NumberOfPossession = "ShopItem/NumberOfPossession";				//【拥有数量】你已获取该物品5件
	private string path_selectedImage_Number = "ShopItem/BuyAgainExpendButton/selectedImage/Number";		//【数字】购买需要花费的数量（已解锁）
	private string path_unselectedImage_Number = "ShopItem/BuyAgainExpendButton/unselectedImage/Number";	//【数字】购买需要花费的数量（未解锁）
	private string path_TitleName = "ShopItem/TitleName";									//【标题名称】物品名称
	private string path_Bottom = "ShopItem/Bottom";											//【底部】物品需要xx级可以解锁
	private string path_PopularityAddNumber = "ShopItem/PopularityAddNumber";				//【底部】知名度+1等

	private Text txt_TitleName;					//【标题名称】物品名称
	private Text txt_NumberOfPossession;		//【拥有数量】你已获取该物品5件
	private Text txt_Number_UnSel;				//【数字】购买需要花费的数量（未解锁）
	private Text txt_Number_Sel;				//【数字】购买需要花费的数量（已解锁）
	private Text txt_BottomShow;				//【底部】物品需要xx级可以解锁
	private Text txt_PopularityAddNumber;		//【底部】知名度+1等
	
	//【Transform】
	private string path_wallDecoration = "WallDecoration";		//【墙壁装饰】
	private Transform wallDecorationParent;						//【墙壁装饰】

	//【Image】
	private string path_unselectedImage_Number_Image = "ShopItem/BuyAgainExpendButton/unselectedImage/Number/Image";	//【图片】消耗金币的图片（未解锁）
	private string path_selectedImage_Number_Image = "ShopItem/BuyAgainExpendButton/selectedImage/Number/Image";		//【图片】消耗金币的图片（已解锁）
	private string path_CommodityImage_img = "ShopItem/CommodityImage";		//【图片】物品图片
	
	private Image img_Money_unSel;			//【图片】消耗金币的图片（未解锁）
	private Image img_Money_Sel;			//【图片】消耗金币的图片（已解锁）
	private Image img_BuildPic;				//【图片】物品图片

	public string Shop_AlreadyHave = "Shop_AlreadyHave";   //【已拥有】
	/// <summary>
	/// Language key whose text is used as a format string, with the unlock level as its only
	/// argument.
	/// </summary>
	public string ProBio_ProLineOpenLevelHint = "ProBio_ProLineOpenLevelHint";	//【当等级X级的时候开启，知名度上升XX，您还尚未开启】
	
	//【费用】
	private int costMoney;



	/// <summary>
	/// Init runs here so every component reference exists before OnEnable, Start or any input
	/// handler uses it.
	/// </summary>
	void Awake()
	{
		Init();
	}
	/// <summary>
	/// Later enables recount owned copies, because purchases may have happened while the entry was
	/// hidden. Camera dragging stays off while the entry is visible, and OnDisable turns it back
	/// on.
	/// </summary>
	void OnEnable()
	{
		if(!isFirst)
		{
			Fflush();
		}
		MyCameraCollerNew.Instance.IsCameraMove = false;
	}

	void OnDisable()
	{
		MyCameraCollerNew.Instance.IsCameraMove = true;
	}

	//【点击事件】
	private void ButtonDownEvent(GameObject go)
	{
		// Presses made while several fingers are down are ignored entirely.
		if(Input.touchCount<=1)
		{
			// Kept so release, exit and cancel can undo the press animation even when the event
			// reports a different object.
			currentDownGo = go;
			if(!go.name.Equals("GrayBackground"))  //【排除那个灰色那一层背景图】
			{
				MusicController.instance.PlayPointMusic(20001);
			}
			ButtonDownAnim(go);
			
			// Arms both flags; BuyAgainExpendButton proceeds only if no later cancel has cleared
			// isCanExecuteClickEvent.
			isCanExecuteClickEvent = true;
			isCanPlayUpAnim = true;
		}
	}
	private void ButtonUpEvent(GameObject go)
	{
		// The up animation plays at most once per press, whichever of release, exit or cancel
		// comes first.
		if(isCanPlayUpAnim)
		{
			ButtonUpAnim(currentDownGo);
			isCanPlayUpAnim = false;
		}
	}
	private void ButtonExitEvent(GameObject go)
	{
		if(isCanPlayUpAnim)
		{
			ButtonUpAnim(currentDownGo);
			isCanPlayUpAnim = false;
			
			// Leaving the button also cancels the click, so dragging off and releasing does not
			// start a purchase.
			isCanExecuteClickEvent = false;
		}
	}
	private void AddDownUpAndExitEvent(Button button)
	{
		// Assignment replaces any handlers already on these listeners rather than adding to them.
		EventTriggerListener.Get(button.gameObject).onDown = ButtonDownEvent;
		EventTriggerListener.Get(button.gameObject).onUp = ButtonUpEvent;
		EventTriggerListener.Get(button.gameObject).onExit = ButtonExitEvent;		
	}
	private void ButtonDownAnim(GameObject go)
	{
		if(go.name.Equals("特殊情况") || go.name.Equals("特殊情况"))
		{
			return;
		}
		
		if(go.name.Equals("特殊情况") || go.name.Equals("特殊情况"))
		{
			go.transform.GetChild(0).gameObject.SetActive(false);
			go.transform.GetChild(1).gameObject.SetActive(true);
			return;
		}
		
		if(go.name.Equals("特殊情况"))
		{
			return;
		}
		
		switch(go.name)
		{
		case "CommodityImage":
			// Pressing the picture plays the press animation and shows a hint box with the
			// decoration's localized name and description.
			go.transform.GetComponent<Animation>().Play("ButtonOnclickDown");
			AllInformationPrompt2018.Instance.HintInformationShow(go.transform,MyDictionary.dicLanguageTable[floor.decorateName][MyData.LanguageID],
			                                                      MyDictionary.dicLanguageTable[floor.decorateInfo][MyData.LanguageID],60,100,-100,1);
			break;
		case "BuyAgainExpendButton":
			
			go.transform.GetComponent<Animation>().Play("ButtonOnclickDown");
			// Swaps the first two children to show the pressed look; ButtonUpAnim swaps them back.
			go.transform.GetChild(0).gameObject.SetActive(false);
			go.transform.GetChild(1).gameObject.SetActive(true);
			break;
			
		default:
			break;
		}
	}
	private void ButtonUpAnim(GameObject go)
	{
		// The hint is hidden on every release, even when no pressed object was recorded.
		HintInformationHide();
		
		// currentDownGo is null if a cancel comes before any press has happened.
		if(go == null)
		{
			return;
		}
		
		if(go.name.Equals("特殊情况") || go.name.Equals("特殊情况"))
		{
			return;
		}
		
		if(go.name.Equals("特殊情况") || go.name.Equals("特殊情况"))
		{
			go.transform.GetChild(0).gameObject.SetActive(true);
			go.transform.GetChild(1).gameObject.SetActive(false);
			return;
		}
		
		if(go.name.Equals("BuyAgainExpendButton"))
		{
			go.transform.GetComponent<Animation>().Play("ButtonOnclickUp");
			go.transform.GetChild(0).gameObject.SetActive(true);
			go.transform.GetChild(1).gameObject.SetActive(false);
		}
		else if(go.name.Equals("CommodityImage"))
		{
			go.transform.GetComponent<Animation>().Play("ButtonOnclickUp");
		}
	}
	private void HintInformationHide()
	{
		AllInformationPrompt2018.Instance.HintInformationHide();
	}
	
	//【初始化】
	private void Init()
	{
		// Paths are resolved under this entry, except WallDecoration, which is looked up across
		// the whole scene; any missing object throws here.
		FindText();
		FindButton();
		FindGameObject();
		FindTransform();
		FindImage();
	}
	
	//【找Text】
	private void FindText()
	{
		txt_NumberOfPossession = transform.Find(path_NumberOfPossession).GetComponent<Text>();
		
		txt_Number_Sel = transform.Find(path_selectedImage_Number).GetComponent<Text>();
		txt_Number_UnSel = transform.Find(path_unselectedImage_Number).GetComponent<Text>();
		
		txt_TitleName = transform.Find(path_TitleName).GetComponent<Text>();
		
		txt_BottomShow = transform.Find(path_Bottom).GetComponent<Text>();
		
		txt_PopularityAddNumber = transform.Find(path_PopularityAddNumber).GetComponent<Text>();
		
	}
	

	//【找Button】
	private void FindButton()
	{
		btn_BuyAgainExpendButton = transform.Find(path_BuyAgainExpendButton).GetComponent<Button>();
		
		btn_CommodityImage = transform.Find(path_CommodityImage_btn).GetComponent<Button>();
		
		AddDownUpAndExitEvent(btn_BuyAgainExpendButton);
		AddDownUpAndExitEvent(btn_CommodityImage);
		
		// Only the buy button gets a click action; the picture only shows its hint while it is
		// held.
		btn_BuyAgainExpendButton.onClick.AddListener(BuyAgainExpendButton);

	}
	
	//【找GameObject】
	private void FindGameObject()
	{
	}
	
	//【找Transform】
	private void FindTransform()
	{
		wallDecorationParent = GameObject.Find(path_wallDecoration).transform;
	}
	
	//【找Image】
	private void FindImage()
	{
		img_Money_unSel = transform.Find(path_unselectedImage_Number_Image).GetComponent<Image>();
		img_Money_Sel = transform.Find(path_selectedImage_Number_Image).GetComponent<Image>();
		
		img_BuildPic = transform.Find(path_CommodityImage_img).GetComponent<Image>();
	}
	
	//【初始化数据】
	private void InitDate()
	{
		//【物品名称】
		txt_TitleName.text = MyDictionary.dicLanguageTable[floor.decorateName][MyData.LanguageID];
		
		//【物品图片】
		img_BuildPic.sprite = MyPoolManager.instance.GetSprite(floor.decoratePic);
		// Resizes the image to the sprite's own pixel size.
		img_BuildPic.SetNativeSize();
		
		//【物品价格货币图标】
		switch(floor.decorateCostType)
		{
		// Cost type 1, 2 or 3 picks the gold, diamond or heart icon for both button states; any
		// other value leaves the icons unchanged.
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
		//【刷新】
		Fflush();
		
		
	}
	
	
	//【安刷新钮】一般在Start里面读取一遍，之后只有在已经购买了才进行刷新显示
	public void Fflush()
	{
		// Both loads come before the count, which reads MyData.dicFloorDB and the warehouse
		// dictionary.
		SqliteMethodImplementation.GetInstance().GetFloorList();
		SqliteMethodImplementation.GetInstance().GetWareHouse_Floor();
		
		// The count is the number of placed floors with this decorateID plus the warehouse amount
		// under that ID. For example, two placed entries and a warehouse value of 3 give 5.
		currentDecorationNum = 0;
		Dictionary<int ,MyShoppingFloorDB> playerDic = MyData.dicFloorDB;
		foreach(int key in playerDic.Keys)
		{
			if(floor.decorateID.Equals(playerDic[key].decorateID))
			{
				currentDecorationNum++;
			}
		}
		// Dictionary keys are unique, so the warehouse amount is added at most once.
		foreach(string key2 in MyDecorateWarehouseActivity.wareHouseDic_Floor.Keys)
		{
			if(floor.decorateID.Equals(key2))
			{
				currentDecorationNum += (MyDecorateWarehouseActivity.wareHouseDic_Floor[key2]); 
			}
		}
		
		//【物品名称】
		txt_TitleName.text = MyDictionary.dicLanguageTable[floor.decorateName][MyData.LanguageID];
		//【拥有的数量】
		txt_NumberOfPossession.text = MyDictionary.dicLanguageTable[Shop_AlreadyHave][MyData.LanguageID]+" "+currentDecorationNum;
		
		//【知名度增加】
		txt_PopularityAddNumber.text = "+"+floor.decorateAddPopularity;
		
		//【底部3种状态的UI】
		txt_BottomShow.text = string.Format(MyDictionary.dicLanguageTable[ProBio_ProLineOpenLevelHint][MyData.LanguageID],floor.decorateUnLockLevel);
		// With grade 5 and an unlock level of 6, the button is hidden and the level hint is shown.
		// The price text is only updated when the item is unlocked.
		if(MyData.player.Grade>=floor.decorateUnLockLevel)
		{
			btn_BuyAgainExpendButton.gameObject.SetActive(true);
			txt_BottomShow.gameObject.SetActive(false);
			
			costMoney = floor.decorateCostNum ;
			txt_Number_Sel.text = costMoney.ToString();
			txt_Number_UnSel.text = costMoney.ToString();
		}
		else
		{
			btn_BuyAgainExpendButton.gameObject.SetActive(false);
			txt_BottomShow.gameObject.SetActive(true);
		}
	}
	
	
	
	//【点击事件】
	private void BuyAgainExpendButton()
	{
		if(!isCanExecuteClickEvent)
		{
			return;
		}
		
		// Closes the shop, stores this floor and this entry in static fields on MyEditActivity,
		// and attaches a new MyFloorControler to the object tagged Floor. floorID is static, so it
		// is set on the class rather than on the new component, and only after AddComponent has
		// run.
		MyShoppingActivity2018.instance.CloseUI();
		
		MyEditActivity.shopFloor = floor;
		MyEditActivity.myShopping2018Floor = this;

		GameObject go = GameObject.FindWithTag("Floor");
		MyFloorControler floorControler = go.AddComponent<MyFloorControler>();
		MyFloorControler.floorID = floor.decorateID;
		MyShoppingActivity2018.instance.ShowMainSceneUI(EditMapType.Shopping_Shop_Floor);
	}
	private void IntroduceButton()  //【介绍按钮】
	{
		if(!isCanExecuteClickEvent)
		{
			return;
		}
	}
	

	///【购买成功调用】
	public void BuySuccess(int num = 1)
	{
		// Adds num to the local count and updates the text without reading the database; the next
		// Fflush recomputes the count from the data.
		currentDecorationNum += num;
		//【拥有的数量】
		txt_NumberOfPossession.text = MyDictionary.dicLanguageTable[Shop_AlreadyHave][MyData.LanguageID]+" "+currentDecorationNum;
	}

	//【按钮动画部分被触发的标志】
	private bool isCanPlayUpAnim = true;

	/// <summary>
	/// Two or more fingers cancel the press outright. One finger adds up its movement and cancels
	/// once either axis reaches 50; for example, x moves of 20, 20 and 15 total 55 and cancel it.
	/// With no touches, both totals reset.
	/// </summary>
	public void MyFingerController()
	{
		if(Input.touchCount>1)
		{
			if(isCanPlayUpAnim)
			{
				ButtonUpAnim(currentDownGo);
				isCanPlayUpAnim = false;
				isCanExecuteClickEvent = false;
			}
		}
		else if(Input.touchCount==1)
		{
			if(isCanPlayUpAnim)
			{
				// Movement is added up only while a press is still pending.
				scrollView_X_MoveDiatance += Input.touches[0].deltaPosition.x;
				scrollView_Y_MoveDiatance += Input.touches[0].deltaPosition.y;
				
				if(Mathf.Abs(scrollView_X_MoveDiatance)>=50f ||Mathf.Abs(scrollView_Y_MoveDiatance)>=50f)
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


	//【用来防止 按住一个物品按钮进行拖动的时候 还触发点击效果的】
	private bool isCanExecuteClickEvent = false;
	private float scrollView_X_MoveDiatance = 0;
	private float scrollView_Y_MoveDiatance = 0;
	
	/// <summary>
	/// Update clears the click flag whenever several fingers are down, even if the up animation has
	/// already played, and then runs the single-finger drag check.
	/// </summary>
	void Update()
	{
		//【两个指头的时候  一定不让触发按钮效果】
		if(Input.touchCount>1)
		{
			if(isCanPlayUpAnim)
			{
				ButtonUpAnim(currentDownGo);
				isCanPlayUpAnim = false;
			}
			isCanExecuteClickEvent = false;
		}
		
		MyFingerController();
	}
	//【按钮悬浮框被触发的标志】
	GameObject currentDownGo;

	int downFingerNum = 0;
	
	
	private float lastScrollViewDataX = -10f;  //【判别是否滚动的item。x坐标为-10f】

	void Start()
	{
		// Start runs after the first OnEnable, so the first display comes from InitDate here.
		isFirst = false;
		InitDate();
	}
}
