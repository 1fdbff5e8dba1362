/*
 * Builds the view of a friend's home. Awake registers the singleton and asks FriendInfoFamily for
 * the friend's data with RequireSuccess as the callback, while Start sends the friend an ADD flag.
 * When the reply arrives, RequireSuccess indexes every received list by id, sets the shop size
 * from the friend's expand level and clears the shared MyData point tables. CreateGrid then
 * refills those tables from the isometric cell grid, and InitData swaps in the friend UI and the
 * map root. Load must run before ChangScene, because ChangScene only releases the activation of
 * the operation Load stored.
 */
using UnityEngine;
using proto.RequestUser;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

public class MyFriendInit : BaseUI, UIMgr.ILoadUIListener {

    public static MyFriendInit instance;
    /// <summary>
    /// Grid layout constants: the world position of cell (0,0), the full cell width and height
    /// (each step moves half of these), and a fixed 43 by 24 cell count.
    /// </summary>
    Vector2 originPoint = new Vector2(-18.620f, -1.180f);
    float normWide = 1.52f;
    float normHight = 0.760f;
    int row = 43;
    int colomn = 24;

    /// <summary>
    /// The friend's home contents, filled only by RequireSuccess; they are null until the server
    /// reply has arrived.
    /// </summary>
    public List<FriendUsers> friendUsers;
    public Dictionary<int, FriendWallDecoration> friendWallDecoration;
    public Dictionary<int, FriendWallPaper> friendWallPaper;
    public Dictionary<int, FriendFloor> friendFloor;
    public Dictionary<int, FriendOrnament> friendOrnament;
    public Dictionary<int, FriendMaterialShelf> friendMaterialShelf;
    public Dictionary<int, FriendBioShelf> friendBioShelf;
    public Dictionary<int, FriendBuilding> friendBuilding;
    public Dictionary<string, FriendBiologyHome> friendBiologyHome;
    public Dictionary<int, int> friendTree;
    public int extendLevel;

    void Awake()
    {
        // Set before RequireDate so the instance can be reached as soon as the request goes out.
        instance = this;
        RequireDate();
    }

