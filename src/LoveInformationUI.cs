/*
 * Wraps the information panel's hierarchy for LoveInformationMgr2018. The constructor finds the
 * gray background button used as the large close button, the central panel with its animation,
 * background and small close button, and the invite button, then sets the invite label from the
 * language table. Every lookup uses a fixed child name, so a renamed prefab child makes
 * construction throw.
 */
using UnityEngine.UI;
using UnityEngine;

public class LoveInformationUI
{
    public Transform LoveInforPrefab2018;

    public Button CloseButton_Big;

    public Transform LoveInformation;
    public Animation LoveInformationAnim;//UI Anim
    public Image Background;
    public Button CloseButton_Small;
    public Button GoToInviteButton;
    public LoveInformationUI(Transform trans)
    {
        LoveInforPrefab2018 = trans;
        CloseButton_Big = LoveInforPrefab2018.Find("GrayBackground").GetComponent<Button>();
        //Center
        LoveInformation = LoveInforPrefab2018.Find("LoveInformation");
        LoveInformationAnim = LoveInformation.GetComponent<Animation>();
        Background = LoveInformation.Find("Background").GetComponent<Image>();
        CloseButton_Small = LoveInformation.Find("CloseButton").GetComponent<Button>();
        GoToInviteButton = LoveInformation.Find("GoToInviteButton").GetComponent<Button>();
        LanguageInit();
    }
    /// <summary>
    /// Language init
    /// </summary>
    public void LanguageInit()
    {
        for (int i = 0; i < 2; i++)
        {
            // The label text is looked up by key and by MyData.LanguageID.
            GoToInviteButton.transform.GetChild(0).Find("FriendShip_GoToInvite").GetComponent<Text>().text = MyDictionary.dicLanguageTable["FriendShip_GoToInvite"][MyData.LanguageID];
        }
    }
}
