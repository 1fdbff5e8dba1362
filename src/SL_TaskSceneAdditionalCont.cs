/*
 * Places an extra scene element next to the current story-task scene NPC. Init stores the type, id
 * and position text, sets up an "npc" (top hint UI plus a looping "stand" Spine animation) or a
 * "biology" (an Animator state), positions and mirrors it, then runs the base on-screen visibility
 * check. Other types get only positioning. For "npc", Update re-applies "stand" and the visibility
 * check every frame.
 */
using UnityEngine.UI;
using UnityEngine;
using Spine.Unity;
using System;

public class SL_TaskSceneAdditionalCont : SL_TaskSceneAllContBase {

    private MyOriginalStyleBiology myBiology;
    /// <summary>
    /// 类型分为四种：“npc”，“biology”，“聊天对话”，“音乐”
    /// </summary>
    private string additionalType;
    /// <summary>
    /// 额外增加元素id
    /// </summary>
    private int additionalID;
    /// <summary>
    /// 额外增加元素的位置
    /// </summary>
    private string additionalPos;

    private Animator myAnimator;

    public void Init(string _additionalType,int _additionalID,string _additionalPos)
    {
        additionalType = _additionalType;
        additionalID = _additionalID;
        additionalPos = _additionalPos;

        switch (additionalType)
        {
            case "npc":
                NpcTypeInit();
                break;
            case "biology":
                BiologyTypeInit();
                break;
            default:
                break;
        }

        PosInit();
        //Tips:因为不manager进行缓存，所以初始化时就要控制头顶ui显隐状态
        SpineShowOrHideControl();
    }

    private void NpcTypeInit()
    {
        myNpc = MyDictionary.dicMyNpcDate[additionalID];
        AddNpcUI();
        npcSpineTrans = this.transform.GetChild(0);
        // Both top-hint bubbles start hidden for an extra NPC.
        npcTopHintUI.Talk_talk.gameObject.SetActive(false);
        npcTopHintUI.SLTaskNpc_Hint.gameObject.SetActive(false);
        mySkeletonAnimation = npcSpineTrans.GetComponent<SkeletonAnimation>();
        mySkeletonAnimation.loop = true;
        mySkeletonAnimation.AnimationName = "stand";
    }

    private void BiologyTypeInit()
    {
        // Biology uses child 1 for its Animator and sets the AnimState parameter to 101.
        myAnimator = this.transform.GetChild(1).GetComponent<Animator>();
        myAnimator.SetInteger("AnimState", 101);
    }

    private void PosInit()
    {
        // "-1" means keep the current position and scale.
        if (additionalPos.Equals("-1"))
        {
            return;
        }
        // Format "x*y*z_dir" in thousandths, e.g. "1500*-200*0_1" gives offset (1.5, -0.2, 0) with
        // dir 1.
        string[] PosInfoArray = additionalPos.Split('_');
        string[] addPosInfoArray = PosInfoArray[0].Split('*');
        Vector3 currentSL_TaskSceneNpcContPos;
        // With no current scene NPC, the offset is taken from the world origin.
        if (SL_TaskValue.GetInstance().CurrentSL_TaskSceneNpcCont == null)
        {
            currentSL_TaskSceneNpcContPos = Vector3.zero;
        }
        else
        {
            currentSL_TaskSceneNpcContPos = SL_TaskValue.GetInstance().CurrentSL_TaskSceneNpcCont.transform.position;
        }
        Vector3 posValue = new Vector3(Convert.ToInt32(addPosInfoArray[0]) / 1000.0f, Convert.ToInt32(addPosInfoArray[1]) / 1000.0f, Convert.ToInt32(addPosInfoArray[2]) / 1000.0f);
        int dir = Convert.ToInt32(PosInfoArray[1]);
        // 设置额外元素Dir
        if (dir != 1)
        {
            Vector3 dirScale = new Vector3(-1, 1, 1);
            switch (additionalType)
            {
                case "npc":
                    npcSpineTrans.localScale = dirScale;
                    break;
                case "biology":
                    this.transform.localScale = dirScale;
                    break;
                default:
                    break;
            }
        }
        //设置额外元素position
        this.transform.position = currentSL_TaskSceneNpcContPos + posValue; ;
    }

    protected override void Update()
    {
        base.Update();
        if (additionalType.Equals("npc"))
        {
            // "stand" is set every frame, so any other animation set on this NPC is overwritten
            // next frame.
            mySkeletonAnimation.AnimationName = "stand";
            SpineShowOrHideControl();
        }
    }
}
