/*
 * Lets the player choose which wall tile receives a wallpaper, covering the chosen child tile with
 * the static decorateID and restoring the tile it leaves. Awake picks the starting tile from the
 * 1-based needMoveTo, and Start covers it when current is set and leaves only its collider
 * enabled. Update follows a drag through the two BelongGrid overloads, which, when current is set,
 * also pass the target tile's wallpaper ID to it as wallPaperIDPre and refresh its image.
 * AddNextWall steps to the next tile from code, staying on the last one with a hint.
 */
using System;
using System.Linq;
using UnityEngine;

public class MyWallPaperControler : MonoBehaviour
{

    public static MyWallPaperControler instance;
    public static string decorateID;
    /// <summary>
    /// 1-based tile number shared across instances; Awake raises anything below 1 to 1, and every
    /// move stores the new index + 1 here.
    /// </summary>
    public static int needMoveTo = 1;
    /// <summary>
    /// Starts at -1 and Awake does not set it, so the first move onto the starting tile still runs.
    /// </summary>
    public int lastGrid = -1;
    private Transform lastTrans;
    public static GameObject current;
    private float moveX;
    private float moveY;
    private bool isSelect;

    void Awake()
    {
        instance = this;
        MyData.isChangeEdit = true;
        needMoveTo = needMoveTo < 1 ? 1 :needMoveTo;
        lastTrans = transform.GetChild(needMoveTo - 1);
        lastTrans.GetComponent<MyWallPaperLinsten>().WallPaperChangEditShader();
        MyEditActivity.gameObj = lastTrans.gameObject;
        MapEditStateShowManager.Instance.Floor_state_Box = false;
    }
	// Use this for initialization
	void Start ()
    {
	    if(current!=null)
        {
            lastTrans.GetComponent<MyWallPaperLinsten>().Cover(decorateID);
        }
        for (int i = 0; i < transform.childCount; i++)
        {
            // After this loop, only the starting tile keeps an enabled BoxCollider2D.
            transform.GetChild(i).GetComponent<BoxCollider2D>().enabled = false;
        }
        lastTrans.GetComponent<BoxCollider2D>().enabled = true;
	}
	
