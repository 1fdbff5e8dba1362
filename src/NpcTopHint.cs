/*
 * Wraps an NPC's top hint object and caches its parts: the talk bubble, name label, task state
 * markers and two extra hints. The constructor finds each part once by child name.
 */
using UnityEngine;
using UnityEngine.UI;
public class NpcTopHint
{
    public Transform Npc_TopHint;
    public Transform Talk_talk;
    public Transform TextBox;
    public Transform ExpressionBox;
    public SpriteRenderer ExpressionSprite;

    public Transform NpcName;

    public BoxCollider2D Talk_talkBoxCollider;
    public Text TalkText;
    public Text NpcNameText;

    public Transform SLTaskNpc_Hint;
    public BoxCollider2D SLTaskNpc_HintBoxCollider;
    public Transform TaskStateBg;
    public Transform WaitAcceptState;
    public Transform WaitFinishState;
    public Transform CanFinishState;

    public Transform SLTaskNpc_DaniHint;
    public Transform SLTaskNpc_JuShuHint;


    public NpcTopHint(Transform npcTopHint)
    {
        Npc_TopHint = npcTopHint;

        // Talk_talk and SLTaskNpc_Hint must be found before their own children are searched. If a
        // looked-up child is missing, Find returns null and a later Find or GetComponent call on
        // it throws.
        Talk_talk = Npc_TopHint.Find("talk_talk");
        TextBox = Talk_talk.Find("TextBox");
        ExpressionBox = Talk_talk.Find("ExpressionBox");
        ExpressionSprite = ExpressionBox.Find("ExpressionSprite").GetComponent<SpriteRenderer>();

        // Found on the passed-in transform, which is the same object as Npc_TopHint.
        NpcName = npcTopHint.Find("NpcName");


        Talk_talkBoxCollider = Talk_talk.GetComponent<BoxCollider2D>();
        TalkText = TextBox.Find("talkText").GetComponent<Text>();
        NpcNameText = NpcName.GetComponent<Text>();


        SLTaskNpc_Hint = Npc_TopHint.Find("SLTaskNpc_Hint");
        SLTaskNpc_HintBoxCollider = SLTaskNpc_Hint.GetComponent<BoxCollider2D>();
        TaskStateBg = SLTaskNpc_Hint.Find("TaskStateBg");
        WaitAcceptState = SLTaskNpc_Hint.Find("WaitAcceptState");
        WaitFinishState = SLTaskNpc_Hint.Find("WaitFinishState");
        CanFinishState = SLTaskNpc_Hint.Find("CanFinishState");


        // Only looked up; no component is fetched for these two.
        SLTaskNpc_DaniHint = Npc_TopHint.Find("SLTaskNpc_DaniHint");
        SLTaskNpc_JuShuHint = Npc_TopHint.Find("SLTaskNpc_JuShuHint");
    }
}
