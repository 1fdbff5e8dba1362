/*
 * Runs one popup for buying or selling a map item. Before the popup is created, the caller sets
 * the static fields: enterType, prices, sprites, counts and callbacks. Awake finds child
 * components by path and fills the labels for sell mode (enterType 0) or buy mode (any other
 * value). Sell mode lets the player pick a count from 1 to sellNumALl with Add/Reduce buttons
 * (which repeat when held) or a slider. Confirming hands that count to backFun. Buy mode calls
 * backFunPutAll only when isCanBuy is true. Pointer handlers share isCanExecuteClickEvent and
 * isCanPlayUpAnim to cancel a click on multi-touch, drag or exit. While enabled, the popup turns
 * off camera movement and the wallpaper or floor controller.
 */
using UnityEngine;
using UnityEngine.UI;

public class MyMapEditBuyOrSellActivity : BaseUI , UIMgr.ILoadUIListener
{

    /// <summary>
    /// Shown as the name text in both modes, and passed as the first format argument of the buy
    /// hint.
    /// </summary>
    public static string thingName;
    public static System.Action backFunPutAll;//进入购买界面  如果购买按钮被设置为true 那么再执行方法回调
    /// <summary>
    /// Called by the sell confirm handler with the chosen count; it must be set before Sell is
    /// clicked.
    /// </summary>
    public static System.Action<int> backFun;//进入出售界面的方法
    /// <summary>
    /// Read only once, in Init during Awake; when true, the buy runs at once and the popup closes
    /// before it is ever scaled up.
    /// </summary>
    public static bool isPointBuy=false;
    /// <summary>
    /// Used in buy mode only: shown as the number text and passed as the second format argument of
    /// the buy hint.
    /// </summary>
    public static int thingNum;
    public static Sprite imgCostType;
    /// <summary>
    /// Shown as is in buy mode; it is never derived from price here.
    /// </summary>
    public static int totalPrice;
    /// <summary>
    /// When false, Buy shows the not-enough-gold hint and closes the popup instead of calling
    /// backFunPutAll.
    /// </summary>
    public static bool isCanBuy;
    /// <summary>
    /// Commodity sprite used in both modes.
    /// </summary>
    public static Sprite imgCommit;

    /// <summary>
    /// Language table key whose text is formatted with thingName and thingNum in BuyInit.
    /// </summary>
    private string buyHint = "BuyHint";
    /// <summary>
    /// Long-press state is set by pressing Add/Reduce and cleared by ButtonUpAnim. After pressTime
    /// seconds of holding, LongPress steps the count every interval seconds.
    /// </summary>
    public bool islongPress = false;
    public float timer = 0;
    public float pressTimer = 0;
    public float interval = 0.1f;
    public float pressTime = 0.5f;
    /// <summary>
    /// 0 means add, 1 means reduce, -1 means no long-press target.
    /// </summary>
    public int btnType = -1;
    /// <summary>
    /// 进入的界面类型
    /// </summary>
    public static int enterType = 0;
    /// <summary>
    /// 物品当前价格
    /// </summary>
    public static int price;
    /// <summary>
    /// 物品当前的货币种类
    /// </summary>
    public static int costType;


    /// <summary>
    /// All paths are relative to this object. If one is missing, Find returns null and the
    /// component lookup in Init throws.
    /// </summary>
    private string path_obj_BuyShow = "BuyOrSell/BuyShow";
    private string path_obj_SellShow = "BuyOrSell/SellShow";
    private string path_btn_CencelButton = "BuyOrSell/CencelButton";
    private string path_btn_SellButton = "BuyOrSell/SellButton";
    private string path_btn_BuyButton = "BuyOrSell/BuyButton";
    private string path_btn_AddButton = "BuyOrSell/SellShow/AddButton";
    private string path_btn_ReduceButton = "BuyOrSell/SellShow/ReduceButton";
    private string path_txt_BuyOrSellTitle = "BuyOrSell/AllText/BuyOrSellTitle";
    private string path_txt_NameText = "BuyOrSell/AllText/NameText";
    private string path_txt_BuyCost = "BuyOrSell/AllText/BuyCost";
    private string path_txt_SellText_Sel = "BuyOrSell/SellButton/selectedImage/SellText_2";
    private string path_txt_SellText_UnSel = "BuyOrSell/SellButton/unselectedImage/SellText_2";
    private string path_txt_Buy_Sel = "BuyOrSell/BuyButton/selectedImage/Buy";
    private string path_txt_Buy_Sel_UnSel = "BuyOrSell/BuyButton/unselectedImage/Buy";
    private string path_txt_Cencel_Sel = "BuyOrSell/CencelButton/selectedImage/Cencel";
    private string path_txt_Cencel_Sel_UnSel = "BuyOrSell/CencelButton/unselectedImage/Cencel";
    private string path_txt_BuyHint = "BuyOrSell/BuyShow/BuyHint";
    private string path_txt_Number = "BuyOrSell/SellShow/Number";
    private string path_img_CostTypeImage = "BuyOrSell/CostTypeImage";
    private string path_img_CommodityImage = "BuyOrSell/CommodityImage";
    public string path_slider = "BuyOrSell/SellShow/ChooseNumberSlider";

