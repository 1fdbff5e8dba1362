/*
 * Runs the tutorial steps 65 to 83 as pairs of start and end handlers. A start handler, often
 * through a coroutine, waits for its target UI or scene object to exist. It then records that
 * object in currentTransform along with its parent and sibling index, or its world position in
 * EventVector. It lifts the object above the tutorial overlay, either by reparenting it under
 * beginnerUI.OtherButtonParent or by pushing its z to -95 and raising its sorting order to 2000.
 * Finally it places a hand pointer and a talk bubble with GetOneUITalk text and an NPC. The
 * matching end handler hides those pieces and puts back whatever was saved. All steps share
 * currentTransform, EventVector and the cuTrans fields, so a step's end must run before the next
 * step's start, or the saved restore data is overwritten.
 */
using UnityEngine;
using System.Collections;

public partial class BeginnerGuidanceManager2018 : MonoBehaviour {


    #region 65---点击完成出货

    /// <summary>
    /// 65---开始
    /// </summary>
    IEnumerator IeEvent65_Start()
    {
        // Defers all work by at least one frame, then polls every frame until the sell activity's
        // static instance is assigned.
        yield return null;
        while (MyChooseSellBiologyActivity.instance == null) { yield return null; }
        // Scroll view dragging is turned off while the sell button is highlighted; Event65_End
        // turns it back on, so the two lines must stay paired.
        MyChooseSellBiologyActivity.instance.myScrollViewNew.is_Drag = false;
        currentTransform = MyChooseSellBiologyActivity.instance.btn_SellButton.transform;
        // Parent and sibling index are read before SetParent so the end handler can return the
        // button to the same slot; reading them afterwards would record OtherButtonParent instead.
        currentTransformParent = currentTransform.parent;
        currentTransformIndex = currentTransform.GetSiblingIndex();
        currentTransform.SetParent(beginnerUI.OtherButtonParent);
        beginnerUI.Hand_Right.gameObject.SetActive(true);
        // SetParent keeps the world position by default, so this localPosition is already
        // expressed in OtherButtonParent's space, and the (80, -10) offset is applied in that
        // space.
        beginnerUI.Hand_Right.localPosition = currentTransform.localPosition + new Vector3(80f, -10f, 0f);
        beginnerUI.X_Right.gameObject.SetActive(true);
        beginnerUI.X_Right.localPosition = new Vector3(115f, 23f, 0f);
        beginnerUI.X_RightTalkText.text = GetOneUITalk();
        UINpcShow(targetBeginnerID, beginnerUI.X_RightNpcPoint);
    }
    /// <summary>
    /// 65---结束
    /// </summary>
    void Event65_End()
    {
        // Re-enables the drag that the start coroutine switched off.
        MyChooseSellBiologyActivity.instance.myScrollViewNew.is_Drag = true;
        BeginnerUIChildHint();
        BeginnerTransHide();
        UINpcHint();
        BeginnerNpcHide();
        // Guards against the end running before the coroutine reached the line that assigns
        // currentTransform.
        if (currentTransform != null)
        {
            currentTransform.SetParent(currentTransformParent);
            currentTransform.SetSiblingIndex(currentTransformIndex);
        }
        // Once this step is finished, the NPC manager is told to start adding NPCs, but only if it
        // exists.
        if (MySceneNpcCreateMgr.Instance != null)
        {
            MySceneNpcCreateMgr.Instance.StartGameAddNpc();
        }
    }
    #endregion


    #region 66---完成从左进来的鱼卖出
    /// <summary>
    /// 66---开始
    /// </summary>
    void Event66_Start()
    {
        // Step 66 highlights nothing in the scene: it takes a pooled prefab under ui_Prompt and
        // hands the talk text to a newly added BeginnerEvent_66Cont, so its end only has overlay
        // pieces to hide.
        GameObject obj = MyPoolManager.instance.GetGameObj("BeginnerEvent_66",ui_Prompt);
        BeginnerEvent_66Cont cont = obj.AddComponent<BeginnerEvent_66Cont>();
        cont.InitShow(GetOneUITalk());
    }
    
    /// <summary>
    /// 66---结束
    /// </summary>
    void Event66_End()
    {
        // No transform was moved by step 66, so nothing needs restoring here.
        BeginnerTransHide();
        BeginnerUIChildHint();
    }
    #endregion

