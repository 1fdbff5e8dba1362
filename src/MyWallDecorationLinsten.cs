/*
 * Drives one wall decoration while it is being edited. It marks wall cells as occupied, shows a
 * yellow or red edge outline during moves, and returns to its last committed cell on failure.
 * Awake caches the collider, shaders and sprite renderer, and Start resolves wallDecoration from
 * wallDecorationID. The decoration spans wallDecoration.row cells of MyData.dicWallDecoration_12.
 * Cells are counted down from point when point > 9 and up otherwise, and the sprite is mirrored on
 * x for the second case.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class MyWallDecorationLinsten : MonoBehaviour
{
    public MyShopDecorate_WallDecoration wallDecoration;
    /// <summary>
    /// point is the current cell. initPoint is the last committed cell, which PutOnFail returns to.
    /// </summary>
    public int point;
    public int initPoint;
    public bool isEdit;
    public string wallDecorationID;
    public int keyID;

    private BoxCollider2D boxCollider2D;
    private Shader shader_default;
    private Shader shader_Edit;


    private SpriteRenderer img;

    private void Awake()
    {
        boxCollider2D = transform.GetComponent<BoxCollider2D>();
        shader_default = Shader.Find("Sprites/Default");
        shader_Edit = Shader.Find("Custom/Edge");
        img = GetComponent<SpriteRenderer>();
        img.material = MyTools.GetDefaultMaterial();
    }
    void Start()
    {
        // Runs after Awake, so wallDecorationID must be assigned before then; the looked-up entry
        // supplies the row and decorateID used below.
        wallDecoration = MyDictionary.dicMyShopWallDecoration[wallDecorationID];
    }
    public void WallDecorationBoxOpen()
    {
        boxCollider2D.enabled = true;
    }
    public void WallDecorationBoxClose()
    {
        boxCollider2D.enabled = false;
    }
    public void WallDecorationTranslucence()
    {
        // Disabling the collider first keeps the faded decoration out of 2D physics queries; the
        // alpha of 100 out of 255 gives about 39% opacity.
        WallDecorationBoxClose();
        img.color = new Color32(255, 255, 255, 100);
    }
    public void WallDecorationNormal()
    {
        WallDecorationBoxOpen();
        img.color = new Color32(255, 255, 255, 255);
    }
    public void WallDecorationChangDefaultShader()
    {
        img.material.shader = shader_default;
        img.material = MyTools.GetDefaultMaterial();
    }
    public void WallDecorationChangEditShader()
    {
        img.material.shader = shader_Edit;
    }
    public void SetYellow()
    {
        img.material.shader = shader_Edit;
        // The first child serves as the edit marker; with no child, GetChild(0) throws.
        transform.GetChild(0).gameObject.SetActive(true);
        // These property names belong to the Custom/Edge shader; SetRed differs from this method
        // only in the colour.
        img.material.SetColor("_EdgeColor", Color.yellow);
        img.material.SetFloat("_OffsetUV", 0.001f);
        img.material.SetFloat("_AlphaTreshold", 0.9f);
    }
    public void SetRed()
    {
        img.material.shader = shader_Edit;
        transform.GetChild(0).gameObject.SetActive(true);
        img.material.SetColor("_EdgeColor", Color.red);
        img.material.SetFloat("_OffsetUV", 0.001f);
        img.material.SetFloat("_AlphaTreshold", 0.9f);
    }

    /// <summary>
    /// 摆放成功
    /// </summary>
    public void PutOnSuccess()
    {
        WallDecorationChangDefaultShader();
        // Committing point here is what lets a later PutOnFail come back to this cell.
        initPoint = point;
        isEdit = false;
        transform.GetChild(0).gameObject.SetActive(false);
        name = "WallDecoration|" + wallDecoration.decorateID + "_" + keyID;
        // Marks the span as Obstacle. For example, with row 3, point 12 takes cells 12, 11 and 10,
        // while point 4 takes 4, 5 and 6.
        for (int i = 0; i < MyDictionary.dicMyShopWallDecoration[wallDecorationID].row; i++)
        {
            if (point > 9)
            {
                MyData.dicWallDecoration_12[point - (i)].GridType = GridType.Obstacle;
            }
            else
            {
                MyData.dicWallDecoration_12[point + (i)].GridType = GridType.Obstacle;
            }
        }
        img.sortingOrder = 0;
    }

    /// <summary>
    /// 摆放失败
    /// </summary>
    public void PutOnFail()
    {
        WallDecorationChangDefaultShader();
        point = initPoint;
        name = "WallDecoration|" + wallDecoration.decorateID + "_" + keyID;
        // Snaps back to the committed cell, then derives z from y: y = 2 gives 0.2 − 0.136 =
        // 0.064.
        transform.position = MyData.dicWallDecoration_12[point].MyVector3();
        transform.position = new Vector3(transform.position.x, transform.position.y, transform.position.y / 10 - 0.136f);

        for (int i = 0; i < MyDictionary.dicMyShopWallDecoration[wallDecorationID].row; i++)
        {
            // Above 9 the sprite keeps scale 1; at 9 or below it is mirrored on x, to match the
            // opposite counting direction of the cells.
            if (point > 9)
            {
                transform.localScale = new Vector3(1, 1, 1);
            }
            else
            {
                transform.localScale = new Vector3(-1, 1, 1);
            }
        }
        isEdit = false;
        img.sortingOrder = 0;
    }

    /// <summary>
    /// 移动
    /// </summary>
    public void ChangPoint()
    {
        // Moves to the new cell and tests the span without marking anything; only PutOnSuccess
        // writes Obstacle.
        transform.position = MyData.dicWallDecoration_12[point].MyVector3();
        transform.position = new Vector3(transform.position.x, transform.position.y, transform.position.y / 10 - 0.136f); ;
        if (point > 9)
        {
            transform.localScale = new Vector3(1, 1, 1);
            for (int i = 0; i < wallDecoration.row; i++)
            {
                // The first occupied cell turns the outline red, tells MyEditActivity the spot is
                // taken, and stops. Only a fully free span reaches SetYellow and DefaultState.
                if (MyData.dicWallDecoration_12[point - (i)].GridType == GridType.Obstacle)
                {
                    SetRed();
                    MyEditActivity.instance.BeingOccupiedState();
                    return;
                }
            }
            SetYellow();
            MyEditActivity.instance.DefaultState();
        }
        else
        {
            transform.localScale = new Vector3(-1, 1, 1);
            for (int i = 0; i < wallDecoration.row; i++)
            {
                if (MyData.dicWallDecoration_12[point + (i)].GridType == GridType.Obstacle)
                {
                    SetRed();
                    MyEditActivity.instance.BeingOccupiedState();
                    return;
                }
 
            }
            SetYellow();
            MyEditActivity.instance.DefaultState();
            img.sortingOrder = 1;
        }
    }


    /// <summary>
    /// 转移切换销毁障碍
    /// </summary>
    public void OnDestroyObstacle()
    {
        // Resets the span computed from the current point to Normal, so it must run before point
        // changes, or it frees the wrong cells.
        for (int i = 0; i < MyDictionary.dicMyShopWallDecoration[wallDecorationID].row; i++)
        {
            if (point > 9)
            {
                MyData.dicWallDecoration_12[point - (i)].GridType = GridType.Normal;
            }
            else
            {
                MyData.dicWallDecoration_12[point + (i)].GridType = GridType.Normal;
            }
        }
    }
}
