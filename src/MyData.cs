/*
 * Holds the game's shared runtime state as public static fields on MyData, so any script reads and
 * writes the same values without passing references around. Player data, connection settings, shop
 * catalogs, the player's and a visited friend's home decorations, drawings and egg pools, tasks
 * and materials all live here as lists and dictionaries. Most collections are created empty by
 * field initializers, and a few fields stay null until other code assigns them. MySingleData
 * supplies string constants whose text equals their own names, for use as keys.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using g = proto.RequestUser;

/// <summary>
/// Each member except bioIDShaderList is static. Creating an instance adds only that list; every
/// instance sees the same static data.
/// </summary>
public class MyData
{
	/// <summary>
	/// The constructor does nothing. The static fields are set by their initializers, whichever
	/// constructor runs and whether or not an instance is ever made.
	/// </summary>
	public MyData ()
	{
	}

	/// <summary>
	/// This has no initializer, so it is null until code assigns it. Callers must check it first,
	/// or they get a NullReferenceException.
	/// </summary>
	static public Dictionary<string, string> fileNamePath;
//-------------公有数据--------------
	static public MyPlayer player = new MyPlayer ();
	/// <summary>
	/// These objects are created once per type load, and every reader shares them. Replacing a
	/// reference changes what every later reader sees.
	/// </summary>
	static public MyValue myValue = new MyValue ();

	static public int LanguageID = 1;
	static public int spanTime = 8;
	static public bool isGameStartEnter = true;
	static public float GoldFlySudu = 500f;
	static public List<int> baseDrawingID = new List<int> ();

//	//********************生成翻盒宠物*******************

	static public int proBioDefaultSortIndex = -1;

	//****************************活动*********************
	static public int GAMETIME = 0;




	//**************************连接***********************
	static public string ip = "203.0.113.10";
	/// <summary>
	/// These defaults are plain mutable statics and not const or readonly, so runtime code may
	/// overwrite the address, port and IDs before connecting.
	/// </summary>
	static public int port = 9191;
	static public string assessionID = "YOUR_SESSION_ID";
	static public string accountID = "YOUR_ACCOUNT_ID";

	//*************************商店界面************************
	static public List<int> myBuyDiamond = new List<int> ();
	static public List<int> myBuyGold = new List<int> ();
	/// <summary>
	/// The base shop grid is 7 columns by 6 rows, or 42 cells. The _New pair starts at 0 by 0,
	/// which is an empty grid until it is assigned.
	/// </summary>
	static public int shopItemColumn = 7;
	static public int shopItemRow = 6;
	static public int shopItemColumn_New = 0;
	static public int shopItemRow_New = 0;
	static public int entyr_SuperMarket = 5;
	static public int exit_SuperMarket = 2;
	static public bool cleanAllState = false;
	/// <summary>
	/// This is white with alpha 50 out of 255, drawn at roughly 20% opacity.
	/// </summary>
	static public Color32 color = new Color32(255, 255, 255, 50);

	/// <summary>
	/// This is the player's own home decoration catalog. Each dictionary is keyed by an int ID and
	/// holds one DB type per decoration category.
	/// </summary>
	static public Dictionary<int,MyShoppingWallDecorationDB> dicWallDecorationDB = new Dictionary<int, MyShoppingWallDecorationDB> ();
	static public Dictionary<int,MyShoppingWallpaperDB> dicWallpaperDB = new Dictionary<int, MyShoppingWallpaperDB> ();
	static public Dictionary<int,MyShoppingFloorDB> dicFloorDB = new Dictionary<int, MyShoppingFloorDB> ();
	static public Dictionary<int,MyShoppingOrnamentDB> dicOrnamentDB = new Dictionary<int, MyShoppingOrnamentDB> ();
	static public Dictionary<int,MySystemOrnamentDB> dicSystemOrnamentDB = new Dictionary<int, MySystemOrnamentDB> ();
	static public List<MyShopping2018Extend> myShopping2018ExtendList = new List<MyShopping2018Extend> ();
	static public int extendID = 0;
	static public bool isChangeEdit = true;

	//**************************good friend houseUI界面数据*******************
	static public int friendLimt = 5;
	/// <summary>
	/// This starts true, so code that reads it before any visit treats the player as being in their
	/// own home.
	/// </summary>
	static public bool inMyHome = true;
	/// <summary>
	/// The friend grid is 9 rows by 24 columns, or 216 cells.
	/// </summary>
	static public int friend_Row = 9;
	static public int friend_Colom = 24;
	static public string friendID = "0";
	static public Dictionary<string,MyFriendInteraction> myFriendInteraction = new Dictionary<string,MyFriendInteraction>();
	/// <summary>
	/// These mirror the player's dictionaries above with the same key and value types. Friend home
	/// data can therefore be filled in separately without touching the player's own catalog.
	/// </summary>
	static public Dictionary<int,MyShoppingWallDecorationDB> dicWallDecorationFriend = new Dictionary<int, MyShoppingWallDecorationDB> ();
	static public Dictionary<int,MyShoppingWallpaperDB> dicWallpaperFriend = new Dictionary<int, MyShoppingWallpaperDB> ();
	static public Dictionary<int,MyShoppingFloorDB> dicFloorFriend = new Dictionary<int, MyShoppingFloorDB> ();
	static public Dictionary<int,MyShoppingOrnamentDB> dicOrnamentFriend = new Dictionary<int, MyShoppingOrnamentDB> ();
	static public Dictionary<int,MySystemOrnamentDB> dicSystemOrnamentFriend = new Dictionary<int, MySystemOrnamentDB> ();
	static public Dictionary<int,int> pointTreeFriend = new Dictionary<int, int> ();
	static public Dictionary<int,MySellMaterialDB> mySellMaterialFriend = new Dictionary<int, MySellMaterialDB> ();
	static public Dictionary<int,MySellBioDB> mySellBioFriend = new Dictionary<int, MySellBioDB> ();
	/// <summary>
	/// g is an alias for proto.RequestUser, so these lists hold that type's nested friend and
	/// friend-flag records.
	/// </summary>
	static public List<g.UserFriends> userFriendsList = new List<g.UserFriends>();
	static public List<g.UserFriendFlag> userFriendsFlagList = new List<g.UserFriendFlag>();
	/// <summary>
	/// This has no initializer and stays null until it is assigned, unlike the lists around it.
	/// </summary>
	static public List<MyFriendMessage> messageList;

	//**************************活动*******************
	static public List<string> firsOperation = new List<string> ();
	static public int weekLike = 0;
	static public int weekLikeGetNumber = 0;
	static public int likeAllLevel = 1;
	/// <summary>
	/// This is not initialized, so it is null until it is set.
	/// </summary>
	static public MyFriendInteractionTotal myFriendInteractionTotal;

	//**************************头像*****************
	static public List<string> headImgList = new List<string> ();
	/// <summary>
	/// Int64 and long are the same type, so the declared and constructed dictionary types match.
	/// </summary>
	static public Dictionary<string/*imgName*/,Int64/*time*/> headImgLastUseList = new Dictionary<string,long>();
	static public Dictionary<int, MyInvitationDB> dicMyInvitation = new Dictionary<int, MyInvitationDB> (); 

	//***************************SQLite*****************
	static public SqliteDIC sqliteDIC = new SqliteDIC ();
  
	//***************************CreatBiologyUI*********************
	static public string[] bonesBio = new string[]{ "Humanoid" ,"FourFoot"};
	/// <summary>
	/// This has the same length, 2, as bonesBio. Code that uses one index into both arrays stays in
	/// range for indices 0 and 1.
	/// </summary>
	static public string[] imageBio = new string[]{ "Bone001", "Bone002"};
	/// <summary>
	/// The explicit size 4 must match the four initializers, or the compiler rejects the line.
	/// </summary>
	static public string[] materialName = new string[4]{"香肠","果汁","毛线","电池"};

	static public bool isCanBuyBio=true;
	static public bool isDIYToProductionBiology = false;
	static public bool isDIYToManualAddUpperLimit = false; 

	static public bool IsEnter=false;
	static public bool shopIsclosed=false;
	static public int shopTop  = 2;
	static public int shopLeft  = 0;
	/// <summary>
	/// This is null until assigned, so it carries no bio ID until a DIY production path sets it.
	/// </summary>
	static public string isDIYToProductionBiologyBioID;
	static public string[] biologyAttNameLanguageID = new string[]{
		"PhysicalStrength",//体力
		"Charm",//魅力
		"Strong",//力量
		"Dexterity",//敏捷
		"Wisdom",//智慧
		"Magical",//魔力
	};

	static public List<Vector3> listWalkPoint = new List<Vector3>(); //最终树表里填写的点
	static public List<Vector3> listShopNpcWalkPoint = new List<Vector3>(); //最终树表里填写的点
	static public List<int> listDrawingName = new List<int>();

	/// <summary>
	/// 初手生物ID
	/// </summary>
	static public List<int> listBeginner = new List<int>();

	/// <summary>
	/// 定义新手福利是从图鉴中获取
	/// </summary>
	static public List<int> listBeginnerNew = new List<int> ();

	/// <summary>
	/// 获取图鉴控制脚本
	/// </summary>
	static public GetDrawingController getDrawingController = null;

	static public List<int> listEggPoolDrawingID = new List<int>();

	/// <summary>
	/// 已拥有的生物图纸ImageID
	/// </summary>
	static public Dictionary<int, MyDrawingDB> myHaveDrawingWithIageId = new Dictionary<int, MyDrawingDB>();

	/// <summary>
	/// 已拥有的生物图纸imagename
	/// </summary>
	static public Dictionary<string,MyDrawingDB> myHaveDrawingWithIageName = new Dictionary<string,MyDrawingDB>();

	/// <summary>
	/// 蛋池拥有的生物品质ID
	/// </summary>
	static public Dictionary<int, int> myEggPoolRareDB = new Dictionary<int, int>();

	/// <summary>
	/// 蛋池拥有的生物ImageID
	/// </summary>
	static public List<string> myEggPoolDrawingPicIDDB = new List<string>();

	/// <summary>
	/// 拥有碎片数
	/// </summary>
	static public Dictionary<int/*品质*/,int[]/*图纸数量*/> myDrawingChipDB = new Dictionary<int, int[]>();

