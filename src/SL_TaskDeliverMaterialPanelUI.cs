/*
 * Wraps the material delivery panel's hierarchy. It finds the close buttons, portrait, target
 * text, dialog animation and the TaskContent item container by child name once, then sets the
 * localized hint and commit button text.
 */
using UnityEngine;
using UnityEngine.UI;

public class SL_TaskDeliverMaterialPanelUI {

    // 剧情任务交付材料主界面
    public Transform SL_TaskDeliverMaterialPanel;
    // close大按钮
    public Button CloseButton_Big;
    // 剧情任务交付界面
    public Transform SL_TaskTalkDeliver;
    public Animation SL_TaskTalkDeliverAnim;
    // Npc头像
    public Image NpcPortrait;
    // 关闭小按钮
    public Button CloseButton_Small;
    // 前往完成按钮
    public Button CommitButton;
    // 目标剧情任务
    public Text SL_TaskTarget;
    // 任务内容
    public Transform TaskContent;


    public SL_TaskDeliverMaterialPanelUI(Transform trans)
    {
        SL_TaskDeliverMaterialPanel = trans;
        // The full-screen GrayBackground serves as the large close button, and every other part
        // sits under SL_TaskTalkDeliver. A missing name makes Find return null and the chained
        // GetComponent call throw.
        CloseButton_Big = SL_TaskDeliverMaterialPanel.Find("GrayBackground").GetComponent<Button>();
        SL_TaskTalkDeliver = SL_TaskDeliverMaterialPanel.Find("SL_TaskTalkDeliver");
        SL_TaskTalkDeliverAnim = SL_TaskTalkDeliver.GetComponent<Animation>();
        NpcPortrait = SL_TaskTalkDeliver.Find("NpcPortrait").GetComponent<Image>();
        CloseButton_Small = SL_TaskTalkDeliver.Find("CloseButton").GetComponent<Button>();
        CommitButton = SL_TaskTalkDeliver.Find("CommitButton").GetComponent<Button>();
        SL_TaskTarget = SL_TaskTalkDeliver.Find("SL_TaskTarget").GetComponent<Text>();
        // TaskContent holds the demand item slots, which the panel fills by child index in demand
        // order.
        TaskContent = SL_TaskTalkDeliver.Find("TaskContent");
        // LanguageInit runs last because it reads SL_TaskTalkDeliver and CommitButton, which must
        // already be assigned.
        LanguageInit();
    }
    /// <summary>
    /// 语言
    /// </summary>
    private void LanguageInit()
    {
        //JuQingCommitHint
        SL_TaskTalkDeliver.Find("JuQingCommitHint").GetComponent<Text>().text =
            MyDictionary.dicLanguageTable["JuQingCommitHint"][MyData.LanguageID];
        //CommitButton
        for (int i = 0; i < 3; i++)
        {
            // The loop covers exactly the three state children of CommitButton that the panel
            // toggles. Each must contain a Button_Text_Commit01 Text, and all three get the same
            // localized label.
            CommitButton.transform.GetChild(i).Find("Button_Text_Commit01").GetComponent<Text>().text =
                MyDictionary.dicLanguageTable["Button_Text_Commit01"][MyData.LanguageID];
        }
    }

}
