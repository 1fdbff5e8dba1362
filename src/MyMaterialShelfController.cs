/*
 * Lets the player drag a material shelf across a diamond grid of floor tiles and snaps the shelf
 * to the tile under the touch. Awake picks or reuses the shelf object and a starting tile. Start
 * frames the camera and places the shelf one frame later. Update turns touch began, moved and
 * ended into grabbing, tile lookup and release. A touch directly on a tile resolves through that
 * tile's sibling index. A touch off the tiles falls back to Scope, which tests the screen point
 * against areas projected outward from the border tiles. Every placement goes through lastGrid and
 * lastTrans into ChangPoint, which moves the shelf and reports the tile to its listener component.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
//创建材质柜子编辑
public class MyMaterialShelfController : MonoBehaviour {

    //这是一个静态引用 以后有了这个可以直接读取其中的方法
   public static MyMaterialShelfController instance;
    //收纳柜ID
    public static string materialID;
    /// <summary>
    /// When this is non-null at Awake, that existing shelf is reused instead of a pooled one, and
    /// point keeps its previous value. Awake clears it afterwards, so the next controller starts
    /// fresh unless it is set again.
    /// </summary>
    public static GameObject current;

    /// <summary>
    /// Tile that ChangPoint snaps the shelf onto. On touch start it briefly holds the grabbed shelf
    /// collider instead of a tile.
    /// </summary>
    Transform lastTrans;

    //存储地砖父物体
    Transform transParent;

    //用于放置柜子的父物体
    public Transform move;
    //选中柜子对应的滤镜组件
    MyMaterialShelfLinsten linsten;
    /// <summary>
    /// Row-major child index of the starting tile, shared across instances. Start looks up
    /// dicOrnamentPoint at point + 1, so that dictionary is keyed one higher than the child index.
    /// </summary>
    public static int point = 1;
    Vector3 _V3;
    //记录点击柜子时的坐标
    float moveX;
    float moveY;

    public int needMoveTo = 1;   

    //选择柜子的标记
    bool isSelect;

    /// <summary>
    /// Child index of the tile last snapped to, -1 until one is chosen. The BelongGrid overloads
    /// compare new hits against it, so hitting the same tile again does no work.
    /// </summary>
    public int lastGrid = -1;


    /// <summary>
    /// Holds border tiles only, keyed by the same row-major index as the floor children. Calculate
    /// rebuilds it on every grab.
    /// </summary>
    Dictionary<int, Scope> myScope = new Dictionary<int, Scope>();


    // Use this for initialization
    void Awake()
    {
        instance = this;


        if (current == null)
        {
            int jishu = 0;
            int chushu = 0;

            // The start tile is the middle row and the middle column, or the left-of-middle column
            // when the count is even. With 6 rows and 8 columns, jishu = 3, chushu = 8/2 - 1 = 3
            // and point = 3*8 + 3 = 27. With 7 columns, chushu = 3 and point = 24.
            jishu = MyData.shopItemRow / 2;
            if (MyData.shopItemColumn % 2 == 0)
            {
                //从中间靠左的地砖开始
                chushu = MyData.shopItemColumn / 2 - 1;
            }
            else
            {
                chushu = MyData.shopItemColumn / 2;
            }


            point = jishu * MyData.shopItemColumn + chushu;
            // While guide event 31 is active, the start is forced to row 3, column 4, which lands
            // on the grid only with at least 4 rows and 5 columns.
            if(BeginnerGuidanceManager2018.instance!= null && BeginnerGuidanceManager2018.instance.IsEventBeginner(31))
            {
                //指引3的特殊处理
                point = 3 * MyData.shopItemColumn + 4;
            }
            // lastGrid is set only on this path. A reused shelf keeps lastGrid at -1, so its first
            // tile hit always counts as a change.
            lastGrid = point;
        }
        //柜子预制体
        string targetMaterial = MyDictionary.dicMyShopMaterialShelf2018[materialID].shelfPrefab;
        //关闭掉触摸指示器
        MyTouchLinsten.instance.Hide();
       
        if (current == null)
        {
            // A new shelf comes from the pool under this object and gets a fresh listener
            // component. A reused shelf already carries its listener.
            move = MyPoolManager.instance.GetGameObj(targetMaterial, transform).transform;
            linsten = move.gameObject.AddComponent<MyMaterialShelfLinsten>();
        }else
        {
            //从商城进入编辑  或者切换场景
            move = current.transform;
            linsten = move.gameObject.GetComponent<MyMaterialShelfLinsten>();
        }
        linsten.materialShelfName = materialID;
        // Update starts a drag only when the first 2D ray hit has exactly this name, so the
        // shelf's grandchild must carry it.
        move.GetChild(0).GetChild(0).name = "move";
        current = null;
    }




    IEnumerator Start()
    {
        MyEditActivity.gameObj = move.gameObject;
        // Floor children are taken as row-major, with shopItemColumn children per row. Every grid
        // index in this class is a child index of this object.
        transParent = GameObject.FindWithTag("Floor").transform;


        // Camera framing is skipped while guide event 29 is active.
        if(BeginnerGuidanceManager2018.instance == null || !BeginnerGuidanceManager2018.instance.IsEventBeginner(29))
        {
            MyCameraCollerNew.Instance.NeedMoveCamera(MyData.dicOrnamentPoint[point + 1].MyVector3());

        }

        MyData.isChangeEdit = true;
        lastTrans = transParent.GetChild(point);
        // The first placement waits one frame. lastTrans is already the start tile, so ChangPoint
        // snaps the shelf onto it and reports that tile to the listener.
        yield return null;
        ChangPoint();
    }

    // Update is called once per frame
    void Update()
    {
        //触屏获取坐标
        if (Input.touchCount > 0)
        {
            if (Input.GetTouch(0).phase == TouchPhase.Began)
            {
                RaycastHit2D[] raycast_2d = RayDetection.Ray_Detection(Input.touches[0].position);
                if (raycast_2d != null && raycast_2d.Length > 0)
                {
                    // Only the first hit is checked, so another collider in front of the shelf
                    // blocks grabbing it.
                    if (raycast_2d[0].collider.transform.name.Equals("move"))
                    {
                        //打开触摸指示器
                        MyTouchLinsten.instance.Show();

                        // lastTrans now points at the grabbed collider rather than a tile, until a
                        // BelongGrid call replaces it.
                        lastTrans = raycast_2d[0].collider.transform;
                        // Camera panning stays off while a shelf is held and is turned back on
                        // when the touch ends.
                        MyCameraCollerNew.Instance.IsCameraMove = false;
                        isSelect = true;
                        MapEditStateShowManager.Instance.Floor_state_Box = true;

                        moveX = Input.mousePosition.x;
                        moveY = Input.mousePosition.y;

                        // Border scopes are rebuilt from the current tile positions at every grab.
                        Calculate();
                    }
                }
            }
            else if (Input.GetTouch(0).phase == TouchPhase.Moved)
            {
                // Dragging moves the shelf only after a grab on it. Ended clears isSelect.
                if (isSelect)
                {
                    //点击一次射线监测一次场景上物体的地砖
                    RaycastHit2D[] raycastHits = RayDetection.Ray_Detection(Input.touches[0].position);
                    bool m_moveData = false;
                    Transform trans = null;
                    // The first hit whose name contains Floor wins. Hits on other colliders, such
                    // as the shelf itself, are passed over.
                    for (int i = 0; i < raycastHits.Length; i++)
                    {
                        if (raycastHits[i].collider.transform.name.Contains("Floor"))
                        {
                            m_moveData = true;
                            trans = raycastHits[i].collider.transform;
                            break;
                        }
                    }
                    //判断所在格子
                    //点击位置在地砖上
                    if (m_moveData)
                    {
                        // A direct hit gives the grid cell through the tile's own sibling index.
                        // Without one, the screen position is matched against the border scopes.
                        BelongGrid(trans);
                    }
                    else
                    {
                        //计算获取最近的格子
                        BelongGrid(Input.touches[0].position);
                    }
                }
            }

            // This check is separate from the began/moved chain, so a release always restores the
            // camera and hides the indicator, whether or not a shelf was held.
            if (Input.GetTouch(0).phase == TouchPhase.Ended)
            {
                MyCameraCollerNew.Instance.IsCameraMove = true;
                isSelect = false;

                //关闭指示器
                MyTouchLinsten.instance.Hide();
            }

        }
    }






    /// <summary>
    /// 这是用来计算地砖区域的代码
    /// </summary>
    void Calculate()
    {
        // A fresh dictionary on each call keeps the Add calls below from meeting keys left over
        // from the previous grab.
        myScope = new Dictionary<int, Scope>();

        // Rows run along i and columns along j. Only tiles on the outer ring get a Scope, so a 6
        // by 8 floor yields (6 + 8) * 2 - 4 = 24 scopes, and interior tiles rely on direct ray
        // hits.
        int width = MyData.shopItemRow;
        int heigth = MyData.shopItemColumn;

        //最大长度
        int maxCount = (width + heigth) * 2 - 4;

        //去掉中间的地砖
        //将一个正方形分成8个部分
        for (int i = 0; i < width; i++)
        {
            for (int j = 0; j < heigth; j++)
            {
                Scope scope = new Scope();
                //固定行数
                if (i == 0 || i == width - 1)
                {
                    // Only the world centre is stored. The screen projection happens at test time,
                    // so camera moves made after the grab are still taken into account.
                    scope.zhongxin = transParent.GetChild(i * MyData.shopItemColumn + j).position;
                    scope.index = i * MyData.shopItemColumn + j;
                    
                    //特殊情况左角
                    if (i == 0 && j == 0)
                    {
                        // On the ring, (0,0) is the left tip, (0, last column) the bottom tip,
                        // (last row, 0) the top tip and (last row, last column) the right tip.
                        // Other first-row tiles face lower-left, first-column tiles upper-left,
                        // last-row tiles upper-right and last-column tiles lower-right.
                        scope.floorPoint = PointEdit.zuo;
                    }
                    //特殊情况下角
                    else if (i == 0 && j == MyData.shopItemColumn - 1)
                    {
                        scope.floorPoint = PointEdit.xia;
                    }
                    //特殊情况上角
                    else if (i == MyData.shopItemRow - 1 && j == 0)
                    {
                        scope.floorPoint = PointEdit.shang;
                    }
                    //特殊情况右角
                    else if (i == MyData.shopItemRow - 1 && j == MyData.shopItemColumn - 1)
                    {
                        scope.floorPoint = PointEdit.you;
                    }
                    else if (i == 0)
                    {
                        scope.floorPoint = PointEdit.zuoxia;
                    }
                    else if (j == 0)
                    {
                        scope.floorPoint = PointEdit.zuoshang;
                    }
                    else if (i == MyData.shopItemRow - 1)
                    {
                        scope.floorPoint = PointEdit.youshang;
                    }
                    else if (j == MyData.shopItemColumn - 1)
                    {
                        scope.floorPoint = PointEdit.youxia;
                    }
                    myScope.Add(i * MyData.shopItemColumn + j, scope);
                }
                else if (j == 0 || j == MyData.shopItemColumn - 1)
                {
                    // Rows between the first and last reach this branch only at column 0 or the
                    // last column, so only the upper-left or lower-right labels can apply here.
                    scope.zhongxin = transParent.GetChild(i * MyData.shopItemColumn + j).position;
                    scope.index = i * MyData.shopItemColumn + j;


                    //特殊情况左角
                    if (i == 0 && j == 0)
                    {
                        scope.floorPoint = PointEdit.zuo;
                    }
                    //特殊情况下角
                    else if (i == 0 && j == MyData.shopItemColumn - 1)
                    {
                        scope.floorPoint = PointEdit.xia;
                    }
                    //特殊情况上角
                    else if (i == MyData.shopItemRow - 1 && j == 0)
                    {
                        scope.floorPoint = PointEdit.shang;
                    }
                    //特殊情况右角
                    else if (i == MyData.shopItemRow - 1 && j == MyData.shopItemColumn - 1)
                    {
                        scope.floorPoint = PointEdit.you;
                    }
                    else if (i == 0)
                    {
                        scope.floorPoint = PointEdit.zuoxia;
                    }
                    else if (j == 0)
                    {
                        scope.floorPoint = PointEdit.zuoshang;
                    }
                    else if (i == MyData.shopItemRow - 1)
                    {
                        scope.floorPoint = PointEdit.youshang;
                    }
                    else if (j == MyData.shopItemColumn - 1)
                    {
                        scope.floorPoint = PointEdit.youxia;
                    }
                    myScope.Add(i * MyData.shopItemColumn + j, scope);
                }
            }
        }



    }



    /// <summary>
    /// Pulls an index back onto the grid by shifting rows past the last one up by whole rows. For
    /// example, with 6 rows and 8 columns, index 50 is row 7, so it moves up one row to 42.
    /// </summary>
    int PianyiDealWith(int index)
    {
        int hang = index / MyData.shopItemColumn + 1;
        int xiaxian = 1;
        // shangxian reduces to shopItemRow, the one-based number of the last row.
        int shangxian = MyData.shopItemRow - xiaxian + 1;
        if (shangxian < hang)
        {
            index -= (hang - shangxian) * MyData.shopItemColumn;
        }
        int lie = index % MyData.shopItemColumn + 1;
        int qianmian = 1;
        int houmian = qianmian;
        // With both bounds fixed at 1, this step changes only an index whose remainder by the
        // column count is negative, so -1 becomes 0. Any non-negative index passes through
        // unchanged.
        if (houmian > lie)
        {
            index += (houmian - lie);
        }

        return index;
    }





    void BelongGrid(Transform trans)
    {
        // The hit tile is taken to be a direct child of the floor, so its sibling index is its
        // grid index.
        int index = trans.GetSiblingIndex();
        //跟上一次格子一样
        if (index == lastGrid)
        {
            return;
        }

        index=PianyiDealWith(index);

        //上一次的格子更换
        lastGrid = index;


        lastTrans = transParent.GetChild(lastGrid);
        ChangPoint();
    }


    void BelongGrid(Vector2 v2)
    {
        int index = 0;
        bool found = false;

        // Dictionary order decides which scope is tested first. The loop stops at the first match.
        // If no scope matches, the shelf stays on the previous lastGrid.
        foreach (int key in myScope.Keys)
        {
            // IsThis writes the scope's index into index even when it returns false, so found
            // decides whether index means anything.
            if (myScope[key].IsThis(v2, out index))
            {
                found = true;
                break;
            }
        }
        if (!found || index == lastGrid)
            return;

        // Scope indices always come from inside the grid, so this clamp passes them through
        // unchanged.
        index = PianyiDealWith(index);

        //上一次的格子更换
        lastGrid = index;
 
        //更换地砖
        lastTrans = transParent.GetChild(index);
        ChangPoint();
    }








    /// <summary>
    /// 把柜子移动到当前地砖上
    /// </summary>
    public void ChangPoint()
    {
        // The shelf takes the tile's local position with z lowered by 10, so it never sits at the
        // same depth as the tile.
        move.localPosition = lastTrans.localPosition + new Vector3(0, 0, -10);
        MyEditActivity.gameObj = move.gameObject;
        // GridObstacle receives a one-based tile number: child index 27 gives 28, the same +1 used
        // for dicOrnamentPoint in Start.
        int index = lastTrans.GetSiblingIndex() + 1;

        linsten.GridObstacle(index);
    }


    /// <summary>
    /// 计算表面区域的内部类
    /// </summary>
    class Scope { 
        //缓存格子
        public int index;
        //k1 左下部分
        float k1;
        //k2 右下部分
        float b1;
        //k1 左上部分
        float k2;
        //k2 右上部分
        float b2;
        //地砖中心
        public Vector3 zhongxin;
        //界限 右
        public PointEdit floorPoint;
        public Vector2 panduandezhi;


        Vector2 _zhongxin;
        //屏幕空间坐标
        Vector2 _shang;
        Vector2 _xia;
        Vector2 _zuo;
        Vector2 _you;

        /// <summary>
        /// 计算K1
        /// </summary>
        public void Calculate_K1()
        {

        }

        /// <summary>
        /// 计算K2
        /// </summary>
        public void Calculate_K2()
        {

        }





        /// <summary>
        /// 判断屏幕空间坐标是否在当前地砖内部
        /// </summary>
        /// <param name="v2"></param>
        /// <returns></returns>
        public bool IsThis(Vector2 v2,out int index)
        {
            // A scope covers the screen area claimed by one border tile, not just the tile itself.
            // Corner tiles claim a wedge beyond their tip and side tiles a half-band outward from
            // their side, so a touch off the floor still maps to a border tile. index is always
            // this.index, and any label outside the eight cases returns false.
            index = this.index;
            switch (floorPoint)
            {
                case PointEdit.shang:
                    return Shang(v2);
                case PointEdit.xia:
                    return Xia(v2);
                case PointEdit.zuo:
                    return Zuo(v2);
                case PointEdit.you:
                    return You(v2);
                case PointEdit.zuoshang:
                    return Zuoshang(v2);
                case PointEdit.youshang:
                    return Youshang(v2);
                case PointEdit.zuoxia:
                    return Zuoxia(v2);
                case PointEdit.youxia:
                    return Youxia(v2);
                default:
                    break;
            }


            return false;
        }




        //计算斜率
        bool fun1(Vector2 v2)
        {
            if (v2.y > k1 * v2.x + b1)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        bool fun2(Vector2 v2)
        {
            if (v2.y < k2 * v2.x + b2)
            {
                return true;
            }
            else
            {
                return false;
            }
        }







        /// <summary>
        /// 计算地砖的上下左右
        /// </summary>
        void SXZY()
        {
            // Each tile is treated as a diamond twice as wide as tall. Its tips lie 0.38 world
            // units above and below the centre and 0.76 left and right, giving 1.52 wide by 0.76
            // tall.
            Vector3 _shang = new Vector3(0, 0.38f, 0) + zhongxin;
            Vector3 _xia = new Vector3(0, -0.38f, 0) + zhongxin;

            Vector3 _zuo = new Vector3(-0.76f, 0, 0) + zhongxin;
            Vector3 _you = new Vector3(0.76f, 0, 0) + zhongxin;


            ChangV2(_shang, _xia, _zuo, _you);
        }










        /// <summary>
        /// 装换屏幕空间坐标
        /// </summary>
        /// <param name="shang"></param>
        /// <param name="xia"></param>
        /// <param name="zuo"></param>
        /// <param name="you"></param>
        void ChangV2(Vector3 shang, Vector3 xia, Vector3 zuo, Vector3 you)
        {
            // Projection through Camera.main runs on every test. z is dropped when stored as
            // Vector2, and screen y grows upward.
            _zhongxin = Camera.main.WorldToScreenPoint(zhongxin);
            _shang = Camera.main.WorldToScreenPoint(shang);
            _xia = Camera.main.WorldToScreenPoint(xia);
            _zuo = Camera.main.WorldToScreenPoint(zuo);
            _you = Camera.main.WorldToScreenPoint(you);
        }


        /// <summary>
        /// 最左边
        /// </summary>
        /// <param name="v2"></param>
        /// <returns></returns>
        bool Zuo(Vector2 v2)
        {
            // Left tip: the lines run along the tile's two right-hand edges, through you–xia and
            // you–shang, extended. Above the lower line and on or below the upper one is the wedge
            // opening left from the right vertex, covering the tile and everything past the grid's
            // left tip. The mix of > and <= decides which scope owns a point lying exactly on a
            // shared line.
            SXZY();
            k1 = (_you.y - _xia.y) / (_you.x - _xia.x);
            b1 = _you.y - k1 * _you.x;
            k2 = (_you.y - _shang.y) / (_you.x - _shang.x);
            b2 = _you.y - k2 * _you.x;
            if (v2.y > k1 * v2.x + b1 )
            {
                if(v2.y <= k2 * v2.x + b2)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 最上边
        /// </summary>
        /// <param name="v2"></param>
        /// <returns></returns>
        bool Shang(Vector2 v2)
        {
            // Top tip: both lines run through the bottom vertex along the two lower edges. A point
            // above both lies in the wedge opening upward from that vertex.
            SXZY();
            k1 = (_xia.y - _zuo.y) / (_xia.x - _zuo.x);
            k2 = (_xia.y - _you.y) / (_xia.x - _you.x);
            b1 = _xia.y - k1 * _xia.x;
            b2 = _xia.y - k2 * _xia.x;

            if (v2.y > k1 * v2.x + b1)
            {
                if (v2.y >= k2 * v2.x + b2)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 最右边
        /// </summary>
        /// <param name="v2"></param>
        /// <returns></returns>
        bool You(Vector2 v2)
        {
            // Right tip: both lines run through the left vertex along its lower and upper edges.
            // Above the first and on or below the second is the wedge opening right.
            SXZY();
            k1 = (_zuo.y - _xia.y) / (_zuo.x - _xia.x);
            k2 = (_zuo.y - _shang.y) / (_zuo.x - _shang.x);
            b1 = _zuo.y - k1 * _zuo.x;
            b2 = _zuo.y - k2 * _zuo.x;
            if (v2.y > k1 * v2.x + b1)
            {
                if (v2.y <= k2 * v2.x + b2)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 最下边
        /// </summary>
        /// <param name="v2"></param>
        /// <returns></returns>
        bool Xia(Vector2 v2)
        {
            // Bottom tip: both lines run through the top vertex along the two upper edges. Below
            // both is the wedge opening downward.
            SXZY();
            k1 = (_shang.y - _zuo.y) / (_shang.x - _zuo.x);
            k2 = (_shang.y - _you.y) / (_shang.x - _you.x);
            b1 = _shang.y - k1 * _shang.x;
            b2 = _shang.y - k2 * _shang.x;
            if (v2.y < k1 * v2.x + b1)
            {
                if (v2.y <= k2 * v2.x + b2)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 左上边
        /// </summary>
        /// <param name="v2"></param>
        /// <returns></returns>
        bool Zuoshang(Vector2 v2)
        {
            // Upper-left side: the lower-left and upper-right edges are parallel, so the two line
            // tests keep the band between them. The centre check then keeps only the half above
            // and left of the tile's centre, the part pointing out of the grid.
            SXZY();
            k1 = (_xia.y - _zuo.y) / (_xia.x - _zuo.x);
            k2 = (_you.y - _shang.y) / (_you.x - _shang.x);
            b1 = _xia.y - k1 * _xia.x;
            b2 = _you.y - k2 * _you.x;
            if (v2.y > k1 * v2.x + b1 && v2.y <= k2 * v2.x + b2)
            {
                if(v2.x < _zhongxin.x && v2.y > _zhongxin.y)
                {
                    return true;
                }
            }
                
            return false;
        }

        /// <summary>
        /// 右上边
        /// </summary>
        /// <param name="v2"></param>
        /// <returns></returns>
        bool Youshang(Vector2 v2)
        {
            // Upper-right side: the band lies between the parallel lower-right and upper-left
            // edges, limited to points right of the centre.
            SXZY();
            k1 = (_xia.y - _you.y) / (_xia.x - _you.x);
            k2 = (_zuo.y - _shang.y) / (_zuo.x - _shang.x);
            b1 = _xia.y - k1 * _xia.x;
            b2 = _zuo.y - k2 * _zuo.x;
            if (v2.y > k1 * v2.x + b1 && v2.y <= k2 * v2.x + b2)
            {
                if (v2.x > _zhongxin.x)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 左下边
        /// </summary>
        /// <param name="v2"></param>
        /// <returns></returns>
        bool Zuoxia(Vector2 v2)
        {
            // Lower-left side: the band lies between the same parallel lower-right and upper-left
            // edges, limited to points left of the centre.
            SXZY();
            k1 = (_you.y - _xia.y) / (_you.x - _xia.x);
            k2 = (_shang.y - _zuo.y) / (_shang.x - _zuo.x);
            b1 = _you.y - k1 * _you.x;
            b2 = _shang.y - k2 * _shang.x;
            if (v2.y > k1 * v2.x + b1 && v2.y <= k2 * v2.x + b2)
            {
                if(v2.x < _zhongxin.x)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 右下边
        /// </summary>
        /// <param name="v2"></param>
        /// <returns></returns>
        bool Youxia(Vector2 v2)
        {
            // Lower-right side: the band lies between the parallel lower-left and upper-right
            // edges, limited to points right of and below the centre.
            SXZY();
            k1 = (_zuo.y - _xia.y) / (_zuo.x - _xia.x);
            k2 = (_shang.y - _you.y) / (_shang.x - _you.x);
            b1 = _zuo.y - k1 * _zuo.x;
            b2 = _shang.y - k2 * _shang.x;
            if (v2.y > k1 * v2.x + b1 && v2.y <= k2 * v2.x + b2)
            {
                if(v2.x > _zhongxin.x && v2.y < _zhongxin.y)
                {
                    return true;
                }
            }



            return false;
        }
    }





    /// <summary>
    /// Steps the shelf to the next child index, or back one when lastGrid is already the last floor
    /// child. With 48 tiles, 47 goes to 46 and 10 goes to 11, and a lastGrid of -1 goes to 0. The
    /// result becomes lastGrid, and the shelf snaps there through ChangPoint.
    /// </summary>
    public void AddNextShelf()
    {
        int lastIndex = 0;
        lastIndex = lastGrid;
        if (lastGrid + 1 > transParent.childCount - 1)
        {
            lastIndex--;
        }
        else
        {
            lastIndex++;
        }
        PianyiDealWith(lastIndex);
        lastGrid = lastIndex;
        lastTrans = transParent.GetChild(lastGrid);
        ChangPoint();


    }



}
