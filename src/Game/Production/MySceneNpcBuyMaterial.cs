/*
 * FixedUpdate either moves the NPC through MoveController or counts down a standing pause, which
 * EventEnd ends. Fixed routes are walked with WalkList, and grid routes are A* stacks of "x_z"
 * keys walked with WalkStack. The base class holds the shared state: pathState, list indices, grid
 * keys and flags. RandomBuyMaterialPoint picks the shelves when the appear path ends. Each shelf
 * then gets its own path in turn, and enterShopGridPoint moves to each stand point so the next
 * path starts where the NPC is standing.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// A customer NPC who buys materials. pathState 1 walks listAppearPath to the shop entrance, 3
/// walks to a few stocked material shelves (grid paths) and buys one unit at each
/// (MySellMaterialScript.NpcBuyMaterial), 2 walks to the exit and along listDestroyPath, where the
/// NPC goes back to the pool. The tutorial customer (isBeginner) visits only the first shelf and is
/// not counted among the scene's NPCs.
/// </summary>
public class MySceneNpcBuyMaterial : MySceneNpcControllerBase
{
    /// <summary>
    /// It bypasses the closed-shop check, picks the scene's first shelf, notifies the guidance step
    /// after buying, and is passed to _Destroy.
    /// </summary>
    public bool isBeginner = false;

    /// <summary>
    /// Null when no grid path was found; that case is handled in both the shelf phase and the exit
    /// phase.
    /// </summary>
    private Stack<string> npcMovePath;
    /// <summary>
    /// targetShopPoint indexes the next shelf to plan and currentShopPoint the shelf being walked
    /// to. They differ only while a walk is under way.
    /// </summary>
    private int currentShopPoint, targetShopPoint;
    private int currentTargetPointID;
    /// <summary>
    /// Choose sets this to 2 s. Buy shortens it to 0.5 s if the purchase fails, and since the timer
    /// has already passed 1 s by then, the walk resumes on the next FixedUpdate.
    /// </summary>
    private float waitTime = 1f;
    private float timer;
    private List<MySellMaterialDB> buyPointDB = new List<MySellMaterialDB>();

    private void Awake()
    {
        pathState = 1;
        targetListPoint = 0;
        Init();
    }

    void Start()
    {
        if (IsStartGame)
        {
            StartGameInit(false);
        }
    }

    /// <summary>Starts walking; a visit interrupted by a disable is dropped, as the creature buyer does.</summary>
    void OnEnable()
    {
        // && binds tighter than ||. For example, with 5 appear points and targetListPoint 4, the
        // NPC goes straight back to the pool instead of resuming.
        if (pathState == 3 || pathState == 2 && !isDestroyEnd || pathState == 1 && targetListPoint >= listAppearPath.Count - 1)
        {
            _Destroy(isBeginner);
            return;
        }
        animationName = GetAnimationName(npcID, "walk");
        isMove = true;
    }

    protected override void FixedUpdate()
    {
        base.FixedUpdate();
        SpineShowOrHideControl();
        if (mySkeletonAnimation.AnimationName != animationName)
        {
            mySkeletonAnimation.AnimationName = animationName;
        }
        if (isMove)
        {
            MoveController();
        }
        else if (isEvent)
        {
            // This uses scaled time, so the pause stretches with Time.timeScale.
            timer += Time.deltaTime;
            if (timer > waitTime)
            {
                timer = 0;
                EventEnd();
            }
        }
    }

    private void Step(Vector3 target, float distance)
    {
        // The unit direction times speedCoefficient moves the NPC that far each FixedUpdate. z is
        // kept at y/10, the same depth rule the ornaments use.
        Vector2 dir = (target - transform.position) / distance * speedCoefficient;
        transform.position = new Vector3(transform.position.x + dir.x, transform.position.y + dir.y, (transform.position.y + dir.y) / 10);
    }

    private void Face(float fromX, float toX)
    {
        // x scale is -1 when moving right and 1 otherwise.
        npcSpineTrans.localScale = toX > fromX ? new Vector3(-1, 1, 1) : new Vector3(1, 1, 1);
    }

    private Vector3 MapPoint(int id)
    {
        return new Vector3(MyData.dicMap[id].X, MyData.dicMap[id].Y, MyData.dicMap[id].Z);
    }

    /// <summary>Walks the current A* path; true when its end is reached.</summary>
    private bool WalkStack()
    {
        Vector3 t = MapPoint(currentTargetPointID);
        float distance = Vector3.Distance(transform.position, t);
        // A point counts as reached within 0.1; the next key is then popped, and the step already
        // heads toward it in the same frame.
        if (distance < 0.1f)
        {
            if (npcMovePath.Count == 0)
            {
                return true;
            }
            currentStackPoint = targetStackPoint;
            targetStackPoint = npcMovePath.Pop();
            int from = GetPointID(currentStackPoint);
            currentTargetPointID = GetPointID(targetStackPoint);
            Face(MyData.dicMap[from].X, MyData.dicMap[currentTargetPointID].X);
            t = MapPoint(currentTargetPointID);
            distance = Vector3.Distance(transform.position, t);
        }
        Step(t, distance);
        return false;
    }

    /// <summary>Walks a list of points; true when its last point is reached.</summary>
    private bool WalkList(List<Vector3> path)
    {
        float distance = Vector3.Distance(transform.position, path[targetListPoint]);
        if (distance < 0.1f)
        {
            if (targetListPoint == path.Count - 1)
            {
                return true;
            }
            currentListPoint = targetListPoint;
            targetListPoint++;
            Face(path[currentListPoint].x, path[targetListPoint].x);
            distance = Vector3.Distance(transform.position, path[targetListPoint]);
        }
        Step(path[targetListPoint], distance);
        return false;
    }

    private void MoveController()
    {
        if (pathState == 1)
        {
            // This is checked in the frame the second-to-last appear point is reached, before
            // WalkList moves the target on.
            if (targetListPoint == listAppearPath.Count - 2 && Vector3.Distance(transform.position, listAppearPath[targetListPoint]) < 0.1f)
            {
                // The shop must be open and reachable from the entrance, or the customer walks on.
                if ((MyData.shopIsclosed && !isBeginner) || MyAStar.AStarCount(0, enterShopGridID, 0, exitShopGridID) == null)
                {
                    DirectLeave();
                    return;
                }
            }
            if (WalkList(listAppearPath))
            {
                pathState = 3;
                RandomBuyMaterialPoint();
                targetListPoint = currentListPoint = 0;
            }
        }
        else if (pathState == 3)
        {
            // A null path means no stand point could be reached, so the shelf is skipped without
            // buying.
            if (currentShopPoint != targetShopPoint && currentShopPoint < buyPointDB.Count)
            {
                if (npcMovePath == null)
                {
                    currentShopPoint = targetShopPoint;
                    return;
                }
                if (WalkStack())
                {
                    // Choose runs before currentShopPoint advances, so it gets the shelf just
                    // reached.
                    Choose(buyPointDB[currentShopPoint]);
                    currentShopPoint = targetShopPoint;
                }
            }
            else if (targetShopPoint < buyPointDB.Count)
            {
                int startX = Convert.ToInt32(enterShopGridPoint.Split('_')[0]);
                int startZ = Convert.ToInt32(enterShopGridPoint.Split('_')[1]);
                targetStackPoint = enterShopGridPoint;
                // PointID is 1-based; with shopItemColumn 24, PointID 50 gives row 2, column 1.
                int posX = (buyPointDB[targetShopPoint].PointID - 1) / MyData.shopItemColumn;
                int posZ = (buyPointDB[targetShopPoint].PointID - 1) % MyData.shopItemColumn;
                // posX and posZ may be changed through ref to the stand point. With no path, the
                // next plan starts from the same cell.
                npcMovePath = NpcBuyGoodsStandPoint(startX, startZ, ref posX, ref posZ);
                string end = npcMovePath == null ? startX + "_" + startZ : posX + "_" + posZ;
                // The first target is the start cell itself, so WalkStack pops the first key only
                // once the NPC is there.
                currentTargetPointID = GetPointID(enterShopGridPoint);
                enterShopGridPoint = end;
                targetShopPoint++;
            }
            else
            {
                pathState = 2;
            }
        }
        else if (pathState == 2)
        {
            if (!isPrepareEnd)
            {
                // The exit path is planned once, from the last stand point to the exit grid point.
                int startX = Convert.ToInt32(enterShopGridPoint.Split('_')[0]);
                int startZ = Convert.ToInt32(enterShopGridPoint.Split('_')[1]);
                targetStackPoint = enterShopGridPoint;
                currentTargetPointID = GetPointID(enterShopGridPoint);
                int endX = Convert.ToInt32(exitShopGridPoint.Split('_')[0]);
                int endZ = Convert.ToInt32(exitShopGridPoint.Split('_')[1]);
                npcMovePath = MyAStar.AStarCount(startX, startZ, endX, endZ);
                isPrepareEnd = true;
            }
            else if (!isDestroyEnd)
            {
                if (npcMovePath == null)
                {
                    _Destroy(isBeginner);
                    return;
                }
                if (WalkStack())
                {
                    isDestroyEnd = true;
                    targetListPoint = 0;
                }
            }
            else
            {
                // The talk collider is enabled only for the final walk off the scene.
                npcTopHint.Talk_talkBoxCollider.enabled = true;
                if (WalkList(listDestroyPath))
                {
                    _Destroy(isBeginner);
                }
            }
        }
    }

    /// <summary>Stops at the shelf, then buys one unit after a second if it still has stock.</summary>
    private void Choose(MySellMaterialDB db)
    {
        Face(transform.position.x, MyData.dicMap[MyTools.JisuanWorld(db.PointID)].X);
        isMove = false;
        isEvent = true;
        animationName = GetAnimationName(npcID, "stand");
        // The 2 s pause covers the 1 s delay inside Buy.
        waitTime = 2f;
        StartCoroutine(Buy(db));
    }

    private IEnumerator Buy(MySellMaterialDB db)
    {
        yield return new WaitForSeconds(1f);
        // Shelves are children of the "sellMaterialShelf" object, named by their Id.
        Transform shelf = GameObject.FindWithTag("sellMaterialShelf").transform.Find(db.Id.ToString());
        if (shelf == null || !shelf.GetComponent<MySellMaterialScript>().NpcBuyMaterial())
        {
            waitTime = 0.5f;
        }
        else if (isBeginner && BeginnerGuidanceManager2018.instance != null)
        {
            BeginnerGuidanceManager2018.instance.OnClickButton(33);
        }
    }

    private void EventEnd()
    {
        isMove = true;
        isEvent = false;
        animationName = GetAnimationName(npcID, "walk");
    }

    /// <summary>
    /// Picks the stocked shelves to visit: all of them when two or fewer, else a random number
    /// between half of min(count, Key_35) and min(count, Key_35). The tutorial customer takes the
    /// first shelf of the scene.
    /// </summary>
    private void RandomBuyMaterialPoint()
    {
        buyPointDB.Clear();
        SqliteMethodImplementation.GetInstance().GetMyAllSellMaterialInfo();
        if (isBeginner)
        {
            Transform first = GameObject.FindWithTag("sellMaterialShelf").transform.GetChild(0);
            // The name of the first shelf child is parsed as its id.
            buyPointDB.Add(MyData.mySellMaterialDB[Convert.ToInt32(first.name)]);
            return;
        }
        List<int> ids = new List<int>();
        foreach (MySellMaterialDB db in MyData.mySellMaterialDB.Values)
        {
            // Only shelves holding a material with stock left are candidates; with none, pathState
            // 3 passes straight to 2.
            if (db.CurrentMaterialID != 0 && db.CurrentMaterialNum > 0) ids.Add(db.Id);
        }
        int max = Math.Min(ids.Count, Convert.ToInt32(MyDictionary.dicMyValue[MyValue.Key_35]));
        // For example, with 7 stocked shelves and Key_35 = 4, max is 4 and the count is 2 to 4.
        // With 5 shelves and Key_35 = 3, 1.5 rounds to 2 and the count is 2 or 3.
        int number = ids.Count <= 2 ? ids.Count : UnityEngine.Random.Range(Convert.ToInt32(max / 2f), max + 1);
        for (int i = 0; i < number; i++)
        {
            int index = UnityEngine.Random.Range(0, ids.Count);
            buyPointDB.Add(MyData.mySellMaterialDB[ids[index]]);
            // Each pick is removed, so no shelf is chosen twice.
            ids.RemoveAt(index);
        }
    }
}
