/*
 * Builds the supermarket scene from the saved records in MyData and the catalogues in
 * MyDictionary, and later grows it when the shop is expanded. Awake caches the parent transforms.
 * Start only asks SuperMarketInitProxy to send data. LoadResources then places tiles, walls,
 * decorations, ornaments, trees and shelves, adds up player popularity, builds the A* grid and
 * sets isInitOk. ExploreWall adds a row or column band, writes the new tiles and wallpaper through
 * SqliteMethodImplementation, and rebuilds the point maps in ExploreInit. It then clears and
 * re-marks every obstacle before rebuilding the grid. Grid cell keys in MyData.dicMap are row * 24
 * + column. The GridType flags in dicMap, dicOrnamentPoint and dicWallDecoration_12 are the state
 * that placement reads and writes.
 */
using System.Collections.Generic;
using UnityEngine;

public class MySceneShopScriptInit : MonoBehaviour {
	/// <summary>
	/// Set in Awake and cleared in OnDestroy, so it is null before this component wakes and after
	/// it is destroyed.
	/// </summary>
	public static MySceneShopScriptInit instance = null;
    /// <summary>
    /// Wall decoration with key 1, together with its fixed local position, so ExploreWall can put
    /// it back after it moves every wall decoration to its stored point.
    /// </summary>
    private GameObject TaskPrefab;
    private Vector3 taskPrefab_Vector3;
    /// <summary>
    /// False from Awake until the last step of LoadResources.
    /// </summary>
    public static bool isInitOk;
	/// <summary>
	/// Entry and exit tiles, created only in LoadResources. ShowFloor, HintFloor and ExploreWall
	/// use them, so those calls need LoadResources to have run first.
	/// </summary>
	public GameObject Floor_enter;
	public GameObject Floor_leave;
	Transform sceneShopDecorationParent;
	Transform inputBuilding;
	Transform trans_floor;
	Transform trans_wall;
	Transform trans_floorBorder;
	Transform trans_Langan;

	/// <summary>
	/// Pool key of the plain floor tile. The entry and exit tiles are also taken from this pool and
	/// given another sprite.
	/// </summary>
	string shop_floor_1_1 = "shop_floor_1_1";
	/// <summary>
	/// Offsets added to an ornament's local position, with x scaled by the ornament's row count.
	/// The Nomal set is used when direction is 1 and the JX set for any other direction. The JX z
	/// is also used for the final z in the direction-1 branch.
	/// </summary>
	float x_thingNomalStatePYL = 0.76f, y_thingNomalStatePYL = -0.38f;
	float z_thingNomalStatePYL = 0.04455f;
	float x_thingJXStatePYL = -0.76f, y_thingJXStatePYL = -0.38f;
	float z_thingJXStatePYL = 0.04455f;

	Transform wallDecorationParent;
	Transform treeParent;
	Transform ornamentParent;
	Transform otherBuilding;
	/// <summary>
	/// Filled by ExploreInit with one [row, column] pair per ornament. This class only appends to
	/// it, so each expansion adds another full set of entries.
	/// </summary>
	List<int[]> listBefore_Ornament = new List<int[]>();

	/// <summary>
	/// Resolves the containers under "Shop". The tile and wall pieces spawned later use these as
	/// parents, so the paths must exist.
	/// </summary>
	private void InitCompont() {
		trans_floor = transform.Find("Shop/Floor");
		trans_wall = transform.Find("Shop/Wall");
		trans_floorBorder = transform.Find("Shop/FloorBorder");
		trans_Langan = transform.Find("Shop/Langan");
	}
	/// <summary>
	/// Each lookup dereferences .transform at once, so a missing tag or name throws here and leaves
	/// the rest of the caching undone.
	/// </summary>
	private void Awake() {
		instance = this;
		isInitOk = false;
		sceneShopDecorationParent = GameObject.FindWithTag("sceneShopDecoration").transform;
        inputBuilding = GameObject.FindWithTag("InputBuilding").transform;
		wallDecorationParent = GameObject.Find("WallDecoration").transform;
		otherBuilding = GameObject.FindWithTag("InputBuilding").transform;
		ornamentParent = GameObject.Find("Ornament").transform;
		treeParent = GameObject.Find("Tree").transform;
		InitCompont();

	}
	/// <summary>
	/// Only requests data. The scene itself is built when LoadResources is called, which nothing in
	/// this class does.
	/// </summary>
	void Start() {
		InitData();
	}
	void OnDestroy() {
		instance = null;
	}

	public void InitData() {
		Singleton_CSharp<SuperMarketInitProxy>.Instance.SendData();
	}

