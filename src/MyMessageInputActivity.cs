/*
 * Runs the pop-up text entry panel used by the message board. The opener sets static fields before
 * adding the component: openType picks the send caption in Awake, inputFieldText and limtLength
 * seed the field in Start, and myAction receives the typed text. A tap counts as a click only if
 * it began on that button, moved less than 50 units and used one finger. Closing or sending
 * destroys the panel's GameObject.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using DG.Tweening;

/// <summary>
/// 说明:留言板输入框
/// </summary>
public class MyMessageInputActivity : MonoBehaviour
{
    #region GameObject
    private Button btn_GrayBackground;
    private Button btn_CloseButton2;
    private Button btn_SendButton;
    private Text txt_Send_1_Sel;
    private Text txt_Send_1_UnSel;
    private InputField inputField_InputField;
    #endregion

    public static string inputFieldText = string.Empty;
    /// <summary>
    /// Read in Awake through FindText. It must be set before AddComponent, because Awake runs
    /// during AddComponent on an active object.
    /// </summary>
    public static string openType = string.Empty;

    public string backText;
    /// <summary>
    /// Becomes the field's characterLimit in Start and goes to InputFieldListen on every edit.
    /// OnClickClose resets it to 0.
    /// </summary>
    public static int limtLength;
    
    /// <summary>
    /// OnClickSend invokes this once with the typed text and then sets it to null.
    /// </summary>
    public static Action<string> myAction;

    //GameObject
    private string path_btn_GrayBackground              = "GrayBackground";
    private string path_btn_CloseButton2                = "InputFieldPanel/CloseButton2";
    private string path_btn_SendButton                  = "InputFieldPanel/SendButton";

    private string path_txt_Send_1_Sel                  = "InputFieldPanel/SendButton/selectedImg/Send_1";
    private string path_txt_Send_1_UnSel                = "InputFieldPanel/SendButton/UnselectedImg/Send_1";

    //Transform
    private string path_InputField_InputField           = "InputFieldPanel/InputField";
    
    //Variable
    GameObject currentDownGo;
    /// <summary>
    /// True from a press until the first release, exit or cancel, so the up animation plays once
    /// per press.
    /// </summary>
    bool isCanPlayUpAnim = true;
    /// <summary>
    /// Set on press and cleared by any cancel; OnClickClose and OnClickSend act only while it is
    /// true.
    /// </summary>
    bool isCanExecuteClickEvent;
    float lastScrollViewDataX = -10.0f;
    float scrollView_X_MoveDiatance;
    float scrollView_Y_MoveDiatance;
    int downFingerNum = 0;
    
    #region UNITY_EVENT_FUNCTION

    void Awake()
    {
        Init();
    }

    void Start ()
    {
        inputField_InputField.text = inputFieldText;
        inputField_InputField.characterLimit = limtLength;
    }

    void OnEnable()
    {
    }

    void OnDisable()
    {
    }

    void Update()
    {
        // A second finger restores the pressed button's look and cancels its pending click, so a
        // pinch that starts on a button does not trigger it.
        if (Input.touchCount > 1)
        {
            if (isCanPlayUpAnim == true)
            {
                ButtonUpAnim(currentDownGo);
                isCanPlayUpAnim = false;
            }
            isCanExecuteClickEvent = false;
        }
        MyFingerController();
    }
    #endregion

    #region UI_EVENT_FUNCTION

    public void Failure()
    {
    }

    public void FiniSh(BaseUI ui)
    {
    }

    public void MyFingerController()
    {
        if (Input.touchCount > 1)
        {
            if (isCanPlayUpAnim == true)
            {
                ButtonUpAnim(currentDownGo);
                isCanPlayUpAnim = false;
                isCanExecuteClickEvent = false;
            }
        }
        else if (Input.touchCount == 1)
        {
            if (isCanPlayUpAnim == true)
            {
                // Sums the single touch's per-frame movement after a press. For example, x deltas
                // of 20, 20 and 15 reach 55, which passes 50 and turns the press into a drag that
                // cancels the click.
                scrollView_X_MoveDiatance += Input.touches[0].deltaPosition.x;
                scrollView_Y_MoveDiatance += Input.touches[0].deltaPosition.y;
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
            // With no touches the sums restart, so movement from an earlier gesture never carries
            // over.
            scrollView_X_MoveDiatance = 0;
            scrollView_Y_MoveDiatance = 0;
        }
    }
    #endregion

    #region Button_Mothod
    private void ButtonDownEvent(GameObject go)
    {
        // Presses are ignored while two or more fingers are down; a touch count of 0, as with
        // mouse input, still registers.
        if (Input.touchCount <= 1)
        {
            currentDownGo = go;
            // Every pressed object except the one named GrayBackground plays the click sound.
            if (go.name.Equals(path_btn_GrayBackground) == false)
            {
                MusicController.instance.PlayPointMusic(20001);
            }

            ButtonDownAnim(go);
            // Arms the click for this press; a drag, a second finger or an exit can still clear it
            // before onClick runs.
            isCanExecuteClickEvent = true;
            isCanPlayUpAnim = true;
        }
    }

    private void ButtonUpEvent(GameObject go)
    {
        if (isCanPlayUpAnim == true)
        {
            ButtonUpAnim(currentDownGo);
            isCanPlayUpAnim = false;
        }
    }

    /// <summary>
    /// Leaving the button also cancels the click, whereas ButtonUpEvent only restores the look.
    /// </summary>
    private void ButtonExitEvent(GameObject go)
    {
        if (isCanPlayUpAnim == true)
        {
            ButtonUpAnim(currentDownGo);
            isCanPlayUpAnim = false;
            isCanExecuteClickEvent = false;
        }
    }

    /// <summary>
    /// Sends raw pointer down, up and exit events from EventTriggerListener to the gating handlers;
    /// the Button's onClick is wired separately in FindButton.
    /// </summary>
    private void AddDownUpAndExitEvent(Button button)
    {
        EventTriggerListener.Get(button.gameObject).onDown = ButtonDownEvent;
        EventTriggerListener.Get(button.gameObject).onUp = ButtonUpEvent;
        EventTriggerListener.Get(button.gameObject).onExit = ButtonExitEvent;
    }

    private void ButtonDownAnim(GameObject go)
    {
        if (go.name.Equals("特殊情况") || go.name.Equals("特殊情况"))
        {
            return;
        }

        if (go.name.Equals("特殊情况") || go.name.Equals("特殊情况"))
        {
            go.transform.GetComponent<Animation>().Play("ButtonOnclickDown");
            go.transform.GetChild(0).gameObject.SetActive(false);
            go.transform.GetChild(1).gameObject.SetActive(true);
        }
    }

    private void ButtonUpAnim(GameObject go)
    {
        // currentDownGo stays null until the first press, and Update can call this on a
        // multi-touch before any press.
        if (go == null || go.name.Equals("特殊情况"))
        {
            return;
        }

        if (go.name.Equals("特殊情况") || go.name.Equals("特殊情况"))
        {
            go.transform.GetComponent<Animation>().Play("ButtonOnclickUp");
            go.transform.GetChild(0).gameObject.SetActive(true);
            go.transform.GetChild(1).gameObject.SetActive(false);
        }
    }
    #endregion

    #region LOCAL_FUNCTION

    //init
    private void Init()
    {
        FindText();
        FindButton();
        FindGameObject();
        FindTransform();
        FindImage();
    }

    private void FindText()
    {
        txt_Send_1_Sel = transform.Find(path_txt_Send_1_Sel).GetComponent<Text>();
        txt_Send_1_UnSel = transform.Find(path_txt_Send_1_UnSel).GetComponent<Text>();
        string str = string.Empty;
        // Looks up the send caption in the language table for the current language. Any openType
        // other than "set" or "message" leaves both labels empty.
        switch (openType)
        {
            case "set":
                str = MyDictionary.dicLanguageTable["Button_Text_OK02"][MyData.LanguageID];
                break;
            case "message":
                str = MyDictionary.dicLanguageTable["Send_1"][MyData.LanguageID];
                break;
            default:
                break;
        }
        transform.Find("InputFieldPanel/SendButton/UnselectedImg/Send_1").GetComponent<Text>().text = str;
        transform.Find("InputFieldPanel/SendButton/selectedImg/Send_1").GetComponent<Text>().text = str;
    }

    private void FindButton()
    {
        btn_GrayBackground              = transform.Find(path_btn_GrayBackground).GetComponent<Button>();
        btn_CloseButton2                = transform.Find(path_btn_CloseButton2).GetComponent<Button>();
        btn_SendButton                  = transform.Find(path_btn_SendButton).GetComponent<Button>();
        AddDownUpAndExitEvent(btn_GrayBackground);
        AddDownUpAndExitEvent(btn_CloseButton2);
        AddDownUpAndExitEvent(btn_SendButton);

        btn_GrayBackground.onClick     .AddListener(OnClickClose);
        btn_CloseButton2.onClick       .AddListener(OnClickClose);
        btn_SendButton.onClick         .AddListener(OnClickSend);

    }

    private void FindGameObject()
    {
    }

    private void FindTransform()
    {
        inputField_InputField           = transform.Find(path_InputField_InputField).GetComponent<InputField>();
        InputFieldChange();
    }

    private void FindImage()
    {
    }

    private void OnClickClose()
    {
        // Only a tap that survived the gesture checks closes the panel. The statics are reset so
        // the next panel does not inherit this one's text or limit.
        if(isCanExecuteClickEvent)
        {
            inputFieldText = string.Empty;
            limtLength = 0;
            Destroy(gameObject);
        }
        isCanExecuteClickEvent = false;
    }

    private void OnClickSend()
    {
        if (isCanExecuteClickEvent)
        {
            backText = inputField_InputField.text;
            // Input of only spaces, such as "   ", trims to length 0. It shows a hint and returns,
            // so the panel stays open.
            if (backText.Trim().Length < 1)
            {
                WaitOpenHint.Instance.TextHint("请输入内容");
                return;
            }
            // The receiver stores the text; the callback is dropped after one use and the panel is
            // destroyed.
            myAction(backText);
            myAction = null;
            
            Destroy(gameObject);
        }
        isCanExecuteClickEvent = false;
    }
    //InputField改变注册
    void InputFieldChange()
    {
        // Whatever InputFieldListen returns through GetContent replaces the field's text. Each
        // edit reaches InputFieldListen through the onValueChanged listener below.
        InputFieldListen.Get(inputField_InputField.gameObject).GetContent += SetInputField;
        inputField_InputField.onValueChanged.AddListener((name) => { MAddListener(name); });
    }
    void MAddListener(string name)
    {
        InputFieldListen.Get(inputField_InputField.gameObject).StartListen(name, limtLength);
    }
    
    //获取inputfield
    void SetInputField(string strInputField)
    {
        inputField_InputField.text = strInputField;
    }
    #endregion
}
