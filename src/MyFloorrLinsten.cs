/*
 * Shows one floor tile's sprite from MyDictionary.dicMyShopFloor and changes it in two steps:
 * ChangPic(string) previews a floor and records floorIDNew, and SuccessPut commits it to floorID
 * and renames the object.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;
using System;
public class MyFloorrLinsten : MonoBehaviour
{
    private Sprite lastImg;

    //图片素材
    private PolygonCollider2D myCollider2D;
    private SpriteRenderer img;
    public int key_ID;
    public string floorID = "0";
    public string floorIDNew = "0";
    
    void Awake()
    {
        this.myCollider2D = GetComponent<PolygonCollider2D>();
        this.img = GetComponent<SpriteRenderer>();
        int row = MyData.shopItemRow;
    }

    void Start()
    {
        // A floorID of "0" falls back to the floor_1 entry.
        if (this.floorID.Equals("0"))
            this.img.sprite = MyPoolManager.instance.GetSprite(MyDictionary.dicMyShopFloor["floor_1"].decoratePrefabInScene);
        else
            this.img.sprite = MyPoolManager.instance.GetSprite(MyDictionary.dicMyShopFloor[this.floorID].decoratePrefabInScene);
    }
    public void Cover(string floorID)
    {

        // Runs once each time MyData.isChangeEdit is set, clearing the flag. It saves the old
        // sprite, shows child 0 and raises sortingOrder before previewing the new floor.
        if (MyData.isChangeEdit == false) return;
        MyData.isChangeEdit = false;
        this.lastImg = this.img.sprite;
        transform.GetChild(0).gameObject.SetActive(true);
        this.img.sortingOrder = 1;
        this.img.sprite = MyPoolManager.instance.GetSprite(MyDictionary.dicMyShopFloor[floorID].decoratePrefabInScene);
    }

    public void ColliderOpen()
    {
        this.myCollider2D.enabled = true;
    }
    public void ColliderClose()
    {
        this.myCollider2D.enabled = false;
    }

    public void ChangPic()
    {
        this.img.sprite = MyPoolManager.instance.GetSprite(MyDictionary.dicMyShopFloor[this.floorID].decoratePrefabInScene);
        transform.name = "Floor|" + this.floorID;
    }
    public void ChangPic(string floorID)
    {
        this.floorIDNew = floorID;
        this.img.sprite = MyPoolManager.instance.GetSprite(MyDictionary.dicMyShopFloor[floorID].decoratePrefabInScene);
    }
    public void SuccessPut()
    {
        this.floorID = this.floorIDNew;
        ChangPic();
    }
}
