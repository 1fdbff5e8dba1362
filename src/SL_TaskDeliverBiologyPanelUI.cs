/*
 * Wraps the biology delivery panel's hierarchy. It looks up the buttons, portrait, target text and
 * dialog animation by child name once, so the panel class can use them directly, then fills in the
 * localized button label.
 */
using UnityEngine;
using UnityEngine.UI;

public class SL_TaskDeliverBiologyPanelUI {

    // 剧情任务交付材料主界面
    public Transform SL_TaskDeliverBiologyPanel;
    // close大按钮
    public Button CloseButton_Big;
    // 剧情任务交付界面
    public Transform SL_TaskTalkDeliver;
    public Animation SL_TaskTalkDeliverAnim;
    // Npc头像
    public Image NpcPortrait;
    // 关闭小按钮
    public Button CloseButton_Small;
    // 选择生物按钮
    public Button ChooseBiologyButton;
    // 目标剧情任务
    public Text SL_TaskTarget;


    public SL_TaskDeliverBiologyPanelUI(Transform trans)
    {
        SL_TaskDeliverBiologyPanel = trans;
        // The full-screen GrayBackground serves as the large close button, and every other part
        // sits under SL_TaskTalkDeliver. Find returns null for a missing name, which makes the
        // chained GetComponent call throw.
        CloseButton_Big = SL_TaskDeliverBiologyPanel.Find("GrayBackground").GetComponent<Button>();
        SL_TaskTalkDeliver = SL_TaskDeliverBiologyPanel.Find("SL_TaskTalkDeliver");
        SL_TaskTalkDeliverAnim = SL_TaskTalkDeliver.GetComponent<Animation>();
        NpcPortrait = SL_TaskTalkDeliver.Find("NpcPortrait").GetComponent<Image>();
        CloseButton_Small = SL_TaskTalkDeliver.Find("CloseButton").GetComponent<Button>();
        ChooseBiologyButton = SL_TaskTalkDeliver.Find("ChooseBiologyButton").GetComponent<Button>();
        SL_TaskTarget = SL_TaskTalkDeliver.Find("SL_TaskTarget").GetComponent<Text>();
        LanguageInit();
    }
    /// <summary>
    /// 语言
    /// </summary>
    private void LanguageInit()
    {
        //ChooseBiologyButton
        for (int i = 0; i < ChooseBiologyButton.transform.childCount; i++)
        {
            // Every child of ChooseBiologyButton gets the same localized label, the normal and
            // pressed look alike, so each child must contain an SL_ChooseBiology Text.
            ChooseBiologyButton.transform.GetChild(i).Find("SL_ChooseBiology").GetComponent<Text>().text =
                MyDictionary.dicLanguageTable["SL_ChooseBiology"][MyData.LanguageID];
        }
    }

}
