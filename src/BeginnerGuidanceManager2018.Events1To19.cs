/*
 * Runs the numbered steps of the beginner guidance (tutorial) flow. StartBenginnerEnd maps a
 * guidance entry's BG_EventTypeID to its EventN_End cleanup. OnClickButton advances from the
 * current targetBeginnerID to the next step through EndLastStartNext. StartBeginner_Event launches
 * mid-step actions for a fixed set of step IDs. Each EventN_Start builds its step: overlay flags
 * through BeginnerTransShow, an NPC talk box, a pointing hand, or the production_sausage building
 * lifted above the overlay. The matching End undoes that work. Start and End share the fields
 * currentTransform, EventVector, currentTransformParent and currentTransformIndex, so an End has
 * something to restore only if its Start, or that Start's coroutine, has already stored it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public partial class BeginnerGuidanceManager2018 : MonoBehaviour
{
    #region 结束当前新手引导和开始下一个新手引导

    /// <summary>
    /// Chooses the cleanup by the entry's event type, not by the guidance ID itself: a guidance
    /// whose BG_EventTypeID is 5 runs Event5_End whatever its own ID is. Type 1 does nothing. Any
    /// type outside 1–130 only clears isCloseCameraMove.
    /// </summary>
    public void StartBenginnerEnd(int currentBeginnerID)
    {
        switch (MyDictionary.dicMyBeginnerGuidance[currentBeginnerID].BG_EventTypeID)
        {
            // Event type 1 has no cleanup, matching the empty Event1_End.
            case 1:
                break;
            case 2:
                Event2_End();
                break;
            case 3:
                Event3_End();
                break;
            case 4:
                Event4_End();
                break;
            case 5:
                Event5_End();
                break;
            case 6:
                Event6_End();
                break;
            case 7:
                Event7_End();
                break;
            case 8:
                Event8_End();
                break;
            case 9:
                Event9_End();
                break;
            case 10:
                Event10_End();
                break;
            case 11:
                Event11_End();
                break;
            case 12:
                Event12_End();
                break;
            case 13:
                Event13_End();
                break;
            case 14:
                Event14_End();
                break;
            case 15:
                Event15_End();
                break;
            case 16:
                Event16_End();
                break;
            case 17:
                Event17_End();
                break;
            case 18:
                Event18_End();
                break;
            case 19:
                Event19_End();
                break;
            case 20:
                Event20_End();
                break;
            case 21:
                Event21_End();
                break;
            case 22:
                Event22_End();
                break;
            case 23:
                Event23_End();
                break;
            case 24:
                Event24_End();
                break;
            case 25:
                Event25_End();
                break;
            case 26:
                Event26_End();
                break;
            case 27:
                Event27_End();
                break;
            case 28:
                Event28_End();
                break;
            case 29:
                Event29_End();
                break;
            case 30:
                Event30_End();
                break;
            case 31:
                Event31_End();
                break;
            case 32:
                Event32_End();
                break;
            case 33:
                Event33_End();
                break;
            case 34:
                Event34_End();
                break;
            case 35:
                Event35_End();
                break;
            case 36:
                Event36_End();
                break;
            case 37:
                Event37_End();
                break;
            case 38:
                Event38_End();
                break;
            case 39:
                Event39_End();
                break;
            case 40:
                Event40_End();
                break;
            case 41:
                Event41_End();
                break;
            case 42:
                Event42_End();
                break;
            case 43:
                Event43_End();
                break;
            case 44:
                Event44_End();
                break;
            case 45:
                Event45_End();
                break;
            case 46:
                Event46_End();
                break;
            case 47:
                Event47_End();
                break;
            case 48:
                Event48_End();
                break;
            case 49:
                Event49_End();
                break;
            case 50:
                Event50_End();
                break;
            case 51:
                Event51_End();
                break;
            case 52:
                Event52_End();
                break;
            case 53:
                Event53_End();
                break;
            case 54:
                Event54_End();
                break;
            case 55:
                Event55_End();
                break;
            case 56:
                Event56_End();
                break;
            case 57:
                Event57_End();
                break;
            case 58:
                Event58_End();
                break;
            case 59:
                Event59_End();
                break;
            case 60:
                Event60_End();
                break;
            case 61:
                Event61_End();
                break;
            case 62:
                Event62_End();
                break;
            case 63:
                Event63_End();
                break;
            case 64:
                Event64_End();
                break;
            case 65:
                Event65_End();
                break;
            case 66:
                Event66_End();
                break;
            case 67:
                Event67_End();
                break;
            case 68:
                Event68_End();
                break;
            case 69:
                Event69_End();
                break;
            case 70:
                Event70_End();
                break;
            case 71:
                Event71_End();
                break;
            case 72:
                Event72_End();
                break;
            case 73:
                Event73_End();
                break;
            case 74:
                Event74_End();
                break;
            case 75:
                Event75_End();
                break;
            case 76:
                Event76_End();
                break;
            case 77:
                Event77_End();
                break;
            case 78:
                Event78_End();
                break;
            case 79:
                Event79_End();
                break;
            case 80:
                Event80_End();
                break;
            case 81:
                Event81_End();
                break;
            case 82:
                Event82_End();
                break;
            case 83:
                Event83_End();
                break;
            case 84:
                Event84_End();
                break;
            case 85:
                Event85_End();
                break;
            case 86:
                Event86_End();
                break;
            case 87:
                Event87_End();
                break;
            case 88:
                Event88_End();
                break;
            case 89:
                Event89_End();
                break;
            case 90:
                Event90_End();
                break;
            case 91:
                Event91_End();
                break;
            case 92:
                Event92_End();
                break;
            case 93:
                Event93_End();
                break;
            case 94:
                Event94_End();
                break;
            case 95:
                Event95_End();
                break;
            case 96:
                Event96_End();
                break;
            case 97:
                Event97_End();
                break;
            case 98:
                Event98_End();
                break;
            case 99:
                Event99_End();
                break;
            case 100:
                Event100_End();
                break;
            case 101:
                Event101_End();
                break;
            case 102:
                Event102_End();
                break;
            case 103:
                Event103_End();
                break;
            case 104:
                Event104_End();
                break;
            case 105:
                Event105_End();
                break;
            case 106:
                Event106_End();
                break;
            case 107:
                Event107_End();
                break;
            case 108:
                Event108_End();
                break;
            case 109:
                Event109_End();
                break;
            case 110:
                Event110_End();
                break;
            case 111:
                Event111_End();
                break;
            case 112:
                Event112_End();
                break;
            case 113:
                Event113_End();
                break;
            case 114:
                Event114_End();
                break;
            case 115:
                Event115_End();
                break;
            case 116:
                Event116_End();
                break;
            case 117:
                Event117_End();
                break;
            case 118:
                Event118_End();
                break;
            case 119:
                Event119_End();
                break;
            case 120:
                Event120_End();
                break;
            case 121:
                Event121_End();
                break;
            case 122:
                Event122_End();
                break;
            case 123:
                Event123_End();
                break;
            case 124:
                Event124_End();
                break;
            case 125:
                Event125_End();
                break;
            case 126:
                Event126_End();
                break;
            case 127:
                Event127_End();
                break;
            case 128:
                Event128_End();
                break;
            case 129:
                Event129_End();
                break;
            case 130:
                Event130_End();
                break;
            // Unknown event types still leave isCloseCameraMove false, so camera movement is
            // released even when no cleanup runs.
            default:
                isCloseCameraMove = false;
                break;
        }
    }
    #endregion
    #region 按钮触发新手引导
    /// <summary>
    /// Every guard below returns silently. That happens when the pending list is null or empty,
    /// when isCanStartBegin is set, when the list's first ID has no guidance entry, or when that
    /// entry's BG_UnlockLevel is above the player's Grade. A nonzero _targetBeginnerID that differs
    /// from the current step only clears isStartGame and does not advance.
    /// </summary>
    public void OnClickButton(int _targetBeginnerID)//sc 进入新手引导
    {
        #region 安全判断
        if (MyData.listBeginnerNew == null)
        {
            return;
        }
        if (isCanStartBegin)
        {
            return;
        }
        if (MyData.listBeginnerNew.Count == 0)
        {
            return;
        }
        // Only the first pending ID, MyData.listBeginnerNew[0], is checked for a guidance entry
        // and an unlock level. Later entries in the list are not looked at here.
        if (!MyDictionary.dicMyBeginnerGuidance.ContainsKey(MyData.listBeginnerNew[0]))
        {
            return;
        }
        if (MyDictionary.dicMyBeginnerGuidance[MyData.listBeginnerNew[0]].BG_UnlockLevel > MyData.player.Grade)
        {
            return;
        }
        #endregion
        // Cleared before any advance. Start code reached from here therefore takes its
        // non-start-game branch: Event12_Start skips its work, Ie_Event12 waits 3 frames instead
        // of 7, and Ie_Event17 waits 4.8 s instead of 0.2 s.
        isStartGame = false;
        if (_targetBeginnerID == 0)
        {
            // An ID of 0 forces an advance from whatever step is current. For example,
            // targetBeginnerID 20 ends step 20 and starts 21.
            EndLastStartNext(this.targetBeginnerID, this.targetBeginnerID + 1);
            return;
        }
        if (this.targetBeginnerID == _targetBeginnerID)//有触发按钮
        {
            // A matching click normally moves to current+1. For steps 37, 74 and 87, the first
            // pending ID can instead pull the flow forward. At step 37 with 40 pending, the flow
            // jumps to 40 and skips 38 and 39.
            if (this.targetBeginnerID == 37 && MyData.listBeginnerNew[0] == 40)
            {//直接跳到40
                EndLastStartNext(this.targetBeginnerID, 40);
            }
            else if (this.targetBeginnerID == 37 && MyData.listBeginnerNew[0] == 41)
            {//直接跳到41
                EndLastStartNext(this.targetBeginnerID, 41);
            }
            else if (this.targetBeginnerID == 74 && MyData.listBeginnerNew[0] == 76)
            {//收集橙装完之后不用点击替换了，相当于点击了替换橙装
                EndLastStartNext(this.targetBeginnerID, 76);
            }
            else if (this.targetBeginnerID == 87 && MyData.listBeginnerNew[0] == 90)
            {//收集橙装完之后不用点击替换了，相当于点击了替换橙装
                EndLastStartNext(this.targetBeginnerID, 90);
            }
            else if (this.targetBeginnerID == 87 && MyData.listBeginnerNew[0] == 91)
            {//收集橙装完之后不用点击替换了，相当于点击了替换橙装
                EndLastStartNext(this.targetBeginnerID, 91);
            }
            else
            {
                // Default advance: step N ends and N+1 starts, for example 12 → 13.
                EndLastStartNext(this.targetBeginnerID, this.targetBeginnerID + 1);
            }
            return;
        }



    }
    /// <summary>
    /// 判断是否为触发新手引导，来调用执行方法
    /// </summary>
    /// <param name="_targetBeginnerID"></param>
    /// <returns>当前新手引导ID不大于目标ID时为true</returns>
    public bool IsEventBeginner(int _targetBeginnerID)
    {
        // Compares the target only with the first pending ID. With a head of 12, targets 12 and 15
        // return true and target 11 returns false. A null or empty list gives false.
        if (MyData.listBeginnerNew != null && MyData.listBeginnerNew.Count > 0)
        {
            if (MyData.listBeginnerNew[0] <= _targetBeginnerID)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        return false;
    }

    #region 选择触发新手引导

    /// <summary>
    /// Runs at most one mid-step action, picked by the current targetBeginnerID. Some steps need
    /// targetID −1 and others need targetID equal to the step. Step 82 fires for any targetID. Step
    /// 61 also needs buttonIndex 4. Steps not listed, or an empty pending list, do nothing.
    /// </summary>
    public void StartBeginner_Event(Component com, int targetID, int buttonIndex = 0)
    {
        if (MyData.listBeginnerNew.Count > 0)//执行下一个新手
        {
            // A targetID of −1 is the trigger for steps 12, 27, 93, 96, 103 and the other −1
            // branches. Passing the step ID itself does not start them.
            if (targetBeginnerID == 12 && targetID == -1)
            {
                StartBeginner_Event12();
            }
            else if (targetBeginnerID == 27 && targetID == -1)
            {
                StartBeginner_Event27();
            }
            else if (targetBeginnerID == 46 && targetBeginnerID == targetID)
            {
                StartBeginner_Event46();
            }
            else if (targetBeginnerID == 57 && targetBeginnerID == targetID)
            {
                StartBeginner_Event57();
            }
            else if (targetBeginnerID == 59 && targetBeginnerID == targetID)
            {
                StartBeginner_Event59();
            }
            else if (targetBeginnerID == 61 && buttonIndex == 4 && targetID == -1)
            {
                StartBeginner_Event61();
            }
            else if (targetBeginnerID == 67 && targetBeginnerID == targetID)
            {
                StartBeginner_Event67();
            }
            else if (targetBeginnerID == 70 && targetBeginnerID == targetID)
            {
                StartBeginner_Event70();
            }
            else if (targetBeginnerID == 82)
            {
                StartBeginner_Event82();
            }
            else if (targetBeginnerID == 86 && targetBeginnerID == targetID)
            {
                StartBeginner_Event86();
            }
            else if (targetBeginnerID == 89 && targetBeginnerID == targetID)
            {
                StartBeginner_Event89();
            }
            else if (targetBeginnerID == 93 && targetID == -1)
            {
                StartBeginner_Event93();
            }
            else if (targetBeginnerID == 96 && targetID == -1)
            {
                StartBeginner_Event96();
            }
            else if (targetBeginnerID == 103 && targetID == -1)
            {
                StartBeginner_Event103();
            }
            else if (targetBeginnerID == 105 && targetID == -1)
            {
                StartBeginner_Event105();
            }
            else if (targetBeginnerID == 107 && targetID == -1)
            {
                StartBeginner_Event107();
            }
            else if (targetBeginnerID == 109 && targetID == -1)
            {
                StartBeginner_Event109();
            }
            else if (targetBeginnerID == 111 && targetID == -1)
            {
                StartBeginner_Event111();
            }
            else if (targetBeginnerID == 117 && targetID == -1)
            {
                StartBeginner_Event117();
            }
            else if (targetBeginnerID == 122 && targetBeginnerID == targetID)
            {
                StartBeginner_Event122();
            }
            else if (targetBeginnerID == 124 && targetID == -1)
            {
                StartBeginner_Event124();
            }
            else if (targetBeginnerID == 126 && targetID == -1)
            {
                StartBeginner_Event126();
            }
            else if (targetBeginnerID == 128 && targetID == -1)
            {
                StartBeginner_Event128();
            }
            else if (targetBeginnerID == 130 && targetID == -1)
            {
                StartBeginner_Event130();
            }
        }
    }

    #endregion

    #endregion
    #region NPC场景对话事件
    /// <summary>
    /// NPC场景对话
    /// </summary>
    void SceneTalkEvent_Start()
    {
        // Shows the scene NPC, its text box and the camera change, all keyed by the current
        // targetBeginnerID. The talk content therefore follows whichever step is current when this
        // runs.
        BeginnerSceneNpcShow(targetBeginnerID);
        OneSceneNpcTextBoxShow(this.targetBeginnerID);
        ChangeCamera(this.targetBeginnerID);
    }
    void SceneTalkEvent_End()
    {
        // Hides the text box, the NPC and the overlay. Ends that already call BeginnerTransHide
        // themselves end up hiding the overlay twice.
        SceneNpcTextBoxHide();
        BeginnerNpcHide();
        BeginnerTransHide();
    }
    #endregion
    #region Event1 3次动画与任务（暂时没有用想到，因为之前的案例需求没有）

    void Event1_Start()
    {
    }
    void Event1_End()
    {
    }
    #endregion
    #region 简单对话框交流
    void Event2_Start()
    {
        // Creates the pooled dialog under ui_Prompt and attaches BeginnerEvent_2Cont. Events 3 and
        // 4 reach it only through BeginnerEvent_2Cont.instance, so step 2 has to run before them.
        GameObject Event2Obj = MyPoolManager.instance.GetGameObj("BeginnerEvent_2", ui_Prompt);
        Event2Obj.AddComponent<BeginnerEvent_2Cont>();
        BeginnerTransShow(bT: true, bL: true, bR: true, bO: true);
    }
    void Event2_End()
    {
        BeginnerTransHide();
    }
    void Event3_Start()
    {
        // If the dialog from Event2_Start is gone, the text is not shown and only an error is
        // logged. The overlay is still opened.
        if (BeginnerEvent_2Cont.instance != null)
        {
            BeginnerEvent_2Cont.instance.Show_2(GetOneUITalk());
        }
        else
        {
            DebugLogError("BeginnerGuidanceManager2018.Event3_Start() BeginnerEvent_2Cont.instance = null");
        }
		BeginnerTransShow(bT: true, bL: true, bR: true, bO: true);
		
    }
    void Event3_End()
    {
        BeginnerTransHide();
    }
    void Event4_Start()
    {
        if (BeginnerEvent_2Cont.instance != null)
        {
            BeginnerEvent_2Cont.instance.Show_3(GetOneUITalk(), GetOneBeginnerDrawingID());
        }
        else
        {
            DebugLogError("BeginnerGuidanceManager2018.Event3_Start() BeginnerEvent_2Cont.instance = null");
        }
		// Opens the overlay with bL off. ShowButton_Event4 later switches all four flags on.
		BeginnerTransShow(bT: true, bL: false, bR: true, bO: true);
    }
    void Event4_End()
    {
        BeginnerTransHide();
        // Destroys the dialog created in Event2_Start, which closes the 2–4 dialog chain. A later
        // step that uses BeginnerEvent_2Cont.instance needs Event2_Start to run again first.
        BeginnerEvent_2Cont.instance._Destroy();
    }
    public void ShowButton_Event4()
    {
        BeginnerTransShow(bT: true, bL: true, bR: true, bO: true);
    }
    #endregion
    #region 点击动物，生物谈话
    void Event5_Start()
    {
        BeginnerTransShow(t: 1, bT: true, bL: true, bR: true, bO: true);
        SceneTalkEvent_Start();
        // Spawns the creature that steps 6–9 act on. Event6_Start reaches it through
        // BeginnerBiologyCont.instance, and Event9_End destroys it through beginnerBiologyCont.
        AddBiology();
    }

    private void AddBiology()
    {

        MyOriginalStyleBiology hisBiology;
        // A getBioType of 0 selects bioID_1, and any other value selects bioID_2. Both ids are
        // looked up in dicMyOriginalStyleBiologyWithID.
        if (getBioType.Equals(0))
        {
            hisBiology = MyDictionary.dicMyOriginalStyleBiologyWithID[bioID_1];//初级生物红色狒狒
        }
        else
        {
            hisBiology = MyDictionary.dicMyOriginalStyleBiologyWithID[bioID_2];//初级生物红色狒狒
        }
        // The same FourFoot_100 prefab is used whichever creature data is chosen. Only the Init
        // data differs.
        Transform go = MyPoolManager.instance.GetOnePrefab("FourFoot_100", npcPoint);
        GameObject childGO = go.gameObject;
        // Keeps the controller in beginnerBiologyCont so Event9_End can destroy this exact
        // instance.
        beginnerBiologyCont = childGO.AddComponent<BeginnerBiologyCont>();
        beginnerBiologyCont.Init(hisBiology);
    }

    void Event5_End()
    {
        BeginnerTransHide();
        SceneTalkEvent_End();
    }
    void Event6_Start()
    {
        // bT and bL stay off until ShowButton_Event6 opens all four flags.
        BeginnerTransShow(t: 1, bT: false, bL: false, bR: true, bO: true);
        SceneTalkEvent_Start();
        // Depends on the creature added in Event5_Start still existing.
        BeginnerBiologyCont.instance.Show_2();
    }
    public void ShowButton_Event6()
    {
        BeginnerTransShow(t: 1, bT: true, bL: true, bR: true, bO: true);
    }
    void Event6_End()
    {
        BeginnerTransHide();
        SceneTalkEvent_End();
    }
    void Event7_Start()
    {
        BeginnerTransShow(t: 1, bT: true, bL: true, bR: true, bO: true);
        SceneTalkEvent_Start();
    }
    void Event7_End()
    {
        BeginnerTransHide();
        SceneTalkEvent_End();
    }
    void Event8_Start()
    {
        BeginnerTransShow(t: 1, bT: true, bL: true, bR: true, bO: true);
        SceneTalkEvent_Start();
    }
    void Event8_End()
    {
        BeginnerTransHide();
        SceneTalkEvent_End();
    }
    void Event9_Start()
    {
        BeginnerTransShow(t: 1, bT: true, bL: true, bR: true, bO: true);
        SceneTalkEvent_Start();
    }
    void Event9_End()
    {
        BeginnerTransHide();
        SceneTalkEvent_End();
        // Removes the creature spawned by AddBiology, which ends the 5–9 creature sequence.
        beginnerBiologyCont._Destroy();
    }
    #endregion
    #region 新图纸谈话（有点改变新手引导出现前添加一张自定义的图纸）
    void Event10_Start()
    {
        BeginnerTransShow(t: 0, bT: false, bL: false, bR: true, bO: false);
        // Uses the same pooled drawing popup as Event18_Start. Only this step's End grants
        // experience.
        GameObject Event10Obj = MyPoolManager.instance.GetGameObj("BeginnerEvent_10", ui_Prompt);
        BeginnerEvent_GetDrawingCont BeginnerEvent_GetDrawingCont = Event10Obj.AddComponent<BeginnerEvent_GetDrawingCont>();
        BeginnerEvent_GetDrawingCont.Init(GetOneBeginnerDrawingID());
    }
    void Event10_End()
    {
        BeginnerTransHide();
        // Grants 5 experience. PickThing plays the fly-to effect from beginnerUI.Other_1, and
        // ExpUp applies the 5 points.
        int exadd = 5;
        MyTools.PickThing(beginnerUI.Other_1, exadd, FlyType.exp, true);
        MyGDEController.ExpUp(exadd);
    }
    #endregion
    #region 老师谈话最第一次
    void Event11_Start()
    {
        StartCoroutine(Ie_Event11());
    }

    private IEnumerator Ie_Event11()
    {
        // Waits 0.15 s before showing anything. Until then the step has started but nothing is on
        // screen.
        yield return new WaitForSeconds(0.15f);
        BeginnerTransShow(t: 0, bT: false, bL: false, bR: true, bO: false);
        beginnerUI.X_Left.gameObject.SetActive(true);
        // Puts the left talk box at a fixed local position of (−459, −306) rather than next to any
        // target.
        beginnerUI.X_Left.localPosition = new Vector3(-459f, -306f, 0);
        beginnerUI.X_LeftTalkText.text = GetOneUITalk();
        UINpcShow(targetBeginnerID, beginnerUI.X_LeftNpcPoint);
    }
    void Event11_End()
    {
        BeginnerUIChildHint();
        BeginnerTransHide();
        UINpcHint();
    }
    #endregion
    #region 自动分解装备(不用引导了)
    void Event12_Start()
    {
        // Does anything only during the start-game path. A step 12 reached through OnClickButton
        // has isStartGame cleared, so nothing happens here.
        if (isStartGame)
        {
            BeginnerTransShow(t: 0, bT: false, bL: false, bR: true, bO: true);
            StartCoroutine(Ie_Event12_Start());
        }
    }
    IEnumerator Ie_Event12_Start()
    {
        // Waits three frames, then at most one extra frame if the shop is not up yet, then three
        // more. The jump therefore happens after 6 or 7 frames, whether or not the shop exists by
        // then.
        int i = 0;

        while (i < 3)
        {
            i++;
            yield return null;
        }
        // Waits a single frame, not until the shop appears.
        if (MyShoppingActivity2018.instance == null)
        {
            yield return null;
        }
        i = 0;
        while (i < 3)
        {
            i++;
            yield return null;
        }

        PlayerUpUnlockJump.instance.Jump();

    }
    void StartBeginner_Event12()
    {

        BeginnerTransShow(t: 1, bT: false, bL: false, bR: true, bO: true);
        StartCoroutine(Ie_Event12());
    }
    IEnumerator Ie_Event12()
    {
        // Sets isShowOtherWindow for the whole step. Event12_End clears it again.
        MyShoppingActivity2018.instance.isShowOtherWindow = true;
        // Polls each frame until the shop list holds at least two items, so GetChild(0) below
        // exists.
        while (MyShoppingActivity2018.instance.trans_CommodityItemContent.childCount < 2)
        {
            yield return null;
        }
        // Waits 3 frames after the items appear, or 7 frames on the start-game path.
        int target = 3;
        if (isStartGame)
        {
            target = 7;
        }
        int i = 0;
        while (i < target)
        {
            yield return null;
            i++;
        }
        // isOpenShop keeps a second run from lifting the item again while it is already lifted.
        // Event12_End clears it.
        if (!isOpenShop)
        {
            isOpenShop = true;
            currentTransform = MyShoppingActivity2018.instance.trans_CommodityItemContent.GetChild(0).Find("ShopItem");
            // Records the item's parent and sibling index so Event12_End can put it back in the
            // same slot of the shop list.
            currentTransformParent = currentTransform.parent;
            currentTransformIndex = currentTransform.GetSiblingIndex();
            BeginnerTransShow(t: 1, bT: false, bL: false, bR: true, bO: true);
            // The overlay is opened one frame before the item is moved under OtherButtonParent.
            yield return null;
            currentTransform.SetParent(beginnerUI.OtherButtonParent);

            beginnerUI.Hand_Top.gameObject.SetActive(true);
            // Aims the hand at the buy button. The z value is dropped and (80, 30) is added in
            // local space. For a button at local (100, −20), the hand ends at (180, 10).
            beginnerUI.Hand_Top.position = currentTransform.Find("BuyAgainExpendButton").position;
            beginnerUI.Hand_Top.localPosition =
                new Vector3(beginnerUI.Hand_Top.localPosition.x, beginnerUI.Hand_Top.localPosition.y, 0) + new Vector3(80f, 30f, 0f);

            beginnerUI.X_Right.gameObject.SetActive(true);
            // Places the talk box relative to the hand. With the hand at (180, 10), the box goes
            // to (635, 220).
            beginnerUI.X_Right.localPosition = beginnerUI.Hand_Top.localPosition + new Vector3(455f, 210f, 0);
            beginnerUI.X_RightTalkText.text = GetOneUITalk();

            UINpcShow(targetBeginnerID, beginnerUI.X_RightNpcPoint);
        }
    }
    void Event12_End()
    {
        BeginnerUIChildHint();
        BeginnerTransHide();
        UINpcHint();
        MyShoppingActivity2018.instance.isShowOtherWindow = false;
        // Restores the item only if Ie_Event12 moved one. Ending before the shop filled in skips
        // this, but the flags are still reset.
        if (currentTransform != null)
        {
            currentTransform.SetParent(currentTransformParent);
            currentTransform.SetSiblingIndex(currentTransformIndex);
            currentTransform = null;
        }
        isOpenShop = false;
    }
    #endregion
    #region 能量充满之后第一次生产 （备注：这里13和14的Id号是反的哦！因为13号引导完成比较方便）
    void Event13_Start()
    {
        // Hides the function-collection button at the start of each production step, 13 through
        // 19.
        MainInterfaceNew.Instance.FuncCollBtnHide();
        BeginnerTransShow(t: 1, bT: true, bL: false, bR: true, bO: true);
        SceneTalkEvent_Start();

        StartCoroutine(Ie_Event13());

    }
    IEnumerator Ie_Event13()
    {
        // After a 0.04 s delay, polls each frame until production_sausage exists under the object
        // tagged sceneProductionBuild.
        yield return new WaitForSeconds(0.04f);
        while (GameObject.FindWithTag("sceneProductionBuild").transform.Find("production_sausage") == null)
        {
            yield return null;
        }
        currentTransform = GameObject.FindWithTag("sceneProductionBuild").transform.Find("production_sausage");
        ProductionBuildingNew productionBuildingNew = currentTransform.GetComponent<ProductionBuildingNew>();
        // Raises the building's renderers to 2000 and disables its accelerate button. Event14_End
        // re-enables the button, so acceleration stays blocked until step 14 ends.
        ChangeEvent15_16BuildOrder(productionBuildingNew, 2000);
        productionBuildingNew.upAndBuildCom.AccelerateButton.enabled = false;

        // The overlay reopens with all four flags only once the building is found and prepared.
        BeginnerTransShow(t: 1, bT: true, bL: true, bR: true, bO: true);
    }
    void Event13_End()
    {
        BeginnerTransHide();
        SceneTalkEvent_End();
    }
    #endregion
    #region 加速后可以即使生产转圈圈（备注：13和14的Id号是反的哦！这个是14）

    void Event14_Start()
    {
        MainInterfaceNew.Instance.FuncCollBtnHide();
        BeginnerTransShow(t: 1, bT: true, bL: true, bR: true, bO: true);
        SceneTalkEvent_Start();
    }

    void Event14_End()
    {
        BeginnerTransHide();
        SceneTalkEvent_End();
        // Looks the building up again instead of relying on the stored field. It then re-enables
        // acceleration and clears currentTransform.
        currentTransform = GameObject.FindWithTag("sceneProductionBuild").transform.Find("production_sausage");
        ProductionBuildingNew productionBuildingNew = currentTransform.GetComponent<ProductionBuildingNew>();
        productionBuildingNew.upAndBuildCom.AccelerateButton.enabled = true;
        currentTransform = null;
    }
    #endregion
    #region 手指引导加速生产
    void Event15_Start()
    {
        MainInterfaceNew.Instance.FuncCollBtnHide();
        BeginnerTransShow(t: 1, bT: false, bL: false, bR: true, bO: true);
        SceneTalkEvent_Start();

        StartCoroutine(Ie_Event15());

    }
    /// <summary>
    /// Polls each frame for the building, then stores its position, parent and sibling index in the
    /// shared fields before changing anything.
    /// </summary>
    IEnumerator Ie_Event15()
    {
        while (GameObject.FindWithTag("sceneProductionBuild").transform.Find("production_sausage") == null)
        {
            yield return null;
        }

        currentTransform = GameObject.FindWithTag("sceneProductionBuild").transform.Find("production_sausage");
        EventVector = currentTransform.position;
        currentTransformParent = currentTransform.parent;
        currentTransformIndex = currentTransform.GetSiblingIndex();

        ProductionBuildingNew productionBuildingNew = currentTransform.GetComponent<ProductionBuildingNew>();
        // Turns the accelerate button on, since the finger in this step points at it.
        productionBuildingNew.upAndBuildCom.AccelerateButton.enabled = true;
        ChangeEvent15_16BuildOrder(productionBuildingNew, 2000);
        // Moves the building to z = −95, keeping x and y. Event15_End puts back the position saved
        // in EventVector.
        currentTransform.position = new Vector3(currentTransform.position.x, currentTransform.position.y, -95);

        beginnerUI.Hand_Right.gameObject.SetActive(true);
        // Puts the hand at the accelerate button with z zeroed, then adds 40 to x in local space.
        beginnerUI.Hand_Right.position = new Vector3(productionBuildingNew.upAndBuildCom.AccelerateButton.transform.position.x, productionBuildingNew.upAndBuildCom.AccelerateButton.transform.position.y, 0);
        beginnerUI.Hand_Right.localPosition =
           new Vector3(beginnerUI.Hand_Right.localPosition.x, beginnerUI.Hand_Right.localPosition.y, 0) + new Vector3(40f, 0f, 0f);
    }

    /// <summary>
    /// 参照ProductionBuildingNew v=0
    /// </summary>
    /// <param name="productionBuildingNew"></param>
    /// <param name="order"></param>
    void ChangeEvent15_16BuildOrder(ProductionBuildingNew productionBuildingNew, int order)
    {
        // Applies the same sortingOrder to ten renderers: the platform sprite and spine, the robot
        // spine, the progress-frame sprites, slider, shadow and button background, and the UI
        // canvas. 2000 lifts them all together, and Event15_End sets them to 0.
        productionBuildingNew.transform.Find("CanRotateTrans/pingtai").GetComponent<SpriteRenderer>().sortingOrder = order;//基础台子
        productionBuildingNew.upAndBuildCom.PingTai_Spine.GetComponent<MeshRenderer>().sortingOrder = order;//基础台子
        productionBuildingNew.upAndBuildCom.UpAndBuild_Spine.GetComponent<MeshRenderer>().sortingOrder = order;//小机器人主体
        productionBuildingNew.upAndBuildCom.UpAndBuildUI.Find("Bg").GetComponent<SpriteRenderer>().sortingOrder = order;           //生产的工序外框Bg
        productionBuildingNew.upAndBuildCom.UpAndBuildUI.Find("Background").GetComponent<SpriteRenderer>().sortingOrder = order;           //生产的工序外框Background
        productionBuildingNew.upAndBuildCom.SliderRenderer.sortingOrder = order;         //生产的工序外框Slider_Image
        productionBuildingNew.upAndBuildCom.UpAndBuildUI.Find("FrontBackground").GetComponent<SpriteRenderer>().sortingOrder = order;//生产的工序外框FrontBackground
        productionBuildingNew.upAndBuildCom.ShadowRenderer.sortingOrder = order;//阴影
        productionBuildingNew.upAndBuildCom.UpAndBuildUI.Find("UpAndBuild_button_bg").GetComponent<SpriteRenderer>().sortingOrder = order;//生产按钮底色
        productionBuildingNew.upAndBuildCom.UiCanvas.sortingOrder = order;//canvas生产的工序外框画布(Slider_Image)
    }
    void Event15_End()
    {
        BeginnerTransHide();
        SceneTalkEvent_End();
        BeginnerUIChildHint();
        UINpcHint();
        // Restores only when a coroutine has stored the building. If the step ends before the
        // building is found, only the UI is hidden.
        if (currentTransform != null)
        {
            ProductionBuildingNew productionBuildingNew = currentTransform.GetComponent<ProductionBuildingNew>();

            ChangeEvent15_16BuildOrder(productionBuildingNew, 0);

            // Uses the position saved in EventVector, which undoes the z = −95 lift.
            currentTransform.position = this.EventVector;
            currentTransform = null;
        }
    }
    #endregion
    #region 手指引导领取第一次
    void Event16_Start()
    {
        MainInterfaceNew.Instance.FuncCollBtnHide();
        BeginnerTransShow(t: 1, bT: false, bL: false, bR: true, bO: true);
        SceneTalkEvent_Start();

        StartCoroutine(Ie_Event16());
    }
    IEnumerator Ie_Event16()
    {
        while (GameObject.FindWithTag("sceneProductionBuild").transform.Find("production_sausage") == null)
        {
            yield return null;
        }

        currentTransform = GameObject.FindWithTag("sceneProductionBuild").transform.Find("production_sausage");
        EventVector = currentTransform.position;
        currentTransformParent = currentTransform.parent;
        currentTransformIndex = currentTransform.GetSiblingIndex();

        ProductionBuildingNew productionBuildingNew = currentTransform.GetComponent<ProductionBuildingNew>();
        // Lifts the building exactly as step 15 does. Event16_End runs Event15_End, so the
        // sorting-order and position restore is shared.
        ChangeEvent15_16BuildOrder(productionBuildingNew, 2000);
        currentTransform.position = new Vector3(currentTransform.position.x, currentTransform.position.y, -95);

        // Waits 0.5 s after the lift before the hand appears.
        yield return new WaitForSeconds(0.5f);

        beginnerUI.Hand_Right.gameObject.SetActive(true);
        // Points the hand at the robot spine with z zeroed, then offsets it by (30, 80) in local
        // space.
        beginnerUI.Hand_Right.position = new Vector3(productionBuildingNew.upAndBuildCom.UpAndBuild_Spine.position.x, productionBuildingNew.upAndBuildCom.UpAndBuild_Spine.transform.position.y, 0);
        beginnerUI.Hand_Right.localPosition =
        new Vector3(beginnerUI.Hand_Right.localPosition.x, beginnerUI.Hand_Right.localPosition.y, 0) + new Vector3(30, 80f, 0f);//更换手指
    }
    void Event16_End()
    {
        // Reuses step 15's cleanup. Any change to Event15_End also changes step 16.
        Event15_End();
    }
    #endregion
    #region 老师谈话领取第一次
    void Event17_Start()
    {
        MainInterfaceNew.Instance.FuncCollBtnHide();
        BeginnerTransShow(t: 1, bT: false, bL: false, bR: true, bO: true);
        // Shows the NPC and camera but not the text box. Ie_Event17 opens the text box after its
        // delay.
        BeginnerSceneNpcShow(this.targetBeginnerID);
        ChangeCamera(targetBeginnerID);

        StartCoroutine(Ie_Event17());
    }

    IEnumerator Ie_Event17()
    {
        while (GameObject.FindWithTag("sceneProductionBuild").transform.Find("production_sausage") == null)
        {
            yield return null;
        }

        currentTransform = GameObject.FindWithTag("sceneProductionBuild").transform.Find("production_sausage");
        EventVector = currentTransform.position;
        currentTransformParent = currentTransform.parent;
        currentTransformIndex = currentTransform.GetSiblingIndex();
        ProductionBuildingNew productionBuildingNew = currentTransform.GetComponent<ProductionBuildingNew>();
        // Lifts only three renderers through ChangeEvent_17BuildOrder and leaves z unchanged.
        // Event17_End resets these same three to 0.
        ChangeEvent_17BuildOrder(productionBuildingNew, 2000);
        // Waits 4.8 s before showing the talk and opening the overlay, or 0.2 s on the start-game
        // path.
        float time = 4.8f;
        if (isStartGame)//这个是老师谈话领取时间和领取动画
        {
            time = 0.2f;
        }

        yield return new WaitForSeconds(time);
        OneSceneNpcTextBoxShow(this.targetBeginnerID);
        BeginnerTransShow(t: 1, bT: true, bL: true, bR: true, bO: true);
    }
    /// <summary>
    /// 参照ProductionBuildingNew v=2。07
    /// </summary>
    /// <param name="productionBuildingNew"></param>
    /// <param name="order"></param>
    void ChangeEvent_17BuildOrder(ProductionBuildingNew productionBuildingNew, int order)
    {
        productionBuildingNew.transform.Find("CanRotateTrans/pingtai").GetComponent<SpriteRenderer>().sortingOrder = order;    //台子
        productionBuildingNew.upAndBuildCom.PingTai_Spine.GetComponent<MeshRenderer>().sortingOrder = order;    //台子    
        // Takes the first child of CanRotateTrans/ProductionBuilding as the building body, so the
        // order of that hierarchy matters here.
        productionBuildingNew.transform.Find("CanRotateTrans/ProductionBuilding").GetChild(0).GetComponent<MeshRenderer>().sortingOrder = order;//主体
    }
    void Event17_End()
    {
        BeginnerTransHide();
        SceneTalkEvent_End();
        BeginnerUIChildHint();
        UINpcHint();
        if (currentTransform != null)
        {
            ProductionBuildingNew productionBuildingNew = currentTransform.GetComponent<ProductionBuildingNew>();

            ChangeEvent_17BuildOrder(productionBuildingNew, 0);

            // Writes back the position stored in EventVector by Ie_Event17. No move was made in
            // this step, so this restores the same value.
            currentTransform.position = this.EventVector;
            currentTransform = null;
        }
    }
    #endregion
    #region 老师谈话收获图纸

    void Event18_Start()
    {
        ChangeCamera(targetBeginnerID);
        BeginnerTransShow(t: 0, bT: false, bL: false, bR: true, bO: false);
        // Reuses step 10's drawing popup and prefab, and also changes the camera. Event18_End
        // grants no experience.
        GameObject Event10Obj = MyPoolManager.instance.GetGameObj("BeginnerEvent_10", ui_Prompt);
        BeginnerEvent_GetDrawingCont BeginnerEvent_GetDrawingCont = Event10Obj.AddComponent<BeginnerEvent_GetDrawingCont>();
        BeginnerEvent_GetDrawingCont.Init(GetOneBeginnerDrawingID());
    }
    void Event18_End()
    {
        BeginnerTransHide();
        BeginnerUIChildHint();
    }
    #endregion
    #region  手指引导领取第二次
    void Event19_Start()
    {
        MainInterfaceNew.Instance.FuncCollBtnHide();
        BeginnerTransShow(t: 1, bT: false, bL: false, bR: true, bO: true);
        SceneTalkEvent_Start();

        StartCoroutine(IeEvent19_Start());

    }
    IEnumerator IeEvent19_Start()
    {
        while (GameObject.FindWithTag("sceneProductionBuild").transform.Find("production_sausage") == null)
        {
            yield return null;
        }

        currentTransform = GameObject.FindWithTag("sceneProductionBuild").transform.Find("production_sausage");
        EventVector = currentTransform.position;
        currentTransformParent = currentTransform.parent;
        currentTransformIndex = currentTransform.GetSiblingIndex();

        ProductionBuildingNew productionBuildingNew = currentTransform.GetComponent<ProductionBuildingNew>();
        // Raises sorting through ChangeEvent_19BuildOrder with 2000 before the building is moved
        // to z = −95.
        ChangeEvent_19BuildOrder(productionBuildingNew, 2000);
        currentTransform.position = new Vector3(currentTransform.position.x, currentTransform.position.y, -95);

        beginnerUI.Hand_Right.gameObject.SetActive(true);

        // The hand targets the building's own position, not a button, with z zeroed and a (30,
        // 100) local offset.
        beginnerUI.Hand_Right.position = new Vector3(currentTransform.position.x, currentTransform.position.y, 0);
        beginnerUI.Hand_Right.localPosition =
           new Vector3(beginnerUI.Hand_Right.localPosition.x, beginnerUI.Hand_Right.localPosition.y, 0) + new Vector3(30f, 100f, 0f);
    }
    #endregion
}
