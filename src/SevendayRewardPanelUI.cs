/*
 * Collects the seven-day panel's fixed child objects by name into public fields and localizes the
 * receive button's three state labels, so the panel manager can toggle and wire them without
 * repeated lookups.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
public class SevendayRewardPanelUI
{
    public Transform SevendayRewardPanel;

    public Transform SevendayReward;
    public GameObject GrayBackgroundGo; //灰色蒙版
    public Animation SevendayRewardAnim;
    public Image SevendayRewardTitleImage;  //界面标题
    public Transform SevendayRewardContent;//7日领取奖励内容显示
    public Button CloseButton;  //关闭按钮
    public Button ReceiveButton; //领取按钮


    /// <summary>
    /// SevendayReward must be found before its children, and every name must exist or the chained
    /// call throws.
    /// </summary>
    public SevendayRewardPanelUI(Transform trans)
    {
        SevendayRewardPanel = trans;
        GrayBackgroundGo = SevendayRewardPanel.Find("GrayBackground").gameObject;

        SevendayReward = SevendayRewardPanel.Find("SevendayReward");
        SevendayRewardAnim = SevendayReward.GetComponent<Animation>();
        SevendayRewardTitleImage = SevendayReward.Find("Bg_3").GetComponent<Image>();
        SevendayRewardContent = SevendayReward.Find("SevendayRewardContent");
        CloseButton = SevendayReward.Find("CloseButton").GetComponent<Button>();
        ReceiveButton = SevendayReward.Find("ReceiveButton").GetComponent<Button>();

        LanguageInit();
    }
    void LanguageInit() 
    {
        // Each of the button's first three children needs a first child holding a Text. Children 0
        // and 1 share the Receive label, and child 2 gets TarT_Received.
        ReceiveButton.transform.GetChild(0).GetChild(0).GetComponent<Text>().text = MyDictionary.dicLanguageTable["Receive"][MyData.LanguageID];
        ReceiveButton.transform.GetChild(1).GetChild(0).GetComponent<Text>().text = MyDictionary.dicLanguageTable["Receive"][MyData.LanguageID];
        ReceiveButton.transform.GetChild(2).GetChild(0).GetComponent<Text>().text = MyDictionary.dicLanguageTable["TarT_Received"][MyData.LanguageID];
    }
}
