/*
 * Shows a confirmation dialog for giving hearts. Awake caches the hint texts, the Ok, Cancel,
 * close and backdrop buttons, and five heart objects. Start fills the texts from the language
 * table and shows as many hearts as the static giveHeartNum. Press tracking works as in the
 * friend-delete panel: a press arms isCanExecuteClickEvent, while a second finger, a 50-unit drag
 * or leaving the button disarms it. Ok reports giveHeartNum through action, while Cancel and close
 * report 0. The dialog closes by destroying its own GameObject, and the camera is held still while
 * it exists.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class LoveEnoughControler : MonoBehaviour {

    private Button btn_OkButton, btn_CencelButton, btn_CloseButton_2, btn_GrayBackground;

    string path_txt_Friend_GiveLoveConfirmHint_1 = "GiveLoveConfirm/Friend_GiveLoveConfirmHint_1";
    string path_txt_Friend_GiveLoveConfirmHint_2 = "GiveLoveConfirm/Friend_GiveLoveConfirmHint_2";


    string path_txt_Button_Text_OK01_Sel        = "GiveLoveConfirm/OkButton/selectedImg/Button_Text_OK01";
    string path_txt_Button_Text_OK01_UnSel      = "GiveLoveConfirm/OkButton/UnselectedImg/Button_Text_OK01";
    string path_txt_Button_Text_Cencel_Sel      = "GiveLoveConfirm/CencelButton/selectedImg/Cencel";
    string path_txt_Button_Text_Cencel_UnSel    = "GiveLoveConfirm/CencelButton/UnselectedImg/Cencel";

    string path_btn_OkButton            = "GiveLoveConfirm/OkButton";
    string path_btn_CencelButton        = "GiveLoveConfirm/CencelButton";
    string path_btn_CloseButton_2       = "GiveLoveConfirm/CloseButton_2";
    string path_btn_GrayBackground      = "GrayBackground";

    //Text
    private Text txt_Friend_GiveLoveConfirmHint_1, txt_Friend_GiveLoveConfirmHint_2;
    private Text txt_Button_Text_OK01_Sel, txt_Button_Text_OK01_UnSel, txt_Button_Text_Cencel_Sel, txt_Button_Text_Cencel_UnSel;

    /// <summary>
    /// Read only in Start, so it must be set before the dialog's first frame. The value is
    /// formatted into hint 2, decides how many hearts are shown and is what Ok passes to action. A
    /// value of 5 or more shows all hearts, and 0 or less shows none.
    /// </summary>
    public static int giveHeartNum = 0;

    /// <summary>
    /// Button当前按下的按键
    /// </summary>
    private GameObject currentDownGo;

    /// <summary>
    /// Filled from the first five children of LoveShow. LoveShow needs at least five children, or
    /// GetChild throws.
    /// </summary>
    GameObject[] obj_Heart = new GameObject[5];
    Button[] btn_Heart = new Button[5];

    /// <summary>
    /// 是否执行执行点击表现
    /// </summary>
    private bool isCanExecuteClickEvent = false;

    /// <summary>
    /// Invoked without a null check by an armed Ok, Cancel or close click, so it must be assigned
    /// before the dialog can be used.
    /// </summary>
    public System.Action<int> action;

    /// <summary>
    /// 是否可以播放抬起表现
    /// </summary>
    bool isCanPlayUpAnim = true;
    /// <summary>
    /// 存在ScrollView的x方向变化量
    /// </summary>
    private float scrollView_X_MoveDiatance = 0;
    /// <summary>
    /// 存在ScrollView的y方向变化量
    /// </summary>
    private float scrollView_Y_MoveDiatance = 0;

    float lastScrollViewDataX = -10;

    //记录按下手指的数量
    private int downFingerNum = 0;

    // Use this for initialization
    void Awake () {
        Init();    
    }

    void Start()
    {
        // Runs once after Awake has cached the texts, so the language and heart count are applied
        // only on the first activation.
        InitDate();
    }
    void OnEnable()
    {
        // Destroying the dialog in Close triggers OnDisable, which lets the camera move again.
        MyCameraCollerNew.Instance.IsCameraMove = false;
    }
    void OnDisable()
    {
        MyCameraCollerNew.Instance.IsCameraMove = true;
    }
    // Update is called once per frame
    void Update () {

        // A second finger restores the pressed button once and blocks the pending click.
        if (Input.touchCount > 1)
        {
            if (isCanPlayUpAnim)
            {
                ButtonUpAnim(currentDownGo);
                isCanPlayUpAnim = false;
            }
            isCanExecuteClickEvent = false;
        }
        MyFingerController();

    }

    public void Failure()
    {

    }
    public void FiniSh(BaseUI ui)
    {

    }

    /// <summary>
    /// Adds up the single touch's per-frame deltaPosition while the up animation is pending, and
    /// zeroes the totals whenever no finger is down.
    /// </summary>
    public void MyFingerController()
    {
        if (Input.touchCount > 1)
        {
            if (isCanPlayUpAnim)
            {
                ButtonUpAnim(currentDownGo);
                isCanPlayUpAnim = false;
                isCanExecuteClickEvent = false;
            }
        }
        else
        {
            if (Input.touchCount == 1)
            {
                if (isCanPlayUpAnim)
                {
                    scrollView_X_MoveDiatance = Input.touches[0].deltaPosition.x + scrollView_X_MoveDiatance;
                    scrollView_Y_MoveDiatance = Input.touches[0].deltaPosition.y + scrollView_Y_MoveDiatance;
                    // The threshold of 50 applies to each axis on its own. For example, y deltas
                    // of -30 and -25 give -55, which counts as a drag and cancels the click.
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
                scrollView_X_MoveDiatance = 0;
                scrollView_Y_MoveDiatance = 0;
            }
        }

    }
    /// <summary>
    /// With at most one finger down, this remembers the pressed object, plays the sound for
    /// everything except the backdrop, starts the pressed look and arms both flags.
    /// </summary>
    private void ButtonDownEvent(GameObject go)
    {
        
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
    /// <summary>
    /// Leaves the click armed so the normal release-then-click sequence reaches the handler.
    /// </summary>
    private void ButtonUpEvent(GameObject go)
    {
        if (isCanPlayUpAnim)
        {
            ButtonUpAnim(currentDownGo);
            isCanPlayUpAnim = false;
        }
    }
    /// <summary>
    /// Leaving the button cancels both the pressed look and the pending click.
    /// </summary>
    private void ButtonExitEvent(GameObject go)
    {
        if (isCanPlayUpAnim)
        {
            ButtonUpAnim(currentDownGo);
            isCanPlayUpAnim = false;
            isCanExecuteClickEvent = false;
        }
    }


    /// <summary>
    /// 添加按钮事件
    /// </summary>
    /// <param name="button"></param>
    private void AddDownUpAndExitEvent(Button button)
    {
        EventTriggerListener.Get(button.gameObject).onDown = ButtonDownEvent;
        EventTriggerListener.Get(button.gameObject).onUp = ButtonUpEvent;
        EventTriggerListener.Get(button.gameObject).onExit = ButtonExitEvent;
    }
    /// <summary>
    /// 按钮点下动画
    /// </summary>
    /// <param name="go"></param>
    private void ButtonDownAnim(GameObject go)
    {

        if (go.name.Equals("購買按鈕") || go.name.Equals("领取收入"))
        {
            return;
        }
        // Only Ok and Cancel get a pressed look, made by swapping child 0 for child 1 and playing
        // the clip. The close button and the backdrop get the sound only.
        if (go.name.Equals("OkButton") || go.name.Equals("CencelButton"))
        {
            go.transform.GetComponent<Animation>().Play("ButtonOnclickDown");
            go.transform.GetChild(0).gameObject.SetActive(false);
            go.transform.GetChild(1).gameObject.SetActive(true);
        }
    }
    /// <summary>
    /// 按钮恢复动画
    /// </summary>
    /// <param name="go"></param>
    private void ButtonUpAnim(GameObject go)
    {

        // The null check covers a cancel that arrives before any press has set currentDownGo.
        if (go == null || go.name.Equals("購買按鈕"))
        {
            return;
        }
        // Restores child 0 and hides child 1, which undoes ButtonDownAnim.
        if (go.name.Equals("OkButton") || go.name.Equals("CencelButton"))
        {
            go.transform.GetComponent<Animation>().Play("ButtonOnclickUp");
            go.transform.GetChild(0).gameObject.SetActive(true);
            go.transform.GetChild(1).gameObject.SetActive(false);

        }
    }
    /// <summary>
    /// 测试方法
    /// </summary>
    private void functionDemo()
    {
        if (isCanExecuteClickEvent)
        {
            isCanExecuteClickEvent = false;
        }
    }

  
    /// <summary>
    /// 实例化UI
    /// </summary>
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
        txt_Friend_GiveLoveConfirmHint_1 = transform.Find(path_txt_Friend_GiveLoveConfirmHint_1).GetComponent<Text>();
        txt_Friend_GiveLoveConfirmHint_2 = transform.Find(path_txt_Friend_GiveLoveConfirmHint_2).GetComponent<Text>();
        txt_Button_Text_OK01_Sel = transform.Find(path_txt_Button_Text_OK01_Sel).GetComponent<Text>();
        txt_Button_Text_OK01_UnSel = transform.Find(path_txt_Button_Text_OK01_UnSel).GetComponent<Text>();
        txt_Button_Text_Cencel_Sel = transform.Find(path_txt_Button_Text_Cencel_Sel).GetComponent<Text>();
        txt_Button_Text_Cencel_UnSel = transform.Find(path_txt_Button_Text_Cencel_UnSel).GetComponent<Text>();
       
    }
    private void FindButton()
    {
        btn_OkButton = transform.Find(path_btn_OkButton).GetComponent<Button>();
        btn_CencelButton = transform.Find(path_btn_CencelButton).GetComponent<Button>();
        btn_CloseButton_2 = transform.Find(path_btn_CloseButton_2).GetComponent<Button>();
        btn_GrayBackground = transform.Find(path_btn_GrayBackground).GetComponent<Button>();
        // Every button gets press tracking; the close button and the backdrop share OnClickClose.
        AddDownUpAndExitEvent(btn_OkButton);
        AddDownUpAndExitEvent(btn_CencelButton);
        AddDownUpAndExitEvent(btn_CloseButton_2);
        AddDownUpAndExitEvent(btn_GrayBackground);
        btn_OkButton.onClick.AddListener(OnClickOK);
        btn_CencelButton.onClick.AddListener(OnClickCancel);
        btn_CloseButton_2.onClick.AddListener(OnClickClose);
        btn_GrayBackground.onClick.AddListener(OnClickClose);

    }
    private void FindGameObject()
    {
        for (int i = 0; i < 5; i++)
        {
            // LoveShow is looked up again on each pass, and its i-th child is taken.
            obj_Heart[i] = transform.Find("GiveLoveConfirm/LoveShow").GetChild(i).gameObject;
        }
    }
    private void FindTransform()
    {

    }
    private void FindImage()
    {

    }

    private void InitDate()
    {
        // Each key indexes dicLanguageTable, and its entry is then indexed by MyData.LanguageID. A
        // missing key throws.
        txt_Friend_GiveLoveConfirmHint_1.text =MyDictionary.dicLanguageTable["Friend_GiveLoveConfirmHint_1"][MyData.LanguageID];
        txt_Friend_GiveLoveConfirmHint_2.text = MyDictionary.dicLanguageTable["Friend_GiveLoveConfirmHint_2"][MyData.LanguageID];
        // The translated hint 2 is used as a format pattern, with giveHeartNum filling {0}. For
        // example, a pattern containing {0} with giveHeartNum 3 shows 3 in that place.
        txt_Friend_GiveLoveConfirmHint_2.text = string.Format(txt_Friend_GiveLoveConfirmHint_2.text, giveHeartNum);
        txt_Button_Text_OK01_Sel.text = MyDictionary.dicLanguageTable["Button_Text_OK01"][MyData.LanguageID];
        txt_Button_Text_OK01_UnSel.text = MyDictionary.dicLanguageTable["Button_Text_OK01"][MyData.LanguageID];
        txt_Button_Text_Cencel_Sel.text = MyDictionary.dicLanguageTable["Cencel"][MyData.LanguageID];
        txt_Button_Text_Cencel_UnSel.text = MyDictionary.dicLanguageTable["Cencel"][MyData.LanguageID];
        for (int i = 0; i < 5; i++)
        {
            // For example, giveHeartNum 3 activates hearts 0, 1 and 2 and hides hearts 3 and 4.
            if (i < giveHeartNum)
            {
                obj_Heart[i].gameObject.SetActive(true);
            }
            else
            {
                obj_Heart[i].gameObject.SetActive(false);
            }
        }
    }
    /// <summary>
    /// Reports giveHeartNum only for an armed press, but closes the dialog in either case.
    /// </summary>
    void OnClickOK()
    {
        if (isCanExecuteClickEvent)
        {
            action(giveHeartNum);
        }
        Close();
        isCanExecuteClickEvent = false;
    }

    /// <summary>
    /// Reports 0 for an armed press and closes the dialog regardless.
    /// </summary>
    void OnClickCancel()
    {
        if (isCanExecuteClickEvent)
        {
            action(0);
        }
        Close();
        isCanExecuteClickEvent = false;
    }

    /// <summary>
    /// Unlike Ok and Cancel, a disarmed click here leaves the dialog open.
    /// </summary>
    void OnClickClose()
    {
        if (isCanExecuteClickEvent)
        {
            action(0);
            Close();
        }
        isCanExecuteClickEvent = false;

    }

    void Close()
    {
        // Destruction is deferred until the end of the frame, so the flag reset that follows in
        // each handler still runs.
        Destroy(this.gameObject);
    }


}
