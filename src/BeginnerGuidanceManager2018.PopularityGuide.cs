using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using Anima2D;
using Spine.Unity;

public partial class BeginnerGuidanceManager2018 : MonoBehaviour
{
	#region 

	void EndTriggerBeginner_Skill_2()
	{
		#if DEBUG_LOG
		Debug.Log("EndTriggerBeginner_Skill_2()");
		#endif

		BeginnerUIChildHint ();
		BeginnerTransHide ();
		UINpcHint ();

		if (currentTransform != null) {
			currentTransform.SetParent (currentTransformParent);
			currentTransform.SetSiblingIndex (currentTransformIndex);
			currentTransform = null;
		}

		isStartTriggerBeginner = false;
		currentTargetBegID = -1;
		currentType = string.Empty;
	}
	#endregion

	#region 人气

	public void StartTriggerBeginner_Popularity_First()
	{
		if (MyData.dicMySingleData ["TriggerBeginnerPopularity"] == 0 && MyData.player.Grade > 6) {
			StartTriggerBeginner_Popularity_1 ();
			isStartTriggerBeginner = true;
			currentType = "popularity_1";
		} else {
			isStartTriggerBeginner = false;
			currentTargetBegID = -1;
			currentType = string.Empty;
		}
	}

	void StartTriggerBeginner_Popularity_1()
	{
		#if DEBUG_LOG
		Debug.Log("StartTriggerBeginner_Popularity_1()");
		#endif

		BeginnerTransShow (0, false, false, true, true);
		StartCoroutine (IeTriggerBeginner_Popularity_1 ());

		currentTargetBegID = 1;
	}

	IEnumerator IeTriggerBeginner_Popularity_1()
	{
		MyTargetBeginnerGuidance tbg = MyDictionary.dicMyTargetBeginnerGuidance [2] [1];

		while (SystemTaskMgr.instance == null) {
			yield return null;
		}

		SystemTaskMgr.instance.IsShowOtherWindow = true;

		yield return null;

		bool isHave = SystemTaskMgr.instance.TargetBeginnerPopularity ();
		while (SystemTaskMgr.instance.systemTaskUI.systemTaskAnim.isPlaying) {
			yield return null;
		}
		currentTransform = SystemTaskMgr.instance.systemTaskUI.skipButton.transform;
		currentTransformParent = currentTransform.parent;
		currentTransformIndex = currentTransform.GetSiblingIndex ();
		currentTransform.SetParent (beginnerUI.OtherButtonParent);

		beginnerUI.Hand_Right.gameObject.SetActive (true);
		beginnerUI.Hand_Right.position = SystemTaskMgr.instance.systemTaskUI.skipButton.transform.position;
		beginnerUI.Hand_Right.localPosition = new Vector3 (beginnerUI.Hand_Right.localPosition.x, beginnerUI.Hand_Right.localPosition.y, 0f) + new Vector3 (80f, 0f, 0f);

		beginnerUI.X_Left.gameObject.SetActive (true);
		beginnerUI.X_Left.localPosition = new Vector3 (56f, -380f, 0f);
		beginnerUI.X_LeftTalkText.text = MyDictionary.dicMyBG_TalkLangID [tbg.BG_TalkLangID] [MyData.LanguageID];
		TargetBeginnerNpc (beginnerUI.X_LeftNpcPoint);

		if (!isHave) {
			// 如果按钮无法显示，强制进入下一步
			EndTriggerBeginner_Popularity_1 ();
		}
	}

	void EndTriggerBeginner_Popularity_1()
	{
		#if DEBUG_LOG
		Debug.Log("EndTriggerBeginner_Popularity_1()");
		#endif

		BeginnerUIChildHint ();
		BeginnerTransHide ();
		UINpcHint ();

		if (currentTransform != null) {
			currentTransform.SetParent (currentTransformParent);
			currentTransform.SetSiblingIndex (currentTransformIndex);
			currentTransform = null;
		}
	}

