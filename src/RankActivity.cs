/*
 * Runs the leaderboard screen. Awake finds every child widget by a fixed hierarchy path, hides the
 * main interface buttons and, after a short delay, moves the camera rig's first child aside.
 * OnEnable and OnDisable turn camera movement off and on. Each pressable button gets down, up and
 * exit handlers that play press feedback and set isCanExecuteClickEvent. Update and
 * MyFingerController clear that flag when a second finger lands or one finger drags 50 units, so
 * scrolling never picks a ranking type. Closing moves the rig back, shows the main buttons again
 * and destroys the UI.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine;
public class RankActivity : BaseUI, UIMgr.ILoadUIListener {
    public static RankActivity instance;

    /// <summary>
    /// Labels for the ranking-type buttons, indexed in OnClick by each button's sibling index, so
    /// their order must match the child order under RankingTypeBtnContent.
    /// </summary>
    private string[] _str = { "点赞榜", "人气榜", "图纸榜", "宠物榜", "资源榜", "任务榜", "等级榜", "成就榜", "打工榜", "抽蛋榜", "许愿榜" };

    /// <summary>
    /// Filled in FindButton from the first 11 children of RankingTypeBtnContent, the same count as
    /// _str; with fewer children GetChild throws.
    /// </summary>
    private Button[] btn = new Button[11];

    private GameObject obj_ChooseRankingType;

    private string path_txt_PlayerName_First = "First/PlayerName";
    private string path_txt_Number_First = "First/Number";
    private string path_txt_PlayerName_Second = "Second/PlayerName";
    private string path_txt_Number_Second = "Second/Number";
    private string path_txt_PlayerName_Third = "Third/PlayerName";
    private string path_txt_Number_Third = "Third/Number";
    private string path_txt_RankingTypeName= "CurrentRankingTypeButton/RankingTypeName";

    private string path_img_Head_First = "First/PlayerPortrait";
    private string path_img_GenderImage_First = "First/GenderImage";
    private string path_img_Head_Second = "Second/PlayerPortrait";
    private string path_img_GenderImage_Second = "Second/GenderImage";
    private string path_img_Head_Third = "Third/PlayerPortrait";
    private string path_img_GenderImage_Third = "Third/GenderImage";

    private string path_btn_Close = "CloseButton";
    private string path_btn_RewardCheckButton = "RewardCheckButton";
    private string path_btn_CurrentRankingTypeButton = "CurrentRankingTypeButton";
    private string path_btn_Ranking_WeekButton = "RankingFilter/TimeFilter/Ranking_WeekButton";
    private string path_btn_Ranking_TotalButton = "RankingFilter/TimeFilter/Ranking_TotalButton";
    private string path_btn_Ranking_WorldButton = "RankingFilter/PlayerTypeFilter/Ranking_WorldButton";
    private string path_btn_Ranking_FriendButton = "RankingFilter/PlayerTypeFilter/Ranking_FriendButton";
    private string path_btn_Close_Xl= "ChooseRankingType/CloseXL";

    private string path_trans_PlayerItemContent = "RightPlayerItemShow/PlayerItemScroll/Viewport/PlayerItemContent";

    private string path_obj_ChooseRankingType = "ChooseRankingType";

    private Button btn_Close;
    private Button btn_RewardCheckButton;
    private Button btn_CurrentRankingTypeButton;
    private Button btn_Ranking_WeekButton;
    private Button btn_Ranking_TotalButton;
    private Button btn_Ranking_WorldButton;
    private Button btn_Ranking_FriendButton;
    private Button btn_Close_Xl;

    private Text txt_PlayerName_First;
    private Text txt_Number_First;
    private Text txt_PlayerName_Second;
    private Text txt_Number_Second;
    private Text txt_PlayerName_Third;
    private Text txt_Number_Third;
    private Text txt_Title;
    private Text txt_RankingTypeName;

    private Transform trans_PlayerItemContent;

    private Image img_Head_First;
    private Image img_GenderImage_First;
    private Image img_Head_Second;
    private Image img_GenderImage_Second;
    private Image img_Head_Third;
    private Image img_GenderImage_Third;

    /// <summary>
    /// Set by a press and cleared once the release animation has played, so the up animation runs
    /// at most once per press even when up, exit, drag and multi-touch all try to trigger it.
    /// </summary>
    private bool isCanPlayUpAnim = true;

    private GameObject currentDownGo;

    /// <summary>
    /// Set on press and read by OnClick. Exit, drag, multi-touch or a finished OnClick clear it, so
    /// a click acts only when the finger went down and up without scrolling.
    /// </summary>
    private bool isCanExecuteClickEvent;

    /// <summary>
    /// Single-finger movement summed since the touch began, in screen units; reset when no finger
    /// is down or once the drag threshold fires.
    /// </summary>
    private float scrollView_X_MoveDiatance;
    private float scrollView_Y_MoveDiatance;

    private int downFingerNum;

    private float lastScrollViewDataX = -10;
    
    void Awake()
    {
        Init();

        MainInterfaceNew.Instance.AllButtonHide();

        StartCoroutine(Move1000());
    }
    IEnumerator Move1000() {
        yield return new WaitForSeconds(0.2f);

        // After 0.2 seconds this moves the first child of the object tagged CameraPoint to (1000,
        // 0, -100); CloseBtn_01 moves it back to x = 0.
        GameObject.FindWithTag("CameraPoint").transform.GetChild(0).localPosition = new Vector3(1000, 0, -100);
    }
    void Start()
    {
    }

    void OnEnable()
    {
        // Camera movement stays off while this panel is active; OnDisable and CloseBtn_01 both
        // turn it back on.
        MyCameraCollerNew.Instance.IsCameraMove = false;
    }

    void OnDisable()
    {
        MyCameraCollerNew.Instance.IsCameraMove = true;
    }

    void Update()
    {
        // With two or more fingers down, the pressed button is released once, but the click flag
        // is cleared on every such frame.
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
    /// Failure and FiniSh are the UIMgr.ILoadUIListener callbacks; this object is passed as the
    /// listener when the reward panel opens.
    /// </summary>
    public void Failure()
    {

    }

    public void FiniSh(BaseUI ui)
    {

    }

    //滑动视图时抬起按钮
    public void MyFingerController()
    {
        //当有2根及以上的手指触碰屏幕
        if (Input.touchCount > 1)
        {
            if (isCanPlayUpAnim)
            {
                ButtonUpAnim(currentDownGo);
                isCanPlayUpAnim = false;
                isCanExecuteClickEvent = false;
            }
        }
        //当只有1根手指触碰屏幕
        else if (Input.touchCount == 1)
        {
            if (isCanPlayUpAnim)
            {
                // Drag is summed only while a press is live. For example, x deltas of 20, 18 and
                // 15 reach 53 on the third frame, which passes the 50 threshold and cancels the
                // click.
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
            // With no finger down the sums restart from zero, so each new touch measures drag from
            // its own start.
            scrollView_X_MoveDiatance = 0;
            scrollView_Y_MoveDiatance = 0;
        }
    }

    /// <summary>
    /// 按钮按下事件
    /// </summary>
    /// <param name="go"></param>
    void ButtonDownEvent(GameObject go)
    {
        // A press that begins while another finger is already down is ignored and leaves the flags
        // unchanged.
        if (Input.touchCount <= 1)
        {
            currentDownGo = go;
            if (!go.name.Equals("GrayBackground"))
            {
                MusicController.instance.PlayPointMusic(20001);
            }
            ButtonDownAnim(go);
            // Setting both flags here lets the later onClick act unless a drag, exit or second
            // finger clears them first.
            isCanExecuteClickEvent = true;
            isCanPlayUpAnim = true;
        }
    }

    /// <summary>
    /// 按钮抬起事件
    /// </summary>
    /// <param name="go"></param>
    void ButtonUpEvent(GameObject go)
    {
        // Release leaves isCanExecuteClickEvent set so the Button's onClick can still act, and it
        // releases currentDownGo rather than go.
        if (isCanPlayUpAnim)
        {
            ButtonUpAnim(currentDownGo);
            isCanPlayUpAnim = false;
        }
    }

    /// <summary>
    /// 按钮退出事件
    /// </summary>
    /// <param name="go"></param>
    void ButtonExitEvent(GameObject go)
    {
        // Sliding the finger off the button cancels the click as well as releasing it.
        if (isCanPlayUpAnim)
        {
            ButtonUpAnim(currentDownGo);
            isCanPlayUpAnim = false;
            isCanExecuteClickEvent = false;
        }
    }


    /// <summary>
    /// 添加 按钮按下、按钮起来、按钮退出 事件
    /// </summary>
    /// <param name="button"></param>
    void AddDownUpAndExitEvent(Button button)
    {
        // The handlers are assigned with = rather than added, so each replaces any earlier onDown,
        // onUp or onExit on that listener.
        EventTriggerListener.Get(button.gameObject).onDown = ButtonDownEvent;
        EventTriggerListener.Get(button.gameObject).onUp = ButtonUpEvent;
        EventTriggerListener.Get(button.gameObject).onExit = ButtonExitEvent;
    }

    void ButtonDownAnim(GameObject go)
    {
        // An object with the name in the first check returns early. Of the remaining names only
        // RewardCheckButton plays ButtonOnclickDown, and it needs an Animation component; other
        // buttons get sound only.
        if (go.name.Equals("特殊情况"))
        {
            return;
        }
        if (go.name.Equals("RewardCheckButton") || go.name.Equals("特殊情况"))
        {
            go.transform.GetComponent<Animation>().Play("ButtonOnclickDown");
        }
    }

    void ButtonUpAnim(GameObject go)
    {
        // currentDownGo is null until the first press, and Update can reach this with two fingers
        // before any press.
        if (go == null || go.name.Equals("特殊情况"))
        {
            return;
        }
        if (go.name.Equals("RewardCheckButton") || go.name.Equals("特殊情况"))
        {
            go.transform.GetComponent<Animation>().Play("ButtonOnclickUp");
        }
    }

    void Init()
    {
        FindText();
        FindButton();
        FindGameObject();
        FindTransform();
        FindImage();
    }

    void FindText() {
        // transform.Find returns null for a wrong path, so a renamed child makes GetComponent
        // throw here and stops Init.
        txt_RankingTypeName = transform.Find(path_txt_RankingTypeName).GetComponent<Text>();
        txt_PlayerName_First = transform.Find(path_txt_PlayerName_First).GetComponent<Text>();
        txt_Number_First = transform.Find(path_txt_Number_First).GetComponent<Text>();
        txt_PlayerName_Second = transform.Find(path_txt_PlayerName_Second).GetComponent<Text>();
        txt_Number_Second = transform.Find(path_txt_Number_Second).GetComponent<Text>();
        txt_PlayerName_Third = transform.Find(path_txt_PlayerName_Third).GetComponent<Text>();
        txt_Number_Third = transform.Find(path_txt_Number_Third).GetComponent<Text>();
    }

    void FindButton() {
        btn_Close = transform.Find(path_btn_Close).GetComponent<Button>();
        // This listener and the others set up in this method, except the ranking-type buttons, act
        // on any click without checking isCanExecuteClickEvent.
        btn_Close.onClick.AddListener(delegate
        {
            StartCoroutine(CloseBtn_01());
        });

        btn_RewardCheckButton = transform.Find(path_btn_RewardCheckButton).GetComponent<Button>();
        btn_RewardCheckButton.onClick.AddListener(delegate
        {
            // Opens RankingAwardContentPanel as a RankAwardActivity under
            // Canvas/MainCanvas/Prompt, with this panel as the load listener.
            UIMgr.Instance.ShowUI("RankingAwardContentPanel", typeof(RankAwardActivity), "Canvas/MainCanvas/Prompt", this, null, false);
        });

        btn_CurrentRankingTypeButton = transform.Find(path_btn_CurrentRankingTypeButton).GetComponent<Button>();
        btn_CurrentRankingTypeButton.onClick.AddListener(delegate
        {
            obj_ChooseRankingType.SetActive(!obj_ChooseRankingType.activeSelf);
        });

        btn_Ranking_WeekButton = transform.Find(path_btn_Ranking_WeekButton).GetComponent<Button>();
        btn_Ranking_WeekButton.onClick.AddListener(delegate
        {
            WaitOpenHint.Instance.TextHint("功能开发中");
        });

        btn_Ranking_TotalButton = transform.Find(path_btn_Ranking_TotalButton).GetComponent<Button>();
        btn_Ranking_TotalButton.onClick.AddListener(delegate
        {
            WaitOpenHint.Instance.TextHint("功能开发中");
        });

        btn_Ranking_WorldButton = transform.Find(path_btn_Ranking_WorldButton).GetComponent<Button>();
        btn_Ranking_WorldButton.onClick.AddListener(delegate
        {
            WaitOpenHint.Instance.TextHint("功能开发中");
        });

        btn_Ranking_FriendButton = transform.Find(path_btn_Ranking_FriendButton).GetComponent<Button>();
        btn_Ranking_FriendButton.onClick.AddListener(delegate
        {
            WaitOpenHint.Instance.TextHint("功能开发中");
        });

        btn_Close_Xl = transform.Find(path_btn_Close_Xl).GetComponent<Button>();
        // CloseXL is not passed to AddDownUpAndExitEvent below, so it gets no press sound and no
        // drag handling.
        btn_Close_Xl.onClick.AddListener(delegate {
            obj_ChooseRankingType.SetActive(false);
        });


        AddDownUpAndExitEvent(btn_Close);
        AddDownUpAndExitEvent(btn_RewardCheckButton);
        AddDownUpAndExitEvent(btn_CurrentRankingTypeButton);
        AddDownUpAndExitEvent(btn_Ranking_WeekButton);
        AddDownUpAndExitEvent(btn_Ranking_TotalButton);
        AddDownUpAndExitEvent(btn_Ranking_WorldButton);
        AddDownUpAndExitEvent(btn_Ranking_FriendButton);


        for (int i = 0; i < btn.Length; i++)
        {
            btn[i] = transform.Find("ChooseRankingType/RankingTypeBtnScroll/Viewport/RankingTypeBtnContent").GetChild(i).GetComponent<Button>();

            // A local copy gives each listener its own button. Capturing i instead would leave
            // every closure reading 11, its final value.
            Button _btn = btn[i];

            AddDownUpAndExitEvent(_btn);

            _btn.onClick.AddListener(delegate
            {
                OnClick(_btn);
            });
        }

    }

    void FindGameObject() {
        obj_ChooseRankingType = transform.Find(path_obj_ChooseRankingType).gameObject;
    }

    void FindTransform() {
        trans_PlayerItemContent = transform.Find(path_trans_PlayerItemContent);
    }

    void FindImage() {
        img_Head_First = transform.Find(path_img_Head_First).GetComponent<Image>();
        img_GenderImage_First = transform.Find(path_img_GenderImage_First).GetComponent<Image>();
        img_Head_Second = transform.Find(path_img_Head_Second).GetComponent<Image>();
        img_GenderImage_Second = transform.Find(path_img_GenderImage_Second).GetComponent<Image>();
        img_Head_Third = transform.Find(path_img_Head_Third).GetComponent<Image>();
        img_GenderImage_Third = transform.Find(path_img_GenderImage_Third).GetComponent<Image>();
    }

    /// <summary>
    /// Moves the rig child back to x = 0, waits 0.05 s, shows the main buttons, turns camera
    /// movement back on, then destroys this UI by its transform name.
    /// </summary>
    IEnumerator CloseBtn_01() {
        GameObject.FindWithTag("CameraPoint").transform.GetChild(0).localPosition = new Vector3(0, 0, -100);
        yield return new WaitForSeconds(0.05f);
        MainInterfaceNew.Instance.AllButtonShow();

        MyCameraCollerNew.Instance.IsCameraMove = true;
        UIMgr.Instance.DestroyUI(this.transform.name);
    }

    void OnClick(Button btn) {
        // For example, the third child has index 2 and sets the label to _str[2].
        int siblingIndex = btn.transform.GetSiblingIndex();

        // After a drag or a release off the button the flag is false, so the label and chooser are
        // left as they are.
        if (isCanExecuteClickEvent) {
            txt_RankingTypeName.text = _str[siblingIndex];
            obj_ChooseRankingType.gameObject.SetActive(false);
        }

        switch ((RankType)siblingIndex) {
            case RankType.Null:
                break;
            case RankType.Liking:
                break;
            case RankType.Popularity:
                break;
            case RankType.Blueprint:
                break;
            case RankType.Pet:
                break;
            case RankType.GoldAndFossil:
                break;
            case RankType.Task:
                break;
            case RankType.Level:
                break;
            case RankType.Achievement:
                break;
            case RankType.Work:
                break;
            case RankType.CapsuleToys:
                break;
            case RankType.Wish:
                break;
        }

        // Clears the flag so a further onClick without a fresh press does nothing.
        isCanExecuteClickEvent = false;
    }
}
