/*
 * Drives one entry in a friend message board's reply list, built at runtime from a pooled prefab.
 * The creator sets friendMessage, the parent message, and message, the reply shown, right after
 * AddComponent. Awake finds the child widgets, and Start, which runs later, fills the texts from
 * message. The same press and touch flags as the other button panels gate the reply and portrait
 * clicks. Replying opens a pooled input panel whose callback, AddData, saves the reply, updates
 * the parent's reply list and inserts a new entry of this same type.
 */
using DG.Tweening;
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 功能：好友系统消息板恢复消息列表的MB
/// </summary>
public class MyMessageMB_Message_Reply_Rank_2_2 : MonoBehaviour
{

    #region 成员变量
    /// <summary>
    /// Both fields must be set before Start: InitData reads message, and replying reads
    /// friendMessage.playerID and its reply list.
    /// </summary>
    public MyFriendMessage friendMessage;
    public FriendReplay message;
    public string ceng = null;

    private Button btn_replay = null;
    private Button btn_ShowAll = null;
    private Button btn_PlayerPortrait = null;

    private Text txt_RB_Message_Rank_2_2 = null;
    private Text txt_PlayerName = null;
    private Text txt_MessageText = null;
    private Text txt_Friend_Reply_Button = null;
    private Text txt_Friend_TimeText = null;
    private Text txt_ShowAll = null;

    private Image img_PlayerPortrait = null;

    private GameObject currentDownGo;
    private bool isCanExecuteClickEvent;
    private float scrollView_X_MoveDiatance;
    private float scrollView_Y_MoveDiatance;
    private int downFingerNum;
    /// <summary>
    /// Draft reply built in OnClickReplay and completed in AddData once the input panel returns
    /// text.
    /// </summary>
    private FriendReplay reply;
    #endregion
    #region 路径变量
    private string path_txt_PlayerName = "PlayerName";

    private string path_txt_MessageText = "ReplyText";

    private string path_txt_Friend_Reply_Button = "Friend_Reply_Button/Friend_Reply";

    private string path_txt_Friend_TimeText = "TimeText";

    private string path_txt_Friend_Friend_MessageIndex = "Friend_MessageIndex";

    private string path_btn_replay = "Friend_Reply_Button";

    /// <summary>
    /// The portrait button and image live on one child, so one object carries both components.
    /// </summary>
    private string path_btn_PlayerPortrait = "PlayerPortrait";

    private string path_img_PlayerPortrait = "PlayerPortrait";

    #endregion


    #region 动画和执行事件相关参数
    private bool isCanPlayUpAnim = true;
    private float lastScrollViewDataX = -10;
    #endregion

    #region Unity回调方法(Awake,Start,Update等).
    void Awake()
    {
        Init();
    }

    // Use this for initialization
    void Start()
    {
        InitData();
    }

    void OnEnable()
    {
        // Camera movement is switched off while this entry is enabled and back on when it is
        // disabled; the flag is one shared value, so disabling any single entry turns it on again.
        MyCameraCollerNew.Instance.IsCameraMove = false;
    }
    void OnDisable()
    {
        MyCameraCollerNew.Instance.IsCameraMove = true;
    }

    // Update is called once per frame
    void Update()
    {
        //当判断多点触屏的时候停止一切点击事件 
        if (Input.touchCount > 1)
        {
            //多点触屏的时候按钮会继续动画的问题
            if (isCanPlayUpAnim)
            {
                ButtonUpAnim(currentDownGo);
                isCanPlayUpAnim = false;
            }
            isCanExecuteClickEvent = false;
        }
        MyFingerController();
    }
    #endregion

    public void Failure()
    {

    }

    public void FiniSh(BaseUI ui)
    {

    }

