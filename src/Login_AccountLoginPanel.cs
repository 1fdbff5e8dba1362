/*
 * Drives the account login pop-up. Awake builds the cached UI references, wires click, down, up
 * and exit handlers for each button, and plays the open animation. ButtonDownEvent records the
 * pressed object and sets isCanExecuteClickEvent. Exit and multi-touch clear it, and each click
 * handler acts only while it is still true, then clears it. Clicks close the panel, toggle two
 * ticks, open the register panel and send a register message, or start login through LoginGame.
 */
using UnityEngine;
using UnityEngine.UI;

public class Login_AccountLoginPanel : MonoBehaviour
{
    /// <summary>
    /// Awake reassigns this, so it refers to the most recently awakened panel.
    /// </summary>
    public static Login_AccountLoginPanel instance;

    private Login_AccountLoginPanelUI login_AccountLoginPanelUI;
    /// <summary>
    /// Holds 0 for unticked and 1 for ticked. The toggle handlers flip between only these two
    /// values, and the field starts at the int default of 0.
    /// </summary>
    private int RememberPasswordState;
    private int AutomaticLoginState;

    private bool isOpen;                            //标记面板是否已经打开
    private GameObject currentDownGo;               //当前正在按到哪个按钮
    private bool isCanExecuteClickEvent;            //标记按键的点击事件是否可以执行
    private int lastChooseItemIndex = -1;           //最后一次选择的物品栏的索引
    private int currentChooseItemIndex = -1;        //当前选择的物品栏的索引
    private bool isCanPlayUpAnim = true;            //标记按钮是否能够播放用手指离开按钮的动画

    private void Awake()
    {
        instance = this;
        // The UI wrapper must exist before AddButtonEvent, which reads its buttons.
        login_AccountLoginPanelUI = new Login_AccountLoginPanelUI(this.transform);
        AddButtonEvent();
        login_AccountLoginPanelUI.AccountLoginAnim.Play("UIOpenAnimation");
    }
    /// <summary>
    /// 给按钮添加点击，按下，抬起，离开事件函数
    /// </summary>
    private void AddButtonEvent()
    {
        // Both close buttons share Close, and the big one is the full-screen GrayBackground, so
        // tapping outside the dialog also closes it.
        login_AccountLoginPanelUI.CloseButton_Big.onClick.AddListener(Close);
        AddDownUpAndExitEvent(login_AccountLoginPanelUI.CloseButton_Big);
        login_AccountLoginPanelUI.CloseButton_Small.onClick.AddListener(Close);
        AddDownUpAndExitEvent(login_AccountLoginPanelUI.CloseButton_Small);
        login_AccountLoginPanelUI.RememberPasswordButton.onClick.AddListener(RememberPasswordButton);
        AddDownUpAndExitEvent(login_AccountLoginPanelUI.RememberPasswordButton);
        login_AccountLoginPanelUI.AutomaticLoginButton.onClick.AddListener(AutomaticLoginButton);
        AddDownUpAndExitEvent(login_AccountLoginPanelUI.AutomaticLoginButton);
        login_AccountLoginPanelUI.RegisterButton.onClick.AddListener(RegisterButton);
        AddDownUpAndExitEvent(login_AccountLoginPanelUI.RegisterButton);
        login_AccountLoginPanelUI.LoginButton.onClick.AddListener(LoginButton);
        AddDownUpAndExitEvent(login_AccountLoginPanelUI.LoginButton);
    }
    private void Update()
    {
        // Runs only while isOpen. A second finger then cancels any press in progress: the pressed
        // button is restored once, and the pending click is discarded.
        if (!isOpen)        //如果游戏面板没有打开
            return;
        //当检测出有超过1只手指按着屏幕，则取消按钮的点击
        if (Input.touchCount > 1)
        {
            if (isCanPlayUpAnim)
            {
                ButtonUpAnim(currentDownGo);
                isCanPlayUpAnim = false;    //设置为不能播放抬起动画，防止在同一次移动过程中，多次播放按钮抬起动画
            }
            isCanExecuteClickEvent = false; //设置为不能执行点击事件
        }
    }
    /// <summary>
    /// 关闭面板
    /// </summary>
    private void Close()
    {
        if (isCanExecuteClickEvent)
        {
            // Destroy takes effect after the current frame, so the flag reset below still runs.
            Destroy(this.gameObject);
            isCanExecuteClickEvent = false; //设置不能响应点击事件
        }
    }

