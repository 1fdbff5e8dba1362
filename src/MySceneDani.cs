/*
 * Runs NPC 100037 as a stationary NPC that shows a speech bubble when talked to. Awake sets its
 * screen offsets, pulls an NpcTopHint from the pool and styles it, and caches the
 * PolygonCollider2D on the Spine child. Talk shows the next line and plays the NPC's audio clip.
 * Restore waits standTime and then calls TalkHide, which hides the bubble and turns the collider
 * back on.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class MySceneDani : MySceneNpcControllerBase
{
    private PolygonCollider2D _collider2D;

    void Awake()
    {
        npcID = 100037;
        // Custom on-screen margins passed to the base class's SpineShowOrHideControl, in place of
        // its defaults.
        screenOffset_LeftDown = new Vector3(-4, -1.3f, 0);
        screenOffset_RightUp = new Vector3(5, 7, 0);
        myNpc = MyDictionary.dicMyNpcDate[npcID];
        transform.GetChild(0).name = "dani";
        myNpc = MyDictionary.dicMyNpcDate[npcID];
        _collider2D = transform.GetChild(0).GetComponent<PolygonCollider2D>();
        AddNpcTopHint();
        NpcUILocalPosInit();
        topHintGo = transform.GetChild(1).gameObject;
        npcSpineTrans = transform.GetChild(0);
    }

    void AddNpcTopHint()
    {
        // The hint is taken from the pool as a child of this NPC, so it follows the NPC's
        // transform.
        Transform tr = MyPoolManager.instance.GetOnePrefab("NpcTopHint", transform);
        npcTopHint = new NpcTopHint(tr);
        npcTopHint.Talk_talkBoxCollider.enabled = false;
        tr.localScale = Vector3.one;
        Canvas c = tr.GetComponent<Canvas>();
        // overrideSorting lets this canvas use its own sorting order instead of inheriting its
        // parent's.
        c.overrideSorting = true;
        c.sortingOrder = 0;
        // The name is a key into the language table, indexed by the current LanguageID.
        npcTopHint.NpcNameText.text = MyDictionary.dicLanguageTable[myNpc.npcName][MyData.LanguageID];
        npcTopHint.NpcName.gameObject.SetActive(true);
        npcTopHint.NpcName.localPosition = new Vector3(-1.54F, 6.51F, -20);
        npcTopHint.TextBox.localPosition = new Vector3(-1.45f, 7.81f, -20);
        npcTopHint.Talk_talk.gameObject.SetActive(true);
        tr.name = "NpcTopHint";
    }

    protected override void FixedUpdate()
    {
        base.FixedUpdate();
        SpineShowOrHideControl();
    }

    public override void Talk(GameObject _obj)
    {
        TalkShow();
        PlayAudioClip();
    }

    public override void TalkShow()
    {
        MyTools.SaveDataBase_TargetTask(Task_EventType.Talk, 1);
        if (MyDictionary.dicTalk.ContainsKey(npcID))
        {
            // A talkIndex of -1 means no line has been shown yet, so the start index comes from
            // MyTools.GetNewNumber with the line count.
            if (talkIndex == -1) talkIndex = MyTools.GetNewNumber(MyDictionary.dicTalk[npcID].TextAll.Count);
            string c = MyDictionary.dicTalk[npcID].TextAll[talkIndex];
            talkIndex++;
            if (talkIndex == MyDictionary.dicTalk[npcID].TextAll.Count) talkIndex = 0;
            npcTopHint.TalkText.text = c;
            if (MyData.LanguageID == 1)
            {
                int length = c.Length;
                if (length < 10)
                {
                    standTime = 3f;
                }
                else if (length < 15)
                {
                    standTime = 3.5f;
                }
                else
                {
                    standTime = 4f;
                }
            }
            // Disabling the collider blocks new clicks while the bubble is visible.
            _collider2D.enabled = false;
            npcTopHint.TextBox.gameObject.SetActive(true);
        }
        else
        {
            // Without talk data no bubble is shown, but Restore still runs after 1.5 s and
            // re-enables the collider.
            standTime = 1.5f;
        }
        StartCoroutine(Restore());
    }

    void PlayAudioClip()
    {
        // The clip id is stored in a form that Convert.ToInt32 turns into the integer
        // PlayPointMusic takes.
        MusicController.instance.PlayPointMusic(System.Convert.ToInt32(myNpc.npcAudioClipID));
    }

    IEnumerator Restore()
    {
        yield return new WaitForSeconds(standTime);
        TalkHide();
    }

    public override void TalkHide()
    {
        npcTopHint.TextBox.gameObject.SetActive(false);
        _collider2D.enabled = true;
    }

}
