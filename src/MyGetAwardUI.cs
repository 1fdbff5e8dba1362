/*
 * Caches references into a reward dialog. The constructor finds, by path from the given transform,
 * the scroll content, two Buttons and the OK label inside both the selected and unselected images.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 获得道具界面
/// </summary>
public class MyGetAwardUI: MonoBehaviour {
    public Transform trans_Content;
    public Button btn_OkButton;
    public Button btn_GrayBackground;

    public Text txt_Button_Text_OK01_Sel;
    public Text txt_Button_Text_OK01_UnSel;

	public MyGetAwardUI(Transform trans) {
        trans_Content = trans.Find("Content/ScrollView/Viewport/Content");
        btn_OkButton = trans.Find("GrayBackground").GetComponent<Button>();
        btn_GrayBackground = trans.Find("Content/OkButton").GetComponent<Button>();

        txt_Button_Text_OK01_Sel = trans.Find("Content/OkButton/selectedImage/Button_Text_OK01").GetComponent<Text>();
        txt_Button_Text_OK01_UnSel = trans.Find("Content/OkButton/unselectedImage/Button_Text_OK01").GetComponent<Text>();
	}

    /// <summary>
    /// Both labels get the same localized string, so the button text does not change between
    /// states.
    /// </summary>
    public void InitLanguage()
    {
        txt_Button_Text_OK01_Sel.text = MyDictionary.dicLanguageTable["Button_Text_OK01"][MyData.LanguageID];
        txt_Button_Text_OK01_UnSel.text = MyDictionary.dicLanguageTable["Button_Text_OK01"][MyData.LanguageID];
    }
}
