/*
 * Resolves the rename dialog's texts and buttons by fixed paths once at construction, and
 * InitLanguage fills the button labels for the current language. The OK and think-again buttons
 * each carry their label twice, under a selected and an unselected image, so both copies get the
 * same string.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 改名确认界面UI
/// </summary>
public class RenamePanelUI
{
    public Text txt_PI_RenameConfirmHint;
    public Text txt_PlayerName;
    public Text txt_Button_Text_OK01_Sel;
    public Text txt_Button_Text_OK01_UnSel;
    public Text txt_Button_Text_Friend_ThinkAgain_Sel;
    public Text txt_Button_Text_Friend_ThinkAgain_UnSel;

    public Button btn_OKButton;
    public Button btn_ThinkAgainButton;
    public Button btn_CloseButton_2;
    public Button btn_GrayBackground;

    /// <summary>
    /// Only GrayBackground sits directly under the root; everything else is under RenameConfirm. A
    /// wrong path makes the chained GetComponent call throw.
    /// </summary>
    public RenamePanelUI(Transform trans)
    {
        txt_PI_RenameConfirmHint = trans.Find("RenameConfirm/PI_RenameConfirmHint").GetComponent<Text>();
        txt_PlayerName = trans.Find("RenameConfirm/PlayerName").GetComponent<Text>();
        txt_Button_Text_OK01_Sel = trans.Find("RenameConfirm/OKButton/selectedImg/Button_Text_OK01").GetComponent<Text>();
        txt_Button_Text_OK01_UnSel = trans.Find("RenameConfirm/OKButton/UnselectedImg/Button_Text_OK01").GetComponent<Text>();
        txt_Button_Text_Friend_ThinkAgain_Sel = trans.Find("RenameConfirm/ThinkAgainButton/selectedImg/Friend_ThinkAgain").GetComponent<Text>();
        txt_Button_Text_Friend_ThinkAgain_UnSel = trans.Find("RenameConfirm/ThinkAgainButton/UnselectedImg/Friend_ThinkAgain").GetComponent<Text>();

        btn_OKButton = trans.Find("RenameConfirm/OKButton").GetComponent<Button>();
        btn_ThinkAgainButton = trans.Find("RenameConfirm/ThinkAgainButton").GetComponent<Button>();
        btn_CloseButton_2 = trans.Find("RenameConfirm/CloseButton_2").GetComponent<Button>();
        btn_GrayBackground = trans.Find("GrayBackground").GetComponent<Button>();

    }
    /// <summary>
    /// Must run after the constructor, since it writes into the texts the constructor found;
    /// RenamePanelController calls it in Awake.
    /// </summary>
    public void InitLanguage()
    {
        txt_Button_Text_OK01_Sel.text = MyDictionary.dicLanguageTable["Button_Text_OK01"][MyData.LanguageID];           //确定
        txt_Button_Text_OK01_UnSel.text = MyDictionary.dicLanguageTable["Button_Text_OK01"][MyData.LanguageID];         //确定

        txt_Button_Text_Friend_ThinkAgain_Sel.text = MyDictionary.dicLanguageTable["Friend_ThinkAgain"][MyData.LanguageID];     //在想想
        txt_Button_Text_Friend_ThinkAgain_UnSel.text = MyDictionary.dicLanguageTable["Friend_ThinkAgain"][MyData.LanguageID];   //在想想
    }
}
