/*
 * Runs the popup where the player picks how many units of one material to put on a sale shelf. A
 * slider bounded by the shelf limit and the available stock drives the count, the total price and
 * the stock text. OK, All and Clear write the new stock and shelf contents through the SQLite
 * layer before closing. Each button shares press, release and exit handlers that play animations
 * and arm a one-shot click flag, which the click handlers consume. Update cancels that flag on a
 * second finger or a drag, and repeats Add/Reduce while held. The static materialID and
 * mySellMaterialScript must be set before the panel is enabled.
 */
using Velbeno_Tools;
using LitJson;
using System;
using UnityEngine;
using UnityEngine.UI;

public class MySellMaterialinfoActivity2018 : BaseUI, UIMgr.ILoadUIListener
{
    /// <summary>
    /// Set in Awake, so it holds the most recently awakened panel.
    /// </summary>
    public static MySellMaterialinfoActivity2018 instance;
    public MySellMaterialinfoActivity2018UI mySellMaterialinfoActivity2018UI;
    #region 按钮连续点击
    /// <summary>
    /// Long-press timing in seconds. After holding Add or Reduce for pressTime, the slider steps
    /// once every interval; with 0.5 and 0.1, stepping starts after half a second and runs at about
    /// ten steps per second.
    /// </summary>
    public float interval = 0.1f;
    public float pressTime = 0.5f;

    /// <summary>
    /// 按钮类型：
    /// 0、加
    /// 1、减
    /// </summary>
    public int btnType = -1;

    /// <summary>
    /// Count already on the shelf when the panel opened. It is only set when the shelf holds this
    /// same material, otherwise it stays 0. OK and All log a refill task only when the new count
    /// exceeds it.
    /// </summary>
    public int lastNum;

    /// <summary>
    /// 是否处于连续按下的状态
    /// </summary>
    public bool islongPress;

    /// <summary>
    /// timer spaces the repeats, while pressTimer measures how long the button has been held before
    /// repeats start. ButtonUpAnim resets pressTimer but not timer.
    /// </summary>
    public float timer;
    public float pressTimer;
    #endregion
    #region 特殊情况处理
    /// <summary>
    /// 特殊情况：
    /// 
    /// 当手指按压物体之后，此物体是可以点击的、
    /// 手指如果没有松开，迅速按压了其他点击不可以点击的物体松开，
    /// 此时会掉回起始点击位置，导致出现bug：
    /// 没有无法再次点击物体的问题
    /// 
    /// 解决问题：
    /// 1、问题只会出现在按压的时候，点击不响应
    /// 2、可以给出一个变量，让问题出现的时候，
    /// 屏蔽弹起效果，让检测不到物体
    /// 
    /// </summary>
    Boolean isCanPlayUpAnim = true;
    #endregion
    #region 变量
    private int price;//材料单价
    private int num;//出售数量
    /// <summary>
    /// 库存量
    /// </summary>
    private int kcl;//改变之前库存量
    /// <summary>
    /// Stock left after moving num units to the shelf (kcl - num). It is written back as the
    /// material's stock, and it is the value OK checks against storage capacity.
    /// </summary>
    private int kclChangVlue;//改变之后库存量
    /// <summary>
    /// Static inputs set by whatever opens the panel; InitData and the OK/All handlers read both.
    /// </summary>
    public static int materialID;
    private UnityEngine.GameObject currentDownGo;
    /// <summary>
    /// Armed on a single-finger press and cleared by multi-touch, drag, exit, or by a click handler
    /// once it has acted, so each handler acts once per press.
    /// </summary>
    private bool isCanExecuteClickEvent = false;
    public static MySellMaterialScript mySellMaterialScript;
    //move
    private float lastScrollViewDataX = -10;
    /// <summary>
    /// Finger travel accumulated per axis since the last reset, summed from touch delta positions
    /// in pixels.
    /// </summary>
    private float scrollView_X_MoveDiatance = 0;
    private float scrollView_Y_MoveDiatance = 0;
    private int downFingerNum = 0;//按下时候的手指数量
    #endregion
    #region 生命周期
    private void Awake()
    {
        instance = this;
        // InitUI runs in Awake so the buttons are wired before Start fills in the data.
        InitUI();
    }

    // Use this for initialization
    void Start()
    {
        // Data loads in Start, after Awake has built the UI; the statics set by the opener are
        // read at this point.
        InitData();
    }