    private GameObject obj_BuyShow;
    private GameObject obj_SellShow;

    private Button btn_CencelButton;
    private Button btn_SellButton;
    private Button btn_BuyButton;
    private Button btn_AddButton;
    private Button btn_ReduceButton;

    private Text txt_BuyOrSellTitle;
    private Text txt_NameText;
    private Text txt_BuyCost;
    private Text txt_SellText_Sel;
    private Text txt_SellText_UnSel;
    private Text txt_Buy_Sel;
    private Text txt_Buy_Sel_UnSel;
    private Text txt_Cencel_Sel;
    private Text txt_Cencel_Sel_UnSel;
    private Text txt_BuyHint;
    private Text txt_Number;

    private Image img_CostTypeImage;
    private Image img_CommodityImage;
    private Slider slider;

    /// <summary>
    /// sellNumALl is the upper bound and the slider maximum; currebtSellNum is the chosen count,
    /// kept in 1..sellNumALl and reset to 1 by SellInit.
    /// </summary>
    public static int sellNumALl = 1;
    public static int currebtSellNum = 1;
    /// <summary>
    /// Makes the release visuals run at most once per press, whichever of up, exit, drag or
    /// multi-touch comes first.
    /// </summary>
    private bool isCanPlayUpAnim = true;//能否播放放开按钮的动画

    /// <summary>
    /// Set true on press; cleared after a click runs, or by exit, a drag of 50 or more, or a second
    /// finger.
    /// </summary>
    public bool isCanExecuteClickEvent = false;//按钮点击事件总开关 是否能执行

    /// <summary>
    /// The release animation is played on this stored object rather than on the object the release
    /// event arrives on.
    /// </summary>
    private GameObject currentDownGo;
    /// <summary>
    /// Drag accumulated since the press; it is reset when no finger is down or when the drag
    /// threshold trips.
    /// </summary>
    private float scrollView_X_MoveDiatance = 0f;
    private float scrollView_Y_MoveDiatance = 0f;
    private int downFingerNum = 0;
    private float lastScrollViewDataX = -10;



    void Awake()
    {
        // Kept at zero scale so the popup stays invisible; Init scales it to one only in the
        // non-instant-buy path.
        transform.localScale = Vector3.zero;
        Init();
    }
    void OnEnable()
    {
        // Stops the map camera and editing controls reacting while the popup is open; OnDisable
        // restores the same set.
        MyCameraCollerNew.Instance.IsCameraMove = false;

        // else-if: the floor controller is touched only when no wallpaper controller instance
        // exists.
        if (MyWallPaperControler.instance)
        {
            MyWallPaperControler.instance.enabled = false;
        }
        else if (MyFloorControler.instance)
        {
            MyFloorControler.instance.enabled = false;
        }
        if (MyDecorateWarehouseActivity.instance)
        {
            MyDecorateWarehouseActivity.instance.Close_UIMove();
        }
    }
    void OnDisable()
    {
        MyCameraCollerNew.Instance.IsCameraMove = true;

        if (MyWallPaperControler.instance)
        {
            MyWallPaperControler.instance.enabled = true;
        }
        else if (MyFloorControler.instance)
        {
            MyFloorControler.instance.enabled = true;
        }
        if (MyDecorateWarehouseActivity.instance)
        {
            MyDecorateWarehouseActivity.instance.Open_UIMove();
        }
    }