    #region 67---打开任务界面（从左下角图片点击一下）
    /// <summary>
    /// 67---开始
    /// </summary>
    void Event67_Start()
    {
        // The coroutine starts here only when isStartGame is true; StartBeginner_Event67 covers
        // the false case, so for a given flag value just one of the two entry points launches it.
        if (isStartGame)
        {
            StartCoroutine(Ie_Event67_Start());
        }
    }
    IEnumerator Ie_Event67_Start()
    {
        // The overlay is shown before the task window is opened, then again with explicit
        // arguments once the window has settled.
        BeginnerTransShow();
        yield return null;
        // Opens the main task window one frame after the overlay appears.
        MySceneInputController.Instance.MainTask();

        // A fixed delay of six frames, counted with i, before the task manager is polled.
        int i = 0;
        while (i < 6)
        {
            yield return null;
            i++;
        }
        while (SystemTaskMgr.instance == null) { yield return null; }
        // IsShowOtherWindow is set here, but Event67_End does not clear it; Event68_End sets it
        // back to false.
        SystemTaskMgr.instance.IsShowOtherWindow = true;
        // Waits for the task window's animation to stop so the bubble and overlay appear on a
        // window that has finished moving.
        while (SystemTaskMgr.instance.systemTaskUI.systemTaskAnim.isPlaying)
        {
            yield return null;
        }
        // The second, five-argument overlay call; the same form is used by steps 70, 77, 79 and 80
        // after their first show.
        BeginnerTransShow(0,true,true,true,true);
        beginnerUI.X_Left.gameObject.SetActive(true);
        beginnerUI.X_Left.localPosition = new Vector3(-516f, -65f, 0f);
        beginnerUI.X_LeftTalkText.text = GetOneUITalk();
        UINpcShow(targetBeginnerID, beginnerUI.X_LeftNpcPoint);
    }
    /// <summary>
    /// 从点击按钮触发
    /// </summary>
    void StartBeginner_Event67()
    {
        // Entry point for the case that Event67_Start skips, when the game is not at its start.
        if (isStartGame==false)
        {
            StartCoroutine(Ie_Event67_Start());
        }
    }
    /// <summary>
    /// 67---结束
    /// </summary>
    void Event67_End()
    {
        // Step 67 reparents nothing, so the end only hides the bubble, overlay and NPC.
        BeginnerUIChildHint();
        BeginnerTransHide();
        UINpcHint();
    }
    #endregion


    #region 68---关闭任务界面
    /// <summary>
    /// 68---开始
    /// </summary>
    void Event68_Start()
    {
        // The overlay is shown at once, while the coroutine waits for the task manager.
        BeginnerTransShow();
        StartCoroutine(IeEvent68_Start());
    }
    IEnumerator IeEvent68_Start()
    {
        while (SystemTaskMgr.instance == null) { yield return null; }
        SystemTaskMgr.instance.IsShowOtherWindow = true;
        currentTransform = SystemTaskMgr.instance.systemTaskUI.skipButton.transform;
        // The skip button is activated explicitly before it is highlighted; the end handler
        // reparents it back but does not deactivate it.
        currentTransform.gameObject.SetActive(true);
        currentTransformParent = currentTransform.parent;
        currentTransformIndex = currentTransform.GetSiblingIndex();
        currentTransform.SetParent(beginnerUI.OtherButtonParent);
        beginnerUI.Hand_Right.gameObject.SetActive(true);
        // The hand is first placed at the button's world position; the next line then flattens
        // local z to 0 and shifts it 80 units right. For example, a local position of (300, -200,
        // 12) becomes (380, -200, 0).
        beginnerUI.Hand_Right.position = SystemTaskMgr.instance.systemTaskUI.skipButton.transform.position;
        beginnerUI.Hand_Right.localPosition = new Vector3(beginnerUI.Hand_Right.localPosition.x, beginnerUI.Hand_Right.localPosition.y, 0f) + new Vector3(80f, 0f, 0f);
        beginnerUI.X_Left.gameObject.SetActive(true);
        beginnerUI.X_Left.localPosition = new Vector3(56f, -380f, 0f);
        beginnerUI.X_LeftTalkText.text = GetOneUITalk();
        UINpcShow(targetBeginnerID, beginnerUI.X_LeftNpcPoint);
    }
    /// <summary>
    /// 68---结束
    /// </summary>
    void Event68_End()
    {
        // Clears the flag set in IeEvent68_Start; steps 67 and 72 also set it and do not clear it
        // in their own ends.
        SystemTaskMgr.instance.IsShowOtherWindow = false;
        BeginnerUIChildHint();
        BeginnerTransHide();
        UINpcHint();
        if (currentTransform != null)
        {
            currentTransform.SetParent(currentTransformParent);
            currentTransform.SetSiblingIndex(currentTransformIndex);
            // Nulling after the restore means a repeated end call skips the restore instead of
            // reparenting twice.
            currentTransform = null;
        }
    }
    #endregion

    #region 69---回到海鲜加工车间，点击鱿鱼，完成第一次代工