	public void LoadResources() {
		// Every Init step below adds to Popularity, so it starts from zero here; without this,
		// calling LoadResources again would count everything twice.
		MyData.player.Popularity = 0;
		// All obstacle marking (wall decorations, ornaments, trees, the fixed NPC block and
		// shelves) finishes before AStarMgr.Instance.CreateGrid is called below.
		SceneShopSpriteRendererInit();
		InitShop_WallDecoration();
		InitWall();
		InitShop_Ornament();
		InitShop_Floor();
		SceneTreeInit();
		SceneJuTree();
		ShelfInit();

		//门口
        Floor_enter = MyPoolManager.instance.GetGameObj(shop_floor_1_1, trans_floor.parent);
		// The entry tile is a pooled floor tile with a swapped sprite. It is placed at the entry
		// cell with z forced to 7.5, in front of the floor tiles' z of 9.
		Floor_enter.GetComponent<SpriteRenderer>().sprite = MyPoolManager.instance.GetSprite("floorEnter");
		Floor_enter.transform.position = MyData.dicMap[MyData.entyr_SuperMarket].MyVector3();
		Floor_enter.transform.position = new Vector3(Floor_enter.transform.position.x, Floor_enter.transform.position.y, 7.5f);

		Floor_leave = MyPoolManager.instance.GetGameObj(shop_floor_1_1, trans_floor.parent);
		Floor_leave.GetComponent<SpriteRenderer>().sprite = MyPoolManager.instance.GetSprite("floorLeave");
		Floor_leave.transform.position = MyData.dicMap[MyData.exit_SuperMarket].MyVector3();
		Floor_leave.transform.position = new Vector3(Floor_leave.transform.position.x, Floor_leave.transform.position.y, 7.5f);

		AStarMgr.Instance.CreateGrid();
		MyTools.CleanShelfFlag();
		MyTools.UpdateShelfController();
		// The dictionary must hold the "exitTime" key or the indexer throws. Any nonzero value
		// runs MyRunBackGround.OnInBackGround.
		if (MyData.dicMySingleData["exitTime"] != 0)
			MyRunBackGround.instance.OnInBackGround();

		// Hides the first child of the object tagged "prompt" and then marks initialisation as
		// finished.
		GameObject.FindWithTag("prompt").transform.GetChild(0).gameObject.SetActive(false);
		isInitOk = true;

	}

	/// <summary>
	/// Lays one floor tile per cell of the current size. Column 0 and the last row also get wall
	/// pieces. The corner (column 0, last row) gets two "supermarket_wall_1_2" pieces: one at Z +
	/// 0.015 and a mirrored one at Z + 0.1.
	/// </summary>
	private void SceneShopSpriteRendererInit() {
		for (int row = 0 ; row < MyData.shopItemRow ; ++row) {
			for (int column = 0 ; column < MyData.shopItemColumn ; ++column) {
				// Key into dicMap with a fixed stride of 24 per row, e.g. row 2, column 5 gives
				// 53. The key is also added to the object's name after "|".
				int n = row * 24 + column;

				Transform floorTrans = MyPoolManager.instance.GetGameObj(shop_floor_1_1 , trans_floor).transform;
				floorTrans.name = shop_floor_1_1 + "|" + n;
				// The floor z is fixed at 9 whatever the cell's own Z is.
				floorTrans.position = new Vector3(MyData.dicMap[n].X , MyData.dicMap[n].Y , 9);
				Transform borderTrans = null;
				if (column == 0) {
					if (row == MyData.shopItemRow - 1) {
						borderTrans = MyPoolManager.instance.GetGameObj("supermarket_wall_1_2" , trans_wall).transform;
						borderTrans.name = "supermarket_wall_1_2" + "|" + n;
					} else {
						borderTrans = MyPoolManager.instance.GetGameObj("supermarket_wall_1_1" , trans_wall).transform;
						borderTrans.name = "supermarket_wall_1_1" + "|" + n;
					}
					borderTrans.position = new Vector3(MyData.dicMap[n].X , MyData.dicMap[n].Y , MyData.dicMap[n].Z + 0.015f);
				}

				if (row == MyData.shopItemRow - 1) {
					if (column == 0) {
						borderTrans = MyPoolManager.instance.GetGameObj("supermarket_wall_1_2" , trans_wall).transform;
						borderTrans.name = "supermarket_wall_1_2" + "|" + n;
					} else {
						borderTrans = MyPoolManager.instance.GetGameObj("supermarket_wall_1_1" , trans_wall).transform;
						borderTrans.name = "supermarket_wall_1_1" + "|" + n;
					}
					borderTrans.position = new Vector3(MyData.dicMap[n].X , MyData.dicMap[n].Y , MyData.dicMap[n].Z + 0.1f);
					// Negating the x scale mirrors the last-row pieces so they face the other
					// wall.
					borderTrans.localScale = new Vector3(-1 * borderTrans.localScale.x , borderTrans.localScale.y , borderTrans.localScale.z);
				}
			}
		}

	}

	/// <summary>
	/// A value of 0, or any value outside 1 to 4, places nothing. Values 1 to 4 spawn that tree
	/// prefab at the cell, name it prefab_key and make the dicMap cell an obstacle.
	/// </summary>
	private void SceneTreeInit() {
		foreach (int n in MyData.pointTreeDB.Keys) {
			Transform treeTrans = null;
			switch (MyData.pointTreeDB[n]) {
				case 0:
					break;
				case 1:
					treeTrans = MyPoolManager.instance.GetGameObj(MyDictionary.dicTree[1].prefabName,treeParent).transform;
					treeTrans.position = MyData.dicMap[n].MyVector3();
					MyData.dicMap[n].GridType = GridType.Obstacle;
					treeTrans.name = MyDictionary.dicTree[1].prefabName + "_" + n;
					break;
				case 2:
					treeTrans = MyPoolManager.instance.GetGameObj(MyDictionary.dicTree[2].prefabName,treeParent).transform;
					treeTrans.position = MyData.dicMap[n].MyVector3();
					MyData.dicMap[n].GridType = GridType.Obstacle;
					treeTrans.name = MyDictionary.dicTree[2].prefabName + "_" + n;
					break;
				case 3:
					treeTrans = MyPoolManager.instance.GetGameObj(MyDictionary.dicTree[3].prefabName,treeParent).transform;
					treeTrans.position = MyData.dicMap[n].MyVector3();
					MyData.dicMap[n].GridType = GridType.Obstacle;
					treeTrans.name = MyDictionary.dicTree[3].prefabName + "_" + n;
					break;
				case 4:
					treeTrans = MyPoolManager.instance.GetGameObj(MyDictionary.dicTree[4].prefabName,treeParent).transform;
					treeTrans.position = MyData.dicMap[n].MyVector3();
					MyData.dicMap[n].GridType = GridType.Obstacle;
					treeTrans.name = MyDictionary.dicTree[4].prefabName + "_" + n;
					break;
			}
		}
	}

