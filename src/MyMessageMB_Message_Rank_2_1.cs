/*
 * Shows one top-level message on the board and lets the user reply to it. Awake finds the child
 * widgets and wires their buttons, and Start fills them from message and ceng. While enabled, it
 * clears MyCameraCollerNew's IsCameraMove flag. The reply button prepares a FriendReplay and opens
 * MyMessageInputActivity with AddData as its callback. AddData saves the reply, inserts it into
 * message.friendReplay, and then either refreshes the existing reply block or builds one and
 * re-lays out the containers.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using DG.Tweening;
using System.Collections.Generic;
using System;
using System.Security.Policy;

/// <summary>
/// 说明:用户基本信息
/// </summary>
public class MyMessageMB_Message_Rank_2_1 : MonoBehaviour
{
    #region GameObject
    private Button btn_replay;
    private Button btn_PlayerPortrait;


    private Text txt_MB_Message_Rank_2_1;
    private Text txt_PlayerName;
    private Text txt_MessageText;
    private Text txt_Friend_Reply_Button;
    private Text txt_Friend_TimeText;
    private Text txt_Friend_Friend_MessageIndex;
    
    private Image img_PlayerPortrait;
    #endregion

    #region Public_Var
    /// <summary>
    /// Set by MyMessageGridController right after AddComponent. Start reads it, and AddData changes
    /// its reply list in place.
    /// </summary>
    public MyFriendMessage message;
    /// <summary>
    /// Text for the floor label; the grid controller passes its own GameObject name.
    /// </summary>
    public string ceng;

    #endregion
    #region Private_Var
    //GameObject
    private string path_btn_replay = "Friend_Reply_Button";
    private string path_btn_PlayerPortrait = "PlayerPortrait/PlayerPortrait";

    private string path_txt_PlayerName = "PlayerName";
    private string path_txt_MessageText = "MessageText";
    private string path_txt_Friend_Reply_Button = "Friend_Reply_Button/Friend_Reply";
    private string path_txt_Friend_TimeText = "TimeText";
    private string path_txt_Friend_Friend_MessageIndex= "Friend_MessageIndex";


    private string path_img_PlayerPortrait = "PlayerPortrait/PlayerPortrait";

    /// <summary>
    /// The reply being composed. OnClickReplay creates it and AddData completes it, so AddData
    /// depends on a reply press having happened first.
    /// </summary>
    private FriendReplay reply;
    GameObject currentDownGo;
    bool isCanPlayUpAnim = true;
    bool isCanExecuteClickEvent;
    float lastScrollViewDataX = -10.0f;
    float scrollView_X_MoveDiatance;
    float scrollView_Y_MoveDiatance;
    int downFingerNum = 0;
    #endregion

    #region UNITY_EVENT_FUNCTION

    void Awake()
    {
        Init();
    }

    void Start()
    {
        InitData();
    }

    void OnEnable()
    {
        // Camera movement is off while this row is active and turns back on when the row is
        // disabled or destroyed.
        MyCameraCollerNew.Instance.IsCameraMove = false;
    }

    void OnDisable()
    {
        MyCameraCollerNew.Instance.IsCameraMove = true;
    }

    void Update()
    {
        // A second finger restores the pressed button's look and cancels its click, before the
        // per-touch checks in MyFingerController.
        if (Input.touchCount > 1)
        {
            if (isCanPlayUpAnim == true)
            {
                ButtonUpAnim(currentDownGo);
                isCanPlayUpAnim = false;
            }
            isCanExecuteClickEvent = false;
        }
        MyFingerController();
    }

    #endregion

    #region UI_EVENT_FUNCTION

    public void Failure()
    {
    }

    public void FiniSh(BaseUI ui)
    {
    }

    public void MyFingerController()
    {
        if (Input.touchCount > 1)
        {
            if (isCanPlayUpAnim == true)
            {
                ButtonUpAnim(currentDownGo);
                isCanPlayUpAnim = false;
                isCanExecuteClickEvent = false;
            }
        }
        else if (Input.touchCount == 1)
        {
            if (isCanPlayUpAnim == true)
            {
                scrollView_X_MoveDiatance += Input.touches[0].deltaPosition.x;
                scrollView_Y_MoveDiatance += Input.touches[0].deltaPosition.y;

                // A single touch that drifts 50 units on either axis after the press counts as
                // scrolling the board. The click is cancelled and the button released.
                if (Mathf.Abs(scrollView_X_MoveDiatance) >= 50 || Mathf.Abs(scrollView_Y_MoveDiatance) >= 50)
                {
                    isCanExecuteClickEvent = false;
                    isCanPlayUpAnim = false;
                    ButtonUpAnim(currentDownGo);
                    scrollView_X_MoveDiatance = 0;
                    scrollView_Y_MoveDiatance = 0;
                }
            }
        }
        else
        {
            scrollView_X_MoveDiatance = 0;
            scrollView_Y_MoveDiatance = 0;
        }
    }
    #endregion

    #region Button_Mothod
    private void ButtonDownEvent(GameObject go)
    {
        if (Input.touchCount <= 1)
        {
            currentDownGo = go;
            // Every pressed object except the one named GrayBackground plays the click sound.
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
        if (isCanPlayUpAnim == true)
        {
            ButtonUpAnim(currentDownGo);
            isCanPlayUpAnim = false;
        }
    }

    private void ButtonExitEvent(GameObject go)
    {
        if (isCanPlayUpAnim == true)
        {
            ButtonUpAnim(currentDownGo);
            isCanPlayUpAnim = false;
            isCanExecuteClickEvent = false;
        }
    }

    private void AddDownUpAndExitEvent(Button button)
    {
        EventTriggerListener.Get(button.gameObject).onDown = ButtonDownEvent;
        EventTriggerListener.Get(button.gameObject).onUp = ButtonUpEvent;
        EventTriggerListener.Get(button.gameObject).onExit = ButtonExitEvent;
    }

    private void ButtonDownAnim(GameObject go)
    {
        if (go.name.Equals("特殊情况") || go.name.Equals("特殊情况"))
        {
            return;
        }

        // Only the reply button and the portrait button have the press animation. The portrait
        // button's object, found at PlayerPortrait/PlayerPortrait, is named PlayerPortrait.
        if (go.name.Equals("Friend_Reply_Button") || go.name.Equals("PlayerPortrait"))
        {
            go.transform.GetComponent<Animation>().Play("ButtonOnclickDown");
        }
    }

    private void ButtonUpAnim(GameObject go)
    {
        // Update can call this on a multi-touch before any button was pressed, while currentDownGo
        // is still null.
        if (go == null || go.name.Equals("特殊情况"))
        {
            return;
        }

        if (go.name.Equals("Friend_Reply_Button") || go.name.Equals("PlayerPortrait"))
        {
            go.transform.GetComponent<Animation>().Play("ButtonOnclickUp");
        }
    }
    #endregion

    #region LOCAL_FUNCTION


    //init
    private void Init()
    {
        FindText();
        FindButton();
        FindGameObject();
        FindTransform();
        FindImage();
    }

    private void FindText()
    {
        // The row's own Text on the root object, separate from the MessageText child.
        txt_MB_Message_Rank_2_1             = GetComponent<Text>();
        txt_PlayerName                      = transform.Find(path_txt_PlayerName).GetComponent<Text>();
        txt_MessageText                     = transform.Find(path_txt_MessageText).GetComponent<Text>();
        txt_Friend_Reply_Button             = transform.Find(path_txt_Friend_Reply_Button).GetComponent<Text>();
        txt_Friend_TimeText                 = transform.Find(path_txt_Friend_TimeText).GetComponent<Text>();
        txt_Friend_Friend_MessageIndex      = transform.Find(path_txt_Friend_Friend_MessageIndex).GetComponent<Text>();

    }

    private void FindButton()
    {
        btn_replay                          = transform.Find(path_btn_replay).GetComponent<Button>();
        btn_PlayerPortrait                  = transform.Find(path_btn_PlayerPortrait).GetComponent<Button>();

        AddDownUpAndExitEvent(btn_replay);
        AddDownUpAndExitEvent(btn_PlayerPortrait);

        btn_replay.onClick          .AddListener(OnClickReplay);
        btn_PlayerPortrait.onClick  .AddListener(OnClickShowInfo);

    }

    private void FindGameObject()
    {
    }

    private void FindTransform()
    {
    }

    private void FindImage()
    {
        img_PlayerPortrait = transform.Find(path_img_PlayerPortrait).GetComponent<Image>();
    }

    //loadUi
    private void InitData()
    {
        // The root Text gets the content after a leading line break, and MessageText shows it
        // unchanged. The floor label places ceng between fixed text.
        txt_MB_Message_Rank_2_1         .text = "\n" + message.content;
        txt_PlayerName                  .text = message.playerID;
        txt_MessageText                 .text = message.content;
        txt_Friend_Reply_Button         .text = "回复";
        txt_Friend_TimeText             .text = MyTools.GetYMD_2(message.time);
        txt_Friend_Friend_MessageIndex  .text = "第" + ceng + "楼";
    }
   
    #endregion
    //回复 add reply
    private void OnClickReplay()
    {
        // Opens the input panel only if a drag or second finger has not cancelled the press.
        if (isCanExecuteClickEvent)
        {
            reply = new FriendReplay();
            reply.messageID = message.messageID;
            reply.makeID     = MyData.player.PlayerID + string.Empty;
            // makeID is the local player and revertID is the author of the message being answered.
            reply.revertID   = message.playerID + string.Empty;
            reply.time       = MyTools.GetCurrentTimeStamp();
            // content starts as a timestamp string; AddData replaces it with the typed text.
            reply.content    = MyTools.GetCurrentTimeStamp() + string.Empty;
            // Both statics must be set before AddComponent below, because the panel's Awake reads
            // openType as the component is added; "message" selects the send caption.
            MyMessageInputActivity.myAction = AddData;
            MyMessageInputActivity.openType = "message";
            // The input panel goes under the object tagged prompt.
            GameObject go = MyPoolManager.instance.GetGameObj("MessageBoardInputFieldPanel", GameObject.FindWithTag("prompt").transform);
            go.AddComponent<MyMessageInputActivity>();
        }
        isCanExecuteClickEvent = false;

    }

    /// <summary>
    /// Called by the input panel with text that is not blank after trimming.
    /// </summary>
    public void AddData (string content)
    {
        reply.content = content;
        // The reply is saved first; the in-memory list and the views are updated afterwards.
        SqliteMethodImplementation.GetInstance().AddReply(reply);

        if (message.friendReplay != null)
        {
            message.friendReplay.Add(reply);
            // Sorts newest first, because the negated CompareTo puts the larger time earlier. For
            // example, times 100, 300 and 200 become 300, 200, 100.
            message.friendReplay.Sort((x, y) =>
           {
               return -x.time.CompareTo(y.time);
           });
            // Expects the reply block to be the second child of this row's parent, which is the
            // order MyMessageGridController creates them in. FFlusPage is then called on it with
            // the updated message.
            MyMessageMB_Message_Rank_2_2 _MyMessageMB_Message_Rank_2_2 = transform.parent.GetChild(1).GetComponent<MyMessageMB_Message_Rank_2_2>();
            _MyMessageMB_Message_Rank_2_2.friendMessage = message;
            _MyMessageMB_Message_Rank_2_2.FFlusPage();
        }
        else
        {
            // First reply: this creates the list and a new reply block, because the grid
            // controller made no block for a message without replies.
            message.friendReplay = new List<FriendReplay>();
            message.friendReplay.Add(reply);

            GameObject go = MyPoolManager.instance.GetGameObj("MB_Message_Rank_2_2", transform.parent);
            MyMessageMB_Message_Rank_2_2 _MyMessageMB_Message_Rank_2_2 = go.AddComponent<MyMessageMB_Message_Rank_2_2>();
            _MyMessageMB_Message_Rank_2_2.friendMessage = message;
            go.transform.GetComponent<ContentSizeFitter>().SetLayoutVertical();
            go.transform.GetComponent<ContentSizeFitter>().SetLayoutVertical();

            // Rebuilds vertical layout from the parent up through three ancestor levels so the new
            // block's height reaches the enclosing containers. The activity's Fflush runs after
            // that.
            transform.parent           .GetComponent<ContentSizeFitter>().SetLayoutVertical();
            transform.parent           .GetComponent<VerticalLayoutGroup>().SetLayoutVertical();
            transform.parent.parent    .GetComponent<ContentSizeFitter>().SetLayoutVertical();
            transform.parent.parent    .GetComponent<VerticalLayoutGroup>().SetLayoutVertical();
            transform.parent.parent.parent.GetComponent<ContentSizeFitter>().SetLayoutVertical();
            transform.parent.parent.parent.GetComponent<VerticalLayoutGroup>().SetLayoutVertical();

            transform.parent.parent.parent.GetComponent<ContentSizeFitter>().SetLayoutVertical();
            transform.parent.parent.parent.GetComponent<VerticalLayoutGroup>().SetLayoutVertical();

            MyFriendMessage2018Activity.instance.Fflush();
        }



    }
    //打开基本信息
    public void OnClickShowInfo()
    {
        // Sets the static playerID before AddComponent, so it is in place when the information
        // component is added.
        GameObject go = MyPoolManager.instance.GetGameObj("PlayerInformationPanel", GameObject.FindWithTag("prompt").transform);
        MyPlayerInformationActibity.playerID = message.playerID;
        go.AddComponent<MyPlayerInformationActibity>();
    }
}
