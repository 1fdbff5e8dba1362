/*
 * Drives the registration panel. It finds its widgets, wires each button, and tracks whether the
 * user agreement is accepted. On register it passes the typed account and password on and swaps
 * itself for the next panel. A pointer down (through EventTriggerListener) arms
 * isCanExecuteClickEvent and plays a press look. Up or exit plays the release look once, and exit
 * also disarms, so each onClick handler acts only while armed and then disarms. UserProtocolState
 * gates registration: its setter redraws the accept tick and the register button, and the
 * agreement panel sets it through AcceptAgreement.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class Login_RegisterPanel : MonoBehaviour
{
    /// <summary>
    /// Set in Awake so Login_UserAgreementPanel can reach the live panel through AcceptAgreement;
    /// the last panel to wake overwrites it.
    /// </summary>
    public static Login_RegisterPanel instance;

    private Login_RegisterPanelUI login_RegisterPanelUI;

    private int userProtocolState;

    /// <summary>
    /// 0 means the agreement is not accepted and any other value counts as accepted. The setter
    /// dereferences login_RegisterPanelUI, so it must not run before Awake builds it. With 0 the
    /// register button shows only child 2 and its Button component is disabled so onClick cannot
    /// fire. Otherwise child 0 shows, child 1 (the pressed look set by ButtonDownAnim) is hidden,
    /// and the button is enabled.
    /// </summary>
    public int UserProtocolState
    {
        set
        {
            userProtocolState = value;
            if (UserProtocolState == 0)
            {
                login_RegisterPanelUI.AAButton_YesImage.SetActive(false);
                login_RegisterPanelUI.RegisterButton.transform.GetChild(0).gameObject.SetActive(false);
                login_RegisterPanelUI.RegisterButton.transform.GetChild(1).gameObject.SetActive(false);
                login_RegisterPanelUI.RegisterButton.transform.GetChild(2).gameObject.SetActive(true);
                login_RegisterPanelUI.RegisterButton.enabled = false;
            }else
            {
                login_RegisterPanelUI.AAButton_YesImage.SetActive(true);
                login_RegisterPanelUI.RegisterButton.transform.GetChild(0).gameObject.SetActive(true);
                login_RegisterPanelUI.RegisterButton.transform.GetChild(1).gameObject.SetActive(false);
                login_RegisterPanelUI.RegisterButton.transform.GetChild(2).gameObject.SetActive(false);
                login_RegisterPanelUI.RegisterButton.enabled = true;
            }
        }

        get { return userProtocolState; }
    }

    private bool isOpen = false;
    private int lastChooseItemIndex = -1;
    private int currentChooseItemIndex = -1;
    private string accountNumber;
    private string password;

    /// <summary>
    /// Object of the latest single-touch press; release and exit animate this object rather than
    /// the one reporting the event.
    /// </summary>
    private GameObject currentDownGo;
    /// <summary>
    /// Lets the release look play once per press, whichever of up, exit or a second touch comes
    /// first.
    /// </summary>
    private bool isCanPlayUpAnim = true;
    /// <summary>
    /// Armed by a press and disarmed by exit, a second touch or a handled click, so a click acts
    /// only after a press that stayed on a button.
    /// </summary>
    private bool isCanExecuteClickEvent = false;

    private void Awake()
    {
        instance = this;
        login_RegisterPanelUI = new Login_RegisterPanelUI(transform);
        AddButtonEvent();
        login_RegisterPanelUI.AAButton_YesImage.SetActive(false);
        // Must follow the UI lookup above, since the setter uses it; the panel starts with the
        // agreement unaccepted and registration disabled.
        UserProtocolState = 0;
        login_RegisterPanelUI.RegisterAnim.Play("UIOpenAnimation");
    }

    private void AddButtonEvent()
    {
        login_RegisterPanelUI.CloseButton_Big.onClick.AddListener(Close);
        AddDownUpAndExitEvent(login_RegisterPanelUI.CloseButton_Big);

        login_RegisterPanelUI.CloseButton_Small.onClick.AddListener(Close);
        AddDownUpAndExitEvent(login_RegisterPanelUI.CloseButton_Small);

        login_RegisterPanelUI.AcceptAgreementButton.onClick.AddListener(AcceptAgreementButton);
        AddDownUpAndExitEvent(login_RegisterPanelUI.AcceptAgreementButton);

        login_RegisterPanelUI.UserProtocolButton.onClick.AddListener(UserProtocolButton);
        AddDownUpAndExitEvent(login_RegisterPanelUI.UserProtocolButton);

        login_RegisterPanelUI.RegisterButton.onClick.AddListener(RegisterButton);
        AddDownUpAndExitEvent(login_RegisterPanelUI.RegisterButton);
    }

    private void Update()
    {
        if (!isOpen)
        {
            return;
        }
        // A second finger cancels the current press: the release look plays once and the pending
        // click is dropped.
        if (Input.touchCount > 1)
        {
            if (isCanPlayUpAnim)
            {
                ButtonUpAnim(currentDownGo);
                isCanPlayUpAnim = false;
            }
            isCanExecuteClickEvent = false;
        }
    }

    private void Close()
    {
        if (isCanExecuteClickEvent)
        {
            Destroy(this.gameObject);
            isCanExecuteClickEvent = false;
        }
    }

    private void AcceptAgreementButton()
    {
        if (isCanExecuteClickEvent)
        {
            // Toggles acceptance: 0 becomes 1 and any other value becomes 0.
            if (UserProtocolState == 0)
            {
                UserProtocolState = 1;
            }else
            {
                UserProtocolState = 0;
            }
            isCanExecuteClickEvent = false;
        }
    }

    private void UserProtocolButton()
    {
        if (isCanExecuteClickEvent)
        {
            // Takes the agreement panel from the pool under the object tagged BeginnerCont and
            // attaches its controller, which wires that panel's buttons in its Awake.
            GameObject go = MyPoolManager.instance.GetGameObj("Login_UserAgreementPanel", GameObject.FindWithTag("BeginnerCont").transform);
            go.AddComponent<Login_UserAgreementPanel>();
            isCanExecuteClickEvent = false;
        }
    }

    private void RegisterButton()
    {
        if (isCanExecuteClickEvent)
        {
            // Registration is refused while the agreement is unaccepted.
            if (UserProtocolState == 0)
            {
                return;
            }
            // Reads the Text components shown inside the input fields, as located by
            // Login_RegisterPanelUI.
            accountNumber = login_RegisterPanelUI.AccountNumber_Text.text;
            password = login_RegisterPanelUI.Password_Text.text;
            Login_AccountLoginPanel.instance.Register(accountNumber, password);

            // After handing the credentials on, opens the personal information panel the same
            // pooled way and removes this panel.
            GameObject go = MyPoolManager.instance.GetGameObj("Login_PersonalInformationPanel", GameObject.FindWithTag("BeginnerCont").transform);
            go.AddComponent<Login_PersonalInformationPanel>();
            Destroy(this.gameObject);
            isCanExecuteClickEvent = false;
        }
    }

    private void ButtonDownEvent(GameObject go)
    {
        // Presses made during a multi-touch are ignored entirely, leaving the earlier press state
        // as it was.
        if (Input.touchCount <= 1)
        {
            currentDownGo = go;
            // The gray background, which is the large close area, gets no click sound.
            if (!go.name.Equals("GrayBackground"))
            {
                MusicController.instance.PlayPointMusic(20001);
            }

            ButtonDownAnim(go);
            isCanExecuteClickEvent = true;
            isCanPlayUpAnim = true;
        }
    }

    private void ButtonUpEvent(GameObject go)
    {
        if (isCanPlayUpAnim)
        {
            ButtonUpAnim(currentDownGo);
            isCanPlayUpAnim = false;
        }
    }

    private void ButtonExitEvent(GameObject go)
    {
        if (isCanPlayUpAnim)
        {
            ButtonUpAnim(currentDownGo);
            isCanPlayUpAnim = false;
            isCanExecuteClickEvent = false;
        }
    }

    private void AddDownUpAndExitEvent(Button button)
    {
        EventTriggerListener.Get(button.gameObject).onDown = ButtonDownEvent;
        EventTriggerListener.Get(button.gameObject).onUp = ButtonUpEvent;
        EventTriggerListener.Get(button.gameObject).onExit = ButtonExitEvent;
    }

    private void ButtonDownAnim(GameObject go)
    {
        // These three targets get no press look at all.
        if (go.name.Equals("GrayBackground") || go.name.Equals("UserProtocolButton") || go.name.Equals("AcceptAgreementButton"))
        {
            return;
        }

        // While registration is disabled the register button keeps showing child 2 and is left
        // untouched; otherwise child 0 gives way to child 1 for the pressed look.
        if (go.name.Equals("RegisterButton"))
        {
            if (UserProtocolState == 0)
            {
                return;
            }
            go.transform.GetChild(0).gameObject.SetActive(false);
            go.transform.GetChild(1).gameObject.SetActive(true);
        }
        // The press animation plays only on objects that carry an Animation component.
        Animation anim = go.transform.GetComponent<Animation>();
        if (anim != null)
        {
            anim.Play("ButtonOnclickDown");
        }
    }

    private void ButtonUpAnim(GameObject go)
    {
        // currentDownGo is null until the first press, and a second touch in Update can reach here
        // before one.
        if (go == null)
        {
            return;
        }
        if (go.name.Equals("GrayBackground") || go.name.Equals("UserProtocolButton") || go.name.Equals("AcceptAgreementButton"))
        {
            return;
        }
        
        // Restores child 0 in place of the pressed child 1, again only while registration is
        // enabled.
        if (go.name.Equals("RegisterButton"))
        {
            if (UserProtocolState == 0)
            {
                return;
            }
            go.transform.GetChild(0).gameObject.SetActive(true);
            go.transform.GetChild(1).gameObject.SetActive(false);
        }
        Animation anim = go.transform.GetComponent<Animation>();
        if (anim != null)
        {
            anim.Play("ButtonOnclickUp");
        }
    }

    /// <summary>
    /// Called by the agreement panel's accept button; sets acceptance to 1 regardless of the
    /// current state, unlike the toggle.
    /// </summary>
    public void AcceptAgreement()
    {
        login_RegisterPanelUI.AAButton_YesImage.SetActive(true);
        UserProtocolState = 1;
    }
}
