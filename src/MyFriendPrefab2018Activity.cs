/*
 * Drives a friends-and-visitors panel. Each activation asks the FriendInfo singleton for the
 * friend list, and its InitOk callback rebuilds pooled rows under three parents: a system-friend
 * slot, player friends and visitors. Presses on the panel's buttons go through shared down/up/exit
 * handlers and the per-frame finger tracker, which together decide isCanExecuteClickEvent. Every
 * onClick handler checks that flag and then clears it, so a click only acts if its press was not
 * cancelled by a second finger, by leaving the button or by a drag. Awake must run first: it sets
 * the static instance, finds every child by path and hides the panel until something activates it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using proto;
using RequestUser = proto.RequestUser;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Also serves as a UIMgr.ILoadUIListener through the two public callbacks below. Other code
/// reaches the live panel through the static instance rather than by searching the scene.
/// </summary>
public class MyFriendPrefab2018Activity : BaseUI, UIMgr.ILoadUIListener
{

    /// <summary>
    /// Assigned in Awake, so the panel that woke last is the one referenced.
    /// </summary>
    public static MyFriendPrefab2018Activity instance;

    //格子控制脚本
    private GridActiveController gridActiveController_Friend;
    /// <summary>
    /// Both grid controllers are added at runtime in FindTransform, not found on the prefab.
    /// MyShopItemFflush refreshes the friend one.
    /// </summary>
    private GridActiveController gridActiveController_Visitor;

    //滑动脚本
    private MyScrollViewNew scroll;

    //是否删除状态
    private bool deleteState = false;

    /// <summary>
    /// Pooled in LoadPrefab under the object tagged "highest"; OnClickAdd opens the search panel
    /// beneath it.
    /// </summary>
    [HideInInspector]
    public GameObject objController;

    //排序物体
    private GameObject obj_SortShow;
    /// <summary>
    /// Same node as btn_Close, so hiding this object hides that button too. OnEnable shows it only
    /// in the player's own home.
    /// </summary>
    private GameObject obj_Close_Me;
    /// <summary>
    /// Same node as btn_HintFriendButton; OnEnable shows it only when visiting a friend's home.
    /// Exactly one of the two close routes is visible at a time.
    /// </summary>
    private GameObject obj_Close_Friend;


    private Button btn_Close;

    //返回按钮
    private Button btn_BackGround;

    //好友按钮
    private Button btn_Friend;

    //访客按
    private Button btn_Visitor;

    //删除按钮
    private Button btn_Del;

    //分类按钮
    private Button btn_Sort;
    private Button btn_Add;
    private Button btn_CloseSortShow;
    private Button btn_Sort_LevelUpButton;
    private Button btn_Sort_LevelDownButton;

    private Button btn_HintFriendButton;

    //好友选择文字
    private Text txt_Friend_Sel;

    //好友未选择文字
    private Text txt_Friend_UnSel;

    //访客选择文字
    private Text txt_Visitor_Sel;

    //访客未选择文字
    private Text txt_Visitor_UnSel;

    //删除按钮文字
    private Text txt_Del;

    //排序按钮文字
    private Text txt_Sort;

    //添加按钮文字
    private Text txt_Add;

    //删除提示文字
    private Text txt_DestroyFriendHint;

    //升序文字
    private Text txt_Friend_Sort_LevelUp;

    //降序文字
    private Text txt_Friend_Sort_LevelDownButton;

    //好友父物体
    private Transform trans_Friend_Content;

    //访客父物体
    private Transform trans_Visitor_Content;

    //系统好友父物体
    private Transform trans_SystemFriend;
    private Transform trans_Friend_Parent;
    private Transform trans_Visitor_Parent;
    private Image img_Close;
    /// <summary>
    /// The button from the last accepted press. ButtonUpAnim restores it when that press ends or is
    /// cancelled. It is null until the first press, which is why ButtonUpAnim guards against null.
    /// </summary>
    private GameObject currentDownGo = null;
    /// <summary>
    /// True from an accepted press until its release animation has played once. The release, exit,
    /// multi-touch and drag paths all check it, so the up clip plays only once per press.
    /// </summary>
    private bool isCanPlayUpAnim = true;
    /// <summary>
    /// Gate read by every onClick handler. A single-finger press sets it. A second finger, leaving
    /// the button, a drag past the threshold, or any handler that runs clears it.
    /// </summary>
    private bool isCanExecuteClickEvent = false;
    /// <summary>
    /// Drag distance, summed from the first touch's per-frame deltaPosition, tracked while a press
    /// is live. It is cleared when the threshold is reached or when no finger is down.
    /// </summary>
    private float scrollView_X_MoveDiatance = 0;
    private float scrollView_Y_MoveDiatance = 0;

    int downFingerNum = 0;
    private float lastScrollViewDataX = -10;
    public Dictionary<string, GameObject> alreadyOpenObject = new Dictionary<string, GameObject>();
    /// <summary>
    /// Keyed by friend ID and rebuilt from scratch in InitOk for non-system friends. A duplicate ID
    /// overwrites the earlier entry through the indexer.
    /// </summary>
    public Dictionary<string, MyFriend> friendDic = new Dictionary<string, MyFriend>();

    #region 对象路径
    /// <summary>
    /// All paths are relative to this panel and are resolved once by the Find methods in Init. If a
    /// path is missing, Transform.Find returns null and the following GetComponent or gameObject
    /// access throws during Awake.
    /// </summary>
    private string path_obj_SortShow = "FriendPanel/SortShow";
    private string path_obj_Close_Me = "FriendPanel/CloseButton";
    private string path_obj_Close_Friend = "FriendPanel/HintFriendButton";

    private string path_btn_Close = "FriendPanel/CloseButton";
    private string path_btn_HintFriendButton = "FriendPanel/HintFriendButton";
    private string path_btn_BackGround = "GrayBackground";
    private string path_btn_Friend = "FriendPanel/FriendButton";
    private string path_btn_Visitor = "FriendPanel/VisitorButton";
    private string path_btn_Del = "FriendPanel/FunctionButtons/DestroyButton";
    private string path_btn_Sort = "FriendPanel/FunctionButtons/SortButton";
    private string path_btn_Add = "FriendPanel/FunctionButtons/AddFriendButton";
    private string path_btn_CloseSortShow = "FriendPanel/SortShow/CloseSortShow";
    private string path_btn_Sort_LevelUpButton = "FriendPanel/SortShow/SortShowBg/Sort_LevelUpButton";
    private string path_btn_Sort_LevelDownButton = "FriendPanel/SortShow/SortShowBg/Sort_LevelDownButton";

    private string path_txt_Friend_Sel = "FriendPanel/FriendButton/selectedImage/MainInterface_Friend";
    private string path_txt_Friend_UnSel = "FriendPanel/FriendButton/unselectedImage/MainInterface_Friend";
    private string path_txt_Visitor_Sel = "FriendPanel/VisitorButton/selectedImage/Friend_Visitor_2";
    private string path_txt_Visitor_UnSel = "FriendPanel/VisitorButton/unselectedImage/Friend_Visitor_2";
    private string path_txt_Del = "FriendPanel/FunctionButtons/DestroyButton/Friend_Destroy";
    private string path_txt_Sort = "FriendPanel/FunctionButtons/SortButton/Friend_Sort";
    private string path_txt_Add = "FriendPanel/FunctionButtons/AddFriendButton/Friend_AddFriend_1";
    private string path_txt_DestroyFriendHint = "FriendPanel/Friend/DestroyFriendHint";
    private string path_txt_Friend_Sort_LevelUp = "FriendPanel/SortShow/SortShowBg/Sort_LevelUpButton/Friend_Sort_LevelUp";
    private string path_txt_Friend_Sort_LevelDownButton = "FriendPanel/SortShow/SortShowBg/Sort_LevelDownButton/Friend_Sort_LevelDown";

    private string path_trans_Friend = "FriendPanel/Friend/PlayerFriendScroll/Viewport/PlayerFriendItemContent";
    private string path_trans_Visitor = "FriendPanel/Visitor/VisitorScroll/Viewport/VisitorItemContent";
    private string path_trans_SystemFriend = "FriendPanel/Friend/SystemFriendContent";
    private string path_trans_Friend_Parent = "FriendPanel/Friend";
    private string path_trans_Visitor_Parent = "FriendPanel/Visitor";

    private string path_img_Close = "FriendPanel/CloseButton";
    #endregion

    /// <summary>
    /// Init must come before SetActive(false), because OnEnable and OnDisable use the fields it
    /// fills. Hiding here means the friend request in OnEnable is sent each time another script
    /// shows the panel.
    /// </summary>
    void Awake()
    {
        instance = this;

        Init();

        gameObject.SetActive(false);

    }

    void Start()
    {
        // Start runs once, on the first activation. This makes the friend tab the initial view.
        trans_Visitor_Parent.gameObject.SetActive(false);
    }

    void OnEnable()
    {
        // A fresh friend request is sent on every activation.
        InitDate();

        if (MyCameraCollerNew.Instance)
        {
            // Camera movement is frozen while the panel is open; OnDisable turns it back on.
            MyCameraCollerNew.Instance.IsCameraMove = false;
        }

        // In the player's own home, the panel is moved under the main interface's parent;
        // otherwise it goes under the friend-home screen's parent. Assigning transform.parent
        // keeps the world position, so the offsets are zeroed afterwards to make the rect match
        // its anchors in the new parent.
        if (MyData.inMyHome)
        {
            transform.parent = MainInterfaceNew.Instance.transform.parent;
            transform.GetComponent<RectTransform>().offsetMin = new Vector2(0, 0);
            transform.GetComponent<RectTransform>().offsetMax = new Vector2(0, 0);
            obj_Close_Me.SetActive(true);
            obj_Close_Friend.SetActive(false);

            // Only the own-home branch clears row highlights.
            CloseAllSelectState();
        }
        else
        {
            transform.parent = MyFriendHome2018Activity.instance.transform.parent;
            transform.GetComponent<RectTransform>().offsetMin = new Vector2(0, 0);
            transform.GetComponent<RectTransform>().offsetMax = new Vector2(0, 0);

            obj_Close_Me.SetActive(false);
            obj_Close_Friend.SetActive(true);



        }
    }

    void OnDisable()
    {
        if (MyCameraCollerNew.Instance)
        {
            MyCameraCollerNew.Instance.IsCameraMove = true;
        }

        // Hides the first child of the "prompt"-tagged object. FindWithTag returns null when no
        // such object exists, and this line then throws. ClosePublic shows that child, so it stays
        // visible only during the close delay.
        GameObject.FindWithTag("prompt").transform.GetChild(0).gameObject.SetActive(false);

        // When the player is visiting, the friend home's bottom buttons come back once the panel
        // closes.
        if (!MyData.inMyHome && MyFriendHome2018Activity.instance)
        {
            MyFriendHome2018Activity.instance.ShowButtonBottom();
        }
    }

    void Update()
    {
        // Two or more fingers cancel the current press. The up clip plays once and the pending
        // click is revoked. MyFingerController then sees the same touch count, but by then
        // isCanPlayUpAnim is already false.
        if (Input.touchCount > 1)
        {
            if (isCanPlayUpAnim)
            {
                ButtonUpAnim(currentDownGo);
                isCanPlayUpAnim = false;
            }
            isCanExecuteClickEvent = false;

        }

        MyFingerController();
    }

    public void Failure()
    {
    }

    public void FiniSh(BaseUI ui)
    {
    }

    //自定义手指控制器
    public void MyFingerController()
    {
        // With several fingers it cancels as Update does. With one finger it accumulates drag per
        // axis while a press is live. With none it resets the sums. Mouse input does not appear in
        // Input.touchCount, so on desktop only the press handlers drive the flag.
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
                scrollView_X_MoveDiatance += Input.touches[0].deltaPosition.x;
                scrollView_Y_MoveDiatance += Input.touches[0].deltaPosition.y;

                // The threshold is per axis, not a distance. Deltas of 20, 20 and 15 on x sum to
                // 55 and cancel the click. A diagonal of 30 on x and 30 on y cancels nothing.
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
        else if (Input.touchCount == 0)
        {
            scrollView_X_MoveDiatance = 0;
            scrollView_Y_MoveDiatance = 0;
        }
    }

    /// <summary>
    /// 自定按钮下按事件
    /// </summary>
    /// <param name="go"></param>
    void ButtonDownEvent(GameObject go)
    {
        // A press that begins while another finger is already down is ignored entirely. The grey
        // background is the only button that presses silently; every other button plays sound
        // 20001.
        if (Input.touchCount <= 1)
        {
            currentDownGo = go;
            if (!go.name.Equals("GrayBackground"))
            {
                MusicController.instance.PlayPointMusic(20001);
            }

            ButtonDownAnim(go);
            // Both flags are armed here. From now on the click survives only if no cancel path
            // runs before the button's onClick.
            isCanExecuteClickEvent = true;
            isCanPlayUpAnim = true;
        }

    }

    /// <summary>
    /// 自定按钮上按事件
    /// </summary>
    /// <param name="go"></param>
    void ButtonUpEvent(GameObject go)
    {
        // A clean release restores the button's look but leaves isCanExecuteClickEvent set, so the
        // click that completes this press can still act.
        if (isCanPlayUpAnim)
        {
            ButtonUpAnim(currentDownGo);
            isCanPlayUpAnim = false;
        }

    }

    /// <summary>
    /// 自定按钮离开按钮事件
    /// </summary>
    /// <param name="go"></param>
    void ButtonExitEvent(GameObject go)
    {
        // Sliding off a button counts as a cancel: the look is restored and the click is revoked.
        if (isCanPlayUpAnim)
        {
            ButtonUpAnim(currentDownGo);
            isCanPlayUpAnim = false;
            isCanExecuteClickEvent = false;
        }
    }

    /// <summary>
    /// 给按钮加上自定义的按钮事件
    /// </summary>
    void AddDownUpAndExitEvent(Button button)
    {
        // Every button wired in FindButton gets the same three handlers, so they all share
        // currentDownGo and the two flags.
        EventTriggerListener.Get(button.gameObject).onDown = ButtonDownEvent;
        EventTriggerListener.Get(button.gameObject).onUp = ButtonUpEvent;
        EventTriggerListener.Get(button.gameObject).onExit = ButtonExitEvent;
    }

    /// <summary>
    /// 通过给按钮动画实现按下缩放动画
    /// </summary>
    /// <param name="go"></param>
    void ButtonDownAnim(GameObject go)
    {

        if (go.name.Equals("特殊情况") || go.name.Equals("特殊情况"))
        {
            return;
        }

        if (go.name.Equals("特殊情况") || go.name.Equals("特殊情况"))
        {
            go.transform.GetComponent<Animation>().Play("ButtonOnclickDown");
            go.transform.GetChild(0).gameObject.SetActive(false);
            go.transform.GetChild(1).gameObject.SetActive(true);
        }
        else if (go.name.Equals("DestroyButton") || go.name.Equals("SortButton") || go.name.Equals("AddFriendButton") || go.name.Equals("Sort_LevelUpButton") || go.name.Equals("Sort_LevelDownButton"))
        {
            go.transform.GetComponent<Animation>().Play("ButtonOnclickDown");
        }

    }

    /// <summary>
    /// 通过让按钮执行还原动画实现还原缩放
    /// </summary>
    /// <param name="go"></param>
    void ButtonUpAnim(GameObject go)
    {
        // Required because Update and MyFingerController pass currentDownGo, which is null before
        // any press.
        if (go == null)
        {
            return;
        }

        if (go.name.Equals("特殊情况") || go.name.Equals("特殊情况"))
        {
            return;
        }

        if (go.name.Equals("特殊情况") || go.name.Equals("特殊情况"))
        {

            go.transform.GetComponent<Animation>().Play("ButtonOnclickUp");
            go.transform.GetChild(0).gameObject.SetActive(true);
            go.transform.GetChild(1).gameObject.SetActive(false);
        }
        else if (go.name.Equals("DestroyButton") || go.name.Equals("SortButton") || go.name.Equals("AddFriendButton") || go.name.Equals("Sort_LevelUpButton") || go.name.Equals("Sort_LevelDownButton"))
        {
            go.transform.GetComponent<Animation>().Play("ButtonOnclickUp");
        }

    }

    /// <summary>
    /// 初始化
    /// </summary>
    void Init()
    {
        // Order matters only in part: FindButton wires the listeners, FindTransform adds the grid
        // controllers, and LoadPrefab needs MyPoolManager.instance and a "highest"-tagged object
        // to exist during Awake.
        FindText();
        FindButton();
        FindGameObject();
        FindTransform();
        FindImage();
        LoadPrefab();
    }

    /// <summary>
    /// 获得文字
    /// </summary>
    void FindText()
    {
        txt_Friend_Sel = transform.Find(path_txt_Friend_Sel).GetComponent<Text>();
        txt_Friend_UnSel = transform.Find(path_txt_Friend_UnSel).GetComponent<Text>();
        txt_Visitor_Sel = transform.Find(path_txt_Visitor_Sel).GetComponent<Text>();
        txt_Visitor_UnSel = transform.Find(path_txt_Visitor_UnSel).GetComponent<Text>();
        txt_Del = transform.Find(path_txt_Del).GetComponent<Text>();
        txt_Sort = transform.Find(path_txt_Sort).GetComponent<Text>();
        txt_Add = transform.Find(path_txt_Add).GetComponent<Text>();
        txt_DestroyFriendHint = transform.Find(path_txt_DestroyFriendHint).GetComponent<Text>();
        txt_Friend_Sort_LevelUp = transform.Find(path_txt_Friend_Sort_LevelUp).GetComponent<Text>();
        txt_Friend_Sort_LevelDownButton = transform.Find(path_txt_Friend_Sort_LevelDownButton).GetComponent<Text>();
    }

    /// <summary>
    /// 获得按钮
    /// </summary>
    void FindButton()
    {
        // Three buttons lead to OnClickClose: the own-home close button, the grey background and
        // the friend-home hint button.
        btn_Close = transform.Find(path_btn_Close).GetComponent<Button>();
        btn_BackGround = transform.Find(path_btn_BackGround).GetComponent<Button>();
        btn_Friend = transform.Find(path_btn_Friend).GetComponent<Button>();
        btn_Visitor = transform.Find(path_btn_Visitor).GetComponent<Button>();
        btn_Del = transform.Find(path_btn_Del).GetComponent<Button>();
        btn_Sort = transform.Find(path_btn_Sort).GetComponent<Button>();
        btn_Add = transform.Find(path_btn_Add).GetComponent<Button>();
        btn_CloseSortShow = transform.Find(path_btn_CloseSortShow).GetComponent<Button>();
        btn_Sort_LevelUpButton = transform.Find(path_btn_Sort_LevelUpButton).GetComponent<Button>();
        btn_Sort_LevelDownButton = transform.Find(path_btn_Sort_LevelDownButton).GetComponent<Button>();
        btn_HintFriendButton = transform.Find(path_btn_HintFriendButton).GetComponent<Button>();
        #region 按钮加上通用的按钮事件
        AddDownUpAndExitEvent(btn_Close);
        AddDownUpAndExitEvent(btn_BackGround);
        AddDownUpAndExitEvent(btn_Friend);
        AddDownUpAndExitEvent(btn_Visitor);
        AddDownUpAndExitEvent(btn_Del);
        AddDownUpAndExitEvent(btn_Sort);
        AddDownUpAndExitEvent(btn_Add);
        AddDownUpAndExitEvent(btn_CloseSortShow);
        AddDownUpAndExitEvent(btn_Sort_LevelUpButton);
        AddDownUpAndExitEvent(btn_Sort_LevelDownButton);
        AddDownUpAndExitEvent(btn_HintFriendButton);
        #endregion

        #region 按钮添加独特的事件
        btn_HintFriendButton.onClick.AddListener(OnClickClose);
        btn_Close.onClick.AddListener(OnClickClose);
        btn_BackGround.onClick.AddListener(OnClickClose);
        btn_Friend.onClick.AddListener(OnClickFriend);
        btn_Visitor.onClick.AddListener(OnClickVisitor);
        btn_Del.onClick.AddListener(OnClickDel);
        btn_Sort.onClick.AddListener(OnClickSort);
        btn_Add.onClick.AddListener(OnClickAdd);
        btn_CloseSortShow.onClick.AddListener(OnClickCloseSortShow);
        btn_Sort_LevelUpButton.onClick.AddListener(OnClickUpSort);
        btn_Sort_LevelDownButton.onClick.AddListener(OnClickDownSort);
        #endregion
    }

    /// <summary>
    /// 获得物体
    /// </summary>
    void FindGameObject()
    {
        // These objects share nodes with buttons found above. Toggling them in OnEnable controls
        // which close button can be pressed.
        obj_SortShow = transform.Find(path_obj_SortShow).gameObject;
        obj_Close_Me = transform.Find(path_obj_Close_Me).gameObject;
        obj_Close_Friend = transform.Find(path_obj_Close_Friend).gameObject;
    }

    /// <summary>
    /// 查找
    /// </summary>
    void FindTransform()
    {
        trans_Friend_Content = transform.Find(path_trans_Friend);
        trans_Visitor_Content = transform.Find(path_trans_Visitor);
        trans_Friend_Parent = transform.Find(path_trans_Friend_Parent);
        trans_Visitor_Parent = transform.Find(path_trans_Visitor_Parent);

        trans_SystemFriend = transform.Find(path_trans_SystemFriend);

        // AddComponent runs each time FindTransform does. Init is only called from Awake, so each
        // content parent gets one controller.
        gridActiveController_Friend = trans_Friend_Content.gameObject.AddComponent<GridActiveController>();
        gridActiveController_Visitor = trans_Visitor_Content.gameObject.AddComponent<GridActiveController>();
    }

    /// <summary>
    /// 获得图片
    /// </summary>
    void FindImage()
    {
        img_Close = transform.Find(path_img_Close).GetComponent<Image>();
    }

    void InitDate()
    {
        InitSimulationData();
    }

    /// <summary>
    /// 初始化好友数据
    /// </summary>
    public void InitOk(RequestUser.ReturnFriends value)
    {
        #region 销毁物体，清除数据
        //清除系统好友
        for (int i = trans_SystemFriend.childCount - 1; i >= 0; i--)
        {
            // Children are removed back to front by index. Destroy takes effect at the end of the
            // frame, so the old rows still count in childCount for the rest of this frame,
            // alongside the new rows added below.
            Destroy(trans_SystemFriend.GetChild(i).gameObject);
        }

        for (int i = trans_Friend_Content.childCount - 1; i >= 0; i--)
        {
            Destroy(trans_Friend_Content.GetChild(i).gameObject);
        }

        //清除访客
        for (int i = trans_Visitor_Content.childCount - 1; i >= 0; i--)
        {
            Destroy(trans_Visitor_Content.GetChild(i).gameObject);
        }
        friendDic.Clear();
        #endregion



        #region 重新添加物体并初始化物体
        scroll = transform.Find("FriendPanel/Friend/PlayerFriendScroll").GetComponent<MyScrollViewNew>();
        // Rows come from MyData.userFriendsList and MyData.userFriendsFlagList, not from the value
        // argument.
        for (int i = 0; i < MyData.userFriendsList.Count; i++)
        {
            string playerID = MyData.userFriendsList[i].friendID;
            // The friend whose ID equals this fixed string goes into the system-friend slot, with
            // no name, no friendDic entry and no interaction row. Every other friend gets a
            // PlayerFriendItem row.
            if (playerID.Equals("63203280"))
            {
                GameObject systemFriend = MyPoolManager.instance.GetGameObj("SystemFriendItem_1", trans_SystemFriend);
                SystemFriendController systemFriendController = systemFriend.AddComponent<SystemFriendController>();
                systemFriendController.myFriend = MyData.userFriendsList[i];

            }
            else
            {
                GameObject goodFriendItem = MyPoolManager.instance.GetGameObj("PlayerFriendItem_1", trans_Friend_Content);
                // The row is named after the friend ID so OpenFriendSelState can match it against
                // MyData.friendID.
                goodFriendItem.name = playerID;
                GoodFriendController goodFriendController = goodFriendItem.AddComponent<GoodFriendController>();
                goodFriendController.myFriend = MyData.userFriendsList[i];
                friendDic[playerID] = new MyFriend(playerID, MyData.userFriendsList[i].friendHead, MyData.userFriendsList[i].friendName);
                // A listed friend has its interaction row, so its shop shows the heart.
                if (!MyData.myFriendInteraction.ContainsKey(playerID)) SqliteMethodImplementation.GetInstance().FriendInteractionAdd(playerID);
                goodFriendItem.gameObject.SetActive(true);
            }
        }

        for (int i = 0; i < MyData.userFriendsFlagList.Count; i++)
        {
            string playerID = MyData.userFriendsFlagList[i].friendID;

            // Visitors reuse the friend row prefab; the attached VisitorPlayerController gives the
            // row its role.
            GameObject visitorFriendItem = MyPoolManager.instance.GetGameObj("PlayerFriendItem_1", trans_Visitor_Content);
            visitorFriendItem.name = playerID;
            VisitorPlayerController visitorPlayerController = visitorFriendItem.AddComponent<VisitorPlayerController>();
            visitorPlayerController.myVisitor = MyData.userFriendsFlagList[i];
            visitorFriendItem.SetActive(true);
        }
        #endregion


        // Depends on scroll, which is assigned a few lines above.
        ScrowCanMove();
    }

    /// <summary>
    /// A coroutine variant of the rebuild. It clears only the system and friend parents, waits for
    /// the end of the frame so the destroyed rows are really gone, then copies value's lists into
    /// MyData before building. Here the matching friend gets a system item and also a normal row,
    /// and friendDic is left untouched.
    /// </summary>
    IEnumerator DestoryGameObject(RequestUser.ReturnFriends value)
    {
        for (int i = trans_SystemFriend.childCount - 1; i >= 0; i--)
        {
            Destroy(trans_SystemFriend.GetChild(i).gameObject);
        }

        for (int i = trans_Friend_Content.childCount - 1; i >= 0; i--)
        {
            Destroy(trans_Friend_Content.GetChild(i).gameObject);
        }

        yield return new WaitForEndOfFrame();

        // Field f feeds the visitor list; userFriends feeds the friend list.
        MyData.userFriendsFlagList = value.f;
        MyData.userFriendsList = value.userFriends;

        scroll = transform.Find("FriendPanel/Friend/PlayerFriendScroll").GetComponent<MyScrollViewNew>();
        for (int i = 0; i < MyData.userFriendsList.Count; i++)
        {
            string playerID = MyData.userFriendsList[i].friendID;
            if (playerID.Equals("1"))
            {
                GameObject systemFriend = MyPoolManager.instance.GetGameObj("SystemFriendItem_1", trans_SystemFriend);
                SystemFriendController systemFriendController = systemFriend.AddComponent<SystemFriendController>();
            }

            GameObject goodFriendItem = MyPoolManager.instance.GetGameObj("PlayerFriendItem_1", trans_Friend_Content);
            goodFriendItem.name = playerID;
            GoodFriendController goodFriendController = goodFriendItem.AddComponent<GoodFriendController>();
            goodFriendController.myFriend = MyData.userFriendsList[i];
            goodFriendItem.gameObject.SetActive(true);
        }

        for (int i = 0; i < MyData.userFriendsFlagList.Count; i++)
        {
            string playerID = MyData.userFriendsFlagList[i].friendID;

            GameObject visitorFriendItem = MyPoolManager.instance.GetGameObj("PlayerFriendItem_1", trans_Visitor_Content);
            visitorFriendItem.name = playerID;
            VisitorPlayerController visitorPlayerController = visitorFriendItem.AddComponent<VisitorPlayerController>();
            visitorPlayerController.myVisitor = MyData.userFriendsFlagList[i];
            visitorFriendItem.SetActive(true);
        }

        ScrowCanMove();
    }

    /// <summary>
    /// 请求好友数据
    /// </summary>
    void InitSimulationData()
    {
        // InitOk is registered as the singleton's callback before the request is sent, so the
        // reply rebuilds this panel. Each activation reassigns the same method.
        Singleton_CSharp<FriendInfo>.Instance.myAction = InitOk;
        RequestUser.RequestUserFriend requestUserFriend = new RequestUser.RequestUserFriend();
        requestUserFriend.playerID = MyData.player.PlayerID;
        Singleton_CSharp<FriendInfo>.Instance.SendDate(requestUserFriend);
    }

    /// <summary>
    /// 点击好友按钮
    /// </summary>
    void OnClickFriend()
    {
        // A repeat click on the tab that is already shown does nothing.
        if (!isCanExecuteClickEvent || trans_Friend_Parent.gameObject.activeSelf)
        {
            return;
        }

        btn_Sort.gameObject.SetActive(true);
        btn_Del.gameObject.SetActive(true);
        btn_Add.gameObject.SetActive(true);

        trans_Friend_Parent.gameObject.SetActive(true);
        trans_Visitor_Parent.gameObject.SetActive(false);


        // Child 1 of each tab button is toggled so that only the active tab shows it.
        btn_Friend.transform.GetChild(1).gameObject.SetActive(true);
        btn_Visitor.transform.GetChild(1).gameObject.SetActive(false);

        ScrowCanMove();

        isCanExecuteClickEvent = false;
    }

    /// <summary>
    /// 点击访客按钮
    /// </summary>
    void OnClickVisitor()
    {
        if (!isCanExecuteClickEvent || trans_Visitor_Parent.gameObject.activeSelf)
        {
            return;
        }

        // Leaving the friend tab also leaves delete mode: the label goes back to the
        // "Friend_Destroy" text, every friend row's DelState is cleared and the delete hint is
        // hidden.
        txt_Del.text = MyDictionary.dicLanguageTable["Friend_Destroy"][MyData.LanguageID];
        for (int i = 0; i < trans_Friend_Content.childCount; i++)
        {
            GoodFriendController goodFriendController = trans_Friend_Content.GetChild(i).GetComponent<GoodFriendController>();
            deleteState = false;
            goodFriendController.DelState = deleteState;
        }

        txt_DestroyFriendHint.gameObject.SetActive(false);


        // The visitor tab has no sort, delete or add actions.
        btn_Sort.gameObject.SetActive(false);
        btn_Del.gameObject.SetActive(false);
        btn_Add.gameObject.SetActive(false);

        trans_Friend_Parent.gameObject.SetActive(false);
        trans_Visitor_Parent.gameObject.SetActive(true);


        btn_Friend.transform.GetChild(1).gameObject.SetActive(false);
        btn_Visitor.transform.GetChild(1).gameObject.SetActive(true);

        isCanExecuteClickEvent = false;
    }

    /// <summary>
    /// 点击删除按钮
    /// </summary>
    void OnClickDel()
    {
        if (!isCanExecuteClickEvent)
        {
            return;
        }

        // Works as a toggle. The first press sets delete mode: the label shows the "Cencel" entry,
        // every friend row gets DelState true and the hint appears. The second press restores the
        // "Friend_Destroy" label, clears all rows and hides the hint.
        deleteState = !deleteState;
        if (deleteState)
        {
            txt_Del.text = MyDictionary.dicLanguageTable["Cencel"][MyData.LanguageID];
            // Every child of the friend content must carry a GoodFriendController, or GetComponent
            // returns null and the assignment throws.
            for (int i = 0; i < trans_Friend_Content.childCount; i++)
            {
                GoodFriendController goodFriendController = trans_Friend_Content.GetChild(i).GetComponent<GoodFriendController>();
                goodFriendController.DelState = deleteState;
            }
            txt_DestroyFriendHint.gameObject.SetActive(true);
        }
        else
        {

            txt_Del.text = MyDictionary.dicLanguageTable["Friend_Destroy"][MyData.LanguageID];
            for (int i = 0; i < trans_Friend_Content.childCount; i++)
            {
                GoodFriendController goodFriendController = trans_Friend_Content.GetChild(i).GetComponent<GoodFriendController>();
                goodFriendController.DelState = deleteState;
            }
            txt_DestroyFriendHint.gameObject.SetActive(false);
        }
        isCanExecuteClickEvent = false;
    }

    /// <summary>
    /// 点击排序按钮
    /// </summary>
    void OnClickSort()
    {
        if (!isCanExecuteClickEvent)
        {
            return;
        }
        // Only opens the sort popup. The actual sorting happens in OnClickUpSort and
        // OnClickDownSort.
        obj_SortShow.SetActive(true);

        isCanExecuteClickEvent = false;
    }

    /// <summary>
    /// 点击添加好友按钮
    /// </summary>
    void OnClickAdd()
    {

        if (isCanExecuteClickEvent)
        {
            // A FindFriendsPanel is pulled from the pool under objController, and a
            // SeachFriendController is added on each accepted click.
            GameObject FindFriendsPanel = MyPoolManager.instance.GetGameObj("FindFriendsPanel", objController.transform);
            FindFriendsPanel.SetActive(true);
            FindFriendsPanel.AddComponent<SeachFriendController>();
        }

        // The flag is cleared whether or not the panel opened.
        isCanExecuteClickEvent = false;
    }

    /// <summary>
    /// 点击关闭按钮
    /// </summary>
    void OnClickClose()
    {
        if (isCanExecuteClickEvent)
        {
            ClosePublic();
        }

        isCanExecuteClickEvent = false;
    }

    /// <summary>
    /// Public and ungated, so other code can close the panel without a click. It plays the close
    /// clip on this panel's child 1, hides the panel after CloseUI's delay and shows the prompt
    /// child until OnDisable hides it again.
    /// </summary>
    public void ClosePublic()
    {
        transform.GetChild(1).GetComponent<Animation>().Play("FriendPrefab2018Close");

        StartCoroutine(CloseUI());

        GameObject.FindWithTag("prompt").transform.GetChild(0).gameObject.SetActive(true);
    }

    /// <summary>
    /// 点击关闭排序界面
    /// </summary>
    void OnClickCloseSortShow()
    {
        if (!isCanExecuteClickEvent)
        {
            return;
        }
        // CloseSort below still runs, because the flag is only cleared after it returns. CloseSort
        // hides the popup again, refreshes the grid, resets the button scales and clears the flag.
        obj_SortShow.SetActive(false);
        CloseSort();
        isCanExecuteClickEvent = false;
    }

    /// <summary>
    /// 关闭排序界面
    /// </summary>
    void CloseSort()
    {
        // Callers must leave isCanExecuteClickEvent set until after this call. A caller that
        // clears it first would skip the refresh and the scale reset.
        if (!isCanExecuteClickEvent)
        {
            return;
        }

        obj_SortShow.SetActive(false);
        MyShopItemFflush();
        // Both sort buttons are put back to unit scale whenever the popup closes.
        btn_Sort_LevelDownButton.transform.localScale = Vector3.one;
        btn_Sort_LevelUpButton.transform.localScale = Vector3.one;

        isCanExecuteClickEvent = false;
    }

    /// <summary>
    /// 升序
    /// </summary>
    void OnClickUpSort()
    {
        if (!isCanExecuteClickEvent)
        {
            return;
        }
        List<int> grades = new List<int>();

        // Grades are collected in current child order, and each child must have a
        // GoodFriendController. Rows destroyed earlier in this frame are still counted.
        for (int i = 0; i < trans_Friend_Content.childCount; i++)
        {
            grades.Add(trans_Friend_Content.GetChild(i).GetComponent<GoodFriendController>().myFriend.friendGrade);
        }

        // Mode 0 is the only difference from OnClickDownSort, which passes 1. CloseSort then
        // refreshes the grid and scrolls back to the start.
        MyTools.MySort(grades, trans_Friend_Content, 0);

        CloseSort();

        isCanExecuteClickEvent = false;
    }

    /// <summary>
    /// 降序
    /// </summary>
    void OnClickDownSort()
    {
        if (!isCanExecuteClickEvent)
        {
            return;
        }
        List<int> grades = new List<int>();

        for (int i = 0; i < trans_Friend_Content.childCount; i++)
        {
            grades.Add(trans_Friend_Content.GetChild(i).GetComponent<GoodFriendController>().myFriend.friendGrade);
        }

        // Same collection as the ascending sort, with mode 1.
        MyTools.MySort(grades, trans_Friend_Content, 1);
        CloseSort();

        isCanExecuteClickEvent = false;
    }

    void LoadPrefab()
    {
        // Runs from Awake through Init, so the pool and the "highest"-tagged object must already
        // exist then.
        objController = MyPoolManager.instance.GetGameObj("FindFriendsPrefabCont2018", GameObject.FindWithTag("highest").transform);
    }

    //滑动物体刷新
    public void MyShopItemFflush()
    {
        // After the grid refresh, the content snaps to its local origin, which scrolls the list
        // back to the start.
        gridActiveController_Friend.Refresh();
        trans_Friend_Content.GetComponent<RectTransform>().localPosition = Vector3.zero;
    }

    //不能滑动
    public void ScrowCanNotMove()
    {
        // Only horizontal scrolling is switched; the vertical setting is left as it is.
        scroll.horizontal = false;
    }

    //能滑动
    public void ScrowCanMove()
    {
        scroll.horizontal = true;
    }

    #region 弹窗动画
    #region 关闭动画
    IEnumerator CloseUI()
    {

        // WaitForSeconds uses scaled time, so with Time.timeScale at 0 the panel would never hide.
        // Deactivating the panel earlier also stops this coroutine.
        yield return new WaitForSeconds(0.5f);
        gameObject.SetActive(false);

    }

    #endregion
    #endregion

    /// <summary>
    /// 添加好友
    /// </summary>
    /// <param name="playerID"></param>
    public void AddGoodFriendItem(string playerID)
    {
        // The new row is named after the player ID so selection lookups can find it. The friend,
        // from the searched card, joins the list and the server is told, as a delete is.
        GameObject goodFriendItem = MyPoolManager.instance.GetGameObj("PlayerFriendItem_1", trans_Friend_Content);
        goodFriendItem.name = playerID;
        GoodFriendController goodFriendController = goodFriendItem.AddComponent<GoodFriendController>();
        // The new friend's name, head image and level are read by playerID from
        // TestData.seachFriendDic and TestData.friendAttribute, so the ID must be present in both.
        RequestUser.UserFriends friend = new RequestUser.UserFriends { playerID = MyData.player.PlayerID, friendID = playerID, friendName = TestData.seachFriendDic[playerID].PlayerNickname,
            friendHead = TestData.seachFriendDic[playerID].PlayerHeadImg, friendGrade = TestData.friendAttribute[playerID].PlayerLevel, type = RequestUser.UserFriends.UserType.ADDFRIEND };
        RequestUser.ReturnFriends req = new RequestUser.ReturnFriends();
        req.userFriends.Add(friend);
        VelbenoInterfaceimpl.Instance.UpdateData(req);
        // Appending to MyData.userFriendsList means the next InitOk rebuild includes this friend.
        // friendDic and the interaction rows are left unchanged here.
        MyData.userFriendsList.Add(friend);
        goodFriendController.myFriend = friend;

        goodFriendItem.gameObject.SetActive(true);
    }

    /// <summary>
    /// 关闭所有的选中状态
    /// </summary>
    public void CloseAllSelectState()
    {
        // Every friend and visitor row returns to its unselected look. OnEnable uses this in the
        // player's own home, and OpenTwoSelState uses it before highlighting.
        CloseFriendState();
        CloseVisitorState();
    }

    /// <summary>
    /// 关闭好友状态
    /// </summary>
    public void CloseFriendState()
    {
        for (int i = 0; i < trans_Friend_Content.childCount; i++)
        {
            // Every friend child must carry a GoodFriendController, and the same holds for visitor
            // children in CloseVisitorState.
            trans_Friend_Content.GetChild(i).GetComponent<GoodFriendController>().NotSelectState();
        }
    }

    /// <summary>
    /// 关闭访客状态
    /// </summary>
    public void CloseVisitorState()
    {
        for (int i = 0; i < trans_Visitor_Content.childCount; i++)
        {
            trans_Visitor_Content.GetChild(i).GetComponent<VisitorPlayerController>().NotSelectState();
        }


    }

    /// <summary>
    /// 打开好友选中的状态
    /// </summary>
    void OpenFriendSelState()
    {
        for (int i = 0; i < trans_Friend_Content.childCount; i++)
        {
            // Row names are friend IDs, set in InitOk and AddGoodFriendItem. Only the first match
            // is selected; with no match nothing changes.
            if (trans_Friend_Content.GetChild(i).name.Equals(MyData.friendID))
            {
                trans_Friend_Content.GetChild(i).GetComponent<GoodFriendController>().SelectState();
                break;
            }
        }
    }

    /// <summary>
    /// 打开访客选中的状态
    /// </summary>
    void OpenVisitorSelState()
    {
        for (int i = 0; i < trans_Visitor_Content.childCount; i++)
        {
            if (trans_Visitor_Content.GetChild(i).name.Equals(MyData.friendID))
            {
                trans_Visitor_Content.GetChild(i).GetComponent<VisitorPlayerController>().SelectState();
                break;
            }
        }
    }

    /// <summary>
    /// 打开好友和访客的状态
    /// </summary>
    public void OpenTwoSelState()
    {
        // Clearing first leaves at most one highlighted row per list. A player who is both a
        // friend and a visitor is highlighted in both lists.
        CloseAllSelectState();
        OpenFriendSelState();
        OpenVisitorSelState();
    }

}
