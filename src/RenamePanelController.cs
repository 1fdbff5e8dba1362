/*
 * Runs the rename confirmation dialog: it shows the pending nickname from the static str and the
 * diamond cost, and on OK sends a nickname update if the player has enough diamonds. Press
 * feedback is tracked here: the pressed button is recorded, and a second finger, leaving the
 * button or moving 50 units cancels both the click and the release animation. OnServerUpdat either
 * reports a duplicate name, or deducts the cost, stores the name and calls the static myAction.
 * str must be set before Start, and myAction before a successful reply arrives.
 */
using System;
using UnityEngine;
using proto;
using ResponseSuccess = proto.ResponseSuccess;

/// <summary>
/// 改名确认界面控制器
/// </summary>
public class RenamePanelController : MonoBehaviour
{
    /// <summary>
    /// 改名确认界面
    /// </summary>
    private RenamePanelUI renamePanelUI;
    /// <summary>
    /// 玩家昵称
    /// </summary>
    public static string str;
    /// <summary>
    /// 回调函数
    /// </summary>
    public static Action<string> myAction;
    /// <summary>
    /// 钻石数
    /// </summary>
    int diamond;
    /// <summary>
    /// 当前点击Buton物体
    /// </summary>
    GameObject currentDownGo;
    /// <summary>
    /// 是否可以执行点击事件
    /// </summary>
    bool isCanExecuteClickEvent;
    /// <summary>
    /// 判断是否有滑动事件
    /// </summary>
    /// 
    float scrollView_X_MoveDiatance;
    /// <summary>
    /// Per-axis finger movement summed since the press. It is reset when it reaches 50 or when no
    /// finger is down.
    /// </summary>
    float scrollView_Y_MoveDiatance;

    /// <summary>
    /// 可不可以播放抬起动画
    /// </summary>
    private bool isCanPlayUpAnim = true;
    private float lastScrollViewDataX = -10;

    private int downFingerNum;

    void Awake()
    {
        renamePanelUI = new RenamePanelUI(transform);
        // Labels and listeners are set in Awake, while InitData waits for Start, so a value
        // written to str after instantiation is still shown.
        renamePanelUI.InitLanguage();
        AddButtonEvent();
    }

    void Start()
    {
        InitData();
    }

    void OnEnable()
    {

    }

    void OnDisable()
    {

    }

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
    /// 初始化数据
    /// </summary>
    void InitData()
    {
        renamePanelUI.txt_PlayerName.text = str;
        // The cost is read from the value table, converted to int and placed into the localized
        // hint as format argument 0.
        diamond = Convert.ToInt32(MyDictionary.dicMyValue[MyValue.Key_109]);
        renamePanelUI.txt_PI_RenameConfirmHint.text = string.Format(MyDictionary.dicLanguageTable["PI_RenameConfirmHint"][MyData.LanguageID], diamond);
    }
    /// <summary>
    /// 给按钮添加点击事件
    /// </summary>
    void AddButtonEvent()
    {
        AddDownUpAndExitEvent(renamePanelUI.btn_CloseButton_2);
        AddDownUpAndExitEvent(renamePanelUI.btn_GrayBackground);
        AddDownUpAndExitEvent(renamePanelUI.btn_OKButton);
        AddDownUpAndExitEvent(renamePanelUI.btn_ThinkAgainButton);

        renamePanelUI.btn_CloseButton_2.onClick.AddListener(OnCliclClose);
        renamePanelUI.btn_GrayBackground.onClick.AddListener(OnCliclClose);
        renamePanelUI.btn_OKButton.onClick.AddListener(OnClickOK);
        renamePanelUI.btn_ThinkAgainButton.onClick.AddListener(OnCliclClose);
    }

    public void Failure()
    {

    }
    public void FiniSh(BaseUI ui)
    {
    }

    /// <summary>
    /// 我的手指控制器
    /// </summary>
    public void MyFingerController()
    {
        if(Input.touchCount > 1)
        {
            if(isCanPlayUpAnim)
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

                // Once either axis reaches 50 (for example x deltas of 20, 20 and 15 make 55), the
                // press counts as a drag: no click, one release animation, and the totals reset.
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
            // With no finger down the totals are cleared, so the next press starts from zero.
            scrollView_X_MoveDiatance = 0;
            scrollView_Y_MoveDiatance = 0;
        }
    }
    
