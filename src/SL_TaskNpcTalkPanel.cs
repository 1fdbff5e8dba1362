using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using DG.Tweening;
using Spine.Unity;
using UnityEngine.Events;
using System;
using System.Text;

public class SL_TaskNpcTalkPanel : BaseUI, UIMgr.ILoadUIListener
{

    /// <summary>
    /// Set to this panel in Awake; nothing in this class clears it.
    /// </summary>
    public static SL_TaskNpcTalkPanel Instance;

    private int lastChooseItemIndex = -1;
    private int currentChooseItemIndex = -1;

    public SL_TaskNpcTalkPanelUI sL_TaskNpcTalkPanelUI;

    public MySL_TaskDB mySL_TaskDB;
    public MySL_Task mySL_Task;
    /// <summary>
    /// Lines for the current schedule; left null when the schedule is none of Begin, During or End.
    /// </summary>
    private string[] talkArray;
    private int currentTalkIndex;
    /// <summary>
    /// Set by the first accepted Check so TalkEnd and Close run only once, even if Check is pressed
    /// again before the panel is gone.
    /// </summary>
    private bool isClose = false;

    private Transform GameController;
    /// <summary>
    /// Button pressed last with a single touch; the up animation is played on it, not on the object
    /// that reports the release.
    /// </summary>
    private GameObject currentDownGo;
    /// <summary>
    /// Lets the release animation play once per press; set on press, cleared by up, exit or a
    /// second touch.
    /// </summary>
    private bool isCanPlayUpAnim = true;
    /// <summary>
    /// Click gate: only a single-touch press sets it, and Next, Skip and Check run only while it is
    /// true and clear it afterwards, so one press gives at most one action.
    /// </summary>
    private bool isCanExecuteClickEvent = false;

    private Sprite sprite_SL_TaskTalkNameBg_Sister;
    private Sprite sprite_SL_TaskTalkNameBg_Brother;
    private Sprite sprite_SL_TaskTalkNameBg_Other;

    /// <summary>
    /// Name text colours that go with the three name-plate sprites; TaskTalk picks one pair per
    /// side from its 0/1/2 flag.
    /// </summary>
    private Color32 npcNameColor_Sister = new Color32(156, 72, 87, 255);
    private Color32 npcNameColor_Brother = new Color32(69, 107, 43, 255);
    private Color32 npcNameColor_Other = new Color32(142, 90, 149, 255);

    protected override void OnInit()
    {
        base.OnInit();
        sL_TaskNpcTalkPanelUI = new SL_TaskNpcTalkPanelUI(transform);

        // Camera movement stays off while the panel is open; Close turns it back on.
        MyCameraCollerNew.Instance.IsCameraMove = false;

        GameController = GameObject.FindWithTag("GameController").transform;

        AddButtonEvent();

        GetSprite();
        // DataInit must run before ShowInit, which reads mySL_Task, and before Awake's first
        // TalkShow, which reads talkArray.
        DataInit();
        ShowInit();
    }

    /// <summary>
    /// UIMgr runs OnInit before Awake, so the UI wrapper and talkArray are set when TalkShow shows
    /// the first line here.
    /// </summary>
    private void Awake()
    {
        Instance = this;

        currentTalkIndex = 0;
        TalkShow(currentTalkIndex);
    }

    private void AddButtonEvent()
    {
        sL_TaskNpcTalkPanelUI.NextButton_Big.onClick.AddListener(Next);
        AddDownUpAndExitEvent(sL_TaskNpcTalkPanelUI.NextButton_Big);

        sL_TaskNpcTalkPanelUI.NextButton_Small.onClick.AddListener(Next);
        AddDownUpAndExitEvent(sL_TaskNpcTalkPanelUI.NextButton_Small);

        sL_TaskNpcTalkPanelUI.SkipButton.onClick.AddListener(Skip);
        AddDownUpAndExitEvent(sL_TaskNpcTalkPanelUI.SkipButton);

        sL_TaskNpcTalkPanelUI.CheckButton.onClick.AddListener(Check);
        AddDownUpAndExitEvent(sL_TaskNpcTalkPanelUI.CheckButton);
    }

