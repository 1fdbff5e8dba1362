/*
 * Holds the game's shared data. Draribex.Data is a lazily created singleton carrying the current
 * Player, string dictionaries and fixed lookup arrays. VallaZa.Data, UserDictionary and Task.Data
 * are static holders: raw jagged string tables, keyed lookup dictionaries and the active task
 * state. The many plain classes are field-only records, one per table row or saved entity.
 * Instantiate_Obj wraps Unity's Resources loading and instantiation. Nearly everything is public
 * and much of it is static, so any script can read or overwrite it, and the order in which other
 * code fills these fields decides what readers see.
 */
using System.Collections.Generic;
using UnityEngine;

#region 运行时数据
namespace Draribex
{
    /// <summary>
    /// 从数据库得到的数据
    /// </summary>
    public class Data
    {
        /// <summary>
        /// Backing field for the singleton. It stays null until the first GetInstance call creates
        /// the object.
        /// </summary>
        private static Data instance;
        /// <summary>
        /// Created together with the singleton, so it is never null through GetInstance. Its
        /// numeric fields start at 0 and its strings at null until something assigns them.
        /// </summary>
        public Player player = new Player();
        //存储玩家所有已解锁图纸
        public Dictionary<string, string> playerTable = new Dictionary<string, string>();
        //存储玩家找到的蛋的数量
        public Dictionary<string, string> findEgg = new Dictionary<string, string>();
        /// <summary>
        /// Keys and values are both plain strings, so any numbers stored here must be parsed by the
        /// reader.
        /// </summary>
        public Dictionary<string, string> acrossUpdate = new Dictionary<string, string>();
        public Dictionary<string, string> eggUpdate = new Dictionary<string, string>();
        /// <summary>
        /// These four fields start as null or 0 and have no initializer; they only hold what other
        /// code writes into them.
        /// </summary>
        public string fightFile;
        public int egg_rarity;
        public string thingID;
		public int point;

        /// <summary>
        /// Parallel to bonesFrame by index, and matching the BonesRealID and BonesFakeID constants
        /// pair by pair: index 2 here is "Spider" and index 2 of bonesFrame is "Bone003", as with
        /// boneID_003 in both classes. Reordering or inserting into one array breaks that pairing.
        /// </summary>
        public string[] bonesReal = new string[] { "Humanoid", "FourFoot", "Spider", "Wings", "Fruit", "ThreeHead", "Octopus", "Fish", "Tree" };
        /// <summary>
        /// Zero-based, so "Bone00k" sits at index k-1. Task.Data.bone puts a "null" filler at index
        /// 0, so the same name sits at index k there. For example, "Bone004" is index 3 here and
        /// index 4 in Task.Data.bone.
        /// </summary>
        public string[] bonesFrame = new string[] { "Bone001", "Bone002", "Bone003", "Bone004", "Bone005", "Bone006", "Bone007", "Bone008", "Bone009" };
        /// <summary>
        /// English and Chinese location names are parallel arrays of seven entries each, so an
        /// index found in one can be used to read the other.
        /// </summary>
        public string[] biologyLocationEng = new string[] { "head", "face", "body", "hand", "foot", "tail", "wing" };
        public string[] biologyLocationChi = new string[] { "头", "脸", "身体", "胳膊", "腿", "尾巴", "翅膀" };
        /// <summary>
        /// Six entries. attributeName_2 repeats them in the same order and adds one extra trailing
        /// entry, so indices 0–5 mean the same thing in both arrays and index 6 exists only in the
        /// second.
        /// </summary>
        public string[] attributeName = new string[] { "体力", "灵巧", "智慧", "魅力", "魔性", "强壮" };
        public string[] attributeName_2 = new string[] { "体力", "灵巧", "智慧", "魅力", "魔性", "强壮", "显示所有" };
        /// <summary>
        /// Static and shared by all instances. It has nine identical entries, one for each of the
        /// nine bone indices of bonesReal and bonesFrame.
        /// </summary>
        public static string[] boneImage = new string[] { "animal.4.head", "animal.4.head", "animal.4.head", "animal.4.head", "animal.4.head", "animal.4.head", "animal.4.head", "animal.4.head", "animal.4.head" };
        /// <summary>
        /// Parallel to allStyleOptionType: index i in the display names matches the type key at
        /// index i. The last position in both is the "all" option, so both arrays must keep seven
        /// entries in the same order.
        /// </summary>
        public string[] allStyleOptionName = new string[] { "食物风", "玩具风", "机械风", "动物风", "植物风", "丧尸风", "显示所有" };
        public string[] allStyleOptionType = new string[] { "food", "toy", "machine", "animal", "plant", "zombie", "all" };
        /// <summary>
        /// Four integers with no initializer logic. Nothing here explains what each value means.
        /// </summary>
        public int[] allRavityNum = new int[] { 7, 2, 1, 0 };
        public string[] manufactureType = new string[] { "工作时长", "频率", "储存上限", "产量", "暴击率", "疲劳恢复" };
        public string[] skillName = new string[] { "强健", "神速", "谋略", "魅惑", "邪性", "坚韧" };

