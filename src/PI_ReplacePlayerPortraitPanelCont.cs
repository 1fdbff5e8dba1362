/*
 * Runs a portrait-picker panel. FirstOpen builds a PI_ReplacePlayerPortraitPanelUI of cached
 * references, fills the scroll content with one pooled item per entry in dic_myHeadImg, and wires
 * every button. Selecting an item marks it, and the confirm button writes its name to
 * MyData.player.PlayerPic and refreshes other screens. Every click handler is gated by a shared
 * isCanExecuteClickEvent flag: a single-finger press sets it, and a second finger, dragging off
 * the button, or any handler running clears it. Close hides the panel by zero scale and
 * deactivation, and OpenAgain reverses that.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class PI_ReplacePlayerPortraitPanelCont : MonoBehaviour {
    /// <summary>
    /// Assigned in FirstOpen rather than Awake, so it stays null until the panel has been opened
    /// once.
    /// </summary>
    public static PI_ReplacePlayerPortraitPanelCont Instance;
    public PI_ReplacePlayerPortraitPanelUI pI_ReplacePlayerPortraitPanelUI;

    bool isOpen;
    bool isShowOtherWindow;
    int lastChooseItemIndex = -1;
    int currentChooseItemIndex = -1;

    /// <summary>
    /// Button transform of the currently marked portrait item. Its name is the image name set in
    /// AddButtonEvent, which BindingConfirmButton copies into PlayerPic; null means nothing is
    /// picked yet.
    /// </summary>
    Transform lastChoosePortraitItemBtn;

    /// <summary>
    /// Object of the latest accepted press; up and exit animations target this rather than the
    /// object reporting the event.
    /// </summary>
    GameObject currentDownGo;

    /// <summary>
    /// Makes the release animation play once per press, whichever of up, exit or a multi-touch in
    /// Update reaches it first.
    /// </summary>
    bool isCanPlayUpAnim = true;

    /// <summary>
    /// Click gate: set by a single-finger press, cleared once any handler acts, on exit, or when a
    /// second touch appears.
    /// </summary>
    bool isCanExecuteClickEvent;

    /// <summary>
    /// Must run before OpenAgain or any handler, since it creates the UI holder they all
    /// dereference.
    /// </summary>
    public void FirstOpen()
    {
        Instance = this;
        pI_ReplacePlayerPortraitPanelUI = new PI_ReplacePlayerPortraitPanelUI(this.transform);
        pI_ReplacePlayerPortraitPanelUI.ImgHead.sprite=MyPoolManager.instance.GetSprite(MyData.player.PlayerPic);
        AddButtonEvent();
        pI_ReplacePlayerPortraitPanelUI.ReplacePlayerPortrait.gameObject.SetActive(true);
        // The guard keeps Dictionary.Add from throwing on a duplicate key if the panel is
        // registered again.
        if (!MyDictionary.dicOpenedUI.ContainsKey("PI_ReplacePlayerPortraitPanelCont"))
        {
            MyDictionary.dicOpenedUI.Add("PI_ReplacePlayerPortraitPanelCont", this.transform);
        }
        isCanExecuteClickEvent = true;
       
        pI_ReplacePlayerPortraitPanelUI.ReplacePlayerPortraitAnim.Play("UIOpenAnimation");
        isOpen = true;
    }

    void AddButtonEvent()
    {
        pI_ReplacePlayerPortraitPanelUI.CloseButton_Big.onClick.AddListener(Close);
        AddDownUpAndExitEvent(pI_ReplacePlayerPortraitPanelUI.CloseButton_Big);

        pI_ReplacePlayerPortraitPanelUI.CloseButton_Small.onClick.AddListener(Close);
        AddDownUpAndExitEvent(pI_ReplacePlayerPortraitPanelUI.CloseButton_Small);

        pI_ReplacePlayerPortraitPanelUI.BindingConfirmButton.onClick.AddListener(BindingConfirmButton);
        AddDownUpAndExitEvent(pI_ReplacePlayerPortraitPanelUI.BindingConfirmButton);

        pI_ReplacePlayerPortraitPanelUI.UseQQPortraitButton.onClick.AddListener(UseQQPortraitButton);
        AddDownUpAndExitEvent(pI_ReplacePlayerPortraitPanelUI.UseQQPortraitButton);

        pI_ReplacePlayerPortraitPanelUI.UseWeChatPortraitButton.onClick.AddListener(UseWeChatPortraitButton);
        AddDownUpAndExitEvent(pI_ReplacePlayerPortraitPanelUI.UseWeChatPortraitButton);

        pI_ReplacePlayerPortraitPanelUI.UploadPortraitButton.onClick.AddListener(UploadPortraitButton);
        AddDownUpAndExitEvent(pI_ReplacePlayerPortraitPanelUI.UploadPortraitButton);

        // Each key yields one pooled item under PlayerPortraitContent, so three stored head images
        // give three selectable portraits.
        foreach (string key in MyData.sqliteDIC.dic_myHeadImg.Keys)
        {
            Transform go = MyPoolManager.instance.GetGameObj("PI_ChoosePortraitItem", pI_ReplacePlayerPortraitPanelUI.PlayerPortraitContent).transform;
            PI_ChoosePortraitItemUI pI_ChoosePortraitItemUI = new PI_ChoosePortraitItemUI(go);

            pI_ChoosePortraitItemUI.imageHead.sprite = MyPoolManager.instance.GetSprite(MyData.sqliteDIC.dic_myHeadImg[key].imgName);
            // Child 0 carries the item's Button, so naming it after the image lets the selection
            // be read back from the button's transform name alone.
            go.GetChild(0).name = MyData.sqliteDIC.dic_myHeadImg[key].imgName;

            // The lambda captures the per-iteration local, so every listener passes its own item's
            // button.
            pI_ChoosePortraitItemUI.PortraitItemBtn.onClick.AddListener(() => { ChoosePortraitItem(pI_ChoosePortraitItemUI.PortraitItemBtn); });
            AddDownUpAndExitEvent(pI_ChoosePortraitItemUI.PortraitItemBtn);
        }
    }

    /// <summary>
    /// Restores what Close undid, scale, active state and the open flag, without rebuilding items
    /// or listeners.
    /// </summary>
    public void OpenAgain()
    {
        pI_ReplacePlayerPortraitPanelUI.ReplacePlayerPortrait.gameObject.SetActive(true);
        transform.localScale = Vector3.one;
        
        pI_ReplacePlayerPortraitPanelUI.ReplacePlayerPortraitAnim.Play("UIOpenAnimation");
        isOpen = true;
        isCanExecuteClickEvent = true;
    }



    void Update()
    {
        if (isOpen)
        {
            // Two or more touches cancel the current press: the release animation is finished and
            // no click may act until a new single-finger press.
            if (Input.touchCount > 1)
            {
                if (isCanPlayUpAnim)
                {
                    // Before any press currentDownGo is null; ButtonUpAnim returns early on null
                    // for that case.
                    ButtonUpAnim(currentDownGo);
                    isCanPlayUpAnim = false;
                }
                isCanExecuteClickEvent = false;
            }
        }
    }


    /// <summary>
    /// Hidden by zero scale plus deactivating the content; the component keeps running, but Update
    /// does nothing while isOpen is false.
    /// </summary>
    void Close()
    {
        if (isCanExecuteClickEvent)
        {
            transform.localScale = Vector3.zero;
            isOpen = false;
            pI_ReplacePlayerPortraitPanelUI.ReplacePlayerPortrait.gameObject.SetActive(false);
            isCanExecuteClickEvent = false;
        }
    }

    void BindingConfirmButton()
    {
        if (isCanExecuteClickEvent)
        {
            // Acts only when a portrait is marked and differs from the current one; picking the
            // portrait already in use changes nothing.
            if (lastChoosePortraitItemBtn!=null && !MyData.player.PlayerPic.Equals(lastChoosePortraitItemBtn.name))
            {
                MyData.player.PlayerPic = lastChoosePortraitItemBtn.name;
                pI_ReplacePlayerPortraitPanelUI.ImgHead.sprite = MyPoolManager.instance.GetSprite(MyData.player.PlayerPic);

                MyGDEController.ChangeGold();
                MainInterfaceNew.Instance.FFlushHead();
                PersonalInformation2018Mgr.Instance.PersonalInforPanel();
                // Close runs while the gate is still true, so its own check passes; clearing the
                // gate afterwards also covers the no-change path.
                Close();
            }

            isCanExecuteClickEvent = false;
        }
    }

    void UseQQPortraitButton()
    {
        if (isCanExecuteClickEvent)
        {
            isCanExecuteClickEvent = false;
        }
    }

    void UseWeChatPortraitButton()
    {
        if (isCanExecuteClickEvent)
        {
            isCanExecuteClickEvent = false;
        }
    }

    void UploadPortraitButton()
    {
       
    }

    /// <summary>
    /// Clears the old item's highlight before marking the new one, so at most one selectedImage is
    /// visible.
    /// </summary>
    void ChoosePortraitItem(Button btn)
    {
        if (isCanExecuteClickEvent)
        {
            if (lastChoosePortraitItemBtn != null)
            {
                lastChoosePortraitItemBtn.Find("selectedImage").gameObject.SetActive(false);
            }
            lastChoosePortraitItemBtn = btn.transform;
            lastChoosePortraitItemBtn.Find("selectedImage").gameObject.SetActive(true);
            isCanExecuteClickEvent = false;
        }
    }






    /// <summary>
    /// Ignored when more than one finger is down. Sound 20001 plays for every button except the
    /// gray background, and the press re-arms both the click gate and the release animation.
    /// </summary>
    void ButtonDownEvent(GameObject go)
    {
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
    /// Sliding off the pressed button ends the press and cancels its click.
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

    /// <summary>
    /// Each button gets the same three handlers; they all share currentDownGo and the two flags, so
    /// one press is tracked at a time.
    /// </summary>
    void AddDownUpAndExitEvent(Button button)
    {
        EventTriggerListener.Get(button.gameObject).onDown = ButtonDownEvent;
        EventTriggerListener.Get(button.gameObject).onUp = ButtonUpEvent;
        EventTriggerListener.Get(button.gameObject).onExit = ButtonExitEvent;
    }

    /// <summary>
    /// Objects with these names get no press feedback.
    /// </summary>
    void ButtonDownAnim(GameObject go)
    {
        if (go.name.Equals("GrayBackground") || go.name.Equals("CloseButton") || go.name.Equals("PortraitItem"))
        {
            return;
        }
        // The confirm button shows its pressed look by swapping child 0 for child 1; ButtonUpAnim
        // swaps them back.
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

    void ButtonUpAnim(GameObject go)
    {
        if (go == null)
        {
            return;
        }

        if (go.name.Equals("GrayBackground") || go.name.Equals("CloseButton") || go.name.Equals("PortraitItem"))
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




/// <summary>
/// Looks up fixed hierarchy paths once; if a path is missing, Find returns null and the following
/// GetComponent call throws.
/// </summary>
public class PI_ReplacePlayerPortraitPanelUI
{
    public Transform PI_ReplacePlayerPortraitPanel;

    public Button CloseButton_Big;

    public Transform ReplacePlayerPortrait;
    public Animation ReplacePlayerPortraitAnim;
    public MyScrollViewNew PlayerPortraitScroll;
    public Transform PlayerPortraitContent;
    public Button CloseButton_Small;
    public Button BindingConfirmButton;
    public Button UseQQPortraitButton;
    public Button UseWeChatPortraitButton;
    public Button UploadPortraitButton;

    public Image ImgHead;

    public PI_ReplacePlayerPortraitPanelUI(Transform trans)
    {
        PI_ReplacePlayerPortraitPanel = trans;
        CloseButton_Big = PI_ReplacePlayerPortraitPanel.Find("GrayBackground").GetComponent<Button>();

        ReplacePlayerPortrait = PI_ReplacePlayerPortraitPanel.Find("ReplacePlayerPortrait");
        ReplacePlayerPortraitAnim = ReplacePlayerPortrait.GetComponent<Animation>();
        PlayerPortraitScroll = ReplacePlayerPortrait.Find("PlayerPortraitScroll").GetComponent<MyScrollViewNew>();
        PlayerPortraitContent = ReplacePlayerPortrait.Find("PlayerPortraitScroll/Viewport/PlayerPortraitContent");
        CloseButton_Small = ReplacePlayerPortrait.Find("CloseButton").GetComponent<Button>();
        BindingConfirmButton = ReplacePlayerPortrait.Find("BindingConfirmButton").GetComponent<Button>();
        UseQQPortraitButton = ReplacePlayerPortrait.Find("UseQQPortraitButton").GetComponent<Button>();
        UseWeChatPortraitButton = ReplacePlayerPortrait.Find("UseWeChatPortraitButton").GetComponent<Button>();
        UploadPortraitButton = ReplacePlayerPortrait.Find("UploadPortraitButton").GetComponent<Button>();

        ImgHead= ReplacePlayerPortrait.Find("PlayerPortrait/PlayerPortrait").GetComponent<Image>();


    }


}



/// <summary>
/// Wraps one pooled list item whose button, highlight and head image all sit under child 0.
/// </summary>
public class PI_ChoosePortraitItemUI
{
    public Transform PI_ChoosePortraitItem;
    
    public Transform PortraitItem;

    public Button PortraitItemBtn;
    public GameObject selectedImage;
    public Image imageHead;

    public PI_ChoosePortraitItemUI(Transform trans)
    {
        PI_ChoosePortraitItem = trans;
        PortraitItem = PI_ChoosePortraitItem.GetChild(0);
        PortraitItemBtn = PortraitItem.GetComponent<Button>();
        selectedImage = PortraitItem.Find("selectedImage").gameObject;
        imageHead = PortraitItem.Find("PlayerPortrait").GetComponent<Image>();

    }
}
