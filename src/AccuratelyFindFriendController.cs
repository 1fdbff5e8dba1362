/*
 * Runs the exact-search panel for adding a friend: the player types a role name or an ID and asks
 * the server for one matching user. Awake finds the panel's Text, Button and InputField children
 * by fixed paths, localizes the labels and wires each button to press handlers and a click
 * handler. The press handlers and the per-frame touch check share two flags. A click only counts
 * if it started on a button and was not dragged, moved off the button or joined by a second
 * finger. A successful search hands the found user to the search controller and destroys this
 * panel.
 */
using DG.Tweening;
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 功能：添加好友的精确查找界面
/// </summary>
public class AccuratelyFindFriendController : MonoBehaviour
{

    #region 成员变量
    private Button btn_FindButton = null;
    private Button btn_TypeFriendButton = null;
    private Button btn_CloseButton_2 = null;
    private Button btn_GrayBackground=null;

    private Text txt_Friend_Find_Sel = null;
    private Text txt_Friend_Find_UnSel = null;
    private Text txt_Friend_Type_Sel = null;
    private Text txt_Friend_Type_UnSel = null;
    private Text txt_Friend_FindFriends = null;
    private Text txt_Friend_RoleName = null;
    private Text txt_Friend_ID = null;
	
	private Text txt_Friend_InputRoleName = null;
	private Text txt_Friend_Friend_InputID = null;

    private InputField inputRoleName_InputField = null;
    private InputField inputID_InputField = null;

    /// <summary>
    /// Button that received the last press; the release animation and every cancel path act on this
    /// object, not on the object passed to them.
    /// </summary>
    private GameObject currentDownGo = null;
    /// <summary>
    /// Set on a press and cleared by a drag, a second finger, leaving the button or a handled
    /// click; every onClick handler returns early while it is false, so each press yields at most
    /// one click.
    /// </summary>
    private bool isCanExecuteClickEvent;
    /// <summary>
    /// Finger travel summed frame by frame since the press, in touch delta units; reset once 50 is
    /// reached on either axis or when no finger is down.
    /// </summary>
    private float scrollView_X_MoveDiatance;
    private float scrollView_Y_MoveDiatance;
    private int downFingerNum;


    private bool isCanPoint = true;


    #endregion
    #region 路径变量

    /// <summary>
    /// Paths are relative to this panel's transform and must match the prefab hierarchy, or
    /// Transform.Find returns null and the chained GetComponent call throws.
    /// </summary>
    private string path_btn_FindButton = "AccuratelyLocate/FindButton";

    private string path_btn_TypeFriendButton = "AccuratelyLocate/TypeFriendButton";

    private string path_btn_CloseButton_2 = "AccuratelyLocate/CloseButton_2";

    private string path_btn_GrayBackground = "GrayBackground";

    /// <summary>
    /// Each tab button has a selected and an unselected child with its own label, so both labels of
    /// a tab are filled with the same text.
    /// </summary>
    private string path_txt_Friend_Find_Sel = "AccuratelyLocate/FindButton/selectedImg/Friend_Find";

    private string path_txt_Friend_Find_UnSel = "AccuratelyLocate/FindButton/UnselectedImg/Friend_Find";

    private string path_txt_Friend_Type_Sel = "AccuratelyLocate/TypeFriendButton/selectedImg/Friend_Type";

    private string path_txt_Friend_Type_UnSel = "AccuratelyLocate/TypeFriendButton/UnselectedImg/Friend_Type";

    private string path_txt_Friend_FindFriends = "AccuratelyLocate/Friend_FindFriends";

    private string path_txt_Friend_RoleName = "AccuratelyLocate/Friend_RoleName";

    private string path_txt_Friend_ID = "AccuratelyLocate/Friend_ID";

    private string path_txt_Friend_InputRoleName = "AccuratelyLocate/RoleName_InputField/Friend_InputRoleName";

    private string path_txt_Friend_Friend_InputID = "AccuratelyLocate/ID_InputField/Friend_InputID";

    private string path_inputRoleName_InputField = "AccuratelyLocate/RoleName_InputField";