    private void GetSprite()
    {
        sprite_SL_TaskTalkNameBg_Sister = MyPoolManager.instance.GetSprite("SL_TaskTalkNameBg_Sister");
        sprite_SL_TaskTalkNameBg_Brother = MyPoolManager.instance.GetSprite("SL_TaskTalkNameBg_Brother");
        sprite_SL_TaskTalkNameBg_Other = MyPoolManager.instance.GetSprite("SL_TaskTalkNameBg_Other");
    }

    private void DataInit()
    {
        mySL_TaskDB = SL_TaskValue.GetInstance().myStoryLine_TaskDB;
        mySL_Task = SL_TaskValue.GetInstance().myCurrentSL_Task;

        // The schedule picks one of the task's three line sets, e.g. During selects
        // SL_Talk_During.
        switch (mySL_TaskDB.CurrentSL_TaskSchedule)
        {
            case (int)MySL_TaskEumTaskState.TS_0_Begin:
                talkArray = mySL_Task.SL_Talk_Begin;
                break;
            case (int)MySL_TaskEumTaskState.TS_1_During:
                talkArray = mySL_Task.SL_Talk_During;
                break;
            case (int)MySL_TaskEumTaskState.TS_2_End:
                talkArray = mySL_Task.SL_Talk_End;
                break;
            default:
                break;
        }
    }

    private void ShowInit()
    {
        string languageStr = string.Empty;

        // Label key: a no-choice task, or any task at the End schedule, gets "Button_Text_OK01"; a
        // choice task at Begin or During gets "Check".
        if (mySL_Task.SL_TaskMode == (int)MySL_TaskEumTaskMode.TM_0_NoChoose)
        {
            languageStr = "Button_Text_OK01";
        }
        else { 
            if (SL_TaskValue.GetInstance().myStoryLine_TaskDB.CurrentSL_TaskSchedule == (int)MySL_TaskEumTaskState.TS_2_End)
            {
                languageStr = "Button_Text_OK01";
            }
            else
            {
                languageStr = "Check";
            }
        }
        // 逻辑（把数据都给他之后）
        for (int i = 0; i < 2; i++)
        {
            
            // Both children of CheckButton get the label, because the press animations swap child
            // 0 and child 1.
            sL_TaskNpcTalkPanelUI.CheckButton.transform.GetChild(i).Find("Check").GetComponent<Text>().text = MyDictionary.dicLanguageTable[languageStr][MyData.LanguageID];
        }
        // Check stays hidden until TalkShow reaches the last line.
        sL_TaskNpcTalkPanelUI.CheckButton.transform.gameObject.SetActive(false);
    }

    private void Update()
    {
        // A second finger cancels the current press: the button springs back and the pending click
        // is dropped.
        if (Input.touchCount > 1)
        {
            if (isCanPlayUpAnim)
            {
                // 按钮动画的逻辑
                ButtonUpAnim(currentDownGo);

                isCanPlayUpAnim = false;
            }
            isCanExecuteClickEvent = false;
        }
    }

    /// <summary>
    /// 关闭任务对话界面
    /// </summary>
    private void Close()
    {
        MyCameraCollerNew.Instance.IsCameraMove = true;
        isCanExecuteClickEvent = false;
        // The panel is removed by its transform name.
        UIMgr.Instance.DestroyUI(transform.name);
    }

    /// <summary>
    /// 对话前进
    /// </summary>
    private void Next()
    {
        // A click counts only after a single-touch press on a button that was not left before
        // release.
        if (isCanExecuteClickEvent)
        {
            currentTalkIndex++;
            TalkShow(currentTalkIndex);

            isCanExecuteClickEvent = false;
        }
    }

