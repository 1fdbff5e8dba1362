/*
 * Wraps the merchant panel prefab and caches its buttons, animation, goods container, refresh-cost
 * texts and status texts for the code that drives the panel. Every child is found by a fixed path
 * in the constructor, which then localises the refresh button's labels.
 */
using UnityEngine;
using UnityEngine.UI;

public class Businessman2018UI {
    public Transform BusinessmanPrefab2018;
    public Button CloseButton_Big;
    public Transform Businessman;
    public Animation BusinessmanAnim;
    public Transform CommodityItemContent;
    public Button CloseButton_Small;
    public Button NpcButton;
    public Button RefreshButton;
    public Text[] DiamondNumber;
    public Transform NpcPoint;

    public Transform AllText;
    public Canvas AllTextCanvas;
    public Text BusinessmanTitle;
    public Text NextRefreshTime;
    public Transform SurplusStayTimeTrans;
    public Text SurplusStayTime;
    public Transform NpcTalkBg;
    public Text NpcTalk;

    public Transform CaptainBusinessmanRefreshing;
    public Transform TravelBusinessmanRefreshing;

    /// <summary>
    /// Any missing named child returns null from Find, and the GetComponent call that follows then
    /// throws.
    /// </summary>
    public Businessman2018UI(Transform trans) {
        BusinessmanPrefab2018 = trans;
        CloseButton_Big = BusinessmanPrefab2018.Find("GrayBackground").GetComponent<Button>();
        Businessman = BusinessmanPrefab2018.Find("Businessman");
        BusinessmanAnim = Businessman.GetComponent<Animation>();
        CommodityItemContent = Businessman.Find("CommodityItemContent");
        CloseButton_Small = Businessman.Find("CloseButton").GetComponent<Button>();
        NpcButton = Businessman.Find("NpcButton").GetComponent<Button>();
        RefreshButton = Businessman.Find("RefreshButton").GetComponent<Button>();
        // The refresh button has two children, each with its own diamond cost text; both are
        // looked up here.
        DiamondNumber = new Text[2];
        for (int i = 0; i < 2; i++) {
            DiamondNumber[i] = RefreshButton.transform.GetChild(i).Find("DiamondNumber").GetComponent<Text>();
        }
        NpcPoint = Businessman.Find("NpcPoint");

        AllText = Businessman.Find("AllText");
        AllTextCanvas = AllText.GetComponent<Canvas>();
        BusinessmanTitle = AllText.Find("BusinessmanTitle").GetComponent<Text>();
        NextRefreshTime = AllText.Find("NextRefreshTime").GetComponent<Text>();
        SurplusStayTimeTrans = AllText.Find("SurplusStayTime");
        SurplusStayTime = SurplusStayTimeTrans.GetComponent<Text>();
        NpcTalkBg = AllText.Find("NpcTalkBg");
        NpcTalk = NpcTalkBg.Find("NpcTalk").GetComponent<Text>();

        // One refreshing marker exists for each merchant type, both kept under the text group.
        CaptainBusinessmanRefreshing = AllText.Find("CaptainBusinessmanRefreshing");
        TravelBusinessmanRefreshing = AllText.Find("TravelBusinessmanRefreshing");

        LanguageInit();
    }

    /// <summary>
    /// Both refresh button children get the same localised label, read once for the current
    /// LanguageID.
    /// </summary>
    private void LanguageInit() {
        for (int i = 0; i < 2; i++) {
            RefreshButton.transform.GetChild(i).Find("RefreshText_1").GetComponent<Text>().text = MyDictionary.dicLanguageTable["RefreshText_1"][MyData.LanguageID];
        }
    }
}