	private void SceneJuTree() {
		// Fixed anchor cell for the NPC_68_Obj prefab. The prefab is parented to the object tagged
		// "SceneBuild", scaled to 0.74 and given MySceneJuShu.
		int key = 731;
		GameObject juShuTrans = MyPoolManager.instance.GetOnePrefab("NPC_68_Obj",GameObject.FindWithTag("SceneBuild").transform).gameObject;
		juShuTrans.transform.position = MyData.dicMap[key].MyVector3();
		juShuTrans.transform.localScale = new Vector3(0.74f,0.74f,0.74f);
		juShuTrans.AddComponent<MySceneJuShu>();

		// Marks a 9 by 9 block as obstacles using m = 731 + 24 * i - j. Each i moves one dicMap
		// row and each j one column back, e.g. i = 0, j = 8 gives 723 and i = 8, j = 0 gives 923.
		// All 81 keys must exist in dicMap.
		for (int i = 0 ; i < 9 ; i++) {
			for (int j = 0 ; j < 9 ; j++) {
				int m = key + 24 * i - j;
				MyData.dicMap[m].GridType = GridType.Obstacle;
			}
		}
	}

	//初始化墙壁装饰
	public void InitShop_WallDecoration() {
		// Spawns each saved decoration from its catalogue prefab and records key, id and point
		// (also kept as initPoint) on a MyWallDecorationLinsten. Key 1 also gets
		// MyTaskShelfLinsten.
		foreach (int n in MyData.dicWallDecorationDB.Keys) {
			GameObject wallDecorationTrans = MyPoolManager.instance.GetGameObj(MyDictionary.dicMyShopWallDecoration[MyData.dicWallDecorationDB[n].decorateID].decoratePrefabInScene,wallDecorationParent);
            if (n == 1){
				wallDecorationTrans.AddComponent<MyTaskShelfLinsten>();
            }
			MyWallDecorationLinsten linsten = wallDecorationTrans.AddComponent<MyWallDecorationLinsten>();
			linsten.keyID = n;
			linsten.wallDecorationID = MyData.dicWallDecorationDB[n].decorateID;
			linsten.point = MyData.dicWallDecorationDB[n].decoratePoint;
			linsten.initPoint = linsten.point;
			// Marks the decoration's row count of wall points as obstacles. While point + m stays
			// at 9 or below it marks point + m, if that key exists. Above 9 it marks point - m
			// without checking the key, so a missing key throws. Point 4 with 2 rows marks 4 and
			// 5. Point 12 marks 12 and 11. Point 9 marks 9 and then 8.
			for (int m = 0 ; m < MyDictionary.dicMyShopWallDecoration[MyData.dicWallDecorationDB[n].decorateID].row ; m++) {
				if (MyData.dicWallDecorationDB[n].decoratePoint + m > 9) {
					MyData.dicWallDecoration_12[MyData.dicWallDecorationDB[n].decoratePoint - m].GridType = GridType.Obstacle;
				} else if (MyData.dicWallDecoration_12.ContainsKey(MyData.dicWallDecorationDB[n].decoratePoint + m)) {
					MyData.dicWallDecoration_12[MyData.dicWallDecorationDB[n].decoratePoint + m].GridType = GridType.Obstacle;
				}
			}
			// Only decorations whose point exists in dicWallDecoration_12 are positioned, named,
			// counted toward popularity and, for key 1, pinned to the fixed position.
			if (MyData.dicWallDecoration_12.ContainsKey(MyData.dicWallDecorationDB[n].decoratePoint)) {
                wallDecorationTrans.transform.position = MyData.dicWallDecoration_12[MyData.dicWallDecorationDB[n].decoratePoint].MyVector3();
				// z is derived from y as y / 10 - 0.136, so a y of 5 gives z 0.364 and higher
				// pieces sit further back.
				wallDecorationTrans.transform.position = new Vector3(wallDecorationTrans.transform.position.x, wallDecorationTrans.transform.position.y, wallDecorationTrans.transform.position.y / 10 - 0.136f);
				wallDecorationTrans.name = "WallDecoration|" + MyData.dicWallDecorationDB[n].decorateID +"_"+n;
				MyData.player.Popularity += MyDictionary.dicMyShopWallDecoration[MyData.dicWallDecorationDB[n].decorateID].decorateAddPopularity;
				// Points above 9 get a positive x scale and lower points a negative one, so the
				// two walls face opposite ways.
				if (MyData.dicWallDecorationDB[n].decoratePoint > 9)
                    wallDecorationTrans.transform.localScale = new Vector3(Mathf.Abs(Mathf.Abs(wallDecorationTrans.transform.localScale.x)),wallDecorationTrans.transform.localScale.y,wallDecorationTrans.transform.localScale.z);
				else
					wallDecorationTrans.transform.localScale = new Vector3(-1*Mathf.Abs(Mathf.Abs(wallDecorationTrans.transform.localScale.x)),wallDecorationTrans.transform.localScale.y,wallDecorationTrans.transform.localScale.z);
			
            if (n == 1)
            {
                // Key 1 is moved to a fixed local position. The same vector is stored so
                // ExploreWall can restore it.
                wallDecorationTrans.transform.localPosition = new Vector3(-18.97f, 0.1f, -0.104f);
                TaskPrefab = wallDecorationTrans;
                taskPrefab_Vector3 = new Vector3(-18.97f, 0.1f, -0.104f);
            }
        }
        }
	}