    /// <summary>
    /// 跳过对话
    /// </summary>
    private void Skip()
    {
        if (isCanExecuteClickEvent)
        {
            // Jumps straight to the last line, so TalkShow shows Check and hides Next and Skip.
            currentTalkIndex = talkArray.Length - 1;
            TalkShow(currentTalkIndex);

            // The event label joins task id and schedule with no separator, e.g. id 12 at schedule
            // 1 gives "121".
            ShowModule.Instance.Event(GaEventType.event_SLSkip, mySL_TaskDB.CurrentSL_TaskID.ToString() + mySL_TaskDB.CurrentSL_TaskSchedule.ToString());

            isCanExecuteClickEvent = false;
        }
    }

    private void Check()
    {
        if (isCanExecuteClickEvent && isClose == false)
        {
            isClose = true;
            // TalkEnd is called before the panel is destroyed.
            SL_TaskManager.Instance.TalkEnd();
            Close();
        }

    }

    private void ButtonDownEvent(GameObject go)
    {
        // Presses with two or more touches are ignored, so they never open the click gate.
        if (Input.touchCount <= 1)
        {
            currentDownGo = go;
            // The full-screen background button plays no click sound.
            if (go.name.Equals("GrayBackground") == false)
            {
                MusicController.instance.PlayPointMusic(20001);
            }
            ButtonDownAnim(go);
            isCanExecuteClickEvent = true;
            isCanPlayUpAnim = true;
        }
    }

    private void ButtonUpEvent(GameObject go)
    {
        // Release does not clear the click gate, so the button's onClick that follows the release
        // can still act.
        if (isCanPlayUpAnim)
        {
            ButtonUpAnim(currentDownGo);
            isCanPlayUpAnim = false;
        }
    }

    private void ButtonExitEvent(GameObject go)
    {
        if (isCanPlayUpAnim)
        {
            ButtonUpAnim(currentDownGo);

            isCanPlayUpAnim = false;
            // Leaving the button before release clears the gate, so dragging off a button cancels
            // the click.
            isCanExecuteClickEvent = false;
        }
    }

    /// <summary>
    /// 给所有按钮注册事件
    /// </summary>
    private void AddDownUpAndExitEvent(Button button)
    {
        // The same three handlers serve all four buttons; they tell buttons apart by GameObject
        // name.
        EventTriggerListener.Get(button.gameObject).onDown = ButtonDownEvent;
        EventTriggerListener.Get(button.gameObject).onUp = ButtonUpEvent;
        EventTriggerListener.Get(button.gameObject).onExit = ButtonExitEvent;
    }

    private void ButtonDownAnim(GameObject go)
    {
        // The background and CloseButton have no press animation.
        if (go.name.Equals("GrayBackground") || go.name.Equals("CloseButton"))
        {
            return;
        }
        // The pressed look of CheckButton is its child 1; ButtonUpAnim swaps back to child 0.
        if (go.name.Equals("CheckButton"))
        {
            go.transform.GetChild(0).gameObject.SetActive(false);
            go.transform.GetChild(1).gameObject.SetActive(true);
        }
        go.transform.GetComponent<Animation>().Play("ButtonOnclickDown");
    }
    private void ButtonUpAnim(GameObject go)
    {
        // currentDownGo is null until the first single-touch press.
        if (go == null)
        {
            return;
        }
        if (go.name.Equals("GrayBackground") || go.name.Equals("CloseButton"))
        {
            return;
        }
        if (go.name.Equals("CheckButton"))
        {
            go.transform.GetChild(0).gameObject.SetActive(true);
            go.transform.GetChild(1).gameObject.SetActive(false);
        }
        go.transform.GetComponent<Animation>().Play("ButtonOnclickUp");
    }

    private void TalkShow(int _currentTalkIndex)
    {
        // Checks the field, which Awake, Next and Skip always set to the same value they pass in.
        if (currentTalkIndex == talkArray.Length - 1)
        {
            // Disabling the Button component keeps the background visible but stops it advancing
            // the talk.
            sL_TaskNpcTalkPanelUI.NextButton_Big.enabled = false;

            sL_TaskNpcTalkPanelUI.NextButton_Small.gameObject.SetActive(false);
            sL_TaskNpcTalkPanelUI.SkipButton.gameObject.SetActive(false);
            sL_TaskNpcTalkPanelUI.CheckButton.gameObject.SetActive(true);
        }
        TaskTalk(_currentTalkIndex);
    }

