/*
 * Declares the game's lookup tables as public static dictionaries and two lists, each created
 * empty when the class is first used, so every part of the program reads and writes the same
 * instance of each table. The class itself loads, checks and locks nothing: the fields are plain
 * mutable references that any code may fill, clear or replace outright. Keys are int ids, string
 * ids or language keys depending on the table, and several tables nest a second dictionary for a
 * two-level lookup. SqliteMethodImplementation.Beginner reads the keys of the beginner-guide table
 * to build the list of unfinished steps.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The configuration tables, filled once by MyIOFile.Awake from Resources/ConfigurationFilesNew,
/// plus a few lookups the game fills while it runs (opened panels, owned clothes).
/// </summary>
public static class MyDictionary
{
	/// <summary>
	/// Reading any of these tables with the indexer throws KeyNotFoundException for an id that is
	/// not held, and Add throws on a key already present; TryGetValue gives the type's default
	/// instead (null for strings and classes, 0 for int).
	/// </summary>
	public static Dictionary<int, string> dicCountry = new Dictionary<int, string>();
	// language key -> text per language (index MyData.LanguageID)
	public static Dictionary<string, string[]> dicLanguageTable = new Dictionary<string, string[]>();
	public static Dictionary<string, string> dicMyValue = new Dictionary<string, string>();
	public static Dictionary<int, MyMaterial> dicMaterial = new Dictionary<int, MyMaterial>();
	public static Dictionary<int, MyDrawing> dicDraw = new Dictionary<int, MyDrawing>();
	public static Dictionary<int, string[]> dicRandomName = new Dictionary<int, string[]>();
	/// <summary>
	/// A two-level table: the outer key selects an inner dictionary, and the outer lookup must
	/// succeed before the inner one is tried; an outer key with no entry has no inner dictionary at
	/// all, not an empty one.
	/// </summary>
	public static Dictionary<int, Dictionary<int, string>> dicUnLockPart = new Dictionary<int, Dictionary<int, string>>();
	public static Dictionary<string, string> dicDefaultName = new Dictionary<string, string>();
	/// <summary>
	/// playerTable and dicPlayerTable are two separate dictionaries of the same type; writing to
	/// one never shows in the other.
	/// </summary>
	public static Dictionary<string, string> playerTable = new Dictionary<string, string>();
	public static Dictionary<string, string> dicPlayerTable = new Dictionary<string, string>();

	public static Dictionary<string, MyShelf> dicMaterialShelf = new Dictionary<string, MyShelf>();
	public static Dictionary<int, Dictionary<int, MyProductionBuilding>> dicProductionBuilding = new Dictionary<int, Dictionary<int, MyProductionBuilding>>();
	public static Dictionary<int, MyProductionAttributeNew> dicProductionAttributeNew = new Dictionary<int, MyProductionAttributeNew>();
	public static Dictionary<int, MyNpc> dicMyNpcDate = new Dictionary<int, MyNpc>();
	public static Dictionary<int, MyNpcTalk> dicTalk = new Dictionary<int, MyNpcTalk>();
	public static Dictionary<int, MyShoppingNpc> dicMyShoppingNpc = new Dictionary<int, MyShoppingNpc>();
	// by SortID, in ascending order
	public static Dictionary<int, MyOriginalStyleBiology> dicMyOriginalStyleBiology = new Dictionary<int, MyOriginalStyleBiology>();
	/// <summary>
	/// Same value type as the SortID table above but a separate dictionary with its own key, so an
	/// entry added to one is not thereby present in the other.
	/// </summary>
	public static Dictionary<int, MyOriginalStyleBiology> dicMyOriginalStyleBiologyWithID = new Dictionary<int, MyOriginalStyleBiology>();
	// drawing picture string -> id of the original drawing of that picture
	public static Dictionary<string, int> dicStrToOriginDrawID = new Dictionary<string, int>();
	public static Dictionary<int, MyEggPoolInfo> dicMyEggPool = new Dictionary<int, MyEggPoolInfo>();
	public static Dictionary<int, int> dicAssetFile = new Dictionary<int, int>();
	public static Dictionary<int, int[]> dicChipLimt = new Dictionary<int, int[]>();
	public static Dictionary<int, Dictionary<int, MaterialStorage>> dicMaterialStorage = new Dictionary<int, Dictionary<int, MaterialStorage>>();
	public static Dictionary<int, PlayerUpLevel> dicPlayerUpLevel = new Dictionary<int, PlayerUpLevel>();
	public static Dictionary<int, MyShopBuild> dicShopBuild = new Dictionary<int, MyShopBuild>();
	public static Dictionary<int, MyShopBioShelf> dicShopBioShelf = new Dictionary<int, MyShopBioShelf>();
	public static Dictionary<int, MyShopBioShelf2018> dicMyShopShelf2018 = new Dictionary<int, MyShopBioShelf2018>();
	/// <summary>
	/// The five material-shelf tables from here down are keyed by string, unlike the int-keyed
	/// shelf tables above, and each has its own value type, so a lookup has to go to the table of
	/// the matching shelf kind.
	/// </summary>
	public static Dictionary<string, MyShopMaterialShelf2018> dicMyShopMaterialShelf2018 = new Dictionary<string, MyShopMaterialShelf2018>();
	public static Dictionary<string, MyShopMateriShelf_1> dicMyShopMaterialShelf2018_1 = new Dictionary<string, MyShopMateriShelf_1>();
	public static Dictionary<string, MyShopMateriShelf_2> dicMyShopMaterialShelf2018_2 = new Dictionary<string, MyShopMateriShelf_2>();
	public static Dictionary<string, MyShopMateriShelf_3> dicMyShopMaterialShelf2018_3 = new Dictionary<string, MyShopMateriShelf_3>();
	public static Dictionary<string, MyShopMateriShelf_4> dicMyShopMaterialShelf2018_4 = new Dictionary<string, MyShopMateriShelf_4>();
	public static Dictionary<int, List<string>> dicSisterBrotherTalk = new Dictionary<int, List<string>>();
	/// <summary>
	/// Vector3 is a struct, so a value read from this table, or from the other Vector3 tables, is a
	/// copy: changing its x, y or z does not change the stored point until it is written back with
	/// the indexer.
	/// </summary>
	public static Dictionary<int, Vector3> MyNpcPoint = new Dictionary<int, Vector3>();
	public static Dictionary<int, Vector3> dicPickLocation = new Dictionary<int, Vector3>();
	public static Dictionary<int, MyProductionBiology> dicMyProBiology = new Dictionary<int, MyProductionBiology>();
	public static Dictionary<int, MyAreaConditionsToUnlock2018> dicAreaToUnlock2018 = new Dictionary<int, MyAreaConditionsToUnlock2018>();
	public static Dictionary<int, Dictionary<int, MySmallArea2018>> dicMySmallArea2018 = new Dictionary<int, Dictionary<int, MySmallArea2018>>();
	public static Dictionary<int, MyProBuDescription> dicMyProBuDescription = new Dictionary<int, MyProBuDescription>();
	public static Dictionary<int, MyCurrency> dicMyCurrency = new Dictionary<int, MyCurrency>();
	/// <summary>
	/// Unlike the dictionaries, these two lists keep insertion order and allow the same entry
	/// twice.
	/// </summary>
	public static List<Indent_MaterialIndent> listIndent_MaterialIndent = new List<Indent_MaterialIndent>();
	public static List<Indent_BiologyIndent> listIndent_BiologyIndent = new List<Indent_BiologyIndent>();

	public static Dictionary<int, MyAchievement> dicMyAchievement = new Dictionary<int, MyAchievement>();
	public static Dictionary<string, Dictionary<int, int>> dicMyAchievementID = new Dictionary<string, Dictionary<int, int>>();
	public static Dictionary<int, int> dicMyAchSerialNumber = new Dictionary<int, int>();
	public static Dictionary<string, string[]> dicMyAchLanguage = new Dictionary<string, string[]>();

	public static Dictionary<string, MyShopDecorate_Ornament> dicMyShopOrnament = new Dictionary<string, MyShopDecorate_Ornament>();
	public static Dictionary<string, MySystemDecorate_Ornament> dicMySystemOrnament = new Dictionary<string, MySystemDecorate_Ornament>();
	public static Dictionary<string, MyShopDecorate_WallDecoration> dicMyShopWallDecoration = new Dictionary<string, MyShopDecorate_WallDecoration>();
	public static Dictionary<string, MyShopDecorate_Floor> dicMyShopFloor = new Dictionary<string, MyShopDecorate_Floor>();
	public static Dictionary<string, MyShopDecorate_WallPaper> dicMyShopWallPaper = new Dictionary<string, MyShopDecorate_WallPaper>();
	public static Dictionary<int, MyShopExtend> dicShopExtend = new Dictionary<int, MyShopExtend>();
	public static Dictionary<int, MyTree> dicTree = new Dictionary<int, MyTree>();
	public static Dictionary<int, MyWishingTree> dicWishingTree = new Dictionary<int, MyWishingTree>();
	public static Dictionary<int, MyWishingWell> dicWishingWell = new Dictionary<int, MyWishingWell>();

	public static Dictionary<int, MyBusinessman> dicTravelBusinessman = new Dictionary<int, MyBusinessman>();
	/// <summary>
	/// Each _Type table groups int-keyed inner maps under a string key and holds the same value
	/// type as the flat table above it; nothing here keeps the flat and grouped tables in step.
	/// </summary>
	public static Dictionary<string, Dictionary<int, MyBusinessman>> dicTravelBusinessman_Type = new Dictionary<string, Dictionary<int, MyBusinessman>>();
	public static Dictionary<int, Vector3> dicTravelBusinessman_Point = new Dictionary<int, Vector3>();
	public static Dictionary<int, MyBusinessman> dicCaptainBusinessman = new Dictionary<int, MyBusinessman>();
	public static Dictionary<string, Dictionary<int, MyBusinessman>> dicCaptainBusinessman_Type = new Dictionary<string, Dictionary<int, MyBusinessman>>();

	public static Dictionary<int, MySignIn> dicMySignIn_ID = new Dictionary<int, MySignIn>();
	public static Dictionary<int, Dictionary<int, MySignIn>> dicMySignIn_Y_M = new Dictionary<int, Dictionary<int, MySignIn>>();
	public static Dictionary<int, MyGiftPackage> dicMyGiftPackage = new Dictionary<int, MyGiftPackage>();

	public static Dictionary<int, MyStoryLine_Letter> dicMyStoryLine_Letter = new Dictionary<int, MyStoryLine_Letter>();
	public static Dictionary<int, MyStoryLine_Goods> dicMyStoryLine_Goods = new Dictionary<int, MyStoryLine_Goods>();
	public static Dictionary<string, string[]> dicMyStoryLineLG_Language = new Dictionary<string, string[]>();
	public static Dictionary<string, MyNpcStories> dicMyNpcStories = new Dictionary<string, MyNpcStories>();
	public static Dictionary<string, string[]> dicMyNpcStories_Language = new Dictionary<string, string[]>();
	public static Dictionary<int, MySL_Task> dicMySL_Task = new Dictionary<int, MySL_Task>();
	public static Dictionary<string, string[]> dicMySL_Task_Language = new Dictionary<string, string[]>();

	public static Dictionary<int, MyShopGoldOrDiamond> dicBuyMoney = new Dictionary<int, MyShopGoldOrDiamond>();
	public static Dictionary<int, string> dicMusic = new Dictionary<int, string>();
	public static Dictionary<int, LikeWeek> dicLikeWeek = new Dictionary<int, LikeWeek>();
	public static Dictionary<int, LikeAll> dicLikeAll = new Dictionary<int, LikeAll>();
	public static Dictionary<int, MyInvitation> dicInvitationAward = new Dictionary<int, MyInvitation>();

	public static Dictionary<int, MyBeginnerGuidance> dicMyBeginnerGuidance = new Dictionary<int, MyBeginnerGuidance>();
	// unlock level -> highest guidance event id of that level
	public static Dictionary<int, int> dicMyBG_LevelLastEvent = new Dictionary<int, int>();
	public static Dictionary<string, string[]> dicMyBG_TalkLangID = new Dictionary<string, string[]>();
	public static Dictionary<int, Dictionary<int, MyTargetBeginnerGuidance>> dicMyTargetBeginnerGuidance = new Dictionary<int, Dictionary<int, MyTargetBeginnerGuidance>>();

	public static Dictionary<int, MyTargetTask> dicMyTargetTask = new Dictionary<int, MyTargetTask>();
	public static Dictionary<int, MyMaterialWeightPoint> dicMaterialWeightPoint = new Dictionary<int, MyMaterialWeightPoint>();
	/// <summary>
	/// An int-to-int table: TryGetValue on a missing id yields 0, which cannot be told apart from a
	/// stored 0.
	/// </summary>
	public static Dictionary<int, int> dicBuildPoint = new Dictionary<int, int>();
	public static Dictionary<int, SceneTerrain_Cloud> dicSceneTerrain_Cloud = new Dictionary<int, SceneTerrain_Cloud>();
	public static Dictionary<int, MySystemTask> dicMySystemTask = new Dictionary<int, MySystemTask>();
	public static Dictionary<int, List<int>> dicNpcBase2018 = new Dictionary<int, List<int>>();
	public static Dictionary<int, TaskExpBase> dicTaskExpBase = new Dictionary<int, TaskExpBase>();
	public static Dictionary<int, MySevendayReward> dicMySevendayReward = new Dictionary<int, MySevendayReward>();
	public static Dictionary<int, MySevendayRewardBase> dicMySevendayRewardBase = new Dictionary<int, MySevendayRewardBase>();
	public static Dictionary<int, MyBiologySkill> dicMyBiologySkill = new Dictionary<int, MyBiologySkill>();
	public static Dictionary<int, MyPopularity> dicMyPopularity = new Dictionary<int, MyPopularity>();
	/// <summary>
	/// Each key holds a whole list; a new key needs its list created before items can be added, and
	/// the list's order is the order in which entries were appended.
	/// </summary>
	public static Dictionary<int, List<AwardBase>> dicMyRewardBase = new Dictionary<int, List<AwardBase>>();
	public static Dictionary<int, MonthlyCardTest> dicMonthlyCardTest = new Dictionary<int, MonthlyCardTest>();
	public static Dictionary<int, List<int>> dicIndentDrawingBase = new Dictionary<int, List<int>>();

	// filled while the game runs
	public static Dictionary<string, Transform> dicOpenedUI = new Dictionary<string, Transform>();
	/// <summary>
	/// Two separate tables with different value types; an entry under some id in one says nothing
	/// about the same id in the other.
	/// </summary>
	public static Dictionary<int, MySisterClothesDB> dicMySisterClothesDB = new Dictionary<int, MySisterClothesDB>();
	public static Dictionary<int, MyBrotherClothesDB> dicMyBrotherClothesDB = new Dictionary<int, MyBrotherClothesDB>();
}
