/*
 * Builds the player's own shop scene. Start frees unused assets and asks the
 * UserProxy_GetSuperLevel singleton to proceed, which calls InitData and then starts the
 * CreateGrid coroutine on the static instance, so Awake must have run first. InitData sizes the
 * shop from the expand level and resets the shared point dictionaries in MyData. CreateGrid fills
 * them from MyData.dicMap and then calls GridFinish, which spawns the map root, stops the scene
 * animation and starts InitRobat to place the robot beside the checkout.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;
using proto;
using ResponseUserMsg = proto.ResponseUserMsg;


public class MySelfHomeInit : BaseUI,UIMgr.ILoadUIListener
{
    /// <summary>
    /// Set in Awake and cleared in OnDisable; UserProxy_GetSuperLevel reaches this object through
    /// it.
    /// </summary>
    public static MySelfHomeInit instance;
    private Transform bigmapPoint;

    public Transform npcPoint;//NPC出生点

    private Vector2 originPoint = new Vector2(-18.62f, -1.18f);//网格基础位置起始点
    private float normWide = 1.52f;//基础网格宽的距离
    private float normHight = 0.76f;//基础网格高的距离
    private int row = 43, colomn = 24;//总的行列数
    bool gridFinish=false;
    /// <summary>
    /// The camera controller is attached only when entering from game start.
    /// </summary>
    void Awake()
    {
        instance = this;
        if (MyData.isGameStartEnter)
        {
        GameObject.FindWithTag("CameraPoint").AddComponent<MyCameraCollerNew>();
        }
    }
    // Use this for initialization
    void Start()
    {
        // Start runs after Awake, so instance is already set when the proxy calls back into this
        // object.
        Resources.UnloadUnusedAssets();
        GC.Collect();
        Singleton_CSharp<UserProxy_GetSuperLevel>.Instance.SendData();
    }
    void OnDisable()
    {
        // Clearing the static lets the proxy and other scripts see that the home scene is gone.
        instance = null;
        UIMgr.Instance.DestroyUI(this.name);
    }
    /// <summary>
    /// 给静态变量赋值
    /// </summary>
    public void InitData()
    {

        // Replacing the UI registry drops every BaseUI entry kept from the previous scene.
        UIMgr.Instance.mDicUI = new Dictionary<string, BaseUI>();
        MyData.extendID = MyData.dicMySingleData["expandLevel"];
        // Expand level 0 gives a fixed 6 by 6 shop; any other level must have an entry in
        // dicShopExtend.
        if (MyData.extendID == 0)
        {
            MyData.shopItemColumn_New = 6;
            MyData.shopItemRow_New = 6;
        }
        else
        {
            MyData.shopItemColumn_New = MyDictionary.dicShopExtend[MyData.extendID].extendColom;
            MyData.shopItemRow_New = MyDictionary.dicShopExtend[MyData.extendID].extendRow;
        }
            MyData.shopItemColumn = MyData.shopItemColumn_New;
            MyData.shopItemRow = MyData.shopItemRow_New;
            // With the default 6 columns the entry value is 4.
            MyData.entyr_SuperMarket = MyData.shopItemColumn - 2;



        // Fresh dictionaries are needed because CreateGrid uses Add, which throws on a key already
        // present.
        MyData.dicWallDecoration_12 = new Dictionary<int, MyMap>();
        MyData.dicWallPaperPoint = new Dictionary<int, MyMap>();
        MyData.dicWallDecoration_13 = new Dictionary<int, MyMap>();
        MyData.dicOrnamentPoint = new Dictionary<int, MyMap>();
        MyData.dicFloorPoint = new Dictionary<int, MyMap>();
        this.bigmapPoint = GameObject.FindWithTag("BigmapPoint").transform;
    }
    /// <summary>
    /// 给场景建立网格坐标
    /// </summary>
    /// <returns></returns>
    IEnumerator CreateGrid()
    {
        // Left-wall points are keyed from 1 and last-row points from 10; with the default 6 by 6
        // shop the keys are 1 to 6 and 10 to 15, and left-wall keys must stay below 10 to keep the
        // two ranges apart.
        int WallDecoration_Wide =1, WallDecoration_sigh = 10;
        int floor_index = 1;
        for (int 行 = 0; 行 < MyData.shopItemRow; 行++)
        {
            for (int 列 = 0; 列 < MyData.shopItemColumn; 列++)
            {
                // dicMap uses a fixed stride of colomn (24) cells per row, independent of the shop
                // width; row 2, column 3 maps to 2 * 24 + 3 = 51.
                int index = 行 * colomn + 列;

                MyData.dicMap[index].GridType = GridType.Normal;
                // Cells in column 0 give the points along one wall, each offset from the floor
                // cell for its decoration layer.
                if (列 == 0)
                {
                    MyData.dicWallDecoration_12.Add(WallDecoration_Wide, new MyMap(MyData.dicMap[index].X - 0.4f, MyData.dicMap[index].Y + 1.355f, MyData.dicMap[index].Z + 0.008f, GridType.Normal));
                    MyData.dicWallPaperPoint.Add(WallDecoration_Wide, new MyMap(MyData.dicMap[index].X, MyData.dicMap[index].Y, MyData.dicMap[index].Z, GridType.Normal));
                    MyData.dicWallDecoration_13.Add(WallDecoration_Wide, new MyMap(MyData.dicMap[index].X - 0.4f, MyData.dicMap[index].Y + 1.72f, MyData.dicMap[index].Z - 0.1f, GridType.Normal));
                    WallDecoration_Wide++;
                }
                // The corner cell in column 0 of the last row is added to both wall sets.
                if (行 == MyData.shopItemRow - 1)
                {
                    MyData.dicWallDecoration_12.Add(WallDecoration_sigh, new MyMap(MyData.dicMap[index].X + 0.4f, MyData.dicMap[index].Y + 1.36f, MyData.dicMap[index].Z - 0.1f, GridType.Normal));
                    MyData.dicWallPaperPoint.Add(WallDecoration_sigh, new MyMap(MyData.dicMap[index].X, MyData.dicMap[index].Y, MyData.dicMap[index].Z, GridType.Normal));
                    MyData.dicWallDecoration_13.Add(WallDecoration_sigh, new MyMap(MyData.dicMap[index].X + 0.4f, MyData.dicMap[index].Y + 1.72f, MyData.dicMap[index].Z - 0.1f, GridType.Normal));
                    WallDecoration_sigh++;
                }
                // Every cell gets an ornament point and a floor point under the same key, counting
                // from 1 row by row, with Z fixed at 9.
                MyData.dicOrnamentPoint.Add(floor_index, new MyMap(MyData.dicMap[index].X, MyData.dicMap[index].Y, 9, GridType.Normal));
                MyData.dicFloorPoint.Add(floor_index++,new MyMap(MyData.dicMap[index].X, MyData.dicMap[index].Y, 9, GridType.Normal));
            }
        }

        // Ornament key 3 is the third cell of the first row, which is blocked for placement.
        MyData.dicOrnamentPoint[3].GridType = GridType.Obstacle;
        GridFinish();
    // After the grid is ready the coroutine waits until MainInterfaceNew.Instance becomes null,
    // then waits a further half second before it ends.
    while(MainInterfaceNew.Instance!=null)
    {
        yield return null;
    }
        yield return new WaitForSeconds(0.5f);
    }
    /// <summary>
    /// 网格完成之后执行的操作
    /// </summary>
    void GridFinish()
    {
        // Placing the map root under bigmapPoint requires InitData to have found it first.
        GameObject obj_BigmapRoot = MyPoolManager.instance.GetOnePrefab("BigMapRoot", bigmapPoint).gameObject;
        obj_BigmapRoot.AddComponent<MySceneInit>();

        this.npcPoint = GameObject.FindWithTag("NpcPoint").transform;
        if (MainInterfaceNew.Instance != null)
        {
            MainInterfaceNew.Instance.GotHome();
        }

        // StopSceneAnim arms SceneAnimationController to re-enable camera movement once the
        // animation ends.
        SceneAnimationController.instance.StopSceneAnim();

        //玩家到自己家
        GameObject.FindWithTag("prompt").transform.GetChild(0).gameObject.SetActive(false);
        // Started by name, so the string must match the coroutine method exactly.
        StartCoroutine("InitRobat");
        
        // On a game-start entry the friend panel is shown on the highest canvas layer with this
        // object as its load listener; otherwise the prompt hidden above is shown again.
        if (MyData.isGameStartEnter)
        {
            UIMgr.Instance.ShowUI("FriendPrefab2018", typeof(MyFriendPrefab2018Activity), "Canvas/MainCanvas/highest", this, null, false);
        }

        else
        {
        GameObject.FindWithTag("prompt").transform.GetChild(0).gameObject.SetActive(true);
        }
    }
    IEnumerator InitRobat()
    {
        // Polls once per frame until both the robot and the checkout have set their static
        // instances.
        while (MySceneX.instance == null || MyCheckstand.instance==null)
        {
            yield return null;
        }
        Transform robat = MySceneX.instance.transform;
        Transform robatParent = robat.parent.transform;
        GameObject obj = MyCheckstand.instance.transform.transform.GetComponent<MyOrnamentLinsten>().obj_Bellow;
        // Parenting to the checkout base's child and zeroing the local position moves the robot
        // onto that point.
        robat.SetParent(obj.transform.GetChild(0).GetChild(3));
        robat.localPosition = Vector3.zero;
        // The checkout's x scale is copied, so a mirrored checkout (x = -1) mirrors the robot too;
        // 0.74 is the robot's base size.
        float index = MyCheckstand.instance.transform.transform.localScale.x;
        robat.GetChild(0).localScale = new Vector3(index, 1, 1);
        robat.localScale = new Vector3(0.74f * index, 0.74f, 1);
        // Moving back to the original parent keeps the world position just reached.
        robat.SetParent(robatParent);
        MyTools.ChangRobatPoint();
        ResMgr.Instance.GC();
    }
    /// <summary>
    /// Empty ILoadUIListener callbacks for the panel shown in GridFinish.
    /// </summary>
    public void FiniSh(BaseUI ui)
    {
    }

    public void Failure()
    {
    }
}
 

/// <summary>
/// Singleton proxy used by MySelfHomeInit.Start; both SendData and ReceiveUser run InitData and
/// then the CreateGrid coroutine on MySelfHomeInit.instance, which must be non-null.
/// </summary>
public class UserProxy_GetSuperLevel : Proxy<UserProxy_GetSuperLevel>
{



	/// <summary>
	/// 加载协议
	/// </summary>
	public override void OnInit ()
	{
		base.OnInit ();
	}
	public override void OnReset ()
	{
	    
	}
        /// <summary>
    /// 发送协议
    /// </summary>
    public void SendData()
    {
     MySelfHomeInit.instance.InitData();
     MySelfHomeInit.instance.StartCoroutine("CreateGrid");
    }

    void ReceiveUser(ResponseUserMsg.UserExpandLevel value)
    {
     MySelfHomeInit.instance.InitData();
    MySelfHomeInit.instance.StartCoroutine("CreateGrid");
    // The handler removes itself, so a later expand-level message does not rebuild the grid again.
    this.UnregisterSocketHandler<ResponseUserMsg.UserExpandLevel>(ReceiveUser);
 
		
    }
}