	void StartTriggerBeginner_Popularity_2()
	{
		#if DEBUG_LOG
		Debug.Log("StartTriggerBeginner_Popularity_2()");
		#endif
		if (MyData.dicMySingleData ["TriggerBeginnerPopularity"] == 0) {
			SqliteMethodImplementation.GetInstance ().UpdateAssetsNum ("TriggerBeginnerPopularity", 1);
		}

		BeginnerTransShow (0, false, false, true, true);
		StartCoroutine (IeTriggerBeginner_Popularity_2 ());

		currentTargetBegID = 2;
	}

	IEnumerator IeTriggerBeginner_Popularity_2()
	{
		MyTargetBeginnerGuidance tbg = MyDictionary.dicMyTargetBeginnerGuidance [2] [2];	

		int i = 0;
		while (i < 3) {
			i++;
			yield return null;
		}
		while (MyShoppingActivity2018.instance == null) {
			yield return null;
		}

		MyShoppingActivity2018.instance.isShowOtherWindow = true;

		yield return null;

		while (MyShoppingActivity2018.instance.trans_CommodityItemContent.childCount < 2) {
			yield return null;
		}

		currentTransform = MyShoppingActivity2018.instance.trans_CommodityItemContent.GetChild (0).Find("ShopItem");
		currentTransformParent = currentTransform.parent;
		currentTransformIndex = currentTransform.GetSiblingIndex ();

		yield return new WaitForSeconds (0.05f);

		currentTransform.SetParent (beginnerUI.OtherButtonParent);
		beginnerUI.Hand_Top.gameObject.SetActive (true);
		beginnerUI.Hand_Top.position = currentTransform.Find ("BuyAgainExpendButton").position;
		beginnerUI.Hand_Top.localPosition = new Vector3 (beginnerUI.Hand_Top.localPosition.x, beginnerUI.Hand_Top.localPosition.y, 0f) + new Vector3 (80f, 30f, 0f);

		beginnerUI.X_Right.gameObject.SetActive (true);
		beginnerUI.X_Right.localPosition = new Vector3 (0f, -190f, 0f);
		beginnerUI.X_RightTalkText.text = MyDictionary.dicMyBG_TalkLangID [tbg.BG_TalkLangID] [MyData.LanguageID];
		TargetBeginnerNpc (beginnerUI.X_RightNpcPoint);
	}

	void EndTriggerBeginner_Popularity_2()
	{
		#if DEBUG_LOG
		Debug.Log("EndTriggerBeginner_Popularity_2()");
		#endif

		MyShoppingActivity2018.instance.isShowOtherWindow = false;

		BeginnerUIChildHint ();
		BeginnerTransHide ();
		UINpcHint ();

		if (currentTransform != null) {
			currentTransform.SetParent (currentTransformParent);
			currentTransform.SetSiblingIndex (currentTransformIndex);
			currentTransform = null;
		}
	}

	void StartTriggerBeginner_Popularity_3()
	{
		#if DEBUG_LOG
		Debug.Log("StartTriggerBeginner_Popularity_3()");
		#endif

		BeginnerTransShow (0, false, false, true, true);
		StartCoroutine (IeTriggerBeginner_Popularity_3 ());

		currentTargetBegID = 3;
	}

	IEnumerator IeTriggerBeginner_Popularity_3()
	{
		MyTargetBeginnerGuidance tbg = MyDictionary.dicMyTargetBeginnerGuidance [2] [3];

		yield return null;

		beginnerUI.X_Left.gameObject.SetActive (true);
		beginnerUI.X_Left.localPosition = new Vector3 (-446f, 84f, 0f);
		beginnerUI.X_LeftTalkText.text = MyDictionary.dicMyBG_TalkLangID [tbg.BG_TalkLangID] [MyData.LanguageID];
		TargetBeginnerNpc (beginnerUI.X_LeftNpcPoint);

		yield return null;

		BeginnerTransShow (0, true, true, true, true);
	}

	void EndTriggerBeginner_Popularity_3()
	{
		#if DEBUG_LOG
		Debug.Log("EndTriggerBeginner_Popularity_3()");
		#endif

		BeginnerUIChildHint ();
		BeginnerTransHide ();
		UINpcHint ();

		isStartTriggerBeginner = false;
		currentTargetBegID = -1;
		currentType = string.Empty;
	}
	#endregion

	#region 人气2

