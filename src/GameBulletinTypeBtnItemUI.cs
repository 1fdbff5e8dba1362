/*
 * Wraps one bulletin type tab whose visuals are duplicated in two child copies, each with its own
 * badge and labels.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameBulletinTypeBtnItemUI
{
	public Button GameBulletinTypeBtnItemBtn;
	public GameObject[] NewBgGo;
	public Text[] ButtonType;
	public Text[] NewNumber;
	
	public GameBulletinTypeBtnItemUI(Transform trans)
	{
		GameBulletinTypeBtnItemBtn = trans.GetComponent<Button>();
		NewBgGo = new GameObject[2];
		ButtonType = new Text[2];
		NewNumber = new Text[2];
		// Index i picks the i-th child under the first child, so the tab needs two such copies,
		// and callers update both.
		for (int i = 0; i < 2; i++)
		{
			NewBgGo[i] = trans.GetChild(0).GetChild(i).Find("NewBg").gameObject;
			ButtonType[i] = trans.GetChild(0).GetChild(i).Find("ButtonType").GetComponent<Text>();
			NewNumber[i] = trans.GetChild(0).GetChild(i).Find("NewBg/NewNumber").GetComponent<Text>();
		}
	}
}