    #region 自定义方法
    //自定义方法,控制触摸操作和UI移动的操作 当是图片处理消息板时候无法进行操作
    public void MyFingerController()
    {
        // Same press tracking as the other panels: more than one finger cancels, one finger adds
        // up movement and cancels at 50 units on either axis, and no finger resets the totals.
        if (Input.touchCount > 1)
        {
            if (isCanPlayUpAnim)
            {
                ButtonUpAnim(currentDownGo);
                isCanPlayUpAnim = false;
                isCanExecuteClickEvent = false;
            }
        }
        else if (Input.touchCount == 1)
        {
            if (isCanPlayUpAnim)
            {
                //1.求出手指在X方向和Y方向的移动距离
                scrollView_X_MoveDiatance += Input.touches[0].deltaPosition.x;
                scrollView_Y_MoveDiatance += Input.touches[0].deltaPosition.y;

                //2.判断当前手指在X方向则停止事件触发 让ScrollView响应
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
            //1.然后将两个值恢复为0
            scrollView_X_MoveDiatance = 0;
            scrollView_Y_MoveDiatance = 0;

        }

    }

    /// <summary>
    ///  ButtonDown事件
    /// </summary>
    /// <param name="go"></param>
    private void ButtonDownEvent(GameObject go)
    {
        if (Input.touchCount <= 1)
        {
            this.currentDownGo = go;
            // Presses on an object named GrayBackground are silent; every other press plays the
            // click sound.
            if (!go.name.Equals("GrayBackground"))
            {
                MusicController.instance.PlayPointMusic((int)MusicController.MusicEffectType.Sound_ClickButton);
            }
            ButtonDownAnim(go);
            // Arming isCanExecuteClickEvent here is what lets OnClickReplay or OnClickShowInfo
            // act; each of those handlers clears it afterward.
            isCanExecuteClickEvent = true;
            isCanPlayUpAnim = true;
        }
    }
    /// <summary>
    ///  ButtonUp事件
    /// </summary>
    /// <param name="go"></param>
    private void ButtonUpEvent(GameObject go)
    {
        if (isCanPlayUpAnim)
        {
            ButtonUpAnim(currentDownGo);
            isCanPlayUpAnim = false;
        }
    }

    /// <summary>
    /// ButtonExit事件
    /// </summary>
    /// <param name="go"></param>
    private void ButtonExitEvent(GameObject go)
    {
        if (isCanPlayUpAnim)
        {
            ButtonUpAnim(currentDownGo);
            isCanPlayUpAnim = false;
            isCanExecuteClickEvent = false;
        }
    }

    /// <summary>
    /// 添加Button的Down,Up,Exit事件
    /// </summary>
    /// <param name="button"></param>
    private void AddDownUpAndExitEvent(Button button)
    {
        EventTriggerListener.Get(button.gameObject).onDown = ButtonDownEvent;
        EventTriggerListener.Get(button.gameObject).onUp = ButtonUpEvent;
        EventTriggerListener.Get(button.gameObject).onExit = ButtonExitEvent;
    }

    /// <summary>
    /// 播放按钮动画
    /// </summary>
    /// <param name="go"></param>
    private void ButtonDownAnim(GameObject go)
    {
        if (go.name.Equals("特殊情况"))
        {
            return;
        }
        else if (go.name.Equals("Friend_Reply_Button")
           || go.name.Equals("ViewMessageAllButton") || go.name.Equals("PlayerPortrait"))
        {
            // These buttons only play the animation clip; they have no child states to swap.
            go.transform.GetComponent<Animation>().Play("ButtonOnclickDown");
        }
    }
    /// <summary>
    /// 播放按钮抬起动画
    /// </summary>
    /// <param name="go"></param>
    private void ButtonUpAnim(GameObject go)
    {
        if (go == null || go.name.Equals("特殊情况"))
        {
            return;
        }
        else if (go.name.Equals("Friend_Reply_Button")
                || go.name.Equals("ViewMessageAllButton") || go.name.Equals("PlayerPortrait"))
        {
            go.transform.GetComponent<Animation>().Play("ButtonOnclickUp");
        }
    }
    /// <summary>
    /// 初始化界面上的UI组件
    /// </summary>
    private void Init()
    {
        FindText();
        FindButton();
        FindGameObject();
        FindTransform();
        FindImage();
    }

    /// <summary>
    /// 初始化Text组件引用
    /// </summary>
    private void FindText()
    {

        // The Text on this entry's own object, not on a child; InitData writes the content into it
        // behind a leading newline.
        txt_RB_Message_Rank_2_2 = this.GetComponent<Text>();


        txt_PlayerName = this.transform.Find(path_txt_PlayerName).GetComponent<Text>();


        txt_MessageText = this.transform.Find(path_txt_MessageText).GetComponent<Text>();


        txt_Friend_Reply_Button = this.transform.Find(path_txt_Friend_Reply_Button).GetComponent<Text>();


        txt_Friend_TimeText = this.transform.Find(path_txt_Friend_TimeText).GetComponent<Text>();

    }

    /// <summary>
    /// 初始化Button组件引用及添加监听
    /// </summary>
    private void FindButton()
    {
        btn_replay = this.transform.Find(path_btn_replay).GetComponent<Button>();
        btn_PlayerPortrait = this.transform.Find(path_btn_PlayerPortrait).GetComponent<Button>();

        AddDownUpAndExitEvent(btn_replay);
        AddDownUpAndExitEvent(btn_PlayerPortrait);

        btn_replay.onClick.AddListener(OnClickReplay);
        btn_PlayerPortrait.onClick.AddListener(OnClickShowInfo);
    }

    /// <summary>
    /// 初始化GameObject组件引用
    /// </summary>
    private void FindGameObject()
    {
    }

    /// <summary>
    /// 初始化Transform组件引用
    /// </summary>
    private void FindTransform()
    {

    }

    /// <summary>
    /// 初始化Image组件引用
    /// </summary>
    private void FindImage()
    {

        img_PlayerPortrait = this.transform.Find(path_img_PlayerPortrait).GetComponent<Image>();

    }


    /// <summary>
    /// 初始化界面的数据、国际化等
    /// </summary>
    private void InitData()
    {
        // 内容
        txt_RB_Message_Rank_2_2.text = "\n" + message.content;

        // 名字
        txt_PlayerName.text = message.makeID;

        //玩家留言
        if (message.revertID.Equals(message.makeID))
        {
            // When revertID equals makeID, the content shows alone. Otherwise the line names both
            // sides: makeID 12, revertID 34 and content hi give "12 回复 34 : hi".
            txt_MessageText.text = message.content;
        }
        else
        { //自己回复
            txt_MessageText.text = message.makeID + " 回复 " + message.revertID + " : " +
        message.content;
        }

        // The button label is a fixed string, not read from the language table.
        txt_Friend_Reply_Button.text = "回复";


        //时间
        txt_Friend_TimeText.text = MyTools.GetYMD_2(message.time);

    }

    /// <summary>
    /// 打开回复输入面板
    /// </summary>
    private void OnClickReplay()
    {
        // The press flag is cleared whether or not this branch ran, so one press opens at most one
        // input panel.
        if (isCanExecuteClickEvent == true)
        {
            reply = new FriendReplay();
            reply.messageID = message.messageID;
            // Concatenating string.Empty turns the local player's ID into the string form the
            // reply stores.
            reply.makeID = MyData.player.PlayerID + string.Empty;
            // The reply is addressed to the parent message's player, taken from friendMessage
            // rather than from this entry's message.
            reply.revertID = friendMessage.playerID;
            reply.time = MyTools.GetCurrentTimeStamp();
            // The callback and open type are static fields set before the component is added, so
            // they are already in place when the new input component starts.
            MyMessageInputActivity.myAction = AddData;
            MyMessageInputActivity.openType = "message";
            // The panel is taken from the pool under the object tagged prompt; FindWithTag returns
            // one active object carrying that tag.
            GameObject go = MyPoolManager.instance.GetGameObj("MessageBoardInputFieldPanel", UnityEngine.GameObject.FindWithTag("prompt").transform);
            go.AddComponent<MyMessageInputActivity>();
        }
        isCanExecuteClickEvent = false;
    }

    public void AddData(string content)
    {
        // Runs when the input panel returns text; reply must still hold the draft made in
        // OnClickReplay.
        reply.content = content;
        SqliteMethodImplementation.GetInstance().AddReply(reply);
        friendMessage.friendReplay.Add(reply);
        // Negating CompareTo sorts newest first: times 100 and 200 end up ordered 200, then 100.
        friendMessage.friendReplay.Sort((x, y) => { return -x.time.CompareTo(y.time); });
        // The list page gets the updated message through its static Rank_2_2 reference and is
        // refreshed.
        MyFriendMessageReplay2018Activity.Rank_2_2.friendMessage = friendMessage;
        MyFriendMessageReplay2018Activity.Rank_2_2.FFlusPage();

        GameObject go = MyPoolManager.instance.GetGameObj("RB_Reply_Rank_2_2", transform.parent);
        MyMessageMB_Message_Reply_Rank_2_2 reply_Rank_2_2 = go.AddComponent<MyMessageMB_Message_Reply_Rank_2_2>();
        // Sibling index 1 places the new entry second among the parent's children, directly after
        // the first one.
        go.transform.SetSiblingIndex(1);
        // These fields are assigned after AddComponent but before the new entry's Start, so its
        // InitData sees them.
        reply_Rank_2_2.friendMessage = friendMessage;
        reply_Rank_2_2.message = reply;
        // Asks the ContentSizeFitter to recompute the entry's vertical size right away.
        go.GetComponent<ContentSizeFitter>().SetLayoutVertical();
    }


    public void FFlusPage()
    {
    }


    public void OnClickShowInfo()
    {
        if (isCanExecuteClickEvent == true)
        {
            GameObject go = MyPoolManager.instance.GetGameObj("PlayerInformationPanel", GameObject.FindWithTag("prompt").transform);
            // The player ID goes into a static field before AddComponent, so the new component
            // already finds it in place.
            MyPlayerInformationActibity.playerID = message.makeID;
            MyPlayerInformationActibity ms = go.AddComponent<MyPlayerInformationActibity>();

        }
        isCanExecuteClickEvent = false;
    }

    #endregion
}
