/*
 * Drives one material shelf on the shop's ornament grid. Start waits for materialShelfName, then
 * loads the upper and lower sprites from MyDictionary.dicMyShopMaterialShelf2018. During an edit,
 * GridObstacle shows a red or green block and sets the MyEditActivity state, and PutOnSuccess or
 * PutOnFail ends the edit and marks the cell Obstacle. point is 1-based in a grid shopItemColumn
 * wide, and wordPoint is the same cell in a 24-wide grid.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine.UI;
public class MyMaterialShelfLinsten : MonoBehaviour
{

    public string materialShelfName; 
    public int point;
    public bool isEdit = false;
    /// <summary>
    /// Stays -1 until PutOnSuccess or jiexiWorld records a confirmed point for PutOnFail to return
    /// to.
    /// </summary>
    public int _initPoint = -1;
    public int wordPoint;

    private PolygonCollider2D myCollider2D;
    private SpriteRenderer img_Prefab;

    private UnityEngine.Sprite sprite_Green;
    private UnityEngine.Sprite sprite_Red;

    private SpriteRenderer sprite_error;
    private SpriteRenderer spriteUp;
    private SpriteRenderer spriteDown;

    void Awake()
    {
        // Child 0 holds the shelf art with its collider, child 1 shows in the normal state, child
        // 2 is the placement block and child 3 is the map-edit marker.
        this.myCollider2D = transform.GetChild(0).GetChild(0).GetComponent<PolygonCollider2D>();
        this.img_Prefab = transform.GetChild(2).GetComponent<SpriteRenderer>();

        sprite_Green = MyPoolManager.instance.GetSprite("GreenBlock");
        sprite_Red = MyPoolManager.instance.GetSprite("RedBlock");
        this.sprite_error = transform.Find("error").GetComponent<SpriteRenderer>();
        spriteUp = transform.GetChild(0).Find("material_shelf_up").GetComponent<SpriteRenderer>();
        spriteDown = transform.GetChild(0).Find("material_shelf_down").GetComponent<SpriteRenderer>();
    }

    IEnumerator Start()
    {
        // Polls each frame until another script sets the name used as the dictionary key.
        while (this.materialShelfName == null)
        {
            yield return null;
        }
        spriteUp.sprite = MyPoolManager.instance.GetSprite(MyDictionary.dicMyShopMaterialShelf2018[this.materialShelfName].img_UpName);
        spriteDown.sprite = MyPoolManager.instance.GetSprite(MyDictionary.dicMyShopMaterialShelf2018[this.materialShelfName].img_DownName);
        // Same depth rule as MyNormalState: z = y * 0.1.
        transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y, transform.localPosition.y * 0.1f);
        transform.GetChild(2).gameObject.SetActive(false);
        transform.GetChild(1).gameObject.SetActive(true);
        this.jisuanWorld();
    }

    public void MapEdit_Show()
    {
        transform.GetChild(3).localScale = Vector3.one;
    }

    public void MapEdit_Hint()
    {
        transform.GetChild(3).localScale = Vector3.zero;
    }


    public void MapEdit_Show_Active()
    {
        // Unlike MapEdit_Show, these also change the active state, so the marker shows only after
        // both its active state and its scale are restored.
        transform.GetChild(3).gameObject.SetActive(true);
        transform.GetChild(3).localScale = Vector3.one;
    }

    public void MapEdit_Hint_Active()
    {
        transform.GetChild(3).gameObject.SetActive(false);
        transform.GetChild(3).localScale = Vector3.zero;
    }

    public void MyNormalState()
    {
        transform.GetChild(0).GetChild(0).name = "materialShelf";
        transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y, transform.localPosition.y * 0.1f);
        transform.GetChild(2).gameObject.SetActive(false);
        transform.GetChild(1).gameObject.SetActive(true);
    }

    public void MyLeaveTouchState()
    {
        // Child 1 and the block swap visibility; the block's z is +0.001 when green and -0.001
        // when red.
        transform.GetChild(2).gameObject.SetActive(true);
        transform.GetChild(1).gameObject.SetActive(false);
        transform.GetChild(2).localPosition = new Vector3(0, 0, 0.001f);
        this.img_Prefab.sprite = this.sprite_Green;
    }

    public void MyEnterTouchState()
    {
        transform.GetChild(2).gameObject.SetActive(true);
        transform.GetChild(1).gameObject.SetActive(false);
        transform.GetChild(2).localPosition = new Vector3(0, 0, -0.001f);
        this.img_Prefab.sprite = this.sprite_Red;
    }

    public void PutSuccessFromShopping(int id)
    {
        // Adds the sale component, then confirms placement at the current point in one call.
        MySellMaterialScript _script = this.gameObject.AddComponent<MySellMaterialScript>();

        _script.linsten = this;
        _script.id = id;
        PutOnSuccess();
    }


    private void ChanePian()
    {

    }
    public void GridObstacle(int point)
    {
        this.point = point;
        // Obstacle cell: red block and BeingOccupiedState; free cell: green block and
        // DefaultState, if a MyEditActivity exists.
        if (MyData.dicOrnamentPoint[point].GridType == GridType.Obstacle)
        {
            this.img_Prefab.sprite = this.sprite_Red;
            this.MyEnterTouchState();
            this.IsObstacle();
        }
        else
        {
            this.img_Prefab.sprite = this.sprite_Green;
            this.MyLeaveTouchState();
            this.NotObstacle();
        }
    }

    private void IsObstacle()
    {
        MyEditActivity.instance.BeingOccupiedState();
    }

    private void NotObstacle()
    {
        if (MyEditActivity.instance)
            MyEditActivity.instance.DefaultState();
    }

    public void Transparency()
    {
        // Turns off touches, fades all four sprites to MyData.color and hides child 1;
        // NotTansparency reverses each step.
        this.myCollider2D.enabled = false;

        this.img_Prefab.color = MyData.color;
        spriteUp.color = MyData.color;
        spriteDown.color = MyData.color;
        this.sprite_error.color = MyData.color;

        transform.GetChild(1).gameObject.SetActive(false);
    }

    public void NotTansparency()
    {
        this.myCollider2D.enabled = true;
        this.img_Prefab.color = new Color32(255, 255, 255, 255);
        spriteUp.color = new Color32(255, 255, 255, 255);
        spriteDown.color = new Color32(255, 255, 255, 255);
        this.sprite_error.color = new Color32(255, 255, 255, 255);
        transform.GetChild(1).gameObject.SetActive(true);
    }

    public void PutOnSuccess()
    {
        transform.GetChild(0).GetChild(0).name = "materialShelf";
        this.MyNormalState();
        MyData.dicOrnamentPoint[this.point].GridType = GridType.Obstacle;
        MyTools.WorldZhangaiMake(this.point);
        this._initPoint = this.point;

        this.isEdit = false;
        MyTouchLinsten.instance.Hide();

        this.jisuanWorld();
    }

    public void PutOnFail()
    {
        transform.GetChild(0).GetChild(0).name = "materialShelf";
        this.MyNormalState();
        // Returns to _initPoint, blocks that cell again and moves the shelf there with z = y / 10;
        // if no placement was ever confirmed, the key used is -1.
        this.point = this._initPoint;
        MyData.dicOrnamentPoint[this.point].GridType = GridType.Obstacle;
        MyTools.WorldZhangaiMake(this.point);
        this.transform.position = MyData.dicOrnamentPoint[_initPoint].MyVector3();
        this.transform.position = new Vector3(this.transform.position.x, this.transform.position.y, this.transform.position.y / 10);
        this.isEdit = false;
        MyTouchLinsten.instance.Hide();

        this.jisuanWorld();
    }

    public void ExpendPoing()
    {
        // Re-derives point from wordPoint using the current shopItemColumn, so the shelf keeps its
        // cell in the 24-wide grid, then blocks it and saves name, point and 1.
        this.jiexiWorld();
        MyData.dicOrnamentPoint[this.point].GridType = GridType.Obstacle;
        MyTools.WorldZhangaiMake(this.point);

        SqliteMethodImplementation.GetInstance().UpdateMaterialShelfInfo(this.name, point, 1);
    }

    private void jisuanWorld()
    {
        // With shopItemColumn = 8, point 20 gives row 2, column 3 and wordPoint 2 * 24 + 3 = 51.
        int row = (this.point - 1) / MyData.shopItemColumn;
        int column = (this.point - 1) % MyData.shopItemColumn;

        this.wordPoint = row * 24 + column;
    }

    private void jiexiWorld()
    {
        // Inverse of jisuanWorld: wordPoint 51 gives row 2, column 3 and, with shopItemColumn = 8,
        // point 8 * 2 + 3 + 1 = 20, which is also stored as _initPoint.
        int row = this.wordPoint / 24;
        int column = this.wordPoint % 24;

        this.point = MyData.shopItemColumn * row + column + 1;
        this._initPoint = this.point;
    }
}