        public List<Vector3> listWalkPoint = new List<Vector3>();
        public List<Vector3> listShopNpcWalkPoint = new List<Vector3>();
        /// <summary>
        /// walkPoint001 and walkPoint001Scale both have 22 entries and pair by index: the entry at
        /// index 4, value 12, pairs with scale 1, and the entry at index 0, value 4, pairs with -1.
        /// The point values range from 3 to 18, and every scale is either 1 or -1.
        /// </summary>
        public int[] walkPoint001 = new int[] { 4, 3, 7, 11, 12, 16, 17, 18, 14, 10, 9, 8, 12, 16, 15, 11, 12, 13, 14, 10, 6, 5 };
        public float[] walkPoint001Scale = new float[] { -1, -1, -1, -1, 1, -1, 1, 1, 1, 1, -1, -1, -1, -1, -1, 1, 1, 1, 1, 1, 1, -1 };
        //不同的NPC商店的位置
        public List<int> _DifferentPoint = new List<int>();
        /// <summary>
        /// goodsBtnID, letterBtnID and letterNpcName each have three entries, the same count as the
        /// static isHaveNpc array. The arrays line up by position, so they must be edited together.
        /// </summary>
        public string[] goodsBtnID = new string[] { "SisAndBroGoodsBtn", "DoctorGoodsBtn", "GuestGoodsBtn" };
        public string[] letterBtnID = new string[] { "npc10", "npc11", "npc12" };
        public string[] letterNpcName = new string[] { "老奶奶", "小男孩", "仙蒂" };
        /// <summary>
        /// Four short string IDs with no initializer logic.
        /// </summary>
        public string[] warehouseEngID = new string[] { "aa", "bb", "cc", "dd" };
        //蛋池
        public int[] eggPool = new int[] { 1001, 1002, 1003, 1004, 1005, 1006, 1007, 1008, 1009, 1010, 2001, 2002, 2003, 2004, 2005, 2006, 2007, 2008, 2009, 2010, 3001, 3002, 3003, 3004, 3005, 3006, 3007, 3008, 3009, 3010, 4001, 4002, 4003, 4004, 4005, 4006, 4007, 4008, 4009, 4010 };
        /// <summary>
        /// Nine flags, all false at start. Task.Data.taskNum and currentIndentList also use nine
        /// slots.
        /// </summary>
        public bool[] isWork = new bool[9];
        /// <summary>
        /// Static, unlike most fields here, so it exists and keeps its values independently of
        /// whether GetInstance has been called. Its three flags start false.
        /// </summary>
        public static bool[] isHaveNpc = new bool[3];
        /// <summary>
        /// Private, so the only way to obtain a Data object is GetInstance.
        /// </summary>
        private Data()
        {

        }
        /// <summary>
        /// The first call sees null and creates the object. Every later call returns that same
        /// object, so all callers share one Player and one set of dictionaries.
        /// </summary>
        public static Data GetInstance()
        {
            if (instance == null)
            {
                instance = new Data();
            }
            return instance;
        }
    }
    /// <summary>
    /// 用于同步场景加入逻辑
    /// </summary>
    public class Sync
    {
        /// <summary>
        /// Process-wide flag starting false. Any code may set or read it, with no lock.
        /// </summary>
        public static bool _isSyncMainInterfaceShow = false;
    }

    #region
    /// <summary>
    /// String constants equal to the bonesFrame entries; boneID_00k here is the k-th bonesFrame
    /// value.
    /// </summary>
    public class BonesFakeID
    {
        public const string boneID_001 = "Bone001";
        public const string boneID_002 = "Bone002";
        public const string boneID_003 = "Bone003";
        public const string boneID_004 = "Bone004";
        public const string boneID_005 = "Bone005";
        public const string boneID_006 = "Bone006";
        public const string boneID_007 = "Bone007";
        public const string boneID_008 = "Bone008";
        public const string boneID_009 = "Bone009";
    }
    /// <summary>
    /// String constants equal to the bonesReal entries in the same order, so BonesRealID.boneID_00k
    /// and BonesFakeID.boneID_00k name the same bone in two forms.
    /// </summary>
    public class BonesRealID
    {
        public const string boneID_001 = "Humanoid";
        public const string boneID_002 = "FourFoot";
        public const string boneID_003 = "Spider";
        public const string boneID_004 = "Wings";
        public const string boneID_005 = "Fruit";
        public const string boneID_006 = "ThreeHead";
        public const string boneID_007 = "Octopus";
        public const string boneID_008 = "Fish";
        public const string boneID_009 = "Tree";
    }
    #endregion
}
#endregion
#region 文件夹中Data文件
namespace VallaZa
{
    /// <summary>
    /// Shares the simple name Data with Draribex.Data and Task.Data, so code that imports more than
    /// one of these namespaces must qualify the name. Every table is a static jagged string array
    /// that stays null until something assigns it.
    /// </summary>
    public class Data
    {
        /// <summary>
        /// Each field is one table stored as rows of string cells. The rows can differ in length,
        /// and numeric cells must be parsed by the reader.
        /// </summary>
        public static string[][] building;
        public static string[][] study;
        public static string[][] studyBuild_Location;
        public static string[][] makePartLocaAll;
        public static string[][] partsAll;
        public static string[][] drawingAll;
        public static string[][] playerAttribute;
        public static string[][] place;
        public static string[][] storeroomGoods;
        public static string[][] storeroomLetter;
        public static string[][] sideTask;
        public static string[][] boySingleName;
        public static string[][] boyTwoName;
        public static string[][] girlSingleName;
        public static string[][] girlTwoName;
        public static string[][] familyNames;
        public static string[][] warehouse;
        public static string[][] medalStore;
        public static string[][] medalNumber;
        public static string[][] eggPool;
        public static string[][] eggPoolPartsWeight;
        public static string[][] mainTaskPool;
        public static string[][] mainTaskTable;
        public static string[][] indentTaskTable;
        public static string[][] mainTaskSisterAndBrother;
        public static string[][] allStyleBiology;
        public static string[][] manufacture;
        public static string[][] allFight;
        public static string[][] jewel;
        public static string[][] countPackage;
        public static string[][] goldDropOut;
        public static string[][] Npc;
        public static string[][] accelerateDiamond;
        public static string[][] studyMakePartsLine;
        public static string[][] shoppingNpc;

    }
}
#endregion