    //这一个事件稍微有点特别，所以需要单独设置(以后加工厂出了新版，务必注意!!!变!!!)
    /// <summary>
    /// 69---开始
    /// </summary>
    void Event69_Start()
    {
        BeginnerTransShow();
        // The overlay was shown just before the coroutine starts; it is shown again after the
        // building is found.
        StartCoroutine(IeEvent69_Start());
    }
    IEnumerator IeEvent69_Start()
    {
        yield return null;
        // Hides the main interface's function collection buttons for the duration of the step.
        MainInterfaceNew.Instance.FuncCollBtnHide();
        // Polls every frame until the child production_sausage exists under the object tagged
        // sceneProductionBuild, calling FindWithTag each time.
        while (GameObject.FindWithTag("sceneProductionBuild").transform.Find("production_sausage") == null) { yield return null; }
        BeginnerTransShow();
        // Moves the camera for this step's target, then waits a frame before reading positions.
        ChangeCamera(targetBeginnerID);
        yield return null;
        currentTransform = GameObject.FindWithTag("sceneProductionBuild").transform.Find("production_sausage");
        // The world position is saved because z is overwritten two lines below; Event69_End writes
        // it back.
        EventVector = currentTransform.position;
        currentTransformParent = currentTransform.parent;
        currentTransformIndex = currentTransform.GetSiblingIndex();
        ProductionBuildingNew productionBuildingNew = currentTransform.GetComponent<ProductionBuildingNew>();
        // Raises the building's sort order to 2000 while it is highlighted; the end handler passes
        // 0 to lower it again.
        ChangeEvent_22BuildOrder(productionBuildingNew,2000);

        // Pushes the building to z = -95 while keeping its x and y, so it sits in front along the
        // z axis.
        currentTransform.position = new Vector3(currentTransform.position.x,currentTransform.position.y,-95f);
        // The hand points at the material background inside the production-state display rather
        // than at the building root.
        Transform trans2 = currentTransform.Find("StateShowNew/Productioning/MaterialBg");
        beginnerUI.Hand_Right.gameObject.SetActive(true);
        beginnerUI.Hand_Right.position = new Vector3(trans2.position.x,trans2.position.y,0f);
        beginnerUI.Hand_Right.localPosition = new Vector3(beginnerUI.Hand_Right.localPosition.x, beginnerUI.Hand_Right.localPosition.y, 0f) + new Vector3(30f, -20f, 0f);

        beginnerUI.X_Left.gameObject.SetActive(true);
        beginnerUI.X_Left.localPosition = new Vector3(-450f, 0f, 0f);
        beginnerUI.X_LeftTalkText.text = GetOneUITalk();
        UINpcShow(targetBeginnerID, beginnerUI.X_LeftNpcPoint);
    }
    /// <summary>
    /// 69---结束
    /// </summary>
    void Event69_End()
    {
        BeginnerTransHide();
        BeginnerUIChildHint();
        UINpcHint();
        if (currentTransform != null)
        {
            ProductionBuildingNew productionBuildingNew = currentTransform.GetComponent<ProductionBuildingNew>();
            ChangeEvent_22BuildOrder(productionBuildingNew,0);
            currentTransform.position = EventVector;
            currentTransform = null;
        }

        // Releases the camera lock and re-enables camera movement after the step.
        isCloseCameraMove = false;
        MyCameraCollerNew.Instance.IsCameraMove = true;
    }

    #endregion


    #region 70---进行渔场
    /// <summary>
    /// 70---开始
    /// </summary>
    void Event70_Start()
    {
        // As in step 67, the automatic start happens only when isStartGame is true; otherwise
        // StartBeginner_Event70 is the entry.
        if (isStartGame)
        {
            StartCoroutine(IeEvent70_Start());
        }
    }
    IEnumerator IeEvent70_Start()
    {
        while (SystemTaskManager.instance == null)
        {
            yield return null;
        }
        // The guide is shown only if JudgeBeginner_2 returns true for 200101; otherwise camera
        // movement is released and nothing is highlighted.
        if (SystemTaskManager.instance.JudgeBeginner_2(200101))
        {
            StartBeginner_Event70();
        }
        else
        {
            isCloseCameraMove = false;
            MyCameraCollerNew.Instance.IsCameraMove = true;
        }
    }
    void StartBeginner_Event70()
    {
        // Locks camera movement while the guide is up; Event70_End does not unlock it.
        isCloseCameraMove = true;
        StartCoroutine(IeStartBeginner_Event70());
    }
    IEnumerator IeStartBeginner_Event70()
    {
        // The bubble is filled before the one-frame yield, and the second overlay call comes after
        // it.
        BeginnerTransShow();
        beginnerUI.X_Left.gameObject.SetActive(true);
        beginnerUI.X_Left.localPosition = new Vector3(-500f, 90f, 0f);
        beginnerUI.X_LeftTalkText.text = GetOneUITalk();
        UINpcShow(targetBeginnerID, beginnerUI.X_LeftNpcPoint);
        yield return null;
        BeginnerTransShow(0, true, true, true, true);
    }
    /// <summary>
    /// 70---结束
    /// </summary>
    void Event70_End()
    {
        // Nothing was moved in step 70, so the end only hides.
        BeginnerUIChildHint();
        BeginnerTransHide();
        UINpcHint();
    }

    #endregion