    void Update()
    {
        // LongPress runs first, so a repeat step can still happen in the same frame a second
        // finger cancels the press.
        LongPress();

        // A second finger cancels the current press. MyFingerController repeats this check, but by
        // then isCanPlayUpAnim is already false.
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

    public void Failure() { }
    public void FiniSh(BaseUI ui) { }

    /// <summary>
    /// 监听多个按下的手指  按钮控制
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
        else if (Input.touchCount == 1)
        {
            if (isCanPlayUpAnim)
            {
                // Example: per-frame x deltas of 20, 20 and 15 add up to 55. That reaches 50, so
                // the click is cancelled and the button is released visually.
                scrollView_X_MoveDiatance += Input.touches[0].deltaPosition.x;
                scrollView_Y_MoveDiatance += Input.touches[0].deltaPosition.y;
                if (Mathf.Abs(scrollView_X_MoveDiatance) >= 50 || Mathf.Abs(scrollView_Y_MoveDiatance) >= 50)
                {
                    isCanExecuteClickEvent = false;
                    isCanPlayUpAnim = false;
                    ButtonUpAnim(currentDownGo);
                    scrollView_X_MoveDiatance = 0f;
                    scrollView_Y_MoveDiatance = 0f;
                }
            }
        }
        else
        {
            scrollView_X_MoveDiatance = 0f;
            scrollView_Y_MoveDiatance = 0f;
        }
    }
    protected override void OnInit()
    {
        base.OnInit();
    }

    /// <summary>
    /// Ignores presses that start while more than one finger is down.
    /// </summary>
    private void ButtonDownEvent(GameObject go)
    {
        if (Input.touchCount <= 1)
        {
            currentDownGo = go;
            // No click sound for the object named GrayBackground.
            if (!go.name.Equals("GrayBackground"))
            {
                MusicController.instance.PlayPointMusic(20001);//播放点击声音
            }
            ButtonDownAnim(go);
            isCanExecuteClickEvent = true;
            isCanPlayUpAnim = true;
        }
    }
    private void ButtonUpEvent(GameObject go)
    {
        // Does not clear isCanExecuteClickEvent, so the Button's onClick that follows a normal
        // release still runs.
        if (isCanPlayUpAnim)
        {
            ButtonUpAnim(currentDownGo);
            isCanPlayUpAnim = false;
        }
    }
    /// <summary>
    /// Moving the pointer off the button cancels both the visuals and the pending click.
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
    /// Every button gets the same three pointer handlers, which decide what to do by the pressed
    /// object's name.
    /// </summary>
    private void AddDownUpAndExitEvent(Button button)
    {
        EventTriggerListener.Get(button.gameObject).onDown = ButtonDownEvent;
        EventTriggerListener.Get(button.gameObject).onUp = ButtonUpEvent;
        EventTriggerListener.Get(button.gameObject).onExit = ButtonExitEvent;
    }

