/*
 * Drives one sign-in reward cell whose reward is a creature: it draws the creature's figure, marks
 * the cell as received or not, picks the sign button mode when the cell is selected, and grants
 * the reward on sign-in. Init must run first. It stores the view, item number and reward, then
 * draws through ItemUIShow, which fills biologyTrans for ReceivedShowUI and NotReceiveShowUI to
 * walk. Received state comes from comparing itemID with CurrentIndex in SignIn_ValueShow. SignIn
 * grants parts or chips, tells MySignInManager, then plays the tick animation; a coroutine
 * switches the cell to received once that animation stops.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class MySignItemCont_28 : MonoBehaviour
{
	public SignInRewardItem_2_UI signInRewardItem_2_UI;

	public int itemID;

	/// <summary>
	/// Its RewardID keys MyDictionary.dicMyOriginalStyleBiologyWithID in every lookup here, so it
	/// must name an entry there.
	/// </summary>
	public SignInReward signInReward;

    /// <summary>
    /// Creature figure under the active anchor, set by ItemUIShow; the two state methods walk its
    /// children, so it must be set before they run.
    /// </summary>
    private Transform biologyTrans;

    public void Init(SignInRewardItem_2_UI _signInRewardItem_2_UI, int _itemID, SignInReward _signInReward)
	{
		signInRewardItem_2_UI = _signInRewardItem_2_UI;
		itemID = _itemID;
		RefreshShow(_signInReward);
	}

	/// <summary>
	/// Replaces the reward and redraws the whole cell; Init goes through here too, so both paths
	/// share one draw.
	/// </summary>
	public void RefreshShow(SignInReward _signInReward)
	{
		signInReward = _signInReward;
		ItemUIShow();
	}

	private void ItemUIShow()
	{
		MyOriginalStyleBiology myOriginalStyleBiology = MyDictionary.dicMyOriginalStyleBiologyWithID[signInReward.RewardID];
		// BoneID 0 places the figure under Humanoid_Point and 1 under FourFoot_Point, hiding the
		// other anchor; an existing first child is reused, so a redraw does not take a second
		// figure from the pool.
		switch (myOriginalStyleBiology.BoneID)
		{
		case 0:
			if (signInRewardItem_2_UI.Humanoid_Point.childCount > 0)
			{
				biologyTrans = signInRewardItem_2_UI.Humanoid_Point.GetChild(0);
			}
			else
			{
				biologyTrans = MyPoolManager.instance.GetGameObj(MyData.imageBio[myOriginalStyleBiology.BoneID], signInRewardItem_2_UI.Humanoid_Point).transform;
			}
			// The parts string is passed with '|' as its separator; the humanoid case passes 0.4f
			// and the four-footed case 0.44f.
			MyTools.ChangCloth_Image_string(biologyTrans, myOriginalStyleBiology.OriginalBiologyPartsID, 0.4f, '|');
			signInRewardItem_2_UI.Humanoid_Point.gameObject.SetActive(true);
			signInRewardItem_2_UI.FourFoot_Point.gameObject.SetActive(false);
			break;
		case 1:
			if (signInRewardItem_2_UI.FourFoot_Point.childCount > 0)
			{
				biologyTrans = signInRewardItem_2_UI.FourFoot_Point.GetChild(0);
			}
			else
			{
				biologyTrans = MyPoolManager.instance.GetGameObj(MyData.imageBio[myOriginalStyleBiology.BoneID], signInRewardItem_2_UI.FourFoot_Point).transform;
			}
			MyTools.ChangCloth_Image_string(biologyTrans, myOriginalStyleBiology.OriginalBiologyPartsID, 0.44f, '|');
			signInRewardItem_2_UI.Humanoid_Point.gameObject.SetActive(false);
			signInRewardItem_2_UI.FourFoot_Point.gameObject.SetActive(true);
			break;
		default:
			break;
		}
		signInRewardItem_2_UI.Index.text = itemID.ToString();
		// The advance-buy badge shows only while CurrentIndex is below 27; its label reads the
		// AdvanceBuy text when IsAdvanceBuy is 0 and the Purchased text otherwise.
		if (SignIn_ValueShow.GetInstance().MySignInDB.CurrentIndex >= 27)
		{
			signInRewardItem_2_UI.AdvanceBuyBg.SetActive(false);
			signInRewardItem_2_UI.AdvanceBuyText.SetActive(false);
		}
		else
		{
			signInRewardItem_2_UI.AdvanceBuyBg.SetActive(true);
			signInRewardItem_2_UI.AdvanceBuyText.SetActive(true);
			if (SignIn_ValueShow.GetInstance().MySignInDB.IsAdvanceBuy == 0)
			{
				signInRewardItem_2_UI.AdvanceBuy.text = MyDictionary.dicLanguageTable["AdvanceBuy"][MyData.LanguageID];
			}
			else
			{
				signInRewardItem_2_UI.AdvanceBuy.text = MyDictionary.dicLanguageTable["Purchased"][MyData.LanguageID];
			}
		}
		// Items up to and including CurrentIndex count as received: with CurrentIndex 5, item 5
		// draws as received and item 6 does not.
		if (itemID <= SignIn_ValueShow.GetInstance().MySignInDB.CurrentIndex)
		{
			ReceivedShowUI();
		}
		else
		{
			NotReceiveShowUI();
		}
		signInRewardItem_2_UI.selectedBgImage.color = new Color32(101, 162, 244, byte.MaxValue);
	}

	private void ReceivedShowUI()
	{
		signInRewardItem_2_UI.Index.color = new Color32(250, 250, 250, byte.MaxValue);
		signInRewardItem_2_UI.unselectedBgImage.color = new Color32(188, 188, 188, byte.MaxValue);
		signInRewardItem_2_UI.unselectedBgImage_1.color = new Color32(159, 155, 151, byte.MaxValue);
		signInRewardItem_2_UI.Light_1.gameObject.SetActive(false);
		signInRewardItem_2_UI.TriangleTrans.gameObject.SetActive(true);
		signInRewardItem_2_UI.YesImageTrans.gameObject.SetActive(true);
		for (int i = 0; i < signInRewardItem_2_UI.Index_Outline.Length; i++)
		{
			signInRewardItem_2_UI.Index_Outline[i].effectColor = (Color)new Color32(140, 140, 140, byte.MaxValue);
		}
		// Every direct child of the figure must carry an Image; each gets the shared gray material
		// here, and NotReceiveShowUI sets it back to null.
		for (int j = 0; j < biologyTrans.childCount; j++)
		{
			biologyTrans.GetChild(j).GetComponent<Image>().material = SignInMgr2018.Instance.UGUI_SpriteGray;
		}
	}

	private void NotReceiveShowUI()
	{
		signInRewardItem_2_UI.Index.color = new Color32(254, 223, 192, byte.MaxValue);
		signInRewardItem_2_UI.unselectedBgImage.color = new Color32(252, 246, 136, byte.MaxValue);
		signInRewardItem_2_UI.unselectedBgImage_1.color = new Color32(242, 179, 146, byte.MaxValue);
		signInRewardItem_2_UI.Light_1.gameObject.SetActive(true);
		signInRewardItem_2_UI.TriangleTrans.gameObject.SetActive(false);
		signInRewardItem_2_UI.YesImageTrans.gameObject.SetActive(false);
		for (int i = 0; i < signInRewardItem_2_UI.Index_Outline.Length; i++)
		{
			signInRewardItem_2_UI.Index_Outline[i].effectColor = (Color)new Color32(148, 82, 68, byte.MaxValue);
		}
		for (int j = 0; j < biologyTrans.childCount; j++)
		{
			biologyTrans.GetChild(j).GetComponent<Image>().material = null;
		}
	}

	public void Open()
	{
		if (itemID <= SignIn_ValueShow.GetInstance().MySignInDB.CurrentIndex)
		{
		}
	}

	public void Close()
	{
	}

	public void ThisItemPressDown()
	{
		MyOriginalStyleBiology myOriginalStyleBiology = MyDictionary.dicMyOriginalStyleBiologyWithID[signInReward.RewardID];
		string content = MyDictionary.dicLanguageTable[myOriginalStyleBiology.BiologyNameLanguageID][MyData.LanguageID];
		string content2 = MyDictionary.dicLanguageTable[myOriginalStyleBiology.BiologyInfoLanguageID][MyData.LanguageID];
		HintInformationShowType(content, content2);
	}

	private void HintInformationShowType(string name, string content)
	{
		AllInformationPrompt2018.Instance.HintInformationShow(base.transform, name, content, 60, 100, -100, 1f);
	}

	public void ChooseThisItem()
	{
		signInRewardItem_2_UI.selectedBgTrans.gameObject.SetActive(true);
		// Mode 1 is for received items. Otherwise, if today can still be signed, the next item
		// (CurrentIndex + 1) gets mode 2. Later items get mode 4 when advance buy is not owned,
		// else mode 3 with a gap count. Example with CurrentIndex 3 and item 7: if today is
		// signable the gap is 7 - 4 = 3; if today is already signed it is 7 - 3 = 4.
		if (itemID <= SignIn_ValueShow.GetInstance().MySignInDB.CurrentIndex)
		{
			SignInMgr2018.Instance.SignBtnShow(1, 0);
		}
		else if (SignIn_ValueShow.GetInstance().IsCanSignIn_ThisDay)
		{
			if (itemID == SignIn_ValueShow.GetInstance().MySignInDB.CurrentIndex + 1)
			{
				SignInMgr2018.Instance.SignBtnShow(2, 0);
			}
			else if (SignIn_ValueShow.GetInstance().MySignInDB.IsAdvanceBuy == 0)
			{
				SignInMgr2018.Instance.SignBtnShow(4, 0);
			}
			else
			{
				SignInMgr2018.Instance.SignBtnShow(3, itemID - (SignIn_ValueShow.GetInstance().MySignInDB.CurrentIndex + 1));
			}
		}
		else if (SignIn_ValueShow.GetInstance().MySignInDB.IsAdvanceBuy == 0)
		{
			SignInMgr2018.Instance.SignBtnShow(4, 0);
		}
		else
		{
			SignInMgr2018.Instance.SignBtnShow(3, itemID - SignIn_ValueShow.GetInstance().MySignInDB.CurrentIndex);
		}
	}

	public void ThisItemRestore()
	{
		signInRewardItem_2_UI.selectedBgTrans.gameObject.SetActive(false);
	}

	public void SignIn()
	{
		MyOriginalStyleBiology myOriginalStyleBiology = MyDictionary.dicMyOriginalStyleBiologyWithID[signInReward.RewardID];
		// Part names are '|' separated; in the first branch each must be a key of
		// dicStrToOriginDrawID, or the indexer throws.
		string[] array = myOriginalStyleBiology.OriginalBiologyPartsID.Split('|');
		if (SignIn_ValueShow.GetInstance().MySignInDB.IsAdvanceBuy == 0)
		{
			for (int i = 0; i < array.Length; i++)
			{
				int drawingID = MyDictionary.dicStrToOriginDrawID[array[i]];
				// A part is inserted only if it is owned neither by drawing ID nor by name, so
				// owned drawings are not added twice.
				if (!MyData.myHaveDrawingWithIageId.ContainsKey(drawingID))
				{
					if (MyData.myHaveDrawingWithIageName.ContainsKey(array[i]))
					{
						continue;
					}
					SqliteMethodImplementation.GetInstance().InsertDrawingToEggPool(drawingID);
					SqliteMethodImplementation.GetInstance().InsertDate(drawingID);
				}
			}
			SqliteMethodImplementation.GetInstance().AddBioID(myOriginalStyleBiology.OriginalBiologyID);
			SignInAnim(true);
		}
		else
		{
			List<int> list = new List<int>();
			for (int j = 0; j < array.Length; j++)
			{
				if (!MyData.myHaveDrawingWithIageName.ContainsKey(array[j]))
				{
					continue;
				}
				int drawingID = MyData.myHaveDrawingWithIageName[array[j]].DrawingID;
				// The list keeps one drawing from being counted twice when several part names
				// share its ID. The += writes slots 0 and 2 of the cached chip array before the
				// new values are stored.
				if (MyData.myDrawingChipDB.ContainsKey(drawingID) && !list.Contains(drawingID))
				{
					SqliteMethodImplementation.GetInstance().UpdateDrawingChip(drawingID, MyData.myDrawingChipDB[drawingID][0] += 1, MyData.myDrawingChipDB[drawingID][2] += 1, 0);
					list.Add(drawingID);
				}
			}
			SignInAnim(false);
		}
		MySignInManager.Instance.SignIn();
		SignInAnim_Item();
	}

	private void SignInAnim_Item()
	{
		signInRewardItem_2_UI.YesImageTrans.gameObject.SetActive(true);
		signInRewardItem_2_UI.YesImageAnim.Play("SignIn_YesImage");
		StartCoroutine(IeSignIn());
	}

	/// <summary>
	/// Waits a fixed 0.15 s, then polls each frame until the tick clip stops. Only then does it
	/// draw the cell as received and set the button to mode 1.
	/// </summary>
	private IEnumerator IeSignIn()
	{
		yield return new WaitForSeconds(0.15f);
		while (signInRewardItem_2_UI.YesImageAnim.isPlaying)
		{
			yield return null;
		}
		ReceivedShowUI();
		SignInMgr2018.Instance.SignBtnShow(1, 0);
	}

	public void OpenAdvanceBuy()
	{
		SignInMgr2018.Instance.OpenSignInAdvanceBuy();
	}

	/// <summary>
	/// Sets the label to Purchased and reruns ChooseThisItem, so the button mode is chosen again
	/// from the current sign-in data.
	/// </summary>
	public void AdvanceBuyCallBack()
	{
		signInRewardItem_2_UI.AdvanceBuy.text = MyDictionary.dicLanguageTable["Purchased"][MyData.LanguageID];
		ChooseThisItem();
	}

	/// <summary>
	/// isBuy is true on the SignIn branch where IsAdvanceBuy is 0.
	/// </summary>
	private void SignInAnim(bool isBuy)
	{
		SignInMgr2018.Instance.PlayAnimation(28, signInReward, 1, isBuy);
	}
}
