using UnityEngine;

/// <summary>
/// An ornament placed on the shop floor grid: its cell (point, 1-based over the shop grid), its
/// direction (local_X 1 or -1), its saved row (key_ID) and the base drawn under it. In the map
/// editor it colours the cells of its footprint green or red and keeps them occupied when put down.
/// </summary>
public class MyOrnamentLinsten : MonoBehaviour
{
    public int local_X = 1;
    public int _initlocal_X = 1;
    public int point;
    public int _initPoint;
    public int key_ID;
    public string orname_ID;
    public MyShopDecorate_Ornament ornament_FromShoping;
    public bool isEdit = false;

    private int wordPoint;
    private GameObject obj_BellowGo;
    private Sprite red;
    private Sprite green;

    /// <summary>Base under the ornament (table column bellomPrefab); its first child holds one marker per cell.</summary>
    public GameObject obj_Bellow
    {
        get
        {
            if (obj_BellowGo == null)
            {
                obj_BellowGo = MyPoolManager.instance.GetGameObj(ornament_FromShoping.bellomPrefab, transform);
                obj_BellowGo.transform.localPosition = Vector3.zero;
                ShowMarkers(false);
            }
            return obj_BellowGo;
        }
    }

    void Awake()
    {
        red = MyPoolManager.instance.GetSprite("RedBlock");
        green = MyPoolManager.instance.GetSprite("GreenBlock");
    }

    void Start()
    {
        if (orname_ID == null && ornament_FromShoping != null)
        {
            orname_ID = ornament_FromShoping.decorateID;
        }
        wordPoint = MyTools.JisuanWorld(point);
    }

    int Rows { get { return local_X == 1 ? ornament_FromShoping.row : ornament_FromShoping.column; } }
    int Columns { get { return local_X == 1 ? ornament_FromShoping.column : ornament_FromShoping.row; } }

    /// <summary>Footprint cell k of point: rows go down by shopItemColumn, columns go back by one.</summary>
    int Cell(int i, int j)
    {
        return point + MyData.shopItemColumn * i - j;
    }

    void SetFootprint(GridType type)
    {
        for (int i = 0; i < Rows; i++)
        {
            for (int j = 0; j < Columns; j++)
            {
                int key = Cell(i, j);
                if (!MyData.dicOrnamentPoint.ContainsKey(key)) continue;
                MyData.dicOrnamentPoint[key].GridType = type;
                if (type == GridType.Obstacle) MyTools.WorldZhangaiMake(key);
                else MyTools.WorldZhangaiClean(key);
            }
        }
    }

    void ShowMarkers(bool show)
    {
        Transform blocks = obj_Bellow.transform.GetChild(0);
        for (int i = 0; i < blocks.childCount; i++)
        {
            SpriteRenderer sr = blocks.GetChild(i).GetComponent<SpriteRenderer>();
            if (sr != null) sr.enabled = show;
        }
    }

    /// <summary>While dragged: colour each footprint cell by whether it is free, and tell the editor.</summary>
    public void EditChangShow()
    {
        bool occupied = false;
        Transform blocks = obj_Bellow.transform.GetChild(0);
        int n = 0;
        for (int i = 0; i < Rows; i++)
        {
            for (int j = 0; j < Columns; j++)
            {
                int key = Cell(i, j);
                bool busy = !MyData.dicOrnamentPoint.ContainsKey(key) || MyData.dicOrnamentPoint[key].GridType == GridType.Obstacle;
                occupied |= busy;
                if (n < blocks.childCount)
                {
                    SpriteRenderer sr = blocks.GetChild(n).GetComponent<SpriteRenderer>();
                    sr.enabled = true;
                    sr.sprite = busy ? red : green;
                }
                n++;
            }
        }
        if (MyEditActivity.instance == null) return;
        if (occupied) MyEditActivity.instance.OrnamentOccupiedState();
        else MyEditActivity.instance.OrnamentState();
    }

    /// <summary>Frees the cells under the ornament before it is moved.</summary>
    public void CancelCurrentPoint()
    {
        isEdit = true;
        SetFootprint(GridType.Normal);
    }

    public void PutSuccess()
    {
        isEdit = false;
        SetFootprint(GridType.Obstacle);
        _initPoint = point;
        _initlocal_X = local_X;
        wordPoint = MyTools.JisuanWorld(point);
        if (ornament_FromShoping != null) orname_ID = ornament_FromShoping.decorateID;
        transform.name = "OrnamentShop|" + orname_ID + "_" + key_ID;
        transform.position = new Vector3(transform.position.x, transform.position.y, transform.position.y / 10);
        ShowMarkers(false);
        MyTouchLinsten.instance.Hide();
    }

    /// <summary>
    /// "Buy one more": the copy at the current cell stays placed as row key; this object goes on
    /// being edited.
    /// </summary>
    public void PutSuccessBuyAgainFromShopping(int key)
    {
        GameObject placed = Instantiate(gameObject, transform.parent);
        placed.transform.position = transform.position;
        placed.transform.localScale = transform.localScale;
        MyOrnamentLinsten linsten = placed.GetComponent<MyOrnamentLinsten>();
        linsten.ornament_FromShoping = ornament_FromShoping;
        linsten.point = point;
        linsten.local_X = local_X;
        linsten.key_ID = key;
        linsten.PutSuccess();
        MyData.player.Popularity += ornament_FromShoping.decorateAddPopularity;
    }

    /// <summary>Puts the ornament back where and how it was before the edit.</summary>
    public void PutOnFail()
    {
        point = _initPoint;
        if (local_X != _initlocal_X)
        {
            local_X = _initlocal_X;
            transform.localScale = new Vector3(-transform.localScale.x, transform.localScale.y, transform.localScale.z);
        }
        Vector3 v = MyData.dicOrnamentPoint[point].MyVector3();
        transform.position = new Vector3(v.x, v.y, v.y / 10);
        PutSuccess();
    }

    /// <summary>After the shop grid grows: find the same floor cell in the new numbering and save it.</summary>
    public void ExpendPoing()
    {
        // wordPoint was taken with the old column count, so it still names the same floor cell.
        point = MyData.shopItemColumn * (wordPoint / 24) + wordPoint % 24 + 1;
        _initPoint = point;
        SetFootprint(GridType.Obstacle);
        SqliteMethodImplementation.GetInstance().UpdatePoint(key_ID, point, local_X);
    }

    public void CloseBoxCollider()
    {
        SetColliders(false);
    }

    public void OpenBoxCollider()
    {
        SetColliders(true);
    }

    void SetColliders(bool on)
    {
        foreach (Collider2D c in GetComponentsInChildren<Collider2D>())
        {
            c.enabled = on;
        }
    }

    public void Transparency()
    {
        SetColliders(false);
        foreach (SpriteRenderer sr in GetComponentsInChildren<SpriteRenderer>())
        {
            sr.color = MyData.color;
        }
    }

    public void NotTransparency()
    {
        SetColliders(true);
        foreach (SpriteRenderer sr in GetComponentsInChildren<SpriteRenderer>())
        {
            sr.color = new Color32(255, 255, 255, 255);
        }
    }
}