    #region 71---去加工作分外层物体(海鲜产品)
    /// <summary>
    /// 71---开始
    /// </summary>
    void Event71_Start()
    {
        MainInterfaceNew.Instance.FuncCollBtnHide();
        // Shows the overlay with argument 1 before the coroutine starts searching for the wall
        // decoration.
        BeginnerTransShow(1);
        StartCoroutine(IeEvent71_Start());
    }
    IEnumerator IeEvent71_Start()
    {
        // The extra 0.1-second delay happens only when the game is starting.
        if (isStartGame)
        {
            yield return new WaitForSeconds(0.1f);
        }
        
        // Looks up once, then in the loop searches again and waits a frame until an object tagged
        // WallDecoration exists.
        GameObject wallDecoration = GameObject.FindWithTag("WallDecoration");
        while (wallDecoration == null)
        {
            wallDecoration = GameObject.FindWithTag("WallDecoration");
            yield return null;
        }
        Transform trans = wallDecoration.transform;
        ChangeCamera(targetBeginnerID);
        // Transform.Find treats '/' as a path separator but '|' as an ordinary character, so this
        // looks for a direct child with that exact name.
        currentTransform = trans.Find("WallDecoration|wallDecoration_0_1");
        EventVector = currentTransform.position;
        currentTransformParent = currentTransform.parent;
        currentTransformIndex = currentTransform.GetSiblingIndex();
        // Raises the sort order to 2000 during the step; Event71_End passes 0 inside its null
        // check.
        ChangeEvent55Materialrder(2000);
        currentTransform.position = new Vector3(currentTransform.position.x,currentTransform.position.y,-95f);
        yield return null;
        // The camera is moved a second time, one frame after the decoration's z was changed.
        ChangeCamera(targetBeginnerID);
        beginnerUI.Hand_Right.gameObject.SetActive(true);
        beginnerUI.Hand_Right.position = new Vector3(currentTransform.position.x, currentTransform.position.y, 0f);
        // The hand goes to the decoration's x and y with z = 0, then is offset by (90, 50) in
        // local units.
        beginnerUI.Hand_Right.localPosition = new Vector3(beginnerUI.Hand_Right.localPosition.x, beginnerUI.Hand_Right.localPosition.y, 0f) + new Vector3(90f, 50f, 0f);
        beginnerUI.X_Right.gameObject.SetActive(true);
        beginnerUI.X_Right.localPosition = new Vector3(-80f, 0f, 0f);
        beginnerUI.X_RightTalkText.text = GetOneUITalk();
        UINpcShow(targetBeginnerID, beginnerUI.X_RightNpcPoint);
    }
    /// <summary>
    /// 71---结束
    /// </summary>
    void Event71_End()
    {
        BeginnerTransHide();
        BeginnerUIChildHint();
        UINpcHint();
        if (currentTransform != null)
        {
            // Restores the saved world position before the sort order is lowered and the reference
            // is cleared.
            currentTransform.position = EventVector;
            ChangeEvent55Materialrder(0);
            currentTransform = null;
        }
    }
    #endregion


    #region 72---不参与的据点任务（战机建承包站）点击切记按钮
    //接上一步的，点击女兵进入贸易所，到此的时候，弹出了据点任务界面;之前载Group1里面,现在转到这里来执行（姑且说是注册好了）；这里所以无须等待开始第一次之后再展开
    /// <summary>
    /// 72---开始
    /// </summary>
    void Event72_Start()
    {
        // The overlay is shown right away, while the coroutine waits six frames and then for the
        // task window's animation.
        BeginnerTransShow();
        StartCoroutine(IeEvent72_Start());
    }
    IEnumerator IeEvent72_Start()
    {
        int i = 0;
        while (i < 6)
        {
            yield return null;
            i++;
        }
        while (SystemTaskMgr.instance == null) { yield return null; }
        SystemTaskMgr.instance.IsShowOtherWindow = true;
        while (SystemTaskMgr.instance.systemTaskUI.systemTaskAnim.isPlaying) { yield return null; }
        // The task window's commit button is the target; its parent and index are stored before it
        // is moved.
        currentTransform = SystemTaskMgr.instance.systemTaskUI.commitButton.transform;
        currentTransformParent = currentTransform.parent;
        currentTransformIndex = currentTransform.GetSiblingIndex();

        // The overlay is shown again just before the commit button is lifted under
        // OtherButtonParent.
        BeginnerTransShow();
        currentTransform.SetParent(beginnerUI.OtherButtonParent);
        beginnerUI.Hand_Right.gameObject.SetActive(true);
        beginnerUI.Hand_Right.position = SystemTaskMgr.instance.systemTaskUI.commitButton.transform.position;
        beginnerUI.Hand_Right.localPosition = new Vector3(beginnerUI.Hand_Right.localPosition.x, beginnerUI.Hand_Right.localPosition.y, 0f) + new Vector3(80f, 0f, 0f);
        beginnerUI.X_Left.gameObject.SetActive(true);
        beginnerUI.X_Left.localPosition = new Vector3(56f, -380f, 0f);
        beginnerUI.X_LeftTalkText.text = GetOneUITalk();
        UINpcShow(targetBeginnerID, beginnerUI.X_LeftNpcPoint);
    }
    /// <summary>
    /// 72---结束
    /// </summary>
    void Event72_End()
    {
        BeginnerUIChildHint();
        BeginnerTransHide();
        UINpcHint();
        if (currentTransform != null)
        {
            // Puts the commit button back under its saved parent and at its saved index.
            currentTransform.SetParent(currentTransformParent);
            currentTransform.SetSiblingIndex(currentTransformIndex);
            currentTransform = null;
        }
    }
    #endregion


    #region 73---进入海鲜产品车间
    void Event73_Start()
    {
        // Step 73 reuses step 11's coroutine and end handler unchanged.
        StartCoroutine(Ie_Event11());
    }
    void Event73_End()
    {
        // Delegates the cleanup to Event11_End.
        Event11_End();
    }
    #endregion


