/*
 * Controls the user agreement panel opened from the registration panel. Its two close buttons
 * destroy it, and its accept button marks the agreement accepted on Login_RegisterPanel.instance
 * before destroying it. Button handling mirrors the registration panel. A pointer down arms
 * isCanExecuteClickEvent and plays the press look, and up or exit plays the release look once.
 * Exit also disarms, and each onClick handler acts only while armed and then disarms.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class Login_UserAgreementPanel : MonoBehaviour
{
    /// <summary>
    /// Set in Awake; the last agreement panel to wake overwrites it.
    /// </summary>
    public static Login_UserAgreementPanel instance;

    private Login_UserAgreementPanelUI login_UserAgreementPanelUI;

    private int UserProtocolState;

    private bool isOpen = false;
    private int lastChooseItemIndex = -1;
    private int currentChooseItemIndex = -1;

    /// <summary>
    /// Press state shared by the event handlers: the pressed object, whether its release look may
    /// still play, and whether a click may act.
    /// </summary>
    private GameObject currentDownGo;
    private bool isCanPlayUpAnim = true;
    private bool isCanExecuteClickEvent = false;

    private void Awake()
    {
        instance = this;
        login_UserAgreementPanelUI = new Login_UserAgreementPanelUI(transform);
        AddButtonEvent();
        login_UserAgreementPanelUI.UserAgreementAnim.Play("UIOpenAnimation");
    }

    private void AddButtonEvent()
    {
        login_UserAgreementPanelUI.CloseButton_Big.onClick.AddListener(Close);
        AddDownUpAndExitEvent(login_UserAgreementPanelUI.CloseButton_Big);

        login_UserAgreementPanelUI.CloseButton_Small.onClick.AddListener(Close);
        AddDownUpAndExitEvent(login_UserAgreementPanelUI.CloseButton_Small);

        login_UserAgreementPanelUI.AcceptButton.onClick.AddListener(AcceptButton);
        AddDownUpAndExitEvent(login_UserAgreementPanelUI.AcceptButton);
    }

    private void Update()
    {
        if (!isOpen)
        {
            return;
        }
        // A second touch drops the pending click and plays the release look once.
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

    private void AcceptButton()
    {
        if (isCanExecuteClickEvent)
        {
            // Relies on the registration panel still existing, since its instance is only set in
            // its Awake; acceptance is set to 1 there, not toggled.
            Login_RegisterPanel.instance.AcceptAgreement();
            Destroy(this.gameObject);
            isCanExecuteClickEvent = false;
        }
    }

    private void ButtonDownEvent(GameObject go)
    {
        // Single-touch presses only; a press during multi-touch leaves the earlier press state
        // unchanged.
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
        if (go.name.Equals("GrayBackground"))
        {
            return;
        }
        // The accept button swaps child 0 for child 1 as its pressed look; ButtonUpAnim swaps them
        // back.
        if (go.name.Equals("AcceptButton"))
        {
            go.transform.GetChild(0).gameObject.SetActive(false);
            go.transform.GetChild(1).gameObject.SetActive(true);
        }
        Animation anim = go.transform.GetComponent<Animation>();
        if (anim != null)
        {
            anim.Play("ButtonOnclickDown");
        }
    }

    private void ButtonUpAnim(GameObject go)
    {
        // Guards the release path when no press has been recorded yet.
        if (go == null)
        {
            return;
        }
        if (go.name.Equals("GrayBackground"))
        {
            return;
        }
        if (go.name.Equals("AcceptButton"))
        {
            go.transform.GetChild(0).gameObject.SetActive(true);
            go.transform.GetChild(1).gameObject.SetActive(false);
        }

        Animation anim = go.transform.GetComponent<Animation>();
        if (anim != null)
        {
            anim.Play("ButtonOnclickUp");
        }
    }
}