	/// <summary>
	/// Child i of the WallPaper object reads record i + 1 from dicWallpaperDB, so the table needs
	/// keys 1 to childCount. Each wallpaper adds its catalogue popularity.
	/// </summary>
	private void InitWall() {
		Transform wallPaperParent = GameObject.FindWithTag("WallPaper").transform;
		for (int i = 0 ; i < wallPaperParent.childCount ; i++) {
			MyWallPaperLinsten linsten = wallPaperParent.GetChild(i).gameObject.AddComponent<MyWallPaperLinsten>();
			linsten.key_ID = MyData.dicWallpaperDB[i + 1].id;
			linsten.wallPaperID = MyData.dicWallpaperDB[i + 1].decorateID;
			MyData.player.Popularity += MyDictionary.dicMyShopWallPaper[linsten.wallPaperID].decorateAddPopularity;
			wallPaperParent.GetChild(i).name = "WallPaper|" + MyData.dicWallpaperDB[i + 1].decorateID;
		}
	}

	/// <summary>
	/// Same pattern as InitWall: child i of the Floor object uses dicFloorDB key i + 1 and adds its
	/// popularity.
	/// </summary>
	public void InitShop_Floor() {
		Transform floorParent = GameObject.FindWithTag("Floor").transform;
		for (int i = 0 ; i < floorParent.childCount ; i++) {
			MyFloorrLinsten linsten = floorParent.GetChild(i).gameObject.AddComponent<MyFloorrLinsten>();
			linsten.key_ID = MyData.dicFloorDB[i + 1].id;
			linsten.floorID = MyData.dicFloorDB[i + 1].decorateID;
			MyData.player.Popularity += MyDictionary.dicMyShopFloor[linsten.floorID].decorateAddPopularity;
			floorParent.GetChild(i).name = "Floor|" + MyData.dicFloorDB[i + 1].decorateID;
		}
	}

	public void InitShop_Ornament() {
		foreach (int n in MyData.dicOrnamentDB.Keys) {
			GameObject ornamentTrans = MyPoolManager.instance.GetGameObj(MyDictionary.dicMyShopOrnament[MyData.dicOrnamentDB[n].decorateID].decoratePrefabInScene,ornamentParent);
			// This checkstand also has its second child scaled by direction * 0.005 on x, so a
			// direction of -1 mirrors that child too.
			if (MyData.dicOrnamentDB[n].decorateID.Equals("ornament_10001")) {
				ornamentTrans.AddComponent<MyCheckstand>();
				ornamentTrans.AddComponent<MyCheckstandLinsten>();
				ornamentTrans.transform.GetChild(1).localScale = new Vector3(MyData.dicOrnamentDB[n].direction * 0.005f,0.005f,1.0f);
			}
			int point = MyData.dicOrnamentDB[n].decoratePoint;
			// Placed at its dicOrnamentPoint cell with z = y / 10, the same depth rule as the wall
			// decorations.
			ornamentTrans.transform.position = new Vector3(MyData.dicOrnamentPoint[point].MyVector3().x,MyData.dicOrnamentPoint[point].MyVector3().y,MyData.dicOrnamentPoint[point].MyVector3().y / 10);
			ornamentTrans.transform.localScale = new Vector3(MyData.dicOrnamentDB[n].direction,1,1);
            ornamentTrans.name = "OrnamentShop|" + MyData.dicOrnamentDB[n].decorateID + "_" + n;
			MyData.player.Popularity += MyDictionary.dicMyShopOrnament[MyData.dicOrnamentDB[n].decorateID].decorateAddPopularity;
			// These two ids get extra components and a fixed name that replaces the
			// "OrnamentShop|" name set above.
			if (MyData.dicOrnamentDB[n].decorateID.Equals("system_ornament_1")) {
				ornamentTrans.AddComponent<MyCheckstand>();
				ornamentTrans.AddComponent<MyCheckstandLinsten>();
				ornamentTrans.name = "shopCashier";
			} else if (MyData.dicOrnamentDB[n].decorateID.Equals("system_ornament_2")) {
				ornamentTrans.AddComponent<MyTaskShelfLinsten>();
				ornamentTrans.name = "mainTaskTable";
			}

			MyShopDecorate_Ornament shopDecorate_Ornament = MyDictionary.dicMyShopOrnament[MyData.dicOrnamentDB[n].decorateID];
			// The listener keeps both the current and the initial point and direction.
			MyOrnamentLinsten linsten = ornamentTrans.AddComponent<MyOrnamentLinsten>();
			linsten.ornament_FromShoping = shopDecorate_Ornament;
			linsten.key_ID = n;

			linsten.orname_ID = MyData.dicOrnamentDB[n].decorateID;
			linsten.point = point;
			linsten._initPoint = point;
			linsten.local_X = MyData.dicOrnamentDB[n].direction;
			linsten._initlocal_X = linsten.local_X;
			int row = MyDictionary.dicMyShopOrnament[MyData.dicOrnamentDB[n].decorateID].row;
			int column = MyDictionary.dicMyShopOrnament[MyData.dicOrnamentDB[n].decorateID].column;

			// dicOrnamentPoint keys run in row order with a stride of shopItemColumn, so key =
			// point + shopItemColumn * i - j walks the footprint down rows and back along columns.
			// For example, with 10 columns, point 25 and a 2 by 2 ornament, it marks 25, 24, 35
			// and 34. Direction 1 uses rows by columns; the else branch swaps them.
			if (MyData.dicOrnamentDB[n].direction == 1) {
				ornamentTrans.transform.localPosition = ornamentTrans.transform.localPosition + new Vector3(row * x_thingNomalStatePYL , y_thingNomalStatePYL , z_thingNomalStatePYL);
				// Replaces the z from the offset with y / 10 + 0.04455, matching the depth rule
				// used elsewhere.
				ornamentTrans.transform.localPosition = new Vector3(ornamentTrans.transform.localPosition.x , ornamentTrans.transform.localPosition.y , ornamentTrans.transform.localPosition.y / 10 + z_thingJXStatePYL);
				linsten.local_X = 1;

				for (int i = 0 ; i < row ; i++) {
					for (int j = 0 ; j < column ; j++) {
						int key = point + MyData.shopItemColumn * i - j;
						MyData.dicOrnamentPoint[key].GridType = GridType.Obstacle;
						// Each footprint key is flagged in dicOrnamentPoint and also passed to
						// MyTools.WorldZhangaiMake.
						MyTools.WorldZhangaiMake(key);
					}
				}
			} else {
				ornamentTrans.transform.localPosition = ornamentTrans.transform.localPosition + new Vector3(row * x_thingJXStatePYL , y_thingJXStatePYL , z_thingJXStatePYL);
				ornamentTrans.transform.localPosition = new Vector3(ornamentTrans.transform.localPosition.x, ornamentTrans.transform.localPosition.y , ornamentTrans.transform.localPosition.y / 10 + z_thingJXStatePYL);
				linsten.local_X = -1;
				for (int i = 0 ; i < column ; i++) {
					for (int j = 0 ; j < row ; j++) {
						int key = point + MyData.shopItemColumn * i - j;
						MyData.dicOrnamentPoint[key].GridType = GridType.Obstacle;
						MyTools.WorldZhangaiMake(key);
					}
				}
			}

		}

	}