#region txtClass
//大地图建筑触发器类型静态类
public class BigMapInputType
{
	/// <summary>
	/// The values differ in case ("box" is lowercase, the others start with a capital letter), so
	/// exact string matches against them must use these constants rather than retyped text.
	/// </summary>
	public const string placeType = "Place";
	public const string placeOpenType = "PlaceOpen";
	public const string placeNotOpenType = "PlaceNotOpen";
	public const string buildType = "Build";
	public const string materialType = "Material";
    public const string boxType = "box";
    public const string goodsShelf = "GoodsShelf";
}

public class BiologyState
{
	/// <summary>
	/// String-valued states. Six constants, each a lowercase word or compound.
	/// </summary>
	public const string bioRestState = "rest";
	public const string bioWorkState = "work";
	public const string bioPlayState = "play";
    public const string bioLeaseState = "lease";
    public const string bioLeaseToWorkState = "leasetowork";
    public const string bioFightState = "fight";
}
/// <summary>
/// 玩家数据类
/// </summary>
public class Player {
    /// <summary>
    /// A plain record whose fields all start at their defaults, 0 or null. Draribex.Data creates
    /// one instance of it.
    /// </summary>
    public int playerID;
    //玩家昵称
    public string name;

    //私密等级
    public int grade;
    //称号
    public string title;
    //经验
    public int experience;
    //钻石
    public int diamond;
    //金币
    public int gold;
    //体力
    public int mucus;
    //灵巧
    public int mineral;
    //智慧
    public int essence;
    //魅力
    public int energy;
    //玩家头像
    public string avatarName;
    //电话号码
    public string playerPhone;
    //点赞的人数
    public int likeNum;
    //! 勋章
    /// <summary>
    /// 玩家当前勋章个数
    /// </summary>
    public int currentMedal;
    /// <summary>
    /// 玩家勋章总个数
    /// </summary>
    public int allMedal;
    /// <summary>
    /// 每周更新
    /// </summary>
    public int weekMedal;
    //私密房间等级
    public int doorGrade;
    /// <summary>
    /// 签到天数
    /// </summary>
    public int signNum;
    /// <summary>
    /// 领取
    /// </summary>
    public int getGift;
    
    /// <summary>
    /// Defaults to 0 like the other counters.
    /// </summary>
    public int manualCount;
    
}

/// <summary>
/// Static counters, one for each of the six currencies and resources. All start at 0 and are shared
/// across the whole program.
/// </summary>
public class PlayerSubtabulation
{
    public static int diamondNum;
    public static int goldNum;
    public static int mucusNum;
    public static int mineraNum;
    public static int essenceNum;
    public static int energyNum;
}
//带玩家界面第一支付
public class FirstType
{
    /// <summary>
    /// Seven keys. The five price-tier values are numeric strings, not ints, so they are compared
    /// as text.
    /// </summary>
    public const string firstType_Login = "login";
    public const string firstType_Share = "share";
    public const string firstType_RMB12 = "12";
    public const string firstType_RMB30 = "30";
    public const string firstType_RMB68 = "68";
    public const string firstType_RMB128 = "128";
    public const string firstType_RMB328 = "328";

}


/// <summary>
/// 玩家好友列表
/// </summary>
public class FriendsProperty
{
    //好友ID
    public int friendID;
    //好友昵称
    public string name;
    //好友等级
    public int grade;
    //好友头像
    public string avatarName;
}

/// <summary>
/// 玩家设置
/// </summary>
public class Set
{
    /// <summary>
    /// Settings record whose versionsNum and synchTime fields are strings, not parsed types.
    /// </summary>
    public int playerID;
    public string pushSet;
    public int languageID;
    public string versionsNum;
    public string synchTime;
}

/// <summary>
/// 每日任务
/// </summary>
public class DailyTask
{
    /// <summary>
    /// Task progress record. extent and time are strings, while finishNum is an int.
    /// </summary>
    public int playerID;
    public string currentDailyTaskID;
    public string extent;
    public int finishNum;
    public string time;
}

/// <summary>
/// Global, static selection state for the task UI. bioIDList starts as an empty list, the object
/// references start null, isSide starts false, and the ints start at 0, so readers must check for
/// null until a task has been chosen.
/// </summary>
public class TaskFlag
{
    public static int taskID;

    public static int taskGridIndex;

    public static Transform taskGridFather;

    public static List<string> bioIDList = new List<string>();

    public static Task.SideTask sideTask;

    public static Task.MainTask mainTask;

    public static Task.indentDatabase indentTask;

    public static string TaskState;

    public static bool isSide = false;
}

/// <summary>
/// One row of the diamond price table, looked up through UserDictionary.dicPay by a string key.
/// </summary>
public class Jewel
{
    /// <summary>
    /// 钻石表ID
    /// </summary>
    public int id;
    /// <summary>
    /// 对应的rmb数
    /// </summary>
    public int RMB;
    /// <summary>
    /// 对应的钻石数
    /// </summary>
    public int diamond;
    /// <summary>
    /// 同钻石数相比后面一个钻石数同这个钻石数的比例（表里面就给出了几倍，没有折扣）
    /// </summary>
    public int magnification;
    /// <summary>
    /// 折扣
    /// </summary>
    public int discount;
    /// <summary>
    /// 简称的介绍
    /// </summary>
    public string describe;
    /// <summary>
    /// 全称的介绍
    /// </summary>
    public string specialDescribe;
}

