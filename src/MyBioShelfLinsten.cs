/*
 * Drives one bio shelf on the shop's ornament grid. Start waits for bioShelf, loads its sprite and
 * sets the normal state. During an edit, GridObstacle shows a red or green block and sets the
 * MyEditActivity state, and PutOnSuccess or PutOnFail ends the edit. Placement marks the shelf's
 * cell in MyData.dicOrnamentPoint as Obstacle. point is 1-based in a grid MyData.shopItemColumn
 * wide, and wordPoint is the same cell in a 24-wide grid.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine.UI;
using System;
public class MyBioShelfLinsten : MonoBehaviour
{

    public MyShopBioShelf2018 bioShelf;
    public int point;
    public int wordPoint;
    public bool isEdit = false;
    /// <summary>
    /// Last confirmed point, which PutOnFail returns to; it stays -1 until PutOnSuccess or
    /// jiexiWorld sets it.
    /// </summary>
    public int _initPoint = -1;
    
    private PolygonCollider2D myCollider2D;
    private SpriteRenderer img_Prefab;

    private UnityEngine.Sprite sprite_Green;
    private UnityEngine.Sprite sprite_Red;

    private SpriteRenderer sprite;
    private SpriteRenderer sprite_error;

    void Awake()
    {
        // Child 0 holds the shelf art with its collider, child 1 is the placement block, and child
        // 2 is the marker that the MapEdit and Flag methods toggle.
        this.myCollider2D = transform.GetChild(0).GetChild(0).GetComponent<PolygonCollider2D>();
        this.img_Prefab = transform.GetChild(1).GetComponent<SpriteRenderer>();

        this.sprite_Green = MyPoolManager.instance.GetSprite("GreenBlock");
        this.sprite_Red = MyPoolManager.instance.GetSprite("RedBlock");
        this.sprite = transform.GetChild(0).Find("bioShelf").GetComponent<SpriteRenderer>();
        this.sprite_error = transform.Find("error").GetComponent<SpriteRenderer>();
        transform.GetChild(2).localScale = Vector3.one;
    }

    IEnumerator Start()
    {
        // Polls each frame until another script assigns bioShelf, whose shelfPic names the sprite
        // to load.
        while (this.bioShelf == null)
        {
            yield return null;
        }
        this.sprite.sprite = MyPoolManager.instance.GetSprite(this.bioShelf.shelfPic);
        this.MyNormalState();
        this.jisuanWorld();
        if(MyData.inMyHome==false)
            MapEdit_Hint();
    }

    public void MapEdit_Show()
    {
        // MapEdit_Show/Hint change child 2's scale while FlagShow/Hint change its active state, so
        // the marker appears only when both allow it.
        transform.GetChild(2).localScale = Vector3.one;
    }

    public void MapEdit_Hint()
    {
        transform.GetChild(2).localScale = Vector3.zero;
    }

    public void FlagShow()
    {
        transform.GetChild(2).gameObject.SetActive(true);
    }

    public void FlagHint()
    {
        transform.GetChild(2).gameObject.SetActive(false);
    }

    /// <summary>
    /// 普通状态
    /// </summary>
    public void MyNormalState()
    {
        // Depth follows y: a shelf at y = 3 gets z = 0.3 and one at y = 1 gets z = 0.1.
        transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y, transform.localPosition.y * 0.1f);
        this.img_Prefab.gameObject.SetActive(false);

        MySellBioScript _script = GetComponent<MySellBioScript>();
        if (_script)
        {
            // The marker shows while the attached MySellBioScript keeps BioID "0", the value a
            // newly bought shelf is given; with no such component the marker is left unchanged.
            if (_script.BioID.Equals("0"))
                this.FlagShow();
            else
                this.FlagHint();
        }
    }

    /// <summary>
    /// 右上角的按钮
    /// </summary>
    public void MyLeaveTouchState()
    {
        this.img_Prefab.gameObject.SetActive(true);
        transform.GetChild(2).gameObject.SetActive(false);
        transform.GetChild(1).localPosition = new Vector3(0, 0, 0.001f);
        this.img_Prefab.sprite = this.sprite_Green;
    }

    /// <summary>
    /// 右下角的按钮
    /// </summary>
    public void MyEnterTouchState()
    {
        this.img_Prefab.gameObject.SetActive(true);
        transform.GetChild(2).gameObject.SetActive(false);
        transform.GetChild(1).localPosition = new Vector3(0, 0, -0.001f);
        this.img_Prefab.sprite = this.sprite_Red;
    }


    public void PutSuccessFromShopping(int id)
    {
        // MyNormalState runs before the MySellBioScript is added, so here it leaves the marker
        // alone; all the script's fields are set before AddBio runs.
        transform.GetChild(0).GetChild(0).name = "bioShelf";
        this.MyNormalState();
        MySellBioScript _script = this.gameObject.AddComponent<MySellBioScript>();
        MyData.dicOrnamentPoint[this.point].GridType = GridType.Obstacle;
        MyTools.WorldZhangaiMake(this.point);

        _script.linsten = this;
        _script.id = id;
        _script.shelfID = this.bioShelf.shelfID;
        _script.BioID = "0";
        _script.MoneyNum = 0;
        _script.AddBio();
        this.jisuanWorld();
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
        this.myCollider2D.enabled = false;
        this.sprite.color = MyData.color;
        this.sprite_error.color = MyData.color;
    }


    public void NotTansparency()
    {
        this.myCollider2D.enabled = true;
        this.sprite.color = new Color32(255, 255, 255, 255);
        this.sprite_error.color = new Color32(255, 255, 255, 255);
    }

    public void PutOnSuccess()
    {
        transform.GetChild(0).GetChild(0).name = "bioShelf";
        this.MyNormalState();
        MyData.dicOrnamentPoint[this.point].GridType = GridType.Obstacle;
        MyTools.WorldZhangaiMake(this.point);
        _initPoint = this.point;

        this.isEdit = false;
        MyTouchLinsten.instance.Hide();
        this.jisuanWorld();
    }

    public void PutOnFail()
    {
        transform.GetChild(0).GetChild(0).name = "bioShelf";
        this.MyNormalState();

        // Returns to the last confirmed point, blocks that cell again and moves the shelf there
        // with z = y / 10.
        this.point = _initPoint;
        MyData.dicOrnamentPoint[this.point].GridType = GridType.Obstacle;
        this.transform.position = MyData.dicOrnamentPoint[_initPoint].MyVector3();
        this.transform.position = new Vector3(this.transform.position.x, this.transform.position.y, this.transform.position.y / 10);
        this.isEdit = false;

        MyTouchLinsten.instance.Hide();
        this.jisuanWorld();
    }

    public void ExpendPoing()
    {
        // Re-derives point from wordPoint using the current shopItemColumn, then blocks that cell
        // and saves name, point and 1 through SqliteMethodImplementation.
        this.jiexiWorld();
        MyData.dicOrnamentPoint[this.point].GridType = GridType.Obstacle;
        MyTools.WorldZhangaiMake(this.point);

        SqliteMethodImplementation.GetInstance().UpdateBioShelfInfo(this.name, point, 1);
    }

    private void jisuanWorld()
    {
        // With shopItemColumn = 10, point 23 gives row 2, column 2 and wordPoint 2 * 24 + 2 = 50.
        int row = (this.point - 1) / MyData.shopItemColumn;
        int column = (this.point - 1) % MyData.shopItemColumn;

        this.wordPoint = row * 24 + column;
    }

    private void jiexiWorld()
    {
        // Inverse of jisuanWorld: wordPoint 50 gives row 2, column 2 and, with shopItemColumn =
        // 10, point 23, which also becomes _initPoint.
        int row = this.wordPoint / 24;
        int column = this.wordPoint % 24;

        this.point = MyData.shopItemColumn * row + column + 1;
        this._initPoint = this.point;
    }
}