    private void TaskTalk(int _currentTalkIndex)
    {

        if (talkArray == null || talkArray.Length == 0)
        {
            Debug.LogError(string.Format("SL_TaskNpcTalkPanel.TalkShow() Error(talkArray = 'null' || talkArray.Length = '0'), mySL_Task.ID = '{0}', mySL_Task.Schedule = '{1}'", mySL_Task.SL_TaskID, mySL_TaskDB.CurrentSL_TaskSchedule));
        }

        // Line layout "text*roles|speakers*actions". For "T01*1_0_1406_0|1_3*0_0_0_0": the key is
        // T01, slot 0 holds role 1 and slot 2 holds role 1406, slots 1 and 3 stay empty, slots 0
        // and 2 speak, and every action is "0".
        string[] talkInfoArray = talkArray[_currentTalkIndex].Split('*');                               // 根据*分割字符串
        string talkStr = talkInfoArray[0];                                                              // 对话的内容
        string[] talkRoleInfoArray = talkInfoArray[1].Split('|');                                       // 参与对话的角色（和出现位置）信息字符串数组（根据“|”分割字符串）
        int[] talkRoleArray = Array.ConvertAll(talkRoleInfoArray[0].Split('_'), new Converter<string, int>(int.Parse));          // 参与对话的角色信息字符串数组（根据“_”分割字符串）
        int[] talkSpeakerArray = Array.ConvertAll(talkRoleInfoArray[1].Split('_'), new Converter<string, int>(int.Parse));      // 对话人信息字符串数组（根据“_”分割字符串）
        string[] talkActionArray = talkInfoArray[2].Split('_');                                 // 参与对话的行为信息字符串数组（根据“_”分割字符串）
        /* 举例：
        1404_1406|2|1_1
        意思是：
        1404_1406   左右角色NPCid
        2           谁在说话（1左说，2右说）
        1_1         Npc的肢体语言
        */
        StringBuilder talkLeftNameStrB = new StringBuilder();
        StringBuilder talkRightNameStrB = new StringBuilder();
        // Flag per side: 0 if role 1 is on that side, else 1 if role 2 is, else 2; it selects the
        // name-plate sprite and colour.
        int isSister_LeftNpcUI = 2;    // 左边对话框Npc是否是姐姐邦邦（0是姐姐，1是弟弟，2是其他NPC）
        int isSister_RightNpcUI = 2;   // 右边对话框Npc是否是姐姐邦邦（0是姐姐，1是弟弟，2是其他NPC）

        // Roles fill NpcPoints by index, so a line may name at most four roles.
        for (int i = 0; i < talkRoleArray.Length; i++)
        {
            // The old prefab at this point is always removed first, so a role id of 0 leaves the
            // point empty.
            DestroyOldNpc(i);
            if (talkRoleArray[i] != 0)
            {
                MyNpc _myNpc = MyDictionary.dicMyNpcDate[talkRoleArray[i]];
                Transform talkRole = MyPoolManager.instance.GetOnePrefab(_myNpc.npcPrefabID, sL_TaskNpcTalkPanelUI.NpcPoints[i]);
                talkRole.name = talkRoleArray[i].ToString();

                // 特别处理下加菲
                if (talkRoleArray[i] == 100037)
                {
                    // Ids 100037 and 100068 are shown at half scale; every other role resets to
                    // scale 1, since pooled objects may keep an older scale.
                    talkRole.localScale = new Vector3(0.5f, 0.5f, 0.5f);
                }
                else if (talkRoleArray[i] == 100068)
                {
                    talkRole.localScale = new Vector3(0.5f, 0.5f, 0.5f);
                }
                else
                {
                    talkRole.localScale = Vector3.one;
                }
                Transform talkRoleSpine = talkRole.GetChild(0);
                // 让Spine活跃
                if (talkRoleSpine.gameObject.activeSelf == false)
                {
                    talkRoleSpine.gameObject.SetActive(true);
                }
                // The high sorting order draws the Spine figure above the panel's other renderers.
                talkRoleSpine.GetComponent<MeshRenderer>().sortingOrder = 299;
                SkeletonAnimation talkSpine = talkRoleSpine.GetComponent<SkeletonAnimation>();
                talkSpine.loop = false;
                // Speaker numbers are 1-based slot positions, so speaker 3 means slot index 2.
                if (Array.IndexOf(talkSpeakerArray, i + 1) != -1)
                {
                    // Slots 0 and 1 are named on the left plate, slots 2 and 3 on the right;
                    // several speakers on one side are joined with "、".
                    if (i == 0 || i == 1)
                    {
                        talkLeftNameStrB.Append(MyDictionary.dicLanguageTable[_myNpc.npcName][MyData.LanguageID]).Append("、");
                    }
                    else
                    {
                        talkRightNameStrB.Append(MyDictionary.dicLanguageTable[_myNpc.npcName][MyData.LanguageID]).Append("、");
                    }
                    // 让说话的人往前靠近
                    if (talkRoleArray[i] == 100037)
                    {
                        // A speaker moves to z -1, in front; a silent role goes to z 1, behind.
                        // Ids 100037 and 100068 also keep a fixed y offset.
                        talkRole.localPosition = new Vector3(0, 0.3f, -1);
                    }
                    else if (talkRoleArray[i] == 100068)
                    {
                        talkRole.localPosition = new Vector3(0, -0.87f, -1);
                    }
                    else
                    {
                        talkRole.localPosition = new Vector3(0, 0f, -1);
                    }
                }
                else
                {
                    // 让没说话的人往后靠
                    if (talkRoleArray[i] == 100037)
                    {
                        talkRole.localPosition = new Vector3(0, 0.3f, 1);
                    }
                    else if (talkRoleArray[i] == 100068)
                    {
                        talkRole.localPosition = new Vector3(0, -0.87f, 1);
                    }
                    else
                    {
                        talkRole.localPosition = new Vector3(0, 0f, 1);
                    }

                }
                // 设置他们的动作
                if (talkActionArray[i].Equals("0"))
                {
                    // An action of "0" plays "idle2"; any other value is used as the Spine
                    // animation name, once, since loop is off.
                    talkSpine.AnimationName = "idle2";
                }
                else
                {
                    talkSpine.AnimationName = talkActionArray[i];
                }

                if (i == 0 || i == 1)
                {
                    // Role 1 wins over role 2: once the flag is 0, a later role 2 on the same side
                    // cannot set it to 1.
                    if (talkRoleArray[i] == 1)
                    {
                        isSister_LeftNpcUI = 0;
                    }
                    else if (talkRoleArray[i] == 2 && isSister_LeftNpcUI != 0)
                    {
                        isSister_LeftNpcUI = 1;
                    }
                }
                else
                {
                    if (talkRoleArray[i] == 1)
                    {
                        isSister_RightNpcUI = 0;
                    }
                    else if (talkRoleArray[i] == 2 && isSister_RightNpcUI != 0)
                    {
                        isSister_RightNpcUI = 1;
                    }
                }

            }
        }

        if (talkLeftNameStrB.Length > 0)
        {
            // Removes the trailing "、", e.g. "A、B、" becomes "A、B".
            talkLeftNameStrB.Remove(talkLeftNameStrB.Length - 1, 1);
            sL_TaskNpcTalkPanelUI.NpcNameLeftBg.gameObject.SetActive(true);
            sL_TaskNpcTalkPanelUI.NpcNameLeft.gameObject.SetActive(true);
            sL_TaskNpcTalkPanelUI.NpcNameLeft.text = talkLeftNameStrB.ToString();

            if (isSister_LeftNpcUI == 0)
            {
                sL_TaskNpcTalkPanelUI.NpcNameLeftBg.sprite = sprite_SL_TaskTalkNameBg_Sister;
                sL_TaskNpcTalkPanelUI.NpcNameLeft.color = npcNameColor_Sister;
            }
            else if (isSister_LeftNpcUI == 1)
            {
                sL_TaskNpcTalkPanelUI.NpcNameLeftBg.sprite = sprite_SL_TaskTalkNameBg_Brother;
                sL_TaskNpcTalkPanelUI.NpcNameLeft.color = npcNameColor_Brother;
            }
            else
            {
                sL_TaskNpcTalkPanelUI.NpcNameLeftBg.sprite = sprite_SL_TaskTalkNameBg_Other;
                sL_TaskNpcTalkPanelUI.NpcNameLeft.color = npcNameColor_Other;
            }
        }
        else
        {
            sL_TaskNpcTalkPanelUI.NpcNameLeftBg.gameObject.SetActive(false);
            sL_TaskNpcTalkPanelUI.NpcNameLeft.gameObject.SetActive(false);
        }
        if (talkRightNameStrB.Length > 0)
        {
            talkRightNameStrB.Remove(talkRightNameStrB.Length - 1, 1);
            sL_TaskNpcTalkPanelUI.NpcNameRightBg.gameObject.SetActive(true);
            sL_TaskNpcTalkPanelUI.NpcNameRight.gameObject.SetActive(true);
            sL_TaskNpcTalkPanelUI.NpcNameRight.text = talkRightNameStrB.ToString();

            if (isSister_RightNpcUI == 0)
            {
                sL_TaskNpcTalkPanelUI.NpcNameRightBg.sprite = sprite_SL_TaskTalkNameBg_Sister;
                sL_TaskNpcTalkPanelUI.NpcNameRight.color = npcNameColor_Sister;
            }
            else if (isSister_RightNpcUI == 1)
            {
                sL_TaskNpcTalkPanelUI.NpcNameRightBg.sprite = sprite_SL_TaskTalkNameBg_Brother;
                sL_TaskNpcTalkPanelUI.NpcNameRight.color = npcNameColor_Brother;
            }
            else
            {
                sL_TaskNpcTalkPanelUI.NpcNameRightBg.sprite = sprite_SL_TaskTalkNameBg_Other;
                sL_TaskNpcTalkPanelUI.NpcNameRight.color = npcNameColor_Other;
            }
        }
        else
        {
            sL_TaskNpcTalkPanelUI.NpcNameRightBg.gameObject.SetActive(false);
            sL_TaskNpcTalkPanelUI.NpcNameRight.gameObject.SetActive(false);
        }
        // The text key is looked up in the task language table for the current language.
        sL_TaskNpcTalkPanelUI.TalkText.text = MyDictionary.dicMySL_Task_Language[talkStr][MyData.LanguageID];
    }