/// <summary>
/// ID表
/// </summary>
public class Parts
{
    /// <summary>
    /// partsID is the string key and id is a separate int. The six attribute fields are numbered
    /// and have no array behind them.
    /// </summary>
    public int id;
    public string partsID;
    public string partsName;
    public string partsDescribe;
    public string biologicalType;
    public string styleType;
    public string functionID;
    public int rare;
    public int recoveryRatio;
    public string location;
    public int attribute1;
    public int attribute2;
    public int attribute3;
    public int attribute4;
    public int attribute5;
    public int attribute6;
}

public class Function
{
    /// <summary>
    /// Lookup row; functionID is a string key that Parts.functionID can hold.
    /// </summary>
    public int id;
    public string functionID;
    public string functionName;
    public string functionDescribe;
    public string functionResult;
}

/// <summary>
/// 图纸类Data
/// </summary>
public class Drawing
{
    /// <summary>
    /// Cost fields cover gold and the four resources, mirroring Player's gold, mucus, mineral,
    /// essence and energy fields. makeTime is an int.
    /// </summary>
    public int id;
    public string drawingID;
    public string drawingName;
    public int openingGrade;
    public string obtainWay;
    public string skeletonID;
    public string location;
    public string styleType;
    public int rare;
    public int goldExpense;
    public int mucusExpense;
    public int mineralExpense;
    public int essenceExpense;
    public int energyExpense;
    public int makeTime;
    public int biologyid;
}

/// <summary>
/// 玩家零件类
/// </summary>
public class PlayerParts
{
    /// <summary>
    /// num counts how many of partsID the player holds. timeStamp is a long.
    /// </summary>
    public int id;
    public int playerID;
    public string partsID;
    public int num;
    public long timeStamp;
}

/// <summary>
/// 玩家图纸类
/// </summary>
public class PlayerDrawing
{
    /// <summary>
    /// isShow is an int field, not a bool.
    /// </summary>
    public int id;
    public int playerID;
    public string drawingID;
    public long timeStamp;
    public int isShow;
}

/// <summary>
/// 生物手册
/// </summary>
public class BiologyManual
{
    /// <summary>
    /// skeletonID is an int here, while locationID and partsID are strings.
    /// </summary>
    public int id;
    public int playerID;
    public string biologyID;
    public string biologyName;
    public int skeletonID;
    public string locationID;
    public string partsID;
    public long timeStamp;
}

/// <summary>
/// 基地生物的类
/// </summary>
public class BiologyHome
{
    /// <summary>
    /// Per-creature record. State is kept as the string biologyState. workTime1 and workTime2 are
    /// longs, as are timeStamp and restTime.
    /// </summary>
    public int id;
    public int playerID;
    public string biologyID;
    public string biologyName;
    public int skeletonID;
    //对应的string类型的数，一共是4个，用","分隔开
    public string locationID;
    public string partsID;
    public string biologyState;
    public string biologicalType;
    public int friendID;
    //单独存储每个工作台的工作状态
    public string workFacilities1;
    public string workFacilities2;
    //辅助完成员工努力工作的信息,对应的两个时间（60分钟所对应的秒数，便于计算操作）
    public long workTime1;
    public long workTime2;
    public long timeStamp;
    public string sex;
    public int _lock;
    public long restTime;
}

/// <summary>
/// Static hand-off fields that carry a creature's IDs between screens. Only one creature can be
/// held at a time, so each write replaces the previous one.
/// </summary>
public class BiologyHomeBiology
{
    public static string biologyID;
    public static string partsID;
    public static int skeletonID;
    public static bool isImmediatelyDIY;
}

/// <summary>
/// 尚未建造的地点
/// </summary>
public class StudyBuildAndLocation
{
    /// <summary>
    /// Record with a string buildID, int location and grade, and a long timestamp.
    /// </summary>
    public int id;
    public int playerID;
    public string buildID;
    public int buildLocation;
    public int buildGrade;
    public long timeStamp;
}

public class PlayerStudyAndWarehouse
{
    /// <summary>
    /// engID is a string; Draribex.Data.warehouseEngID holds four such short string IDs.
    /// </summary>
    public int id;
    public int playerID;
    public int grade;
    public long timeStamp;
    public string engID;
}

public class MakeParksLocationCost
{
    /// <summary>
    /// Cost row with three separate cost fields and an int costType.
    /// </summary>
    public int id;
    public int costType;
    public int costGold;
    public int costDiamond;
    public int costMoney;
}

/// <summary>
/// 制造车间某个图纸目前所在的位置
/// </summary>
public class MakePartsLocationInformation
{
    /// <summary>
    /// drawingTime is an int while other times in this file are longs.
    /// </summary>
    public int id;
    public int playerID;
    public int locationID;
    public string partsID;
    public int num;
    public int drawingTime;

}

/// <summary>
/// 已经建造的建筑（院子、生产车间...）
/// </summary>
public class Place
{
    /// <summary>
    /// The four time fields are longs. placeID and buildID identify the spot and the building in
    /// it.
    /// </summary>
    public int id;
    public int playerID;
    public int placeID;
    public string buildID;
    public string biologyID;
    public long placeStartConstructTime;
    public long buildStartConstructTime;
    public long harvestTime;
    public long bioStartWorkTime;
}

/// <summary>
/// 建筑类
/// </summary>
public class Build
{
    /// <summary>
    /// Static building definition. The four yield fields are floats, while the other numbers are
    /// ints.
    /// </summary>
    public int id;
    public string buildID;
    public string buildName;
    public string buildIntroduce;
    public int buildGrade;
    public int increment;
    public int goldExpend;
    public int diamondExpend;
    public int buildUpgradeTime;
    public float mucusYield;
    public float mineralYield;
    public float essenceYield;
    public float energyYield;
    public int ePEx;
    public int productionUpperLimit;
    public int studyLocationID;
    public int buildBuildingTime;
    public int attribute1;
    public int attribute2;
    public int attribute3;
    public int attribute4;
    public int attribute5;
    public int attribute6;

