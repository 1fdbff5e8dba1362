/*
 * Holds the controls of the delete-confirmation popup and switches it between two layouts.
 */
using UnityEngine;
using UnityEngine.UI;


public class GameBulletinDestroyPanelUI
{
	public GameObject GrayBackground;

	public Transform DestoryPanel;

	public Animation DestoryPanelAnim;

	public Button OkButton;

	public Button CencelButton;

	public GameBulletinDestroyPanelUI(Transform trans)
	{
		GrayBackground = trans.Find("GrayBackground").gameObject;
		DestoryPanel = trans.Find("DestoryPanel");
		DestoryPanelAnim = DestoryPanel.GetComponent<Animation>();
		OkButton= DestoryPanel.Find("OkButton").GetComponent<Button>();
		CencelButton= DestoryPanel.Find("CencelButton").GetComponent<Button>();
		// Button labels are set once at construction.
		LanguageInit();
	}

	/// <summary>
	/// Each button's first child has two label copies, and both get the same text.
	/// </summary>
	void LanguageInit()
	{
		for (int i = 0; i < 2; i++)
		{
			OkButton.transform.GetChild(0).GetChild(i).Find("DIYSuccess_OK").GetComponent<Text>().text= MyDictionary.dicLanguageTable["DIYSuccess_OK"][MyData.LanguageID];
			CencelButton.transform.GetChild(0).GetChild(i).Find("Cencel").GetComponent<Text>().text= MyDictionary.dicLanguageTable["Cencel"][MyData.LanguageID];
		}
	}

	/// <summary>
	/// Type 1 shows the two-button layout; any other value, including 0, shows the single-button
	/// layout.
	/// </summary>
	public void UIShowInit(int type)
	{
		if (type == 1)
		{
			DestoryPanel.Find("GB_DesPanelHint_1").GetComponent<Text>().text= MyDictionary.dicLanguageTable["GB_DesPanelHint_1"][MyData.LanguageID];
			DestoryPanel.Find("GB_DesPanelHint_2").GetComponent<Text>().text = MyDictionary.dicLanguageTable["GB_DesPanelHint_2"][MyData.LanguageID];
			DestoryPanel.Find("GB_DesPanelHint_2").gameObject.SetActive(true);
			DestoryPanel.Find("GB_DesPanelHint_4").gameObject.SetActive(false);
			CencelButton.gameObject.SetActive(true);
			// With Cancel visible, OK moves left to x = -185 so the two buttons sit side by side.
			OkButton.transform.localPosition = new Vector3(-185, -102,0);
		}
		else
		{
			// The first hint label is reused here with the "GB_DesPanelHint_3" text, and the
			// second hint is swapped for the fourth.
			DestoryPanel.Find("GB_DesPanelHint_1").GetComponent<Text>().text = MyDictionary.dicLanguageTable["GB_DesPanelHint_3"][MyData.LanguageID];
			DestoryPanel.Find("GB_DesPanelHint_4").GetComponent<Text>().text= MyDictionary.dicLanguageTable["GB_DesPanelHint_4"][MyData.LanguageID];
			DestoryPanel.Find("GB_DesPanelHint_2").gameObject.SetActive(false);
			DestoryPanel.Find("GB_DesPanelHint_4").gameObject.SetActive(true);
			CencelButton.gameObject.SetActive(false);
			// With Cancel hidden, OK moves to x = 0 and sits alone.
			OkButton.transform.localPosition = new Vector3(0, -102, 0);
		}
	}

}
