/*
 * Runs a confirmation panel for removing a friend. Awake caches the hint texts and four buttons by
 * their hierarchy paths, then wires press feedback and click handlers to them. Each frame, Update
 * watches touches and cancels a press that becomes a multi-finger touch or a drag. A press arms
 * isCanExecuteClickEvent, and the click handlers act only while it is still armed. Confirming
 * sends a delete request for the static friendID, removes the friend from MyData and from the
 * friend dictionary of MyFriendPrefab2018Activity, destroys the row object and refreshes the list.
 * Every exit path hides the panel rather than destroying it, and the friend list's scrolling is
 * frozen while the panel is shown.
 */
using UnityEngine;
using UnityEngine.UI;

public class DelFriendController : MonoBehaviour {

    /// <summary>
    /// Set in Init during Awake, so it refers to the panel that awoke most recently.
    /// </summary>
    public static DelFriendController instance;

    /// <summary>
    /// Paths are relative to this panel's transform and are resolved once in FindText. A renamed
    /// child makes Find return null, and the GetComponent call on it then throws.
    /// </summary>
    string path_txt_Friend_DesFriend_Hint_1     = "DestroyFriend/Friend_DesFriend_Hint_1";
    string path_txt_Friend_DesFriend_Hint_2     = "DestroyFriend/Friend_DesFriend_Hint_2";


    string path_txt_Friend_Destroy_Sel          = "DestroyFriend/DestroyButton/UnselectedImg/Friend_Destroy";
    string path_txt_Friend_Destroy_UnSel        = "DestroyFriend/DestroyButton/selectedImg/Friend_Destroy";
    string path_txt_Friend_ThinkAgain_Sel       = "DestroyFriend/ThinkAgainButton/UnselectedImg/Friend_ThinkAgain";
    string path_txt_Friend_ThinkAgain_UnSel     = "DestroyFriend/ThinkAgainButton/selectedImg/Friend_ThinkAgain";

    /// <summary>
    /// GrayBackground sits at the panel root; the other buttons sit under DestroyFriend.
    /// </summary>
    string path_btn_DestroyButton               = "DestroyFriend/DestroyButton";
    string path_btn_ThinkAgainButton            = "DestroyFriend/ThinkAgainButton";
    string path_btn_GrayBackground              = "GrayBackground";
    string path_btn_CloseButton2                = "DestroyFriend/CloseButton2";
    //Text
    private Text txt_Friend_DesFriend_Hint_1,txt_Friend_DesFriend_Hint_2;
    private Text txt_Friend_Destroy_Sel, txt_Friend_Destroy_UnSel, txt_Friend_ThinkAgain_Sel, txt_Friend_ThinkAgain_UnSel;
    //Button
    private Button btn_DestroyButton, btn_ThinkAgainButton, btn_GrayBackground,btn_CloseButton2;



  

    /// <summary>
    /// Button当前按下的按键
    /// </summary>
    private GameObject currentDownGo;
    /// <summary>
    /// 是否执行执行点击表现
    /// </summary>
    private bool isCanExecuteClickEvent = false;

    /// <summary>
    /// 是否可以播放抬起表现
    /// </summary>
    bool isCanPlayUpAnim = true;
    /// <summary>
    /// 存在ScrollView的x方向变化量
    /// </summary>
    private float scrollView_X_MoveDiatance = 0;
    /// <summary>
    /// 存在ScrollView的y方向变化量
    /// </summary>
    private float scrollView_Y_MoveDiatance = 0;

    float lastScrollViewDataX = -10;

    //记录按下手指的数量
    private int downFingerNum = 0;

    /// <summary>
    /// OnClickDel uses this both as the request's friendID and as the key it removes from
    /// friendDic, so it must be set before the panel is confirmed.
    /// </summary>
    public static string friendID;  //好友ID
    /// <summary>
    /// OnClickDel removes this from MyData.userFriendsList and then sets it to null, so it must be
    /// set again before each confirm that should update that list.
    /// </summary>
    public static proto.RequestUser.UserFriends userFriends;//要删的好友
    /// <summary>
    /// OnClickDel destroys this object and then drops the reference.
    /// </summary>
    public GameObject currentObj;//删除朋友的GameObject；


    // Use this for initialization
    void Awake () {
        // Running Init in Awake means the lookups and listeners exist before OnEnable and before
        // any click.
        Init();    
    }