    void Start()
    {
        if (MainInterfaceNew.Instance!= null)
        {
            MainInterfaceNew.Instance.LeaveHome();
        }
        //创建通知 通知好友 有人进入了 家园
        proto.RequestUser.ReturnFriends friend = new proto.RequestUser.ReturnFriends();
        proto.RequestUser.UserFriendFlag friendFlag = new proto.RequestUser.UserFriendFlag();
        friendFlag.friendID = MyData.friendID;
        friendFlag.playerID = MyData.player.PlayerID;
        friendFlag.type = UserFriendFlag.FlagType.ADD;
        friend.f.Add(friendFlag);
        VelbenoInterfaceimpl.Instance.UpdateData(friend);
    }
    void CreateGrid()
    {
        // Each row i moves the start point half a cell right and half a cell up, and each column j
        // moves half a cell right and half a cell down, which gives a diamond grid. For i=1 and
        // j=2: x = -18.62 + 0.76 + 2*0.76 = -16.34, y = -1.18 + 0.38 - 2*0.38 = -1.56, and z =
        // y*0.1 = -0.156, so cells lower on screen get a lower z.
        for (int i = 0; i < row; i++)
        {
            Vector2 v2 = new Vector2(originPoint.x + i * (normWide / 2),
                                     originPoint.y + i * (normHight / 2));
            for (int j = 0; j < colomn; j++)
            {
                MyMap tempMap = new MyMap(v2.x + j * (normWide / 2),
                                          v2.y - j * (normHight / 2),
                                          (v2.y - j * (normHight / 2)) * 0.1f, GridType.Normal);
                // The key is i*24+j, so each of the 43*24 cells has its own key. Existing entries
                // are overwritten so the grid can be rebuilt without duplicate-key errors.
                if (MyData.dicMap.ContainsKey(i * 24 + j))
                {
                    MyData.dicMap[i * 24 + j] = tempMap;
                }
                else
                {
                    MyData.dicMap.Add(i * 24 + j, tempMap);
                }
            }
        }
        // Left-wall points are keyed from 1 and right-wall points from 10. Ornament and floor
        // points share one counter starting at 1.
        int wallDecorationKey_Left = 1;
        int wallDecorationKey_Right = 10;
        int ornamentKey = 1;

        // These locals hide the row and colomn fields. The loop covers only the shop area in
        // MyData, and multi uses the same i*24+j key as dicMap.
        for (int row = 0; row < MyData.shopItemRow; row++)
        {
            for (int colomn = 0; colomn < MyData.shopItemColumn; colomn++)
            {
                int multi = row * 24 + colomn;
                // Cells in column 0 form the left wall. Each one gets a decoration point, a
                // wallpaper point and a higher decoration point, offset from the cell by the
                // values below.
                if (colomn == 0)
                {
                    MyData.dicWallDecoration_12.Add(wallDecorationKey_Left, new MyMap(MyData.dicMap[multi].X - 0.40f,
                                                                                  MyData.dicMap[multi].Y + 1.355f,
                                                                                  MyData.dicMap[multi].Z + 0.008f,
                                                                                  GridType.Normal));

                    MyData.dicWallPaperPoint.Add(wallDecorationKey_Left, new MyMap(MyData.dicMap[multi].X,
                                                                                  MyData.dicMap[multi].Y,
                                                                                  MyData.dicMap[multi].Z,
                                                                                  GridType.Normal));

                    MyData.dicWallDecoration_13.Add(wallDecorationKey_Left, new MyMap(MyData.dicMap[multi].X - 0.40f,
                                                                                  MyData.dicMap[multi].Y + 1.720f,
                                                                                  MyData.dicMap[multi].Z - 0.100f,
                                                                                  GridType.Normal));
                    wallDecorationKey_Left++;
                }
                // The last row (friend_Row - 1) forms the right wall. It gets the same three
                // points, shifted right instead of left.
                if (row == MyData.friend_Row - 1)
                {
                    MyData.dicWallDecoration_12.Add(wallDecorationKey_Right, new MyMap(MyData.dicMap[multi].X + 0.40f,
                                                                                  MyData.dicMap[multi].Y + 1.360f,
                                                                                  MyData.dicMap[multi].Z - 0.100f,
                                                                                  GridType.Normal));

                    MyData.dicWallPaperPoint.Add(wallDecorationKey_Right, new MyMap(MyData.dicMap[multi].X,
                                                                                  MyData.dicMap[multi].Y,
                                                                                  MyData.dicMap[multi].Z,
                                                                                  GridType.Normal));

                    MyData.dicWallDecoration_13.Add(wallDecorationKey_Right, new MyMap(MyData.dicMap[multi].X + 0.40f,
                                                                                  MyData.dicMap[multi].Y + 1.720f,
                                                                                  MyData.dicMap[multi].Z - 0.100f,
                                                                                  GridType.Normal));
                    wallDecorationKey_Right++;
                }

                //ornament 
                MyData.dicOrnamentPoint.Add(ornamentKey, new MyMap(MyData.dicMap[multi].X,
                                                                                  MyData.dicMap[multi].Y,
                                                                                  9.00f,
                                                                                  GridType.Normal));

                // The post-increment comes after the ornament Add, so the ornament and floor
                // points for a cell share one key.
                MyData.dicFloorPoint.Add(ornamentKey++, new MyMap(MyData.dicMap[multi].X,
                                                                                  MyData.dicMap[multi].Y,
                                                                                  9.00f,
                                                                                  GridType.Normal));
            }
        }
    }
    AsyncOperation async;
    /// <summary>
    /// Starts loading MySelfHome but keeps it inactive until ChangScene allows activation.
    /// </summary>
    void Load()
    {
        async = SceneManager.LoadSceneAsync("MySelfHome");
        async.allowSceneActivation = false;
    }
    public void ChangScene()
    {
        async.allowSceneActivation = true;
    }

    //请求 好友信息
    void RequireDate()
    {
        proto.RequestUser.RequestFriendMsg t = new proto.RequestUser.RequestFriendMsg();
        t.friendID = MyData.friendID;
        t.playerID = MyData.player.PlayerID;
        // The callback is assigned before SendDate, so the reply can't arrive with no handler set.
        FriendInfoFamily.Instance.myAction = RequireSuccess;
        FriendInfoFamily.Instance.SendDate(t);
    }