    //以下两个为建造类建筑（研究所等）
    public int buildingExpend;
    public int studyGrade;
    
}

/// <summary>
/// 存储玩家在万国界面下建筑的状态类
/// </summary>
public class PlayerPlaceAndBuild
{
    /// <summary>
    /// Static, so it can hold only one selected place/build at a time, and every screen that writes
    /// it replaces the previous values.
    /// </summary>
    public static int _placeID;
    public static string _buildID;
    public static string _biologyID;
    public static string _inputType;
    //剩余时间
    public static int _surplusTime;
    //钻石加速消耗
    public static int _accelerateExpend;
}

public class Goods
{
    /// <summary>
    /// npcid is an int, matching the int keys of UserDictionary.dicNPC.
    /// </summary>
    public int id;
    public string goodsID;
    public string goodsName;
    public string goodsContent;
    public int npcid;
}

public class Letter
{
    /// <summary>
    /// Letter row with an int npcid.
    /// </summary>
    public int id;
    public string letterName;
    public string letterContent;
    public int npcid;
}

/// <summary>
/// 玩家找到的蛋的数量
/// </summary>
public class FindEgg
{
    /// <summary>
    /// Four egg counts but only three egg times, so there is no time field for the fourth egg.
    /// </summary>
    public int playerID;
    public int egg1Num;
    public int egg2Num;
    public int egg3Num;
    public int egg4Num;
    public int egg1time;
    public int egg2time;
    public int egg3time;
}

/// <summary>
/// 玩家打开的蛋的数量（仅用于同步）
/// </summary>
public class Egg
{
    /// <summary>
    /// Four colour counters, one per egg colour.
    /// </summary>
    public int yellow;
    public int green;
    public int blue;
    public int red;
}

/// <summary>
/// 各种风格的生物
/// </summary>
public class AllStyleBiology
{
    /// <summary>
    /// bioPartsString and bioDrawingInt are both strings despite the Int suffix on the second name.
    /// </summary>
    public int biologyid;
    public string style;
    public string styleName;
    public int deblockingGrade;
    public int boneID;
    public int ravity;
    public string bioPartsString;
    public string bioDrawingInt;
    public string biologyName;
}

/// <summary>
/// 生物的工作设施属性
/// </summary>
public class Manufacture
{
    /// <summary>
    /// Mixes float rates with int counts.
    /// </summary>
    public int attributeNum;
    public float testTime;
    public float manufacturingFrequency;
    public int workTime;
    public int manufacturingYield;
    public int addUpperLimitNum;
    public float critFrequency;
}

/// <summary>
/// 超值礼包类
/// </summary>
public class CountPackage
{
    //礼包开始时间
    public System.DateTime startTime;
    //礼包结束时间
    public System.DateTime overTime;
    /// <summary>
    /// One main goods slot plus four numbered other goods slots. Each slot is a name, an ID string
    /// and a count, kept as separate fields rather than a list.
    /// </summary>
    public string mainGoods;
    public string mainGoodsID;
    public int mainGoodsNumber;
    public string otherGoods1;
    public string otherGoods1ID;
    public int otherGoodsNum1;
    public string otherGoods2;
    public string otherGoods2ID;
    public int otherGoodsNum2;
    public string otherGoods3;
    public string otherGoods3ID;
    public int otherGoodsNum3;
    public string otherGoods4;
    public string otherGoods4ID;
    public int otherGoodsNum4;
    public int rmb;
    public int oldRmb;
    public int id;
}

/// <summary>
/// 金币掉落时间间隔用字段
/// </summary>
public class GoldDropOut
{
    /// <summary>
    /// Three gold tiers, each given as a count and a weight pair.
    /// </summary>
    public int gateGrade;
    public int aLittleGoldNum;
    public int aLittleGoldWeight;
    public int moderateGoldNum;
    public int moderateGoldWeight;
    public int aLargeGoldNum;
    public int aLargeGoldWeight;
    public int totalUpperLimit;
    public int duration;
    public int intervals;
    public float intervalProbability;
    public int smallIntervalsTime;
}

/// <summary>
/// NPC类
/// </summary>
public class NPC
{
    /// <summary>
    /// Row with separate Chinese and English name fields.
    /// </summary>
    public int npcID;
    public string npcName_Chinese;
    public string npcName_English;
    public string npcPic;
}

/// <summary>
/// 摊位上出售的生物
/// </summary>
public class SellBio
{
    /// <summary>
    /// timeStemp is a long, matching the other timestamp fields.
    /// </summary>
    public int boothID;
    public string bioID;
    public int money;
    public long timeStemp;
}

/// <summary>
/// 出售的资源
/// </summary>
public class SellAssetNew
{
    /// <summary>
    /// assetType is a string and currentAssetType an int, both kept side by side.
    /// </summary>
    public int assetPoint;
    public string assetType;
    public int currentAssetType;
    public int assetNum;
    public int limt;
}

/// <summary>
/// 出售的资源数量
/// </summary>
public class SellAssets
{
    /// <summary>
    /// The same four resource names as on Player.
    /// </summary>
    public int mucus;
    public int mineral;
    public int essence;
    public int energy;
}

/// <summary>
/// NPC对摊位的评价
/// </summary>
public class NpcEvaluate
{
    /// <summary>
    /// Row tying an NPC to a booth with a text.
    /// </summary>
    public int boothID;
    public int npcID;
    public string content;
}

