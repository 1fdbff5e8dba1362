/*
 * Walking customer behaviour: the NPC follows its entry path point by point, switches to a
 * randomly chosen exit path partway along it, and removes itself at the exit's last point. Awake
 * fixes the exit path. FixedUpdate either moves the NPC or counts down a short event, and
 * EventStart and EventEnd pause and resume walking. The path lists, indices, speed and flags it
 * uses come from MySceneNpcControllerBase.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;
using System.Collections.Generic;

public class MySceneNpcTakeAWalk : MySceneNpcControllerBase
{
    private Stack<string> npcMovePath;
    private int currentShopPoint;
    private int targetShopPoint;
    private int current;
    private int wantToPoint;
    private string onceEndPoint;


    void Awake()
    {
        pathState = 1;
        targetListPoint = 0;
        Init();
        // Runs after Init and reads myNpc.npcPathType, so the exit path is chosen before the first
        // FixedUpdate.
        RefreshLeavePath(myNpc.npcPathType);
    }

    void Start()
    {
        // MySceneNpcMgr sets IsStartGame right after AddComponent, so the flag is already set when
        // this Start runs.
        if (IsStartGame)
        {
            StartGameInit(true);
        }
    }

    /// <summary>
    /// Runs again each time a pooled NPC is re-enabled, which puts it back into walking.
    /// </summary>
    void OnEnable()
    {
        animationName = GetAnimationName(npcID, "walk");
        isMove = true;
    }

    protected override void FixedUpdate()
    {
        base.FixedUpdate();
        SpineShowOrHideControl();
        // Assigned only on change, so the running animation is not restarted every step.
        if (mySkeletonAnimation.AnimationName != animationName)
        {
            this.mySkeletonAnimation.AnimationName = animationName;
        }
        if (isMove)
        {
            MoveController();
        }
        else if (isEvent)
        {
            EventUpdate();
        }
    }

    private void MoveController()
    {
        if (pathState == 1)
        {
            float distance = Vector3.Distance(transform.position, listAppearPath[targetListPoint]);
            if (distance < 0.1f)
            {
                // The walk leaves the entry path on reaching its third-to-last point. With 10
                // points that is index 7, so the last two are never reached.
                if (targetListPoint == listAppearPath.Count - 3)
                {
                    DirectLeave();
                    return;
                }
                currentListPoint = targetListPoint;
                targetListPoint++;
                // Facing follows the x of the next point: moving right sets scale -1, and moving
                // left or straight sets 1.
                if (listAppearPath[targetListPoint].x > listAppearPath[currentListPoint].x)
                {
                    npcSpineTrans.localScale = new Vector3(-1, 1, 1);
                }
                else
                {
                    npcSpineTrans.localScale = new Vector3(1, 1, 1);
                }
                // Recomputed for the new target so the step below is normalised against the right
                // distance.
                distance = Vector3.Distance(transform.position, listAppearPath[targetListPoint]);
            }
            // Dividing by the distance makes each fixed step exactly speedCoefficient long in the
            // direction of the target.
            Vector2 sub = (listAppearPath[targetListPoint] - transform.position) / distance * speedCoefficient;
            // z follows y, so depth tracks vertical position. For example, y = -2 gives z = -0.2.
            Vector3 backPostion = new Vector3(transform.position.x + sub.x, transform.position.y + sub.y, (transform.position.y + sub.y) / 10);
            transform.position = backPostion;
        }
        else if (pathState == 2)
        {
            float distance = Vector3.Distance(transform.position, listDestroyPath[targetListPoint]);
            if (distance < 0.1f)
            {
                // Reaching the last exit point ends the NPC through _Destroy(false).
                if (targetListPoint == listDestroyPath.Count - 1)
                {
                    _Destroy(false);
                    return;
                }
                currentListPoint = targetListPoint;
                targetListPoint++;
                if (listDestroyPath[targetListPoint].x > listDestroyPath[currentListPoint].x)
                {
                    npcSpineTrans.localScale = new Vector3(-1, 1, 1);
                }
                else
                {
                    npcSpineTrans.localScale = new Vector3(1, 1, 1);
                }
                distance = Vector3.Distance(transform.position, listDestroyPath[targetListPoint]);
            }
            Vector2 sub = (listDestroyPath[targetListPoint] - transform.position) / distance * speedCoefficient;
            Vector3 backPostion = new Vector3(transform.position.x + sub.x, transform.position.y + sub.y, (transform.position.y + sub.y) / 10);
            transform.position = backPostion;
        }
    }


    /// <summary>
    /// EventUpdate advances timer from FixedUpdate. Once it exceeds waitTime (1 s), the event ends
    /// by itself.
    /// </summary>
    private float waitTime = 1;
    private float timer = 0;
    private int currentTargetPointID;
    public void EventStart()
    {
        isMove = false;
        isEvent = true;
        // The talk collider stays off during the event until EventEnd re-enables it.
        npcTopHint.Talk_talkBoxCollider.enabled = false;
        animationName = GetAnimationName(npcID, "stand");
    }

    /// <summary>
    /// 事件进行时
    /// </summary>
    private void EventUpdate()
    {
        timer += Time.deltaTime;
        if (timer > waitTime)
        {
            timer = 0;
            EventEnd();
        }
    }

    /// <summary>
    /// 执行完事件
    /// </summary>
    public void EventEnd()
    {
        isMove = true;
        isEvent = false;
        npcTopHint.Talk_talkBoxCollider.enabled = true;
        animationName = GetAnimationName(npcID, "walk");
        // Hides the speech text box when walking resumes.
        npcTopHint.TextBox.gameObject.SetActive(false);
    }

    /// <summary>
    /// 刷新离场路线
    /// </summary>
    /// <param name="enterPathType"></param>
    private void RefreshLeavePath(int enterPathType)
    {
        // Entry types 1–3 choose between two exits, 4–5 among three left-hand exits, and any other
        // type among all five. Each inner switch handles 0 to n-1 for GetNewNumber(n); any other
        // value leaves listDestroyPath unchanged.
        switch (enterPathType)
        {
            //左下
            case 1:
            //右下
            case 2:
            //右上
            case 3:
                int randomLeavePathType1 = MyTools.GetNewNumber(2);
                switch (randomLeavePathType1)
                {
                    //右上
                    case 0:
                        listDestroyPath = MyNPCWalkPath.dicNPCWalkPath[WalkPathType.Right_Upper][TargetPathType.Exit];
                        break;
                    case 1:
                        listDestroyPath = MyNPCWalkPath.dicNPCWalkPath[WalkPathType.Lower_Center][TargetPathType.Exit];
                        break;
                    default:
                        break;
                }
                break;
            //从左边进 往左边出
            case 4:
            case 5:
                int randomLeavePathType2 = MyTools.GetNewNumber(3);
                switch (randomLeavePathType2)
                {
                    //左上出
                    case 0:
                        listDestroyPath = MyNPCWalkPath.dicNPCWalkPath[WalkPathType.Left_Upper][TargetPathType.Exit];
                        break;
                    //左侧出
                    case 1:
                        listDestroyPath = MyNPCWalkPath.dicNPCWalkPath[WalkPathType.Left_Middle][TargetPathType.Exit];
                        break;
                    //左下出
                    case 2:
                        listDestroyPath = MyNPCWalkPath.dicNPCWalkPath[WalkPathType.Lower_Left][TargetPathType.Exit];
                        break;
                    default:
                        break;
                }
                break;
            default:
                int randomLeavePathType4 = MyTools.GetNewNumber(5);
                switch (randomLeavePathType4)
                {
                    //左上出
                    case 0:
                        listDestroyPath = MyNPCWalkPath.dicNPCWalkPath[WalkPathType.Left_Upper][TargetPathType.Exit];
                        break;
                    //左侧出
                    case 1:
                        listDestroyPath = MyNPCWalkPath.dicNPCWalkPath[WalkPathType.Left_Middle][TargetPathType.Exit];
                        break;
                    //左下出
                    case 2:
                        listDestroyPath = MyNPCWalkPath.dicNPCWalkPath[WalkPathType.Lower_Left][TargetPathType.Exit];
                        break;
                    //右上
                    case 3:
                        listDestroyPath = MyNPCWalkPath.dicNPCWalkPath[WalkPathType.Right_Upper][TargetPathType.Exit];
                        break;
                    case 4:
                        listDestroyPath = MyNPCWalkPath.dicNPCWalkPath[WalkPathType.Lower_Center][TargetPathType.Exit];
                        break;
                    default:
                        break;
                }
                break;
        }
    }

    protected override void DirectLeave()
    {
        pathState = 2;
        // The exit path starts at index 2, skipping its first two points, and the NPC turns to
        // face that point from where it stands.
        targetListPoint = 2;
        if (listDestroyPath[targetListPoint].x > transform.position.x)
        {
            npcSpineTrans.localScale = new Vector3(-1, 1, 1);
        }
        else
        {
            npcSpineTrans.localScale = new Vector3(1, 1, 1);
        }
    }
}
