/*
 * Wraps one entry row of the bulletin list, looking up its button, icon, title, time text and
 * status markers by name.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameBulletinEventItemUI
{
	public Transform GameBulletinEventItem;

	public Transform ButtonAnim;

	public Button EventItemBtn;

	public Image IconImage;

	public GameObject NewImage;

	public GameObject YesBg;

	public GameObject YesImage;

	public Text EventTitle;

	public Text TimeText;

	public GameObject GB_Unreceived;


	/// <summary>
	/// The row's root must itself carry the Button, and every other part is looked up under its
	/// "ButtonAnim" child.
	/// </summary>
	public GameBulletinEventItemUI(Transform trans)
	{
		GameBulletinEventItem = trans;
		EventItemBtn = GameBulletinEventItem.GetComponent<Button>();
		ButtonAnim = GameBulletinEventItem.Find("ButtonAnim");
		IconImage = ButtonAnim.Find("Icon").GetComponent<Image>();
		NewImage =  ButtonAnim.Find("NewImage").gameObject;
		YesBg = ButtonAnim.Find("YesBg").gameObject;
		YesImage = ButtonAnim.Find("YesImage").gameObject;
		EventTitle = ButtonAnim.Find("EventTitle").GetComponent<Text>();
		TimeText = ButtonAnim.Find("TimeText").GetComponent<Text>();
		GB_Unreceived= ButtonAnim.Find("GB_Unreceived").gameObject;
	}
}
