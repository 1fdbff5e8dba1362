/*
 * Holds references to the widgets of the popularity-promote panel, looked up by child name under
 * the given transform. It also fills in the panel's fixed hint and button texts from the language
 * table for the current MyData.LanguageID.
 */
using UnityEngine.UI;
using UnityEngine;


public class PopularityPromotePanelUI
{ 
    public Transform PopularityPromote;
    public Animation PopularityPromoteAnim; 
    public Text CurrentPopularityNum;
    public Text LastNpcNum;
    public Text NextNpcNum;
    public Button OKButton;

    /// <summary>
    /// Trans must have a "PopularityPromote" child that contains each named child, because Find
    /// returns null for a missing name and the GetComponent call on it then throws.
    /// </summary>
    public PopularityPromotePanelUI(Transform Trans)
    {
        this.PopularityPromote = Trans.Find("PopularityPromote");
        this.PopularityPromoteAnim = PopularityPromote.GetComponent<Animation>();
        this.CurrentPopularityNum = PopularityPromote.Find("CurrentPopularityNum").GetComponent <Text>();
        this.LastNpcNum = PopularityPromote.Find("LastNpcNum").GetComponent<Text>();
        this.NextNpcNum = PopularityPromote.Find("NextNpcNum").GetComponent<Text>();
        this.OKButton = PopularityPromote.Find("OKButton").GetComponent<Button>();
        LanguageInit();

    }

    void LanguageInit()
    {
        PopularityPromote.Find("PopularityPromoteHint_1").GetComponent<Text>().text = MyDictionary.dicLanguageTable["PopularityPromoteHint_1"][MyData.LanguageID];
        PopularityPromote.Find("PopularityPromoteHint_2").GetComponent<Text>().text = MyDictionary.dicLanguageTable["PopularityPromoteHint_2"][MyData.LanguageID];

        // The OK button is expected to have two children, each holding a Button_Text_OK01 text,
        // and both get the same localized label.
        for (int i = 0;i < 2;i++)
        {
            OKButton.transform.GetChild(i).Find("Button_Text_OK01").GetComponent<Text>().text = MyDictionary.dicLanguageTable["Button_Text_OK01"][MyData.LanguageID];
        }
    }

}