    #region 74---进入据点任务界面


    void Event74_Start()
    {
        // Hides the function buttons, shows the overlay and moves the camera synchronously, before
        // the coroutine's 0.1-second wait.
        MainInterfaceNew.Instance.FuncCollBtnHide();
        BeginnerTransShow();
        ChangeCamera(targetBeginnerID);
        StartCoroutine(IeEvent74_Start());
    }
    IEnumerator IeEvent74_Start()
    {
        yield return new WaitForSeconds(0.1f);
        BeginnerTransShow(1);
        // The IndentTask child is looked up under the object tagged InputBuilding; the same path
        // is searched again inside ChangeEvent74Materialrder.
        Transform trans = GameObject.FindWithTag("InputBuilding").transform;
        currentTransform = trans.Find("IndentTask");
        EventVector = currentTransform.position;
        currentTransformParent = currentTransform.parent;
        currentTransformIndex = currentTransform.GetSiblingIndex();
        // Raises the sprites of the indent task to sort order 2000 before pushing its z to -95.
        ChangeEvent74Materialrder(2000);
        currentTransform.position = new Vector3(currentTransform.position.x, currentTransform.position.y, -95f);
        yield return null;
        beginnerUI.Hand_Right.gameObject.SetActive(true);
        beginnerUI.Hand_Right.position = new Vector3(currentTransform.position.x, currentTransform.position.y, 0f);
        beginnerUI.Hand_Right.localPosition = new Vector3(beginnerUI.Hand_Right.localPosition.x, beginnerUI.Hand_Right.localPosition.y, 0f) + new Vector3(20f, 70f, 0f);

        beginnerUI.X_Right.gameObject.SetActive(true);
        beginnerUI.X_Right.localPosition = new Vector3(410f, 80f, 0f);
        beginnerUI.X_RightTalkText.text = GetOneUITalk();
        UINpcShow(targetBeginnerID, beginnerUI.X_RightNpcPoint);
    }
    /// <summary>
    /// Sets the same sortingOrder on three SpriteRenderers: IndentTaskSprite, indentHint, and State
    /// under indentHint. The lookup is repeated on every call, so the method does not depend on
    /// currentTransform.
    /// </summary>
    void ChangeEvent74Materialrder(int order)
    {
        Transform trans = GameObject.FindWithTag("InputBuilding").transform;
        Transform indentTrans = trans.Find("IndentTask");
        indentTrans.Find("IndentTaskSprite").GetComponent<SpriteRenderer>().sortingOrder = order;
        indentTrans.Find("indentHint").GetComponent<SpriteRenderer>().sortingOrder = order;
        indentTrans.Find("indentHint/State").GetComponent<SpriteRenderer>().sortingOrder = order;
    }
  
    void Event74_End()
    {
        BeginnerTransHide();
        BeginnerUIChildHint();
        UINpcHint();
        // Unlike steps 71 and 80, the sort order is reset outside the null check, so it runs even
        // if the coroutine never assigned currentTransform.
        ChangeEvent74Materialrder(0);
        if (currentTransform != null)
        {
            currentTransform.position = EventVector;
            currentTransform = null;
        }
    }
    #endregion


    #region 75---指引点击“申请鱿鱼任务”

    void Event75_Start()
    {
        // Shows the overlay first; the coroutine then waits for the indent task UI to open.
        BeginnerTransShow();
        StartCoroutine(IeEvent75_Start());
    }
    IEnumerator IeEvent75_Start()
    {
        //这里等一帧不够（导致下一关的该位置错误）因为先合起来，执行下面的情况了
        yield return new WaitForSeconds(0.05f);
        while (MyIndentTaskMgr2018.Instance == null) { yield return null; }
        // Waits until the material indent content's scale is no longer zero, which shows the panel
        // has started to appear.
        while (MyIndentTaskMgr2018.Instance.indentTask2018UI.MaterialIndentContent.localScale == Vector3.zero) { yield return null; }
        currentTransform = MyIndentTaskMgr2018.Instance.indentTask2018UI.CommitTaskBtn.transform;
        currentTransformParent = currentTransform.parent;
        currentTransformIndex = currentTransform.GetSiblingIndex();
        // A second overlay call just before the commit button is lifted.
        BeginnerTransShow();
        currentTransform.SetParent(beginnerUI.OtherButtonParent);
        beginnerUI.Hand_Right.gameObject.SetActive(true);
        // The hand is set from the button's world position, flattened to local z = 0, and shifted
        // 80 units right.
        beginnerUI.Hand_Right.position = MyIndentTaskMgr2018.Instance.indentTask2018UI.CommitTaskBtn.transform.position;
        beginnerUI.Hand_Right.localPosition = new Vector3(beginnerUI.Hand_Right.localPosition.x, beginnerUI.Hand_Right.localPosition.y,0f) + new Vector3(80f,0f,0f);
        beginnerUI.X_Left.gameObject.SetActive(true);
        beginnerUI.X_Left.localPosition = new Vector3(32f,-343f,0f);
        beginnerUI.X_LeftTalkText.text = GetOneUITalk();
        UINpcShow(targetBeginnerID, beginnerUI.X_LeftNpcPoint);
    }
    /// <summary>
    /// 75---结束
    /// </summary>
    void Event75_End()
    {
        BeginnerUIChildHint();
        BeginnerTransHide();
        UINpcHint();
        if (currentTransform!=null)
        {
            // Returns the commit button to its saved parent and index.
            currentTransform.SetParent(currentTransformParent);
            currentTransform.SetSiblingIndex(currentTransformIndex);
            currentTransform = null;
        }
    }
    #endregion


