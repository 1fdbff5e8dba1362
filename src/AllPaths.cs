/// <summary>
/// Central table of fixed strings: saved stat keys, child paths under screen objects, and load
/// paths for templates. Every member except the instance is a const, so each value is copied into
/// the code that uses it when that code is compiled. Code in another assembly keeps the old text
/// until it is rebuilt.
/// </summary>
public class AllPaths
    {
        /// <summary>
        /// The only instance, created on the first call to GetInstance. It holds no data of its
        /// own, because every entry is a const read through the type name.
        /// </summary>
        private static AllPaths instance;

        /// <summary>
        /// The private constructor means GetInstance is the only way to get an object of this type.
        /// </summary>
        private AllPaths() { }

        /// <summary>
        /// Returns the single shared instance, creating it on the first call. Later calls return
        /// the same object. There is no lock, so the null check and the creation are not made
        /// atomic across threads.
        /// </summary>
        public static AllPaths GetInstance()
        {
            // The first caller finds the field null and creates the instance. Every later caller
            // skips this branch.
            if (instance == null)
            {
                // Runs at most once per run unless two threads pass the null check together. The
                // object has no state, so a second copy would still give the same constants.
                instance = new AllPaths();
            }

            // Never null here: the branch above fills the field whenever it was empty.
            return instance;
        }

        //Main
        /// <summary>
        /// 玩家的名字
        /// </summary>
        public const string player_name = "name";

        /// <summary>
        /// 玩家的等级
        /// </summary>
        public const string player_grade = "grade";

        /// <summary>
        /// 玩家的称号
        /// </summary>
        public const string player_title = "title";

        /// <summary>
        /// 玩家的经验
        /// </summary>
        public const string player_experience = "experience";

        /// <summary>
        /// 玩家金币
        /// </summary>
        public const string player_gold = "gold";

        /// <summary>
        /// 玩家钻石
        /// </summary>
        public const string player_diamond = "diamond";

        /// <summary>
        /// 比赛玩家勋章
        /// </summary>
        public const string player_medal = "currentMedal";
        

        /// <summary>
        /// 玩家的粘液
        /// </summary>
        public const string player_mucus = "mucus";

        /// <summary>
        /// 玩家的矿物质
        /// </summary>
        public const string player_mineral = "mineral";

        /// <summary>
        /// 玩家的精华
        /// </summary>
        public const string player_essence = "essence";

        /// <summary>
        /// 玩家的能量
        /// </summary>
        public const string player_energy = "energy";
       


        #region BigMap
        //new
        public const string bigMap_new_BigmapPoint = "BigmapPoint";
        /// <summary>
        /// Folder prefix with a trailing slash, so a facility name is appended directly. For
        /// example, appending "Farm" gives ".../Facilities/Farm". Removing the slash would merge
        /// the folder name into the file name.
        /// </summary>
        public const string bigMap_new_BuildPrefabs = "Prefabs/Zoo/Terrain/ProductionFacilities/Facilities/";
        /// <summary>
        /// Same child name as bigMap_ProducePlaceNotOpen, but one level down under a
        /// "ProductionFacilities" node. The two cannot be swapped unless the objects are laid out
        /// the same way.
        /// </summary>
        public const string bigMap_new_ProducePlaceNotOpen = "ProductionFacilities/ProducePlaceNotOpen";
        /// <summary>
        /// Nested form of bigMap_ProducePlace. It is looked up under "ProductionFacilities", not
        /// directly under the build point.
        /// </summary>
        public const string bigMap_new_ProducePlace = "ProductionFacilities/ProducePlace";
        /// <summary>
        /// Nested form of bigMap_PlaceTimeHint. This is the path to an object already in the scene,
        /// while bigMap_new_prefab_PlaceTimeHint is the template that gets loaded.
        /// </summary>
        public const string bigMap_new_PlaceTimeHint = "ProductionFacilities/PlaceTimeHint";
        /// <summary>
        /// Full template path without a trailing slash, so it names one asset and nothing should be
        /// appended to it. It sits in the same folder that bigMap_new_BuildPrefabs points to.
        /// </summary>
        public const string bigMap_new_prefab_PlaceTimeHint = "Prefabs/Zoo/Terrain/ProductionFacilities/Facilities/PlaceTimeHintPrefab";
    /// <summary>
    /// 生产设施显示界面
    /// </summary>
    public const string bigMap_new_prefab_ManufactureShowPrefab = "Prefabs/Zoo/Terrain/ProductionFacilities/Facilities/ManufactureShowPrefab";
    //new
    //old
    /// <summary>
    /// 建设点位置存放点
    /// </summary>
    public const string bigMap_BigmapPoint = "BigmapPoint";

        /// <summary>
        /// 建设物的预制体路径
        /// </summary>
        public const string bigMap_BuildPrefabs = "Prefabs/BigMap/Build/";

        /// <summary>
        /// 存放建设物的地方
        /// </summary>
        public const string bigMap_BigMapRoot = "BigMapRoot";

        /// <summary>
        /// 建设点未开发的预制体路径
        /// </summary>
        public const string bigMap_ProducePlaceNotOpen = "ProducePlaceNotOpen";

        /// <summary>
        /// 建设点已开发的预制体路径
        /// </summary>
        public const string bigMap_ProducePlace = "ProducePlace";

        /// <summary>
        /// 建设点时间提示的预制体路径
        /// </summary>
        public const string bigMap_PlaceTimeHint = "PlaceTimeHint";
  

        /// <summary>
        /// 选择建设物界面  预制体路径
        /// </summary>
        public const string chooseBuildPrompt_ChooseBuildGrid = "Prefabs/Zoo/BigMapPlace/ChooseBuildGrid";

        /// <summary>
        /// 建设物图片 预制体路径
        /// </summary>
        public const string chooseBuildPrompt_BuildsSprite = "UI/Builds/";

        /// <summary>
        /// 选择格子界面显示建设物GameObject路径
        /// </summary>
        public const string chooseBuildPrompt_ChooseBuildContent = "ChooseBuildPrompt/ChooseBuildScroll/Viewport/ChooseBuildContent";

        /// <summary>
        /// 选择建设物界面 确认按钮路径
        /// </summary>
        public const string chooseBuildPrompt_OkBtn = "ChooseBuildPrompt/OKBtn";

        /// <summary>
        /// 选择建设物界面 关闭按钮路径
        /// </summary>
        public const string chooseBuildPrompt_CloseBtn = "ChooseBuildPrompt/CloseBtn";
        /// <summary>
        /// 建设物材料 预设点
        /// </summary>
        public const string chooseBuildPrompt_Material = "Prefabs/Zoo/BigMapPlace/Materials/";

        /// <summary>
        /// 升级按钮的路径
        /// </summary>
        public const string buildShowPrompt_UpgradeBtn = "BuildShow/UpgradeBtn";

        /// <summary>
        /// 升级所需生物的按钮的路径
        /// </summary>
        public const string buildShowPrompt_BiologyBtn = "BuildShow/BiologyBtn";

        /// <summary>
        /// 加速按钮的路径
        /// </summary>
        public const string buildShowPrompt_AccelerateBtn = "BuildShow/AccelerateBtn";

        /// <summary>
        /// 分享按钮的路径
        /// </summary>
        public const string buildShowPrompt_ShareBtn = "BuildShow/ShareBtn";

        /// <summary>
        /// 拆除按钮的路径
        /// </summary>
        public const string buildShowPrompt_DismantleBtn = "BuildShow/DismantleBtn";


        /// <summary>
        /// 关闭按钮的路径
        /// </summary>
        public const string buildShowPrompt_CloseBtn = "CloseBtn";

        /// <summary>
        /// 建设物名字的路径
        /// </summary>
        public const string buildShowPrompt_BuildName = "BuildShow/BuildName";

        /// <summary>
        /// 建设物等级的路径
        /// </summary>
        public const string buildShowPrompt_AdditionDemand = "BuildShow/AdditionDemand";

        /// <summary>
        /// 工作进度的路径
        /// </summary>
        public const string buildShowPrompt_BiologyPoint = "BuildShow/BiologyPoint";

        /// <summary>
        /// 自定义工作时间Slider的路径
        /// </summary>
        public const string buildShowPrompt_BioWorkTimeSlider = "BuildShow/BioWorkTimeSlider";

        /// <summary>
        /// 工作时间的路径
        /// </summary>
        public const string buildShowPrompt_WorkTime = "BuildShow/WorkTime";


        /// <summary>
        /// 关闭按钮的路径
        /// </summary>
        public const string buildChooseBiologyPrompt_CloseBtn = "CloseBtn";

        /// <summary>
        /// 下一个按钮的路径  未用
        /// </summary>
        public const string buildChooseBiologyPrompt_NextBtn = "BuildChooseBiologyPrompt/ChooseTypeBtns/NextBtn";

        /// <summary>
        /// 上一个按钮的路径  未用
        /// </summary>
        public const string buildChooseBiologyPrompt_LastBtn = "BuildChooseBiologyPrompt/ChooseTypeBtns/LastBtn";

        /// <summary>
        /// 撤下生物的按钮
        /// </summary>
        public const string buildChooseBiologyPrompt_DestoryBiologyBtn = "BuildChooseBiologyPrompt/DestoryBiologyBtn";
        /// <summary>
        /// 开始工作或升级的按钮的路径
        /// </summary>
        public const string buildChooseBiologyPrompt_StartWorkBtn = "BuildChooseBiologyPrompt/WorkBtns/StartWorkBtn";

        /// <summary>
        /// 立即工作或升级的按钮的路径
        /// </summary>
        public const string buildChooseBiologyPrompt_ImmediatelyStartWorkBtn = "BuildChooseBiologyPrompt/WorkBtns/ImmediatelyStartWorkBtn";

        /// <summary>
        /// 生物类型的路径
        /// </summary>
        public const string buildChooseBiologyPrompt_TypeText = "BuildChooseBiologyPrompt/ChooseTypeBtns/TypeText";

        /// <summary>
        /// 生物等级/ 加成需求料的路径
        /// </summary>
        public const string buildChooseBiologyPrompt_AdditionDemand = "BuildChooseBiologyPrompt/AdditionDemand";


        /// <summary>
        /// 立即开始 钻石数量的路径 用于判断是否能立即开始工作或升级
        /// </summary>
        public const string buildChooseBiologyPrompt_DiamondNum = "BuildChooseBiologyPrompt/WorkBtns/ImmediatelyStartWorkBtn/ImmediatelyWorkText/DiamondNum";

    //new
    /// <summary>
    /// 生物名称放置的位置
    /// </summary>
    public const string buildChooseBiologyPrompt_biologyGridContent = "BuildChooseBiologyPrompt/BiologyGridScroll/Viewport/BiologyGridContent";
    /// <summary>
    /// new 内容格子都放在里面
    /// </summary>
    public const string buildChooseBiologyPrompt_ChooseBiologyGridPefab = "Prefabs/Zoo/BigMapPlace/ChooseBiologyGridPrefab";



    /// <summary>
    /// 选择生物格子的路径
    /// </summary>
    public const string buildChooseBiologyPrompt_ChooseBiologyGrid = "Prefabs/BigMap/ChooseBiologyGrid1";
        #endregion BigMap


        #region MainInterface

        /// <summary>
        /// 购买礼包按钮 路径
        /// </summary>
        public const string mainInterface_BuyGiftBagBtn = "BuyGiftBagBtn";

        /// <summary>
        /// 功能入口按钮 路径
        /// </summary>
        public const string mainInterface_FunctionEntryBtn = "FunctionEntryBtn";


        /// <summary>
        /// DIY入口按钮  路径
        /// </summary>
        public const string mainInterface_DIYEntryBtn = "DIYEntryBtn";

        /// <summary>
        /// 每日任务按钮 路径
        /// </summary>
        public const string mainInterface_DailyTaskBtn = "DailyTaskBtn";


        //新
        /// <summary>
        /// 商店按钮 路径
        /// </summary>
        public const string mainInterface_ShopBtn = "ShopEntryBtn";
        //新

        /// <summary>
        /// 配件仓库按钮的路径
        /// </summary>
        public const string mainInterface_PartsWarehouseBtn = "PartsWarehouse/PartsWarehouseBtn";

        /// <summary>
        /// 配件仓库界面的路径
        /// </summary>
        public const string mainInterface_PartsWarehouse = "PartsWarehouse";

        /// <summary>
        /// 前往委托任务的按钮路径
        /// </summary>
        public const string mainInterface_GoIndentTask = "Other/Buttons/GoIndentTaskBtn";

        /// <summary>
        /// 参加战斗的按钮路径
        /// </summary>
        public const string mainInterface_Fightting = "Other/Buttons/Fightting";

        /// <summary>
        /// 副本任务的按钮路径
        /// </summary>
        public const string mainInterface_SideTask = "Other/Buttons/SideTask";

        /// <summary>
        /// 等级的数字
        /// </summary>
        public const string mainInterface_GradeNum = "PlayerAttribute/Grade/GradeNum";

        /// <summary>
        /// 经验的数字
        /// </summary>
        public const string mainInterface_Experience = "PlayerAttribute/Grade/Experience";

        /// <summary>
        /// 钻石
        /// </summary>
        public const string mainInterface_DiamondNum = "PlayerAttribute/Diamond/DiamondNum";

        /// <summary>
        /// 金币
        /// </summary>
        public const string mainInterface_GoldNum = "PlayerAttribute/Gold/GoldNum";

        /// <summary>
        /// 粘液  路径
        /// </summary>
        public const string mainInterface_MucusNum = "PlayerAttribute/Mucus/MucusNum";

        /// <summary>
        /// 矿物质  路径
        /// </summary>
        public const string mainInterface_MineralMum = "PlayerAttribute/Mineral/MineralNum";

        /// <summary>
        /// 精华  路径
        /// </summary>
        public const string mainInterface_EssenceNum = "PlayerAttribute/Essence/EssenceNum";

        /// <summary>
        /// 能量  路径
        /// </summary>
        public const string mainInterface_EnergyNum = "PlayerAttribute/Energy/EnergyNum";

        #endregion MainInterface


        #region Functions

        /// <summary>
        /// 进入钻石研究所按钮  路径
        /// </summary>
        public const string functions_StudyEntryBtn = "Functions/StudyEntryBtn";

        /// <summary>
        /// 关闭按钮  路径
        /// </summary>
        public const string functions_CloseBtn = "Functions/CloseBtn";

        /// <summary>
        /// DIY入口按钮 路径  
        /// </summary>
        public const string functions_DIYEntryBtn = "Functions/DIYEntryBtn";


        /// <summary>
        /// 前往制作配件 路径  
        /// </summary>
        public const string functions_GoMakePartsBtn = "Functions/GoMakePartsBtn";

        /// <summary>
        /// 进入家园按钮  路径
        /// </summary>
        public const string functions_BiologyHomeBtn = "Functions/BiologyHomeEntryBtn";

        /// <summary>
        /// 进入生物馆按钮  路径
        /// </summary>
        public const string functions_BiologyManualBtn = "Functions/BiologyManualEntryBtn";

        /// <summary>
        /// 进入仓库按钮  路径
        /// </summary>
        public const string functions_StoreroomBtn = "Functions/StoreroomEntryBtn";

        /// <summary>
        /// 进入图鉴收集按钮  路径
        /// </summary>
        public const string functions_MyCollectBtn = "Functions/MyCollectEntryBtn";

        /// <summary>
        /// 进入成就按钮  路径
        /// </summary>
        public const string functions_AchievementEntryBtn = "Functions/AchievementEntryBtn";

        /// <summary>
        /// 进入社区按钮  路径
        /// </summary>
        public const string functions_CommunityEntryBtn = "Functions/CommunityEntryBtn";

        /// <summary>
        /// 进入设置按钮  路径
        /// </summary>
        public const string functions_SetEntryBtn = "Functions/SetEntryBtn";


        /// <summary>
        /// 对话框小弟的位置
        /// </summary>
        public const string functions_BrotherPoint = "Functions/BrotherPoint";

        /// <summary>
        /// 对话框小姐的位置
        /// </summary>
        public const string functions_SisterPoint = "Functions/SisterPoint";


        /// <summary>
        /// 小弟说话的路径
        /// </summary>
        public const string functions_BrotherDialogBoxText = "Functions/BrotherDialogBox/Text";

        /// <summary>
        /// 小姐说话的路径
        /// </summary>
        public const string functions_SisterDialogBoxText = "Functions/SisterDialogBox/Text";

        #endregion Functions


        #region Study


        /// <summary>
        /// 关闭按钮  路径
        /// </summary>
        public const string study_CloseBtn = "GraduateSchool/CloseBtn";


        /// <summary>
        /// 制作部件产线按钮 路径
        /// </summary>
        public const string study_MakePartsLineBtn = "GraduateSchool/AllStudy/Buttons/MakePartsLineBtn";

        /// <summary>
        /// 建设研究按钮 路径
        /// </summary>
        public const string study_StudyBuildBtn = "GraduateSchool/AllStudy/Buttons/StudyBuildBtn";

        /// <summary>
        /// 仓库管理按钮 路径
        /// </summary>
        public const string study_WarehouseBtn = "GraduateSchool/AllStudy/Buttons/WarehouseBtn";

        /// <summary>
        /// 学院升级的钻石按钮 路径
        /// </summary>
        public const string study_studyDiamondUpgradeBtn = "GraduateSchool/StudySelf/StudyUpgrade/Upgradeing/CanUpgrade/DiamondBtn";

        /// <summary>
        /// 学院升级的金币按钮 路径
        /// </summary>
        public const string study_studyGoldUpgradeBtn = "GraduateSchool/StudySelf/StudyUpgrade/Upgradeing/CanUpgrade/GoldBtn";

        /// <summary>
        /// 学院立即完成升级的按钮 路径
        /// </summary>
        public const string study_studyUpgradeImmediatelyBtn = "GraduateSchool/StudySelf/StudyUpgrade/Upgradeing/Upgrade/ImmediatelyBtn";

        /// <summary>
        /// Amount text on the immediate-finish button. It is a child of
        /// study_studyUpgradeImmediatelyBtn, so renaming or moving that button breaks both paths.
        /// </summary>
        public const string study_studyUpgradeImmediatelyDiamondNumber = "GraduateSchool/StudySelf/StudyUpgrade/Upgradeing/Upgrade/ImmediatelyBtn/DiamondNumber";


        /// <summary>
        /// 学院升级提示窗口 路径
        /// </summary>
        public const string study_studyUpgradeHint = "GraduateSchool/StudySelf/StudyUpgrade/Upgradeing";

        /// <summary>
        /// 研究院等级 路径
        /// </summary>
        public const string study_studyLevel = "GraduateSchool/StudyTop/StudyLevel";

        /// <summary>
        /// 钻石数量 路径
        /// </summary>
        public const string study_DiamondNum = "GraduateSchool/DiamondAndGold/Diamond/DiamondNum";

        /// <summary>
        /// 金币数量 路径
        /// </summary>
        public const string study_GoldNum = "GraduateSchool/DiamondAndGold/Gold/GoldNum";

        /// <summary>
        /// 升级的进度条 路径
        /// </summary>
        public const string study_studyUpgradeTimeSlider = "GraduateSchool/StudySelf/StudyUpgrade/Upgradeing/Upgrade/UpgradeTimeSlider";

        /// <summary>
        /// 剩余时间 路径
        /// </summary>
        public const string study_studyUpgradeTime = "GraduateSchool/StudySelf/StudyUpgrade/Upgradeing/Upgrade/SurplusTime";


        //仓库
        /// <summary>
        /// 仓库升级滚动条 路径
        /// </summary>
        public const string study_warehouseUpgradeScroll = "GraduateSchool/AllStudy/WarehouseUpgradeScroll";

        /// <summary>
        /// 建设研究滚动条 路径
        /// </summary>
        public const string study_buildUpgradeScroll = "GraduateSchool/AllStudy/BuildUpgradeScroll";

        /// <summary>
        /// 制作部件滚动条 路径
        /// </summary>
        public const string study_makePartLineScroll = "GraduateSchool/AllStudy/MakePartLineScroll";

        /// <summary>
        /// 升级窗口的路径
        /// </summary>
        public const string study_UpgradePrompt = "UpgradePrompt";

        /// <summary>
        /// 仓库升级预制体
        /// </summary>
        public const string study_Prefab_WarehouseUpgradeGrid = "Prefabs/Zoo/GraduateSchool/WarehouseUpgradeGrid";

        /// <summary>
        /// 制作部件预制体
        /// </summary>
        public const string study_Prefab_MakePartLineGrid = "Prefabs/Zoo/GraduateSchool/MakePartLineGrid";

        /// <summary>
        /// 建设物升级预制体
        /// </summary>
        public const string study_Prefab_BuildUpgradeGrid = "Prefabs/Zoo/GraduateSchool/BuildUpgradeGrid";

        //建设升级图层
        /// <summary>
        /// 建设升级图层
        /// </summary>
        public const string study_BuildUpgradeContent = "GraduateSchool/AllStudy/BuildUpgradeScroll/Viewport/BuildUpgradeContent";

        /// <summary>
        /// 制作部件产线图层
        /// </summary>
        public const string study_MakePartLineUpgradeContent = "GraduateSchool/AllStudy/MakePartLineScroll/Viewport/MakePartLineContent";

        #endregion Study
        #region  StudyPrompt
        /// <summary>
        /// 关闭按钮路径
        /// </summary>
        public const string studyPrompt_CloseBtn = "Prompt/CloseBtn";

        /// <summary>
        /// 金币按钮路径
        /// </summary>
        public const string studyPrompt_GoldBtn = "Prompt/GoldBtn";

        /// <summary>
        /// 钻石按钮路径
        /// </summary>
        public const string studyPrompt_DiamondBtn = "Prompt/DiamondBtn";

        /// <summary>
        /// 金币数量路径
        /// </summary>
        public const string studyPrompt_GoldNum = "Prompt/GoldBtn/GoldNum";

        /// <summary>
        /// 钻石数量路径
        /// </summary>
        public const string studyPrompt_DiamondNum = "Prompt/DiamondBtn/DiamondNum";

        /// <summary>
        /// 当前等级的文本框路径
        /// </summary>
        public const string studyPrompt_NowText = "Prompt/UpgradeHint/NowText";

        /// <summary>
        /// 升级后等级的文本框路径
        /// </summary>
        public const string studyPrompt_NextText = "Prompt/UpgradeHint/NextText";

        /// <summary>
        /// Text inside the "Prompt/OpenHint" node, the same node makeParts_UpgradePrompt_OpenHint
        /// uses. Both upgrade windows therefore need this child under that name.
        /// </summary>
        public const string studyPrompt_OpenHintText = "Prompt/OpenHint/OpenHintText";

        #endregion StudyPrompt



        #region MakeParts

        /// <summary>
        /// 配件收集按钮 路径
        /// </summary>
        public const string study_PartsCollectEntryBtn = "GraduateSchool/PartsCollectEntryBtn";

        /// <summary>
        /// 前往制作配件按钮 路径
        /// </summary>
        public const string study_GoMakePartsBtn = "GraduateSchool/GoMakePartsBtn";

        /// <summary>
        /// 制作部件的升级等级  路径
        /// </summary>
        public const string study_MakePartUpgradeLocationRoot = "GraduateSchool/MakePartUpgradeLocationRoot";


        /// <summary>
        /// 建设物升级等级的路径
        /// </summary>
        public const string study_StudyBuildScroll = "StudyBuildScroll";

        /// <summary>
        /// 制作部件界面 背景的路径
        /// </summary>
        public const string study_MakePartBackground = "GraduateSchool/MakePartBackground";

        /// <summary>
        /// 丰收图层
        /// </summary>
        public const string study_StudyBuildCont = "GraduateSchool/StudyBuildScroll/StudyBuildView/StudyBuildCont";
        /// <summary>
        /// Resource path under the "GraduateSchool/Button" folder. It is not a scene path, even
        /// though it shares a prefix with the GraduateSchool scene paths nearby.
        /// </summary>
        public const string button_UpgradeSprite = "GraduateSchool/Button/Upgrade";
        /// <summary>
        /// Sits beside button_UpgradeSprite in the same folder. If the folder moves, both entries
        /// must change together.
        /// </summary>
        public const string button_AccelerateSprite = "GraduateSchool/Button/Accelerate";

        //10/11升级图片


        /// <summary>
        /// 学院升级图片
        /// </summary>
        public const string study_StudyIcon = "GraduateSchool/StudyIcon";

        /// <summary>
        /// 仓库升级图片
        /// </summary>
        public const string study_WarehouseUpgrade = "GraduateSchool/WarehouseUpgrade";
    #region Sprite
    /// <summary>
    /// 建设物的图片
    /// </summary>
    public const string spritePrefabs_Builds = "Prefabs/Zoo/SpritePrefabs/Builds/";

    /// <summary>
    /// 材料的图片
    /// </summary>
    public const string spritePrefabs_Materials = "Prefabs/Zoo/SpritePrefabs/Materials/";

    /// <summary>
    /// 生物定位点的图片
    /// </summary>
    public const string spritePrefabs_BiologyLocation = "Prefabs/Zoo/SpritePrefabs/BiologyLocation/";


    #endregion Sprite
    /// <summary>
    /// 关闭按钮的路径
    /// </summary>
    public const string makeParts_CloseBtn = "MakeParts/CloseBtn";


    #region DrawingInformationPrompt

    /// <summary>
    /// 图纸信息窗口
    /// </summary>
    public const string makeParts_DrawingInformationPrompt = "DrawingInformationPrompt";

    /// <summary>
    /// 选择生物定位的按钮
    /// </summary>
    public const string makeParts_ChooseBioLocaBtns001 = "MakeParts/ChooseDrawing/ChooseBioLocaBtns001";

    /// <summary>
    /// 选择生物定位的按钮 含关闭按钮
    /// </summary>
    public const string makeParts_ChooseBioLocaBtns002 = "MakeParts/ChooseDrawing/ChooseBioLocaBtns002";

    /// <summary>
    /// 选择等级的按钮 含关闭按钮
    /// </summary>
    public const string makeParts_ChooseGrade = "MakeParts/ChooseDrawing/ChooseGrade";

    /// <summary>
    /// 图纸滚动图层
    /// </summary>
    public const string makeParts_DrawingScroll = "MakeParts/ChooseDrawing/DrawingScroll";

    /// <summary>
    /// 图纸滚动图层
    /// </summary>
    public const string makeParts_DrawingContent = "MakeParts/ChooseDrawing/DrawingScroll/Viewport/DrawingContent";


    /// <summary>
    /// 制作部件生产位置滚动图层
    /// </summary>
    public const string makeParts_MakePartsLocationRoot = "MakeParts/ChooseLocation/MakePartsLocationRoot";

    /// <summary>
    /// 制作部件仓库
    /// </summary>
    public const string makeParts_PartsWarehouse = "MakeParts/PartsWarehouse";

    #endregion DrawingScroll

    /// <summary>
    /// 已学会的图纸  预制体
    /// </summary>
    public const string makeParts_Prefab_ExistDrawingGrid = "Prefabs/Zoo/MakeParts/ExistDrawingGrid";


    /// <summary>
    /// 未学会的图纸  预制体
    /// </summary>
    public const string makeParts_Prefab_NoneDrawingGrid = "Prefabs/Zoo/MakeParts/NoneDrawingGrid";

    /// <summary>
    /// 制作部件位置  预制体
    /// </summary>
    public const string makeParts_Prefab_MakePartsLocationGrid = "Prefabs/Zoo/MakeParts/MakePartsLocationGrid";

    /// <summary>
    /// 制作部件的图纸图层  预制体
    /// </summary>
    public const string makeParts_Prefab_MakePartsDrawing = "Prefabs/Zoo/MakeParts/MakePartsDrawing";


    #region Information

    /// <summary>
    /// 图纸信息窗口中 显示图纸
    /// </summary>
    public const string makeParts_Information_Drawing = "DrawingInformationPrompt/DrawingInformation/Drawing/Drawing";

    /// <summary>
    /// 图纸信息窗口中 显示属性名字的文本
    /// </summary>
    public const string makeParts_Information_AttributeName = "DrawingInformationPrompt/DrawingInformation/AttributeShow/AttributeName";

    /// <summary>
    /// 图纸信息窗口中 显示属性数字的文本
    /// </summary>
    public const string makeParts_Information_AttributeNum = "DrawingInformationPrompt/DrawingInformation/AttributeShow/AttributeNum";

    /// <summary>
    /// 图纸信息窗口中 显示图纸来源
    /// </summary>
    public const string makeParts_Information_DrawingSource = "DrawingInformationPrompt/DrawingInformation/AttributeShow";
        /// <summary>
        /// 图纸信息窗口中 显示制作的时间
        /// </summary>
        public const string makeParts_Information_MakeTime = "DrawingInformationPrompt/DrawingInformation/MakeTime";
        /// <summary>
        /// 图纸信息窗口中 显示消耗数量的文本
        /// </summary>
        public const string makeParts_Information_ExpendNum = "DrawingInformationPrompt/DrawingInformation/ExpendShow/ExpendNum";

        /// <summary>
        /// 图纸信息窗口中 制作按钮
        /// </summary>
        public const string makeParts_Information_MakeBtn = "DrawingInformationPrompt/DrawingInformation/MakeBtn";

        /// <summary>
        /// 图纸信息窗口中 关闭按钮
        /// </summary>
        public const string makeParts_Information_CloseBtn = "DrawingInformationPrompt/DrawingInformation/CloseBtn";

        #endregion Information

        #region MakePartsPrompt

        /// <summary>
        /// 图纸制作 窗口的关闭按钮
        /// </summary>
        public const string makePartsPrompt_CloseBtn = "MakePartsPrompt/CloseBtn";

        /// <summary>
        /// 图纸图片
        /// </summary>
        public const string makePartsPrompt_Drawing = "MakePartsPrompt/Drawing/Drawing";

        /// <summary>
        /// 图纸数量
        /// </summary>
        public const string makePartsPrompt_DrawingNumber = "MakePartsPrompt/Drawing/Number";

        /// <summary>
        /// 消耗数量文本
        /// </summary>
        public const string makePartsPrompt_ExpendNum = "MakePartsPrompt/ExpendShow/ExpendNum";

        /// <summary>
        /// 选择制作数量 文本
        /// </summary>
        public const string makePartsPrompt_MakePartsNum = "MakePartsPrompt/MakePartsNum";

        /// <summary>
        /// 数量选择按钮 "-"
        /// </summary>
        public const string makePartsPrompt_MinusBtn = "MakePartsPrompt/MinusBtn";

        /// <summary>
        /// 数量选择按钮"+"
        /// </summary>
        public const string makePartsPrompt_AddBtn = "MakePartsPrompt/AddBtn";

        /// <summary>
        /// 数量选择滑条
        /// </summary>
        public const string makePartsPrompt_MakePartsNumSlider = "MakePartsPrompt/MakePartsNumSlider";

        /// <summary>
        /// 确认按钮
        /// </summary>
        public const string makePartsPrompt_OKBtn = "MakePartsPrompt/OKBtn";
        /// <summary>
        /// 按钮文本
        /// </summary>
        public const string makePartsPrompt_OKBtnText = "MakePartsPrompt/OKBtn/Text";



        #endregion MakePartsPrompt


        #region UpgradePrompt

        /// <summary>
        /// 制作部件升级提示窗口 路径
        /// </summary>
        public const string makeParts_UpgradePrompt = "UpgradePrompt";

        /// <summary>
        /// 阻止你升级 问题的提示
        /// </summary>
        public const string makeParts_UpgradePrompt_OpenHint = "Prompt/OpenHint";
        /// <summary>
        /// 升级金币花费的按钮
        /// </summary>
        public const string makeParts_UpgradePrompt_GoldBtn = "Prompt/GoldBtn";

        /// <summary>
        /// 升级金币的数量
        /// </summary>
        public const string makeParts_UpgradePrompt_GoldNum = "Prompt/GoldBtn/GoldNum";

        /// <summary>
        /// 升级钻石花费的按钮
        /// </summary>
        public const string makeParts_UpgradePrompt_DiamondBtn = "Prompt/DiamondBtn";

        /// <summary>
        /// 升级钻石的数量
        /// </summary>
        public const string makeParts_UpgradePrompt_DiamondNum = "Prompt/DiamondBtn/DiamondNum";


        /// <summary>
        /// 关闭窗口按钮
        /// </summary>
        public const string makeParts_UpgradePrompt_CloseBtn = "Prompt/CloseBtn";
        #endregion UpgradePrompt

        #endregion MakeParts


        #region DIY
        /// <summary>
        /// 展示制作身体前的生物
        /// </summary>
        public const string diy_ShowTaskBioBackGround = "ShowTaskBioBackGround";

        /// <summary>
        /// 属性展示的盘
        /// </summary>
        public const string diy_AttributeShow = "AttributeShow";

        /// <summary>
        ///  确定按钮
        /// </summary>
        public const string diy_OKBtn = "OKBtn";

        /// <summary>
        /// 退出DIY按钮
        /// </summary>
        public const string diy_CloseBtn = "DIYCloseBtn";

        /// <summary>
        /// 存放部分的地方
        /// </summary>
        public const string diy_BonesRoot = "Bones";

        /// <summary>
        /// 生物中心点
        /// </summary>
        public const string diy_RoleCenterPoint = "RoleCenterPoint";

        /// <summary>
        /// 部分预制体路径
        /// </summary>
        public const string diy_BonePrefabs = "Prefabs/DIY/";

        /// <summary>
        /// 显示功能标签的位置
        /// </summary>
        public const string diy_LabelsPath = "LabelsView/LabelsViewport/Labels";

        /// <summary>
        /// 放置部位的节点预制体路径
        /// </summary>
        public const string diy_PlacePrefabs = "Prefabs/DIY/DIYPlace";

        /// <summary>
        /// 一个节点的部分骨架
        /// </summary>
        public const string diy_BonLocations = "DIYBonLocations";

        /// <summary>
        /// 展示需要备选部位的地方
        /// </summary>
        public const string diy_PartsChoicePath = "Parts/PartsViewport/PartsContent";


        /// <summary>
        /// 显示部位的预制体路径
        /// </summary>
        public const string diy_PartGridPrefabs = "Prefabs/DIY/DIYPartGrid";

        /// <summary>
        /// 显示功能标签的GameObject路径
        /// </summary>
        public const string diy_FunctionLable = "Prefabs/DIY/Label";


        #region PartsChoice

        /// <summary>
        /// 盛放"部位盘"的位置
        /// </summary>
        public const string diy_PartScrooll = "DIY/Parts";
        /// <summary>
        /// "部位盘"预制体路径
        /// </summary>
        public const string diy_GridParfabsParts = "Prefabs/DIY/GridPart";
        /// <summary>
        /// 部位的名称和图片,在这个文件夹里面你的名字应为   "表格里面的数字+ '_'+ ‘部位名称’"
        /// </summary>
        public const string diy_PartsSprite = "Parts/";
        #endregion PartsChoice
        /// <summary>
        /// 装饰的部位
        /// </summary>
        public const string diy_OtherBone = "DIYOther";
        /// <summary>
        /// 用来区分部位和装饰的
        /// </summary>
        public const string diy_DefaultPartName = "default";
        /// <summary>
        /// 精灵遮照图片
        /// </summary>
        public const string diy_PartsSpriteMesh = "Sprite Mesh/";
        /// <summary>
        /// DIY界面遮照
        /// </summary>
        public const string diy_BonesMask = "BonesMask";




        /// <summary>
        /// DIY具体部位的命名 剑齿鱼
        /// </summary>
        public const string diy_Bone_001 = "Humanoid";
        /// <summary>
        /// DIY具体部位的命名   铠甲狼
        /// </summary>
        public const string diy_Bone_002 = "FourFoot";
        /// <summary>
        /// DIY具体部位的命名  蜘蛛
        /// </summary>
        public const string diy_Bone_003 = "Spider";
        /// <summary>
        /// DIY具体部位的命名  蝙蝠兽
        /// </summary>
        public const string diy_Bone_004 = "Wings";
        /// <summary>
        /// DIY具体部位的命名  树苗
        /// </summary>
        public const string diy_Bone_005 = "Fruit";
        /// <summary>
        /// DIY具体部位的命名  三首鸟
        /// </summary>
        public const string diy_Bone_006 = "ThreeHead";
        /// <summary>
        /// DIY具体部位的命名  最游鱼
        /// </summary>
        public const string diy_Bone_007 = "Octopus";
        /// <summary>
        /// DIY具体部位的命名  鱼
        /// </summary>
        public const string diy_Bone_008 = "Fish";
        /// <summary>
        /// DIY具体部位的命名  树
        /// </summary>
        public const string diy_Bone_009 = "Tree";

        #endregion DIY


        #region DIY替换部位
        /// <summary>
        /// 替换的功能
        /// </summary>
        public const string diy_Parts = "Canvas/MainCanvas/Panel/DIY/Parts";

        /// <summary>
        /// 提示预制体
        /// </summary>
        public const string diy_Tips = "Prefabs/DIY/Tip";

        #endregion DIY替换部位


        #region DIYSuccPanel


        /// <summary>
        /// 发送到生物图鉴的按钮的路径
        /// </summary>
        public const string diySucc_AddManualdBtn = "AddManualdBtn";


        /// <summary>
        /// 生物名变更的按钮
        /// </summary>
        public const string diySucc_BioNameInputField = "BioNameInputField";


        /// <summary>
        /// 退出DIY成功界面的按钮路径
        /// </summary>
        public const string diySucc_CloseBtn = "DIYSuccCloseBtn";


        /// <summary>
        /// 让生物去工作的按钮路径
        /// </summary>
        public const string diySucc_BioGoWorkBtn = "WorkBtn";


        /// <summary>
        /// 让生物去休息的按钮路径
        /// </summary>
        public const string diySucc_BioGoRestBtn = "RestBtn";


        /// <summary>
        /// 让生物去投送任务的按钮路径
        /// </summary>
        public const string diySucc_BioGoDeliveryTasktBtn = "DeliverBtn";


        /// <summary>
        /// 分享按钮的路径
        /// </summary>
        public const string diySucc_ShareBtn = "DIYSussShareBtn";


        /// <summary>
        /// 选择生物名字的界面
        /// </summary>
        public const string diySucc_BioChooseNameBtn = "ChooseNameBtn";


        /// <summary>
        /// 背景的介绍
        /// </summary>
        public const string diySucc_LableIntroduce = "IntroduceBackground/Introduce";

        /// <summary>
        /// 生物功能展示的路径
        /// </summary>
        public const string diySucc_LablePath = "LabelsView/LabelsViewport/Labels";

        /// <summary>
        /// 生物提示界面
        /// </summary>
        public const string diySucc_Background_Tip = "Background_Tip";

        #endregion DIYSuccPanel


        #region BioHome

        /// <summary>
        /// 全部的按钮的路径
        /// </summary>
        public const string biologyHome_AllBtn = "StateButtons/AllBtn";


        /// <summary>
        /// 工作中按钮的路径
        /// </summary>
        public const string biologyHome_WorkingBtn = "StateButtons/WorkingBtn";


        /// <summary>
        /// 休息的按钮的路径
        /// </summary>
        public const string biologyHome_RestingBtn = "StateButtons/RestingBtn";


        /// <summary>
        /// 游戏中的按钮路径
        /// </summary>
        public const string biologyHome_PlayingBtn = "StateButtons/PlayingBtn";


        /// <summary>
        /// 出租中的按钮的路径
        /// </summary>
        public const string biologyHome_LeaseBtn = "StateButtons/LeaseBtn";


        /// <summary>
        /// 生物的类型代表的文本
        /// </summary>
        public const string biologyHome_TypeText = "Background/TopMask/ChooseAttriBtns/TypeText";

        /// <summary>
        /// 设置下一个生物类型的按钮
        /// </summary>
        public const string biologyHome_NextBtn = "Background/TopMask/ChooseAttriBtns/NextBtn";

        /// <summary>
        /// 设置上一个生物类的型的按钮
        /// </summary>
        public const string biologyHome_LastBtn = "Background/TopMask/ChooseAttriBtns/LastBtn";

        /// <summary>
        /// 滚动图层的路径
        /// </summary>
        public const string biologyHome_BiologyGridScroll = "BiologyGridScroll";

        /// <summary>
        /// 生物表格内容的路径
        /// </summary>
        public const string biologyHome_BiologyGridContent = "BiologyGridScroll/Viewport/BiologyGridContent";


        /// <summary>
        /// 返回按钮的路径
        /// </summary>
        public const string biologyHome_CloseBtn = "CloseBtn";

        /// <summary>
        /// 状态按钮栏的路径
        /// </summary>
        public const string biologyHome_StateButtons = "StateButtons";

        /// <summary>
        /// 生物之家表格预制体
        /// </summary>
        public const string biologyHome_Prefab_BioHomeBioGrid = "Prefabs/Zoo/BiologyHome/BioHomeBioGrid";

        /// <summary>
        /// 生物之家图片预制体路径
        /// </summary>
        public const string biologyHome_Prefab_SpriteRenderer = "Prefabs/Zoo/BiologyHome/SpriteRenderer/";

        /// <summary>
        /// 生物信息窗口的 背景
        /// </summary>
        public const string BioHomeBioInfor_Background = "BioHomeBioInfor/Background";
        /// <summary>
        /// 生物信息窗口的 底部的图片
        /// </summary>
        public const string BioHomeBioInfor_DownImage = "BioHomeBioInfor/DownImage";

        /// <summary>
        /// 生物信息窗口的 生物名字
        /// </summary>
        public const string BioHomeBioInfor_BiologyName = "BioHomeBioInfor/BiologyName";

        /// <summary>
        /// 生物信息窗口的 生物状态
        /// 属性状态
        /// </summary>
        public const string BioHomeBioInfor_WorkIn = "BioHomeBioInfor/WorkIn";

        /// <summary>
        /// 生物信息窗口的 生物状态
        /// 休息和运动状态
        /// </summary>
        public const string BioHomeBioInfor_RestAndPlayingTexts = "BioHomeBioInfor/RestAndPlayingTexts";

        /// <summary>
        /// 生物信息窗口的 生物DIY成功时间
        /// </summary>
        public const string BioHomeBioInfor_DIYTime = "BioHomeBioInfor/DIYTime";

        /// <summary>
        /// 生物信息窗口的 生物属性的名称
        /// </summary>
        public const string BioHomeBioInfor_AttributeName = "BioHomeBioInfor/AttributeShow/AttributeName";

        /// <summary>
        /// 生物信息窗口的 生物属性的数值
        /// </summary>
        public const string BioHomeBioInfor_AttributeNum = "BioHomeBioInfor/AttributeShow/AttributeNum";

        /// <summary>
        /// 生物信息窗口的 生物生产任务的名字
        /// </summary>
        public const string BioHomeBioInfor_ManufactureName = "BioHomeBioInfor/ManufactureInfor/ManufactureName";

        /// <summary>
        /// 生物信息窗口的 生物生产任务的数量
        /// </summary>
        public const string BioHomeBioInfor_ManufactureNumber = "BioHomeBioInfor/ManufactureInfor/ManufactureNumber";

        /// <summary>
        /// 生物信息窗口的 锁按钮
        /// </summary>
        public const string BioHomeBioInfor_LockBtn = "BioHomeBioInfor/LockBtn";

        /// <summary>
        /// 生物信息窗口的 生物任务的工作进度
        /// </summary>
        public const string BioHomeBioInfor_BiologyPoint = "BioHomeBioInfor/BiologyPoint";

        /// <summary>
        /// 生物信息窗口的 销毁按钮
        /// </summary>
        public const string BioHomeBioInfor_DestroyBtn = "BioHomeBioInfor/DestroyBtn";


        /// <summary>
        /// 生物信息窗口的 关闭按钮
        /// </summary>
        public const string BioHomeBioInfor_CloseBtn = "BioHomeBioInfor/CloseBtn";

  

    /// <summary>
    /// Points into "Prefabs/BiologyHome", not "Prefabs/Zoo/BiologyHome" where the other Biology
    /// Home templates in this region live. Moving it to match them would change which asset is
    /// loaded.
    /// </summary>
    public const string biologyHome1_SkillIntroducePrefab = "Prefabs/BiologyHome/SkillIntroduce";
        #endregion BioHome


        #region BiologyManual
        //旧的生物馆路径
        /// <summary>
        /// 种类按钮的路径
        /// </summary>
        public const string biologyManual_Buttons = "Buttons";


        /// <summary>
        /// 生物表格内容的路径
        /// </summary>
        public const string biologyManual_BiologyGridContent = "BiologyScroll/BiologyView/BiologyGridContent";
        /// <summary>
        /// 生物馆表格预制体
        /// </summary>
        public const string biologyManual_GridPrefab = "Prefabs/BiologyManual/BiologyManualGrid";


        #region InforAndPrompt

        /// <summary>
        /// 生物介绍组件的路径
        /// </summary>
        public const string biologyManual_BioPoint = "BioPoint";
        /// <summary>
        /// 生物部件介绍窗口的路径
        /// </summary>
        public const string biologyManual_BioPartPrompt = "BioPartPrompt";

        /// <summary>
        /// 技能属性的路径
        /// </summary>
        public const string biologyManual_Skills = "Skills";

        /// <summary>
        /// 生物属性的路径
        /// </summary>
        public const string biologyManual_BiologyAttribute = "BiologyAttribute";

        /// <summary>
        /// DIY按钮的路径
        /// </summary>
        public const string biologyManual_DIYBioBtn = "DIYBioBtn";

        /// <summary>
        /// 去制作部件界面的路径
        /// </summary>
        public const string biologyManual_GoMakePartBtn = "GoMakePartBtn";

        /// <summary>
        /// 去寻找生物蛋的按钮路径
        /// </summary>
        public const string biologyManual_GoFindEggBtn = "GoFindEggBtn";

        #endregion InforAndPrompt

        #endregion BiologyManual

        #region IndentTask

        /// <summary>
        /// 关闭按钮的路径
        /// </summary>
        public const string indentTask_IndentTaskCloseBtn = "IndentTaskCloseBtn";

        /// <summary>
        /// diy委托预制体路径
        /// </summary>
        public const string diy_IndentTask = "Prefabs/IndentTask/";

        /// <summary>
        /// 委托的底面板
        /// </summary>
        public const string indentTask_IndentTaskGround = "Panel/IndentTask/IndentTaskGround";
        //new
        /// <summary>
        /// 委托的底面板
        /// </summary>
        public const string _indentTask_IndentTaskGround = "Panel/IndentTaskPrefab/IndentTask/DisplayFrame/IndentTaskList";

        /// <summary>
        /// Lives under "TaskFrame", while the task list lives under "DisplayFrame". The detail view
        /// and the list are separate branches of the same template.
        /// </summary>
        public const string _indentTask_IndentTaskShow = "Panel/IndentTaskPrefab/IndentTask/TaskFrame/IndentTaskShow";

        /// <summary>
        /// Button directly under the IndentTask node, a sibling of both frames, so it is not
        /// affected by moving either frame.
        /// </summary>
        public const string _indentTask_FiveBtn = "Panel/IndentTaskPrefab/IndentTask/FiveBtn";

        /// <summary>
        /// Sits at the template root, one level above "IndentTask". It is a separate object from
        /// _indentTask_CloseBtnImg, so the button and its image can be changed apart.
        /// </summary>
        public const string _indentTask_CloseBtn = "Panel/IndentTaskPrefab/CloseBtn";


        /// <summary>
        /// Image object next to the close button at the template root. It has no child relationship
        /// to _indentTask_CloseBtn.
        /// </summary>
        public const string _indentTask_CloseBtnImg = "Panel/IndentTaskPrefab/CloseBtnImg";

        /// <summary>
        /// Hint node at the template root, outside "IndentTask". Hiding the IndentTask subtree does
        /// not hide it.
        /// </summary>
        public const string _indentTask_Hint = "Panel/IndentTaskPrefab/Hint";

        /// <summary>
        /// Placement point inside "TaskFrame". Anything attached here moves and hides with the task
        /// detail frame.
        /// </summary>
        public const string _indentTask_BioPoint = "Panel/IndentTaskPrefab/IndentTask/TaskFrame/BioPoint";
    
    

    /// <summary>
    /// 生物图片背景
    /// </summary>
    public const string _indentTask_BioBackground = "Panel/_IndentTask/BioBackground2";

    /// <summary>
    /// 背景窗口
    /// </summary>
    public const string _indentTask_TaskFrame = "Panel/IndentTaskPrefab/IndentTask/TaskFrame";




        #endregion IndentTask

        #region mainAndSideTask

        /// <summary>
        /// 正副线预制体
        /// </summary>
        public const string mainAndSideTask_Prefab = "Prefabs/Zoo/MainAndSideTask/MainAndSideTaskPrefab";
        /// <summary>
        /// 主线格子预制体
        /// </summary>
        public const string mainAndSideTask_Grid_MainTask_Prefab = "Prefabs/Zoo/MainAndSideTask/MainTaskGrid";
        /// <summary>
        /// 支线格子预制体
        /// </summary>
        public const string mainAndSideTask_Grid_SideTask_Prefab = "Prefabs/Zoo/MainAndSideTask/SideTaskGrid";
        /// <summary>
        /// 小弟小姐任务提示预制体
        /// </summary>
        public const string mainAndSideTask_Hint_Prefab = "Prefabs/Zoo/MainAndSideTask/BiologyHintShow/";

        /// <summary>
        /// 小弟/小姐任务提示界面
        /// </summary>
        public const string mainAndSideTask_GameObject_Hint = "MainAndSideTaskPrefab/MainAndSideTask/Hint";


        /// <summary>
        /// 支线任务界面
        /// </summary>
        public const string mainAndSideTask_GameObject_SideTask= "MainAndSideTaskPrefab/MainAndSideTask/SideTask";
        /// <summary>
        /// 主线任务界面
        /// </summary>
        public const string mainAndSideTask_GameObject_MainTask= "MainAndSideTaskPrefab/MainAndSideTask/MainTask";
        /// <summary>
        /// 副本任务界面的 支线按钮
        /// </summary>
        public const string mainAndSideTask_Btn_SideTask = "MainAndSideTaskPrefab/MainAndSideTask/ChooseTaskTypeBtns/SideTaskBtn";
        /// <summary>
        /// 副本任务界面的 主线按钮
        /// </summary>
        public const string mainAndSideTask_Btn_MainTask = "MainAndSideTaskPrefab/MainAndSideTask/ChooseTaskTypeBtns/MainTaskBtn";
        /// <summary>
        /// 副本任务界面的 关闭按钮
        /// </summary>
        public const string mainAndSideTask_Btn_Close= "MainAndSideTaskPrefab/MainAndSideTask/CloseBtn";
    
    /// <summary>
    /// 副本任务界面的 支线任务的预制体
    /// </summary>
    public const string mainAndSideTask_SideTask = "MainAndSideTaskPrefab/MainAndSideTask/SideTask";

    
    /// <summary>
    /// 副本任务界面的 支线任务的中心位置
    /// </summary>
    public const string mainAndSideTask_SideTaskCenter = "MainAndSideTaskPrefab/MainAndSideTask/SideTask/SideTaskScroll/Viewport/SideTaskContent";


    /// <summary>
    /// 副本任务界面的 主线任务的预制体
    /// </summary>
    public const string mainAndSideTask_MainTask = "MainAndSideTaskPrefab/MainAndSideTask/MainTask";

    /// <summary>
    /// 副本任务界面的 主线任务的中心位置
    /// </summary>
    public const string mainAndSideTask_MainTaskCenter = "MainAndSideTaskPrefab/MainAndSideTask/MainTask/MainTaskScroll/Viewport/MainTaskContent";



        #endregion mainAndSideTask

        #region SideTask

        //萌新新手教程任务
        /// <summary>
        /// 任务显示 如果需要改名字 需要骨牌改成和任务主角同名的引导使用
        /// </summary>
        public const string sideTask_Show = "Prefabs/SideTask/SideTaskAcceptPrompt";
        //萌新新手教程任务

        #region new


        /// <summary>
        /// 支线任务按钮的路径
        /// </summary>
        public const string sideTask_SideTeskBtn = "MainAndSideTask/SideTeskBtn";

        /// <summary>
        /// 主线任务按钮的路径
        /// </summary>
        public const string sideTask_MainTaskBtn = "MainAndSideTask/MainTaskBtn";
        /// <summary>
        /// 关闭按钮的路径
        /// </summary>
        public const string sideTask_CloseBtn = "MainAndSideTask/CloseBtn";

        /// <summary>
        /// 内容路径
        /// </summary>
        public const string sideTask_TaskContent = "MainAndSideTask/TaskScroll/TaskView/TaskContent";

        /// <summary>
        /// 副本任务预制体
        /// </summary>
        public const string sideTask_Prefab_SideTask = "Prefabs/SideTask/SideTask";


        /// <summary>
        /// 副本任务接取界面预制体
        /// </summary>
        public const string sideTask_Prefab_SideTaskAcceptPrompt = "Prefabs/SideTask/SideTaskAcceptPrompt";

        /// <summary>
        /// 副本任务提交界面预制体
        /// </summary>
        public const string sideTask_Prefab_SideTaskCommitPrompt = "Prefabs/SideTask/SideTaskCommitPrompt";



        #endregion new


        #region SideTaskDeliverPrompt

        /// <summary>
        /// 副本任务投送界面预制体
        /// </summary>
        public const string sideTask_Prefab_SideTaskDeliverPrompt = "Prefabs/Zoo/MainAndSideTask/SideTaskDeliverPromptPrefab";


        /// <summary>
        /// 生物图层内容位置(布局界面已调好)
        /// </summary>
        public const string sideTaskDeliverPrompt_GridContent = "SideTaskDeliver/BiologyGridScroll/BiologyGridView/BiologyGridContent";

        /// <summary>
        /// 投送按钮的位置
        /// </summary>
        public const string sideTaskDeliverPrompt_DeliverBtn = "SideTaskDeliver/DeliverBtn";

        /// <summary>
        /// 生物表格预制体
        /// </summary>
        public const string sideTask_Prefab_SideTaskDeliverBioGrid = "Prefabs/Zoo/MainAndSideTask/DeliverBiologyGrid";



        #endregion SideTaskDeliverPrompt

        #region CloseBtn


        /// <summary>
        /// 关闭按钮的路径
        /// </summary>
        public const string sideTaskDeliverPrompt_CloseBtn = "GrayBackground";




        #endregion CloseBtn


        #region MainAndSideTaskAcceptPrompt

        /// <summary>
        /// NPC图片的路径
        /// </summary>
        public const string mainAndSideTaskAccept_NpcPoint = "Task/NpcPoint";

        /// <summary>
        /// 任务名称文本的路径
        /// </summary>
        public const string mainAndSideTaskAccept_TaskName = "Task/TaskName";

        /// <summary>
        /// 任务描述文本的路径
        /// </summary>
        public const string mainAndSideTaskAccept_TaskInformation = "Task/TaskInformation";

        /// <summary>
        /// 接取任务按钮的路径
        /// </summary>
        public const string mainAndSideTaskAccept_AcceptBtn = "Task/AcceptBtn";

        /// <summary>
        /// 任务奖励1的图片路径
        /// </summary>
        public const string mainAndSideTaskAccept_Award001Image = "Task/TaskAward/Award001Image";

        /// <summary>
        /// 任务奖励2的图片路径
        /// </summary>
        public const string mainAndSideTaskAccept_Award002Image = "Task/TaskAward/Award002Image";

        /// <summary>
        /// 任务奖励1数量的图片路径
        /// </summary>
        public const string mainAndSideTaskAccept_Award001Num = "Task/TaskAward/Award001Num";

        /// <summary>
        /// 任务奖励2数量的路径
        /// </summary>
        public const string mainAndSideTaskAccept_Award002Num = "Task/TaskAward/Award002Num";

        /// <summary>
        /// 奖励预制体路径
        /// </summary>
        public const string mainAndSideTaskAccept_AwardPrefab = "Prefabs/Zoo/MainAndSideTask/Award/";

        #endregion MainAndSideTaskAcceptPrompt

        #endregion SideTask

        #region FindEgg

        /// <summary>
        /// 表格内容
        /// </summary>
        public const string finEgg_Content = "MainCanvas/Panel/FindEgg/FindEggScrollView/Viewport/Content";

        /// <summary>
        /// 表格预制体
        /// </summary>
        public const string findEgg = "Prefabs/Zoo/Shop/OpenEgg";

        /// <summary>
        /// 关闭按钮
        /// </summary>
        public const string finEggClose = "MainCanvas/Panel/FindEgg/CloseBtn";
        /// <summary>
        /// 查看寻宝详情
        /// </summary>
        public const string finEgg_FindEggPrompt = "Prefabs/FindEgg/FindEggPrompt";
        /// <summary>
        /// 去研究所寻宝的按钮的路径
        /// </summary>
        public const string finEgg_GoStudyBtn = "MainCanvas/Panel/FindEgg/GoStudyBtn";

        /// <summary>
        /// 寻宝的按钮的路径
        /// </summary>
        public const string finEgg_EggBtn = "MainCanvas/Panel/FindEgg/EggBtn";

        /// <summary>
        /// 购买钻石界面的路径
        /// </summary>
        public const string finEgg_ShopBtn = "MainCanvas/Panel/FindEgg/ShopBtn";

        /// <summary>
        /// 文本框
        /// </summary>
        public const string finEgg_HintText = "MainCanvas/Panel/FindEgg/_HintText";

        /// <summary>
        /// 钻石购买按钮的路径
        /// </summary>
        public const string finEgg_DiamondBtn = "MainCanvas/Panel/FindEgg/DiamondBtn";

        /// <summary>
        /// The object name ends in "SharBtn", not "ShareBtn". The path has to match the object name
        /// exactly, so correcting only one of the two breaks the lookup.
        /// </summary>
        public const string finEgg_SharBtn = "MainCanvas/Panel/FindEgg/SharBtn";

        /// <summary>
        /// 当前金额不够 购买钻石界面
        /// </summary>
        public const string finEgg_BuyDiamond = "MainCanvas/Panel/FindEgg/BuyDiamond";

        /// <summary>
        /// 当前金额不够 购买钻石界面的  表格
        /// </summary>
        public const string finEgg_FindEggScrollView = "MainCanvas/Panel/FindEgg/FindEggScrollView";



        /// <summary>
        /// 替换表格
        /// </summary>
        public const string pay_BuyDiamondContentd = "BuyDiamond/Viewport/BuyDiamondContent";
        /// <summary>
        /// 表格预制体
        /// </summary>
        public const string pay_BuyDiamondGrid = "Prefabs/FindEgg/BuyDiamondGrid";

        /// <summary>
        /// 支付成功
        /// </summary>
        public const string pay_PaySuccess = "ShopPrefab/Hint/UIMaskRight/Hint";
        #endregion FindEgg

        #region DiscountPackage

        /// <summary>
        /// 预制体路径
        /// </summary>
        public const string discountPackage_Prefabs = "Prefabs/Zoo/DiscountPackage/";

        /// <summary>
        /// 计时器预制体
        /// </summary>
        public const string discountPackage_Count = "Prefabs/Zoo/DiscountPackage/DiscountPackagePrefab";

        /// <summary>
        /// 图片路径
        /// </summary>
        public const string discountPackage_ImagePrefabs = "UI/Builds/";

        #endregion DiscountPackage


        #region Fight

        /// <summary>
        /// 比分显示的位置
        /// </summary>
        public const string fight_scoreParent_ScoreAndBout = "MainCanvas/Panel/Fight/ScoreAndBout";
        /// <summary>
        /// 跳过按钮
        /// </summary>
        public const string fight_pass_SkipBtn = "MainCanvas/Panel/Fight/SkipBtn";
        /// <summary>
        /// 回合显示的位置
        /// </summary>
        public const string fight_bout = "MainCanvas/Panel/Fight/Bout";

        /// <summary>
        /// 倒计时位置
        /// </summary>
        public const string fight_321 = "MainCanvas/Panel/Fight/fight321/number";

        /// <summary>
        /// 图层
        /// </summary>
        public const string fight_Info = "MainCanvas/Panel/Fight/FightProcessScroll/Viewport/Content/FightProcessText";
        /// <summary>
        /// 赢了预制体
        /// </summary>
        public const string prefab_fight_win = "Prefabs/Fight/Win";
        /// <summary>
        /// 平局预制体
        /// </summary>
        public const string prefab_fight_back = "Prefabs/Fight/Back";


        //new
        /// <summary>
        /// 战斗报名
        /// </summary>
        public const string fightSystem_FightEnroll = "FightEnroll/Fights";
        /// <summary>
        /// 战斗生物
        /// </summary>
        public const string fightSystem_FightBiology = "FightEnroll/FightBiology";
        /// <summary>
        /// 商店活动
        /// </summary>
        public const string fightSystem_StoreMedalShop = "FightEnroll/MedalShopActivity";
        /// <summary>
        /// 倒计时
        /// </summary>
        public const string fightSystem_CountDownText = "FightEnroll/CountDownText";
        /// <summary>
        /// 奖牌记录
        /// </summary>
        public const string fightSystem_MedalShow = "FightEnroll/MedalShow";
        /// <summary>
        /// Direct child of "FightEnroll", next to the week medal slider. The path is relative to
        /// the object that contains FightEnroll.
        /// </summary>
        public const string fightSystem_WeekAwardImage = "FightEnroll/WeekAwardImage";
        /// <summary>
        /// 奖励掉落
        /// </summary>
        public const string fightSystem_WeekMedalSlide = "FightEnroll/WeekMedalSlide";
        /// <summary>
        /// 今日战斗
        /// </summary>
        public const string fightSystem_TodayFight = "TodayFight";
        /// <summary>
        /// 全部战斗
        /// </summary>
        public const string fightSystem_AllFight = "AllFight";

        /// <summary>
        /// 商店活动
        /// </summary>
        public const string fightSystem_MedalShop = "MedalShop";
        /// <summary>
        /// Template load path, not a scene path. The objects it creates are looked up with the
        /// "Prompt/FightChooseBiologyPrompt/..." paths further down.
        /// </summary>
        public const string fightSystem_Prefabs_FightChooseBiologyPrompt = "Prefabs/Fight/FightChooseBiologyPrompt";
        /// <summary>
        /// Loads the template named "TipInfo". The name of this entry does not match the asset
        /// name, so searching the assets for "AwakePrompt" will not find it.
        /// </summary>
        public const string fightSystem_AwakePrompt = "Prefabs/Fight/TipInfo";



        /// <summary>
        /// Contains a space in "Scroll View". The path must keep that space exactly as the object
        /// name has it.
        /// </summary>
        public const string medalShop_Content = "FightEnroll/MedalShopActivity/Scroll View/Viewport/Content";
        /// <summary>
        /// Template for one goods entry, created inside the medalShop_Content list.
        /// </summary>
        public const string medalShop_GoodsGrid = "Prefabs/Fight/GoodsGrid";
        /// <summary>
        /// Template for the quantity window. After it is created, its children are found through
        /// the medalTip_ paths, which all start at "Prompt/ChooseNum".
        /// </summary>
        public const string medalShop_ChooseNum = "Prefabs/Fight/ChooseNum";
        /// <summary>
        /// The medalTip_ paths assume the quantity window sits under a node named "Prompt". The
        /// window's own root must be named "ChooseNum" with a "background" child.
        /// </summary>
        public const string medalTip_TipOKBtn = "Prompt/ChooseNum/background/OKBtn";
        /// <summary>
        /// Close button under the same "background" node as the OK button. Its object name uses an
        /// underscore, unlike the "CloseBtn" naming used elsewhere.
        /// </summary>
        public const string medalTip_ShopClose_Button = "Prompt/ChooseNum/background/Close_Button";
        /// <summary>
        /// The slider sits one level deeper, under "Slider", together with the add and minus
        /// buttons. Moving the slider object breaks all three paths.
        /// </summary>
        public const string medalTip_NumberSlider = "Prompt/ChooseNum/background/Slider/NumberSlider";
        /// <summary>
        /// Shares the "Slider" parent with the slider itself.
        /// </summary>
        public const string medalTip_AddBtn = "Prompt/ChooseNum/background/Slider/AddBtn";
        /// <summary>
        /// Shares the "Slider" parent with the slider itself.
        /// </summary>
        public const string medalTip_MinusBtn = "Prompt/ChooseNum/background/Slider/MinusBtn";
        /// <summary>
        /// Number text directly under "background", not under "Slider", unlike the controls that
        /// change it.
        /// </summary>
        public const string medalTip_Number = "Prompt/ChooseNum/background/Number";

        /// <summary>
        ///选择提示的关闭按钮
        /// </summary>
        public const string fightChooseBiologyController_CloseBtn = "Prompt/FightChooseBiologyPrompt/CloseBtn";

        /// <summary>
        /// 生物的滚动图层
        /// </summary>
        public const string fightChooseBiologyController_BiologyContent = "Prompt/FightChooseBiologyPrompt/BiologyScroll/BiologyView/BiologyContent";

        /// <summary>
        /// 分类的滚动图层
        /// </summary>
        public const string fightChooseBiologyController_BioAttSortBtns = "Prompt/FightChooseBiologyPrompt/BioAttSortBtns";


        /// <summary>
        /// 布局里面 属性
        /// </summary>
        public const string fightFindEnemy_BiologyAttribute = "FightBiology/BiologyAttribute";

        /// <summary>
        /// 参赛生物按钮
        /// </summary>
        public const string fightFindEnemy_ChangeApplyBioBtm = "FightBiology/ChangeApplyBioBtm";
        /// <summary>
        /// 取消参赛按钮 
        /// </summary>
        public const string fightFindEnemy_CancelApplyBioBtm = "FightBiology/CancelApplyBioBtm";
        /// <summary>
        /// 技能
        /// </summary>
        public const string fightFindEnemy_Skills = "FightBiology/Skills";
        /// <summary>
        /// 战斗生物生物定位点
        /// </summary>
        public const string fightFindEnemy_BiologyPoint = "FightBiology/BiologyPoint";
        /// <summary>
        /// 战斗生物名
        /// </summary>
        public const string fightFindEnemy_BiologyName = "FightBiology/BiologyName";
        /// <summary>
        /// 开始战斗按钮
        /// </summary>
        public const string fightFindEnemy_MatchOpponentBtn = "FightBiology/MatchOpponentBtn";
        /// <summary>
        /// 暂时放弃
        /// </summary>
        public const string fightFindEnemy_ReturnBtn = "FightBiology/ReturnBtn";

        /// <summary>
        /// 技能介绍窗口预制体
        /// </summary>
        public const string diy_SkillIntroducePrompt = "Prefabs/Fight/SkillIntroducePrompt";
        #endregion Fight


        #region Storeroom

        /// <summary>
        /// 配件按钮的路径
        /// </summary>
        public const string storeroom_GoodsBtn = "GoodsBtn";

        /// <summary>
        /// 信件的按钮的路径
        /// </summary>
        public const string storeroom_LetterBtn = "LetterBtn";

        /// <summary>
        /// 仓库界面的路径
        /// </summary>
        public const string storeroom_GoodsController = "GoodsController";

        /// <summary>
        /// 外网仓库界面的路径
        /// </summary>
        public const string storeroom_LetterController = "LetterController";


        /// <summary>
        /// 按钮栏的路径
        /// </summary>
        public const string storeroom_Buttons = "GoodsController/Buttons";

        /// <summary>
        /// 背包切换界面的GroupBack的滚动条界面的路径
        /// </summary>
        public const string storeroom_GoodsGridControllersScrolls = "GoodsController/_GoodsGridControllersScroll";


        /// <summary>
        /// 仓库图层的路径
        /// </summary>
        public const string storeroom__GoodsGridControllersContent = "GoodsController/_GoodsGridControllersScroll/_GoodsGridControllersViev/_GoodsGridControllersContent";

        /// <summary>
        /// 信封界面的按钮图层的路径
        /// </summary>
        public const string storeroom_LetterChooseBtnContent = "LetterController/LetterChooseBtnScroll/LetterChooseBtnView/LetterChooseBtnContent";

        /// <summary>
        /// 信件界面的滚动条的路径
        /// </summary>
        public const string storeroom_LetterGridScroll = "LetterController/LetterGridScroll";

        /// <summary>
        /// 信件界面的图层的路径
        /// </summary>
        public const string storeroom_LetterGridContent = "LetterController/LetterGridScroll/LetterGridView/LetterGridContent";



        /// <summary>
        /// 仓库界面的图层预制体
        /// </summary>
        public const string storeroom_GoodsGridControllerPrefab = "Prefabs/Storeroom/GoodsGridController";

        /// <summary>
        /// 配件预制体
        /// </summary>
        public const string storeroom_GoodsGridPrefab = "Prefabs/Storeroom/StoreroomGoodsGrid";

        /// <summary>
        /// 信件界面选择按钮显示文本的预制体
        /// </summary>
        public const string storeroom_LetterChooseBtnGridPrefab = "Prefabs/Storeroom/LetterChooseBtnGrid";

        /// <summary>
        /// 信件预制体
        /// </summary>
        public const string storeroom_LetterGridPrefab = "Prefabs/Storeroom/LetterGrid";




        #endregion Storeroom

        #region PartsWarehouse



        /// <summary>
        /// 配件仓库关闭按钮
        /// </summary>
        public const string partsWarehouse_CloseBtn = "GrayBackground";


        /// <summary>
        /// 配件的数量
        /// </summary>
        public const string partsWarehouse_PartsNumber = "PartsWarehouse/Top/PartsNumber";

        /// <summary>
        /// 选择生物的按钮1
        /// </summary>
        public const string partsWarehouse_ChooseBioLocaBtns001 = "PartsWarehouse/ChooseParts/ChooseBioLocaBtns001";

        /// <summary>
        /// 选择生物的按钮2
        /// </summary>
        public const string partsWarehouse_ChooseBioLocaBtns002 = "PartsWarehouse/ChooseParts/ChooseBioLocaBtns002";

        /// <summary>
        /// 部件滚动图层
        /// </summary>
        public const string partsWarehouse_PartsScroll = "PartsWarehouse/ChooseParts/PartsScroll";

        /// <summary>
        /// 部件图层
        /// </summary>
        public const string partsWarehouse_PartsContent = "PartsWarehouse/ChooseParts/PartsScroll/Viewport/PartsContent";


        /// <summary>
        /// 配件信息的预制体
        /// </summary>
        public const string partsWarehouse_PartsInformationPrefab = "PartsInformationPrefab";

        /// <summary>
        /// 配件信息预制体的 配件
        /// </summary>
        public const string partsWarehouse_PartsInfor_Parts = "PartsInformationPrefab/PartsInformation/Parts/Parts";

        /// <summary>
        /// 配件信息预制体的 属性名字
        /// </summary>
        public const string partsWarehouse_PartsInfor_AttributeName = "PartsInformationPrefab/PartsInformation/AttributeShow/AttributeName";

        /// <summary>
        /// 配件信息预制体的 属性的数值
        /// </summary>
        public const string partsWarehouse_PartsInfor_AttributeNum = "PartsInformationPrefab/PartsInformation/AttributeShow/AttributeNum";

        /// <summary>
        /// 配件信息预制体的 配件的来源
        /// </summary>
        public const string partsWarehouse_PartsInfor_PartsSource = "PartsInformationPrefab/PartsInformation/PartsSource";

        /// <summary>
        /// 配件信息预制体的 制作的时间
        /// </summary>
        public const string partsWarehouse_PartsInfor_MakeTime = "PartsInformationPrefab/PartsInformation/MakeTime";

        /// <summary>
        /// 配件信息预制体的 制作需要消耗的数量
        /// </summary>
        public const string partsWarehouse_PartsInfor_ExpendNum = "PartsInformationPrefab/PartsInformation/ExpendShow/ExpendNum";

        /// <summary>
        /// 配件信息预制体的 销毁配件按钮
        /// </summary>
        public const string partsWarehouse_PartsInfor_DestroyBtn = "PartsInformationPrefab/PartsInformation/DestroyBtn";

        /// <summary>
        /// 配件信息预制体的 关闭按钮
        /// </summary>
        public const string partsWarehouse_PartsInfor_CloseBtn = "PartsInformationPrefab/PartsInformation/CloseBtn";

        /// <summary>
        /// 选择销毁配件数量的 窗口
        /// </summary>
        public const string partsWarehouse_ChooseDestroyPartsNumPrefab = "ChooseDestroyPartsNumPrefab";

        /// <summary>
        /// 选择销毁配件数量的 数量
        /// </summary>
        public const string partsWarehouse_DestroyParts_Number = "ChooseDestroyPartsNumPrefab/ChooseDestroyPartsNum/Number";

        /// <summary>
        /// 选择销毁配件数量的 数量的滑条
        /// </summary>
        public const string partsWarehouse_DestroyParts_NumberSlider = "ChooseDestroyPartsNumPrefab/ChooseDestroyPartsNum/NumberSlider";

        /// <summary>
        /// 选择销毁配件数量的 数量减按钮
        /// </summary>
        public const string partsWarehouse_DestroyParts_MinusBtn = "ChooseDestroyPartsNumPrefab/ChooseDestroyPartsNum/MinusBtn";

        /// <summary>
        /// 选择销毁配件数量的 数量加按钮
        /// </summary>
        public const string partsWarehouse_DestroyParts_AddBtn = "ChooseDestroyPartsNumPrefab/ChooseDestroyPartsNum/AddBtn";

        /// <summary>
        /// 选择销毁配件数量的 OK按钮
        /// </summary>
        public const string partsWarehouse_DestroyParts_OKBtn = "ChooseDestroyPartsNumPrefab/ChooseDestroyPartsNum/OKBtn";

        /// <summary>
        /// 选择销毁配件数量的 关闭按钮
        /// </summary>
        public const string partsWarehouse_DestroyParts_CloseBtn = "ChooseDestroyPartsNumPrefab/ChooseDestroyPartsNum/CloseBtn";

        /// <summary>
        /// 自身显示配件
        /// </summary>
        public const string partsWarehouse_PartsCont = "ShowParts/PartsScroll/PartsView/PartsCont";
        /// <summary>
        /// 自身生物按钮
        /// </summary>
        public const string partsWarehouse_Buttons = "ShowParts/Buttons";
        /// <summary>
        /// 自身关闭按键
        /// </summary>
        public const string partsWarehouse1_CloseBtn = "ShowParts/CloseBtn";



        #endregion PartsWarehouse

        #region PartsWarehousePrompt

        /// <summary>
        /// 配件信息的窗口的路径
        /// </summary>
        public const string partsWarehouse_PartsInformationPrompt = "PartsInformationPrompt";

        /// <summary>
        /// 配件信息配件的路径
        /// </summary>
        public const string partsWarehousePrompt_PartsGrid = "PartsInformationPrompt/_background/PartsGrid";

        /// <summary>
        /// 配件信息配件图片的路径
        /// </summary>
        public const string partsWarehousePrompt_PartImg = "PartsInformationPrompt/_background/PartsGrid/PartImg";

        /// <summary>
        /// 配件信息配件数量的路径
        /// </summary>
        public const string partsWarehousePrompt_PartNumText = "PartsInformationPrompt/_background/PartsGrid/PartNumImg/PartNumText";

        /// <summary>
        /// 配件信息配件名字的路径
        /// </summary>
        public const string partsWarehousePrompt_PartsName = "PartsInformationPrompt/_background/PartsName";

        /// <summary>
        /// 配件信息配件消耗类型的路径
        /// </summary>
        public const string partsWarehousePrompt_ExpendType = "PartsInformationPrompt/_background/ExpendShow/ExpendType";

        /// <summary>
        /// 配件信息配件消耗数量的数值的路径
        /// </summary>
        public const string partsWarehousePrompt_ExpendsNum = "PartsInformationPrompt/_background/ExpendShow/ExpendsNum";

        /// <summary>
        /// 配件信息配件属性名字的路径
        /// </summary>
        public const string partsWarehousePrompt_AttributeName = "PartsInformationPrompt/_background/AttributeShow/AttributeName";

        /// <summary>
        /// 配件信息配件属性数值的路径
        /// </summary>
        public const string partsWarehousePrompt_AttributeNum = "PartsInformationPrompt/_background/AttributeShow/AttributeNum";

        /// <summary>
        /// 配件信息配件制作时间的路径
        /// </summary>
        public const string partsWarehousePrompt_MakeTime = "PartsInformationPrompt/_background/MakeTime";

        /// <summary>
        /// 配件信息配件销毁按钮的路径
        /// </summary>
        public const string partsWarehousePrompt_DestroyBtn = "PartsInformationPrompt/_background/DestoryBtn";

        /// <summary>
        /// 配件信息的关闭按钮的路径
        /// </summary>
        public const string partsWarehousePrompt_PromptCloseBtn = "PartsInformationPrompt/_background/PromptCloseBtn";

        /// <summary>
        /// 选择销毁数量界面的路径
        /// </summary>
        public const string partsWarehousePrompt_ChooseDesNum = "PartsInformationPrompt/_background/ChooseDesNum";

        /// <summary>
        /// 销毁配件数量的路径
        /// </summary>
        public const string partsWarehouseDesNum_DesNumber = "PartsInformationPrompt/_background/ChooseDesNum/background/DesNumber";

        /// <summary>
        /// 减按钮的路径
        /// </summary>
        public const string partsWarehouseDesNum_MinusBtn = "PartsInformationPrompt/_background/ChooseDesNum/background/MinusBtn";

        /// <summary>
        /// 加按钮的路径
        /// </summary>
        public const string partsWarehouseDesNum_AddBtn = "PartsInformationPrompt/_background/ChooseDesNum/background/AddBtn";

        /// <summary>
        /// 销毁数量滑条的路径
        /// </summary>
        public const string partsWarehouseDesNum_NumberSlider = "PartsInformationPrompt/_background/ChooseDesNum/background/NumberSlider";

        /// <summary>
        /// 确定销毁的按钮的路径
        /// </summary>
        public const string partsWarehouseDesNum_OKBtn = "PartsInformationPrompt/_background/ChooseDesNum/background/OKBtn";

        /// <summary>
        /// 选择销毁数量界面关闭的按钮的路径
        /// </summary>
        public const string partsWarehouseDesNum_DesNumCloseBtn = "PartsInformationPrompt/_background/ChooseDesNum/background/DesNumCloseBtn";


        /// <summary>
        /// 配件仓库的预制体
        /// </summary>
        public const string partsWarehouse_PartsGridPrefabs = "Prefabs/PartsWarehouse/PartsWarehousePartsGrid";





        #endregion PartsWarehousePrompt

        #region DrawingCollect

        /// <summary>
        /// 收集器的滚动图层路径
        /// </summary>
        public const string DrawingCollect_BiologyGridScroll = "DrawingCollect/BiologyGridScroll";

        /// <summary>
        /// 收集器图层路径
        /// </summary>
        public const string DrawingCollect_BiologyGridContent = "DrawingCollect/BiologyGridScroll/Viewport/BiologyGridContent";

        /// <summary>
        /// 搜集器搜集的生物的种族的路径
        /// </summary>
        public const string DrawingCollect_CollectRaces = "Background/LeftMask/CollectRaces";
        /// <summary>
        /// 搜集器搜集的生物的风格的路径
        /// </summary>
        public const string DrawingCollect_StyleName = "DrawingCollect/ChooseStyleBtns/StyleName";

        /// <summary>
        /// 选择下一个风格的按钮
        /// </summary>
        public const string DrawingCollect_NextBtn = "DrawingCollect/ChooseStyleBtns/NextBtn";

        /// <summary>
        /// 选择上一个风格的按钮
        /// </summary>
        public const string DrawingCollect_LastBtn = "DrawingCollect/ChooseStyleBtns/LastBtn";

        /// <summary>
        /// 选择等级的按钮
        /// </summary>
        public const string DrawingCollect_ChooseGrade = "DrawingCollect/ChooseGrade";

        /// <summary>
        /// 寻找生物蛋的按钮
        /// </summary>
        public const string DrawingCollect_FindEgg = "DrawingCollect/FindEgg";

        /// <summary>
        /// 关闭按钮
        /// </summary>
        public const string DrawingCollect_CloseBtn = "DrawingCollect/CloseBtn";


        /// <summary>
        /// 生物风格的预制体
        /// </summary>
        public const string DrawingCollect_Prefab_StyleBiologyGrid = "Prefabs/Zoo/DrawingCollectPrefab/StyleBiologyGridPrefab";

        /// <summary>
        /// 图纸收集表格的背景预制体
        /// </summary>
        public const string DrawingCollect_Prefab_GridBackground = "Prefabs/Zoo/DrawingCollectPrefab/Background/";

        #endregion DrawingCollect


        #region BiologyInformation

        #region BiologyInformation

        /// <summary>
        /// 收集所有图纸图片的路径
        /// </summary>
        public const string BiologyInformation_CollectAllImage = "BiologyInformation/CollectAllImage";

        /// <summary>
        /// 生物信息的路径
        /// </summary>
        public const string BiologyInformation_BiologyInformation = "BiologyInformation";

        /// <summary>
        /// 生物定位图片的路径
        /// </summary>
        public const string BiologyInformation_BiologyPoint = "BiologyInformation/BiologyPoint";

        /// <summary>
        /// 获取生物的地点提示的路径
        /// </summary>
        public const string BiologyInformation_LocationShow = "BiologyInformation/LocationShow";

        /// <summary>
        /// 生物名字的路径
        /// </summary>
        public const string BiologyInformation_BiologyNameText = "BiologyInformation/BiologyIntroduce/BiologyNameImage/BiologyNameText";

        /// <summary>
        /// 生物介绍文本的路径
        /// </summary>
        public const string BiologyInformation_IntroduceText = "BiologyInformation/BiologyIntroduce/IntroduceText";

        /// <summary>
        /// 生物价格的路径
        /// </summary>
        public const string BiologyInformation_DiamondNum = "BiologyInformation/BiologyIntroduce/DiamondNum";

        /// <summary>
        /// 关闭按钮的路径
        /// </summary>
        public const string BiologyInformation_CloseBtn = "GrayBackground";

        #endregion BiologyInformation
        #region Drawing and DrawingInformation



        /// <summary>
        /// 图纸
        /// </summary>
        public const string BiologyInformation_DrawingInformation = "DrawingInformation";

        /// <summary>
        /// 关闭按钮
        /// </summary>
        public const string DrawingInformation_CloseBtn = "DrawingInformation/CloseBtn";

        /// <summary>
        /// 已有图纸图片
        /// </summary>
        public const string DrawingInformation_OwnDrawingInformation = "DrawingInformation/OwnDrawingInformation";

        /// <summary>
        /// 没有图纸图片
        /// </summary>
        public const string DrawingInformation_NoneDrawingInformation = "DrawingInformation/NoneDrawingInformation";

        /// <summary>
        /// 图纸名字
        /// </summary>
        public const string OwnDrawingInformation_DrawingName = "DrawingInformation/OwnDrawingInformation/DrawingName";

        /// <summary>
        /// 图纸属性的名字
        /// </summary>
        public const string OwnDrawingInformation_DrawingAttributeName = "DrawingInformation/OwnDrawingInformation/DrawingAttributeName";

        /// <summary>
        /// 图纸属性的数值
        /// </summary>
        public const string OwnDrawingInformation_DrawingAttributeNum = "DrawingInformation/OwnDrawingInformation/DrawingAttributeNum";

        /// <summary>
        /// 没有的图纸的名字
        /// </summary>
        public const string NoneDrawingInformation_DrawingName = "DrawingInformation/NoneDrawingInformation/DrawingName";


        /// <summary>
        /// 没有的图纸的获取方式
        /// </summary>
        public const string NoneDrawingInformation_AcquiringWay = "DrawingInformation/NoneDrawingInformation/AcquiringWay";

        #endregion Drawing And DrawingInformation

        #endregion BiologyInformation
        /// <summary>
        /// 关闭按钮的路径
        /// </summary>
        public const string _closeBtn = "CloseBtn";

        /// <summary>
        /// 分享按钮的路径
        /// </summary>
        public const string _shareBtn = "ShareBtn";

        /// <summary>
        /// 去升级位置道具的委托的提示窗口的路径
        /// </summary>
        public const string _hintPrefab = "Prefabs/BigMap/BigMapBioHint/Hint";


        //new
        /// <summary>
        /// 寻找生物蛋按钮未选中时的提示图片路径
        /// </summary>
        public const string ShopActivity_GoldFlicker_img1 = "ShopPrefab/EggBtn/UnselectedImg/Hint";
        /// <summary>
        /// 寻找生物蛋按钮选中时的提示图片路径
        /// </summary>
        public const string ShopActivity_GoldFlicker_img2 = "ShopPrefab/EggBtn/SelectedImg/Hint";
        /// <summary>
        /// 购买钻石  UI
        /// </summary>
        public const string ShopActivity_BuyDiamond_Trans = "ShopPrefab/BuyDiamond";

        /// <summary>
        /// 寻找生物蛋  滚动视野
        /// </summary>
        public const string ShopActivity_FindEggScrollView_Trans = "ShopPrefab/FindEggScrollView";

        /// <summary>
        /// 寻找生物蛋界面，关闭按钮
        /// </summary>
        public const string ShopActivity_Close_Btn = "ShopPrefab/CloseBtn";

        /// <summary>
        /// 寻找生物蛋界面， “寻找生物蛋”按钮
        /// </summary>
        public const string ShopActivity_EggBtn_Btn = "ShopPrefab/EggBtn";

        /// <summary>
        /// 寻找生物蛋界面， “购买钻石”按钮
        /// </summary>
        public const string ShopActivity_DiamondBtn_Btn = "ShopPrefab/DiamondBtn";
        /// <summary>
        /// 寻找生物蛋界面， 钻石数量文本
        /// </summary>
        public const string ShopActivity_Diamond_Text = "ShopPrefab/DiamondAndGoldNum/Diamond/DiamondNum";

        /// <summary>
        /// 寻找生物蛋界面， 金币数量文本
        /// </summary>
        public const string ShopActivity_Gold_Text = "ShopPrefab/DiamondAndGoldNum/Gold/GoldNum";
   



    /// <summary>
    /// 对话生物的预制体
    /// </summary>
    public const string sellBio_NPCEvaluate_Prefabs = "Prefabs/SellBiology/EvaluateGrid";
    /// <summary>
    /// Template for one selectable entry, in the same "Prefabs/SellBiology" folder as
    /// sellBio_NPCEvaluate_Prefabs.
    /// </summary>
    public const string sellBio_ChooseSellBiologyGrid_Prefabs = "Prefabs/SellBiology/ChooseSellBiologyGrid";

}
