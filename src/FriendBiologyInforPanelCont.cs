/*
 * Controls the detail popup that FriendBiologyPanelMgr opens when a list item is clicked. On Awake
 * it builds its view wrapper, wires its buttons and lays out the bottom area from the manager's
 * scrollviewType. It also freezes the manager's lists, and Close releases them again. Its buttons
 * use the same press protocol as the manager: pointer down arms isCanExecuteClickEvent, and a
 * click handler acts only if it is armed.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class FriendBiologyInforPanelCont : MonoBehaviour
{

    public FriendBiologyInforPanelUI friendBiologyInforPanelUI;
    private bool isOpen;
    private int lastChooseItemIndex = -1;
    private int currentChooseItemIndex = -1;
    private GameObject currentDownGo;
    /// <summary>
    /// One-shot gate. ButtonDownEvent arms it; it is cleared by a handled click, by leaving the
    /// button, or by a second touch.
    /// </summary>
    private bool isCanExecuteClickEvent;
    /// <summary>
    /// Makes the release animation play at most once per press, even when release, exit and
    /// multi-touch all fire.
    /// </summary>
    private bool isCanPlayUpAnim = true;

    /// <summary>
    /// CloseDrag here pairs with OpenDrag in Close, so the lists behind the popup cannot scroll
    /// while it is up.
    /// </summary>
    void Awake()
    {
        friendBiologyInforPanelUI = new FriendBiologyInforPanelUI(transform);
        AddButtonEvent();
        ShowInit();
        FriendBiologyPanelMgr.instance.CloseDrag();
        friendBiologyInforPanelUI.FriendBiologyInforAnim.Play("UIOpenAnimation");
    }

    void AddButtonEvent()
    {
        friendBiologyInforPanelUI.CloseButton.onClick.AddListener(Close);
        AddDownUpAndExitEvent(friendBiologyInforPanelUI.CloseButton);

        friendBiologyInforPanelUI.LeaveButton.onClick.AddListener(LeaveButton);
        AddDownUpAndExitEvent(friendBiologyInforPanelUI.LeaveButton);

        friendBiologyInforPanelUI.FightingButton.onClick.AddListener(FightingButton);
        AddDownUpAndExitEvent(friendBiologyInforPanelUI.FightingButton);
    }

    /// <summary>
    /// scrollviewType 0 (Drawing tab) hides the bottom area, 1 (Fighting) shows only FightingButton
    /// and 2 (Lease) shows only LeaveButton. Any other value leaves the prefab layout unchanged.
    /// </summary>
    void ShowInit()
    {
        switch (FriendBiologyPanelMgr.instance.scrollviewType)
        {
            case 0:           
                friendBiologyInforPanelUI.DownContent.gameObject.SetActive(false);
                break;
            case 1:             
                friendBiologyInforPanelUI.DownContent.gameObject.SetActive(true);
                friendBiologyInforPanelUI.FightingButton.gameObject.SetActive(true);
                friendBiologyInforPanelUI.LeaveButton.gameObject.SetActive(false);
                friendBiologyInforPanelUI.FB_LeaveBiologyHint.text = string.Format(MyDictionary.dicLanguageTable["FB_FightBiologyHint_1"][MyData.LanguageID], "选美比赛");
                break;
            case 2:
                friendBiologyInforPanelUI.DownContent.gameObject.SetActive(true);
                friendBiologyInforPanelUI.FightingButton.gameObject.SetActive(false);
                friendBiologyInforPanelUI.LeaveButton.gameObject.SetActive(true);
                friendBiologyInforPanelUI.FB_LeaveBiologyHint.text = MyDictionary.dicLanguageTable["FB_LeaveBiologyHint_1"][MyData.LanguageID];
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Once a second finger touches down, the pressed button springs back once and the pending
    /// click is cancelled.
    /// </summary>
    void Update()
    {
        if (!isOpen) return;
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

    /// <summary>
    /// Destroy takes effect at the end of the frame, so the lines after it still run.
    /// </summary>
    void Close()
    {
        if (!isCanExecuteClickEvent) return;
        isOpen = false;
        FriendBiologyPanelMgr.instance.OpenDrag();
        Destroy(gameObject);
        isCanExecuteClickEvent = false;
    }

    void LeaveButton()
    {
        if (!isCanExecuteClickEvent) return;

    }

    void FightingButton()
    {
        if (!isCanExecuteClickEvent) return;

    }

    /// <summary>
    /// Presses made with more than one touch are ignored. The gray backdrop gets no sound, and
    /// every press arms both flags.
    /// </summary>
    void ButtonDownEvent(GameObject go)
    {
        if (Input.touchCount > 1) return;
        currentDownGo = go;
        if (!go.name.Equals("GrayBackground"))
        {
            MusicController.instance.PlayPointMusic(20001);
        }
        ButtonDownAnim(go);
        isCanExecuteClickEvent = true;
        isCanPlayUpAnim = true;
    }

    /// <summary>
    /// Leaves the gate armed, so the click that ends this press can still act.
    /// </summary>
    void ButtonUpEvent(GameObject go)
    {
        if (isCanPlayUpAnim)
        {
            ButtonUpAnim(currentDownGo);
            isCanPlayUpAnim = false;
        }
    }

    /// <summary>
    /// Dragging off a button cancels the click. For example, press Close, slide off, then release:
    /// the up animation plays and Close returns early.
    /// </summary>
    void ButtonExitEvent(GameObject go)
    {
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
        if (go.name.Equals("GrayBackground")) return;
        Animation a = go.transform.GetComponent<Animation>();
        if (a != null)
        {
            a.Play("ButtonOnclickDown");
        }
    }

    /// <summary>
    /// currentDownGo is null until the first press, and Update can reach this method before one
    /// happens.
    /// </summary>
    void ButtonUpAnim(GameObject go)
    {
        if (go == null) return;
        if (go.name.Equals("GrayBackground")) return;
        Animation a = go.transform.GetComponent<Animation>();
        if (a != null)
        {
            a.Play("ButtonOnclickUp");
        }
    }
}
