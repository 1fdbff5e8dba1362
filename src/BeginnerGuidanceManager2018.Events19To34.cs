/*
 * Drives beginner tutorial steps 19 to 34, where each step has a Start that shows the guidance
 * overlay and usually runs a coroutine, and an End that hides the overlay and undoes what Start
 * changed. UI targets such as buttons, list items and info panels are found once their window
 * exists and its opening animation has finished. Their parent and sibling index are saved in
 * currentTransform, currentTransformParent and currentTransformIndex, or in the cuTrans_2 trio,
 * and they are moved under beginnerUI.OtherButtonParent with a hand pointer beside them. Scene
 * targets such as the sausage production building and the material shelf instead get their
 * renderers' sortingOrder raised to 2000, and in some steps z set to -95, with the old position
 * kept in EventVector. The End methods restore parent and index, or reset order to 0 and position,
 * and then clear currentTransform, so a step's End must run before the next Start reuses these
 * shared fields.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine.UI;
using Anima2D;

public partial class BeginnerGuidanceManager2018 : MonoBehaviour
{
    #region Event_19
    /// <summary>
    /// 改变19提示的渲染顺序 (1035->改变主界面生产筒渲染顺序,改变箭头渲染顺序)
    /// </summary>
    /// <param name="productionBuildingNew"></param>
    /// <param name="order"></param>
    private void ChangeEvent_19BuildOrder(ProductionBuildingNew productionBuildingNew, int order)
    {
        // Gives the platform sprite, the green arrow sprite and the mesh on ProductionBuilding's
        // first child the same order, so the three parts draw as one layer; each of these child
        // paths must exist on the building.
        productionBuildingNew.transform.Find("CanRotateTrans/pingtai").GetComponent<SpriteRenderer>().sortingOrder = order;
        productionBuildingNew.transform.Find("StateShowNew/NoneStateHint/lvjiantou").GetComponent<SpriteRenderer>().sortingOrder = order;
        productionBuildingNew.transform.Find("CanRotateTrans/ProductionBuilding").GetChild(0).GetComponent<MeshRenderer>().sortingOrder = order;
    }

    /// <summary>
    /// 创建新手19教程角( 1035)
    /// </summary>
    private void Event19_End()
    {
        // Hides the overlay, scene talk, UI hint children and NPC. If a building is still held, it
        // drops its renderers back to order 0, returns it to the position saved in EventVector,
        // and clears currentTransform so the next step starts with no target.
        BeginnerTransHide();
        SceneTalkEvent_End();
        BeginnerUIChildHint();
        UINpcHint();
        if (currentTransform != null)
        {
            ProductionBuildingNew productionBuildingNew_0 = currentTransform.GetComponent<ProductionBuildingNew>();
            ChangeEvent_19BuildOrder(productionBuildingNew_0, 0);
            currentTransform.position = EventVector;
            currentTransform = null;
        }
    }
    #endregion

    /// <summary>
    /// 教程20的开始
    /// </summary>
    private void Event20_Start()
    {
        // Shows the overlay at once and leaves finding the button to the coroutine, because the
        // info panel may not exist in this frame.
        BeginnerTransShow(1, false, false, true);
        StartCoroutine(IeEvent20_Start());
    }

    /// <summary>
    /// After a 0.2 s delay, waits for the building info panel singleton and records the
    /// change-creature button's parent and sibling index for Event20_End. It moves the button above
    /// the overlay only after the panel's open animation stops.
    /// </summary>
    private IEnumerator IeEvent20_Start()
    {
        yield return new WaitForSeconds(0.2f);
        //等待信息显示加载完成
        while (ProductionBuildingInforShow.Instance == null)
        {
            yield return null;
        }
        //把改变生物状态按钮的transform赋值
        currentTransform = ProductionBuildingInforShow.Instance.changeBiologyButton.transform;
        //把改变生物状态按钮的父物体赋值
        currentTransformParent = currentTransform.parent;
        //把改变生物状态按钮的SiblingIndex赋值
        currentTransformIndex = currentTransform.GetSiblingIndex();
        //等待动画加载完成
        while(ProductionBuildingInforShow.Instance.BuildInforShowAnim.isPlaying)
        {
            // SetParent keeps the world position and recomputes localPosition in
            // OtherButtonParent's space, so the hand offset is read after reparenting; a button
            // landing at (200, 100) there puts the hand at (250, 60).
            yield return null;
        }
        //把Btn_ChangeLive按钮设置成childHint的子物体
        currentTransform.SetParent(beginnerUI.OtherButtonParent);
        //激活手指箭头
        beginnerUI.Hand_Right.gameObject.SetActive(true);
        //设置手指箭头的坐标
        beginnerUI.Hand_Right.localPosition = currentTransform.localPosition + new Vector3(50, -40, 0);
    }

    /// <summary>
    /// Returns the button to its recorded parent and then to its recorded index. The index must be
    /// set after SetParent, because it counts among the new siblings.
    /// </summary>
    private void Event20_End()
    {
        BeginnerUIChildHint();
        BeginnerTransHide();
        if (currentTransform != null)
        {
            currentTransform.SetParent(currentTransformParent);
            currentTransform.SetSiblingIndex(currentTransformIndex);
            currentTransform = null;
        }
        
    }

    #region Event_21
    /// <summary>
    /// 教程21的开始
    /// </summary>
    private void Event21_Start()
    {
        // Like step 20, the window is awaited in a coroutine rather than assumed to exist.
        BeginnerTransShow(1, false, false, true);
        StartCoroutine(IeEvent21_Start());
    }

    /// <summary>
    /// Waits 0.1 s and for the creature-choice window, flags IsShowOtherWindow, then waits another
    /// 0.1 s before polling isPlaying. It then lifts two objects above the overlay: the first child
    /// of the first creature item, and the AllInformationPrompt2018 panel. Each keeps its own saved
    /// parent and index.
    /// </summary>
    private IEnumerator IeEvent21_Start()
    {
        yield return new WaitForSeconds(0.1f);
        
        //等待信息显示加载完成
        while (ProBuildingChoBio2018Mgr.instance == null)
        {
            yield return null;
        }
        ///声明打开生物窗口时不打开别的
        ProBuildingChoBio2018Mgr.instance.IsShowOtherWindow = true;
        //等待面板动画开始加载
        yield return new WaitForSeconds(0.1f);
        //等待信息显示加载完成
        while (ProBuildingChoBio2018Mgr.instance.ui.buildChooseBiologyAnim.isPlaying)
        {
            // Once the animation ends, the hand first moves to Button_ChooseBio's world position,
            // then its local z is forced to 0 before adding (60, -20, 0), so it stays in the UI
            // plane. The NPC talker goes to local (88, 115) with the next talk line.
            yield return null;
        }
        //把窗口生物实例赋值
        currentTransform = ProBuildingChoBio2018Mgr.instance.ui.biologyItemContent.GetChild(0).GetChild(0);
        //把窗口生物实例赋值
        currentTransformParent = currentTransform.parent;
        //把窗口生物实例赋值
        currentTransformIndex = currentTransform.GetSiblingIndex();
        //把窗口生物信息实例赋值
        cuTrans_2 = AllInformationPrompt2018.Instance.transform;
        //把窗口生物信息实例赋值
        cuTransParent_2 = cuTrans_2.parent;
        //把窗口生物信息实例赋值
        cuTransIndex_2 = cuTrans_2.GetSiblingIndex();
        //设置窗口生物实例的父物体
        currentTransform.SetParent(beginnerUI.OtherButtonParent);
        //设置窗口生物信息实例的父物体
        cuTrans_2.SetParent(beginnerUI.OtherButtonParent);
        //激活手指箭头
        beginnerUI.Hand_Right.gameObject.SetActive(true);
        //把箭头放到preferButton上
        beginnerUI.Hand_Right.position = currentTransform.Find("Button_ChooseBio").position;
        //设置箭头坐标
        beginnerUI.Hand_Right.localPosition =new Vector3( beginnerUI.Hand_Right.localPosition.x, beginnerUI.Hand_Right.localPosition.y, 0) + new Vector3(60, -20, 0);
        //激活npc
        beginnerUI.X_Left.gameObject.SetActive(true);
        //设置npc坐标
        beginnerUI.X_Left.localPosition = new Vector3(88, 115, 0);
        //设置语言
        beginnerUI.X_LeftTalkText.text = GetOneUITalk();
        //显示小说提示npc
        UINpcShow(  targetBeginnerID, beginnerUI.X_LeftNpcPoint);
    }


    /// <summary>
    /// Each lifted object is checked and restored on its own, parent before sibling index, and its
    /// field is cleared so a later End cannot restore it twice.
    /// </summary>
    private void Event21_End()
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
    }
    #endregion

    #region Event_22

    /// <summary>
    /// Unlike the UI steps, this one targets the sausage production building in the scene and keeps
    /// its world position in EventVector for Event22_End.
    /// </summary>
    private void Event22_Start()
    {
        MainInterfaceNew.Instance.FuncCollBtnHide();
        BeginnerTransShow(1, false, false, true);
        SceneTalkEvent_Start();
        StartCoroutine(IeEvent22_Start());
       
    }

    /// <summary>
    /// Polls every frame until production_sausage exists under the sceneProductionBuild-tagged
    /// object; the tag lookup is repeated each frame.
    /// </summary>
    private IEnumerator IeEvent22_Start()
    {
        while (GameObject.FindWithTag("sceneProductionBuild").transform.Find("production_sausage")==null)
        {
            yield return null;
        }
        currentTransform = GameObject.FindWithTag("sceneProductionBuild").transform.Find("production_sausage");
        EventVector = currentTransform.position;
        currentTransformParent = currentTransform.parent;
        currentTransformIndex = currentTransform.GetSiblingIndex();
        ProductionBuildingNew productionBuildingNew = currentTransform.GetComponent<ProductionBuildingNew>();
        // Waits until fourFoot_Point has a child, because ChangeEvent_22BuildOrder raises the
        // creature's sprite meshes only when that child exists.
        while (productionBuildingNew.fourFoot_Point.childCount < 1)
        {
            yield return null;
        }
        // The overlay is shown a second time, now with the second and third flags true, only after
        // the building and its creature are ready.
        BeginnerTransShow(1, true, true, true);
        ChangeEvent_22BuildOrder(productionBuildingNew, 2000);
    }

    /// <summary>
    /// Applies one order to the platform sprite, the first mesh under ProductionBuilding, the
    /// Productioning children, and the first creature under fourFoot_Point. Productioning children
    /// are handled by index: 0 to 10 must carry a SpriteRenderer, 11 a Canvas, and 12 onward are
    /// left alone. With 13 children, 11 sprites and one canvas change and the last keeps its order.
    /// </summary>
    private void ChangeEvent_22BuildOrder(ProductionBuildingNew productionBuildingNew,int order)
    {
        productionBuildingNew.transform.Find("CanRotateTrans/pingtai").GetComponent<SpriteRenderer>().sortingOrder = order;
        productionBuildingNew.transform.Find("CanRotateTrans/ProductionBuilding").GetChild(0).GetComponent<MeshRenderer>().sortingOrder = order;
        Transform productioning = productionBuildingNew.transform.Find("StateShowNew/Productioning");
        for (int i = 0; i < productioning.childCount; i++)
        {
            if (i < 11)
            {
                productioning.GetChild(i).GetComponent<SpriteRenderer>().sortingOrder = order;
            }
            else if (i == 11)
            {
                productioning.GetChild(i).GetComponent<Canvas>().sortingOrder = order;
            }
        }
        // With no creature under fourFoot_Point, the creature part is skipped; this lets Event25
        // call the method without waiting. Otherwise every child of the creature's first child
        // must carry an Anima2D SpriteMeshInstance.
        Transform realEB_Clone;
        if (productionBuildingNew.fourFoot_Point.childCount > 0)
        {
            realEB_Clone = productionBuildingNew.fourFoot_Point.GetChild(0);
        }
        else
        {
            realEB_Clone = null;
        }
        if (realEB_Clone!=null)
        {
            Transform meshTrans = realEB_Clone.GetChild(0);
            for (int i = 0; i < meshTrans.childCount; i++)
            {
                meshTrans.GetChild(i).GetComponent<SpriteMeshInstance>().sortingOrder = order;
            }
        }
    }
    /// <summary>
    /// Resets the building only if the coroutine had found it. Order 0 and the position in
    /// EventVector undo the raise, and clearing currentTransform stops a second reset.
    /// </summary>
    private void Event22_End()
    {
        BeginnerTransHide();
        SceneTalkEvent_End();
        BeginnerUIChildHint();
        UINpcHint();
        if (currentTransform != null)
        {

           
            ProductionBuildingNew productionBuildingNew = currentTransform.GetComponent<ProductionBuildingNew>();
            ChangeEvent_22BuildOrder(productionBuildingNew, 0);
            currentTransform.position = EventVector;

            currentTransform = null;
        }
    }
    #endregion

    #region Event_23
    /// <summary>
    /// Same building lookup as step 22, but the building is also pushed to z = -95 and the hand
    /// points at it.
    /// </summary>
    private void Event23_Start()
    {
        MainInterfaceNew.Instance.FuncCollBtnHide();
        BeginnerTransShow(1, false, false, true);
        SceneTalkEvent_Start();
        StartCoroutine(IeEvent23_Start());
    }

    /// <summary>
    /// Shows the overlay once only and raises the building after the creature under fourFoot_Point
    /// appears.
    /// </summary>
    private IEnumerator IeEvent23_Start()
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
        while (productionBuildingNew.fourFoot_Point.childCount < 1)
        {
            yield return null;
        }
        ChangeEvent_22BuildOrder(productionBuildingNew, 2000);
        // Only z changes; x and y stay, and the unmoved position saved in EventVector is what
        // Event23_End restores.
        currentTransform.position = new Vector3(currentTransform.position.x, currentTransform.position.y,-95);
        beginnerUI.Hand_Right.gameObject.SetActive(true);
        // The hand takes the building's world x and y with z = 0; its local z is then zeroed again
        // before adding (30, 100, 0), which puts it above the building in the hand's parent space.
        beginnerUI.Hand_Right.position = new Vector3(currentTransform.position.x, currentTransform.position.y, 0);
        beginnerUI.Hand_Right.localPosition = new Vector3( beginnerUI.Hand_Right.localPosition.x, beginnerUI.Hand_Right.localPosition.y, 0) + new Vector3(30, 100, 0);
    }

    /// <summary>
    /// Same undo as Event22_End.
    /// </summary>
    private void Event23_End()
    {
        BeginnerTransHide();
        SceneTalkEvent_End();
        BeginnerUIChildHint();
        UINpcHint();
        if (currentTransform != null)
        {


            ProductionBuildingNew productionBuildingNew = currentTransform.GetComponent<ProductionBuildingNew>();
            ChangeEvent_22BuildOrder(productionBuildingNew, 0);
            currentTransform.position = EventVector;

            currentTransform = null;
        }
    }
    #endregion

    #region Event_24

    private void Event24_Start()
    {
        BeginnerTransShow(1, false, false, true);
        StartCoroutine(IeEvent24_Start());
    }

    /// <summary>
    /// Same sequence as IeEvent20_Start, but for the accelerate button. Parent and index are saved
    /// before the animation wait, and the hand is placed (50, -40) from the button after
    /// reparenting.
    /// </summary>
    private IEnumerator IeEvent24_Start()
    {
        yield return new WaitForSeconds(0.1f);
        //等待信息显示加载完成
        while (ProductionBuildingInforShow.Instance == null)
        {
            yield return null;
        }
        //把加速按钮的transform赋值
        currentTransform = ProductionBuildingInforShow.Instance.accelerateButton.transform;
        //把加速按钮的父物体赋值
        currentTransformParent = currentTransform.parent;
        //把加速按钮的SiblingIndex赋值
        currentTransformIndex = currentTransform.GetSiblingIndex();
        //等待动画加载完成
        while (ProductionBuildingInforShow.Instance.BuildInforShowAnim.isPlaying)
        {
            yield return null;
        }
        //把加速按钮设置成OtherButtonParent的子物体
        currentTransform.SetParent(beginnerUI.OtherButtonParent);
        //激活手指箭头
        beginnerUI.Hand_Right.gameObject.SetActive(true);
        //设置手指箭头的坐标
        beginnerUI.Hand_Right.localPosition = currentTransform.localPosition + new Vector3(50, -40, 0);
    }

    /// <summary>
    /// Besides what Event20_End does, it also hides the UI NPC.
    /// </summary>
    private void Event24_End()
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
    #endregion

    #region Event_25
    /// <summary>
    /// Hides the function-collection button and shows the overlay and scene talk. The coroutine
    /// then raises the building and points at its material background.
    /// </summary>
    private void Event25_Start()
    {
        MainInterfaceNew.Instance.FuncCollBtnHide();
        BeginnerTransShow(1, false, false, true);
        SceneTalkEvent_Start();
        StartCoroutine(IeEvent25_Start());

    }

    private IEnumerator IeEvent25_Start()
    {
        while (GameObject.FindWithTag("sceneProductionBuild").transform.Find("production_sausage") == null)
        {
            yield return null;
        }
        BeginnerTransShow(1, false, false, true);
        currentTransform = GameObject.FindWithTag("sceneProductionBuild").transform.Find("production_sausage");
        EventVector = currentTransform.position;
        currentTransformParent = currentTransform.parent;
        currentTransformIndex = currentTransform.GetSiblingIndex();
        // This step does not wait for a creature under fourFoot_Point; ChangeEvent_22BuildOrder
        // skips that part when none exists.
        ProductionBuildingNew productionBuildingNew = currentTransform.GetComponent<ProductionBuildingNew>();
        ChangeEvent_22BuildOrder(productionBuildingNew, 2000);
        currentTransform.position = new Vector3(currentTransform.position.x, currentTransform.position.y, -95);
        // The hand points at MaterialBg. Its world x and y are used with z forced to 0, then it is
        // offset (30, -20, 0) in local space.
        Transform trans2 = currentTransform.Find("StateShowNew/Productioning/MaterialBg");
        beginnerUI.Hand_Right.gameObject.SetActive(true);
        beginnerUI.Hand_Right.position = new Vector3(trans2.position.x, trans2.position.y, 0);
        beginnerUI.Hand_Right.localPosition = new Vector3(beginnerUI.Hand_Right.localPosition.x, beginnerUI.Hand_Right.localPosition.y, 0) + new Vector3(30, -20, 0);

    }

    /// <summary>
    /// Teardown order: the overlay, scene talk, UI hint children and NPC go first, then the
    /// building is reset to order 0 and its saved position before the reward below.
    /// </summary>
    private void Event25_End()
    {
        BeginnerTransHide();
        SceneTalkEvent_End();
        BeginnerUIChildHint();
        UINpcHint();
        if (currentTransform != null)
        {

            ProductionBuildingNew productionBuildingNew = currentTransform.GetComponent<ProductionBuildingNew>();
            ChangeEvent_22BuildOrder(productionBuildingNew, 0);
            currentTransform.position = EventVector;

        }
        int pickExpOut = 15;
        // Flies the 15 experience from the material background of the building the step found and
        // then grants the same amount, so the visual and the real gain match; a step ended before
        // the building was found grants it without the flight. currentTransform is cleared only
        // after this lookup.
        if (currentTransform != null)
        {
            MyTools.PickThing(currentTransform.Find("StateShowNew/Productioning/MaterialBg"), pickExpOut, FlyType.exp, true);
        }

        MyGDEController.ExpUp(pickExpOut);
        currentTransform = null;
    }
    #endregion

    #region Event_26

    /// <summary>
    /// Step 26 reuses step 11's coroutine and end handler unchanged, so any change to those also
    /// changes this step.
    /// </summary>
    private void Event26_Start()
    {
        StartCoroutine(Ie_Event11());
    }

    private void Event26_End()
    {
        Event11_End();
    }
    #endregion

    #region Event_27
    /// <summary>
    /// Step 27 forwards each of its three entry points to the step 12 counterpart.
    /// </summary>
    private void Event27_Start()
    {
        Event12_Start();
    }

    private void StartBeginner_Event27()
    {
        StartBeginner_Event12();
    }
    private void Event27_End()
    {
        Event12_End();
    }
    #endregion

    #region Event_28
    /// <summary>
    /// 28,29用的
    /// </summary>
    private void Event28_Start()
    {
        BeginnerTransShow(1, false, false, true);
        SceneTalkEvent_Start();
        StartCoroutine(IeEvent28_Start());
    }

    /// <summary>
    /// For two frames, keeps npcPoint active and hides the edit screen's cost hint whenever that
    /// screen exists. After the screen appears, it repeats both checks, records the OK button's
    /// parent and index, and waits 0.1 s. It then waits until the sellMaterialShelf-tagged object
    /// has a child, raises the shelf to 2000, and only then lifts the button.
    /// </summary>
    private IEnumerator IeEvent28_Start()
    {
        int ii = 0;
        if (!npcPoint.gameObject.activeSelf)
        {
            npcPoint.gameObject.SetActive(true);
        }
        // ii counts passes, so the body runs exactly twice, yielding one frame after each.
        while (ii < 2)
        {
            ii++;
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

        //等待编辑界面激活
        while (MyEditActivity.instance == null)
        {
            yield return null;
        }
        if (MyEditActivity.instance != null && MyEditActivity.instance.transBuyCostHint.gameObject.activeSelf)
        {
            MyEditActivity.instance.transBuyCostHint.gameObject.SetActive(false);
        }
        if (!npcPoint.gameObject.activeSelf)
        {
            npcPoint.gameObject.SetActive(true);
        }
        BeginnerTransShow(1, false, false, true);

        currentTransform = MyEditActivity.instance.btnOkButton.transform;
        currentTransformParent = currentTransform.parent;
        currentTransformIndex = currentTransform.GetSiblingIndex();
        yield return new WaitForSeconds(0.1f);

        
        //等待编辑界面背包面板生成
        while (GameObject.FindWithTag("sellMaterialShelf").transform.childCount == 0)
        {
            yield return null;
        }
        
        // The shelf is raised only once its first child exists, because ChangeEvent28Materialrder
        // reads GetChild(0) of the tagged object.
        ChangeEvent28Materialrder(2000);
        if (!npcPoint.gameObject.activeSelf)
        {
            npcPoint.gameObject.SetActive(true);
        }
        //禁用布局组件,解除其他组件影响
        MyEditActivity.instance.transEditorMode.GetComponent<ContentSizeFitter>().enabled = false;
        // With the layout group and size fitter off, moving the OK button out of transEditorMode
        // does not make the group rearrange its remaining children. Event28_End turns both back on
        // after returning the button.
        MyEditActivity.instance.transEditorMode.GetComponent<HorizontalLayoutGroup>().enabled = false;
        currentTransform.SetParent(beginnerUI.OtherButtonParent);
        beginnerUI.Hand_Top.gameObject.SetActive(true);
        // Uses Hand_Top rather than Hand_Right, offset (40, 30) from the button's localPosition in
        // OtherButtonParent space.
        beginnerUI.Hand_Top.localPosition = currentTransform.localPosition + new Vector3(40, 30, 0);
   
    }
    /// <summary>
    /// 改变渲染层级
    /// </summary>
    /// <param name="order"></param>
    private void ChangeEvent28Materialrder(int order)
    {
        // Raises the shelf's lower sprite and every child of prefab_1_1, each of which must carry
        // a SpriteRenderer. It finds the shelf by tag itself, so it does not depend on
        // currentTransform.
        Transform sellMaterialShelfTrans = GameObject.FindWithTag("sellMaterialShelf").transform.GetChild(0);
        if (sellMaterialShelfTrans == null)
        {
            return;
        }
        sellMaterialShelfTrans.Find("materialShelf/material_shelf_down").GetComponent<SpriteRenderer>().sortingOrder = order;
        Transform bgSprite = sellMaterialShelfTrans.Find("prefab_1_1");
        for (int i =0;i < bgSprite.childCount;i++)
        {
            bgSprite.GetChild(i).GetComponent<SpriteRenderer>().sortingOrder = order;
        }


    }

    /// <summary>
    /// The shelf is lowered and the OK button returned to its index before the layout components
    /// are re-enabled, so the group lays the button out in its old slot. The cost hint hidden by
    /// the coroutine is then shown again and the edit screen closed.
    /// </summary>
    private void Event28_End()
    {
        MainInterfaceNew.Instance.FuncCollBtnHide();
        BeginnerTransHide();
        SceneTalkEvent_End();
        BeginnerUIChildHint();
        UINpcHint();
        ChangeEvent28Materialrder(0);
        if (currentTransform != null)
        {
            currentTransform.SetParent(currentTransformParent);
            currentTransform.SetSiblingIndex(currentTransformIndex);
            currentTransform = null;
        }
        //启用布局组件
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
    #endregion

    #region Event_29
    /// <summary>
    /// 先拍个人物
    /// </summary>
    private void Event29_Start()
    {
        // Passes five arguments to BeginnerTransShow, with 0 as the first where other steps pass
        // 1. It switches the camera for this beginner ID and spawns the pooled BeginnerEvent_10
        // prompt under ui_Prompt, with a drawing-content component initialised from
        // GetOneBeginnerDrawingID.
        BeginnerTransShow(0, false, false, true, false);
        ChangeCamera(targetBeginnerID);
        GameObject go = MyPoolManager.instance.GetGameObj("BeginnerEvent_10", ui_Prompt);
        BeginnerEvent_GetDrawingCont beginnerEvent_GetDrawingCont = go.AddComponent<BeginnerEvent_GetDrawingCont>();
        beginnerEvent_GetDrawingCont.Init(GetOneBeginnerDrawingID());

        // The NPC talker is placed at local (-500, -410) with the next talk line.
        beginnerUI.X_Left.gameObject.SetActive(true);
        //设置npc坐标
        beginnerUI.X_Left.localPosition = new Vector3(-500, -410, 0);
        //设置语言
        beginnerUI.X_LeftTalkText.text = GetOneUITalk();
        //显示小说提示npc
        UINpcShow(  targetBeginnerID, beginnerUI.X_LeftNpcPoint);
    }
    /// <summary>
    /// Nothing was reparented or raised here, so the End only hides the overlay, hint children and
    /// NPC.
    /// </summary>
    private void Event29_End()
    {
        BeginnerTransHide();
        BeginnerUIChildHint();
        UINpcHint();
    }
    #endregion

    #region Event_30
    /// <summary>
    /// 物体海鲜材料台(28已经请求达成制订热狗了,直接取背包中的食材)
    /// </summary>
    private void Event30_Start()
    {
        BeginnerTransShow(1, false, false, true);
        SceneTalkEvent_Start();
        StartCoroutine(IeEvent30_Start());
    }
    /// <summary>
    /// Waits one frame, takes the first child of the sellMaterialShelf-tagged object, saves its
    /// position, raises it to 2000 and moves it to z = -95. After another frame, the hand is placed
    /// from EventVector's x and y, which the z move left unchanged, offset (25, 40, 0).
    /// </summary>
    private IEnumerator IeEvent30_Start()
    {
        yield return null;
        currentTransform = GameObject.FindWithTag("sellMaterialShelf").transform.GetChild(0);
        EventVector = currentTransform.position;
        currentTransformParent = currentTransform.parent;
        currentTransformIndex = currentTransform.GetSiblingIndex(); ;
        // ChangeEvent30Materialrder reads currentTransform for the material sprites, so
        // currentTransform must be assigned before this call.
        ChangeEvent30Materialrder(2000);
        currentTransform.position = new Vector3(currentTransform.position.x, currentTransform.position.y, -95);

        yield return null;
        beginnerUI.Hand_Right.gameObject.SetActive(true);
        beginnerUI.Hand_Right.position = new Vector3(EventVector.x, EventVector.y, 0);
        beginnerUI.Hand_Right.localPosition = new Vector3(beginnerUI.Hand_Right.localPosition.x, beginnerUI.Hand_Right.localPosition.y, 0) + new Vector3(25, 40, 0);
    }
    /// <summary>
    /// 改变渲染层级
    /// </summary>
    /// <param name="order"></param>
    private void ChangeEvent30Materialrder(int order)
    {
        // Raises the shelf's lower sprite, the number-hint Canvas and the gold arrow found through
        // the tag. It also raises each child sprite under materialShelf/material/sprite found
        // through currentTransform, so callers must still hold the shelf there.
        Transform sellMaterialShelfTrans = GameObject.FindWithTag("sellMaterialShelf").transform.GetChild(0);
        if (sellMaterialShelfTrans == null)
        {
            return;
        }
        sellMaterialShelfTrans.Find("materialShelf/material_shelf_down").GetComponent<SpriteRenderer>().sortingOrder = order;
        sellMaterialShelfTrans.Find("MaterialNumberHint").GetComponent<Canvas>().sortingOrder = order;
        sellMaterialShelfTrans.Find("ShopGoldShow/AddImage/lvjiantou").GetComponent<SpriteRenderer>().sortingOrder = order;
        Transform materialClone = currentTransform.Find("materialShelf/material/sprite");
        for (int i = 0; i < materialClone.childCount; i++)
        {
            materialClone.GetChild(i).GetComponent<SpriteRenderer>().sortingOrder = order;
        }


    }

    /// <summary>
    /// The position is restored and the sprites lowered before currentTransform is cleared, because
    /// ChangeEvent30Materialrder still reads it.
    /// </summary>
    private void Event30_End()
    {
        BeginnerTransHide();
        SceneTalkEvent_End();
        BeginnerUIChildHint();
        UINpcHint();
        if (currentTransform != null)
        {
            currentTransform.position = EventVector;
            ChangeEvent30Materialrder(0);
            currentTransform = null;
        }

    }
    #endregion

    #region Event_31
    private void Event31_Start()
    {
        BeginnerTransShow(1, false, false, true);
        StartCoroutine(IeEvent31_Start());
    }

    /// <summary>
    /// Hides the function-collection button, waits 0.2 s and for the sell window, and takes the
    /// first child of its first material item. Dragging is turned off before the animation wait.
    /// The item is then lifted with the hand at (100, -100) from it and the NPC at (-485, -216).
    /// </summary>
    private IEnumerator IeEvent31_Start()
    {
        MainInterfaceNew.Instance.FuncCollBtnHide();
        yield return new WaitForSeconds(0.2f);
        //等待售卖界面实例加载
        while(MySellMaterialActivity2018.instance == null)
        {
            yield return null;
        }
        //把按钮实例赋值
        currentTransform = MySellMaterialActivity2018.instance.mySellMaterialActivity2018UI.trans_MaterialItemContent.GetChild(0).GetChild(0);
        //设置按钮不可拖动
        MySellMaterialActivity2018.instance.mySellMaterialActivity2018UI.ScrollView.is_Drag = false;
        //把按钮实例父物体赋值
        currentTransformParent = currentTransform.parent;
        //把按钮实例下标赋值
        currentTransformIndex = currentTransform.GetSiblingIndex();
        //等待动画加载结束
        while (MySellMaterialActivity2018.instance.mySellMaterialActivity2018UI.ChooseSellResourceAnim.isPlaying)
        {
            yield return null;
        }
        //设置按钮父物体
        currentTransform.SetParent(beginnerUI.OtherButtonParent);
        //激活手指
        beginnerUI.Hand_Right.gameObject.SetActive(true);
        //设置手指位置
        beginnerUI.Hand_Right.localPosition = currentTransform.localPosition + new Vector3(100, -100, 0);
        //激活npc
        beginnerUI.X_Left.gameObject.SetActive(true);
        //设置npc坐标
        beginnerUI.X_Left.localPosition = new Vector3(-485, -216, 0);
        //设置语言
        beginnerUI.X_LeftTalkText.text = GetOneUITalk();
        //显示小说提示npc
        UINpcShow(  targetBeginnerID, beginnerUI.X_LeftNpcPoint);
    }

    /// <summary>
    /// Dragging is re-enabled only while the sell window still exists; the item is then returned to
    /// its parent and index.
    /// </summary>
    private void Event31_End()
    {
        BeginnerTransHide();
        BeginnerUIChildHint();
        UINpcHint();
        if (MySellMaterialActivity2018.instance != null)
        {
            //设置按钮可拖动
            MySellMaterialActivity2018.instance.mySellMaterialActivity2018UI.ScrollView.is_Drag = true;
        }
        if (currentTransform != null)
        {
            currentTransform.SetParent(currentTransformParent);
            currentTransform.SetSiblingIndex(currentTransformIndex);
            currentTransform = null;
        }
    }
    #endregion

    #region Event_32

    private void Event32_Start()
    {
        BeginnerTransShow(1, false, false, true);
        StartCoroutine(IeEvent32_Start());
    }

    /// <summary>
    /// Three-frame waits come before the window lookup and after the animation wait. The button's
    /// parent and index are saved in between, and the hand (80, -20) and NPC (-194, -320) are
    /// placed only at the end.
    /// </summary>
    private IEnumerator IeEvent32_Start()
    {
        //等待三帧后在执行操作,以刷新界面
        for (int i = 0; i < 3; i++)
        {
            yield return null;
        }
        //等待售卖详情界面实例加载
        while(MySellMaterialinfoActivity2018.instance == null)
        {
            yield return null;
        }
        //把按钮实例赋值
        currentTransform = MySellMaterialinfoActivity2018.instance.mySellMaterialinfoActivity2018UI.btn_AllButton.transform;
        //把按钮实例父物体赋值
        currentTransformParent = currentTransform.parent;
        //把按钮实例下标赋值
        currentTransformIndex = currentTransform.GetSiblingIndex();
        //等待动画加载结束
        while (MySellMaterialinfoActivity2018.instance.mySellMaterialinfoActivity2018UI.animation.isPlaying)
        {
            yield return null;
        }

        //等待三帧后在执行操作,以刷新界面
        for (int i = 0; i < 3; i++)
        {
            yield return null;
        }
        
        //设置按钮父物体
        currentTransform.SetParent(beginnerUI.OtherButtonParent);
        //激活手指
        beginnerUI.Hand_Right.gameObject.SetActive(true);
        //设置手指位置
        beginnerUI.Hand_Right.localPosition = currentTransform.localPosition + new Vector3(80, -20, 0);
        //激活npc
        beginnerUI.X_Left.gameObject.SetActive(true);
        //设置npc坐标
        beginnerUI.X_Left.localPosition = new Vector3(-194, -320, 0);
        //设置语言
        beginnerUI.X_LeftTalkText.text = GetOneUITalk();
        //显示小说提示npc
        UINpcShow(  targetBeginnerID, beginnerUI.X_LeftNpcPoint);
    }

    /// <summary>
    /// Same undo as the other lifted-button steps.
    /// </summary>
    private void Event32_End()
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
    #endregion

    #region Event_33
    private void Event33_Start()
    {
        MainInterfaceNew.Instance.FuncCollBtnHide();
        BeginnerTransShow(1, false, false, true);
        SceneTalkEvent_Start();
        StartCoroutine(IeEvent33_Start());
    }
    /// <summary>
    /// Pushes the Box2D object to z = -1000, raises the shelf to 2000 without moving it, and one
    /// frame later spawns the buying NPC.
    /// </summary>
    private IEnumerator IeEvent33_Start()
    {
        //将Box2D设置到看不见的地方
        beginnerUI.BeginnerBox2DTrans.localPosition = new Vector3(0, 0, -1000);

        // The shelf's position is saved in EventVector but is not changed in this step.
        currentTransform = GameObject.FindWithTag("sellMaterialShelf").transform.GetChild(0);
        EventVector = currentTransform.position;
        currentTransformParent = currentTransform.parent;
        currentTransformIndex = currentTransform.GetSiblingIndex(); ;
        ChangeEvent30Materialrder(2000);
        yield return null;

        CreateNpcBuyMaterial();
    }

    /// <summary>
    /// Builds the tutorial customer from NPC 100001's data. The pooled body goes under npcPoint,
    /// and a pooled NpcTopHint goes under the body.
    /// </summary>
    private void CreateNpcBuyMaterial()
    {
        int npcID = 100001;
        MyNpc myNpcData = MyDictionary.dicMyNpcDate[npcID];
        Transform bodyTrans = MyPoolManager.instance.GetOnePrefab(myNpcData.npcPrefabID, npcPoint);
        Transform topBoxTrans = MyPoolManager.instance.GetOnePrefab("NpcTopHint", bodyTrans);
        // The hint's first child collider is switched off. Its canvas overrides sorting at 2001,
        // one above the 2000 used for the raised shelf, so the name and talk bubble draw above it.
        topBoxTrans.GetChild(0).GetComponent<BoxCollider2D>().enabled = false;
        topBoxTrans.localScale = Vector3.one;
        Transform NpcName = topBoxTrans.Find("NpcName");
        cuTrans_3 = topBoxTrans;

        Canvas npcCanvas = topBoxTrans.GetComponent<Canvas>();
        npcCanvas.overrideSorting = true;
        npcCanvas.sortingOrder = 2001;
        // The name text comes from the NPC's name key and the current MyData.LanguageID. The name
        // and talk_talk nodes are shown and SLTaskNpc_Hint is hidden.
        NpcName.GetComponent<Text>().text = MyDictionary.dicLanguageTable[myNpcData.npcName][MyData.LanguageID];
        NpcName.gameObject.SetActive(true);
        topBoxTrans.Find("talk_talk").gameObject.SetActive(true);
        topBoxTrans.Find("SLTaskNpc_Hint").gameObject.SetActive(false);
        topBoxTrans.name = "NpcTopHint";
        // The body is scaled to 0.74 and given an AudioSource only if it has none, so a body that
        // already has one does not get a second.
        bodyTrans.localScale = 0.74f * Vector3.one;
        if (bodyTrans.GetComponent<AudioSource>() == null)
        {
            bodyTrans.gameObject.AddComponent<AudioSource>();
        }
        // Both the body and its first child are renamed to the NPC ID. That child's MeshRenderer
        // gets 2001 like the hint canvas, and cuTrans_2 and cuTrans_3 keep the child and the hint.
        bodyTrans.name = npcID.ToString();
        bodyTrans.GetChild(0).name = npcID.ToString();
        cuTrans_2 = bodyTrans.GetChild(0);
        if (cuTrans_2 != null)
        {
            cuTrans_2.GetComponent<MeshRenderer>().sortingOrder = 2001;
        }
        // Placed at world (-30, -30, 0), then given MySceneNpcBuyMaterial with isBeginner set to
        // true.
        bodyTrans.position = new Vector3(-30, -30, 0);



        MySceneNpcBuyMaterial mSNpcBMInBri = bodyTrans.gameObject.AddComponent<MySceneNpcBuyMaterial>();
        mSNpcBMInBri.isBeginner = true;

    }

    /// <summary>
    /// Box2D goes back to z = 0 before the rest of the teardown. The shelf was not moved, so it
    /// only gets its sprites lowered, again before currentTransform is cleared.
    /// </summary>
    private void Event33_End()
    {
        //将Box2D设置到看得见的地方
        beginnerUI.BeginnerBox2DTrans.localPosition = new Vector3(0, 0, 0);
        BeginnerTransHide();
        SceneTalkEvent_End();
        BeginnerUIChildHint();
        UINpcHint();
        if (currentTransform != null)
        {
            ChangeEvent30Materialrder(0);
            currentTransform = null;
        }

    }
    #endregion

    #region Event_34
    /// <summary>
    /// Starts step 34 the way step 33 does: function-collection button hidden, overlay and scene
    /// talk shown, then its coroutine.
    /// </summary>
    private void Event34_Start()
    {
        MainInterfaceNew.Instance.FuncCollBtnHide();
        BeginnerTransShow(1, false, false, true);
        SceneTalkEvent_Start();
        StartCoroutine(IeEvent34_Start());
    }
    #endregion
}
