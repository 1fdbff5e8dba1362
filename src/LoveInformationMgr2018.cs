/*
 * An information panel that is hidden and shown by scale rather than destroyed. OnInit builds a
 * LoveInformationUI wrapper around the prefab and wires the two close buttons and the invite
 * button. Awake registers the panel in MyDictionary.dicOpenedUI, plays the open animation and
 * marks it open. Close_1 scales it to zero and restores camera movement, while OpenAgain restores
 * the scale, stops the camera and replays the animation. Clicks use the same single-touch press
 * and release gating as the other popups. The invite button only shows a hint.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class LoveInformationMgr2018 : BaseUI, UIMgr.ILoadUIListener
{
    public static LoveInformationMgr2018 Instance;
    public LoveInformationUI loveInformationUI;
    /// <summary>
    /// False while hidden; Update does nothing then, since a zero-scaled panel still gets Update
    /// calls.
    /// </summary>
    private bool isOpen;
    private int lastChooseItemIndex = -1;
    private int currentChooseItemIndex = -1;

    protected override void OnInit()
    {
        base.OnInit();
        loveInformationUI = new LoveInformationUI(transform);
        AddButtonEvent();
    }
    void Awake()
    {
        Instance = this;
        // The key check keeps a second Awake from adding a duplicate entry.
        if (!MyDictionary.dicOpenedUI.ContainsKey("LoveInformationMgr2018"))
        {
            MyDictionary.dicOpenedUI.Add("LoveInformationMgr2018", transform);
        }
        // loveInformationUI comes from OnInit, which must therefore run before Awake.
        loveInformationUI.LoveInformationAnim.Play("UIOpenAnimation");
        isOpen = true;
    }
    /// <summary>
    ///  add click event
    /// </summary>
    private void AddButtonEvent()
    {
        loveInformationUI.CloseButton_Big.onClick.AddListener(Close);
        AddDownUpAndExitEvent(loveInformationUI.CloseButton_Big);
        loveInformationUI.CloseButton_Small.onClick.AddListener(Close);
        AddDownUpAndExitEvent(loveInformationUI.CloseButton_Small);

        loveInformationUI.GoToInviteButton.onClick.AddListener(GoToInvite);
        AddDownUpAndExitEvent(loveInformationUI.GoToInviteButton);
    }

    /// <summary>
    /// Reverses Close_1: full scale, camera movement off, open animation replayed.
    /// </summary>
    public void OpenAgain()
    {
        //OpenAnim
        isOpen = true;
        MyCameraCollerNew.Instance.IsCameraMove = false;
        transform.localScale = Vector3.one;
        loveInformationUI.LoveInformationAnim.Play("UIOpenAnimation");

    }

    void Update()
    {
        if (!isOpen)
        {
            return;
        }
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
            Close_1();
        }
    }
    /// <summary>
    /// Public and ungated, so other code can hide the panel without a click; it also drops any
    /// pending click.
    /// </summary>
    public void Close_1()
    {
        MyCameraCollerNew.Instance.IsCameraMove = true;
        transform.localScale = Vector3.zero;
        isOpen = false;
        isCanExecuteClickEvent = false;
    }
    private void GoToInvite()
    {
        if (isCanExecuteClickEvent)
        {
            // Shows a fixed hint text and consumes the click so that one press gives one hint.
            WaitOpenHint.Instance.TextHint("该功能暂未开放");
            isCanExecuteClickEvent = false;
        }
    }
    #region AddListener
    //btnDown
    GameObject currentDownGo = null;
    bool isCanExecuteClickEvent = false;
    private bool isCanPlayUpAnim = true;

    /// <summary>
    /// btn_down 
    /// </summary>
    /// <param name="go"></param>
    private void ButtonDownEvent(GameObject go)
    {
        if (Input.touchCount <= 1)
        {
            // Remembered so the up and exit handlers animate the pressed button even if the event
            // comes from elsewhere.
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
    /// btnUp 
    /// </summary>
    /// <param name="go"></param>
    private void ButtonUpEvent(GameObject go)
    {
        if (isCanPlayUpAnim)
        {
            ButtonUpAnim(currentDownGo);
            isCanPlayUpAnim = false;
        }
    }
    /// <summary>
    /// btn_exit  
    /// </summary>
    /// <param name="go"></param>
    private void ButtonExitEvent(GameObject go)
    {
        if (isCanPlayUpAnim)
        {
            ButtonUpAnim(currentDownGo);
            // Leaving the button cancels the click, so releasing elsewhere does nothing.
            isCanPlayUpAnim = false;
            isCanExecuteClickEvent = false;
        }
    }

    /// <summary>
    /// add these events
    /// </summary>
    /// <param name="button"></param>
    private void AddDownUpAndExitEvent(Button button)
    {
        EventTriggerListener.Get(button.gameObject).onDown = ButtonDownEvent;
        EventTriggerListener.Get(button.gameObject).onUp = ButtonUpEvent;
        EventTriggerListener.Get(button.gameObject).onExit = ButtonExitEvent;
    }
    /// <summary>
    ///buttonDownAnim
    /// </summary>
    /// <param name="go"></param>
    private void ButtonDownAnim(GameObject go)
    {
        // The gray background and close buttons have no press animation; every other button needs
        // an Animation component with the ButtonOnclickDown clip.
        if (go.name.Equals("GrayBackground") || go.name.Equals("CloseButton"))
        {
            return;
        }
        if (go.name.Equals("GoToInviteButton"))
        {
            // The invite button swaps its first two children while pressed, and ButtonUpAnim swaps
            // them back.
            go.transform.GetChild(0).gameObject.SetActive(false);
            go.transform.GetChild(1).gameObject.SetActive(true);
        }
        go.transform.GetComponent<Animation>().Play("ButtonOnclickDown");
    }
    /// <summary>
    /// buttonUpAnim
    /// </summary>
    /// <param name="go"></param>
    private void ButtonUpAnim(GameObject go)
    {
        // currentDownGo is null until the first press, so a release or a second finger before any
        // press returns here.
        if (go == null)
        {
            return;
        }
        if (go.name.Equals("GrayBackground") || go.name.Equals("CloseButton"))
        {
            return;
        }
        if (go.name.Equals("GoToInviteButton"))
        {

            go.transform.GetChild(0).gameObject.SetActive(true);
            go.transform.GetChild(1).gameObject.SetActive(false);
        }
        go.transform.GetComponent<Animation>().Play("ButtonOnclickUp");
    }
    #endregion

    public void Failure()
    {
    }

    public void FiniSh(BaseUI ui)
    {
    }
}
