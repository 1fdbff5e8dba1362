/*
 * Drags a building across a map grid of 24 cells per row and snaps it to allowed anchor cells.
 * Awake fills CannotArrive with blocked anchors and chooses the first anchor whose 3x3 footprint
 * has no obstacle. Start renames this object "move", turns off its siblings' colliders and
 * attaches a MyBuildLinsten with the static ids and name. It places the building after a short
 * wait. Update follows the first touch and keeps the grab offset, and BelongGrid turns the touched
 * cell's name into an index before ChangPoint moves the building.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;
using System.Collections.Generic;
using System;
public class MyBuildController : MonoBehaviour
{
    /// <summary>
    /// Static values, copied into the listener in Start. They must be set before this component
    /// starts.
    /// </summary>
    public static int noID;
    public static int buildID;
    public static string buildName;

    public static MyBuildController instance;
    private MyBuildLinsten linsten;

    private float moveX;
    private float moveY;

    private bool isSelect = false;

    Vector3 offset;
    /// <summary>
    /// Anchor index, row * 24 + column. The 82 default stays only if InitCanMovePoint finds no free
    /// anchor.
    /// </summary>
    public int lastGrid = 82;
    /// <summary>
    /// Anchors the building may not use. Entries can repeat, since the last two rows are added on
    /// top of the left-edge blocks.
    /// </summary>
    List<int> CannotArrive = new List<int>();

    void Awake()
    {
        instance = this;
        // Runs in Awake so lastGrid is settled before Start aims the camera at it.
        InitCanMovePoint();
    }
    IEnumerator Start()
    {
        MyCameraCollerNew.Instance.NeedMoveCamera(MyData.dicMap[lastGrid].MyVector3());

        #region 原始
        transform.name = "move";

        // Update only accepts a first hit named "move". Turning off every other sibling's
        // PolygonCollider2D stops other buildings under this parent from being picked.
        for (int i = 0; i < transform.parent.childCount; i++)
        {
            if (!transform.parent.GetChild(i).name.Equals("move"))
            {
                transform.parent.GetChild(i).GetComponent<PolygonCollider2D>().enabled = false;
            }
        }
        #endregion

        // Reuses a listener already on the object rather than adding a second one.
        if (gameObject.GetComponent<MyBuildLinsten>() == null)
        {
            linsten = gameObject.AddComponent<MyBuildLinsten>();
        }
        else
        {
            linsten = gameObject.GetComponent<MyBuildLinsten>();
        }
        linsten.buildName = buildName;
        linsten.noID = noID;
        linsten.buildID = buildID;
        MyEditActivity.gameObj = gameObject;

        MyData.isChangeEdit = true;
        linsten.point = lastGrid;

        yield return new WaitForSeconds(0.06f);
        ChangPoint();
    }

    void Update()
    {
        if (Input.touchCount > 0)
        {
            if (Input.GetTouch(0).phase == TouchPhase.Began)
            {
                RaycastHit2D[] raycastHit = RayDetection.Ray_Detection(Input.touches[0].position);
                if (raycastHit != null && raycastHit.Length > 0 && raycastHit[0].collider.transform.name.Equals("move"))
                {
                    MyTouchLinsten.instance.Show();
                    Vector3 moveTemp = Camera.main.WorldToScreenPoint(transform.position);
                    MyCameraCollerNew.Instance.IsCameraMove = false;
                    isSelect = true;
                    moveX = Input.mousePosition.x;
                    moveY = Input.mousePosition.y;

                    // Gap between the finger and the building's screen position, kept for the
                    // whole drag.
                    offset = new Vector3(moveX, moveY, 0) - moveTemp;
                }
            }
            else if (Input.GetTouch(0).phase == TouchPhase.Moved)
            {
                if (isSelect)// 选中则会进入
                {
                    // The offset is taken off, so the probe stays at the building's own point and
                    // it does not jump to the finger.
                    RaycastHit2D[] raycastHit = RayDetection.Ray_Detection(Input.mousePosition - offset);
                    bool isMagnet = false;
                    Transform transFloor = null;
                    for (int i = 0; i < raycastHit.Length; i++)
                    {
                        if (raycastHit[i].collider.transform.name.Contains("myTouch"))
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
                }
            }


            if (Input.GetTouch(0).phase == TouchPhase.Ended)
            {

                MyCameraCollerNew.Instance.IsCameraMove = true;
                isSelect = false;
                MyTouchLinsten.instance.Hide();
            }
        }
    }

    void InitCanMovePoint()
    {
        // Rows 0 to shopItemRow block the first shopItemColumn + 2 cells, and later rows block the
        // first 2. With shopItemRow 6 and shopItemColumn 8, rows 0–6 block columns 0–9.
        for (int i = 0; i < 43; i++)
        {
            int temp = 0;

            if (i < MyData.shopItemRow + 1)
            {
                temp = MyData.shopItemColumn + 2;
            }
            else
            {
                temp = 2;
            }

            for (int j = 0; j < temp; j++)
            {
                int c = i * 24 + j;
                CannotArrive.Add(c);
            }
        }

        //后最后两行
        for (int i = 41; i < 43; i++)
        {
            for (int j = 0; j < 24; j++)
            {
                int c = i * 24 + j;
                CannotArrive.Add(c);
            }
        }

        //其他行数 第一个可放置的格子
        for (int i = 0; i < 43; i++)
        {
            for (int j = 3; j < 24; j++)
            {
                int c = i * 24 + j;
                if (GridState(c))
                {
                    lastGrid = c;
                    return;
                }
            }
        }
    }

    bool GridState(int point)
    {//3*3格子
        for (int i = 0; i < 3; i++)
        {
            for (int j = 0; j < 3; j++)
            {
                // Footprint is the anchor, two cells to its left, and the same three cells in the
                // next two rows. For anchor 10 that is 10, 9, 8, 34, 33, 32, 58, 57, 56.
                // CannotArrive is checked for the anchor only, and GridType for every cell.
                int indexCurrent = point + i * 24 - j;
                if (CannotArrive.Contains(point) || MyData.dicMap[indexCurrent].GridType == GridType.Obstacle)
                {
                    return false;
                }
            }
        }
        return true;
    }

    /// <summary>
    /// 改变物体坐标
    /// </summary>
    public void ChangPoint()
    {
        // Raised 0.11 in z above the cell position from dicMap.
        transform.position = MyData.dicMap[lastGrid].MyVector3() + new Vector3(0, 0, 0.11f);
        linsten.point = lastGrid;
        linsten.EditChangShow_FromShopping();
    }

    void BelongGrid(Transform trans)
    {
        // Cell names are expected to be "prefix|index". The part after the first '|' is parsed as
        // the index.
        int index = Convert.ToInt32(trans.name.Split('|')[1]);

        if (CannotArrive.Contains(index))
        {
            return;
        }
        else if (index == lastGrid)
        {
            return;
        }
        else
        {
            lastGrid = index;
            ChangPoint();
        }
    }

}