//--------------Home--------------*****

	/// <summary>
	/// 材料仓库
	/// </summary>
	static public Dictionary<int,MaterialStoageDB> myMaterialStorage = new Dictionary<int, MaterialStoageDB>();

	/// <summary>
	/// 地图表ID对应的地图
	/// </summary>
	static public Dictionary<int,MyMap> dicMap = new Dictionary<int, MyMap>();

	/// <summary>
	///已拥有的家具
	/// </summary>
	static public Dictionary<int,MyMap> dicWallDecoration_12 = new Dictionary<int, MyMap>();

	/// <summary>
	/// 地面已装饰的点
	/// </summary>
	static public Dictionary<int,MyMap> dicFloorPoint = new Dictionary<int, MyMap>();

	/// <summary>
	/// 物件已装饰的点
	/// </summary>
	static public Dictionary<int,MyMap>	dicOrnamentPoint = new Dictionary<int, MyMap>();

	/// <summary>
	/// 墙纸已装饰的点
	/// </summary>
	static public Dictionary<int,MyMap> dicWallPaperPoint = new Dictionary<int, MyMap>();

	/// <summary>
	/// 壁饰已装饰的点
	/// </summary>
	static public Dictionary<int,MyMap> dicWallDecoration_13 = new Dictionary<int, MyMap>();
	

	/// <summary>
	/// This sell data is keyed by material ID and by bio ID. The friend versions at
	/// mySellMaterialFriend and mySellBioFriend use the same types.
	/// </summary>
	static public Dictionary<int /*MaterialID*/,MySellMaterialDB> mySellMaterialDB = new Dictionary<int, MySellMaterialDB> ();
	static public Dictionary<int /*BioID*/,MySellBioDB> mySellBioDB = new Dictionary<int, MySellBioDB> ();
	static public Dictionary<string, int> myMainTaskDic = new Dictionary<string, int>();

	/// <summary>
	/// These three task ID lists are separate. Nothing here stops one ID from appearing in more
	/// than one list, so moving a task means removing it from one list and adding it to the next.
	/// </summary>
	static public List<int> taskID_Finish  = new List<int>();
	static public List<int> taskID_Have  = new List<int>();
	static public List<int> taskID_Wait  = new List<int>();

	/// <summary>
	/// This maps an int key to a list of drawing IDs. An absent key means no list exists yet, so
	/// code must create it before adding to it.
	/// </summary>
	static public Dictionary<int, List<int>> rarityDrawing = new Dictionary<int, List<int>>();

	static public Dictionary<int, int> dicMyMaterialsDB = new Dictionary<int, int>();

	static public Dictionary<int, bool> dicMaterialOverflowState = new Dictionary<int, bool>();

	/// <summary>
	/// The key type matches the string constants in MySingleData, and each key maps to an int
	/// value.
	/// </summary>
	static public Dictionary<string, int> dicMySingleData = new Dictionary<string, int>();

	/// <summary>
	/// This is the only non-static field in the class. Each MyData instance gets its own empty
	/// list, which is not shared like the rest.
	/// </summary>
	private List<string> bioIDShaderList = new List<string> ();

	/// <summary>
	/// This is the player's counterpart to pointTreeFriend, with the same int-to-int shape.
	/// </summary>
	static public Dictionary<int, int> pointTreeDB = new Dictionary<int, int>();

	/// <summary>
	/// This is left null until it is assigned, so lookups need a null check first.
	/// </summary>
	static public Dictionary<int, int> myHaveBuild;

}
/// <summary>
///  本地存储数据KEY
/// </summary>
public class MySingleData{
	/// <summary>
	/// 图鉴ID
	/// </summary>
	public const string manual = "manual";
	/// <summary>
	/// 活动宠物数量
	/// </summary>
	public const string bioHomeLimt = "bioHomeLimt";
	/// <summary>
	/// 免费抽厕门票(普通)
	/// </summary>
	public const string ticket_common = "ticket_common";
	/// <summary>
	/// 免费抽厕门票(史诗)
	/// </summary>
	public const string ticket_legendary = "ticket_legendary";
	/// <summary>
	/// 免费抽厕门票(杰出)
	/// </summary>
	public const string ticket_great = "ticket_great";
	/// <summary>
	/// 免费抽厕门票(优质)
	/// </summary>
	public const string ticket_good = "ticket_good";
	/// <summary>
	/// 广告：开始计时时间
	/// </summary>
	public const string adStartTimeStamp = "adStartTimeStamp";
	/// <summary>
	/// 在线收款台是否已满
	/// </summary>
	public const string checkstand = "checkstand";