    private string path_inputID_InputField = "AccuratelyLocate/ID_InputField";
    
    #endregion


    #region 动画和执行事件相关参数
    /// <summary>
    /// Armed on a press and cleared once the release animation has played, so the up animation runs
    /// at most once per press however many cancel paths fire.
    /// </summary>
    private bool isCanPlayUpAnim = true;
    private float lastScrollViewDataX = -10;
    #endregion




    #region Unity自带的方法
    private void Awake()
    {
        // All lookups, localization and listener wiring happen here, before Start and before any
        // touch can reach the handlers.
        Init();
    }

    void Start()
    {
        InitDate();
    }

    private void OnEnable()
    {

    }

    // Update is called once per frame
    private void Update()
    {
        //当判断多点触屏的时候停止一切点击事件 
        if (Input.touchCount > 1)
        {
            //多点触屏的时候按钮会继续动画的问题
            if (isCanPlayUpAnim)
            {
                // A second finger cancels the press: the button is released visually once and
                // clicks stay blocked until the next single-finger press.
                ButtonUpAnim(currentDownGo);
                isCanPlayUpAnim = false;
            }
            isCanExecuteClickEvent = false;
        }
        // Tracks drag distance for the current press every frame.
        MyFingerController();

    }

    #endregion


    #region 经常改动方法区域


    public void Failure()
    {

    }
    public void FiniSh(BaseUI ui)
    {

    }
    #endregion


