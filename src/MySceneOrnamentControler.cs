/*
 * Lets the player drag a shop ornament across an isometric floor grid whose tiles are the children
 * of the object tagged "Floor", indexed row by row. A touch that begins on an object whose name
 * starts with the "OrnamentShop" prefix selects it, builds hit regions for the border tiles and
 * records the offset from the finger to its tile. While the finger moves, the tile under that
 * offset point is used, or failing that a matching border region. Each tile choice goes through
 * the same clamp so the ornament's row and column footprint stays inside the grid, then ChangPoint
 * moves the object and stores the 1-based tile number on its listener.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

// 控制装饰物的旋转移动
public class MySceneOrnamentControler : MonoBehaviour
{
    public static MySceneOrnamentControler instance;
    private Transform lastTrans;
    private Transform transParent;
    public Transform currentTrans;
    private Vector3 _V3;
    public string prefabsName;
    private MyOrnamentLinsten linsten;
    private MyShopDecorate_Ornament ornament;
    private float moveX;
    private float moveY;
    private bool isSelect;
    /// <summary>
    /// Keyed by floor child index; Calculate rebuilds it on every selection, and it holds only the
    /// border tiles.
    /// </summary>
    Dictionary<int, Scope> myScope = new Dictionary<int, Scope>();

    /// <summary>
    /// Read from the ornament's x scale when it is selected; -1 swaps the row and column footprint
    /// in every clamp below.
    /// </summary>
    public int local_X = 1;

    public int needMoveTo =1;
    /// <summary>
    /// Clamped index of the floor child the ornament sits on; a drag whose raw tile index equals it
    /// is ignored.
    /// </summary>
    public int lastGrid = -1;


    private void Awake()
    {
        instance = this;
        transParent = GameObject.FindWithTag("Floor").transform;
    }

    private void Update()
    {
        if (Input.touchCount > 0)
        {
            if (Input.GetTouch(0).phase == TouchPhase.Began)
            {
                RaycastHit2D[] hits = RayDetection.Ray_Detection(Input.touches[0].position);
                if (hits != null && hits.Length > 0)
                {
                    // The part of the collider name before the first '|' picks the kind of object;
                    // a name without '|' is used whole.
                    prefabsName = hits[0].collider.transform.name.Split('|')[0];
                    switch (prefabsName)
                    {
                        case "Floor":
                            break;
                        case "WallDecoration":
                            break;
                        case "OrnamentShop":
                            linsten = hits[0].collider.transform.GetComponent<MyOrnamentLinsten>();
                            local_X = (int)linsten.transform.localScale.x;
                            currentTrans = hits[0].collider.transform;
                            ornament = linsten.ornament_FromShoping;
                            linsten.CancelCurrentPoint();
                            isSelect = true;
                            Calculate();//计算每个格子里可较深装饰物的中心坐标
                            // The listener's point is 1-based, hence the -1 to get the floor child
                            // index; ChangPoint writes it back with +1.
                            lastTrans = transParent.GetChild(linsten.point-1);
                            lastGrid = linsten.point - 1;
                            Vector3 sp = Camera.main.WorldToScreenPoint(lastTrans.position);
                            MyCameraCollerNew.Instance.IsCameraMove = false;
                            isSelect = true;
                            moveX = Input.mousePosition.x;
                            moveY = Input.mousePosition.y;
                            // Offset from the tile's screen position to the touch: a touch at
                            // (500, 300) over a tile drawn at (480, 260) gives (20, 40). Later
                            // moves subtract it, so the tile follows the ornament's anchor rather
                            // than the fingertip.
                            _V3 = new Vector3(moveX, moveY, 0) - sp;
                            break;
                        case "OrnamentSystem":
                            break;
                        default:
                            break;
                    }
                }
            }
                
            else if (Input.GetTouch(0).phase == TouchPhase.Moved && isSelect)
            {
                // This branch only runs after a Began touch selected an ornament; Ended clears the
                // flag.
                if (prefabsName.Equals("WallDecoration"))
                {
                        
                }
                else if(prefabsName.Equals("OrnamentShop"))
                {
                    // The ray is cast at the offset point, and the first collider whose name
                    // contains "Floor" wins. When none is hit, the point is tested against the
                    // border regions instead, which reach outward past the floor's edge.
                    RaycastHit2D[] hits = RayDetection.Ray_Detection(Input.mousePosition - _V3);
                    bool isHit = false;
                    Transform t = null;
                    for (int i = 0; i < hits.Length; i++)
                    {
                        if (hits[i].collider.transform.name.Contains("Floor"))
                        {
                            isHit = true;
                            t = hits[i].collider.transform;
                            break;
                        }
                    }
                    if (isHit)
                    {
                        BelongGrid(t);
                    }
                    else
                    {
                        BelongGrid(Input.mousePosition-_V3);
                    }
                }
                else if (prefabsName.Equals("OrnamentSystem"))
                {

                }
            }
            // Runs for every touch that ends, selected or not, and gives camera movement back.
            if (Input.GetTouch(0).phase == TouchPhase.Ended)
            {
                MyCameraCollerNew.Instance.IsCameraMove = true;
                isSelect = false;
            }
        }
    }

    
    /// <summary>
    /// Gives each border tile a region type from its position. The four corners get zuo, xia, shang
    /// and you; the rest of row 0 and the last row get zuoxia and youshang; the rest of column 0
    /// and the last column get zuoshang and youxia. Inner tiles get no entry, so with 4 rows and 5
    /// columns the keys are 0-4, 5, 9, 10, 14 and 15-19.
    /// </summary>
    void Calculate()
    {
        myScope = new Dictionary<int, Scope>();
        int checkout = (MyData.shopItemRow + MyData.shopItemColumn) * 2 - 4;
        for (int row = 0; row < MyData.shopItemRow; row++)
        {
            for (int column = 0; column < MyData.shopItemColumn; column++)
            {
                Scope scope = new Scope();
                if (row == 0 || row == MyData.shopItemRow-1)//行的头或尾巴
                {
                    scope.zhongxin = transParent.GetChild(row * MyData.shopItemColumn + column).position;
                    scope.index = row * MyData.shopItemColumn + column;
                    if (row == 0 && column == 0)//左顶点
                    {
                        scope.floorPoint = PointEdit.zuo;
                    }
                    else if(row == 0 && column == MyData.shopItemColumn-1)//下顶点
                    {
                        scope.floorPoint = PointEdit.xia;
                    }
                    else if (row == MyData.shopItemRow - 1 && column == 0)//上顶点
                    {
                        scope.floorPoint = PointEdit.shang;
                    }
                    else if (row == MyData.shopItemRow - 1 && column == MyData.shopItemColumn - 1)//右顶点
                    {
                        scope.floorPoint = PointEdit.you;
                    }
                    else if (row == 0)//左下
                    {
                        scope.floorPoint = PointEdit.zuoxia;
                    }
                    else if (column == 0)//左上
                    {
                        scope.floorPoint = PointEdit.zuoshang;
                    }
                    else if (row == MyData.shopItemRow - 1)//右上
                    {
                        scope.floorPoint = PointEdit.youshang;
                    }
                    else if (column == MyData.shopItemColumn - 1)//右下
                    {
                        scope.floorPoint = PointEdit.youxia;
                    }
                    myScope.Add(row * MyData.shopItemColumn + column, scope);
                }
                else if (column == 0 || column == MyData.shopItemColumn-1)//列的头或尾巴
                {
                    // Rows 0 and the last row never reach this branch, so only zuoshang and youxia
                    // are assigned here.
                    scope.zhongxin = transParent.GetChild(row * MyData.shopItemColumn + column).position;
                    scope.index = row * MyData.shopItemColumn + column;
                    if (row == 0 && column == 0)//左顶点
                    {
                        scope.floorPoint = PointEdit.zuo;
                    }
                    else if (row == 0 && column == MyData.shopItemColumn - 1)//下顶点
                    {
                        scope.floorPoint = PointEdit.xia;
                    }
                    else if (row == MyData.shopItemRow - 1 && column == 0)//上顶点
                    {
                        scope.floorPoint = PointEdit.shang;
                    }
                    else if (row == MyData.shopItemRow - 1 && column == MyData.shopItemColumn - 1)//右顶点
                    {
                        scope.floorPoint = PointEdit.you;
                    }
                    else if (row == 0)//左下
                    {
                        scope.floorPoint = PointEdit.zuoxia;
                    }
                    else if (column == 0)//左上
                    {
                        scope.floorPoint = PointEdit.zuoshang;
                    }
                    else if (row == MyData.shopItemRow-1)//右上
                    {
                        scope.floorPoint = PointEdit.youshang;
                    }
                    else if (column == MyData.shopItemColumn - 1)//右下
                    {
                        scope.floorPoint = PointEdit.youxia;
                    }
                    myScope.Add(row * MyData.shopItemColumn + column, scope);
                }
            }
        }
    }

    /// <summary>
    /// Screen-space hit test for one border tile. A diamond around its world center is projected to
    /// the screen, and two lines through its corners bound a region that extends past the floor
    /// edge.
    /// </summary>
    class Scope
    {
        public int index;
        //y=k1*x+b1
        float k1, b1;
        //y=k2*x+b2
        float k2, b2;
        public Vector3 zhongxin;
        public PointEdit floorPoint;//判断点在哪片区域里
        public Vector2 panduandezhi;//给点在相应区域范围里的判断
        /// <summary>
        /// Screen positions of the center and the four corners, recomputed by SXZY on each test, so
        /// the current camera position is always used.
        /// </summary>
        Vector2 _zhongxin, _shang, _xia, _zuo, _you;
        
        public void Calculate_K1()
        {

        }

        public void Calculate_K2()
        {

        }
        /// <summary>
        /// index is set to this tile's index whether or not the point matches, so callers must
        /// check the return value.
        /// </summary>
        public bool IsThis(Vector2 v2, out int index)
        {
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
            }
            return false;
        }

        bool fun1(Vector2 v2)
        {
            if (v2.y > k1 * v2.x + b1)
            {
                return true;
            }
            return false;
        }

        bool fun2(Vector2 v2)
        {
            if (v2.y < k2 * v2.x + b2)
            {
                return true;
            }
            return false;
        }

        private void SXZY()
        {
            // The diamond reaches 0.76 world units to each side and 0.38 up and down from the
            // center, so each edge rises or falls 0.38 for every 0.76 across.
            Vector3 shang = new Vector3(0,0.38f,0)+zhongxin;
            Vector3 xia = new Vector3(0, -0.38f, 0) + zhongxin;
            Vector3 zuo = new Vector3(-0.76f, 0, 0) + zhongxin;
            Vector3 you = new Vector3(0.76f, 0, 0) + zhongxin;
            ChangV2(shang, xia, zuo, you);
        }
        private void ChangV2(Vector3 shang, Vector3 xia, Vector3 zuo, Vector3 you)
        {
            _zhongxin = Camera.main.WorldToScreenPoint(zhongxin);
            _shang = Camera.main.WorldToScreenPoint(shang);
            _xia = Camera.main.WorldToScreenPoint(xia);
            _zuo = Camera.main.WorldToScreenPoint(zuo);
            _you = Camera.main.WorldToScreenPoint(you);
        }

        /// <summary>
        /// Lines through the right corner along the lower-right and upper-right edges. The point
        /// must lie above the first and on or below the second, a wedge that opens to the left from
        /// the right corner.
        /// </summary>
        private bool Zuo(Vector2 v2)
        {
            //y=k1*x+b1
            //y=k2*x+b2
            SXZY();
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

        /// <summary>
        /// Both lines run through the bottom corner along the two lower edges, and the point must
        /// lie above both, a wedge opening upward.
        /// </summary>
        private bool Shang(Vector2 v2)
        {
            //y=k1*x+b1
            //y=k2*x+b2
            SXZY();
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

        /// <summary>
        /// Mirror of Zuo: lines through the left corner along the lower-left and upper-left edges
        /// bound a wedge opening to the right.
        /// </summary>
        private bool You(Vector2 v2)
        {
            //y=k1*x+b1
            //y=k2*x+b2
            SXZY();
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

        /// <summary>
        /// Lines through the top corner along the two upper edges; the point must lie below both, a
        /// wedge opening downward.
        /// </summary>
        private bool Xia(Vector2 v2)
        {
            //y=k1*x+b1
            //y=k2*x+b2
            SXZY();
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

        /// <summary>
        /// The lower-left edge line and the upper-right edge line are parallel, so the test is a
        /// strip running up and to the left, kept to the part left of and above the projected
        /// center.
        /// </summary>
        private bool Zuoshang(Vector2 v2)
        {
            //y=k1*x+b1
            //x<中心点
            //y=k2*x+b2
            //y>中心点
            SXZY();
            k1 = (_xia.y - _zuo.y) / (_xia.x - _zuo.x);
            k2 = (_you.y - _shang.y) / (_you.x - _shang.x);
            b1 = _xia.y - k1 * _xia.x;
            b2 = _you.y - k2 * _you.x;
            if (v2.y > k1 * v2.x + b1 && v2.y <=k2 * v2.x + b2 && v2.x < _zhongxin.x&&v2.y>_zhongxin.y)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// A strip between the parallel lower-right and upper-left edge lines, kept to the part
        /// right of the center.
        /// </summary>
        private bool Youshang(Vector2 v2)
        {
            //y=k1*x+b1
            //y=k2*x+b2
            //x>中心点
            SXZY();
            k1 = (_xia.y - _you.y) / (_xia.x - _you.x);
            k2 = (_zuo.y - _shang.y) / (_zuo.x - _shang.x);
            b1 = _xia.y - k1 * _xia.x;
            b2 = _zuo.y - k2 * _zuo.x;
            if (v2.y > k1 * v2.x + b1 && v2.y <= k2 * v2.x + b2&&v2.x>_zhongxin.x)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// A strip between the parallel lower-right edge line and upper-left edge line, kept to the
        /// part left of the center.
        /// </summary>
        private bool Zuoxia(Vector2 v2)
        {
            //y=k1*x+b1
            //y=k2*x+b2
            //x<中心点
            SXZY();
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

        /// <summary>
        /// A strip between the parallel lower-left and upper-right edge lines, kept to the part
        /// right of and below the center.
        /// </summary>
        private bool Youxia(Vector2 v2)
        {
            //y=k1*x+b1
            //y=k2*x+b2
            //x>中心点
            //y<中心点
            SXZY();
            k1 = (_zuo.y - _xia.y) / (_zuo.x - _xia.x);
            k2 = (_shang.y - _you.y) / (_shang.x - _you.x);
            b1 = _zuo.y - k1 * _zuo.x;
            b2 = _shang.y - k2 * _shang.x;
            if (v2.y > k1 * v2.x + b1 && v2.y <= k2 * v2.x + b2 && v2.x > _zhongxin.x&&v2.y<_zhongxin.y)
            {
                return true;
            }
            return false;
        }
    }


    /// <summary>
    /// Clamps the tile so the footprint fits: the 1-based row may be at most rows - footprint rows
    /// + 1, and the 1-based column must be at least the footprint columns. With 4 rows, 5 columns
    /// and a 2 by 3 ornament, index 16 is row 4, column 2. It moves up to 11, then right to 12.
    /// </summary>
    private void BelongGrid(Transform trans)
    {
        int index = trans.GetSiblingIndex();
        // lastGrid holds the clamped index, so a raw tile that clamps to the current one still
        // repeats ChangPoint.
        if (index == lastGrid)
        {
            return;
        }
        int a = index / MyData.shopItemColumn + 1;
        int b = ornament.row;
        if (local_X == -1)
        {
            b = ornament.column;
        }
        int hang = ((MyData.shopItemRow - (int)b) + 1);
        if (hang < a)
        {
            index = index - (a - hang) * MyData.shopItemColumn;
        }
        int lie = index % MyData.shopItemColumn + 1;
        int c = ornament.column;
        if (local_X == -1)
        {
            c = ornament.row;
        }
        int sever = (int)c;
        if (sever > lie)
        {
            index = index + (sever - lie);
        }
        lastGrid = index;
        lastTrans = transParent.GetChild(lastGrid);
        ChangPoint();
    }

    /// <summary>
    /// The first matching region in dictionary enumeration order wins; the clamp afterwards is the
    /// same as in the other overload.
    /// </summary>
    private void BelongGrid(Vector2 v2)
    {
        int lastTransIndex = 0;
        bool found = false;
        // If no region matches, the ornament stays where it is.
        foreach (int a in myScope.Keys)
        {
            if (myScope[a].IsThis(v2, out lastTransIndex))
            {
                found = true;
                break;
            }
        }
        if (!found || lastTransIndex == lastGrid)
        {
            return;
        }
        int index = lastTransIndex;
        int b = index / MyData.shopItemColumn + 1;
        int c = ornament.row;
        if (local_X == -1)
        {
            c = ornament.column;
        }
        int hang = ((MyData.shopItemRow - (int)c) + 1);
        if (hang < b)
        {
            index = index - (b - hang) * MyData.shopItemColumn;
        }
        int lie = index % MyData.shopItemColumn + 1;
        int d = ornament.column;
        if (local_X == -1)
        {
            d = ornament.row;
        }
        int sever = (int)d;
        if (sever > lie)
        {
            index = index + (sever - lie);
        }
        lastGrid = index;
        lastTrans = transParent.GetChild(index);
        ChangPoint();
    }

    //旋转方格子的方法
    public void RotationGrid()
    {
        // Re-clamps the current tile using the current local_X, so a footprint whose rows and
        // columns have swapped still fits. There is no unchanged-tile check here.
        int index = lastTrans.GetSiblingIndex();
        int a = index / MyData.shopItemColumn + 1;
        int b = ornament.row;
        if (local_X == -1)
        {
            b = ornament.column;
        }
        int hang = ((MyData.shopItemRow - (int)b) + 1);
        if (hang < a)
        {
            index = index - (a - hang) * MyData.shopItemColumn;
        }
        int lie = index % MyData.shopItemColumn + 1;
        int c = ornament.column;
        if (local_X == -1)
        {
            c = ornament.row;
        }
        int sever = (int)c;
        if (sever > lie)
        {
            index = index + (sever - lie);
        }
        lastGrid = index;
        lastTrans = transParent.GetChild(lastGrid);
        ChangPoint();
    }


    //lastTrans:当前地块
    //currentTrans:当前操作的物体
    //编辑模式下将当前操作的物体移到地块上
    public void ChangPoint()
    {
        currentTrans.localPosition = lastTrans.localPosition + new Vector3(0, 0, -10);
        MyEditActivity.gameObj = currentTrans.gameObject;
        // Sibling index is 0-based and the listener point is 1-based, so tile 11 is stored as 12.
        int index = lastTrans.GetSiblingIndex()+1;
        linsten.point = index;
        linsten.EditChangShow();
    }

    //点击下一个地块的方法
    public void AddNextFloor()
    {
        int index = 0;
        
        index = lastGrid;
        // Steps one footprint width forward, or steps back when that would pass the last floor
        // child: back by 1 when upright, or by the row count when mirrored. With 20 tiles,
        // lastGrid 17 and a 3-column ornament, 20 > 19 gives 16. On a 4 by 5 grid with a 2-row
        // ornament, the clamp below turns that into 12.
        if (local_X == 1)
        {
            if (lastGrid + ornament.column > transParent.childCount-1)
            {
                index = index - 1;
            }
            else
            {
                index = index + (int)ornament.column;
            }
        }
        else
        {
            if (lastGrid + ornament.row > transParent.childCount - 1)
            {
                index = index - (int)ornament.row;
            }
            else
            {
                index = index + (int)ornament.row;
            }
        }

        // Same footprint clamp as BelongGrid.
        int hang = index / MyData.shopItemColumn + 1;
        int row = ornament.row;
        if (local_X == -1)
        {
            row = ornament.column;
        }
        int hangKe = ((MyData.shopItemRow - (int)row) + 1);
        if (hangKe < hang)
        {
            index = index - (hang - hangKe) * MyData.shopItemColumn;
        }
        int lie = index % MyData.shopItemColumn + 1;
        int column = ornament.column;
        if (local_X == -1)
        {
            column = ornament.row;
        }
        int lieKe = (int)column;
        if (lieKe > lie)
        {
            index = index + (lieKe - lie);
        }
        lastGrid = index;
        lastTrans = transParent.GetChild(index);
        ChangPoint();
    }
}
