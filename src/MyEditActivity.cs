/*
 * Runs the shop scene's map editor. At start it reads the static enterType, which the shop or
 * warehouse screen sets together with the item descriptors, gameObj and the shelf or build
 * references before this UI opens, and sets up the matching placement flow. Each button handler
 * then branches on enterType. Shop flows charge gold, diamond or friendship, warehouse flows lower
 * the warehouse count, and both write rows through SqliteMethodImplementation, finish the scene
 * object, remove its edit controller and fall back to floor mode or the other (ornament) mode.
 * Pointer handlers and a per-frame finger check keep isCanExecuteClickEvent true only for a tap
 * that neither drags 50 pixels nor adds a second finger, and every click handler returns early
 * without it. Most actions end by recomputing popularity from every placed decoration in
 * UpdatePeopleValue.
 */
using System;
using DG.Tweening;
using proto.UserMaterials;
using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// Implements UIMgr.ILoadUIListener so it can be passed as the listener when it opens the buy
/// dialog, the warehouse or the shop through UIMgr.ShowUI; the Failure and FiniSh callbacks do
/// nothing.
/// </summary>
public class MyEditActivity : BaseUI, UIMgr.ILoadUIListener
{

	/// <summary>
	/// wareHouseNum holds the warehouse count of the item being placed and is set from outside. The
	/// save helpers treat a value of 1 as the last copy and delete the warehouse row; otherwise
	/// they pre-decrement it and write it back. keyID is the floor row that PutInWareButton resets.
	/// </summary>
	public static int wareHouseNum = 0, keyID;
	/// <summary>
	/// Row key returned by AddOrnament in SaveOrnament; BuyOne hands it to
	/// PutSuccessBuyAgainFromShopping so the placed copy knows its database row.
	/// </summary>
	private int myKeyID;
	/// <summary>
	/// Chooses the setup in InitDate and the branch taken by the OK, Cancel, BuyOne and Overspread
	/// handlers. The OK handler's tail and most cancel paths set it back to Shopping_Default.
	/// </summary>
	public static EditMapType enterType;
	/// <summary>
	/// True while a placement or move is in progress. BeginMode clears it, and OnClickBackButton
	/// uses it to choose between cancelling the edit and closing the editor.
	/// </summary>
	public static bool isEditing = true;

	/// <summary>
	/// Shop descriptors for the item being placed. Other screens fill them; this class reads their
	/// cost type, cost, ID, name, picture and popularity fields, and the Shopping2018 objects
	/// receive BuySuccess calls.
	/// </summary>
	public static MyShopDecorate_WallDecoration shopWallDecoration = new MyShopDecorate_WallDecoration();
	public static MyShopping2018OWallDecoration myShopping2018OWallDecoration = new MyShopping2018OWallDecoration();
	public static bool isCanPutOn = true;

	public static MyShopping2018WallPaper myShopping2018WallPaper = new MyShopping2018WallPaper();
	public static MyShopDecorate_WallPaper shopWallPaper = new MyShopDecorate_WallPaper();

	public static MyShopping2018Floor myShopping2018Floor = new MyShopping2018Floor();
	public static MyShopDecorate_Floor shopFloor = new MyShopDecorate_Floor();

	public static MyShopping2018Ornament myShopping2018Ornament = new MyShopping2018Ornament();
	public static MyShopDecorate_Ornament shopOrnament = new MyShopDecorate_Ornament();
	/// <summary>
	/// Set by EnterOtherMode and EnterFloorMode and cleared by BeginMode. The OK handler commits a
	/// moved object only when one of them is set.
	/// </summary>
	public bool ornamentMode, floorMode;
	/// <summary>
	/// Selects the case PutInWareButton runs when an already placed object is sent back to the
	/// warehouse.
	/// </summary>
	public static ThingNomalType myThingType;
	public static MyWallPaperLinsten wallLinsten;

	/// <summary>
	/// Set by the material-shelf shop screens. IsLimitMaterial and the add helpers test them in the
	/// order 1 to 4 with Unity's null check and act on the first one set; OK and Cancel clear all
	/// four after a material shelf flow.
	/// </summary>
	public static MyShopping2018MaterialShelf_1 shelf_1;
	public static MyShopping2018MaterialShelf_2 shelf_2;
	public static MyShopping2018MaterialShelf_3 shelf_3;
	public static MyShopping2018MaterialShelf_4 shelf_4;
	public static string materialShelf_ID;
	/// <summary>
	/// Warehouse tables indexed by a material shelf ID's numeric prefix minus one. For example,
	/// "3_x" gives index 2, the toy shelf table. The order must match the prefixes 1 to 4 used in
	/// PutInWareButton and AddMaterialShelf.
	/// </summary>
	private string[] tableName = new string[]
	{
		"myDecorateWarehouse_AnimalShelf",
		"myDecorateWarehouse_PlantShelf",
		"myDecorateWarehouse_ToyShelf",
		"myDecorateWarehouse_MachineShelf"
	};

	/// <summary>
	/// bioShelfActivity supplies limt and currentHaveNumber, which are checked before a pet shelf
	/// is bought, and receives BuySuccess. bioShelf supplies the price, prefab and shelf ID.
	/// </summary>
	public static MyShopping2018BioShelf bioShelfActivity;
	public static MyShopBioShelf2018 bioShelf;

	public static MyShopping2018Build myShopping2018BuildActivity;
	public static MyShopBuild shopBuild;
	/// <summary>
	/// Indexes shopBuild.costType and shopBuild.costMoney, and is combined with shopBuild.noID into
	/// the building ID in AddBuild.
	/// </summary>
	public static int buildIndex;
	/// <summary>
	/// Scene object currently being placed or moved. Most save helpers read components from it, so
	/// it must be set before any OK or BuyOne path runs. The OK handler and several cancel paths
	/// set it to null.
	/// </summary>
	public static GameObject gameObj;
	/// <summary>
	/// Click gate: set on pointer down, cleared by a second finger, a drag of 50 or more, or
	/// pointer exit, and cleared again at the end of most handlers so one tap triggers one action.
	/// </summary>
	public static bool isCanExecuteClickEvent = false;
	/// <summary>
	/// Set in OnInit and cleared in Close so other code can reach the open editor.
	/// </summary>
	public static MyEditActivity instance;

	/// <summary>
	/// Button under the current press, kept so the release animation plays on it even when the
	/// finger lifts elsewhere.
	/// </summary>
	private GameObject currentDownGo;
	/// <summary>
	/// Touch movement summed since the press and compared against 50 in MyFingerController; reset
	/// when no finger is down.
	/// </summary>
	private float scrollView_X_MoveDiatance;
	private float scrollView_Y_MoveDiatance;
	private int downFingerNum;
	/// <summary>
	/// False while a button is held and the camera is locked; MyFingerController unlocks the camera
	/// and sets it back once all fingers lift.
	/// </summary>
	private bool isCanMove = true;
	/// <summary>
	/// Makes the release animation play at most once per press, whichever of release, exit, drag or
	/// second finger comes first.
	/// </summary>
	private bool isCanPlayUpAnim = true;
	private float lastScrollViewDataX = -10f;

	#region 控件引用命名规则
	public Button btnGoShopButton;
	public Button btnGoDecorateWarehouseButton;
	public Button btnYesButton;
	public Button btnCancelButton;
	public Button btnBuyOneButton;
	public Button btnSellButton;
	public Button btnPutInWareButton;
	public Button btnRotateButton;
	public Button btnOverspreadButton;
	public Button btnOkButton;
	private Button btnOrnamentModeButton;
	private Button btnFloorModeButton;

	private Text txtMainInterface_Shop;
	private Text txtWarehouse;
	private Text txtOrnamentMode;
	private Text txtFloorMode;
	private Text txtShop_Cost;
	private Text txtCostNumber;

	private Transform transChooseMode;
	public Transform transEditorMode;
	public Transform transBuyCostHint;

	private Image imgCostImage;
	private Image imgCancelButtonBg, imgCancelButtonModeImage;
	private Image imgBuyOneButtonBg, imgBuyOneButtonModeImage;
	private Image imgSellButtonBg, imgSellButtonModeImage;
	private Image imgPutInWareButtonBg, imgPutInWareButtonModeImage;
	private Image imgRotateButtonBg, imgRotateButtonModeImage;
	private Image imgOverspreadButtonBg, imgOverspreadButtonModeImage;
	public Image imgOkButtonBg;
	private Image imgOkButtonModeImage;

	/// <summary>
	/// Gray material loaded in FindImage. Besides greying images it serves as the disabled flag:
	/// handlers compare an image's material to it and return when they match.
	/// </summary>
	private Material UGUI_SpriteGray;

	/// <summary>
	/// Two sprite objects spawned in OnInit at the entry and exit cells. BeginMode shows them,
	/// EnterFloorMode hides them and Close destroys them.
	/// </summary>
	private GameObject[] zhangaizhuang = new GameObject[2];
	#endregion

	#region UI资源路径命名规则
	/// <summary>
	/// Paths are resolved with transform.Find relative to this UI's root. A renamed node in the
	/// prefab makes Find return null, and Init then throws when it reads the component.
	/// </summary>
	private string path_transChooseMode = "MapEditor/ChooseMode";
	private string path_transEditorMode = "MapEditor/EditorMode";
	private string path_transBuyCostHint = "MapEditor/BuyCostHint";

	private string path_txtMainInterface_Shop = "MapEditor/GoShopButton/MainInterface_Shop";
	private string path_txtWarehouse = "MapEditor/GoDecorateWarehouseButton/Warehouse";
	private string path_txtOrnamentMode = "MapEditor/ChooseMode/ChooseMode/OrnamentModeButton/OrnamentMode";
	private string path_txtFloorMode = "MapEditor/ChooseMode/ChooseMode/FloorModeButton/FloorMode";
	private string path_txtCostNumber = "MapEditor/BuyCostHint/Background/Buy";
	private string path_txtShop_Cost = "MapEditor/BuyCostHint/Background/Shop_Cost";

	private string path_btnGoShopButton = "MapEditor/GoShopButton";
	private string path_btnGoDecorateWarehouseButton = "MapEditor/GoDecorateWarehouseButton";
	private string path_btnYesButton = "MapEditor/ChooseMode/YesButton";
	private string path_btnCancelButton = "MapEditor/EditorMode/CancelButton";
	private string path_btnBuyOneButton = "MapEditor/EditorMode/BuyOneButton";
	private string path_btnSellButton = "MapEditor/EditorMode/SellButton";
	private string path_btnPutInWareButton = "MapEditor/EditorMode/PutInWareButton";
	private string path_btnRotateButton = "MapEditor/EditorMode/RotateButton";
	private string path_btnOverspreadButton = "MapEditor/EditorMode/OverspreadButton";
	private string path_btnOkButton = "MapEditor/EditorMode/OkButton";
	private string path_btnFloorModeButton = "MapEditor/ChooseMode/ChooseMode/FloorModeButton";
	private string path_btnOrnamentModeButton = "MapEditor/ChooseMode/ChooseMode/OrnamentModeButton";

	private string path_imgCostImage = "MapEditor/BuyCostHint/Background/Shop_Cost/CostImage";
	private string path_imgCancelButtonBg = "MapEditor/EditorMode/CancelButton/Bg";
	private string path_imgCancelButtonImage = "MapEditor/EditorMode/CancelButton/ModeImage";
	private string path_imgBuyOneButtonBg = "MapEditor/EditorMode/BuyOneButton/Bg";
	private string path_imgBuyOneButtonImage = "MapEditor/EditorMode/BuyOneButton/ModeImage";
	private string path_imgSellButtonBg = "MapEditor/EditorMode/SellButton/Bg";
	private string path_imgSellButtonImage = "MapEditor/EditorMode/SellButton/ModeImage";
	private string path_imgPutInWareButtonBg = "MapEditor/EditorMode/PutInWareButton/Bg";
	private string path_imgPutInWareButtonImage = "MapEditor/EditorMode/PutInWareButton/ModeImage";
	private string path_imgRotateButtonBg = "MapEditor/EditorMode/RotateButton/Bg";
	private string path_imgRotateButtonImage = "MapEditor/EditorMode/RotateButton/ModeImage";
	private string path_imgOverspreadButtonBg = "MapEditor/EditorMode/OverspreadButton/Bg";
	private string path_imgOverspreadButtonImage = "MapEditor/EditorMode/OverspreadButton/ModeImage";
	private string path_imgOkButtonBg = "MapEditor/EditorMode/OkButton/Bg";
	private string path_imgOkButtonImage = "MapEditor/EditorMode/OkButton/ModeImage";

	#endregion

	/// <summary>
	/// Registers the instance, spawns the two markers under the parent of the Floor-tagged object,
	/// lifts them 6 units in z above the entry and exit cells, centres the camera on the middle
	/// shop cell, then runs Init.
	/// </summary>
	protected override void OnInit()
	{
		base.OnInit();
		instance = this;
		Transform selectFloor= GameObject.FindWithTag("Floor").transform.parent;
		zhangaizhuang[0] = MyPoolManager.instance.GetGameObj("shop_floor_1_1", selectFloor);
		zhangaizhuang[1] = MyPoolManager.instance.GetGameObj("shop_floor_1_1", selectFloor);
		zhangaizhuang[0].GetComponent<SpriteRenderer>().sprite = MyPoolManager.instance.GetSprite("zhangaizhuan");
		zhangaizhuang[1].GetComponent<SpriteRenderer>().sprite = MyPoolManager.instance.GetSprite("zhangaizhuan");
		zhangaizhuang[0].transform.position = MyData.dicMap[MyData.entyr_SuperMarket].MyVector3() + new Vector3(0, 0, 6);
		zhangaizhuang[1].transform.position = MyData.dicMap[MyData.exit_SuperMarket].MyVector3() + new Vector3(0, 0, 6);
		// The middle cell's key is row/2 * 24 + column index, with 24 as the row stride of dicMap
		// keys here. For 6 rows and 8 columns: 3*24 + (8/2-1) = 75. For 7 columns the column index
		// is 7/2 = 3, which gives the same 75.
		var temp180 = MyData.shopItemRow / 2;
		var temp181 = 0;
		if (MyData.shopItemColumn % 2 == 0)
		{
			temp181 = MyData.shopItemColumn / 2 - 1;
		}
		else
		{
			temp181 = MyData.shopItemColumn / 2;
		}
		int temp182 = temp180 * 24 + temp181;
		Vector2 temp183 = MyData.dicMap[temp182].MyVector3();
		// The camera is not moved while the guidance manager exists and reports event 65 as
		// active.
		if (BeginnerGuidanceManager2018.instance == null || !BeginnerGuidanceManager2018.instance.IsEventBeginner(65))
		{
			MyCameraCollerNew.Instance.NeedMoveCamera(temp183);
		}
		ChangRobatPoint();
		// Init finds the controls and then calls InitDate, which dispatches on enterType, so
		// enterType and the related static fields must already be set when this UI is created.
		Init();
	}

	/// <summary>
	/// While the editor is enabled, the cell after the entry is marked as an obstacle, the floor
	/// highlight is hidden and scene pointing is turned off; OnDisable undoes all three and
	/// recomputes popularity.
	/// </summary>
	void OnEnable()
	{
		MyData.dicOrnamentPoint[MyData.entyr_SuperMarket + 1].GridType = GridType.Obstacle;
		MySceneShopScriptInit.instance.HintFloor();
		MySceneInputController.Instance.isCanPoint = false;
	}