    #region 自定义方法
    //自定义方法,控制触摸操作和UI移动的操作 当是图片处理消息板时候无法进行操作
    public void MyFingerController()
    {
        // Three cases by touch count: more than one finger cancels the press, exactly one adds
        // this frame's movement to the running totals, and none clears the totals for the next
        // press.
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
                // Example: X deltas of 20, 20 and 15 over three frames sum to 55, which reaches
                // the threshold on the third frame; 30 in X plus 30 in Y does not, since each axis
                // is tested alone.
                scrollView_Y_MoveDiatance += Input.touches[0].deltaPosition.y;

                //2.判断当前手指在X方向则停止事件触发 让ScrollView响应
                if (Mathf.Abs(scrollView_X_MoveDiatance) >= 50 || Mathf.Abs(scrollView_Y_MoveDiatance) >= 50)
                {
                    isCanExecuteClickEvent = false;
                    isCanPlayUpAnim = false;

                    // Releases the button and zeroes the totals, so the drag goes to the scroll
                    // view instead of ending in a click.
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
        // Presses made while more than one finger is down are ignored, so a second finger cannot
        // start a new click.
        if (Input.touchCount <= 1)
        {
            this.currentDownGo = go;
            // The gray background takes presses silently; every other button plays the click
            // sound.
            if (!go.name.Equals("GrayBackground"))
            {
                MusicController.instance.PlayPointMusic((int)MusicController.MusicEffectType.Sound_ClickButton);
            }
            ButtonDownAnim(go);
            // Arming both flags here is what lets a later onClick through; without a preceding
            // press, every click handler returns early.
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
        // Release only restores the button's look and leaves isCanExecuteClickEvent set, so the
        // click handler can still act on this press.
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
        // Leaving the button before release cancels the click as well as restoring its look.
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
        // Handlers are assigned with =, which replaces any earlier onDown, onUp or onExit on that
        // object.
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
        else if (go.name.Equals("FindButton")||go.name.Equals("TypeFriendButton"))
        {
            // Only the two tab buttons animate: the clip plays, the first child is hidden and the
            // second is shown. The close button and gray background pass through with no visual
            // change.
            go.transform.GetComponent<Animation>().Play("ButtonOnclickDown");
            go.transform.GetChild(0).gameObject.SetActive(false);
            go.transform.GetChild(1).gameObject.SetActive(true);
        }
    }
    /// <summary>
    /// 播放按钮抬起动画
    /// </summary>
    /// <param name="go"></param>
    private void ButtonUpAnim(GameObject go)
    {
        // The null check covers cancel paths that run before any button has been pressed, while
        // currentDownGo is still null.
        if (go == null || go.name.Equals("特殊情况"))
        {
            return;
        }
        else if (go.name.Equals("FindButton") || go.name.Equals("TypeFriendButton"))
        {
            // Reverses the down state: the first child is shown again and the second is hidden.
            go.transform.GetComponent<Animation>().Play("ButtonOnclickUp");
            go.transform.GetChild(0).gameObject.SetActive(true);
            go.transform.GetChild(1).gameObject.SetActive(false);
        }
    }


    /// <summary>
    /// 初始化界面上的UI组件
    /// </summary>
    private void Init()
    {
        // FindText must run before Initlanguage, which writes into the Text references FindText
        // fills.
        FindText();
        FindButton();
        FindGameObject();
        FindTransform();
        FindImage();
        Initlanguage();
        FindInputField();
        InitDate();
    }

    /// <summary>
    /// 初始化Text组件引用
    /// </summary>
    private void FindText()
    {

        txt_Friend_Find_Sel = this.transform.Find(path_txt_Friend_Find_Sel).GetComponent<Text>();

        txt_Friend_Find_UnSel = this.transform.Find(path_txt_Friend_Find_UnSel).GetComponent<Text>();

        txt_Friend_Type_Sel = this.transform.Find(path_txt_Friend_Type_Sel).GetComponent<Text>();

        txt_Friend_Type_UnSel = this.transform.Find(path_txt_Friend_Type_UnSel).GetComponent<Text>();

        txt_Friend_FindFriends = this.transform.Find(path_txt_Friend_FindFriends).GetComponent<Text>();

        txt_Friend_RoleName = this.transform.Find(path_txt_Friend_RoleName).GetComponent<Text>();

        txt_Friend_ID = this.transform.Find(path_txt_Friend_ID).GetComponent<Text>();

		txt_Friend_InputRoleName = this.transform.Find(path_txt_Friend_InputRoleName).GetComponent<Text>();
		
		txt_Friend_Friend_InputID = this.transform.Find(path_txt_Friend_Friend_InputID).GetComponent<Text>();


    }

    /// <summary>
    /// 初始化Button组件引用及添加监听
    /// </summary>
    private void FindButton()
    {

        btn_FindButton = this.transform.Find(path_btn_FindButton).GetComponent<Button>();

        btn_TypeFriendButton = this.transform.Find(path_btn_TypeFriendButton).GetComponent<Button>();

        btn_CloseButton_2 = this.transform.Find(path_btn_CloseButton_2).GetComponent<Button>();

        btn_GrayBackground = this.transform.Find(path_btn_GrayBackground).GetComponent<Button>();

        AddDownUpAndExitEvent(btn_FindButton);
        AddDownUpAndExitEvent(btn_TypeFriendButton);
        AddDownUpAndExitEvent(btn_CloseButton_2);
        AddDownUpAndExitEvent(btn_GrayBackground);


        // The close button and the gray background share OnClickClose, so either one closes the
        // panel.
        btn_FindButton.onClick.AddListener(OnClickFindButton);
        btn_TypeFriendButton.onClick.AddListener(OnClickTypeFriendButton);
        btn_CloseButton_2.onClick.AddListener(OnClickClose);
        btn_GrayBackground.onClick.AddListener(OnClickClose);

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
      
    }

    private void FindInputField()
    {

        inputRoleName_InputField = this.transform.Find(path_inputRoleName_InputField).GetComponent<InputField>();

        inputID_InputField = this.transform.Find(path_inputID_InputField).GetComponent<InputField>();

    }

    /// <summary>
    /// 国际化
    /// </summary>
    private void Initlanguage()
    {
        // Each text is looked up in the language table by key first and then by the current
        // MyData.LanguageID.
        txt_Friend_Find_Sel.text = MyDictionary.dicLanguageTable["Friend_Find"][MyData.LanguageID];

        txt_Friend_Find_UnSel.text = MyDictionary.dicLanguageTable["Friend_Find"][MyData.LanguageID];

        txt_Friend_Type_Sel.text = MyDictionary.dicLanguageTable["Friend_WaChat"][MyData.LanguageID];

        txt_Friend_Type_UnSel.text = MyDictionary.dicLanguageTable["Friend_WaChat"][MyData.LanguageID];

        txt_Friend_FindFriends.text = MyDictionary.dicLanguageTable["Friend_FindFriends"][MyData.LanguageID];

        txt_Friend_RoleName.text = MyDictionary.dicLanguageTable["Friend_RoleName"][MyData.LanguageID];

        txt_Friend_InputRoleName.text = MyDictionary.dicLanguageTable["Friend_InputRoleName"][MyData.LanguageID];

        txt_Friend_Friend_InputID.text = MyDictionary.dicLanguageTable["Friend_InputID"][MyData.LanguageID];
    }


    private void InitDate()
    {
    }



    /// <summary>
    /// 当点击关闭按钮的时候播放动画并关闭界面
    /// </summary>
    private void OnClickClose()
    {
        // The press is consumed before Destroy, so a repeated click event cannot run this a second
        // time; Destroy removes the whole panel object.
        if (!isCanExecuteClickEvent)
        {
            return;
        }
        isCanExecuteClickEvent = false;
        Destroy(gameObject);
    }


    /// <summary>
    /// 当点击微聊按钮
    /// </summary>
    private void OnClickTypeFriendButton()
    {
        // Only consumes the press; nothing else happens.
        if (!isCanExecuteClickEvent)
        {
            return;
        }
        isCanExecuteClickEvent = false;

    }

    /// <summary>
    /// 当点击查找按钮的时候
    /// </summary>
    private void OnClickFindButton()
    {
        if (!isCanExecuteClickEvent)
        {
            return;
        }

        // When both fields are empty, with whitespace-only counting as empty, a hint is shown
        // instead of a request. The press is consumed either way, so the player must press again
        // after typing.
        if (inputRoleName_InputField.text.Trim().Length == 0&& inputID_InputField.text.Trim().Length==0)
        {
            WaitOpenHint.Instance.TextHint("请填入用玩家昵称或者玩家ID");
            isCanExecuteClickEvent = false;
            return;
        }
        proto.RequestUser.checkUserOne checkUserOne = new proto.RequestUser.checkUserOne();
        // The field text goes into the request untrimmed; either field may be empty as long as the
        // other is not.
        checkUserOne.nickname = inputRoleName_InputField.text;

        checkUserOne.id= inputID_InputField.text;
        // The callback is stored before sending so the reply reaches ReceiveUser; this assignment
        // replaces whatever handler the shared singleton held before.
        Singleton_CSharp<FriendSerchOne>.Instance.myAction = ReceiveUser;
        Singleton_CSharp<FriendSerchOne>.Instance.SendDate(checkUserOne);
        isCanExecuteClickEvent = false;
    }

    private void ReceiveUser(proto.RequestUser.OneUser value)
    {
        // A friendID of "0" only shows a hint and leaves the panel open; any other result is
        // copied field by field into a UserFriendFlag.
        if (value.friendID.Equals("0"))
        {
            WaitOpenHint.Instance.TextHint("暂未开放");
        }
        else
        {
            proto.RequestUser.UserFriendFlag userFriendFlag = new proto.RequestUser.UserFriendFlag();
            userFriendFlag.friendGrade = value.friendGrade;
            userFriendFlag.friendHead = value.friendHead;
            userFriendFlag.friendID = value.friendID;
            userFriendFlag.friendName = value.friendName;
            userFriendFlag.friendSex = value.friendSex;
            userFriendFlag.isSystemFriend = value.isSystemFriend;
            userFriendFlag.loveState = value.loveState;
            userFriendFlag.pickState = value.pickState;
            userFriendFlag.playerID = value.playerID;

            // The copy is handed over first; Unity carries out Destroy at the end of the frame, so
            // this method still completes.
            SeachFriendController.instance.SerchBack(userFriendFlag);
            Destroy(gameObject);
        }

    }

    #endregion
}
