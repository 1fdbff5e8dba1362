/*
 * Checks and commits placement of a building that covers a 3x3 block of MyData.dicMap, a 24-wide
 * grid. EditChangShow_FromShopping scans the nine cells ending at point, colours the nine block
 * sprites red or green and tells MyEditActivity whether the spot is occupied. PutSuccess later
 * restores the normal state and marks the same nine cells Obstacle.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;
public class MyBuildLinsten : MonoBehaviour
{
    public int point;
    public string buildName;
    public int noID;
    public int buildID;
    private bool isHaveObstacle;
    private int[][] array_zheng;
    private int[][] array_rotation;
    private int[] array;

    public int local_X = 1;
    private int row = 1;

    private int colomn=1;
    private GameObject obj_Bellow;
    private PolygonCollider2D mycollider;
    private Transform obj_Text;
    private SpriteRenderer[] sprite;

    private UnityEngine.Sprite red;
    private UnityEngine.Sprite green;

    void Awake()
    {
        // Needs "prefab_3_3/Block" to have at least nine children; sprite[i] is its i-th child.
        this.sprite = new SpriteRenderer[9];
        for (int i = 0; i < sprite.Length; i++)
        {
            this.sprite[i] = this.transform.Find("prefab_3_3/Block").GetChild(i).GetComponent<SpriteRenderer>();
        }
        this.red = MyPoolManager.instance.GetSprite("RedBlock");
        this.green = MyPoolManager.instance.GetSprite("GreenBlock");
    }

    /// <summary>
    /// 从购物界面购物后，可以摆放到地图上
    /// </summary>
    public void EditChangShow_FromShopping()
    {
        transform.GetChild(1).gameObject.SetActive(true);
        isHaveObstacle = false;
        array_rotation = new int[3][];
        array = new int[9];
        int num = 8;

        // array_rotation rows become {8,7,6}, {5,4,3}, {2,1,0}; array is its transpose,
        // {8,5,2,7,4,1,6,3,0}, which is the sprite order More_More_Jingxiang colours in.
        for (int i = 0; i < 3; i++)
        {
            array_rotation[i] = new int[3];
            for (int j = 0; j < 3; j++)
            {
                array_rotation[i][j] = num--;
            }
        }
        num = 0;
        for (int i = 0; i < 3; i++)
        {
            for (int j = 0; j < 3; j++)
            {
                array[i * 3 + j] = array_rotation[j][i];
            }
        }
        // A local_X of 1 colours sprites in scan order; any other value routes each cell through
        // array.
        if (this.local_X == 1)
            More_More();
        else
            More_More_Jingxiang();
        // isHaveObstacle was cleared above, so it is true only if this scan found an Obstacle
        // cell.
        if (isHaveObstacle)
        {
            transform.GetChild(1).localPosition = new Vector3(0, 0, -0.2f);
            MyEditActivity.instance.OrnamentOccupiedState();
        }
        else
        {
            transform.GetChild(1).localPosition = new Vector3(0, 0, 0.0001f);
            MyEditActivity.instance.OrnamentState();
        }
    }

    private void More_More()
    {
        int num = 0;
        for (int i = 0; i < 3; i++)
        {

            for (int j = 2; j >= 0; j--)
            {
                // Offsets i * 24 - j cover columns point-2 to point in three consecutive rows; for
                // point 50 these are cells 48, 49, 50, 72, 73, 74, 96, 97 and 98.
                if (MyData.dicMap[this.point + i * 24 - j].GridType == GridType.Obstacle)
                {
                    this.isHaveObstacle = true;
                    this.sprite[num++].sprite = this.red;
                }
                else
                {
                    this.sprite[num++].sprite = this.green;
                }
            }
        }
    }

    private void More_More_Jingxiang()
    {
        int num = 0;
        for (int i = 0; i < 3; i++)
        {

            for (int j = 2; j >= 0; j--)
            {
                if (MyData.dicMap[this.point + i * 24 - j].GridType == GridType.Obstacle)
                {
                    this.isHaveObstacle = true;
                    this.sprite[this.array[num++]].sprite = this.red;
                }
                else
                {
                    this.sprite[this.array[num++]].sprite = this.green;
                }
            }
        }
    }

    public void MyNormalState()
    {
        transform.name = this.buildName;
        transform.GetChild(1).gameObject.SetActive(false);
        // Re-enables the collider of every sibling, so each child of the parent needs a
        // PolygonCollider2D.
        for (int i = 0; i < transform.parent.childCount; i++)
        {
            transform.parent.GetChild(i).GetComponent<PolygonCollider2D>().enabled = true;
        }
    }

    public void PutSuccess()
    {
        this.MyNormalState();
        // Depth is y / 10 plus 0.11, which places the building 0.11 further along z than that rule
        // alone would.
        transform.position = new Vector3(transform.position.x, transform.position.y, transform.position.y / 10 + 0.11f);
        for (int i = 0; i < 3; i++)
        {
            for (int j = 2; j >= 0; j--)
            {
                MyData.dicMap[this.point + i * 24 - j].GridType = GridType.Obstacle;
            }
        }
    }

}
