/*
 * Holds the controls of the reward-claim panel, which has a fixed row of three reward slots.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameBulletinReceiveRewardPanelUI
{
	public Text TitleText;

	public Text ContentText;

	public Text RewardTitle;

	public Button BackOffButton;

	public Button DeleteButton;

	public Button ReceiveBtn;

	public Transform RewardContent;

	public RewardContentItem[] RewardItem;

	public GameBulletinReceiveRewardPanelUI(Transform trans)
	{
		TitleText = trans.Find("TitleText").GetComponent<Text>();
		ContentText = trans.Find("ContentText").GetComponent<Text>();
		RewardTitle = trans.Find("RewardTitle").GetComponent<Text>();
		BackOffButton = trans.Find("BackOffButton").GetComponent<Button>();
		DeleteButton = trans.Find("DeleteButton").GetComponent<Button>();
		ReceiveBtn = trans.Find("ReceiveBtn").GetComponent<Button>();
		RewardContent = trans.Find("RewardContent");
		// Slots come from the first three children of RewardContent by index, so that container
		// needs at least three children.
		RewardItem = new RewardContentItem[]
		{
			new RewardContentItem(RewardContent.GetChild(0)),
			new RewardContentItem(RewardContent.GetChild(1)),
			new RewardContentItem(RewardContent.GetChild(2))
		};
		LanguageInit();
	}

	public void LanguageInit()
	{
		// The Receive button has two label copies under its first child, and both get the same
		// text.
		for (int i = 0; i < 2; i++)
		{
			ReceiveBtn.transform.GetChild(0).GetChild(i).Find("Receive").GetComponent<Text>().text= MyDictionary.dicLanguageTable["Receive"][MyData.LanguageID];
		}
		
	}
	public class RewardContentItem
	{
		public GameObject itemGo;
		public Button RewardButton;
		public Image RewardImage_1;
		public Image RewardImage_2;
		public Text RewardNumber;

		/// <summary>
		/// Each slot's "RewardImage" child carries both the click Button and the Image, and a
		/// nested child of the same name holds the second image.
		/// </summary>
		public RewardContentItem(Transform trans)
		{
			itemGo = trans.gameObject;
			RewardButton = trans.Find("RewardImage").GetComponent<Button>();
			RewardImage_1 = trans.Find("RewardImage").GetComponent<Image>();
			RewardImage_2 = trans.Find("RewardImage/RewardImage").GetComponent<Image>();
			RewardNumber = trans.Find("Number").GetComponent<Text>();
		}
	}
}
