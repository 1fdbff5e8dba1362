/*
 * Runs the screen shown while visiting a friend's home. Awake finds child widgets by fixed paths,
 * and Start fills them from the first entry of MyFriendInit.instance.friendUsers and from MyData.
 * Each button gets shared press, release and exit handlers plus its own click handler. Those
 * handlers and Update share isCanExecuteClickEvent and isCanPlayUpAnim, so a click only acts after
 * a one-finger press that was not dragged or joined by a second finger. Like and give-heart clicks
 * change local counters, send a request through VelbenoInterfaceimpl and call FflushUI, which
 * finds the visited friend in MyData.userFriendsList again and redraws counts and hearts.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using DG.Tweening;
using System.Collections.Generic;
using System;

/// <summary>
/// 我的好友主界面
/// </summary>
public class MyFriendHome2018Activity : BaseUI, UIMgr.ILoadUIListener
{

    #region Member Variable
    //实例化
    public static MyFriendHome2018Activity instance;

    //送心
    private int remainingNumber;
    /// <summary>
    /// Daily heart-sending limit, read from MyDictionary.dicMyValue under MyValue.Key_105 and shown
    /// as the right-hand side of the "remaining/all" hint.
    /// </summary>
    private int allNum;
    private int buttonIndex = 0;

    /// <summary>
    /// 好友
    /// </summary>
    public proto.RequestUser.UserFriends userFriends = null;

    //Buttons
    private Button btn_FriendBiology;// 玩家生平按钮
    /// <summary>
    /// The main buttons below all share the press, release and exit handlers, and each also has its
    /// own click handler added in FindButton.
    /// </summary>
    private Button btn_GoHomeButton;// 回家按钮
    private Button btn_ShowFriendButton;// 显示房间界面按钮
    private Button btn_LikeButton;// 点赞按钮
    private Button btn_MessageButton;// 留言按钮
    private Button btn_GiveLoveButton;// 送爱心按钮

    //Texts
    private Text txt_Friend_GiveLoveHint_1;
    /// <summary>
    /// These text fields are filled once from the language table in InitLanguage, or from friend
    /// and player data in InitData and FflushUI.
    /// </summary>
    private Text txt_Friend_GoHome;//回家
    private Text txt_Friend_Like_1;//点赞1
    private Text txt_Friend_LeavingAMessage;//留言
    private Text txt_PlayerName;//玩家名字
    private Text txt_LikeNumber_2;//玩家被赞次数
    private Text txt_AutographText;  //玩家签名
    /// <summary>
    /// Public so other code can update the player's own heart and gold counts while this screen is
    /// open.
    /// </summary>
    public Text txt_LoveNumber;   //玩家爱心
    public Text txt_GoldNumber;  //玩家金币
    private Text txt_Friend_GiveLoveHint_2;   //爱心数
    /// <summary>
    /// Filled with the friend's grade through the localized "Level" format string.
    /// </summary>
    private Text txt_playerLevel;
    //GameObjects
    private GameObject[] obj_Heart = new GameObject[5];  // 爱心对象

    //Buttons
    private Button[] btn_Heart = new Button[5];  //爱心按钮

    //Transforms
    private Transform transGiveHeart;

    //Images
    private Image img_unselectedImage;// 未点赞
    /// <summary>
    /// The liked and unliked images sit under the like button, next to the two children that the
    /// press animation swaps.
    /// </summary>
    private Image img_selectedImage;// 已点赞
    private Image img_LikeImage;// 点赞心
    private Image img_Head;  //玩家头像

    //Paths
    private string path_btn_FriendBiologyButton = "MainButtons/FriendBiologyButton";
    /// <summary>
    /// The paths are relative to this object's transform. Each must exist in the prefab, or the
    /// Find-then-GetComponent chains in Init fail during Awake.
    /// </summary>
    private string path_btn_GoHomeButton = "MainButtons/GoHomeButton";
    private string path_btn_ShowFriendButton = "MainButtons/ShowFriendButton";
    private string path_btn_LikeButton = "MainButtons/LikeButton";
    private string path_btn_MessageButton = "MainButtons/MessageButton";
    private string path_btn_GiveLoveButton = "MainButtons/GiveLoveButton";

    /// <summary>
    /// Panel that holds the five heart buttons; OnClickButtonGiveHeart attaches
    /// MyFriendGiveController to it.
    /// </summary>
    private string path_transGiveHeart = "GiveLovePanel";

    /// <summary>
    /// The head, name, like count, signature and level widgets all sit under
    /// TopPlayerInformation/PlayerAttribute.
    /// </summary>
    private string path_img_Head = "TopPlayerInformation/PlayerAttribute/PlayerPortrait";
    private string path_img_unselectedImage = "MainButtons/LikeButton/unselectedImage";
    private string path_img_selectedImage = "MainButtons/LikeButton/selectedImage";
    private string path_img_LikeImage = "MainButtons/LikeButton/LikeImage";

    //Text 路径
    private string path_txt_Friend_GiveLoveHint_1 = "GiveLovePanel/GiveLove/Friend_GiveLoveHint_1";
    private string path_txt_Friend_GoHome = "MainButtons/GoHomeButton/Friend_GoHome";
    private string path_txt_Friend_Like_1 = "MainButtons/LikeButton/Friend_Like_1";
    private string path_txt_Friend_LeavingAMessage = "MainButtons/MessageButton/Friend_LeavingAMessage";
    private string path_txt_PlayerName = "TopPlayerInformation/PlayerAttribute/PlayerName";//玩家名字
    private string path_txt_LikeNumber_2 = "TopPlayerInformation/PlayerAttribute/LikeNumber_1/LikeNumber_2";
    private string path_txt_AutographText = "TopPlayerInformation/PlayerAttribute/PlayerAutograph/AutographText";//玩家签名
    private string path_txt_LoveNumber = "TopPlayerInformation/Love/LoveNumber";//玩家爱心
    private string path_txt_GoldNumber = "TopPlayerInformation/Gold/GoldNumber";//玩家金币
    private string path_txt_Friend_GiveLoveHint_2 = "GiveLovePanel/GiveLove/Friend_GiveLoveHint_2";
    private string path_txt_playerLevel = "TopPlayerInformation/PlayerAttribute/playerLevel";//玩家等级

    //用于判断是否执行点击的bool值
    private bool isCanExecuteClickEvent;
    //用于控制是否播放抬起动画的变量
    private bool isCanPlayUpAnim = true;

    //上次的检测值
    private float lastScrollViewDataX = -10f;


    /// <summary>
    /// The button under the current press. ButtonUpAnim uses it to undo the press visuals even when
    /// a gesture cancels the press elsewhere. It is null until the first press.
    /// </summary>
    private GameObject currentDownGo;

    /// <summary>
    /// Running total of finger movement since the press, per axis. MyFingerController compares it
    /// with 50 to turn a press into a drag.
    /// </summary>
    private float scrollView_X_MoveDiatance = 0;
    private float scrollView_Y_MoveDiatance = 0;
    /// <summary>
    /// The screen flips to my home when MyData.friendID is set to "0" in OnClickGoHomeButton.
    /// </summary>
    private int downFingerNum = 0;


    /// <summary>
    /// Holds the scene load started in ChangScene.
    /// </summary>
    private AsyncOperation async = null;  // 异步场景切换参数

    /// <summary>
    /// ID of the friend whose pickup items were last scattered. FflushUI compares it with
    /// MyData.friendID so items are scattered only once per visited friend.
    /// </summary>
    private string rubbishFriendID = null;  // 已生成拾取物的好友ID
    #endregion
    #region Override Method
    /// <summary>
    /// Awake runs before Start, so every widget reference is found before InitData reads or writes
    /// them.
    /// </summary>
    private void Awake()
    {
        instance = this;
        Init();
    }
    private void Start()
    {
        // Fills the widgets from friend data and then runs FflushUI, so heart and button state
        // match MyData before the first frame.
        InitData();
        // Saves the current MyData.GAMETIME under "exitTime" through the local SQLite helper.
        SqliteMethodImplementation.GetInstance().UpdateAssetsNum("exitTime", MyData.GAMETIME);
    }
    void OnEnable()
    {//打开当前界面的时候打开相机移动

        // Camera dragging is turned on each time the screen opens; ButtonDownEvent turns it off
        // for the length of a press.
        MyCameraCollerNew.Instance.IsCameraMove = true;

    }
    /// <summary>
    /// Leaving the friend's home reloads the player's own wallpaper, floor, ornaments, wall
    /// decorations and all four warehouse lists from SQLite. Then the UI is destroyed by its object
    /// name through UIMgr.
    /// </summary>
    private void OnDisable()
    {
        //当关闭这个界面的时候
        //1.刷新壁纸，地板
        SqliteMethodImplementation.GetInstance().GetWallPaperList();
        SqliteMethodImplementation.GetInstance().GetFloorList();
        //2.刷新装饰物和墙饰
        SqliteMethodImplementation.GetInstance().GetOrnamentFromShopList();  //刷新好友进入房间的装饰物信息
        SqliteMethodImplementation.GetInstance().GetWallDecorationList();  //刷新好友进入的房间的墙饰信息
        //3.仓库数据的同步刷新
        SqliteMethodImplementation.GetInstance().GetWareHouse_Floor();
        SqliteMethodImplementation.GetInstance().GetWareHouse_WallDecoration();
        SqliteMethodImplementation.GetInstance().GetWareHouse_WallPaper();
        SqliteMethodImplementation.GetInstance().GetWareHouse_Ornament();
        UIMgr.Instance.DestroyUI(this.name);
    }
    /// <summary>
    /// A second finger ends the current press: the release animation plays at most once and the
    /// pending click is dropped. Then MyFingerController checks for drags.
    /// </summary>
    void Update()
    {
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
    /// <summary>
    /// These two methods satisfy UIMgr.ILoadUIListener; both have empty bodies, so UIMgr's load
    /// callbacks do nothing here.
    /// </summary>
    public void Failure()
    {
    }

    public void FiniSh(BaseUI ui)
    {
    }

    /// <summary>
    /// 多点触碰控制
    /// </summary>
    public void MyFingerController()
    {
        if (Input.touchCount > 1)
        {
            //只能添加抬起
            if (isCanPlayUpAnim)
            {
                ButtonUpAnim(currentDownGo);
                isCanPlayUpAnim = false;
                isCanExecuteClickEvent = false;
            }
        }
        else
        {
            if (Input.touchCount == 1)
            {
                // The totals only grow while a press is live; once the press is cancelled or
                // released, isCanPlayUpAnim is false and movement is ignored.
                if (isCanPlayUpAnim)
                {
                    scrollView_X_MoveDiatance = scrollView_X_MoveDiatance + Input.touches[0].deltaPosition.x;
                    scrollView_Y_MoveDiatance = scrollView_Y_MoveDiatance + Input.touches[0].deltaPosition.y;


                    if (Mathf.Abs(scrollView_X_MoveDiatance) >= 50 || Mathf.Abs(scrollView_Y_MoveDiatance) >= 50)
                    {
                        isCanExecuteClickEvent = false;
                        isCanPlayUpAnim = false;
                        ButtonUpAnim(currentDownGo);
                        // Totals are cleared at the moment of cancelling, so the next press starts
                        // from zero.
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
    }
    #endregion

    #region 按钮动画
    /// <summary>
    /// 按钮按下方法
    /// </summary>
    private void ButtonDownEvent(GameObject go)
    {
        // A press that starts while more than one finger is down is ignored, so no click can be
        // armed during a pinch.
        if (Input.touchCount <= 1)
        {
            currentDownGo = go;
            // Every pressed object plays sound 20001 except the one named GrayBackground.
            if (!go.name.Equals("GrayBackground"))
            {
                MusicController.instance.PlayPointMusic(20001);
            }
            // The camera stops following the finger while a button is held, so pressing a button
            // does not also pan the room.
            MyCameraCollerNew.Instance.IsCameraMove = false;
            //指尖动画的播放
            ButtonDownAnim(go);
            // These two flags arm one click and one release animation for this press. The click
            // handlers, drag checks and exit handler clear them again.
            isCanExecuteClickEvent = true;
            isCanPlayUpAnim = true;
        }

    }
    /// <summary>
    /// 按钮抬起方法
    /// </summary>
    private void ButtonUpEvent(GameObject go)
    {
        MyCameraCollerNew.Instance.IsCameraMove = true;
        if (isCanPlayUpAnim)
        {
            ButtonUpAnim(currentDownGo);
            isCanPlayUpAnim = false;
        }
    }
    /// <summary>
    /// 按钮取消动画
    /// </summary>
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
    /// 添加按钮抬起和按下方法
    /// </summary>
    private void AddDownUpAndExitEvent(Button button)
    {
        EventTriggerListener.Get(button.gameObject).onDown = ButtonDownEvent;
        EventTriggerListener.Get(button.gameObject).onUp = ButtonUpEvent;
        EventTriggerListener.Get(button.gameObject).onExit = ButtonExitEvent;
    }

    /// <summary>
    /// 按钮按下动画
    /// </summary>
    private void ButtonDownAnim(GameObject go)
    {
        if (MyFriendPrefab2018Activity.instance.gameObject.activeSelf)
        {
            MyFriendPrefab2018Activity.instance.ClosePublic();
        }
        // Objects with this name return early and get no down animation or child swap.
        if (go.name.Equals("特殊情况") || go.name.Equals("特殊情况"))
        {
            return;
        }
        if (go.name.Equals("GoHomeButton") || go.name.Equals("MessageButton") || go.name.Equals("LikeButton") ||
            go.name.Equals("FriendBiologyButton") || go.name.Equals("GiveLoveButton"))
        {
            go.transform.GetComponent<Animation>().Play("ButtonOnclickDown");
            go.transform.GetChild(0).gameObject.SetActive(false);
            go.transform.GetChild(1).gameObject.SetActive(true);
        }
        else
        {
            if (go.name.Equals("1") || go.name.Equals("2") || go.name.Equals("3") || go.name.Equals("4") || go.name.Equals("5"))
            {
                go.transform.GetComponent<Animation>().Play("ButtonOnclickDown");
            }
        }
    }
    /// <summary>
    /// 按钮抬起动画
    /// </summary>
    private void ButtonUpAnim(GameObject go)
    {
        // currentDownGo is null before any press, and Update or MyFingerController can call this
        // with it.
        if (go == null) { return; }
        if (go.name.Equals("特殊情况"))
        {
            return;
        }
        // This mirrors ButtonDownAnim: it plays "ButtonOnclickUp" and restores child 0 as visible
        // and child 1 as hidden.
        if (go.name.Equals("GoHomeButton") || go.name.Equals("MessageButton") || go.name.Equals("LikeButton") ||
            go.name.Equals("FriendBiologyButton") || go.name.Equals("GiveLoveButton"))
        {
            go.transform.GetComponent<Animation>().Play("ButtonOnclickUp");
            go.transform.GetChild(0).gameObject.SetActive(true);
            go.transform.GetChild(1).gameObject.SetActive(false);
        }
        else
        {
            if (go.name.Equals("1") || go.name.Equals("2") || go.name.Equals("3") || go.name.Equals("4") || go.name.Equals("5"))
            {
                go.transform.GetComponent<Animation>().Play("ButtonOnclickUp");
            }
        }
    }
    #endregion

    #region Private Method
    /// <summary>
    /// The find order matters: FindGameObject reads btn_Heart, which FindButton fills.
    /// </summary>
    private void Init()
    {
        instance = this;
        FindText();
        FindButton();
        FindGameObject();
        FindTransform();
        FindImage();
    }
    #region 查到控件
    /// <summary>
    /// 查找文本控件
    /// </summary>
    private void FindText()
    {
        txt_Friend_GiveLoveHint_1 = base.transform.Find(path_txt_Friend_GiveLoveHint_1).GetComponent<Text>();
        txt_Friend_GoHome = base.transform.Find(path_txt_Friend_GoHome).GetComponent<Text>();
        txt_Friend_Like_1 = base.transform.Find(path_txt_Friend_Like_1).GetComponent<Text>();
        txt_Friend_LeavingAMessage = base.transform.Find(path_txt_Friend_LeavingAMessage).GetComponent<Text>();
        txt_PlayerName = base.transform.Find(path_txt_PlayerName).GetComponent<Text>();
        txt_LikeNumber_2 = base.transform.Find(path_txt_LikeNumber_2).GetComponent<Text>();
        txt_AutographText = base.transform.Find(path_txt_AutographText).GetComponent<Text>();
        txt_LoveNumber = base.transform.Find(path_txt_LoveNumber).GetComponent<Text>();
        txt_GoldNumber = base.transform.Find(path_txt_GoldNumber).GetComponent<Text>();
        txt_Friend_GiveLoveHint_2 = base.transform.Find(path_txt_Friend_GiveLoveHint_2).GetComponent<Text>();
        txt_playerLevel = base.transform.Find(path_txt_playerLevel).GetComponent<Text>();
    }
    /// <summary>
    /// 查找Button控件
    /// </summary>
    private void FindButton()
    {
        btn_FriendBiology = base.transform.Find(path_btn_FriendBiologyButton).GetComponent<Button>();
        btn_GoHomeButton = base.transform.Find(path_btn_GoHomeButton).GetComponent<Button>();
        btn_ShowFriendButton = base.transform.Find(path_btn_ShowFriendButton).GetComponent<Button>();
        btn_LikeButton = base.transform.Find(path_btn_LikeButton).GetComponent<Button>();
        btn_MessageButton = base.transform.Find(path_btn_MessageButton).GetComponent<Button>();
        btn_GiveLoveButton = base.transform.Find(path_btn_GiveLoveButton).GetComponent<Button>();

        // The heart buttons are the first five children of LoveButtonsCont, in sibling order.
        // OnClickGiveHeartButton turns that order into a count.
        for (int i = 0; i < btn_Heart.Length; i++)
        {
            btn_Heart[i] = base.transform.Find("GiveLovePanel/GiveLove/LoveButtonsCont").GetChild(i).GetComponent<Button>();   // 添加爱心按钮
            // btn is declared inside the loop, so each lambda captures its own button instead of a
            // shared loop variable.
            Button btn = btn_Heart[i];
            AddDownUpAndExitEvent(btn);
            btn.onClick.AddListener(() =>
            {   // 爱心按钮点击进行赠送爱心
                OnClickGiveHeartButton(btn);
            });
        }


        AddDownUpAndExitEvent(btn_FriendBiology);
        AddDownUpAndExitEvent(btn_GoHomeButton);
        AddDownUpAndExitEvent(btn_ShowFriendButton);
        AddDownUpAndExitEvent(btn_LikeButton);
        AddDownUpAndExitEvent(btn_MessageButton);
        AddDownUpAndExitEvent(btn_GiveLoveButton);


        btn_FriendBiology.onClick.AddListener(OnClickFriendBiologyButton);
        btn_GoHomeButton.onClick.AddListener(OnClickGoHomeButton);
        btn_ShowFriendButton.onClick.AddListener(OnClickShowFriend);
        btn_LikeButton.onClick.AddListener(OnClickLike);
        btn_MessageButton.onClick.AddListener(OnClickMessageButton);
        btn_GiveLoveButton.onClick.AddListener(OnClickButtonGiveHeart);

    }
    /// <summary>
    /// 查找GameObject控件
    /// </summary>
    private void FindGameObject()
    {
        for (int i = 0; i < 5; i++)
        {
            // Child 1 of each heart button is the lit heart. It starts hidden and is turned on for
            // each heart sent.
            obj_Heart[i] = btn_Heart[i].transform.GetChild(1).gameObject;          // 获取按子对象
            obj_Heart[i].SetActive(false);          // 设置子对象隐藏
        }

    }
    /// <summary>
    /// 查找Transform控件
    /// </summary>
    private void FindTransform()
    {
        transGiveHeart = base.transform.Find(path_transGiveHeart);
    }
    /// <summary>
    /// 查找Image控件
    /// </summary>
    private void FindImage()
    {
        img_unselectedImage = base.transform.Find(path_img_unselectedImage).GetComponent<Image>();
        img_selectedImage = base.transform.Find(path_img_selectedImage).GetComponent<Image>();
        img_LikeImage = base.transform.Find(path_img_LikeImage).GetComponent<Image>();
        img_Head = base.transform.Find(path_img_Head).GetComponent<Image>();
    }
    #endregion

    #region 初始化数据
    /// <summary>
    /// Reads the profile from friendUsers[0], so that list must hold at least one entry before
    /// Start. Player hearts and gold come from MyData.player.
    /// </summary>
    private void InitData()
    {
        InitLanguage();
        img_Head.sprite = MyPoolManager.instance.GetSprite(MyFriendInit.instance.friendUsers[0].playerPic);
        txt_PlayerName.text = MyFriendInit.instance.friendUsers[0].nickname;
        txt_LikeNumber_2.text = MyFriendInit.instance.friendUsers[0].like + "";
        txt_LoveNumber.text = MyData.player.Friendship + "";
        txt_GoldNumber.text = MyData.player.Gold + "";
        txt_AutographText.text = MyFriendInit.instance.friendUsers[0].signature + "";
        txt_playerLevel.text = string.Format(MyDictionary.dicLanguageTable["Level"][MyData.LanguageID], (MyFriendInit.instance.friendUsers[0].grade).ToString());
        // remainingNumber is read again from MyData.dicMySingleData in FflushUI, so the value set
        // here is refreshed right away.
        allNum = Convert.ToInt32(MyDictionary.dicMyValue[MyValue.Key_105]);
        remainingNumber = MyData.dicMySingleData["sendLoveNum"];
        // Builds the counter from the localized template. With 3 hearts left out of 10 allowed,
        // "3/10" is put into the template's placeholder.
        txt_Friend_GiveLoveHint_2.text = string.Format(MyDictionary.dicLanguageTable["Friend_GiveLoveHint_2"][MyData.LanguageID], remainingNumber + "/" + allNum);

        FflushUI();
    }
    /// <summary>
    /// Each label reads the language table entry for MyData.LanguageID; a missing key throws here.
    /// </summary>
    private void InitLanguage()
    {
        txt_Friend_GiveLoveHint_1.text = MyDictionary.dicLanguageTable["Friend_GiveLoveHint_1"][MyData.LanguageID];
        txt_Friend_GoHome.text = MyDictionary.dicLanguageTable["Friend_GoHome"][MyData.LanguageID];
        txt_Friend_Like_1.text = MyDictionary.dicLanguageTable["Friend_Like_1"][MyData.LanguageID];
        txt_Friend_LeavingAMessage.text = MyDictionary.dicLanguageTable["Friend_LeavingAMessage"][MyData.LanguageID];
    }
    #endregion

    #region 按键方法
    /// <summary>
    /// 显示玩家生平（玩家面板）
    /// </summary>
    private void OnClickFriendBiologyButton()
    {
        // Each click handler acts only if the press was armed and not cancelled, then clears the
        // flag, so one press gives at most one action.
        if (isCanExecuteClickEvent)
        {
            //生平界面
            UIMgr.Instance.ShowUI("FriendBiologyPanel",
                typeof(FriendBiologyPanelMgr), "Canvas/MainCanvas/Prompt", this, null, false);
            isCanExecuteClickEvent = false;
        }
    }
    /// <summary>
    /// 点击返回我的家事件处理
    /// </summary>
    private void OnClickGoHomeButton()
    {
        if (isCanExecuteClickEvent)
        {

            //先关闭当前界面，然后显示场景切换的界面，然后切换场景的时候进入到我的房间中
            MyFriendPrefab2018Activity.instance.gameObject.SetActive(false);
            GameObject.FindWithTag("prompt").transform.GetChild(0).gameObject.SetActive(true);
            MyData.inMyHome = true;
            MyData.friendID = "0";
            SceneAnimationController.instance.ChangeScene();
            Invoke("ChangScene", 1.5f);
        }
        isCanExecuteClickEvent = false;
    }
    /// <summary>
    /// 点击按钮显示好友列表
    /// </summary>
    private void OnClickShowFriend()
    {
        // Hides the bottom button while the friend list is open; ShowButtonBottom shows it again.
        if (isCanExecuteClickEvent)
        {
            btn_ShowFriendButton.gameObject.SetActive(false);
            MyFriendPrefab2018Activity.instance.gameObject.SetActive(true);
        }
        isCanExecuteClickEvent = false;
    }
    /// <summary>
    /// 点击按钮，给好友点赞
    /// </summary>
    private void OnClickLike()
    {
        if (isCanExecuteClickEvent)
        {
            // userFriends is null whenever FflushUI did not find MyData.friendID in
            // MyData.userFriendsList.
            if (userFriends == null)
            {
                WaitOpenHint.Instance.TextHint("请先添加好友");
                return;
            }
            //剩余点赞次数为0时，就不能点赞了。
            if (MyData.dicMySingleData["sendLikeNum"] == 0)
            {
                WaitOpenHint.Instance.TextHint("每天只有20次点赞的机会哦~");
                return;
            }
            //点赞状态为0的时候才能点赞，由于好友玩家不是实时更新好友信息，则只能看自己的点赞状态
            if (userFriends.likeState == 0)
            {
                #region 处理远端的业务逻辑
                proto.RequestUser.RequestLoveAndLike send = new proto.RequestUser.RequestLoveAndLike();
                send.friendID = MyData.friendID;
                send.number = 1;
                send.playerID = MyData.player.PlayerID;
                send.type = proto.RequestUser.RequestLoveAndLike.ReqType.LIKE;
                // The friend's displayed like count goes up locally at once, and FflushUI then
                // shows it, without waiting for a server reply.
                userFriends.likeState = 1;
                MyFriendInit.instance.friendUsers[0].like++;
                VelbenoInterfaceimpl.Instance.UpdateData(send);
                WaitOpenHint.Instance.TextHint("点赞成功");
                //玩家的点赞次数减少一次
                proto.RequestUser.UpdateSingleData updateSingleData = new proto.RequestUser.UpdateSingleData();
                updateSingleData.playerId = MyData.player.PlayerID;
                updateSingleData.dataId = "sendLikeNum";
                // The pre-decrement changes the stored count and sends the new value: 20 becomes
                // 19, and 19 is sent.
                updateSingleData.dataNum = --MyData.dicMySingleData["sendLikeNum"];
                VelbenoInterfaceimpl.Instance.UpdateData(updateSingleData);
                #endregion
                FflushUI();
            }
            else
            {
                WaitOpenHint.Instance.TextHint("今天已经赞过了");
            }
        }
        isCanExecuteClickEvent = false;
    }
    /// <summary>
    /// 点击按钮，弹出留言板
    /// </summary>
    private void OnClickMessageButton()
    {
        if (isCanExecuteClickEvent)
        {
            // Takes a message board from the pool under the prompt object and adds a new
            // MyFriendMessage2018Activity to it on each click.
            MyPoolManager.instance.GetGameObj(UIDef.MessageBoardPrefab2018, GameObject.FindWithTag("prompt").transform).AddComponent<MyFriendMessage2018Activity>();
        }
        isCanExecuteClickEvent = false;
    }
    /// <summary>
    /// 送心的面板
    /// </summary>
    private void OnClickGiveHeartButton(Button btn)
    {
        if (isCanExecuteClickEvent)
        {
            // loveState holds how many hearts were already sent to this friend. Any value above 0
            // blocks another gift.
            if (userFriends.loveState > 0)
            {
                WaitOpenHint.Instance.TextHint("当前不能送心");
                return;
            }
            // The sibling index is 0-based, so the third heart button (index 2) asks to send 3
            // hearts.
            int btnIndex = btn.transform.GetSiblingIndex() + 1;
            //如果点击的按钮数量小于剩余爱心数量
            if (btnIndex <= remainingNumber)
            {
                // Lights the chosen number of hearts as a preview before the confirm panel opens.
                for (int i = 0; i < 5; i++)// 展示赠送爱心
                {
                    if (i < btnIndex)
                    {
                        obj_Heart[i].SetActive(true);
                    }
                    else
                    {
                        obj_Heart[i].SetActive(false);
                    }

                }
                // The count is passed through a static field, and LoveEnoughPanelBack is set as
                // the callback that runs with the confirmed number.
                LoveEnoughControler.giveHeartNum = btnIndex;
                GameObject loveEnough = MyPoolManager.instance.GetGameObj("GiveLoveConfirmPanel", base.transform.parent);
                LoveEnoughControler loveEnoughCon = loveEnough.AddComponent<LoveEnoughControler>();
                loveEnoughCon.action = LoveEnoughPanelBack;
                loveEnough.SetActive(true);
            }
            else
            {

                // When the choice exceeds the hearts left, the remaining count is passed
                // statically to the panel that reports it.
                LoveInsufficientController.remainingNumber = remainingNumber;
                LoveNotEnoughPanel();
            }
        }
        isCanExecuteClickEvent = false;
    }
    /// <summary>
    /// 点击爱心按钮事件处理
    /// </summary>
    private void OnClickButtonGiveHeart()
    {
        if (isCanExecuteClickEvent)
        {
            // One MyFriendGiveController is reused if its static instance exists; otherwise one is
            // added to GiveLovePanel. Either way, State = 1 is set on it.
            MyFriendGiveController controller;
            if (MyFriendGiveController.instance == null)
            {
                controller = transGiveHeart.gameObject.AddComponent<MyFriendGiveController>();
            }
            else
            {
                controller = MyFriendGiveController.instance;
            }
            controller.State = 1;
        }
        isCanExecuteClickEvent = false;
    }
    /// <summary>
    /// 显示底部按钮
    /// </summary>
    public void ShowButtonBottom()
    {
        btn_ShowFriendButton.gameObject.SetActive(true);
    }
    /// <summary>
    /// 刷新UI
    /// </summary>
    public void FflushUI()
    {
        txt_LikeNumber_2.text = MyFriendInit.instance.friendUsers[0].like + "";
        remainingNumber = MyData.dicMySingleData["sendLoveNum"];
        txt_Friend_GiveLoveHint_2.text = string.Format(MyDictionary.dicLanguageTable["Friend_GiveLoveHint_2"][MyData.LanguageID], remainingNumber + "/" + allNum);
        bool result = false;
        userFriends = null;
        for (int i = 0; i < MyData.userFriendsList.Count; i++)
        {
            if (MyData.userFriendsList[i].friendID.Equals(MyData.friendID))
            {
                result = true;
                userFriends = MyData.userFriendsList[i];
                break;
            }
        }
        if (result)
        {
            for (int i = 0; i < 5; i++)
            {
                // With loveState 2, hearts 0 and 1 are lit and hearts 2 to 4 are dark.
                if (i < userFriends.loveState)
                {
                    obj_Heart[i].SetActive(true);
                }
                else
                {
                    obj_Heart[i].SetActive(false);
                }

            }
            // Items are scattered only for a listed friend, once per visited friend, and MakeRubbish
            // only does so while pickState is 0.
            if (!MyData.friendID.Equals(rubbishFriendID))
            {
                rubbishFriendID = MyData.friendID;
                MakeRubbish(userFriends);
            }
            MakeDiamond(userFriends);
            btn_GiveLoveButton.gameObject.SetActive(true);
        }
        else
        {
            btn_GiveLoveButton.gameObject.SetActive(false);
        }

    }
    /// <summary>
    /// 制作垃圾，随机生成垃圾的数量和位置
    /// </summary>
    public void MakeRubbish(proto.RequestUser.UserFriends userFriends)
    {
        if (userFriends.pickState == 0)
        {
            int c1 = MyTools.GetNewNumber(6);
            int c2 = 5 - c1;

            // The two index lists are drawn independently, one for each kind of item.
            List<int> list1 = MyTools.GetDontRepeatRandomNumbers(100, c1);//随机不重复数（范围0-100，个数自定义） 
            List<int> list2 = MyTools.GetDontRepeatRandomNumbers(100, 5 - c1);//随机不重复数（范围0-100，个数自定义） 

            for (int i = 0; i < c1; i++)
            {
                // Items are parented under the object tagged "SceneGoods" and scaled to 1.5 on
                // every axis. They are renamed because pooled copies may carry a different name.
                Transform t = MyPoolManager.instance.GetGameObj("Collect_105",
                    GameObject.FindWithTag("SceneGoods").transform).transform;
                t.localScale = new Vector3(1.5f, 1.5f, 1.5f);
                t.name = "Collect_105";
                t.localPosition = MyDictionary.dicPickLocation[list1[i]];
            }
            for (int i = 0; i < c2; i++)
            {
                Transform t = MyPoolManager.instance.GetGameObj("Collect_106",
                    GameObject.FindWithTag("SceneGoods").transform).transform;
                t.localScale = new Vector3(1.5f, 1.5f, 1.5f);
                t.name = "Collect_106";
                t.localPosition = MyDictionary.dicPickLocation[list2[i]];
            }
        }
        else
        {

        }
    }
    /// <summary>
    /// 制作钻石
    /// </summary>
    public void MakeDiamond(proto.RequestUser.UserFriends userFriends)
    {
    }

    /// <summary>
    /// 爱心不足以赠送时显示的面板
    /// </summary>
    private void LoveNotEnoughPanel()
    {
        // A new LoveInsufficientController is added to the pooled panel each time it is shown.
        // That controller reads the static remainingNumber set just before.
        GameObject loveNotEnough = MyPoolManager.instance.GetGameObj("LoveNotEnoughPanel", base.transform.parent);
        loveNotEnough.AddComponent<LoveInsufficientController>();
        loveNotEnough.SetActive(true);
    }
    /// <summary>
    /// 爱心足以赠送时显示的面板的点击回调方法
    /// </summary>
    private void LoveEnoughPanelBack(int number)
    {
        for (int i = 0; i < 5; i++)// 展示赠送爱心
        {
            if (i < number)
            {
                obj_Heart[i].SetActive(true);
            }
            else
            {
                obj_Heart[i].SetActive(false);
            }
        }
        remainingNumber = remainingNumber - number;
        SqliteMethodImplementation.GetInstance().UpdateAssetsNum("sendLoveNum", remainingNumber);
        #region 远程访问服务器
        proto.RequestUser.RequestLoveAndLike send = new proto.RequestUser.RequestLoveAndLike();
        send.friendID = MyData.friendID;
        send.number = number;
        send.playerID = MyData.player.PlayerID;
        send.type = proto.RequestUser.RequestLoveAndLike.ReqType.LOVE;
        VelbenoInterfaceimpl.Instance.UpdateData(send);
        #endregion
        // FflushUI reads remainingNumber back from MyData.dicMySingleData, so the on-screen
        // counter shows that value and not the one just saved to SQLite.
        userFriends.loveState = number;
        FflushUI();
    }
    /// <summary>
    /// 赠送爱心背包不足时显示的面板
    /// </summary>
    public void GiveNotEnoughtBack(int number)
    {
        for (int i = 0; i < 5; i++)// 展示赠送爱心
        {
            if (i < number)
            {
                obj_Heart[i].SetActive(true);
            }
            else
            {
                obj_Heart[i].SetActive(false);
            }
        }
        remainingNumber = remainingNumber - number;
        remainingNumber = remainingNumber < 0 ? 0 : remainingNumber;
        //更新爱心数量
        SqliteMethodImplementation.GetInstance().UpdateAssetsNum("sendLoveNum", remainingNumber);

        #region 远程访问服务器
        proto.RequestUser.RequestLoveAndLike send = new proto.RequestUser.RequestLoveAndLike();
        send.friendID = MyData.friendID;
        send.number = number;
        send.playerID = MyData.player.PlayerID;
        send.type = proto.RequestUser.RequestLoveAndLike.ReqType.LOVE;
        VelbenoInterfaceimpl.Instance.UpdateData(send);
        #endregion
        userFriends.loveState = number;
        FflushUI();
    }
    /// <summary>
    /// 送心
    /// </summary>
    private void HeartDB()
    {
        // Writes the player's giveHeartNum total from MyData.myFriendInteractionTotal as a friend
        // flag.
        SqliteMethodImplementation.GetInstance().FriendFlagUpdate("giveHeartNum", MyData.myFriendInteractionTotal.giveHeartNum);
    }
    /// <summary>
    /// 切换到我的房间场景
    /// </summary>
    public void ChangScene()
    {
        MyChangScene.isGoFriend = false;
        async = SceneManager.LoadSceneAsync("Current");
        Destroy(gameObject);
    }
    #endregion
    #endregion
}