    #region 播放按钮动画
    /// <summary>
    /// 检测到按钮按下
    /// </summary>
    /// <param name="go"></param>
    private void ButtonDownAnim(GameObject go)
    {

        // Buttons are recognised by GameObject name, so renaming one in the prefab changes its
        // behaviour here.
        if (go.name.Equals("AddButton"))
        {
            islongPress = true;
            btnType = 0;
        }
        else if (go.name.Equals("ReduceButton"))
        {
            islongPress = true;
            btnType = 1;
        }
        else if (go.name.Equals("发行按钮") || go.name.Equals("全部发行"))
        {
            // Swaps the first two children to show the pressed look.
            go.transform.GetChild(0).gameObject.SetActive(false);
            go.transform.GetChild(1).gameObject.SetActive(true);
        }
        else if (go.name.Equals("BuyButton") || go.name.Equals("CencelButton") || go.name.Equals("SellButton"))
        {

            
                // Needs an Animation component with a ButtonOnclickDown clip on the button.
                go.transform.GetComponent<Animation>().Play("ButtonOnclickDown");
                go.transform.GetChild(0).gameObject.SetActive(false);
                go.transform.GetChild(1).gameObject.SetActive(true);
            
        }
    }
    /// <summary>
    /// 检测到按钮松开
    /// </summary>
    /// <param name="go"></param>
    private void ButtonUpAnim(GameObject go)
    {
        // The long-press state is reset before the null check, so auto-repeat stops even when no
        // pressed object was recorded.
        islongPress = false;
        pressTimer = 0f;
        btnType = -1;
        if (go == null)
        {
            return;
        }
        // Add and Reduce have no release visuals; only their long-press state is cleared above.
        if (go.name.Equals("AddButton") || go.name.Equals("ReduceButton"))
        {
            return;
        }
        else if (go.name.Equals("发行按钮") || go.name.Equals("全部发行"))
        {
            go.transform.GetChild(0).gameObject.SetActive(true);
            go.transform.GetChild(1).gameObject.SetActive(false);
        }
        else if (go.name.Equals("BuyButton") || go.name.Equals("CencelButton") || go.name.Equals("SellButton"))
        {
            go.transform.GetChild(0).gameObject.SetActive(true);
            go.transform.GetChild(1).gameObject.SetActive(false);
            
                go.transform.GetComponent<Animation>().Play("ButtonOnclickUp");
            
        }
        else
        {
            // Any other object gets the up clip, so it must carry an Animation component.
            go.transform.GetComponent<Animation>().Play("ButtonOnclickUp");
        }
    }
    #endregion

    #region 按钮点击回调
    /// <summary>
    /// Unlike the other click handlers, this runs without checking isCanExecuteClickEvent, then
    /// closes the gate.
    /// </summary>
    void OnClickAddButton()
    {
        NumAddShow();
        isCanExecuteClickEvent = false;
    }
    void OnClickSubtractButton()
    {
        if (!isCanExecuteClickEvent) { return; }
        NumMinusShow();
        isCanExecuteClickEvent = false;
    }
    /// <summary>
    /// Both outcomes close the popup; CloseUI destroys this UI by its object name.
    /// </summary>
    public void OnClickBuy()
    {
        if (!isCanExecuteClickEvent) { return; }

        if (!isCanBuy)
        {
            WaitOpenHint.Instance.TextHint(MyDictionary.dicLanguageTable["GoldNotEnough_Text"][MyData.LanguageID]);
            CloseUI();
            return;
        }
        // Must be non-null whenever isCanBuy is true; it is invoked directly.
        backFunPutAll();
        CloseUI();

        isCanExecuteClickEvent = false;
    }


    void OnClickCancel()
    {
        if (!isCanExecuteClickEvent) { return; }
        CloseUI();

        isCanExecuteClickEvent = false;
    }

    void OnCliclSellButton()
    {
        if (!isCanExecuteClickEvent) { return; }
        // Passes the count as currently clamped, for example 3 when the label reads 3/5.
        backFun(currebtSellNum);
        CloseUI();

        isCanExecuteClickEvent = false;

    }
    #endregion