    void OnEnable()
    {
        // Camera movement is blocked while the panel is enabled and restored in OnDisable, and the
        // shelf script is told the info panel is showing.
        MyCameraCollerNew.Instance.IsCameraMove = false;
        mySellMaterialScript.SellInfoIsActive = true;
    }

    void OnDisable()
    {
        MyCameraCollerNew.Instance.IsCameraMove = true;
        mySellMaterialScript.SellInfoIsActive = false;
    }

    // Update is called once per frame
    void Update()
    {
        #region 特殊情况：处理手指超过1个问题
        /*在检测到多个手指的时候
         * 1、状态栏、scrollview无法滑动
         * 2、按下的物体变为弹起的状态
         * 3、是否响应点击
         * 
         * 当手指只在屏幕上按下1根手指，屏幕滑动响应
         * 1、如果有按下的行为，没有移动，响应点击
         * 2、当按下的物体没有移动的时候，只要有移动的行为就播放弹起动画
         */
        if (UnityEngine.Input.touchCount > 1)
        {
            // A second finger releases the pressed button once and disarms any pending click.
            if (isCanPlayUpAnim)
            {
                ButtonUpAnim(currentDownGo);
                isCanPlayUpAnim = false;
            }
            isCanExecuteClickEvent = false;
        }
        MyFingerController();
        #endregion
        #region 连续按下
        // Runs every frame, but only acts while islongPress is set by pressing Add or Reduce.
        LongPress();
        #endregion
    }

    public void Failure()
    {
    }

    public void FiniSh(BaseUI ui)
    {
    }
    #endregion

    #region 特殊情况：处理手指超过1个问题
    /// <summary>
    /// 特殊情况：
    /// 
    /// 当手指按压物体之后，此物体是可以点击的、
    /// 手指如果没有松开，迅速按压了其他点击不可以点击的物体松开，
    /// 此时会掉回起始点击位置，导致出现bug：
    /// 没有无法再次点击物体的问题
    /// 
    /// 解决问题：
    /// 1、问题只会出现在按压的时候，点击不响应
    /// 2、可以给出一个变量，让问题出现的时候，
    /// 屏蔽弹起效果，让检测不到物体
    /// 
    /// </summary>
    public void MyFingerController()
    {
        if (UnityEngine.Input.touchCount > 1)
        {
            if (isCanPlayUpAnim)
            {
                ButtonUpAnim(currentDownGo);

                this.isCanPlayUpAnim = false;
                this.isCanExecuteClickEvent = false;

            }
        }
        else if (UnityEngine.Input.touchCount == 1)
        {
            if (isCanPlayUpAnim)
            {
                // With one finger, movement accumulates per axis while the press is still live.
                // Once either axis reaches 50 pixels (for example x deltas of 20, 20 and 15
                // summing to 55), the press becomes a drag: the click is cancelled, the release
                // animation plays and the sums restart.
                scrollView_X_MoveDiatance += UnityEngine.Input.touches[0].deltaPosition.x;
                scrollView_Y_MoveDiatance += UnityEngine.Input.touches[0].deltaPosition.y;

                if (UnityEngine.Mathf.Abs(scrollView_X_MoveDiatance) >= 50 || UnityEngine.Mathf.Abs(scrollView_Y_MoveDiatance) >= 50)
                {
                    this.isCanExecuteClickEvent = false;
                    this.isCanPlayUpAnim = false;
                    ButtonUpAnim(currentDownGo);
                    scrollView_X_MoveDiatance = 0;
                    scrollView_Y_MoveDiatance = 0;
                }
            }
        }
        else
        {
            // With no touches the sums reset, so the next press starts from zero.
            scrollView_X_MoveDiatance = 0;
            scrollView_Y_MoveDiatance = 0;
        }
    }
    #endregion

    #region Unity API

    protected override void OnInit()
    {
        base.OnInit();
    }

    /// <summary>
    /// 按压
    /// </summary>
    /// <param name="go"></param>
    void ButtonDownEvent(UnityEngine.GameObject go)
    {
        // Presses that land while more than one finger is down are ignored, leaving currentDownGo
        // and both flags unchanged.
        if (UnityEngine.Input.touchCount > 1)
        {

        }
        else
        {
            // Remembered so that release, exit and multi-touch animate the button originally
            // pressed, even if the pointer is now over another object.
            this.currentDownGo = go;
            if (!go.name.Equals("GrayBackground"))
            {
                MusicController.instance.PlayPointMusic(20001);
            }

            ButtonDownAnim(go);


            // Both flags are re-armed on every single-finger press; the up animation and a click
            // handler each consume them later.
            this.isCanExecuteClickEvent = true;
            isCanPlayUpAnim = true;
        }

    }

