/*
 * Runs beginner-guidance steps 148 to 170, and also finds the scene objects and builds the helper
 * NPCs those steps use. Most steps follow one pattern. A _Start method calls BeginnerTransShow and
 * starts a coroutine. The coroutine waits for its target UI: an instance appears, an animation
 * stops, a child count is reached, or a set number of frames passes. It then saves each target's
 * parent and sibling index in shared fields, moves the target onto a guidance parent, and places a
 * hand, a talk bubble and an NPC. The matching _End hides the hints and puts the targets back.
 * Because currentTransform, cuTrans_2 and cuTrans_3 are shared, a step's _End must restore its
 * objects before the next step's coroutine overwrites them. Many step numbers just forward to the
 * handlers for steps 11, 43, 147 and 148. GetTrans and IeInit look up the canvas, camera and map
 * points, and CreateSister and CreateBrother spawn sorted NPC copies from the pool.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using System.Collections.Generic;

public partial class BeginnerGuidanceManager2018 : MonoBehaviour
{
    /// <summary>
    /// Guidance coroutine for the shop step, also reused by steps 155, 161, 163 and 165 through
    /// Event148_Start. It moves three shop items into the step's container and points at their
    /// buy-again buttons.
    /// </summary>
    private System.Collections.IEnumerator Ie_Event148()
    {
        // Raised here and lowered only in Event148_End.
        MyShoppingActivity2018.instance.isShowOtherWindow = true;

        // Later code reads GetChild(2), GetChild(3) and GetChild(4), so at least five commodity
        // children must exist. With four children, GetChild(4) would throw.
        while(MyShoppingActivity2018.instance.trans_CommodityItemContent.childCount < 5)
        {
            yield return null;
        }

        // 调整原来商店位置 ===  位置至中心
        MyShoppingActivity2018.instance.trans_CommodityItemContent.localPosition = new Vector3(-830f, 0, 0);

        // 等待排序结束 , 再指定教学内容对象 ,  ===  启动协程 , 第几帧再继续往下执行
        int target = 3;
        // Frames to wait before reading items: 3 normally, 7 when isStartGame is true. The loop
        // below yields once per count, so 7 means seven frames.
        if(isStartGame == true) {
            target = 7;
        }
        for(int i = 0; i < target; i++)
        {
            yield return null; // wait for 1 frames before continuing
        }

        // isOpenShop makes the item moves happen once until Event148_End clears it. If this
        // coroutine runs again while the flag is set, only the BeginnerTransShow call at the end
        // runs.
        if(isOpenShop == false) {
            isOpenShop = true;

            // A failing Refresh is only logged, so the guidance still goes on to pick the items.
            try {
                MyShoppingActivity2018.instance.gridActiveController.Refresh();
            } catch(System.Exception e) {
                UnityEngine.Debug.Log(e);
            }

            // Each of the three items is the "ShopItem" under commodity children 2, 3 and 4. The
            // parent and sibling index are stored first so Event148_End can put each one back in
            // the same slot.
            currentTransform = MyShoppingActivity2018.instance.trans_CommodityItemContent.GetChild(2).Find("ShopItem");
            currentTransformParent = currentTransform.parent;
            currentTransformIndex = currentTransform.GetSiblingIndex();

            cuTrans_2 = MyShoppingActivity2018.instance.trans_CommodityItemContent.GetChild(3).Find("ShopItem");
            cuTransParent_2 = cuTrans_2.parent;
            cuTransIndex_2 = cuTrans_2.GetSiblingIndex();

            cuTrans_3 = MyShoppingActivity2018.instance.trans_CommodityItemContent.GetChild(4).Find("ShopItem");
            cuTransParent_3 = cuTrans_3.parent;
            cuTransIndex_3 = cuTrans_3.GetSiblingIndex();

            // When no BeginnerEvent_148Cont instance exists, the items stay under their shop
            // parents, but the bubble is still placed from cuTrans_3 below.
            if(BeginnerEvent_148Cont.instance != null) {
                currentTransform.SetParent(BeginnerEvent_148Cont.instance.transform);
                cuTrans_2.SetParent(BeginnerEvent_148Cont.instance.transform);
                cuTrans_3.SetParent(BeginnerEvent_148Cont.instance.transform);

                // Passes the "BuyAgainExpendButton" child of each of the three items, in the same
                // order as the items.
                BeginnerEvent_148Cont.instance.HandLocalPosiInit(true , true , true , 
                    currentTransform.Find("BuyAgainExpendButton") , 
                    cuTrans_2.Find("BuyAgainExpendButton") , 
                    cuTrans_3.Find("BuyAgainExpendButton"));
            }

            beginnerUI.X_Right.gameObject.SetActive(true);
            // The bubble goes 500 units to the right of the third item's local position, in
            // whatever parent that item has at this point.
            beginnerUI.X_Right.localPosition = cuTrans_3.localPosition + new Vector3(500 , 0 , 0);
            beginnerUI.X_RightTalkText.text = GetOneUITalk();
            UINpcShow(targetBeginnerID , beginnerUI.X_RightNpcPoint);
        }
        // Runs on every pass, whether or not the block above ran.
        BeginnerTransShow(0, true, true, true, true);
    }

    /// <summary>
    /// Undoes Ie_Event148. Each saved item goes back to its parent and sibling index, then its
    /// field is nulled, so a second call finds nothing to move.
    /// </summary>
    private void Event148_End()
    {
        /// 隐藏提示物体们哦
        BeginnerUIChildHint();
        BeginnerTransHide();
        UINpcHint();

        MyShoppingActivity2018.instance.isShowOtherWindow = false;

        // 还原新手指导 状态下原始对象的父节点
        if(currentTransform != null) {
            currentTransform.SetParent(currentTransformParent);
            currentTransform.SetSiblingIndex(currentTransformIndex);
            currentTransform = null;
        }

        if(cuTrans_2 != null) {
            cuTrans_2.SetParent(cuTransParent_2);
            cuTrans_2.SetSiblingIndex(cuTransIndex_2);
            cuTrans_2 = null;
        }

        if(cuTrans_3 != null) {
            cuTrans_3.SetParent(cuTransParent_3);
            cuTrans_3.SetSiblingIndex(cuTransIndex_3);
            cuTrans_3 = null;
        }

        // Closed only after the items have been moved out of its transform.
        if(BeginnerEvent_148Cont.instance != null) {
            BeginnerEvent_148Cont.instance.Close();
        }

        // Clearing the flag lets the next run of Ie_Event148, from a reused step, move fresh items
        // again.
        isOpenShop = false;
    }

    /// <summary>
    /// 新手指导  开启ui
    /// </summary>
    private void Event149_Start()
    {
        // Uses step 11's coroutine, and Event149_End uses step 11's end handler to match.
        StartCoroutine(Ie_Event11());
    }

    private void Event149_End()
    {
        Event11_End();
    }

    /// <summary>
    /// 新手指导  第二次打开商店并购物 切入点
    /// </summary>
    private void Event150_Start()
    {
        // Starts with the first argument set to 1, unlike most steps here, which pass 0.
        BeginnerTransShow(1, false, false, true, true);

        StartCoroutine(IeEvent150_Start());
    }

    private System.Collections.IEnumerator IeEvent150_Start()
    {
        // One frame passes before the collection is forced open.
        yield return null;

        MainInterfaceNew.Instance._FunctionalCollectionButton();    // 强行 展开后  下方主界面成就排行榜…… 动画还得等待收缩完成后 , 所以下面要缓冲

        yield return new WaitForSeconds(.1f);   // 缓冲开启后……

        // Turned off so the layout group does not rearrange the other buttons while the
        // achievement button is moved out. Event150_End turns it back on.
        MainInterfaceNew.Instance.ui.FC_LayoutGroup.enabled = false;

        currentTransform = MainInterfaceNew.Instance.achievementButton.transform;
        currentTransformParent = currentTransform.parent;
        currentTransformIndex = currentTransform.GetSiblingIndex();

        // 等待 数据更新后……
        while(MainInterfaceNew.Instance.fcb_Rect.anchoredPosition.y < -1.0f) {
            yield return null;
        }

        // Three more frames pass after the panel settles, before the button is moved.
        for(int i = 0; i < 3; i++) {
            yield return null;
        }

        // SetParent keeps the world position, so the localPosition read just below is already in
        // OtherButtonParent's space. The hand and bubble offsets therefore apply in that space.
        currentTransform.SetParent(beginnerUI.OtherButtonParent);

        beginnerUI.Hand_Top.gameObject.SetActive(true);
        beginnerUI.Hand_Top.localPosition = currentTransform.localPosition + new Vector3(40 , 20 , 0);

        beginnerUI.X_Left.gameObject.SetActive(true);
        beginnerUI.X_Left.localPosition = currentTransform.localPosition + new Vector3(-420 , 320 , 0);
        beginnerUI.X_LeftTalkText.text = GetOneUITalk();
        UINpcShow(targetBeginnerID , beginnerUI.X_LeftNpcPoint);
    }

    private void Event150_End()
    {
        BeginnerUIChildHint();
        BeginnerTransHide();
        UINpcHint();

        // Puts the achievement button back at its saved parent and index, then turns the layout
        // group on again.
        if(currentTransform != null) {
            currentTransform.SetParent(currentTransformParent);
            currentTransform.SetSiblingIndex(currentTransformIndex);
        }

        MainInterfaceNew.Instance.ui.FC_LayoutGroup.enabled = true;
    }

    private void Event151_Start()
    {
        BeginnerTransShow(0, false, false, true, true);

        StartCoroutine(IeEvent151_Start());
    }

    private System.Collections.IEnumerator IeEvent151_Start()
    {
        // Waits briefly, then until the achievement manager exists and its opening animation has
        // stopped, before reading any items.
        yield return new WaitForSeconds(.1f);

        while(AchievementMgr2018.Instance == null) {
            yield return null;
        }

        AchievementMgr2018.Instance.IsShowOtherWindow = true;

        while(AchievementMgr2018.Instance.ui.AchievementAnim.isPlaying) {
            yield return null;
        }

        // Targets the ReceiveButton of the first achievement item, child 0. The content therefore
        // needs at least one item by now.
        currentTransform = AchievementMgr2018.Instance.ui.AchievementItemContent.GetChild(0).GetComponent<AchievementItemCont2018>().achievementItemUI.ReceiveButton.transform;
        currentTransformParent = currentTransform.parent;
        currentTransformIndex = currentTransform.GetSiblingIndex();

        currentTransform.SetParent(beginnerUI.OtherButtonParent);

        beginnerUI.Hand_Right.gameObject.SetActive(true);
        beginnerUI.Hand_Right.localPosition = currentTransform.localPosition + new Vector3(50 , 0 , 0);

        beginnerUI.X_Right.gameObject.SetActive(true);
        // Uses a fixed bubble position rather than one relative to the button.
        beginnerUI.X_Right.localPosition = new Vector3(420 , 65 , 0);
        beginnerUI.X_RightTalkText.text = GetOneUITalk();
        UINpcShow(targetBeginnerID , beginnerUI.X_RightNpcPoint);
    }

    private void Event151_End()
    {
        // Clears the flag set in IeEvent151_Start, then moves the receive button back.
        AchievementMgr2018.Instance.IsShowOtherWindow = false;

        BeginnerUIChildHint();
        BeginnerTransHide();
        UINpcHint();

        if(currentTransform != null) {
            currentTransform.SetParent(currentTransformParent);
            currentTransform.SetSiblingIndex(currentTransformIndex);
        }
    }

    /// <summary>
    /// 新手指导------成就系统 : 弹窗处
    /// </summary>
    private void Event152_Start()
    {
        BeginnerTransShow(0, false, false, true, true);

        StartCoroutine(IeEvent152_Start());
    }

    private System.Collections.IEnumerator IeEvent152_Start()
    {
        yield return new WaitForSeconds(.1f);

        // Waits for the receive panel and for its animation to finish before moving its
        // direct-receive button.
        while(AchievementReceivePanelCont.instance == null) {
            yield return null;
        }

        while(AchievementReceivePanelCont.instance.achievementReceivePanelUI.AchievementReceiveAnim.isPlaying) {
            yield return null;
        }

        currentTransform = AchievementReceivePanelCont.instance.achievementReceivePanelUI.DirectReceiveButton.transform;
        currentTransformParent = currentTransform.parent;
        currentTransformIndex = currentTransform.GetSiblingIndex();

        currentTransform.SetParent(beginnerUI.OtherButtonParent);

        beginnerUI.Hand_Right.gameObject.SetActive(true);
        // Only the hand is shown in this step; no bubble or NPC is set up.
        beginnerUI.Hand_Right.localPosition = currentTransform.localPosition + new Vector3(80 , 20 , 0);
    }

    private void Event152_End()
    {
        BeginnerUIChildHint();
        BeginnerTransHide();
        UINpcHint();

        if(currentTransform != null) {
            currentTransform.SetParent(currentTransformParent);
            currentTransform.SetSiblingIndex(currentTransformIndex);
        }
    }

    /// <summary>
    /// 新手指导 ---- 成就系统 : 获取一次领取后初始化
    /// </summary>
    private void Event153_Start()
    {
        StartCoroutine(IeEvent153_Start());
    }

    private System.Collections.IEnumerator IeEvent153_Start()
    {
        // Cleared again in Event153_End.
        AchievementMgr2018.Instance.IsShowOtherWindow = true;

        // Shows the guidance with the first two flags false, sets up the bubble and NPC, then one
        // frame later calls BeginnerTransShow again with all four flags true.
        BeginnerTransShow(0, false, false, true, true);
        beginnerUI.X_Right.gameObject.SetActive(true);
        beginnerUI.X_Right.localPosition = new Vector3(420 , 65 , 0);
        beginnerUI.X_RightTalkText.text = GetOneUITalk();
        UINpcShow(targetBeginnerID , beginnerUI.X_RightNpcPoint);

        yield return null;

        BeginnerTransShow(0, true, true, true, true);
    }

    private void Event153_End()
    {
        AchievementMgr2018.Instance.IsShowOtherWindow = false;
        BeginnerUIChildHint();
        BeginnerTransHide();
        UINpcHint();
    }

    /// <summary>
    /// 新手指导 ---- 第一次获取皮肤时操作
    /// </summary>
    private void Event154_Start()
    {
        // Steps 154, 160, 162 and 164 all forward to step 147's handlers.
        Event147_Start();   // 开启
    }

    private void Event154_End()
    {
        Event147_End();
    }

    /// <summary>
    /// 新手指导  开启ui  =====================================  第二次购物新手指导   引导进入商店
    /// </summary>
    private void Event155_Start()
    {
        // Steps 155, 161, 163 and 165 reuse step 148's start, StartBeginner and end handlers. Each
        // run depends on Event148_End having reset isOpenShop.
        Event148_Start();
    }

    private void StartBeginner_Event155()
    {
        StartBeginner_Event148();
    }

    private void Event155_End()
    {
        Event148_End();
    }

    /// <summary>
    /// 开放简易商店说明
    /// </summary>
    private void Event156_Start()
    {
        StartCoroutine(Ie_Event11());
    }

    private void Event156_End()
    {
        Event11_End();
    }

    /// <summary>
    /// 开放快捷按钮说明
    /// </summary>
    private void Event157_Start()
    {
        BeginnerTransShow(0, false, false, true, true);

        StartCoroutine(IeEvent157_Start());
    }

    private System.Collections.IEnumerator IeEvent157_Start()
    {
        yield return null;

        // Waits for the hint instance, then until its scale equals Vector3.one. Unity's Vector3 !=
        // compares approximately, so a scale within rounding of one counts.
        while(MainInterfaceRightHint.instance == null) {
            yield return null;
        }

        while(MainInterfaceRightHint.instance.transform.localScale != Vector3.one) {
            yield return null;
        }

        BeginnerTransShow(0, false, false, true, true);

        // Entry 3 of dicItem supplies three separate pieces: the button, the icon and the content.
        // Each has its parent and index saved, because all three are moved onto OtherButtonParent.
        currentTransform = MainInterfaceRightHint.instance.dicItem[3].itemButton.transform;
        currentTransformParent = currentTransform.parent;
        currentTransformIndex = currentTransform.GetSiblingIndex();

        cuTrans_2 = MainInterfaceRightHint.instance.dicItem[3].icon;
        cuTransParent_2 = cuTrans_2.parent;
        cuTransIndex_2 = cuTrans_2.GetSiblingIndex();

        cuTrans_3 = MainInterfaceRightHint.instance.dicItem[3].content.transform;
        cuTransParent_3 = cuTrans_3.parent;
        cuTransIndex_3 = cuTrans_3.GetSiblingIndex();

        currentTransform.SetParent(beginnerUI.OtherButtonParent);
        cuTrans_2.SetParent(beginnerUI.OtherButtonParent);
        cuTrans_3.SetParent(beginnerUI.OtherButtonParent);

        beginnerUI.Hand_Right.gameObject.SetActive(true);
        // The hand takes the button's world position, then its local z is set to 0 and it is
        // shifted by (100, -10).
        beginnerUI.Hand_Right.position = currentTransform.position;
        beginnerUI.Hand_Right.localPosition = new Vector3( beginnerUI.Hand_Right.localPosition.x , beginnerUI.Hand_Right.localPosition.y , 0 ) + new Vector3(100, -10, 0);

        beginnerUI.X_Left.gameObject.SetActive(true);
        // The bubble is placed relative to the hand, not the button, so it follows the hand's
        // final position.
        beginnerUI.X_Left.localPosition = beginnerUI.Hand_Right.localPosition + new Vector3(-550, -200, 0);
        beginnerUI.X_LeftTalkText.text = GetOneUITalk();
        UINpcShow(targetBeginnerID , beginnerUI.X_LeftNpcPoint);

        BeginnerTransShow(0, true, true, true, true);
    }

    private void Event157_End()
    {
        BeginnerUIChildHint();
        BeginnerTransHide();
        UINpcHint();

        // Puts back all three pieces from step 157 and nulls their fields.
        if(currentTransform != null) {
            currentTransform.SetParent(currentTransformParent);
            currentTransform.SetSiblingIndex(currentTransformIndex);
            currentTransform = null;
        }

        if(cuTrans_2 != null) {
            cuTrans_2.SetParent(cuTransParent_2);
            cuTrans_2.SetSiblingIndex(cuTransIndex_2);
            cuTrans_2 = null;
        }

        if(cuTrans_3 != null) {
            cuTrans_3.SetParent(cuTransParent_3);
            cuTrans_3.SetSiblingIndex(cuTransIndex_3);
            cuTrans_3 = null;
        }
    }

    /// <summary>
    /// 引导点击主界面层级UI
    /// </summary>
    private void Event158_Start()
    {
        // Hides the function collection buttons before the map step begins.
        MainInterfaceNew.Instance.FuncCollBtnHide();
        BeginnerTransShow(0, false, false, true, true);

        StartCoroutine(IeEvent158_Start());
    }

    private System.Collections.IEnumerator IeEvent158_Start()
    {
        yield return null;

        while(MySceneTravelBusinessman.Instance == null) {
            yield return null;
        }

        // Moves the camera point onto the businessman's x and y, with z set to 0.
        Vector3 cameraPos = new Vector3(
            MySceneTravelBusinessman.Instance.transform.position.x , 
            MySceneTravelBusinessman.Instance.transform.position.y , 0);
        cameraPoint.position = cameraPos;
        MySceneTravelBusinessman.Instance.IsStartBrginner = true;
        // One frame passes after IsStartBrginner is set, before the child transforms are looked up
        // and their z changed.
        yield return null;
        Transform tbTrans = MySceneTravelBusinessman.Instance.transform.Find("NpcTopHint/TravelBusinessman");
        // Sets the businessman's z to -95 and its expression box's z to 0. Event158_End sets these
        // back to 0 and -20.
        tbTrans.position = new Vector3(tbTrans.position.x , tbTrans.position.y , -95);
        Transform ebTrans = MySceneTravelBusinessman.Instance.transform.Find("NpcTopHint/TravelBusinessman/ExpressionBox");
        ebTrans.position = new Vector3(ebTrans.position.x , ebTrans.position.y , 0);

        beginnerUI.Hand_Right.gameObject.SetActive(true);
        beginnerUI.Hand_Right.position = new Vector3(MySceneTravelBusinessman.Instance.transform.position.x , MySceneTravelBusinessman.Instance.transform.position.y , 0);
        // Same hand placement as step 157: copy the world position, set local z to 0, then add
        // (20, 80).
        beginnerUI.Hand_Right.localPosition = new Vector3( beginnerUI.Hand_Right.localPosition.x , beginnerUI.Hand_Right.localPosition.y , 0 ) + new Vector3(20, 80, 0);

        beginnerUI.X_Left.gameObject.SetActive(true);
        beginnerUI.X_Left.localPosition = new Vector3(-477, 0, 0);
        beginnerUI.X_LeftTalkText.text = GetOneUITalk();
        UINpcShow(targetBeginnerID , beginnerUI.X_LeftNpcPoint);
    }

    private void Event158_End()
    {
        BeginnerUIChildHint();
        BeginnerTransHide();
        UINpcHint();

        // The z values are only reset if the businessman still exists.
        if(MySceneTravelBusinessman.Instance != null) {
            Transform tbTrans = MySceneTravelBusinessman.Instance.transform.Find("NpcTopHint/TravelBusinessman");
            tbTrans.position = new Vector3(tbTrans.position.x , tbTrans.position.y , 0);
            Transform ebTrans = MySceneTravelBusinessman.Instance.transform.Find("NpcTopHint/TravelBusinessman/ExpressionBox");
            ebTrans.position = new Vector3(ebTrans.position.x , ebTrans.position.y , -20);
        }
    }

    /// <summary>
    /// 引导购买包子功能
    /// </summary>
    private void Event159_Start()
    {
        BeginnerTransShow(0, false, false, true, true);

        StartCoroutine(IeEvent159_Start());
    }

    private System.Collections.IEnumerator IeEvent159_Start()
    {
        // Six frames pass first, then the coroutine waits for the businessman window and until its
        // animation stops.
        for(int i = 0; i < 6; i++)
        {
            yield return null; // wait for 1 frames before continuing
        }

        while(TravelBusinessmanMgr2018.Instance == null) {
            yield return null;
        }

        while(TravelBusinessmanMgr2018.Instance.businessman2018UI.BusinessmanAnim.isPlaying == true) {
            yield return null;
        }

        BeginnerTransShow(0, true, true, true, true);
        beginnerUI.X_Left.gameObject.SetActive(true);
        beginnerUI.X_Left.localPosition = new Vector3(-660, 165, 0);
        beginnerUI.X_LeftTalkText.text = GetOneUITalk();
        UINpcShow(targetBeginnerID , beginnerUI.X_LeftNpcPoint);
    }

    private void Event159_End()
    {
        BeginnerUIChildHint();
        BeginnerTransHide();
        UINpcHint();
    }

    /// <summary>
    /// 开放高级商店说明
    /// </summary>
    private void Event160_Start()
    {
        Event147_Start();
    }

    private void Event160_End()
    {
        Event147_End();
    }

    /// <summary>
    /// 第三次进入商店购买
    /// </summary>
    private void Event161_Start()
    {
        Event148_Start();
    }

    private void StartBeginner_Event161()
    {
        StartBeginner_Event148();
    }

    private void Event161_End()
    {
        Event148_End();
    }

    /// <summary>
    /// 进入初级商店说明
    /// </summary>
    private void Event162_Start()
    {
        Event147_Start();
    }

    private void Event162_End()
    {
        Event147_End();
    }

    /// <summary>
    /// 第四次进入商店购买
    /// </summary>
    private void Event163_Start()
    {
        Event148_Start();
    }

    private void StartBeginner_Event163()
    {
        StartBeginner_Event148();
    }

    private void Event163_End()
    {
        Event148_End();
    }

    /// <summary>
    /// 进入高级商店说明
    /// </summary>
    private void Event164_Start()
    {
        Event147_Start();
    }

    private void Event164_End()
    {
        Event147_End();
    }

    /// <summary>
    /// 第五次进商店购买
    /// </summary>
    private void Event165_Start()
    {
        Event148_Start();
    }

    private void StartBeginner_Event165()
    {
        StartBeginner_Event148();
    }

    private void Event165_End()
    {
        Event148_End();
    }

    /// <summary>
    /// 新手引导  开启文本
    /// </summary>
    private void Event166_Start()
    {
        // Steps 166 and 156 reuse step 11, and step 167 reuses step 43.
        StartCoroutine(Ie_Event11());
    }

    private void Event166_End()
    {
        Event11_End();
    }

    /// <summary>
    /// 开放自动飞行按钮引导
    /// </summary>
    private void Event167_Start()
    {
        Event43_Start();
    }

    private void Event167_End()
    {
        Event43_End();
    }

    /// <summary>
    /// 引导孵蛋
    /// </summary>
    private void Event168_Start()
    {
        // Shows the guidance with all four flags false and runs the IeEvent120_Start coroutine.
        BeginnerTransShow(0, false, false, false, false);

        StartCoroutine(IeEvent120_Start());
    }

    /// <summary>
    /// Moves the third egg-pool button into the window's "Beginner" child and disables the close
    /// button, so the window cannot be closed during this step.
    /// </summary>
    private System.Collections.IEnumerator IeEvent168_Start()
    {
        yield return new WaitForSeconds(.05f);

        while(BuyEggNew.instance == null) {
            yield return null;
        }

        yield return new WaitForSeconds(.05f);

        Transform trans = BuyEggNew.instance.transform.Find("Beginner");

        BuyEggNew.instance.ThirdEggPoolButton.transform.SetParent(trans);
        BuyEggNew.instance.btn_Close.enabled = false;

        trans.gameObject.SetActive(true);

        beginnerUI.Hand_Right.gameObject.SetActive(true);
        // The hand offset is measured from the button's local position under "Beginner".
        beginnerUI.Hand_Right.localPosition = BuyEggNew.instance.ThirdEggPoolButton.transform.localPosition + new Vector3(120, -220, 0);

        beginnerUI.X_Left.gameObject.SetActive(true);
        beginnerUI.X_Left.localPosition = new Vector3( -335 , -146 , 0);
        beginnerUI.X_LeftTalkText.text = GetOneUITalk();
        UINpcShow(targetBeginnerID , beginnerUI.X_LeftNpcPoint);
    }

    private void Event168_End()
    {
        BeginnerUIChildHint();
        BeginnerTransHide();
        UINpcHint();

        // SetParent makes the button the last child of fourBtnParents; no sibling index was saved
        // for it.
        BuyEggNew.instance.ThirdEggPoolButton.transform.SetParent(BuyEggNew.instance.fourBtnParents);
        BuyEggNew.instance.btn_Close.enabled = true;

        BuyEggNew.instance.transform.Find("Beginner").gameObject.SetActive(false);
    }

    /// <summary>
    /// 开启回蛋蛋池 , 显示按钮 , 强化 购买蛋 , 购买金额
    /// </summary>
    private void Event169_Start()
    {
        // Shows the guidance with the first argument 1 and runs the IeEvent121_Start coroutine.
        BeginnerTransShow(1, false, false, true, true);

        StartCoroutine(IeEvent121_Start());
    }

    private System.Collections.IEnumerator IeEvent169_Start()
    {
        yield return new WaitForSeconds(.04f);

        while(MyFindEggAllEggPoolControler.instance == null) {
            yield return null;
        }

        // 临时记录原始父节点
        currentTransform = MyFindEggAllEggPoolControler.instance.btn_TicketBuyButton.transform;
        currentTransformParent = currentTransform.parent;
        currentTransformIndex = currentTransform.GetSiblingIndex();

        // One frame passes between saving the ticket button's parent and moving it.
        yield return null;

        currentTransform.SetParent(beginnerUI.OtherButtonParent);

        beginnerUI.Hand_Top.gameObject.SetActive(true);
        // The hand sits at (75, 25) from the button's local position under OtherButtonParent.
        beginnerUI.Hand_Top.localPosition = currentTransform.localPosition + new Vector3(75 , 25 , 0);

        beginnerUI.X_Left.gameObject.SetActive(true);
        beginnerUI.X_Left.localPosition = new Vector3(-200, -250, 0);
        beginnerUI.X_LeftTalkText.text = GetOneUITalk();
        UINpcShow(targetBeginnerID , beginnerUI.X_LeftNpcPoint);
    }

    private void Event169_End()
    {
        BeginnerUIChildHint();
        BeginnerTransHide();
        UINpcHint();

        if(currentTransform != null) {
            currentTransform.SetParent(currentTransformParent);
            currentTransform.SetSiblingIndex(currentTransformIndex);
        }
    }

    /// <summary>
    /// 开启最后的简易说明    重置物体位置~
    /// </summary>
    private void Event170_Start()
    {
        // Returns at once. The setup for this step sits in StartBeginner_Event170 and
        // IeEvent170_Start.
        return;
    }

    private void StartBeginner_Event170()
    {
        BeginnerTransShow(0, false, false, true, true);

        StartCoroutine(IeEvent170_Start());
    }

    private System.Collections.IEnumerator IeEvent170_Start()
    {
        // Five frames pass before the bubble and NPC are shown, then BeginnerTransShow runs with
        // all four flags true.
        for(int i = 0; i < 5; i++)
        {
            yield return null; // wait for 1 frames before continuing
        }

        beginnerUI.X_Left.gameObject.SetActive(true);
        beginnerUI.X_Left.localPosition = new Vector3( -540 , -165 , 0);
        beginnerUI.X_LeftTalkText.text = GetOneUITalk();
        UINpcShow(targetBeginnerID , beginnerUI.X_LeftNpcPoint);

        BeginnerTransShow(0, true, true, true, true);
    }

    private void Event170_End()
    {
        BeginnerUIChildHint();
        BeginnerTransHide();
        UINpcHint();
    }

    #region 获取脚本初始化
    // 场景内物体拉取  ===  设置速度较慢 , 延迟设置原因是避免性能峰值 , 保证帧数平稳
    private void GetTrans()
    {
        // Both lookups go by full path, so renaming any canvas node on these paths breaks them.
        ui_Panel = GameObject.Find("Canvas/MainCanvas/Panel").transform;
        ui_Prompt = GameObject.Find("Canvas/MainCanvas/Prompt").transform;

        Transform cont_Beg = GameObject.FindWithTag("BeginnerCont").transform;
        Transform trans;
        // With an empty BeginnerCont, a pooled "Beginner" object is spawned and renamed. The
        // rename lets the Find("Beginner") in the else branch locate it when GetTrans runs again.
        if(cont_Beg.childCount == 0) {
            trans = MyPoolManager.instance.GetGameObj("Beginner", cont_Beg).transform;
            trans.name = "Beginner";
        } else {
            trans = GameObject.FindWithTag("BeginnerCont").transform.Find("Beginner");
        }
        beginnerUI = new BeginnerUI(trans);

        // The manager is added and initialized before the hands get their particle components.
        BeginnerGuidanceMgr mg = trans.gameObject.AddComponent<BeginnerGuidanceMgr>();
        mg.Init();

        beginnerUI.Hand_Right.gameObject.AddComponent<BeginnerHand_Particle>();
        beginnerUI.Hand_Left.gameObject.AddComponent<BeginnerHand_Particle>();
        beginnerUI.Hand_Top.gameObject.AddComponent<BeginnerHand_Particle>();

        cameraPoint = GameObject.FindWithTag("CameraPoint").transform;
        // Saves the camera point's position and the orthographic size before any step moves them;
        // step 158, for one, sets cameraPoint.position.
        originCameraPointPos = cameraPoint.position;
        mycamera = cameraPoint.Find("MainCamera").GetComponent<Camera>();
        originCameraSize = mycamera.orthographicSize;

        // StartCoroutine runs IeInit's first FindSceneTransform call right away. That lookup has
        // been tried once before AddUINpc runs.
        StartCoroutine(IeInit());

        AddUINpc();
    }

    private System.Collections.IEnumerator IeInit()
    {
        int count = 0;

        FindSceneTransform();

        // Repeats once per frame until all five references are found. The count reaches 300 after
        // 300 failed passes, and from then on every further failed frame logs the error again.
        while(npcPoint == null || mainTaskNpcPoint == null || sister2018 == null || brother2018 == null || robot2018 == null) {
            count++;

            if(count >= 300)    // 若未找到  则发送报错命令
            {
                DebugLogError("BeginnerGuidanceManager2018.FindSceneTransform() 未找到场景物体");
            }

            FindSceneTransform();

            yield return null;
        }

        // Set only after the loop has found all five references.
        isGetSceneCom = true;   // 场景物体查找完全
    }

    private void FindSceneTransform()
    {
        npcPoint = GameObject.FindWithTag("BigmapPoint").transform.Find("BigMapRoot/AllNPCRoot/NpcPoint");
        mainTaskNpcPoint = GameObject.FindWithTag("BigmapPoint").transform.Find("BigMapRoot/AllNPCRoot/MainTaskNpcPoint");

        // The sister and brother are only looked up once npcPoint is found. robot2018 comes from
        // MySceneX instead and stays null while that instance is missing.
        if(npcPoint != null) {
            sister2018 = npcPoint.Find("Sister2018");
            brother2018 = npcPoint.Find("Brother2018");

            if(MySceneX.instance != null) {
                robot2018 = MySceneX.instance.transform;
            } else {
                UnityEngine.Debug.LogError("BeginnerGuidanceManager2018 MySceneX.instance == null");
            }
        }
    }
    #endregion

    #region 创建本地物体
    // 创建物体
    private void CreateSister()
    {
        // Uses NPC data key 1 here; CreateBrother uses key 2. Both spawn from the pool under
        // npcPoint.
        MyNpc npc = MyDictionary.dicMyNpcDate[1];
        sisterBeginner = MyPoolManager.instance.GetOnePrefab(npc.npcPrefabID , npcPoint);
        sisterBeginner.GetChild(0).gameObject.SetActive(true);
        sisterBeginner.name = "BeginnerSister";

        sisterBeginnerUI = new BeginnerNpcUI(sisterBeginner);

        // The top hint is spawned from the pool as a child of the NPC. Its y is then set from
        // npc.npcUIOffset_Y.
        Transform tr = MyPoolManager.instance.GetOnePrefab("NpcTopHint" , sisterBeginner);
        tr.localScale = Vector3.one;

        NpcTopHint npcTopHint = new NpcTopHint(tr);

        // 赋值
        sisterBeginnerUI.BeginnerTopHint = npcTopHint;

        // UI内文本汉化
        TopHintInit(npcTopHint , MyDictionary.dicLanguageTable["SisterName"][MyData.LanguageID]);

        sisterBeginner.localScale = new Vector3(0.74f , 0.74f, 0.74f);
        tr.localPosition = new Vector3(tr.localPosition.x , npc.npcUIOffset_Y , tr.localPosition.z);

        // 修改布局层级
        sisterBeginnerUI.Npc_Obj.GetComponent<MeshRenderer>().sortingOrder = 2000;
        sisterBeginnerUI.BeginnerTopHint.Npc_TopHint.GetComponent<Canvas>().sortingOrder = 2000;
        sisterBeginnerUI.BeginnerTopHint.TextBox.GetComponent<SpriteRenderer>().sortingOrder = 2000;
        sisterBeginnerUI.BeginnerTopHint.ExpressionBox.GetComponent<SpriteRenderer>().sortingOrder = 2000;
        sisterBeginnerUI.BeginnerTopHint.ExpressionSprite.transform.GetComponent<SpriteRenderer>().sortingOrder = 2000;

        // Left inactive after it is built.
        sisterBeginner.gameObject.SetActive(false);
    }

    private void CreateBrother()
    {
        // Same build as CreateSister, using key 2, the "BrotherName" text and the name
        // "BeginnerBrother".
        MyNpc npc = MyDictionary.dicMyNpcDate[2];
        brotherBeginner = MyPoolManager.instance.GetOnePrefab(npc.npcPrefabID , npcPoint);
        brotherBeginner.GetChild(0).gameObject.SetActive(true);
        brotherBeginner.name = "BeginnerBrother";

        brotherBeginnerUI = new BeginnerNpcUI(brotherBeginner);

        Transform tr = MyPoolManager.instance.GetOnePrefab("NpcTopHint" , brotherBeginner);
        tr.localScale = Vector3.one;

        NpcTopHint npcTopHint = new NpcTopHint(tr);

        // 赋值
        brotherBeginnerUI.BeginnerTopHint = npcTopHint;

        // UI内文本汉化
        TopHintInit(npcTopHint , MyDictionary.dicLanguageTable["BrotherName"][MyData.LanguageID]);

        brotherBeginner.localScale = new Vector3(0.74f , 0.74f, 0.74f);
        tr.localPosition = new Vector3(tr.localPosition.x , npc.npcUIOffset_Y , tr.localPosition.z);

        // 修改布局层级
        brotherBeginnerUI.Npc_Obj.GetComponent<MeshRenderer>().sortingOrder = 2000;
        brotherBeginnerUI.BeginnerTopHint.Npc_TopHint.GetComponent<Canvas>().sortingOrder = 2000;
        brotherBeginnerUI.BeginnerTopHint.TextBox.GetComponent<SpriteRenderer>().sortingOrder = 2000;
        brotherBeginnerUI.BeginnerTopHint.ExpressionBox.GetComponent<SpriteRenderer>().sortingOrder = 2000;
        brotherBeginnerUI.BeginnerTopHint.ExpressionSprite.transform.GetComponent<SpriteRenderer>().sortingOrder = 2000;

        brotherBeginner.gameObject.SetActive(false);
    }
    #endregion
}
