/*
 * Controls one wall paper tile. Start draws its sprite, Cover previews another wall paper with a
 * yellow edge outline, WallPaperRestore undoes the preview, and ResetWall commits wallPaperID.
 * Tiles whose sibling index is shopItemRow − 1 or shopItemRow use the sprite name plus "_0". The
 * shared MyData.isChangeEdit flag lets Cover through only while it is true and a restore only
 * while it is false, so covers and restores alternate across all tiles.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class MyWallPaperLinsten : MonoBehaviour
{
    public int key_ID;

    public string wallPaperID;
    /// <summary>
    /// ResetWall sets this to wallPaperID, and _ChangImg draws from it.
    /// </summary>
    public string wallPaperIDPre;
    /// <summary>
    /// Cover saves the sprite here so WallPaperRestore can put it back; it stays null until the
    /// first Cover.
    /// </summary>
    private Sprite lastImg;

    public bool isEditorState;

    private BoxCollider2D boxCollider2D;
    private Shader shader_default;
    private Shader shader_Edit;


    private SpriteRenderer img;

    // Use this for initialization
    void Start()
    {
        boxCollider2D = transform.GetComponent<BoxCollider2D>();
        shader_default = Shader.Find("Sprites/Default");
        shader_Edit = Shader.Find("Custom/Edge");
        img = GetComponent<SpriteRenderer>();
        int nums = MyData.shopItemRow;
        // For example, with shopItemRow 10, siblings 9 and 10 take "<name>_0" and every other
        // index takes the plain name.
        if (transform.GetSiblingIndex() == nums - 1 || transform.GetSiblingIndex() == nums)
        {
            img.sprite = MyPoolManager.instance.GetSprite(MyDictionary.dicMyShopWallPaper[wallPaperID].decoratePrefabInScene + "_0");
        }
        else
        {
            img.sprite = MyPoolManager.instance.GetSprite(MyDictionary.dicMyShopWallPaper[wallPaperID].decoratePrefabInScene);
        }
        img.material = MyTools.GetDefaultMaterial();
    }
    public void Cover(string wallPaperID)
    {
        // The wallPaperID parameter hides the field, so a preview never changes the stored ID that
        // ResetWall and ChangImg() read.
        if (MyData.isChangeEdit == false)
        {
            return;
        }
        MyData.isChangeEdit = false;
        // Saved before the sprite is replaced, as the restore point.
        lastImg = img.sprite;
        int nums = MyData.shopItemRow;
        if (transform.GetSiblingIndex() == nums - 1 || transform.GetSiblingIndex() == nums)
        {
            WallPaperChangEditShader();
            img.sprite = MyPoolManager.instance.GetSprite(MyDictionary.dicMyShopWallPaper[wallPaperID].decoratePrefabInScene + "_0");
            img.sortingOrder = 1;
            transform.GetChild(0).gameObject.SetActive(true);

        }
        else
        {
            WallPaperChangEditShader();
            img.sprite = MyPoolManager.instance.GetSprite(MyDictionary.dicMyShopWallPaper[wallPaperID].decoratePrefabInScene);
            img.sortingOrder = 1;
            transform.GetChild(0).gameObject.SetActive(true);

        }
    }
    public void Sure()
    {
        img.sortingOrder = 0;
        transform.GetChild(0).gameObject.SetActive(false);
        isEditorState = false;
    }
    public void WallPaperRestore()
    {
        // Returns unless a Cover has run and the flag is still false; setting the flag back to
        // true lets the next Cover through.
        if (lastImg == null || MyData.isChangeEdit == true)
        {
            return;
        }
        MyData.isChangeEdit = true;
        img.sprite = lastImg;
        img.material = MyTools.GetDefaultMaterial();
        img.sortingOrder = 0;
        transform.GetChild(0).gameObject.SetActive(false);
    }
    /// <summary>
    /// Saves the current ID as the previous one, then commits the wallpaper, with the "_0" sprite
    /// on the edge tiles as Start draws them.
    /// </summary>
    public void ResetWall()
    {
        wallPaperIDPre = wallPaperID;
        WallPaperChangDefaultShader();
        ChangImg(MyDictionary.dicMyShopWallPaper[wallPaperID].decoratePrefabInScene);
        Sure();
    }
    /// <summary>
    /// Paired with WallPaperBoxRest: a height of 1 grows to 20 and comes back to 1, and a further
    /// rest sees 1 &lt; 3 and leaves it.
    /// </summary>
    public void WallPaperBox20()
    {
        boxCollider2D.size = new Vector2(boxCollider2D.size.x, boxCollider2D.size.y * 20);
    }
    public void WallPaperBoxRest()
    {
        if (boxCollider2D.size.y < 3)
        {
            return;
        }
        boxCollider2D.size = new Vector2(boxCollider2D.size.x, boxCollider2D.size.y / 20);
    }
    public void WallPaperBoxOpen()
    {
        boxCollider2D.enabled = true;
    }
    public void WallPaperBoxClose()
    {
        boxCollider2D.enabled = false;
    }
    public void WallPaperChangDefaultShader()
    {
        img.material = MyTools.GetDefaultMaterial();
        transform.GetChild(0).gameObject.SetActive(false);
    }
    public void WallPaperChangEditShader()
    {
        img.material.shader = shader_Edit;
        img.material.SetColor("_EdgeColor", Color.yellow);
        img.material.SetFloat("_OffsetUV", 0.001f);
        img.material.SetFloat("_AlphaTreshold", 1);
    }
    public void ChangImg(string decoratePrefabInScene)
    {
        int nums = MyData.shopItemRow;
        if (transform.GetSiblingIndex() == nums - 1 || transform.GetSiblingIndex() == nums)
        {
            img.sprite = MyPoolManager.instance.GetSprite(decoratePrefabInScene + "_0");

        }
        else
        {
            img.sprite = MyPoolManager.instance.GetSprite(decoratePrefabInScene);
        }
    }
    /// <summary>
    /// Unlike the string overload, this picks the plain sprite even for the last two indices.
    /// </summary>
    public void ChangImg()
    {
        img.sprite = MyPoolManager.instance.GetSprite(MyDictionary.dicMyShopWallPaper[wallPaperID].decoratePrefabInScene);
    }
    public void _ChangImg()
    {
        img.sprite = MyPoolManager.instance.GetSprite(MyDictionary.dicMyShopWallPaper[wallPaperIDPre].decoratePrefabInScene);
    }

}
