/*
 * Drives a scene building's Animator and shows or hides its Spine child depending on whether it is
 * on screen. The child's name carries the animation type at index 1 and the offset key at index 2
 * when split on '_'. SceneBuildAnimEvent toggles or triggers the animation by type. While the
 * camera moves, Update runs the visibility check. Visible buildings are re-checked every 0.2 s.
 * Hidden ones are checked every frame, but only when they lie near the camera.
 */
using UnityEngine;

public class SceneBuildAnimCont : MonoBehaviour
{
    /// <summary>
    /// The name of the Animator parameter used both as an integer for type 2 and as a trigger for
    /// type 1.
    /// </summary>
    private string sceneBuildAnim = "SceneBuildAnim";
    /// <summary>
    /// The current value of the type-2 integer parameter. It flips between 0 and 1 and is
    /// re-applied whenever the child is shown again.
    /// </summary>
    private int currentAnimInt = 1;

    private Animator animator;
    /// <summary>
    /// The animation type parsed from the child's name: 1 is triggered, 2 toggles, and 3 ignores
    /// events.
    /// </summary>
    private int type;

    private GameObject sceneSpine;
    private float judgeShowTimer;


    protected Spine.Unity.SkeletonAnimator mySkeletonAnimation;
    private string sceneSpineName = string.Empty;
    protected Vector3 screenOffset_LeftDown = new Vector3(-3, -3, 0);
    protected Vector3 screenOffset_RightUp = new Vector3(3, 3, 0);
    private bool isSpineShowOrHideControlStart = true;
    private bool isShow = true;


    void Awake()
    {
        sceneSpine = transform.GetChild(0).gameObject;
        mySkeletonAnimation = transform.GetChild(0).GetComponent<Spine.Unity.SkeletonAnimator>();
        // A child named like "X_2_Y" gives type 2 and offset key "Y"; a name with fewer than three
        // parts fails here.
        sceneSpineName = sceneSpine.name.Split('_')[2];
        screenOffset_LeftDown = SceneSpineOffset.GetScreenOffset_LeftDown(sceneSpineName);
        screenOffset_RightUp = SceneSpineOffset.GetScreenOffset_RightUp(sceneSpineName);

        animator = sceneSpine.transform.GetComponent<Animator>();
        type = System.Convert.ToInt32(sceneSpine.transform.name.Split('_')[1]);

        // Type 2 starts at currentAnimInt 1 before the first visibility check.
        if (type == 2)
        {
            animator.SetInteger(sceneBuildAnim, currentAnimInt);
        }
        // An initial check hides the child at once if it starts off screen.
        Judge();
    }

    public void SceneBuildAnimEvent()
    {
        // Events have no effect outside MyData.inMyHome.
        if (!MyData.inMyHome) return;
        if (type == 3) return;
        if (type == 2)
        {
            // Each event flips the value, for example 1 to 0 to 1, and sends it to the Animator.
            if (currentAnimInt == 0) currentAnimInt = 1;
            else currentAnimInt = 0;

            animator.SetInteger(sceneBuildAnim, currentAnimInt);

        }
        else if (type == 1)
        {
            animator.SetTrigger(sceneBuildAnim);
        }
    }

    void Update()
    {
        SpineShowOrHideControl();
    }

    void SpineShowOrHideControl()
    {
        // Visibility is only re-evaluated while the camera is moving; a still camera leaves the
        // current state unchanged.
        if (!MyCameraCollerNew.cameraIsMoving) return;
        if (isShow)
        {
            // The timer only advances while shown, so the 0.2 s throttle applies only to visible
            // buildings.
            judgeShowTimer += Time.deltaTime;
            ShowingJudge();
        }
        else
        {
            HideingJudge();
        }
    }

    void ShowingJudge()
    {
        if (judgeShowTimer < 0.2f) return;
        Judge();
        judgeShowTimer = 0;
    }

    void HideingJudge()
    {
        // The check runs when the camera is within 20 units horizontally or within 12 units
        // vertically. At 25 units away in x and 5 units in y, it still runs because the y test
        // passes.
        if (Mathf.Abs(MyCameraCollerNew.Instance.transform.position.x - sceneSpine.transform.position.x) < 20 || Mathf.Abs(MyCameraCollerNew.Instance.transform.position.y - sceneSpine.transform.position.y) < 12)
        {
       
            Judge();
        }
    }

    void Judge()
    {
        // The offsets widen or narrow the screen rectangle used for this building.
        if (MyTools.JudgeTransInTheScreen(sceneSpine.transform, screenOffset_LeftDown, screenOffset_RightUp))
        {
            if (!sceneSpine.activeSelf)
            {
                isShow = true;
                sceneSpine.SetActive(isShow);
                // After reactivation, the stored value is set again so the Animator state matches
                // currentAnimInt.
                if (type == 2)
                {
                    animator.SetInteger(sceneBuildAnim, currentAnimInt);
                }
            }
        }
        else
        {
            if (sceneSpine.activeSelf)
            {
                isShow = false;
                sceneSpine.SetActive(isShow);
            }
        }
    }

    void ShowingJudge_1()
    {
        if (judgeShowTimer < 0.5f) return;
        if (MyTools.JudgeTransInTheScreen(sceneSpine.transform, screenOffset_LeftDown, screenOffset_RightUp))
        {
            if (!isShow)
            {
                isShow = true;
                mySkeletonAnimation.enabled = isShow;
                if (type == 2)
                {
                    animator.SetInteger(sceneBuildAnim, currentAnimInt);
                }
            }
        }
        else
        {
            if (isShow)
            {
                isShow = false;
                mySkeletonAnimation.enabled = isShow;
            }
        }
        judgeShowTimer = 0;
    }

    void HideingJudge_1()
    {
        if (Mathf.Abs(MyCameraCollerNew.Instance.transform.position.x - sceneSpine.transform.position.x) < 20 || Mathf.Abs(MyCameraCollerNew.Instance.transform.position.y - sceneSpine.transform.position.y) < 12)
        {

            if (MyTools.JudgeTransInTheScreen(sceneSpine.transform, screenOffset_LeftDown, screenOffset_RightUp))
            {
                if (!isShow)
                {
                    isShow = true;
                    mySkeletonAnimation.enabled = isShow;
                    if (type == 2)
                    {
                        animator.SetInteger(sceneBuildAnim, currentAnimInt);
                    }
                }
            }
            else
            {
                if (isShow)
                {
                    isShow = false;
                    mySkeletonAnimation.enabled = isShow;
                }
            }
        }
    }
}
