/*
 * Wraps the bulletin window's hierarchy. The constructor looks up children by path from the given
 * root and takes the Animation on GameBulletin and the two close Buttons: the large one on
 * GrayBackground and the small one under GameBulletin. It then sets the title from the language
 * table for MyData.LanguageID.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
///游戏公告 界面类
/// </summary>
public class GameBulletinUI
{
    public Transform GameBulletin;
    public Animation GameBulletinAnim;
    public Button CloseButton_Big;
    public Button CloseButton_Small;
    public Transform GameBulletinChooseBtnCont;
    public Transform GameBulletinContent;
    public GameBulletinUI(Transform trans)
    {
        GameBulletin = trans.Find("GameBulletin");
        GameBulletinAnim = GameBulletin.GetComponent<Animation>();
        CloseButton_Big = trans.Find("GrayBackground").GetComponent<Button>();
        CloseButton_Small = GameBulletin.Find("CloseButton").GetComponent<Button>();
        GameBulletinChooseBtnCont = GameBulletin.Find("GameBulletinChooseBtnCont");
        GameBulletinContent = GameBulletin.Find("GameBulletinContent");

        LanguageInit();
    }

    private void LanguageInit()
    {
        GameBulletin.Find("GameBulletin_Title").GetComponent<Text>().text
            = MyDictionary.dicLanguageTable["GameBulletin_Title"][MyData.LanguageID];
    }
}
