/*
 * Drags a shelf over a grid of floor tiles with one finger and snaps it to whole tiles. Awake
 * picks the starting tile, then either spawns a new shelf from the pool or reuses the static
 * current object. Start finds the Floor parent and makes the first ChangPoint call after a short
 * wait. In Update, a touch on the shelf rebuilds screen-space regions for the border tiles. Each
 * drag step finds a tile from a floor collider under the finger, or else from those regions. Each
 * tile found goes through PianyiDealWith and ChangPoint, which moves the shelf and passes the
 * 1-based tile number to the listener.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;


public class MyBioShelfController : MonoBehaviour
{
    /// <summary>
    /// Set to the newest controller in Awake.
    /// </summary>
    public static MyBioShelfController instance;
    /// <summary>
    /// Read in Awake: its shelfPrefabs is spawned for a new shelf, and it is handed to the listener
    /// in both cases.
    /// </summary>
    public static MyShopBioShelf2018 bioShelf;

    /// <summary>
    /// Null means a new parent shelf is spawned. Otherwise this existing object is moved, and its
    /// MyBioShelfLinsten is expected to be on it already.
    /// </summary>
    public static GameObject current;

    /// <summary>
    /// The floor tile the shelf sits on. ChangPoint reads its localPosition and sibling index, so
    /// it must be a floor tile whenever ChangPoint runs.
    /// </summary>
    private Transform   lastTrans;
    /// <summary>
    /// Floor-tagged object whose children are the tiles. Calculate and Awake address them as row *
    /// shopItemColumn + column.
    /// </summary>
    private Transform   transParent;

    /// <summary>
    /// Hit regions for the border tiles only, keyed by the same tile index. Calculate rebuilds it
    /// when a drag starts.
    /// </summary>
    private Dictionary<int, Scope> myScope = new Dictionary<int, Scope>();

    /// <summary>
    /// One border tile's screen-space hit test. The tile's world centre is widened into a diamond,
    /// projected to the screen, and tested against lines through its vertices.
    /// </summary>
    private class Scope {
        public int index;//自身下标
        /// <summary>
        /// Every direction test overwrites these slope/intercept pairs, so they hold no state
        /// between calls.
        /// </summary>
        private float k1;
        private float b1;

        private float k2;
        private float b2;

        /// <summary>
        /// World position of the tile, set by Calculate. SXZY builds the diamond around it.
        /// </summary>
        public Vector3 zhongxin;//中心点值
        /// <summary>
        /// Chooses which of the eight region tests IsThis runs. Corners use wedges, straight edges
        /// use bands.
        /// </summary>
        public PointEdit floorPoint;//计算的地板编辑枚举值

        public Vector2 panduandezhi;

        /// <summary>
        /// 2018.1.13修改
        /// </summary>
        private Vector2 _zhongxin;
        /// <summary>
        /// Screen positions of the diamond's vertices. Each test refreshes them through SXZY, so
        /// camera moves between touches are accounted for.
        /// </summary>
        private Vector2 _shang;
        private Vector2 _xia;
        private Vector2 _zuo;
        private Vector2 _you;

        public Scope() { }

        public void Calculate_K1() { 
        }

        public void Calculate_K2() { }

        /// <summary>
        /// 开始检测
        /// </summary>
        /// <param name="v2"></param>
        /// <returns></returns>
        public bool IsThis(Vector2 v2,out int index) {
            // index is set to this tile's index even when the test fails. Callers must use the
            // return value, not index, to know whether the tile matched.
            switch (floorPoint)
            {
                case PointEdit.shang:
                    index = this.index;
                    return Shang(v2);
                case PointEdit.xia:
                    index = this.index;
                    return Xia(v2);
                case PointEdit.zuo:
                    index = this.index;
                    return Zuo(v2);
                case PointEdit.you:
                    index = this.index;
                    return You(v2);
                case PointEdit.zuoshang:
                    index = this.index;
                    return Zuoshang(v2);
                case PointEdit.youshang:
                    index = this.index;
                    return Youshang(v2);
                case PointEdit.zuoxia:
                    index = this.index;
                    return Zuoxia(v2);
                case PointEdit.youxia:
                    index = this.index;
                    return Youxia(v2);
            }
            index = this.index;
            return false;
        }

        private bool fun1(Vector2 v2) {
            if (v2.y > k1 * v2.x + b1)      
            {
                return true;
            }
            return false;
        }
        private bool fun2(Vector2 v2) {
            if (v2.y < k2 * v2.x + b2)      
            {
                return true;
            }
            return false;
        }

        private void SXZY() {
            // Diamond vertices in world units: 0.38 above and below the centre, 0.76 left and
            // right. The diamond is twice as wide as it is tall.
            Vector3 shang = new Vector3(0, 0.38f, 0) + zhongxin;
            Vector3 xia = new Vector3(0, -0.38f, 0) + zhongxin;
            Vector3 zuo = new Vector3(-0.76f, 0, 0) + zhongxin;
            Vector3 you = new Vector3(0.76f, 0, 0) + zhongxin;

            ChangV2(shang, xia, zuo, you);
        }

        private void ChangV2(Vector3 shang, Vector3 xia, Vector3 zuo, Vector3 you) {
            // WorldToScreenPoint returns a Vector3; assigning it to a Vector2 drops the depth,
            // leaving pixel x and y.
            _zhongxin = Camera.main.WorldToScreenPoint(zhongxin);
            _shang
                = Camera.main.WorldToScreenPoint(shang);
            _xia
                = Camera.main.WorldToScreenPoint(xia);
            _zuo
                = Camera.main.WorldToScreenPoint(zuo);
            _you
                = Camera.main.WorldToScreenPoint(you);
        }

        private bool Zuo(Vector2 v2) {
            SXZY();
            // The two lines meet at the right vertex. Above the lower-right edge and at or below
            // the upper-right edge is a wedge that holds the tile and opens without bound to the
            // left, so drags past the left corner still snap here.
            k1 = (_you.y - _xia.y) / (_you.x - _xia.x);
            b1 = _you.y - k1 * _you.x;

            k2 = (_you.y - _shang.y) / (_you.x - _shang.x);
            b2 = _you.y - k2 * _you.x;

            if (v2.y > k1 * v2.x + b1 && v2.y <= k2 * v2.x + b2)
            {
                return true;
            }
            return false;
        }

        private bool Shang(Vector2 v2) {
            SXZY();
            // Both lines pass through the bottom vertex. Being above both gives a wedge opening
            // upward from it.
            k1 = (_xia.y - _zuo.y) / (_xia.x - _zuo.x);
            k2 = (_xia.y - _you.y) / (_xia.x - _you.x);

            b1 = _xia.y - k1 * _xia.x;
            b2 = _xia.y - k2 * _xia.x;

            if (v2.y > k1 * v2.x + b1 && v2.y >= k2 * v2.x + b2)
            {
                return true;
            }
            return false;
        }

        private bool You(Vector2 v2) {
            SXZY();
            // Both lines pass through the left vertex. This gives a wedge opening to the right,
            // the mirror image of Zuo.
            k1 = (_zuo.y - _xia.y) / (_zuo.x - _xia.x);
            k2 = (_zuo.y - _shang.y) / (_zuo.x - _shang.x);

            b1 = _zuo.y - k1 * _zuo.x;
            b2 = _zuo.y - k2 * _zuo.x;

            if (v2.y > k1 * v2.x + b1 && v2.y <= k2 * v2.x + b2)
            {
                return true;
            }
            return false;
        }

        private bool Xia(Vector2 v2) {
            SXZY();
            // Both lines pass through the top vertex. Being below both gives a wedge opening
            // downward.
            k1 = (_shang.y - _zuo.y) / (_shang.x - _zuo.x);
            k2 = (_shang.y - _you.y) / (_shang.x - _you.x);

            b1 = _shang.y - k1 * _shang.x;
            b2 = _shang.y - k2 * _shang.x;

            if (v2.y < k1 * v2.x + b1 && v2.y <= k2 * v2.x + b2)
            {
                return true;
            }
            return false;
        }

        private bool Zuoshang(Vector2 v2) {
            SXZY();
            // Bottom-left and top-right are opposite edges of the diamond, so the line test is a
            // band through the tile. The centre checks limit it to the part left of and above the
            // centre.
            k1 = (_xia.y - _zuo.y) / (_xia.x - _zuo.x);
            k2 = (_you.y - _shang.y) / (_you.x - _shang.x);

            b1 = _xia.y - k1 * _xia.x;
            b2 = _you.y - k2 * _you.x;

            if (v2.y > k1 * v2.x + b1 && v2.y <= k2 * v2.x + b2 && v2.x < _zhongxin.x && v2.y > _zhongxin.y)
            {
                return true;
            }
            return false;
        }

        private bool Youshang(Vector2 v2) {
            SXZY();
            // Band between the lines of the bottom-right and top-left edges, limited to the right
            // of the centre.
            k1 = (_xia.y - _you.y) / (_xia.x - _you.x);
            k2 = (_zuo.y - _shang.y) / (_zuo.x - _shang.x);

            b1 = _xia.y - k1 * _xia.x;
            b2 = _zuo.y - k2 * _zuo.x;

            if (v2.y > k1 * v2.x + b1 && v2.y <= k2 * v2.x + b2 && v2.x > _zhongxin.x)
            {
                return true;
            }
            return false;
        }

        private bool Zuoxia(Vector2 v2) {
            SXZY();
            // Band between the lines of the bottom-right and top-left edges, limited to the left
            // of the centre.
            k1 = (_you.y - _xia.y) / (_you.x - _xia.x);
            k2 = (_shang.y - _zuo.y) / (_shang.x - _zuo.x);

            b1 = _you.y - k1 * _you.x;
            b2 = _shang.y - k2 * _shang.x;

            if (v2.y > k1 * v2.x + b1 && v2.y <= k2 * v2.x + b2 && v2.x < _zhongxin.x)
            {
                return true;
            }
            return false;
        }

        private bool Youxia(Vector2 v2) {
            SXZY();
            // Band between the lines of the bottom-left and top-right edges, limited to the part
            // right of and below the centre.
            k1 = (_zuo.y - _xia.y) / (_zuo.x - _xia.x);
            k2 = (_shang.y - _you.y) / (_shang.x - _you.x);

            b1 = _zuo.y - k1 * _zuo.x;
            b2 = _shang.y - k2 * _shang.x;

            if (v2.y > k1 * v2.x + b1 && v2.y <= k2 * v2.x + b2 && v2.x > _zhongxin.x && v2.y < _zhongxin.y)
            {
                return true;
            }
            return false;
        }
    }

    /// <summary>
    /// The shelf object being moved. ChangPoint sets its localPosition.
    /// </summary>
    public Transform move;
    private MyBioShelfLinsten linsten;

    private Vector3 _V3;
    private float moveX;
    private float moveY;

    /// <summary>
    /// True from a touch that starts on the shelf until that touch ends. Only then do drag moves
    /// change the tile.
    /// </summary>
    private bool isSelect = false;

    #region 母孵化柜

    /// <summary>
    /// Static, so a controller made with current set keeps the value left by an earlier Awake.
    /// Start uses it for the first tile and for the camera target.
    /// </summary>
    public static int point = 1;// 图片初始位置
    public   int needMoveTo  = 1; // start初始目标格子
    /// <summary>
    /// Tile index last snapped to. BelongGrid compares new hits against it to skip repeat moves.
    /// </summary>
    public   int lastGrid    = -1;// 最后放置格子
    #endregion
    void Awake()
    {
        instance = this;

        //孵化柜第一个格子
        if (current == null)// 父孵化柜
        {
            // Middle tile. With shopItemRow 6 and shopItemColumn 8 (even), left = 3 and right = 3,
            // so point = 27. With 5 rows and 7 columns, left = 2, right = 3, point = 17.
            int left = 0;
            int right = 0;
            left = MyData.shopItemRow / 2;
            if (MyData.shopItemColumn % 2 == 0)
            {
                right = MyData.shopItemColumn / 2 - 1;
            }
            else
            {
                right = MyData.shopItemColumn / 2;
            }
            point = left * MyData.shopItemColumn + right;
            // While guidance event 65 is active, the start tile is fixed at row 3, column 5.
            if (BeginnerGuidanceManager2018.instance != null && BeginnerGuidanceManager2018.instance.IsEventBeginner(65))
            {
                point = 3 * MyData.shopItemColumn + 5;//引导固定放置的格子
            }
            lastGrid = point;
        }

        //物体生成在道具界面
        if (current == null)// 父孵化柜
        {
            // The shelf is a pooled child of this controller. It gets a fresh listener.
            move = MyPoolManager.instance.GetGameObj(bioShelf.shelfPrefabs, transform).transform;
            linsten = move.gameObject.AddComponent<MyBioShelfLinsten>();
        }
        else// 子孵化柜
        {
            // Reuses the existing shelf and its listener. lastGrid keeps its field default here.
            move = current.transform;
            linsten = move.gameObject.GetComponent<MyBioShelfLinsten>();
        }

        linsten.bioShelf = bioShelf;
        linsten.isEdit = true;
    }

    IEnumerator Start()
    {
        MyEditActivity.gameObj = move.gameObject;
        // Tile lookups from here on rely on an object tagged Floor existing when Start runs.
        transParent = GameObject.FindWithTag("Floor").transform;
        
        // Renames the shelf's first grandchild to "move". Update only starts a drag when the first
        // raycast hit has that name.
        move.GetChild(0).GetChild(0).name = "move";
        // dicOrnamentPoint is read with point + 1, the same 1-based numbering ChangPoint passes to
        // GridObstacle.
        if (BeginnerGuidanceManager2018.instance == null || !BeginnerGuidanceManager2018.instance.IsEventBeginner(63))
        {
            MyCameraCollerNew.Instance.NeedMoveCamera(MyData.dicOrnamentPoint[point + 1].MyVector3());
        }
        MyData.isChangeEdit = true;
        lastTrans = transParent.GetChild(point);


        // ChangPoint runs only after this short delay.
        yield return new WaitForSeconds(0.06f);
        ChangPoint();
    }

    private void Calculate()
    {
        // Example: with 4 rows and 5 columns, rows 0 and 3 add 5 tiles each and rows 1–2 add their
        // two end tiles, 14 scopes in all.
        myScope = new Dictionary<int, Scope>();
        int point = (MyData.shopItemColumn + MyData.shopItemRow) * 2 - 4;
        #region 计算最外圈格子
        for (int i = 0; i < MyData.shopItemRow; i++)
        {
            for (int j = 0; j < MyData.shopItemColumn; j++)
            {
                Scope scope = new Scope();
                //最外圈
                if (i == 0 || i == MyData.shopItemRow - 1)
                {
                    scope.zhongxin = transParent.GetChild(i * MyData.shopItemColumn + j).position;

                    scope.index = i * MyData.shopItemColumn + j;
                    if (i == 0 && j == 0)
                    {
                        scope.floorPoint = PointEdit.zuo;
                    }
                    else if (i == 0 && j == MyData.shopItemColumn - 1)
                    {
                        scope.floorPoint = PointEdit.xia;
                    }
                    else if (i == MyData.shopItemRow - 1 && j == 0)
                    {
                        scope.floorPoint = PointEdit.shang;
                    }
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

                    // Key and scope.index are the same value, so IsThis's out index matches the
                    // dictionary key.
                    myScope.Add(i * MyData.shopItemColumn + j, scope);
                }
                else if (j == 0 || j == MyData.shopItemColumn - 1)
                {
                    scope.zhongxin = transParent.GetChild(i * MyData.shopItemColumn + j).position;

                    scope.index = i * MyData.shopItemColumn + j;
                    if (i == 0 && j == 0)
                    {
                        scope.floorPoint = PointEdit.zuo;
                    }
                    else if (i == 0 && j == MyData.shopItemColumn - 1)
                    {
                        scope.floorPoint = PointEdit.xia;
                    }
                    else if (i == MyData.shopItemRow - 1 && j == 0)
                    {
                        scope.floorPoint = PointEdit.shang;
                    }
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
        #endregion
    }

    /// <summary>
    /// 开始检测及隔离
    /// </summary>
    void Update()
    {
        // Only the first touch is followed.
        if (Input.touchCount > 0)
        {
            if (Input.GetTouch(0).phase == TouchPhase.Began)
            {
                // A drag starts only when the topmost hit is the shelf's "move" child. Camera
                // panning stays off until the touch ends.
                RaycastHit2D[] raycastHit = RayDetection.Ray_Detection(Input.touches[0].position);
                if (raycastHit != null && raycastHit.Length > 0 && raycastHit[0].collider.transform.name.Equals("move"))
                {
                    lastTrans = raycastHit[0].collider.transform;
                    MyCameraCollerNew.Instance.IsCameraMove = false;
                    isSelect = true;
                    MapEditStateShowManager.Instance.Floor_state_Box = true;
                    moveX = Input.mousePosition.x;
                    moveY = Input.mousePosition.y;

                    // Rebuilds the border regions at each drag start, from the tiles' current
                    // positions.
                    Calculate();
                }
            }
            else if (Input.GetTouch(0).phase == TouchPhase.Moved)
            {
                if (isSelect)// 选中则会进入
                {
                    RaycastHit2D[] raycastHit = RayDetection.Ray_Detection(Input.touches[0].position);
                    bool isMagnet = false;
                    Transform transFloor = null;
                    // A hit tile whose name contains "Floor" is used directly. The screen-space
                    // regions are the fallback for points off the tiles.
                    for (int i = 0; i < raycastHit.Length; i++)
                    {
                        if (raycastHit[i].collider.transform.name.Contains("Floor"))
                        {
                            isMagnet = true;
                            transFloor = raycastHit[i].collider.transform;
                            break;
                        }
                    }
                    if (isMagnet)
                    {
                        BelongGrid(transFloor);
                    }
                    else
                    {
                        Vector2 v2 = Input.touches[0].position;
                        BelongGrid(v2);
                    }
                }
            }

            // Checked apart from the Began/Moved chain, so ending a touch always frees the camera
            // and drops the selection.
            if (Input.GetTouch(0).phase == TouchPhase.Ended)
            {

                MyCameraCollerNew.Instance.IsCameraMove = true;
                isSelect = false;
            }
        }
    }

    int PianyiDealWith(int index)
    {
        //索引值除底面格子列数的 + 1 = 所在行数
        //若 大于最右下角所在行数
        //  索引值要小（扣行数）(大行数 - 实际行数) * 实际列数
        //索引值除以底面格子列数的余数 + 1 = 所在列数
        //若 小于最左下角所在列数
        //  索引值要大（补列数）
        //最后将索引值给出去
        int hangshu = index / MyData.shopItemColumn + 1;
        int zuohouHangshu = 1;
        int youHouhangshu = MyData.shopItemRow - zuohouHangshu + 1;//右下角

        if (youHouhangshu < hangshu)
        {
            index -= (hangshu - youHouhangshu) * MyData.shopItemColumn;
        }
        // lieshu is at least 1 for non-negative index, so only a negative value changes here. For
        // example, -1 gives lieshu 0 and becomes 0.
        int lieshu = index % MyData.shopItemColumn + 1;
        int qianQianLieshu = 1;//最左下角
        if (qianQianLieshu > lieshu)
        {
            index += qianQianLieshu - lieshu;
        }
        return index;
    }

    void BelongGrid(Transform trans)
    {
        // Sibling index is the tile index. The repeat check runs before the row clamp.
        int index = trans.GetSiblingIndex();
        
        if (index == lastGrid)
        {
            return;
        }
        index  = PianyiDealWith(index);
        lastGrid = index;//根据临时格子来定位
        lastTrans = transParent.GetChild(lastGrid);

        ChangPoint();
    }

    void BelongGrid(Vector2 v2)
    {
        int indexAll = 0;
        bool found = false;
        // The first scope whose region holds the point wins, in dictionary enumeration order. The
        // found flag is needed because IsThis fills indexAll even on a miss.
        foreach (int index in myScope.Keys)
        {
            if (myScope[index].IsThis(v2, out indexAll))
            {
                found = true;
                break;
            }
        }
        // If nothing matched, the shelf stays on the previous lastGrid.
        if (!found || indexAll == lastGrid)
        {
            return;
        }
        indexAll = PianyiDealWith(indexAll);
        lastGrid = indexAll;
        lastTrans = transParent.GetChild(indexAll);

        ChangPoint();
    }

    /// <summary>
    /// 改变物体坐标
    /// </summary>
    public void ChangPoint()
    {
        // Puts the shelf at the tile's local position, 10 units lower in z.
        move.localPosition = lastTrans.localPosition + new Vector3(0, 0, -10);
        MyEditActivity.gameObj = move.gameObject;
        linsten.isEdit = true;
        // The listener gets a 1-based tile number, so tile index 27 is reported as 28.
        int gridPoint = lastTrans.GetSiblingIndex() + 1;

        linsten.GridObstacle(gridPoint);

    }

    public void AddNextShelf()
    {
        int index = 0;
        index = lastGrid;
        // Steps to the next tile, or back one when the shelf is on the last child. With 48 tiles,
        // lastGrid 47 becomes 46 and lastGrid 10 becomes 11.
        if (lastGrid + 1 > transParent.childCount - 1)
        {
            index--;
        }
        else
        {
            index++;
        }
        PianyiDealWith(index);
        lastGrid = index;

        lastTrans = transParent.GetChild(lastGrid);
        ChangPoint();
    }
}