    #region 76---指引点击“生物”任务类型

    void Event76_Start()
    {
        BeginnerTransShow();
        StartCoroutine(IeEvent76_Start());
    }
    IEnumerator IeEvent76_Start()
    {
        // Two single-frame waits are used: one before polling the manager and one between the
        // overlay call and the reparenting.
        yield return null;
        while (MyIndentTaskMgr2018.Instance==null) { yield return null; }
        currentTransform = MyIndentTaskMgr2018.Instance.indentTask2018UI.BiologyIndentBtn.transform;
        currentTransformParent = currentTransform.parent;
        currentTransformIndex = currentTransform.GetSiblingIndex();
        BeginnerTransShow();
        yield return null;
        currentTransform.SetParent(beginnerUI.OtherButtonParent);
        beginnerUI.Hand_Right.gameObject.SetActive(true);
        // The hand is placed at the biology button's position, then offset 80 units right with
        // local z set to 0.
        beginnerUI.Hand_Right.position = currentTransform.position;
        beginnerUI.Hand_Right.localPosition = new Vector3(beginnerUI.Hand_Right.localPosition.x, beginnerUI.Hand_Right.localPosition.y, 0f) + new Vector3(80f, 0f, 0f);
        beginnerUI.X_Right.gameObject.SetActive(true);
        beginnerUI.X_Right.localPosition = new Vector3(-250f, 65f, 0f);
        beginnerUI.X_RightTalkText.text = GetOneUITalk();
        UINpcShow(targetBeginnerID, beginnerUI.X_RightNpcPoint);
    }
    /// <summary>
    /// 76---结束
    /// </summary>
    void Event76_End()
    {
        BeginnerUIChildHint();
        BeginnerTransHide();
        UINpcHint();
        if (currentTransform != null)
        {
            // Restores the biology button to its saved parent and index.
            currentTransform.SetParent(currentTransformParent);
            currentTransform.SetSiblingIndex(currentTransformIndex);
            currentTransform = null;
        }
    }

    #endregion


    #region 77---指引点击提示，六种优品代工按钮出来了（在777走到报名成功之后不播放第一句）

    void Event77_Start()
    {
        // Step 77 highlights nothing, so its coroutine only shows the bubble and NPC and makes the
        // second overlay call one frame later.
        StartCoroutine(IeEvent77_Start());
    }
    IEnumerator IeEvent77_Start()
    {
        BeginnerTransShow();
        beginnerUI.X_Left.gameObject.SetActive(true);
        beginnerUI.X_Left.localPosition = new Vector3(-280f, -115f, 0f);
        beginnerUI.X_LeftTalkText.text =GetOneUITalk();
        UINpcShow(targetBeginnerID, beginnerUI.X_LeftNpcPoint);
        yield return null;
        BeginnerTransShow(0,true,true,true,true);
    }
    void Event77_End()
    {
        // No transform was moved, so the end only hides.
        BeginnerUIChildHint();
        BeginnerTransHide();
        UINpcHint();
    }

    #endregion


    #region 78---优品代工---关闭具体任务界面（申请任务）

    void Event78_Start()
    {
        BeginnerTransShow();
        StartCoroutine(IeEvent78_Start());
    }
    IEnumerator IeEvent78_Start()
    {
        yield return null;
        while (MyIndentTaskMgr2018.Instance == null) { yield return null; }
        // The small close button of the indent task window is the target.
        currentTransform = MyIndentTaskMgr2018.Instance.indentTask2018UI.CloseButton_Small.transform;
        currentTransformParent = currentTransform.parent;
        currentTransformIndex = currentTransform.GetSiblingIndex();
        BeginnerTransShow();
        currentTransform.SetParent(beginnerUI.OtherButtonParent);
        beginnerUI.Hand_Right.gameObject.SetActive(true);
        beginnerUI.Hand_Right.position = currentTransform.position;
        // The hand offset here is (20, -10), smaller than the 80-unit shift used for the other
        // buttons.
        beginnerUI.Hand_Right.localPosition = new Vector3(beginnerUI.Hand_Right.localPosition.x, beginnerUI.Hand_Right.localPosition.y, 0f) + new Vector3(20f, -10f, 0f);
        beginnerUI.X_Left.gameObject.SetActive(true);
        beginnerUI.X_Left.localPosition = new Vector3(305f, 200f, 0f);
        beginnerUI.X_LeftTalkText.text = GetOneUITalk();
        UINpcShow(targetBeginnerID, beginnerUI.X_LeftNpcPoint);
    }