    private void RememberPasswordButton()
    {
        if (isCanExecuteClickEvent)
        {
            // Example: the first accepted tap shows YesImage and stores 1, and the next hides it
            // and stores 0.
            if (RememberPasswordState == 0)
            {
                login_AccountLoginPanelUI.RPButton_YesImage.SetActive(true);
                RememberPasswordState = 1;
            }
            else
            {
                login_AccountLoginPanelUI.RPButton_YesImage.SetActive(false);
                RememberPasswordState = 0;
            }
            isCanExecuteClickEvent = false; //设置不能响应点击事件
        }
    }
    private void AutomaticLoginButton()
    {
        if (isCanExecuteClickEvent)
        {
            if (AutomaticLoginState == 0)
            {
                login_AccountLoginPanelUI.ALButton_YesImage.SetActive(true);
                AutomaticLoginState = 1;
            }
            else
            {
                login_AccountLoginPanelUI.ALButton_YesImage.SetActive(false);
                AutomaticLoginState = 0;
            }
            isCanExecuteClickEvent = false; //设置不能响应点击事件
        }
    }
    private void RegisterButton()
    {
        if (isCanExecuteClickEvent)
        {
            // Takes the register panel from the pool and parents it under the object tagged
            // BeginnerCont. A component is added to the returned object on every register click.
            GameObject go = MyPoolManager.instance.GetGameObj("Login_RegisterPanel", GameObject.FindWithTag("BeginnerCont").transform);
            go.AddComponent<Login_RegisterPanel>();
            proto.RequestUser.RegisterUserMsg msg = new proto.RequestUser.RegisterUserMsg();
            // The register message carries LoginGame.instance.regist as its playerID and is sent
            // right after the register panel is set up.
            msg.playerID = LoginGame.instance.regist;
            //发送注册协议
            Singleton_CSharp<VelbenoInterfaceimpl>.Instance.UpdateData(msg);
            isCanExecuteClickEvent = false; //设置不能响应点击事件
        }
    }
    private void LoginButton()
    {
        if (isCanExecuteClickEvent)
        {
            // Login starts before this panel is destroyed. The destroy is deferred to the end of
            // the frame, so the flag reset still runs.
            LoginGame.instance.Login();
            Destroy(this.gameObject);
            isCanExecuteClickEvent = false; //设置不能响应点击事件
        }
    }
    /// <summary>
    /// 按钮按下事件
    /// </summary>
    /// <param name="go"></param>
    private void ButtonDownEvent(GameObject go)
    {
        // A press that begins while two or more fingers touch the screen is ignored, so it grants
        // no click permission and changes no state.
        if (Input.touchCount <= 1)          //如果当前触屏的手指数目小于等于1
        {
            currentDownGo = go;             //将按下的按钮作为当前按下的按钮
            // GrayBackground plays no sound but still becomes the pressed object and arms its
            // click, which is how a tap outside closes the panel.
            if (!go.name.Equals("GrayBackground"))  //如果不是背景图
            {
                MusicController.instance.PlayPointMusic(20001);     //播放按键音效
            }
            ButtonDownAnim(go);             //执行按键的按下动画
            isCanExecuteClickEvent = true;  //设置能响应点击事件
            isCanPlayUpAnim = true;         //设置可以执行按键的抬起动画
        }

    }
    /// <summary>
    /// 按钮抬起事件
    /// </summary>
    /// <param name="go"></param>
    private void ButtonUpEvent(GameObject go)
    {
        // Restores currentDownGo rather than go and leaves the click flag set, so onClick can
        // still act after a normal release.
        if (isCanPlayUpAnim)
        {
            ButtonUpAnim(currentDownGo);
            isCanPlayUpAnim = false;    //设置为不能播放抬起动画
        }
    }
    /// <summary>
    /// 按钮的手指离开按钮事件
    /// </summary>
    /// <param name="go"></param>
    private void ButtonExitEvent(GameObject go)
    {
        // Dragging off the button cancels the click as well as restoring its look. Once up or
        // multi-touch has cleared isCanPlayUpAnim, a later exit does nothing.
        if (isCanPlayUpAnim)
        {
            ButtonUpAnim(currentDownGo);
            isCanPlayUpAnim = false;    //设置为不能播放抬起动画
            isCanExecuteClickEvent = false; //设置为不能执行点击事件
        }
    }
    /// <summary>
    /// 为按钮添加点击，按下，抬起，离开事件函数
    /// </summary>
    /// <param name="button"></param>
    private void AddDownUpAndExitEvent(Button button)
    {
        // Each line assigns with =, so it replaces any handler already in that slot rather than
        // adding another.
        EventTriggerListener.Get(button.gameObject).onDown = ButtonDownEvent;
        EventTriggerListener.Get(button.gameObject).onUp = ButtonUpEvent;
        EventTriggerListener.Get(button.gameObject).onExit = ButtonExitEvent;
    }
    /// <summary>
    /// 按钮按下动画
    /// </summary>
    /// <param name="go"></param>
    private void ButtonDownAnim(GameObject go)
    {
        // The background and the two tick buttons get no press animation; the tick buttons show
        // their state through YesImage instead.
        if (go.name.Equals("GrayBackground") || go.name.Equals("RememberPasswordButton") || go.name.Equals("AutomaticLoginButton"))
            return;
        // For these two buttons, child 0 is hidden and child 1 shown while pressed, and
        // ButtonUpAnim swaps them back. Both buttons therefore need at least two children.
        if (go.name.Equals("LoginButton") || go.name.Equals("RegisterButton"))
        {
            go.transform.GetChild(0).gameObject.SetActive(false);
            go.transform.GetChild(1).gameObject.SetActive(true);
        }
        // The Animation component is optional; without it only the child swap above happens.
        Animation ani = go.transform.GetComponent<Animation>();
        if (ani != null)
        {
            ani.Play("ButtonOnclickDown");
        }
    }
    /// <summary>
    /// 按钮抬起动画
    /// </summary>
    /// <param name="go"></param>
    private void ButtonUpAnim(GameObject go)
    {
        // currentDownGo stays null until the first accepted press, and multi-touch can call this
        // before any press.
        if (go == null)
            return;
        if (go.name.Equals("GrayBackground") || go.name.Equals("RememberPasswordButton") || go.name.Equals("AutomaticLoginButton"))
            return;
        if (go.name.Equals("LoginButton") || go.name.Equals("RegisterButton"))
        {
            go.transform.GetChild(0).gameObject.SetActive(true);
            go.transform.GetChild(1).gameObject.SetActive(false);
        }
        Animation ani = go.transform.GetComponent<Animation>();
        if (ani != null)
        {
            ani.Play("ButtonOnclickUp");
        }
    }
    /// <summary>
    /// Empties the LG_ prompt texts and writes the given account number and password into the
    /// display texts unchanged.
    /// </summary>
    public void Register(string accountNumber, string password)
    {
        login_AccountLoginPanelUI.LG_InputAccountNumber.text = string.Empty;
        login_AccountLoginPanelUI.AN_Text.text = accountNumber;
        login_AccountLoginPanelUI.LG_InputPassword.text = string.Empty;
        login_AccountLoginPanelUI.P_Text.text = password;
    }
}
