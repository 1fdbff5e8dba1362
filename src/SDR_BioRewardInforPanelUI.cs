/*
 * Collects the creature info popup's parts by fixed child names. It also fills the popup's static
 * labels from the language table using the current language. AttributeNum receives six Text
 * components, taken by child index.
 */
using UnityEngine;
using UnityEngine.UI;

public class SDR_BioRewardInforPanelUI {

    // 父物体
    public Transform SDR_BioRewardInforPanel;
    public Transform SDR_BioRewardInfor;

    /// <summary>
    /// Big is the button on the panel's GrayBackground and Small is the button inside the info box;
    /// both close the popup.
    /// </summary>
    public Button CloseButton_Big;
    public Button CloseButton_Small;

    public Transform AllText;
    public Text[] AttributeNum;
    public Text ProductTimeNumber;
    public Text CollectIntervalNumber;
    public Text SDR_BioRewardInforTitle;
    public Text BiologyName;


    public SDR_BioRewardInforPanelUI(Transform trans)
    {
        SDR_BioRewardInforPanel = trans;
        SDR_BioRewardInfor = SDR_BioRewardInforPanel.Find("SDR_BioRewardInfor");
        CloseButton_Big = SDR_BioRewardInforPanel.Find("GrayBackground").GetComponent<Button>();
        CloseButton_Small = SDR_BioRewardInfor.Find("CloseButton").GetComponent<Button>();

        AttributeNum = new Text[6];
        AllText = SDR_BioRewardInfor.Find("AllText");

        Transform att = AllText.Find("AttributeNum");
        // Child order under AttributeNum sets the index the controller writes to, so reordering
        // children swaps the displayed values.
        for (int i = 0; i < 6; i++)
        {
            AttributeNum[i] = att.GetChild(i).GetComponent<Text>();
        }
        ProductTimeNumber = AllText.Find("ProductTimeNumber").GetComponent<Text>();
        CollectIntervalNumber = AllText.Find("CollectIntervalNumber").GetComponent<Text>();
        SDR_BioRewardInforTitle = AllText.Find("SDR_BioRewardInforTitle").GetComponent<Text>();
        BiologyName = AllText.Find("BiologyName").GetComponent<Text>();

        LanguageInit();
    }
    /// <summary>
    /// Can be called again to rewrite the labels with the current MyData.LanguageID. The six
    /// attribute names come from MyData.biologyAttNameLanguageID by index.
    /// </summary>
    public void LanguageInit() {
        Transform att_Name = AllText.Find("AttributeName");
        for (int i = 0; i < 6; i++)
        {
            att_Name.GetChild(i).GetComponent<Text>().text = MyDictionary.dicLanguageTable[MyData.biologyAttNameLanguageID[i]][MyData.LanguageID];
        }
        AllText.Find("SDR_DrawingAttribute").GetComponent<Text>().text = MyDictionary.dicLanguageTable["SDR_DrawingAttribute"][MyData.LanguageID];
        AllText.Find("WorkAttributeName_WorkingTime").GetComponent<Text>().text = MyDictionary.dicLanguageTable["WorkAttributeName_WorkingTime"][MyData.LanguageID];
        AllText.Find("WorkAttributeName_CollectInterval").GetComponent<Text>().text = MyDictionary.dicLanguageTable["WorkAttributeName_CollectInterval"][MyData.LanguageID];
    }
}
