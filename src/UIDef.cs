/// <summary>
/// Holds string constants shared across the UI code: some values are '/'-separated paths, such as
/// tipCanvas and the mainCanvas entries, and the rest are single names. Being const, each value is
/// copied at compile time into the code that uses it, so changing one needs every user rebuilt.
/// mainInterface holds the same string that MyPoolManager.InitDicPrefabs passes to
/// ResMgr.GetFileFullName.
/// </summary>
public class UIDef {

	/// <summary>
	/// tipCanvas and the three mainCanvas constants share the "Canvas" first segment; all_Panel
	/// starts from a different root.
	/// </summary>
	public const string tipCanvas = "Canvas/TipCanvas" ;

	public const string mainCanvas_Panel = "Canvas/MainCanvas/Panel";

	public const string mainCanvas_Prompt = "Canvas/MainCanvas/Prompt";

	public const string mainCanvas_Highest = "Canvas/MainCanvas/highest";

	public const string all_Panel = "Loading/Canva/Panel";

	public const string placeOpenPrompt = "PlaceOpenPromptPrefab";

	public const string bigMap = "BigMapScroll";

	public const string bigMapPanel = "BigMapPanel";

	/// <summary>
	/// bigMapCanvas is the only big-map constant written as a path; bigMap, bigMapPanel and
	/// bigmapPoint are plain names.
	/// </summary>
	public const string bigMapCanvas = "Canvas/BigMapCanvas";

	public const string bigmapPoint = "BigmapPoint";

	public const string bigMapBuildShowPrompt = "BuildShowPromptPrefab";

	public const string bigMapChooseBuildPrompt = "ChooseBuildPromptPrefab";

	public const string buildChooseBiologyPrompt = "BuildChooseBiologyPromptPrefab";

	public const string loginGame = "LoginGame";

	public const string mainInterface = "MainInterfacePrefabNew";

	public const string functions = "FunctionsPrefab";

	public const string study = "Study";

	public const string graduateSchool = "GraduateSchoolPrefab";

	public const string studyPartsGrid = "StudyPartsGrid";

	public const string chooseDesignPrefab = "ChooseDesignPrefabNew";

	public const string diy = "DIY_New";

	public const string diySuccessPrompt = "DIYSuccessPrefabNew";

	/// <summary>
	/// Several values differ from their constant names, among them diyAgain, BuyEggs, Fightting and
	/// FightSystem, so search by value rather than by name.
	/// </summary>
	public const string diyAgain = "AgainDegsin";

	public const string diamondNotEnough = "DiamondNotEnoughPrompt";

	public const string diyPartGrid = "DIYPartGrid";

	public const string label = "Label";

	public const string diyOther = "DIYOther";

	public const string diyPlace = "DIYPlace";

	public const string makeParts = "MakePartsPrefabNew";

	public const string openLocaType_1Prompt = "OpenLocaType_1Prompt";

	public const string openLocaType_2Prompt = "OpenLocaType_2Prompt";

	public const string makePartsAcceleratePrompt = "MakePartsAcceleratePrompt";

	public const string makePartsPrompt = "MakePartsPrompt";

	public const string makePartsSuccPrompt = "MakePartsSuccPrompt";

	public const string publicOpenPrompt = "PublicOpenPrompt";

	public const string studtBuildUpgradePrompt = "StudtBuildUpgradePrompt";

	public const string publicAcceleratePrompt = "PublicAcceleratePrompt";

	public const string indentTask = "IndentTaskPrefabNew";

	public const string BuyEggs = "FindEgg";

	/// <summary>
	/// BuyEggs1 and shop are different strings even though shop's value begins with BuyEggs1's.
	/// </summary>
	public const string BuyEggs1 = "ShopPrefab";

	public const string shop = "ShopPrefab2018";

	public const string biologyHome = "BiologyHome";

	public const string homeBiologyInformationPrompt = "HomeBiologyInformationPrompt";

	public const string biologyManual = "BiologyManualPrefabNew";

	/// <summary>
	/// This value differs from biologyManual's only by the missing Prefab segment, so the two are
	/// easy to confuse.
	/// </summary>
	public const string manualBiologyInformationPrompt = "BiologyManualNew";

	public const string Fightting = "Fight";

	public const string FightSystem = "FightEnroll";

	public const string fightChooseBiologyPrompt = "FightChooseBiologyPrompt";

	public const string sideTask = "MainAndSideTaskPrefab";

	public const string mainAndSideTaskAcceptPromptPrefab = "MainAndSideTaskAcceptPromptPrefab";

	public const string storeroom = "Storeroom";

	public const string goodsAndLetterPrompt = "GoodsAndLetterPrompt";

	public const string myCollectPanl = "MyCollectPanl";
	public const string partsWarehouse = "PartsWarehousePrefab";

	public const string sellBio_no = "ChooseSellBiology2018";

	public const string sellBio_Have = "SellBiologyAppraisal2018";

	public const string sellResources = "ChooseSellResource2018";

	public const string sellResourcesInfo = "ChooseSellResourceInfo2018";

	public const string drawingUpStar = "DrawingUpStarPrefab";
	public const string MainAndSideTaskNew = "MainAndSideTaskNew2018";
	/// <summary>
	/// This value does not follow its name, unlike MainAndSideTaskNew just above.
	/// </summary>
	public const string MainAndSideTaskNewCommit = "PlayerUpgrade2019";
	public const string sceneEdit = "MapEditorPrefab2018";
	/// <summary>
	/// From here on, apart from warehouse and diggingTree, each constant's name equals its value.
	/// </summary>
	public const string MapEditorBuyOrSell2018 = "MapEditorBuyOrSell2018";
	public const string warehouse = "DecorateWarehouse2018";
	public const string diggingTree = "DiggingTreePrompt2018";
	public const string FriendPrefab2018 = "FriendPrefab2018";
	public const string FriendMainInterface2018 = "FriendMainInterface2018";
	public const string MessageBoardPrefab2018 = "MessageBoardPrefab2018";
	public const string DetailedListPrefab2018 = "DetailedListPrefab2018";
	public const string RankingPrefab2018 = "RankingPrefab2018";
	public const string RankingAwardContentPanel = "RankingAwardContentPanel";

}
