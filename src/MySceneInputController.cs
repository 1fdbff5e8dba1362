/*
 * Routes taps from the TapRecognizer on the object tagged "GameController" to game actions, chosen
 * by the part of the tapped object's name before the first '_'. While isCanPoint is true, On_Tap
 * opens panels through UIMgr.ShowUI, collects gold, starts NPC talk or hands the tap to scene
 * components. While it is false, taps go to FromEdit, which starts moving a shelf, ornament, wall
 * decoration, floor or wallpaper. Each edit is a cycle: a Point method fills static fields and
 * attaches a controller component to a tagged scene object, then a Reset, PutIn or success method
 * removes that component and clears the statics. editMode, gameObj and _Point carry state from the
 * Point call to the method that finishes it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;
using Random = UnityEngine.Random;
public class MySceneInputController : BaseUI, UIMgr.ILoadUIListener
{
	/// <summary>
	/// Static handle set in Awake, so with several instances the one whose Awake ran last is the
	/// one other code reaches.
	/// </summary>
	public static MySceneInputController Instance;
	private TapRecognizer tapRecognizer;
	private int downFingerNum = 0;
	private GameObject currentClickObj;

	/// <summary>
	/// Switch between the two tap paths: true sends taps to the normal action switch, false sends
	/// them to FromEdit.
	/// </summary>
	public bool isCanPoint = true;

	public EditMapType editMapType = EditMapType.Shopping_Default;

	/// <summary>
	/// Edit state shared by the Point and finishing methods: Point methods set mIn, finishing
	/// methods set mDefault, and mOut makes every Point method return at once.
	/// </summary>
	private ornamentMode editMode;

	/// <summary>
	/// Point value of the item picked up by the most recent Point call.
	/// </summary>
	private int _Point;


	/// <summary>
	/// Floor or wallpaper object picked up by PointFloor or PointWallPaper; the floor and wallpaper
	/// finishing methods read it, so they need a matching Point call first or they dereference
	/// null.
	/// </summary>
	private GameObject gameObj;
	/// <summary>
	/// Facing of the ornament last placed: PutOrnamentSuccess sets +1 or -1 from the sign of its
	/// localScale.x and stores it with UpdatePoint.
	/// </summary>
	private int local_X = 1;

	void Awake()
	{
		Instance = this;
	}
	/// <summary>
	/// Unsubscribing here stops a disabled controller from still handling taps.
	/// </summary>
	void OnDisable()
	{
		CloseInput();
	}
	void Start()
	{
		// If no object carries the "GameController" tag, FindWithTag returns null and this line
		// throws, so no input is ever opened.
		tapRecognizer = GameObject.FindWithTag("GameController").GetComponent<TapRecognizer>();
		OpenInput();
	}
	public void OpenInput()
	{
		StartCoroutine(_OpenInput());
	}

	/// <summary>
	/// The handler is added 0.1 seconds after OpenInput, so taps in that window are ignored; two
	/// OpenInput calls with no CloseInput between them add On_Tap twice and each tap then runs
	/// twice.
	/// </summary>
	IEnumerator _OpenInput()
	{
		yield return new WaitForSeconds(0.1f);
		tapRecognizer.OnGesture += On_Tap;
	}

	public void CloseInput()
	{
		// Removing a handler that was never added is a no-op for C# events, so this is harmless if
		// OnDisable runs before the delayed subscription.
		tapRecognizer.OnGesture -= On_Tap;
		downFingerNum = 0;
	}
	private static Dictionary<string, int> amc;
	
	/// <summary>
	/// Tap handler; every branch keys off the tapped GameObject's name, so renaming a scene object
	/// changes which action it gets.
	/// </summary>
	private void On_Tap(TapGesture gesture)
	{
        if (!isCanPoint)
        {
            // In edit mode the normal actions are skipped entirely.
            FromEdit(gesture);
            return;
        }

        //没点到东西
        if (gesture.Selection == null)
		{
			// A tap on empty space hides the function buttons of the main interface.
			MainInterfaceNew.Instance.FuncCollBtnHide();
			return;
		}

        // Taps on the occlusion object are swallowed without hiding anything.
        if (gesture.Selection.name.Equals("MainInterface_Occlusion"))
        {
            return;
        }
        currentClickObj = gesture.Selection;
        // The key is the text before the first '_': "GoodsShelf_10000_0" gives "GoodsShelf", and
        // "OrnamentShop|ornament_10001_1" gives "OrnamentShop|ornament", since '|' is not a
        // separator. A name with no '_' is used whole.
        switch (currentClickObj.name.Split('_')[0])
        {
            case "production"://处理加工
                // Index 1 needs at least one '_' in the name; a bare "production" throws
                // IndexOutOfRangeException.
                if (currentClickObj.name.Split('_')[1].Equals("Biology"))
                {
                    MusicController.instance.PlayPointMusic(20023);
                    // The unlock level is stored as text and converted; with a stored "8" a
                    // grade-7 player sees "8级开启" and a grade-8 player gets the panel.
                    if (MyData.player.Grade < Convert.ToInt32(MyDictionary.dicMyValue[MyValue.Key_22]))
                    {
                        WaitOpenHint.Instance.TextHint(
                            MyDictionary.dicMyValue[MyValue.Key_22] + "级开启");
                    }
                    else
                    {
                        OpenProductionBiology();
                    }
                }
                else
                {
					
                    // Any other "production_..." name must carry a ProductionBuildingNew component
                    // on the tapped object itself.
                    Production(currentClickObj);
                }
                break;

			case "productionMaterial"://处理加工中的材料
				// Material icons sit three levels under their building, so ProductionMaterial
				// climbs to it and runs the same click.
				ProductionMaterial(currentClickObj);
				break;
			case "productionBiologyHide":
				OpenProductionBiology();
				break;
			case "IndentTask"://打开定单界面
				MusicController.instance.PlayPointMusic(20017);
				GoIndent2018();
				break;
			case "GoodsShelf":
				ShelfType(gesture.Selection);
				break;
			case "talk":
				NpcTalk();
				break;
			case "materialShelf"://点材料货架
				MusicController.instance.PlayPointMusic(20001);
				OpenActivity_Material_Shelf(currentClickObj);
				break;

			case "bioShelf"://
				MusicController.instance.PlayPointMusic(20021);
				OpenBioActivityByBox(currentClickObj);
				break;
			// Only two exact ornament names react; every other ornament tap falls through with no
			// action.
			case "OrnamentShop|ornament":
				//结账处 id=10001  点了 收钱
				//树 id=10002  点了 去做主线任务
				if (currentClickObj.name.Equals("OrnamentShop|ornament_10001_1"))
				{
					
					// The coin sound only plays when the checkstand holds gold; MyShopCashier
					// makes its own check before collecting.
					if (MyCheckstand.instance.Gold > 0)
					{
						MusicController.instance.PlayPointMusic(20011);
					}
					MyShopCashier();
				}
				else if (currentClickObj.name.Equals("OrnamentShop|ornament_10002_2"))
				{
					MusicController.instance.PlayPointMusic(20019);
					MainTask();
				}
				break;

			case "WallDecoration|wallDecoration":
					//墙上的时钟 去做主线任务 也就是系统任务
					if (currentClickObj.name.Equals("WallDecoration|wallDecoration_0_1"))
				{
					MusicController.instance.PlayPointMusic(20019);
					MainTask();
				}
				break;


			case "dani": 										//卡车老板 
				NpcTalk();
				break;

			case "baoming"://报名界面
				// "baoming" and "Beginner" taps are consumed here without the button hiding done
				// for unknown names.
				break;
			case "jushu": 
				//点一下 百年巨树                                      
				GoWishingTree();										
				break;
			case "TravelBusinessman":							//旅行商人
				TravelBusinessman();
				break;
			case "CaptainBusinessman":							//船长商人
				CaptainBusinessman();
				break;
			case "SLTaskNpc":                                 //世界任务  瓦蕾
				MusicController.instance.PlayPointMusic(20024);
				SL_TaskNpc(currentClickObj.transform);
				break;
			case "Collect":                                 //世界任务  场景NPCW物体
				SL_TaskNpcCollect(currentClickObj);
				break;
			case "SceneBuildAnim":                         //打开建筑动画		
				SceneBuildAnim(currentClickObj);
				break;
			case "FriendShop":                             //好友小店
				MusicController.instance.PlayPointMusic(20018);
				FriendShop();
				break;
			case "songshu":                                  //松树
				DiggingTree_Songshu();
				break;
			case "masaikeshu":                                //马赛科树
				DiggingTree_Masaikeshu();
				break;
			case "fangkuaishu":                               //方块树
				DiggingTree_Fangkuaishu();
				break;
			case "xiaoxiongshu":                              //小熊树
				DiggingTree_Xiaoxiongshu();
				break;
			case "youxiang":                                //     右上角邮箱
				MusicController.instance.PlayPointMusic(20015);
				Email();
				break;
			case "Beginner":
				break;
            default:
                //判断是否打开了货架，如果打开了就关闭
                if (MainInterfaceNew.Instance)
                {
                    // Checked for null first because the main interface may not exist in this
                    // scene.
                    MainInterfaceNew.Instance.FuncCollBtnHide();
                }
				break;
		}
	}
	
	
	private void Production(GameObject go)
	{
		// GetComponent returns null when the component is missing, and the call then throws.
		go.transform.GetComponent<ProductionBuildingNew>().On_Click();
	}
	private void ProductionMaterial(GameObject go)
	{
		// Walks exactly three parents up; a shallower hierarchy throws on a null parent.
		GameObject go1 = go.transform.parent.parent.parent.gameObject;
		Production(go1);
	}

	public void GoIndent2018()
	{
		// Same level gate as the production biology branch, using Key_16.
		if (Convert.ToInt32(MyDictionary.dicMyValue[MyValue.Key_16]) > MyData.player.Grade)
		{
			WaitOpenHint.Instance.TextHint(MyDictionary.dicMyValue[MyValue.Key_16] + "级开启");
		}
		else
		{
			if (BeginnerGuidanceManager2018.instance != null)
			{
				// Reports tutorial step 74 before the panel opens, so the guide can advance on
				// this tap.
				BeginnerGuidanceManager2018.instance.OnClickButton(74);
			}
			// A panel already loaded once is reopened through its instance instead of being loaded
			// again; otherwise ShowUI loads the prefab under the given canvas path with this class
			// as listener.
			if (MyDictionary.dicOpenedUI.ContainsKey("MyIndentTaskMgr2018"))
			{
				MyIndentTaskMgr2018.Instance.OpenAgain();
			}
			else
			{
				UIMgr.Instance.ShowUI("IndentTaskPrefab2018", typeof(MyIndentTaskMgr2018), "Canvas/MainCanvas/Panel", this,
				null, false);
			}
		}
	}
	private void GoWishingTree()
	{
		// Same reopen-or-load rule as GoIndent2018, with no level gate.
		if (MyDictionary.dicOpenedUI.ContainsKey("WishingTreeMgr2018"))
		{
			WishingTreeMgr2018.Instance.OpenAgain();
		}
		else
		{
			UIMgr.Instance.ShowUI("WishingTreePrefab2018", typeof(WishingTreeMgr2018), "Canvas/MainCanvas/Prompt", this,
			null, false);
		}
	}
	private void TravelBusinessman()
	{
		if (MyDictionary.dicOpenedUI.ContainsKey("TravelBusinessmanMgr2018"))
		{
			TravelBusinessmanMgr2018.Instance.OpenAgain();
		}
		else
		{
			UIMgr.Instance.ShowUI("TravelBusinessmanPrefab2018", typeof(TravelBusinessmanMgr2018), "Canvas/MainCanvas/Panel", this,
			null, false);
		}
	}
	private void CaptainBusinessman()
	{
		if (MyDictionary.dicOpenedUI.ContainsKey("CaptainBusinessmanMgr2018"))
		{
			CaptainBusinessmanMgr2018.Instance.OpenAgain();
		}
		else
		{
			UIMgr.Instance.ShowUI("CaptainBusinessmanPrefab2018", typeof(CaptainBusinessmanMgr2018), "Canvas/MainCanvas/Panel", this,
			null, false);
		}
	}


	// 收银台点击事件
	private void MyShopCashier()
	{
		// Collects only when gold is above zero, so an empty checkstand does nothing and does not
		// report tutorial step 34.
		if (MyCheckstand.instance.gold > 0)
		{
			if (BeginnerGuidanceManager2018.instance != null)
			{
				BeginnerGuidanceManager2018.instance.OnClickButton(34);
			}
			MyCheckstand.instance.HarvestGold();
		}
	}

	// NPC 点击事件
	private void NpcTalk()
	{
		// Starts from the tapped object's parent, not the object itself.
		NpcTalk_GetCom(currentClickObj.transform);
	}
	/// <summary>
	/// Climbs the parents one level per call until one has a MySceneNpcControllerBase, then talks
	/// with the originally tapped object; reaching the root without a match does nothing.
	/// </summary>
	void NpcTalk_GetCom(Transform _currentClickObj)
	{
		if (_currentClickObj.parent == null)
		{
			return;
		}
		Transform _t = _currentClickObj.parent;
		MySceneNpcControllerBase _go = _t.GetComponent<MySceneNpcControllerBase>();
		if (_go != null)
		{
			_go.Talk(currentClickObj);
		}
		else
		{
			NpcTalk_GetCom(_t);
		}
	}
	//世界任务  瓦蕾
	void SL_TaskNpc(Transform _currentClickObj)
	{
		// Same upward search as NpcTalk_GetCom, looking for SL_TaskSceneAllContBase instead.
		if (_currentClickObj.parent == null)
		{
			return;
		}
		Transform _t = _currentClickObj.parent;
		SL_TaskSceneAllContBase _go = _t.GetComponent<SL_TaskSceneAllContBase>();
		if (_go != null)
		{
			_go.SL_TaskNpcTrigger();
		}
		else
		{
			SL_TaskNpc(_t);
		}
	}
	//世界任务 场景NPCW物体
	void SL_TaskNpcCollect(GameObject _currentClickObj)
	{
		// Destroy is deferred to the end of the frame, so the object handed to
		// RemoveSL_TaskPickGoods right after is still valid.
		MusicController.instance.PlayPointMusic(20001);
		GameObject.Destroy(currentClickObj);
		SL_TaskManager.Instance.RemoveSL_TaskPickGoods(_currentClickObj);
	}


	// 货架点击确认操作
	private void ShelfType(GameObject go)
	{
		// 如果有钱，收钱；没钱，显示窗口
		if (go.GetComponent<SellMaterial>().isHaveGold)
		{
			// A shelf holding gold is emptied by this tap, and the picker window is not shown.
			go.GetComponent<SellMaterial>().GetGold();
		}
		else
		{
			// 根據名稱分析貨架類型
			// GoodsShelf_10000_0

			string[] strs = go.name.Split('_');
			// "GoodsShelf_10000_0" gives 10000; converting to int and back to text gives the key
			// "10000", and a missing key throws KeyNotFoundException.
			int result = Convert.ToInt32(strs[1]);

			// Static fields are set before ShowUI so the activity finds its shelf when it starts.
			MySellAssetsActivity.shelfName = go.name;
			MySellAssetsActivity.shelfTrans = go.transform;
			MyShelf myShelf = MyDictionary.dicMaterialShelf[result.ToString()];

			// The picker opens only when the shelf type text holds exactly one '|'; other shelf
			// types do nothing on this tap.
			if (myShelf.Shelf_shelfType.Split('|').Length == 2)
			{
				Velbeno_Tools.Util.CloseBigMapInputController();
				UIMgr.Instance.ShowUI("ChooseSellResource2018", typeof(MySellAssetsActivity), "Canvas/MainCanvas/Prompt", this,
				null, false);
			}
		}
	}

	// 打开宠物贩卖页面
	private void OpenBioActivity(GameObject obj)
	{
	}

	//打开宠物贩卖页面
	private void OpenBioActivityByBox(GameObject obj)
	{
		// Both scripts live on the box's grandparent; a BioID of "0" marks an empty box, which
		// opens the choose screen, and any other value opens the appraisal talk.
		MySellBioScript mySellBioScript = obj.transform.parent.parent.GetComponent<MySellBioScript>();
		MyBioShelfLinsten myBio = obj.transform.parent.parent.GetComponent<MyBioShelfLinsten>();
		if (!mySellBioScript.BioID.Equals("0"))
		{
			MySellBioTalkActivity2019.bioShelf = mySellBioScript.transform;
			UIMgr.Instance.ShowUI("SellBiologyAppraisal2018", typeof(MySellBioTalkActivity2019), "Canvas/MainCanvas/Prompt", this, null, false);
		}
		else
		{
			if (BeginnerGuidanceManager2018.instance != null)
			{
				BeginnerGuidanceManager2018.instance.OnClickButton(63);
			}
			MySellBioActivity.currentBox = mySellBioScript.transform;
			// The point comes from MyBioShelfLinsten on the same grandparent.
			MyChooseSellBiologyActivity.point = myBio.point;
			UIMgr.Instance.ShowUI("ChooseSellBiology2018", typeof(MyChooseSellBiologyActivity), "Canvas/MainCanvas/Prompt", this,null, false);
		}
	}

	private void OpenActivity_Material_Shelf(GameObject go)
	{
		if (BeginnerGuidanceManager2018.instance != null)
		{
			// Tutorial step 30 is reported before the shelf is inspected, so it fires for empty
			// and filled shelves alike.
			BeginnerGuidanceManager2018.instance.OnClickButton(30);
		}
		// 目标物品的脚本
		MySellMaterialScript mySellMaterialScript = go.transform.parent.parent.GetComponent<MySellMaterialScript>();

		// 如果没有放材料
		if (mySellMaterialScript.materialDB.CurrentMaterialID == 0)
		{
			MySellMaterialActivity2018.mySellMaterialScript = mySellMaterialScript;
			UIMgr.Instance.ShowUI("ChooseSellResource2018", typeof(MySellMaterialActivity2018), "Canvas/MainCanvas/Prompt", this,
			null, false);
		}
		else
		{
			MySellMaterialinfoActivity2018.mySellMaterialScript = mySellMaterialScript;
			MySellMaterialinfoActivity2018.materialID = mySellMaterialScript.materialDB.CurrentMaterialID;
			UIMgr.Instance.ShowUI("ChooseSellResourceInfo2018", typeof(MySellMaterialinfoActivity2018), "Canvas/MainCanvas/highest", this, null, false);
		}

	}

	public void MainTask()
	{
		// Unlike GoIndent2018, a player below the level gets no hint: with a stored "10" and grade
		// 9 nothing happens.
		int level = Convert.ToInt32(MyDictionary.dicMyValue[MyValue.Key_111]);
		if (level <= MyData.player.Grade)
		{
			if (BeginnerGuidanceManager2018.instance != null)
			{
				// Four tutorial steps are reported in a row so whichever one is active can
				// advance.
				BeginnerGuidanceManager2018.instance.OnClickButton(55);
				BeginnerGuidanceManager2018.instance.OnClickButton(71);
				BeginnerGuidanceManager2018.instance.OnClickButton(80);
				BeginnerGuidanceManager2018.instance.OnClickButton(84);
			}
			UIMgr.Instance.ShowUI("SystemTask2018", typeof(SystemTaskMgr), "Canvas/MainCanvas/Prompt", this, null, false);
		}
	}

	public void OpenProductionBiology()
	{
		if (BeginnerGuidanceManager2018.instance != null)
		{
			BeginnerGuidanceManager2018.instance.OnClickButton(37);
			BeginnerGuidanceManager2018.instance.OnClickButton(87);
		}
		UIMgr.Instance.ShowUI("ProductionBiology2018", typeof(ProductionBiologyMgr2018), "Canvas/MainCanvas/Panel", this,
					null, false);
	}

	/// <summary>
	/// 点别墅松树
	/// </summary>
	private void DiggingTree_Songshu()
	{
		// Each tree method differs only in treeID: fangkuaishu 1, masaikeshu 2, songshu 3,
		// xiaoxiongshu 4; the tapped object is stored with it before the prompt loads.
		MyDiggingTreePromptActivity.treeID = 3;
		MyDiggingTreePromptActivity.obj_Tree = currentClickObj;
		UIMgr.Instance.ShowUI("DiggingTreePrompt2018", typeof(MyDiggingTreePromptActivity), "Canvas/MainCanvas/Prompt", this, null, false);
	}
	/// <summary>
	/// 点别墅玛莎科树
	/// </summary>
	private void DiggingTree_Masaikeshu()
	{
		MyDiggingTreePromptActivity.treeID = 2;
		MyDiggingTreePromptActivity.obj_Tree = currentClickObj;
		UIMgr.Instance.ShowUI("DiggingTreePrompt2018", typeof(MyDiggingTreePromptActivity), "Canvas/MainCanvas/Prompt", this, null, false);
	}

	/// <summary>
	/// 点别墅方块树
	/// </summary>
	private void DiggingTree_Fangkuaishu()
	{
		MyDiggingTreePromptActivity.treeID = 1;
		MyDiggingTreePromptActivity.obj_Tree = currentClickObj;
		UIMgr.Instance.ShowUI("DiggingTreePrompt2018", typeof(MyDiggingTreePromptActivity), "Canvas/MainCanvas/Prompt", this, null, false);
	}

	/// <summary>
	/// 点别墅小熊树
	/// </summary>
	private void DiggingTree_Xiaoxiongshu()
	{
		MyDiggingTreePromptActivity.treeID = 4;
		MyDiggingTreePromptActivity.obj_Tree = currentClickObj;
		UIMgr.Instance.ShowUI("DiggingTreePrompt2018", typeof(MyDiggingTreePromptActivity), "Canvas/MainCanvas/Prompt", this, null, false);
	}
	/// <summary>
	/// 点右上角邮箱
	/// </summary>
	private void Email()
	{
		// The flag separates this entry from OpenMyMarketMenue, which loads the same prefab
		// without setting it.
		DetailedListPrefab2018Activity.isOpenFromEmai = true;
		UIMgr.Instance.ShowUI("DetailedListPrefab2018", typeof(DetailedListPrefab2018Activity), "Canvas/MainCanvas/Prompt", this, null, false);
	}

	/// <summary>
	/// 打开建筑动画
	/// </summary>
	private void SceneBuildAnim(GameObject go)
	{
		// Only the direct parent is checked; without the component the tap does nothing.
		SceneBuildAnimCont _SceneBuildAnimCont = go.transform.parent.transform.GetComponent<SceneBuildAnimCont>();
		if (_SceneBuildAnimCont != null)
		{
			_SceneBuildAnimCont.SceneBuildAnimEvent();
		}
	}

	/// <summary>
	/// 打开好友小店
	/// </summary>
	private void FriendShop()
	{
		UIMgr.Instance.ShowUI("FriendShopPrefab2018", typeof(FriendShopPrefab2018Mgr), "Canvas/MainCanvas/Prompt", this, null, false);
	}

	/// <summary>
	/// Empty callbacks of the listener interface; this class is passed as listener to every ShowUI
	/// call, so load outcomes are ignored.
	/// </summary>
	public void Failure()
	{

	}

	public void FiniSh(BaseUI ui)
	{

	}

	private void GameEnroll()
	{
		UIMgr.Instance.ShowUI("InterfaceNotOpen2018", typeof(InterfaceNotOpen2018), "Canvas/MainCanvas/Panel", this, null, false);
		InterfaceNotOpen2018.ImageName = "GameImage";
	}

	/// <summary>
	/// 2018-06-29:打开卖宠物的页面
	/// </summary>
	public void OpenMyMarketMenue()
	{
		UIMgr.Instance.ShowUI("DetailedListPrefab2018", typeof(DetailedListPrefab2018Activity), "Canvas/MainCanvas/Prompt", this, null, false);
	}
	public void OpenShopWithMoney()
	{
		// The flag is set before ShowUI so the shop can read it when it starts.
		MyShoppingActivity.isBuyEgg = true;
		UIMgr.Instance.ShowUI("ShopPrefab2018", typeof(MyShoppingActivity), "Canvas/MainCanvas/Prompt", this, null, false);
	}
	#region 编辑仓库界面
	private void FromEdit(TapGesture gesture)
	{
		// Edit taps count only when the edit screen was entered as Shopping_Default.
		if (gesture.Selection == null || MyEditActivity.enterType != EditMapType.Shopping_Default)
		{
			return;
		}
		GameObject go = gesture.Selection;
		switch (go.name.Split('_')[0])
		{
			case "materialShelf":
				// Shelves are moved as a whole through the grandparent, which carries the shelf
				// listener.
				GameObject objMaterial = go.transform.parent.parent.gameObject;
				PointMaterial(objMaterial);
				break;
			case "bioShelf":
				GameObject objBio = go.transform.parent.parent.gameObject;
				PointBio(objBio);
				break;
			case "OrnamentShop|ornament":
				if (go.name.Equals("OrnamentShop|ornament_10001_1"))
				{
					// The checkstand ornament cannot be picked up.
					return;
				}
				PointOrnamentShop(go);
				break;
			case "WallDecoration|wallDecoration":
				PointWallDecoration(go);
				break;
			case "Floor|floor":
				PointFloor(go);
				break;
			case "WallPaper|WallPaper":
				PointWallPaper(go);
				break;
		}
	}
	/// <summary>
	/// Starts moving a material shelf; ornamentMode must be on and no edit may be marked mOut.
	/// </summary>
	public void PointMaterial(GameObject obj)
	{
		if (!MyEditActivity.instance.ornamentMode || editMode == ornamentMode.mOut)
		{
			return;
		}
		editMode = ornamentMode.mIn;
		GameObject objMarialShelfControl = GameObject.FindWithTag("sellMaterialShelf");
		// initPoint first confirms or cancels any edit still open, so one item is moved at a time.
		initPoint(obj);
		MyMaterialShelfLinsten myMaterial = obj.GetComponent<MyMaterialShelfLinsten>();

		// Statics are filled before AddComponent because Unity runs the new component's Awake
		// inside AddComponent.
		MyMaterialShelfController.materialID = myMaterial.materialShelfName;
		// The controller gets point minus one while the grid uses point itself: point 7 gives 6 to
		// the controller and frees cell 7.
		MyMaterialShelfController.point = myMaterial.point - 1;
		_Point = myMaterial.point;
		MyMaterialShelfController.current = obj;
		MyMaterialShelfController shelfControl = objMarialShelfControl.AddComponent<MyMaterialShelfController>();
		// The shelf's old cell is marked Normal so the spot counts as free while the shelf moves.
		MyData.dicOrnamentPoint[myMaterial.point].GridType = GridType.Normal;
		MyTools.WorldZhangaiClean(myMaterial.point);
		MyEditActivity.instance.btnOkButton.gameObject.SetActive(true);
		MyEditActivity.instance.btnPutInWareButton.gameObject.SetActive(true);
		MyEditActivity.instance.btnCancelButton.gameObject.SetActive(true);
		MyEditActivity.myThingType = ThingNomalType.MaterialShelf;

	}

	/// <summary>
	/// Cancels a material shelf move: the listener restores the shelf, then the controller is
	/// removed from the tagged object.
	/// </summary>
	public void ResetMaterialShelf(GameObject obj)
	{
		editMode = ornamentMode.mDefault;
		MyMaterialShelfController.current = null;
		MyMaterialShelfLinsten myLinsten = obj.GetComponent<MyMaterialShelfLinsten>();
		myLinsten.PutOnFail();
		GameObject objOrantment = GameObject.FindWithTag("sellMaterialShelf");
		MyMaterialShelfController myLinstenTa = objOrantment.GetComponent<MyMaterialShelfController>();
		GameObject.Destroy(objOrantment.GetComponent<MyMaterialShelfController>());
	}
	public void PutMaterialSuccess(GameObject obj)
	{
		editMode = ornamentMode.mDefault;
		MyMaterialShelfController.current = null;
		MyMaterialShelfLinsten myLinsten = obj.GetComponent<MyMaterialShelfLinsten>();
		myLinsten.PutOnSuccess();
		GameObject objOrantment = GameObject.FindWithTag("sellMaterialShelf");
		MyMaterialShelfController myLinstenTa = objOrantment.GetComponent<MyMaterialShelfController>();
		MyMaterialShelfController.instance = null;
		GameObject.Destroy(objOrantment.GetComponent<MyMaterialShelfController>());
		MyEditActivity.instance.EnterOtherMode();

		// The new position is saved only after the controller is gone and the edit screen has left
		// the shelf mode.
		SqliteMethodImplementation.GetInstance().UpdateMaterialShelfInfo(obj.name, myLinsten.point, 1);

	}
	public void PointBio(GameObject obj)
	{
		if (!MyEditActivity.instance.ornamentMode || editMode == ornamentMode.mOut)
		{
			return;
		}
		// Same steps as PointMaterial, using the bio shelf tag, listener and controller.
		editMode = ornamentMode.mIn;
		GameObject objMarialShelfControl = GameObject.FindWithTag("sellBioShelf");
		initPoint(obj);
		MyBioShelfLinsten myMaterial = obj.GetComponent<MyBioShelfLinsten>();

		MyBioShelfController.bioShelf = myMaterial.bioShelf;
		MyBioShelfController.point = myMaterial.point - 1;
		_Point = myMaterial.point;
		MyBioShelfController.current = obj;
		MyBioShelfController shelfControl = objMarialShelfControl.AddComponent<MyBioShelfController>();
		MyData.dicOrnamentPoint[myMaterial.point].GridType = GridType.Normal;
		MyTools.WorldZhangaiClean(myMaterial.point);
		MyEditActivity.instance.btnOkButton.gameObject.SetActive(true);
		MyEditActivity.instance.btnPutInWareButton.gameObject.SetActive(true);
		MyEditActivity.instance.btnCancelButton.gameObject.SetActive(true);
		MyEditActivity.myThingType = ThingNomalType.PetShelf;
	}

	public void ResetBio(GameObject obj)
	{
		editMode = ornamentMode.mDefault;
		MyBioShelfController.current = null;
		MyBioShelfLinsten myLinsten = obj.GetComponent<MyBioShelfLinsten>();
		GameObject objOrantment = GameObject.FindWithTag("sellBioShelf");
		GameObject.Destroy(objOrantment.GetComponent<MyBioShelfController>());
		myLinsten.PutOnFail();
		myLinsten.MyNormalState();
	}
	public void PutBioSuccess(GameObject obj)
	{
		// Unlike ResetBio, this also clears the controller's bioShelf and instance statics before
		// saving the shelf position.
		editMode = ornamentMode.mDefault;
		MyBioShelfLinsten myLinsten = obj.GetComponent<MyBioShelfLinsten>();
		myLinsten.PutOnSuccess();
		GameObject objOrantment = GameObject.FindWithTag("sellBioShelf");
		GameObject.Destroy(objOrantment.GetComponent<MyBioShelfController>());
		MyBioShelfController.instance = null;
		MyBioShelfController.current = null;
		MyBioShelfController.bioShelf = null;
		MyEditActivity.instance.EnterOtherMode();

		SqliteMethodImplementation.GetInstance().UpdateBioShelfInfo(obj.name, myLinsten.point, 1);

	}
	public void PointOrnamentShop(GameObject obj)
	{
		if (!MyEditActivity.instance.ornamentMode || editMode == ornamentMode.mOut)
		{
			return;
		}
		// Starts moving an ornament; CancelCurrentPoint releases its current spot before the
		// controller is added.
		editMode = ornamentMode.mIn;
		GameObject objOrantment = GameObject.FindWithTag("Ornament");

		initPoint(obj);

		MyOrnamentControler.current = obj;

		MyOrnamentLinsten myOrantment = obj.GetComponent<MyOrnamentLinsten>();
		myOrantment.CancelCurrentPoint();

		GameObject objOrantmentC = GameObject.FindWithTag("Ornament");
		// The ornament data is looked up by ID and must exist, or KeyNotFoundException is thrown
		// before the controller is added.
		MyOrnamentControler.ornament = MyDictionary.dicMyShopOrnament[myOrantment.orname_ID];
		MyOrnamentControler orantment = objOrantmentC.AddComponent<MyOrnamentControler>();
		_Point = myOrantment.point;
		// The controller starts with the ornament's current facing.
		orantment.local_X = myOrantment.local_X;

		MyEditActivity.instance.btnOkButton.gameObject.SetActive(true);
		MyEditActivity.instance.btnPutInWareButton.gameObject.SetActive(true);
		MyEditActivity.instance.btnCancelButton.gameObject.SetActive(true);
		MyEditActivity.instance.btnRotateButton.gameObject.SetActive(true);
		MyEditActivity.myThingType = ThingNomalType.Ornament;
	}

	public void ResetOrnament(GameObject obj)
	{
		// PutOnFail puts the ornament back, then the controller is removed.
		MyOrnamentLinsten myLinsten = obj.GetComponent<MyOrnamentLinsten>();
		myLinsten.PutOnFail();

		GameObject objOrantment = GameObject.FindWithTag("Ornament");
		GameObject.Destroy(objOrantment.GetComponent<MyOrnamentControler>());
		MyOrnamentControler.instance = null;
	}

	public void PutOrnamentSuccess(GameObject obj)
	{
		MyOrnamentLinsten myLinsten = obj.GetComponent<MyOrnamentLinsten>();
		myLinsten.PutSuccess();
		// Scale x of -1 gives -1 and 1 gives 1; exactly 0 also gives -1 because the test is
		// strictly greater than zero.
		local_X = obj.transform.localScale.x > 0 ? 1 : -1;
		SqliteMethodImplementation.GetInstance().UpdatePoint(myLinsten.key_ID, myLinsten.point,local_X);
		GameObject objOrantment = GameObject.FindWithTag("Ornament");
		GameObject.Destroy(objOrantment.GetComponent<MyOrnamentControler>());
		MyOrnamentControler.instance = null;
		MyEditActivity.instance.EnterOtherMode();
	}

	public void PointWallDecoration(GameObject obj)
	{
		if (!MyEditActivity.instance.ornamentMode || editMode == ornamentMode.mOut)
		{
			return;
		}
		// The listener is read before editMode changes, so a rejected item leaves the edit state
		// as it was.
		MyWallDecorationLinsten myLinsten = obj.GetComponent<MyWallDecorationLinsten>();
		//保底的东西不能编辑
		if (myLinsten.keyID == 1)
		{
			return;
		}
		editMode = ornamentMode.mIn;
		GameObject objWallDecoration = GameObject.FindWithTag("WallDecoration");
		initPoint(obj);

		MyWallDecirationEditControler.wallDecoration = myLinsten.wallDecoration;
		MyWallDecirationEditControler.needMoveTo = myLinsten.point;
		_Point = myLinsten.point;
		MyWallDecirationEditControler.currentObj = obj;

		MyWallDecirationEditControler edit = objWallDecoration.AddComponent<MyWallDecirationEditControler>();

		// Obstacles of the old spot are removed after the controller is attached.
		myLinsten.OnDestroyObstacle();
		MyEditActivity.instance.btnOkButton.gameObject.SetActive(true);
		MyEditActivity.instance.btnPutInWareButton.gameObject.SetActive(true);
		MyEditActivity.instance.btnCancelButton.gameObject.SetActive(true);
		MyEditActivity.myThingType = ThingNomalType.WallDecoration;

	}

	/// <summary>
	/// Cancels a wall decoration move and puts the item back.
	/// </summary>
	public void ResetWallDecoration(GameObject obj)
	{
		editMode = ornamentMode.mDefault;
		MyWallDecirationEditControler.currentObj = null;
		MyWallDecorationLinsten myLinsten = obj.GetComponent<MyWallDecorationLinsten>();
		GameObject objOrantment = GameObject.FindWithTag("WallDecoration");
		GameObject.Destroy(objOrantment.GetComponent<MyWallDecirationEditControler>());
		myLinsten.PutOnFail();
	}
	public void PutWallDecoration(GameObject obj)
	{
		editMode = ornamentMode.mDefault;
		MyWallDecorationLinsten myLinsten = obj.GetComponent<MyWallDecorationLinsten>();
		myLinsten.PutOnSuccess();
		GameObject objOrantment = GameObject.FindWithTag("WallDecoration");
		GameObject.Destroy(objOrantment.GetComponent<MyWallDecirationEditControler>());
		MyWallDecirationEditControler.instance = null;
		MyWallDecirationEditControler.currentObj = null;
		MyEditActivity.instance.EnterOtherMode();
		// Saves by keyID and the final point after the controller is removed.
		SqliteMethodImplementation.GetInstance().UpdateWallDecoration(myLinsten.keyID, myLinsten.point);

	}

	#region 编辑地板和墙面
	public void PointFloor(GameObject obj)
	{
		MyFloorrLinsten myLinsten = obj.GetComponent<MyFloorrLinsten>();
		// The key is handed to the edit screen before the checks below, so even a rejected floor
		// tap updates it.
		MyEditActivity.keyID = myLinsten.key_ID;
		// The base "floor_1" tile cannot be picked up, and a second floor edit cannot start while
		// a controller exists.
		if (myLinsten.floorID.Equals("floor_1") || MyFloorControler.instance)
		{
			return;
		}
		if (!MyEditActivity.instance.floorMode || editMode == ornamentMode.mOut)
		{
			return;
		}
		gameObj = obj;
		editMode = ornamentMode.mIn;
		myLinsten.floorIDNew = myLinsten.floorID;
		GameObject objFloor = GameObject.FindWithTag("Floor");

		MyFloorControler.current = obj;
		MyFloorControler.floorID = myLinsten.floorID;
		// The position is one-based: the first sibling gives 1.
		MyFloorControler.needMoveTo = obj.transform.GetSiblingIndex() + 1;
		MyFloorControler floor = objFloor.AddComponent<MyFloorControler>();
		// DefaultState runs before the three edit buttons are shown.
		MyEditActivity.instance.DefaultState();
		MyEditActivity.instance.btnOkButton.gameObject.SetActive(true);
		MyEditActivity.instance.btnPutInWareButton.gameObject.SetActive(true);
		MyEditActivity.instance.btnCancelButton.gameObject.SetActive(true);
		MyEditActivity.myThingType = ThingNomalType.Floor;
	}
	public void ResetFloor(GameObject obj)
	{
		editMode = ornamentMode.mDefault;
		// The picked-up floor redraws with its current floorID.
		gameObj.GetComponent<MyFloorrLinsten>().ChangPic();
		MyFloorControler.current = null;
		obj = null;
		// The controller's moving copy is destroyed, so MyFloorControler.instance must still be
		// set when this runs.
		GameObject.Destroy(MyFloorControler.instance.move.gameObject);
		GameObject objFloor = GameObject.FindWithTag("Floor");
		GameObject.Destroy(objFloor.GetComponent<MyFloorControler>());
	}

	public void PutInWareHouse(GameObject obj)
	{
		editMode = ornamentMode.mDefault;
		//地板现场还原
		gameObj.GetComponent<MyFloorrLinsten>().floorID = "floor_1";
		gameObj.GetComponent<MyFloorrLinsten>().ChangPic();
		MyFloorControler.current = null;
		obj = null;
		GameObject.Destroy(MyFloorControler.instance.move.gameObject);
		GameObject objFloor = GameObject.FindWithTag("Floor");
		GameObject.Destroy(objFloor.GetComponent<MyFloorControler>());
	}

	public void PutFloorSuccess(GameObject obj)
	{
		editMode = ornamentMode.mDefault;
		// Two tiles are saved: the picked-up tile gameObj first, then the target obj.
		MyFloorrLinsten myLinsten = gameObj.GetComponent<MyFloorrLinsten>();

		myLinsten.SuccessPut();
		SqliteMethodImplementation.GetInstance().UpdateFloor(myLinsten.key_ID, myLinsten.floorID);
		//2018-08-4
		MyFloorrLinsten _myLinsten = obj.GetComponent<MyFloorrLinsten>();
		// The target takes the moving copy's floorID, read before that copy is destroyed a few
		// lines below.
		_myLinsten.floorID = MyFloorControler.instance.move.GetComponent<MyFloorrLinsten>().floorID;
		SqliteMethodImplementation.GetInstance().UpdateFloor(_myLinsten.key_ID, _myLinsten.floorID);
		_myLinsten.ChangPic();

		obj = null;
		GameObject.Destroy(MyFloorControler.instance.move.gameObject);
		GameObject objFloor = GameObject.FindWithTag("Floor");
		GameObject.Destroy(objFloor.GetComponent<MyFloorControler>());
		MyFloorControler.current = null;
		// Returns to floor mode, not the other mode used after shelves and ornaments.
		MyEditActivity.instance.EnterFloorMode();
	}

	#endregion
	#region 编辑墙纸
	public void PointWallPaper(GameObject obj)
	{
		MyWallPaperLinsten myLinsten = obj.GetComponent<MyWallPaperLinsten>();

		// "WallPaper_1" cannot be picked up, and only one wallpaper edit may run at a time.
		if (myLinsten.wallPaperID.Equals("WallPaper_1") || MyWallPaperControler.instance)
		{
			return;
		}

		if (!MyEditActivity.instance.floorMode || editMode == ornamentMode.mOut)
		{
			return;
		}
		gameObj = obj;
		editMode = ornamentMode.mIn;
		// The starting ID is saved so PutWallPaperSuccess can restore it on the source.
		myLinsten.wallPaperIDPre = myLinsten.wallPaperID;
		GameObject objWallPaper = GameObject.FindWithTag("WallPaper");

		MyWallPaperControler.current = obj;
		MyWallPaperControler.decorateID = myLinsten.wallPaperID;
		// One-based like the floor: sibling index 2 gives 3.
		MyWallPaperControler.needMoveTo = obj.transform.GetSiblingIndex() + 1;
		MyWallPaperControler wallPaper = objWallPaper.AddComponent<MyWallPaperControler>();
		MyEditActivity.instance.DefaultState();
		MyEditActivity.instance.btnOkButton.gameObject.SetActive(true);
		MyEditActivity.instance.btnPutInWareButton.gameObject.SetActive(true);
		MyEditActivity.instance.btnCancelButton.gameObject.SetActive(true);
		MyEditActivity.myThingType = ThingNomalType.WallPaper;
	}
	public void ResetWallPaper(GameObject obj)
	{
		// Both the picked-up wallpaper and the target reset their look.
		editMode = ornamentMode.mDefault;
		MyWallPaperLinsten myLinsten = gameObj.GetComponent<MyWallPaperLinsten>();
		myLinsten.ResetWall();
		MyWallPaperLinsten _Linsten = obj.GetComponent<MyWallPaperLinsten>();

		_Linsten.ResetWall();
		// The controller is found on gameObj's parent, not by the "WallPaper" tag used when it was
		// added.
		GameObject.Destroy(gameObj.transform.parent.GetComponent<MyWallPaperControler>());
		MyWallPaperControler.current = null;
		MyWallPaperControler.instance = null;

	}
	/// <summary>
	/// 将墙纸推入仓库
	/// </summary>
	public void PutInWareWallPaper(GameObject obj)
	{
		// Same undo as ResetWallPaper, and also gives the edit screen the picked-up listener.
		editMode = ornamentMode.mDefault;
		MyWallPaperLinsten myLinsten = gameObj.GetComponent<MyWallPaperLinsten>();
		myLinsten.ResetWall();
		MyWallPaperLinsten _Linsten = obj.GetComponent<MyWallPaperLinsten>();
		_Linsten.ResetWall();
		GameObject.Destroy(gameObj.transform.parent.GetComponent<MyWallPaperControler>());
		MyWallPaperControler.current = null;
		MyWallPaperControler.instance = null;
		MyEditActivity.wallLinsten = myLinsten;
	}

	public void PutWallPaperSuccess(GameObject myGameObj)
	{
		editMode = ornamentMode.mDefault;
		MyWallPaperLinsten myLinsten = gameObj.GetComponent<MyWallPaperLinsten>();
		MyWallPaperLinsten myLinsten1 = myGameObj.GetComponent<MyWallPaperLinsten>();
		// The target takes the picked-up ID; if the target had "WallPaper_2" and "WallPaper_5" was
		// moved onto it, it now shows "WallPaper_5".
		myLinsten1.wallPaperID = myLinsten.wallPaperID;

		myLinsten1.WallPaperChangDefaultShader();

		myLinsten1.Sure();
		// The source gets back the ID saved in PointWallPaper, and both IDs are then saved.
		myLinsten.wallPaperID = myLinsten.wallPaperIDPre;
		SqliteMethodImplementation.GetInstance().UpdateWallPaper(myLinsten1.key_ID, myLinsten1.wallPaperID);
		SqliteMethodImplementation.GetInstance().UpdateWallPaper(myLinsten.key_ID, myLinsten.wallPaperID);
		GameObject.Destroy(gameObj.transform.parent.GetComponent<MyWallPaperControler>());
		MyWallPaperControler.current = null;
		MyWallPaperControler.instance = null;
	}
	#endregion

	#endregion
	#region 一些和编辑有关的方法

	/// <summary>
	/// Closes whatever edit is pending before a new one starts: if the OK button's material is not
	/// "Default UI Material" the old edit is cancelled, otherwise it is confirmed.
	/// </summary>
	void initPoint(GameObject myObj)
	{

		MyEditActivity.isCanExecuteClickEvent = true;
		if (!MyEditActivity.instance.imgOkButtonBg.material.name.Equals("Default UI Material"))
		{
			MyEditActivity.instance.OnClickBtnCancelButton();
		}
		else
		{
			MyEditActivity.instance.OnClickBtnOkButton();
		}

		HintSuperButton();
	}
	void HintSuperButton()
	{
		// Hides the warehouse and shop buttons and marks the edit screen as busy.
		MyEditActivity.instance.btnGoDecorateWarehouseButton.gameObject.SetActive(false);
		MyEditActivity.instance.btnGoShopButton.gameObject.SetActive(false);
		MyEditActivity.isEditing = true;
	}
	#endregion
}
