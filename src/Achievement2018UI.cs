/*
 * Holds references to the parts of the achievement window prefab and fills in its localized label.
 * The constructor finds each part once by a fixed child path: the window root, its two close
 * buttons, the item scroll view and content, the obtained-count texts and the receive-effect
 * animation. It then calls LanguageInit, which needs Obtained to be resolved first. No behavior is
 * attached here; other code reads these fields.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class Achievement2018UI
{
    public Transform AchievementPrefab2018;
    //成就发勋赛制
    public Transform Achievement;
    public Animation AchievementAnim;
    public Image AchievementTitleTextImage;
    public Button CloseButton_Big;
    public Button CloseButton_Small;
    public MyScrollViewNew AchievementItemScroll;
    public Transform AchievementItemContent;
    public Transform AllText;
    public Text Obtained;
    public Text ObtainedNumber;
    public Transform otherTrans;

    /// <summary>
    /// 领取奖励的特效
    /// </summary>
    public Transform ReceiveAnimation;
    public Animation ReceiveAnim;

    public Achievement2018UI(Transform trans)
    {
        AchievementPrefab2018 = trans;
        //成就发勋赛制
        Achievement = AchievementPrefab2018.Find("Achievement");
        AchievementAnim = Achievement.GetComponent<Animation>();
        AchievementTitleTextImage = Achievement.Find("Backgrounds/AchievementTitleTextImage").GetComponent<Image>();
        // The big close button is the GrayBackground behind the window, a child of the prefab root
        // rather than of Achievement.
        CloseButton_Big = AchievementPrefab2018.Find("GrayBackground").GetComponent<Button>();
        CloseButton_Small = Achievement.Find("CloseButton").GetComponent<Button>();
        AchievementItemScroll = Achievement.Find("AchievementItemScroll").GetComponent<MyScrollViewNew>();
        AchievementItemContent = Achievement.Find("AchievementItemScroll/Viewport/AchievementItemContent");
        AllText = Achievement.Find("AllText");
        Obtained = AllText.Find("Obtained").GetComponent<Text>();
        ObtainedNumber = AllText.Find("ObtainedNumber").GetComponent<Text>();
        otherTrans = Achievement.Find("Other");

        ReceiveAnimation = Achievement.Find("AchievementItemScroll/Viewport/ReceiveAnimation");
        ReceiveAnim = ReceiveAnimation.Find("ReceiveAnim").GetComponent<Animation>();
        LanguageInit();
    }
    /// <summary>
    /// 初始化多语言
    /// </summary>
    public void LanguageInit()
    {
        // The language table is indexed first by text key, then by MyData.LanguageID;
        // ObtainedNumber is left for other code to fill.
        Obtained.text = MyDictionary.dicLanguageTable["Obtained"][MyData.LanguageID];
    }
}