    void RequireSuccess(proto.RequestUser.FriendMsg values)
    {
        friendUsers = values.users;
        // New dictionaries are created on each reply, so data from an earlier visit doesn't
        // remain.
        friendWallDecoration = new Dictionary<int, FriendWallDecoration>();
        friendWallPaper = new Dictionary<int, FriendWallPaper>();
        friendFloor = new Dictionary<int, FriendFloor>();
        friendOrnament = new Dictionary<int, FriendOrnament>();
        friendMaterialShelf = new Dictionary<int, FriendMaterialShelf>();
        friendBioShelf = new Dictionary<int, FriendBioShelf>();
        friendBuilding = new Dictionary<int, FriendBuilding>();
        friendBiologyHome = new Dictionary<string, FriendBiologyHome>();
        friendTree = new Dictionary<int, int>();
        extendLevel = values.expandLevel;

        // Dictionary.Add throws if the reply repeats an id in any of these lists.
        for (int i = 0; i < values.wallDecoration.Count; i++)
        {
            friendWallDecoration.Add(values.wallDecoration[i].id, values.wallDecoration[i]);
        }
        for (int i = 0; i < values.wallPaper.Count; i++)
        {
            friendWallPaper.Add(values.wallPaper[i].id, values.wallPaper[i]);
        }
        for (int i = 0; i < values.floor.Count; i++)
        {
            friendFloor.Add(values.floor[i].id, values.floor[i]);
        }
        for (int i = 0; i < values.ornament.Count; i++)
        {
            friendOrnament.Add(values.ornament[i].id, values.ornament[i]);
        }
        for (int i = 0; i < values.materialShelf.Count; i++)
        {
            friendMaterialShelf.Add(values.materialShelf[i].id, values.materialShelf[i]);
        }
        for (int i = 0; i < values.bioShelf.Count; i++)
        {
            friendBioShelf.Add(values.bioShelf[i].id, values.bioShelf[i]);
        }
        for (int i = 0; i < values.building.Count; i++)
        {
            friendBuilding.Add(values.building[i].buildingID, values.building[i]);
        }
        for (int i = 0; i < values.biologyHome.Count; i++)
        {
            friendBiologyHome.Add(values.biologyHome[i].biologyID, values.biologyHome[i]);
        }
        for (int i = 0; i < values.tree.Count; i++)
        {
            // Trees map a point id to the tree id placed there.
            friendTree.Add(values.tree[i].pointID, values.tree[i].treeID);
        }

        // extendID comes from the player's own stored expandLevel, not from the friend's
        // extendLevel.
        MyData.extendID = MyData.dicMySingleData["expandLevel"];
        // Level 0 means an unexpanded 6x6 shop. Any other level must exist in dicShopExtend, or
        // the lookup throws.
        if (extendLevel == 0)
        {
            MyData.shopItemColumn_New = 6;
            MyData.shopItemRow_New = 6;
        }
        else
        {
            MyData.shopItemColumn_New = MyDictionary.dicShopExtend[extendLevel].extendColom;
            MyData.shopItemRow_New = MyDictionary.dicShopExtend[extendLevel].extendRow;
        }
        MyData.shopItemColumn = MyData.shopItemColumn_New;
        MyData.shopItemRow = MyData.shopItemRow_New;
        // For example, 6 columns give an entyr_SuperMarket of 4.
        MyData.entyr_SuperMarket = MyData.shopItemColumn - 2;

        // These tables must be empty before CreateGrid, because it fills them with Add and would
        // throw on keys left from a previous build.
        MyData.dicWallDecoration_12 = new Dictionary<int, MyMap>();
        MyData.dicWallPaperPoint = new Dictionary<int, MyMap>();
        MyData.dicWallDecoration_13 = new Dictionary<int, MyMap>();
        MyData.dicOrnamentPoint = new Dictionary<int, MyMap>();
        MyData.dicFloorPoint = new Dictionary<int, MyMap>();

        CreateGrid();

        InitData();
    }
    void InitData()
    {
        // Removes the previous friend UI and clears UIMgr's registry, so ShowUI below creates a
        // fresh FriendMainInterface2018 instead of reusing an old entry.
        if (MyFriendHome2018Activity.instance)
            Destroy(MyFriendHome2018Activity.instance.gameObject);

        if (UIMgr.Instance)
        {
            UIMgr.Instance.mDicUI = new Dictionary<string, BaseUI>();
        }
        if (MyFriendPrefab2018Activity.instance)
        {
            MyFriendPrefab2018Activity.instance.gameObject.SetActive(false);
        }

        // This object is passed as the load listener, so UIMgr reports back through Failure or
        // FiniSh.
        UIMgr.Instance.ShowUI("FriendMainInterface2018", typeof(MyFriendHome2018Activity), "Canvas/MainCanvas/Panel", this,null,false);
  
        Transform bigMapRoots = GameObject.FindWithTag("BigmapPoint").transform;
        // Takes a BigMapRoot from the pool under the BigmapPoint-tagged object, and attaches
        // MySceneInit to it.
        GameObject go = MyPoolManager.instance.GetOnePrefab("BigMapRoot", bigMapRoots).gameObject;
        go.AddComponent<MySceneInit>();
        // Depends on MyFriendPrefab2018Activity.instance being set by this point.
        MyFriendPrefab2018Activity.instance.OpenTwoSelState();
        
        // The first child of the prompt-tagged object is shown while the scene animation stops,
        // then hidden again.
        GameObject.FindWithTag("prompt").transform.GetChild(0).gameObject.SetActive(true);
        SceneAnimationController.instance.StopSceneAnim();
        GameObject.FindWithTag("prompt").transform.GetChild(0).gameObject.SetActive(false);
        if (MyCameraCollerNew.Instance)
            MyCameraCollerNew.Instance.IsCameraMove = true;

    }
    /// <summary>
    /// Both listener callbacks are empty, so the outcome of loading the UI is not acted on here.
    /// </summary>
    public void Failure()
    {
        
    }
    public void FiniSh(BaseUI ui)
    {
    }


}
