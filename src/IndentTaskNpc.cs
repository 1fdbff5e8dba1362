/*
 * Walks a pooled NPC along listDestroyPath one point at a time and hands it back to the pool at
 * the last point. Awake places it at createPos and caches the Spine child and UpdateMgr, and
 * OnEnable switches walking on. Start loads the NPC data, calls GetAppearAndDestroyPath before the
 * path is read, and aims at index 1. From then on, each FixedUpdate steps the NPC toward its
 * current target until DestroyThisNpc runs.
 */
using UnityEngine;

public class IndentTaskNpc : MySceneNpcControllerBase
{
    /// <summary>
    /// Default spawn point. Its z of -0.56 is its y of -5.6 divided by 10, the same depth rule the
    /// movement applies.
    /// </summary>
    private Vector3 createPos = new Vector3(-13.0F, -5.6F, -0.56F);

    public Vector3 CreatePos
    {
        get { return createPos; }
        set { createPos = value; }
    }

    void Awake()
    {
        transform.position = createPos;
        mySkeletonAnimation = transform.GetChild(0).GetComponent<Spine.Unity.SkeletonAnimation>();
        npcSpineTrans = transform.GetChild(0);
        updateMgr = GameObject.FindWithTag("GameController").GetComponent<UpdateMgr>();
    }

    void OnEnable()
    {
        animationName = "walk";
        isMove = true;
    }

    void Start()
    {
        myNpc = MyDictionary.dicMyNpcDate[npcID];
        GetAppearAndDestroyPath();
        transform.position = createPos;
        // Multiplies the inherited speed by this NPC's own coefficient, once per Start.
        speedCoefficient = speedCoefficient*myNpc.npcSpeedCoefficient;
        targetListPoint = 1;
        // A negative x scale mirrors the Spine child, so it faces right when the first target lies
        // to the right.
        if (listDestroyPath[targetListPoint].x > transform.position.x)
        {
            npcSpineTrans.localScale = new Vector3(-1, 1, 1);
        }
        else
        {
            npcSpineTrans.localScale = new Vector3(1, 1, 1);
        }
    }

    protected override void FixedUpdate()
    {
        base.FixedUpdate();
        mySkeletonAnimation.AnimationName = animationName;
        if (isMove) MoveController();
    }

    void MoveController()
    {
        float distance = Vector3.Distance(transform.position, listDestroyPath[targetListPoint]);
        if (distance < 0.1F)
        {
            // Reaching the last index ends the walk; otherwise the next point becomes the target.
            if (targetListPoint == listDestroyPath.Count - 1)
            {
                DestroyThisNpc();
                return;
            }
            currentListPoint = targetListPoint;
            targetListPoint += 1;

            if (listDestroyPath[targetListPoint].x > listDestroyPath[currentListPoint].x)
            {
                npcSpineTrans.localScale = new Vector3(-1, 1, 1);
            }
            else
            {
                npcSpineTrans.localScale = new Vector3(1, 1, 1);
            }

            // Recomputed so the division below uses the distance to the new target, not to the
            // point just reached.
            distance = Vector3.Distance(transform.position, listDestroyPath[targetListPoint]);
        }
        // Dividing the offset by its length gives a unit direction, which is then scaled. For
        // example, a target 3 units to the right with speedCoefficient 0.05 moves the NPC by
        // (0.05, 0) this tick.
        Vector2 moveTemp = (Vector2)(listDestroyPath[targetListPoint] - transform.position) / distance * speedCoefficient;
        // z is set to the new y divided by 10, so depth follows vertical position.
        Vector3 targetpos = new Vector3(transform.position.x + moveTemp.x, transform.position.y + moveTemp.y,
      (transform.position.y + moveTemp.y) / 10);
        transform.position = targetpos;
    }

    void DestroyThisNpc()
    {
        // Child 1, when present, is destroyed before pooling; child 0, the Spine body, stays.
        if (transform.childCount > 1)
        {
            Destroy(transform.GetChild(1).gameObject);
        }
        transform.SetParent(GameObject.FindWithTag("GameController").transform);
        MyPoolManager.instance.DelGameObject(transform);
        // Removing this component means the pooled object no longer runs this walk logic when it
        // is reused.
        if (transform.GetComponent<IndentTaskNpc>())
            Destroy(transform.GetComponent<IndentTaskNpc>());
    }

}
