/*
 * Caches the parts of a reward cell that shows an image and a count, found under two roots. The
 * Image root holds the button, backgrounds, reward image, triangle and tick; the Text root holds
 * the index, the count and the selection background. Each Find result is used at once, so each
 * named child must exist under its root.
 */
using UnityEngine;
using UnityEngine.UI;

public class SignInRewardItem_1_UI
{
	public Transform SignInRewardItem_1_Image;

	public Transform SignInRewardItem_1_Text;

	public Button ItemButton;

	public Transform unselectedBgTrans;

	public Image unselectedBgImage;

	public Transform unselectedBgTrans_1;

	public Image unselectedBgImage_1;

	public Transform MaskTrans;

	public Image RewardImage;

	/// <summary>
	/// Taken from the RewardImage component rather than from a second Find.
	/// </summary>
	public RectTransform RewardImageRect;

	public Transform TriangleTrans;

	public Image TriangleImage;

	public Transform YesImageTrans;

	public Animation YesImageAnim;

	public Transform selectedBgTrans;

	public Image selectedBgImage;

	public Text Index;

	/// <summary>
	/// All Outline components on Index, in component order; the array is empty if there are none.
	/// </summary>
	public Outline[] Index_Outline;

	public Text RewardNumber;

	public SignInRewardItem_1_UI(Transform _SignInRewardItem_1_Image, Transform _SignInRewardItem_1_Text)
	{
		SignInRewardItem_1_Image = _SignInRewardItem_1_Image;
		SignInRewardItem_1_Text = _SignInRewardItem_1_Text;
		ItemButton = SignInRewardItem_1_Image.GetComponent<Button>();
		unselectedBgTrans = SignInRewardItem_1_Image.Find("unselectedBg");
		unselectedBgImage = unselectedBgTrans.GetComponent<Image>();
		unselectedBgTrans_1 = SignInRewardItem_1_Image.Find("unselectedBg_1");
		unselectedBgImage_1 = unselectedBgTrans_1.GetComponent<Image>();
		MaskTrans = SignInRewardItem_1_Image.Find("Mask");
		RewardImage = SignInRewardItem_1_Image.Find("RewardImage").GetComponent<Image>();
		RewardImageRect = RewardImage.rectTransform;
		TriangleTrans = SignInRewardItem_1_Image.Find("TriangleImage");
		TriangleImage = TriangleTrans.GetComponent<Image>();
		YesImageTrans = SignInRewardItem_1_Image.Find("YesImage");
		YesImageAnim = YesImageTrans.GetComponent<Animation>();
		Index = SignInRewardItem_1_Text.Find("Index").GetComponent<Text>();
		Index_Outline = Index.transform.GetComponents<Outline>();
		RewardNumber = SignInRewardItem_1_Text.Find("RewardNumber").GetComponent<Text>();
		// The selection background sits under the Text root, not under the Image root.
		selectedBgTrans = SignInRewardItem_1_Text.Find("selectedBg");
		selectedBgImage = selectedBgTrans.GetComponent<Image>();
	}
}
