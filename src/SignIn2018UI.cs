/*
 * Holds the sign-in panel's parts, found by name once in the constructor, and sets their localized
 * texts. The result of each Find is used at once, so each named child must exist.
 */
using UnityEngine;
using UnityEngine.UI;

public class SignIn2018UI
{
	public Transform SignInPrefab2018;

	public Button CloseSignInButton_Big;

	public Transform SignIn;

	public Animation SignInAnim;

	public Transform RewardContent_Image;

	public Transform RewardContent_Text;

	public Transform AllText;

	public Text OneMonthgSignInTime;

	public Text RefreshSurplusDays;

	public Button CloseSignInButton_small;

	public Button SignInButton;

	public Text[] SignInButtonText;

	public Transform BrotherPoint;

	public Transform SisterPoint;

	public Transform SignInSuccess;

	public SignIn2018UI(Transform trans)
	{
		SignInPrefab2018 = trans;
		CloseSignInButton_Big = SignInPrefab2018.Find("GrayBackground").GetComponent<Button>();
		SignIn = SignInPrefab2018.Find("SignIn");
		SignInAnim = SignIn.GetComponent<Animation>();
		RewardContent_Image = SignIn.Find("RewardContent_Image");
		RewardContent_Text = SignIn.Find("RewardContent_Text");
		AllText = SignIn.Find("AllText");
		OneMonthgSignInTime = AllText.Find("OneMonthgSignInTime").GetComponent<Text>();
		RefreshSurplusDays = AllText.Find("RefreshSurplusDays").GetComponent<Text>();
		CloseSignInButton_small = SignIn.Find("CloseButton").GetComponent<Button>();
		SignInButton = SignIn.Find("SignInButton").GetComponent<Button>();
		// Takes the Text on the first child of each of the button's first three children, so the
		// button needs at least three children.
		SignInButtonText = new Text[3];
		for (int i = 0; i < 3; i++)
		{
			SignInButtonText[i] = SignInButton.transform.GetChild(i).GetChild(0).GetComponent<Text>();
		}
		BrotherPoint = SignIn.Find("BrotherPoint");
		SisterPoint = SignIn.Find("SisterPoint");
		SignInSuccess = SignInPrefab2018.Find("SignInSuccess");
		LanguageInit();
	}

	private void LanguageInit()
	{
		AllText.Find("MainInterface_SignIn").GetComponent<Text>().text = MyDictionary.dicLanguageTable["MainInterface_SignIn"][MyData.LanguageID];
		// Only the first two of those children get the sign-in label here; the third is not set.
		for (int i = 0; i < 2; i++)
		{
			SignInButton.transform.GetChild(i).GetChild(0).GetComponent<Text>().text = MyDictionary.dicLanguageTable["MainInterface_SignIn"][MyData.LanguageID];
		}
	}
}
