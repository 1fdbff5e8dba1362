/*
 * Places the scene NPC at a fixed world position, binds its Spine animation child and its hint
 * object, and on each physics step applies the base class visibility control and the current
 * animationName.
 */
using UnityEngine;

public class MySceneCaptainBusinessman : MySceneNpcControllerBase
{

    #region 字段变量

    public static MySceneCaptainBusinessman Instance;
    #endregion

    #region 自定义方法

    public void Init(MyNpc _myNpc)
    {
        Instance = this;
        this.myNpc = _myNpc;
        this.transform.position = new Vector3(28, -8.2f, -1.5f);
        this.npcSpineTrans = this.transform.GetChild(0);
        this.npcSpineTrans.gameObject.SetActive(true);
        this.mySkeletonAnimation = npcSpineTrans.GetComponent<Spine.Unity.SkeletonAnimation>();
        this.mySkeletonAnimation.loop = true;
        this.animationName = "stand";
        this.topHintGo = transform.GetChild(1).gameObject;
        this.NpcUILocalPosInit();
    }

    /// <summary>
    /// 执行NPC动画
    /// </summary>
    protected override void FixedUpdate()
    {
        this.SpineShowOrHideControl();
        // Reassigned on every FixedUpdate, so a change to animationName takes effect on the next
        // step.
        this.mySkeletonAnimation.AnimationName = animationName;
    }
    #endregion

}
