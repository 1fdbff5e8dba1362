/*
 * Wraps one reward row in the scrolling reward list, with its image button, name and amount.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameBulletinRewardItem_2UI 
{
	public Transform GameBulletinRewardItem_2;
	public Button RewardImageBtn;
	public Image RewardImage;
	public Image ButtonAnim;
	public Text RewardName;
	public Text RewardNum;

	public GameBulletinRewardItem_2UI(Transform trans)
	{
		GameBulletinRewardItem_2 = trans;
		RewardImageBtn = GameBulletinRewardItem_2.Find("RewardImage").GetComponent<Button>();
		// The Button and the Image are two components on the same "RewardImage" object.
		RewardImage =GameBulletinRewardItem_2.Find("RewardImage").GetComponent<Image>();
		ButtonAnim = GameBulletinRewardItem_2.Find("RewardImage/ButtonAnim").GetComponent<Image>();
		RewardName = GameBulletinRewardItem_2.Find("RewardName").GetComponent<Text>();
		RewardNum = GameBulletinRewardItem_2.Find("RewardNum").GetComponent<Text>();
	}
}
