/*
 * Runs NPC 2 as a wanderer that walks to one random free shop grid cell after another, pausing
 * between legs, and stops to speak when talked to. Each FixedUpdate calls MoveController, which
 * either plans a new leg or follows the current one. A leg is planned when onceStartPoint equals
 * onceEndPoint: a random end cell is picked and MyAStar returns a stack of "x_y" cell ids. When
 * the stack is empty at arrival, start is set to end and the Stand coroutine pauses the walk.
 * Talk, TalkShow, Restore and TalkHide share isMove and animationName with the walker, and they
 * suspend it and later resume it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class MySceneBrother : MySceneNpcControllerBase
{
    /// <summary>
    /// Remaining path cells as "x_y" strings; one is popped each time the current target is
    /// reached.
    /// </summary>
    private Stack<string> npcMovePath;
    private int currentShopPoint;
    private int targetShopPoint;
    /// <summary>
    /// Equal to onceEndPoint while idle or between legs, which is the signal to plan a new leg.
    /// </summary>
    private string onceStartPoint;
    private string onceEndPoint;
    private float timer;
    private int currentTargetPointID;
    private bool isTalk;
    /// <summary>
    /// Extra speed factor applied on top of speedCoefficient for this NPC only.
    /// </summary>
    private float moveSpeedA = 0.8f;

    /// <summary>
    /// Key into dicSisterBrotherTalk for this NPC's lines.
    /// </summary>
    private int sisterBrotherTalkID = 2;

    void Awake()
    {
        npcID = 2;
        myNpc = MyDictionary.dicMyNpcDate[npcID];
        // Every walk begins from grid cell 2, both at creation and again in OnEnable.
        targetShopPoint = currentShopPoint = enterShopGridID = 2;

        onceStartPoint = onceEndPoint = enterShopGridPoint = GetPointID(enterShopGridID);
        transform.position = new Vector3(MyData.dicMap[enterShopGridID].X, MyData.dicMap[enterShopGridID].Y, MyData.dicMap[enterShopGridID].Z);
        transform.localScale = new Vector3(0.74f, 0.74f, 0.74f);

        npcSpineTrans = transform.GetChild(0);
        npcSpineTrans.gameObject.SetActive(true);


        npcTopHint = new NpcTopHint(transform.Find("NpcTopHint"));
        mySkeletonAnimation = transform.GetChild(0).GetComponent<Spine.Unity.SkeletonAnimation>();

        topHintGo = transform.GetChild(1).gameObject;
        NpcUILocalPosInit();
    }

    void OnEnable()
    {
        targetShopPoint = currentShopPoint = enterShopGridID = 2;

        onceStartPoint = onceEndPoint = enterShopGridPoint = GetPointID(enterShopGridID);
        transform.position = new Vector3(MyData.dicMap[enterShopGridID].X, MyData.dicMap[enterShopGridID].Y, MyData.dicMap[enterShopGridID].Z);

        mySkeletonAnimation.loop = true;
        animationName = "walk";
        isMove = true;

        // A re-enable during a talk clears the bubble and the talk flags so walking resumes.
        if (isTalk)
        {
            TalkHide();
        }
    }

    protected override void FixedUpdate()
    {
        base.FixedUpdate();
        SpineShowOrHideControl();
        // The animation name is assigned only on change, so the Spine animation is not reset every
        // tick.
        if (mySkeletonAnimation.AnimationName != animationName)
        {
            mySkeletonAnimation.AnimationName = animationName;
        }

        if (isMove) MoveController();
    }

    void MoveController()
    {
        if (onceStartPoint != onceEndPoint)
        {
            // Without a path the leg is dropped; setting start to end makes the next tick plan
            // again.
            if (npcMovePath == null)
            {
                onceStartPoint = onceEndPoint;
                return;
            }

            Vector3 targetPoint = new Vector3(MyData.dicMap[currentTargetPointID].X, MyData.dicMap[currentTargetPointID].Y,
                MyData.dicMap[currentTargetPointID].Z);
            float distance = Vector3.Distance(transform.position, targetPoint);
            if (distance < 0.1F)
            {
                // The stack is empty here, so this was the final cell: the leg ends and a random
                // pause starts.
                if (npcMovePath.Count == 0)
                {
                    onceStartPoint = onceEndPoint;
                    StartCoroutine(Stand());
                    return;
                }
                currentStackPoint = targetStackPoint;

                targetStackPoint = npcMovePath.Pop();
                // Both the previous and the new cell ids are resolved so the facing can compare
                // their x positions.
                int currentPoint = GetPointID(currentStackPoint);
                int targetPointTemp = GetPointID(targetStackPoint);
                currentTargetPointID = targetPointTemp;

                if (MyData.dicMap[targetPointTemp].X > MyData.dicMap[currentPoint].X)
                {
                    npcSpineTrans.localScale = new Vector3(-1, 1, 1);
                }
                else
                {
                    npcSpineTrans.localScale = new Vector3(1, 1, 1);
                }
                targetPoint = new Vector3(MyData.dicMap[currentTargetPointID].X, MyData.dicMap[currentTargetPointID].Y, MyData.dicMap[currentTargetPointID].Z);
                distance = Vector3.Distance(transform.position, targetPoint);
            }


            // This is the same unit-direction step as elsewhere, scaled by both speed factors.
            // With speedCoefficient 0.05 and moveSpeedA 0.8, the step is 0.04 units along the
            // path.
            Vector2 moveTemp = (Vector2)(targetPoint - transform.position) / distance * speedCoefficient*moveSpeedA;
            Vector3 targetpos = new Vector3(transform.position.x + moveTemp.x, transform.position.y + moveTemp.y,
                (transform.position.y + moveTemp.y) / 10);
            transform.position = targetpos;
            return;
        }
        //每个商店格子走一次

        if (onceStartPoint == onceEndPoint)
        {
            // The "x_y" id is split into grid coordinates: "3_5" gives x 3 and y 5.
            int onceStartX = System.Convert.ToInt32(onceStartPoint.Split('_')[0]);
            int onceStartY = System.Convert.ToInt32(onceStartPoint.Split('_')[1]);
            // The target starts at the start cell itself, so the first arrival check pops the
            // first path entry.
            targetStackPoint = onceStartPoint;
            currentTargetPointID = GetPointID(onceStartPoint);
            onceEndPoint = GetOnceEndPoint(onceStartX, onceStartY);
            int onceEndX = System.Convert.ToInt32(onceEndPoint.Split('_')[0]);
            int onceEndY = System.Convert.ToInt32(onceEndPoint.Split('_')[1]);
            npcMovePath = MyAStar.AStarCount(onceStartX, onceStartY, onceEndX, onceEndY);

            // When no route exists, the end is reset to the start so the next tick tries a new
            // random end, and the NPC stands meanwhile.
            if (npcMovePath == null)
            {
                onceEndPoint = onceStartPoint;
                animationName = "stand";
            }
            else
            {
                animationName = "walk";
            }

        }
    }

    IEnumerator Stand()
    {
        isMove = false;
        animationName = "stand";
        // The integer Random.Range excludes its upper bound, so the pause lasts 1 to 5 whole
        // seconds.
        int time = UnityEngine.Random.Range(1, 6);
        yield return new WaitForSeconds(time);
        isMove = true;
        animationName = "walk";
    }

    string GetOnceEndPoint(int currentX, int currentY)
    {
        // Draws a row in 0..shopItemRow-1 and a column in 0..shopItemColumn-1.
        int val1 = Random.Range(0, MyData.shopItemRow);
        int val2 = Random.Range(0, MyData.shopItemColumn);
        // Each rejected draw recurses, so a result comes back only when a cell differs from the
        // current one, has a column of at least 1 and is a Normal grid.
        if (val1 == currentX && val2 == currentY)
        {
            return GetOnceEndPoint(currentX, currentY);
        }
        if (val2 < 1) return GetOnceEndPoint(currentX, currentY);
        if (AStarMgr.grids[val1, val2].type != GridType.Normal)
        {
            return GetOnceEndPoint(currentX, currentY);
        }
        string onceEndStr = val1 + "_" + val2;

        return onceEndStr;
    }

    public override void Talk(GameObject _obj)
    {
        if (!isTalk)
        {
            // Stops any running Stand or Restore, so neither can flip isMove back during the talk.
            StopAllCoroutines();
            isMove = false;
            animationName = "stand";
            // The talk collider stays off until TalkHide, so clicks cannot restart the talk while
            // the bubble shows.
            npcTopHint.Talk_talkBoxCollider.enabled = false;
            Talk_Text();
            isTalk = true;
        }
    }

    void Talk_Text()
    {
        TalkShow();
        PlayAudioClip();
    }

    public override void TalkShow()
    {
        MyTools.SaveDataBase_TargetTask(Task_EventType.Talk, 1);
        // Picks a random line from this NPC's list; the upper bound is exclusive, so the index is
        // always valid.
        int count = Random.Range(0, MyDictionary.dicSisterBrotherTalk[sisterBrotherTalkID].Count);
        string s = MyDictionary.dicSisterBrotherTalk[sisterBrotherTalkID][count];
        npcTopHint.TalkText.text = s;
        // Only for LanguageID 1 does the line length set how long the bubble stays: under 10
        // characters gives 3 s, 10 to 14 gives 3.5 s, longer gives 4 s. For other languages,
        // standTime keeps its current value.
        if (MyData.LanguageID == 1)
        {
            int length = s.Length;
            if (length < 10)
            {
                standTime = 3f;
            }
            else if (length < 15)
            {
                standTime = 3.5f;
            }
            else
            {
                standTime = 4f;
            }
        }
        npcTopHint.Talk_talkBoxCollider.enabled = false;
        npcTopHint.TextBox.gameObject.SetActive(true);
        // After standTime seconds, Restore calls TalkHide, which puts the NPC back to walking.
        StartCoroutine(Restore());
    }

    IEnumerator Restore()
    {
        yield return new WaitForSeconds(standTime);
        TalkHide();
    }

    public override void TalkHide()
    {
        npcTopHint.TextBox.gameObject.SetActive(false);
        // Turning the collider back on allows the next Talk.
        npcTopHint.Talk_talkBoxCollider.enabled = true;
        animationName = "walk";
        isTalk = false;
        isMove = true;
    }

    void PlayAudioClip()
    {
    }
}