    /// <summary>
    /// 弹起
    /// </summary>
    /// <param name="go"></param>
    private void ButtonUpEvent(UnityEngine.GameObject go)
    {
        // Release leaves isCanExecuteClickEvent armed, so the button's onClick handler can still
        // act; exit, by contrast, also disarms it.
        if (isCanPlayUpAnim)
        {
            ButtonUpAnim(currentDownGo);
            this.isCanPlayUpAnim = false;
        }
    }

    private void ButtonExitEvent(UnityEngine.GameObject go)
    {
        if (isCanPlayUpAnim)
        {
            ButtonUpAnim(currentDownGo);
            this.isCanPlayUpAnim = false;
            this.isCanExecuteClickEvent = false;
        }

    }

    /// <summary>
    /// 给按钮添加三个事件
    /// 第一个就是　按下　一定要的事件
    /// 第二个就是　弹起　一定要的事件
    /// 第三个就是　退出
    /// 
    /// 按钮的三个状态之２、３、状态（弹起　、退出）最重要
    /// </summary>
    /// <param name="button"></param>
    private void AddDownUpAndExitEvent(Button button)
    {
        // The same three handlers go on every button wired in InitButton.
        EventTriggerListener.Get(button.gameObject).onDown = ButtonDownEvent;

        EventTriggerListener.Get(button.gameObject).onUp = ButtonUpEvent;

        EventTriggerListener.Get(button.gameObject).onExit = ButtonExitEvent;
    }


    /// <summary>
    /// 按钮按下的动画
    /// 只限制特定的按钮
    /// </summary>
    /// <param name="go"></param>
    void ButtonDownAnim(UnityEngine.GameObject go)
    {
        if (go.name.Equals("特殊情况"))//特殊情况
        {
            return;
        }
        else if (go.name.Equals("AddButton"))
        {
            // Add and Reduce have no press animation. Instead they start long-press repeating,
            // with btnType 0 for increment and 1 for decrement.
            islongPress = true;
            btnType = 0;
        }
        else if (go.name.Equals("ReduceButton"))
        {
            islongPress = true;
            btnType = 1;
        }
        else if (go.name.Equals("OKButton") || go.name.Equals("ClearButton") || go.name.Equals("AllButton"))
        {
            // These buttons play the press clip and swap their first two children, hiding child 0
            // and showing child 1; ButtonUpAnim swaps them back.
            go.transform.GetComponent<Animation>().Play("ButtonOnclickDown");
            go.transform.GetChild(0).gameObject.SetActive(false);
            go.transform.GetChild(1).gameObject.SetActive(true);
        }
        else if (go.name.Equals("CanSell"))
        {
            go.transform.GetComponent<Animation>().Play("ButtonOnclickDown");
        }
    }

    /// <summary>
    /// ／弹起
    /// 只限制特定的按钮
    /// </summary>
    /// <param name="go"></param>
    void ButtonUpAnim(UnityEngine.GameObject go)
    {
        // Long-press state resets before any name check, so even a null or unrecognised object
        // stops the repeating.
        this.islongPress = false;
        pressTimer = 0;
        btnType = -1;
        if (go == null || go.name.Equals("特殊情况"))
        {
            return ;
        }
        else if (go.name.Equals("OKButton") || go.name.Equals("ClearButton") || go.name.Equals("AllButton"))
        {
            go.transform.GetComponent<Animation>().Play("ButtonOnclickUp");
            go.transform.GetChild(0).gameObject.SetActive(true);
            go.transform.GetChild(1).gameObject.SetActive(false);

        }

        else if (go.name.Equals("CanSell"))
        {
            go.transform.GetComponent<Animation>().Play("ButtonOnclickUp");
        }
    }
    #endregion

    #region 初始化
    #region 按钮初始化
    /// <summary>
    /// 通过实例化UI实例，来实现文本数据的修改，操作等
    /// </summary>
    void InitUI()
    {
        // The UI wrapper is built from this transform and localized before the buttons are wired,
        // because InitButton reads its button fields.
        mySellMaterialinfoActivity2018UI = new MySellMaterialinfoActivity2018UI(transform);
        mySellMaterialinfoActivity2018UI.InitLanguage();
        InitButton();
    }