    void Start()
    {

    }
    // Update is called once per frame
    void Update () { 

        // A second finger cancels the current press: the pressed button is restored once, and the
        // pending click is blocked.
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
    void OnEnable()
    {
        // This pairs with OnDisable to stop the friend list scrolling under the panel while it is
        // visible. Both rely on MyFriendPrefab2018Activity.instance being set.
        MyFriendPrefab2018Activity.instance.ScrowCanNotMove();
    }
    void OnDisable()
    {
        MyFriendPrefab2018Activity.instance.ScrowCanMove();
    }

    public void Failure()
    {

    }
    public void FiniSh(BaseUI ui)
    {

    }

    /// <summary>
    /// Turns a press into a drag by adding up the single touch's deltaPosition on each frame while
    /// the up animation is still pending. When the touch count is zero, the totals reset, so every
    /// new press starts from zero.
    /// </summary>
    public void MyFingerController()
    {
        if (Input.touchCount > 1)
        {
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
                if (isCanPlayUpAnim)
                {
                    scrollView_X_MoveDiatance = Input.touches[0].deltaPosition.x + scrollView_X_MoveDiatance;
                    scrollView_Y_MoveDiatance = Input.touches[0].deltaPosition.y + scrollView_Y_MoveDiatance;
                    // Either axis reaching 50 counts as a drag. For example, x deltas of 20, 20
                    // and 15 give 55, so the click is blocked, the button is restored and both
                    // totals are zeroed.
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

    }
    /// <summary>
    /// Presses made while more than one finger is down are ignored. The pressed object is
    /// remembered so the up, exit and cancel paths can restore that same object. The press sound
    /// plays for everything except the gray backdrop, and both flags are armed.
    /// </summary>
    private void ButtonDownEvent(GameObject go)
    {

        if (Input.touchCount <= 1)
        {
            currentDownGo = go;
            if (!go.name.Equals("GrayBackground"))
            {
                MusicController.instance.PlayPointMusic(20001);
            }
            ButtonDownAnim(go);
            isCanExecuteClickEvent = true;
            isCanPlayUpAnim = true;
        }


    }
    /// <summary>
    /// Restores the look but leaves isCanExecuteClickEvent armed, so the click that follows a
    /// normal release still runs. Clearing isCanPlayUpAnim stops the restore from running twice.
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
    /// Sliding off the button before release cancels the click as well as the pressed look.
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
    /// 添加按钮事件
    /// </summary>
    /// <param name="button"></param>
    private void AddDownUpAndExitEvent(Button button)
    {
        EventTriggerListener.Get(button.gameObject).onDown = ButtonDownEvent;
        EventTriggerListener.Get(button.gameObject).onUp = ButtonUpEvent;
        EventTriggerListener.Get(button.gameObject).onExit = ButtonExitEvent;
    }
    /// <summary>
    /// 按钮点下动画
    /// </summary>
    /// <param name="go"></param>
    private void ButtonDownAnim(GameObject go)
    {

        if (go.name.Equals("購買按鈕") || go.name.Equals("领取收入"))
        {
            return;
        }
        // The two confirm buttons show their pressed state by swapping child 0 for child 1 as well
        // as playing the clip. The close button only plays the clip, and the backdrop gets no
        // visual.
        if (go.name.Equals("ThinkAgainButton") || go.name.Equals("DestroyButton"))
        {
            go.transform.GetComponent<Animation>().Play("ButtonOnclickDown");
            go.transform.GetChild(0).gameObject.SetActive(false);
            go.transform.GetChild(1).gameObject.SetActive(true);
        }
        else if (go.name.Equals("CloseButton2"))
        {
            go.transform.GetComponent<Animation>().Play("ButtonOnclickDown");
        }

        else
        {

        }
    }
    /// <summary>
    /// 按钮恢复动画
    /// </summary>
    /// <param name="go"></param>
    private void ButtonUpAnim(GameObject go)
    {

        // The null check covers an up or cancel that arrives before any press has set
        // currentDownGo.
        if (go == null || go.name.Equals("購買按鈕"))
        {
            return;
        }
        // Mirrors ButtonDownAnim: child 0 is shown again and child 1 is hidden.
        if (go.name.Equals("ThinkAgainButton") || go.name.Equals("DestroyButton"))
        {
            go.transform.GetComponent<Animation>().Play("ButtonOnclickUp");
            go.transform.GetChild(0).gameObject.SetActive(true);
            go.transform.GetChild(1).gameObject.SetActive(false);

        }
        else if (go.name.Equals("CloseButton2"))
        {

            go.transform.GetComponent<Animation>().Play("ButtonOnclickUp");
        }

        else
        {

        }
    }
    /// <summary>
    /// 实例化UI
    /// </summary>
    private void Init()
    {
        // The static instance is assigned before the lookups, so it is set even if a later Find
        // throws.
        instance = this;
        FindText();
        FindButton();
        FindGameObject();
        FindTransform();
        FindImage();
    }
    private void FindText()
    {
        txt_Friend_DesFriend_Hint_1 = transform.Find(path_txt_Friend_DesFriend_Hint_1).GetComponent<Text>();
        txt_Friend_DesFriend_Hint_2 = transform.Find(path_txt_Friend_DesFriend_Hint_2).GetComponent<Text>();
        txt_Friend_Destroy_Sel = transform.Find(path_txt_Friend_Destroy_Sel).GetComponent<Text>();
        txt_Friend_Destroy_UnSel = transform.Find(path_txt_Friend_Destroy_UnSel).GetComponent<Text>();
        txt_Friend_ThinkAgain_Sel = transform.Find(path_txt_Friend_ThinkAgain_Sel).GetComponent<Text>();
        txt_Friend_ThinkAgain_UnSel = transform.Find(path_txt_Friend_ThinkAgain_UnSel).GetComponent<Text>();

    }
    private void FindButton()
    {
        // Each button receives both the press-feedback callbacks and a click listener. Think
        // Again, the close button and the backdrop all share OnClickClose.
        btn_DestroyButton = transform.Find(path_btn_DestroyButton).GetComponent<Button>();
        btn_ThinkAgainButton = transform.Find(path_btn_ThinkAgainButton).GetComponent<Button>();
        btn_GrayBackground = transform.Find(path_btn_GrayBackground).GetComponent<Button>();
        btn_CloseButton2 = transform.Find(path_btn_CloseButton2).GetComponent<Button>();
        AddDownUpAndExitEvent(btn_DestroyButton);
        AddDownUpAndExitEvent(btn_CloseButton2);
        AddDownUpAndExitEvent(btn_ThinkAgainButton);
        AddDownUpAndExitEvent(btn_GrayBackground);
        btn_DestroyButton.onClick.AddListener(OnClickDel);
        btn_ThinkAgainButton.onClick.AddListener(OnClickClose);
        btn_GrayBackground.onClick.AddListener(OnClickClose);
        btn_CloseButton2.onClick.AddListener(OnClickClose);
    }
    private void FindGameObject()
    {

    }
    private void FindTransform()
    {

    }
    private void FindImage()
    {
    }

    /// <summary>
    /// Acts only when the press that led here was not dragged, not multi-touched and not slid off
    /// the button.
    /// </summary>
    void OnClickDel()
    {
        if (!isCanExecuteClickEvent)
        {
            return;
        }
        // Builds a request holding a single DELETEFRIEND entry from the local player's ID and
        // friendID. The local cleanup below does not depend on anything UpdateData returns.
        proto.RequestUser.ReturnFriends req = new proto.RequestUser.ReturnFriends();
        proto.RequestUser.UserFriends friend = new proto.RequestUser.UserFriends();
        friend.playerID = MyData.player.PlayerID;
        friend.friendID = friendID;
        friend.type = proto.RequestUser.UserFriends.UserType.DELETEFRIEND;
        req.userFriends.Add(friend);
        VelbenoInterfaceimpl.Instance.UpdateData(req);
        //把好友数据从List里面删除；
        if (userFriends != null && MyData.userFriendsList.Contains(userFriends))
        {
            MyData.userFriendsList.Remove(userFriends);
            userFriends = null;
        }
        // This removal is keyed by friendID and is independent of the list step above.
        MyFriendPrefab2018Activity.instance.friendDic.Remove(friendID);

        // Dropping the reference after Destroy means a later confirm will not try to destroy the
        // same row again.
        Destroy(currentObj);
        currentObj = null;
        //让几个数据保持一致性，重新刷新列表；
        MyFriendPrefab2018Activity.instance.MyShopItemFflush();
        // Disarming before hiding stops a leftover press from triggering a second delete when the
        // panel is shown again.
        isCanExecuteClickEvent = false;
        gameObject.SetActive(false);
    }
    /// <summary>
    /// Hides the panel only for an armed press; OnDisable then lets the list scroll again.
    /// </summary>
    void OnClickClose()
    {
        if (!isCanExecuteClickEvent)
        {
            return;
        }
        isCanExecuteClickEvent = false;
        gameObject.SetActive(false);
    }
}