    /// <summary>
    /// Returns every prefab under one NPC point to the pool, one child per call, recursing until
    /// the point is empty.
    /// </summary>
    private void DestroyOldNpc(int pointIndex)
    {
        if (sL_TaskNpcTalkPanelUI.NpcPoints[pointIndex].childCount == 0)
        {
            return;
        }
        if (sL_TaskNpcTalkPanelUI.NpcPoints[pointIndex].childCount == 1)
        {
            Transform go = sL_TaskNpcTalkPanelUI.NpcPoints[pointIndex].GetChild(0);
            // Reparenting first lowers childCount, so each recursive call sees one child fewer and
            // the recursion ends.
            go.SetParent(GameObject.FindWithTag("GameController").transform);
            MyPoolManager.instance.DelGameObject(go);
        }
        else
        {
            Transform go = sL_TaskNpcTalkPanelUI.NpcPoints[pointIndex].GetChild(0);
            go.SetParent(GameObject.FindWithTag("GameController").transform);
            MyPoolManager.instance.DelGameObject(go);
            DestroyOldNpc(pointIndex);
        }
    }

    /// <summary>
    /// Failure and FiniSh are empty UIMgr.ILoadUIListener callbacks; the panel does nothing on
    /// them.
    /// </summary>
    public void Failure()
    {

    }

    public void FiniSh(BaseUI ui)
    {

    }



}