	public void StartTriggerBeginner_Popularity2_First()
	{
		if (MyData.dicMySingleData ["TriggerBeginnerPopularity"] != 2 && MyData.player.Grade > 6) {
			StartTriggerBeginner_Popularity2_1 ();
			isStartTriggerBeginner = true;
			currentType = "popularity_2";
		} else {
			isStartTriggerBeginner = false;
			currentTargetBegID = -1;
			currentType = string.Empty;
		}
	}

	void StartTriggerBeginner_Popularity2_1()
	{
		#if DEBUG_LOG
		Debug.Log("StartTriggerBeginner_Popularity2_1()");
		#endif

		BeginnerTransShow (1, false, false, true, true);
		StartCoroutine (IeTriggerBeginner_Popularity2_1 ());

		currentTargetBegID = 1;
	}

	IEnumerator IeTriggerBeginner_Popularity2_1()
	{
		MyTargetBeginnerGuidance tbg = MyDictionary.dicMyTargetBeginnerGuidance [3] [1];	

		yield return null;

		beginnerUI.X_Left.gameObject.SetActive (true);
		beginnerUI.X_Left.localPosition = new Vector3 (-532f, -56f, 0f);
		beginnerUI.X_LeftTalkText.text = MyDictionary.dicMyBG_TalkLangID [tbg.BG_TalkLangID] [MyData.LanguageID];
		TargetBeginnerNpc (beginnerUI.X_LeftNpcPoint);

		BeginnerTransShow (1, false, false, false, false);
	}

	void EndTriggerBeginner_Popularity2_1()
	{
		#if DEBUG_LOG
		Debug.Log("EndTriggerBeginner_Popularity2_1()");
		#endif

		BeginnerUIChildHint ();
		BeginnerTransHide ();
		UINpcHint ();
	}

	void StartTriggerBeginner_Popularity2_2()
	{
		#if DEBUG_LOG
		Debug.Log("StartTriggerBeginner_Popularity2_2()");
		#endif

		if (MyData.dicMySingleData ["TriggerBeginnerPopularity"] < 2) {
			SqliteMethodImplementation.GetInstance ().UpdateAssetsNum ("TriggerBeginnerPopularity", 2);
		}
	
		BeginnerTransShow (0, false, false, true, true);
		StartCoroutine (IeTriggerBeginner_Popularity2_2 ());

		currentTargetBegID = 2;
	}

	IEnumerator IeTriggerBeginner_Popularity2_2()
	{
		MyTargetBeginnerGuidance tbg = MyDictionary.dicMyTargetBeginnerGuidance [3] [2];	

		// 关闭编辑界面
		if(MyEditActivity.instance != null)
		{
			MyEditActivity.instance.Close();
		}

		isCloseCameraMove = true;

		int i = 0;
		while (i < 10) {
			i++;
			yield return null;
		}

		BeginnerTransShow (1, false, false, true, true);

		while (MainInterfaceNew.Instance.top_Rect.anchoredPosition.y > -129f) {
			yield return null;
		}
		currentTransform = MainInterfaceNew.Instance.popularityButton.transform;
		currentTransformParent = currentTransform.parent;
		currentTransformIndex = currentTransform.GetSiblingIndex ();
		currentTransform.SetParent (beginnerUI.OtherButtonParent);

		beginnerUI.Hand_Right.gameObject.SetActive (true);
		beginnerUI.Hand_Right.localPosition = currentTransform.localPosition + new Vector3 (110f, 0f, 0f);

		beginnerUI.X_Right.gameObject.SetActive (true);
		beginnerUI.X_Right.localPosition = new Vector3 (-120f, 188f, 0f);
		beginnerUI.X_RightTalkText.text = MyDictionary.dicMyBG_TalkLangID [tbg.BG_TalkLangID] [MyData.LanguageID];
		TargetBeginnerNpc (beginnerUI.X_RightNpcPoint);
	}

	void EndTriggerBeginner_Popularity2_2()
	{
		#if DEBUG_LOG
		Debug.Log("EndTriggerBeginner_Popularity2_2()");
		#endif

		BeginnerUIChildHint ();
		BeginnerTransHide ();
		UINpcHint ();

		if (currentTransform != null) {
			currentTransform.SetParent (currentTransformParent);
			currentTransform.SetSiblingIndex (currentTransformIndex);
			currentTransform = null;
		}

		isCloseCameraMove = false;
	}

