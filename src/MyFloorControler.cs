/*
 * Lets the user drag a selection marker named "move" across a grid of floor tiles (the children of
 * this object) by touch. Start places the marker on a starting tile, and Update follows any touch
 * that begins on it. Each drag step picks a tile in one of two ways: from a raycast hit whose name
 * contains "Floor", or, when the touch is off every tile, from screen-space regions that Calculate
 * builds around the border tiles. Picking a new tile updates lastGrid, lastTrans and
 * MyEditActivity.gameObj, and when current is set it copies that tile's floor ID onto current.
 * AddNextFloor steps the marker forward by child index.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;

public class MyFloorControler : MonoBehaviour {
  public static MyFloorControler instance;

  public static string floorID;
  private Transform lastTrans;
  public Transform move;
  public static GameObject current;

  /// <summary>
  /// Screen-space catch region for one border tile: a wedge for a corner tile, or half of a band
  /// for an edge tile. It is built from a diamond around zhongxin and projected through Camera.main
  /// each time it is tested.
  /// </summary>
  class Scope
  {
    public int index;
    /// <summary>
    /// Slope and intercept of the two boundary lines (y = k*x + b in screen pixels). Every region
    /// method overwrites them before testing, so they only hold the lines of the last test.
    /// </summary>
    float k1, b1;
    float k2, b2;
    /// <summary>
    /// World position of the tile centre, captured when Calculate runs. The region is re-projected
    /// from it on every test, so camera moves made after Calculate are still followed.
    /// </summary>
    public Vector3 zhongxin;
    public PointEdit floorPoint;
    public Vector2 panduandezhi;
    private Vector2 _zhongxin;
    private Vector2 _shang;
    private Vector2 _xia;
    private Vector2 _zuo;
    private Vector2 _you;

    //----------------------------
    public void Calculate_K1()
    {
    }

    public void Calculate_K2()
    {
    }

    //---------------------------
    public bool IsThis(Vector2 v2, out int index)
    {
      // index is set even when the test fails, so callers must read it only after a true result.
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
          return false;
      }
    }

    private bool fun1(Vector2 v2)
    {
      if (v2.y > k1 * v2.x + b1)
      {
        return true;
      }
      return false;
    }

    private bool fun2(Vector2 v2)
    {
      if (v2.y < k2 * v2.x + b2)
      {
        return true;
      }
      return false;
    }

    //--------------------------1
    private void SXZY()
    {
      // Four vertices of a diamond 1.52 wide and 0.76 tall, centred on the tile, in world units.
      Vector3 shang = new Vector3(0, 0.38f, 0) + zhongxin;
      Vector3 xia = new Vector3(0, -0.38f, 0) + zhongxin;
      Vector3 zuo = new Vector3(-0.76f, 0, 0) + zhongxin;
      Vector3 you = new Vector3(0.76f, 0, 0) + zhongxin;
      ChangV2(shang, xia, zuo, you);
    }

    void ChangV2(Vector3 shang, Vector3 xia, Vector3 zuo, Vector3 you)
    {
      // Assigning to Vector2 drops the depth component, leaving pixel x and y.
      _zhongxin = Camera.main.WorldToScreenPoint(zhongxin);
      _shang = Camera.main.WorldToScreenPoint(shang);
      _xia = Camera.main.WorldToScreenPoint(xia);
      _zuo = Camera.main.WorldToScreenPoint(zuo);
      _you = Camera.main.WorldToScreenPoint(you);
    }

    private bool Zuo(Vector2 v2)
    {
      SXZY();
      //----计算
      k1 = (_you.y - _xia.y) / (_you.x - _xia.x);
      b1 = _you.y - k1 * _you.x;

      k2 = (_you.y - _shang.y) / (_you.x - _shang.x);
      b2 = _you.y - k2 * _you.x;
      //-----计算

      if (v2.y > k1 * v2.x + b1 && v2.y <= k2 * v2.x + b2)
      {
        return true;
      }
      return false;
    }

    private bool Shang(Vector2 v2)
    {
      SXZY();
      //-----计算

      k1 = (_xia.y - _zuo.y) / (_xia.x - _zuo.x);
      k2 = (_xia.y - _you.y) / (_xia.x - _you.x);
      b1 = _xia.y - k1 * _xia.x;
      b2 = _xia.y - k2 * _xia.x;

      //-----计算
      if (v2.y > k1 * v2.x + b1 && v2.y >= k2 * v2.x + b2)
      {
        return true;
      }
      return false;
    }

    private bool You(Vector2 v2)
    {
      SXZY();
      //----计算
      k1 = (_zuo.y - _xia.y) / (_zuo.x - _xia.x);

      k2 = (_zuo.y - _shang.y) / (_zuo.x - _shang.x);

      b1 = _zuo.y - k1 * _zuo.x;

      b2 = _zuo.y - k2 * _zuo.x;
      //-----计算

      if (v2.y > k1 * v2.x + b1 && v2.y <= k2 * v2.x + b2)
      {
        return true;
      }
      return false;
    }

    private bool Xia(Vector2 v2)
    {
      SXZY();
      //----计算
      k1 = (_shang.y - _zuo.y) / (_shang.x - _zuo.x);
      k2 = (_shang.y - _you.y) / (_shang.x - _you.x);

      b1 = _shang.y - k1 * _shang.x;

      b2 = _shang.y - k2 * _shang.x;
      //-----计算

      if (v2.y < k1 * v2.x + b1 && v2.y <= k2 * v2.x + b2)
      {
        return true;
      }
      return false;
    }

    private bool Zuoshang(Vector2 v2)
    {
      SXZY();
      //----计算
      k1 = (_xia.y - _zuo.y) / (_xia.x - _zuo.x);
      k2 = (_you.y - _shang.y) / (_you.x - _shang.x);

      b1 = _xia.y - k1 * _xia.x;
      b2 = _you.y - k2 * _you.x;
      //-----计算

      if (v2.y > k1 * v2.x + b1 && v2.y <= k2 * v2.x + b2 && v2.x < _zhongxin.x && v2.y > _zhongxin.y)
      {
        return true;
      }
      return false;
    }

    private bool Youshang(Vector2 v2)
    {
      SXZY();
      //----计算
      k1 = (_xia.y - _you.y) / (_xia.x - _you.x);
      k2 = (_zuo.y - _shang.y) / (_zuo.x - _shang.x);

      b1 = _xia.y - k1 * _xia.x;
      b2 = _zuo.y - k2 * _zuo.x;
      //-----计算

      if (v2.y > k1 * v2.x + b1 && v2.y <= k2 * v2.x + b2 && v2.x > _zhongxin.x)
      {
        return true;
      }
      return false;
    }

    private bool Zuoxia(Vector2 v2)
    {
      SXZY();
      //----计算
      k1 = (_you.y - _xia.y) / (_you.x - _xia.x);
      k2 = (_shang.y - _zuo.y) / (_shang.x - _zuo.x);

      b1 = _you.y - k1 * _you.x;
      b2 = _shang.y - k2 * _shang.x;
      //-----计算

      if (v2.y > k1 * v2.x + b1 && v2.y <= k2 * v2.x + b2 && v2.x < _zhongxin.x)
      {
        return true;
      }
      return false;
    }

    private bool Youxia(Vector2 v2)
    {
      SXZY();
      //----计算
      k1 = (_zuo.y - _xia.y) / (_zuo.x - _xia.x);
      k2 = (_shang.y - _you.y) / (_shang.x - _you.x);

      b1 = _zuo.y - k1 * _zuo.x;
      b2 = _shang.y - k2 * _shang.x;
      //-----计算

      if (v2.y > k1 * v2.x + b1 && v2.y <= k2 * v2.x + b2 && v2.x > _zhongxin.x && v2.y < _zhongxin.y)
      {
        return true;
      }
      return false;
    }
  }

  /// <summary>
  /// One-based child index of the tile the marker starts on. Start subtracts one before using it,
  /// and only recomputes it while current is null.
  /// </summary>
  public static int needMoveTo = 1;

  private MyFloorrLinsten linsten;
  private Dictionary<int, Scope> myScope = new Dictionary<int, Scope>();

  /// <summary>
  /// Zero-based child index of the tile under the marker. It is -1 until Start runs, and
  /// AddNextFloor treats a negative value as 0.
  /// </summary>
  public int lastGrid = -1;

  private float moveX, moveY;

  private void Awake()
  {
    MapEditStateShowManager.Instance.WallPaper_state_Box = false;
  }

  private bool isSelect = false;

  private void Start()
  {
    instance = this;
    if (current == null)
    {
      int tempHei = 0;
      int tempLei = 0;

      // The start tile is in the middle row and, for an even column count, in the left of the two
      // middle columns. Example: 4 rows and 6 columns give tempHei 2, tempLei 2 and needMoveTo
      // 2*6+2+1 = 15, which is child 14.
      tempHei = MyData.shopItemRow / 2;

      if (MyData.shopItemColumn % 2 == 0)
      {
        tempLei = MyData.shopItemColumn / 2 - 1;
      }
      else
      {
        tempLei = MyData.shopItemColumn / 2;
      }

      needMoveTo = tempHei * MyData.shopItemColumn + tempLei + 1;
    }
    lastTrans = transform.GetChild(needMoveTo - 1);
    lastGrid = needMoveTo - 1;
    // The marker is a pooled tile drawn at sortingOrder 1 and renamed "move" so that Update can
    // recognise it among raycast hits.
    move = MyPoolManager.instance.GetGameObj("shop_floor_1_1", transform).transform;
    move.GetComponent<SpriteRenderer>().sortingOrder = 1;

    linsten = move.gameObject.AddComponent<MyFloorrLinsten>();
    move.GetChild(0).gameObject.SetActive(true);

    move.name = "move";

    linsten.floorID = floorID;
    linsten.Cover(floorID);
    // Every placement of the marker uses the tile's local position plus this same 0.05 y offset.
    move.localPosition = lastTrans.localPosition + new Vector3(0, 0.05f, 0);
    MyEditActivity.gameObj = lastTrans.gameObject;

    move.GetChild(1).gameObject.SetActive(true);
  }

  private void Update()
  {
    if (Input.touchCount > 0)
    {
      if (Input.GetTouch(0).phase == TouchPhase.Began)
      {
        RaycastHit2D[] hitList;
        // Only hitList[0] is checked, so a drag starts only when the marker is the first hit
        // returned.
        hitList = RayDetection.Ray_Detection(Input.touches[0].position);
        //判断是否点击
        if ((hitList != null) && (hitList.Length > 0) && (hitList[0].collider.transform.name.Equals("move")))
        {
          lastTrans = hitList[0].collider.transform;
          // Turning off camera movement stops the drag from also panning the view. Calculate then
          // rebuilds the border regions at the start of each drag.
          MyCameraCollerNew.Instance.IsCameraMove = false;
          isSelect = true;
          MapEditStateShowManager.Instance.Floor_state_Box = true;
          moveX = Input.mousePosition.x;
          moveY = Input.mousePosition.y;
          Calculate();
        }
      }
      else if (Input.GetTouch(0).phase == TouchPhase.Moved && isSelect)
      {
        RaycastHit2D[] hitList;
        hitList = RayDetection.Ray_Detection(Input.touches[0].position);
        bool haveFloor = false;
        Transform trans = null;
        // The first hit whose name contains "Floor" wins. With no such hit, the touch position is
        // matched against the border regions, which maps an off-grid touch onto a border tile.
        for (int i = 0; i < hitList.Length; i++)
        {
          if (hitList[i].collider.transform.name.Contains("Floor"))
          {
            haveFloor = true;
            trans = hitList[i].collider.transform;
            break;
          }
        }

        if (haveFloor)
        {
          //判断是否在碰撞触发器范围内
          BelongGrid(trans);
        }
        else
        {
          //制作 格子中心点坐标
          //判断点击屏幕是否在 格子碰撞范围内
          BelongGrid(Input.touches[0].position);
        }
      }

      // This runs whether or not a drag was selected, so every touch end restores camera movement
      // and the marker's collider.
      if (Input.GetTouch(0).phase == TouchPhase.Ended)
      {
        MyCameraCollerNew.Instance.IsCameraMove = true;
        linsten.ColliderOpen();
        isSelect = false;
      }
    }
  }


  private void Calculate()
  {
    // Only tiles in the first or last row or column get a Scope, keyed by child index i * x + j.
    // Interior tiles are reached only through raycast hits.
    myScope = new Dictionary<int, Scope>();

    int free = (MyData.shopItemRow + MyData.shopItemColumn) * 2 - 4;
    int y = MyData.shopItemRow;
    int x = MyData.shopItemColumn;

    for (int i = 0; i < y; i++)
    {
      for (int j = 0; j < x; j++)
      {
        Scope ss = new Scope();
        // Corners are checked first: (0,0) is zuo, (0,x-1) xia, (y-1,0) shang and (y-1,x-1) you.
        // The rest of row 0 is zuoxia, column 0 zuoshang, row y-1 youshang and column x-1 youxia.
        if (i == 0 || i == y - 1)
        {
          ss.zhongxin = transform.GetChild(i * x + j).position;
          ss.index = i * x + j;
          if (i == 0 && j == 0)
          {
            ss.floorPoint = PointEdit.zuo;
          }
          else if (i == 0 && j == x - 1)
          {
            ss.floorPoint = PointEdit.xia;
          }
          else if (i == y - 1 && j == 0)
          {
            ss.floorPoint = PointEdit.shang;
          }
          else if (i == y - 1 && j == x - 1)
          {
            ss.floorPoint = PointEdit.you;
          }
          else if (i == 0)
          {
            ss.floorPoint = PointEdit.zuoxia;
          }
          else if (j == 0)
          {
            ss.floorPoint = PointEdit.zuoshang;
          }
          else if (i == y - 1)
          {
            ss.floorPoint = PointEdit.youshang;
          }
          else if (j == x - 1)
          {
            ss.floorPoint = PointEdit.youxia;
          }

          myScope.Add(i * x + j, ss);
        }
        else if (j == 0 || j == x - 1)
        {
          ss.zhongxin = transform.GetChild(i * x + j).position;
          ss.index = i * x + j;
          if (i == 0 && j == 0)
          {
            ss.floorPoint = PointEdit.zuo;
          }
          else if (i == 0 && j == x - 1)
          {
            ss.floorPoint = PointEdit.xia;
          }
          else if (i == y - 1 && j == 0)
          {
            ss.floorPoint = PointEdit.shang;
          }
          else if (i == y - 1 && j == x - 1)
          {
            ss.floorPoint = PointEdit.you;
          }
          else if (i == 0)
          {
            ss.floorPoint = PointEdit.zuoxia;
          }
          else if (j == 0)
          {
            ss.floorPoint = PointEdit.zuoshang;
          }
          else if (i == y - 1)
          {
            ss.floorPoint = PointEdit.youshang;
          }
          else if (j == x - 1)
          {
            ss.floorPoint = PointEdit.youxia;
          }
          myScope.Add(i * x + j, ss);
        }
      }
    }
  }


  private void BelongGrid(Transform trans)
  {
    // The sibling index serves as the grid index, matching the i * x + j keys built by Calculate.
    // Returning on an unchanged index skips the update on repeated move events over the same tile.
    int _index = trans.GetSiblingIndex();
    if (_index == lastGrid)
      return;
    lastGrid = _index;

    lastTrans = trans;
    move.localPosition = lastTrans.localPosition + new Vector3(0, 0.05f, 0);
    MyEditActivity.gameObj = lastTrans.gameObject;

    ChangeGrid();
  }

  private void BelongGrid(Vector2 v2)
  {
    int _index = lastGrid;
    int hit;
    var keys = myScope.Keys;

    // Dictionary order decides which region wins when two overlap. If none matches, _index keeps
    // the previous tile's index.
    foreach (var item in keys)
    {
      if (myScope[item].IsThis(v2, out hit))
      {
        _index = hit;
        break;
      }
    }
    if (_index == lastGrid)
      return;
    lastGrid = _index;

    // The matched key is a child index, so the tile is fetched directly by position among the
    // children.
    lastTrans = transform.GetChild(_index);
    move.localPosition = lastTrans.localPosition + new Vector3(0, 0.05f, 0);
    MyEditActivity.gameObj = lastTrans.gameObject;

    ChangeGrid();
  }

  /// <summary>
  /// 修改当前 格子的 样式
  /// </summary>
  private void ChangeGrid()
  {
    // With no current object there is nothing to restyle, and the marker stays where the caller
    // placed it.
    if (current == null)
    {
      return;
    }
    // The floor ID is read from the chosen tile's MyFloorrLinsten and applied to current through
    // ChangPic.
    string wallPaperID = lastTrans.GetComponent<MyFloorrLinsten>().floorID;
    current.GetComponent<MyFloorrLinsten>().ChangPic(wallPaperID);
    //set move frame
    move.localPosition = lastTrans.localPosition + new Vector3(0, 0.05f, 0);
  }

  /// <summary>
  /// 添加一个
  /// </summary>
  public void AddNextFloor()
  {
    // Advances the marker one child forward; for example, lastGrid 3 becomes 4 and the marker
    // moves to child 4. When lastGrid is already the last child index, lastGrid stays the same and
    // the marker is placed on the child before the last, leaving MyEditActivity.gameObj unchanged.
    lastGrid = lastGrid < 0 ? 0 : lastGrid;

    int num = lastGrid;
    //如果没有到最后一个,到下一个
    if (lastGrid != transform.childCount - 1)
    {
      num++;
      lastGrid = num;
      lastTrans = transform.GetChild(num);
      move.localPosition = lastTrans.localPosition + new Vector3(0, 0.05f, 0);
      MyEditActivity.gameObj = lastTrans.gameObject;
    }
    else //到最后一个
    {
      lastTrans = transform.GetChild(transform.childCount - 2);
      move.localPosition = lastTrans.localPosition + new Vector3(0, 0.05f, 0);
    }
  }
}
