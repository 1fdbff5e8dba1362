/*
 * Holds the controls of the second reward-claim panel, which lists its rewards in a scroll view
 * instead of in fixed slots.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameBulletinReceiveRewardPanel_2UI
{
	public Text TitleText;
	public Text RewardTitle;
	public MyScrollViewNew RewardItemScroll;
	public Transform RewardItemContent;
	public Button BackOffButton;
	public Button DeleteButton;
	public Button ReceiveBtn;
	public GameBulletinReceiveRewardPanel_2UI(Transform trans)
	{
		TitleText = trans.Find("TitleText").GetComponent<Text>();
		RewardTitle= trans.Find("RewardTitle").GetComponent<Text>();
		RewardItemScroll = trans.Find("RewardItemScroll").GetComponent<MyScrollViewNew>();
		// Items belong under the content transform found through the scroll view's Viewport path.
		RewardItemContent = trans.Find("RewardItemScroll/Viewport/RewardItemContent");
		BackOffButton= trans.Find("BackOffButton").GetComponent<Button>();
		DeleteButton= trans.Find("DeleteButton").GetComponent<Button>();
		ReceiveBtn= trans.Find("ReceiveBtn").GetComponent<Button>();
		LanguageInit();
	}

	/// <summary>
	/// Both label copies of the Receive button get the same text.
	/// </summary>
	public void LanguageInit()
	{
		for (int i = 0; i < 2; i++)
		{
			ReceiveBtn.transform.GetChild(0).GetChild(i).Find("Receive").GetComponent<Text>().text = MyDictionary.dicLanguageTable["Receive"][MyData.LanguageID];
		}

	}
}
