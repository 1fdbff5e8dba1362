/*
 * Runs the share panel: OnInit builds the UI wrapper and wires a close button and six other
 * buttons. It uses the same press state as the seven-day panel. ButtonDownEvent arms a click;
 * release, exit or a second touch disarm it. Each click handler acts only while armed and then
 * disarms. Closing clears isOpen, which stops Update from watching touches, and destroys the panel
 * by name.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

/// <summary>分享界面</summary>
public class SharePanel2018Mgr : BaseUI, UIMgr.ILoadUIListener
{
    public static SharePanel2018Mgr instance;
    public SharePanel2018UI sharePanel2018UI;

    private bool isOpen = false;
    private GameObject currentDownGo;
    private bool isCanExecuteClickEvent;

    int lastChooseItemIndex = -1;
    int currentChooseItemIndex = -1;
    bool isCanPlayUpAnim = true;

    /// <summary>
    /// Buttons are wired directly here with no frame delay, right after the UI wrapper they read is
    /// built.
    /// </summary>
    protected override void OnInit()
    {
        base.OnInit();
        sharePanel2018UI = new SharePanel2018UI(transform);
        AddButtonEvent();
    }

    void Awake()
    {
        // isOpen is set here and cleared only by Close.
        instance = this;
        isOpen = true;
    }

    void AddButtonEvent()
    {
        sharePanel2018UI.CloseButton_Small.onClick.AddListener(Close);
        AddDownUpAndExitEvent(sharePanel2018UI.CloseButton_Small);

        sharePanel2018UI.LastButton.onClick.AddListener(LastButton);
        AddDownUpAndExitEvent(sharePanel2018UI.LastButton);

        sharePanel2018UI.NextButton.onClick.AddListener(NextButton);
        AddDownUpAndExitEvent(sharePanel2018UI.NextButton);

        sharePanel2018UI.WeCharButton.onClick.AddListener(WeCharButton);
        AddDownUpAndExitEvent(sharePanel2018UI.WeCharButton);

        sharePanel2018UI.MomentsButton.onClick.AddListener(MomentsButton);
        AddDownUpAndExitEvent(sharePanel2018UI.MomentsButton);

        sharePanel2018UI.QQButton.onClick.AddListener(QQButton);
        AddDownUpAndExitEvent(sharePanel2018UI.QQButton);

        sharePanel2018UI.MicroblogButton.onClick.AddListener(MicroblogButton);
        AddDownUpAndExitEvent(sharePanel2018UI.MicroblogButton);
    }

    void Update()
    {
        // Once the panel is closed, multi-touch is no longer tracked.
        if (!isOpen)
        {
            return;
        }

        // A second finger cancels the current press: the up animation plays once and the pending
        // click is disarmed.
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

    /// <summary>关闭分享界面</summary>
    void Close()
    {
        // A click whose press was cancelled by a second touch or by leaving the button does
        // nothing here.
        if (isCanExecuteClickEvent)
        {
            isOpen = false;
            UIMgr.Instance.DestroyUI(transform.name);
            isCanExecuteClickEvent = false;
        }
    }

    /// <summary>
    /// Like the five handlers after it, this body only consumes the armed press, disarming it so
    /// one press triggers at most one action.
    /// </summary>
    void LastButton()
    {
        if (isCanExecuteClickEvent)
        {

            isCanExecuteClickEvent = false;
        }
    }

    void NextButton()
    {
        if (isCanExecuteClickEvent)
        {

            isCanExecuteClickEvent = false;
        }
    }

    void WeCharButton()
    {
        if (isCanExecuteClickEvent)
        {
            
            isCanExecuteClickEvent = false;
        }
    }

    void MomentsButton()
    {
        if (isCanExecuteClickEvent)
        {

            isCanExecuteClickEvent = false;
        }
    }

    void QQButton()
    {
        if (isCanExecuteClickEvent)
        {

            isCanExecuteClickEvent = false;
        }
    }

    void MicroblogButton()
    {
        if (isCanExecuteClickEvent)
        {

            isCanExecuteClickEvent = false;
        }
    }

    void ButtonDownEvent(GameObject go)
    {
        // Presses made while more than one finger is touching are ignored and leave the previous
        // press state unchanged.
        if (Input.touchCount > 1)
        {
            return;
        }
        currentDownGo = go;
        if (!go.name.Equals("GrayBackground"))
        {
            MusicController.instance.PlayPointMusic(20001);
        }
        ButtonDownAnim(go);
        // Arming both flags is what allows the next click handler to act and the up animation to
        // play once.
        isCanExecuteClickEvent = true;
        isCanPlayUpAnim = true;
    }

    void ButtonUpEvent(GameObject go)
    {
        if (isCanPlayUpAnim)
        {
            ButtonUpAnim(currentDownGo);
            isCanPlayUpAnim = false;
        }
    }

    void ButtonExitEvent(GameObject go)
    {
        // Leaving the button before release cancels its click; after the up animation has played,
        // this does nothing.
        if (isCanPlayUpAnim)
        {
            ButtonUpAnim(currentDownGo);
            isCanPlayUpAnim = false;
            isCanExecuteClickEvent = false;
        }
    }

    void AddDownUpAndExitEvent(Button button)
    {
        EventTriggerListener.Get(button.gameObject).onDown = ButtonDownEvent;
        EventTriggerListener.Get(button.gameObject).onUp = ButtonUpEvent;
        EventTriggerListener.Get(button.gameObject).onExit = ButtonExitEvent;
    }

    void ButtonDownAnim(GameObject go)
    {
        // Unlike the seven-day panel, every button except GrayBackground animates here, including
        // the close button, whenever it has an Animation component.
        if (go.name.Equals("GrayBackground"))
        {
            return;
        }
        Animation ani = go.transform.GetComponent<Animation>();
        if (ani != null)
        {
            ani.Play("ButtonOnclickDown");
        }
    }

    void ButtonUpAnim(GameObject go)
    {
        // currentDownGo is null until the first press, for example when a second touch arrives
        // before any button was pressed.
        if (go == null)
        {
            return;
        }
        if (go.name.Equals("GrayBackground"))
        {
            return;
        }
        Animation ani = go.transform.GetComponent<Animation>();
        if (ani != null)
        {
            ani.Play("ButtonOnclickUp");
        }
    }

    public void Failure()
    {

    }

    public void FiniSh(BaseUI ui)
    {

    }
}
