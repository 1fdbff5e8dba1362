/*
 * Binds the talk panel's named child objects to typed fields once, from the panel root, and sets
 * the skip button text for the current language. Every lookup is by a fixed child name, so
 * renaming a child in the prefab breaks the matching Find.
 */
using UnityEngine;
using UnityEngine.UI;

public class SL_TaskNpcTalkPanelUI
{

    public Transform SL_TaskTalkPanel2018;
    public Button NextButton_Big;

    public Transform SL_TaskTalk;
    public Animation SL_TaskTalkAnim;
    public Image SL_TaskTalkBg;

    public Image NpcNameLeftBg;
    public Image NpcNameRightBg;
    public Button SkipButton;
    public Button NextButton_Small;
    public Button CheckButton;
    public Text NpcNameLeft;
    public Text NpcNameRight;
    public Text TalkText;

    public Transform Point;
    public Transform[] NpcPoints;

    public SL_TaskNpcTalkPanelUI(Transform trans)
    {
        SL_TaskTalkPanel2018 = trans;
        // The full-screen "GrayBackground" button serves as the large next button; the panel's
        // handlers check for this name to skip its sound and animation.
        NextButton_Big = SL_TaskTalkPanel2018.transform.Find("GrayBackground").GetComponent<Button>();
        SL_TaskTalk = SL_TaskTalkPanel2018.transform.Find("SL_TaskTalk");
        SL_TaskTalkAnim = SL_TaskTalk.GetComponent<Animation>();
        SL_TaskTalkBg = SL_TaskTalk.transform.Find("SL_TaskTalkBg").GetComponent<Image>();

        NpcNameLeftBg = SL_TaskTalk.transform.Find("NpcNameLeftBg").GetComponent<Image>();
        NpcNameRightBg = SL_TaskTalk.transform.Find("NpcNameRightBg").GetComponent<Image>();
        SkipButton = SL_TaskTalk.transform.Find("SkipButton").GetComponent<Button>();
        NextButton_Small = SL_TaskTalk.transform.Find("NextButton").GetComponent<Button>();
        CheckButton = SL_TaskTalk.transform.Find("CheckButton").GetComponent<Button>();
        NpcNameLeft = SL_TaskTalk.transform.Find("NpcNameLeft").GetComponent<Text>();
        NpcNameRight = SL_TaskTalk.transform.Find("NpcNameRight").GetComponent<Text>();
        TalkText = SL_TaskTalk.transform.Find("TalkText").GetComponent<Text>();

        Point = SL_TaskTalk.transform.Find("Point");
        // Exactly four NPC points are read by child index, so Point needs at least four children;
        // their order sets the slot order used by talk lines.
        NpcPoints = new Transform[4];
        for (int i = 0; i < 4; i++)
        {
            NpcPoints[i] = Point.GetChild(i);
        }

        LanguageInit();
    }

    private void LanguageInit()
    {
        // The skip label is set once here; the Check label is set per task by the panel's
        // ShowInit.
        SkipButton.transform.Find("SL_Skip").GetComponent<Text>().text =  MyDictionary.dicLanguageTable["SL_Skip"][MyData.LanguageID];
    }

}
