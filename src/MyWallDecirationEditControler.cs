/*
 * Places a wall decoration on the wall cells and lets the player drag it along them. Awake needs
 * the static wallDecoration to be set first. It either spawns a new object from the pool and
 * searches for a first free position, or reuses currentObj for an existing one, then renames the
 * object "move" so touches can find it. Drags turn the wall tile under the finger, or the first or
 * last cell when none is hit, into a point number in needMoveTo, and ChangPosition hands that
 * number to the decoration's listener.
 */
using System;
using System.Collections;
using System.Linq;
using UnityEngine;

public class MyWallDecirationEditControler : MonoBehaviour
{
    public static MyWallDecirationEditControler instance;
    /// <summary>
    /// Must be assigned before this component wakes, since Awake reads its prefab and uses its row
    /// value as the number of cells.
    /// </summary>
    public static MyShopDecorate_WallDecoration wallDecoration;

    public MyWallDecorationLinsten linsten;

    public GameObject gameObj;

    public static int needMoveTo = 1;
    private float moveX;
    private float moveY;
    private bool isSelect;
    public int useGrideNum;

	public static GameObject currentObj;
	void Awake()
	{
       
		instance = this;
        useGrideNum = wallDecoration.row;

        if (currentObj == null)
        {
            bool isTrue = true;
            gameObj = MyPoolManager.instance.GetGameObj(wallDecoration.decoratePrefabInScene, this.transform);
            linsten = gameObj.AddComponent<MyWallDecorationLinsten>();
            // Keys are copied in the dictionary's enumeration order. The obstacle check below
            // takes neighbours by array position: the next useGrideNum keys for low keys, and the
            // previous ones for keys of at least 9 + useGrideNum.
            int[] indexs = new int[MyData.dicWallDecoration_12.Count];
            int num2 = 0;
            foreach (var n in MyData.dicWallDecoration_12.Keys)
            {
                indexs[num2++] = n;
            }
            num2 = 0;
            for (num2 = 0; num2 < indexs.Length; num2++)
            {

                // The first key whose run of cells has no obstacle becomes needMoveTo; if none
                // fits, needMoveTo keeps its earlier static value.
                if (indexs[num2] <= MyData.shopItemRow - useGrideNum + 1)
                {
                    isTrue = true;
                    for (int i = 0; i < useGrideNum; i++)
                    {
                        if (MyData.dicWallDecoration_12[indexs[num2 + i]].GridType == GridType.Obstacle)
                        {
                            isTrue = false;
                            break;
                        }
                    }
                    if (isTrue)
                    {
                        needMoveTo = indexs[num2];
                        break;
                    }
                }
                else if (indexs[num2] >= 9 + useGrideNum)
                {
                    isTrue = true;
                    for (int i = 0; i < useGrideNum; i++)
                    {
                        if (MyData.dicWallDecoration_12[indexs[num2 - i]].GridType == GridType.Obstacle)
                        {
                            isTrue = false;
                            break;
                        }
                    }
                    if (isTrue)
                    {
                        needMoveTo = indexs[num2];
                        break;
                    }
                }

            }
        }
        else
        {
            // An existing decoration is edited in place, keeping its listener and marking it as
            // being edited.
            gameObj = currentObj;
            linsten = gameObj.GetComponent<MyWallDecorationLinsten>();
            linsten.isEdit = true;
        }

        // Update recognises the draggable decoration by this exact name.
        gameObj.name = "move";
        linsten.wallDecorationID = wallDecoration.decorateID;
        linsten.WallDecorationBoxOpen();
        linsten.WallDecorationChangEditShader();
        MyEditActivity.gameObj = gameObj;
	}
    
    IEnumerator Start()
    {
        // The chosen point is applied after a 0.06 second wait rather than in Awake.
        yield return new WaitForSeconds(0.06f);
        ChangPosition();
    }
	
	void Update ()
    {
        if (Input.touchCount > 0)
        {
            if (Input.GetTouch(0).phase == TouchPhase.Began)
            {
                RaycastHit2D[] hits = RayDetection.Ray_Detection(Input.touches[0].position);
                if (hits != null && hits.Length > 0 
                    && hits[0].collider.transform.name.Equals("move"))
                {
                    MyCameraCollerNew.Instance.IsCameraMove = false;
                    MapEditStateShowManager.Instance.WallPaper_RateState = true;
                    isSelect = true;
                    moveX = Input.mousePosition.x;
                    moveY = Input.mousePosition.y;    
                }
            }
            else if (Input.GetTouch(0).phase == TouchPhase.Moved)
            {
                if (isSelect)
                {
                    RaycastHit2D[] hits = RayDetection.Ray_Detection(Input.mousePosition);
                    bool isHit = false;
                    Transform t = null;
                    for (int i = 0; i < hits.Length; i++)
                    {
                        if (hits[i].collider.transform.name.Contains("WallPaper"))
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
                        // moveX is where the drag began, so the fallback picks the first cell when
                        // the finger is now left of it and the last cell otherwise.
                        if (Input.mousePosition.x < moveX)
                        {
                            BelongGrid(0);//第一个格子
                        }
                        else
                        {
                            BelongGrid(MyData.shopItemRow + MyData.shopItemColumn - 1);//最后一个格子
                        }
                    }
                }
            }
            if (Input.GetTouch(0).phase == TouchPhase.Ended)
            {
               
                MyCameraCollerNew.Instance.IsCameraMove = true;
                MapEditStateShowManager.Instance.WallPaper_RateState = false;
                isSelect = false;
            }
        }
	}
    //公用
    private void BelongGrid(Transform trans)
    {
        int index = trans.GetSiblingIndex();
        // Cells from rows - (useGrideNum - 1) to rows + (useGrideNum - 2) are refused for
        // decorations wider than one cell. With 4 rows and a 2-cell decoration, that is indices 3
        // and 4, on either side of the switch between the two numberings below.
        if (useGrideNum > 1 && index >= MyData.shopItemRow - (useGrideNum-1) && useGrideNum>1 && index<=MyData.shopItemRow+(useGrideNum-2))
        {
            return;
        }
        int lastIndex =  MyData.shopItemRow + MyData.shopItemColumn - 1;
        // Indices below the row count map to index + 1 and the rest to index + 10 - rows; with 4
        // rows, index 3 gives 4 and index 4 gives 10.
        if (index < MyData.shopItemRow)
        {
            needMoveTo = index + 1;
        }
        else
        {
            needMoveTo = 10 - MyData.shopItemRow + index;
        }
        ChangPosition();
    }

    private void BelongGrid(int index)
    {
        int lastIndex = MyData.shopItemRow + MyData.shopItemColumn - 1;
        if (index < MyData.shopItemRow)
        {
            needMoveTo = index + 1;
        }
        else
        {
            needMoveTo = 10 - MyData.shopItemRow + index;
        }
        ChangPosition();
    }

    //统一编辑逻辑
    public void ChangPosition()
    {
        linsten.point = needMoveTo;
        linsten.ChangPoint();
    }
    
}