    #region 初始化各种组件
    void Init()
    {
        FindText();
        FindButton();
        FindGameObject();
        FindTransform();
        FindImage();
        FindSlider();
        InitDate();

        // Opens the click gate just long enough to pass OnClickBuy's check; the popup is closed
        // during Awake.
        if (isPointBuy)//如果是想购买 那么直接执行购买方法
        {
            isCanExecuteClickEvent = true;
            OnClickBuy();
            isCanExecuteClickEvent = false;
        }
        else
        {
            transform.localScale = Vector3.one;
        }


    }
    void InitDate()
    {

        // Each label reads dicLanguageTable[key][LanguageID]; the selected and unselected copies
        // of a button get the same text.
        txt_Buy_Sel.text = MyDictionary.dicLanguageTable["Buy"][MyData.LanguageID];
        txt_Buy_Sel_UnSel.text = MyDictionary.dicLanguageTable["Buy"][MyData.LanguageID];
        txt_Cencel_Sel.text = MyDictionary.dicLanguageTable["Cencel"][MyData.LanguageID];
        txt_Cencel_Sel_UnSel.text = MyDictionary.dicLanguageTable["Cencel"][MyData.LanguageID];
        txt_SellText_Sel.text = MyDictionary.dicLanguageTable["SellText_2"][MyData.LanguageID];
        txt_SellText_UnSel.text = MyDictionary.dicLanguageTable["SellText_2"][MyData.LanguageID];
        if (enterType == 0)//售卖界面
        {
            obj_BuyShow.gameObject.SetActive(false);
            obj_SellShow.gameObject.SetActive(true);
            btn_BuyButton.gameObject.SetActive(false);
            btn_SellButton.gameObject.SetActive(true);
            txt_BuyOrSellTitle.text = MyDictionary.dicLanguageTable["SellText_2"][MyData.LanguageID];
            SellInit();
        }
        else//购买界面
        {
            obj_BuyShow.gameObject.SetActive(true);
            obj_SellShow.gameObject.SetActive(false);
            btn_BuyButton.gameObject.SetActive(true);
            btn_SellButton.gameObject.SetActive(false);
            txt_BuyOrSellTitle.text = MyDictionary.dicLanguageTable["Buy"][MyData.LanguageID];
            BuyInit();
        }


    }
    /// <summary>
    /// Resets the count to 1 on every open, because currebtSellNum is static and would otherwise
    /// keep the last value.
    /// </summary>
    void SellInit()
    {
        img_CommodityImage.sprite = imgCommit;
        currebtSellNum = 1;
        // Maps costType 1, 2 and 3 to gold, diamond and heart sprites; any other value leaves the
        // prefab's sprite.
        switch (costType)
        {
            case 1:
                img_CostTypeImage.sprite = MyPoolManager.instance.GetSprite("GoldSprite");
                break;
            case 2:
                img_CostTypeImage.sprite = MyPoolManager.instance.GetSprite("DiamondSprite");
                break;
            case 3:
                img_CostTypeImage.sprite = MyPoolManager.instance.GetSprite("HeartSprite");
                break;
        }
        txt_NameText.text = thingName;
        txt_Number.text = currebtSellNum + "/" + sellNumALl;
        slider.wholeNumbers = true;
        slider.maxValue = sellNumALl;
        // The slider can reach 0, but SliderValueChanged clamps the count up to 1.
        slider.minValue = 0;
        // FindSlider has already attached the listener, so this assignment can call
        // SliderValueChanged, which recomputes the price.
        slider.value = currebtSellNum;

        // Example: price 30 with count 1 shows "30".
        txt_BuyCost.text = (currebtSellNum * price).ToString();



    }
    void BuyInit()
    {
        // Buy mode shows the caller's values as given; nothing is recomputed from price or count.
        img_CommodityImage.sprite = imgCommit;
        img_CostTypeImage.sprite = imgCostType;
        txt_NameText.text = thingName;

        txt_Number.text = thingNum.ToString();
        txt_BuyCost.text = totalPrice.ToString();
        txt_BuyHint.text = string.Format(MyDictionary.dicLanguageTable[buyHint][MyData.LanguageID], thingName, thingNum);
    }
    /// <summary>
    /// 查找组件
    /// </summary>
    void FindText()
    {
        txt_BuyOrSellTitle = transform.Find(path_txt_BuyOrSellTitle).GetComponent<Text>();
        txt_NameText = transform.Find(path_txt_NameText).GetComponent<Text>();
        txt_BuyCost = transform.Find(path_txt_BuyCost).GetComponent<Text>();
        txt_SellText_Sel = transform.Find(path_txt_SellText_Sel).GetComponent<Text>();
        txt_SellText_UnSel = transform.Find(path_txt_SellText_UnSel).GetComponent<Text>();
        txt_Buy_Sel = transform.Find(path_txt_Buy_Sel).GetComponent<Text>();
        txt_Buy_Sel_UnSel = transform.Find(path_txt_Buy_Sel_UnSel).GetComponent<Text>();
        txt_Cencel_Sel = transform.Find(path_txt_Cencel_Sel).GetComponent<Text>();
        txt_Cencel_Sel_UnSel = transform.Find(path_txt_Cencel_Sel_UnSel).GetComponent<Text>();
        txt_BuyHint = transform.Find(path_txt_BuyHint).GetComponent<Text>();
        txt_Number = transform.Find(path_txt_Number).GetComponent<Text>();


    }
    void FindButton()
    {
        btn_CencelButton = transform.Find(path_btn_CencelButton).GetComponent<Button>();
        btn_SellButton = transform.Find(path_btn_SellButton).GetComponent<Button>();
        btn_BuyButton = transform.Find(path_btn_BuyButton).GetComponent<Button>();
        btn_AddButton = transform.Find(path_btn_AddButton).GetComponent<Button>();
        btn_ReduceButton = transform.Find(path_btn_ReduceButton).GetComponent<Button>();

        AddDownUpAndExitEvent(btn_CencelButton);
        AddDownUpAndExitEvent(btn_SellButton);
        AddDownUpAndExitEvent(btn_BuyButton);
        AddDownUpAndExitEvent(btn_AddButton);
        AddDownUpAndExitEvent(btn_ReduceButton);

        btn_CencelButton.onClick.AddListener(OnClickCancel);
        btn_BuyButton.onClick.AddListener(OnClickBuy);
        btn_AddButton.onClick.AddListener(OnClickAddButton);
        btn_ReduceButton.onClick.AddListener(OnClickSubtractButton);
        btn_SellButton.onClick.AddListener(OnCliclSellButton);
    }
    void FindGameObject()
    {
        obj_BuyShow = transform.Find(path_obj_BuyShow).gameObject;
        obj_SellShow = transform.Find(path_obj_SellShow).gameObject;
    }
    void FindTransform()
    {
    }
    void FindImage()
    {
        img_CostTypeImage = transform.Find(path_img_CostTypeImage).GetComponent<Image>();
        img_CommodityImage = transform.Find(path_img_CommodityImage).GetComponent<Image>();
    }
    void FindSlider()
    {
        slider = transform.Find(path_slider).GetComponent<Slider>();
        slider.onValueChanged.AddListener(SliderValueChanged);

    }
    #endregion