	private void ShelfInit() {
		// Material shelves are placed before the bio shelves. Each one marks its single
		// dicOrnamentPoint cell as an obstacle.
		InitMaterialShelf(); //初始化原料货架
		InitBioShelf();       // 初始化饮料 商品 卷类 货架
	}

	private void InitMaterialShelf() {
		foreach (int n in MyData.mySellMaterialDB.Keys) {
			// The shelf is named by its record Id and placed at its dicOrnamentPoint cell, keeping
			// that cell's Z.
			GameObject shelfObj = MyPoolManager.instance.GetGameObj(MyDictionary.dicMyShopMaterialShelf2018[MyData.mySellMaterialDB[n].ShelfName].shelfPrefab,GameObject.FindWithTag("sellMaterialShelf").transform);
			shelfObj.name = "" + MyData.mySellMaterialDB[n].Id;
			shelfObj.transform.position = new Vector3(MyData.dicOrnamentPoint[MyData.mySellMaterialDB[n].PointID].X , MyData.dicOrnamentPoint[MyData.mySellMaterialDB[n].PointID].Y , MyData.dicOrnamentPoint[MyData.mySellMaterialDB[n].PointID].Z);

			MyMaterialShelfLinsten linsten = shelfObj.AddComponent<MyMaterialShelfLinsten>();
			linsten.materialShelfName = MyData.mySellMaterialDB[n].ShelfName;
			linsten.point = MyData.mySellMaterialDB[n].PointID;
			linsten._initPoint = linsten.point;
			MyData.dicOrnamentPoint[linsten.point].GridType = GridType.Obstacle;
			MyTools.WorldZhangaiMake(linsten.point);

			MySellMaterialScript script = shelfObj.AddComponent<MySellMaterialScript>();
			script.linsten = linsten;
			if (MyData.mySellMaterialDB[n].CurrentMaterialID == 0) {
				script.id = MyData.mySellMaterialDB[n].Id;
			} else {
				script.id = MyData.mySellMaterialDB[n].Id;
			}
		}
	}

	private void InitBioShelf() {
		foreach (int n in MyData.mySellBioDB.Keys) {
			// Same placement as the material shelves. The shelf, bio ids and AddBio are set before
			// the cell is marked as an obstacle.
			GameObject shelfObj = MyPoolManager.instance.GetGameObj(MyDictionary.dicMyShopShelf2018[MyData.mySellBioDB[n].sellBio_shelfID].shelfPrefabs,GameObject.FindWithTag("sellBioShelf").transform);
			shelfObj.name = "" + MyData.mySellBioDB[n].id;
			shelfObj.transform.position = new Vector3(MyData.dicOrnamentPoint[MyData.mySellBioDB[n].sellBio_point].X , MyData.dicOrnamentPoint[MyData.mySellBioDB[n].sellBio_point].Y , MyData.dicOrnamentPoint[MyData.mySellBioDB[n].sellBio_point].Z);

			MyBioShelfLinsten linsten = shelfObj.AddComponent<MyBioShelfLinsten>();
			linsten.bioShelf = MyDictionary.dicMyShopShelf2018[MyData.mySellBioDB[n].sellBio_shelfID];
			linsten.point = MyData.mySellBioDB[n].sellBio_point;
			linsten._initPoint = linsten.point;
			MySellBioScript script = shelfObj.AddComponent<MySellBioScript>();
			script.linsten = linsten;
			script.id = MyData.mySellBioDB[n].id;
			script.shelfID = MyData.mySellBioDB[n].sellBio_shelfID;
			script.BioID = MyData.mySellBioDB[n].sellBio_bioID;
			script.AddBio();
			MyData.dicOrnamentPoint[MyData.mySellBioDB[n].sellBio_point].GridType = GridType.Obstacle;
			MyTools.WorldZhangaiMake(MyData.mySellBioDB[n].sellBio_point);
		}
	}