    void Event78_End()
    {
        BeginnerUIChildHint();
        BeginnerTransHide();
        UINpcHint();
        if (currentTransform != null)
        {
            // Puts the close button back in its saved slot.
            currentTransform.SetParent(currentTransformParent);
            currentTransform.SetSiblingIndex(currentTransformIndex);
            currentTransform = null;
        }
    }

    #endregion


    #region 79---第一次加工的时候，换了置顶 之前的点击加工的hint点击不了了加工之后即可点击（没有播放x左2的一句话）

    void Event79_Start()
    {
        BeginnerTransShow();
        StartCoroutine(IeEvent79_Start());
    }
    IEnumerator IeEvent79_Start()
    {
        yield return null;
        // After waiting for the right hint panel to exist, the next loop waits for its scale to
        // equal Vector3.one; Unity's Vector3 inequality uses a small tolerance, so near-one values
        // count as finished.
        while (MainInterfaceRightHint.instance == null) { yield return null; }
        //进行判断
        while (MainInterfaceRightHint.instance.transform.localScale != Vector3.one) { yield return null; }

        BeginnerTransShow();
        // Uses entry 0 of dicItem; its button, icon and content are each saved and lifted
        // separately.
        currentTransform = MainInterfaceRightHint.instance.dicItem[0].itemButton.transform;
        currentTransformParent = currentTransform.parent;
        currentTransformIndex = currentTransform.GetSiblingIndex();
        // The hint button is disabled while it is highlighted, and Event79_End re-enables it
        // before anything else.
        MainInterfaceRightHint.instance.dicItem[0].itemButton.enabled = false;

        //这三个不需要transform，只需要手指和左1的文字便可以了
        cuTrans_2 = MainInterfaceRightHint.instance.dicItem[0].icon;
        cuTransParent_2 = cuTrans_2.parent;
        cuTransIndex_2 = cuTrans_2.GetSiblingIndex();
        cuTrans_3= MainInterfaceRightHint.instance.dicItem[0].content.transform;
        cuTransParent_3 = cuTrans_3.parent;
        cuTransIndex_3 = cuTrans_3.GetSiblingIndex();


        currentTransform.SetParent(beginnerUI.OtherButtonParent);
        // The icon and content are lifted along with the button so all three stay above the
        // overlay; each keeps its own parent and index in the cuTrans fields.
        cuTrans_2.SetParent(beginnerUI.OtherButtonParent);
        cuTrans_3.SetParent(beginnerUI.OtherButtonParent);
        beginnerUI.Hand_Right.gameObject.SetActive(true);
        beginnerUI.Hand_Right.position = currentTransform.position;
        beginnerUI.Hand_Right.localPosition = new Vector3(beginnerUI.Hand_Right.localPosition.x, beginnerUI.Hand_Right.localPosition.y, 0f) + new Vector3(100f, -10f, 0f);

        beginnerUI.X_Left.gameObject.SetActive(true);
        // The bubble is positioned relative to the hand. For example, a hand at (400, 100, 0) puts
        // the bubble at (-150, -100, 0).
        beginnerUI.X_Left.localPosition = beginnerUI.Hand_Right.localPosition + new Vector3(-550f, -200f, 0f);
        beginnerUI.X_LeftTalkText.text = GetOneUITalk();
        UINpcShow(targetBeginnerID, beginnerUI.X_LeftNpcPoint);

        // This five-argument overlay call comes after the lifting, in the same frame, with no
        // yield in between.
        BeginnerTransShow(1,true,true,true,true);
    }

    void Event79_End()
    {
        MainInterfaceRightHint.instance.dicItem[0].itemButton.enabled = true;
        BeginnerUIChildHint();
        BeginnerTransHide();
        UINpcHint();
        if (currentTransform != null)
        {
            currentTransform.SetParent(currentTransformParent);
            currentTransform.SetSiblingIndex(currentTransformIndex);
            currentTransform = null;
        }
        // The icon and content are restored independently, so a missing one does not stop the
        // others from being restored.
        if (cuTrans_2!=null)
        {
            cuTrans_2.SetParent(cuTransParent_2);
            cuTrans_2.SetSiblingIndex(cuTransIndex_2);
            cuTrans_2 = null;
        }
        if (cuTrans_3 != null)
        {
            cuTrans_3.SetParent(cuTransParent_3);
            cuTrans_3.SetSiblingIndex(cuTransIndex_3);
            cuTrans_3 = null;
        }
    }

    #endregion

    #region 80---返回渔场解锁