public class ShoppingNpc
{
    /// <summary>
    /// The two talk arrays have no initializer and stay null until assigned.
    /// </summary>
    public int npc_ID;
    public int npc_LikeAttribute;
    public string[] npc_SuccessTalk;
    public string[] npc_DefeatTalk;
}
namespace Velbeno.UserDictionary
{
    /// <summary>
    /// All dictionaries are static and created empty when the type is first used, and other code
    /// fills them. A Dictionary indexer throws KeyNotFoundException for a missing key, and Add
    /// throws ArgumentException for a duplicate key, so reloading without clearing fails on Add.
    /// </summary>
    public class UserDictionary
    {
        // 零件static 类 parts
        public static Dictionary<string, Parts> dicParts = new Dictionary<string, Parts>();
        /// <summary>
        /// Empty at start. dicBioNotHaveParts maps an int key to a string array.
        /// </summary>
        public static Dictionary<string, string> dicDefaultName = new Dictionary<string, string>();
        public static Dictionary<int, string[]> dicBioNotHaveParts = new Dictionary<int, string[]>();

        // 图纸static类
        public static Dictionary<string, Drawing> dicDrawing = new Dictionary<string, Drawing>();
        /// <summary>
        /// A second index over Drawing objects, keyed by int instead of by the string drawingID. It
        /// must be filled alongside dicDrawing to stay consistent.
        /// </summary>
        public static Dictionary<int, Drawing> dicDrawing_Intid = new Dictionary<int, Drawing>();

        // 玩家属性类
        public static Dictionary<int, int> dicPlayerAttribute = new Dictionary<int, int>();

        // 支线任务static类
        public static Dictionary<int, Task.SideTask> dicSideTask = new Dictionary<int, Task.SideTask>();

        // 勋章类的字典
        public static Dictionary<string, int> dicMedalNumber = new Dictionary<string, int>();

        // 零件ID得名字对应字典
        public static Dictionary<int, string> dicPartIDWithName = new Dictionary<int, string>();

		// 图纸ID对应的零件ID
		public static Dictionary<int, string> dicDrawIDWithName = new Dictionary<int, string>();

        //图纸ID对应的图片
        public static Dictionary<int, string> dicDrawIDWithPic = new Dictionary<int, string>();

        // 蛋池（ID池）
        public static Dictionary<int, int[]> dicEggPool = new Dictionary<int, int[]>();

        // 根据蛋ID来获得的该蛋的零件池对应不同武藏的权重
        public static Dictionary<int, List<int[]>> dicEggPoolPartsWeight = new Dictionary<int, List<int[]>>();

        // 主线任务
        public static Dictionary<int, List<int>> dicMainTaskPool = new Dictionary<int, List<int>>();
        /// <summary>
        /// Keyed by the int task ID; dicMainTaskPool separately maps an int to a list of ints.
        /// </summary>
        public static Dictionary<int, Task.MainTask> dicMainTaskTable = new Dictionary<int, Task.MainTask>();

		// 主线任务NPC对白
		public static Dictionary<int, Task.SisterAndBrother> dicMainTaskSisterAndBrother = new Dictionary<int, Task.SisterAndBrother>();


        // 各种类型的生物
        public static Dictionary<string, List<AllStyleBiology>> dicStyleBiology = new Dictionary<string, List<AllStyleBiology>>();//风格
        /// <summary>
        /// Flat int-keyed index of the same AllStyleBiology rows that dicStyleBiology groups into
        /// lists by string key.
        /// </summary>
        public static Dictionary<int, AllStyleBiology> dicAllStyleBiology = new Dictionary<int, AllStyleBiology>();

        // 加工厂属性Manufacture数据
        public static Dictionary<int, Manufacture> dicManufacture = new Dictionary<int, Manufacture>();

        // 关卡菜单
        public static Dictionary<string, List<string>> dicAllFight = new Dictionary<string, List<string>>();

        // 钻石档位显示交互
        public static Dictionary<string, Jewel> dicPay = new Dictionary<string, Jewel>();

        //超值礼包
        public static Dictionary<int, CountPackage> dicCountPackage = new Dictionary<int, CountPackage>();

        //金币掉落时间间隔用数据
        public static Dictionary<int, GoldDropOut> dicGoldDropOut = new Dictionary<int, GoldDropOut>();

        // 支线下一个任务类
        public static Dictionary<int, Task.SideTask> dicNextSideTask = new Dictionary<int, Task.SideTask>();

        // 订单总的
        public static Dictionary<int, List<Task.IndentTask>> dicIndentAll = new Dictionary<int, List<Task.IndentTask>>();
        // 订单详细的
        public static Dictionary<int, Task.IndentTask> dicIndent = new Dictionary<int, Task.IndentTask>();

        // NPC静态类
        public static Dictionary<int, NPC> dicNPC = new Dictionary<int, NPC>();

        // 购物NPC的数据静态类
        public static Dictionary<int, ShoppingNpc> dicShoppingNPC = new Dictionary<int, ShoppingNpc>();
    }
}
#endregion
#region Task static 类
namespace Task
{
    /// <summary>
    /// Static task state. Another class named Data lives in this namespace, so code using both Task
    /// and Draribex or VallaZa must qualify the name.
    /// </summary>
    public class Data
    {
        /// <summary>
        /// Must agree with the literal 9 used for currentIndentList and Draribex.Data.isWork.
        /// </summary>
        public const int taskNum = 9;
        /// <summary>
        /// Constant 10, compiled into callers as a literal.
        /// </summary>
        public const int timeFflush = 10;//支线任务刷新时间10趴内

        /// <summary>
        /// 当前玩家拥有的主线任务
        /// </summary>
        public static MainTask currentReallyMainTask;

        /// <summary>
        /// 当前激活的支线任务
        /// </summary>
        public static SideTask currentReallySideTask;

		// 给NPC用的临时记录当前支线任务的零件类型
		public static string sideTask_Parts = string.Empty;