	void StartTriggerBeginner_Popularity2_3()
	{
		#if DEBUG_LOG
		Debug.Log("StartTriggerBeginner_Popularity2_3()");
		#endif

		BeginnerTransShow (0, false, false, true, true);
		StartCoroutine (IeTriggerBeginner_Popularity2_3 ());

		currentTargetBegID = 3;
	}

	IEnumerator IeTriggerBeginner_Popularity2_3()
	{
		MyTargetBeginnerGuidance tbg = MyDictionary.dicMyTargetBeginnerGuidance [3] [3];

		yield return null;

		beginnerUI.X_Left.gameObject.SetActive (true);
		beginnerUI.X_Left.localPosition = new Vector3 (-570f, 24f, 0f);
		beginnerUI.X_LeftTalkText.text = MyDictionary.dicMyBG_TalkLangID [tbg.BG_TalkLangID] [MyData.LanguageID];
		TargetBeginnerNpc (beginnerUI.X_LeftNpcPoint);

		yield return null;

		BeginnerTransShow (0, true, true, true, true);
	}

	void EndTriggerBeginner_Popularity2_3()
	{
		#if DEBUG_LOG
		Debug.Log("EndTriggerBeginner_Popularity2_3()");
		#endif

		BeginnerUIChildHint ();
		BeginnerTransHide ();
		UINpcHint ();

		isStartTriggerBeginner = false;
		currentTargetBegID = -1;
		currentType = string.Empty;
	}
	#endregion

	#region Show

	void TargetBeginnerNpc(Transform parent) // 指引的Npc对象
	{
		Vector3 localScale;

		if (parent == beginnerUI.X_LeftNpcPoint) {
			localScale = new Vector3 (-1f, 1f, 1f);
		} else {
			localScale = new Vector3 (1f, 1f, 1f);
		}

		robotUINpc.SetParent (parent);
		robotUINpc.localPosition = Vector3.zero;
		robotUINpcSpine.localScale = localScale;

		robotSkeAni.loop = true;
		robotSkeAni.AnimationName = "stand";
	}
	#endregion

	void JudgeUpLevelError()
	{
		if (MyData.player.Grade > 5 && targetBeginnerID != -1) {
			if (MyDictionary.dicMyBG_LevelLastEvent.ContainsKey (MyData.player.Grade - 1)) {
				int beginnerValue = MyDictionary.dicMyBG_LevelLastEvent [MyData.player.Grade - 1];

				if (targetBeginnerID < beginnerValue) {			
					Debug.Log ("JudgeUpLevelError() if targetBeginnerID = " + targetBeginnerID + ", targetID = " + beginnerValue + ", MyData.player.Grade = " + MyData.player.Grade);

					AddOldEvent (beginnerValue);
				}
			} else {
				int levelMax = 6;
				int beginnerValue = 1;
				foreach (var item in MyDictionary.dicMyBG_LevelLastEvent) {
					if (item.Key > levelMax) {
						levelMax = item.Key;
					}
					if (item.Value > beginnerValue) {
						beginnerValue = item.Value;
					}
				}
				if (MyData.player.Grade > levelMax) {
					Debug.Log ("JudgeUpLevelError() else targetBeginnerID = " + targetBeginnerID + ", targetID = " + beginnerValue + ", lastLevel = " + levelMax + ", MyData.player.Grade = " + MyData.player.Grade);

					AddOldEvent (beginnerValue);
				}
			}
		}
	}

	void AddOldEvent(int targetID)
	{
		for (int i = 1; i <= targetID; i++) {
			SqliteMethodImplementation.GetInstance ().AddBeginner (i);
		}
		SqliteMethodImplementation.GetInstance ().Beginner ();
		targetBeginnerID = GetCurrentBenginnerIDInit ();

		Debug.Log ("AddOldEvent() finish  targetBeginnerID = " + targetBeginnerID + ", targetID = " + targetID + ", MyData.player.Grade = " + MyData.player.Grade);
	}

	#region Log

	void DebugLog(object str)
	{
	}

	void DebugLogError(object str)
	{
		Debug.LogError(str);
	}
	#endregion
}
