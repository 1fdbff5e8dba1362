/*
 * Applies a list of rewards, then shows them in a panel. Init builds the UI once and adds the
 * drawing display when the first reward is a creature fragment (14) or a drawing fragment (13).
 * ShowInit then applies every reward and shows the first one. Fragments are shown one per OK
 * press. The currency page shows all gold and diamond entries together, and the next press flies
 * the currency and destroys the panel.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public class GetAward : ButtonOnClickAnimBase
{
	public static GetAward instance;

	public GetRewardPanelUI ui;

	/// 奖励展示界面
	GetDrawingController getDrawingController;

	/// <summary>
	/// Ends up holding the icon inside the gold slot, because CurrencyRewardShow stores ItemShow's
	/// return value here. CurrencyRewardAnim flies gold from this point.
	/// </summary>
	Transform goldParent;
	Transform diamondParent;

	/// <summary>
	/// 记录当前奖励的下标
	/// </summary>
	private int currentIndex;
	/// 可以直接領取？
	private bool isCanGet;

	/// <summary>
	/// Static and read during Awake, so it must be filled before the panel is created, and index 0
	/// must exist.
	/// </summary>
	public static List<AwardBase> awardBases;
	private MySevendayRewardBase rewardBase;

	//奖励生物的ID
	public int bioID;
	//被奖励生物对象
	MyOriginalStyleBiology originBio;

	void Awake ()
	{
		Init ();
	}

	//初始化
	public void Init ()
	{
		if (instance == null) {
			instance = this;
		}

		if (ui == null) {
			ui = new GetRewardPanelUI (transform);
			ui.OkButton.onClick.AddListener (OkButton);
			AddDownUpAndExitEvent (ui.OkButton);
		}

		//创建物品展示界面
		if (awardBases [0].AwardType == 14 || awardBases [0].AwardType == 13) {
			// getDrawingController is created only in this branch, and BiologyRewardShow and
			// DrawingRewardShow both depend on it.
			GameObject GetDrawingObj = MyPoolManager.instance.GetGameObj ("GetDrawing", ui.RewardShow);
			getDrawingController = GetDrawingObj.AddComponent<GetDrawingController> ();
			getDrawingController.Init ();
			ui.GetDrawing = GetDrawingObj;
		}

		ShowInit ();
	}

	//展示物品初始化
	void ShowInit ()
	{
		//将获得的物品写入数据库
		for (int i = 0; i < awardBases.Count; i++) {
			//生物碎片
			if (awardBases [i].AwardType == 14) {
				// Every reward is applied before the first one is shown, so the later OK presses
				// only change what is displayed.
				SaveBio (i);
			}
			//图纸碎片
			if (awardBases [i].AwardType == 13) {
				SaveDrawing (i);
			}
			//金币、钻石
			SaveOtherThings (i);
		}

		//展示物品
		if (awardBases [0].AwardType == 14) {

			BiologyRewardShow ();
			ui.OkButtonTrans.gameObject.SetActive (true);
			ui.OkButtonTrans.localPosition = new Vector3 (0, -436, 0);

		} else if (awardBases [0].AwardType == 13) {

			DrawingRewardShow ();
			ui.OkButtonTrans.gameObject.SetActive (true);
			ui.OkButtonTrans.localPosition = new Vector3 (0, -436, 0);

		} else {

			CurrencyRewardShow ();

		}
	}

	//存储生物碎片信息
	void SaveBio (int index)
	{
		int bioID = Convert.ToInt32 (awardBases [index].AwardID);
		originBio = MyDictionary.dicMyOriginalStyleBiologyWithID [bioID];

		// Each '|'-separated part name maps to a drawing ID. An owned drawing has its chip
		// counters [0] and [2] pre-incremented, and the new values are passed on. For example, 3
		// and 5 become 4 and 6 before UpdateDrawingChip runs. An unowned drawing is inserted
		// instead.
		string[] drawingName = originBio.OriginalBiologyPartsID.Split ('|');
		for (int i = 0; i < drawingName.Length; i++) {
			int drawingIciD = MyDictionary.dicStrToOriginDrawID [drawingName [i]];
			if (MyData.myHaveDrawingWithIageId.ContainsKey (drawingIciD)) {
				SqliteMethodImplementation.GetInstance ().UpdateDrawingChip (drawingIciD, ++MyData.myDrawingChipDB [drawingIciD] [0], ++MyData.myDrawingChipDB [drawingIciD] [2], 0);
			} else {
				SqliteMethodImplementation.GetInstance ().InsertDate (drawingIciD);
			}
		}
		SqliteMethodImplementation.GetInstance ().AddBioID (bioID);
	}

	//存储图纸碎片信息
	void SaveDrawing (int index)
	{
		int drawingIciD = Convert.ToInt32 (awardBases [index].AwardID);
		if (MyData.myHaveDrawingWithIageId.ContainsKey (drawingIciD)) {
			SqliteMethodImplementation.GetInstance ().UpdateDrawingChip (drawingIciD, ++MyData.myDrawingChipDB [drawingIciD] [0], ++MyData.myDrawingChipDB [drawingIciD] [2], 0);
		} else {
			// The creature ID is the second '.'-separated piece of DrawingPic, so "a.12" gives 12.
			// A name with no '.' throws IndexOutOfRangeException.
			int originBio = Convert.ToInt32 (MyDictionary.dicDraw [drawingIciD].DrawingPic.Split ('.') [1]);
			MyOriginalStyleBiology bio = MyDictionary.dicMyOriginalStyleBiologyWithID [originBio];
			string[] drawingName = MyDictionary.dicMyOriginalStyleBiologyWithID [originBio].OriginalBiologyPartsID.Split ('|');
			SqliteMethodImplementation.GetInstance ().InsertDate (drawingIciD);
			// The creature is added only if all of its part names are found in
			// myHaveDrawingWithIageName after the insert. One missing part skips AddBioID.
			bool isAllHave = true;
			for (int i = 0; i < drawingName.Length; i++) {
				if (!MyData.myHaveDrawingWithIageName.ContainsKey (drawingName [i])) {
					isAllHave = false;
					break;
				}
			}
			if (isAllHave) {
				SqliteMethodImplementation.GetInstance ().AddBioID (originBio);
			}
		}
	}

	//存储其他（金钻）信息
	void SaveOtherThings (int index)
	{
		switch (awardBases [index].AwardType) {
			//金币
			case 1:
				MyGDEController.ChangeGoldNotSynchronize (awardBases [index].AwardNum);
				break;
			//钻石
			case 2:
				MyGDEController.ChangeDiamondNotSynchronize (awardBases [index].AwardNum);
				break;
		}
	}

	//生物碎片展示
	void BiologyRewardShow ()
	{
		bioID = Convert.ToInt32 (awardBases [currentIndex].AwardID);
		originBio = MyDictionary.dicMyOriginalStyleBiologyWithID [bioID];
		getDrawingController.ShowInit_GetOneBio (originBio.OriginalBiologyID, true);

		ui.OkButtonTrans.localPosition = new Vector3 (0, -436, 0);
		ui.OkButtonTrans.gameObject.SetActive (false);
		if (ui.GetDrawing != null && !ui.GetDrawing.activeSelf) {
			ui.GetDrawing.gameObject.SetActive (true);
		}
		if (ui.CurrencyRewardGo.activeSelf) {
			ui.CurrencyRewardGo.gameObject.SetActive (false);
		}
		//手动播放动画
		ui.RewardShowAnim.Play ("UIOpenAnimation");
		StartCoroutine (IeBiologyRewardShow ());
	}

	IEnumerator IeBiologyRewardShow ()
	{
		// Waits 0.2 s, then waits at most one extra frame if the open animation is still playing,
		// before revealing the creature.
		yield return new WaitForSeconds (0.2f);
		if (ui.RewardShowAnim.isPlaying) {
			yield return null;
		}
		getDrawingController.GetOriginBioAfterAnim ();
	}

	//图纸碎片展示
	void DrawingRewardShow ()
	{
		int drawingID = Convert.ToInt32 (awardBases [currentIndex].AwardID);
		bool isNew = false;

		int originBio = Convert.ToInt32 (MyDictionary.dicDraw [drawingID].DrawingPic.Split ('.') [1]);
		MyOriginalStyleBiology bio = MyDictionary.dicMyOriginalStyleBiologyWithID [originBio];
		string[] drawingName = MyDictionary.dicMyOriginalStyleBiologyWithID [originBio].OriginalBiologyPartsID.Split ('|');

		if (MyData.myHaveDrawingWithIageId.ContainsKey (drawingID)) {
			isNew = false;
		} else {
			isNew = true;
		}
		getDrawingController.ShowInit (drawingID, isNew);
	}

	//金钻展示
	void CurrencyRewardShow ()
	{
		// Makes the next OK press close the panel even if later rewards remain, because this page
		// already lists every gold and diamond entry.
		isCanGet = true;

		// number is the next free slot, and only gold and diamond entries take one. For example,
		// [gold, type 3, diamond] fills slots 0 and 1, and any extra children are hidden below.
		int number = 0;
		//多个物品展示排列
		for (int i = 0; i < awardBases.Count; i++) {
			switch (awardBases [i].AwardType) {
				//金币
				case 1:
					goldParent = ItemShow (i, awardBases [i].AwardNum, number);
					number++;
					break;
				//钻石
				case 2:
					diamondParent = ItemShow (i, awardBases [i].AwardNum, number);
					number++;
					break;
				//图纸
				case 3:
					break;
				//生物
				case 4:
					break;
			}
		}

		if (number < ui.RewardContent.childCount) {
			for (int i = number; i < ui.RewardContent.childCount; i++) {
				ui.RewardContent.GetChild (i).gameObject.SetActive (false);
			}
		}

		ui.OkButtonTrans.localPosition = new Vector3 (0, -300, 0);
		ui.OkButtonTrans.gameObject.SetActive (true);
		if (ui.GetDrawing != null && ui.GetDrawing.activeSelf) {
			ui.GetDrawing.gameObject.SetActive (false);
		}
		if (!ui.CurrencyRewardGo.activeSelf) {
			ui.CurrencyRewardGo.gameObject.SetActive (true);
		}
		//手动播放动画
		ui.RewardShowAnim.Play ("UIOpenAnimation");
	}

	//金币钻石展示
	Transform ItemShow (int index, int num, int itemIndex)
	{
		Transform item;

		if (ui.RewardContent.childCount > itemIndex) {
			item = ui.RewardContent.GetChild (itemIndex);
		} else {
			item = MyPoolManager.instance.GetGameObj ("PlayerUpRewardItem", ui.RewardContent).transform;
			if (awardBases [index].AwardType == 1) {
				goldParent = item;
			} else if (awardBases [index].AwardType == 2) {
				diamondParent = item;
			}
		}
		item.name = awardBases [index].AwardType.ToString ();

		Transform icon = item.Find ("RewardImage");
		icon.GetComponent<Image> ().sprite = MyTools.GetSprite_Type_ID (awardBases [index].AwardType, Convert.ToInt32 (awardBases [index].AwardID));
		item.Find ("Number").GetComponent<Text> ().text = num.ToString ();

		// Returns the icon rather than the slot. A caller that assigns the result therefore
		// overwrites the slot stored above with its icon.
		return icon;
	}

	//金币钻石奖励的飞入动画
	void CurrencyRewardAnim ()
	{
		// Each entry flies from the last icon saved for its type, so several gold entries all
		// start from the last gold slot.
		for (int i = 0; i < awardBases.Count; i++) {
			if (awardBases [i].AwardType == 1) {
				//飞金币
				MyTools.PickThing (goldParent, awardBases [i].AwardNum, FlyType.gold, true);
			} else if (awardBases [i].AwardType == 2) {
				MyTools.PickThing (diamondParent, awardBases [i].AwardNum, FlyType.diamond, true);
			}
		}
	}


	public void ShowButton ()
	{
		ui.OkButtonTrans.gameObject.SetActive (true);
	}

	//进入下一个奖励界面
	void OkButton ()
	{
		// A press is handled only while isCanExecuteClickEvent is set, and the flag is cleared
		// afterwards. currentIndex moves forward first. For example, with [drawing, drawing,
		// gold], the first press shows index 1, the second shows the gold page, and the third
		// flies the gold and destroys the panel.
		if (isCanExecuteClickEvent) {
			currentIndex++;
			if (currentIndex >= awardBases.Count || isCanGet) {
				CurrencyRewardAnim ();
				Destroy (gameObject);


			} else {
				//生物碎片
				if (awardBases [currentIndex].AwardType == 14) {
					BiologyRewardShow ();
					ui.OkButtonTrans.gameObject.SetActive (true);
				}
				//图纸碎片
				else if (awardBases [currentIndex].AwardType == 13) {
					DrawingRewardShow ();
					ui.OkButtonTrans.gameObject.SetActive (true);
				}
				//金币、钻石
				else {
					CurrencyRewardShow ();
				}
			}
			isCanExecuteClickEvent = false;
		}
	}

	protected override void ButtonDownAnim (GameObject go)
	{
		if (go == null) {
			return;
		}
		
		if (go.name.Equals ("OkButton")) {
			go.transform.GetChild (0).gameObject.SetActive (false);
			go.transform.GetChild (1).gameObject.SetActive (true);
		}
		
		Animation goAnimation = (goAnimation = go.transform.GetComponent<Animation> ()) ? goAnimation : null;
		if (goAnimation != null) {
			goAnimation.Play ("ButtonOnclickDown");
		}
	}

	protected override void ButtonUpAnim (GameObject go)
	{
		if (go == null) {
			return;
		}
		
		if (go.name.Equals ("OkButton")) {
			go.transform.GetChild (0).gameObject.SetActive (true);
			go.transform.GetChild (1).gameObject.SetActive (false);
		}
		
		Animation goAnimation = (goAnimation = go.transform.GetComponent<Animation> ()) ? goAnimation : null;
		if (goAnimation != null) {
			goAnimation.Play ("ButtonOnclickUp");
		}
	}
}