        // 给NPC用的当前支线任务的骨架类型
        public static int sideTask_bone = 0;

        /// <summary>
        /// No initializer, so it is null until assigned.
        /// </summary>
        public static string[] findEgg;

        /// <summary>
        /// Also null until assigned.
        /// </summary>
        public static string[] playerBioParts;

        /// <summary>
        /// Starts as the string "before"; readers compare it as text.
        /// </summary>
        public static string talkTime = "before";

        /// <summary>
        /// Starts at 0, which is also the index of the "null" filler in bone.
        /// </summary>
        public static int currentBone = 0;

        //骨架表
        public static string[] bone = new string[] { "null", "Bone001", "Bone002", "Bone003", "Bone004", "Bone005", "Bone006", "Bone007", "Bone008", "Bone009" };
        /// <summary>
        /// Static, empty at start, keyed by int.
        /// </summary>
        public static Dictionary<int, string> dicBioParts = new Dictionary<int, string>();

        /// <summary>
        /// 存储订单详细信息的静态类
        /// </summary>
        public static indentDatabase[] currentIndentList = new indentDatabase[9];
    }
}
#endregion

#region Task Class类
namespace Task
{
    /// <summary>
    /// Each part list starts empty. Every element is an int[][], so each entry is itself a jagged
    /// array of int rows.
    /// </summary>
    public class SideTask
    {
        /// <summary>
        /// beforeTask is an int here but a string on MainTask.
        /// </summary>
        public int sideTaskID;
        public string taskName;
        public int npcID;
        public int levelAppend;
        public string decSide;
        public string taskOk;
        public int beforeTask;
        public string awardTask;
        public string moneyTask;
        public string expTask;
        // 骨架ID
        public int part_Bone;
        //每个部位要求的所有不同位置的相同零件的所在位置（例如，爪子，要求的零件是薇尔莉特的断剑，但是断剑的某个位置是国际象棋的后，另一个是国际象棋的王）
        //每个部位的重要属性的列表，包括骨架ID，零件ID，位置，最小值ID，最大值
        public List<int[][]> part_Head = new List<int[][]>();
        /// <summary>
        /// Seven lists, in the same order as the seven location names of
        /// Draribex.Data.biologyLocationEng (head, face, body, arm/hand, leg/foot, tail, wing).
        /// </summary>
        public List<int[][]> part_Face = new List<int[][]>();
        public List<int[][]> part_Body = new List<int[][]>();
        public List<int[][]> part_Arm = new List<int[][]>();
        public List<int[][]> part_Leg = new List<int[][]>();
        public List<int[][]> part_Tail = new List<int[][]>();
        public List<int[][]> part_Wings = new List<int[][]>();
        //风格（零件的）
        public List<string> part_Style = new List<string>();
    }

    public class NeedSideTask
    {
        /// <summary>
        /// Record with an int taskState.
        /// </summary>
        public int sideTaskID;
        public int npcID;
        public int taskState;
    }

    /// <summary>
    /// Main-task row. gold and exp are strings here while IndentTask uses ints, so they must be
    /// parsed before any arithmetic.
    /// </summary>
    public class MainTask
    {
        #region 默认的
        #region 任务表中的属性
        /// <summary>
        /// 任务的ID
        /// </summary>
        public int taskID;
        /// <summary>
        /// 任务的名字
        /// </summary>
        public string taskName;
        /// <summary>
        /// 完成任务后的NPCID
        /// </summary>
        public int NPCID;
        /// <summary>
        /// 接取任务的玩家等级
        /// </summary>
        public int needLevel;
        /// <summary>
        /// 中文的NPC名字
        /// </summary>
        public string NPCName_Chinese;
        /// <summary>
        /// 英文NPC名字
        /// </summary>
        public string NPCName_English;
        /// <summary>
        /// 主线任务开始时姐姐的对话框ID
        /// </summary>
        public string sisterTall_1;
        /// <summary>
        /// 主线任务快要开始时候的弟弟的对话框ID
        /// </summary>
        public string brotherTall_1;
        /// <summary>
        /// 主线任务描述的描述框架
        /// </summary>
        public string taskDes;
        /// <summary>
        /// 任务完成后的描述信息
        /// </summary>
        public string taskFinish;
        /// <summary>
        /// 任务即将完成之前姐姐的对话
        /// </summary>
        public string sisterTall_2;
        /// <summary>
        /// 任务即将完成之前弟弟的对话
        /// </summary>
        public string brotherTall_2;
        /// <summary>
        /// 任务需要的零件的ID
        /// </summary>
        public string needPartID;
        /// <summary>
        /// 任务开始之前需要的任务
        /// </summary>
        public string beforeTask;
        /// <summary>
        /// 完成任务的奖品
        /// </summary>
        public string taskAward;
        /// <summary>
        /// 任务完成获得的金币数
        /// </summary>
        public string gold;
        /// <summary>
        /// 任务完成获得的经验值
        /// </summary>
        public string exp;
        #endregion

        #region 除了表中的属性
        /// <summary>
        /// 骨架的ID，（主线任务能否完成取决于玩家已制作的生物的骨架类型）
        /// </summary>
        public int boneID;

        /// <summary>
        /// 骨架对应的零件（因部位而异）
        /// </summary>
        public string parts;

        #endregion
        #endregion
    }

    /// <summary>
    /// 主线任务姐姐弟弟说的话有英文版，繁体中文版，简体中文版
    /// </summary>
    public class SisterAndBrother
    {
        /// <summary>
        /// 对应的任务表的ID
        /// </summary>
        public int mainTaskID;

        #region 这个任务
        /// <summary>
        /// 主线任务开是NPC姐姐说的话。对应便是弟弟
        /// </summary>
        
