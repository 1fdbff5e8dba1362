/*
 * Represents one wallpaper entry in the decoration warehouse list and handles its sell and place
 * actions. Awake finds the child texts, buttons and image by fixed paths, wires press, release and
 * exit listeners, and localizes the button labels. Start shows the name, count, popularity bonus
 * and sprite from myShopDecorate_WallPaper and num, hiding the capacity row. The pointer callbacks
 * and Update share isCanExecuteClickEvent and isCanPlayUpAnim, so a click acts only if the press
 * was not cancelled by a second finger, a drag of 50 or more, or leaving the button. Selling opens
 * a quantity popup whose callback pays gold and updates or deletes the SQLite row; placing hands
 * the wallpaper and its count to the editor.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class Warehouse_Wallpaper : MonoBehaviour {

	/// <summary>
	/// Key for this wallpaper's SQLite row, used by both the update and the delete in SellSuccesss.
	/// </summary>
	public string id;

	/// <summary>
	/// The count held. It is shown as "x"+num, passed as the most that can be sold, and handed to
	/// the editor by OnClickPutButton.
	/// </summary>
	public int num;

	public string path_obj_ShelfCapacity = "DecorateWareItem/ShelfCapacity";
	public string path_obj_PopularityAddNumber = "DecorateWareItem/PopularityAddNumber";

	/// <summary>
	/// Supplies the name and info keys, popularity bonus, sprite, sell price and decorate ID; it
	/// must be set before Start.
	/// </summary>
	public MyShopDecorate_WallPaper myShopDecorate_WallPaper;

	public GameObject obj_ShelfCapacity;
	public GameObject obj_PopularityAddNumber;

	[HideInInspector]public Button btn_DecorateImage;
	[HideInInspector]public Button btn_SellButton;
	[HideInInspector]public Button btn_PutButton;

	[HideInInspector]public Text txt_Name;
	[HideInInspector]public Text txt_Number;
	[HideInInspector]public Text txt_PopularityAddNumber;
	/// <summary>
	/// Public, but FindText reassigns it in Awake.
	/// </summary>
	public Text txt_ShelfCapacity;

	private Text txt_SellButton_Sel;
	private Text txt_SellButton_UnSel;
	private Text txt_PutButton_Sel;
	private Text txt_PutButton_UnSel;

	[HideInInspector]public Image img_DecorateImage;

	/// <summary>
	/// Holds the button from the last accepted press; release and cancel animate it instead of the
	/// event's object.
	/// </summary>
	private GameObject currentDownGo;
	/// <summary>
	/// Armed on press; multi-touch, a drag past the threshold, exit or a handled click clear it
	/// before onClick can use it.
	/// </summary>
	private bool isCanExecuteClickEvent;
	private float scrollView_X_MoveDiatance;
	private float scrollView_Y_MoveDiatance;
	private int downFingerNum;

	private string path_btn_DecorateImage = "DecorateWareItem/DecorateImage";
	private string path_btn_SellButton = "DecorateWareItem/SellButton";
	private string path_btn_PutButton = "DecorateWareItem/PutButton";

	private string path_txt_Name = "DecorateWareItem/Name";
	private string path_txt_Number = "DecorateWareItem/Number";
	private string path_txt_PopularityAddNumber = "DecorateWareItem/PopularityAddNumber";
	private string path_txt_SellButton_Sel = "DecorateWareItem/SellButton/selectedImage/SoldText";
	private string path_txt_SellButton_UnSel = "DecorateWareItem/SellButton/unselectedImage/SoldText";
	private string path_txt_PutButton_Sel = "DecorateWareItem/PutButton/selectedImage/PutText";
	private string path_txt_PutButton_UnSel = "DecorateWareItem/PutButton/unselectedImage/PutText";

	private string path_txt_ShelfCapacity = "DecorateWareItem/ShelfCapacity";

	private string path_img_DecorateImage = "DecorateWareItem/DecorateImage";

	/// <summary>
	/// Guards against running the up animation more than once for a single press.
	/// </summary>
	bool isCanPlayUpAnim = true;
	private float lastScrollViewDataX = -10f;


	void Awake() {
		Init();
	}

	void Start()
	{
		InitDate();
	}

	/// <summary>
	/// Camera movement stays off while this entry is enabled and is turned back on in OnDisable.
	/// </summary>
	void OnEnable()
	{
		MyCameraCollerNew.Instance.IsCameraMove = false;
	}

	void OnDisable()
	{
		MyCameraCollerNew.Instance.IsCameraMove = true;
	}

	void Update(){

		// Clears the click flag on every frame with more than one touch, independent of
		// isCanPlayUpAnim.
		if(Input.touchCount > 1) {
			if(isCanPlayUpAnim) {
				ButtonUpAnim(currentDownGo);
				isCanPlayUpAnim = false;
			}
			isCanExecuteClickEvent = false;
		}

		MyFingerController();
	}

	public void Failure(){}

	public void FiniSh(BaseUI ui){}

	/// <summary>
	/// 手指控制关联事件
	/// </summary>
	public void MyFingerController() {

		if(Input.touchCount > 1) {			//文档 大于1根手指
			if(isCanPlayUpAnim) {
				ButtonUpAnim(currentDownGo);
				isCanPlayUpAnim = false;
				isCanExecuteClickEvent = false;
			}
		} else if(Input.touchCount == 1) {	//文档 一根手指按在Button中滑动预设值后触发监听

			if(isCanPlayUpAnim) {
				// Movement accumulates per frame until one axis reaches 50 in either direction.
				// For example, y deltas of -30 and -25 give -55, which cancels the press and
				// resets both totals.
				scrollView_X_MoveDiatance += Input.touches[0].deltaPosition.x;
				scrollView_Y_MoveDiatance += Input.touches[0].deltaPosition.y;
				if(Mathf.Abs(scrollView_X_MoveDiatance) >= 50f || Mathf.Abs(scrollView_Y_MoveDiatance) >= 50f) {
					isCanExecuteClickEvent = false;
					isCanPlayUpAnim = false;
					ButtonUpAnim(currentDownGo);
					scrollView_X_MoveDiatance = 0;
					scrollView_Y_MoveDiatance = 0;
				}
			}
		} else {
			// Lifting every finger resets the totals so the next press starts from zero.
			scrollView_X_MoveDiatance = 0;
			scrollView_Y_MoveDiatance = 0;
		}
	}

	#region 添加事件
	private void ButtonDownEvent(GameObject go) {

		// A press made while two or more fingers touch is ignored and leaves the previous state
		// unchanged.
		if(Input.touchCount <= 1) {
			currentDownGo = go;
			ButtonDownAnim(go);
			isCanExecuteClickEvent = true;
			isCanPlayUpAnim = true;
		}
	}
	/// <summary>
	/// Leaves the click flag set so the Button onClick that follows the release can run.
	/// </summary>
	private void ButtonUpEvent(GameObject go) {
		if(isCanPlayUpAnim) {
			ButtonUpAnim(currentDownGo);
			isCanPlayUpAnim = false;
		}
	}
	/// <summary>
	/// Leaving the button also cancels the click, so sliding off and releasing does nothing.
	/// </summary>
	private void ButtonExitEvent(GameObject go) {
		if(isCanPlayUpAnim) {
			ButtonUpAnim(currentDownGo);
			isCanPlayUpAnim = false;
			isCanExecuteClickEvent = false;
		}
	}
	private void AddDownUpAndExitEvent(Button button) {
		EventTriggerListener.Get(button.gameObject).onDown = ButtonDownEvent;
		EventTriggerListener.Get(button.gameObject).onUp = ButtonUpEvent;
		EventTriggerListener.Get(button.gameObject).onExit = ButtonExitEvent;
	}
	#endregion

	#region 按钮动画
	public void ButtonDownAnim(GameObject go) {
		if(go == null || go.name.Equals(MyConstantConfigPath.BUTTON_GRAYBACKGROUND_NAME) || go.name.Equals(MyConstantConfigPath.BUTTON_COLSEPOPWINDOW_NAME)) {
			return;
		} else if(go.name.Equals("SellButton") || go.name.Equals("PutButton")) {
			// The pressed look shows child 1 and hides child 0; ButtonUpAnim swaps them back.
			go.transform.GetChild(0).gameObject.SetActive(false);
			go.transform.GetChild(1).gameObject.SetActive(true);
			go.transform.GetComponent<Animation>().Play("ButtonOnclickDown");
		} else if(go.name.Equals("DecorateImage")) {
			go.transform.GetComponent<Animation>().Play("ButtonOnclickDown");
			// The wallpaper's decorateName and decorateInfo keys must exist in dicLanguageTable,
			// or the lookup throws.
			AllInformationPrompt2018.Instance.HintInformationShow(go.transform, MyDictionary.dicLanguageTable[myShopDecorate_WallPaper.decorateName][MyData.LanguageID], MyDictionary.dicLanguageTable[myShopDecorate_WallPaper.decorateInfo][MyData.LanguageID],60,100,-100,1);
			MyButtonDown();
		}
	}
	public void MyButtonDown() {
	}
	public void ButtonUpAnim(GameObject go) {
		// The hint is hidden first, so even a null currentDownGo clears any tooltip.
		AllInformationPrompt2018.Instance.HintInformationHide();
		if(go == null || go.name.Equals(MyConstantConfigPath.BUTTON_GRAYBACKGROUND_NAME) || go.name.Equals(MyConstantConfigPath.BUTTON_COLSEPOPWINDOW_NAME)) {
			return;
		} else if(go.name.Equals("SellButton") || go.name.Equals("PutButton")) {
			go.transform.GetChild(0).gameObject.SetActive(true);
			go.transform.GetChild(1).gameObject.SetActive(false);
			go.transform.GetComponent<Animation>().Play("ButtonOnclickUp");
		} else if(go.name.Equals("DecorateImage")) {
			go.transform.GetComponent<Animation>().Play("ButtonOnclickUp");
		}
	}
	public void MyButtonUp() {
	}
	#endregion

	private void functionDemo() {
		if(isCanExecuteClickEvent) {
			isCanExecuteClickEvent = false;
		}
	}

	#region 声明控件，初始化回调方法
	/// <summary>
	/// The lookups must precede InitLanguageDefault, which writes into the texts FindText sets.
	/// </summary>
	public void Init() {
		FindText();
		FindButton();
		FindGameObject();
		FindTransform();
		FindImage();

		InitLanguageDefault();
	}

	/// <summary>
	/// Unlike the capacity layout, this shows the popularity row: a decorateAddPopularity of 5
	/// displays "+5".
	/// </summary>
	public virtual void InitDate()
	{
		obj_ShelfCapacity.SetActive(false);
		obj_PopularityAddNumber.SetActive(true);

		txt_Name.text = MyDictionary.dicLanguageTable[myShopDecorate_WallPaper.decorateName][MyData.LanguageID];
		txt_Number.text = "x" + num;
		txt_PopularityAddNumber.text = "+" + myShopDecorate_WallPaper.decorateAddPopularity;
		img_DecorateImage.sprite = MyPoolManager.instance.GetSprite(myShopDecorate_WallPaper.decoratePic);
		img_DecorateImage.SetNativeSize();
	}

	private void FindText() {
		txt_Name = transform.Find(path_txt_Name).GetComponent<Text>();
		txt_Number = transform.Find(path_txt_Number).GetComponent<Text>();

		txt_PopularityAddNumber = transform.Find(path_txt_PopularityAddNumber).GetComponent<Text>();
		txt_SellButton_Sel = transform.Find(path_txt_SellButton_Sel).GetComponent<Text>();
		txt_SellButton_UnSel = transform.Find(path_txt_SellButton_UnSel).GetComponent<Text>();
		txt_PutButton_Sel = transform.Find(path_txt_PutButton_Sel).GetComponent<Text>();
		txt_PutButton_UnSel = transform.Find(path_txt_PutButton_UnSel).GetComponent<Text>();

		txt_ShelfCapacity = transform.Find(path_txt_ShelfCapacity).GetComponent<Text>();
	}
	private void FindButton() {
		btn_DecorateImage = transform.Find(path_btn_DecorateImage).GetComponent<Button>();
		btn_SellButton = transform.Find(path_btn_SellButton).GetComponent<Button>();
		btn_PutButton = transform.Find(path_btn_PutButton).GetComponent<Button>();

		AddDownUpAndExitEvent(btn_DecorateImage);
		AddDownUpAndExitEvent(btn_SellButton);
		AddDownUpAndExitEvent(btn_PutButton);

		btn_SellButton.onClick.AddListener(OnClickSellButton);
		btn_PutButton.onClick.AddListener(OnClickPutButton);
	}
	private void FindGameObject() {
		obj_ShelfCapacity =  transform.Find(path_obj_ShelfCapacity).gameObject;
		obj_PopularityAddNumber =  transform.Find(path_obj_PopularityAddNumber).gameObject;
	}
	private void FindTransform() {
	}
	private void FindImage() {
		img_DecorateImage = transform.Find(path_img_DecorateImage).GetComponent<Image>();
	}
	#endregion

	#region 按钮的点击子功能回调方法
	/// <summary>
	/// Returns unless a clean press armed the flag. The popup's static fields are filled before
	/// ShowUI, and clearing the flag afterward requires a new press for another sale.
	/// </summary>
	public void OnClickSellButton()
	{
		if(!isCanExecuteClickEvent) {
			return;
		}

		MyMapEditBuyOrSellActivity.sellNumALl = num;
		MyMapEditBuyOrSellActivity.imgCommit = img_DecorateImage.sprite;
		MyMapEditBuyOrSellActivity.thingName = txt_Name.text;
		MyMapEditBuyOrSellActivity.price = myShopDecorate_WallPaper.sellPrice;
		MyMapEditBuyOrSellActivity.backFun = SellSuccesss;
		MyMapEditBuyOrSellActivity.enterType = 0;
		UIMgr.Instance.ShowUI("MapEditorBuyOrSell2018",typeof(MyMapEditBuyOrSellActivity),"Canvas/MainCanvas/Prompt",MyDecorateWarehouseActivity.instance, null, false);
		isCanExecuteClickEvent = false;
	}

	/// <summary>
	/// Example: num 4, sellPrice 25, number 4 gives 100 gold, destroys the entry and deletes its
	/// row; number 1 gives 25 gold, stores 3 and shows "x3". Destroy is deferred, so the lines
	/// after it still run.
	/// </summary>
	public void SellSuccesss(int number)
	{
		int goldNum = number * myShopDecorate_WallPaper.sellPrice;					//金币数量
		MyData.player.Gold += goldNum;
		MyGDEController.ChangeGold();
		if (number == num) {
			Destroy (gameObject);
			MyDecorateWarehouseActivity.instance.gridActiveController.Refresh ();
			SqliteMethodImplementation.GetInstance().DelWareHouse_WallPaper(id, true);

			MyDecorateWarehouseActivity.instance.gridActiveController.GetComponent<RectTransform>().localPosition = Vector3.zero;
		} else {
			//更新单独一行Sqlite数据
			SqliteMethodImplementation.GetInstance().UpdateWareHouse_WallPaper(id, num - number, true);
			//更新界面数据
			num -= number;
			txt_Number.text = "x" + num;
		}
	}

	/// <summary>
	/// Acts only on an armed tap. It hands the wallpaper data and current count to the editor,
	/// attaches MyWallPaperControler to the object tagged "WallPaper", switches the scene UI and
	/// closes the warehouse. If no such tag exists, FindWithTag returns null and AddComponent
	/// throws.
	/// </summary>
	public virtual void OnClickPutButton()
	{
		if(isCanExecuteClickEvent) {

			GameObject goObj = GameObject.FindWithTag("WallPaper");
			MyWallPaperControler.decorateID = myShopDecorate_WallPaper.decorateID;
			MyEditActivity.shopWallPaper = myShopDecorate_WallPaper;
			MyEditActivity.wareHouseNum = num;

			MyWallPaperControler scMat = goObj.AddComponent<MyWallPaperControler>();
			MyDecorateWarehouseActivity.instance.ShowMainSceneUI(EditMapType.WareHouse_WallPaper);
			if (MyDecorateWarehouseActivity.instance) {
				MyDecorateWarehouseActivity.instance.CloseUI();
			}
		}
		// Reset whether or not the placement ran.
		isCanExecuteClickEvent = false;
	}

	#endregion

	/// <summary>
	/// Selected and unselected children get identical labels so the text does not change when the
	/// pressed state swaps them.
	/// </summary>
	private void InitLanguageDefault() {
		txt_SellButton_Sel.text = MyDictionary.dicLanguageTable["SellText_2"][MyData.LanguageID];
		txt_SellButton_UnSel.text = MyDictionary.dicLanguageTable["SellText_2"][MyData.LanguageID];
		txt_PutButton_Sel.text = MyDictionary.dicLanguageTable["PutText"][MyData.LanguageID];
		txt_PutButton_UnSel.text = MyDictionary.dicLanguageTable["PutText"][MyData.LanguageID];
	}
}
