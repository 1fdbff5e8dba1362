using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Item view for the "DecorateWareItem" child. Pressing one of its three buttons plays a down
/// animation. The release animation plays once, and a pending click is cancelled when a second
/// finger lands, a single touch drifts too far, or the pointer leaves the button.
/// </summary>
public class DecorateWarehouse : MonoBehaviour
{
    //商品介绍界面

    public string path_obj_ShelfCapacity = "DecorateWareItem/ShelfCapacity";
    public GameObject obj_ShelfCapacity;

    /// <summary>
    /// Same path as path_txt_PopularityAddNumber, so the GameObject and its Text come from one
    /// child.
    /// </summary>
    public string path_obj_PopularityAddNumber = "DecorateWareItem/PopularityAddNumber";
    public GameObject obj_PopularityAddNumber;

    /// <summary>
    /// path_img_DecorateImage holds the same path, so btn_DecorateImage and img_DecorateImage are
    /// components of one child.
    /// </summary>
    private string path_btn_DecorateImage = "DecorateWareItem/DecorateImage";
    [HideInInspector]
    public Button btn_DecorateImage;
    private string path_btn_SellButton = "DecorateWareItem/SellButton";
    [HideInInspector]
    public Button btn_SellButton;
    private string path_btn_PutButton = "DecorateWareItem/PutButton";
    [HideInInspector]
    public Button btn_PutButton;
    private string path_txt_Name = "DecorateWareItem/Name";
    [HideInInspector]
    public Text txt_Name;
    private string path_txt_Number = "DecorateWareItem/Number";
    [HideInInspector]
    public Text txt_Number;
    private string path_txt_PopularityAddNumber = "DecorateWareItem/PopularityAddNumber";
    [HideInInspector]
    public Text txt_PopularityAddNumber;
    /// <summary>
    /// The Sell and Put buttons each hold a selected and an unselected label. InitLanguageDefault
    /// writes the same text to both, so the caption stays the same whichever child the press
    /// animation shows.
    /// </summary>
    private string path_txt_SellButton_Sel = "DecorateWareItem/SellButton/selectedImage/SoldText";
    private string path_txt_SellButton_UnSel = "DecorateWareItem/SellButton/unselectedImage/SoldText";
    private string path_txt_PutButton_Sel = "DecorateWareItem/PutButton/selectedImage/PutText";
    private string path_txt_PutButton_UnSel = "DecorateWareItem/PutButton/unselectedImage/PutText";
    private string path_txt_ShelfCapacity = "DecorateWareItem/ShelfCapacity";
    public Text txt_ShelfCapacity;
    private Text txt_SellButton_Sel;
    private Text txt_SellButton_UnSel;
    private Text txt_PutButton_Sel;
    private Text txt_PutButton_UnSel;

    private string path_img_DecorateImage = "DecorateWareItem/DecorateImage";
    [HideInInspector]
    public Image img_DecorateImage;

    //设置按钮相关
    GameObject currentDownGo;

    /// <summary>
    /// Set true on a press, and cleared by multi-touch, by a drag of 50 or more, or by pointer
    /// exit. OnClickSellButton only acts while it is true, then clears it.
    /// </summary>
    bool isCanExecuteClickEvent;
    /// <summary>
    /// Touch movement summed since the press. It is zeroed once the threshold is crossed and
    /// whenever no finger is down.
    /// </summary>
    float scrollView_X_MoveDiatance;
    float scrollView_Y_MoveDiatance;
    //滑动界面
    int downFingerNum;
    /// <summary>
    /// Lets ButtonUpAnim run once per press. ButtonDownEvent re-arms it, and every path that plays
    /// the release animation clears it.
    /// </summary>
    bool isCanPlayUpAnim = true;

    float lastScrollViewDataX = -10;

    #region 子物体
    private void Awake()
    {
        // Init runs in Awake, so the child references and listeners exist before the first Update
        // reads currentDownGo or the flags.
        Init();
    }

    private void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        // MyFingerController repeats this check, but isCanPlayUpAnim is already false by then.
        // While two or more fingers are down, this line still clears the click flag every frame.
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

    private void OnEnable()
    {
    }

    private void OnDisable()
    {
    }

    public void Failure()
    {
    }

    public void FiniSh(BaseUI ui)
    {
    }
    #endregion