	/// <summary>
	/// Grows the shop using the shopItemRow_New and shopItemColumn_New targets. If the column count
	/// is unchanged it adds rows; otherwise it adds columns to the existing shopItemRow rows. It
	/// then commits the new size, rebuilds all obstacles and the grid, and refreshes the NPC path.
	/// </summary>
	public void ExploreWall() {
		// New floor records get ++floorID, so their ids continue after the stored count, e.g. a
		// count of 30 gives 31, 32 and so on.
		int floorID = SqliteMethodImplementation.GetInstance().NumberOfFloor();
		Transform wallPaperParent = GameObject.FindWithTag("WallPaper").transform;
		// This local, found by tag, hides the wallDecorationParent field inside this method.
		Transform wallDecorationParent = GameObject.FindWithTag("WallDecoration").transform;
		// Has to run before the loops below, which read the rebuilt dicWallPaperPoint for the new
		// size.
		ExploreInit();
		if (MyData.shopItemColumn_New - MyData.shopItemColumn == 0) {//扩充行
            MyWallPaperLinsten _wallpaperLinsten = wallPaperParent.GetChild(MyData.shopItemRow - 1).GetComponent<MyWallPaperLinsten>();
            _wallpaperLinsten.ChangImg();
            // row is a child index into the WallPaper object, starting at the new row count.
            // column is the first far-wall key, 10, used when renumbering.
            int row = MyData.shopItemRow_New;  //sibling下初始值
            int column = 10;
			for (int row_i = MyData.shopItemRow ; row_i < MyData.shopItemRow_New ; row_i++) {
				for (int column_i = 0 ; column_i < MyData.shopItemColumn ; column_i++) {
					int n = row_i * 24 + column_i;
					Transform floorTrans = MyPoolManager.instance.GetGameObj(shop_floor_1_1 , trans_floor).transform;
					floorTrans.position = new Vector3(MyData.dicMap[n].X , MyData.dicMap[n].Y , 9);
					//存储数据库
					SqliteMethodImplementation.GetInstance().AddFloor(++floorID , "floor_1");
					MyFloorrLinsten linsten = floorTrans.gameObject.AddComponent<MyFloorrLinsten>();
					linsten.key_ID = floorID;
					linsten.floorID = "floor_1";
					floorTrans.name = "Floor|" + linsten.floorID;
					// The first cell of each new row adds a near-wall piece at sibling index
					// shopItemRow and at wallpaper point shopItemRow_New, and stores it with
					// AddWallPaper.
					if (column_i == 0) {
                        Transform borderTrans = null;
						borderTrans = MyPoolManager.instance.GetGameObj("supermarket_wall_1_2" , trans_wall).transform;
						borderTrans.name = "WallPaper|WallPaper_1";
						borderTrans.SetSiblingIndex(MyData.shopItemRow);
						MyWallPaperLinsten wallPaper = borderTrans.gameObject.AddComponent<MyWallPaperLinsten>();
						wallPaper.key_ID = MyData.shopItemColumn + MyData.shopItemRow_New;
						wallPaper.wallPaperID = "WallPaper_1";
                        borderTrans.position = MyData.dicWallPaperPoint[MyData.shopItemRow_New].MyVector3();
                        SqliteMethodImplementation.GetInstance().AddWallPaper(MyData.shopItemRow_New , "WallPaper_1");
					}
					// Every new cell moves the next WallPaper child, from index shopItemRow_New
					// onward, to far-wall point 10 + column_i.
					wallPaperParent.GetChild(row).position = MyData.dicWallPaperPoint[10 + column_i].MyVector3();
                    row++;
                }
			}
			Transform flor = GameObject.FindWithTag("WallPaper").transform;
			// Renumbers every wallpaper child and saves the full map. The first shopItemRow_New
			// children get keys 1 to n and the rest get 10, 11 and so on. With 5 rows and 8
			// children, the keys are 1 to 5, then 10, 11 and 12.
			Dictionary<int , string> dic = new Dictionary<int , string>();
            for (int n = 0; n < flor.childCount; n++) {
                MyWallPaperLinsten linsten = flor.GetChild(n).GetComponent<MyWallPaperLinsten>();
                if (n < MyData.shopItemRow_New) {
                    dic.Add(n + 1, linsten.wallPaperID);
                    linsten.key_ID = n + 1;
                } else {
                    dic.Add(column, linsten.wallPaperID);
                    linsten.key_ID = column++;
                }
            }
            SqliteMethodImplementation.GetInstance().UpdateAllWallPaper(dic);
        }
		else {
            for (int row = 0; row < MyData.shopItemRow; row++){
                for (int column = MyData.shopItemColumn; column < MyData.shopItemColumn_New; column++)
                {
                    // Uses the same 24 stride as SceneShopSpriteRendererInit, with column now in
                    // the new band.
                    int n = row * 24 + column;

                    Transform floorTrans = MyPoolManager.instance.GetGameObj(shop_floor_1_1, trans_floor).transform;
                    floorTrans.name = shop_floor_1_1 + "|" + n;
                    floorTrans.position = new Vector3(MyData.dicMap[n].X, MyData.dicMap[n].Y,  9);
                    // Puts the tile at the end of its row's block in trans_floor's child order,
                    // e.g. with 7 new columns, row 0 goes to index 6 and row 1 to 13.
                    floorTrans.SetSiblingIndex((row + 1) * MyData.shopItemColumn_New - 1);
                    //存储数据库
                    SqliteMethodImplementation.GetInstance().AddFloor(++floorID, "floor_1");
                    MyFloorrLinsten linsten = floorTrans.gameObject.AddComponent<MyFloorrLinsten>();
                    linsten.key_ID = floorID;
                    linsten.floorID = "floor_1";
                    floorTrans.name = "Floor" + "|" + linsten.floorID;
                    Transform borderTrans = null;
                    // Only the last row gets a mirrored far-wall piece at point 10 + the old
                    // column count. Its key is rows plus columns of the new size, and it is saved
                    // with AddWallPaper.
                    if (row == MyData.shopItemRow - 1){
                        borderTrans = MyPoolManager.instance.GetGameObj("supermarket_wall_1_1", trans_wall).transform;
                        MyWallPaperLinsten wallPaper = borderTrans.gameObject.AddComponent<MyWallPaperLinsten>();
                        borderTrans.name = "WallPaper" + "|" + "WallPaper_1";
                        borderTrans.position = MyData.dicWallPaperPoint[10 + MyData.shopItemColumn].MyVector3();
                        borderTrans.localScale = new Vector3(-1 * borderTrans.localScale.x, borderTrans.localScale.y, borderTrans.localScale.z);
                        wallPaper.key_ID = MyData.shopItemRow_New + MyData.shopItemColumn_New;
                        wallPaper.wallPaperID = "WallPaper_1";
                        SqliteMethodImplementation.GetInstance().AddWallPaper(wallPaper.key_ID, "WallPaper_1");
                    }
                }
            }
            // Renumbers every Floor child as 1 to childCount in sibling order and writes the whole
            // map.
            Transform flor = GameObject.FindWithTag("Floor").transform;
            Dictionary<int, string> dic = new Dictionary<int, string>();
            for (int n = 0; n < flor.childCount; n++)
            {
                MyFloorrLinsten linsten = flor.GetChild(n).GetComponent<MyFloorrLinsten>();
                dic.Add(n + 1, linsten.floorID);
                linsten.key_ID = n + 1;
            }
            SqliteMethodImplementation.GetInstance().UpdateAllFloor(dic);
        }

        // Moves each wall decoration to its stored point in the rebuilt dicWallDecoration_12
        // without the z adjustment from InitShop_WallDecoration. Every stored point must exist in
        // the new map.
        for (int row = 0; row < wallDecorationParent.childCount; ++row) {
			MyWallDecorationLinsten linsten = wallDecorationParent.GetChild(row).GetComponent<MyWallDecorationLinsten>();
			wallDecorationParent.GetChild(row).position = MyData.dicWallDecoration_12[linsten.point].MyVector3();
		}
		// Raises the expansion level, saves it and records a ShopExtend task event.
		MyData.extendID++;
		SqliteMethodImplementation.GetInstance().UpdateAssetsNum("expandLevel",MyData.extendID);
		MyTools.SaveDataBase_SystemTask(Task_EventType.ShopExtend,MyData.extendID,1);
		// The new size is committed only after both branches have compared old and new counts. The
		// entry key becomes the column count minus 2, e.g. 8 columns gives 6.
		MyData.shopItemRow = MyData.shopItemRow_New;
		MyData.shopItemColumn = MyData.shopItemColumn_New;
		MyData.entyr_SuperMarket = MyData.shopItemColumn - 2;
		if (MyData.myShopping2018ExtendList.Count > 0)
			MyData.myShopping2018ExtendList[0].Fflush();

		// Clears every ornament-point obstacle. The ornament and shelf listeners then re-mark
		// their own footprints before CreateGrid.
		foreach (int n in MyData.dicOrnamentPoint.Keys) {
			MyData.dicOrnamentPoint[n].GridType = GridType.Normal;
			MyTools.WorldZhangaiClean(n);
		}
		ResetOrnamentObstacle();
		ResetMaterialShelf();
		ResetBioShelf();
		AStarMgr.Instance.CreateGrid();

		// Only the entry tile is moved; the exit tile keeps its position.
		Floor_enter.transform.position = MyData.dicMap[MyData.entyr_SuperMarket].MyVector3();
		Floor_enter.transform.position = new Vector3(Floor_enter.transform.position.x, Floor_enter.transform.position.y, 7.5f);
		GameObject npcpath = GameObject.FindWithTag("NpcPoint");
		// Switching the object tagged "NpcPoint" off and on again runs its disable and enable
		// callbacks before the walk path is rebuilt.
		npcpath.SetActive(false);
		npcpath.SetActive(true);
		WaitOpenHint.Instance.TextHint("扩充成功");
        // Requires that InitShop_WallDecoration placed a decoration with key 1. This undoes the
        // move made by the loop above.
        TaskPrefab.transform.localPosition = taskPrefab_Vector3;
        MyNPCWalkPath.Instance.MyNPCWalkPathInit();
    }