    /// <summary>
    /// 初始化按钮
    /// </summary>
    void InitButton()
    {
        AddDownUpAndExitEvent(mySellMaterialinfoActivity2018UI.btn_AddButton);
        AddDownUpAndExitEvent(mySellMaterialinfoActivity2018UI.btn_AllButton);
        AddDownUpAndExitEvent(mySellMaterialinfoActivity2018UI.btn_Background);
        AddDownUpAndExitEvent(mySellMaterialinfoActivity2018UI.btn_ClearButton);
        AddDownUpAndExitEvent(mySellMaterialinfoActivity2018UI.btn_CloseButton);
        AddDownUpAndExitEvent(mySellMaterialinfoActivity2018UI.btn_OKButton);
        AddDownUpAndExitEvent(mySellMaterialinfoActivity2018UI.btn_ReduceButton);
        mySellMaterialinfoActivity2018UI.btn_AddButton.onClick.AddListener(OnClickAddButton);
        mySellMaterialinfoActivity2018UI.btn_AllButton.onClick.AddListener(OnClickAllButton);
        mySellMaterialinfoActivity2018UI.btn_Background.onClick.AddListener(OnClickBackground);
        mySellMaterialinfoActivity2018UI.btn_ClearButton.onClick.AddListener(OnClickClearButton);
        mySellMaterialinfoActivity2018UI.btn_CloseButton.onClick.AddListener(OnClickCloseButton);
        mySellMaterialinfoActivity2018UI.btn_OKButton.onClick.AddListener(OnClickOKButton);
        mySellMaterialinfoActivity2018UI.btn_ReduceButton.onClick.AddListener(OnClickReduceButton);
        // Every slider change (dragging, Add/Reduce, long press or All) truncates the value into
        // num and refreshes the totals. Unity's Slider clamps its value to min and max, so
        // stepping past a bound changes nothing.
        mySellMaterialinfoActivity2018UI.slider_ChooseNumberSlider.onValueChanged.AddListener(x=> 
        {
            num = (int)x;
            ChangeNumber();
            return;
        });
    }
    #endregion

    #region 数据初始化
    /// <summary>
    /// 数据初始化
    /// </summary>
    void InitData()
    {
        // Shelf capacity comes from the shelf type named in the opener's materialDB.
        int shelfLimit = MyDictionary.dicMyShopMaterialShelf2018[mySellMaterialScript.materialDB.ShelfName].shelfLimt;
        // The available amount counts both warehouse stock and what is already on this shelf,
        // since the new stock written later is kcl - num. Example: 5 in stock, 3 shelved and a
        // shelf limit of 20 give kcl 8, so the slider max becomes 8.
        kcl = MyData.dicMyMaterialsDB[materialID] + mySellMaterialScript.materialDB.CurrentMaterialNum;
        price = MyDictionary.dicMaterial[materialID].MaterialPrice;
        mySellMaterialinfoActivity2018UI.slider_ChooseNumberSlider.maxValue = shelfLimit;
        mySellMaterialinfoActivity2018UI.slider_ChooseNumberSlider.minValue = 1;
        if (kcl < shelfLimit)
        {
            mySellMaterialinfoActivity2018UI.slider_ChooseNumberSlider.maxValue = kcl;
        }
        //设置默认值
        num = 1;
        // If the shelf already holds this material, the slider starts at the shelved count (3 in
        // the example, leaving 5 as remaining stock); otherwise it starts at 1.
        if (mySellMaterialScript.materialDB.CurrentMaterialID == materialID)
        {
            num = mySellMaterialScript.materialDB.CurrentMaterialNum;
            lastNum = num;
        }
        kclChangVlue = kcl - num;
        mySellMaterialinfoActivity2018UI.slider_ChooseNumberSlider.value = num;
        int total = price * num;
        // These texts set the shelf limit, unit price, hint and image, which ChangeNumber never
        // touches, plus the initial total and remaining stock.
        mySellMaterialinfoActivity2018UI.txt_SellResNumber_ShelfUpperLimit.text = string.Format(MyDictionary.dicLanguageTable["SellResNumber_ShelfUpperLimit"][MyData.LanguageID], shelfLimit);
        mySellMaterialinfoActivity2018UI.txt_SellResNumber_StockUpperLimit.text = string.Format(MyDictionary.dicLanguageTable["SellResNumber_StockUpperLimit"][MyData.LanguageID], kclChangVlue);
        mySellMaterialinfoActivity2018UI.txt_UnitPriceNumber.text = price.ToString();
        mySellMaterialinfoActivity2018UI.txt_TotalPriceNumber.text = total.ToString();
        mySellMaterialinfoActivity2018UI.txt_MaterialHint.text = MyDictionary.dicLanguageTable[MyDictionary.dicMaterial[materialID].MaterialDescription][MyData.LanguageID];
        string materialPic = MyDictionary.dicMaterial[materialID].MaterialPic;
        mySellMaterialinfoActivity2018UI.img_Material.sprite = MyPoolManager.instance.GetSprite(materialPic);
        ((Component)mySellMaterialinfoActivity2018UI.img_Material).transform.localScale = new Vector3(0.9f, 0.9f, 0.9f);
    }