    /// <summary>
    /// 长按事件
    /// </summary>
    void LongPress()
    {
        if (islongPress)
        {
            pressTimer += Time.deltaTime;
            // pressTimer is reset by ButtonUpAnim, but timer is not, so its remainder carries into
            // the next hold.
            if (pressTimer < pressTime)
            {
                return;
            }
            timer += Time.deltaTime;
            if (timer >= interval)
            {
                timer = 0;
                // Guards against a release that reset btnType while islongPress was still being
                // read this frame.
                if (btnType == -1) { return; }
                if (btnType == 0)
                {
                    NumAddShow();
                }
                else
                {
                    NumMinusShow();
                }
            }

        }
    }

    #region 删除该界面
    void CloseUI()
    {
        // The UI manager is keyed by this object's name, so the name must match what it used when
        // creating the popup.
        UIMgr.Instance.DestroyUI(name);
    }
    #endregion

    #region 修改显示数值
    void NumAddShow()
    {
        // The += changes the field before Clamp runs, and the result is assigned back. Example:
        // sellNumALl 5 and count 5 gives 6, clamped to 5.
        currebtSellNum = (int)Mathf.Clamp(currebtSellNum += 1, 1, sellNumALl);
        txt_Number.text = currebtSellNum + "/" + sellNumALl;
        ShowTotalPrice();
    }
    void NumMinusShow()
    {
        // Example: count 1 gives 0, clamped back to 1, so the count never drops below one.
        currebtSellNum = (int)Mathf.Clamp(currebtSellNum -= 1, 1, sellNumALl);
        txt_Number.text = currebtSellNum + "/" + sellNumALl;
        ShowTotalPrice();
    }
    void SliderValueChanged(float value)
    {
        // Example: dragging the slider to 0 sets the count to 1. ShowTotalPrice then moves the
        // slider back to 1, which fires once more with 1 and settles.
        currebtSellNum = (int)Mathf.Clamp(value, 1, sellNumALl);
        ShowTotalPrice();
    }
    /// <summary>
    /// 显示总价格
    /// </summary>
    void ShowTotalPrice()
    {
        // Total equals count times unit price; for example 3 × 30 shows "90".
        txt_BuyCost.text = (currebtSellNum * price).ToString();
        txt_Number.text = currebtSellNum + "/" + sellNumALl;
        // Keeps the slider in step with button changes. This may call SliderValueChanged again,
        // but the value is already clamped, so it settles.
        slider.value = currebtSellNum;
    }
    #endregion





}