    void Event80_Start()
    {
        // Same setup as step 71, except that the camera is moved only once and the five-argument
        // overlay call follows the bubble.
        MainInterfaceNew.Instance.FuncCollBtnHide();
        BeginnerTransShow(1);
        StartCoroutine(IeEvent80_Start());
    }
    IEnumerator IeEvent80_Start()
    {
        if (isStartGame)
        {
            yield return new WaitForSeconds(0.1f);
        }
        
        GameObject wallDecoration = GameObject.FindWithTag("WallDecoration");
        while (wallDecoration == null)
        {
            wallDecoration = GameObject.FindWithTag("WallDecoration");
            yield return null;
        }
        Transform trans = wallDecoration.transform;
        ChangeCamera(targetBeginnerID);
        // The same wall decoration child as in step 71 is highlighted again.
        currentTransform = trans.Find("WallDecoration|wallDecoration_0_1");
        EventVector = currentTransform.position;
        currentTransformParent = currentTransform.parent;
        currentTransformIndex = currentTransform.GetSiblingIndex();
        // Paired with ChangeEvent55Materialrder(0) inside the end handler's null check.
        ChangeEvent55Materialrder(2000);
        currentTransform.position = new Vector3(currentTransform.position.x, currentTransform.position.y, -95f);
        yield return null;
        beginnerUI.Hand_Right.gameObject.SetActive(true);
        beginnerUI.Hand_Right.position = new Vector3(currentTransform.position.x, currentTransform.position.y, 0f);
        beginnerUI.Hand_Right.localPosition = new Vector3(beginnerUI.Hand_Right.localPosition.x, beginnerUI.Hand_Right.localPosition.y, 0f) + new Vector3(90f, 50f, 0f);
        beginnerUI.X_Right.gameObject.SetActive(true);
        beginnerUI.X_Right.localPosition = new Vector3(-80f, 0f, 0f);
        beginnerUI.X_RightTalkText.text = GetOneUITalk();
        UINpcShow(targetBeginnerID, beginnerUI.X_RightNpcPoint);
        BeginnerTransShow(1, true, true, true, true);
    }
  
    void Event80_End()
    {
        BeginnerTransHide();
        BeginnerUIChildHint();
        UINpcHint();
        if (currentTransform != null)
        {
            currentTransform.position = EventVector;
            ChangeEvent55Materialrder(0);
            currentTransform = null;
        }

        // Like step 69, this end releases the camera lock and re-enables camera movement.
        isCloseCameraMove = false;
        MyCameraCollerNew.Instance.IsCameraMove = true;
    }

    #endregion


    #region 81---进车间

    void Event81_Start()
    {
        // Step 81 reuses step 11's coroutine and end handler unchanged.
        StartCoroutine(Ie_Event11());
    }

    void Event81_End()
    {
        Event11_End();
    }
    #endregion


    #region 82---商城购买

    /// <summary>
    /// 82---开始
    /// </summary>
    void Event82_Start()
    {
        // The automatic start delegates to step 12's start; StartBeginner_Event82 launches this
        // step's own coroutine.
        Event12_Start();
    }
    void StartBeginner_Event82()
    {
        BeginnerTransShow();
        StartCoroutine(Ie_Event82());
    }
    IEnumerator Ie_Event82()
    {
        // Sets the shop's isShowOtherWindow flag before waiting for its items.
        MyShoppingActivity2018.instance.isShowOtherWindow = true;
        // Waits until the commodity list has at least 8 children before picking one.
        while (MyShoppingActivity2018.instance.trans_CommodityItemContent.childCount < 8) { yield return null; }
        // Picks the number of frames to wait after the list fills: 3 normally, 7 when the game is
        // starting.
        int target = 3;
        if (isStartGame)
        {
            target = 7;
        }
        
        int i = 0;
        while (i<target)
        {
            yield return null;
            i++;
        }
        // isOpenShop keeps the highlight from being set up twice; Event82_End clears it so the
        // next run can highlight again.
        if (!isOpenShop)
        {
            isOpenShop = true;
            // Takes the ShopItem under the second child (index 1) of the commodity list.
            currentTransform = MyShoppingActivity2018.instance.trans_CommodityItemContent.GetChild(1).Find("ShopItem");
            currentTransformParent = currentTransform.parent;
            currentTransformIndex = currentTransform.GetSiblingIndex();
            BeginnerTransShow(1);
            currentTransform.SetParent(beginnerUI.OtherButtonParent);
            // Waits a frame after reparenting, then reads the buy-again button's position for the
            // top hand.
            yield return null;
            beginnerUI.Hand_Top.gameObject.SetActive(true);
            beginnerUI.Hand_Top.position = currentTransform.Find("BuyAgainExpendButton").position;
            beginnerUI.Hand_Top.localPosition = new Vector3(beginnerUI.Hand_Top.localPosition.x, beginnerUI.Hand_Top.localPosition.y, 0f) + new Vector3(80f, 30f, 0f);
            beginnerUI.X_Right.gameObject.SetActive(true);
            // The bubble is placed relative to the hand. For example, a hand at (100, -50, 0) puts
            // the bubble at (555, 160, 0).
            beginnerUI.X_Right.localPosition = beginnerUI.Hand_Top.localPosition + new Vector3(455f, 210f, 0f);
            beginnerUI.X_RightTalkText.text = GetOneUITalk();
            UINpcShow(targetBeginnerID, beginnerUI.X_RightNpcPoint);
        }
    }
    /// <summary>
    /// 82---结束
    /// </summary>
    void Event82_End()
    {
        // Runs step 12's end, then resets isOpenShop so a later run of step 82 can highlight the
        // shop item again.
        Event12_End();
        isOpenShop = false;
    }
    #endregion


    void Event83_Start()
    {
        // Starts the step 83 coroutine and does no other work synchronously.
        StartCoroutine(IeEvent83_Start());
    }
}
