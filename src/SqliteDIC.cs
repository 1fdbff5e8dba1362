/*
 * Holds the game's runtime save state in one serializable object. Every field is a public
 * collection or record created at construction, so a fresh instance has no null members, and
 * callers read and write the dictionaries directly. Most data is keyed by an int or string id,
 * while a few members hold a single record or a plain counter. Several collections have a _copy
 * twin of the same type. Nothing here keeps a twin in step with its source, so code that edits one
 * has to decide what happens to the other.
 */
using System.Collections.Generic;


/// <summary>
/// 游戏运行时的数据存储
/// </summary>
[System.Serializable] //可序列化
public class SqliteDIC
{
    /// <summary>
    /// Keyed by string, while most members use int keys. Add with an existing key throws
    /// ArgumentException, but the indexer silently replaces the entry.
    /// </summary>
    public Dictionary<string, MyManual> dic_biologyManual = new Dictionary<string, MyManual>();
    public Dictionary<int, MyAchievementDB> dic_myAchievement = new Dictionary<int, MyAchievementDB>();
    public Dictionary<int, int> dic_myBeginnerFinish = new Dictionary<int, int>();
    public Dictionary<string, MyBiologyHome> dic_myBiologyHome = new Dictionary<string, MyBiologyHome>();
    public Dictionary<int, BiologyWorkDataBase> dic_myBiologyWork2018 = new Dictionary<int, BiologyWorkDataBase>();
    public Dictionary<int, MySellBioDB> dic_myBioShelf = new Dictionary<int, MySellBioDB>();
    /// <summary>
    /// Same type as dic_myBioShelf. Assigning one to the other shares a single dictionary instead
    /// of copying entries, so a real snapshot needs new Dictionary&lt;int, MySellBioDB&gt;(source).
    /// </summary>
    public Dictionary<int, MySellBioDB> dic_myBioShelf_copy = new Dictionary<int, MySellBioDB>();
    /// <summary>
    /// Keyed by the BusinessmanTimeType enum, so it holds at most one long value per enum member.
    /// </summary>
    public Dictionary<BusinessmanTimeType, long> dic_myBusinessmanTime = new Dictionary<BusinessmanTimeType, long>();
    /// <summary>
    /// On int-to-int maps like this one, reading a missing key with the indexer throws
    /// KeyNotFoundException, while TryGetValue returns false and leaves 0, so reads should check
    /// first.
    /// </summary>
    public Dictionary<int, int> dic_myBuyDiamond = new Dictionary<int, int>();
    public Dictionary<int, int> dic_myBuyGold = new Dictionary<int, int>();
    public Dictionary<int, MyBusinessmanDB> dic_myCaptainBusinessman = new Dictionary<int, MyBusinessmanDB>();
    public Dictionary<int, int> dic_myCollectBio = new Dictionary<int, int>();
    /// <summary>
    /// This is the first of nine string-to-int dictionaries, running down to the wallpaper one.
    /// Each holds its own category, so the same string key can appear in several of them without
    /// clashing.
    /// </summary>
    public Dictionary<string, int> dic_myDecorateWarehouse_AnimalShelf = new Dictionary<string, int>();
    public Dictionary<string, int> dic_myDecorateWarehouse_floor = new Dictionary<string, int>();
    public Dictionary<string, int> dic_myDecorateWarehouse_MachineShelf = new Dictionary<string, int>();
    public Dictionary<string, int> dic_myDecorateWarehouse_ornament = new Dictionary<string, int>();
    public Dictionary<string, int> dic_myDecorateWarehouse_PetShelf = new Dictionary<string, int>();
    public Dictionary<string, int> dic_myDecorateWarehouse_PlantShelf = new Dictionary<string, int>();
    public Dictionary<string, int> dic_myDecorateWarehouse_ToyShelf = new Dictionary<string, int>();
    public Dictionary<string, int> dic_myDecorateWarehouse_wallDecoration = new Dictionary<string, int>();
    public Dictionary<string, int> dic_myDecorateWarehouse_wallpaper = new Dictionary<string, int>();
    public Dictionary<int, MyDrawingDB> dic_myDrawing = new Dictionary<int, MyDrawingDB>();
    public Dictionary<int, MyDrawingChip> dic_myDrawingChip = new Dictionary<int, MyDrawingChip>();
    public Dictionary<int, MyEggPool> dic_myEggPool = new Dictionary<int, MyEggPool>();
    public Dictionary<int, int> dic_myEggPoolDrawing = new Dictionary<int, int>();
    /// <summary>
    /// The only string-to-string map in the class.
    /// </summary>
    public Dictionary<string, string> dic_myFirstOperation = new Dictionary<string, string>();
    public Dictionary<string, MyFriend> dic_myFriend = new Dictionary<string, MyFriend>();
    public Dictionary<string, int> dic_myFriendFlag = new Dictionary<string, int>();
    public Dictionary<string, MyFriendInteraction> dic_myFriendInteraction = new Dictionary<string, MyFriendInteraction>();
    public Dictionary<int, MyFriendMessage> dic_myFriendMessage = new Dictionary<int, MyFriendMessage>();
    /// <summary>
    /// The list values are not created here. A new key needs its own List&lt;FriendReplay&gt;
    /// before replies can be appended, and an absent key has no list to add to.
    /// </summary>
    public Dictionary<int, List<FriendReplay>> dic_myFriendMessageRevert = new Dictionary<int, List<FriendReplay>>();
    public Dictionary<GaEventType, int> dic_myGaEventType = new Dictionary<GaEventType, int>();
    public MyGiftPackageDB myGiftPackage = new MyGiftPackageDB();
    public Dictionary<string, PlayerImage> dic_myHeadImg = new Dictionary<string, PlayerImage>();
    public Dictionary<string, long> dic_myHeadlast = new Dictionary<string, long>();
    public Dictionary<int, Indent_BioIndent_DataBase> dic_myIndent_BioIndent = new Dictionary<int, Indent_BioIndent_DataBase>();
    public Dictionary<int, Indent_MatIndent_DataBase> dic_myIndent_MatIndent = new Dictionary<int, Indent_MatIndent_DataBase>();
    public Dictionary<int, MyInvitationDB> dic_myInvitation = new Dictionary<int, MyInvitationDB>();
    public MyLikeWeekDB myLikeWeek = new MyLikeWeekDB();
    /// <summary>
    /// Plain counter that starts at 0 on a new instance, stored beside the myLikeWeek record.
    /// </summary>
    public int myLikeAll;
    public Dictionary<int, int> dic_myMaterials = new Dictionary<int, int>();
    public Dictionary<int, MySellMaterialDB> dic_myMaterialShelf = new Dictionary<int, MySellMaterialDB>();
    public Dictionary<int, MySellMaterialDB> dic_myMaterialShelf_copy = new Dictionary<int, MySellMaterialDB>();
    public Dictionary<int, MaterialStoageDB> dic_myMaterialStorage = new Dictionary<int, MaterialStoageDB>();
    public Dictionary<int, long> dic_myNpcActivation = new Dictionary<int, long>();
    /// <summary>
    /// Same shape as dic_myFriendMessageRevert: each int key maps to a list of MyNpcEvaluate that
    /// the caller must create.
    /// </summary>
    public Dictionary<int, List<MyNpcEvaluate>> dic_myNpcEvaluate = new Dictionary<int, List<MyNpcEvaluate>>();
    public Dictionary<string, MyNpcStoriesDB> dic_myNpcStories = new Dictionary<string, MyNpcStoriesDB>();
    public MyPlayer myPlayer = new MyPlayer();
    public Dictionary<int, MyProBioLine> dic_myProBioLine = new Dictionary<int, MyProBioLine>();
    public Dictionary<int, MyProBioLocation> dic_myProBioLocation = new Dictionary<int, MyProBioLocation>();
    public Dictionary<int, MyProductionBuildingDataBase> dic_myProductionBuilding = new Dictionary<int, MyProductionBuildingDataBase>();
    /// <summary>
    /// dic_mySetting and dic_mySingleData both map string names to int values, so each setting or
    /// single value needs a distinct string key within its dictionary.
    /// </summary>
    public Dictionary<string, int> dic_mySetting = new Dictionary<string, int>();
    public SevendayRewardDB mySevendayReward = new SevendayRewardDB();
    public MySignInDB mySignIn = new MySignInDB();
    public Dictionary<string, int> dic_mySingleData = new Dictionary<string, int>();
    public Dictionary<int, MyStoryLine_GoodsDB> dic_myStoryLine_Goods = new Dictionary<int, MyStoryLine_GoodsDB>();
    public Dictionary<int, MyStoryLine_LetterDB> dic_myStoryLine_Letter = new Dictionary<int, MyStoryLine_LetterDB>();
    public MySL_TaskDB myStoryLine_Task = new MySL_TaskDB();
    /// <summary>
    /// The only List field. It keeps insertion order and allows duplicate entries, unlike the
    /// dictionaries, which hold one value per key.
    /// </summary>
    public List<MySL_TaskTargetDB> list_myStoryLine_TaskTarget = new List<MySL_TaskTargetDB>();
    public Dictionary<int, SystemTaskDB> dic_mySystemTask = new Dictionary<int, SystemTaskDB>();
    public Dictionary<int, int> dic_mySystemTaskFinishID = new Dictionary<int, int>();
    public Dictionary<int, MyTargetTaskDB> dic_myTargetTask = new Dictionary<int, MyTargetTaskDB>();
    public MyTargetTaskSuperGiftDB myTargetTaskSuperGiftDB = new MyTargetTaskSuperGiftDB();
    public Dictionary<int, MyBusinessmanDB> dic_myTravelBusinessman = new Dictionary<int, MyBusinessmanDB>();
    public Dictionary<int, MyShoppingFloorDB> dic_shop_floor = new Dictionary<int, MyShoppingFloorDB>();
    public Dictionary<int, MyShoppingFloorDB> dic_shop_floor_copy = new Dictionary<int, MyShoppingFloorDB>();
    public Dictionary<int, MyShoppingOrnamentDB> dic_shop_ornament = new Dictionary<int, MyShoppingOrnamentDB>();
    public Dictionary<int, MyShoppingOrnamentDB> dic_shop_ornament_copy = new Dictionary<int, MyShoppingOrnamentDB>();
    public Dictionary<int, MySystemOrnamentDB> dic_shop_ornament_system = new Dictionary<int, MySystemOrnamentDB>();
    public Dictionary<int, MySystemOrnamentDB> dic_shop_ornament_system_copy = new Dictionary<int, MySystemOrnamentDB>();
    public Dictionary<int, MyShoppingWallDecorationDB> dic_shop_wallDecoration = new Dictionary<int, MyShoppingWallDecorationDB>();
    public Dictionary<int, MyShoppingWallDecorationDB> dic_shop_wallDecoration_copy = new Dictionary<int, MyShoppingWallDecorationDB>();
    public Dictionary<int, MyShoppingWallpaperDB> dic_shop_WallPaper = new Dictionary<int, MyShoppingWallpaperDB>();
    public Dictionary<int, MyShoppingWallpaperDB> dic_shop_WallPaper_copy = new Dictionary<int, MyShoppingWallpaperDB>();
    /// <summary>
    /// dic_treePosition and its copy start as two separate empty dictionaries and stay separate
    /// until code assigns one to the other.
    /// </summary>
    public Dictionary<int, int> dic_treePosition = new Dictionary<int, int>();
    public Dictionary<int, int> dic_treePosition_copy = new Dictionary<int, int>();
    /// <summary>
    /// Keyed by int. As with every dictionary here, enumeration order is not guaranteed to follow
    /// key order or insertion order.
    /// </summary>
    public Dictionary<int, GameBulletinAwardData> dic_GameBulletinAwardData = new Dictionary<int, GameBulletinAwardData>();
}