	private void ExploreInit() {
		for (int i = 0 ; i < ornamentParent.childCount ; i++) {
			int[] row = new int[2];
			var linsten = ornamentParent.GetChild(i).GetComponent<MyOrnamentLinsten>();
			// Splits the 1-based point using the old column count, e.g. with 8 columns point 1
			// gives [0, 1] and point 17 gives [2, 1].
			row[0] = (linsten.point - 1) / MyData.shopItemColumn;
			row[1] = (linsten.point - 1) % MyData.shopItemColumn + 1;
			listBefore_Ornament.Add(row);
		}


		// Keeps the keys of occupied wall points so the rebuilt map can mark the same keys as
		// obstacles again.
		List<int> pointList = new List<int>();
		foreach (int n in MyData.dicWallDecoration_12.Keys) {
			if (MyData.dicWallDecoration_12[n].GridType == GridType.Obstacle) {
				pointList.Add(n);
			}
		}

		MyData.dicWallDecoration_12 = new Dictionary<int , MyMap>();
		MyData.dicWallPaperPoint = new Dictionary<int , MyMap>();
		MyData.dicOrnamentPoint = new Dictionary<int , MyMap>();

        // Rebuilds all three maps for the new size. Near-wall keys start at 1, one per row at
        // column 0. Far-wall keys start at 10, one per column on the last row. Ornament keys start
        // at 1 and run in row order. For 4 rows by 6 columns this gives near 1 to 4, far 10 to 15
        // and ornaments 1 to 24.
        int ornamentKey = 1;
        int wallRightKey = 1;
        int wallLeftKey = 10;
        for (int m = 0 ; m < MyData.shopItemRow_New ; m++) {
            for (int n = 0 ; n < MyData.shopItemColumn_New ; n++) {
                int key = m * 24 + n;
                if (n == 0) {
                    MyData.dicWallDecoration_12.Add(wallRightKey, new MyMap(MyData.dicMap[key].X - 0.4f, MyData.dicMap[key].Y + 1.355f, MyData.dicMap[key].Z + 0.008f, GridType.Normal));
                    MyData.dicWallPaperPoint.Add(wallRightKey, new MyMap(MyData.dicMap[key].X, MyData.dicMap[key].Y, MyData.dicMap[key].Z + 0.015f, GridType.Normal));
                    if (pointList.Contains (wallRightKey)) {
                        MyData.dicWallDecoration_12[wallRightKey].GridType = GridType.Obstacle;
                    } else {
                        MyData.dicWallDecoration_12[wallRightKey].GridType = GridType.Normal;
                    }
                    wallRightKey++;
                } if (m == (MyData.shopItemRow_New-1)) {
                    MyData.dicWallDecoration_12.Add(wallLeftKey, new MyMap(MyData.dicMap[key].X + 0.4f, MyData.dicMap[key].Y + 1.36f, MyData.dicMap[key].Z - 0.1f, GridType.Normal));
                    MyData.dicWallPaperPoint.Add(wallLeftKey, new MyMap(MyData.dicMap[key].X, MyData.dicMap[key].Y, MyData.dicMap[key].Z + 0.02f, GridType.Normal));
                    if (pointList.Contains (wallLeftKey)) {
                        MyData.dicWallDecoration_12[wallLeftKey].GridType = GridType.Obstacle;
                    } else {
                        MyData.dicWallDecoration_12[wallLeftKey].GridType = GridType.Normal;
                    }
                    wallLeftKey++;
                }
                // The row stride here equals the new column count. This matches the footprint
                // formula in InitShop_Ornament once shopItemColumn is updated.
                MyData.dicOrnamentPoint.Add(ornamentKey++, new MyMap(MyData.dicMap[key].X, MyData.dicMap[key].Y, MyData.dicMap[key].Z, GridType.Normal));
            }
        }
    }

