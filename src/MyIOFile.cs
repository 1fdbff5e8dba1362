/*
 * Loads the game's configuration tables at startup and turns them into the shared lookup
 * structures that other code reads. Awake calls InitString, which loads each table from the
 * ConfigurationFilesNew folder through MyTools.LoadFile as a jagged array of text cells, one inner
 * array per row. It then calls InitDictionary, which walks those arrays row by row, converts cells
 * to numbers, vectors and small record objects, and adds them to static collections on
 * MyDictionary, MyData and Draribex.Data. Some steps read results of earlier ones: MyValueInit,
 * the small-area table and MyWishingWellInit read the static value table, and the
 * drawing-to-origin map reads both the drawing map and the original-biology map. The order inside
 * InitDictionary must therefore be kept. Most inserts use Add, so a repeated key in a table, or a
 * second run against collections that still hold the first run's entries, stops loading with an
 * exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class MyIOFile : MonoBehaviour
{
	/// <summary>
	/// This table is public and static, unlike the rest. InitString fills it like the others, but
	/// InitDictionary never converts it, so any reader gets the raw text cells exactly as loaded.
	/// </summary>
	public static string[][] accelerateDiamond;

	/// <summary>
	/// Each private table below holds the raw rows of one configuration file as InitString loads
	/// them, with row i and column j at table[i][j]. InitDictionary reads the cells by fixed column
	/// index, so inserting or reordering a column in a file shifts every later index used for that
	/// table.
	/// </summary>
	private string[][]	areaToUnlock2018;		//解锁新区域
	private string[][]	productionBuilding;		//生产建筑的基础表
	private string[][]	shopBuild;				//可建造建筑列表
	private string[][]	country;				//国家对应id
	private string[][]	myCurrency;				//单子表-货币表
	private string[][]	myProBuDescription;		//制作说明表
	private string[][]	strDraw;				//绘图魂兽表
	private string[][]	randomName;				//绘图临时表
	private string[][]	myPoolAsset;			//蛋池抽取魂兽概率表
	private string[][]	drawingRareAndLimt;		//绘图碎片权重表
	private string[][]	myIndent_MateriaTask;	//随机生成道具订单
	private string[][]	myIndent_BiologyTask;	//随机生成生物订单
	private string[][]	language;
	private string[][]	strMaterial;
	private string[][]	matrialStorage;
	private string[][]	shopBioShelf;
	private string[][]	myPoolInfo;				//抽蛋池加速所需时间配置表
	private string[][]	myMatetialShelf;		//道具橱柜和摆饰,商店用
	private string[][]	playerGride;
	private string[][]	myProBiology;			//生物制作表
	private string[][]	myValueNew;				//读静止数值表
	private string[][]	npc;
	private string[][]	myNpcPoint;				//npc行走点位表
	private string[][]	npcTalk;				//npc对话表
	private string[][]	originalStyleBiology;	//原始魂兽配置表
	private string[][]	myPickLocation;			//取道具点位表
	private string[][]	productionAttributeNew;
	private string[][]	shoppingNpc;
	private string[][]	sisterBrotherTalk;
	private string[][]	myMusic;
	private string[][]	unLockLevel;
	private string[][]	workSmallArea2018;		//小区工作配置表
	private string[][]	achievement;			//成就表
	private string[][]	achLanguage;			//成就语言表
	private string[][]	shop_Ornament;			//商店装潢_装饰配置表
	private string[][]	shop_WallDecoration;	//商店装潢_墙面装饰配置表
	private string[][]	shop_Floor;				//商店装潢_地板配置表
	private string[][]	shop_WallPaper;			//商店装潢_墙纸配置表
	private string[][]	system_ornament;		//系统装潢_装饰配置表
	private string[][]	shop_ShopExtend;		//商店用_扩建表
	private string[][]	wishingTree;			//许愿树配置表
	private string[][]	travelBusinessman;		//流浪商人货物表
	private string[][]	travelBusinessman_Point;// 流浪商人路点表
	private string[][]	captainBusinessman;		//队长商人货物表
	private string[][]	signIn;					//签到表
	private string[][]	giftPackage;			//礼包表
	private string[][]	storyLine_Letter;		//故事模式_邮件表
	private string[][]	storyLine_Goods;		//故事模式_货物表
	private string[][]	storyLineLG_Language;	//故事邮件货物语言表
	private string[][]	tree;					//获取基础材料表
	private string[][]	myNpcStories;			//Npc对话表
	private string[][]	myNpcStories_Language;	//Npc语言表
	private string[][]	myStoryLine_Task;		//主线任务表
	private string[][]	myStoryLine_TaskLanguage;//主线任务语言表
	private string[][]	shop_BuyCurrency;		//货币购买表
	private string[][]	myMusicController;		//音乐表
	private string[][]	likeWeekAward;			//好感宝箱表
	private string[][]	likeAll;				//好感等级表
	private string[][]	invitationAward;		//邀请码列表
	private string[][]	myBeginnerGuidance;		//新手教程表
	private string[][]	myBeginnerGuidanceLanguage;//新手教程语言表
	private string[][]	myTargetBeginnerGuidance;//活动新手指引表
	private string[][]	myTargetTask;			//目标任务表
	private string[][]	mySystemTask;			//系统任务表
	private string[][]	myMaterialWeightPoint;	//材料类型权重表
	private string[][]	myBuildPoint;			//模拟联网的权重表(新的是表现和交互两个权重)
	private string[][]	sceneTerrain_Cloud;		//场景地形表
	private string[][]	baseDrawing;			//魂兽基础表
	private string[][]	myNpcBase2018;			//NPC基础表
	private string[][]	myTaskExpBase;			//半成品任务值配置表
	private string[][]	mySevendayReward;		//7日签到表
	private string[][]	mySevendayRewardBase;	//7日签到奖励表
	private string[][]	myAvatarPictures;		//头像图片表
	private string[][]	myBiologySkill;			//魂兽技能配置表
	private string[][]	myPopularity;			//等级人气值配置表
	private string[][]	myRewardBase;			//奖励基础表
	private string[][]	myMonthlyCardTest;		//月卡功能表
	private string[][]	myIndentDrawingBase;	//订单魂兽基础表

	/// <summary>
	/// Folder name passed to MyTools.LoadFile for every table, so changing it redirects all loads
	/// at once.
	/// </summary>
	private string pathName = "ConfigurationFilesNew";

	/// <summary>
	/// Unity calls Awake when the component instance is loaded. The raw tables must be filled
	/// before InitDictionary runs, because every loop there reads the fields that InitString sets.
	/// </summary>
	void Awake()
	{
		//初始化一下string和数据
		InitString();
		InitDictionary();
	}


	/// <summary>
	/// This step only loads; no cell is parsed here, so a malformed number only surfaces later in
	/// InitDictionary. Several file names differ from their field names (the drawing-name group
	/// table comes from DrawingName and the base drawing list from EggPoolBase), so search by the
	/// quoted string when tracing a table back to its file.
	/// </summary>
	private void InitString()
	{
		// The material-shelf file is read once here but parsed twice in InitDictionary: once into
		// dicMaterialShelf and once into the 2018 shop shelf maps.
		myMatetialShelf = MyTools.LoadFile(pathName, "myMaterialShelf");
		country = MyTools.LoadFile(pathName, "Country");
		language = MyTools.LoadFile(pathName, "Language");
		strMaterial = MyTools.LoadFile(pathName, "Material");
		strDraw = MyTools.LoadFile(pathName, "Drawing");
		unLockLevel = MyTools.LoadFile(pathName, "UnLock");
		randomName = MyTools.LoadFile(pathName, "DrawingName");
		productionBuilding = MyTools.LoadFile(pathName, "Build");
		productionAttributeNew = MyTools.LoadFile(pathName, "ProductionAttributeNew");
		npc = MyTools.LoadFile(pathName, "NPCDATA");
		npcTalk = MyTools.LoadFile(pathName, "NpcTalk");
		// Assigned to the static field rather than an instance field, so the rows stay reachable
		// after this component is gone.
		accelerateDiamond = MyTools.LoadFile(pathName, "AccelerateDiamond");
		shoppingNpc = MyTools.LoadFile(pathName, "ShoppingNpc");
		originalStyleBiology = MyTools.LoadFile(pathName, "OriginalStyleBiology");
		myPoolInfo = MyTools.LoadFile(pathName, "MyEggPoolInfo");
		myPoolAsset = MyTools.LoadFile(pathName, "eggPoolAsset");
		drawingRareAndLimt = MyTools.LoadFile(pathName, "EggPoolAssetLimt");
		matrialStorage = MyTools.LoadFile(pathName, "MaterialStorage");
		playerGride = MyTools.LoadFile(pathName, "MyPlayerGrade");
		shopBuild = MyTools.LoadFile(pathName, "buildbase");
		shopBioShelf = MyTools.LoadFile(pathName, "myBioShelf");
		sisterBrotherTalk = MyTools.LoadFile(pathName, "SisterbrotherTalk");
		myValueNew = MyTools.LoadFile(pathName, "MyValueNew");
		myNpcPoint = MyTools.LoadFile(pathName, "NpcLocation");
		myPickLocation = MyTools.LoadFile(pathName, "PickLocation");
		myProBiology = MyTools.LoadFile(pathName, "MyProductionBiology");
		areaToUnlock2018 = MyTools.LoadFile(pathName, "AreaToUnlock2018");
		workSmallArea2018 = MyTools.LoadFile(pathName, "WorkSmallArea2018");
		myProBuDescription = MyTools.LoadFile(pathName, "Description");
		myCurrency = MyTools.LoadFile(pathName, "Currency");
		myMusic = MyTools.LoadFile(pathName, "SoundIndex");
		myIndent_MateriaTask = MyTools.LoadFile(pathName, "Indent_MaterialTask2018");
		myIndent_BiologyTask = MyTools.LoadFile(pathName, "Indent_BiologyTask2018");
		achievement = MyTools.LoadFile(pathName, "Achievement");
		achLanguage = MyTools.LoadFile(pathName, "AchLanguage");
		shop_Ornament = MyTools.LoadFile(pathName, "Shop_Ornament");
		shop_WallDecoration = MyTools.LoadFile(pathName, "Shop_WallDecoration");
		shop_Floor = MyTools.LoadFile(pathName, "Shop_Floor");
		shop_WallPaper = MyTools.LoadFile(pathName, "Shop_WallPaper");
		system_ornament = MyTools.LoadFile(pathName, "System_Ornament");
		shop_ShopExtend = MyTools.LoadFile(pathName, "Shop_ShopExtend");
		wishingTree = MyTools.LoadFile(pathName, "WishingTreeUIShow");
		travelBusinessman = MyTools.LoadFile(pathName, "TravelBusinessman");
		travelBusinessman_Point = MyTools.LoadFile(pathName, "TravelBusinessmanPoint");
		captainBusinessman = MyTools.LoadFile(pathName, "CaptainBusinessman");
		signIn = MyTools.LoadFile(pathName, "SignIn");
		giftPackage = MyTools.LoadFile(pathName, "giftpackage");
		storyLine_Letter = MyTools.LoadFile(pathName, "StoryLine_Letter");
		storyLine_Goods = MyTools.LoadFile(pathName, "StoryLine_Goods");
		storyLineLG_Language = MyTools.LoadFile(pathName, "StoryLineLG_Language");
		tree = MyTools.LoadFile(pathName, "DiggingTree");
		myNpcStories = MyTools.LoadFile(pathName, "NpcStories");
		myNpcStories_Language = MyTools.LoadFile(pathName, "NpcStories_Language");
		myStoryLine_Task = MyTools.LoadFile(pathName, "StoryLine_Task");
		myStoryLine_TaskLanguage = MyTools.LoadFile(pathName, "StoryLine_TaskLanguage");
		shop_BuyCurrency = MyTools.LoadFile(pathName, "Shop_BuyCurrency");
		myMusicController = MyTools.LoadFile(pathName, "MusicController");
		likeWeekAward = MyTools.LoadFile(pathName, "LikeWeekAward");
		likeAll = MyTools.LoadFile(pathName, "LikeAllTable");
		invitationAward = MyTools.LoadFile(pathName, "invitationAward");
		myBeginnerGuidance = MyTools.LoadFile(pathName, "BeginnerGuidance");
		myBeginnerGuidanceLanguage = MyTools.LoadFile(pathName, "BeginnerGuidanceLanguage");
		myTargetBeginnerGuidance = MyTools.LoadFile(pathName, "EventBeginnerGuidance");
		myTargetTask = MyTools.LoadFile(pathName, "TargetTask2018");
		myMaterialWeightPoint = MyTools.LoadFile(pathName, "MaterialLocal");
		myBuildPoint = MyTools.LoadFile(pathName, "BuildPoint");
		sceneTerrain_Cloud = MyTools.LoadFile(pathName, "SceneTerrain_Cloud");
		baseDrawing = MyTools.LoadFile(pathName, "EggPoolBase");
		mySystemTask = MyTools.LoadFile(pathName, "SysTask2018");
		myNpcBase2018 = MyTools.LoadFile(pathName, "NPCbase2018");
		myTaskExpBase = MyTools.LoadFile(pathName, "TaskExpBase2018");
		mySevendayReward = MyTools.LoadFile(pathName, "SevendayRewardID");
		mySevendayRewardBase = MyTools.LoadFile(pathName, "SevendayRewardBase");
		myAvatarPictures = MyTools.LoadFile(pathName, "AvatarPictures");
		myBiologySkill = MyTools.LoadFile(pathName, "BiologySkill");
		myPopularity = MyTools.LoadFile(pathName, "PopularityBase");
		myRewardBase = MyTools.LoadFile(pathName, "RewardBase");
		myMonthlyCardTest = MyTools.LoadFile(pathName, "MonthlyCardTest");
		myIndentDrawingBase = MyTools.LoadFile(pathName, "IndentDrawingBase");
	}


	/// <summary>
	/// Converts each raw table into typed entries in a fixed order. Columns are addressed by
	/// absolute index. Convert.ToInt32 and int.Parse throw on cells that are not whole numbers, and
	/// indexing throws when a row is shorter than the highest column read, so one bad row aborts
	/// every table after it. Nested maps use a create-on-first-use pattern: check the outer key,
	/// add an empty inner collection if it is missing, then add to that collection.
	/// </summary>
	private void InitDictionary()
	{
		//国家和表名的关系
		for(int i=0 ; i<country.Length ; i++)
		{
			// The key is the number in column 1 and the value is the name in column 0, the reverse
			// of the column order. A repeated number throws on Add.
			MyDictionary.dicCountry.Add(Convert.ToInt32(country[i][1]), country[i][0]);	//数字-表名
		}

		//语言
		for(int i=0 ; i<language.Length ; i++)
		{
			// A row of n cells yields n-2 strings, where string k comes from column k+2; for
			// example, the row ['k','x','a','b'] gives ['a','b'] under key 'k'.
			string[] tempStringArray = new string[language[i].Length-2];
			for(int j=0; j<tempStringArray.Length ; j++)
			{
				tempStringArray[j] = language[i][j+2];//跳过第一(LG_ID)和第0列(tableID)
			}
			// Unlike the other language tables below, a repeated key here is skipped instead of
			// throwing, so the first row with that key is the one kept.
			if(!MyDictionary.dicLanguageTable.ContainsKey(language[i][0]))//防止已经有了这个key
			{
				MyDictionary.dicLanguageTable.Add(language[i][0],tempStringArray);
			}
		}

		//我的静态数据表
		for(int i=0 ; i<myValueNew.Length ; i++)
		{
			// Repeated keys are allowed in the value table and the last row wins, because the else
			// branch overwrites the earlier value.
			if(!MyDictionary.dicMyValue.ContainsKey(myValueNew[i][0]))
			{
				MyDictionary.dicMyValue.Add(myValueNew[i][0], myValueNew[i][1]);
			}
			else
			{
				MyDictionary.dicMyValue[myValueNew[i][0]] = myValueNew[i][1];
			}
		}
		// Must run after the loop above, because it reads keys 1 to 14 from dicMyValue; a missing
		// key throws KeyNotFoundException at this point.
		MyValueInit();

		//Material表
		for(int i=0 ; i<strMaterial.Length ; i++)
		{
			// Reads columns 0 to 9, keyed by the material ID in column 0, so two rows with the
			// same ID throw on Add.
			MyMaterial tempData = new MyMaterial();
			tempData.MaterialtID = Convert.ToInt32(strMaterial[i][0]);
			tempData.MaterialtTypeID = Convert.ToInt32(strMaterial[i][1]);
			tempData.MaterialTypeName = strMaterial[i][2];
			tempData.MaterialPath = strMaterial[i][3];
			tempData.MaterialNameID = strMaterial[i][4];
			tempData.MaterialPic = strMaterial[i][5];
			tempData.MaterialPrice = Convert.ToInt32(strMaterial[i][6]);
			tempData.MaterialDescription = strMaterial[i][7];
			tempData.NeedDiamnod = Convert.ToInt32(strMaterial[i][8]);
			tempData.OpenLevel = Convert.ToInt32(strMaterial[i][9]);//通过设置表格，商店内的显示需求等级
			MyDictionary.dicMaterial.Add(tempData.MaterialtID, tempData);
		}

		//Drawing表
		for(int i=0 ; i<strDraw.Length ; i++)
		{
			// Reads columns 0 to 21. DrawingPic and Rarity stay as text here but are split later
			// when dicStrToOriginDrawID is built. Their formats (a part after '.' that is the
			// origin ID, and a part after '_' that is the rarity) therefore matter beyond this
			// loop.
			MyDrawing tempDrawing = new MyDrawing();
			tempDrawing.DrawingID = Convert.ToInt32(strDraw[i][0]);
			tempDrawing.DrawingPic = strDraw[i][1];
			tempDrawing.DrawingNameID = strDraw[i][2];
			tempDrawing.Rarity = strDraw[i][3];
			tempDrawing.StarLevel = strDraw[i][4];
			tempDrawing.DrawingOpenLevel = Convert.ToInt32(strDraw[i][5]);
			tempDrawing.DrawingPathTypeID = strDraw[i][6];
			tempDrawing.DrawingBoneID = Convert.ToInt32(strDraw[i][7]);
			tempDrawing.DrawingMakeAssetCost = strDraw[i][8].ToString();
			tempDrawing.DrawingUpStartGoldCoast = Convert.ToInt32(strDraw[i][9]);
			tempDrawing.DrawingUpStartNumCoast = Convert.ToInt32(strDraw[i][10]);
			tempDrawing.DrawingUpStartAssetCoast = strDraw[i][11];
			tempDrawing.DrawingMaking = Convert.ToInt32(strDraw[i][12]);
			tempDrawing.DrawingAttribute1 = Convert.ToInt32(strDraw[i][13]);
			tempDrawing.DrawingAttribute2 = Convert.ToInt32(strDraw[i][14]);
			tempDrawing.DrawingAttribute3 = Convert.ToInt32(strDraw[i][15]);
			tempDrawing.DrawingAttribute4 = Convert.ToInt32(strDraw[i][16]);
			tempDrawing.DrawingAttribute5 = Convert.ToInt32(strDraw[i][17]);
			tempDrawing.DrawingAttribute6 = Convert.ToInt32(strDraw[i][18]);
			tempDrawing.DrawingFunctionID = strDraw[i][19];
			tempDrawing.ChipAllNum = Convert.ToInt32(strDraw[i][20]);
			tempDrawing.Price = Convert.ToInt32(strDraw[i][21]);
			MyDictionary.dicDraw.Add(tempDrawing.DrawingID, tempDrawing);
		}

		//DrawingName表
		for(int i=0 ; i<randomName.Length ; i++)
		{
			// Column 0 is the name group ID and every later cell is one candidate name, so rows
			// may differ in length.
			string[] tempStringArray = new string[randomName[i].Length - 1];
			for(int j=0; j<tempStringArray.Length ; j++)
			{
				tempStringArray[j] = randomName[i][j+1];//跳过第0列(tableID)
			}
			MyDictionary.dicRandomName.Add(Convert.ToInt32(randomName[i][0]),tempStringArray);
			// The IDs are also appended to MyData.listDrawingName in file order. A repeated ID
			// would already have thrown on the Add above, so this loop never puts duplicates in
			// the list.
			MyData.listDrawingName.Add(Convert.ToInt32(randomName[i][0]));
		}

		//解锁等级的内容
		for(int i=0 ; i<unLockLevel.Length ; i++)
		{
			//如果这个key不在字典里，创建
			if(!MyDictionary.dicUnLockPart.ContainsKey(Convert.ToInt32(unLockLevel[i][0])))
			{
				// The inner map is created the first time an outer key appears, so rows that share
				// column 0 do not need to be adjacent in the file.
				Dictionary<int, string> temppp = new Dictionary<int, string>();
				MyDictionary.dicUnLockPart.Add(Convert.ToInt32(unLockLevel[i][0]), temppp);
			}
			// Outer key is column 0, inner key is column 1, value is column 2; for example, rows
			// (3,1,'a') and (3,2,'b') give {3: {1:'a', 2:'b'}}. A repeated column 0 and column 1
			// pair throws.
			MyDictionary.dicUnLockPart[Convert.ToInt32(unLockLevel[i][0])]
				.Add(Convert.ToInt32(unLockLevel[i][1]), unLockLevel[i][2]);
		}


		//!!!注意：暂时的默认部位名字的初始化,因为testUI和主游戏的不一样
		MyDictionary.dicDefaultName.Add("head", "defaultheadNew");
		// Together with the head entry above, maps the seven body-part keys to their default asset
		// names. These values are written in code, not read from any table.
		MyDictionary.dicDefaultName.Add("face", "defaultfaceNew");
		MyDictionary.dicDefaultName.Add("body", "defaultbodyNew");
		MyDictionary.dicDefaultName.Add("hand", "defaulthandNew");
		MyDictionary.dicDefaultName.Add("foot", "defaultfootNew");
		MyDictionary.dicDefaultName.Add("tail", "defaulttailNew");
		MyDictionary.dicDefaultName.Add("wing", "defaultwingNew");



		//玩家信息
		//ID相关
		MyDictionary.playerTable.Add("playerID","int");
		// With playerID above, records each player field name against a type name held as text
		// ('int' or 'string'). The list is fixed in code, not loaded from a file.
		MyDictionary.playerTable.Add("playerPhone","string");
		MyDictionary.playerTable.Add("playerQQ","string");
		MyDictionary.playerTable.Add("playerWeiChart","string");
		MyDictionary.playerTable.Add("playerFaceBook","string");
		//玩家基础信息
		MyDictionary.playerTable.Add("nickName","string");
		MyDictionary.playerTable.Add("grade","int");
		MyDictionary.playerTable.Add("experience","int");
		MyDictionary.playerTable.Add("diamond","int");
		MyDictionary.playerTable.Add("gold","int");
		MyDictionary.playerTable.Add("title","string");
		MyDictionary.playerTable.Add("playerPic","string");
		//玩家额外信息
		MyDictionary.playerTable.Add("manualNum","int");//操作的次数(给客户端一个起始)



		//MatetialShelf表
		for(int i=0 ; i<myMatetialShelf.Length ; i++)
		{
			// First of two passes over the material-shelf rows: reads columns 0 to 12 into
			// MyShelf. The same cells feed both passes under different names: columns 9 and 10 are
			// money and diamond here but cost type and cost number in the second pass, and column
			// 11 is a picture here but shopShowUI there.
			MyShelf tempShelf = new MyShelf();
			tempShelf.Shelf_ID = myMatetialShelf[i][0];
			tempShelf.Shelf_childID = Convert.ToInt32(myMatetialShelf[i][1]);
			tempShelf.Shelf_kind = Convert.ToInt32(myMatetialShelf[i][2]);

			tempShelf.Shelf_Name = myMatetialShelf[i][3];
			tempShelf.Shelf_Info = myMatetialShelf[i][4];
			tempShelf.Shelf_limt = Convert.ToInt32(myMatetialShelf[i][5]);

			tempShelf.Shelf_AddPersonValue = Convert.ToInt32(myMatetialShelf[i][6]);
			tempShelf.Shelf_unLockLevel = Convert.ToInt32(myMatetialShelf[i][7]);
			tempShelf.Shelf_shelfType = myMatetialShelf[i][8];

			tempShelf.Shelf_money = Convert.ToInt32(myMatetialShelf[i][9]);
			tempShelf.Shelf_diamond = Convert.ToInt32(myMatetialShelf[i][10]);
			tempShelf.Shelf_pic = myMatetialShelf[i][11];
			tempShelf.Shelf_Prefab = myMatetialShelf[i][12];
			// Keyed by the text ID in column 0 rather than a number, so IDs are matched as exact
			// strings.
			MyDictionary.dicMaterialShelf.Add(tempShelf.Shelf_ID, tempShelf);
		}


		//productionBuilding表
		for(int i=0 ; i<productionBuilding.Length ; i++)
		{
			//先判断这个编号的id是否存在于字典，如果不存在，添加一个字典.(这样可完成建筑种类的添加)
			if(!MyDictionary.dicProductionBuilding.ContainsKey(Convert.ToInt32(productionBuilding[i][0])))
			{
				// Outer key is the building ID from column 0; the inner map is keyed by level from
				// column 2, so each building holds one entry per level and a repeated building and
				// level pair throws.
				Dictionary<int, MyProductionBuilding> tempKindDictionary
					= new Dictionary<int, MyProductionBuilding>();
				MyDictionary.dicProductionBuilding.Add(Convert.ToInt32(productionBuilding[i][0]), tempKindDictionary);
			}

			MyProductionBuilding tempBuild = new MyProductionBuilding();
			tempBuild.BuildingID = Convert.ToInt32(productionBuilding[i][0]);
			tempBuild.BuildingNumberingID = Convert.ToInt32(productionBuilding[i][1]);
			tempBuild.BuildingLevel = Convert.ToInt32(productionBuilding[i][2]);
			tempBuild.BuildingPrefabName = productionBuilding[i][3];
			tempBuild.BuildingNameID = productionBuilding[i][4];
			tempBuild.BuildIntroduceID = productionBuilding[i][5];
			// Stored in thousandths, so a cell of 250 becomes 0.25f. Multiplying by 1.0f first
			// makes the division floating-point; plain integer division would turn 250/1000 into
			// 0.
			tempBuild.BiologyAttributeIncrement = (Convert.ToInt32(productionBuilding[i][6]))*1.0f/1000;
			tempBuild.UpgradeGoldCost = Convert.ToInt32(productionBuilding[i][7]);
			tempBuild.UpgradeDiamondCost = Convert.ToInt32(productionBuilding[i][8]);
			tempBuild.UpgradeAssetCost = productionBuilding[i][9];
			tempBuild.UpgradeTimeCost = Convert.ToInt32(productionBuilding[i][10]);
			tempBuild.ProductionMaterialTypeID = Convert.ToInt32(productionBuilding[i][11]);
			tempBuild.StorageUpperLimit = Convert.ToInt32(productionBuilding[i][12]);
			tempBuild.UpgradeCondition = Convert.ToInt32(productionBuilding[i][13]);
			tempBuild.BasicsWorkingTime = Convert.ToInt32(productionBuilding[i][14]);
			tempBuild.BasicsProductionInterval = Convert.ToInt32(productionBuilding[i][15]);
			tempBuild.Attribute_1_Demand = Convert.ToInt32(productionBuilding[i][16]);
			tempBuild.Attribute_2_Demand = Convert.ToInt32(productionBuilding[i][17]);
			tempBuild.Attribute_3_Demand = Convert.ToInt32(productionBuilding[i][18]);
			tempBuild.Attribute_4_Demand = Convert.ToInt32(productionBuilding[i][19]);
			tempBuild.Attribute_5_Demand = Convert.ToInt32(productionBuilding[i][20]);
			tempBuild.Attribute_6_Demand = Convert.ToInt32(productionBuilding[i][21]);
			tempBuild.LoveNumDemand = Convert.ToInt32(productionBuilding[i][22]);
			//然后添加一个等级
			MyDictionary.dicProductionBuilding[tempBuild.BuildingID].Add
				(tempBuild.BuildingLevel, tempBuild);
		}


		//MyProductionAttributeNew
		for(int i=0 ; i<productionAttributeNew.Length ; i++)
		{
			// Keyed by the attribute value itself. Both rates are thousandths, so 150 becomes
			// 0.15f.
			MyProductionAttributeNew tempInfo = new MyProductionAttributeNew();
			tempInfo.BiologyAttributeValue = Convert.ToInt32(productionAttributeNew[i][0]);
			tempInfo.IncreaseWorkingTime = Convert.ToInt32(productionAttributeNew[i][1])*1.0f/1000;
			tempInfo.ReduceProductionInterval = Convert.ToInt32(productionAttributeNew[i][2])*1.0f/1000;
			MyDictionary.dicProductionAttributeNew.Add(tempInfo.BiologyAttributeValue,tempInfo);
		}


		//NPC表
		for(int i=0 ; i<npc.Length ; i++)
		{
			// The speed coefficient (column 4) and the UI Y offset (column 10) are thousandths,
			// for example 1200 becomes 1.2f; the remaining columns are IDs kept as text.
			MyNpc tempNpc = new MyNpc();
			tempNpc.npcID = Convert.ToInt32(npc[i][0]);
			tempNpc.npcName = npc[i][1];
			tempNpc.npcPic = npc[i][2];
			tempNpc.npcPathType = Convert.ToInt32(npc[i][3]);
			tempNpc.npcSpeedCoefficient = Convert.ToInt32(npc[i][4])*1.0f/1000;
			tempNpc.npcPrefabID = npc[i][5];
			tempNpc.story_NpcBgID = npc[i][6];
			tempNpc.story_NpcIntroduceID = npc[i][7];
			tempNpc.story_NpcPortItemBgID = npc[i][8];
			tempNpc.npcAudioClipID = npc[i][9];
			tempNpc.npcUIOffset_Y = Convert.ToInt32(npc[i][10])*1.0f/1000;
			MyDictionary.dicMyNpcDate.Add(tempNpc.npcID,tempNpc);
		}


		//Talk表，字典添加
		for(int i=0 ; i<npcTalk.Length ; i++)
		{
			// Column 0 is the NPC ID and column 1 the name. Every cell from column 2 to the end of
			// the row becomes one line of TextAll, so talk rows may have any length of two or
			// more.
			MyNpcTalk tempalk = new MyNpcTalk();
			tempalk.NpcID = Convert.ToInt32(npcTalk[i][0]);
			tempalk.NpcName = npcTalk[i][1];
			tempalk.TextAll = new List<string>();
			for(int j=2 ; j<npcTalk[i].Length ; j++)
			{
				tempalk.TextAll.Add(npcTalk[i][j]);
			}
			MyDictionary.dicTalk.Add(tempalk.NpcID,tempalk);
		}

		//客户展台购物NPC表，字典添加
		for(int i=0; i<shoppingNpc.Length ; i++)
		{
			// Each row needs at least 14 cells: columns 2 to 7 fill the six high lines and columns
			// 8 to 13 the six low lines, and both arrays are fixed at six.
			MyShoppingNpc myShoppingNpc = new MyShoppingNpc();
			myShoppingNpc.npcID = Convert.ToInt32(shoppingNpc[i][0]);
			myShoppingNpc.attribute = Convert.ToInt32(shoppingNpc[i][1]);
			myShoppingNpc.highTalk = new string[6];
			myShoppingNpc.lowTalk = new string[6];

			myShoppingNpc.highTalk[0] = shoppingNpc[i][2].ToString();
			myShoppingNpc.highTalk[1] = shoppingNpc[i][3].ToString();
			myShoppingNpc.highTalk[2] = shoppingNpc[i][4].ToString();
			myShoppingNpc.highTalk[3] = shoppingNpc[i][5].ToString();
			myShoppingNpc.highTalk[4] = shoppingNpc[i][6].ToString();
			myShoppingNpc.highTalk[5] = shoppingNpc[i][7].ToString();

			myShoppingNpc.lowTalk[0] = shoppingNpc[i][8].ToString();
			myShoppingNpc.lowTalk[1] = shoppingNpc[i][9].ToString();
			myShoppingNpc.lowTalk[2] = shoppingNpc[i][10].ToString();
			myShoppingNpc.lowTalk[3] = shoppingNpc[i][11].ToString();
			myShoppingNpc.lowTalk[4] = shoppingNpc[i][12].ToString();
			myShoppingNpc.lowTalk[5] = shoppingNpc[i][13].ToString();

			MyDictionary.dicMyShoppingNpc.Add(myShoppingNpc.npcID,myShoppingNpc);
		}


		//原始魂兽配置表
		Dictionary<int, MyOriginalStyleBiology> dicTemp = new Dictionary<int, MyOriginalStyleBiology>();
		// Each row goes into two maps: a temporary one keyed by SortID from column 10, which is
		// reordered below, and dicMyOriginalStyleBiologyWithID keyed by the biology ID from column
		// 0. SortID and biology ID must each be unique.
		for(int i=0 ; i<originalStyleBiology.Length ; i++)
		{
			MyOriginalStyleBiology tempData = new MyOriginalStyleBiology();
			tempData.OriginalBiologyID = Convert.ToInt32(originalStyleBiology[i][0]);
			tempData.OriginalBiologyStyle = originalStyleBiology[i][1];
			tempData.StyleNameLanguageID = originalStyleBiology[i][2];
			tempData.UnlockLevel = Convert.ToInt32(originalStyleBiology[i][3]);
			tempData.BoneID = Convert.ToInt32(originalStyleBiology[i][4]);
			tempData.Rare = Convert.ToInt32(originalStyleBiology[i][5]);
			tempData.OriginalBiologyPartsID = originalStyleBiology[i][6];
			tempData.BiologyNameLanguageID = originalStyleBiology[i][7];
			tempData.BiologyInfoLanguageID = originalStyleBiology[i][8];
			tempData.AwardDiamond = Convert.ToInt32(originalStyleBiology[i][9]);
			
			tempData.SortID = Convert.ToInt32(originalStyleBiology[i][10]);
			dicTemp.Add(tempData.SortID, tempData);

			MyDictionary.dicMyOriginalStyleBiologyWithID.Add(tempData.OriginalBiologyID, tempData);
		}
		// Replaces the static map with a new dictionary, filled by inserting the temporary entries
		// in ascending SortID order; SortIDs read as 5, 2, 9 are inserted as 2, 5, 9.
		MyDictionary.dicMyOriginalStyleBiology = dicTemp.OrderBy(p => p.Key)
            .ToDictionary(p => p.Key, o => o.Value);


		//字符串转为原始魂兽ID的字典
		foreach(int key in MyDictionary.dicDraw.Keys)
		{
			// For each drawing, the part after the first '.' in DrawingPic is the origin ID
			// ('pic.12' gives 12), and the part after the first '_' in Rarity is its rarity ('r_3'
			// gives 3). The picture text maps to the drawing key only when that rarity equals the
			// origin's Rare and the text is not mapped yet, so the first match in dicDraw key
			// order wins. A picture without '.', or an origin ID missing from the map, throws.
			string strTemp = MyDictionary.dicDraw[key].DrawingPic;
			int intTemp = Convert.ToInt32(strTemp.Split('.')[1]);
			int rare = MyDictionary.dicMyOriginalStyleBiologyWithID[intTemp].Rare;
			int rare2 = Convert.ToInt32(MyDictionary.dicDraw[key].Rarity.Split('_')[1]);
			if( rare2 == rare && !MyDictionary.dicStrToOriginDrawID.ContainsKey(strTemp))
			{
				MyDictionary.dicStrToOriginDrawID.Add(strTemp, key);
			}
		}



		//EggPoolInfo表,字典添加
		for(int i=0 ; i<myPoolInfo.Length ; i++)
		{
			// Pool ID is in column 0; money, ticket count and time are in columns 1 to 3 as whole
			// numbers, with no scaling.
			MyEggPoolInfo tempInfo = new MyEggPoolInfo();
			tempInfo.PoolID = Convert.ToInt32(myPoolInfo[i][0]);
			tempInfo.Money = Convert.ToInt32(myPoolInfo[i][1]);
			tempInfo.TicketNum = Convert.ToInt32(myPoolInfo[i][2]);
			tempInfo.NeedTime = Convert.ToInt32(myPoolInfo[i][3]);
			MyDictionary.dicMyEggPool.Add(tempInfo.PoolID,tempInfo);
		}

		//EggPoolAsset改这个表（钻石抽的,字典添加）
		for(int i=0 ; i<myPoolAsset.Length ; i++)
		{
			// Maps a pool number to one asset number. A pool may appear only once, since Add
			// throws on a repeated key.
			int pool = Convert.ToInt32(myPoolAsset[i][0]);
			int asset = Convert.ToInt32(myPoolAsset[i][1]);
			MyDictionary.dicAssetFile.Add(pool,asset);
		}

		//EggPoolAssetLimt表，字典添加
		for(int i=0 ; i<drawingRareAndLimt.Length ; i++)
		{
			// The value is a two-element array, with index 0 for the chip count and index 1 for
			// the colour probability, keyed by the rarity in column 0.
			int[] chipAndColor = new int[2];
			int rare = Convert.ToInt32(drawingRareAndLimt[i][0]);
			chipAndColor[0] = Convert.ToInt32(drawingRareAndLimt[i][1]);	//碎片
			chipAndColor[1] = Convert.ToInt32(drawingRareAndLimt[i][2]);	//颜色的概率
			MyDictionary.dicChipLimt.Add(rare, chipAndColor);
		}
		
		//MyMatelialStorage表，字典添加
		for(int i=0 ; i<matrialStorage.Length ; i++)
		{
			// Nested first by storage ID and then by storage level, using the same
			// create-on-first-use pattern as the unlock table; a repeated ID and level pair
			// throws.
			MaterialStorage myMaterialStorage = new MaterialStorage();
			myMaterialStorage.StorageID = Convert.ToInt32(matrialStorage[i][0]);
			myMaterialStorage.StorageLeve = Convert.ToInt32(matrialStorage[i][1]);
			myMaterialStorage.StorageMaxNum = Convert.ToInt32(matrialStorage[i][2]);
			myMaterialStorage.StorageCostGold = Convert.ToInt32(matrialStorage[i][3]);
			myMaterialStorage.StorageCostDiamond = Convert.ToInt32(matrialStorage[i][4]);
			myMaterialStorage.StorageCostMaterial = matrialStorage[i][5];

			//如果这个key不在字典里，创建
			if(!MyDictionary.dicMaterialStorage.ContainsKey(myMaterialStorage.StorageID))
			{
				Dictionary<int, MaterialStorage> temppp
					= new Dictionary<int, MaterialStorage>();
				MyDictionary.dicMaterialStorage.Add(myMaterialStorage.StorageID, temppp);
			}
			MyDictionary.dicMaterialStorage[myMaterialStorage.StorageID].Add
				(myMaterialStorage.StorageLeve,myMaterialStorage);
		}


		//MyPlayerGrade表
		for(int i=0 ; i<playerGride.Length ; i++)
		{
			// Reads columns 0 to 12 per level. Columns 3, 6 and 7 hold '|'-separated lists, which
			// are split here.
			PlayerUpLevel temp = new PlayerUpLevel();
			temp.PlayerLevel = Convert.ToInt32(playerGride[i][0]);
			temp.PlayExp = Convert.ToInt32(playerGride[i][1]);
			temp.AwardDrawing = Convert.ToInt32(playerGride[i][2]);
			temp.UnLockList = playerGride[i][3].Split('|');
			temp.Gold = Convert.ToInt32(playerGride[i][4]);
			temp.Diamond = Convert.ToInt32(playerGride[i][5]);
			// A material cell whose first entry is '0' means no materials and gets an empty
			// dictionary. Otherwise each 'id*count' entry is added, so '5*3|7*1' gives {5:3, 7:1}.
			// Only the first entry is compared with '0'.
			string[] mate = playerGride[i][6].Split('|');
			if(mate[0] == "0")
			{
				temp.MaterialDic = new Dictionary<int, int>();
			}
            else
            {
				for(int j=0 ; j<mate.Length ; j++)
				{
					temp.MaterialDic.Add(Convert.ToInt32(mate[j].Split('*')[0]),Convert.ToInt32(mate[j].Split('*')[1]));
				}
			}
			// Tickets use the same format as the material cell: '0' for none, or 'id*count'
			// entries joined by '|'.
			string[] ticket = playerGride[i][7].Split('|');
			if(ticket[0] == "0")
			{
				temp.TicketDic = new Dictionary<int, int>();
			}
            else
            {
				for(int j=0 ; j<ticket.Length ; j++)
				{
					temp.TicketDic.Add(Convert.ToInt32(ticket[j].Split('*')[0]),Convert.ToInt32(ticket[j].Split('*')[1]));
				}
			}
			temp.UnLockTitleLangID = playerGride[i][8];
			temp.GoToType = Convert.ToInt32(playerGride[i][9]);
			temp.TabOne = Convert.ToInt32(playerGride[i][10]);
			temp.TabTwo = Convert.ToInt32(playerGride[i][11]);
            temp.center = playerGride[i][12];
            // Keyed by player level, so a repeated level throws.
            MyDictionary.dicPlayerUpLevel.Add(temp.PlayerLevel, temp);
		}

		//MyBuild表
		for(int i=0 ; i<shopBuild.Length ; i++)
		{
			// Three cost tiers: columns 5 to 10 alternate cost type and amount, columns 11 to 13
			// are build times, and columns 15 to 17 are opening levels. They are written into
			// indexes 0 to 2 of the arrays that MyShopBuild provides.
			MyShopBuild tempData = new MyShopBuild();
			tempData.noID = Convert.ToInt32(shopBuild[i][0]);
			tempData.buildPrefab = shopBuild[i][1];
			tempData.buildName = shopBuild[i][2];
			tempData.buildInfo = shopBuild[i][3];
			tempData.limt = Convert.ToInt32(shopBuild[i][4]);

			tempData.costType[0] = Convert.ToInt32(shopBuild[i][5]);
			tempData.costMoney[0] = Convert.ToInt32(shopBuild[i][6]);
			tempData.costType[1] = Convert.ToInt32(shopBuild[i][7]);
			tempData.costMoney[1] = Convert.ToInt32(shopBuild[i][8]);
			tempData.costType[2] = Convert.ToInt32(shopBuild[i][9]);
			tempData.costMoney[2] = Convert.ToInt32(shopBuild[i][10]);
			tempData.costTime[0] = Convert.ToInt32(shopBuild[i][11]);
			tempData.costTime[1] = Convert.ToInt32(shopBuild[i][12]);
			tempData.costTime[2] = Convert.ToInt32(shopBuild[i][13]);
			tempData.buildPic = shopBuild[i][14];
			tempData.openLevel[0] = Convert.ToInt32(shopBuild[i][15]);
			tempData.openLevel[1] = Convert.ToInt32(shopBuild[i][16]);
			tempData.openLevel[2] = Convert.ToInt32(shopBuild[i][17]);
			tempData.dicKey = shopBuild[i][18];
			tempData.shopPrefabID = shopBuild[i][19];
			tempData.buildID = Convert.ToInt32(shopBuild[i][20]);

			MyDictionary.dicShopBuild.Add(tempData.noID,tempData);
		}

		//shopBioShelf
		for(int i=0 ; i<shopBioShelf.Length ; i++)
		{
			// Reads columns 0 to 13, keyed by the numeric shelf ID in column 0.
			MyShopBioShelf2018 tempData = new MyShopBioShelf2018();
			tempData.shelfID = Convert.ToInt32(shopBioShelf[i][0]);
			tempData.shelfName = shopBioShelf[i][1];
			tempData.shelfCostType = Convert.ToInt32(shopBioShelf[i][2]);
			tempData.shelfCostNum = Convert.ToInt32(shopBioShelf[i][3]);
			tempData.shelfUnLockLevel = Convert.ToInt32(shopBioShelf[i][4]);
			tempData.shelfPic = shopBioShelf[i][5];
			tempData.shelfPrefabs = shopBioShelf[i][6];
			tempData.shelfInfo = shopBioShelf[i][7];
			tempData.dicKey = shopBioShelf[i][8];
			tempData.shopPrefabInShop = shopBioShelf[i][9];
			tempData.shopShowUI = shopBioShelf[i][10];
			tempData.needPopularity = Convert.ToInt32(shopBioShelf[i][11]);
			tempData.sellPrice = Convert.ToInt32(shopBioShelf[i][12]);
			tempData.multiple = Convert.ToInt32(shopBioShelf[i][13]);

			MyDictionary.dicMyShopShelf2018.Add(tempData.shelfID,tempData);
		}
		// Runs once, after all rows are in. The static field is then reassigned to whatever
		// MyTools.DictionarySort returns for ValueUp.
		MyDictionary.dicMyShopShelf2018 = MyTools.DictionarySort(MyDictionary.dicMyShopShelf2018, MyDictionarySort.ValueUp);


		//商店所用的，摆件柜子表
		for(int i=0 ; i<myMatetialShelf.Length ; i++)
		{
			// Second pass over the material-shelf rows. It reads columns 0 to 18, so every row
			// needs 19 cells, and it keys by the same text ID as dicMaterialShelf.
			MyShopMaterialShelf2018 tempShelf = new MyShopMaterialShelf2018();
			tempShelf.shelfID = myMatetialShelf[i][0];
			tempShelf.shelfChildID = Convert.ToInt32(myMatetialShelf[i][1]);
			tempShelf.shelfKind = Convert.ToInt32(myMatetialShelf[i][2]);

			tempShelf.shelfName = myMatetialShelf[i][3];
			tempShelf.shelfInfo = myMatetialShelf[i][4];
			tempShelf.shelfLimt = Convert.ToInt32(myMatetialShelf[i][5]);

			tempShelf.shelfNeedPersonValue = Convert.ToInt32(myMatetialShelf[i][6]);
			tempShelf.shelfUnLockLevel = Convert.ToInt32(myMatetialShelf[i][7]);
			tempShelf.shelfShelfType = myMatetialShelf[i][8];

			tempShelf.shelfCostType = Convert.ToInt32(myMatetialShelf[i][9]);
			tempShelf.shelfCostNum = Convert.ToInt32(myMatetialShelf[i][10]);
			tempShelf.shopShowUI = myMatetialShelf[i][11];
			tempShelf.shelfPrefab = myMatetialShelf[i][12];
			tempShelf.dicKey = myMatetialShelf[i][13];//同时相当于material的type
			tempShelf.shopPrefabID = myMatetialShelf[i][14];
			tempShelf.img_UpName = myMatetialShelf[i][15];
			tempShelf.img_DownName = myMatetialShelf[i][16];
			tempShelf.sellPrice = Convert.ToInt32(myMatetialShelf[i][17]);
			tempShelf.multiple = Convert.ToInt32(myMatetialShelf[i][18]);

			MyDictionary.dicMyShopMaterialShelf2018.Add(tempShelf.shelfID,tempShelf);

			//分类
			switch(tempShelf.shelfKind)
			{
			// Each shelf is also copied field by field into one of four kind-specific maps, chosen
			// by the kind in column 2. A kind outside 1 to 4 matches no case and stays only in
			// dicMyShopMaterialShelf2018.
			case 1:
				MyShopMateriShelf_1 t_1 = new MyShopMateriShelf_1();
				t_1.shelfID = tempShelf.shelfID;
				t_1.shelfChildID = tempShelf.shelfChildID;
				t_1.shelfKind = tempShelf.shelfKind;
				t_1.shelfName = tempShelf.shelfName;
				t_1.shelfInfo = tempShelf.shelfInfo;
				t_1.shelfLimt = tempShelf.shelfLimt;
				t_1.shelfNeedPersonValue = tempShelf.shelfNeedPersonValue;
				t_1.shelfUnLockLevel = tempShelf.shelfUnLockLevel;
				t_1.shelfShelfType = tempShelf.shelfShelfType;
				t_1.shelfCostType = tempShelf.shelfCostType;
				t_1.shelfCostNum = tempShelf.shelfCostNum;
				t_1.shopShowUI = tempShelf.shopShowUI;
				t_1.shelfPrefab = tempShelf.shelfPrefab;
				t_1.dicKey = tempShelf.dicKey;
				t_1.shopPrefabID = tempShelf.shopPrefabID;
				t_1.img_UpName = tempShelf.img_UpName;
				t_1.img_DownName = tempShelf.img_DownName;
				t_1.sellPrice = tempShelf.sellPrice;

				MyDictionary.dicMyShopMaterialShelf2018_1.Add(t_1.shelfID,t_1);
				break;
			case 2:
				MyShopMateriShelf_2 t_2 = new MyShopMateriShelf_2();
				t_2.shelfID = tempShelf.shelfID;
				t_2.shelfChildID = tempShelf.shelfChildID;
				t_2.shelfKind = tempShelf.shelfKind;
				t_2.shelfName = tempShelf.shelfName;
				t_2.shelfInfo = tempShelf.shelfInfo;
				t_2.shelfLimt = tempShelf.shelfLimt;
				t_2.shelfNeedPersonValue = tempShelf.shelfNeedPersonValue;
				t_2.shelfUnLockLevel = tempShelf.shelfUnLockLevel;
				t_2.shelfShelfType = tempShelf.shelfShelfType;
				t_2.shelfCostType = tempShelf.shelfCostType;
				t_2.shelfCostNum = tempShelf.shelfCostNum;
				t_2.shopShowUI = tempShelf.shopShowUI;
				t_2.shelfPrefab = tempShelf.shelfPrefab;
				t_2.dicKey = tempShelf.dicKey;
				t_2.shopPrefabID = tempShelf.shopPrefabID;
				t_2.img_UpName = tempShelf.img_UpName;
				t_2.img_DownName = tempShelf.img_DownName;
				t_2.sellPrice = tempShelf.sellPrice;

				MyDictionary.dicMyShopMaterialShelf2018_2.Add(t_2.shelfID,t_2);
				break;
			case 3:
				MyShopMateriShelf_3 t_3 = new MyShopMateriShelf_3();
				t_3.shelfID = tempShelf.shelfID;
				t_3.shelfChildID = tempShelf.shelfChildID;
				t_3.shelfKind = tempShelf.shelfKind;
				t_3.shelfName = tempShelf.shelfName;
				t_3.shelfInfo = tempShelf.shelfInfo;
				t_3.shelfLimt = tempShelf.shelfLimt;
				t_3.shelfNeedPersonValue = tempShelf.shelfNeedPersonValue;
				t_3.shelfUnLockLevel = tempShelf.shelfUnLockLevel;
				t_3.shelfShelfType = tempShelf.shelfShelfType;
				t_3.shelfCostType = tempShelf.shelfCostType;
				t_3.shelfCostNum = tempShelf.shelfCostNum;
				t_3.shopShowUI = tempShelf.shopShowUI;
				t_3.shelfPrefab = tempShelf.shelfPrefab;
				t_3.dicKey = tempShelf.dicKey;
				t_3.shopPrefabID = tempShelf.shopPrefabID;
				t_3.img_UpName = tempShelf.img_UpName;
				t_3.img_DownName = tempShelf.img_DownName;
				t_3.sellPrice = tempShelf.sellPrice;

				MyDictionary.dicMyShopMaterialShelf2018_3.Add(t_3.shelfID,t_3);
				break;
			case 4:
				MyShopMateriShelf_4 t_4 = new MyShopMateriShelf_4();
				t_4.shelfID = tempShelf.shelfID;
				t_4.shelfChildID = tempShelf.shelfChildID;
				t_4.shelfKind = tempShelf.shelfKind;
				t_4.shelfName = tempShelf.shelfName;
				t_4.shelfInfo = tempShelf.shelfInfo;
				t_4.shelfLimt = tempShelf.shelfLimt;
				t_4.shelfNeedPersonValue = tempShelf.shelfNeedPersonValue;
				t_4.shelfUnLockLevel = tempShelf.shelfUnLockLevel;
				t_4.shelfShelfType = tempShelf.shelfShelfType;
				t_4.shelfCostType = tempShelf.shelfCostType;
				t_4.shelfCostNum = tempShelf.shelfCostNum;
				t_4.shopShowUI = tempShelf.shopShowUI;
				t_4.shelfPrefab = tempShelf.shelfPrefab;
				t_4.dicKey = tempShelf.dicKey;
				t_4.shopPrefabID = tempShelf.shopPrefabID;
				t_4.img_UpName = tempShelf.img_UpName;
				t_4.img_DownName = tempShelf.img_DownName;
				t_4.sellPrice = tempShelf.sellPrice;

				MyDictionary.dicMyShopMaterialShelf2018_4.Add(t_4.shelfID,t_4);
				break;
			}
		}
		// Each of the four kind maps is reassigned to its DictionarySort result for ValueUp, only
		// after the loop has filled all of them.
		MyDictionary.dicMyShopMaterialShelf2018_1 = MyTools.DictionarySort(MyDictionary.dicMyShopMaterialShelf2018_1, MyDictionarySort.ValueUp);
		MyDictionary.dicMyShopMaterialShelf2018_2 = MyTools.DictionarySort(MyDictionary.dicMyShopMaterialShelf2018_2, MyDictionarySort.ValueUp);
		MyDictionary.dicMyShopMaterialShelf2018_3 = MyTools.DictionarySort(MyDictionary.dicMyShopMaterialShelf2018_3, MyDictionarySort.ValueUp);
		MyDictionary.dicMyShopMaterialShelf2018_4 = MyTools.DictionarySort(MyDictionary.dicMyShopMaterialShelf2018_4, MyDictionarySort.ValueUp);

		//sisterBrotherTalk
		for(int i=0 ; i<sisterBrotherTalk.Length ; i++)
		{
			// Column 0 is the key and every later cell becomes one line of the list; a repeated
			// key throws.
			List<string> temp = new List<string>();
			for(int j=1 ; j<sisterBrotherTalk[i].Length ; j++)
			{
				temp.Add(sisterBrotherTalk[i][j]);
			}
			MyDictionary.dicSisterBrotherTalk.Add(Convert.ToInt32(sisterBrotherTalk[i][0]), temp);
		}


		//读取文件中NPC行走点表
		for(int i=0; i<myNpcPoint.Length ; i++)
		{
			// Coordinates are stored in thousandths: cells 1500, 0, -2000 give (1.5, 0, -2). These
			// cells go through float.Parse, unlike the Convert.ToInt32 used for most tables, so
			// they may also hold decimals.
			float x = float.Parse(myNpcPoint[i][1])/1000.0f;
			float y = float.Parse(myNpcPoint[i][2])/1000.0f;
			float z = float.Parse(myNpcPoint[i][3])/1000.0f;
			Vector3 v = new Vector3(x,y,z);
			MyDictionary.MyNpcPoint.Add(Convert.ToInt32(myNpcPoint[i][0]),v);
		}

		//读取取道具点位表
		for(int i=0; i<myPickLocation.Length ; i++)
		{
			// Uses the same thousandths layout as the walking points, keyed by the pick location
			// ID in column 0.
			float x = float.Parse(myPickLocation[i][1]) / 1000.0f;
			float y = float.Parse(myPickLocation[i][2]) / 1000.0f;
			float z = float.Parse(myPickLocation[i][3]) / 1000.0f;
			Vector3 v = new Vector3(x,y,z);
			MyDictionary.dicPickLocation.Add(Convert.ToInt32(myPickLocation[i][0]),v);
		}


		//生物制作表
		for(int i=0 ; i<myProBiology.Length ; i++)
		{
			// Reads only columns 0 to 3; any later cells are ignored.
			MyProductionBiology db = new MyProductionBiology();
			db.Id = Convert.ToInt32(myProBiology[i][0]);
			db.OpenLevel = Convert.ToInt32(myProBiology[i][1]);
			db.GoldCost = Convert.ToInt32(myProBiology[i][2]);
			db.DiamondCost = Convert.ToInt32(myProBiology[i][3]);
			MyDictionary.dicMyProBiology.Add(db.Id, db);
		}


		//AreaToUnlock2018解锁表
		for(int i=0 ; i<areaToUnlock2018.Length ; i++)
		{
			// Pos takes columns 5 and 6 as whole numbers without scaling, with z fixed at 0,
			// unlike the thousandth-scaled scene points.
			MyAreaConditionsToUnlock2018 temp = new MyAreaConditionsToUnlock2018();
			temp.AreaID = Convert.ToInt32(areaToUnlock2018[i][0]);
			temp.AreaNameLangID = areaToUnlock2018[i][1];
			temp.AreaSynopsisLangID = areaToUnlock2018[i][2];
			temp.OpenPrec_Level = Convert.ToInt32(areaToUnlock2018[i][3]);
			temp.AreaImageID = areaToUnlock2018[i][4];
			temp.Pos = new Vector3((float)Convert.ToInt32(areaToUnlock2018[i][5])
			                       ,(float)Convert.ToInt32(areaToUnlock2018[i][6]), 0);
			
			MyDictionary.dicAreaToUnlock2018.Add(temp.AreaID, temp);
		}

		//WorkSmallArea2018小区工作配置表
		for(int i=0 ; i<workSmallArea2018.Length ; i++)
		{
			MySmallArea2018 temp = new MySmallArea2018();

			temp.SmallAreaID = Convert.ToInt32(workSmallArea2018[i][0]);
			temp.Level = Convert.ToInt32(workSmallArea2018[i][1]);
			temp.UpDemandWorkNumber = Convert.ToInt32(workSmallArea2018[i][2]);
			// Column 3 is a '|' list of whole numbers; one bad entry makes int.Parse throw for the
			// whole load.
			temp.RewardItemOpenLevel = Array.ConvertAll<string, int>(workSmallArea2018[i][3].Split('|'), int.Parse);
			temp.GoldRewardNumber = Convert.ToInt32(workSmallArea2018[i][4]);
			temp.ExpRewardNumber = Convert.ToInt32(workSmallArea2018[i][5]);
			// Columns 6 to 9 are parallel '|' lists, each with at least four entries. The k-th
			// entry of all four is joined as 'a*b*c*d' for reward slot k+2: with column 6
			// '1|2|3|4' and column 7 '10|20|30|40', slot 2 starts '1*10*'. Slots are keyed 2 to 5.
			string[] rando = workSmallArea2018[i][6].Split('|');
			string[] rand1 = workSmallArea2018[i][7].Split('|');
			string[] rand2 = workSmallArea2018[i][8].Split('|');
			string[] rand3 = workSmallArea2018[i][9].Split('|');
			string str1 = string.Format("{0}*{1}*{2}*{3}",rando[0], rand1[0], rand2[0], rand3[0]);
			string str2 = string.Format("{0}*{1}*{2}*{3}",rando[1], rand1[1], rand2[1], rand3[1]);
			string str3 = string.Format("{0}*{1}*{2}*{3}",rando[2], rand1[2], rand2[2], rand3[2]);
			string str4 = string.Format("{0}*{1}*{2}*{3}",rando[3], rand1[3], rand2[3], rand3[3]);
			temp.DicReward.Add(2,new BiologyWorkRewardItem2018(str1));
			temp.DicReward.Add(3,new BiologyWorkRewardItem2018(str2));
			temp.DicReward.Add(4,new BiologyWorkRewardItem2018(str3));
			temp.DicReward.Add(5,new BiologyWorkRewardItem2018(str4));
			temp.BiologyItemOpenNum = Convert.ToInt32(workSmallArea2018[i][10]);
			// Columns 11 and 12 are '|' lists of any length, and each array is sized to its number
			// of entries.
			string[] _BioItemOpenLevel = workSmallArea2018[i][11].Split('|');
			temp.BioItemOpenLevel = new int[ _BioItemOpenLevel.Length];
			for(int j=0 ; j<_BioItemOpenLevel.Length ; j++)
			{
				temp.BioItemOpenLevel[j] = Convert.ToInt32(_BioItemOpenLevel[j]);
			}
			string[] _BioAttributeDemand = workSmallArea2018[i][12].Split('|');
			temp.BioAttributeDemand = new int[_BioAttributeDemand.Length];
			for(int j=0 ; j<_BioAttributeDemand.Length ; j++)
			{
				temp.BioAttributeDemand[j] = Convert.ToInt32(_BioAttributeDemand[j]);
			}
			// Not read from the table; every small-area entry starts with -1 here.
			temp.BioBoneIdDemand = -1;
			temp.AttributeD_value = Convert.ToInt32(workSmallArea2018[i][13]);
			temp.ProSelfIncrement = Convert.ToInt32(workSmallArea2018[i][14]);
			temp.WorkTime = Convert.ToInt32(workSmallArea2018[i][15]);
			temp.RestoreTime = Convert.ToInt32(workSmallArea2018[i][16]);
			//改为读表
			temp.RareProIncrement = new int[4];
			temp.RareProIncrement = Array.ConvertAll<string, int>(
				                    MyDictionary.dicMyValue[MyValue.Key_113].Split('|'), int.Parse);
			// Nested by small-area ID and then by level, so a repeated area and level pair throws.
			if(!MyDictionary.dicMySmallArea2018.ContainsKey(temp.SmallAreaID))
			{
				Dictionary<int, MySmallArea2018> areaLevels = new Dictionary<int, MySmallArea2018>();
				MyDictionary.dicMySmallArea2018.Add(temp.SmallAreaID,areaLevels);
			}
			MyDictionary.dicMySmallArea2018[temp.SmallAreaID].Add(temp.Level,temp);
		}


		//MyProductionBuildingDescriptionNew制作说明表
		for(int i=0 ; i<myProBuDescription.Length ; i++)
		{
			// Column 1 is skipped; only the ID and the title and description language IDs in
			// columns 2 and 3 are kept.
			MyProBuDescription db = new MyProBuDescription();
			db.Id = Convert.ToInt32(myProBuDescription[i][0]);
			db.TitleLanguageID = myProBuDescription[i][2];
			db.DescriptionLanguageID = myProBuDescription[i][3];
			MyDictionary.dicMyProBuDescription.Add(db.Id, db);
		}

		//MyProductionCurrency货币表
		for(int i=0 ; i<myCurrency.Length ; i++)
		{
			// Every field except the ID stays as text, so only column 0 must be a whole number.
			MyCurrency db = new MyCurrency();
			db.Id = Convert.ToInt32(myCurrency[i][0]);
			db.AccessLangID = myCurrency[i][1];
			db.NameLangID = myCurrency[i][2];
			db.PicID = myCurrency[i][3];
			db.UseDescriptionLangID = myCurrency[i][4];
			MyDictionary.dicMyCurrency.Add(db.Id, db);
		}


		//Indent_MaterialTask表
		for(int i=0 ; i<myIndent_MateriaTask.Length ; i++)
		{
			// Orders are appended to a list rather than keyed, so rows with overlapping level
			// ranges are all kept, in file order.
			Indent_MaterialIndent db = new Indent_MaterialIndent();
			db.LevelMin = Convert.ToInt32(myIndent_MateriaTask[i][0]);
			db.LevelMax = Convert.ToInt32(myIndent_MateriaTask[i][1]);
			//得到权重
			for(int j=0 ; j<8; j++)
			{
				// Columns 2 to 9 are the weights of material IDs 1 to 8, with column j+2 giving ID
				// j+1. Zero weights are dropped and the two lists stay parallel: weights
				// 0,5,0,3,0,0,0,0 give IDs [2,4] and weights [5,3].
				int temp = Convert.ToInt32(myIndent_MateriaTask[i][j+2]);
				int id = j+1;
				//只存储权重不为0的道具
				if(temp != 0)
				{
					db.ListMaterialID.Add(id);
					db.ListMaterialWeight.Add(temp);
				}
			}
			db.MaterialNumber = Convert.ToInt32(myIndent_MateriaTask[i][10]);
			db.SelectionTypeNumMin = Convert.ToInt32(myIndent_MateriaTask[i][11]);
			db.SelectionTypeNumMax = Convert.ToInt32(myIndent_MateriaTask[i][12]);
			db.Type_1_4_NumMin = Convert.ToInt32(myIndent_MateriaTask[i][13]);
			db.Type_1_4_NumMax = Convert.ToInt32(myIndent_MateriaTask[i][14]);
			db.Type_5_8_NumMin = Convert.ToInt32(myIndent_MateriaTask[i][15]);
			db.Type_5_8_NumMax = Convert.ToInt32(myIndent_MateriaTask[i][16]);
			// The coefficients are thousandths, so 1200 becomes 1.2f; the floating values in
			// columns 19 and 20 stay whole numbers.
			db.GoldCoefficient = Convert.ToInt32(myIndent_MateriaTask[i][17])*1.0f/1000;
			db.ExpCoefficient = Convert.ToInt32(myIndent_MateriaTask[i][18])*1.0f/1000;
			db.GoldFloatingValue = Convert.ToInt32(myIndent_MateriaTask[i][19]);
			db.ExpFloatingValue = Convert.ToInt32(myIndent_MateriaTask[i][20]);
			db.NpcBaseID = Convert.ToInt32(myIndent_MateriaTask[i][21]);
			MyDictionary.listIndent_MaterialIndent.Add(db);
		}


		//Indent_BiologyTask表
		for(int i=0 ; i<myIndent_BiologyTask.Length ; i++)
		{
			// Stored in a list in file order like the material orders; reads columns 0 to 18, with
			// the two coefficients in thousandths.
			Indent_BiologyIndent db = new Indent_BiologyIndent();
			db.LevelMin = Convert.ToInt32(myIndent_BiologyTask[i][0]);
			db.LevelMax = Convert.ToInt32(myIndent_BiologyTask[i][1]);
			db.IsOpenFourFoot = Convert.ToInt32(myIndent_BiologyTask[i][2]);
			db.IsOpenHumanoid = Convert.ToInt32(myIndent_BiologyTask[i][3]);
			db.BoneDemandTypeNum_Max = Convert.ToInt32(myIndent_BiologyTask[i][4]);
			db.OriginDrawingDemandTypeNum_Max = Convert.ToInt32(myIndent_BiologyTask[i][5]);
			db.DrawingIDDemandTypeNum_Max = Convert.ToInt32(myIndent_BiologyTask[i][6]);
			db.AttributeDemandTypeNum_Max = Convert.ToInt32(myIndent_BiologyTask[i][7]);
			db.AttributeDemandNumber_Min = Convert.ToInt32(myIndent_BiologyTask[i][8]);
			db.AttributeDemandNumber_Max = Convert.ToInt32(myIndent_BiologyTask[i][9]);
			db.DemandTypeNum_Min = Convert.ToInt32(myIndent_BiologyTask[i][10]);
			db.DemandTypeNum_Max = Convert.ToInt32(myIndent_BiologyTask[i][11]);
			db.BiologyNumDemandNumber_Min = Convert.ToInt32(myIndent_BiologyTask[i][12]);
			db.BiologyNumDemandNumber_Max = Convert.ToInt32(myIndent_BiologyTask[i][13]);
			db.GoldCoefficient = Convert.ToInt32(myIndent_BiologyTask[i][14])*1.0f/1000;
			db.ExpCoefficient = Convert.ToInt32(myIndent_BiologyTask[i][15])*1.0f/1000;
			db.ExpFloatingValue = Convert.ToInt32(myIndent_BiologyTask[i][16]);
			db.NpcBaseID = Convert.ToInt32(myIndent_BiologyTask[i][17]);
			db.IndentDrawingBaseID = Convert.ToInt32(myIndent_BiologyTask[i][18]);
			MyDictionary.listIndent_BiologyIndent.Add(db);
		}


		//Achievement表
		for(int i=0 ; i<achievement.Length ; i++)
		{
			// Column 1 is skipped. Each achievement is indexed three ways: by ID, by type text and
			// then event ID, and by serial number. ID, the type and event pair, and serial number
			// must each be unique.
			MyAchievement db = new MyAchievement();
			db.Id = Convert.ToInt32(achievement[i][0]);
			db.TypeID = achievement[i][2];
			
			db.EventID = Convert.ToInt32(achievement[i][3]);
			db.AchievementNameIDArray = new string[3];
			db.AchievementNameIDArray[0] = achievement[i][4];
			db.AchievementNameIDArray[1] = achievement[i][5];
			db.AchievementNameIDArray[2] = achievement[i][6];
			db.AchievementContentID = achievement[i][7];
			db.AchievementPicID = achievement[i][8];
			db.TargetNumberArray = new int[3];
			db.TargetNumberArray[0] = Convert.ToInt32(achievement[i][9]);
			db.TargetNumberArray[1] = Convert.ToInt32(achievement[i][10]);
			db.TargetNumberArray[2] = Convert.ToInt32(achievement[i][11]);
			// Column 12 is a list of 'key*count' entries joined by '|'. The key stays text and the
			// count is parsed, so 'a*100|b*5' gives {a:100, b:5}; a key repeated within one cell
			// throws.
			string[] rewars = achievement[i][12].Split('|');
			for(int j=0 ; j<rewars.Length ; j++)
			{
				string[] temp = rewars[j].Split('*');
				db.DicReward.Add(temp[0],Convert.ToInt32(temp[1]));
			}
			db.PortraitRewardID = achievement[i][13];
			db.SerialNumber = Convert.ToInt32(achievement[i][14]);
			MyDictionary.dicMyAchievement.Add(db.Id, db);
			if(!MyDictionary.dicMyAchievementID.ContainsKey(db.TypeID))
			{
				Dictionary<int,int> dic = new Dictionary<int, int>();
				MyDictionary.dicMyAchievementID.Add(db.TypeID,dic);
			}
			// The inner map goes from event ID to achievement ID, so a lookup runs from type text
			// to event to the ID used in dicMyAchievement.
			MyDictionary.dicMyAchievementID[db.TypeID].Add(db.EventID,db.Id);
			MyDictionary.dicMyAchSerialNumber.Add(db.SerialNumber, db.Id);
		}

		//AchLanguage表
		for(int i=0 ; i<achLanguage.Length ; i++)
		{
			// Skips columns 0 and 1 like the main language table, but has no duplicate guard, so a
			// repeated key throws.
			string[] tempStringArray = new string[achLanguage[i].Length-2];
			for(int j=0; j<tempStringArray.Length ; j++)
			{
				tempStringArray[j] = achLanguage[i][j+2];//跳过第一(LG_ID)和第0列(tableID)
			}
			MyDictionary.dicMyAchLanguage.Add(achLanguage[i][0],tempStringArray);
		}




		//shop_Ornament
		for(int i=0 ; i<shop_Ornament.Length; i++)
		{
			// Reads columns 0 to 14, with the bellom prefab in 13 and the sell price in 14. The
			// wall, floor and wallpaper tables put their sell price in column 13 instead.
			MyShopDecorate_Ornament temp = new MyShopDecorate_Ornament();
			temp.decorateID = shop_Ornament[i][0];
			temp.row = Convert.ToInt32(shop_Ornament[i][1]);
			temp.column = Convert.ToInt32(shop_Ornament[i][2]);
			temp.decorateName = shop_Ornament[i][3];
			temp.decorateInfo = shop_Ornament[i][4];
			temp.decorateUnLockLevel = Convert.ToInt32(shop_Ornament[i][5]);
			temp.decorateCostType = Convert.ToInt32(shop_Ornament[i][6]);
			temp.decorateCostNum = Convert.ToInt32(shop_Ornament[i][7]);
			temp.decorateAddPopularity = Convert.ToInt32(shop_Ornament[i][8]);
			temp.decoratePic = shop_Ornament[i][9];
			temp.dicKey = shop_Ornament[i][10];
			temp.decoratePrefabInShop = shop_Ornament[i][11];
			temp.decoratePrefabInScene = shop_Ornament[i][12];
			temp.bellomPrefab = shop_Ornament[i][13];
			temp.sellPrice = Convert.ToInt32(shop_Ornament[i][14]);

			MyDictionary.dicMyShopOrnament.Add(temp.decorateID,temp);
		}
		// Reassigned to the DictionarySort result once all rows are in, like the shelf maps.
		MyDictionary.dicMyShopOrnament = MyTools.DictionarySort(MyDictionary.dicMyShopOrnament, MyDictionarySort.ValueUp);


		//system_ornament
		for(int i=0 ; i<system_ornament.Length; i++)
		{
			// Uses the same columns 0 to 13 as the shop ornament but has no sell price, and this
			// map is not passed to DictionarySort.
			MySystemDecorate_Ornament temp = new MySystemDecorate_Ornament();
			temp.decorateID = system_ornament[i][0];
			temp.row = Convert.ToInt32(system_ornament[i][1]);
			temp.column = Convert.ToInt32(system_ornament[i][2]);
			temp.decorateName = system_ornament[i][3];
			temp.decorateInfo = system_ornament[i][4];
			temp.decorateUnLockLevel = Convert.ToInt32(system_ornament[i][5]);
			temp.decorateCostType = Convert.ToInt32(system_ornament[i][6]);
			temp.decorateCostNum = Convert.ToInt32(system_ornament[i][7]);
			temp.decorateAddPopularity = Convert.ToInt32(system_ornament[i][8]);
			temp.decoratePic = system_ornament[i][9];
			temp.dicKey = system_ornament[i][10];
			temp.decoratePrefabInShop = system_ornament[i][11];
			temp.decoratePrefabInScene = system_ornament[i][12];
			temp.bellomPrefab =  system_ornament[i][13];

			MyDictionary.dicMySystemOrnament.Add(temp.decorateID,temp);
		}
		
		//shop_WallDecoration
		for(int i=0 ; i<shop_WallDecoration.Length; i++)
		{
			// Reads columns 0 to 13 with the sell price in 13, keyed by the text decoration ID.
			MyShopDecorate_WallDecoration temp = new MyShopDecorate_WallDecoration();
			temp.decorateID = shop_WallDecoration[i][0];
			temp.row = Convert.ToInt32(shop_WallDecoration[i][1]);
			temp.column = Convert.ToInt32(shop_WallDecoration[i][2]);
			temp.decorateName = shop_WallDecoration[i][3];
			temp.decorateInfo = shop_WallDecoration[i][4];
			temp.decorateUnLockLevel = Convert.ToInt32(shop_WallDecoration[i][5]);
			temp.decorateCostType = Convert.ToInt32(shop_WallDecoration[i][6]);
			temp.decorateCostNum = Convert.ToInt32(shop_WallDecoration[i][7]);
			temp.decorateAddPopularity = Convert.ToInt32(shop_WallDecoration[i][8]);
			temp.decoratePic = shop_WallDecoration[i][9];
			temp.dicKey = shop_WallDecoration[i][10];
			temp.decoratePrefabInShop = shop_WallDecoration[i][11];
			temp.decoratePrefabInScene = shop_WallDecoration[i][12];
			temp.sellPrice = Convert.ToInt32(shop_WallDecoration[i][13]);
			
			MyDictionary.dicMyShopWallDecoration.Add(temp.decorateID,temp);
		}
		MyDictionary.dicMyShopWallDecoration = MyTools.DictionarySort(MyDictionary.dicMyShopWallDecoration, MyDictionarySort.ValueUp);


		//shop_Floor
		for(int i=0 ; i<shop_Floor.Length; i++)
		{
			// Same layout as the wall decoration table, including the sell price in column 13.
			MyShopDecorate_Floor temp = new MyShopDecorate_Floor();
			temp.decorateID = shop_Floor[i][0];
			temp.row = Convert.ToInt32(shop_Floor[i][1]);
			temp.column = Convert.ToInt32(shop_Floor[i][2]);
			temp.decorateName = shop_Floor[i][3];
			temp.decorateInfo = shop_Floor[i][4];
			temp.decorateUnLockLevel = Convert.ToInt32(shop_Floor[i][5]);
			temp.decorateCostType = Convert.ToInt32(shop_Floor[i][6]);
			temp.decorateCostNum = Convert.ToInt32(shop_Floor[i][7]);
			temp.decorateAddPopularity = Convert.ToInt32(shop_Floor[i][8]);
			temp.decoratePic = shop_Floor[i][9];
			temp.dicKey = shop_Floor[i][10];
			temp.decoratePrefabInShop = shop_Floor[i][11];
			temp.decoratePrefabInScene = shop_Floor[i][12];
			temp.sellPrice = Convert.ToInt32(shop_Floor[i][13]);
			
			MyDictionary.dicMyShopFloor.Add(temp.decorateID,temp);
		}
		MyDictionary.dicMyShopFloor = MyTools.DictionarySort(MyDictionary.dicMyShopFloor, MyDictionarySort.ValueUp);


		//shop_WallPaper
		for(int i=0 ; i<shop_WallPaper.Length; i++)
		{
			// Same layout again; each of the three tables is sorted right after its own loop.
			MyShopDecorate_WallPaper temp = new MyShopDecorate_WallPaper();
			temp.decorateID = shop_WallPaper[i][0];
			temp.row = Convert.ToInt32(shop_WallPaper[i][1]);
			temp.column = Convert.ToInt32(shop_WallPaper[i][2]);
			temp.decorateName = shop_WallPaper[i][3];
			temp.decorateInfo = shop_WallPaper[i][4];
			temp.decorateUnLockLevel = Convert.ToInt32(shop_WallPaper[i][5]);
			temp.decorateCostType = Convert.ToInt32(shop_WallPaper[i][6]);
			temp.decorateCostNum = Convert.ToInt32(shop_WallPaper[i][7]);
			temp.decorateAddPopularity = Convert.ToInt32(shop_WallPaper[i][8]);
			temp.decoratePic = shop_WallPaper[i][9];
			temp.dicKey = shop_WallPaper[i][10];
			temp.decoratePrefabInShop = shop_WallPaper[i][11];
			temp.decoratePrefabInScene = shop_WallPaper[i][12];
			temp.sellPrice = Convert.ToInt32(shop_WallPaper[i][13]);
			
			MyDictionary.dicMyShopWallPaper.Add(temp.decorateID,temp);
		}
		MyDictionary.dicMyShopWallPaper = MyTools.DictionarySort(MyDictionary.dicMyShopWallPaper, MyDictionarySort.ValueUp);


		//shop_ShopExtend
		for(int i=0 ; i<shop_ShopExtend.Length; i++)
		{
			// Column 2 is the column count and column 3 the row count, the reverse of the
			// decoration tables, which read row from 1 and column from 2.
			MyShopExtend tempShopExtend = new MyShopExtend();
			tempShopExtend.extendID = Convert.ToInt32(shop_ShopExtend[i][0]);
			tempShopExtend.extendName = shop_ShopExtend[i][1];
			tempShopExtend.extendColom = Convert.ToInt32(shop_ShopExtend[i][2]);
			tempShopExtend.extendRow = Convert.ToInt32(shop_ShopExtend[i][3]);
			tempShopExtend.extendUnlockLevel = Convert.ToInt32(shop_ShopExtend[i][4]);	//解锁等级
			tempShopExtend.extendCostType = Convert.ToInt32(shop_ShopExtend[i][5]);
			tempShopExtend.extendCostNum = Convert.ToInt32(shop_ShopExtend[i][6]);
			tempShopExtend.extendHint_1 = shop_ShopExtend[i][7];
			tempShopExtend.extend_MaterialShelfNum = Convert.ToInt32(shop_ShopExtend[i][8]);
			tempShopExtend.extendHint_2 = shop_ShopExtend[i][9];
			tempShopExtend.extend_BioShelfNum = Convert.ToInt32(shop_ShopExtend[i][10]);
			tempShopExtend.dicKey = shop_ShopExtend[i][11];
			tempShopExtend.ExtendShopPrefab = shop_ShopExtend[i][12];
			tempShopExtend.extendHint_3 = shop_ShopExtend[i][13];
			tempShopExtend.extend_Pic = shop_ShopExtend[i][14];
			tempShopExtend.extend_Direction = shop_ShopExtend[i][15];
			MyDictionary.dicShopExtend.Add(tempShopExtend.extendID, tempShopExtend);
		}

		//Tree采集表
		for(int i=0 ; i<tree.Length ; i++)
		{
			// Column 1 is a list of 'id*count' entries joined by '|', and entry j fills index j of
			// both cost arrays, so '3*10|4*2' gives IDs [3,4] and counts [10,2]. A cell with more
			// entries than the arrays MyTree creates throws.
			MyTree myTree = new MyTree();
			myTree.treeID = Convert.ToInt32(tree[i][0]);
			string[] str = tree[i][1].Split('|');
			for(int j=0 ; j<str.Length ; j++)
			{
				string[] str2 = str[j].Split('*');
				myTree.costMaterialsID[j] = Convert.ToInt32(str2[0]);
				myTree.costMaterialsNum[j] = Convert.ToInt32(str2[1]);
			}
			myTree.prefabName = tree[i][2];
			MyDictionary.dicTree.Add(myTree.treeID,myTree);
		}

		//许愿树的表
		for(int i=0 ; i<wishingTree.Length ; i++)
		{
			// CostType stays text while CostNumber is parsed; keyed by the ID in column 0.
			MyWishingTree db = new MyWishingTree();
			db.Id = Convert.ToInt32(wishingTree[i][0]);
			db.WishingWellTitleId = wishingTree[i][1];
			db.WishingWellDescrId = wishingTree[i][2];
			db.WishingWellPicId = wishingTree[i][3];
			db.CostType = wishingTree[i][4];
			db.CostNumber = Convert.ToInt32(wishingTree[i][5]);
			MyDictionary.dicWishingTree.Add(db.Id, db);
		}

		//许愿树的值
		MyWishingWellInit();

		//流浪商人
		for(int i=0 ; i<travelBusinessman.Length ; i++)
		{
			// Each item is stored twice: by its identifier, and by type text and then its own ID
			// within that type. Both keys must be unique.
			MyBusinessman db = new MyBusinessman();
			db.CommodityIdentifier = Convert.ToInt32(travelBusinessman[i][0]);
			db.CommodityType = travelBusinessman[i][1];
			db.CommoditySelfId = Convert.ToInt32(travelBusinessman[i][2]);
			db.CommodityUnlockingLevel = Convert.ToInt32(travelBusinessman[i][3]);
			db.CommoditySellBaseNumber = Convert.ToInt32(travelBusinessman[i][4]);
			db.CommoditySellVolatility = Convert.ToInt32(travelBusinessman[i][5]);
			db.CommodityPriceWeight = Convert.ToInt32(travelBusinessman[i][6]);
			// Columns 7 and 8 are parallel '|' lists, buy types kept as text and their weights
			// parsed to ints. The weight at index k belongs to the buy type at index k.
			db.CommodityBuyType = travelBusinessman[i][7].Split('|');
			db.CommodityBuyTypeWeight = Array.ConvertAll<string, int>(travelBusinessman[i][8].Split('|'), int.Parse);
			db.CommodityPriceVolPerc = Convert.ToInt32(travelBusinessman[i][9]);
			MyDictionary.dicTravelBusinessman.Add(db.CommodityIdentifier, db);
			if(!MyDictionary.dicTravelBusinessman_Type.ContainsKey(db.CommodityType))
			{
				Dictionary<int,MyBusinessman> dic = new Dictionary<int, MyBusinessman>();
				MyDictionary.dicTravelBusinessman_Type.Add(db.CommodityType,dic);
			}
			MyDictionary.dicTravelBusinessman_Type[db.CommodityType].Add(db.CommoditySelfId, db);
		}

		//流浪商人出生点
		for(int i=0; i<travelBusinessman_Point.Length ; i++)
		{
			// x and y are thousandths of columns 1 and 2, so 1500 becomes 1.5.
			Vector3 v = new Vector3((float)Convert.ToInt32(travelBusinessman_Point[i][1])/1000,
                                    (float)Convert.ToInt32(travelBusinessman_Point[i][2])/1000,
			                        (float)Convert.ToInt32(travelBusinessman_Point[i][2])/10000);
			// Keyed by the point ID in column 0, so a repeated ID throws.
			MyDictionary.dicTravelBusinessman_Point.Add(Convert.ToInt32(travelBusinessman_Point[i][0]),v);
		}

		//队长商人
		for(int i=0 ; i<captainBusinessman.Length ; i++)
		{
			// Same column layout and double indexing as the travelling merchant table, written
			// into the captain maps.
			MyBusinessman db = new MyBusinessman();
			db.CommodityIdentifier = Convert.ToInt32(captainBusinessman[i][0]);
			db.CommodityType = captainBusinessman[i][1];
			db.CommoditySelfId = Convert.ToInt32(captainBusinessman[i][2]);
			db.CommodityUnlockingLevel = Convert.ToInt32(captainBusinessman[i][3]);
			db.CommoditySellBaseNumber = Convert.ToInt32(captainBusinessman[i][4]);
			db.CommoditySellVolatility = Convert.ToInt32(captainBusinessman[i][5]);
			db.CommodityPriceWeight = Convert.ToInt32(captainBusinessman[i][6]);
			db.CommodityBuyType = captainBusinessman[i][7].Split('|');
			db.CommodityBuyTypeWeight = Array.ConvertAll<string, int>(captainBusinessman[i][8].Split('|'), int.Parse);
			db.CommodityPriceVolPerc = Convert.ToInt32(captainBusinessman[i][9]);
			MyDictionary.dicCaptainBusinessman.Add(db.CommodityIdentifier, db);
			if(!MyDictionary.dicCaptainBusinessman_Type.ContainsKey(db.CommodityType))
			{
				Dictionary<int,MyBusinessman> dic = new Dictionary<int, MyBusinessman>();
				MyDictionary.dicCaptainBusinessman_Type.Add(db.CommodityType,dic);
			}
			MyDictionary.dicCaptainBusinessman_Type[db.CommodityType].Add(db.CommoditySelfId, db);
		}

		//签到表
		for(int i=0 ; i<signIn.Length ; i++)
		{
			// Columns 5 to 32 are the 28 daily rewards, each 'type*id*number*vip', keyed by day 1
			// to 28; 'g*1*100*1' gives type 'g', ID 1, number 100 and VIP scaling 1. A row with
			// fewer than 33 cells throws.
			MySignIn db = new MySignIn();
			db.Id = Convert.ToInt32(signIn[i][0]);
			db.Year = Convert.ToInt32(signIn[i][1]);
			db.Month = Convert.ToInt32(signIn[i][2]);
			db.AdvanceBuyCostType_28 = signIn[i][3];
			db.AdvanceBuyCostNum_28 = Convert.ToInt32(signIn[i][4]);
			db.DicSignInReward = new Dictionary<int, SignInReward>();
			for(int j=0 ; j<28 ; j++)
			{
				SignInReward temp = new SignInReward();
				string[] tempStr = signIn[i][j+5].Split('*');
				temp.RewardType = tempStr[0];
				temp.RewardID = Convert.ToInt32(tempStr[1]);
				temp.RewardNumber = Convert.ToInt32(tempStr[2]);
				temp.IsVIPScaling = Convert.ToInt32(tempStr[3]);
				db.DicSignInReward.Add(j+1, temp);
			}
			// Also nested by year and then month, so each year and month pair may appear only
			// once.
			MyDictionary.dicMySignIn_ID.Add(db.Id, db);
			if(!MyDictionary.dicMySignIn_Y_M.ContainsKey(db.Year))
			{
				Dictionary<int ,MySignIn> dic = new Dictionary<int,MySignIn>();
				MyDictionary.dicMySignIn_Y_M.Add(db.Year, dic);
			}
			MyDictionary.dicMySignIn_Y_M[db.Year].Add(db.Month, db);
		}

		//礼包表
		for(int i=0 ; i<giftPackage.Length ; i++)
		{
			MyGiftPackage db = new MyGiftPackage();
			db.Id = Convert.ToInt32(giftPackage[i][0]);
			// Column 1 is the main gift as 'type*id*number'. Columns 2 to 5 are four incidental
			// gifts in the same format, keyed 0 to 3.
			string[] mainTempStr = giftPackage[i][1].Split('*');
			GiftPackage_Gift mainGift = new GiftPackage_Gift();
			mainGift.GiftType = mainTempStr[0];
			mainGift.GiftId = Convert.ToInt32(mainTempStr[1]);
			mainGift.GiftNumber = Convert.ToInt32(mainTempStr[2]);
			db.MainGift = mainGift;
			db.DicIncidentalGift = new Dictionary<int, GiftPackage_Gift>();
			for(int j=0 ; j<4 ; j++)
			{
				string[] subsTempStr = giftPackage[i][2+j].Split('*');
				GiftPackage_Gift subGift = new GiftPackage_Gift();
				subGift.GiftType = subsTempStr[0];
				subGift.GiftId = Convert.ToInt32(subsTempStr[1]);
				subGift.GiftNumber = Convert.ToInt32(subsTempStr[2]);
				db.DicIncidentalGift.Add(j, subGift);
			}
			// Old price, new price and unlock level follow in columns 6 to 8 as whole numbers.
			db.OldPrice = Convert.ToInt32(giftPackage[i][6]);
			db.NewPrice = Convert.ToInt32(giftPackage[i][7]);
			db.UnlockLevel = Convert.ToInt32(giftPackage[i][8]);
			MyDictionary.dicMyGiftPackage.Add(db.Id, db);
		}

		//故事模式_邮件表
		for(int i=0 ; i<storyLine_Letter.Length ; i++)
		{
			MyStoryLine_Letter tempMLLe = new MyStoryLine_Letter();
			tempMLLe.LetterID = Convert.ToInt32(storyLine_Letter[i][0]);
			tempMLLe.LetterType = Convert.ToInt32(storyLine_Letter[i][1]);
			// Sender and addressee cells are lists of whole numbers joined by '*', so '3*7' gives
			// [3, 7].
			tempMLLe.SenderID = Array.ConvertAll<string, int>(storyLine_Letter[i][2].Split('*'),int.Parse);
			tempMLLe.AddresseeID = Array.ConvertAll<string, int>(storyLine_Letter[i][3].Split('*'),int.Parse);
			tempMLLe.LetterItemTitleLanguID = storyLine_Letter[i][4];
			tempMLLe.LetterTitleLanguID = storyLine_Letter[i][5];
			tempMLLe.LetterContentLanguID = storyLine_Letter[i][6];
			//把物品分割
			string[] goods = storyLine_Letter[i][7].Split('_');
			// Column 7 is 'type_id', so '2_15' gives backpack type 2 and ID 15; only the first two
			// parts are read.
			tempMLLe.BackpackType = Convert.ToInt32(goods[0]);
			tempMLLe.BackpackID = Convert.ToInt32(goods[1]);
			tempMLLe.LetterPicID = storyLine_Letter[i][8];

			MyDictionary.dicMyStoryLine_Letter.Add(tempMLLe.LetterID,tempMLLe);
		}

		//故事模式_信物表
		for(int i=0 ; i<storyLine_Goods.Length ; i++)
		{
			MyStoryLine_Goods tempMLGo = new MyStoryLine_Goods();
			tempMLGo.GoodsID = Convert.ToInt32(storyLine_Goods[i][0]);
			tempMLGo.GoodsNameLanguID = storyLine_Goods[i][1];
			tempMLGo.GoodsContentLanguID = storyLine_Goods[i][2];
			tempMLGo.GoodsPicID = storyLine_Goods[i][3];
			tempMLGo.GoodsType = storyLine_Goods[i][4];
			//把物品分割
			string[] goCK = storyLine_Goods[i][5].Split('_');
			// Column 5 uses the same 'type_id' format as the letters.
			tempMLGo.BackpackType = Convert.ToInt32(goCK[0]);
			tempMLGo.BackpackID = Convert.ToInt32(goCK[1]);

			MyDictionary.dicMyStoryLine_Goods.Add(tempMLGo.GoodsID,tempMLGo);
		}

		//故事学习本语言表
		for(int i=0 ; i<storyLineLG_Language.Length ; i++)
		{
			// Skips the first two columns like the other language tables, with no duplicate guard.
			string[] tempStringArray = new string[storyLineLG_Language[i].Length-2];
			for(int j=0; j<tempStringArray.Length ; j++)
			{
				tempStringArray[j] = storyLineLG_Language[i][j+2];//跳过第一(LG_ID)和第0列(tableID)
			}
			MyDictionary.dicMyStoryLineLG_Language.Add(storyLineLG_Language[i][0],tempStringArray);
		}


		// NPC stories are keyed by the text ID in column 1. Column 0 is the owning NPC ID and may
		// repeat across rows.
		for(int i=0 ; i<myNpcStories.Length ; i++)
		{
			MyNpcStories db = new MyNpcStories();
			db.NpcID = Convert.ToInt32(myNpcStories[i][0]);
			db.Id = myNpcStories[i][1];
			db.Title_LangID = myNpcStories[i][2];
			db.Content_LangID = myNpcStories[i][3];
			MyDictionary.dicMyNpcStories.Add(db.Id, db);
		}
		for(int i=0 ; i<myNpcStories_Language.Length ; i++)
		{
			// Same two-column skip for the story language rows; a repeated key throws.
			string[] tempStringArray = new string[myNpcStories_Language[i].Length-2];
			for(int j=0; j<tempStringArray.Length ; j++)
			{
				tempStringArray[j] = myNpcStories_Language[i][j+2];//跳过第一(LG_ID)和第0列(tableID)
			}
			MyDictionary.dicMyNpcStories_Language.Add(myNpcStories_Language[i][0],tempStringArray);
		}


		//主线进度的表
		StoryLine_Task();


		//MyShopGoldOrDiamond表
		for(int i=0 ; i<shop_BuyCurrency.Length ; i++)
		{
			// Currency packs keyed by ID; isDouble is parsed as a whole number, not a bool.
			MyShopGoldOrDiamond tempMSG = new MyShopGoldOrDiamond();
			tempMSG.id = Convert.ToInt32(shop_BuyCurrency[i][0]);
			tempMSG.moneyType = shop_BuyCurrency[i][1];
			tempMSG.moneyID = Convert.ToInt32(shop_BuyCurrency[i][2]);
			tempMSG.harvestNum = Convert.ToInt32(shop_BuyCurrency[i][3]);
			tempMSG.costNum = Convert.ToInt32(shop_BuyCurrency[i][4]);
			tempMSG.picID = shop_BuyCurrency[i][5];
			tempMSG.title = shop_BuyCurrency[i][6];
			tempMSG.isDouble = Convert.ToInt32(shop_BuyCurrency[i][7]);
			tempMSG.othrtHint = shop_BuyCurrency[i][8];

			MyDictionary.dicBuyMoney.Add(tempMSG.id, tempMSG);
		}


		//玩家信息
		//ID相关
		Draribex.Data.GetInstance().playerTable.Add("playerID","int");
		// Together with playerID above, builds a second field-name-to-type list on the
		// Draribex.Data instance. Compared with the earlier playerTable, it drops the Facebook,
		// title and manualNum fields and adds popularity, friendship, invitation code, sex, like
		// and signature.
		Draribex.Data.GetInstance().playerTable.Add("playerPhone","string");
		Draribex.Data.GetInstance().playerTable.Add("playerQQ","string");
		Draribex.Data.GetInstance().playerTable.Add("playerWeiChart","string");
		//玩家基础信息
		Draribex.Data.GetInstance().playerTable.Add("nickName","string");
		Draribex.Data.GetInstance().playerTable.Add("grade","int");
		Draribex.Data.GetInstance().playerTable.Add("gold","int");
		Draribex.Data.GetInstance().playerTable.Add("diamond","int");
		Draribex.Data.GetInstance().playerTable.Add("popularity","int");
		Draribex.Data.GetInstance().playerTable.Add("experience","int");
		Draribex.Data.GetInstance().playerTable.Add("playerPic","string");
		Draribex.Data.GetInstance().playerTable.Add("friendship","int");
		Draribex.Data.GetInstance().playerTable.Add("playerInvitationCode","string");
		Draribex.Data.GetInstance().playerTable.Add("sex","string");
		Draribex.Data.GetInstance().playerTable.Add("like","int");
		Draribex.Data.GetInstance().playerTable.Add("signature","string");


		//声音controller表
		for(int i=0 ; i<myMusicController.Length ; i++)
		{
			// Maps a sound ID to one text entry per row; a repeated ID throws.
			int tempid =Convert.ToInt32( myMusicController[i][0]);
			string tempString = myMusicController[i][1];
			MyDictionary.dicMusic.Add(tempid, tempString);
		}


		//好感一周奖励表
		for(int i=0 ; i<likeWeekAward.Length ; i++)
		{
			// Reads only columns 0 and 1, and the award stays unparsed text.
			LikeWeek tempSRB = new LikeWeek();
			tempSRB.id = Convert.ToInt32(likeWeekAward[i][0]);
			tempSRB.award = likeWeekAward[i][1];
			MyDictionary.dicLikeWeek.Add(tempSRB.id,tempSRB);
		}


		//好感等级表
		for(int i=0 ; i<likeAll.Length ; i++)
		{
			// Keyed by level, with the award text kept unparsed.
			LikeAll temp = new LikeAll();
			temp.level = Convert.ToInt32(likeAll[i][0]);
			temp.levelName = likeAll[i][1];
			temp.number = Convert.ToInt32(likeAll[i][2]);
			temp.info = likeAll[i][3];
			temp.award = likeAll[i][4];
			temp.img = likeAll[i][5];
			MyDictionary.dicLikeAll.Add(temp.level,temp);
		}

		//发出的邀请码类
		for(int i=0 ; i<invitationAward.Length ; i++)
		{
			// id and number both come from column 0, so the two are always equal; column 1 is the
			// award text.
			MyInvitation temp = new MyInvitation();
			temp.id = Convert.ToInt32(invitationAward[i][0]);
			temp.number = Convert.ToInt32(invitationAward[i][0]);
			temp.awardString = invitationAward[i][1];
			MyDictionary.dicInvitationAward.Add(temp.id ,temp);
		}


		//指引表
		for(int i=0 ; i<myBeginnerGuidance.Length ; i++)
		{
			// Column 2 is skipped. The NPC, talker, animation and language lists are split on '*',
			// while NPC positions are split on '|', so each cell must use the matching separator.
			MyBeginnerGuidance db = new MyBeginnerGuidance();
			db.BG_BGID = Convert.ToInt32(myBeginnerGuidance[i][0]);
			db.BG_StepID = Convert.ToInt32(myBeginnerGuidance[i][1]);
			db.BG_EventTypeID = Convert.ToInt32(myBeginnerGuidance[i][3]);
			db.BG_UnlockLevel = Convert.ToInt32(myBeginnerGuidance[i][4]);
			db.BG_HintType = Convert.ToInt32(myBeginnerGuidance[i][5]);
			db.BG_NpcID = myBeginnerGuidance[i][6].Split('*');
			db.BG_NpcPos = myBeginnerGuidance[i][7].Split('|');
			db.BG_TalkNpcID = myBeginnerGuidance[i][8].Split('*');
			db.BG_NpcAnimID = myBeginnerGuidance[i][9].Split('*');
			db.BG_TalkLangID = myBeginnerGuidance[i][10].Split('*');
			// Column 11 is 'x_y_z' in thousandths and column 12 a thousandth-scaled camera size,
			// so '1000_2500_-10000' and 5000 give (1, 2.5, -10) and 5f. Dividing by 1000f keeps
			// the fractions.
			int[] campos = Array.ConvertAll<string, int>(
				myBeginnerGuidance[i][11].Split('_'), int.Parse);
			db.BG_CameraPos = new Vector3(campos[0]/1000f, campos[1]/1000f, campos[2]/1000f);
			db.BG_CameraSize = Convert.ToInt32(myBeginnerGuidance[i][12])/1000f;
			db.BG_DrawingID_Type_0 = Convert.ToInt32(myBeginnerGuidance[i][13]);
			db.BG_DrawingID_Type_1 = Convert.ToInt32(myBeginnerGuidance[i][14]);
			MyDictionary.dicMyBeginnerGuidance.Add(db.BG_BGID, db);
			//解锁等级最高的指引
			if(!MyDictionary.dicMyBG_LevelLastEvent.ContainsKey(db.BG_UnlockLevel))
			{
				// Keeps the highest guide ID for each unlock level whatever the row order: rows
				// for level 3 with IDs 305 and then 301 leave 305.
				MyDictionary.dicMyBG_LevelLastEvent.Add(db.BG_UnlockLevel, db.BG_BGID);
			}
			else
			{
				if(db.BG_BGID > MyDictionary.dicMyBG_LevelLastEvent[db.BG_UnlockLevel])
				{
					MyDictionary.dicMyBG_LevelLastEvent[db.BG_UnlockLevel] = db.BG_BGID;
				}
			}
		}

		//langid的表
		for(int i=0 ; i<myBeginnerGuidanceLanguage.Length ; i++)
		{
			// Guide language rows skip columns 0 and 1; a repeated key throws.
			string[] tempStringArray = new string[myBeginnerGuidanceLanguage[i].Length-2];
			for(int j=0; j<tempStringArray.Length ; j++)
			{
				tempStringArray[j] = myBeginnerGuidanceLanguage[i][j+2];//跳过第一(LG_ID)和第0列(tableID)
			}
			MyDictionary.dicMyBG_TalkLangID.Add(myBeginnerGuidanceLanguage[i][0],tempStringArray);
		}


		//活动的指引
		for(int i=0 ; i<myTargetBeginnerGuidance.Length ; i++)
		{
			// Reads only columns 0, 1, 3, 6, 7 and 8. Entries are nested by guide ID and then
			// step, and a repeated step is ignored, so the first row for that step wins.
			MyTargetBeginnerGuidance db = new MyTargetBeginnerGuidance();
			db.BG_BGID = Convert.ToInt32(myTargetBeginnerGuidance[i][0]);
			db.BG_StepID = Convert.ToInt32(myTargetBeginnerGuidance[i][1]);
			db.BG_EventTypeID = Convert.ToInt32(myTargetBeginnerGuidance[i][3]);

			db.BG_TalkLangID = myTargetBeginnerGuidance[i][6];
			// Uses the same 'x_y_z' thousandths camera format and thousandth-scaled size as the
			// beginner guide.
			int[] campos = Array.ConvertAll<string, int>(
				myTargetBeginnerGuidance[i][7].Split('_'), int.Parse);
			db.BG_CameraPos = new Vector3(campos[0]/1000f, campos[1]/1000f, campos[2]/1000f);
			db.BG_CameraSize = Convert.ToInt32(myTargetBeginnerGuidance[i][8])/1000f;

			if(!MyDictionary.dicMyTargetBeginnerGuidance.ContainsKey(db.BG_BGID))
			{
				Dictionary<int, MyTargetBeginnerGuidance> t_dic = new Dictionary<int, MyTargetBeginnerGuidance>();
				MyDictionary.dicMyTargetBeginnerGuidance.Add(db.BG_BGID, t_dic);
			}
			if(!MyDictionary.dicMyTargetBeginnerGuidance[db.BG_BGID]
			   				.ContainsKey(db.BG_StepID))//如果这一步没有添加就添加
			{
				MyDictionary.dicMyTargetBeginnerGuidance[db.BG_BGID].Add(db.BG_StepID, db);
			}
		}


		//目标任务表(临时)
		for(int i=0 ; i<myTargetTask.Length ; i++)
		{
			// Keyed by target task ID; the two coefficients are thousandths, with 1f forcing a
			// float division.
			MyTargetTask db = new MyTargetTask();
			db.TargetTaskID = Convert.ToInt32(myTargetTask[i][0]);
			db.OpenLevel = Convert.ToInt32(myTargetTask[i][1]);
			db.TaskTargetLangID = myTargetTask[i][2];
			db.EventType = Convert.ToInt32(myTargetTask[i][3]);
			db.EventID = Convert.ToInt32(myTargetTask[i][4]);
			db.TargetNumber = Convert.ToInt32(myTargetTask[i][5]);
			db.TargetTaskIconID = myTargetTask[i][6];
			db.ExpCoefficient = Convert.ToInt32(myTargetTask[i][7])*1f/1000;
			db.GoldCoefficient = Convert.ToInt32(myTargetTask[i][8])*1f/1000;
			MyDictionary.dicMyTargetTask.Add(db.TargetTaskID, db);
		}


		//materialShelf的表(每个点位一列位置、一列缩放)
		for(int i=0 ; i<myMaterialWeightPoint.Length ; i++)
		{
			// Columns 1 to 6 are three position and scale pairs, each a '|' list of three whole
			// numbers. Positions are divided by 10000, so '12500|0|-5000' gives (1.25, 0, -0.5).
			// Scales are taken as they are, so '1|1|1' stays (1, 1, 1).
			MyMaterialWeightPoint db = new MyMaterialWeightPoint();
			db.materialID = Convert.ToInt32(myMaterialWeightPoint[i][0]);

			string[] _putPoint0 = myMaterialWeightPoint[i][1].Split('|');
			string[] _scalPoint0 = myMaterialWeightPoint[i][2].Split('|');
			string[] _putPoint1 = myMaterialWeightPoint[i][3].Split('|');
			string[] _scalPoint1 = myMaterialWeightPoint[i][4].Split('|');
			string[] _putPoint2 = myMaterialWeightPoint[i][5].Split('|');
			string[] _scalPoint2 = myMaterialWeightPoint[i][6].Split('|');
			float[] put0 = new float[3];
			float[] scal0 = new float[3];
			float[] put1 = new float[3];
			float[] scal1 = new float[3];
			float[] put2 = new float[3];
			float[] scal2 = new float[3];
			for(int j=0 ; j<3 ; j++)
			{
				put0[j] = Convert.ToInt32(_putPoint0[j])/10000.0f;
				scal0[j] = Convert.ToInt32(_scalPoint0[j]);
				put1[j] = Convert.ToInt32(_putPoint1[j])/10000.0f;
				scal1[j] = Convert.ToInt32(_scalPoint1[j]);
				put2[j] = Convert.ToInt32(_putPoint2[j])/10000.0f;
				scal2[j] = Convert.ToInt32(_scalPoint2[j]);
			}

			Vector3 putPoints0 = new Vector3(put0[0],put0[1],put0[2]);
			Vector3 putPoints1 = new Vector3(put1[0],put1[1],put1[2]);
			Vector3 putPoints2 = new Vector3(put2[0],put2[1],put2[2]);
			Vector3 locals0 = new Vector3(scal0[0],scal0[1],scal0[2]);
			Vector3 locals1 = new Vector3(scal1[0],scal1[1],scal1[2]);
			Vector3 locals2 = new Vector3(scal2[0],scal2[1],scal2[2]);
			// Slots 0 to 2 of both arrays are filled; the arrays themselves come from
			// MyMaterialWeightPoint.
			db.putPoint[0] = putPoints0;
			db.putPoint[1] = putPoints1;
			db.putPoint[2] = putPoints2;
			db.localScalPoint[0] = locals0;
			db.localScalPoint[1] = locals1;
			db.localScalPoint[2] = locals2;


			MyDictionary.dicMaterialWeightPoint.Add(db.materialID, db);
		}
		

		for(int i=0 ; i<myBuildPoint.Length ; i++)
		{
			// Maps a build point ID from column 0 to its weight from column 1.
			int id = Convert.ToInt32(myBuildPoint[i][0]);
			int weight = Convert.ToInt32(myBuildPoint[i][1]);
			MyDictionary.dicBuildPoint.Add(id, weight);
		}


		for(int i=0 ; i<sceneTerrain_Cloud.Length ; i++)
		{
			// Position columns 2 to 4 are thousandths, keyed by the cloud ID in column 0.
			SceneTerrain_Cloud db = new SceneTerrain_Cloud();
			db.id = Convert.ToInt32(sceneTerrain_Cloud[i][0]);
			db.prefabID = sceneTerrain_Cloud[i][1];
			float px = Convert.ToInt32(sceneTerrain_Cloud[i][2])/1000f;
			float py = Convert.ToInt32(sceneTerrain_Cloud[i][3])/1000f;
			float pz = Convert.ToInt32(sceneTerrain_Cloud[i][4])/1000f;
			db.pos = new Vector3(px,py,pz);
			MyDictionary.dicSceneTerrain_Cloud.Add(db.id, db);
		}

		//基础魂兽的表
		for(int i=0 ; i<baseDrawing.Length ; i++)
		{
			// Collects the distinct IDs from column 0 in first-seen order; a repeated ID is
			// skipped rather than throwing.
			if(!MyData.baseDrawingID.Contains(Convert.ToInt32(baseDrawing[i][0])))
			{
				MyData.baseDrawingID.Add(Convert.ToInt32(baseDrawing[i][0]));
			}
		}


		//系统任务
		SystemTask();


		for(int i=0 ; i<myNpcBase2018.Length ; i++)
		{
			// Groups NPC IDs under the value in column 0, in file order; repeats within a group
			// are kept.
			int depth = Convert.ToInt32(myNpcBase2018[i][0]);
			int npcid = Convert.ToInt32(myNpcBase2018[i][1]);
			if(!MyDictionary.dicNpcBase2018.ContainsKey(depth))
			{
				List<int> temp = new List<int>();
				MyDictionary.dicNpcBase2018.Add(depth, temp);
			}
			MyDictionary.dicNpcBase2018[depth].Add(npcid);
		}


		//任务经验基础表
		for(int i=0 ; i<myTaskExpBase.Length ; i++)
		{
			// The level in column 0 is only the key and is not stored in the TaskExpBase object.
			TaskExpBase db = new TaskExpBase();
			int level = Convert.ToInt32(myTaskExpBase[i][0]);
			db.MaterialIndentExpBase = Convert.ToInt32(myTaskExpBase[i][1]);
			db.BiologyIndentExpBase = Convert.ToInt32(myTaskExpBase[i][2]);
			db.TargetTaskExpBase = Convert.ToInt32(myTaskExpBase[i][3]);
			db.TargetTaskGoldBase = Convert.ToInt32(myTaskExpBase[i][4]);

			MyDictionary.dicTaskExpBase.Add(level, db);
		}


		//7日签到表
		for(int i=0 ; i<mySevendayReward.Length ; i++)
		{
			MySevendayReward db = new MySevendayReward();
			db.Id = Convert.ToInt32(mySevendayReward[i][0]);
			// Columns 1 to 7 become days 1 to 7. An existing key is overwritten instead of added,
			// so the loop also copes with a DicReward that already holds those days.
			for(int j=1 ; j<=7 ; j++)
			{
				if(db.DicReward.ContainsKey(j))
				{
					db.DicReward[j] = Convert.ToInt32(mySevendayReward[i][j]);
				}
				else
				{
					db.DicReward.Add(j, Convert.ToInt32(mySevendayReward[i][j]));
				}
			}
			MyDictionary.dicMySevendayReward.Add(db.Id, db);
		}

		//7日签到奖励表
		for(int i=0 ; i<mySevendayRewardBase.Length ; i++)
		{
			// Reads columns 0 to 6, all as whole numbers, keyed by ID.
			MySevendayRewardBase db = new MySevendayRewardBase();
			db.Id = Convert.ToInt32(mySevendayRewardBase[i][0]);
			db.GoldNum = Convert.ToInt32(mySevendayRewardBase[i][1]);
			db.DiamondNum = Convert.ToInt32(mySevendayRewardBase[i][2]);
			db.TicketID = Convert.ToInt32(mySevendayRewardBase[i][3]);
			db.TicketNumber = Convert.ToInt32(mySevendayRewardBase[i][4]);
			db.BiologyID = Convert.ToInt32(mySevendayRewardBase[i][5]);
			db.BiologyNumber = Convert.ToInt32(mySevendayRewardBase[i][6]);
			MyDictionary.dicMySevendayRewardBase.Add(db.Id, db);
		}

		//魂兽技能配置表
		for(int i=0 ; i<myBiologySkill.Length ; i++)
		{
			// Reads columns 0 to 12. Apart from the language, picture and appear-condition cells,
			// which stay text, every value is a whole number.
			MyBiologySkill db = new MyBiologySkill();
			db.SkillID = Convert.ToInt32(myBiologySkill[i][0]);
			db.SkillNameLangID = myBiologySkill[i][1];
			db.SkillLongDescribeLangID = myBiologySkill[i][2];
			db.SkillShortDescribeLangID = myBiologySkill[i][3];
			db.SkillPicID = myBiologySkill[i][4];
			db.SkillEventType = Convert.ToInt32(myBiologySkill[i][5]);
			db.SkillEventID = Convert.ToInt32(myBiologySkill[i][6]);
			db.EffectProbability = Convert.ToInt32(myBiologySkill[i][7]);
			db.EffectNumber = Convert.ToInt32(myBiologySkill[i][8]);
			db.EffectProbabilityOther = Convert.ToInt32(myBiologySkill[i][9]);
			db.AppearCondition = myBiologySkill[i][10];
			db.OpenLevel = Convert.ToInt32(myBiologySkill[i][11]);
			db.AppearWeight = Convert.ToInt32(myBiologySkill[i][12]);
			MyDictionary.dicMyBiologySkill.Add(db.SkillID, db);
		}

		//人气值配置信息表
		MyPopularityInit();

		//奖励基础表
		for(int i=0 ; i<myRewardBase.Length ; i++)
		{
			// Groups rewards by the ID in column 0, in file order. Column 1 is skipped, and
			// several rows may share an ID.
			int rewardid = Convert.ToInt32(myRewardBase[i][0]);
			AwardBase db = new AwardBase();
			db.AwardType = Convert.ToInt32(myRewardBase[i][2]);
			db.AwardID = myRewardBase[i][3];
			db.AwardNum = Convert.ToInt32(myRewardBase[i][4]);
			if(!MyDictionary.dicMyRewardBase.ContainsKey(rewardid))
			{
				List<AwardBase> list = new List<AwardBase>();
				MyDictionary.dicMyRewardBase.Add(rewardid, list);
			}
			MyDictionary.dicMyRewardBase[rewardid].Add(db);
		}

		//月卡功能表
		for(int i=0 ; i<myMonthlyCardTest.Length ; i++)
		{
			// Reads columns 0 to 3 keyed by ID, all as whole numbers.
			MonthlyCardTest db = new MonthlyCardTest();
			db.id = Convert.ToInt32(myMonthlyCardTest[i][0]);
			db.awardType = Convert.ToInt32(myMonthlyCardTest[i][1]);
			db.awardID = Convert.ToInt32(myMonthlyCardTest[i][2]);
			db.openLevel = Convert.ToInt32(myMonthlyCardTest[i][3]);
			MyDictionary.dicMonthlyCardTest.Add(db.id, db);
		}

		//订单魂兽基础表
		for(int i=0 ; i<myIndentDrawingBase.Length ; i++)
		{
			// Lists drawing IDs per type from column 0, in file order, allowing repeats.
			int type = Convert.ToInt32(myIndentDrawingBase[i][0]);
			int dra = Convert.ToInt32(myIndentDrawingBase[i][1]);
			if(!MyDictionary.dicIndentDrawingBase.ContainsKey(type))
			{
				List<int> temp = new List<int>();
				MyDictionary.dicIndentDrawingBase.Add(type, temp);
			}
			MyDictionary.dicIndentDrawingBase[type].Add(dra);
		}
	}



	//数值表方面的新的转换
	private void MyValueInit()
	{
		// Copies keys 1 to 14 of the value table into MyData.myValue. Weights and counts stay
		// whole numbers, while times and probabilities are thousandths, so 2500 becomes 2.5f.
		MyData.myValue.SceneNpcMaxNumber = Convert.ToInt32(
			MyDictionary.dicMyValue[MyValue.Key_1]);
		MyData.myValue.CreateNpcLong_Time = Convert.ToInt32(
			MyDictionary.dicMyValue[MyValue.Key_2]) / 1000f;
		MyData.myValue.CreateNpcProbability = Convert.ToInt32(
			MyDictionary.dicMyValue[MyValue.Key_3]) / 1000f;
		MyData.myValue.CreateNpcShort_Time = Convert.ToInt32(
			MyDictionary.dicMyValue[MyValue.Key_4]) / 1000f;
		MyData.myValue.BuyMaterialNpcWeight = Convert.ToInt32(
			MyDictionary.dicMyValue[MyValue.Key_5]);
		MyData.myValue.BuyBiologyNpcWeight = Convert.ToInt32(
			MyDictionary.dicMyValue[MyValue.Key_6]);
		MyData.myValue.WalkNpcWeight = Convert.ToInt32(
			MyDictionary.dicMyValue[MyValue.Key_7]);
		MyData.myValue.BuyMatWaitTime_Yes = Convert.ToInt32(
			MyDictionary.dicMyValue[MyValue.Key_8]) / 1000f;
		MyData.myValue.BuyMatWaitTime_No = Convert.ToInt32(
			MyDictionary.dicMyValue[MyValue.Key_9]) / 1000f;
		MyData.myValue.NpcCertainNotBuyMatPro = Convert.ToInt32(
			MyDictionary.dicMyValue[MyValue.Key_10])/1000f;
		MyData.myValue.NpcBuyMatProbability = Convert.ToInt32(
			MyDictionary.dicMyValue[MyValue.Key_11])/1000f;
		MyData.myValue.NpcBuyMatOnceMinNumber = Convert.ToInt32(
			MyDictionary.dicMyValue[MyValue.Key_12]);
		MyData.myValue.NpcBuyMatOnceMaxNumber = Convert.ToInt32(
			MyDictionary.dicMyValue[MyValue.Key_13]);
		MyData.myValue.NpcBuyMatTotleMaxNumber = Convert.ToInt32(
			MyDictionary.dicMyValue[MyValue.Key_14]);
	}

	/// <summary>
	/// Parses 'x|y|z' thousandths into a vector, so '1000|0|-500' gives (1, 0, -0.5). A string with
	/// no '|' returns Vector3.zero, so a cell such as '0' means no position.
	/// </summary>
	private Vector3 ChangeToVec3(string str)
	{
		string[] temp = str.Split('|');
		if(temp.Length == 1)
		{
			return Vector3.zero;
		}
		Vector3 v = new Vector3(float.Parse(temp[0])/1000f, 
		                        float.Parse(temp[1])/1000f, 
		                        float.Parse(temp[2])/1000f);
		return v;
	}

	//许愿石的许愿值数值
	private void MyWishingWellInit()
	{
		// Builds three wells with IDs 1 to 3 from the value table. Key_90 holds the three opening
		// levels and Key_89 the three costs as 'type*number', each list joined by '|'; both need
		// at least three entries.
		string[] openLevels = MyDictionary.dicMyValue[MyValue.Key_90].Split('|');
		string[] costNumbArrays = MyDictionary.dicMyValue[MyValue.Key_89].Split('|');

		MyWishingWell w1 = new MyWishingWell();
		w1.Id = 1;
		w1.OpenLevel = Convert.ToInt32(openLevels[0]);
		string[] temp11 = costNumbArrays[0].Split('*');
		w1.CostType = temp11[0];
		w1.CostNumber = Convert.ToInt32(temp11[1]);
		// Well 1 reads reward types, weights, numbers and volatility from keys 77 to 80; wells 2
		// and 3 use keys 81 to 84 and 85 to 88 in the same order.
		w1.RewardType = MyDictionary.dicMyValue[MyValue.Key_77].Split('|');
		string[] weight1 = MyDictionary.dicMyValue[MyValue.Key_78].Split('|');
		w1.RewardNumber = MyDictionary.dicMyValue[MyValue.Key_79].Split('|');
		w1.Volatility = MyDictionary.dicMyValue[MyValue.Key_80].Split('|');
		w1.Weight_One = Array.ConvertAll<string, int>(weight1, int.Parse);
		// The total weight is the sum of the per-reward weights, so '10|30|60' gives 100.
		w1.Weight_Total = w1.Weight_One.Sum();

		MyWishingWell w2 = new MyWishingWell();
		w2.Id = 2;
		w2.OpenLevel = Convert.ToInt32(openLevels[1]);
		string[] temp22 = costNumbArrays[1].Split('*');
		w2.CostType = temp22[0];
		w2.CostNumber = Convert.ToInt32(temp22[1]);
		w2.RewardType = MyDictionary.dicMyValue[MyValue.Key_81].Split('|');
		string[] weight2 = MyDictionary.dicMyValue[MyValue.Key_82].Split('|');
		w2.RewardNumber = MyDictionary.dicMyValue[MyValue.Key_83].Split('|');
		w2.Volatility = MyDictionary.dicMyValue[MyValue.Key_84].Split('|');
		w2.Weight_One = Array.ConvertAll<string, int>(weight2, int.Parse);
		w2.Weight_Total = w2.Weight_One.Sum();

		MyWishingWell w3 = new MyWishingWell();
		w3.Id = 3;
		w3.OpenLevel = Convert.ToInt32(openLevels[2]);
		string[] temp33 = costNumbArrays[2].Split('*');
		w3.CostType = temp33[0];
		w3.CostNumber = Convert.ToInt32(temp33[1]);
		w3.RewardType = MyDictionary.dicMyValue[MyValue.Key_85].Split('|');
		string[] weight3 = MyDictionary.dicMyValue[MyValue.Key_86].Split('|');
		w3.RewardNumber = MyDictionary.dicMyValue[MyValue.Key_87].Split('|');
		w3.Volatility = MyDictionary.dicMyValue[MyValue.Key_88].Split('|');
		w3.Weight_One = Array.ConvertAll<string, int>(weight3, int.Parse);
		w3.Weight_Total = w3.Weight_One.Sum();

		// The wells are added only after all three are built, so a parse error leaves
		// dicWishingWell without any of them.
		MyDictionary.dicWishingWell.Add(1, w1);
		MyDictionary.dicWishingWell.Add(2, w2);
		MyDictionary.dicWishingWell.Add(3, w3);
	}

	//主线情节新的算法
	private void StoryLine_Task()
	{
		// Parses the main-line task table, reading columns 0 to 33 per row. Numbers are parsed,
		// lists are split on '|' and dialogue on '&'. The NPC blocks for begin (16 to 19), during
		// (20 to 23) and end (24 to 27) each hold an ID, a position text and two parallel '|'
		// lists.
		for(int i=0 ; i<myStoryLine_Task.Length ; i++)
		{
			MySL_Task db = new MySL_Task();
			db.SL_TaskID = Convert.ToInt32(myStoryLine_Task[i][0]);
			db.SL_UnlockLevel = Convert.ToInt32(myStoryLine_Task[i][1]);
			db.SL_TaskMode = Convert.ToInt32(myStoryLine_Task[i][2]);
			db.SL_DeliverTaskNpcType = myStoryLine_Task[i][3];
			db.SL_TaskNameLangID = myStoryLine_Task[i][4];
			db.SL_TaskHintLangID = myStoryLine_Task[i][5];
			db.SL_TaskDescriptionLangID = myStoryLine_Task[i][6];
			db.SL_TaskTargetLangID = myStoryLine_Task[i][7];

			// Task types, events and target numbers are parallel '|' lists of whole numbers; the
			// targets in column 11 stay text.
			string[] _t11 = myStoryLine_Task[i][8].Split('|');
			db.SL_TaskType = Array.ConvertAll<string, int>(_t11, int.Parse);

			string[] _t12 = myStoryLine_Task[i][9].Split('|');
			db.SL_TaskEvent = Array.ConvertAll<string, int>(_t12, int.Parse);

			db.SL_TaskTargetNum = Array.ConvertAll<string, int>(myStoryLine_Task[i][10].Split('|'), int.Parse);
			db.SL_TaskTarget = myStoryLine_Task[i][11].Split('|');
			db.SL_GiveOriginBioID = Convert.ToInt32(myStoryLine_Task[i][12]);
			db.SL_BiologyDemand = myStoryLine_Task[i][13];
			db.SL_CurrencyReward = myStoryLine_Task[i][14].Split('|');

			db.SL_Reward_DrawingID_Int = Convert.ToInt32(myStoryLine_Task[i][15]);

			db.SL_Npc_Begin_ID = Convert.ToInt32(myStoryLine_Task[i][16]);
			db.SL_Npc_Begin_Pos = myStoryLine_Task[i][17];
			db.SL_Npc_Begin_Additional = myStoryLine_Task[i][18].Split('|');
			db.SL_Npc_Begin_Additional_Pos = myStoryLine_Task[i][19].Split('|');

			db.SL_Npc_During_ID = Convert.ToInt32(myStoryLine_Task[i][20]);
			db.SL_Npc_During_Pos = myStoryLine_Task[i][21];
			db.SL_Npc_During_Additional = myStoryLine_Task[i][22].Split('|');
			db.SL_Npc_During_Additional_Pos = myStoryLine_Task[i][23].Split('|');


			db.SL_Npc_End_ID = Convert.ToInt32(myStoryLine_Task[i][24]);
			db.SL_Npc_End_Pos = myStoryLine_Task[i][25];
			db.SL_Npc_End_Additional = myStoryLine_Task[i][26].Split('|');
			db.SL_Npc_End_Additional_Pos = myStoryLine_Task[i][27].Split('|');

			// Dialogue cells split on '&' rather than '|', so 'a&b' gives ['a','b'].
			db.SL_Talk_Begin = myStoryLine_Task[i][28].Split('&');
			db.SL_Talk_During = myStoryLine_Task[i][29].Split('&');
			db.SL_Talk_End = myStoryLine_Task[i][30].Split('&');

			db.SL_OtherReward = myStoryLine_Task[i][31].Split('|');
			db.SL_NeedSpecialTreatmentNpcID = myStoryLine_Task[i][32].Split('|');
			db.SL_NeedSpecialTreatmentNpcPos = myStoryLine_Task[i][33].Split('|');

			MyDictionary.dicMySL_Task.Add(db.SL_TaskID, db);
		}

		// Task language rows skip columns 0 and 1 like the other language tables; a repeated key
		// throws.
		for(int i=0 ; i<myStoryLine_TaskLanguage.Length ; i++)
		{
			string[] tempStringArray = new string[myStoryLine_TaskLanguage[i].Length-2];
			for(int j=0; j<tempStringArray.Length ; j++)
			{
				tempStringArray[j] = myStoryLine_TaskLanguage[i][j+2];//跳过第一(LG_ID)和第0列(tableID)
			}
			MyDictionary.dicMySL_Task_Language.Add(myStoryLine_TaskLanguage[i][0],tempStringArray);
		}
	}

	//系统任务表
	private void SystemTask()
	{
		// Builds one task per row, keyed by task ID. Columns 7 and 8 change meaning with the event
		// type, and columns 9 to 17 are three reward triples of type, ID and number.
		for(int i=0 ; i<mySystemTask.Length ; i++)
		{
			MySystemTask db = new MySystemTask();
			db.sysT_TaskID = Convert.ToInt32(mySystemTask[i][0]);
			db.sysT_UnlockLevel = Convert.ToInt32(mySystemTask[i][1]);
			db.sysT_PreconditionID = Convert.ToInt32(mySystemTask[i][2]);

			db.sysT_TitleLangID = mySystemTask[i][3];
			db.sysT_DescribeLangID = mySystemTask[i][4];
			db.sysT_TargetLangID = mySystemTask[i][5];

			db.sysT_EventType = Convert.ToInt32(mySystemTask[i][6]);
			// For event type 27, the event cell holds a material-shelf text ID converted by
			// MyTools.MaterialShelfIDChangeStringToInt; every other type holds the number
			// directly.
			if(db.sysT_EventType == 27)
			{
				db.sysT_EventID = MyTools.MaterialShelfIDChangeStringToInt(mySystemTask[i][7]);
			}
			else
			{
				db.sysT_EventID = Convert.ToInt32(mySystemTask[i][7]);
			}
			// For event type 15, column 8 is a target level and the target number is fixed at 1.
			// For every other type, column 8 is the target number and the level is -1.
			if(db.sysT_EventType == 15)
			{
				db.sysT_TargetNumber = 1;
				db.sysT_EventType15_TargetLevel = Convert.ToInt32(mySystemTask[i][8]);
			}
			else
			{
				db.sysT_TargetNumber = Convert.ToInt32(mySystemTask[i][8]);
				db.sysT_EventType15_TargetLevel = -1;
			}

			MySysTReward tempReward1 = new MySysTReward();
			tempReward1.sysT_RewardType = Convert.ToInt32(mySystemTask[i][9]);
			tempReward1.sysT_RewardID = Convert.ToInt32(mySystemTask[i][10]);
			tempReward1.sysT_RewardNumber = Convert.ToInt32(mySystemTask[i][11]);
			MySysTReward tempReward2 = new MySysTReward();
			tempReward2.sysT_RewardType = Convert.ToInt32(mySystemTask[i][12]);
			tempReward2.sysT_RewardID = Convert.ToInt32(mySystemTask[i][13]);
			tempReward2.sysT_RewardNumber = Convert.ToInt32(mySystemTask[i][14]);
			MySysTReward tempReward3 = new MySysTReward();
			tempReward3.sysT_RewardType = Convert.ToInt32(mySystemTask[i][15]);
			tempReward3.sysT_RewardID = Convert.ToInt32(mySystemTask[i][16]);
			tempReward3.sysT_RewardNumber = Convert.ToInt32(mySystemTask[i][17]);
			// The list always holds three rewards in column order, whatever values the triples
			// contain.
			db.sysT_ListReward = new List<MySysTReward>();
			db.sysT_ListReward.Add(tempReward1);
			db.sysT_ListReward.Add(tempReward2);
			db.sysT_ListReward.Add(tempReward3);


			MyDictionary.dicMySystemTask.Add(db.sysT_TaskID, db);
		}
	}


	/// <summary>
	/// Builds one entry per popularity row. Columns 1 and 2 are whole numbers, columns 3 to 5 are
	/// thousandths (1500 gives 1.5f), and unlock pairs follow.
	/// </summary>
	private void MyPopularityInit()
	{
		for(int i=0 ; i<myPopularity.Length ; i++)
		{
			MyPopularity db = new MyPopularity();
			db.Id = Convert.ToInt32(myPopularity[i][0]);
			db.PopularityNum = Convert.ToInt32(myPopularity[i][1]);
			db.SceneNpcMaxNumber = Convert.ToInt32(myPopularity[i][2]);
			db.CreateNpcLong_Time = Convert.ToInt32(myPopularity[i][3]) / 1000f;
			db.CreateNpcProbability = Convert.ToInt32(myPopularity[i][4]) / 1000f;
			db.CreateNpcShort_Time = Convert.ToInt32(myPopularity[i][5]) / 1000f;
			// From column 6 on, cells come in type and ID pairs, read two at a time until an empty
			// cell. With columns 6 to 9 as '1','a','','', one unlock of type 1 is added and the
			// loop stops at column 8.
			for(int j = 6 ; j < myPopularity[i].Length ; j+=2)
			{
				if(myPopularity[i][j] == string.Empty)
				{
					break;
				}
				PopularityUnlock pu = new PopularityUnlock();
				pu.Type = Convert.ToInt32(myPopularity[i][j]);
				pu.Id = myPopularity[i][j+1];
				db.listUnlock.Add(pu);
			}
			// Keyed by the popularity row ID, so a repeated ID throws on Add.
			MyDictionary.dicMyPopularity.Add(db.Id, db);
		}
	}
}