    /// <summary>
    /// 改变数量
    /// </summary>
    void ChangeNumber()
    {
        // Recomputes everything from num. For example, price 12 and num 4 give a total of 48, and
        // with kcl 8 the remaining stock shown becomes 4.
        int total = price * num;
        kclChangVlue = kcl - num;
        mySellMaterialinfoActivity2018UI.txt_SellNumber.text = num.ToString();
        mySellMaterialinfoActivity2018UI.txt_TotalPriceNumber.text = total.ToString();
        mySellMaterialinfoActivity2018UI.txt_SellResNumber_StockUpperLimit.text = string.Format(MyDictionary.dicLanguageTable["SellResNumber_StockUpperLimit"][MyData.LanguageID], kclChangVlue);


    }
    #endregion
    #endregion
    #region 按钮点击状态
    /// <summary>
    /// 加按钮
    /// </summary>
    public void OnClickAddButton()
    {
        if (isCanExecuteClickEvent)
        {
            // A single tap steps the slider by one; the slider's listener then updates num and the
            // texts.
            mySellMaterialinfoActivity2018UI.slider_ChooseNumberSlider.value++;
            isCanExecuteClickEvent = false;
        }

    }

    /// <summary>
    /// 所有按钮
    /// </summary>
    public void OnClickAllButton()
    {
        if (isCanExecuteClickEvent)
        {
            if (BeginnerGuidanceManager2018.instance != null)
            {
                BeginnerGuidanceManager2018.instance.OnClickButton(32);
            }
            // Jumps to the slider max, the smaller of the shelf limit and available stock, then
            // saves at once and closes everything.
            mySellMaterialinfoActivity2018UI.slider_ChooseNumberSlider.value = mySellMaterialinfoActivity2018UI.slider_ChooseNumberSlider.maxValue;
            mySellMaterialScript.materialDB.CurrentMaterialNum = num;
            mySellMaterialScript.materialDB.CurrentMaterialID = materialID;
            SqliteMethodImplementation.GetInstance().UpdateMyMaterialNum(materialID, kclChangVlue);
            // A zero count stores material ID 0, so the shelf record reads as empty.
            if (num == 0)
            {
                SqliteMethodImplementation.GetInstance().AddMyMaterialfInfo(mySellMaterialScript.materialDB.Id, 0, num, 0);
            }
            else
            {
                SqliteMethodImplementation.GetInstance().AddMyMaterialfInfo(mySellMaterialScript.materialDB.Id, materialID, num, 0);
            }
            mySellMaterialScript.FFlushDataShow();
            if (num > lastNum)
            {
                MyTools.SaveDataBase_TargetTask(Task_EventType.Refill, 1, -1);
            }
            // Close(true) also closes the parent sell list instead of returning to it.
            Close(true);
            isCanExecuteClickEvent = false;
        }

    }

    /// <summary>
    /// 背景按钮
    /// </summary>
    public void OnClickBackground()
    {
        if (isCanExecuteClickEvent)
        {
            // Closing without saving returns to the parent list through BeginShow.
            Close();
            isCanExecuteClickEvent = false;
        }
    }

    /// <summary>
    /// 清除按钮
    /// </summary>
    public void OnClickClearButton()
    {
        if (isCanExecuteClickEvent)
        {
            // Clearing sets the count to 0 so all shelved units go back to stock. The flag is
            // re-armed because OnClickOKButton checks it; without that, the save would be skipped.
            num = 0;
            ChangeNumber();
            isCanExecuteClickEvent = true;
            OnClickOKButton();
            Close();
            isCanExecuteClickEvent = false;
        }
    }

