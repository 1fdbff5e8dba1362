/*
 * Wraps the reward panel's transform and finds its children by fixed names. A missing name makes
 * the following GetComponent call throw. It also fills the static texts from the language table
 * for the current LanguageID.
 */
using UnityEngine;
using UnityEngine.UI;

public class AchievementReceivePanelUI
{
    public Transform AchievementReceivePanel;
    #region 领取界面
    public Transform AchievementReceive;
    public Animation AchievementReceiveAnim;

    public Button CloseButton_Big;
    public Button ShareButton;
    public Button DirectReceiveButton;
    public Text GiftNumberShader;
    public Text GiftNumber;
    #endregion

    public AchievementReceivePanelUI(Transform trans)
    {
        AchievementReceivePanel = trans;

        AchievementReceive = AchievementReceivePanel.Find("AchievementReceive");
        AchievementReceiveAnim = AchievementReceive.GetComponent<Animation>();

        // The grey background is looked up on the panel root, not inside AchievementReceive, and
        // serves as the close button.
        CloseButton_Big = AchievementReceivePanel.Find("GrayBackground").GetComponent<Button>();

        ShareButton = AchievementReceive.Find("ShareButton").GetComponent<Button>();
        DirectReceiveButton = AchievementReceive.Find("DirectReceiveButton").GetComponent<Button>();

        GiftNumberShader = AchievementReceive.Find("GiftNumberShader").GetComponent<Text>();
        GiftNumber = AchievementReceive.Find("GiftNumber").GetComponent<Text>();
        LanguageInit();
    }

    private void LanguageInit()
    {
        // The same localized text goes into both the plain text and its Shader copy.
        AchievementReceive.Find("ShareGetMoreRewardHint_1Shader").GetComponent<Text>().text= MyDictionary.dicLanguageTable["ShareGetMoreRewardHint_1"][MyData.LanguageID];
        AchievementReceive.Find("ShareGetMoreRewardHint_1").GetComponent<Text>().text = MyDictionary.dicLanguageTable["ShareGetMoreRewardHint_1"][MyData.LanguageID];
        // Fills children 0 and 1 of both buttons, the two states AchievementReceivePanelCont swaps
        // on press.
        for (int i = 0; i < 2; i++)
        {
            ShareButton.transform.GetChild(i).Find("Button_Text_Share01").GetComponent<Text>().text = MyDictionary.dicLanguageTable["Button_Text_Share01"][MyData.LanguageID];
            DirectReceiveButton.transform.GetChild(i).Find("DirectReceive").GetComponent<Text>().text = MyDictionary.dicLanguageTable["DirectReceive"][MyData.LanguageID];
        }

    }
}