	/// <summary>
	/// Each ornament child must carry MyOrnamentLinsten; its ExpendPoing call re-marks that
	/// ornament's cells.
	/// </summary>
	private void ResetOrnamentObstacle() {
		for (int i = 0 ; i < ornamentParent.childCount ; i++) {
			var linsten = ornamentParent.GetChild(i).GetComponent<MyOrnamentLinsten>();
			linsten.ExpendPoing();
		}

	}

	private void ResetMaterialShelf() {
		Transform materialParent = GameObject.FindWithTag("sellMaterialShelf").transform;
		for (int i = 0 ; i < materialParent.childCount ; i++) {
			var linsten = materialParent.GetChild(i).GetComponent<MyMaterialShelfLinsten>();
			linsten.ExpendPoing();
		}
	}

	private void ResetBioShelf() {
		Transform bioParent = GameObject.FindWithTag("sellBioShelf").transform;
		for (int i = 0 ; i < bioParent.childCount ; i++) {
			var linsten = bioParent.GetChild(i).GetComponent<MyBioShelfLinsten>();
			linsten.ExpendPoing();
		}
	}

	/// <summary>
	/// Shows or hides the entry and exit tiles together.
	/// </summary>
	public void ShowFloor() {
		Floor_enter.SetActive(true);
		Floor_leave.SetActive(true);
	}

	public void HintFloor() {
		Floor_enter.SetActive(false);
		Floor_leave.SetActive(false);
	}

}