	/// <summary>
	/// Each value equals its constant's name. Changing the text changes the key, so values stored
	/// under the old text would no longer be found.
	/// </summary>
	public const string exitTime = "exitTime";

	public const string onLine = "onLine";

	public const string expandLevel = "expandLevel";
	/// <summary>
	/// 是否开启生成翻盒宠物的功能
	/// </summary>
	public const string productionBiology = "productionBiology";

	/// <summary>
	/// This key is a string and is separate from the int field MyData.friendLimt.
	/// </summary>
	public const string friendLimit = "friendLimit"; //好友上限

	public const string beginnerGetBioType = "beginnerGetBioType";//前三个宠物的类型

	/// <summary>
	/// The five shelfTotalNum keys differ only in the suffix 1 to 5. Code can build them by string
	/// concatenation, which only works if the suffixes stay contiguous.
	/// </summary>
	public const string shelfTotalNum_1 = "shelfTotalNum_1";//元素－图鉴

	public const string shelfTotalNum_2 = "shelfTotalNum_2";//植物－图鉴

	public const string shelfTotalNum_3 = "shelfTotalNum_3";//昆虫－图鉴

	public const string shelfTotalNum_4 = "shelfTotalNum_4";//鱼虾－图鉴

	public const string shelfTotalNum_5 = "shelfTotalNum_5";//兽－图鉴

}