        public List<string> startSOB = new List<string>();
        /// <summary>
        /// 任务结束时候NPC姐姐说当前任务的话，主任务配图ID一一对应。
        /// </summary>
        
        public List<string> overSOB = new List<string>();

        // 当前对话对应的图片ID
        /// <summary>
        /// 主线任务开始时候说的话对应的图片ID
        /// </summary>
        public List<int> startHeadID = new List<int>();

        /// <summary>
        /// 任务结束时说话的图片ID
        /// </summary>
        public List<int> overHeadID = new List<int>();
        
        /// <summary>
        /// 主线任务开始时候说的话的手
        /// </summary>
        public List<int> startHandID = new List<int>();
        /// <summary>
        /// 任务结束时候说的话的手
        /// </summary>
        public List<int> overHandID = new List<int>();

        #region 语种（。中（简体）英（英式）台（繁体）
        #region 开始对话   
        /// <summary>
        /// 简体中文
        /// </summary>
        public List<string> startChinese = new List<string>();

        /// <summary>
        /// 英文
        /// </summary>
        public List<string> startEnglish = new List<string>();

        /// <summary>
        /// 繁体中文
        /// </summary>
        public List<string> startTraditional_Chinese = new List<string>();
        #endregion

        #region 结束对话

        /// <summary>
        /// 中文
        /// </summary>
        public List<string> overChinese = new List<string>();

        /// <summary>
        /// 英文
        /// </summary>
        public List<string> overEnglish = new List<string>();

        /// <summary>
        /// 繁体中文
        /// </summary>
        public List<string> overTraditional_Chinese = new List<string>();
        #endregion
        #endregion
        #endregion
    }//end 顺序

    /// <summary>
    /// Order definition whose reward and bone fields are ints and whose parts field is a string.
    /// </summary>
    public class IndentTask
    {
        /// <summary>
        /// 订单的等级
        /// </summary>
        public int indentTaskLevel;
        /// <summary>
        /// 订单的ID
        /// </summary>
        public int indentID;
        /// <summary>
        /// NPCid
        /// </summary>
        public int indentNpcID;
        /// <summary>
        /// 完成这个订单所需要获的金币数目
        /// </summary>
        public int indentGold;
        /// <summary>
        /// 完成这个订单所需要获的经验值
        /// </summary>
        public int indentExp;
        /// <summary>
        /// 订单的骨架ID
        /// </summary>
        public int indentBoneID;
        /// <summary>
        /// 订单的零件
        /// </summary>
        public string indentParts;
    }

    /// <summary>
    /// Wraps an IndentTask with its grid slot and a long timestamp. Task.Data.currentIndentList has
    /// nine slots of this type, each null until assigned.
    /// </summary>
    public class indentDatabase
    {
 
        public int gridID;
        public IndentTask indentTask;
        public long timeStemp;
    }
}
#endregion
#region 实例化与资源加载
/// <summary>
/// A MonoBehaviour, so it must sit on a scene object for Awake to set instance. The two static
/// methods work without it.
/// </summary>
public class Instantiate_Obj : MonoBehaviour
{
    /// <summary>
    /// Null until some component's Awake runs. If several exist, the last one to awake is the one
    /// stored.
    /// </summary>
    public static Instantiate_Obj instance;

    /// <summary>
    /// Runs once per component when the object loads, before Start, so code reading instance in its
    /// own Start sees it set.
    /// </summary>
    private void Awake()
    {
        instance = this;
    }

    /// <summary>
    /// 得到GameObject，然后将这个实例化
    /// </summary>
    /// <param name="path"></param>
    /// <param name="parent"></param>
    /// <returns></returns>
    public GameObject Instantiate_Prefabs(string path, Transform parent)
    {
        // The catch rethrows with a bare throw, so any exception still reaches the caller with its
        // original stack trace.
        try
        {
            // Resources.Load returns null for an unknown path, and Instantiate then throws
            // ArgumentException. If the asset is not a GameObject, the as cast yields null
            // instead.
            return Instantiate(Resources.Load(path), parent) as GameObject;
        }
        catch (System.Exception)
        {

            // A bare throw keeps the original stack, unlike throw with the caught exception.
            throw;
        }
    }

    /// <summary>
    /// loade 骨骼动画
    /// </summary>
    /// <param name="path"></param>
    /// <returns></returns>
    public Anima2D.SpriteMesh ResourcesLoad_SpriteMesh(string path)
    {
        // The typed overload skips assets of other types at that path, and returns null if no
        // SpriteMesh is there.
        return Resources.Load(path, typeof(Anima2D.SpriteMesh)) as Anima2D.SpriteMesh;
    }

    public Sprite ResourcesLoad_Sprite(string path)
    {
        // Returns null if no Sprite exists at the path.
        return Resources.Load<Sprite>(path);
    }

    public GameObject ResourcesLoad_Prefabs(string path)
    {
        // Returns the prefab asset itself, not a scene copy; pass it to Instantiate_Object to get
        // an instance.
        return Resources.Load<GameObject>(path);
    }

    /// <summary>
    /// Static, so it can be called before any Instantiate_Obj component has awoken.
    /// </summary>
    public static UnityEngine.Object ResourcesLoad_Object(string path)
    {
        return Resources.Load(path);
    }

    /// <summary>
    /// Static, because Object.Instantiate is static. Loading once with ResourcesLoad_Object and
    /// calling this repeatedly avoids a new load for each copy. A null obj makes Instantiate throw.
    /// </summary>
    public static GameObject Instantiate_Object(UnityEngine.Object obj, Transform parent)
    {
        return Instantiate(obj, parent) as GameObject;
    }
}
#endregion
