/*
 * Finds and holds the controls of the game-bulletin window under a given root transform and fills
 * their fixed labels from the language table. The constructor resolves each control by its child
 * name or path beneath the root, "GameBulletin", "PanelContent" or "ButtonContent". If a named
 * child is missing, Find returns null and the next dereference throws, so the prefab layout must
 * match these names.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameBulletin2019UI
{
	public Transform GameBulletin;

	public Animation GameBulletinAnim;

	public Button CloseButton_Big;

	public Button CloseButton_Small;

	public Text GameBulletin_Title;

	public Transform PanelContent;

	public Transform GameBulletinEventItemPanel;

	public MyScrollViewNew EventItemScroll;

	public Transform EventItemContent;

	public Transform ButtonContent;

	public Button EditButton;

	public Button SelectAllButton;

	public Button DestroyButton;

	public Button BackOffButton;

	public MyScrollViewNew TypeButtonItemScroll;

	public Transform TypeButtonItemContent;

	public GameObject GB_NotNews;

	public GameObject GameBulletinTest;
	
	public Transform Other;

	/// <summary>
	/// The order matters: each lookup uses a transform found on an earlier line, such as
	/// ButtonContent before the four buttons beneath it.
	/// </summary>
	public GameBulletin2019UI(Transform trans)
	{
		GameBulletin= trans.Find("GameBulletin");
		GameBulletinAnim = GameBulletin.GetComponent<Animation>();
		// The close-on-background button sits directly under the root, not under "GameBulletin".
		CloseButton_Big = trans.Find("GrayBackground").GetComponent<Button>();
		CloseButton_Small = GameBulletin.Find("CloseButton").GetComponent<Button>();
		GameBulletin_Title= GameBulletin.Find("GameBulletin_Title").GetComponent<Text>();
		PanelContent = GameBulletin.Find("PanelContent");
		GameBulletinEventItemPanel = PanelContent.Find("GameBulletinEventItemPanel");
		EventItemScroll = GameBulletinEventItemPanel.Find("EventItemScroll").GetComponent<MyScrollViewNew>();
		// The content transform is reached by a path through the scroll view's Viewport rather
		// than through the scroll component.
		EventItemContent = GameBulletinEventItemPanel.Find("EventItemScroll/Viewport/EventItemContent");
		ButtonContent = GameBulletinEventItemPanel.Find("ButtonContent");
		EditButton = ButtonContent.Find("EditButton").GetComponent<Button>();
		SelectAllButton = ButtonContent.Find("SelectAllButton").GetComponent<Button>();
		DestroyButton= ButtonContent.Find("DestroyButton").GetComponent<Button>();
		BackOffButton= ButtonContent.Find("BackOffButton").GetComponent<Button>();
		TypeButtonItemScroll = GameBulletin.Find("TypeButtonItemScroll").GetComponent<MyScrollViewNew>();
		TypeButtonItemContent = GameBulletin.Find("TypeButtonItemScroll/Viewport/TypeButtonItemContent");
		GB_NotNews= GameBulletin.Find("GB_NotNews").gameObject;
		GameBulletinTest = GameBulletin.Find("GameBulletinTest").gameObject;
		Other = GameBulletin.Find("Other");
		// Labels are set once here; a later change to MyData.LanguageID needs LanguageInit called
		// again.
		LanguageInit();

	}
	//多语言初始化
	public void LanguageInit()
	{
		// Each button's first child has two children, each with its own copy of the label, and
		// both copies get the same text.
		for (int i = 0; i < 2; i++)
		{
			// The text comes from dicLanguageTable[key][MyData.LanguageID], so both the key and
			// the language index must exist.
			EditButton.transform.GetChild(0).GetChild(i).Find("GB_Edit").GetComponent<Text>().text= MyDictionary.dicLanguageTable["GB_Edit"][MyData.LanguageID];
			SelectAllButton.transform.GetChild(0).GetChild(i).Find("GB_SelectAll").GetComponent<Text>().text= MyDictionary.dicLanguageTable["GB_SelectAll"][MyData.LanguageID];
			DestroyButton.transform.GetChild(0).GetChild(i).Find("Friend_Destroy").GetComponent<Text>().text= MyDictionary.dicLanguageTable["Friend_Destroy"][MyData.LanguageID];
			BackOffButton.transform.GetChild(0).GetChild(i).Find("Beginner_Event94_4").GetComponent<Text>().text= MyDictionary.dicLanguageTable["Beginner_Event94_4"][MyData.LanguageID];
		}
		GB_NotNews.GetComponent<Text>().text= MyDictionary.dicLanguageTable["GB_NotNews"][MyData.LanguageID];
		GameBulletin_Title.text= MyDictionary.dicLanguageTable["GameBulletin_Title"][MyData.LanguageID];
	}
}
