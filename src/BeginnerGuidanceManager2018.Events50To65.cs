/*
 * Runs beginner-guide steps 50 to 65, each as a Start method, often backed by a coroutine, and a
 * matching End method. A Start waits until the target panel's singleton exists and its opening
 * animation has stopped. It then records a UI transform's parent and sibling index in the shared
 * fields currentTransform and cuTrans_2 and moves it under beginnerUI.OtherButtonParent, then
 * places the pointing hand and the NPC talk bubble. Scene sprites are picked out another way:
 * their sortingOrder is raised to 2000 and their z set to -95, with the old world position kept in
 * EventVector. End restores what Start changed, so it must run after that Start's coroutine has
 * filled the shared fields, and before the next step's Start overwrites them.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public partial class BeginnerGuidanceManager2018 : MonoBehaviour
{
    //Event2_1
    private System.Collections.IEnumerator IeEvent50_Start()
    {
        // Waits 0.1 s before reading the DIY UI, giving it time to be set up.
        yield return new WaitForSeconds(0.1f);
        // Parent and sibling index are saved before reparenting so Event50_End can put the button
        // back in the same slot of the same layout.
        currentTransform = DIYMgr2018.Instance.DIY2018UI.SaveButton.transform;
        currentTransformParent = currentTransform.parent;
        currentTransformIndex = currentTransform.GetSiblingIndex();

        cuTrans_2 = DIYMgr2018.Instance.DIY2018UI.DesignManualDrawingShow;
        cuTransParent_2 = cuTrans_2.parent;
        cuTransIndex_2 = cuTrans_2.GetSiblingIndex();

        // SetParent keeps world position, so both objects stay where they are on screen but now
        // belong to the guide layer. In uGUI the hierarchy decides draw order.
        currentTransform.SetParent(beginnerUI.OtherButtonParent);
        cuTrans_2.SetParent(beginnerUI.OtherButtonParent);

        beginnerUI.Hand_Top.gameObject.SetActive(true);
        // After reparenting, localPosition is expressed in OtherButtonParent's space. The hand
        // goes 100 right and 30 up from the button.
        beginnerUI.Hand_Top.localPosition = currentTransform.localPosition + new Vector3(100f, 30f, 0f);
    }

    /// <summary>
    /// Restores only the transforms that are non-null and leaves the fields set; the next Start
    /// overwrites them.
    /// </summary>
    private void Event50_End()
    {
        BeginnerUIChildHint();
        BeginnerTransHide();
        UINpcHint();
        if (currentTransform != null)
        {
            currentTransform.SetParent(currentTransformParent);
            currentTransform.SetSiblingIndex(currentTransformIndex);
        }
        if (cuTrans_2 != null)
        {
            cuTrans_2.SetParent(cuTransParent_2);
            cuTrans_2.SetSiblingIndex(cuTransIndex_2);
        }
    }

    private void Event51_Start()
    {
        BeginnerUIChildHint();
        UINpcHint();
        BeginnerTransShow(1);
        StartCoroutine(IeEvent51_Start());
    }

    private System.Collections.IEnumerator IeEvent51_Start()
    {
        // Waits 0.6 s, then polls each frame until the DIY success window has created its
        // singleton.
        yield return new WaitForSeconds(0.6f);
        while (DIYSuccess2018.Instance == null)
        {
            yield return null;
        }
        currentTransform = DIYSuccess2018.Instance.DIYSuccess2018UI.GoMakeBtn.transform;
        currentTransformParent = currentTransform.parent;
        currentTransformIndex = currentTransform.GetSiblingIndex();

        cuTrans_2 = DIYSuccess2018.Instance.DIYSuccess2018UI.DiZuoImage;
        cuTransParent_2 = cuTrans_2.parent;
        cuTransIndex_2 = cuTrans_2.GetSiblingIndex();
        var fourFoot_Point = DIYSuccess2018.Instance.DIYSuccess2018UI.FourFoot_Point;
        Transform bioTrans;
        // The first child of FourFoot_Point is treated as the shown creature; with no child, the
        // sprite-order changes below are skipped.
        if (fourFoot_Point.childCount > 0)
        {
            bioTrans = fourFoot_Point.GetChild(0);
        }
        else
        {
            bioTrans = null;
        }
        if (bioTrans != null)
        {
            var transformBody = bioTrans.GetChild(0);
            var count = transformBody.childCount;
            // Each child of the creature's first child must carry a SpriteMeshInstance, or
            // GetComponent returns null and the assignment throws.
            for (int i = 0; i < count; i++)
            {
                var target = transformBody.GetChild(i).GetComponent<Anima2D.SpriteMeshInstance>();
                target.sortingOrder = 2001;
            }

            // Find needs this exact path under the creature, and child 1 needs at least four
            // children for the two lines after it.
            var transFace = bioTrans.Find("zhongxin/animal.1.face_Lovely");
            transFace.GetComponent<Anima2D.SpriteMeshInstance>().sortingOrder = 2001;
            bioTrans.GetChild(1).GetChild(2).GetComponent<Anima2D.SpriteMeshInstance>().sortingOrder = 2001;
            bioTrans.GetChild(1).GetChild(3).GetComponent<Anima2D.SpriteMeshInstance>().sortingOrder = 2001;
        }
        // Reparenting waits until the success animation stops, so the hand is placed from the
        // button's final position.
        while (DIYSuccess2018.Instance.DIYSuccess2018UI.DIYSuccessAnim.isPlaying)
        {
            yield return null;
        }

        cuTrans_2.SetParent(beginnerUI.OtherButtonParent);
        currentTransform.SetParent(beginnerUI.OtherButtonParent);

        beginnerUI.Hand_Top.gameObject.SetActive(true);
        beginnerUI.Hand_Top.localPosition = currentTransform.localPosition + new Vector3(80f, 30f, 0f);

        beginnerUI.X_Left.gameObject.SetActive(true);
        // Fixed bubble position in the bubble's local space; the text comes from GetOneUITalk and
        // the NPC for targetBeginnerID is shown at X_LeftNpcPoint.
        beginnerUI.X_Left.localPosition = new Vector3(-472f, -394f, 0f);
        beginnerUI.X_LeftTalkText.text = GetOneUITalk();
        UINpcShow(targetBeginnerID, beginnerUI.X_LeftNpcPoint);
    }

    private void Event51_End()
    {
        BeginnerUIChildHint();
        BeginnerTransHide();
        UINpcHint();
        if (currentTransform != null)
        {
            currentTransform.SetParent(currentTransformParent);
            currentTransform.SetSiblingIndex(currentTransformIndex);
            // Clearing the field makes a second call of Event51_End skip the restore instead of
            // reparenting again.
            currentTransform = null;
        }
        if (cuTrans_2 != null)
        {
            cuTrans_2.SetParent(cuTransParent_2);
            cuTrans_2.SetSiblingIndex(cuTransIndex_2);
            cuTrans_2 = null;
        }
    }

    //CommonBiologyStore
    private void Event52_Start()
    {
        // The production panel is opened here only when isStartGame is set.
        if (isStartGame)
            MySceneInputController.Instance.OpenProductionBiology();
        BeginnerTransShow(0);
        StartCoroutine(IeEvent52_Start());
    }

    private System.Collections.IEnumerator IeEvent52_Start()
    {
        yield return new WaitForSeconds(0.1f);
        while (ProductionBiologyMgr2018.Instance == null)
        {
            yield return null;
        }
        // BeginnerTransShow(0) is called first, then BeginnerTransShow(1) once the production
        // manager exists.
        BeginnerTransShow(1);
        ProductionBiologyMgr2018.Instance.IsShowOtherWindow = true;
        yield return new WaitForSeconds(0.04f);
        // Waits until the player's creature list has at least one entry, then one more frame,
        // before reading its first grandchild.
        while (ProductionBiologyMgr2018.Instance.productionBiologyUI.PlayerSelfBiologyContent.childCount < 1)
        {
            yield return null;
        }
        yield return null;
        // GetChild(0).GetChild(0) picks the first list item's first child as the element to
        // highlight.
        currentTransform = ProductionBiologyMgr2018.Instance.productionBiologyUI.PlayerSelfBiologyContent.GetChild(0).GetChild(0);
        currentTransformParent = currentTransform.parent;
        currentTransformIndex = currentTransform.GetSiblingIndex();

        currentTransform.SetParent(beginnerUI.OtherButtonParent);
        beginnerUI.Hand_Right.gameObject.SetActive(true);
        beginnerUI.Hand_Right.localPosition = currentTransform.localPosition + new Vector3(70f, -60f, 0f);

        beginnerUI.X_Left.gameObject.SetActive(true);
        beginnerUI.X_Left.localPosition = new Vector3(-137f, 48f, 0f);
        beginnerUI.X_LeftTalkText.text = GetOneUITalk();
        UINpcShow(targetBeginnerID, beginnerUI.X_LeftNpcPoint);
    }

    private void Event52_End()
    {
        BeginnerUIChildHint();
        BeginnerTransHide();
        UINpcHint();
        if (currentTransform != null)
        {
            currentTransform.SetParent(currentTransformParent);
            currentTransform.SetSiblingIndex(currentTransformIndex);
            currentTransform = null;
        }
    }

    //MakeClick
    private void Event53_Start()
    {
        BeginnerTransShow(1);
        StartCoroutine(IeEvent53_Start());
    }

    private System.Collections.IEnumerator IeEvent53_Start()
    {
        while (ProductionBiologyMgr2018.Instance == null)
        {
            yield return null;
        }
        // Sets isBeginner on the production manager as soon as it exists; nothing in this file
        // sets it back.
        ProductionBiologyMgr2018.Instance.isBeginner = true;
        yield return new WaitForSeconds(0.2f);
        currentTransform = ProductionBiologyMgr2018.Instance.productionBiologyUI.MakeButton.transform;
        currentTransformParent = currentTransform.parent;
        currentTransformIndex = currentTransform.GetSiblingIndex();

        cuTrans_2 = ProductionBiologyMgr2018.Instance.productionBiologyUI.ExpendGridScroll;
        cuTransParent_2 = cuTrans_2.parent;
        cuTransIndex_2 = cuTrans_2.GetSiblingIndex();

        // Waits for the creature-info animation to finish so both transforms are moved from their
        // settled positions.
        while (ProductionBiologyMgr2018.Instance.productionBiologyUI.BiologyInformationAnim.isPlaying)
        {
            yield return null;
        }
        currentTransform.SetParent(beginnerUI.OtherButtonParent);
        cuTrans_2.SetParent(beginnerUI.OtherButtonParent);

        beginnerUI.Hand_Right.gameObject.SetActive(true);
        beginnerUI.Hand_Right.localPosition = currentTransform.localPosition + new Vector3(80f, -20f, 0f);
    }

    private void Event53_End()
    {
        BeginnerUIChildHint();
        BeginnerTransHide();
        UINpcHint();
        if (currentTransform != null)
        {
            currentTransform.SetParent(currentTransformParent);
            currentTransform.SetSiblingIndex(currentTransformIndex);
            currentTransform = null;
        }
        if (cuTrans_2 != null)
        {
            cuTrans_2.SetParent(cuTransParent_2);
            cuTrans_2.SetSiblingIndex(cuTransIndex_2);
            cuTrans_2 = null;
        }

        // After the restore, the step grants 50 experience through MyGDEController.ExpUp.
        var exp = 50;
        MyGDEController.ExpUp(exp);
    }

    private void Event54_Start()
    {
        // Step 54 reuses step 11's coroutine and end handler without change.
        StartCoroutine(Ie_Event11());
    }

    private void Event54_End()
    {
        Event11_End();
    }

    //店铺门外
    private void Event55_Start()
    {
        // Hides the function-collection buttons before the guide overlay is shown.
        MainInterfaceNew.Instance.FuncCollBtnHide();
        BeginnerTransShow(1);
        SceneTalkEvent_Start();
        StartCoroutine(IeEvent55_Start());
    }

    /// <summary>
    /// Event55_Start passes no argument, so on that path buttonIsActive stays false and the branch
    /// at the end is skipped.
    /// </summary>
    private System.Collections.IEnumerator IeEvent55_Start(bool buttonIsActive = false)
    {
        if (isStartGame)
        {
            yield return new WaitForSeconds(0.1f);
        }
        // FindWithTag is retried every frame until the wall decoration object exists in the scene.
        var wallDecoration = GameObject.FindWithTag("WallDecoration");
        while (wallDecoration == null)
        {
            wallDecoration = GameObject.FindWithTag("WallDecoration");
            yield return null;
        }
        var trans = wallDecoration.transform;
        // Moves the camera for the current guide ID before the target's world position is read.
        ChangeCamera(targetBeginnerID);
        // The '|' is part of the child's name, not a path separator, so this looks up a direct
        // child with that literal name.
        currentTransform = trans.Find("WallDecoration|wallDecoration_0_1");
        // EventVector keeps the world position so Event55_End can put the object back after the z
        // change below.
        EventVector = currentTransform.position;
        currentTransformParent = currentTransform.parent;
        currentTransformIndex = currentTransform.GetSiblingIndex();

        // Sorting order 2000 and z = -95, with x and y unchanged, make up the highlight for this
        // scene object.
        ChangeEvent55Materialrder(2000);
        currentTransform.position = new Vector3(currentTransform.position.x, currentTransform.position.y, -95f);
        // One frame passes before the hand is placed from the moved object's position.
        yield return null;
        beginnerUI.Hand_Right.gameObject.SetActive(true);
        beginnerUI.Hand_Right.position = new Vector3(currentTransform.position.x, currentTransform.position.y, 0f);
        // The hand first takes the target's world x and y, then its local z is forced to 0 and it
        // is moved 90 right and 50 up in local space.
        beginnerUI.Hand_Right.localPosition = new Vector3(beginnerUI.Hand_Right.localPosition.x, beginnerUI.Hand_Right.localPosition.y, 0f) + new Vector3(90f, 50f, 0f);
        if (buttonIsActive)
        {
            BeginnerTransShow(1, isCollBtnActive: true);
        }
    }

    /// <summary>
    /// Looks the decoration up again by tag and name, then sets the same order on its own renderer
    /// and three under mainTaskHint: child 0, child 0's first child, and child 1. Any of these
    /// missing throws.
    /// </summary>
    private void ChangeEvent55Materialrder(int order)
    {
        var tempPointTrans = GameObject.FindWithTag("WallDecoration").transform.Find("WallDecoration|wallDecoration_0_1");
        var temp_1 = tempPointTrans.GetComponent<SpriteRenderer>();
        temp_1.sortingOrder = order;

        var temp_2 = tempPointTrans.Find("mainTaskHint").GetChild(0).GetComponent<SpriteRenderer>();
        temp_2.sortingOrder = order;
        var temp_3 = tempPointTrans.Find("mainTaskHint").GetChild(0).GetChild(0).GetComponent<SpriteRenderer>();
        temp_3.sortingOrder = order;
        var temp_4 = tempPointTrans.Find("mainTaskHint").GetChild(1).GetComponent<SpriteRenderer>();
        temp_4.sortingOrder = order;
    }

    private void Event55_End()
    {
        BeginnerTransHide();
        SceneTalkEvent_End();
        BeginnerUIChildHint();
        UINpcHint();
        if (currentTransform != null)
        {
            // Position is restored before the sorting order is reset, both only when a target was
            // captured.
            currentTransform.position = EventVector;
            //默认层级id是0
            ChangeEvent55Materialrder(0);
            currentTransform = null;
        }
    }

    //Event3_5
    private void Event56_Start()
    {
        BeginnerTransShow(0);
        StartCoroutine(IeEvent56_Start());
    }

    private System.Collections.IEnumerator IeEvent56_Start()
    {
        while (SystemTaskMgr.instance == null)
        {
            yield return null;
        }
        // IsShowOtherWindow is set while the task window is in use and cleared again in
        // Event56_End.
        SystemTaskMgr.instance.IsShowOtherWindow = true;
        yield return new WaitForSeconds(0.05f);
        currentTransform = SystemTaskMgr.instance.systemTaskUI.rightTaskInformation.transform;
        currentTransformParent = currentTransform.parent;
        currentTransformIndex = currentTransform.GetSiblingIndex();

        // The first child of the first task item is lifted together with the right-hand
        // information panel.
        cuTrans_2 = SystemTaskMgr.instance.systemTaskUI.systemItemContent.GetChild(0).GetChild(0);
        cuTransParent_2 = cuTrans_2.parent;
        cuTransIndex_2 = cuTrans_2.GetSiblingIndex();

        while (SystemTaskMgr.instance.systemTaskUI.systemTaskAnim.isPlaying)
        {
            yield return null;
        }

        // BeginnerTransShow is called with 0, then, 0.05 s later, again with 0 and isCollBtnActive
        // set.
        BeginnerTransShow(0);
        yield return new WaitForSeconds(0.05f);
        BeginnerTransShow(0, isCollBtnActive: true);
        currentTransform.SetParent(beginnerUI.OtherButtonParent);
        cuTrans_2.SetParent(beginnerUI.OtherButtonParent);
        beginnerUI.X_Left.gameObject.SetActive(true);
        beginnerUI.X_Left.localPosition = new Vector3(-458f, -43f, 0f);
        beginnerUI.X_LeftTalkText.text = GetOneUITalk();
        UINpcShow(targetBeginnerID, beginnerUI.X_LeftNpcPoint);
    }

    private void Event56_End()
    {
        SystemTaskMgr.instance.IsShowOtherWindow = false;
        BeginnerUIChildHint();
        BeginnerTransHide();
        UINpcHint();
        if (currentTransform != null)
        {
            currentTransform.SetParent(currentTransformParent);
            currentTransform.SetSiblingIndex(currentTransformIndex);
            currentTransform = null;
        }
        if (cuTrans_2 != null)
        {
            cuTrans_2.SetParent(cuTransParent_2);
            cuTrans_2.SetSiblingIndex(cuTransIndex_2);
            cuTrans_2 = null;
        }
        // Close_1 runs only after both transforms are back under their own parents, and only if
        // the task manager still exists.
        if (SystemTaskMgr.instance != null)
        {
            SystemTaskMgr.instance.Close_1();
        }
    }

    //生物页签
    private void Event57_Start()
    {
        BeginnerTransShow(0);
        // This only opens the production panel; the highlight is set up by StartBeginner_Event57,
        // a separate entry point.
        StartCoroutine(Event57_Start_Start());
    }

    private System.Collections.IEnumerator Event57_Start_Start()
    {
        // At game start the panel opens after 0.1 s; otherwise after one frame.
        if (isStartGame)
        {
            yield return new WaitForSeconds(0.1f);
        }
        else
        {
            yield return null;
        }
        MySceneInputController.Instance.OpenProductionBiology();
    }

    private void StartBeginner_Event57()
    {
        StartCoroutine(IeEvent57_Start());
    }

    private System.Collections.IEnumerator IeEvent57_Start()
    {
        while (ProductionBiologyMgr2018.Instance == null)
        {
            yield return null;
        }
        Transform trans = null;
        // The entry under key 11 must exist and have a first child under ProductedState; the catch
        // rethrows as is, so a missing key or child ends the coroutine with that exception.
        try
        {
            trans = ProductionBiologyMgr2018.Instance.dicProBioLocaCont2018[11].ProBioLocationUI.ProductedState.transform.GetChild(0);
        }
        catch (System.Exception)
        {
            throw;
        }
        if (trans != null)
        {
            // That child is hidden while the point is reparented and shown again at the end of the
            // coroutine.
            trans.gameObject.SetActive(false);
        }
        yield return null;
        BeginnerTransShow(1);
        currentTransform = ProductionBiologyMgr2018.Instance.dicProBioLocaCont2018[11].ProBioLocationUI.ProductedBiologyPoint.transform;
        currentTransformParent = currentTransform.parent;
        currentTransformIndex = currentTransform.GetSiblingIndex();
        currentTransform.SetParent(beginnerUI.OtherButtonParent);
        // After reparenting, the point is moved 3 units toward negative z in its new local space.
        currentTransform.localPosition += new Vector3(0f, 0f, -3f);
        beginnerUI.Hand_Right.gameObject.SetActive(true);
        beginnerUI.Hand_Right.localPosition = currentTransform.localPosition + new Vector3(30f, 20f, 0f);
        beginnerUI.X_Right.gameObject.SetActive(true);
        beginnerUI.X_Right.localPosition = new Vector3(-450f, -56f, 0f);
        beginnerUI.X_RightTalkText.text = GetOneUITalk();
        UINpcShow(targetBeginnerID, beginnerUI.X_RightNpcPoint);
        if (trans != null)
        {
            trans.gameObject.SetActive(true);
        }
    }

    private void Event57_End()
    {
        BeginnerTransHide();
        BeginnerUIChildHint();
        UINpcHint();
        if (currentTransform != null)
        {
            currentTransform.SetParent(currentTransformParent);
            currentTransform.SetSiblingIndex(currentTransformIndex);
            currentTransform = null;
        }
    }

    //生物详情
    private void Event58_Start()
    {
        // Step 58 sets the overlay and bubble at once, with no coroutine and no transform to
        // restore.
        BeginnerTransShow(1, isCollBtnActive: true);
        beginnerUI.X_Right.gameObject.SetActive(true);
        beginnerUI.X_Right.localPosition = new Vector3(-450f, -56f, 0f);
        beginnerUI.X_RightTalkText.text = GetOneUITalk();
        UINpcShow(targetBeginnerID, beginnerUI.X_RightNpcPoint);
    }

    private void Event58_End()
    {
        BeginnerTransHide();
        BeginnerUIChildHint();
        UINpcHint();
        if (ProductionBiologyMgr2018.Instance != null)
        {
            // Closing passes true to Close_1, only when the production manager still exists.
            ProductionBiologyMgr2018.Instance.Close_1(true);
        }
    }

    //主线之后引导
    private void Event59_Start()
    {
        BeginnerTransShow(0);
        StartCoroutine(Event59_Start_Start());
    }

    private System.Collections.IEnumerator Event59_Start_Start()
    {
        if (isStartGame)
        {
            yield return new WaitForSeconds(0.1f);
        }
        else
        {
            yield return null;
        }
        // Opens the main-task window; the highlight comes from StartBeginner_Event59.
        MySceneInputController.Instance.MainTask();
    }

    private void StartBeginner_Event59()
    {
        StartCoroutine(IeEvent59_Start());
    }

    private System.Collections.IEnumerator IeEvent59_Start()
    {
        while (SystemTaskMgr.instance == null)
        {
            yield return null;
        }
        SystemTaskMgr.instance.IsShowOtherWindow = true;
        // Waits a fixed 0.5 s, then until the task animation stops, before lifting the commit
        // button.
        yield return new WaitForSeconds(0.5f);
        while (SystemTaskMgr.instance.systemTaskUI.systemTaskAnim.isPlaying)
        {
            yield return null;
        }
        currentTransform = SystemTaskMgr.instance.systemTaskUI.commitButton.transform;
        currentTransformParent = currentTransform.parent;
        currentTransformIndex = currentTransform.GetSiblingIndex();
        BeginnerTransShow(1);
        yield return new WaitForSeconds(0.05f);
        currentTransform.SetParent(beginnerUI.OtherButtonParent);
        beginnerUI.Hand_Right.gameObject.SetActive(true);
        // The hand takes the commit button's world position, then its local z is set to 0 and it
        // moves 80 right.
        beginnerUI.Hand_Right.position = SystemTaskMgr.instance.systemTaskUI.commitButton.transform.position;
        beginnerUI.Hand_Right.localPosition = new Vector3(beginnerUI.Hand_Right.localPosition.x, beginnerUI.Hand_Right.localPosition.y, 0f) + new Vector3(80f, 0f, 0f);
        beginnerUI.X_Left.gameObject.SetActive(true);
        beginnerUI.X_Left.localPosition = new Vector3(56f, -380f, 0f);
        beginnerUI.X_LeftTalkText.text = GetOneUITalk();
        UINpcShow(targetBeginnerID, beginnerUI.X_LeftNpcPoint);
    }

    private void Event59_End()
    {
        BeginnerUIChildHint();
        BeginnerTransHide();
        UINpcHint();
        if (currentTransform != null)
        {
            currentTransform.SetParent(currentTransformParent);
            currentTransform.SetSiblingIndex(currentTransformIndex);
            currentTransform = null;
        }
    }

    private void Event60_Start()
    {
        // Steps 60 and 61 forward to step 11's and step 12's handlers.
        StartCoroutine(Ie_Event11());
    }

    private void Event60_End()
    {
        Event11_End();
    }

    private void Event61_Start()
    {
        Event12_Start();
    }

    private void StartBeginner_Event61()
    {
        StartBeginner_Event12();
    }

    private void Event61_End()
    {
        Event12_End();
    }

    private void Event62_Start()
    {
        BeginnerTransShow(0);
        SceneTalkEvent_Start();
        StartCoroutine(IeEvent62_Start());
    }

    private System.Collections.IEnumerator IeEvent62_Start()
    {
        //解决按钮刚出的表现
        var firstTimeIndex = 0;
        // With max = 2 the loop runs twice: index 0 to 1, yield; index 1 to 2, yield; exit. Each
        // pass keeps npcPoint active and hides the buy-cost hint if the edit window exists.
        var max = 2;
        if (!npcPoint.gameObject.activeSelf)
        {
            npcPoint.gameObject.SetActive(true);
        }
        while (firstTimeIndex < max)
        {
            firstTimeIndex++;
            if (!npcPoint.gameObject.activeSelf)
            {
                npcPoint.gameObject.SetActive(true);
            }
            if (MyEditActivity.instance != null && MyEditActivity.instance.transBuyCostHint.gameObject.activeSelf)
            {
                MyEditActivity.instance.transBuyCostHint.gameObject.SetActive(false);
            }
            yield return null;
        }
        // The same checks run once more after the loop, then again once MyEditActivity.instance is
        // known to exist.
        if (!npcPoint.gameObject.activeSelf)
        {
            npcPoint.gameObject.SetActive(true);
        }
        if (MyEditActivity.instance != null && MyEditActivity.instance.transBuyCostHint.gameObject.activeSelf)
        {
            MyEditActivity.instance.transBuyCostHint.gameObject.SetActive(false);
        }

        while (MyEditActivity.instance == null)
        {
            yield return null;
        }
        if (MyEditActivity.instance != null && MyEditActivity.instance.transBuyCostHint.gameObject.activeSelf)
        {
            MyEditActivity.instance.transBuyCostHint.gameObject.SetActive(false);
        }
        BeginnerTransShow(1);
        currentTransform = MyEditActivity.instance.btnOkButton.transform;
        currentTransformParent = currentTransform.parent;
        currentTransformIndex = currentTransform.GetSiblingIndex();

        yield return new WaitForSeconds(0.1f);
        // The tagged shelf must exist, since FindWithTag is dereferenced directly; the loop waits
        // until it has a child.
        while (GameObject.FindWithTag("sellBioShelf").transform.childCount == 0)
        {
            yield return null;
        }
        ChangeEvent62Materialrder(2000);
        if (!npcPoint.gameObject.activeSelf)
        {
            npcPoint.gameObject.SetActive(true);
        }

        // Layout on transEditorMode is frozen before the OK button is taken out of it, so the
        // remaining children keep their places. Event62_End turns both components back on.
        MyEditActivity.instance.transEditorMode.GetComponent<ContentSizeFitter>().enabled = false;
        MyEditActivity.instance.transEditorMode.GetComponent<HorizontalLayoutGroup>().enabled = false;
        currentTransform.SetParent(beginnerUI.OtherButtonParent);
        beginnerUI.Hand_Top.gameObject.SetActive(true);
        // The hand goes 40 right and 30 up from the OK button in OtherButtonParent's space.
        beginnerUI.Hand_Top.localPosition = currentTransform.localPosition + new Vector3(40f, 30f, 0f);
    }

    private void ChangeEvent62Materialrder(int order)
    {
        // Uses the shelf's first child. Its first grandchild and every child of "prefab_1_1" must
        // carry a SpriteRenderer, or the assignment throws.
        var trans = GameObject.FindWithTag("sellBioShelf").transform.GetChild(0);
        if (trans == null)
        {
            return;
        }
        var spineRenderer = trans.GetChild(0).GetChild(0).GetComponent<SpriteRenderer>();
        spineRenderer.sortingOrder = order;

        //商店里面的宠物
        var storeAnimalParentTrans = trans.Find("prefab_1_1");
        var count = storeAnimalParentTrans.childCount;
        for (int i = 0; i < count; i++)
        {
            var transform = storeAnimalParentTrans.GetChild(i);
            var renderer = transform.GetComponent<SpriteRenderer>();
            renderer.sortingOrder = order;
        }
    }

    private void Event62_End()
    {
        MainInterfaceNew.Instance.FuncCollBtnHide();
        BeginnerTransHide();
        SceneTalkEvent_End();
        BeginnerUIChildHint();
        UINpcHint();
        // Shelf sprite orders go back to 0 before the OK button is returned to its saved parent
        // and index.
        ChangeEvent62Materialrder(0);
        if (currentTransform != null)
        {
            currentTransform.SetParent(currentTransformParent);
            currentTransform.SetSiblingIndex(currentTransformIndex);
            currentTransform = null;
        }
        // Layout is turned back on after the button is back, so the row rebuilds with it included;
        // then the hint is shown and the edit window closed.
        MyEditActivity.instance.transEditorMode.GetComponent<ContentSizeFitter>().enabled = true;
        MyEditActivity.instance.transEditorMode.GetComponent<HorizontalLayoutGroup>().enabled = true;
        if (MyEditActivity.instance != null && !MyEditActivity.instance.transBuyCostHint.gameObject.activeSelf)
        {
            MyEditActivity.instance.transBuyCostHint.gameObject.SetActive(true);
        }
        if (MyEditActivity.instance != null)
        {
            MyEditActivity.instance.Close();
        }
    }

    private void Event63_Start()
    {
        BeginnerTransShow(1);
        SceneTalkEvent_Start();
        StartCoroutine(IeEvent63_Start());
    }

    private System.Collections.IEnumerator IeEvent63_Start()
    {
        // No wait here: the tagged shelf must already have a first child when step 63 starts.
        currentTransform = GameObject.FindWithTag("sellBioShelf").transform.GetChild(0);
        EventVector = currentTransform.position;
        currentTransformParent = currentTransform.parent;
        currentTransformIndex = currentTransform.GetSiblingIndex();
        ChangeEvent63Materialrder(2000);

        currentTransform.position = new Vector3(currentTransform.position.x, currentTransform.position.y, -95f);
        yield return null;
        beginnerUI.Hand_Right.gameObject.SetActive(true);
        // The hand uses EventVector's x and y, the shelf's position before the z change, then
        // offsets 25 and 40 in local space.
        beginnerUI.Hand_Right.position = new Vector3(EventVector.x, EventVector.y, 0f);
        beginnerUI.Hand_Right.localPosition = new Vector3(beginnerUI.Hand_Right.localPosition.x, beginnerUI.Hand_Right.localPosition.y, 0f) + new Vector3(25f, 40f, 0f);
    }

    private void ChangeEvent63Materialrder(int order)
    {
        var trans = GameObject.FindWithTag("sellBioShelf").transform.GetChild(0);
        if (trans == null)
        {
            return;
        }
        // Sets the shelf's first grandchild and the renderer found at
        // "ShopGoldShow/AddImage/lvjiantou" to the same order. A missing path throws.
        var spineRenderer = trans.GetChild(0).GetChild(0).GetComponent<SpriteRenderer>();
        spineRenderer.sortingOrder = order;
        Transform buyBoxTrans = trans.Find("ShopGoldShow/AddImage/lvjiantou");
        buyBoxTrans.GetComponent<SpriteRenderer>().sortingOrder = order;
    }

    private void Event63_End()
    {
        BeginnerTransHide();
        SceneTalkEvent_End();
        BeginnerUIChildHint();
        UINpcHint();
        if (currentTransform != null)
        {
            currentTransform.position = EventVector;
            //默认层级id是0
            ChangeEvent63Materialrder(0);
            currentTransform = null;
        }
    }
    private void Event64_Start()
    {
        BeginnerTransShow(1);
        StartCoroutine(IeEvent64_Start());
    }

    private System.Collections.IEnumerator IeEvent64_Start()
    {
        yield return new WaitForSeconds(0.1f);
        while (MyChooseSellBiologyActivity.instance == null)
        {
            yield return null;
        }
        // Dragging of the sell-list scroll view is turned off during this step and turned back on
        // in Event64_End.
        MyChooseSellBiologyActivity.instance.myScrollViewNew.is_Drag = false;
        currentTransform = MyChooseSellBiologyActivity.instance.biologyItemScrollViewTrans;
        currentTransformParent = currentTransform.parent;
        currentTransformIndex = currentTransform.GetSiblingIndex();
        while (MyChooseSellBiologyActivity.instance.chooseBiologyAnim.isPlaying)
        {
            yield return null;
        }
        yield return new WaitForSeconds(0.04f);
        currentTransform.SetParent(beginnerUI.OtherButtonParent);
        beginnerUI.Hand_Right.gameObject.SetActive(true);
        // The hand is put on the "ChooseImage" under the first list item's first grandchild, then
        // moved 10 right with local z 0.
        beginnerUI.Hand_Right.position = MyChooseSellBiologyActivity.instance.ChooseSellBiologyItem.GetChild(0).GetChild(0).Find("ChooseImage").position;
        beginnerUI.Hand_Right.localPosition = new Vector3(beginnerUI.Hand_Right.localPosition.x, beginnerUI.Hand_Right.localPosition.y, 0f) + new Vector3(10f, 0f, 0f);
        beginnerUI.X_Right.gameObject.SetActive(true);
        beginnerUI.X_Right.localPosition = new Vector3(115f, 23f, 0f);
        beginnerUI.X_RightTalkText.text = GetOneUITalk();
        UINpcShow(targetBeginnerID, beginnerUI.X_RightNpcPoint);
    }

    private void Event64_End()
    {
        // Dragging is restored before the overlay and the scroll view's parent.
        MyChooseSellBiologyActivity.instance.myScrollViewNew.is_Drag = true;
        BeginnerUIChildHint();
        BeginnerTransHide();
        UINpcHint();
        if (currentTransform != null)
        {
            currentTransform.SetParent(currentTransformParent);
            currentTransform.SetSiblingIndex(currentTransformIndex);
        }
    }

    private void Event65_Start()
    {
        // Shows the overlay with 1 and runs step 65's coroutine.
        BeginnerTransShow(1);
        StartCoroutine(IeEvent65_Start());
    }
}
