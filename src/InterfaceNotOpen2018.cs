/*
 * A popup that shows one image from the set under NopOpenImages, picked by the static ImageName.
 * OnInit finds the panel parts and wires both close buttons to Close and to down, up and exit
 * listeners. Awake plays the open animation and stops camera movement. Start hides every child
 * image and shows the one named ImageName. A click only closes the popup, destroying it through
 * UIMgr and restoring camera movement, if it began as a single-touch press that was not cancelled
 * by leaving the button or by a second finger.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class InterfaceNotOpen2018 :BaseUI  , UIMgr.ILoadUIListener  
{
    public static InterfaceNotOpen2018 Instance;
    private Transform InterfaceNotOpen;
    private Button CloseButton_Big;
    private Button CloseButton_Small;
    private Animation InterfaceNotOpenAnim;
    private Transform NopOpenImages;
 

    //Image that needs to be displayed
    public static string ImageName = null;
    #region GetAnd ButtonEvent
    /// <summary>
    /// Awake uses InterfaceNotOpenAnim, so this lookup has to run before Awake does.
    /// </summary>
    protected override void OnInit()
    {
        base.OnInit();
        GetComponent();
    }
    private void GetComponent()
    {
        InterfaceNotOpen = transform.Find("InterfaceNotOpen");
        CloseButton_Big = transform.Find("CloseButton").GetComponent<Button>();
        CloseButton_Small = InterfaceNotOpen.Find("CloseButton").GetComponent<Button>();
        InterfaceNotOpenAnim = InterfaceNotOpen.GetComponent<Animation>();
        NopOpenImages = InterfaceNotOpen.Find("NopOpenImages");
        CloseButton_Big.onClick.AddListener(Close);
        AddDownUpAndExitEvent(CloseButton_Big);
        CloseButton_Small.onClick.AddListener(Close);
        AddDownUpAndExitEvent(CloseButton_Small);
    }
    #endregion
    //When alarm open
    private void Awake()
    {
        Instance = this;
        // Camera movement stays off while the popup is up; Close turns it back on.
        MyCameraCollerNew.Instance.IsCameraMove = false;
        InterfaceNotOpenAnim.Play("UIOpenAnimation");
    }
    private void Start()
    {
        // All images are hidden first so that only the one named by ImageName is visible.
        for (int i = 0; i < NopOpenImages.childCount; i++)
        {
            NopOpenImages.GetChild(i).gameObject.SetActive(false);
        }
        Transform transTemp = NopOpenImages.Find(ImageName);
        if (transTemp != null)
        {
            transTemp.gameObject.SetActive(true);
        }
    }
    void Update()
    {
        // A second finger cancels any pending click and releases the pressed button's state.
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
        // The flag is only set by a single-touch press and is cleared by an exit or a multi-touch,
        // so stray or cancelled clicks do nothing.
        if (isCanExecuteClickEvent)
        {
            UIMgr.Instance.DestroyUI(transform.name);
            MyCameraCollerNew.Instance.IsCameraMove = true;
        }
    }
  
    #region AddListener
    //btnDown
    GameObject currentDownGo = null;
    bool isCanExecuteClickEvent = false;
    private bool isCanPlayUpAnim = true;
    private float scrollView_X_MoveDiatance = 0;//ScrollView scroll distance
    private float scrollView_Y_MoveDiatance = 0;
    private float lastScrollViewDataX = -10f;
    /// <summary>
    /// btn_down 
    /// </summary>
    /// <param name="go"></param>
    private void ButtonDownEvent(GameObject go)
    {
        // Presses made while more than one finger is down are ignored, leaving the click flag
        // unset.
        if (Input.touchCount <= 1)
        {
            currentDownGo = go;
            // Every press except on a GrayBackground object plays sound 20001.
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
            isCanPlayUpAnim = false;
            // Clearing the flag means dragging off the button and releasing does not close the
            // popup.
            isCanExecuteClickEvent = false;
        }
    }

    /// <summary>
    /// add these events
    /// </summary>
    /// <param name="button"></param>
    private void AddDownUpAndExitEvent(Button button)
    {
        // Plain assignment replaces any handlers this listener already had for these events.
        EventTriggerListener.Get(button.gameObject).onDown = ButtonDownEvent;
        EventTriggerListener.Get(button.gameObject).onUp = ButtonUpEvent;
        EventTriggerListener.Get(button.gameObject).onExit = ButtonExitEvent;
    }
    /// <summary>
    /// buttonDownAnim
    /// </summary>
    /// <param name="go"></param>
    private void ButtonDownAnim(GameObject go)
    {
        if (go == null)
        {
            return;
        }
        // The close buttons get no press animation, so the method returns for them and for null.
        if (go.name.Equals("CloseButton"))
        {
            return;
        }
      
    }
    /// <summary>
    /// buttonUpAnim
    /// </summary>
    /// <param name="go"></param>
    private void ButtonUpAnim(GameObject go)
    {
        if (go == null)
        {
            return;
        }
        if (go.name.Equals("CloseButton"))
        {
            return;
        }
        
    }
    #endregion

    public void Failure()
    {
    }

    public void FiniSh(BaseUI ui)
    {
    }
}