    #region 父类方法集
    #endregion //父类方法集



    #region 对子类的约定

    #endregion

    #region 主要自定义函数

    //全局单键mouseUP触发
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
        #region 单点
        else if (Input.touchCount == 1)
        {
            if (isCanPlayUpAnim)
            {
                // deltaPosition is the finger's movement since the last frame. For example, three
                // frames of x = 20 sum to 60 and cancel the click.
                scrollView_X_MoveDiatance += Input.touches[0].deltaPosition.x;
                scrollView_Y_MoveDiatance += Input.touches[0].deltaPosition.y;


                // Either axis alone can trip the limit. For example, x = 30 and y = -55 gives |y|
                // = 55 ≥ 50, which cancels.
                if ((Mathf.Abs(scrollView_X_MoveDiatance) >= 50) || (Mathf.Abs(scrollView_Y_MoveDiatance) >= 50))
                {
                    isCanExecuteClickEvent = false;
                    isCanPlayUpAnim = false;
                    ButtonUpAnim(currentDownGo);
                    scrollView_X_MoveDiatance = 0;
                    scrollView_Y_MoveDiatance = 0;
                }
            }
        }
        #endregion
        else
        {
            // With no touches, the sums reset so the next press measures drift from zero.
            scrollView_X_MoveDiatance = 0;
            scrollView_Y_MoveDiatance = 0;
        }

    }

    private void ButtonDownEvent(GameObject go)
    {
        // Presses during multi-touch are ignored, so currentDownGo keeps the object that was
        // pressed first.
        if (Input.touchCount <= 1)
        {
            currentDownGo = go;


            if (!go.name.Equals("GrayBackground"))
            {
                //音效相关
            }

            ButtonDownAnim(go);

            // Arms both the click and the release animation for this press.
            isCanExecuteClickEvent = true;
            isCanPlayUpAnim = true;
        }
    }

    private void ButtonUpEvent(GameObject go)
    {
        if (isCanPlayUpAnim)
        {
            // The animation runs on currentDownGo rather than go, so the pressed object is
            // restored even if the finger lifts elsewhere. A plain release leaves
            // isCanExecuteClickEvent set so the click can still fire.
            ButtonUpAnim(currentDownGo);
            isCanPlayUpAnim = false;
        }
    }

    private void ButtonExitEvent(GameObject go)
    {
        if (isCanPlayUpAnim)
        {
            // Unlike release, leaving the button also cancels the pending click.
            ButtonUpAnim(currentDownGo);
            isCanPlayUpAnim = false;
            isCanExecuteClickEvent = false;
        }
    }

    //功能按钮添加up,down,exit事件
    private void AddDownUpAndExitEvent(Button button)
    {
        // Each handler is assigned with =, which replaces any handler set before.
        EventTriggerListener.Get(button.gameObject).onDown = ButtonDownEvent;
        EventTriggerListener.Get(button.gameObject).onUp = ButtonUpEvent;
        EventTriggerListener.Get(button.gameObject).onExit = ButtonExitEvent;
    }

    //buttonDownAnim
    public void ButtonDownAnim(GameObject go)
    {
        // currentDownGo is null until the first press, and Update can pass it in during
        // multi-touch before any press.
        if (go == null ||
           go.name.Equals("点击返回") ||
           go.name.Equals("GrayBackground"))
        {
            return;
        }

        if (go.name.Equals("SellButton") || go.name.Equals("PutButton"))
        {
            // Hides child 0 and shows child 1, the reverse of ButtonUpAnim. The object needs at
            // least two children and an Animation component holding this clip.
            go.transform.GetChild(0).gameObject.SetActive(false);
            go.transform.GetChild(1).gameObject.SetActive(true);
            go.transform.GetComponent<Animation>().Play("ButtonOnclickDown");
        }
        else if (go.name.Equals("DecorateImage"))
        {
            go.transform.GetComponent<Animation>().Play("ButtonOnclickDown");
            MyButtonDown();
        }
    }

    public void MyButtonDown()
    {

    }
    //buttonUpAnim
    public void ButtonUpAnim(GameObject go)
    {
        if (go == null ||
            go.name.Equals("点击返回") ||
            go.name.Equals("GrayBackground"))
        {
            return;
        }

        // Mirrors ButtonDownAnim: child 0 is shown again and the up clip plays.
        if (go.name.Equals("SellButton") || go.name.Equals("PutButton"))
        {
            go.transform.GetChild(0).gameObject.SetActive(true);
            go.transform.GetChild(1).gameObject.SetActive(false);
            go.transform.GetComponent<Animation>().Play("ButtonOnclickUp");
        }
        else if (go.name.Equals("DecorateImage"))
        {
            go.transform.GetComponent<Animation>().Play("ButtonOnclickUp");
        }
    }

    public void MyButtonUp()
    {

    }

    private void functionDemo()
    {
        // Reads the click flag and clears it in one step, so a single press yields at most one
        // action.
        if (isCanExecuteClickEvent)
        {
            isCanExecuteClickEvent = false;
        }
    }

    public void Init()
    {
        // The order matters. InitLanguageDefault writes to Text fields that FindText sets. If
        // transform.Find finds no child, it returns null and the GetComponent call then throws.
        FindText();
        FindButton();
        FindGameObject();
        FindTransform();
        FindImage();
        InitLanguageDefault();
        InitDate();
    }

    /// <summary>
    /// Called last in Init, so an override can use every resolved reference.
    /// </summary>
    public virtual void InitDate()
    {
    }

    private void FindButton()
    {
        btn_DecorateImage = transform.Find(path_btn_DecorateImage).GetComponent<Button>();
        btn_SellButton = transform.Find(path_btn_SellButton).GetComponent<Button>();
        btn_PutButton = transform.Find(path_btn_PutButton).GetComponent<Button>();

        AddDownUpAndExitEvent(btn_DecorateImage);
        AddDownUpAndExitEvent(btn_SellButton);
        AddDownUpAndExitEvent(btn_PutButton);

        // These run alongside the down/up/exit handlers. Only OnClickSellButton checks
        // isCanExecuteClickEvent.
        btn_SellButton.onClick.AddListener(OnClickSellButton);
        btn_PutButton.onClick.AddListener(OnClickPutButton);
    }

    private void FindGameObject()
    {
        obj_ShelfCapacity = transform.Find(path_obj_ShelfCapacity).gameObject;
        obj_PopularityAddNumber = transform.Find(path_obj_PopularityAddNumber).gameObject;
    }

    private void FindTransform()
    {
    }

    private void FindText()
    {
        txt_Name = transform.Find(path_txt_Name).GetComponent<Text>();
        txt_Number = transform.Find(path_txt_Number).GetComponent<Text>();
        txt_PopularityAddNumber = transform.Find(path_txt_PopularityAddNumber).GetComponent<Text>();
        txt_SellButton_Sel = transform.Find(path_txt_SellButton_Sel).GetComponent<Text>();
        txt_SellButton_UnSel = transform.Find(path_txt_SellButton_UnSel).GetComponent<Text>();
        txt_PutButton_Sel = transform.Find(path_txt_PutButton_Sel).GetComponent<Text>();
        txt_PutButton_UnSel = transform.Find(path_txt_PutButton_UnSel).GetComponent<Text>();
        txt_ShelfCapacity = transform.Find(path_txt_ShelfCapacity).GetComponent<Text>();
    }


    //ImageContent
    private void FindImage()
    {
        img_DecorateImage = transform.Find(path_img_DecorateImage).GetComponent<Image>();
    }

    public virtual void OnClickSellButton()
    {
        // A cancelled or already consumed press skips the body. A second click needs a new press
        // to re-arm the flag.
        if (isCanExecuteClickEvent)
        {
        

            isCanExecuteClickEvent = false;
        }
    }

    public virtual void OnClickPutButton()
    {
    }

    private void InitLanguageDefault()
    {
        // The table is read by key and then by MyData.LanguageID. Selected and unselected labels
        // get identical text.
        txt_SellButton_Sel.text = MyDictionary.dicLanguageTable["SellText_2"][MyData.LanguageID];
        txt_SellButton_UnSel.text = MyDictionary.dicLanguageTable["SellText_2"][MyData.LanguageID];
        txt_PutButton_Sel.text = MyDictionary.dicLanguageTable["PutText"][MyData.LanguageID];
        txt_PutButton_UnSel.text = MyDictionary.dicLanguageTable["PutText"][MyData.LanguageID];
    }
    #endregion //主要自定义函数
}//class_end
