/*
 * Shows a friend-search popup that lists player entries returned by a server request and lets the
 * user refresh the list or open an exact-lookup panel. Awake stores the static instance, finds the
 * widgets by path, wires the press, release, exit and click handlers, and sets the localized
 * labels. Start arms the click flag and calls the refresh handler, so the first request goes out
 * without a tap. Requests go through FriendSerch.Instance, whose callback builds one pooled entry
 * per returned user under the content transform; the public SerchBack overload replaces the list
 * with a single entry. The same press, drag and multi-touch flags as the heart popup gate every
 * click, and the activity's scrolling is off while the panel is enabled.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using proto;
using RequestUser = proto.RequestUser;
using UnityEngine.SceneManagement;
using DG.Tweening;

public class SeachFriendController : MonoBehaviour {
    /// <summary>
    /// Set in Awake and cleared in OnDisable, so it is null whenever no panel is enabled. Other
    /// code can reach the open panel through it, for example to call the public SerchBack.
    /// </summary>
    public static SeachFriendController instance;

    #region 多点触蒲控制
    //记录当前按下的物体
    private GameObject currentDownGo = null;
    //本次按下是否可以执行点击事件
    private bool isCanExecuteClickEvent = false;
    //这次拖动的距离
    private float scrollView_X_MoveDiatance = 0f;
    private float scrollView_Y_MoveDiatance = 0f;

    //是否可以播放向上的动画
    private bool isCanPlayUpAnim = true;
    //实际按下的手指数
    private int downFingerNum = 0;

    #endregion
    //exist ScrollView 上一次检测的X 值
    private float lastScrollViewDataX = -10;

    #region 找到的东西东
    Button btn_RefreshButton;
    Button btn_GrayBackground;
    Button AccuratelyLocateButton;
    Button btn_CloseButton;

    Text txt_Friend_Refresh_Sel;
    Text txt_Friend_Refresh_UnSel;
    Text txt_Friend_AccuratelyLocate_Sel;
    Text txt_Friend_AccuratelyLocate_UnSel;
    Text txt_Friend_FindFriends;

    Transform trans_Friend_NewPlayerItemContent;


    #endregion
    #region 待找的东西

    string path_btn_RefreshButton = "FindFriends/RefreshButton";
    string path_btn_GrayBackground = "GrayBackground";
    string path_AccuratelyLocateButton = "FindFriends/AccuratelyLocateButton";
    string path_btn_CloseButton = "FindFriends/CloseButton";


    string path_txt_Friend_Refresh_Sel = "FindFriends/RefreshButton/selectedImg/Friend_Refresh_1";
    string path_txt_Friend_Refresh_UnSel = "FindFriends/RefreshButton/UnselectedImg/Friend_Refresh_1";
    string path_txt_Friend_AccuratelyLocate_Sel = "FindFriends/AccuratelyLocateButton/selectedImg/Friend_AccuratelyLocate";
    string path_txt_Friend_AccuratelyLocate_UnSel = "FindFriends/AccuratelyLocateButton/UnselectedImg/Friend_AccuratelyLocate";
    string path_txt_Friend_FindFriends = "FindFriends/Friend_FindFriends";


    string path_trans_Friend_NewPlayerItemContent = "FindFriends/NewPlayerItemContent";


    #endregion

    /// <summary>
    /// Cleared when the exact-lookup panel opens, and set again when a five-user result has been
    /// turned into entries.
    /// </summary>
    private bool  iscanPoint =true;
    void Awake()
    {
        instance = this;
        Init();
    }

    void Start()
    {
        InitDate();
    }

    void OnEnable()
    {
        // Scrolling in the activity stops while this panel is enabled. OnDisable restores it, and
        // it runs when OnClickClose destroys the object.
        MyFriendPrefab2018Activity.instance.ScrowCanNotMove();
    }
    void OnDisable()
    {
        MyFriendPrefab2018Activity.instance.ScrowCanMove();
        instance = null;
    }

    #region 由Activity调用过来的函数
    public void Failure()
    {
    }

    public void FiniSh(BaseUI ui)
    {
    }
    #endregion

 

    /// <summary>
    /// A second finger ends the current press: the button is restored once and the click flag
    /// cleared, so the click listener that follows does nothing.
    /// </summary>
    void Update()
    {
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
    #region 触屏控制

    /// <summary>
    /// With one finger on an active press, the frame deltas add up per axis until either axis
    /// reaches 50 in absolute value. Example: y deltas of −30 and −25 give −55, whose absolute
    /// value 55 cancels the click and restores the button; the totals reset when no finger is down.
    /// </summary>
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
            scrollView_X_MoveDiatance = 0f;
            scrollView_Y_MoveDiatance = 0f;
        }
    }

    /// <summary>
    /// 关于动作类 按下事件
    /// </summary>
    void ButtonDownEvent(GameObject go)
    {
        // Presses are ignored while more than one finger is down. Otherwise the object is
        // recorded, a click sound plays except on the gray background, the pressed look is shown,
        // and the click flag is armed for the click listeners.
        if (Input.touchCount <= 1)
        {
            currentDownGo = go;
            if (go.name.Equals("GrayBackground") == false)
            {
                MusicController.instance.PlayPointMusic(20001);//播放点击音乐
            }
            ButtonDownAnim(go);
            isCanExecuteClickEvent = true;
            isCanPlayUpAnim = true;
        }
    }
    /// <summary>
    /// 关于动作类 抬起事件
    /// </summary>
    void ButtonUpEvent(GameObject go)
    {
        // Restores the look of the recorded object, at most once per press. The click flag stays
        // armed so the click listener may act.
        if (isCanPlayUpAnim == true)
        {
            ButtonUpAnim(currentDownGo);
            isCanPlayUpAnim = false;
        }
    }
    /// <summary>
    /// 关于动作类.离开事件
    /// </summary>
    void ButtonExitEvent(GameObject go)
    {
        // Sliding off a pressed button restores it and cancels the click.
        if (isCanPlayUpAnim == true)
        {
            ButtonUpAnim(currentDownGo);
            isCanPlayUpAnim = false;
            isCanExecuteClickEvent = false;

        }
    }
    /// <summary>
    /// 为按钮类添加按下抬起离开三个事件
    /// </summary>
    /// <param name="button">Button.</param>
    void AddDownUpAndExitEvent(Button button)
    {
        // Assignment replaces any handler already set for each event on that button.
        EventTriggerListener.Get(button.gameObject).onDown = ButtonDownEvent;
        EventTriggerListener.Get(button.gameObject).onUp = ButtonUpEvent;
        EventTriggerListener.Get(button.gameObject).onExit = ButtonExitEvent;
    }

    /// <summary>
    /// 按钮类缩放效果
    /// </summary>
    /// <param name="go">Go.</param>
    void ButtonDownAnim(GameObject go)
    {
        if (go.name.Equals("特殊情况") || go.name.Equals("特殊情况"))
        {
            return;
        }

        // Only the refresh and exact-lookup buttons swap their two child looks; the close button
        // and the background stay as they are.
        if (go.name.Equals("RefreshButton") || go.name.Equals("AccuratelyLocateButton"))
        {

            go.transform.GetComponent<Animation>().Play("ButtonOnclickDown");
            go.transform.GetChild(0).gameObject.SetActive(false);
            go.transform.GetChild(1).gameObject.SetActive(true);

        }
    }

    /// <summary>
    /// 按钮类抬起效果
    /// </summary>
    /// <param name="go">Go.</param>
    void ButtonUpAnim(GameObject go)
    {
        // The recorded object is null before the first press, so early releases or multi-touch
        // skip the animation.
        if (go == null || go.name.Equals("特殊情况"))
        {
            return;
        }
        if (go.name.Equals("RefreshButton") || go.name.Equals("AccuratelyLocateButton"))
        {

            go.transform.GetComponent<Animation>().Play("ButtonOnclickUp");
            go.transform.GetChild(0).gameObject.SetActive(true);
            go.transform.GetChild(1).gameObject.SetActive(false);


        }
    }
    #endregion  //触屏控制结束

    #region 控件初始化
    /// <summary>
    /// Initlanguage comes last because it writes to the Text fields that FindText sets.
    /// </summary>
    void Init()
    {
        FindText();
        FindButton();
        FindGameObject();
        FindTransform();
        FindImage();
        Initlanguage();
    }


    void FindText()
    {
        txt_Friend_Refresh_Sel = transform.Find(path_txt_Friend_Refresh_Sel).GetComponent<Text>();
        txt_Friend_Refresh_UnSel = transform.Find(path_txt_Friend_Refresh_UnSel).GetComponent<Text>();
        txt_Friend_AccuratelyLocate_Sel = transform.Find(path_txt_Friend_AccuratelyLocate_Sel).GetComponent<Text>();
        txt_Friend_AccuratelyLocate_UnSel = transform.Find(path_txt_Friend_AccuratelyLocate_UnSel).GetComponent<Text>();
        txt_Friend_FindFriends = transform.Find(path_txt_Friend_FindFriends).GetComponent<Text>();

    }
    void FindButton()
    {
        btn_RefreshButton = transform.Find(path_btn_RefreshButton).GetComponent <Button >();
        btn_GrayBackground = transform.Find(path_btn_GrayBackground).GetComponent<Button>();
        AccuratelyLocateButton = transform.Find(path_AccuratelyLocateButton).GetComponent<Button>();
        btn_CloseButton = transform.Find(path_btn_CloseButton).GetComponent<Button>();



        AddDownUpAndExitEvent(btn_RefreshButton);
        AddDownUpAndExitEvent(btn_GrayBackground);
        AddDownUpAndExitEvent(AccuratelyLocateButton);
        AddDownUpAndExitEvent(btn_CloseButton);



        // Both the gray background and the close button go through OnClickClose, which checks the
        // click flag.
        btn_RefreshButton.onClick.AddListener(OnClickFflushButton);
        btn_GrayBackground.onClick.AddListener(OnClickClose);
        AccuratelyLocateButton.onClick.AddListener(OnClickAccuratelyLocateButton);
        btn_CloseButton.onClick.AddListener(OnClickClose);



    }
    void FindImage()
    {
    }

    void FindTransform()
    {
        // Parent of the listed entries; LoadingFriend and both SerchBack overloads clear it or
        // fill it.
        trans_Friend_NewPlayerItemContent = transform.Find(path_trans_Friend_NewPlayerItemContent);
    }

    void FindGameObject()
    {
    }

    #endregion


    void Initlanguage()
    {
        // The selected and unselected labels of each button get the same localized string, so the
        // text does not change when the looks swap.
        txt_Friend_Refresh_Sel.text = MyDictionary.dicLanguageTable["Friend_Refresh_1"][MyData.LanguageID];
        txt_Friend_Refresh_UnSel.text = MyDictionary.dicLanguageTable["Friend_Refresh_1"][MyData.LanguageID];

        txt_Friend_AccuratelyLocate_Sel.text = MyDictionary.dicLanguageTable["Friend_AccuratelyLocate"][MyData.LanguageID];
        txt_Friend_AccuratelyLocate_UnSel.text = MyDictionary.dicLanguageTable["Friend_AccuratelyLocate"][MyData.LanguageID];
        txt_Friend_FindFriends.text = MyDictionary.dicLanguageTable["Friend_FindFriends"][MyData.LanguageID];
    }



    #region 初始化数据

    void InitDate()
    {
        InitFriend();
    }

    void InitFriend()
    {
        // Arming the flag here lets OnClickFflushButton's guard pass without a press. That handler
        // clears the flag again, so later taps must arm it through ButtonDownEvent.
        isCanExecuteClickEvent = true;
        OnClickFflushButton();
        
    }


    /// <summary>
    /// Appends entries without clearing the parent, relying on LoadingFriend having destroyed the
    /// old ones before sending. An empty userFive adds nothing but still sets iscanPoint.
    /// </summary>
    void SerchBack(RequestUser.ReturnFiveUser value)
    {
        GLog.Log("收到服务器数据" + value, LogColor.none);
        for (int i = 0; i < value.userFive.Count; i++)
        {
            GameObject go = MyPoolManager.instance.GetGameObj("PlayerFriendItem_1", trans_Friend_NewPlayerItemContent);
            // Each pooled entry is named after the friend's ID and gets a new
            // VisitorPlayerController.
            go.name = value.userFive[i].friendID;
            VisitorPlayerController visController = go.AddComponent<VisitorPlayerController>();

            // A new UserFriendFlag is filled field by field from the returned user and handed to
            // the entry's controller.
            RequestUser.UserFriendFlag userFriendFlag = new RequestUser.UserFriendFlag();
            userFriendFlag.friendGrade = value.userFive[i].friendGrade;//#等级 int
            userFriendFlag.friendHead = value.userFive[i].friendHead;//#头像 int
            userFriendFlag.friendID = value.userFive[i].friendID; //#好友ID 	string
            userFriendFlag.friendName = value.userFive[i].friendName; //#名字 string
            userFriendFlag.friendSex = value.userFive[i].friendSex; //#性别 string
            userFriendFlag.isSystemFriend = value.userFive[i].isSystemFriend; //是否是系统 bool
            userFriendFlag.loveState = value.userFive[i].loveState; //是否发送爱心状态 bool
            userFriendFlag.pickState = value.userFive[i].pickState;//#是否领取爱心 	bool
            userFriendFlag.playerID = value.userFive[i].playerID; //#玩家ID 	string
            visController.myVisitor = userFriendFlag;
            go.SetActive(true);
            

        }
        iscanPoint = true;
    }

    public void SerchBack(RequestUser.UserFriendFlag userFriendFlag)
    {
        // Every existing entry is destroyed before the single searched user is shown, so the list
        // holds only that result.
        for (int i = trans_Friend_NewPlayerItemContent.childCount - 1; i >= 0; i--)
        {
            Destroy(trans_Friend_NewPlayerItemContent.GetChild(i).gameObject);
        }

        GameObject go1 = MyPoolManager.instance.GetGameObj("PlayerFriendItem_1", trans_Friend_NewPlayerItemContent);
        go1.name = userFriendFlag.friendID;
        VisitorPlayerController visController = go1.AddComponent<VisitorPlayerController>();
        visController.myVisitor = userFriendFlag;
        go1.SetActive(true);

    }

    void LoadingFriend()
    {
        // Clears the current entries before a new request so SerchBack's results replace them
        // instead of adding to them.
        for (int i = trans_Friend_NewPlayerItemContent.childCount - 1; i >= 0; i--)
        {
            Destroy(trans_Friend_NewPlayerItemContent.GetChild(i).gameObject);
        }

        RequestUser.RequestFiveUser requestFiveUserData = new RequestUser.RequestFiveUser();
        // The request carries only the current player's ID.
        requestFiveUserData.playerID = MyData.player.PlayerID;
        // The callback is set before sending so the reply reaches this panel. Assignment replaces
        // any callback set earlier on the shared FriendSerch instance.
        FriendSerch.Instance.myAction = SerchBack;
        FriendSerch.Instance.SendDate(requestFiveUserData);
    }

    #endregion

    #region 按钮点击事件

    void OnClickClose()
    {

        // Acts only on an armed press, then disarms and destroys the panel; OnDisable then
        // restores scrolling and clears instance.
        if (isCanExecuteClickEvent == false)
        {
            return;
        }
        isCanExecuteClickEvent = false;
        Destroy(this.gameObject);
    }


    void OnClickFflushButton()
    {
        // Without an armed press nothing is sent. Otherwise the list is cleared and one request
        // goes out, and the flag is cleared so one press sends at most one request.
        if (isCanExecuteClickEvent == false)
        {
            return;
        }
        LoadingFriend();
        isCanExecuteClickEvent = false;
    }

    void OnClickAccuratelyLocateButton()
    {
        if (isCanExecuteClickEvent == false)
        {
            return;
        }
        iscanPoint = false;
        // The lookup panel is placed under the activity's objController, not under this popup, so
        // destroying this popup does not destroy it. A new AccuratelyFindFriendController is added
        // each time the pooled panel is fetched.
        GameObject go = MyPoolManager.instance.GetGameObj("AccuratelyLocatePanel", MyFriendPrefab2018Activity.instance.objController.transform);
        go.gameObject.SetActive(true);
        go.AddComponent<AccuratelyFindFriendController>();
        isCanExecuteClickEvent = false;
    }
    #endregion
}
