/*
 * Runs beginner tutorial steps 34 to 50 as Start/End method pairs on the partial manager. Most
 * Start methods show the dimmed overlay and then start a coroutine. The coroutine waits for the
 * target UI manager and any intro animation, then saves the target transform with its parent and
 * sibling index in shared fields. It lifts the target above the overlay, either by reparenting it
 * under OtherButtonParent or by raising its sorting order and moving it to z -95, then places a
 * pointing hand, a talk bubble and an NPC. The matching End hides these and puts lifted transforms
 * back, so each End must run before the next Start overwrites the shared fields.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using System;
using UnityEngine.UI;

public partial class BeginnerGuidanceManager2018 : MonoBehaviour
{
    /// <summary>
    /// Lifts one shop ornament in place instead of reparenting it. Its world position goes into
    /// EventVector so Event34_End can restore it. The sorting order goes to 2000 and z to -95 so it
    /// draws in front. After one frame the hand is placed over it: the hand copies the ornament's
    /// world position, its local z is then zeroed, and it is offset by (300,130) in local space.
    /// </summary>
    IEnumerator IeEvent34_Start()
    {
        Transform playerParent = GameObject.FindWithTag("Ornament").transform;
        currentTransform = playerParent.Find("OrnamentShop|ornament_10001_1"); //获取OrnamentShop中1号装饰
        EventVector = currentTransform.position;
        currentTransformParent = currentTransform.parent;
        // Parent and sibling index are recorded, but only the position is restored later, because
        // this ornament never leaves its parent.
        currentTransformIndex = currentTransform.GetSiblingIndex();
        this.ChangeEvent34Materialrder(2000);
        currentTransform.position = new Vector3(currentTransform.position.x, currentTransform.position.y, -95f);

        yield return null;
        beginnerUI.Hand_Right.gameObject.SetActive(true);
        beginnerUI.Hand_Right.position = new Vector3(currentTransform.position.x, currentTransform.position.y, 0f);
        beginnerUI.Hand_Right.localPosition = new Vector3(beginnerUI.Hand_Right.localPosition.x, beginnerUI.Hand_Right.localPosition.y, 0f) + new Vector3(300f,130f, 0f);
    }
    /// <summary>
    /// Gives the ornament sprite, its GoldNumber mesh and, when present, the Robot2018/Robot mesh
    /// the same sorting order. The GoldNumber child must exist, but the robot is optional. Events
    /// 34 and 35 use this to raise the ornament (2000 or 1100) and to reset it (0).
    /// </summary>
    void ChangeEvent34Materialrder(int order)
    {
        Transform ornamentParent = GameObject.FindWithTag("Ornament").transform;

        Transform cuTrans = ornamentParent.Find("OrnamentShop|ornament_10001_1"); //获取OrnamentShop中1号装饰
        cuTrans.Find("GoldNumber").GetComponent<MeshRenderer>().sortingOrder = order;
        cuTrans.GetComponent<SpriteRenderer>().sortingOrder = order;
        Transform robotTrans = cuTrans.Find("Robot2018/Robot");
        if (robotTrans != null)//是机器人时需要
        {
            robotTrans.GetComponent<MeshRenderer>().sortingOrder = order;
        }
        
    }
    void Event34_End()
    {
		BeginnerTransHide ();
		SceneTalkEvent_End ();
		BeginnerUIChildHint ();
		UINpcHint ();

        // The null check makes a repeated End, or an End without a Start, do nothing. Clearing the
        // field keeps a later End from moving the ornament again.
        if (currentTransform != null)
        {
            currentTransform.position = EventVector;
            this.ChangeEvent34Materialrder(0);
            currentTransform = null;
        }
    }

    void Event35_Start()
    {
		// The ornament gets order 1100, which is above the 1000 given to the background canvas on
		// the next line, so the ornament shows through the overlay.
		BeginnerTransShow (1, true, true, true, true);
		beginnerUI.BeginnerBgCanvas.sortingOrder = 1000;
		ChangeEvent34Materialrder (1100);
		SceneTalkEvent_Start ();
    }
    void Event35_End()
    {
		// Puts the background canvas back at 1995 after Event35_Start lowered it to 1000.
		beginnerUI.BeginnerBgCanvas.sortingOrder = 1995;
		ChangeEvent34Materialrder (0);
		BeginnerTransHide ();
		SceneTalkEvent_End ();
    }

    //获取绘本引导
    void Event36_Start()
    {
        // Pulls a pooled prompt object under ui_Prompt and initialises a drawing component on it
        // with one drawing ID for this step.
        ChangeCamera(targetBeginnerID);
        BeginnerTransShow(0, false, false, true, false);
        GameObject thisEvent = MyPoolManager.instance.GetGameObj("BeginnerEvent_10",ui_Prompt);
        BeginnerEvent_GetDrawingCont beginnerStartCont = thisEvent.AddComponent<BeginnerEvent_GetDrawingCont>();
        beginnerStartCont.Init(GetOneBeginnerDrawingID());

		beginnerUI.X_Left.gameObject.SetActive(true);
        beginnerUI.X_Left.localPosition = new Vector3(-500f,-410f,0f);
        beginnerUI.X_LeftTalkText.text = GetOneUITalk();

		UINpcShow (targetBeginnerID, beginnerUI.X_LeftNpcPoint);
    }
    void Event36_End()
    {
		BeginnerTransHide ();
		BeginnerUIChildHint ();
		UINpcHint ();
    }


    //引导动物生成
    void Event37_Start()
    {
		// Hides the function collection buttons before the overlay appears. The coroutine then
		// finds the production building to lift.
		MainInterfaceNew.Instance.FuncCollBtnHide ();
		BeginnerTransShow (1, false, false, true, true);
		SceneTalkEvent_Start ();
        StartCoroutine(IeEvent37_Start());
    }
	IEnumerator IeEvent37_Start()
	{
		// Polls once per frame until the production_Biology child exists under the tagged
		// building, because the object may not be spawned yet when this step starts.
		while(GameObject.FindWithTag("sceneProductionBuild").transform.Find("production_Biology") == null)
		{
			yield return null;
		}

		currentTransform = GameObject.FindWithTag("sceneProductionBuild").transform.Find("production_Biology");

        EventVector = currentTransform.position;
        currentTransformParent = currentTransform.parent;
        currentTransformIndex = currentTransform.GetSiblingIndex();

        this.ChangeEvent37Materialrder(2000);
        // Same lift as event 34: EventVector keeps the original position for Event37_End, and z
        // -95 brings the building forward.
        currentTransform.position = new Vector3(currentTransform.position.x, currentTransform.position.y, -95f);

		// Waits two frames before reading the building's position to place the hand. The hand
		// starts at world z 5, then its local z is zeroed and it is offset by (30,130).
		for (int i = 0; i < 2; i++) 
		{
			yield return null;
		}
        beginnerUI.Hand_Right.gameObject.SetActive(true);
        beginnerUI.Hand_Right.position = new Vector3(currentTransform.position.x, currentTransform.position.y, 5f);
        beginnerUI.Hand_Right.localPosition = new Vector3(beginnerUI.Hand_Right.localPosition.x, beginnerUI.Hand_Right.localPosition.y, 0f) + new Vector3(30f, 130f, 0f);
    }

    /// <summary>
    /// Unlike the event 34 version, this skips silently when production_Biology is missing, so a
    /// reset after the building is gone does not throw.
    /// </summary>
    void ChangeEvent37Materialrder(int order)
    {
		Transform prodBildParent = GameObject.FindWithTag ("sceneProductionBuild").transform;

		Transform cuTrans = prodBildParent.Find ("production_Biology");
		if (cuTrans != null)
		{
			cuTrans.GetComponent<MeshRenderer> ().sortingOrder = order;
		}
	}

    void Event37_End()
    {
		BeginnerTransHide ();
		BeginnerUIChildHint ();
		UINpcHint ();

        if (currentTransform != null)
        {
            currentTransform.position = EventVector;
            this.ChangeEvent37Materialrder(0);
            currentTransform = null;
        }
		StartCoroutine (IeEvent37_End ());
    }
	/// <summary>
	/// Drops the NPC orders to 0 and waits 0.2 seconds before hiding the text box and NPC. It then
	/// sets the orders back to 2000 for later steps.
	/// </summary>
	IEnumerator IeEvent37_End()
	{
		ChangeBeginnerNpcOrder (0, 0, 0);
		yield return new WaitForSeconds (0.2f);
		SceneNpcTextBoxHide ();
		BeginnerNpcHide ();
		ChangeBeginnerNpcOrder (2000, 2000, 2000);
	}

    //建造孵化
    void Event38_Start()
    {
		BeginnerTransShow (1, false, false, true, true);
        StartCoroutine(IeEvent38_Start());
    }
	IEnumerator IeEvent38_Start()
	{
		// Waits 0.1 seconds, then polls each frame until the breeding manager exists. The overlay
		// is shown again after that, and the manager's isBeginner and IsShowOtherWindow flags are
		// set.
		yield return new WaitForSeconds (0.1f);
		while(ProductionBiologyMgr2018.Instance == null)
		{
			yield return null;
		}
		BeginnerTransShow (1, false, false, true, true);
		ProductionBiologyMgr2018.Instance.isBeginner = true;
		ProductionBiologyMgr2018.Instance.IsShowOtherWindow = true;
		yield return new WaitForSeconds (0.04f);
		// The list content fills in after the window opens, so this waits for at least one child.
		// The target is the first child of that first entry.
		while(ProductionBiologyMgr2018.Instance.productionBiologyUI.OriginalBiologyContent.childCount == 0)
		{
			yield return null;
		}
		currentTransform = ProductionBiologyMgr2018.Instance.productionBiologyUI.OriginalBiologyContent.GetChild(0).GetChild(0);
		currentTransformParent = currentTransform.parent;
		currentTransformIndex = currentTransform.GetSiblingIndex ();
		
		// SetParent with one argument keeps the world position. The button stays where it appears,
		// and its localPosition is now in OtherButtonParent's space, which the hand offset below
		// relies on.
		currentTransform.SetParent (beginnerUI.OtherButtonParent);
		
		beginnerUI.Hand_Right.gameObject.SetActive(true);
        beginnerUI.Hand_Right.localPosition = currentTransform.localPosition + new Vector3(70f,-60f,0f);
		
		beginnerUI.X_Left.gameObject.SetActive(true);
        beginnerUI.X_Left.localPosition = new Vector3(-137f,48f,0f);
        beginnerUI.X_LeftTalkText.text = GetOneUITalk();
		
		UINpcShow (targetBeginnerID, beginnerUI.X_LeftNpcPoint);
	}
    void Event38_End()
    {
		BeginnerUIChildHint ();
		BeginnerTransHide ();
		UINpcHint ();

		if (currentTransform != null) 
		{
			// Parent is restored before sibling index, because the index only has meaning under
			// the original parent.
			currentTransform.SetParent (currentTransformParent);
			currentTransform.SetSiblingIndex (currentTransformIndex);
			currentTransform = null;
		}
    }

    //点击孵化界面的X关闭进度条
    void Event39_Start()
    {
		BeginnerTransShow (1, false, false, true, true);
        StartCoroutine(IeEvent39_Start());
    }
	IEnumerator IeEvent39_Start() 
	{
		while(ProductionBiologyMgr2018.Instance == null)
		{
			yield return null;
		}
		ProductionBiologyMgr2018.Instance.isBeginner = true;
		yield return new WaitForSeconds (0.2f);
		// Two elements are lifted here: the make button and the grid scroll. Each one's parent and
		// index go into its own field pair so Event39_End can restore both.
		currentTransform = ProductionBiologyMgr2018.Instance.productionBiologyUI.MakeButton.transform;
		currentTransformParent = currentTransform.parent;
		currentTransformIndex = currentTransform.GetSiblingIndex ();
		cuTrans_2 = ProductionBiologyMgr2018.Instance.productionBiologyUI.ExpendGridScroll;
		cuTransParent_2 = cuTrans_2.parent;
		cuTransIndex_2 = cuTrans_2.GetSiblingIndex ();
		// Reparenting waits until the information animation stops, so the hand offset is worked
		// out from the settled button position.
		while (ProductionBiologyMgr2018.Instance.productionBiologyUI.BiologyInformationAnim.isPlaying) {
			yield return null;
		}
		currentTransform.SetParent (beginnerUI.OtherButtonParent);
		cuTrans_2.SetParent (beginnerUI.OtherButtonParent);
		
		beginnerUI.Hand_Right.gameObject.SetActive(true);
        beginnerUI.Hand_Right.localPosition = currentTransform.localPosition + new Vector3(80f,-30f,0f);
		
		beginnerUI.X_Right.gameObject.SetActive(true);
		beginnerUI.X_Right.localPosition = new Vector3(414f,-91f,0f);
        beginnerUI.X_RightTalkText.text = GetOneUITalk();
		
		UINpcShow (targetBeginnerID, beginnerUI.X_RightNpcPoint);
	}
    void Event39_End()
    {
		BeginnerUIChildHint ();
		BeginnerTransHide ();
		UINpcHint ();

		if (currentTransform != null)
		{
			currentTransform.SetParent (currentTransformParent);
			currentTransform.SetSiblingIndex (currentTransformIndex);
			currentTransform = null;
		}
		if (cuTrans_2 != null)
		{
			cuTrans_2.SetParent (cuTransParent_2);
			cuTrans_2.SetSiblingIndex (cuTransIndex_2);
			cuTrans_2 = null;
		}
    }

    //X关闭飞行器控制面板
    void Event40_Start()
    {
		BeginnerTransShow (1, false, false, true, true);
        StartCoroutine(IeEvent40_Start());
    }
	IEnumerator IeEvent40_Start()
	{
		yield return new WaitForSeconds (0.1f);
		while(ProductionBiologyMgr2018.Instance == null)
		{
			yield return null;
		}
		ProductionBiologyMgr2018.Instance.isBeginner = true;
		yield return new WaitForSeconds (0.3f);
		// Takes the accelerate button of the location controller stored under key 11. It waits 0.3
		// seconds after the manager appears and then for its wait-state animation to finish.
		currentTransform = ProductionBiologyMgr2018.Instance.dicProBioLocaCont2018[11].ProBioLocationUI.AccelerateButton.transform;
		currentTransformParent = currentTransform.parent;
		currentTransformIndex = currentTransform.GetSiblingIndex ();
		while (ProductionBiologyMgr2018.Instance.dicProBioLocaCont2018[11].ProBioLocationUI.WaitStateAnim.isPlaying) {
			yield return null;
		}
		currentTransform.SetParent (beginnerUI.OtherButtonParent);
		
		beginnerUI.Hand_Right.gameObject.SetActive(true);
        beginnerUI.Hand_Right.localPosition = currentTransform.localPosition + new Vector3(60f,-20f,0f);
		
		beginnerUI.X_Right.gameObject.SetActive(true);
        beginnerUI.X_Right.localPosition = new Vector3(-450f,-56f,0f);
        beginnerUI.X_RightTalkText.text = GetOneUITalk();
		
		UINpcShow (targetBeginnerID, beginnerUI.X_RightNpcPoint);
	}
    void Event40_End()
    {
		// Clears the manager's beginner flag and resets event41_IsStartGame, so the next Event41
		// uses the short 0-second first delay.
		ProductionBiologyMgr2018.Instance.isBeginner = false;
		BeginnerUIChildHint ();
		BeginnerTransHide ();
		UINpcHint ();

		if (currentTransform != null)
		{
			currentTransform.SetParent (currentTransformParent);
			currentTransform.SetSiblingIndex (currentTransformIndex);
			currentTransform = null;
		}

		event41_IsStartGame = false;
    }

    //点击生产任务引导
    void Event41_Start()
    {
		BeginnerTransShow (1, false, false, true, true);
		// When event 41 is not started from a game launch, the first child of the produced-state
		// object is hidden at once. The coroutine hides it again and shows it after the hand is
		// placed.
		if (!event41_IsStartGame)
		{
			Transform gogiparent = ProductionBiologyMgr2018.Instance.dicProBioLocaCont2018 [11].ProBioLocationUI.ProductedState.transform.GetChild (0);
			if (gogiparent != null)
			{
				gogiparent.gameObject.SetActive (false);
			}
		}
        StartCoroutine(IeEvent41_Start());
    }

    IEnumerator IeEvent41_Start()
    {
		// The first delay is 0.3 seconds when the flag is set and 0 otherwise. The second wait is
		// 0.7 minus that, so the total is always 0.7 seconds: for example 0.3 + 0.4 or 0 + 0.7.
		// The flag is cleared before the wait.
		float timer = 0;
		if (event41_IsStartGame)
		{
			timer = 0.3f;
		}
		event41_IsStartGame = false;
		yield return new WaitForSeconds(timer);
		Transform gogiparent = null;
		// When the manager is missing, gogiparent stays null, so both the hide step and the later
		// re-show step are skipped.
		if(ProductionBiologyMgr2018.Instance == null)
		{

		}
		else
		{
			try
			{
				gogiparent = ProductionBiologyMgr2018.Instance.dicProBioLocaCont2018 [11].ProBioLocationUI.ProductedState.transform.GetChild (0);
			}
			catch (Exception)
			{
				throw;
			}
		
		}
		if (gogiparent != null)
		{
			gogiparent.gameObject.SetActive (false);
		}
        yield return new WaitForSeconds(0.7f - timer);
		currentTransform = ProductionBiologyMgr2018.Instance.dicProBioLocaCont2018[11].ProBioLocationUI.ProductedBiologyPoint.transform;
		currentTransformParent = currentTransform.parent;
		currentTransformIndex = currentTransform.GetSiblingIndex ();
		while (ProductionBiologyMgr2018.Instance.dicProBioLocaCont2018[11].ProBioLocationUI.ProductingStateAnim.isPlaying) {
			yield return null;
		}
		currentTransform.SetParent (beginnerUI.OtherButtonParent);
		// After reparenting, the point is pulled 3 units toward the camera in local z so it sits
		// in front of its new siblings.
		currentTransform.localPosition += new Vector3 (0f, 0f, -3f);
		
		beginnerUI.Hand_Right.gameObject.SetActive(true);
        beginnerUI.Hand_Right.localPosition = currentTransform.localPosition + new Vector3(30f,20f,0f);
		
		beginnerUI.X_Right.gameObject.SetActive(true);
        beginnerUI.X_Right.localPosition = new Vector3(-450f,-56f,0f);
        beginnerUI.X_RightTalkText.text = GetOneUITalk();
		
		UINpcShow (targetBeginnerID, beginnerUI.X_RightNpcPoint);
        if (gogiparent != null)
        {
            gogiparent.gameObject.SetActive(true);
        }
	}

    void Event41_End()
    {
		BeginnerTransHide ();
		BeginnerUIChildHint ();
		UINpcHint ();

        if (currentTransform != null)
        {
            currentTransform.SetParent(currentTransformParent);
            currentTransform.SetSiblingIndex(currentTransformIndex);
            currentTransform = null;
        }

        // Finishing this step passes 20 to MyGDEController.ExpUp.
        int upvalue = 20;
        MyGDEController.ExpUp(upvalue);
    }

    //飞行器实验室游戏引导
    void Event42_Start()
    {
        // Event 42 reuses event 11's coroutine and end handler without changes.
        StartCoroutine(Ie_Event11());
    }
    void Event42_End()
    {
        Event11_End();
    }


    //买到第一颗蛋的引导
    void Event43_Start()
    {
		BeginnerTransShow (1, false, false, true, true);
        StartCoroutine(IeEvent43_Start());
    }
	IEnumerator IeEvent43_Start()
	{
		yield return new WaitForSeconds (0.04f);
		while (MainInterfaceNew.Instance == null) 
		{
			yield return null;
		}
		// Waits until the buy-egg panel's x has slid to -82 or less. It gives up after 30 frames,
		// so a panel that never arrives cannot stall the step.
		int jjj = 0;
		while (MainInterfaceNew.Instance.ui.BuyEgg_Rect.anchoredPosition.x > -82f && jjj<30) 
		{
			jjj++;
			yield return null;
		}

		currentTransform = MainInterfaceNew.Instance.buyEggButton.transform;
		currentTransformParent = currentTransform.parent;
		currentTransformIndex = currentTransform.GetSiblingIndex ();
		currentTransform.SetParent (beginnerUI.OtherButtonParent);
		// Each child of the button is shifted 10 units left after reparenting. Event43_End shifts
		// them back by 10, so the two loops must stay paired or the children drift on every run.
		for (int j = 0; j < currentTransform.childCount; j++) 
		{
			currentTransform.GetChild (j).localPosition -= new Vector3 (10f, 0f, 0f);
		}
		beginnerUI.Hand_Left.gameObject.SetActive(true);
        // The bubble is placed relative to the hand. For example, a button at (0,0) puts the hand
        // at (-50,-60) and the bubble at (-550,140).
        beginnerUI.Hand_Left.localPosition = currentTransform.localPosition - new Vector3(50f,60f,0f);
		
		beginnerUI.X_Left.gameObject.SetActive(true);
		beginnerUI.X_Left.localPosition = beginnerUI.Hand_Left.localPosition + new Vector3 (-500f, 200f, 0f);
        beginnerUI.X_LeftTalkText.text = GetOneUITalk();
		
		UINpcShow (targetBeginnerID, beginnerUI.X_LeftNpcPoint);
	}

    void Event43_End()
    {
		BeginnerUIChildHint ();
		BeginnerTransHide ();
		UINpcHint ();

		if (currentTransform != null)
		{
			for (int i = 0; i < currentTransform.childCount; i++) 
			{
				currentTransform.GetChild (i).localPosition += new Vector3 (10f, 0f, 0f);
			}
			currentTransform.SetParent (currentTransformParent);
			currentTransform.SetSiblingIndex (currentTransformIndex);
			currentTransform = null;
		}
    }

    //点击购买界面的第一个蛋池按钮引导
    void Event44_Start()
    {
		BeginnerTransShow (1, false, false, true, true);
        StartCoroutine(IeEvent44_Start());
    }
	IEnumerator IeEvent44_Start()
	{
		yield return new WaitForSeconds (0.05f);
		while (BuyEggNew.instance == null) 
		{
			yield return null;
		}
		yield return new WaitForSeconds (0.05f);
		// The first egg-pool button is moved without saving its parent or index. Event44_End
		// destroys it instead of putting it back.
		BuyEggNew.instance.FirstEggPoolButton.transform.SetParent (beginnerUI.OtherButtonParent);
		beginnerUI.Hand_Right.gameObject.SetActive(true);
		beginnerUI.Hand_Right.localPosition = BuyEggNew.instance.FirstEggPoolButton.transform.localPosition + new Vector3(120f,-220f,0f);
		
		beginnerUI.X_Right.gameObject.SetActive(true);
		beginnerUI.X_Right.localPosition = new Vector3 (-234f, -91f, 0f);
        beginnerUI.X_RightTalkText.text = GetOneUITalk();
		
		UINpcShow (targetBeginnerID, beginnerUI.X_RightNpcPoint);

	}
    void Event44_End()
    {
		BeginnerUIChildHint ();
		BeginnerTransHide ();
		UINpcHint ();
		if (BuyEggNew.instance != null) 
		{
			// Destroying only happens when the buy window still exists. If it is gone, nothing is
			// done.
			Destroy (BuyEggNew.instance.FirstEggPoolButton.transform.gameObject);
		}
    }

    //点击任意一个蛋买十个引导
    void Event45_Start()
    {
		BeginnerTransShow (1, false, false, true, true);
        StartCoroutine(IeEvent45_Start());
    }
	IEnumerator IeEvent45_Start()
	{
		yield return new WaitForSeconds (0.04f);
		while (MyFindEggAllEggPoolControler.instance == null)
		{
			yield return null;
		}
		yield return null;
		// Captures the buy-ten button one frame after the pool controller appears, then waits one
		// more frame before reparenting.
		currentTransform = MyFindEggAllEggPoolControler.instance.btn_tenNum.transform;
		currentTransformParent = currentTransform.parent;
		currentTransformIndex = currentTransform.GetSiblingIndex ();
		yield return null;
		currentTransform.SetParent (beginnerUI.OtherButtonParent);
		
		beginnerUI.Hand_Top.gameObject.SetActive(true);
		beginnerUI.Hand_Top.localPosition = currentTransform.localPosition + new Vector3(75f,25f,0f);
		
		beginnerUI.X_Left.gameObject.SetActive(true);
		beginnerUI.X_Left.localPosition = new Vector3(-495f,-250f,0f);
        beginnerUI.X_LeftTalkText.text = GetOneUITalk();
		
		UINpcShow (targetBeginnerID, beginnerUI.X_LeftNpcPoint);
	}
    void Event45_End()
    {
		BeginnerUIChildHint ();
		BeginnerTransHide ();
		UINpcHint ();
		if (currentTransform != null)
		{
			currentTransform.SetParent (currentTransformParent);
			currentTransform.SetSiblingIndex (currentTransformIndex);
		}
    }

    //开十连抽的X返回消费页面的引导
    void Event46_Start()
    {
		
    }

    /// <summary>
    /// Holds the setup for step 46 and runs all at once, with no coroutine. It returns early when
    /// the tutorial list is empty. Otherwise it expects OpenTenActivity.instance to exist.
    /// </summary>
    void StartBeginner_Event46()
    {
		if (MyData.listBeginnerNew.Count == 0)
		{
			return;
		}
		BeginnerTransShow (1, false, false, true, true);
		currentTransform = OpenTenActivity.instance.btn_OkButton.transform;
		currentTransformParent = currentTransform.parent;
		currentTransformIndex = currentTransform.GetSiblingIndex ();
		currentTransform.SetParent (beginnerUI.OtherButtonParent);
		
		beginnerUI.Hand_Top.gameObject.SetActive(true);
		beginnerUI.Hand_Top.localPosition = currentTransform.localPosition + new Vector3(75f,25f,0f);
		
		beginnerUI.X_Left.gameObject.SetActive(true);
		beginnerUI.X_Left.localPosition = new Vector3(-230f,-420f,0f);
        beginnerUI.X_LeftTalkText.text = GetOneUITalk();
		
		UINpcShow (targetBeginnerID, beginnerUI.X_LeftNpcPoint);
    }
    void Event46_End()
    {
		BeginnerUIChildHint ();
		BeginnerTransHide ();
		UINpcHint ();
		
		if (currentTransform != null)
		{
			currentTransform.SetParent (currentTransformParent);
			currentTransform.SetSiblingIndex (currentTransformIndex);
		}
    }


    //点击设计界面的X关闭设计面板
    void Event47_Start()
    {
		BeginnerTransShow (1, false, false, true, true);
        StartCoroutine(IeEvent47_Start());
    }
	IEnumerator IeEvent47_Start()
	{
		yield return null;
		// Opens the function collection, waits 0.1 seconds, and turns off its layout group. With
		// the group off, taking the DIY button out does not make the group re-lay out the
		// remaining buttons. Event47_End turns the group back on after the button is restored.
		MainInterfaceNew.Instance._FunctionalCollectionButton ();
		yield return new WaitForSeconds (0.1f);
		MainInterfaceNew.Instance.ui.FC_LayoutGroup.enabled = false;
		currentTransform = MainInterfaceNew.Instance.dIYButton.transform;
		currentTransformParent = currentTransform.parent;
		currentTransformIndex = currentTransform.GetSiblingIndex ();
		
		// Waits until the collection panel has risen to y -1 or higher, then waits three more
		// frames before lifting the button.
		while (MainInterfaceNew.Instance.fcb_Rect.anchoredPosition.y<-1f) 
		{
			yield return null;
		}
		int ele = 0;
		while (ele < 3) 
		{
			ele++;
			yield return null;
		}
		currentTransform.SetParent (beginnerUI.OtherButtonParent);
		beginnerUI.Hand_Top.gameObject.SetActive(true);
		beginnerUI.Hand_Top.localPosition = currentTransform.localPosition + new Vector3(40f,20f,0f);
		
		beginnerUI.X_Right.gameObject.SetActive(true);
		beginnerUI.X_Right.localPosition = currentTransform.localPosition + new Vector3(420f,320f,0f);
		beginnerUI.X_RightTalkText.text = GetOneUITalk();
		
		UINpcShow (targetBeginnerID, beginnerUI.X_RightNpcPoint);
	}

    void Event47_End()
    {
		BeginnerUIChildHint ();
		BeginnerTransHide ();
		UINpcHint ();
		
		if (currentTransform != null)
		{
			currentTransform.SetParent (currentTransformParent);
			currentTransform.SetSiblingIndex (currentTransformIndex);
		}
		MainInterfaceNew.Instance.ui.FC_LayoutGroup.enabled = true;
    }
    
    //设计飞行器引导设计标本引导
    void Event48_Start()
    {
		BeginnerTransShow (1, false, false, true, true);
        StartCoroutine(IeEvent48_Start());
    }
	IEnumerator IeEvent48_Start()
	{
		yield return new WaitForSeconds (0.1f);
		while(DIYMgr2018.Instance == null)
		{
			yield return null;
		}
		currentTransform = DIYMgr2018.Instance.DIY2018UI.FourFootButton.transform;
		currentTransformParent = currentTransform.parent;
		currentTransformIndex = currentTransform.GetSiblingIndex ();
		// Reparenting waits for the skeleton choice animation to end, so the hand offset (70,-70)
		// uses the button's final position.
		while (DIYMgr2018.Instance.DIY2018UI.ChooseSkeletonAnim.isPlaying) {
			yield return null;
		}
		currentTransform.SetParent (beginnerUI.OtherButtonParent);
		
		beginnerUI.Hand_Right.gameObject.SetActive(true);
		beginnerUI.Hand_Right.localPosition = currentTransform.localPosition + new Vector3(70f,-70f,0f);
		
		beginnerUI.X_Right.gameObject.SetActive(true);
		beginnerUI.X_Right.localPosition = new Vector3(400F,360f,0f);
        beginnerUI.X_RightTalkText.text = GetOneUITalk();
		
		UINpcShow (targetBeginnerID, beginnerUI.X_RightNpcPoint);
	}

    void Event48_End()
    {
		BeginnerUIChildHint ();
		BeginnerTransHide ();
		UINpcHint ();
		if (currentTransform != null)
		{
			currentTransform.SetParent (currentTransformParent);
			currentTransform.SetSiblingIndex (currentTransformIndex);
		}
    }


    //设计最终引导绘本确认搜集引导
    void Event49_Start()
    {
		BeginnerTransShow (1, false, false, true, true);
        StartCoroutine(IeEvent49_Start());
    }
	IEnumerator IeEvent49_Start()
	{
		// Waits 0.6 seconds, then saves three panels, each with its own parent and index field
		// pair, so Event49_End can restore all three independently.
		yield return new WaitForSeconds (0.6f);
		while (DIYMgr2018.Instance == null) 
		{
			yield return null;
		}
		currentTransform = DIYMgr2018.Instance.DIY2018UI.DesignManualBiologyShow.transform;
		currentTransformParent = currentTransform.parent;
		currentTransformIndex = currentTransform.GetSiblingIndex ();
		
		cuTrans_2 = DIYMgr2018.Instance.DIY2018UI.DesignManualDrawingShow.transform;
		cuTransParent_2 = cuTrans_2.parent;
		cuTransIndex_2 = cuTrans_2.GetSiblingIndex ();

		cuTrans_3 = DIYMgr2018.Instance.DIY2018UI.DrawingInformation.transform;
		cuTransParent_3 = cuTrans_3.parent;
		cuTransIndex_3 = cuTrans_3.GetSiblingIndex ();

		while (DIYMgr2018.Instance.DIY2018UI.DesignManualAnim.isPlaying) 
		{
			yield return null;
		}
		// After the design manual animation ends, waits two more frames before lifting the panels
		// and reading the first drawing's position for the hand.
		for (int j = 0; j < 2; j++) 
		{
			yield return null;
		}
		currentTransform.SetParent (beginnerUI.OtherButtonParent);
		cuTrans_2.SetParent (beginnerUI.OtherButtonParent);
		cuTrans_3.SetParent (beginnerUI.OtherButtonParent);
		
		beginnerUI.Hand_Right.gameObject.SetActive(true);
		beginnerUI.Hand_Right.position = DIYMgr2018.Instance.DIY2018UI.DrawingContent.GetChild (0).position;
		beginnerUI.Hand_Right.localPosition = new Vector3(beginnerUI.Hand_Right.localPosition.x, beginnerUI.Hand_Right.localPosition.y,0f) + new Vector3(50f,-50f,0f);
		
		beginnerUI.X_Right.gameObject.SetActive(true);
		beginnerUI.X_Right.localPosition = new Vector3(473F,-165f,0f);
        beginnerUI.X_RightTalkText.text = GetOneUITalk();
		
		UINpcShow (targetBeginnerID, beginnerUI.X_RightNpcPoint);
	}

	/// <summary>
	/// Handles input during step 49 only, while tutorial entries remain and the target is 49. The
	/// first call swaps the right hand for the left hand over the second bone location. Later calls
	/// only raise the counter, which is not reset here.
	/// </summary>
	public void Event49_Down_1()
	{
		if (MyData.listBeginnerNew.Count > 0 && targetBeginnerID == 49) {
			if (event49_Down_1_Num == 0) {

				beginnerUI.Hand_Right.gameObject.SetActive (false);
				beginnerUI.Hand_Left.gameObject.SetActive (true);

				beginnerUI.Hand_Left.position = DIYMgr2018.Instance.DIY2018UI.DIYBonLocationsContent.GetChild (1).position;
				beginnerUI.Hand_Left.localPosition = new Vector3 (beginnerUI.Hand_Left.localPosition.x, beginnerUI.Hand_Left.localPosition.y, 0f) + new Vector3 (-40f, -30f, 0f);
			}
			event49_Down_1_Num++;
		}
	}
	/// <summary>
	/// The first call during step 49 hides both hands. Later calls only increment
	/// event49_Down_2_Num.
	/// </summary>
	public void Event49_Down_2()
	{
		if (MyData.listBeginnerNew.Count > 0 && targetBeginnerID == 49) {
			if (event49_Down_2_Num == 0) {
				beginnerUI.Hand_Right.gameObject.SetActive (false);
				beginnerUI.Hand_Left.gameObject.SetActive (false);
			}
			event49_Down_2_Num++;
		}
	}
    void Event49_End()
    {
		BeginnerUIChildHint ();
		BeginnerTransHide ();
		UINpcHint ();
		
		if (currentTransform != null)
		{
			currentTransform.SetParent (currentTransformParent);
			currentTransform.SetSiblingIndex (currentTransformIndex);
			currentTransform = null;
		}
		if (cuTrans_2 != null)
		{
			cuTrans_2.SetParent (cuTransParent_2);
			cuTrans_2.SetSiblingIndex (cuTransIndex_2);
			cuTrans_2 = null;
		}

		if (cuTrans_3 != null)
		{
			cuTrans_3.SetParent (cuTransParent_3);
			cuTrans_3.SetSiblingIndex (cuTransIndex_3);
			cuTrans_3 = null;
		}
    }


    //怪兽捕捉器引导
    void Event50_Start()
    {
		// The bubble and NPC are shown at once, before the step's coroutine starts.
		BeginnerTransShow (1, false, false, true, true);
		
		beginnerUI.X_Left.gameObject.SetActive(true);
		beginnerUI.X_Left.localPosition = new Vector3(-600f,-280f,0f);
        beginnerUI.X_LeftTalkText.text = GetOneUITalk();
		
		UINpcShow (targetBeginnerID, beginnerUI.X_LeftNpcPoint);
        StartCoroutine(IeEvent50_Start());
    }
}