	// Update is called once per frame
	void Update () 
    {
        if (Input.touchCount > 0)
        {
            if (Input.GetTouch(0).phase == TouchPhase.Began)
            {
                RaycastHit2D[] hits = RayDetection.Ray_Detection(Input.touches[0].position);
                // Only the first hit counts, and only when its name contains "WallPaper".
                if (hits != null && hits.Length > 0 && hits[0].collider.transform.name.Contains("WallPaper"))
                {
                    lastTrans = hits[0].collider.transform;
                    MapEditStateShowManager.Instance.WallPaper_state_Box = true;
                    MapEditStateShowManager.Instance.WallPaper_RateState = true;
                    MyCameraCollerNew.Instance.IsCameraMove = false;
                    isSelect = true;
                    moveX = Input.mousePosition.x;
                    moveY = Input.mousePosition.y;
                }
            }
            else if (Input.GetTouch(0).phase == TouchPhase.Moved)
            {
           
                if (isSelect)
                {
                    RaycastHit2D[] hits = RayDetection.Ray_Detection(Input.touches[0].position);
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
                        // Fallback when no wall tile is under the finger: left of the drag start
                        // picks index 0, otherwise index rows + columns - 1.
                        if (Input.touches[0].position.x < moveX)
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
            // Runs on every ended touch, even without a selection, and reopens the box on whatever
            // tile lastTrans holds.
            if (Input.GetTouch(0).phase == TouchPhase.Ended)
            {
                MyEditActivity.gameObj = lastTrans.gameObject;
                MapEditStateShowManager.Instance.WallPaper_state_Box = false;
                MapEditStateShowManager.Instance.WallPaper_RateState = false;
                lastTrans.GetComponent<MyWallPaperLinsten>().WallPaperBoxOpen();
                MyCameraCollerNew.Instance.IsCameraMove = true;
                isSelect = false;
            }
        }
    }



    private void BelongGrid(Transform trans)
    {
        int index = trans.GetSiblingIndex();
        // Repeated frames over the same tile do nothing.
        if (index == lastGrid)
        {
            return;
        }
        lastGrid = index;
        // The tile being left is restored first; lastTrans still points at it until the end of
        // this method.
        lastTrans.GetComponent<MyWallPaperLinsten>().WallPaperRestore();
        MyWallPaperLinsten wallpaperl = transform.GetChild(index)
            .GetComponent<MyWallPaperLinsten>();
        // Unlike the index overload, the target tile is restored before its wallPaperID is read.
        wallpaperl.WallPaperRestore();
        string s = wallpaperl.wallPaperID;
        if (current != null)
        {
            MyWallPaperLinsten l = current.GetComponent<MyWallPaperLinsten>();
            l.wallPaperIDPre = s;
            l._ChangImg();
        }

        trans.GetComponent<MyWallPaperLinsten>().Cover(decorateID);
        lastTrans = trans;
        // needMoveTo holds the 1-based value Awake expects.
        needMoveTo = index + 1;
    }

    /// <summary>
    /// Takes a child index directly for the first and last cell fallbacks, and reads the target's
    /// wallPaperID without restoring it first.
    /// </summary>
    private void BelongGrid(int index)
    {
        if (index == lastGrid)
        {
            return;
        }
        lastGrid = index;
        lastTrans.GetComponent<MyWallPaperLinsten>().WallPaperRestore();
        MyWallPaperLinsten wallpaperl = transform.GetChild(index)
            .GetComponent<MyWallPaperLinsten>();
        string s = wallpaperl.wallPaperID;
        if (current != null)
        {
            MyWallPaperLinsten l = current.GetComponent<MyWallPaperLinsten>();
            l.wallPaperIDPre = s;
            l._ChangImg();
        }

        transform.GetChild(index).GetComponent<MyWallPaperLinsten>().Cover(decorateID);
        lastTrans = transform.GetChild(index);
        needMoveTo = index + 1;
    }

    public void AddNextWall()
    {
        int max = transform.childCount;
        int index = lastTrans.GetSiblingIndex();
        // At the last child the same tile is covered again and a hint is shown; lastGrid and
        // needMoveTo stay as they are.
        if (max - 1 == index)
        {
            WaitOpenHint.Instance.TextHint("到头了");
            MapEditStateShowManager.Instance.WallDecoration_state_Box = false;
            MapEditStateShowManager.Instance.WallDecoration_state_Box = false;
            MapEditStateShowManager.Instance.WallDecoration_DefaultShader = true;
            MapEditStateShowManager.Instance.WallDecoration_translucenceState_Box = true;
            MyData.isChangeEdit = true;
            lastTrans = transform.GetChild(index);
            MyEditActivity.gameObj = lastTrans.gameObject;
            MyWallPaperLinsten linstener = lastTrans.GetComponent<MyWallPaperLinsten>();
            linstener.isEditorState = true;
            linstener.Cover(decorateID);
            linstener.WallPaperBoxOpen();
        }
        else
        {
            MapEditStateShowManager.Instance.WallDecoration_state_Box = false;
            MapEditStateShowManager.Instance.WallDecoration_state_Box = false;
            MapEditStateShowManager.Instance.WallDecoration_DefaultShader = true;
            MapEditStateShowManager.Instance.WallDecoration_translucenceState_Box = true;
            MyData.isChangeEdit = true;
            lastTrans = transform.GetChild(index + 1);
            lastGrid = index + 1;
            // needMoveTo stays 1-based: the new child is index + 1, so its number is index + 2.
            needMoveTo = index + 2;

            MyEditActivity.gameObj = lastTrans.gameObject;
            MyWallPaperLinsten linstener = lastTrans.GetComponent<MyWallPaperLinsten>();
            linstener.isEditorState = true;
            linstener.Cover(decorateID);
            linstener.WallPaperBoxOpen();
        }
    }

}