    /// <summary>
    /// 关闭按钮
    /// </summary>
    public void OnClickCloseButton()
    {
        if (isCanExecuteClickEvent)
        {
            Close();
            isCanExecuteClickEvent = false;
        }

    }

    /// <summary>
    /// 确定按钮
    /// </summary>
    public void OnClickOKButton()
    {
        if (isCanExecuteClickEvent)
        {
            // Materials with an ID above 10 share the storage entry keyed 100, while lower IDs
            // each have their own. The remaining stock must fit that storage's maximum at its
            // current level; otherwise the full-storage hint shows and nothing is saved or closed.
            if (materialID > 10)
            {
                int materialStorage_level = MyData.myMaterialStorage[100].Level;
                int materialMaxNum = MyDictionary.dicMaterialStorage[100][materialStorage_level].StorageMaxNum;
                if (kclChangVlue > materialMaxNum)
                {
                    WaitOpenHint.Instance.TextHint("仓库已满");
                    return;
                }
            }
            else
            {
                int materialStorage_level = MyData.myMaterialStorage[materialID].Level;
                int materialMaxNum = MyDictionary.dicMaterialStorage[materialID][materialStorage_level].StorageMaxNum;
                if (kclChangVlue > materialMaxNum)
                {
                    WaitOpenHint.Instance.TextHint("仓库已满");
                    return;
                }
            }

            // Save order: the shelf count in memory, then the new warehouse stock, then the shelf
            // record. After that the shelf script's FFlushDataShow is called.
            mySellMaterialScript.materialDB.CurrentMaterialNum = num;
            SqliteMethodImplementation.GetInstance().UpdateMyMaterialNum(materialID, kclChangVlue);
            if (num == 0)
            {
                SqliteMethodImplementation.GetInstance().AddMyMaterialfInfo(mySellMaterialScript.materialDB.Id, 0, 0, 0);
                mySellMaterialScript.materialDB.CurrentMaterialID = 0;
            }
            else
            {
                SqliteMethodImplementation.GetInstance().AddMyMaterialfInfo(mySellMaterialScript.materialDB.Id, materialID, num, 0);
                mySellMaterialScript.materialDB.CurrentMaterialID = materialID;
            }

            mySellMaterialScript.FFlushDataShow();
            // Restocking above the count the shelf held on opening counts toward the refill task;
            // lowering or clearing does not.
            if (num > lastNum)
            {
                MyTools.SaveDataBase_TargetTask(Task_EventType.Refill, 1, -1);
            }
            Close(true);
            isCanExecuteClickEvent = false;
        }

    }

    /// <summary>
    /// 减按钮
    /// </summary>
    public void OnClickReduceButton()
    {
        if (isCanExecuteClickEvent)
        {
            mySellMaterialinfoActivity2018UI.slider_ChooseNumberSlider.value--;
            isCanExecuteClickEvent = false;
        }

    }

    /// <summary>
    /// 关闭按钮
    /// </summary>
    void Close(bool isCloseAll = false)
    {

        // The parent list is only touched when it exists; this panel is destroyed by name either
        // way.
        if (MySellMaterialActivity2018.instance)
        {

            if (isCloseAll)
            {
                MySellMaterialActivity2018.instance.Close();
            }
            else
            {
                MySellMaterialActivity2018.instance.BeginShow();
            }
        }
        UIMgr.Instance.DestroyUI(this.name);
    }

    /// <summary>
    /// 按钮长按
    /// </summary>
    void LongPress()
    {
        if (!islongPress)
        {
            return;
        }
        // pressTimer grows while the button is held and gates the first repeat. After that, timer
        // triggers one slider step each time it passes interval, then resets.
        pressTimer += UnityEngine.Time.deltaTime;
        if (pressTimer < pressTime)
        {
            return;
        }

        timer += UnityEngine.Time.deltaTime;
        if (timer < interval)
        {
            return;
        }
        timer = 0;
        switch (btnType)
        {
            // btnType -1 means no direction, so nothing changes.
            case -1:
                return;
            case 0:
                mySellMaterialinfoActivity2018UI.slider_ChooseNumberSlider.value++;
                return;
            // Any btnType other than -1 and 0 decrements.
            default:
                mySellMaterialinfoActivity2018UI.slider_ChooseNumberSlider.value--;
                return;
        }
    }
    #endregion
}
