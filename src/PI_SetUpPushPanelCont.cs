/*
 * Runs a push-settings panel with the same open, close and press-gating pattern as the portrait
 * panel. FirstOpen builds a PI_SetUpPushPanelUI of cached references, wires the two close buttons,
 * and adds a PushpanelController to each row under the scroll content. A single-finger press arms
 * isCanExecuteClickEvent; a second touch, sliding off, or a close clears it. Close hides the panel
 * by zero scale and deactivation, and OpenAgain reverses that.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class PI_SetUpPushPanelCont : MonoBehaviour {
    public static PI_SetUpPushPanelCont Instance;
    public PI_SetUpPushPanelUI pI_SetUpPushPanelUI;

    bool isOpen;
    bool isShowOtherWindow;
    int lastChooseItemIndex = -1;
    int currentChooseItemIndex = -1;

    /// <summary>
    /// Last pressed button; release animations target it rather than the object reporting the
    /// event.
    /// </summary>
    GameObject currentDownGo;

    /// <summary>
    /// Lets the release animation run once per press, whichever of up, exit or multi-touch comes
    /// first.
    /// </summary>
    bool isCanPlayUpAnim = true;

    /// <summary>
    /// Close acts only while this is true, meaning a single-finger press began and was not
    /// cancelled.
    /// </summary>
    bool isCanExecuteClickEvent;

    /// <summary>
    /// Must run before OpenAgain, since it creates the UI holder and attaches the row controllers.
    /// </summary>
    public void FirstOpen()
    {
        Instance = this;
        pI_SetUpPushPanelUI = new PI_SetUpPushPanelUI(this.transform);
        AddButtonEvent();
      
        pI_SetUpPushPanelUI.SetUpPush.gameObject.SetActive(true);
        // The guard avoids a duplicate-key exception from Dictionary.Add.
        if (!MyDictionary.dicOpenedUI.ContainsKey("PI_SetUpPushPanelCont"))
        {
            MyDictionary.dicOpenedUI.Add("PI_SetUpPushPanelCont", this.transform);
        }
        isCanExecuteClickEvent = true;
       
        pI_SetUpPushPanelUI.SetUpPushAnim.Play("UIOpenAnimation");
        isOpen = true;
        SetUpPanel();
    }

    void AddButtonEvent()
    {
        pI_SetUpPushPanelUI.CloseButton_Big.onClick.AddListener(Close);
        AddDownUpAndExitEvent(pI_SetUpPushPanelUI.CloseButton_Big);

        pI_SetUpPushPanelUI.CloseButton_Small.onClick.AddListener(Close);
        AddDownUpAndExitEvent(pI_SetUpPushPanelUI.CloseButton_Small);

    }

    /// <summary>
    /// Undoes Close only; rows and listeners from FirstOpen are reused.
    /// </summary>
    public void OpenAgain()
    {
        pI_SetUpPushPanelUI.SetUpPush.gameObject.SetActive(true);
        transform.localScale = Vector3.one;
        
        pI_SetUpPushPanelUI.SetUpPushAnim.Play("UIOpenAnimation");
        isOpen = true;
        isCanExecuteClickEvent = true;
    }

    /// <summary>
    /// One controller per existing child, so five rows in the content get five controllers.
    /// </summary>
    void SetUpPanel(){
		for(int i=0;i<pI_SetUpPushPanelUI.pushContent.childCount;i++){
			pI_SetUpPushPanelUI.pushContent.GetChild(i).gameObject.AddComponent<PushpanelController>();
		}
	}

    void Update()
    {
        if (isOpen)
        {
            // A second finger cancels the press: the release animation is finished and close
            // clicks are blocked until a new single-finger press.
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
    }


    /// <summary>
    /// The component stays enabled after this; Update just does nothing while isOpen is false.
    /// </summary>
    void Close()
    {
        if (isCanExecuteClickEvent)
        {
            transform.localScale = Vector3.zero;
            isOpen = false;
            pI_SetUpPushPanelUI.SetUpPush.gameObject.SetActive(false);
            isCanExecuteClickEvent = false;
        }
    }

  
    void ButtonDownEvent(GameObject go)
    {
        // Multi-finger presses are ignored. Sound 20001 plays for every button except the gray
        // background.
        if (Input.touchCount <= 1)
        {
            currentDownGo=go;
            if (!go.name.Equals("GrayBackground"))
            {
                MusicController.instance.PlayPointMusic(20001);
            }
            ButtonDownAnim(go);
            isCanExecuteClickEvent = true;
            isCanPlayUpAnim = true;
        }
    }

    void ButtonUpEvent(GameObject go)
    {
        if (isCanPlayUpAnim)
        {
            ButtonUpAnim(currentDownGo);
            isCanPlayUpAnim = false;
        }
    }

    /// <summary>
    /// Sliding off the pressed button cancels its click.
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

    /// <summary>
    /// The gray background and the close button skip press animations here.
    /// </summary>
    void ButtonDownAnim(GameObject go)
    {
        if (go.name.Equals("GrayBackground") || go.name.Equals("CloseButton"))
        {
            return;
        }
        if (go.name.Equals("BindingConfirmButton"))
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

    /// <summary>
    /// Returns early when nothing has been pressed yet, such as a two-finger touch before any
    /// press.
    /// </summary>
    void ButtonUpAnim(GameObject go)
    {
        if (go == null)
        {
            return;
        }

        if (go.name.Equals("GrayBackground") || go.name.Equals("CloseButton"))
        {
            return;
        }
        if (go.name.Equals("BindingConfirmButton"))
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




public class PI_SetUpPushPanelUI
{
    public Transform PI_SetUpPushPanel;
    public Transform pushContent;

    public Transform SetUpPush;
    public Animation SetUpPushAnim;
    public Button CloseButton_Big;
    public Button CloseButton_Small;
    public Button BindingConfirmButton;
    public Button SendVerificationCodeButton;

    /// <summary>
    /// Only SetUpPush, its animation, the content path and the two close buttons are resolved; a
    /// missing path makes Find return null and the following call throw.
    /// </summary>
    public PI_SetUpPushPanelUI(Transform trans)
    {
        PI_SetUpPushPanel = trans;

        SetUpPush = PI_SetUpPushPanel.Find("SetUpPush");
        SetUpPushAnim = SetUpPush.GetComponent<Animation>();
        pushContent=SetUpPush.Find("ScrollView/Viewport/Content");
        CloseButton_Big = PI_SetUpPushPanel.Find("GrayBackground").GetComponent<Button>();
        CloseButton_Small = SetUpPush.Find("CloseButton").GetComponent<Button>();
    }
}
