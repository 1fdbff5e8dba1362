/*
 * Starts the game from one MonoBehaviour. In Awake it loads the sensitive-word list into
 * WordFilter, instantiates the "Start" prefab under the "Loading" object, attaches the manager and
 * gesture components to its own GameObject, and then moves itself under "Loading". InitDate fills
 * MyData and the dictionaries from SqliteMethodImplementation, sets the shop grid size from the
 * stored expandLevel, and seeds default wallpaper and floor rows when the database has none. Both
 * the prefab loader and Init_Transform need a scene object named "Loading".
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class GameStart : MonoBehaviour {

    Transform transParent;

    //盛放prefab挂载父物体
    string path_transParent = "Loading";
    // Use this for initialization
    void Awake () 
    {
        // InitSensitiveWord and LoadPrefab run before AddCompont, so WordFilter.s_filters and the
        // EffectCircle instance already exist when the added components wake.
        InitSensitiveWord();//敏感语库
        LoadPrefab();
        AddCompont();
        InitCompont();

    }
    void Start()
    {
    }
    void init() 
    {      
        InitDate();
    }

    /// <summary>
    /// 组件及脚本物体的初始化
    /// </summary>

    void InitCompont()
    {
        Init_Transform();
    }
    void Init_Transform()
    {
        // GameObject.Find matches only active objects and returns null otherwise, so a missing
        // "Loading" object throws here.
        transParent = GameObject.Find(path_transParent).transform;
        transform.parent = transParent;
    }
    /// <summary>
    /// 初始化材料过量文件
    /// </summary>
    void MyMaterialOverflowStateInit()
    {
        for (int i = 1; i <= 8; i++)
        {
            MyTools.UpdateMyMaterialOverflowState(i);
        }

        MyTools.UpdateMyMaterialOverflowState(11);
    }
    /// <summary>
    /// 数据初始化
    /// </summary>
    void InitDate() 
    {
        // Every load goes through the SqliteMethodImplementation singleton, and this method first
        // reads MyData.dicMySingleData only after all of these calls.
        MyData.player = SqliteMethodImplementation.GetInstance().GetMyPlayerAttribute();

        SqliteMethodImplementation.GetInstance().GetMyAllDrawingToDiction();

        SqliteMethodImplementation.GetInstance().GetMyPoolAllRare();

        SqliteMethodImplementation.GetInstance().GeMyDrawingChipInfo();
        SqliteMethodImplementation.GetInstance().GetMyMaterialStorage();
        SqliteMethodImplementation.GetInstance().GetMyAllSellMaterialInfo();
        SqliteMethodImplementation.GetInstance().GetMyAllSellBioInfo();
        SqliteMethodImplementation.GetInstance().GetAllAssetsTable();
		//查询是否第一次玩
		SqliteMethodImplementation.GetInstance().QueryFirstOperation();
        SqliteMethodImplementation.GetInstance().InitSetting();
        SqliteMethodImplementation.GetInstance().InitWeekLike();


        SqliteMethodImplementation.GetInstance().QueryPlayerHead();
        SqliteMethodImplementation.GetInstance().QueryPlayerLastHead();

        SqliteMethodImplementation.GetInstance().QueryLikeAll();
        SqliteMethodImplementation.GetInstance().GetAllTree();
		//查询钻石使用数据
		SqliteMethodImplementation.GetInstance().QueryBuyDiamond();

        SqliteMethodImplementation.GetInstance().GetWallPaperList();
        SqliteMethodImplementation.GetInstance().GetFloorList();
        SqliteMethodImplementation.GetInstance().GetOrnamentFromShopList();
        SqliteMethodImplementation.GetInstance().GetWallDecorationList();

        SqliteMethodImplementation.GetInstance().GetWareHouse_Floor();
        SqliteMethodImplementation.GetInstance().GetWareHouse_WallDecoration();
        SqliteMethodImplementation.GetInstance().GetWareHouse_WallPaper();
        SqliteMethodImplementation.GetInstance().GetWareHouse_Ornament();

        TestData.InitDate();
        SqliteMethodImplementation.GetInstance().GetAllMessage();
        // The expandLevel entry must already be in MyData.dicMySingleData. A value of 0 takes the
        // built-in 6 by 6 layout, and any other value must be a key of MyDictionary.dicShopExtend.
        int mapInfoId = MyData.dicMySingleData["expandLevel"];
        //业务层变量赋值
        MyData.extendID = mapInfoId;
        MyShopExtend curShopExtend = null;
        if (mapInfoId == 0)
        {
            MyData.shopItemRow = 6;
            MyData.shopItemColumn = 6;
            curShopExtend = new MyShopExtend();
            curShopExtend.extendColom = 6;
            curShopExtend.extendRow = 6;
        }
        else
        {
            curShopExtend = MyDictionary.dicShopExtend[mapInfoId];
            MyData.shopItemRow = curShopExtend.extendRow;
            MyData.shopItemColumn = curShopExtend.extendColom;
        }
        MyData.shopItemColumn_New = MyData.shopItemColumn;
        MyData.shopItemRow_New = MyData.shopItemRow;
        //初始化地板墙纸，如果为空
        int countOfWallPaper = SqliteMethodImplementation.GetInstance().NumberOfWallPaper();
        if (countOfWallPaper == 0)
        {
            // Seeds one wallpaper per column and one per row. Column ids count up from 1 and row
            // ids count up from 10, so a 6 by 6 shop stores ids 1 to 6 and 10 to 15, all
            // "WallPaper_1".
            int allCount = curShopExtend.extendColom + curShopExtend.extendRow;//有几个墙纸

            for (int i = 0; i < allCount; i++)
            {
                if (i < curShopExtend.extendColom)
                {
                    SqliteMethodImplementation.GetInstance().AddWallPaper(i + 1, "WallPaper_1");
                }
                else {
                    SqliteMethodImplementation.GetInstance().AddWallPaper(i - curShopExtend.extendColom + 10, "WallPaper_1");
                }
            }

        }
        // The same variable is reused for the floor count. Seeding runs only when no floor row
        // exists and adds one floor per grid cell, so 6 by 6 gives ids 1 to 36.
        countOfWallPaper = SqliteMethodImplementation.GetInstance().NumberOfFloor();
        if (countOfWallPaper == 0)
        {
            int allCount = curShopExtend.extendColom * curShopExtend.extendRow;//有几个地板
            for (int i = 0; i < allCount; i++)
            {
                //地板目前只有一种
                SqliteMethodImplementation.GetInstance().AddFloor(i + 1, "floor_1");
            }

        }

        MyData.friendLimt = MyData.dicMySingleData["friendLimit"];
        
    }
    /// <summary>
    /// 加载预设件
    /// </summary>
    void LoadPrefab() 
    {
        // The parent here is looked up by the literal "Loading" rather than path_transParent, so
        // renaming one does not change the other.
        UnityEngine.Object obj = Resources.Load("Start");
        GameObject temp = Instantiate(obj)as GameObject;
        temp.AddComponent<AllHint>();
        temp.name = "EffectCircle";
        temp.transform.parent = GameObject.Find("Loading").transform;
        obj = null;

    }
    /// <summary>
    ///给脚本钩子添加组件
    /// </summary>
    void AddCompont() 
    {
        // AddComponent runs each new component's Awake at once while this object is active, so the
        // listed order is the order their Awake methods run.
        gameObject.AddComponent<TimeManager>();
        gameObject.AddComponent<Task_EventTypeSkip>();


        gameObject.AddComponent<ScreenRaycaster>();
        gameObject.AddComponent<TapRecognizer>();
        gameObject.AddComponent<DragRecognizer>();
        gameObject.AddComponent<FingerUpDetector>();
        gameObject.AddComponent<FingerDownDetector>();
        gameObject.AddComponent<PinchRecognizer>();
        gameObject.AddComponent<AllHint>();
        gameObject.AddComponent<ResMgr>();

        gameObject.AddComponent<UIMgr>();

        gameObject.AddComponent<AppMgr>();
        gameObject.AddComponent<TableDataMgr>();

        gameObject.AddComponent<Instantiate_Obj>();
        gameObject.AddComponent<UpdateMgr>();
        gameObject.AddComponent<MyGDEController>();
        
        gameObject.AddComponent<MyIOFile>();
        gameObject.AddComponent<MyRunBackGround>();


    }
    /// <summary>
    /// 初始化敏感词库
    /// </summary>
    void InitSensitiveWord()
    {
        // The asset must exist under Resources/ConfigurationFilesNew; if it is missing, asset is
        // null and asset.text throws.
        TextAsset asset = Resources.Load("ConfigurationFilesNew/SensitiveWords") as TextAsset;
        string text = asset.text;
        string[] words = text.Split('、');
		List<string> lstWords = new List<string>();
		for (int i = 0; i < words.Length; i++) {
			// Keeps words of at most 10 bytes in Encoding.Default, which depends on the runtime.
			// Under UTF-8 a CJK character takes 3 bytes, so a three-character word (9 bytes) is
			// kept and a four-character one (12 bytes) is dropped. Empty pieces from doubled or
			// trailing separators have 0 bytes and are kept.
			if(System.Text.Encoding.Default.GetByteCount(words[i]) <= 10)
			{
				lstWords.Add(words[i]);
			}
		}
        WordFilter.s_filters = lstWords.ToArray();

    }
}