    /// <summary>
    /// 按钮Down事件
    /// </summary>
    /// <param name="go"></param>
    void ButtonDownEvent(GameObject go)
    {
        // Presses made while another finger is down are ignored.
        if (Input.touchCount > 1)
            return;

        currentDownGo = go;
        if (!go.name.Equals("GrayBackground"))
        {
            MusicController.instance.PlayPointMusic(20001);
        }
        ButtonDownAnim(go);
        // Each press arms both flags. The onClick handlers check isCanExecuteClickEvent, and
        // isCanPlayUpAnim makes the release animation play only once.
        isCanExecuteClickEvent = true;
        isCanPlayUpAnim = true;
    }
    /// <summary>
    /// 按钮Up事件
    /// </summary>
    /// <param name="go"></param>
    void ButtonUpEvent(GameObject go)
    {
        // Release only ends the animation and leaves the click flag set, so a plain release still
        // lets the onClick handlers act.
        if (isCanPlayUpAnim)
        {
            ButtonUpAnim(currentDownGo);
            isCanPlayUpAnim = false;
        }
    }
    void ButtonExitEvent(GameObject go)
    {
        // Leaving the button cancels the click as well as ending the animation.
        if (isCanPlayUpAnim)
        {
            ButtonUpAnim(currentDownGo);
            isCanPlayUpAnim = false;
            isCanExecuteClickEvent = false;
        }
    }
    /// <summary>
    /// 添加Down,Up,Exit事件到按钮
    /// </summary>
    /// <param name="button"></param>
    protected void AddDownUpAndExitEvent(UnityEngine.UI.Button button)
    {
        // Plain assignment replaces any handler set earlier for the same event on that object.
        EventTriggerListener.Get(button.gameObject).onDown = ButtonDownEvent;
        EventTriggerListener.Get(button.gameObject).onUp = ButtonUpEvent;
        EventTriggerListener.Get(button.gameObject).onExit = ButtonExitEvent;
    }

    /// <summary>
    /// 按钮按下动画
    /// </summary>
    /// <param name="go"></param>
    void ButtonDownAnim(GameObject go)
    {
        if (go.name.Equals("特殊情况") || go.name.Equals("特殊情况"))
            return;
        
        // Only the OK and think-again buttons animate: child 0 is hidden and child 1 shown on
        // press, and this is reversed on release.
        if (go.name.Equals("OKButton") || go.name.Equals("ThinkAgainButton"))
        {
            go.transform.GetComponent<Animation>().Play("ButtonOnclickDown");
            go.transform.GetChild(0).gameObject.SetActive(false);
            go.transform.GetChild(1).gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// 按钮抬起动画
    /// </summary>
    /// <param name="go"></param>
    void ButtonUpAnim(GameObject go)
    {
        // go is null if the release path runs before any press, for example when a second finger
        // touches before any button was pressed.
        if (go == null || go.name.Equals("特殊情况"))
            return;

        if (go.name.Equals("OKButton") || go.name.Equals("ThinkAgainButton"))
        {
            go.transform.GetComponent<Animation>().Play("ButtonOnclickUp");
            go.transform.GetChild(0).gameObject.SetActive(true);
            go.transform.GetChild(1).gameObject.SetActive(false);
        }
    }
    /// <summary>
    /// 点击关闭
    /// </summary>
    void OnCliclClose()
    {
        // Clearing the flag keeps a repeated click from closing twice.
        if (isCanExecuteClickEvent)
        {
            Close();
            isCanExecuteClickEvent = false;
        }
    }


    /// <summary>
    /// 关闭界面
    /// </summary>
    void Close()
    {
        Destroy(gameObject);
    }

    /// <summary>
    /// 点击确定
    /// </summary>
    void OnClickOK()
    {
        if (isCanExecuteClickEvent)
        {
            // Only the local balance is checked here; the cost is deducted in OnServerUpdat. With
            // too few diamonds the dialog stays open and shows a hint.
            if (MyData.player.Diamond >= diamond)
            {
                proto.RequestUser.UpdateNickName requestUser = new proto.RequestUser.UpdateNickName();
                requestUser.playerID = MyData.player.PlayerID;
                requestUser.nickname = str;
                // The reply handler is stored on the shared ResponseCode instance before the
                // request is sent.
                ResponseCode.Instance.action = OnServerUpdat;
                ResponseCode.Instance.UpdateData(requestUser);
            }
            else
            {
                WaitOpenHint.Instance.TextHint("钻石不足");
                return;
            }
            // The dialog closes right after sending, and OnServerUpdat is called later through
            // ResponseCode.
            MyMessageInputActivity.myAction = null;
            isCanExecuteClickEvent = false;
            Close();
        }
    }
    public void OnServerUpdat(ResponseSuccess.ResponseClient value)
    {
        // Code "500" is treated as a duplicate name and changes nothing. Any other code deducts
        // the cost, stores the name, calls MyGDEController.ChangeDiamond and passes the name to
        // myAction.
        if (value.code.Equals("500"))
        {
            WaitOpenHint.Instance.TextHint("重复的名字!");
        }
        else
        {
            MyData.player.Diamond -= diamond;
            MyData.player.NickName = str;
            MyGDEController.ChangeDiamond();
            myAction(str);

        }

    }
}
