/*
 * Caches the parts of a creature reward cell used by MySignItemCont_28, found by name under an
 * Image root and a Text root. The figure anchors sit at Mask/BiologyPoint, and the creature's
 * BoneID picks Humanoid_Point or FourFoot_Point. The advance-buy badge is split into a background
 * under the Image root and a label under the Text root. Each named child must exist, because each
 * Find result is used at once.
 */
using UnityEngine;
using UnityEngine.UI;

public class SignInRewardItem_2_UI
{
	public Transform SignInRewardItem_2_Image;

	public Transform SignInRewardItem_2_Text;

	public Button ItemButton;

	public Transform unselectedBgTrans;

	public Image unselectedBgImage;

	public Transform unselectedBgTrans_1;

	public Image unselectedBgImage_1;

	public Transform MaskTrans;

	public Transform Light_1;

	public Transform BiologyPoint;

	public Transform Humanoid_Point;

	public Transform FourFoot_Point;

	public Transform TriangleTrans;

	public Image TriangleImage;

	public Transform YesImageTrans;

	public Animation YesImageAnim;

	public Transform selectedBgTrans;

	public Image selectedBgImage;

	/// <summary>
	/// Kept as GameObjects so the controller can toggle the badge without touching its text.
	/// </summary>
	public GameObject AdvanceBuyBg;

	public GameObject AdvanceBuyText;

	public Text Index;

	public Outline[] Index_Outline;

	public Text AdvanceBuy;

	public Outline[] AdvanceBuy_Outline;

	public SignInRewardItem_2_UI(Transform _SignInRewardItem_1_Image, Transform _SignInRewardItem_1_Text)
	{
		SignInRewardItem_2_Image = _SignInRewardItem_1_Image;
		SignInRewardItem_2_Text = _SignInRewardItem_1_Text;
		ItemButton = SignInRewardItem_2_Image.GetComponent<Button>();
		unselectedBgTrans = SignInRewardItem_2_Image.Find("unselectedBg");
		unselectedBgImage = unselectedBgTrans.GetComponent<Image>();
		// The second background is the child named Bg_1, not unselectedBg_1 as in the other cell
		// type.
		unselectedBgTrans_1 = SignInRewardItem_2_Image.Find("Bg_1");
		unselectedBgImage_1 = unselectedBgTrans_1.GetComponent<Image>();
		AdvanceBuyBg = SignInRewardItem_2_Image.Find("Image").gameObject;
		MaskTrans = SignInRewardItem_2_Image.Find("Mask");
		Light_1 = MaskTrans.Find("Light_1");
		BiologyPoint = MaskTrans.Find("BiologyPoint");
		Humanoid_Point = BiologyPoint.Find("Humanoid_Point");
		FourFoot_Point = BiologyPoint.Find("FourFoot_Point");
		TriangleTrans = SignInRewardItem_2_Image.Find("TriangleImage");
		TriangleImage = TriangleTrans.GetComponent<Image>();
		YesImageTrans = SignInRewardItem_2_Image.Find("YesImage");
		YesImageAnim = YesImageTrans.GetComponent<Animation>();
		// AdvanceBuyText and AdvanceBuy come from the same AdvanceBuy child: the GameObject
		// controls visibility and the Text holds the label.
		AdvanceBuyText = SignInRewardItem_2_Text.Find("AdvanceBuy").gameObject;
		Index = SignInRewardItem_2_Text.Find("Index").GetComponent<Text>();
		Index_Outline = Index.transform.GetComponents<Outline>();
		AdvanceBuy = SignInRewardItem_2_Text.Find("AdvanceBuy").GetComponent<Text>();
		AdvanceBuy_Outline = AdvanceBuy.transform.GetComponents<Outline>();
		selectedBgTrans = SignInRewardItem_2_Text.Find("selectedBg");
		selectedBgImage = selectedBgTrans.GetComponent<Image>();
	}
}
