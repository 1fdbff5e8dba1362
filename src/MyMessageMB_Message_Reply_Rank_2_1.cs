/*
 * Shows the header of a message's reply view. It displays the author's name, text, time and a
 * floor label, and its portrait button opens the player information panel. It finds its children
 * in Awake and fills them in Start from message and ceng, which its creator assigns. Taps follow
 * the same press, drag and multi-touch gating as the message row, and IsCameraMove is cleared
 * while it is enabled.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using System;



/// <summary>
/// 说明:回复信息
/// </summary>
public class MyMessageMB_Message_Reply_Rank_2_1 : MonoBehaviour
{
    #region GameObject

    private Button btn_replay;
    private Button btn_PlayerPortrait;


    private Text txt_PlayerName;
    private Text txt_MessageText;
    private Text txt_Friend_Reply_Button;
    private Text txt_Friend_TimeText;
    
    private Text txt_Friend_Friend_MessageIndex;
    
    private Image img_PlayerPortrait;
    #endregion

    //变量
    public MyFriendMessage message;
    /// <summary>
    /// Placed between fixed text to form the floor label in InitData.
    /// </summary>
    public string ceng;

    #region Private_Var
    //GameObject
    private string path_btn_replay = "Friend_Reply_Button";
    private string path_btn_PlayerPortrait = "PlayerPortrait/PlayerPortrait";

    private string path_txt_PlayerName = "PlayerName";
    private string path_txt_MessageText = "MessageText";
    private string path_txt_Friend_Reply_Button = "Friend_Reply_Button/Friend_Reply";
    private string path_txt_Friend_TimeText = "TimeText";
    private string path_txt_Friend_Friend_MessageIndex = "Friend_MessageIndex";

    private string path_img_PlayerPortrait = "PlayerPortrait/PlayerPortrait";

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
        // Camera movement is off while this view is active and turns back on when it is disabled
        // or destroyed.
        MyCameraCollerNew.Instance.IsCameraMove = false;
    }

    void OnDisable()
    {
        MyCameraCollerNew.Instance.IsCameraMove = true;
    }

    void Update()
    {
        // A second finger restores the pressed button's look and cancels its click, so a pinch
        // never counts as a tap.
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
        // Both load handlers only log; FiniSh also logs the loaded UI's eUIType.
        Debug.Log("加载失败");
    }

    public void FiniSh(BaseUI ui)
    {
        Debug.Log("加载完成" + ui.eUIType.ToString());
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

                // For example, a vertical drag with deltas of -30 and -25 reaches -55. Its
                // absolute value passes 50, so the press becomes a scroll and the click is
                // dropped.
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
            // With no touches the sums restart, so each gesture is measured from its own press.
            scrollView_X_MoveDiatance = 0;
            scrollView_Y_MoveDiatance = 0;
        }
    }
    #endregion

    #region Button_Mothod
    private void ButtonDownEvent(GameObject go)
    {
        // Presses are ignored while two or more fingers are down; a touch count of 0, as with
        // mouse input, still registers.
        if (Input.touchCount <= 1)
        {
            currentDownGo = go;
            if (go.name.Equals("GrayBackground") == false)
            {
                // Plays the Sound_ClickButton effect for every pressed object except the one named
                // GrayBackground.
                MusicController.instance.PlayPointMusic((int)MusicController.MusicEffectType.Sound_ClickButton);
            }

            ButtonDownAnim(go);
            // Arms the click for this press; onClick acts only if a drag, a second finger or an
            // exit has not cleared it.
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

    /// <summary>
    /// Leaving the button cancels the click, whereas ButtonUpEvent only restores the look.
    /// </summary>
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
        // Sends raw pointer down, up and exit events from EventTriggerListener to the gating
        // handlers; onClick is wired in FindButton.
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

        // Only the reply button and the object named PlayerPortrait play the press animation.
        if (go.name.Equals("Friend_Reply_Button") || go.name.Equals("PlayerPortrait"))
        {
            go.transform.GetComponent<Animation>().Play("ButtonOnclickDown");
        }
    }

    private void ButtonUpAnim(GameObject go)
    {
        // Update can call this on a multi-touch before any press, while currentDownGo is null.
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


    private void InitData()
    {
        // Shows the message the replies belong to, as MyMessageGridReplyController passes it. Its
        // time is formatted through MyTools.GetYMD_2.
        txt_PlayerName                  .text = message.playerID ;
        txt_MessageText                 .text = message.content  ;
        txt_Friend_Reply_Button         .text = "回复"           ;
        txt_Friend_TimeText             .text = MyTools.GetYMD_2(message.time);
        // The floor label places ceng between fixed text.
        txt_Friend_Friend_MessageIndex  .text = "第" + ceng + "楼回复";
    }
    #endregion

    private void OnClickReplay()
    {
    }
    public void OnClickShowInfo()
    {
        // The panel goes under the object tagged prompt. The static playerID is set before
        // AddComponent so it is in place when the information component is added.
        GameObject go = MyPoolManager.instance.GetGameObj("PlayerInformationPanel", GameObject.FindWithTag("prompt").transform);

        MyPlayerInformationActibity.playerID = message.playerID;
        go.AddComponent<MyPlayerInformationActibity>();
    }

}