	void OnDisable()
	{
		MyData.dicOrnamentPoint[MyData.entyr_SuperMarket + 1].GridType = GridType.Normal;
		MySceneShopScriptInit.instance.ShowFloor();
		UpdatePeopleValue();
	}
	// Use this for initialization
	void Start()
	{
		// Refreshes the shelf controllers once, then walks the children of the sellBioShelf-tagged
		// object; a missing tag makes FindWithTag return null and this throws.
		MyTools.UpdateShelfController();
		Transform TaskShelfDatas = GameObject.FindWithTag("sellBioShelf").transform;
		for (int i = 0; i < TaskShelfDatas.childCount; i++)
		{
			MySellBioScript temp = TaskShelfDatas.GetChild(i).GetComponent<MySellBioScript>();
		}

	}
	/// <summary>
	/// A second finger cancels any pending tap and plays the release animation once. Releasing the
	/// mouse button gives camera movement back.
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
		if (Input.GetMouseButtonUp(0))
		{
			MyCameraCollerNew.Instance.IsCameraMove = true;
		}
		MyFingerController();
	}
	public void Failure()
	{

	}
	public void FiniSh(BaseUI ui)
	{

	}

	/// <summary>
	/// 手指控制器
	/// </summary>
	public void MyFingerController()
	{
		// With two or more touches the tap is cancelled. With one touch the finger's movement is
		// summed, and once either axis reaches 50 the tap is cancelled and the sums reset; for
		// example x deltas of 20, 20 and 15 give 55 and cancel it. With no touch the sums reset
		// and a locked camera is unlocked.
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
			if (!isCanMove)
			{
				MyCameraCollerNew.Instance.IsCameraMove = true;
				isCanMove = true;
			}


		}
	}

	#region UGUI的点击事件

	/// <summary>
	/// Ignores presses made while more than one finger is down. A press records the button, plays
	/// sound 20001 (the OK button instead plays 20008 at the end of its handler), starts the press
	/// animation and arms the click gate.
	/// </summary>
	private void ButtonDownEvent(GameObject go)
	{
		if (Input.touchCount <= 1)
		{
			this.currentDownGo = go;
			if (go.name.Equals("OkButton") == false)
			{
				MusicController.instance.PlayPointMusic(20001);
			}
			ButtonDownAnim(go);
			isCanExecuteClickEvent = true;
			isCanPlayUpAnim = true;
		}
	}

	/// <summary>
	/// Release only plays the release animation and leaves the gate armed, so the Button's onClick
	/// that follows can still run.
	/// </summary>
	private void ButtonUpEvent(GameObject go)
	{
		if (isCanPlayUpAnim)
		{
			ButtonUpAnim(currentDownGo);
			isCanPlayUpAnim = false;
		}
	}

	/// <summary>
	/// Leaving the button also disarms the gate, so a finger that slides off and lifts does not
	/// trigger the click.
	/// </summary>
	private void ButtonExitEvent(GameObject go)
	{
		if (isCanPlayUpAnim)
		{
			ButtonUpAnim(currentDownGo);
			isCanPlayUpAnim = false;
			isCanExecuteClickEvent = false;
		}
	}

	/// <summary>
	/// EventTriggerListener.Get is called for each delegate on the button's GameObject, and the
	/// three pointer handlers are assigned to its onDown, onUp and onExit.
	/// </summary>
	private void AddDownUpAndExitEvent(Button button)
	{
		EventTriggerListener.Get(button.gameObject).onDown = ButtonDownEvent;
		EventTriggerListener.Get(button.gameObject).onUp = ButtonUpEvent;
		EventTriggerListener.Get(button.gameObject).onExit = ButtonExitEvent;
	}

	/// <summary>
	/// Names equal to the special string return before any animation. Other buttons play
	/// "ButtonOnclickDown" from their Animation component and lock camera movement until all
	/// fingers lift, so the Animation component must be present.
	/// </summary>
	private void ButtonDownAnim(GameObject go)
	{
		if (go.name.Equals("特殊情况")|| go.name.Equals("特殊情况"))
		{
			return;
		}
		if (go.name.Equals("特殊情况") || go.name.Equals("特殊情况"))
		{
			go.transform.GetChild(0).gameObject.SetActive(false);
			go.transform.GetChild(1).gameObject.SetActive(true);
		}
		else if (go.name.Equals("特殊情况"))
		{
			return;
		}
		else
		{
			go.transform.GetComponent<Animation>().Play("ButtonOnclickDown");
			MyCameraCollerNew.Instance.IsCameraMove = false;
			isCanMove = false;
		}
	}
	private void ButtonUpAnim(GameObject go)
	{
		// currentDownGo is null until the first press, and Update or MyFingerController can call
		// this before one happens.
		if (go == null)
		{
			return;
		}
		if (go.name.Equals("特殊情况") || go.name.Equals("特殊情况"))
		{
			return;
		}
		if (go.name.Equals("特殊情况") || go.name.Equals("特殊情况"))
		{
			go.transform.GetChild(0).gameObject.SetActive(true);
			go.transform.GetChild(1).gameObject.SetActive(false);
		}
		else if (go.name.Equals("特殊情况"))
		{
			return;
		}
		else
		{
			// Plays "ButtonOnclickUp"; the camera lock set on press is cleared in
			// MyFingerController, not here.
			go.transform.GetComponent<Animation>().Play("ButtonOnclickUp");
		}
	}
	#region OkButton
	public void OnClickBtnOkButton()
	{
		// Confirms the current placement. The handler stops without changes when the tap was
		// cancelled or the OK image is gray. Each shop branch compares the price with the matching
		// currency; when the player is short, a localized hint is shown and the handler returns
		// before anything is charged or saved. Otherwise the currency is deducted, MyGDEController
		// is told, the item is saved, the scene object is finished and the edit controller is
		// removed.
		if (isCanExecuteClickEvent == false || imgOkButtonBg.material == UGUI_SpriteGray)
		{
			return;
		}

		// SaveWallDecorationToDB also removes the wall decoration controller and clears gameObj,
		// so nothing in this branch reads gameObj after it.
		if (enterType == EditMapType.Shopping_Shop_WallDecoration)//满足购买墙饰条件放墙饰
		{
			switch (shopWallDecoration.decorateCostType)
			{
				case (int)CostType.GOLD:
					if (MyData.player.Gold < shopWallDecoration.decorateCostNum)//不满足条件
					{
						WaitOpenHint.Instance.TextHint(MyDictionary.dicLanguageTable["GoldNotEnough_Text"][MyData.LanguageID]);
						return;
					}
					else
					{
						MyData.player.Gold -= shopWallDecoration.decorateCostNum;
						MyGDEController.ChangeGold();
						SaveWallDecorationToDB();
					}
					break;
				case (int)CostType.DIAMOND:
					if (MyData.player.Diamond < shopWallDecoration.decorateCostNum)//不满足条件
					{
						WaitOpenHint.Instance.TextHint(MyDictionary.dicLanguageTable["DiamondNotEnough_Text"][MyData.LanguageID]);
						return;
					}
					else
					{
						SaveWallDecorationToDB();
						MyData.player.Diamond -= shopWallDecoration.decorateCostNum;
						MyGDEController.ChangeDiamond();
					}
					break;
				case (int)CostType.FRIENDSHIP:
					if (MyData.player.Friendship < shopWallDecoration.decorateCostNum)//不满足条件
					{
						WaitOpenHint.Instance.TextHint(MyDictionary.dicLanguageTable["FriendshipNotEnough_Text"][MyData.LanguageID]);
						return;
					}
					else
					{
						MyData.player.Friendship -= shopWallDecoration.decorateCostNum;
						MyGDEController.ChangeFriendShip();
						SaveWallDecorationToDB();
					}
					break;
			}

			EnterOtherMode();
		}
		else if (enterType == EditMapType.Shopping_Shop_WallPaper)//满足购买墙纸条件放墙纸
		{
			if (imgOkButtonBg.material == UGUI_SpriteGray)
			{
				return;
			}
			switch (shopWallPaper.decorateCostType)//付款
			{
				case (int)CostType.GOLD:
					if (MyData.player.Gold < shopWallPaper.decorateCostNum)//不满足条件
					{
						WaitOpenHint.Instance.TextHint(MyDictionary.dicLanguageTable["GoldNotEnough_Text"][MyData.LanguageID]);
						return;
					}
					else
					{
						MyData.player.Gold -= shopWallPaper.decorateCostNum;
						MyGDEController.ChangeGold();
						SaveWallPaperToDB();
					}
					break;
				case (int)CostType.DIAMOND:
					if (MyData.player.Diamond < shopWallPaper.decorateCostNum)//不满足条件
					{
						WaitOpenHint.Instance.TextHint(MyDictionary.dicLanguageTable["DiamondNotEnough_Text"][MyData.LanguageID]);
						return;
					}
					else
					{
						MyData.player.Diamond -= shopWallPaper.decorateCostNum;
						MyGDEController.ChangeDiamond();
						SaveWallPaperToDB();
					}
					break;
				case (int)CostType.FRIENDSHIP:
					if (MyData.player.Friendship < shopWallPaper.decorateCostNum)//不满足条件
					{
						WaitOpenHint.Instance.TextHint(MyDictionary.dicLanguageTable["FriendshipNotEnough_Text"][MyData.LanguageID]);
						return;
					}
					else
					{
						MyData.player.Friendship -= shopWallPaper.decorateCostNum;
						MyGDEController.ChangeFriendShip();

						SaveWallPaperToDB();
					}
					break;
			}



			// After payment the wallpaper is committed: default shader, editing off, first child
			// hidden, Sure(), and the controller on the parent wall container is destroyed so
			// drags stop moving it.
			gameObj.GetComponent<MyWallPaperLinsten>().WallPaperChangDefaultShader();
			gameObj.GetComponent<MyWallPaperLinsten>().isEditorState = false;
			gameObj.transform.GetChild(0).gameObject.SetActive(false);
			gameObj.GetComponent<MyWallPaperLinsten>().Sure();
			UnityEngine.Object.Destroy(gameObj.transform.parent.GetComponent<MyWallPaperControler>());

			EnterFloorMode();
		}
		else if (enterType == EditMapType.Shopping_Shop_Floor)//满足购买地板条件放地板
		{
			if (imgOkButtonBg.material == UGUI_SpriteGray)
			{
				return;
			}
			// The floor listener is read before the payment switch; SvaeFloorToDB then saves the
			// floor after the switch, whichever case charged.
			MyFloorrLinsten floor = gameObj.GetComponent<MyFloorrLinsten>();
			switch (shopFloor.decorateCostType)
			{
				case (int)CostType.GOLD:
					if (MyData.player.Gold < shopFloor.decorateCostNum)//不满足条件
					{
						WaitOpenHint.Instance.TextHint(MyDictionary.dicLanguageTable["GoldNotEnough_Text"][MyData.LanguageID]);
						return;
					}
					else
					{
						MyData.player.Gold -= shopFloor.decorateCostNum;
						MyGDEController.ChangeGold();
					}
					break;
				case (int)CostType.DIAMOND:
					if (MyData.player.Diamond < shopFloor.decorateCostNum)//不满足条件
					{
						WaitOpenHint.Instance.TextHint(MyDictionary.dicLanguageTable["DiamondNotEnough_Text"][MyData.LanguageID]);
						return;
					}
					else
					{
						MyData.player.Diamond -= shopFloor.decorateCostNum;
						MyGDEController.ChangeDiamond();
					}
					break;
				case (int)CostType.FRIENDSHIP:
					if (MyData.player.Friendship < shopFloor.decorateCostNum)//不满足条件
					{
						WaitOpenHint.Instance.TextHint(MyDictionary.dicLanguageTable["FriendshipNotEnough_Text"][MyData.LanguageID]);
						return;
					}
					else
					{
						MyData.player.Friendship -= shopFloor.decorateCostNum;
						MyGDEController.ChangeFriendShip();
					}
					break;
			}
			SvaeFloorToDB();
			floor.ChangPic();

			// Removes the floor controller's move object and then the controller component itself.
			UnityEngine.Object.Destroy(MyFloorControler.instance.move.gameObject);
			UnityEngine.Object.Destroy(gameObj.transform.parent.GetComponent<MyFloorControler>());
			// This increment is later overwritten, because UpdatePeopleValue at the end of the
			// handler recomputes Popularity from every placed item.
			MyData.player.Popularity += shopFloor.decorateAddPopularity;
			EnterFloorMode();
		}
		else if (enterType == EditMapType.Shopping_Shop_Ornament)//满足购买装饰条件放装饰
		{
			if (imgOkButtonBg.material == UGUI_SpriteGray)
			{
				return;
			}
			switch (shopOrnament.decorateCostType)
			{
				case (int)CostType.GOLD:
					if (MyData.player.Gold < shopOrnament.decorateCostNum)//不满足条件
					{
						WaitOpenHint.Instance.TextHint(MyDictionary.dicLanguageTable["GoldNotEnough_Text"][MyData.LanguageID]);
						return;
					}
					else
					{
						MyData.player.Gold -= shopOrnament.decorateCostNum;
						MyGDEController.ChangeGold();
						SaveOrnament();
					}
					break;
				case (int)CostType.DIAMOND:
					if (MyData.player.Diamond < shopOrnament.decorateCostNum)//不满足条件
					{
						WaitOpenHint.Instance.TextHint(MyDictionary.dicLanguageTable["DiamondNotEnough_Text"][MyData.LanguageID]);
						return;
					}
					else
					{
						MyData.player.Diamond -= shopOrnament.decorateCostNum;
						MyGDEController.ChangeDiamond();
						SaveOrnament();
					}
					break;
				case (int)CostType.FRIENDSHIP:
					if (MyData.player.Friendship < shopOrnament.decorateCostNum)//不满足条件
					{
						WaitOpenHint.Instance.TextHint(MyDictionary.dicLanguageTable["FriendshipNotEnough_Text"][MyData.LanguageID]);
						return;
					}
					else
					{
						MyData.player.Friendship -= shopOrnament.decorateCostNum;
						MyGDEController.ChangeFriendShip();
						SaveOrnament();
					}
					break;
			}
			gameObj.GetComponent<MyOrnamentLinsten>().PutSuccess();
			UnityEngine.Object.Destroy(gameObj.transform.parent.GetComponent<MyOrnamentControler>());
			// The static instance is cleared by hand because the default branch and the cancel
			// handler test MyOrnamentControler.instance to find out what is being edited.
			MyOrnamentControler.instance = null;
			enterType = EditMapType.Shopping_Default;
			MyData.player.Popularity += shopOrnament.decorateAddPopularity;

			EnterOtherMode();
		}
		else if (enterType == EditMapType.Shopping_Shop_MaterialShelf)//满足购买材料架条件放材料架
		{
			if (imgOkButtonBg.material == UGUI_SpriteGray)
			{
				return;
			}
			// IsLimitMaterial shows the "fullGoods" hint itself when the selected shelf group is
			// at its limit.
			if (IsLimitMaterial() == false)
			{
				return;
			}
			// Material shelf prices come from the shelf table keyed by materialShelf_ID rather
			// than from a shop descriptor.
			int moneyType = MyDictionary.dicMyShopMaterialShelf2018[materialShelf_ID].shelfCostType;
			int moneyNum = MyDictionary.dicMyShopMaterialShelf2018[materialShelf_ID].shelfCostNum;
			switch (moneyType)
			{
				case (int)CostType.GOLD:
					if (MyData.player.Gold < moneyNum)//不满足条件
					{
						WaitOpenHint.Instance.TextHint(MyDictionary.dicLanguageTable["GoldNotEnough_Text"][MyData.LanguageID]);
						return;
					}
					else
					{
						MyData.player.Gold -= moneyNum;
						MyGDEController.ChangeGold();
						AddMaterialShelf();
					}
					break;
				case (int)CostType.DIAMOND:
					if (MyData.player.Diamond < moneyNum)//不满足条件
					{
						WaitOpenHint.Instance.TextHint(MyDictionary.dicLanguageTable["DiamondNotEnough_Text"][MyData.LanguageID]);
						return;
					}
					else
					{
						MyData.player.Diamond -= moneyNum;
						MyGDEController.ChangeDiamond();
						AddMaterialShelf();
					}
					break;
				case (int)CostType.FRIENDSHIP:
					if (MyData.player.Friendship < moneyNum)//不满足条件
					{
						WaitOpenHint.Instance.TextHint(MyDictionary.dicLanguageTable["FriendshipNotEnough_Text"][MyData.LanguageID]);
						return;
					}
					else
					{
						MyData.player.Friendship -= moneyNum;
						MyGDEController.ChangeFriendShip();
						AddMaterialShelf();
					}
					break;
			}
			MyMaterialShelfLinsten materialShelfLinsten = gameObj.GetComponent<MyMaterialShelfLinsten>();
			materialShelfLinsten.MyNormalState();
			UnityEngine.Object.Destroy(gameObj.transform.parent.GetComponent<MyMaterialShelfController>());

			EnterOtherMode();
			// Cleared so the next material shelf purchase does not pick up a stale shelf group in
			// IsLimitMaterial or AddMaterialShelf.
			shelf_1 = null;
			shelf_2 = null;
			shelf_3 = null;
			shelf_4 = null;
		}
		else if (enterType == EditMapType.Shopping_Shop_BioShelf)//满足购买宠物架条件放宠物架
		{
			if (imgOkButtonBg.material == UGUI_SpriteGray)
			{
				return;
			}
			// The pet shelf group counts as full when currentHaveNumber equals limt.
			if (bioShelfActivity.limt == bioShelfActivity.currentHaveNumber)
			{
				WaitOpenHint.Instance.TextHint(MyDictionary.dicLanguageTable["fullGoods"][MyData.LanguageID]);
				return;
			}
			int moneyType = bioShelf.shelfCostType;
			int moneyNum = bioShelf.shelfCostNum;
			switch (moneyType)
			{
				case (int)CostType.GOLD:
					if (MyData.player.Gold < moneyNum)//不满足条件
					{
						WaitOpenHint.Instance.TextHint(MyDictionary.dicLanguageTable["GoldNotEnough_Text"][MyData.LanguageID]);
						return;
					}
					else
					{
						MyData.player.Gold -= moneyNum;
						MyGDEController.ChangeGold();
						AddBioShelf();
					}
					break;
				case (int)CostType.DIAMOND:
					if (MyData.player.Diamond < moneyNum)//不满足条件
					{
						WaitOpenHint.Instance.TextHint(MyDictionary.dicLanguageTable["DiamondNotEnough_Text"][MyData.LanguageID]);
						return;
					}
					else
					{
						MyData.player.Diamond -= moneyNum;
						MyGDEController.ChangeDiamond();
						AddBioShelf();
					}
					break;
				case (int)CostType.FRIENDSHIP:
					if (MyData.player.Friendship < moneyNum)//不满足条件
					{
						WaitOpenHint.Instance.TextHint(MyDictionary.dicLanguageTable["FriendshipNotEnough_Text"][MyData.LanguageID]);
						return;
					}
					else
					{
						MyData.player.Friendship -= moneyNum;
						MyGDEController.ChangeFriendShip();
						AddBioShelf();
					}
					break;
			}
			UnityEngine.Object.Destroy(gameObj.transform.parent.GetComponent<MyBioShelfController>());

			EnterOtherMode();
		}
		else if (enterType == EditMapType.Shopping_Shop_Build)//满足购买建筑条件放建筑
		{
			if (imgOkButtonBg.material == UGUI_SpriteGray)
			{
				return;
			}
			// buildIndex selects the tier's currency and price, and the cost label is refreshed to
			// that price before the check.
			int moneyType = shopBuild.costType[buildIndex];
			int moneyNum = shopBuild.costMoney[buildIndex];
			txtCostNumber.text = moneyNum + " " + MyDictionary.dicLanguageTable["Buy"][MyData.LanguageID];
			switch (moneyType)
			{
				case (int)CostType.GOLD:
					if (MyData.player.Gold < moneyNum)//不满足条件
					{
						WaitOpenHint.Instance.TextHint(MyDictionary.dicLanguageTable["GoldNotEnough_Text"][MyData.LanguageID]);
						return;
					}
					else
					{
						MyData.player.Gold -= moneyNum;
						MyGDEController.ChangeGold();
						AddBuild();
					}
					break;
				case (int)CostType.DIAMOND:
					if (MyData.player.Diamond < moneyNum)//不满足条件
					{
						WaitOpenHint.Instance.TextHint(MyDictionary.dicLanguageTable["DiamondNotEnough_Text"][MyData.LanguageID]);
						return;
					}
					else
					{
						MyData.player.Diamond -= moneyNum;
						MyGDEController.ChangeDiamond();
						AddBuild();
					}
					break;
				case (int)CostType.FRIENDSHIP:
					if (MyData.player.Friendship < moneyNum)//不满足条件
					{
						WaitOpenHint.Instance.TextHint(MyDictionary.dicLanguageTable["FriendshipNotEnough_Text"][MyData.LanguageID]);
						return;
					}
					else
					{
						MyData.player.Friendship -= moneyNum;
						MyGDEController.ChangeFriendShip();
						AddBuild();
					}
					break;
			}

			MyBuildLinsten buildLinsten = gameObj.GetComponent<MyBuildLinsten>();
			buildLinsten.MyNormalState();
			// The build controller sits on gameObj itself rather than on its parent, and its
			// static instance is cleared by hand.
			UnityEngine.Object.Destroy(gameObj.transform.GetComponent<MyBuildController>());
			MyBuildController.instance = null;
			gameObj = null;
			EnterOtherMode();
		}
		else if (enterType == EditMapType.WareHouse_MaterialShelf)
		{
			// Warehouse branches charge nothing; the add and save helpers lower or delete the
			// warehouse row instead.
			AddMaterialShelf();
			MyMaterialShelfLinsten materialShelfLinsten = gameObj.GetComponent<MyMaterialShelfLinsten>();
			materialShelfLinsten.MyNormalState();
			UnityEngine.Object.Destroy(gameObj.transform.parent.GetComponent<MyMaterialShelfController>());
			EnterOtherMode();
		}
		else if (enterType == EditMapType.WareHouse_BioShelf)
		{
			AddBioShelf();
			UnityEngine.Object.Destroy(gameObj.transform.parent.GetComponent<MyBioShelfController>());
			EnterOtherMode();
		}
		else if (enterType == EditMapType.WareHouse_WallPaper)
		{
			SaveWallPaperToDB();
			MyWallPaperLinsten paper = gameObj.GetComponent<MyWallPaperLinsten>();
			paper.WallPaperChangDefaultShader();
			paper.isEditorState = false;
			paper.Sure();
			gameObj.transform.GetChild(0).gameObject.SetActive(false);
			UnityEngine.Object.Destroy(gameObj.transform.parent.GetComponent<MyWallPaperControler>());

			EnterFloorMode();
		}
		else if (enterType == EditMapType.WareHouse_Floor)
		{
			SvaeFloorToDB();
			MyFloorrLinsten floor = gameObj.GetComponent<MyFloorrLinsten>();
			floor.floorID = shopFloor.decorateID;
			floor.ChangPic();
			UnityEngine.Object.Destroy(MyFloorControler.instance.move.gameObject);
			UnityEngine.Object.Destroy(gameObj.transform.parent.GetComponent<MyFloorControler>());

			EnterFloorMode();
		}
		else if (enterType == EditMapType.WareHouse_WallDecoration)
		{
			// SaveWallDecorationToDB writes the row, lowers the warehouse count, removes the edit
			// controller and clears gameObj.
			MyWallDecorationLinsten decoration = gameObj.GetComponent<MyWallDecorationLinsten>();
			SaveWallDecorationToDB();

			EnterOtherMode();
		}
		else if (enterType == EditMapType.WareHouse_Ornament)
		{
			SaveOrnament();
			MyOrnamentLinsten ornament = gameObj.GetComponent<MyOrnamentLinsten>();
			ornament.PutSuccess();
			UnityEngine.Object.Destroy(gameObj.transform.parent.GetComponent<MyOrnamentControler>());
			MyOrnamentControler.instance = null;
			enterType = EditMapType.Shopping_Default;

			EnterOtherMode();
		}
		else if (enterType == EditMapType.Shopping_Default
			&& imgOkButtonBg.material != UGUI_SpriteGray)
		{
			if (ornamentMode || floorMode)
			{
				if (gameObj != null)
				{
					if (MyMaterialShelfController.instance != null)
					{
						MySceneInputController.Instance.PutMaterialSuccess(gameObj);
					}
					else if (MyBioShelfController.instance != null)
					{
						MySceneInputController.Instance.PutBioSuccess(gameObj);
					}
					else if (MyOrnamentControler.instance != null)
					{
						MySceneInputController.Instance.PutOrnamentSuccess(gameObj);
					}
					else if (MyWallDecirationEditControler.instance != null)
					{
						MySceneInputController.Instance.PutWallDecoration(gameObj);
					}
					else if (MyFloorControler.instance != null)
					{
						MySceneInputController.Instance.PutFloorSuccess(gameObj);
						// After a floor or wallpaper move is committed, OK, BuyOne and Overspread
						// are grayed while Rotate stays enabled.
						BeingOccupiedState();
					}
					else if (MyWallPaperControler.instance != null)
					{
						MySceneInputController.Instance.PutWallPaperSuccess(gameObj);
						BeingOccupiedState();

						EnterFloorMode();
					}
				}
			}
		}
		
		// The tail runs for every branch that did not return early, including default mode with
		// nothing selected. It clears gameObj, resets enterType, disarms the gate, refreshes
		// shelves and popularity, and reports guidance steps 28 and 62.
		MusicController.instance.PlayPointMusic(20008);
		gameObj = null;
		btnOkButton.transform.localScale = Vector3.one;
		enterType = EditMapType.Shopping_Default;
		isCanExecuteClickEvent = false;
		
		MyTools.UpdateShelfController();
		UpdatePeopleValue();
		if (BeginnerGuidanceManager2018.instance != null)
		{
			BeginnerGuidanceManager2018.instance.OnClickButton(28);
			BeginnerGuidanceManager2018.instance.OnClickButton(62);
		}
	}
	#endregion

	#region CancelButton
	public void OnClickBtnCancelButton()
	{
		// Reverts the current edit without charging anything. In default mode,
		// MySceneInputController puts the moved object back according to which controller is
		// active. For placement flows the spawned object is destroyed and its controller removed,
		// except wallpaper, where the wall is restored instead because the wall slot already
		// exists.
		if (isCanExecuteClickEvent == false)
		{
			return;
		}
		if (enterType == EditMapType.Shopping_Default)//还原物品的方式
		{
			if (gameObj != null)
			{
				if (MyMaterialShelfController.instance != null)
				{
					MySceneInputController.Instance.ResetMaterialShelf(gameObj);
					gameObj = null;
					EnterOtherMode();
				}
				else if (MyBioShelfController.instance != null)
				{
					MySceneInputController.Instance.ResetBio(gameObj);
					gameObj = null;
					EnterOtherMode();
				}
				else if (MyOrnamentControler.instance != null)
				{
					MySceneInputController.Instance.ResetOrnament(gameObj);
					gameObj = null;
					EnterOtherMode();
				}
				else if (MyFloorControler.instance != null)
				{
					// This floor branch leaves gameObj set; the other default-mode branches clear
					// it.
					MySceneInputController.Instance.ResetFloor(gameObj);
					EnterFloorMode();
				}
				else if (MyWallDecirationEditControler.instance != null)
				{
					MySceneInputController.Instance.ResetWallDecoration(gameObj);
					gameObj = null;
					EnterOtherMode();
				}
				else if (MyWallPaperControler.instance != null)
				{
					MySceneInputController.Instance.ResetWallPaper(gameObj);
					gameObj = null;
					EnterFloorMode();
				}
			}
		}
		else if (enterType == EditMapType.Shopping_Shop_WallDecoration || enterType == EditMapType.WareHouse_WallDecoration)
		{
			UnityEngine.Object.Destroy(gameObj);
			UnityEngine.Object.Destroy(GameObject.FindWithTag("WallDecoration").GetComponent<MyWallDecirationEditControler>());
			enterType = EditMapType.Shopping_Default;
			EnterOtherMode();
		}
		else if (enterType == EditMapType.Shopping_Shop_WallPaper || enterType == EditMapType.WareHouse_WallPaper)
		{
			gameObj.GetComponent<MyWallPaperLinsten>().WallPaperRestore();
			gameObj.GetComponent<MyWallPaperLinsten>().isEditorState = false;
			gameObj.transform.GetChild(0).gameObject.SetActive(false);
			UnityEngine.Object.Destroy(gameObj.transform.parent.GetComponent<MyWallPaperControler>());
			enterType = EditMapType.Shopping_Default;
			EnterFloorMode();
		}
		else if (enterType == EditMapType.Shopping_Shop_Floor || enterType == EditMapType.WareHouse_Floor)
		{
			// For floors only the controller's move object and the controller are destroyed; the
			// floor tiles stay in the scene.
			UnityEngine.Object.Destroy(MyFloorControler.instance.move.gameObject);
			UnityEngine.Object.Destroy(MyFloorControler.instance.GetComponent<MyFloorControler>());
			enterType = EditMapType.Shopping_Default;
			EnterFloorMode();
		}
		else if (enterType == EditMapType.Shopping_Shop_Ornament || enterType == EditMapType.WareHouse_Ornament)
		{
			UnityEngine.Object.Destroy(gameObj);
			UnityEngine.Object.Destroy(MyOrnamentControler.instance.GetComponent<MyOrnamentControler>());
			MyOrnamentControler.instance = null;
			enterType = EditMapType.Shopping_Default;
			EnterOtherMode();
		}
		else if (enterType == EditMapType.Shopping_Shop_MaterialShelf || enterType == EditMapType.WareHouse_MaterialShelf)
		{
			UnityEngine.Object.Destroy(gameObj);
			UnityEngine.Object.Destroy(MyMaterialShelfController.instance.GetComponent<MyMaterialShelfController>());
			enterType = EditMapType.Shopping_Default;
			EnterOtherMode();
			shelf_1 = null;
			shelf_2 = null;
			shelf_3 = null;
			shelf_4 = null;
		}
		else if (enterType == EditMapType.Shopping_Shop_BioShelf || enterType == EditMapType.WareHouse_BioShelf)
		{
			UnityEngine.Object.Destroy(gameObj);
			UnityEngine.Object.Destroy(MyBioShelfController.instance.GetComponent<MyBioShelfController>());
			enterType = EditMapType.Shopping_Default;
			EnterOtherMode();
		}
		else if (enterType == EditMapType.Shopping_Shop_Build)
		{
			UnityEngine.Object.Destroy(gameObj);
			enterType = EditMapType.Shopping_Default;
			EnterOtherMode();
		}
		btnCancelButton.transform.localScale = Vector3.one;
	}

	public void OnClickBackButton()
	{
		// Bound to the Yes button. While an edit is in progress it cancels the edit; otherwise it
		// closes the editor through Close.
		if (isCanExecuteClickEvent == true)
		{
			if (isEditing == true)
			{
				OnClickBtnCancelButton();
			}
			else
			{
				Close();
			}
			isCanExecuteClickEvent = false;
		}
	}
	#endregion

	#region RotaionButton

	/// <summary>
	/// 旋转点击事件
	/// </summary>
	public void OnClickBtnRotaionButton()
	{
		// Mirrors the selected ornament. The x scale and local_X change sign (1 becomes -1), the
		// controller's grid footprint is rotated to match, and for "ornament_10001" the MySceneX
		// marker is mirrored too and set to 0.74 scale. In default mode nothing happens unless an
		// ornament controller is active.
		if (isCanExecuteClickEvent == false || imgRotateButtonModeImage.material == UGUI_SpriteGray)
		{
			return;
		}

		if (enterType == EditMapType.Shopping_Default && MyOrnamentControler.instance == null)
		{
			return;
		}
		else
		{
			gameObj.transform.localScale = new Vector3(gameObj.transform.localScale.x * -1, gameObj.transform.localScale.y,
				gameObj.transform.localScale.z);
			MyOrnamentLinsten ol = gameObj.GetComponent<MyOrnamentLinsten>();
			ol.local_X *= -1;
			MyOrnamentControler.instance.local_X = ol.local_X;
			MyOrnamentControler.instance.RotationGrid();
			if (ol.orname_ID.Equals("ornament_10001"))
			{
				Transform trans = MySceneX.instance.transform;
				trans.GetChild(0).localScale = new Vector3(ol.local_X, 1, 1);
				trans.localScale = new Vector3(0.74f * ol.local_X, 0.74f, 1);
			}
		}
	}
	#endregion

	#region BuyOne
	private void OnClickBtnBuyOneButton()
	{
		// Places one copy of the current item and sets up the next one so the player can keep
		// placing. Shop branches charge one unit, and warehouse branches check whether this is the
		// last copy. When a branch calls OnClickBtnOkButton, that handler resets enterType to
		// Shopping_Default, so none of the later if blocks match.
		if (isCanExecuteClickEvent == false || imgBuyOneButtonBg.material == UGUI_SpriteGray)
		{
			return;
		}

		if (enterType == EditMapType.Shopping_Shop_WallDecoration)
		{
				// needMoveTo is the wall cell the decoration is over; an occupied cell shows the
				// "BeingOccupied" hint and nothing is bought.
				if (MyData.dicWallDecoration_12[MyWallDecirationEditControler.needMoveTo].GridType == GridType.Obstacle)
				{
					WaitOpenHint.Instance.TextHint(MyDictionary.dicLanguageTable["BeingOccupied"][MyData.LanguageID]);
					return;
				}
				switch (shopWallDecoration.decorateCostType)
				{
					case (int)CostType.GOLD:
						if (MyData.player.Gold < shopWallDecoration.decorateCostNum)
						{
							WaitOpenHint.Instance.TextHint(MyDictionary.dicLanguageTable["GoldNotEnough_Text"][MyData.LanguageID]);
							return;
						}
						else
						{
							MyData.player.Gold -= shopWallDecoration.decorateCostNum;
							MyGDEController.ChangeGold();
							SaveWallDecorationToDB();
						}
						break;
					case (int)CostType.DIAMOND:
						if (MyData.player.Diamond < shopWallDecoration.decorateCostNum)//不满足条件
						{
							WaitOpenHint.Instance.TextHint(MyDictionary.dicLanguageTable["DiamondNotEnough_Text"][MyData.LanguageID]);
							return;
						}
						else
						{
							MyData.player.Diamond -= shopWallDecoration.decorateCostNum;
							MyGDEController.ChangeDiamond();
							SaveWallDecorationToDB();
						}
						break;
					case (int)CostType.FRIENDSHIP:
						if (MyData.player.Friendship < shopWallDecoration.decorateCostNum)//不满足条件
						{
							WaitOpenHint.Instance.TextHint(MyDictionary.dicLanguageTable["FriendshipNotEnough_Text"][MyData.LanguageID]);
							return;
						}
						else
						{
							MyData.player.Friendship -= shopWallDecoration.decorateCostNum;
							MyGDEController.ChangeFriendShip();
							SaveWallDecorationToDB();
						}
						break;
				}

				myShopping2018OWallDecoration.BuyAgainExpendButtonNext();
		}

		if (enterType == EditMapType.Shopping_Shop_WallPaper)
		{
			// Walls have row + column slots. When the last one (index row + column - 1, for
			// example 13 with 6 rows and 8 columns) is being covered, no further wall is added and
			// the purchase is finished through OK.
			if (MyWallPaperControler.instance.lastGrid == MyData.shopItemRow + MyData.shopItemColumn - 1)
			{
				OnClickBtnOkButton();
				return;
			}
			switch (shopWallPaper.decorateCostType)
			{
				case (int)CostType.GOLD:
					if (MyData.player.Gold < shopWallPaper.decorateCostNum)//不满足条件
					{
						WaitOpenHint.Instance.TextHint(MyDictionary.dicLanguageTable["GoldNotEnough_Text"][MyData.LanguageID]);
						return;
					}
					else
					{
						MyData.player.Gold -= shopWallPaper.decorateCostNum;
						MyGDEController.ChangeGold();
						SaveWallPaperToDB();
					}
					break;
				case (int)CostType.DIAMOND:
					if (MyData.player.Diamond < shopWallPaper.decorateCostNum)//不满足条件
					{
						WaitOpenHint.Instance.TextHint(MyDictionary.dicLanguageTable["DiamondNotEnough_Text"][MyData.LanguageID]);
						return;
					}
					else
					{
						MyData.player.Diamond -= shopWallPaper.decorateCostNum;
						MyGDEController.ChangeDiamond();
						SaveWallPaperToDB();
					}
					break;
				case (int)CostType.FRIENDSHIP:
					if (MyData.player.Friendship < shopWallPaper.decorateCostNum)//不满足条件
					{
						WaitOpenHint.Instance.TextHint(MyDictionary.dicLanguageTable["FriendshipNotEnough_Text"][MyData.LanguageID]);
						return;
					}
					else
					{
						MyData.player.Friendship -= shopWallPaper.decorateCostNum;
						MyGDEController.ChangeFriendShip();
						SaveWallPaperToDB();
					}
					break;
			}



			gameObj.GetComponent<MyWallPaperLinsten>().WallPaperChangDefaultShader();
			gameObj.GetComponent<MyWallPaperLinsten>().isEditorState = false;
			gameObj.transform.GetChild(0).gameObject.SetActive(false);
			gameObj.GetComponent<MyWallPaperLinsten>().Sure();
			gameObj.transform.parent.GetComponent<MyWallPaperControler>().AddNextWall();
		}

		if (enterType == EditMapType.Shopping_Shop_Floor && MyFloorControler.instance != null)
		{
			// Floors have row * column tiles; at the last index (47 for a 6 by 8 shop) the
			// purchase is finished through OK instead of adding a tile.
			if (MyFloorControler.instance.lastGrid == MyData.shopItemRow * MyData.shopItemColumn - 1)
			{
				OnClickBtnOkButton();
				return;
			}
			switch (shopFloor.decorateCostType)
			{
				case (int)CostType.GOLD:
					if (MyData.player.Gold < shopFloor.decorateCostNum)//不满足条件
					{
						WaitOpenHint.Instance.TextHint(MyDictionary.dicLanguageTable["GoldNotEnough_Text"][MyData.LanguageID]);
						return;
					}
					else
					{
						MyData.player.Gold -= shopFloor.decorateCostNum;
						MyGDEController.ChangeGold();
					}
					break;
				case (int)CostType.DIAMOND:
					if (MyData.player.Diamond < shopFloor.decorateCostNum)//不满足条件
					{
						WaitOpenHint.Instance.TextHint(MyDictionary.dicLanguageTable["DiamondNotEnough_Text"][MyData.LanguageID]);
						return;
					}
					else
					{
						MyData.player.Diamond -= shopFloor.decorateCostNum;
						MyGDEController.ChangeDiamond();
					}
					break;
				case (int)CostType.FRIENDSHIP:
					if (MyData.player.Friendship < shopFloor.decorateCostNum)//不满足条件
					{
						WaitOpenHint.Instance.TextHint(MyDictionary.dicLanguageTable["FriendshipNotEnough_Text"][MyData.LanguageID]);
						return;
					}
					else
					{
						MyData.player.Friendship -= shopFloor.decorateCostNum;
						MyGDEController.ChangeFriendShip();
					}
					break;
			}

			SvaeFloorToDB();
			MyFloorControler.instance.AddNextFloor();
		}

		if (enterType == EditMapType.Shopping_Shop_Ornament)
		{
			switch (shopOrnament.decorateCostType)
			{
				case (int)CostType.GOLD:
					if (MyData.player.Gold < shopOrnament.decorateCostNum)//不满足条件
					{
						WaitOpenHint.Instance.TextHint(MyDictionary.dicLanguageTable["GoldNotEnough_Text"][MyData.LanguageID]);
						return;
					}
					else
					{
						MyData.player.Gold -= shopOrnament.decorateCostNum;
						MyGDEController.ChangeGold();
						SaveOrnament();
					}
					break;
				case (int)CostType.DIAMOND:
					if (MyData.player.Diamond < shopOrnament.decorateCostNum)//不满足条件
					{
						WaitOpenHint.Instance.TextHint(MyDictionary.dicLanguageTable["DiamondNotEnough_Text"][MyData.LanguageID]);
						return;
					}
					else
					{
						MyData.player.Diamond -= shopOrnament.decorateCostNum;
						MyGDEController.ChangeDiamond();
						SaveOrnament();
					}
					break;
				case (int)CostType.FRIENDSHIP:
					if (MyData.player.Friendship < shopOrnament.decorateCostNum)//不满足条件
					{
						WaitOpenHint.Instance.TextHint(MyDictionary.dicLanguageTable["FriendshipNotEnough_Text"][MyData.LanguageID]);
						return;
					}
					else
					{
						MyData.player.Friendship -= shopOrnament.decorateCostNum;
						MyGDEController.ChangeFriendShip();
						SaveOrnament();
					}
					break;
			}
			// SaveOrnament has just stored the new row key in myKeyID; the placed ornament takes
			// that key and the controller spawns the next one to drag.
			gameObj.GetComponent<MyOrnamentLinsten>().PutSuccessBuyAgainFromShopping(myKeyID);
			MyOrnamentControler.instance.AddNextOrnament();
		}

		if (enterType == EditMapType.Shopping_Shop_MaterialShelf)
		{
			if (IsLimitMaterial() == false)
			{
				return;
			}
			int moneyType = MyDictionary.dicMyShopMaterialShelf2018[materialShelf_ID].shelfCostType;
			int moneyNum = MyDictionary.dicMyShopMaterialShelf2018[materialShelf_ID].shelfCostNum;
			txtCostNumber.text = moneyNum + " " + MyDictionary.dicLanguageTable["Buy"][MyData.LanguageID];
			switch (moneyType)
			{
				case (int)CostType.GOLD:
					if (MyData.player.Gold < moneyNum)//不满足条件
					{
						WaitOpenHint.Instance.TextHint(MyDictionary.dicLanguageTable["GoldNotEnough_Text"][MyData.LanguageID]);
						return;
					}
					else
					{
						MyData.player.Gold -= moneyNum;
						MyGDEController.ChangeGold();
						// AddMaterialShelfAgain builds a separate shelf at the current cell, and
						// the dragged shelf stays with the controller, which AddNextShelf then
						// moves on.
						AddMaterialShelfAgain();
					}
					break;
				case (int)CostType.DIAMOND:
					if (MyData.player.Diamond < moneyNum)//不满足条件
					{
						WaitOpenHint.Instance.TextHint(MyDictionary.dicLanguageTable["DiamondNotEnough_Text"][MyData.LanguageID]);
						return;
					}
					else
					{
						MyData.player.Diamond -= moneyNum;
						MyGDEController.ChangeDiamond();
						AddMaterialShelfAgain();
					}
					break;
				case (int)CostType.FRIENDSHIP:
					if (MyData.player.Friendship < moneyNum)//不满足条件
					{
						WaitOpenHint.Instance.TextHint(MyDictionary.dicLanguageTable["FriendshipNotEnough_Text"][MyData.LanguageID]);
						return;
					}
					else
					{
						MyData.player.Friendship -= moneyNum;
						MyGDEController.ChangeFriendShip();
						AddMaterialShelfAgain();
					}
					break;
			}
			MyMaterialShelfController.instance.AddNextShelf();
		}

		if (enterType == EditMapType.Shopping_Shop_BioShelf)
		{
			if (bioShelfActivity.limt == bioShelfActivity.currentHaveNumber)
			{
				WaitOpenHint.Instance.TextHint(MyDictionary.dicLanguageTable["fullGoods"][MyData.LanguageID]);
				return;
			}
			int moneyType = bioShelf.shelfCostType;
			int moneyNum = bioShelf.shelfCostNum;
			txtCostNumber.text = moneyNum + " " + MyDictionary.dicLanguageTable["Buy"][MyData.LanguageID];
			switch (moneyType)
			{
				case (int)CostType.GOLD:
					if (MyData.player.Gold < moneyNum)//不满足条件
					{
						WaitOpenHint.Instance.TextHint(MyDictionary.dicLanguageTable["GoldNotEnough_Text"][MyData.LanguageID]);
						return;
					}
					else
					{
						MyData.player.Gold -= moneyNum;
						MyGDEController.ChangeGold();
						AddBioAgainShelf();
					}
					break;
				case (int)CostType.DIAMOND:
					if (MyData.player.Diamond < moneyNum)//不满足条件
					{
						WaitOpenHint.Instance.TextHint(MyDictionary.dicLanguageTable["DiamondNotEnough_Text"][MyData.LanguageID]);
						return;
					}
					else
					{
						MyData.player.Diamond -= moneyNum;
						MyGDEController.ChangeDiamond();
						AddBioAgainShelf();
					}
					break;
				case (int)CostType.FRIENDSHIP:
					if (MyData.player.Friendship < moneyNum)//不满足条件
					{
						WaitOpenHint.Instance.TextHint(MyDictionary.dicLanguageTable["FriendshipNotEnough_Text"][MyData.LanguageID]);
						return;
					}
					else
					{
						MyData.player.Friendship -= moneyNum;
						MyGDEController.ChangeFriendShip();
						AddBioAgainShelf();
					}
					break;
			}
			MyBioShelfController.instance.AddNextShelf();
		}

		if (enterType == EditMapType.WareHouse_WallDecoration)
		{
			if (MyData.dicWallDecoration_12[MyWallDecirationEditControler.needMoveTo].GridType == GridType.Obstacle)
			{
				WaitOpenHint.Instance.TextHint(MyDictionary.dicLanguageTable["BeingOccupied"][MyData.LanguageID]);
				return;
			}
			MyWallDecorationLinsten decorations = gameObj.GetComponent<MyWallDecorationLinsten>();
			string wallDecorationID = decorations.wallDecorationID;
			// Warehouse flows read how many copies remain. With exactly one left, the copy is
			// placed through OK and the "lastGoods" hint is shown; the gate is re-armed first
			// because OK returns immediately when it is false.
			int number = SqliteMethodImplementation.GetInstance().GetNumberOfThings(wallDecorationID, "myDecorateWarehouse_wallDecoration");
			if (number == 1)
			{
				isCanExecuteClickEvent = true;
				OnClickBtnOkButton();
				WaitOpenHint.Instance.TextHint(MyDictionary.dicLanguageTable["lastGoods"][MyData.LanguageID]);
			}
			else
			{
				SaveWallDecorationToDB();

				MyWallDecirationEditControler.wallDecoration = MyEditActivity.shopWallDecoration;
				GameObject.FindWithTag("WallDecoration").AddComponent<MyWallDecirationEditControler>();
			}
		}

		if (enterType == EditMapType.WareHouse_WallPaper)
		{
			if (MyWallPaperControler.instance.lastGrid == (MyData.shopItemRow + MyData.shopItemColumn) - 1)
			{
				OnClickBtnOkButton();
				return;
			}
			MyWallPaperLinsten decoration = gameObj.GetComponent<MyWallPaperLinsten>();
			string wallPaperID = MyWallPaperControler.decorateID;
			int number = SqliteMethodImplementation.GetInstance().GetNumberOfThings(wallPaperID, "myDecorateWarehouse_wallpaper");
			if (number == 1)
			{
				isCanExecuteClickEvent = true;
				OnClickBtnOkButton();
				WaitOpenHint.Instance.TextHint(MyDictionary.dicLanguageTable["lastGoods"][MyData.LanguageID]);
			}
			else
			{
				SaveWallPaperToDB();
				gameObj.GetComponent<MyWallPaperLinsten>().WallPaperChangDefaultShader();
				gameObj.GetComponent<MyWallPaperLinsten>().isEditorState = false;
				gameObj.transform.GetChild(0).gameObject.SetActive(false);
				gameObj.GetComponent<MyWallPaperLinsten>().Sure();

				gameObj.transform.parent.GetComponent<MyWallPaperControler>().AddNextWall();
			}
		}

		if (enterType == EditMapType.WareHouse_Floor && MyFloorControler.instance != null)
		{
			MyFloorrLinsten floor = gameObj.GetComponent<MyFloorrLinsten>();
			string floorID = MyFloorControler.floorID;
			int number = SqliteMethodImplementation.GetInstance().GetNumberOfThings(floorID, "myDecorateWarehouse_floor");
			
			// The last-tile check runs after the warehouse count is read, so filling the final
			// tile goes through OK even with copies left.
			if(MyFloorControler.instance.lastGrid == MyData.shopItemRow * MyData.shopItemColumn - 1)
			{
				OnClickBtnOkButton();
				return;
			}
			if (number == 1)
			{
				isCanExecuteClickEvent = true;
				OnClickBtnOkButton();
				WaitOpenHint.Instance.TextHint(MyDictionary.dicLanguageTable["lastGoods"][MyData.LanguageID]);
			}
			else
			{
				SvaeFloorToDB();
				MyFloorControler.instance.AddNextFloor();
			}
		}

		if (enterType == EditMapType.WareHouse_Ornament)
		{
			MyOrnamentLinsten ornament = gameObj.GetComponent<MyOrnamentLinsten>();
			string ornamentID = ornament.ornament_FromShoping.decorateID;
			int number = SqliteMethodImplementation.GetInstance().GetNumberOfThings(ornamentID, "myDecorateWarehouse_ornament");

			if (number == 1)
			{
				isCanExecuteClickEvent = true;
				OnClickBtnOkButton();
				WaitOpenHint.Instance.TextHint(MyDictionary.dicLanguageTable["lastGoods"][MyData.LanguageID]);
			}
			else
			{
				SaveOrnament();
				gameObj.GetComponent<MyOrnamentLinsten>().PutSuccessBuyAgainFromShopping(myKeyID);
				MyOrnamentControler.instance.AddNextOrnament();
			}
		}

		if (enterType == EditMapType.WareHouse_MaterialShelf)
		{
			MyMaterialShelfLinsten materialShelf = gameObj.GetComponent<MyMaterialShelfLinsten>();
			string materialShelfName = materialShelf.materialShelfName;
			// The shelf name's numeric prefix picks the warehouse table: "2_y" gives 2 - 1 = 1,
			// the plant shelf table.
			int materialShelfType = Convert.ToInt32(materialShelfName.Split('_')[0]) - 1;

			int number = SqliteMethodImplementation.GetInstance().GetNumberOfThings(materialShelfName, tableName[materialShelfType]);
			if (number == 1)
			{
				isCanExecuteClickEvent = true;
				OnClickBtnOkButton();
				WaitOpenHint.Instance.TextHint(MyDictionary.dicLanguageTable["lastGoods"][MyData.LanguageID]);
			}
			else
			{
				AddMaterialShelfAgain();
				MyMaterialShelfController.instance.AddNextShelf();
			}

		}

		if (enterType == EditMapType.WareHouse_BioShelf)
		{
			MyBioShelfLinsten bioShelfLinsten = gameObj.GetComponent<MyBioShelfLinsten>();
			int shelfId = bioShelfLinsten.bioShelf.shelfID;
			// Pet shelves are counted in the warehouse under their numeric shelf ID converted to a
			// string.
			int number = SqliteMethodImplementation.GetInstance().GetNumberOfThings(shelfId.ToString(), "myDecorateWarehouse_PetShelf");
			if (number == 1)
			{
				isCanExecuteClickEvent = true;
				OnClickBtnOkButton();
				WaitOpenHint.Instance.TextHint(MyDictionary.dicLanguageTable["lastGoods"][MyData.LanguageID]);
			}
			else
			{
				AddBioAgainShelf();
				MyBioShelfController.instance.AddNextShelf();
			}
		}
		isCanExecuteClickEvent = false;
		UpdatePeopleValue();
	}
	#endregion

	#region OverspreadButton
	private void OnClickBtnOverspreadButton()
	{
		if (isCanExecuteClickEvent == false)
		{
			return;
		}

		if (enterType == EditMapType.Shopping_Shop_WallPaper)
		{
			// For example, 6 rows and 8 columns give 14 wall slots; with 3 already placed and 2 in
			// the warehouse, 9 are offered at 9 times the unit cost.
			int number = (MyData.shopItemRow + MyData.shopItemColumn)
				- SqliteMethodImplementation.GetInstance().GetNumberOfThings(shopWallPaper.decorateID, "shop_WallPaper")
				- SqliteMethodImplementation.GetInstance().GetNumberOfThings(shopWallPaper.decorateID, "myDecorateWarehouse_wallpaper");
			number = number > 0 ? number : 0;

			UIMgr.Instance.ShowUI("MapEditorBuyOrSell2018", typeof(MyMapEditBuyOrSellActivity)
			, "Canvas/MainCanvas/Panel", this);
			MyMapEditBuyOrSellActivity.enterType = 1;
			MyMapEditBuyOrSellActivity.thingName = MyDictionary.dicLanguageTable[shopWallPaper.decorateName][MyData.LanguageID];
			MyMapEditBuyOrSellActivity.thingNum = number;
			MyMapEditBuyOrSellActivity.totalPrice = shopWallPaper.decorateCostNum * number;
			MyMapEditBuyOrSellActivity.imgCostType = imgCostImage.sprite;
			MyMapEditBuyOrSellActivity.imgCommit = MyPoolManager.instance.GetSprite(shopWallPaper.decoratePic);
			MyMapEditBuyOrSellActivity.backFunPutAll = BuyWallpaperAllBack;
			switch (shopWallPaper.decorateCostType)
			{
				case (int)CostType.GOLD:
					if (MyData.player.Gold < MyMapEditBuyOrSellActivity.totalPrice)
					{
						MyMapEditBuyOrSellActivity.isCanBuy = false;
					}
					else
					{
						MyMapEditBuyOrSellActivity.isCanBuy = true;
					}
					break;
				case (int)CostType.DIAMOND:
					if (MyData.player.Diamond < MyMapEditBuyOrSellActivity.totalPrice)
					{
						MyMapEditBuyOrSellActivity.isCanBuy = false;
					}
					else
					{
						MyMapEditBuyOrSellActivity.isCanBuy = true;
					}
					break;
				case (int)CostType.FRIENDSHIP:
					if (MyData.player.Friendship < MyMapEditBuyOrSellActivity.totalPrice)
					{
						MyMapEditBuyOrSellActivity.isCanBuy = false;
					}
					else
					{
						MyMapEditBuyOrSellActivity.isCanBuy = true;
					}
					break;
			}
			// A count of zero sets isPointBuy, which is handed to the dialog along with the other
			// values.
			if (number == 0)
			{
				MyMapEditBuyOrSellActivity.isPointBuy = true;
			}
			else
			{
				MyMapEditBuyOrSellActivity.isPointBuy = false;
			}
		}
		else if (enterType == EditMapType.Shopping_Shop_Floor)
		{
			// Floors use row * column tiles: a 6 by 8 shop with 10 placed and none stored offers
			// 38.
			int number = (MyData.shopItemRow * MyData.shopItemColumn)
				- SqliteMethodImplementation.GetInstance().GetNumberOfThings(MyFloorControler.floorID, "shop_floor")
				- SqliteMethodImplementation.GetInstance().GetNumberOfThings(MyFloorControler.floorID, "myDecorateWarehouse_floor");
			number = number > 0 ? number : 0;

			UIMgr.Instance.ShowUI("MapEditorBuyOrSell2018", typeof(MyMapEditBuyOrSellActivity)
			, "Canvas/MainCanvas/Panel", this);
			MyMapEditBuyOrSellActivity.enterType = 1;
			MyMapEditBuyOrSellActivity.thingName = MyDictionary.dicLanguageTable[shopFloor.decorateName][MyData.LanguageID];
			MyMapEditBuyOrSellActivity.thingNum = number;
			MyMapEditBuyOrSellActivity.totalPrice = shopFloor.decorateCostNum * number;
			MyMapEditBuyOrSellActivity.imgCostType = imgCostImage.sprite;
			MyMapEditBuyOrSellActivity.imgCommit = MyPoolManager.instance.GetSprite(shopFloor.decoratePic);
			MyMapEditBuyOrSellActivity.backFunPutAll = BuyFloorAllBack;
			switch (shopFloor.decorateCostType)
			{
				case (int)CostType.GOLD:
					if (MyData.player.Gold < MyMapEditBuyOrSellActivity.totalPrice)
					{
						MyMapEditBuyOrSellActivity.isCanBuy = false;
					}
					else
					{
						MyMapEditBuyOrSellActivity.isCanBuy = true;
					}
					break;
				case (int)CostType.DIAMOND:
					if (MyData.player.Diamond < MyMapEditBuyOrSellActivity.totalPrice)
					{
						MyMapEditBuyOrSellActivity.isCanBuy = false;
					}
					else
					{
						MyMapEditBuyOrSellActivity.isCanBuy = true;
					}
					break;
				case (int)CostType.FRIENDSHIP:
					if (MyData.player.Friendship < MyMapEditBuyOrSellActivity.totalPrice)
					{
						MyMapEditBuyOrSellActivity.isCanBuy = false;
					}
					else
					{
						MyMapEditBuyOrSellActivity.isCanBuy = true;
					}
					break;
			}
			if (number == 0)
			{
				MyMapEditBuyOrSellActivity.isPointBuy = true;
			}
			else
			{
				MyMapEditBuyOrSellActivity.isPointBuy = false;
			}
		}
		else if (enterType == EditMapType.WareHouse_WallPaper)
		{
			string wallPaperID = MyWallPaperControler.decorateID;

			// The warehouse count here is read with MyWallPaperControler.decorateID, while the
			// placed count and the price use shopWallPaper.
			int number1 = SqliteMethodImplementation.GetInstance().GetNumberOfThings(wallPaperID, "myDecorateWarehouse_wallpaper");

			int number = (MyData.shopItemRow + MyData.shopItemColumn)
				- SqliteMethodImplementation.GetInstance().GetNumberOfThings(shopWallPaper.decorateID, "shop_WallPaper")
				- number1;
			number = number > 0 ? number : 0;

			UIMgr.Instance.ShowUI("MapEditorBuyOrSell2018", typeof(MyMapEditBuyOrSellActivity)
			, "Canvas/MainCanvas/Panel", this);
			MyMapEditBuyOrSellActivity.enterType = 1;
			MyMapEditBuyOrSellActivity.thingName = MyDictionary.dicLanguageTable[shopWallPaper.decorateName][MyData.LanguageID];
			MyMapEditBuyOrSellActivity.thingNum = number;
			MyMapEditBuyOrSellActivity.totalPrice = shopWallPaper.decorateCostNum * number;
			MyMapEditBuyOrSellActivity.imgCostType = imgCostImage.sprite;
			MyMapEditBuyOrSellActivity.imgCommit = MyPoolManager.instance.GetSprite(shopWallPaper.decoratePic);
			MyMapEditBuyOrSellActivity.backFunPutAll = BuyWallpaperAllBack;
			switch (shopWallPaper.decorateCostType)
			{
				case (int)CostType.GOLD:
					if (MyData.player.Gold < MyMapEditBuyOrSellActivity.totalPrice)
					{
						MyMapEditBuyOrSellActivity.isCanBuy = false;
					}
					else
					{
						MyMapEditBuyOrSellActivity.isCanBuy = true;
					}
					break;
				case (int)CostType.DIAMOND:
					if (MyData.player.Diamond < MyMapEditBuyOrSellActivity.totalPrice)
					{
						MyMapEditBuyOrSellActivity.isCanBuy = false;
					}
					else
					{
						MyMapEditBuyOrSellActivity.isCanBuy = true;
					}
					break;
				case (int)CostType.FRIENDSHIP:
					if (MyData.player.Friendship < MyMapEditBuyOrSellActivity.totalPrice)
					{
						MyMapEditBuyOrSellActivity.isCanBuy = false;
					}
					else
					{
						MyMapEditBuyOrSellActivity.isCanBuy = true;
					}
					break;
			}
			if (number == 0)
			{
				MyMapEditBuyOrSellActivity.isPointBuy = true;
			}
			else
			{
				MyMapEditBuyOrSellActivity.isPointBuy = false;
			}
		}
		else if (enterType == EditMapType.WareHouse_Floor)
		{
			int number = (MyData.shopItemRow * MyData.shopItemColumn)
				- SqliteMethodImplementation.GetInstance().GetNumberOfThings(MyFloorControler.floorID, "shop_floor")
				- SqliteMethodImplementation.GetInstance().GetNumberOfThings(MyFloorControler.floorID, "myDecorateWarehouse_floor");
			number = number > 0 ? number : 0;

			UIMgr.Instance.ShowUI("MapEditorBuyOrSell2018", typeof(MyMapEditBuyOrSellActivity)
			, "Canvas/MainCanvas/Panel", this);
			MyMapEditBuyOrSellActivity.enterType = 1;
			MyMapEditBuyOrSellActivity.thingName = MyDictionary.dicLanguageTable[shopFloor.decorateName][MyData.LanguageID];
			MyMapEditBuyOrSellActivity.thingNum = number;
			MyMapEditBuyOrSellActivity.totalPrice = shopFloor.decorateCostNum * number;
			MyMapEditBuyOrSellActivity.imgCostType = imgCostImage.sprite;
			MyMapEditBuyOrSellActivity.imgCommit = MyPoolManager.instance.GetSprite(shopFloor.decoratePic);
			MyMapEditBuyOrSellActivity.backFunPutAll = BuyFloorAllBack;
			switch (shopFloor.decorateCostType)
			{
				case (int)CostType.GOLD:
					if (MyData.player.Gold < MyMapEditBuyOrSellActivity.totalPrice)
					{
						MyMapEditBuyOrSellActivity.isCanBuy = false;
					}
					else
					{
						MyMapEditBuyOrSellActivity.isCanBuy = true;
					}
					break;
				case (int)CostType.DIAMOND:
					if (MyData.player.Diamond < MyMapEditBuyOrSellActivity.totalPrice)
					{
						MyMapEditBuyOrSellActivity.isCanBuy = false;
					}
					else
					{
						MyMapEditBuyOrSellActivity.isCanBuy = true;
					}
					break;
				case (int)CostType.FRIENDSHIP:
					if (MyData.player.Friendship < MyMapEditBuyOrSellActivity.totalPrice)
					{
						MyMapEditBuyOrSellActivity.isCanBuy = false;
					}
					else
					{
						MyMapEditBuyOrSellActivity.isCanBuy = true;
					}
					break;
			}

			if (number == 0)
			{
				MyMapEditBuyOrSellActivity.isPointBuy = true;
			}
			else
			{
				MyMapEditBuyOrSellActivity.isPointBuy = false;
			}
		}

		isCanExecuteClickEvent = false;
		UpdatePeopleValue();
	}
	#endregion

	#region PutInWareButton
	/// <summary>
	/// 放入仓库按钮
	/// </summary>
	private void PutInWareButton()
	{
		// Sends the selected placed object back to the warehouse according to myThingType.
		// Material shelves holding stock and pet shelves holding a pet are refused, as is
		// "wallDecoration_0". Floors and wallpaper are not removed: their slot is reset to
		// "floor_1" or "WallPaper_1", and the old ID is added to the warehouse.
		if (isCanExecuteClickEvent)
		{
			switch (myThingType)
			{
				case ThingNomalType.MaterialShelf:
					MyMaterialShelfLinsten materialShelfLinsten = gameObj.GetComponent<MyMaterialShelfLinsten>();
					MySellMaterialScript script = gameObj.GetComponent<MySellMaterialScript>();
					if (script.materialDB.CurrentMaterialNum > 0)
					{
						WaitOpenHint.Instance.TextHint("当前货架放有资源");
						return;
					}
					SqliteMethodImplementation.GetInstance().DelMaterialShelf(script.id);
					// The name prefix "1" to "4" picks the animal, plant, toy or machine shelf
					// warehouse table that receives one copy.
					string type = materialShelfLinsten.materialShelfName.Split('_')[0];
					if (type.Equals("1"))
					{
						SqliteMethodImplementation.GetInstance().AddWareHouse_AnimalShelf(materialShelfLinsten.materialShelfName, 1);
					}
					if (type.Equals("2"))
					{
						SqliteMethodImplementation.GetInstance().AddWareHouse_PlantShelf(materialShelfLinsten.materialShelfName, 1);
					}
					if (type.Equals("3"))
					{
						SqliteMethodImplementation.GetInstance().AddWareHouse_ToyShelf(materialShelfLinsten.materialShelfName, 1);
					}
					if (type.Equals("4"))
					{
						SqliteMethodImplementation.GetInstance().AddWareHouse_MachineShelf(materialShelfLinsten.materialShelfName, 1);
					}
					UnityEngine.Object.Destroy(gameObj);
					UnityEngine.Object.Destroy(MyMaterialShelfController.instance.GetComponent<MyMaterialShelfController>());
					EnterOtherMode();
					break;
				case ThingNomalType.Floor:
					MyFloorrLinsten floorrLinsten = gameObj.GetComponent<MyFloorrLinsten>();
					SqliteMethodImplementation.GetInstance().UpdateFloor(keyID, "floor_1");
					SqliteMethodImplementation.GetInstance().AddWareHouse_Floor(floorrLinsten.floorID, 1, true);
					MySceneInputController.Instance.PutInWareHouse(gameObj);
					EnterFloorMode();
					break;
				case ThingNomalType.Ornament:
					MyOrnamentLinsten thisOrnamentLinsten = gameObj.GetComponent<MyOrnamentLinsten>();
					SqliteMethodImplementation.GetInstance().DelOrnament(thisOrnamentLinsten.key_ID);
					SqliteMethodImplementation.GetInstance().AddWareHouse_Ornament(thisOrnamentLinsten.orname_ID, 1);
					UnityEngine.Object.Destroy(gameObj);
					UnityEngine.Object.Destroy(MyOrnamentControler.instance.GetComponent<MyOrnamentControler>());
					EnterOtherMode();
					break;
				case ThingNomalType.PetShelf:
					MyBioShelfLinsten linsten = gameObj.GetComponent<MyBioShelfLinsten>();
					MySellBioScript bio = gameObj.GetComponent<MySellBioScript>();
					if (!bio.BioID.Equals("0"))
					{
						WaitOpenHint.Instance.TextHint("当前货架放有宠物");
						// This refusal uses break rather than return, so the gate is still cleared
						// and popularity recomputed below.
						break;
					}
					SqliteMethodImplementation.GetInstance().DelBioShelf(bio.id);
					SqliteMethodImplementation.GetInstance().AddWareHouse_PetShelf(linsten.bioShelf.shelfID.ToString(), 1);
					UnityEngine.Object.Destroy(gameObj);
					UnityEngine.Object.Destroy(MyBioShelfController.instance.GetComponent<MyBioShelfController>());
					EnterOtherMode();
					break;
				case ThingNomalType.WallDecoration:
					MyWallDecorationLinsten wallDecoration = gameObj.GetComponent<MyWallDecorationLinsten>();
					if (wallDecoration.wallDecorationID.Equals("wallDecoration_0"))
					{
						WaitOpenHint.Instance.TextHint("不允许放入仓库");
						return;
					}
					SqliteMethodImplementation.GetInstance().DelWallDecoration(wallDecoration.keyID);
					SqliteMethodImplementation.GetInstance().AddWareHouse_WallDecoration(wallDecoration.wallDecorationID, 1);
					UnityEngine.Object.Destroy(gameObj);
					UnityEngine.Object.Destroy(GameObject.FindWithTag("WallDecoration").GetComponent<MyWallDecirationEditControler>());

					EnterOtherMode();
					break;
				case ThingNomalType.WallPaper:
					MySceneInputController.Instance.PutInWareWallPaper(gameObj);
					SqliteMethodImplementation.GetInstance().AddWareHouse_WallPaper(wallLinsten.wallPaperID, 1, true);
					SqliteMethodImplementation.GetInstance().UpdateWallPaper(wallLinsten.key_ID, "WallPaper_1");
					wallLinsten.wallPaperID = "WallPaper_1";
					//重置墙纸
					wallLinsten.ResetWall();
					// The warehouse wallpaper list and the placed wallpaper list are read again
					// after the reset.
					SqliteMethodImplementation.GetInstance().GetWareHouse_WallPaper();
					SqliteMethodImplementation.GetInstance().GetWallPaperList();
					EnterFloorMode();
					break;
			}
		}
		// Runs even when the gate was not armed.
		isCanExecuteClickEvent = false;
		UpdatePeopleValue();
	}
	#endregion

	#region FloorModeButton
	private void OnClickBtnFloorModeButton()
	{
		// Any pending edit is cancelled before switching to floor mode, so a half-placed item
		// never survives the tab change.
		if (isCanExecuteClickEvent == false)
		{
			return;
		}
		OnClickBtnCancelButton();
		EnterFloorMode();

		isCanExecuteClickEvent = false;
	}
	#endregion

	#region OrnamentModeButton
	private void OnClickBtnOrnamentModeButton()
	{
		if (isCanExecuteClickEvent == false)
		{
			return;
		}

		OnClickBtnCancelButton();
		EnterOtherMode();

		isCanExecuteClickEvent = false;
	}
	#endregion

	#region WarehouseButton
	//跳转点击事件
	private void OnClickWarehouseButton()
	{
		// Cancels any pending edit and opens the decorate warehouse, reusing an instance already
		// listed in dicOpenedUI or creating one under the Prompt panel. The editor stays open.
		if (isCanExecuteClickEvent == true)
		{
			OnClickBtnCancelButton();

			if (MyDictionary.dicOpenedUI.ContainsKey("DecorateWarehouse2018"))
			{
				MyDecorateWarehouseActivity decorateWarehouse = MyDictionary.dicOpenedUI["DecorateWarehouse2018"].GetComponent<MyDecorateWarehouseActivity>();
				decorateWarehouse.ShowUI();
			}
			else
			{
				UIMgr.Instance.ShowUI("DecorateWarehouse2018", typeof(MyDecorateWarehouseActivity),
					"Canvas/MainCanvas/Prompt", this);
			}

			isCanExecuteClickEvent = false;
		}
	}
	#endregion

	#region ShopButton
	//跳转点击事件
	private void OnClickShopButton()
	{
		// Cancels the edit, shows the shop, sets willOpenEdit on the shop screen and closes this
		// editor.
		if (isCanExecuteClickEvent == true)
		{
			OnClickBtnCancelButton();

			if (MyDictionary.dicOpenedUI.ContainsKey("ShopPrefab2018"))
			{
				MyShoppingActivity2018 decorateWarehouse = MyDictionary.dicOpenedUI["ShopPrefab2018"].GetComponent<MyShoppingActivity2018>();
				decorateWarehouse.ShowUI();
			}
			else
			{
				UIMgr.Instance.ShowUI("ShopPrefab2018", typeof(MyShoppingActivity2018),
					"Canvas/MainCanvas/Panel", this);
			}
			MyShoppingActivity2018.willOpenEdit = true;

			Close();

			isCanExecuteClickEvent = false;
		}
	}
	#endregion
	#endregion

	#region 初始化插件、数据源等宿主资源……
	private void Init()
	{
		#region 寻找控件
		// The lookups must finish first, because UpdateText and InitDate set text, visibility and
		// materials on the found controls.
		FindImage();
		FindButton();
		FindText();
		FindGameObject();
		FindTransform();
		#endregion

		UpdateText();
		InitDate();
	}
	#region 寻找Text
	private void FindText()
	{
		// Each lookup throws if a path no longer matches the prefab hierarchy.
		txtMainInterface_Shop = transform.Find(path_txtMainInterface_Shop).GetComponent<Text>();
		txtWarehouse = transform.Find(path_txtWarehouse).GetComponent<Text>();
		txtOrnamentMode = transform.Find(path_txtOrnamentMode).GetComponent<Text>();
		txtFloorMode = transform.Find(path_txtFloorMode).GetComponent<Text>();
		txtShop_Cost = transform.Find(path_txtShop_Cost).GetComponent<Text>();
		txtCostNumber = transform.Find(path_txtCostNumber).GetComponent<Text>();
	}
	#endregion

	#region 寻找UI
	private void FindButton()
	{
		// Every button gets the pointer handlers that drive the click gate; the click listeners
		// below rely on that gate.
		btnGoShopButton = transform.Find(path_btnGoShopButton).GetComponent<Button>();
		btnGoDecorateWarehouseButton = transform.Find(path_btnGoDecorateWarehouseButton).GetComponent<Button>();
		btnYesButton = transform.Find(path_btnYesButton).GetComponent<Button>();
		btnCancelButton = transform.Find(path_btnCancelButton).GetComponent<Button>();
		btnBuyOneButton = transform.Find(path_btnBuyOneButton).GetComponent<Button>();
		btnSellButton = transform.Find(path_btnSellButton).GetComponent<Button>();
		btnPutInWareButton = transform.Find(path_btnPutInWareButton).GetComponent<Button>();
		btnRotateButton = transform.Find(path_btnRotateButton).GetComponent<Button>();
		btnOverspreadButton = transform.Find(path_btnOverspreadButton).GetComponent<Button>();
		btnOkButton = transform.Find(path_btnOkButton).GetComponent<Button>();
		btnFloorModeButton = transform.Find(path_btnFloorModeButton).GetComponent<Button>();
		btnOrnamentModeButton = transform.Find(path_btnOrnamentModeButton).GetComponent<Button>();

		AddDownUpAndExitEvent(btnGoShopButton);
		AddDownUpAndExitEvent(btnGoDecorateWarehouseButton);
		AddDownUpAndExitEvent(btnYesButton);
		AddDownUpAndExitEvent(btnCancelButton);
		AddDownUpAndExitEvent(btnBuyOneButton);
		AddDownUpAndExitEvent(btnSellButton);
		AddDownUpAndExitEvent(btnPutInWareButton);
		AddDownUpAndExitEvent(btnRotateButton);
		AddDownUpAndExitEvent(btnOverspreadButton);
		AddDownUpAndExitEvent(btnOkButton);
		AddDownUpAndExitEvent(btnFloorModeButton);
		AddDownUpAndExitEvent(btnOrnamentModeButton);

		btnOkButton.onClick.AddListener(OnClickBtnOkButton);
		btnCancelButton.onClick.AddListener(OnClickBtnCancelButton);
		btnBuyOneButton.onClick.AddListener(OnClickBtnBuyOneButton);
		btnOverspreadButton.onClick.AddListener(OnClickBtnOverspreadButton);
		btnFloorModeButton.onClick.AddListener(OnClickBtnFloorModeButton);
		btnOrnamentModeButton.onClick.AddListener(OnClickBtnOrnamentModeButton);
		btnYesButton.onClick.AddListener(OnClickBackButton);
		btnRotateButton.onClick.AddListener(OnClickBtnRotaionButton);
		btnGoDecorateWarehouseButton.onClick.AddListener(OnClickWarehouseButton);
		btnGoShopButton.onClick.AddListener(OnClickShopButton);
		btnPutInWareButton.onClick.AddListener(PutInWareButton);
	}
	#endregion

	#region 寻找GameObject
	private void FindGameObject()
	{

	}
	#endregion

	#region 寻找Transform节点
	private void FindTransform()
	{
		// Panels toggled by BeginMode and the flow setups.
		transChooseMode = transform.Find(path_transChooseMode);
		transEditorMode = transform.Find(path_transEditorMode);
		transBuyCostHint = transform.Find(path_transBuyCostHint);
	}
	#endregion

	#region 寻找Image
	private void FindImage()
	{
		// The images compared against the gray material to decide whether OK, BuyOne and Rotate
		// respond.
		imgCostImage = transform.Find(path_imgCostImage).GetComponent<Image>();
		imgCancelButtonBg = transform.Find(path_imgCancelButtonBg).GetComponent<Image>();
		imgBuyOneButtonBg = transform.Find(path_imgBuyOneButtonBg).GetComponent<Image>();
		imgSellButtonBg = transform.Find(path_imgSellButtonBg).GetComponent<Image>();
		imgPutInWareButtonBg = transform.Find(path_imgPutInWareButtonBg).GetComponent<Image>();
		imgRotateButtonBg = transform.Find(path_imgRotateButtonBg).GetComponent<Image>();
		imgOkButtonBg = transform.Find(path_imgOkButtonBg).GetComponent<Image>();

		imgCancelButtonModeImage = transform.Find(path_imgCancelButtonImage).GetComponent<Image>();
		imgBuyOneButtonModeImage = transform.Find(path_imgBuyOneButtonImage).GetComponent<Image>();
		imgSellButtonModeImage = transform.Find(path_imgSellButtonImage).GetComponent<Image>();
		imgPutInWareButtonModeImage = transform.Find(path_imgPutInWareButtonImage).GetComponent<Image>();
		imgRotateButtonModeImage = transform.Find(path_imgRotateButtonImage).GetComponent<Image>();
		imgOverspreadButtonBg = transform.Find(path_imgOverspreadButtonBg).GetComponent<Image>();
		imgOverspreadButtonModeImage = transform.Find(path_imgOverspreadButtonImage).GetComponent<Image>();
		imgOkButtonModeImage = transform.Find(path_imgOkButtonImage).GetComponent<Image>();
		UGUI_SpriteGray = Resources.Load<Material>("Materials/UGUI_SpriteGray");
	}
	#endregion
	#endregion

	#region 根据地址判断进入什么地图
	public void InitDate()
	{
		// An enterType value not listed here leaves the UI as Init found it.
		switch (enterType)
		{
			case EditMapType.Shopping_Default:
				Shop_DefaultMode();
				break;
			case EditMapType.Shopping_Shop_WallDecoration:
				Shop_WallDecoration();
				break;
			case EditMapType.Shopping_Shop_WallPaper:
				Shop_WallPaper();
				break;
			case EditMapType.Shopping_Shop_Floor:
				Shop_Floor();
				break;
			case EditMapType.Shopping_Shop_Ornament:
				Shop_Ornament();
				break;
			case EditMapType.Shopping_Shop_MaterialShelf:
				Shop_MaterialShelf();
				break;
			case EditMapType.Shopping_Shop_BioShelf:
				Shop_BioShelf();
				break;
			case EditMapType.Shopping_Shop_Build:
				Shop_Build();
				break;

			case EditMapType.WareHouse_MaterialShelf:
				WareHouse_MaterialShelf();
				break;
			case EditMapType.WareHouse_BioShelf:
				WareHouse_BioShelf();
				break;
			case EditMapType.WareHouse_WallPaper:
				WareHouse_Wallpaper();
				break;
			case EditMapType.WareHouse_Floor:
				WareHouse_Floor();
				break;
			case EditMapType.WareHouse_WallDecoration:
				WareHouse_WallDecoration();
				break;
			case EditMapType.WareHouse_Ornament:
				WareHouse_Ornament();
				break;
		}
	}
	#endregion

	#region BuyShopMode

	private void Shop_WallDecoration()
	{
		// EnterOtherMode first resets every button through BeginMode; this setup then hides the
		// shop and warehouse buttons and shows the cost hint, BuyOne, OK and Cancel. BuyOne, OK
		// and Overspread are grayed when the player cannot afford one copy, for example a cost of
		// 300 gold against 250.
		EnterOtherMode();

		isEditing = true;
		btnGoDecorateWarehouseButton.gameObject.SetActive(false);
		btnGoShopButton.gameObject.SetActive(false);

		txtCostNumber.text = shopWallDecoration.decorateCostNum + " " + MyDictionary.dicLanguageTable["Buy"][MyData.LanguageID];
		Image[] temps = { imgBuyOneButtonBg, imgBuyOneButtonModeImage, imgOkButtonBg,
						 imgOkButtonModeImage,imgOverspreadButtonBg,imgOverspreadButtonModeImage};

		switch (shopWallDecoration.decorateCostType)
		{
			case (int)CostType.GOLD:
				imgCostImage.sprite = MyPoolManager.instance.GetSprite("GoldSprite");
				if (MyData.player.Gold < shopWallDecoration.decorateCostNum)
				{
					UIButtonGray(temps);
				}
				else
				{
					UIButtonNomal(temps);
				}
				break;
			case (int)CostType.DIAMOND:
				imgCostImage.sprite = MyPoolManager.instance.GetSprite("DiamondSprite");
				if (MyData.player.Diamond < shopWallDecoration.decorateCostNum)
				{
					UIButtonGray(temps);
				}
				else
				{
					UIButtonNomal(temps);
				}
				break;
			case (int)CostType.FRIENDSHIP:
				imgCostImage.sprite = MyPoolManager.instance.GetSprite("HeartSprite");
				if (MyData.player.Friendship < shopWallDecoration.decorateCostNum)
				{
					UIButtonGray(temps);
				}
				else
				{
					UIButtonNomal(temps);
				}
				break;
		}


		transBuyCostHint.gameObject.SetActive(true);
		btnBuyOneButton.gameObject.SetActive(true);
		btnOkButton.gameObject.SetActive(true);
		btnCancelButton.gameObject.SetActive(true);
	}

	private void Shop_WallPaper()
	{
		// Wallpaper starts with every button enabled through DefaultState, whatever the player can
		// afford; the handlers check funds when pressed. gameObj is then switched into editing and
		// covered with the shop wallpaper.
		EnterFloorMode();
		isEditing = true;
		btnGoDecorateWarehouseButton.gameObject.SetActive(false);
		btnGoShopButton.gameObject.SetActive(false);
		txtCostNumber.text = shopWallPaper.decorateCostNum + " " + MyDictionary.dicLanguageTable["Buy"][MyData.LanguageID];
		DefaultState();

		transBuyCostHint.gameObject.SetActive(true);
		btnBuyOneButton.gameObject.SetActive(true);
		btnOkButton.gameObject.SetActive(true);
		btnCancelButton.gameObject.SetActive(true);
		btnOverspreadButton.gameObject.SetActive(true);

		MapEditStateShowManager.Instance.MapEdit_Hint_Things();

		MyWallPaperLinsten paper = gameObj.GetComponent<MyWallPaperLinsten>();
		paper.isEditorState = true;
		paper.Cover(shopWallPaper.decorateID);
		paper.WallPaperBoxOpen();
	}

	private void Shop_Floor()
	{
		// Like the wall decoration setup, but entered in floor mode. DefaultState afterwards
		// clears any gray the affordability switch applied, so every button starts enabled.
		EnterFloorMode();
		isEditing = true;
		btnGoDecorateWarehouseButton.gameObject.SetActive(false);
		btnGoShopButton.gameObject.SetActive(false);
		txtCostNumber.text = shopFloor.decorateCostNum + " " + MyDictionary.dicLanguageTable["Buy"][MyData.LanguageID];
		Image[] temps = { imgBuyOneButtonBg, imgBuyOneButtonModeImage, imgOkButtonBg,
						 imgOkButtonModeImage,imgOverspreadButtonBg,imgOverspreadButtonModeImage};
		switch (shopFloor.decorateCostType)
		{
			case (int)CostType.GOLD:
				imgCostImage.sprite = MyPoolManager.instance.GetSprite("GoldSprite");
				if (MyData.player.Gold < shopFloor.decorateCostNum)
				{
					UIButtonGray(temps);
				}
				else
				{
					UIButtonNomal(temps);
				}
				break;
			case (int)CostType.DIAMOND:
				imgCostImage.sprite = MyPoolManager.instance.GetSprite("DiamondSprite");
				if (MyData.player.Diamond < shopFloor.decorateCostNum)
				{
					UIButtonGray(temps);
				}
				else
				{
					UIButtonNomal(temps);
				}
				break;
			case (int)CostType.FRIENDSHIP:
				imgCostImage.sprite = MyPoolManager.instance.GetSprite("HeartSprite");
				if (MyData.player.Friendship < shopFloor.decorateCostNum)
				{
					UIButtonGray(temps);
				}
				else
				{
					UIButtonNomal(temps);
				}
				break;
		}
		DefaultState();
		transBuyCostHint.gameObject.SetActive(true);
		btnBuyOneButton.gameObject.SetActive(true);
		btnOkButton.gameObject.SetActive(true);
		btnCancelButton.gameObject.SetActive(true);
		btnOverspreadButton.gameObject.SetActive(true);
		MapEditStateShowManager.Instance.MapEdit_Hint_Things();
	}

	private void Shop_Ornament()
	{
		// Ornaments also show Rotate; Overspread is not part of their grayed set.
		EnterOtherMode();
		isEditing = true;
		btnGoDecorateWarehouseButton.gameObject.SetActive(false);
		btnGoShopButton.gameObject.SetActive(false);
		txtCostNumber.text = shopOrnament.decorateCostNum + " " + MyDictionary.dicLanguageTable["Buy"][MyData.LanguageID];
		Image[] temps = { imgBuyOneButtonBg, imgBuyOneButtonModeImage, imgOkButtonBg,
						 imgOkButtonModeImage};
		switch (shopOrnament.decorateCostType)
		{
			case (int)CostType.GOLD:
				imgCostImage.sprite = MyPoolManager.instance.GetSprite("GoldSprite");
				if (MyData.player.Gold < shopOrnament.decorateCostNum)
				{
					UIButtonGray(temps);
				}
				else
				{
					UIButtonNomal(temps);
				}
				break;
			case (int)CostType.DIAMOND:
				imgCostImage.sprite = MyPoolManager.instance.GetSprite("DiamondSprite");
				if (MyData.player.Diamond < shopOrnament.decorateCostNum)
				{
					UIButtonGray(temps);
				}
				else
				{
					UIButtonNomal(temps);
				}
				break;
			case (int)CostType.FRIENDSHIP:
				imgCostImage.sprite = MyPoolManager.instance.GetSprite("HeartSprite");
				if (MyData.player.Friendship < shopOrnament.decorateCostNum)
				{
					UIButtonGray(temps);
				}
				else
				{
					UIButtonNomal(temps);
				}
				break;
		}
		transBuyCostHint.gameObject.SetActive(true);
		btnBuyOneButton.gameObject.SetActive(true);
		btnOkButton.gameObject.SetActive(true);
		btnCancelButton.gameObject.SetActive(true);
		btnRotateButton.gameObject.SetActive(true);
	}

	private void Shop_MaterialShelf()
	{
		// Prices come from the material shelf table. Rotate is explicitly hidden for shelves.
		EnterOtherMode();
		isEditing = true;
		btnGoDecorateWarehouseButton.gameObject.SetActive(false);
		btnGoShopButton.gameObject.SetActive(false);

		int moneyType = MyDictionary.dicMyShopMaterialShelf2018[materialShelf_ID].shelfCostType;
		int moneyNum = MyDictionary.dicMyShopMaterialShelf2018[materialShelf_ID].shelfCostNum;
		txtCostNumber.text = moneyNum + " " + MyDictionary.dicLanguageTable["Buy"][MyData.LanguageID];
		Image[] temps = { imgBuyOneButtonBg, imgBuyOneButtonModeImage, imgOkButtonBg,
						 imgOkButtonModeImage};
		switch (moneyType)
		{
			case (int)CostType.GOLD:
				imgCostImage.sprite = MyPoolManager.instance.GetSprite("GoldSprite");
				if (MyData.player.Gold < moneyNum)
				{
					UIButtonGray(temps);
				}
				else
				{
					UIButtonNomal(temps);
				}
				break;
			case (int)CostType.DIAMOND:
				imgCostImage.sprite = MyPoolManager.instance.GetSprite("DiamondSprite");
				if (MyData.player.Diamond < moneyNum)
				{
					UIButtonGray(temps);
				}
				else
				{
					UIButtonNomal(temps);
				}
				break;
			case (int)CostType.FRIENDSHIP:
				imgCostImage.sprite = MyPoolManager.instance.GetSprite("HeartSprite");
				if (MyData.player.Friendship < moneyNum)
				{
					UIButtonGray(temps);
				}
				else
				{
					UIButtonNomal(temps);
				}
				break;
		}
		transBuyCostHint.gameObject.SetActive(true);
		btnRotateButton.gameObject.SetActive(false);
		btnBuyOneButton.gameObject.SetActive(true);
		btnOkButton.gameObject.SetActive(true);
		btnCancelButton.gameObject.SetActive(true);
	}

	private void Shop_BioShelf()
	{
		// Prices come from the bioShelf descriptor.
		EnterOtherMode();
		isEditing = true;
		btnGoDecorateWarehouseButton.gameObject.SetActive(false);
		btnGoShopButton.gameObject.SetActive(false);

		int moneyType = bioShelf.shelfCostType;
		int moneyNum = bioShelf.shelfCostNum;
		txtCostNumber.text = moneyNum + " " + MyDictionary.dicLanguageTable["Buy"][MyData.LanguageID];
		Image[] temps = { imgBuyOneButtonBg, imgBuyOneButtonModeImage, imgOkButtonBg,
						 imgOkButtonModeImage};
		switch (moneyType)
		{
			case (int)CostType.GOLD:
				imgCostImage.sprite = MyPoolManager.instance.GetSprite("GoldSprite");
				if (MyData.player.Gold < moneyNum)
				{
					UIButtonGray(temps);
				}
				else
				{
					UIButtonNomal(temps);
				}
				break;
			case (int)CostType.DIAMOND:
				imgCostImage.sprite = MyPoolManager.instance.GetSprite("DiamondSprite");
				if (MyData.player.Diamond < moneyNum)
				{
					UIButtonGray(temps);
				}
				else
				{
					UIButtonNomal(temps);
				}
				break;
			case (int)CostType.FRIENDSHIP:
				imgCostImage.sprite = MyPoolManager.instance.GetSprite("HeartSprite");
				if (MyData.player.Friendship < moneyNum)
				{
					UIButtonGray(temps);
				}
				else
				{
					UIButtonNomal(temps);
				}
				break;
		}
		transBuyCostHint.gameObject.SetActive(true);
		btnBuyOneButton.gameObject.SetActive(true);
		btnOkButton.gameObject.SetActive(true);
		btnCancelButton.gameObject.SetActive(true);
	}

	private void Shop_Build()
	{
		// Builds turn off the wallpaper and ornament boxes, hide BuyOne and Rotate, and leave OK
		// and Cancel as BeginMode set them; isEditing is not set here.
		MapEditStateShowManager.Instance.WallPaper_state_Box = false;
		MapEditStateShowManager.Instance.Ornament_state_Box = false;
		EnterOtherMode();

		int moneyType = shopBuild.costType[buildIndex];
		int moneyNum = shopBuild.costMoney[buildIndex];
		txtCostNumber.text = moneyNum + " " + MyDictionary.dicLanguageTable["Buy"][MyData.LanguageID];
		Image[] temps = { imgBuyOneButtonBg, imgBuyOneButtonModeImage, imgOkButtonBg,
						 imgOkButtonModeImage};
		switch (moneyType)
		{
			case (int)CostType.GOLD:
				imgCostImage.sprite = MyPoolManager.instance.GetSprite("GoldSprite");
				if (MyData.player.Gold < moneyNum)
				{
					UIButtonGray(temps);
				}
				else
				{
					UIButtonNomal(temps);
				}
				break;
			case (int)CostType.DIAMOND:
				imgCostImage.sprite = MyPoolManager.instance.GetSprite("DiamondSprite");
				if (MyData.player.Diamond < moneyNum)
				{
					UIButtonGray(temps);
				}
				else
				{
					UIButtonNomal(temps);
				}
				break;
			case (int)CostType.FRIENDSHIP:
				imgCostImage.sprite = MyPoolManager.instance.GetSprite("HeartSprite");
				if (MyData.player.Friendship < moneyNum)
				{
					UIButtonGray(temps);
				}
				else
				{
					UIButtonNomal(temps);
				}
				break;
		}
		transBuyCostHint.gameObject.SetActive(true);
		btnRotateButton.gameObject.SetActive(false);
		btnBuyOneButton.gameObject.SetActive(false);
	}
	#endregion

	#region WareHouseMode

	public void WareHouse_MaterialShelf()
	{
		// Warehouse placement costs nothing, so no price or cost hint is shown.
		EnterOtherMode();
		isEditing = true;
		btnGoDecorateWarehouseButton.gameObject.SetActive(false);
		btnGoShopButton.gameObject.SetActive(false);

		btnBuyOneButton.gameObject.SetActive(true);
		btnOkButton.gameObject.SetActive(true);
		btnCancelButton.gameObject.SetActive(true);
	}

	public void WareHouse_BioShelf()
	{
		EnterOtherMode();
		isEditing = true;
		btnGoDecorateWarehouseButton.gameObject.SetActive(false);
		btnGoShopButton.gameObject.SetActive(false);
		Image[] temps = { imgOkButtonBg, imgOkButtonModeImage };
		UIButtonNomal(temps);

		btnBuyOneButton.gameObject.SetActive(true);
		btnOkButton.gameObject.SetActive(true);
		btnCancelButton.gameObject.SetActive(true);

		// With a single copy in the warehouse, BuyOne is hidden because placing that copy empties
		// the warehouse.
		string id = MyBioShelfController.bioShelf.shelfID.ToString();
		int number = SqliteMethodImplementation.GetInstance().GetNumberOfThings(id, "myDecorateWarehouse_PetShelf");
		if (number == 1)//还有一个
		{
			btnBuyOneButton.gameObject.SetActive(false);
		}
	}

	public void WareHouse_Wallpaper()
	{
		EnterFloorMode();
		isEditing = true;
		btnGoDecorateWarehouseButton.gameObject.SetActive(false);
		btnGoShopButton.gameObject.SetActive(false);

		btnBuyOneButton.gameObject.SetActive(true);
		btnOkButton.gameObject.SetActive(true);
		btnCancelButton.gameObject.SetActive(true);
		btnOverspreadButton.gameObject.SetActive(true);
		Image[] temps = { imgOkButtonBg, imgOkButtonModeImage, imgBuyOneButtonBg, imgBuyOneButtonModeImage,
			imgOverspreadButtonBg,imgOverspreadButtonModeImage};
		UIButtonNomal(temps);

		MapEditStateShowManager.Instance.MapEdit_Hint_Things();
		// Same wallpaper preparation as the shop flow: editing on, covered with shopWallPaper's
		// ID, box opened.
		MyWallPaperLinsten paper = gameObj.GetComponent<MyWallPaperLinsten>();
		paper.isEditorState = true;
		paper.Cover(shopWallPaper.decorateID);
		paper.WallPaperBoxOpen();
	}

	public void WareHouse_Floor()
	{
		EnterFloorMode();
		isEditing = true;
		btnGoDecorateWarehouseButton.gameObject.SetActive(false);
		btnGoShopButton.gameObject.SetActive(false);
		btnBuyOneButton.gameObject.SetActive(true);
		btnOkButton.gameObject.SetActive(true);
		btnCancelButton.gameObject.SetActive(true);
		btnOverspreadButton.gameObject.SetActive(true);
		Image[] temps = { imgOkButtonBg, imgOkButtonModeImage, imgBuyOneButtonBg, imgBuyOneButtonModeImage,
			imgOverspreadButtonBg,imgOverspreadButtonModeImage};
		UIButtonNomal(temps);
	}

	public void WareHouse_WallDecoration()
	{
		// Unlike the other warehouse setups, this one leaves the shop and warehouse buttons as
		// BeginMode showed them.
		EnterOtherMode();
		isEditing = true;
		btnBuyOneButton.gameObject.SetActive(true);
		btnOkButton.gameObject.SetActive(true);
		btnBuyOneButton.gameObject.SetActive(true);
		btnCancelButton.gameObject.SetActive(true);
		Image[] images = { imgOkButtonBg, imgOkButtonModeImage };
		UIButtonNomal(images);
	}

	public void WareHouse_Ornament()
	{
		EnterOtherMode();
		isEditing = true;
		btnGoDecorateWarehouseButton.gameObject.SetActive(false);
		btnGoShopButton.gameObject.SetActive(false);
		Image[] temps = { imgOkButtonBg, imgOkButtonModeImage };
		UIButtonNomal(temps);
		btnBuyOneButton.gameObject.SetActive(true);
		btnOkButton.gameObject.SetActive(true);
		btnCancelButton.gameObject.SetActive(true);
		btnRotateButton.gameObject.SetActive(true);
	}
	#endregion

	#region DefaultMode

	private void Shop_DefaultMode()
	{
		// The gate is armed so OnClickBtnOrnamentModeButton passes its check; that handler cancels
		// whatever is pending (nothing, in default mode), enters other mode and disarms the gate.
		BeginMode();
		isCanExecuteClickEvent = true;
		OnClickBtnOrnamentModeButton();
	}
	#endregion

	#region 工具

	//更新文本
	public void UpdateText()
	{
		// Fills the fixed labels from the language table for the current MyData.LanguageID.
		txtMainInterface_Shop.text = MyDictionary.dicLanguageTable["MainInterface_Shop"][MyData.LanguageID];
		txtWarehouse.text = MyDictionary.dicLanguageTable["Warehouse"][MyData.LanguageID];
		txtFloorMode.text = MyDictionary.dicLanguageTable["FloorMode"][MyData.LanguageID];
		txtOrnamentMode.text = MyDictionary.dicLanguageTable["OrnamentMode"][MyData.LanguageID];
		txtShop_Cost.text = MyDictionary.dicLanguageTable["Shop_Cost"][MyData.LanguageID];
	}

	//保存墙饰到数据库
	private void SaveWallDecorationToDB()
	{
		// Writes the decoration row at the listener's point and keeps the returned key on the
		// listener. From the warehouse it deletes the warehouse row when wareHouseNum is 1,
		// otherwise it pre-decrements, so 3 is written as 2. Shop purchases report
		// BuyWallDecorationSuccess and an achievement. Finally the controller is destroyed and
		// gameObj and currentObj are cleared, so callers must read gameObj first.
		MyWallDecorationLinsten wall = gameObj.GetComponent<MyWallDecorationLinsten>();
		int keyID = SqliteMethodImplementation.GetInstance().AddWallDecoration(wall.wallDecorationID, wall.point);
		wall.keyID = keyID;
		if (enterType == EditMapType.WareHouse_WallDecoration)
		{
			if (wareHouseNum == 1)
			{
				SqliteMethodImplementation.GetInstance().DelWareHouse_WallDecoration(wall.wallDecorationID);
			}
			else
			{
				SqliteMethodImplementation.GetInstance().UpdateWareHouse_WallDecoration(wall.wallDecorationID, --wareHouseNum);
			}
		}
		if (enterType == EditMapType.Shopping_Shop_WallDecoration)
		{
			myShopping2018OWallDecoration.BuyWallDecorationSuccess();
			MyTools.SaveDataBase_Achievement(AchievementType.DecorationNumber.ToString(), 1, 2, 0);
		}
		gameObj.GetComponent<MyWallDecorationLinsten>().PutOnSuccess();
		Transform trans = GameObject.FindWithTag("WallDecoration").transform;
		UnityEngine.Object.Destroy(trans.GetComponent<MyWallDecirationEditControler>());
		gameObj = null;
		MyWallDecirationEditControler.currentObj = null;
		NomalLocal();
	}

	//保存墙纸到数据库
	private void SaveWallPaperToDB()
	{
		// The slot number comes from the wall's sibling index: indexes below shopItemRow map to
		// index + 1, and the rest to index - row + 10. With 6 rows, index 2 gives 3 and index 7
		// gives 11.
		int point = MyWallPaperControler.needMoveTo;
		point = gameObj.transform.GetSiblingIndex();
		if (point < MyData.shopItemRow)
		{
			point += 1;
		}
		else
		{
			point = point - MyData.shopItemRow + 10;
		}
		MyWallPaperLinsten local = gameObj.GetComponent<MyWallPaperLinsten>();
		string id = local.wallPaperID;
		// The wallpaper being covered goes back to the warehouse before the listener takes the new
		// ID.
		SqliteMethodImplementation.GetInstance().AddWareHouse_WallPaper(id, 1, true);
		local.wallPaperID = MyEditActivity.shopWallPaper.decorateID;

		// The count is read after the old wallpaper was returned. From the warehouse, a count of 1
		// deletes the row. Otherwise, when the old and new IDs match, the count is written back as
		// read; when they differ it is lowered by one, for example 4 becomes 3.
		int number = SqliteMethodImplementation.GetInstance().GetNumberOfThings(MyEditActivity.shopWallPaper.decorateID, "myDecorateWarehouse_wallpaper");
		if (enterType == EditMapType.WareHouse_WallPaper)
		{
			if (number == 1)
			{
				SqliteMethodImplementation.GetInstance().DelWareHouse_WallPaper(shopWallPaper.decorateID, true);
			}
			else
			{
				if (id.Equals(local.wallPaperID))//是同一个id
				{
					SqliteMethodImplementation.GetInstance().UpdateWareHouse_WallPaper(shopWallPaper.decorateID, number, true);
				}
				else
				{
					SqliteMethodImplementation.GetInstance().UpdateWareHouse_WallPaper(shopWallPaper.decorateID, --number, true);
				}
			}

			SqliteMethodImplementation.GetInstance().UpdateWallPaper(local.key_ID, shopWallPaper.decorateID);
		}
		if (enterType == EditMapType.Shopping_Shop_WallPaper)
		{
			SqliteMethodImplementation.GetInstance().UpdateWallPaper(local.key_ID, shopWallPaper.decorateID);
			myShopping2018WallPaper.BuySuccess();
			MyTools.SaveDataBase_Achievement(AchievementType.DecorationNumber.ToString(), 1, 4, 0);
		}
		NomalLocal();
	}
	//保存地板
	private void SvaeFloorToDB()
	{
		// Returns the old floor to the warehouse, points the tile and its row at the shop floor,
		// lowers or deletes the warehouse count in warehouse flows (1 deletes, 5 becomes 4),
		// reports the shop purchase, and redraws the tile.
		MyFloorrLinsten floor = gameObj.GetComponent<MyFloorrLinsten>();
		SqliteMethodImplementation.GetInstance().AddWareHouse_Floor(floor.floorID, 1, true);
		floor.floorID = shopFloor.decorateID;
		SqliteMethodImplementation.GetInstance().UpdateFloor(floor.key_ID, shopFloor.decorateID);

		int number = SqliteMethodImplementation.GetInstance().GetNumberOfThings(floor.floorID, "myDecorateWarehouse_floor");
		if (enterType == EditMapType.WareHouse_Floor)
		{
			if (number == 1)
			{
				SqliteMethodImplementation.GetInstance().DelWareHouse_Floor(shopFloor.decorateID, true);
			}
			else
			{
				SqliteMethodImplementation.GetInstance().UpdateWareHouse_Floor(shopFloor.decorateID, --number, true);
			}
		}

		if (enterType == EditMapType.Shopping_Shop_Floor)
		{
			myShopping2018Floor.BuySuccess(1);
			MyTools.SaveDataBase_Achievement(AchievementType.DecorationNumber.ToString(), 1, 3, 0);
		}
		floor.ChangPic();
		NomalLocal();
	}
	//保存装饰物
	private void SaveOrnament()
	{
		// Stores the ornament one above the controller's lastGrid with its mirror sign, and keeps
		// the key in myKeyID and on the listener. Warehouse flows delete the row at wareHouseNum 1
		// or pre-decrement it; shop flows report BuySuccess and an achievement.
		MyOrnamentLinsten orname = gameObj.GetComponent<MyOrnamentLinsten>();
		myKeyID = SqliteMethodImplementation.GetInstance().AddOrnament(MyOrnamentControler.instance.lastGrid + 1, shopOrnament.decorateID,
			MyOrnamentControler.instance.local_X);
		orname.key_ID = myKeyID;

		if (enterType == EditMapType.WareHouse_Ornament)
		{
			if (wareHouseNum == 1)
			{
				SqliteMethodImplementation.GetInstance().DelWareHouse_Ornament(shopOrnament.decorateID);
			}
			else
			{
				SqliteMethodImplementation.GetInstance().UpdateWareHouse_Ornament(shopOrnament.decorateID, --wareHouseNum);
			}
		}
		else if (enterType == EditMapType.Shopping_Shop_Ornament)
		{
			myShopping2018Ornament.BuySuccess();
			MyTools.SaveDataBase_Achievement(AchievementType.DecorationNumber.ToString(), 1, 1, 0);
		}
		NomalLocal();
	}
	//保存材料架
	private void AddMaterialShelf()
	{
		// Writes the shelf row, renames gameObj to the new row ID and marks the listener as
		// placed. From the warehouse the count is decremented first and then tested: 2 becomes 1
		// and is updated, while 1 becomes 0 and the row for that prefix's table is deleted. Shop
		// flows record tasks and report to the first shelf group set. The cell then becomes an
		// obstacle.
		MyMaterialShelfLinsten materialShelfLinsten = gameObj.GetComponent<MyMaterialShelfLinsten>();
		int id = SqliteMethodImplementation.GetInstance().AddMySellMaterialShelfInfo(materialShelf_ID, materialShelfLinsten.point, 1);
		gameObj.name = id.ToString();
		materialShelfLinsten.PutSuccessFromShopping(id);
		if (enterType == EditMapType.WareHouse_MaterialShelf)
		{
			if ((wareHouseNum = wareHouseNum - 1) >= 1)
			{
				switch (materialShelf_ID.Split('_')[0])
				{
					case "1":
						SqliteMethodImplementation.GetInstance().UpdateWareHouse_AnimalShelf(materialShelf_ID, wareHouseNum);
						break;
					case "2":
						SqliteMethodImplementation.GetInstance().UpdateWareHouse_PlantShelf(materialShelf_ID, wareHouseNum);
						break;
					case "3":
						SqliteMethodImplementation.GetInstance().UpdateWareHouse_ToyShelf(materialShelf_ID, wareHouseNum);
						break;
					case "4":
						SqliteMethodImplementation.GetInstance().UpdateWareHouse_MachineShelf(materialShelf_ID, wareHouseNum);
						break;
				}
			}
			else
			{
				switch (materialShelf_ID.Split('_')[0])
				{
					case "1":
						SqliteMethodImplementation.GetInstance().DelWareHouse_AnimalShelf(materialShelf_ID);
						break;
					case "2":
						SqliteMethodImplementation.GetInstance().DelWareHouse_PlantShelf(materialShelf_ID);
						break;
					case "3":
						SqliteMethodImplementation.GetInstance().DelWareHouse_ToyShelf(materialShelf_ID);
						break;
					case "4":
						SqliteMethodImplementation.GetInstance().DelWareHouse_MachineShelf(materialShelf_ID);
						break;
				}
			}
		}
		if (enterType == EditMapType.Shopping_Shop_MaterialShelf)
		{
			int shelfType = Convert.ToInt32(materialShelf_ID.Split('_')[0]);
			SaveSystemTask(shelfType, 0, materialShelf_ID);
			if (shelf_1)
			{
				shelf_1.BuySuccess(1);

			}
			else if (shelf_2)
			{
				shelf_2.BuySuccess();
			}
			else if (shelf_3)
			{
				shelf_3.BuySuccess();
			}
			else if (shelf_4)
			{
				shelf_4.BuySuccess();
			}
		}
		// Marking the cell as an obstacle and creating its world obstacle keeps other items and
		// walkers off the shelf.
		MyData.dicOrnamentPoint[materialShelfLinsten.point].GridType = GridType.Obstacle;
		MyTools.WorldZhangaiMake(materialShelfLinsten.point);
		NomalLocal();

	}
	private void AddMaterialShelfAgain()
	{
		// Creates a second shelf from the table's prefab at the dragged shelf's cell, gives it its
		// own listener, row and sell script, and applies the same warehouse, task and obstacle
		// bookkeeping as AddMaterialShelf. The dragged shelf stays with the controller.
		MyMaterialShelfLinsten materialShelfLinsten = gameObj.GetComponent<MyMaterialShelfLinsten>();
		GameObject obj = MyPoolManager.instance.GetGameObj(MyDictionary.dicMyShopMaterialShelf2018[materialShelf_ID].shelfPrefab, gameObj.transform.parent);
		MyMaterialShelfLinsten a = obj.AddComponent<MyMaterialShelfLinsten>();
		a.materialShelfName = materialShelf_ID;
		a.point = materialShelfLinsten.point;
		obj.transform.position = MyData.dicOrnamentPoint[a.point].MyVector3();
		a.PutOnSuccess();

		int id = SqliteMethodImplementation.GetInstance().AddMySellMaterialShelfInfo(materialShelf_ID, a.point, 1);
		obj.name = id.ToString();
		MySellMaterialScript script = obj.AddComponent<MySellMaterialScript>();
		script.linsten = a;
		script.id = id;

		if (enterType == EditMapType.WareHouse_MaterialShelf)
		{
			if ((wareHouseNum = wareHouseNum - 1) >= 1)
			{
				switch (materialShelf_ID.Split('_')[0])
				{
					case "1":
						SqliteMethodImplementation.GetInstance().UpdateWareHouse_AnimalShelf(materialShelf_ID, wareHouseNum);
						break;
					case "2":
						SqliteMethodImplementation.GetInstance().UpdateWareHouse_PlantShelf(materialShelf_ID, wareHouseNum);
						break;
					case "3":
						SqliteMethodImplementation.GetInstance().UpdateWareHouse_ToyShelf(materialShelf_ID, wareHouseNum);
						break;
					case "4":
						SqliteMethodImplementation.GetInstance().UpdateWareHouse_MachineShelf(materialShelf_ID, wareHouseNum);
						break;
				}
			}
			else
			{
				switch (materialShelf_ID.Split('_')[0])
				{
					case "1":
						SqliteMethodImplementation.GetInstance().DelWareHouse_AnimalShelf(materialShelf_ID);
						break;
					case "2":
						SqliteMethodImplementation.GetInstance().DelWareHouse_PlantShelf(materialShelf_ID);
						break;
					case "3":
						SqliteMethodImplementation.GetInstance().DelWareHouse_ToyShelf(materialShelf_ID);
						break;
					case "4":
						SqliteMethodImplementation.GetInstance().DelWareHouse_MachineShelf(materialShelf_ID);
						break;
				}
			}
		}
		if (enterType == EditMapType.Shopping_Shop_MaterialShelf)
		{
			int shelfType = Convert.ToInt32(materialShelf_ID.Split('_')[0]);
			SaveSystemTask(shelfType, 0, materialShelf_ID);
			if (shelf_1)
			{
				shelf_1.BuySuccess(1);
			}
			else if (shelf_2)
			{
				shelf_2.BuySuccess();
			}
			else if (shelf_3)
			{
				shelf_3.BuySuccess();
			}
			else if (shelf_4)
			{
				shelf_4.BuySuccess();
			}
		}

		MyData.dicOrnamentPoint[a.point].GridType = GridType.Obstacle;
		MyTools.WorldZhangaiMake(a.point);

		NomalLocal();
	}
	//保存宠物架
	private void AddBioShelf()
	{
		// Writes the pet shelf row, renames gameObj to the row ID and records the placed cell as
		// _initPoint. Shop flows record task type 5 and report BuySuccess; warehouse flows delete
		// the row at wareHouseNum 1 or pre-decrement it. The cell then becomes an obstacle.
		MyBioShelfLinsten bioShelfLinsten = gameObj.GetComponent<MyBioShelfLinsten>();
		int id = SqliteMethodImplementation.GetInstance().AddMySellBioShelfInfo(bioShelf.shelfID, bioShelfLinsten.point, 1);
		gameObj.name = id.ToString();
		bioShelfLinsten.PutSuccessFromShopping(id);
		bioShelfLinsten._initPoint = bioShelfLinsten.point;
		if (enterType == EditMapType.Shopping_Shop_BioShelf)
		{
			SaveSystemTask(5, bioShelf.shelfID, string.Empty);
			bioShelfActivity.BuySuccess();
		}
		else if (enterType == EditMapType.WareHouse_BioShelf)
		{
			if (wareHouseNum == 1)
			{
				SqliteMethodImplementation.GetInstance().DelWareHouse_PetShelf(bioShelf.shelfID.ToString());
			}
			else
			{
				SqliteMethodImplementation.GetInstance().UpdateWareHouse_PetShelf(bioShelf.shelfID.ToString(), --wareHouseNum);
			}
		}
		MyData.dicOrnamentPoint[bioShelfLinsten.point].GridType = GridType.Obstacle;
		MyTools.WorldZhangaiMake(bioShelfLinsten.point);
		NomalLocal();
	}
	private void AddBioAgainShelf()
	{
		// Builds a separate pet shelf at the dragged shelf's cell with its own row and sell
		// script. BioID "0" and MoneyNum 0 give it the empty state that PutInWareButton checks
		// before storing a shelf.
		MyBioShelfLinsten bioShelfLinsten = gameObj.GetComponent<MyBioShelfLinsten>();
		GameObject obj = MyPoolManager.instance.GetGameObj(bioShelf.shelfPrefabs, gameObj.transform.parent);
		MyBioShelfLinsten a = obj.AddComponent<MyBioShelfLinsten>();
		a.bioShelf = bioShelf;
		a.point = bioShelfLinsten.point;
		a._initPoint = bioShelfLinsten.point;
		obj.transform.position = MyData.dicOrnamentPoint[a.point].MyVector3();

		int id = SqliteMethodImplementation.GetInstance().AddMySellBioShelfInfo(bioShelf.shelfID, a.point, 1);
		obj.name = id.ToString();
		MySellBioScript script = obj.AddComponent<MySellBioScript>();
		script.linsten = a;
		script.id = id;
		script.shelfID = bioShelf.shelfID;
		script.BioID = "0";
		script.MoneyNum = 0;
		script.AddBio();

		if (enterType == EditMapType.Shopping_Shop_BioShelf)
		{
			SaveSystemTask(5, bioShelf.shelfID, string.Empty);
			bioShelfActivity.BuySuccess();
		}
		else if (enterType == EditMapType.WareHouse_BioShelf)
		{
			if (wareHouseNum == 1)
			{
				SqliteMethodImplementation.GetInstance().DelWareHouse_PetShelf(bioShelf.shelfID.ToString());
			}
			else
			{
				SqliteMethodImplementation.GetInstance().UpdateWareHouse_PetShelf(bioShelf.shelfID.ToString(), --wareHouseNum);
			}
		}

		MyData.dicOrnamentPoint[a.point].GridType = GridType.Obstacle;
		MyTools.WorldZhangaiMake(a.point);
		a.MapEdit_Hint();
		NomalLocal();
	}

	private void AddBuild()
	{
		// Building IDs come in blocks of three per noID: (noID - 1) * 3 + buildIndex + 1, so noID
		// "2" with buildIndex 1 gives 5. The ID is recorded as a task, written with the
		// controller's lastGrid and given to the added production component.
		int id = System.Convert.ToInt32(shopBuild.noID);
		int idMy = (id - 1) * 3 + (buildIndex + 1);
		//完成引导任务
		MyTools.SaveDataBase_SystemTask(Task_EventType.ShoppingBuiling, 1, idMy);
		//更新数据库
		SqliteMethodImplementation.GetInstance().AddOneMyProductionBuilding(idMy, id, MyBuildController.instance.lastGrid, 1);
		//更新UI
		myShopping2018BuildActivity.BuySuccess();
		//改变状态
		MyBuildLinsten teshuatNomalType = gameObj.GetComponent<MyBuildLinsten>();
		teshuatNomalType.PutSuccess();
		ProductionBuildingNew p1 = gameObj.AddComponent<ProductionBuildingNew>();
		p1.BuildingID = idMy;
		NomalLocal();
	}

	/// <summary>
	/// 放置成功后缩放一样
	/// </summary>
	void NomalLocal()
	{
		// Puts the three action buttons back to unit scale after a placement.
		btnBuyOneButton.transform.localScale = Vector3.one;
		btnOverspreadButton.transform.localScale = Vector3.one;
		btnOkButton.transform.localScale = Vector3.one;
	}

	/// <summary>
	/// 关闭自己
	/// </summary>
	public void Close()
	{
		// The gate is re-armed so the cancel call passes its check. The editor then returns to the
		// base mode and hands control back to the main interface, scene input and camera. Shelf,
		// checkstand and task data are reloaded, the markers are destroyed, and finally UIMgr
		// destroys this UI by its name.
		isCanExecuteClickEvent = true;
		OnClickBtnCancelButton();
		BeginMode();
		MyTouchLinsten.instance.Hide();
		MySceneInputController.Instance.isCanPoint = true;
		MainInterfaceNew.Instance.AllButtonShowEdit();

		MapEditStateShowManager.Instance.WallPaper_state_Box = false;
		MapEditStateShowManager.Instance.WallDecoration_state_Box = false;
		MapEditStateShowManager.Instance.WallPaper_DefaultShader = true;
		MapEditStateShowManager.Instance.WallDecoration_DefaultShader = true;
		MapEditStateShowManager.Instance.WallDecoration_translucenceState_Box = false;
		MyCameraCollerNew.Instance.IsCameraMove = true;
		MySceneInputController.Instance.editMapType = EditMapType.Shopping_Default;
		MapEditStateShowManager.Instance.MapEdit_Show_Things();
		instance = null;
		MyTouchLinsten.instance.Hide();

		SqliteMethodImplementation.GetInstance().GetMyAllSellMaterialInfo();
		SqliteMethodImplementation.GetInstance().GetMyAllSellBioInfo();
		MyCheckstandLinsten.instance.Fflush();
		MyTaskShelfLinsten.instance.Fflush();
		MyTools.CleanShelfFlagOnly();
		MyTools.ResertRobatPoint();
		Destroy(zhangaizhuang[0]);
		Destroy(zhangaizhuang[1]);
		UIMgr.Instance.DestroyUI(name);
	}

	//判断材料架
	private bool IsLimitMaterial()
	{
		// Checks the first shelf group that is set, shows "fullGoods" and returns false when its
		// count equals its limit. With no group set it returns true.
		if (shelf_1)
		{
			if (shelf_1.currentHaveNumber == shelf_1.limt)
			{
				WaitOpenHint.Instance.TextHint(MyDictionary.dicLanguageTable["fullGoods"][MyData.LanguageID]);
				return false;
			}
		}
		else if (shelf_2)
		{
			if (shelf_2.currentHaveNumber == shelf_2.limt)
			{
				WaitOpenHint.Instance.TextHint(MyDictionary.dicLanguageTable["fullGoods"][MyData.LanguageID]);
				return false;
			}
		}
		else if (shelf_3)
		{
			if (shelf_3.currentHaveNumber == shelf_3.limt)
			{
				WaitOpenHint.Instance.TextHint(MyDictionary.dicLanguageTable["fullGoods"][MyData.LanguageID]);
				return false;
			}
		}
		else if (shelf_4)
		{
			if (shelf_4.currentHaveNumber == shelf_4.limt)
			{
				WaitOpenHint.Instance.TextHint(MyDictionary.dicLanguageTable["fullGoods"][MyData.LanguageID]);
				return false;
			}
		}
		return true;
	}

	private void SaveSystemTask(int shelfType, int bioShelfID, string matShelfID)
	{
		// Types 1 to 4 raise the matching shelfTotalNum entry by one (for example 4 becomes 5) and
		// record the generic and the per-shelf purchase task. Type 5 does the same for pet shelves
		// using bioShelfID. Any other value does nothing.
		switch (shelfType)
		{
			case 1:
				SqliteMethodImplementation.GetInstance().UpdateAssetsNum("shelfTotalNum_1", MyData.dicMySingleData["shelfTotalNum_1"] + 1);
				MyTools.SaveDataBase_SystemTask(Task_EventType.ShoppingMaterialShelf, 1, shelfType);
				MyTools.SaveDataBase_SystemTask(Task_EventType.ShoppingMaterialShelf_One, 1, MyTools.MaterialShelfIDChangeStringToInt(matShelfID));
				break;
			case 2:
				SqliteMethodImplementation.GetInstance().UpdateAssetsNum("shelfTotalNum_2", MyData.dicMySingleData["shelfTotalNum_2"] + 1);
				MyTools.SaveDataBase_SystemTask(Task_EventType.ShoppingMaterialShelf, 1, shelfType);
				MyTools.SaveDataBase_SystemTask(Task_EventType.ShoppingMaterialShelf_One, 1, MyTools.MaterialShelfIDChangeStringToInt(matShelfID));
				break;
			case 3:
				SqliteMethodImplementation.GetInstance().UpdateAssetsNum("shelfTotalNum_3", MyData.dicMySingleData["shelfTotalNum_3"] + 1);
				MyTools.SaveDataBase_SystemTask(Task_EventType.ShoppingMaterialShelf, 1, shelfType);
				MyTools.SaveDataBase_SystemTask(Task_EventType.ShoppingMaterialShelf_One, 1, MyTools.MaterialShelfIDChangeStringToInt(matShelfID));
				break;
			case 4:
				SqliteMethodImplementation.GetInstance().UpdateAssetsNum("shelfTotalNum_4", MyData.dicMySingleData["shelfTotalNum_4"] + 1);
				MyTools.SaveDataBase_SystemTask(Task_EventType.ShoppingMaterialShelf, 1, shelfType);
				MyTools.SaveDataBase_SystemTask(Task_EventType.ShoppingMaterialShelf_One, 1, MyTools.MaterialShelfIDChangeStringToInt(matShelfID));
				break;
			case 5:
				SqliteMethodImplementation.GetInstance().UpdateAssetsNum("shelfTotalNum_5", MyData.dicMySingleData["shelfTotalNum_5"] + 1);
				MyTools.SaveDataBase_SystemTask(Task_EventType.ShoppingBiologyShelf, 1, -1);
				MyTools.SaveDataBase_SystemTask(Task_EventType.ShoppingBiologyShelf_One, 1, bioShelfID);

				break;
		}
	}

	public void BuyWallpaperAllBack()
	{

		// Callback from the buy dialog. It charges the dialog's totalPrice once and records
		// thingNum decorations. Each wall not already showing the shop wallpaper returns its old
		// ID to the warehouse, switches ID and image, and uses up one warehouse copy of the new ID
		// if any is stored. The change is then sent through UpdateData and written locally, and
		// the current wall is committed.
		Transform walls = gameObj.transform.parent;
		int childC = walls.childCount;
		switch (shopWallPaper.decorateCostType)
		{
			case (int)CostType.GOLD:
				MyData.player.Gold -= MyMapEditBuyOrSellActivity.totalPrice;
				MyGDEController.ChangeGold();
				break;
			case (int)CostType.DIAMOND:
				MyData.player.Diamond -= MyMapEditBuyOrSellActivity.totalPrice;
				MyGDEController.ChangeDiamond();
				break;
			case (int)CostType.FRIENDSHIP:
				MyData.player.Friendship -= MyMapEditBuyOrSellActivity.totalPrice;
				MyGDEController.ChangeFriendShip();
				break;
		}
		MyTools.SaveDataBase_Achievement(AchievementType.DecorationNumber.ToString(), MyMapEditBuyOrSellActivity.thingNum, 4, 0);
		for (int i = 0; i < childC; i++)
		{
			if (walls.GetChild(i).GetComponent<MyWallPaperLinsten>().wallPaperID.Equals(MyEditActivity.shopWallPaper.decorateID))
			{
				continue;
			}
			string id = walls.GetChild(i).GetComponent<MyWallPaperLinsten>().wallPaperID;
			SqliteMethodImplementation.GetInstance().AddWareHouse_WallPaper(id, 1, false);
			walls.GetChild(i).GetComponent<MyWallPaperLinsten>().wallPaperID = MyEditActivity.shopWallPaper.decorateID;
			walls.GetChild(i).GetComponent<MyWallPaperLinsten>().ChangImg(MyEditActivity.shopWallPaper.decoratePrefabInScene);
			int number = SqliteMethodImplementation.GetInstance().GetNumberOfThings(MyEditActivity.shopWallPaper.decorateID, "myDecorateWarehouse_wallpaper");
			// A count of zero means no stored copy to use up, so the warehouse is left as it is.
			if (number == 0)
			{

			}
			else
			{
				if (number == 1)
				{
					SqliteMethodImplementation.GetInstance().DelWareHouse_WallPaper(shopWallPaper.decorateID, false);
				}
				else
				{
					SqliteMethodImplementation.GetInstance().UpdateWareHouse_WallPaper(shopWallPaper.decorateID, --number, false);
				}
			}
		}
		//保存数据库 并且会触发一次保存墙纸
		UserWallPapaer warehouses = new UserWallPapaer
		{
			decorateID = MyEditActivity.shopWallPaper.decorateID,
			playerID = MyData.player.PlayerID
		};
		Singleton_CSharp<VelbenoInterfaceimpl>.Instance.UpdateData(warehouses);
		SqliteMethodImplementation.GetInstance().UpdateWallPaper(MyEditActivity.shopWallPaper.decorateID);
		myShopping2018WallPaper.BuySuccess();
		gameObj.GetComponent<MyWallPaperLinsten>().WallPaperChangDefaultShader();
		gameObj.transform.GetChild(0).gameObject.SetActive(false);
		gameObj.GetComponent<MyWallPaperLinsten>().isEditorState = false;
		gameObj.GetComponent<MyWallPaperLinsten>().Sure();
		UnityEngine.Object.Destroy(gameObj.transform.parent.GetComponent<MyWallPaperControler>());
		EnterFloorMode();
		enterType = EditMapType.Shopping_Default;
	}

	public void BuyFloorAllBack()
	{
		// Same sweep as the wallpaper callback for floor tiles: charge once, return each replaced
		// floor to the warehouse, use up stored copies of the new floor, redraw, then sync all
		// floors and remove the controller.
		Transform floors = gameObj.transform.parent;
		int childC = floors.childCount;
		switch (shopFloor.decorateCostType)
		{
			case (int)CostType.GOLD:
				MyData.player.Gold -= MyMapEditBuyOrSellActivity.totalPrice;
				MyGDEController.ChangeGold();
				break;
			case (int)CostType.DIAMOND:
				MyData.player.Diamond -= MyMapEditBuyOrSellActivity.totalPrice;
				MyGDEController.ChangeDiamond();
				break;
			case (int)CostType.FRIENDSHIP:
				MyData.player.Friendship -= MyMapEditBuyOrSellActivity.totalPrice;
				MyGDEController.ChangeFriendShip();
				break;
		}
		MyTools.SaveDataBase_Achievement(AchievementType.DecorationNumber.ToString(), MyMapEditBuyOrSellActivity.thingNum, 3, 0);
		for (int i = 0; i < childC; i++)
		{
			if (floors.GetChild(i).GetComponent<MyFloorrLinsten>().floorID.Equals(shopFloor.decorateID))
			{
				continue;
			}
			int key = floors.GetChild(i).GetComponent<MyFloorrLinsten>().key_ID;
			MyFloorrLinsten floor = floors.GetChild(i).GetComponent<MyFloorrLinsten>();

			SqliteMethodImplementation.GetInstance().AddWareHouse_Floor(floor.floorID, 1, false);
			floor.floorID = shopFloor.decorateID;
			int number = SqliteMethodImplementation.GetInstance().GetNumberOfThings(floor.floorID, "myDecorateWarehouse_floor");
			if (number == 0)
			{

			}
			else
			{
				if (number == 1)
				{
					SqliteMethodImplementation.GetInstance().DelWareHouse_Floor(floor.floorID, false);
				}
				else
				{
					SqliteMethodImplementation.GetInstance().UpdateWareHouse_Floor(floor.floorID, --number, false);
				}
			}
			floor.ChangPic();
		}
		UserShopFloor Userpackage = new UserShopFloor
		{
			decorateID = shopFloor.decorateID,
			playerID = MyData.player.PlayerID
		};
		Singleton_CSharp<VelbenoInterfaceimpl>.Instance.UpdateData(Userpackage);
		SqliteMethodImplementation.GetInstance().UpdateAllFloor(shopFloor.decorateID);
		UnityEngine.Object.Destroy(MyFloorControler.instance.move.gameObject);
		UnityEngine.Object.Destroy(MyFloorControler.instance.GetComponent<MyFloorControler>());
		enterType = EditMapType.Shopping_Default;
		EnterFloorMode();
	}
	#endregion

	#region 模式

	public void BeginMode()
	{
		// Base state that both EnterFloorMode and EnterOtherMode start from: no mode flags, no
		// editing, scene items back to default display, mode-choice and navigation buttons shown,
		// and every action button and the cost hint hidden. Anything a flow setup shows afterwards
		// overrides this.
		ornamentMode = false;
		floorMode = false;
		MySceneInputController.Instance.isCanPoint = false;
		MySceneX.instance.transform.gameObject.SetActive(true);
		
		isEditing = false;

		// Removes the scene ornament controller if one was added to this object.
		if (GetComponent<MySceneOrnamentControler>())
		{
			UnityEngine.Object.Destroy(GetComponent<MySceneOrnamentControler>());
		}

		MyTouchLinsten.instance.Hide();
		MainInterfaceNew.Instance.AllButtonHideEdit();
		MapEditStateShowManager.Instance.MapEdit_Hint_Things();
		MapEditStateShowManager.Instance.MapEdit_DefaultShader_Things();
		MapEditStateShowManager.Instance.MapEdit_NotTransparency_Things();
		MapEditStateShowManager.Instance.MapEdit_NotOpenCollider_Things();
		MyCameraCollerNew.Instance.IsCameraMove = true;

		transEditorMode.gameObject.SetActive(true);
		transChooseMode.gameObject.SetActive(true);
		btnGoDecorateWarehouseButton.gameObject.SetActive(true);
		btnGoShopButton.gameObject.SetActive(true);
		btnYesButton.gameObject.SetActive(true);

		transBuyCostHint.gameObject.SetActive(false);
		btnCancelButton.gameObject.SetActive(false);
		btnBuyOneButton.gameObject.SetActive(false);
		btnSellButton.gameObject.SetActive(false);
		btnPutInWareButton.gameObject.SetActive(false);
		btnRotateButton.gameObject.SetActive(false);
		btnOverspreadButton.gameObject.SetActive(false);
		btnOkButton.gameObject.SetActive(false);
		zhangaizhuang[0].gameObject.SetActive(true);
		zhangaizhuang[1].gameObject.SetActive(true);
	}

	public void EnterFloorMode()
	{
		// Floor mode hides MySceneX and the two markers, makes scene items transparent, turns on
		// the floor and wallpaper boxes, and moves the tab indicator (first child) to the floor
		// button.
		BeginMode();
		MySceneX.instance.transform.gameObject.SetActive(false);
		floorMode = true;
		zhangaizhuang[0].gameObject.SetActive(false);
		zhangaizhuang[1].gameObject.SetActive(false);
		MapEditStateShowManager.Instance.MapEdit_Transparency_Things();
		MapEditStateShowManager.Instance.Floor_state_Box = true;
		MapEditStateShowManager.Instance.WallPaper_state_Box = true;
		btnOrnamentModeButton.transform.GetChild(0).gameObject.SetActive(false);
		btnFloorModeButton.transform.GetChild(0).gameObject.SetActive(true);
	}

	public void EnterOtherMode()
	{
		// Other mode enables the scene item colliders so placed objects can be picked, and moves
		// the tab indicator to the ornament button.
		BeginMode();
		ornamentMode = true;
		MapEditStateShowManager.Instance.MapEdit_OpenCollider_Things();
		btnOrnamentModeButton.transform.GetChild(0).gameObject.SetActive(true);
		btnFloorModeButton.transform.GetChild(0).gameObject.SetActive(false);
	}

	private void UIButtonGray(Image[] imgs)
	{
		// Applies the gray material that the handlers treat as disabled.
		for (int i = 0; i < imgs.Length; i++)
		{
			imgs[i].material = UGUI_SpriteGray;
		}
	}

	private void UIButtonNomal(Image[] imgs)
	{
		// A null material returns the images to the default UI material, which the handlers treat
		// as enabled.
		for (int i = 0; i < imgs.Length; i++)
		{
			imgs[i].material = null;
		}
	}

	public void BeingOccupiedState()
	{
		// Grays OK, BuyOne and Overspread while leaving Rotate enabled, so a blocked item can
		// still be mirrored.
		imgOkButtonBg.material = UGUI_SpriteGray;
		imgOkButtonModeImage.material = UGUI_SpriteGray;
		imgBuyOneButtonBg.material = UGUI_SpriteGray;
		imgBuyOneButtonModeImage.material = UGUI_SpriteGray;
		imgRotateButtonBg.material = null;
		imgRotateButtonModeImage.material = null;
		imgOverspreadButtonBg.material = UGUI_SpriteGray;
		imgOverspreadButtonModeImage.material = UGUI_SpriteGray;
	}

	public void DefaultState()
	{
		// Enables every action button image at once.
		imgOkButtonBg.material = null;
		imgOkButtonModeImage.material = null;
		imgBuyOneButtonBg.material = null;
		imgBuyOneButtonModeImage.material = null;
		imgRotateButtonBg.material = null;
		imgRotateButtonModeImage.material = null;
		imgOverspreadButtonBg.material = null;
		imgOverspreadButtonModeImage.material = null;
	}

	public void OrnamentOccupiedState()
	{
		BeingOccupiedState();
	}

	public void OrnamentState()
	{
		// Re-enables the buttons through DefaultState only when the player can afford the
		// ornament; otherwise it returns and leaves the current grayed state.
		switch (shopOrnament.decorateCostType)
		{
			case (int)CostType.GOLD:
				if (MyData.player.Gold < shopOrnament.decorateCostNum)
				{
					return;
				}
				break;
			case (int)CostType.DIAMOND:
				imgCostImage.sprite = MyPoolManager.instance.GetSprite("DiamondSprite");
				if (MyData.player.Diamond < shopOrnament.decorateCostNum)
				{
					return;
				}
				break;
			case (int)CostType.FRIENDSHIP:
				imgCostImage.sprite = MyPoolManager.instance.GetSprite("HeartSprite");
				if (MyData.player.Friendship < shopOrnament.decorateCostNum)
				{
					return;
				}
				break;
		}
		DefaultState();
	}

	/// <summary>
	/// 更新人气值
	/// </summary>
	private void UpdatePeopleValue()
	{
		// Sums decorateAddPopularity over every child of the wallpaper, ornament, floor and wall
		// decoration containers, looked up by each child's ID and skipping ornaments with the ID
		// "error". The sum replaces Popularity rather than adding to it; for example 14 walls at 2
		// plus 48 tiles at 1 give 76. The result is then synced, reported to tasks and
		// achievements, and signalled on the main interface.
		int peopleValue = 0;

		Transform wallPapers = GameObject.FindWithTag("WallPaper").transform;
		Transform ornament = GameObject.FindWithTag("Ornament").transform;
		Transform floors = GameObject.FindWithTag("Floor").transform;
		Transform wallDecraitons = GameObject.FindWithTag("WallDecoration").transform;

		for (int i = 0; i < wallPapers.childCount; i++)
		{
			string id = wallPapers.GetChild(i).GetComponent<MyWallPaperLinsten>().wallPaperID;
			peopleValue += MyDictionary.dicMyShopWallPaper[id].decorateAddPopularity;
		}
		for (int i = 0; i < ornament.childCount; i++)
		{
			string id = ornament.GetChild(i).GetComponent<MyOrnamentLinsten>().orname_ID;
			if (id.Equals("error")) continue;
			peopleValue += MyDictionary.dicMyShopOrnament[id].decorateAddPopularity;
		}
		for (int i = 0; i < floors.childCount; i++)
		{
			string id = floors.GetChild(i).GetComponent<MyFloorrLinsten>().floorID;
			peopleValue += MyDictionary.dicMyShopFloor[id].decorateAddPopularity;
		}
		for (int i = 0; i < wallDecraitons.childCount; i++)
		{
			string id = wallDecraitons.GetChild(i).GetComponent<MyWallDecorationLinsten>().wallDecorationID;
			peopleValue += MyDictionary.dicMyShopWallDecoration[id].decorateAddPopularity;
		}

		MyData.player.Popularity = peopleValue;
		MyGDEController.ChangePopularity();
		MainInterfaceNew.Instance.Synchronize();
		MyTools.SaveDataBase_SystemTask(Task_EventType.Popularity, MyData.player.Popularity, -1);
		MyTools.SaveDataBase_Achievement(AchievementType.Popularity.ToString(), MyData.player.Popularity, 0, 1);

		DraribexBack();
	}

	public void ChangRobatPoint()
	{
	}
	#endregion

	#region 方法
	/// <summary>
	/// Hides the shop and warehouse navigation buttons.
	/// </summary>
	public void HideShopAndWarehouse()
	{
		btnGoDecorateWarehouseButton.gameObject.SetActive(false);
		btnGoShopButton.gameObject.SetActive(false);
	}
	#endregion

	#region 奇迹曝光率
	public void DraribexBack()
	{
		// The main interface is checked for null before its popularity hint is shown.
		if (MainInterfaceNew.Instance != null)
		{
			MainInterfaceNew.Instance.PopularityAddHint();
		}
	}
	#endregion
}
