/*
 * Builds a visited friend's shop scene from the friend data held by MyFriendInit.instance and the
 * lookup tables in MyDictionary and MyData. Awake caches parent transforms found by tag or name
 * and publishes the component as a static instance. Start then runs a fixed chain: base tiles,
 * wall decorations, wallpaper, floor, ornaments, trees, shelves and one large fixed prop.
 * Decorations, wallpaper, floor and ornaments add their popularity to MyData.player.Popularity,
 * and placed items mark the map cells they cover as GridType.Obstacle in MyData's shared
 * dictionaries. AStarMgr builds its grid only after all of that, and a collectable heart may be
 * placed last.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public partial class FriendSceneShopScriptInit : MonoBehaviour
{
	/// <summary>
	/// Set in Awake, so it refers to whichever component woke most recently.
	/// </summary>
	public static FriendSceneShopScriptInit instance;
	private Transform sceneShopDecorationParent;
	private Transform inputBuilding;
	private Transform trans_floor;
	private Transform trans_wall;
	private Transform trans_floorBorder;
	private Transform trans_Langan;
	private Transform wallDecorationParent;
	private Transform treeParent;
	private Transform ornamentParent;
	private Transform otherBuilding;
	/// <summary>
	/// Holds the heart roots created by InitHeart; it is cleared on each call and gets at most one
	/// entry.
	/// </summary>
	public List<Transform> Heart = new List<Transform>();
	/// <summary>
	/// Pool key for each floor tile, also used as the prefix of the tile's object name.
	/// </summary>
	private string shop_floor_1_1 = "shop_floor_1_1";
	private string shop_curb_1_1 = "shop_curb_1_1";
	private string shop_mainTaskTable_1 = "shop_mainTaskTable_1";
	private string shop_ornament_1_1 = "shop_ornament_1_1";
	private string shop_cashier_1_1 = "shop_cashier_1_1";
	private string shop_zhuawawa_1_1 = "shop_zhuawawa_1_1";
	/// <summary>
	/// Offsets added to an ornament's local position after placement; the x part is multiplied by
	/// the ornament's row count, so a 2-row ornament facing 1 shifts 2 × 0.76 = 1.52 in x. The
	/// first set serves direction 1, the second set any other direction.
	/// </summary>
	private float x_thingNomalStatePYL = 0.76f;
	private float y_thingNomalStatePYL = -0.38f;
	private float z_thingNomalStatePYL = 0.03455f;
	private float x_thingJXStatePYL = -0.76f;
	private float y_thingJXStatePYL = -0.38f;
	private float z_thingJXStatePYL = 0.03455f;
	private List<int[]> listBefore_Ornament = new List<int[]>();
	public float hight_OneGrid = 0.5f;
	public float hight_TwoGrid = 0.25f;
	/// <summary>
	/// Must run before SceneShopSpriteRendererInit, which uses trans_floor and trans_wall as pool
	/// parents; Find returns null for a missing path.
	/// </summary>
	private void InitCompont()
	{
		this.trans_floor = base.transform.Find("Shop/Floor");
		this.trans_wall = base.transform.Find("Shop/Wall");
		this.trans_floorBorder = base.transform.Find("Shop/FloorBorder");
		this.trans_Langan = base.transform.Find("Shop/Langan");
	}

	private void Awake()
	{
		// Each lookup reads .transform directly, so a missing tag or object throws a
		// NullReferenceException before instance is set.
		this.sceneShopDecorationParent = GameObject.FindWithTag("sceneShopDecoration").transform;
		this.inputBuilding = GameObject.FindWithTag("InputBuilding").transform;
		this.wallDecorationParent = GameObject.Find("WallDecoration").transform;
		// Uses the same tag as inputBuilding, so both fields hold the same transform.
		this.otherBuilding = GameObject.FindWithTag("InputBuilding").transform;
		this.ornamentParent = GameObject.Find("Ornament").transform;
		this.treeParent = GameObject.Find("Tree").transform;
		FriendSceneShopScriptInit.instance = this;
	}

	private void Start()
	{
		// Order matters: the tile parents must exist first, and every step that marks obstacles
		// must come before CreateGrid.
		this.InitCompont();
		this.SceneShopSpriteRendererInit();
		this.InitShop_WallDecoration();
		this.InitWall();
		this.InitShop_Floor();
		this.InitShop_Ornament();
		this.SceneTreeInit();
		this.ShelfInit();
		this.SceneJuTree();
		// Runs only after all the init steps above have set GridType on their cells, so those
		// marks are already in place when it is called.
		AStarMgr.Instance.CreateGrid();
		this.InitHeart();
	}

	private void SceneShopSpriteRendererInit()
	{
		for (int i = 0; i < MyData.shopItemRow; i++)
		{
			for (int j = 0; j < MyData.shopItemColumn; j++)
			{
				// The row stride is a literal 24, so row 2, column 3 gives cell 2 × 24 + 3 = 51,
				// which then keys MyData.dicMap.
				int cellIndex = i * 24 + j;
				Transform floorTile = MyPoolManager.instance.GetGameObj(this.shop_floor_1_1, this.trans_floor).transform;
				floorTile.name = this.shop_floor_1_1 + "|" + cellIndex;
				// Floor tiles sit at a fixed z of 9 instead of the cell's own Z.
				floorTile.position = new Vector3(MyData.dicMap[cellIndex].X, MyData.dicMap[cellIndex].Y, 9f);
				Transform wallTile = null;
				// First-column cells get a wall tile; the bottom-left corner uses the _1_2 variant
				// and every other cell the _1_1 variant.
				if (j == 0)
				{
					if (i == MyData.shopItemRow - 1)
					{
						wallTile = MyPoolManager.instance.GetGameObj("supermarket_wall_1_2", this.trans_wall).transform;
						wallTile.name = "supermarket_wall_1_2|" + cellIndex;
					}
					else
					{
						wallTile = MyPoolManager.instance.GetGameObj("supermarket_wall_1_1", this.trans_wall).transform;
						wallTile.name = "supermarket_wall_1_1|" + cellIndex;
					}
					wallTile.position = new Vector3(MyData.dicMap[cellIndex].X, MyData.dicMap[cellIndex].Y, MyData.dicMap[cellIndex].Z + 0.015f);
				}
				// Last-row cells also get a wall tile, so the corner cell receives two tiles, one
				// from each branch.
				if (i == MyData.shopItemRow - 1)
				{
					if (j == 0)
					{
						wallTile = MyPoolManager.instance.GetGameObj("supermarket_wall_1_2", this.trans_wall).transform;
						wallTile.name = "supermarket_wall_1_2|" + cellIndex;
					}
					else
					{
						wallTile = MyPoolManager.instance.GetGameObj("supermarket_wall_1_1", this.trans_wall).transform;
						wallTile.name = "supermarket_wall_1_1|" + cellIndex;
					}
					wallTile.position = new Vector3(MyData.dicMap[cellIndex].X, MyData.dicMap[cellIndex].Y, MyData.dicMap[cellIndex].Z + 0.1f);
					// Negates the tile's current x scale, mirroring this row's tiles against the
					// first-column ones.
					wallTile.localScale = new Vector3(-1f * wallTile.localScale.x, wallTile.localScale.y, wallTile.localScale.z);
				}
			}
		}
	}

	private void SceneTreeInit()
	{
		foreach (int item in MyFriendInit.instance.friendTree.Keys)
		{
			Transform tree = null;
			// The friend's tree map pairs a cell index with a tree type; 0 places nothing, 1 to 4
			// pick that dicTree entry, and any other value is skipped without marking the cell.
			switch (MyFriendInit.instance.friendTree[item])
			{
			case 0:
				break;
			case 1:
				tree = MyPoolManager.instance.GetGameObj(MyDictionary.dicTree[1].prefabName, this.treeParent).transform;
				tree.position = MyData.dicMap[item].MyVector3();
				MyData.dicMap[item].GridType = GridType.Obstacle;
				tree.name = MyDictionary.dicTree[1].prefabName + "_" + item;
				break;
			case 2:
				tree = MyPoolManager.instance.GetGameObj(MyDictionary.dicTree[2].prefabName, this.treeParent).transform;
				tree.position = MyData.dicMap[item].MyVector3();
				MyData.dicMap[item].GridType = GridType.Obstacle;
				tree.name = MyDictionary.dicTree[2].prefabName + "_" + item;
				break;
			case 3:
				tree = MyPoolManager.instance.GetGameObj(MyDictionary.dicTree[3].prefabName, this.treeParent).transform;
				tree.position = MyData.dicMap[item].MyVector3();
				MyData.dicMap[item].GridType = GridType.Obstacle;
				tree.name = MyDictionary.dicTree[3].prefabName + "_" + item;
				break;
			case 4:
				tree = MyPoolManager.instance.GetGameObj(MyDictionary.dicTree[4].prefabName, this.treeParent).transform;
				tree.position = MyData.dicMap[item].MyVector3();
				MyData.dicMap[item].GridType = GridType.Obstacle;
				tree.name = MyDictionary.dicTree[4].prefabName + "_" + item;
				break;
			}
		}
		// Merges the tree children for static batching, so they are meant to stay where they were
		// placed.
		StaticBatchingUtility.Combine(this.treeParent.gameObject);
	}

	private void SceneJuTree()
	{
		// Fixed anchor cell for the big prop; the object comes from GetOnePrefab under the
		// SceneBuild-tagged object.
		int centerIndex = 731;
		GameObject gameObject = MyPoolManager.instance.GetOnePrefab("NPC_68_Obj", GameObject.FindWithTag("SceneBuild").transform).gameObject;
		gameObject.transform.position = MyData.dicMap[centerIndex].MyVector3();
		gameObject.transform.localScale = new Vector3(0.74f, 0.74f, 0.74f);
		gameObject.AddComponent<MySceneJuShu>();
		for (int i = 0; i < 9; i++)
		{
			for (int j = 0; j < 9; j++)
			{
				// Blocks a 9 × 9 patch: each i moves one row of 24 cells and each j moves one cell
				// back, e.g. i = 1, j = 2 gives 731 + 24 − 2 = 753. The indices span 723 to 923.
				int index = centerIndex + 24 * i - j;
				MyData.dicMap[index].GridType = GridType.Obstacle;
			}
		}
	}

	public void InitShop_WallDecoration()
	{
		foreach (int key in MyFriendInit.instance.friendWallDecoration.Keys)
		{
			// The wall decoration's prefab name comes from dicMyShopWallDecoration via the
			// friend's decoration ID.
			GameObject gameObject = MyPoolManager.instance.GetGameObj(MyDictionary.dicMyShopWallDecoration[MyFriendInit.instance.friendWallDecoration[key].decorateID].decoratePrefabInScene, this.wallDecorationParent);
			// Key 1 gets the task shelf listener and, further down, a fixed local position.
			if (key == 1)
			{
				gameObject.AddComponent<MyTaskShelfLinsten>();
			}
			MyWallDecorationLinsten myWallDecorationLinsten = gameObject.AddComponent<MyWallDecorationLinsten>();
			myWallDecorationLinsten.keyID = key;
			myWallDecorationLinsten.wallDecorationID = MyFriendInit.instance.friendWallDecoration[key].decorateID;
			myWallDecorationLinsten.point = MyFriendInit.instance.friendWallDecoration[key].decoratePoint;
			// Keeps the starting slot next to point, so the listener can tell where it began.
			myWallDecorationLinsten.initPoint = myWallDecorationLinsten.point;
			for (int i = 0; i < MyDictionary.dicMyShopWallDecoration[MyFriendInit.instance.friendWallDecoration[key].decorateID].row; i++)
			{
				// Occupies row-count slots, counting up from decoratePoint until the sum would
				// exceed 9 and then counting down instead. With point 8 and 3 rows, slots 8, 9 and
				// 6 are marked; with point 10 and 2 rows, slots 10 and 9.
				if (MyFriendInit.instance.friendWallDecoration[key].decoratePoint + i > 9)
				{
					Debug.Log(MyFriendInit.instance.friendWallDecoration[key].decoratePoint - i);
					MyData.dicWallDecoration_12[MyFriendInit.instance.friendWallDecoration[key].decoratePoint - i].GridType = GridType.Obstacle;
				}
				else
				{
					MyData.dicWallDecoration_12[MyFriendInit.instance.friendWallDecoration[key].decoratePoint + i].GridType = GridType.Obstacle;
				}
			}
			gameObject.transform.position = MyData.dicWallDecoration_12[MyFriendInit.instance.friendWallDecoration[key].decoratePoint].MyVector3();
			// Depth follows height: z = y / 10 − 0.136, so a decoration placed lower gets a
			// smaller z.
			gameObject.transform.position = new Vector3(gameObject.transform.position.x, gameObject.transform.position.y, (float)((double)gameObject.transform.position.y / 10.0 - 0.13600000739097595));
			gameObject.name = "WallDecoration|" + MyFriendInit.instance.friendWallDecoration[key].decorateID + "_" + key;
			MyData.player.Popularity += (int)MyDictionary.dicMyShopWallDecoration[MyFriendInit.instance.friendWallDecoration[key].decorateID].decorateAddPopularity;
			// Slots above 9 keep a positive x scale and slots 0 to 9 a negative one, whatever
			// scale the pooled object came back with.
			if (MyFriendInit.instance.friendWallDecoration[key].decoratePoint > 9)
			{
				gameObject.transform.localScale = new Vector3(Mathf.Abs(Mathf.Abs(gameObject.transform.localScale.x)), gameObject.transform.localScale.y, gameObject.transform.localScale.z);
			}
			else
			{
				gameObject.transform.localScale = new Vector3(-1f * Mathf.Abs(Mathf.Abs(gameObject.transform.localScale.x)), gameObject.transform.localScale.y, gameObject.transform.localScale.z);
			}
			if (key == 1)
			{
				// Overrides the slot-based position set above, so key 1 always sits at this local
				// spot.
				gameObject.transform.localPosition = new Vector3(-18.97f, 0.1f, -0.104f);
			}
		}
	}

	private void InitWall()
	{
		Transform transform = GameObject.FindWithTag("WallPaper").transform;
		for (int i = 0; i < transform.childCount; i++)
		{
			MyWallPaperLinsten myWallPaperLinsten = transform.GetChild(i).gameObject.AddComponent<MyWallPaperLinsten>();
			// Friend wallpaper entries are keyed from 1, so child i reads entry i + 1; a missing
			// key throws.
			myWallPaperLinsten.key_ID = MyFriendInit.instance.friendWallPaper[i + 1].id;
			myWallPaperLinsten.wallPaperID = MyFriendInit.instance.friendWallPaper[i + 1].decorateID;
			MyData.player.Popularity += (int)MyDictionary.dicMyShopWallPaper[myWallPaperLinsten.wallPaperID].decorateAddPopularity;
			// Children are renamed only when their count equals MyData.shopItemRow; otherwise they
			// keep their names.
			if (transform.childCount == MyData.shopItemRow)
			{
				transform.GetChild(i).name = "WallPaper|" + MyFriendInit.instance.friendWallPaper[i + 1].decorateID;
			}
		}
	}

	public void InitShop_Floor()
	{
		Transform transform = GameObject.FindWithTag("Floor").transform;
		for (int i = 0; i < transform.childCount; i++)
		{
			MyFloorrLinsten myFloorrLinsten = transform.GetChild(i).gameObject.AddComponent<MyFloorrLinsten>();
			// As with wallpaper, child i maps to friend floor entry i + 1, and every child is
			// renamed with its floor ID.
			myFloorrLinsten.key_ID = MyFriendInit.instance.friendFloor[i + 1].id;
			myFloorrLinsten.floorID = MyFriendInit.instance.friendFloor[i + 1].decorateID;
			MyData.player.Popularity += (int)MyDictionary.dicMyShopFloor[myFloorrLinsten.floorID].decorateAddPopularity;
			transform.GetChild(i).name = "Floor|" + MyFriendInit.instance.friendFloor[i + 1].decorateID;
		}
	}

	public void InitShop_Ornament()
	{
		foreach (int key in MyFriendInit.instance.friendOrnament.Keys)
		{
			GameObject gameObject = MyPoolManager.instance.GetGameObj(MyDictionary.dicMyShopOrnament[MyFriendInit.instance.friendOrnament[key].decorateID].decoratePrefabInScene, this.ornamentParent);
			// This ornament ID gets checkout components, and its second child's x scale follows
			// the direction at 0.005 per unit.
			if (MyFriendInit.instance.friendOrnament[key].decorateID.Equals("ornament_10001"))
			{
				gameObject.AddComponent<MyCheckstand>();
				gameObject.AddComponent<MyCheckstandLinsten>();
				gameObject.transform.GetChild(1).localScale = new Vector3((float)MyFriendInit.instance.friendOrnament[key].direction * 0.005f, 0.005f, 1f);
			}
			int point = MyFriendInit.instance.friendOrnament[key].decoratePoint;
			// Starts from the ornament point's x and y, with z = y / 10 so depth tracks height.
			gameObject.transform.position = new Vector3(MyData.dicOrnamentPoint[point].MyVector3().x, MyData.dicOrnamentPoint[point].MyVector3().y, (float)((double)MyData.dicOrnamentPoint[point].MyVector3().y / 10.0));
			// Direction becomes the x scale, so a direction of −1 mirrors the ornament.
			gameObject.transform.localScale = new Vector3((float)MyFriendInit.instance.friendOrnament[key].direction, 1f, 1f);
			gameObject.name = "OrnamentShop|" + MyFriendInit.instance.friendOrnament[key].decorateID + "_" + key;
			MyData.player.Popularity += (int)MyDictionary.dicMyShopOrnament[MyFriendInit.instance.friendOrnament[key].decorateID].decorateAddPopularity;
			// The two system ornaments get fixed object names, replacing the ID-based name set
			// just above.
			if (MyFriendInit.instance.friendOrnament[key].decorateID.Equals("system_ornament_1"))
			{
				gameObject.AddComponent<MyCheckstand>();
				gameObject.AddComponent<MyCheckstandLinsten>();
				gameObject.name = "shopCashier";
			}
			else if (MyFriendInit.instance.friendOrnament[key].decorateID.Equals("system_ornament_2"))
			{
				gameObject.AddComponent<MyTaskShelfLinsten>();
				gameObject.name = "mainTaskTable";
			}
			MyShopDecorate_Ornament ornament_FromShoping = MyDictionary.dicMyShopOrnament[MyFriendInit.instance.friendOrnament[key].decorateID];
			MyOrnamentLinsten myOrnamentLinsten = gameObject.AddComponent<MyOrnamentLinsten>();
			myOrnamentLinsten.ornament_FromShoping = ornament_FromShoping;
			myOrnamentLinsten.key_ID = key;
			myOrnamentLinsten.orname_ID = MyFriendInit.instance.friendOrnament[key].decorateID;
			myOrnamentLinsten.point = point;
			myOrnamentLinsten._initPoint = point;
			// Copied raw here, then overwritten below with 1 or −1 depending on the branch taken.
			myOrnamentLinsten.local_X = MyFriendInit.instance.friendOrnament[key].direction;
			myOrnamentLinsten._initlocal_X = myOrnamentLinsten.local_X;
			int row = MyDictionary.dicMyShopOrnament[MyFriendInit.instance.friendOrnament[key].decorateID].row;
			int column = MyDictionary.dicMyShopOrnament[MyFriendInit.instance.friendOrnament[key].decorateID].column;
			// Direction 1 blocks row × column cells; any other direction swaps the loops so the
			// footprint is column × row.
			if (MyFriendInit.instance.friendOrnament[key].direction == 1)
			{
				gameObject.transform.localPosition += new Vector3((float)row * this.x_thingNomalStatePYL, this.y_thingNomalStatePYL, this.z_thingNomalStatePYL);
				// Recomputes z from the shifted local y plus 0.03455, which equals the offset both
				// branches use.
				gameObject.transform.localPosition = new Vector3(gameObject.transform.localPosition.x, gameObject.transform.localPosition.y, (float)((double)gameObject.transform.localPosition.y / 10.0 + (double)this.z_thingJXStatePYL));
				myOrnamentLinsten.local_X = 1;
				for (int i = 0; i < row; i++)
				{
					for (int j = 0; j < column; j++)
					{
						// For point 100, 2 rows and 3 columns, with shopItemColumn 24 this marks
						// 100, 99, 98, 124, 123, 122.
						int cellIndex = point + MyData.shopItemColumn * i - j;
						MyData.dicOrnamentPoint[cellIndex].GridType = GridType.Obstacle;
						MyTools.WorldZhangaiMake(cellIndex);
					}
				}
			}
			else
			{
				// Shifts the opposite way in x, row × 0.76 to the left.
				gameObject.transform.localPosition += new Vector3((float)row * this.x_thingJXStatePYL, this.y_thingJXStatePYL, this.z_thingJXStatePYL);
				gameObject.transform.localPosition = new Vector3(gameObject.transform.localPosition.x, gameObject.transform.localPosition.y, (float)((double)gameObject.transform.localPosition.y / 10.0 + (double)this.z_thingJXStatePYL));
				myOrnamentLinsten.local_X = -1;
				for (int k = 0; k < column; k++)
				{
					for (int l = 0; l < row; l++)
					{
						// For the same point 100, 2 rows and 3 columns, with shopItemColumn 24
						// this marks 100, 99, 124, 123, 148, 147.
						int cellIndex = point + MyData.shopItemColumn * k - l;
						MyData.dicOrnamentPoint[cellIndex].GridType = GridType.Obstacle;
						MyTools.WorldZhangaiMake(cellIndex);
					}
				}
			}
		}
	}

	private void ShelfInit()
	{
		this.InitMaterialShelf();
		this.InitBioShelf();
	}

	private void InitMaterialShelf()
	{
		foreach (int key in MyFriendInit.instance.friendMaterialShelf.Keys)
		{
			// The parent is looked up by tag on every iteration; the object is named with the
			// shelf's numeric ID.
			GameObject gameObject = MyPoolManager.instance.GetGameObj(MyDictionary.dicMyShopMaterialShelf2018[MyFriendInit.instance.friendMaterialShelf[key].shefID].shelfPrefab, GameObject.FindWithTag("sellMaterialShelf").transform);
			gameObject.name = MyFriendInit.instance.friendMaterialShelf[key].id.ToString();
			gameObject.transform.position = new Vector3(MyData.dicOrnamentPoint[MyFriendInit.instance.friendMaterialShelf[key].pointID].X, MyData.dicOrnamentPoint[MyFriendInit.instance.friendMaterialShelf[key].pointID].Y, MyData.dicOrnamentPoint[MyFriendInit.instance.friendMaterialShelf[key].pointID].Z);
			MyMaterialShelfLinsten myMaterialShelfLinsten = gameObject.AddComponent<MyMaterialShelfLinsten>();
			myMaterialShelfLinsten.materialShelfName = MyFriendInit.instance.friendMaterialShelf[key].shefID;
			myMaterialShelfLinsten.point = MyFriendInit.instance.friendMaterialShelf[key].pointID;
			myMaterialShelfLinsten._initPoint = myMaterialShelfLinsten.point;
			// A material shelf blocks only its own point, whatever its prefab's size.
			MyData.dicOrnamentPoint[myMaterialShelfLinsten.point].GridType = GridType.Obstacle;
			MyTools.WorldZhangaiMake(myMaterialShelfLinsten.point);
			MySellMaterialScript mySellMaterialScript = gameObject.AddComponent<MySellMaterialScript>();
			mySellMaterialScript.linsten = myMaterialShelfLinsten;
			mySellMaterialScript.id = MyFriendInit.instance.friendMaterialShelf[key].id;
			// Restores the item and count the shelf held for this friend.
			mySellMaterialScript.materialDB.CurrentMaterialID = MyFriendInit.instance.friendMaterialShelf[key].currentID;
			mySellMaterialScript.materialDB.CurrentMaterialNum = MyFriendInit.instance.friendMaterialShelf[key].currentNum;
			mySellMaterialScript.materialDB.ShelfName = MyFriendInit.instance.friendMaterialShelf[key].shefID;
		}
	}

	private void InitBioShelf()
	{
		foreach (int key in MyFriendInit.instance.friendBioShelf.Keys)
		{
			GameObject gameObject = MyPoolManager.instance.GetGameObj(MyDictionary.dicMyShopShelf2018[MyFriendInit.instance.friendBioShelf[key].shelfID].shelfPrefabs, GameObject.FindWithTag("sellBioShelf").transform);
			gameObject.name = MyFriendInit.instance.friendBioShelf[key].id.ToString();
			gameObject.transform.position = new Vector3(MyData.dicOrnamentPoint[MyFriendInit.instance.friendBioShelf[key].point].X, MyData.dicOrnamentPoint[MyFriendInit.instance.friendBioShelf[key].point].Y, MyData.dicOrnamentPoint[MyFriendInit.instance.friendBioShelf[key].point].Z);
			MyBioShelfLinsten myBioShelfLinsten = gameObject.AddComponent<MyBioShelfLinsten>();
			myBioShelfLinsten.bioShelf = MyDictionary.dicMyShopShelf2018[MyFriendInit.instance.friendBioShelf[key].shelfID];
			myBioShelfLinsten.point = MyFriendInit.instance.friendBioShelf[key].point;
			myBioShelfLinsten._initPoint = myBioShelfLinsten.point;
			MySellBioScript mySellBioScript = gameObject.AddComponent<MySellBioScript>();
			mySellBioScript.linsten = myBioShelfLinsten;
			mySellBioScript.id = MyFriendInit.instance.friendBioShelf[key].id;
			mySellBioScript.BioID = MyFriendInit.instance.friendBioShelf[key].bioID;
			mySellBioScript.shelfID = MyFriendInit.instance.friendBioShelf[key].shelfID;
			// Called only after id, BioID and shelfID are set, so AddBio sees this shelf's data.
			mySellBioScript.AddBio();
			// As with material shelves, only the single anchor point becomes an obstacle.
			MyData.dicOrnamentPoint[MyFriendInit.instance.friendBioShelf[key].point].GridType = GridType.Obstacle;
			MyTools.WorldZhangaiMake(MyFriendInit.instance.friendBioShelf[key].point);
		}
	}

	/// <summary>
	/// Puts this friend's heart in the shop while the visitor has not taken one here today
	/// (giveHeart 0), at a random pick location. Its tappable child is named FriendPickLove_<n>,
	/// which FriendInputController sends to OnClick_Heart; that removes the child's parent. No
	/// heart art is in the project, so the heart is a plain object.
	/// </summary>
	private void InitHeart()
	{
		this.Heart.Clear();
		MyFriendInteraction interaction;
		// No heart appears when there is no interaction record for this friend or giveHeart is
		// above zero.
		if (!MyData.myFriendInteraction.TryGetValue(MyData.friendID, out interaction) || interaction.giveHeart > 0)
		{
			return;
		}
		List<int> points = new List<int>(MyDictionary.dicPickLocation.Keys);
		// Range with ints excludes the upper bound, so any key can be picked; an empty
		// dicPickLocation would make points[0] throw.
		int point = points[UnityEngine.Random.Range(0, points.Count)];
		Transform heart = new GameObject("FriendLove_" + point).transform;
		// With false, the scale and position set next are local to the SceneGoods object.
		heart.SetParent(GameObject.FindWithTag("SceneGoods").transform, false);
		heart.localScale = new Vector3(1.5f, 1.5f, 1.5f);
		heart.localPosition = MyDictionary.dicPickLocation[point];
		GameObject pick = new GameObject("FriendPickLove_" + point);
		pick.transform.SetParent(heart, false);
		pick.AddComponent<BoxCollider2D>();
		this.Heart.Add(heart);
	}
}
