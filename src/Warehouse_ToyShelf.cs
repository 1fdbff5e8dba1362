/*
 * Represents one shelf entry in the decoration warehouse list and handles its sell and place
 * actions. Awake finds the child texts, buttons and image by fixed paths under "DecorateWareItem",
 * wires press, release and exit listeners, and localizes the button labels. Start fills in the
 * name, count, capacity and sprite from myShopMateriShelf and num, so both must be set before the
 * first frame. The pointer callbacks and Update share isCanExecuteClickEvent and isCanPlayUpAnim:
 * a press arms both, and a second finger, a drag of 50 or more, or leaving the button disarms
 * them, so the onClick handlers act only on a clean tap. Selling opens a quantity popup whose
 * callback SellSuccesss pays gold and updates or deletes the SQLite row; placing attaches a
 * controller to a tagged scene object and closes the warehouse.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class Warehouse_ToyShelf : MonoBehaviour {

	/// <summary>
	/// Key for this entry's SQLite row and for the "Material|"+id lookup; it is also converted to
	/// an int for the per-shelf task record.
	/// </summary>
	public string id;								//阵列id
	/// <summary>
	/// Shown as "x"+num, passed to the popup as the most that can be sold, and reduced by a partial
	/// sale.
	/// </summary>
	public int num;									//数量

	/// <summary>
	/// These public paths are read in Awake by FindGameObject, and they point at the same children
	/// as path_txt_ShelfCapacity and path_txt_PopularityAddNumber.
	/// </summary>
	public string path_obj_ShelfCapacity = "DecorateWareItem/ShelfCapacity";
	public string path_obj_PopularityAddNumber = "DecorateWareItem/PopularityAddNumber";

	/// <summary>
	/// Supplies the name and info keys, capacity, sprite, sell price and shelf ID; it must be
	/// assigned before Start and before DecorateImage is pressed.
	/// </summary>
	public MyShopMateriShelf_3 myShopMateriShelf;	//阵列属性

	public GameObject obj_ShelfCapacity;			//阵列Number
	public GameObject obj_PopularityAddNumber;		//阵列Popularity

	[HideInInspector]public Button btn_DecorateImage;
	[HideInInspector]public Button btn_SellButton;
	[HideInInspector]public Button btn_PutButton;

	[HideInInspector]public Text txt_Name;
	[HideInInspector]public Text txt_Number;
	[HideInInspector]public Text txt_PopularityAddNumber;
	/// <summary>
	/// Public, but FindText overwrites it in Awake, so an Inspector value does not survive.
	/// </summary>
	public Text txt_ShelfCapacity;

	private Text txt_SellButton_Sel;
	private Text txt_SellButton_UnSel;
	private Text txt_PutButton_Sel;
	private Text txt_PutButton_UnSel;

	[HideInInspector]public Image img_DecorateImage;

	/// <summary>
	/// Holds the button from the last accepted press; release, exit and cancel animate this object
	/// rather than the one the event reports.
	/// </summary>
	private GameObject currentDownGo;
	/// <summary>
	/// Set on press and cleared by multi-touch, drag, exit or a handled click; the onClick handlers
	/// check it.
	/// </summary>
	private bool isCanExecuteClickEvent;
	/// <summary>
	/// Sums the finger movement since the press on each axis; it is reset when the press is
	/// cancelled or when no finger touches.
	/// </summary>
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
	/// True only between a press and the first release or cancel, so the up animation and hint
	/// hiding run once per press.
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
	/// Freezes camera movement while this entry is enabled; OnDisable turns it back on.
	/// MyCameraCollerNew.Instance must already exist.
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
		
		// This clears the click flag on every multi-touch frame, even after the up animation has
		// played; MyFingerController's own check clears it only while isCanPlayUpAnim is still
		// true.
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
				// Per-frame deltas accumulate while a press is live: x moves of 20, 20 and 15 give
				// 55, which is at least 50, so the press is cancelled. Either axis in either
				// direction counts.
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
			// With no finger down the totals restart from zero, so a drag from an earlier press
			// does not count toward the next one.
			scrollView_X_MoveDiatance = 0;
			scrollView_Y_MoveDiatance = 0;
		}
	}

	#region 添加事件
	private void ButtonDownEvent(GameObject go) {
		
		// A press made while two or more fingers touch is ignored, and the earlier currentDownGo
		// and flags stay as they were.
		if(Input.touchCount <= 1) {
			currentDownGo = go;
			ButtonDownAnim(go);
			isCanExecuteClickEvent = true;
			isCanPlayUpAnim = true;
		}
	}
	private void ButtonUpEvent(GameObject go) {
		// Release only restores the visuals and leaves the click flag set, so the Button onClick
		// that follows can still act.
		if(isCanPlayUpAnim) {
			ButtonUpAnim(currentDownGo);
			isCanPlayUpAnim = false;
		}
	}
	private void ButtonExitEvent(GameObject go) {
		// Dragging off the button cancels both the visuals and the pending click.
		if(isCanPlayUpAnim) {
			ButtonUpAnim(currentDownGo);
			isCanPlayUpAnim = false;
			isCanExecuteClickEvent = false;
		}
	}
	private void AddDownUpAndExitEvent(Button button) {
		// Each assignment replaces any earlier handler for that event on the same object.
		EventTriggerListener.Get(button.gameObject).onDown = ButtonDownEvent;
		EventTriggerListener.Get(button.gameObject).onUp = ButtonUpEvent;
		EventTriggerListener.Get(button.gameObject).onExit = ButtonExitEvent;
	}
	#endregion

	#region 按钮动画
	public void ButtonDownAnim(GameObject go) {
		// Returns early on null and on the two configured names; any other name that is not
		// matched below does nothing.
		if(go == null || go.name.Equals(MyConstantConfigPath.BUTTON_GRAYBACKGROUND_NAME) || go.name.Equals(MyConstantConfigPath.BUTTON_COLSEPOPWINDOW_NAME)) {
			return;
		} else if(go.name.Equals("SellButton") || go.name.Equals("PutButton")) {
			// The pressed state shows child 1 and hides child 0, and ButtonUpAnim reverses this,
			// so the children's order matters.
			go.transform.GetChild(0).gameObject.SetActive(false);
			go.transform.GetChild(1).gameObject.SetActive(true);
			go.transform.GetComponent<Animation>().Play("ButtonOnclickDown");
		} else if(go.name.Equals("DecorateImage")) {
			go.transform.GetComponent<Animation>().Play("ButtonOnclickDown");
			// Both localized keys from myShopMateriShelf must exist in dicLanguageTable for the
			// current LanguageID, or the lookup throws.
			AllInformationPrompt2018.Instance.HintInformationShow(go.transform, MyDictionary.dicLanguageTable[myShopMateriShelf.shelfName][MyData.LanguageID], MyDictionary.dicLanguageTable[myShopMateriShelf.shelfInfo][MyData.LanguageID],60,100,-100,1);
			MyButtonDown();
		}
	}
	public void MyButtonDown() {
	}
	public void ButtonUpAnim(GameObject go) {
		// Hides the hint before the name checks, so even a null or ignored object clears any
		// tooltip.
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
	/// FindText must run before InitLanguageDefault because the labels it sets come from FindText.
	/// A missing path makes Find return null and the next GetComponent throws.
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
	/// Runs in Start rather than Awake, so values set right after instantiation are used. Example:
	/// shelfLimt 20 gives the localized "ShelfCapacity" text, two spaces, then "20".
	/// </summary>
	public virtual void InitDate()
	{
		obj_ShelfCapacity.SetActive(true);
		obj_PopularityAddNumber.SetActive(false);

		txt_Name.text = MyDictionary.dicLanguageTable[myShopMateriShelf.shelfName][MyData.LanguageID];
		txt_Number.text = "x" + num;
		txt_ShelfCapacity.text = MyDictionary.dicLanguageTable["ShelfCapacity"][MyData.LanguageID] + "  " +myShopMateriShelf.shelfLimt;
		img_DecorateImage.sprite = MyPoolManager.instance.GetSprite(myShopMateriShelf.shopShowUI);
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
	/// Static fields on the popup activity must be set before ShowUI opens it. Clearing the flag
	/// afterward means a second sell needs a new press.
	/// </summary>
	public void OnClickSellButton()
	{
		if(!isCanExecuteClickEvent) {
			return;
		}
		MyMapEditBuyOrSellActivity.enterType = 0;
		MyMapEditBuyOrSellActivity.sellNumALl = num;
		MyMapEditBuyOrSellActivity.imgCommit = img_DecorateImage.sprite;
		MyMapEditBuyOrSellActivity.thingName = txt_Name.text;
		MyMapEditBuyOrSellActivity.price = myShopMateriShelf.sellPrice;
		MyMapEditBuyOrSellActivity.backFun = SellSuccesss;
		UIMgr.Instance.ShowUI("MapEditorBuyOrSell2018", typeof(MyMapEditBuyOrSellActivity), "Canvas/MainCanvas/Prompt", MyDecorateWarehouseActivity.instance, null, false);
		isCanExecuteClickEvent = false;
	}

	/// <summary>
	/// Number is the amount chosen in the popup. With num 5 and sellPrice 10, selling 3 adds 30
	/// gold, writes 2 to the row and shows "x2"; selling 5 destroys the entry, deletes the row and
	/// resets the grid position.
	/// </summary>
	public void SellSuccesss(int number)
	{
		int goldNum = number * myShopMateriShelf.sellPrice;					//金币数量

		MyData.player.Gold += goldNum;
		MyGDEController.ChangeGold();
		if (number == num) {
			// Destroy takes effect at the end of the frame, so the rest of this method still runs
			// on this component.
			Destroy (gameObject);
			MyDecorateWarehouseActivity.instance.gridActiveController.Refresh ();
			SqliteMethodImplementation.GetInstance().DelWareHouse_ToyShelf(id);

			MyDecorateWarehouseActivity.instance.gridActiveController.GetComponent<RectTransform>().localPosition = Vector3.zero;
		} else {
			//更新单独一行Sqlite数据
			SqliteMethodImplementation.GetInstance().UpdateWareHouse_ToyShelf(id, num - number);
			//更新界面数据
			num -= number;
			txt_Number.text = "x" + num;
		}
		// Lowers the stored shelf total by the amount sold, with a floor of 0: a total of 2 and a
		// sale of 3 store 0.
		if (MyData.dicMySingleData["shelfTotalNum_3"] > number) {
			SqliteMethodImplementation.GetInstance().UpdateAssetsNum ("shelfTotalNum_3", (MyData.dicMySingleData ["shelfTotalNum_3"] - number));
		} else {
			SqliteMethodImplementation.GetInstance().UpdateAssetsNum ("shelfTotalNum_3", 0);
		}
		MyTools.SaveDataBase_SystemTask(Task_EventType.ShoppingMaterialShelf, 1,3);
		MyTools.SaveDataBase_SystemTask(Task_EventType.ShoppingMaterialShelf_One, 1, MyTools.MaterialShelfIDChangeStringToInt(id));

		// Requires an entry under "Material|"+id; if the key is missing, the indexer throws
		// KeyNotFoundException.
		MyShopping2018MaterialShelf_3 shelf = MyShoppingActivity2018.instance.dicObjList ["Material|" + id].GetComponent<MyShopping2018MaterialShelf_3>();

		SqliteMethodImplementation.GetInstance().GetWareHouse_ToyShelf();
	}

	/// <summary>
	/// Acts only on an armed tap. It records the shelf ID, attaches a placement controller to the
	/// object tagged "sellMaterialShelf", switches the scene UI and closes the warehouse. If no
	/// object has that tag, FindWithTag returns null and AddComponent throws.
	/// </summary>
	public virtual void OnClickPutButton()
	{
		if(isCanExecuteClickEvent) {
			
			GameObject goObj = GameObject.FindWithTag("sellMaterialShelf");
			MyMaterialShelfController.materialID = myShopMateriShelf.shelfID;
			MyEditActivity.materialShelf_ID = myShopMateriShelf.shelfID;

			MyShopping2018MaterialShelf_3 shelf = MyShoppingActivity2018.instance.dicObjList ["Material|" + id].GetComponent<MyShopping2018MaterialShelf_3>();

			MyMaterialShelfController scMat = goObj.AddComponent<MyMaterialShelfController>();
			MyDecorateWarehouseActivity.instance.ShowMainSceneUI(EditMapType.WareHouse_MaterialShelf);
			if (MyDecorateWarehouseActivity.instance) {
				MyDecorateWarehouseActivity.instance.CloseUI();
			}
		}
		// Cleared on both paths, so an unarmed click also leaves the flag false.
		isCanExecuteClickEvent = false;
	}

	#endregion

	/// <summary>
	/// The same text goes into both the selected and unselected children, so the label matches in
	/// the pressed and released states.
	/// </summary>
	private void InitLanguageDefault() {
		txt_SellButton_Sel.text = MyDictionary.dicLanguageTable["SellText_2"][MyData.LanguageID];
		txt_SellButton_UnSel.text = MyDictionary.dicLanguageTable["SellText_2"][MyData.LanguageID];
		txt_PutButton_Sel.text = MyDictionary.dicLanguageTable["PutText"][MyData.LanguageID];
		txt_PutButton_UnSel.text = MyDictionary.dicLanguageTable["PutText"][MyData.LanguageID];
	}
}
