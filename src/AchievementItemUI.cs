/*
 * Caches the parts of one achievement row prefab, found by fixed child names under the prefab's
 * first child, so the row controller can update them without repeated lookups. The constructor
 * also fills in the row's localized static labels. If a child is renamed or moved in the prefab,
 * its Find returns null and the GetComponent call that follows throws.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class AchievementItemUI {
    public Transform AchievementItem2018;
    public Transform AchievementItem;
    public Animation AchievementItemAnim;
    public Transform UnfinishedItemBg;
    public Transform FinishedItemBg;
    public RectTransform SliderRect;
    public Transform UnfinishedSliderBg;
    public Transform FinishedSliderBg;
    public Image AchievementIDPic;
    public Transform FinishedAchievementPicBox;
    public Transform FinishedTextBg;
    public Transform Level;
    public Transform Reward;
    public Button ReceiveButton;
    public Transform AllText;
    public Text AchievementName;
    public Text AchievementNumber;
    public Text AchievementContent;
    public Transform RewardTextTrans;
    public Transform BioWorkCompletedTextTrans;

    /// <summary>
    /// trans is the row root; its child 0 holds the Animation and every other part.
    /// </summary>
    public AchievementItemUI(Transform trans) {
        AchievementItem2018 = trans;
        AchievementItem = AchievementItem2018.GetChild(0);
        AchievementItemAnim = AchievementItem.GetComponent<Animation>();
        UnfinishedItemBg = AchievementItem.Find("UnfinishedItemBg");
        FinishedItemBg = AchievementItem.Find("FinishedItemBg");
        SliderRect = AchievementItem.Find("Slider/Slider").GetComponent<RectTransform>();
        UnfinishedSliderBg = AchievementItem.Find("Slider/UnfinishedSliderBg");
        FinishedSliderBg = AchievementItem.Find("Slider/FinishedSliderBg");
        AchievementIDPic = AchievementItem.Find("AchievementIDPic").GetComponent<Image>();
        FinishedAchievementPicBox = AchievementItem.Find("FinishedAchievementPicBox");
        FinishedTextBg = AchievementItem.Find("FinishedTextBg");
        Level = AchievementItem.Find("Level");
        Reward = AchievementItem.Find("Reward");
        ReceiveButton = AchievementItem.Find("ReceiveButton").GetComponent<Button>();
        AllText = AchievementItem.Find("AllText");
        AchievementName = AllText.Find("AchievementName").GetComponent<Text>();
        AchievementNumber = AllText.Find("AchievementNumber").GetComponent<Text>();
        AchievementContent = AllText.Find("AchievementContent").GetComponent<Text>();
        RewardTextTrans = AllText.Find("Reward");
        BioWorkCompletedTextTrans = AllText.Find("BioWorkCompleted");

        LanguageInit();
    }

    /// <summary> 语言表初始化 </summary>
    public void LanguageInit() {
        RewardTextTrans.GetComponent<Text>().text = MyDictionary.dicLanguageTable["Reward"][MyData.LanguageID];
        BioWorkCompletedTextTrans.GetComponent<Text>().text = MyDictionary.dicLanguageTable["BioWorkCompleted"][MyData.LanguageID];
        for (int i = 0; i < 3; i++) {
            ReceiveButton.transform.GetChild(i).GetChild(0).GetComponent<Text>().text = MyDictionary.dicLanguageTable["Receive"][MyData.LanguageID];
        }
    }

}
