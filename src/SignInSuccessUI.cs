/*
 * Caches the sign-in success popup: its animation, two particle systems, the single-reward panel
 * and the creature panel, each panel with an OK button. The constructor then localizes the labels.
 * Paths containing '/' reach nested children in one Find, and each looked-up child must exist.
 */
using UnityEngine;
using UnityEngine.UI;

public class SignInSuccessUI
{
	public Transform SignInSuccess;

	public Animation SignInSuccessAnim;

	public ParticleSystem starPar;

	public ParticleSystem pointPar;

	public Transform SignInSuccessReward;

	public Animation SignInSuccessRewardAnim;

	public Image SiSuccRewardImage;

	public Button SiSuccRewardImageButton;

	public Transform SiSuccNewImage;

	public Button SiSucc_OkButton;

	public Text SiSuccRewardNumber;

	public Transform BiologyContent;

	public Button BioCont_OkButton;

	public SignInSuccessUI(Transform trans)
	{
		SignInSuccess = trans;
		SignInSuccessAnim = SignInSuccess.GetComponent<Animation>();
		starPar = SignInSuccess.Find("LightAndStarEffect/Star").GetComponent<ParticleSystem>();
		pointPar = SignInSuccess.Find("LightAndStarEffect/Star/Point").GetComponent<ParticleSystem>();
		SignInSuccessReward = SignInSuccess.Find("SignInSuccessReward");
		SignInSuccessRewardAnim = SignInSuccessReward.GetComponent<Animation>();
		SiSuccRewardImage = SignInSuccessReward.Find("RewardImage").GetComponent<Image>();
		SiSuccRewardImageButton = SiSuccRewardImage.transform.GetComponent<Button>();
		SiSuccNewImage = SignInSuccessReward.Find("NewImage");
		SiSucc_OkButton = SignInSuccessReward.Find("OkButton").GetComponent<Button>();
		SiSuccRewardNumber = SignInSuccessReward.Find("RewardNumber").GetComponent<Text>();
		BiologyContent = SignInSuccess.Find("BiologyContent");
		BioCont_OkButton = BiologyContent.Find("OkButton").GetComponent<Button>();
		LanguageInit();
	}

	private void LanguageInit()
	{
		// Each OK button needs at least two children, each with a Text on its first child; all of
		// them get the same Button_Text_OK01 label.
		for (int i = 0; i < 2; i++)
		{
			SiSucc_OkButton.transform.GetChild(i).GetChild(0).GetComponent<Text>().text = MyDictionary.dicLanguageTable["Button_Text_OK01"][MyData.LanguageID];
			BioCont_OkButton.transform.GetChild(i).GetChild(0).GetComponent<Text>().text = MyDictionary.dicLanguageTable["Button_Text_OK01"][MyData.LanguageID];
		}
		// The Congratulations_1 text sits under the reward panel, so the creature panel gets no
		// heading here.
		SignInSuccessReward.Find("Congratulations_1").GetComponent<Text>().text = MyDictionary.dicLanguageTable["Congratulations_1"][MyData.LanguageID];
	}
}
