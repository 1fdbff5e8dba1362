/*
 * Drives a friends panel with two tabs, one for friends and one for visitors, together with the
 * panel's delete, sort, add-friend and close buttons. Init runs once in Awake and does three
 * things: it caches the child components by their hierarchy paths, wires each button to both a
 * press/release animation pipeline and an onClick handler, and loads the pooled container that
 * holds the add-friend search panel. A press on any button arms the isCanExecuteClickEvent flag.
 * Every click handler checks that flag and then clears it, and Update cancels it whenever a second
 * finger touches or a single finger drags too far. Each time the panel is enabled it reparents
 * itself: under the main interface when the player is at home, or under the visited friend's home
 * otherwise.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using UnityEngine.UI;
using DG.Tweening;

/// <summary>
/// Singleton panel. It also implements UIMgr.ILoadUIListener through the empty Failure and FiniSh
/// callbacks.
/// </summary>
public class MyFriendPrefab2018Activity2018 : BaseUI, UIMgr.ILoadUIListener {

	/// <summary>
	/// Container pulled from the pool in LoadPrefab. OnClickAdd parents the search panel under it,
	/// so it must be set before any add click, which Awake guarantees.
	/// </summary>
	[HideInInspector]
	public GameObject objController;

	public static MyFriendPrefab2018Activity2018 instance;

    #region GetComponent
    /// <summary>
    /// Added at runtime by FindTransform to the friend and visitor item content objects. Only the
    /// friend one is refreshed, in MyShopItemFflush.
    /// </summary>
    private GridActiveController gridActiveController_Friend;
	private GridActiveController gridActiveController_Visitor;

	/// <summary>
	/// Scroll view of the friend list only. The Scrow methods toggle just its horizontal scrolling.
	/// </summary>
	private MyScrollViewNew scroll;
    #endregion

    /// <summary>
    /// Toggled by OnClickDel and pushed to every friend item as DelState.
    /// </summary>
    private bool deleteState;

    public  Dictionary<string, GameObject> alreadyOpenObject = new Dictionary<string, GameObject>();       //已经弹出的面板
    public Dictionary<string, MyFriend2018> friendDic = new Dictionary<string, MyFriend2018>();
    public Dictionary<string, MyFriend2018> visitorDic = new Dictionary<string, MyFriend2018>();

    #region Path
    string path_obj_SortShow = "FriendPanel/SortShow";
    /// <summary>
    /// Same path as path_btn_Close and path_img_Close, so obj_Close_Me, btn_Close and img_Close are
    /// one object.
    /// </summary>
    string path_obj_Close_Me = "FriendPanel/CloseButton";
    /// <summary>
    /// Same path as path_btn_HintFriendButton, so obj_Close_Friend and btn_HintFriendButton are one
    /// object.
    /// </summary>
    string path_obj_Close_Friend = "FriendPanel/HintFriendButton";

    string path_btn_Close = "FriendPanel/CloseButton";
    string path_btn_HintFriendButton = "FriendPanel/HintFriendButton";
    string path_btn_BackGround = "GrayBackground";
    string path_btn_Friend = "FriendPanel/FriendButton";
	string path_btn_Visitor = "FriendPanel/VisitorButton";
	string path_btn_Del = "FriendPanel/FunctionButtons/DestroyButton";
	string path_btn_Sort = "FriendPanel/FunctionButtons/SortButton";
	string path_btn_Add = "FriendPanel/FunctionButtons/AddFriendButton";
    string path_btn_CloseSortShow = "FriendPanel/SortShow/CloseSortShow";
	string path_btn_Sort_LevelUpButton = "FriendPanel/SortShow/SortShowBg/Sort_LevelUpButton";
	string path_btn_Sort_LevelDownButton = "FriendPanel/SortShow/SortShowBg/Sort_LevelDownButton";

    string path_txt_Friend_Sel = "FriendPanel/FriendButton/selectedImage/MainInterface_Friend";
    string path_txt_Friend_UnSel = "FriendPanel/FriendButton/unselectedImage/MainInterface_Friend";
	string path_txt_Visitor_Sel = "FriendPanel/VisitorButton/selectedImage/Friend_Visitor_2";
	string path_txt_Visitor_UnSel = "FriendPanel/VisitorButton/unselectedImage/Friend_Visitor_2";

	string path_txt_Del = "FriendPanel/FunctionButtons/DestroyButton/Friend_Destroy";
    string path_txt_Sort = "FriendPanel/FunctionButtons/SortButton/Friend_Sort";
	string path_txt_Add = "FriendPanel/FunctionButtons/AddFriendButton/Friend_AddFriend_1";
    string path_txt_DestroyFriendHint = "FriendPanel/Friend/DestroyFriendHint";
    string path_txt_Friend_Sort_LevelUp = "FriendPanel/SortShow/SortShowBg/Sort_LevelUpButton/Friend_Sort_LevelUp";
	string path_txt_Friend_Sort_LevelDownButton = "FriendPanel/SortShow/SortShowBg/Sort_LevelDownButton/Friend_Sort_LevelDown";

	string path_trans_Friend = "FriendPanel/Friend/PlayerFriendScroll/Viewport/PlayerFriendItemContent";
	string path_trans_Visitor = "FriendPanel/Visitor/VisitorScroll/Viewport/VisitorItemContent";
	string path_trans_SystemFriend = "FriendPanel/Friend/SystemFriendContent";
    string path_trans_Friend_Parent = "FriendPanel/Friend";
    string path_trans_Visitor_Parent = "FriendPanel/Visitor";

    string path_img_Close="FriendPanel/CloseButton";
    #endregion

    #region Obj
    private GameObject obj_SortShow;
    private GameObject obj_Close_Me;
    private GameObject obj_Close_Friend;
    #endregion

    #region Btn
    private Button btn_Close;
    private Button btn_BackGround;
    private Button btn_Friend;
    private Button btn_Visitor;
    private Button btn_Del;
    private Button btn_Sort;
    private Button btn_Add;
    private Button btn_CloseSortShow;
    private Button btn_Sort_LevelUpButton;
    private Button btn_Sort_LevelDownButton;
    private Button btn_HintFriendButton;
    #endregion

    #region Txt
    private Text txt_Friend_Sel;
    private Text txt_Friend_UnSel;
    private Text txt_Visitor_Sel;
    private Text txt_Visitor_UnSel;

    private Text txt_Del;
    private Text txt_Sort;
    private Text txt_Add;
    private Text txt_DestroyFriendHint;
    private Text txt_Friend_Sort_LevelUp;
    private Text txt_Friend_Sort_LevelDownButton;
	#endregion
   
	#region Transform
	private Transform trans_Friend_Content;
	private Transform trans_Visitor_Content;
	private Transform trans_SystemFriend;
	private Transform trans_Friend_Parent;
	private Transform trans_Visitor_Parent;
	#endregion

    #region 图片
    private Image img_Close;
    #endregion

    /// <summary>
    /// Last button pressed while at most one finger was down. Every up animation targets this
    /// object rather than the object the event came from.
    /// </summary>
    private GameObject currentDownGo;
    /// <summary>
    /// Armed by ButtonDownEvent. Click handlers run only while it is true, and they clear it, so
    /// each press allows at most one click action.
    /// </summary>
    private bool isCanExecuteClickEvent;
    private float scrollView_X_MoveDiatance;                         //用来判断滑动条的移动方向，方向不同，则隐藏大的那个窗口
    private float scrollView_Y_MoveDiatance;
    /// <summary>
    /// True from a press until the first up animation plays, which keeps the up animation from
    /// running twice for the same press.
    /// </summary>
    private bool isCanPlayUpAnim = true;
    private int downFingerNum;
    private float lastScrollViewDataX = -10f;
    /// <summary>
    /// Init runs before the panel is hidden, so everything is cached and wired up even though the
    /// panel starts inactive. Start is therefore deferred until the first time the panel is shown.
    /// </summary>
    private void Awake()
    {
        instance = this;
        Init();
        gameObject.SetActive(false);
    }

    private void Start()
    {
        // Hides the visitor tab on first show so the friend tab is the default.
        trans_Visitor_Parent.gameObject.SetActive(false);
    }

    private void OnEnable()
    {
        if (MyCameraCollerNew.Instance)
        {
            // Stops the camera from moving while the panel is open. OnDisable turns it back on.
            MyCameraCollerNew.Instance.IsCameraMove = false;
        }
        if (MyData.inMyHome)
        {
            // Reparents under the main interface's parent. Zero offsetMin and offsetMax then
            // stretch the RectTransform to fill that parent exactly.
            transform.parent = MainInterfaceNew.Instance.transform.parent;
            transform.GetComponent<RectTransform>().offsetMin = new Vector2(0, 0);
            transform.GetComponent<RectTransform>().offsetMax = new Vector2(0, 0);

            // At home, the panel shows its own close button, hides the hint button, and clears any
            // selection left on friend and visitor items.
            obj_Close_Me.SetActive(true);
            obj_Close_Friend.SetActive(false);
            CloseAllSelectState();
        }
        else
        {
            // When visiting, the panel goes under the friend home's parent and shows the hint
            // button (also wired to OnClickClose) in place of the normal close button.
            transform.parent = MyFriendHome2018Activity.instance.transform.parent;
            transform.GetComponent<RectTransform>().offsetMin = new Vector2(0, 0);
            transform.GetComponent<RectTransform>().offsetMax = new Vector2(0, 0);

            obj_Close_Me.SetActive(false);
            obj_Close_Friend.SetActive(true);
        }
    }

    private void OnDisable()
    {
        if (MyCameraCollerNew.Instance)
        {
            MyCameraCollerNew.Instance.IsCameraMove = true;
        }
        // Hides the first child of the object tagged "prompt", which OnClickClose made visible
        // when the close animation started.
        GameObject.FindWithTag("prompt").transform.GetChild(0).gameObject.SetActive(false);
        // When the panel closes during a visit, the friend home's bottom buttons are restored.
        if (MyData.inMyHome == false && MyFriendHome2018Activity.instance)
        {
            MyFriendHome2018Activity.instance.ShowButtonBottom();
        }
    }

    private void Update()
    {
        // A second finger ends the current press: the up animation plays once and the pending
        // click is cancelled.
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

    #region 手指处理相关
    /// <summary>
    /// Cancels a press once it turns into a drag. While one finger is down and the press is still
    /// live, the finger's per-frame deltas accumulate on each axis. As soon as either sum reaches
    /// 50 in absolute value, the click is cancelled and the button springs back. For example, x
    /// deltas of 20, 20 and 15 sum to 55 on the third frame and cancel the click, while x = 30 and
    /// y = 40 never reach the limit on either axis. With no touches, both sums reset.
    /// </summary>
    public void MyFingerController()
    {
        if (Input.touchCount > 1)
        {
            if (isCanPlayUpAnim)                    //如果可以播放按键抬起的动画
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
                if (Mathf.Abs(scrollView_X_MoveDiatance) >= 50 || Mathf.Abs(scrollView_Y_MoveDiatance) >= 50)
                {
                    isCanExecuteClickEvent = false;
                    isCanPlayUpAnim = false;
                    ButtonUpAnim(currentDownGo);
                    // The sums reset here, so the next press starts measuring from zero.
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

    /// <summary>
    /// The press that arms a click. It records the pressed button, plays its down animation, and
    /// re-enables both the click and the up animation.
    /// </summary>
    private void ButtonDownEvent(GameObject go)
    {
        if (Input.touchCount <= 1)                  //减1是因为这一帧还没指针任何变化
        {
            currentDownGo = go;
            if (go.name.Equals("GrayBackground") == false)
            {
                // Every button except the gray background plays sound 20001 on press.
                MusicController.instance.PlayPointMusic(20001);
            }
            ButtonDownAnim(go);
            isCanExecuteClickEvent = true;
            isCanPlayUpAnim = true;
        }
    }

    /// <summary>
    /// Releasing only springs the button back. It leaves isCanExecuteClickEvent set, so the onClick
    /// handler can still act on this press.
    /// </summary>
    private void ButtonUpEvent(GameObject go)
    {
        if (isCanPlayUpAnim)
        {
            ButtonUpAnim(currentDownGo);
            isCanPlayUpAnim = false;
        }
    }

    /// <summary>
    /// Sliding off the button both springs it back and cancels the click, so releasing elsewhere
    /// triggers nothing.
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
    /// Each call fetches the same EventTriggerListener from the button and overwrites its down, up
    /// and exit callbacks.
    /// </summary>
    private void AddDownUpAndExitEvent(Button button)
    {
        EventTriggerListener.Get(button.gameObject).onDown = ButtonDownEvent;
        EventTriggerListener.Get(button.gameObject).onUp = ButtonUpEvent;
        EventTriggerListener.Get(button.gameObject).onExit = ButtonExitEvent;
    }

    /// <summary>
    /// 按钮按下时的动画
    /// </summary>
    /// <param name="go"></param>
    private void ButtonDownAnim(GameObject go)
    {
        if (go.name.Equals("特殊情况") || go.name.Equals("特殊情况"))
        {
            return;
        }
        else if (go.name.Equals("特殊情况") || go.name.Equals("特殊情况"))
        {
            go.transform.GetComponent<Animation>().Play("ButtonOnclickDown");
            go.transform.GetChild(0).gameObject.SetActive(false);
            go.transform.GetChild(1).gameObject.SetActive(true);
        }
        else if (go.name.Equals("DestroyButton") || go.name.Equals("SortButton") || go.name.Equals("AddFriendButton") || go.name.Equals("Sort_LevelUpButton") || go.name.Equals("Sort_LevelDownButton"))
        {
            go.transform.GetComponent<Animation>().Play("ButtonOnclickDown");
        }
        else
        {
            return;
        }
    }

    /// <summary>
    /// 按钮抬起时的动画
    /// </summary>
    /// <param name="go"></param>
    private void ButtonUpAnim(GameObject go)
    {
        // currentDownGo is null until the first press, and the up paths can run before that
        // happens.
        if (go == null)
        {
            return;
        }
        if (go.name.Equals("特殊情况") || go.name.Equals("特殊情况"))
        {
            return;
        }
        else if (go.name.Equals("特殊情况") || go.name.Equals("特殊情况"))
        {
            go.transform.GetComponent<Animation>().Play("ButtonOnclickUp");
            go.transform.GetChild(0).gameObject.SetActive(true);
            go.transform.GetChild(1).gameObject.SetActive(false);
        }
        else if (go.name.Equals("DestroyButton") || go.name.Equals("SortButton") || go.name.Equals("AddFriendButton") || go.name.Equals("Sort_LevelUpButton") || go.name.Equals("Sort_LevelDownButton"))
        {
            go.transform.GetComponent<Animation>().Play("ButtonOnclickUp");
        }
        else
        {
            return;
        }
    }
    #endregion

    #region 初始化
    /// <summary>
    /// Order matters: InitDate calls ScrowCanMove, which needs the scroll found in FindTransform.
    /// Every Find call assumes its path exists; a missing child throws when the call tries to fetch
    /// the component.
    /// </summary>
    private void Init()
    {
        FindText();
        FindButton();
        FindGameObject();
        FindTransform();
        FindImage();
        LoadPrefab();
        InitDate();
    }

    /// <summary>
    /// 查找Text组件
    /// </summary>
    private void FindText()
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
    /// 查找Button组件
    /// </summary>
    private void FindButton()
    {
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
    }

    /// <summary>
    /// 查找GameObject组件
    /// </summary>
    private void FindGameObject()
    {
        obj_SortShow = transform.Find(path_obj_SortShow).gameObject;
        obj_Close_Me = transform.Find(path_obj_Close_Me).gameObject;
        obj_Close_Friend = transform.Find(path_obj_Close_Friend).gameObject;
    }

    /// <summary>
    /// 查找Transform组件
    /// </summary>
    private void FindTransform()
    {
        trans_Friend_Content = transform.Find(path_trans_Friend);
        trans_Visitor_Content = transform.Find(path_trans_Visitor);
        trans_Friend_Parent = transform.Find(path_trans_Friend_Parent);
        trans_Visitor_Parent = transform.Find(path_trans_Visitor_Parent);
        trans_SystemFriend = transform.Find(path_trans_SystemFriend);
        // Attaches the grid controllers at runtime rather than expecting them on the prefab.
        gridActiveController_Friend = trans_Friend_Content.gameObject.AddComponent<GridActiveController>();
        gridActiveController_Visitor = trans_Visitor_Content.gameObject.AddComponent<GridActiveController>();
        scroll = transform.Find("FriendPanel/Friend/PlayerFriendScroll").GetComponent<MyScrollViewNew>();
    }

    /// <summary>
    /// 查找图片
    /// </summary>
    private void FindImage()
    {
        img_Close = transform.Find(path_img_Close).GetComponent<Image>();
    }

    /// <summary>
    /// 初始化一些数据
    /// </summary>
    private void InitDate()
    {
        InitSimulationData();
        ScrowCanMove();
    }
    #endregion

    #region 初始化数据随机
    /// <summary>
    /// Runs once from Awake through InitDate. The friend and visitor getters are empty, so only the
    /// SQLite FriendInteractionGet call does anything here.
    /// </summary>
    private void InitSimulationData()
    {
        GetMyFriendDate();
        GetMyVisitorDate();
        SqliteMethodImplementation.GetInstance().FriendInteractionGet();
    }

    private void GetMyFriendDate()
    {
    }

    private void GetMyVisitorDate()
    {
    }
    #endregion

    #region 按钮点击事件
    private void OnClickFriend()
    {
        // Does nothing if the press was cancelled or the friend tab is already shown.
        if (!isCanExecuteClickEvent || trans_Friend_Parent.gameObject.activeSelf)
        {
            return;
        }
        // Sort, delete and add exist only on the friend tab, so they reappear here and
        // OnClickVisitor hides them.
        btn_Sort.gameObject.SetActive(true);
        btn_Del.gameObject.SetActive(true);
        btn_Add.gameObject.SetActive(true);
        trans_Friend_Parent.gameObject.SetActive(true);
        trans_Visitor_Parent.gameObject.SetActive(false);
        // Child index 1 of each tab button marks which tab is active.
        btn_Friend.transform.GetChild(1).gameObject.SetActive(true);
        btn_Visitor.transform.GetChild(1).gameObject.SetActive(false);
        // Re-enables horizontal scrolling on the friend list in case ScrowCanNotMove turned it
        // off.
        ScrowCanMove();
        isCanExecuteClickEvent = false;
    }

    private void OnClickVisitor()
    {
        if (!isCanExecuteClickEvent || trans_Visitor_Parent.gameObject.activeSelf)
        {
            return;
        }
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
    /// 删除好友按钮点击事件
    /// </summary>
    private void OnClickDel()
    {
        if (!isCanExecuteClickEvent)
        {
            return;
        }
        // Each click flips between delete mode and normal mode. For example, the first click
        // enters delete mode and relabels the button with the "Cencel" entry; the second click
        // restores "Friend_Destroy". Both labels come from the language table for the current
        // MyData.LanguageID.
        deleteState = !deleteState;
        if (deleteState)
        {
            txt_Del.text = MyDictionary.dicLanguageTable["Cencel"][MyData.LanguageID];
            for (int i = 0; i < trans_Friend_Content.childCount; i++)
            {
                // Every child of the friend content must carry a GoodFriendController, or this
                // line throws.
                GoodFriendController gfc = trans_Friend_Content.GetChild(i).GetComponent<GoodFriendController>();
                gfc.DelState = deleteState;
            }
            txt_DestroyFriendHint.gameObject.SetActive(true);
        }
        else
        {
            txt_Del.text = MyDictionary.dicLanguageTable["Friend_Destroy"][MyData.LanguageID];
            for (int i = 0; i < trans_Friend_Content.childCount; i++)
            {
                GoodFriendController gfc = trans_Friend_Content.GetChild(i).GetComponent<GoodFriendController>();
                gfc.DelState = deleteState;
            }
            txt_DestroyFriendHint.gameObject.SetActive(false);
        }
        isCanExecuteClickEvent = false;
    }

    /// <summary>
    /// 排序按钮，让排序Show面板显示
    /// </summary>
    private void OnClickSort()
    {
        if (!isCanExecuteClickEvent)
        {
            return;
        }
        obj_SortShow.SetActive(true);
        isCanExecuteClickEvent = false;
    }

    private void OnClickAdd()
    {
        // Unlike the other handlers, the flag wraps the body here, but it is still cleared
        // unconditionally afterwards.
        if (isCanExecuteClickEvent)
        {
            // Takes the "FindFriendsPanel" object from the pool under objController and attaches a
            // SeachFriendController to it each time this branch runs.
            GameObject go = MyPoolManager.instance.GetGameObj("FindFriendsPanel", objController.transform);              //找好友的预设点
            go.SetActive(true);
            go.AddComponent<SeachFriendController>();           //加了控制搜索好友的脚本
        }
        isCanExecuteClickEvent = false;
    }

    /// <summary>
    /// 我是，好友的关闭按钮
    /// </summary>
    private void OnClickClose()
    {
        // Starts the close animation on child index 1 and schedules deactivation 0.5 seconds later
        // through CloseUI. The prompt child shown here is hidden again by OnDisable.
        if (isCanExecuteClickEvent)
        {
            transform.GetChild(1).GetComponent<Animation>().Play("FriendPrefab2018Close");
            StartCoroutine(CloseUI());
            GameObject.FindWithTag("prompt").transform.GetChild(0).gameObject.SetActive(true);
        }
        isCanExecuteClickEvent = false;
    }

    /// <summary>
    /// 关闭排序显示
    /// </summary>
    private void OnClickCloseSortShow()
    {
        if (!isCanExecuteClickEvent)
        {
            return;
        }
        // CloseSort runs its body only while the click flag is still true, so this handler and
        // both sort handlers call it before clearing the flag.
        obj_SortShow.SetActive(false);
        CloseSort();
        isCanExecuteClickEvent = false;
    }

    /// <summary>
    /// 排序后的关闭处理，关闭显示的对话框，重置相应的数据
    /// </summary>
    private void CloseSort()
    {
        if (!isCanExecuteClickEvent)
        {
            return;
        }
        obj_SortShow.SetActive(false);
        MyShopItemFflush();
        btn_Sort_LevelDownButton.transform.localScale = Vector3.one;
        btn_Sort_LevelUpButton.transform.localScale = Vector3.one;
        isCanExecuteClickEvent = false;
    }

    /// <summary>
    /// 升级排序
    /// </summary>
    private void OnClickUpSort()
    {
        if (!isCanExecuteClickEvent)
        {
            return;
        }
        // Collects each friend item's friendGrade in current child order. MyTools.MySort receives
        // these values together with the content transform, and mode 0 here versus 1 in
        // OnClickDownSort is the only difference between the two handlers.
        List<int> list = new List<int>();
        for (int i = 0; i < trans_Friend_Content.childCount; i++)
        {
            list.Add(trans_Friend_Content.GetChild(i).GetComponent<GoodFriendController>().myFriend.friendGrade);          //我的好友列表（父窗口）中的每个Item等级先拿到list中
        }
        MyTools.MySort(list, trans_Friend_Content, 0);                                                                        //根据顺序，执行排序
        CloseSort();
        isCanExecuteClickEvent = false;
    }

    private void OnClickDownSort()
    {
        if (!isCanExecuteClickEvent)
        {
            return;
        }
        // Same as OnClickUpSort except that sort mode 1 is passed.
        List<int> list = new List<int>();
        for (int i = 0; i < trans_Friend_Content.childCount; i++)
        {
            list.Add(trans_Friend_Content.GetChild(i).GetComponent<GoodFriendController>().myFriend.friendGrade);
        }
        MyTools.MySort(list, trans_Friend_Content, 1);
        CloseSort();
        isCanExecuteClickEvent = false;
    }
    #endregion

    #region 其他的方法
    private void LoadPrefab()
    {
		// Parents the pooled container under the object tagged "highest". Called once from Init.
		objController = MyPoolManager.instance.GetGameObj ("FindFriendsPrefabCont2018", GameObject.FindWithTag("highest").transform);
    }

	/// <summary>
	/// Refreshes the friend grid controller, then sets the content's localPosition to zero so the
	/// list is back at its start.
	/// </summary>
	public void MyShopItemFflush()
	{
		gridActiveController_Friend.Refresh ();
		trans_Friend_Content.GetComponent<RectTransform> ().localPosition = Vector3.zero;
	}

	public void ScrowCanNotMove()
	{
		scroll.horizontal = false;
	}

	public void ScrowCanMove()
	{
		scroll.horizontal = true;
	}

	/// <summary>
	/// The 0.5 second wait lets the "FriendPrefab2018Close" animation play before the panel
	/// deactivates, which in turn triggers OnDisable.
	/// </summary>
	private IEnumerator CloseUI()
	{
		yield return new WaitForSeconds (0.5f);
		gameObject.SetActive(false);
	}

	/// <summary>
	/// Clears the selection on every friend and visitor item. Each child of the two contents must
	/// carry the matching controller.
	/// </summary>
	public void CloseAllSelectState()
	{
		CloseFriendState ();
		CloseVisitorState ();
	}

	public void CloseFriendState()
	{
		for (int i = 0; i < trans_Friend_Content.childCount; i++) {
			trans_Friend_Content.GetChild(i).GetComponent<GoodFriendController>().NotSelectState();
		}
	}

	public void CloseVisitorState()
	{
		for (int i = 0; i < trans_Visitor_Content.childCount; i++) {
			trans_Visitor_Content.GetChild(i).GetComponent<VisitorPlayerController>().NotSelectState();
		}
	}

	/// <summary>
	/// Selects the first friend item whose GameObject name equals MyData.friendID and stops there.
	/// If no name matches, nothing is selected.
	/// </summary>
	private void OpenFriendSelState()
	{
		for (int i = 0;i < trans_Friend_Content.childCount;i ++) {
			if(trans_Friend_Content.GetChild(i).name.Equals(MyData.friendID))
			{
				trans_Friend_Content.GetChild(i).GetComponent<GoodFriendController>().SelectState();
				return;
			}
		}
	}

	/// <summary>
	/// Does the same lookup as OpenFriendSelState, but on the visitor list with
	/// VisitorPlayerController.
	/// </summary>
	private void OpenVisitorSelState()
	{
		for (int i = 0;i < trans_Visitor_Content.childCount;i ++) {
			if(trans_Visitor_Content.GetChild(i).name.Equals(MyData.friendID))
			{
				trans_Visitor_Content.GetChild(i).GetComponent<VisitorPlayerController>().SelectState();
				return;
			}
		}
	}

	private void CloseFriendSelState()
	{
		for (int i = 0;i < trans_Friend_Content.childCount;i ++) {
			trans_Friend_Content.GetChild(i).GetComponent<GoodFriendController>().NotSelectState();
		}
	}

	private void CloseVisitorSelState()
	{
		for (int i = 0;i < trans_Visitor_Content.childCount;i ++) {
			trans_Visitor_Content.GetChild(i).GetComponent<VisitorPlayerController>().NotSelectState();
		}
	}

	/// <summary>
	/// Clears everything first, so at most one item per list is left selected: the one named by
	/// MyData.friendID.
	/// </summary>
	public void OpenTwoSelState()
	{
		CloseAllSelectState ();
		OpenFriendSelState ();
		OpenVisitorSelState ();
	}

	/// <summary>
	/// Clears the same items as CloseAllSelectState, going through the private per-list loops.
	/// </summary>
	public void CloseTwoSelState()
	{
		CloseFriendSelState ();
		CloseVisitorSelState ();
	}
    #endregion
}
