/*
 * Lets the player choose how many units of one material go on one sell shelf, moving units between
 * the warehouse count kucun and the shelf count dangqian so that their sum stays fixed while the
 * panel is open. The static materialID and shelfID must be set before the object is enabled,
 * because OnEnable reads the saved shelf and stock through them. The slider, the add and subtract
 * buttons and the long-press repeat in Update all change the two counts and refresh the same
 * labels. The clear and put-all buttons set the counts and then go straight to OnClickOk, which
 * checks warehouse capacity, saves both counts to the database and closes the panel. Update also
 * watches touches, so a second finger or a drag of 50 units cancels a button press.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using UnityEngine.Events;

public class MySellMaterialInfoActivity : MonoBehaviour
{

    /// <summary>
    /// Set in Awake to the panel that woke most recently, so other code can reach it without a
    /// reference.
    /// </summary>
    public static MySellMaterialInfoActivity Instance;
    /// <summary>
    /// Key into MyDictionary.dicMaterial and MyData.dicMyMaterialsDB; capacity checks send IDs
    /// above 10 to storage 100 and IDs up to 10 to their own storage.
    /// </summary>
    public static int materialID;
    /// <summary>
    /// Key into MyData.mySellMaterialDB for the shelf being edited; InitDate reads it and OnClickOk
    /// saves the shelf row under it.
    /// </summary>
    public static int shelfID;
    /// <summary>
    /// 材料库存
    /// </summary>
    private int kucun;
    /// <summary>
    /// 货架上限
    /// </summary>
    private int shangxian;
    /// <summary>
    /// 当前数量
    /// </summary>
    private int dangqian;

    ///<summary>
    ///是否点击加号
    /// </summary>
    bool pointAdd = false;

    /// <summary>
    /// 是否点击减号
    /// </summary>
    bool pointSub = false;

    /// <summary>
    /// Set only by OnClickAllNum; while it is true, the warehouse-full checks in OnClickCleanNum
    /// and OnClickOk are skipped.
    /// </summary>
    private bool isPutAll;


    /// <summary>
    /// 一开始的仓库数量
    /// </summary>
    private int chushicangku;

    /// <summary>
    /// 长按
    /// </summary>
    private float changan;


    /// <summary>
    /// GetComponent replaces any Inspector value with the animation found on the
    /// ChangeSellResNumber child.
    /// </summary>
    public Animation ChangeSellResNumberAnim;

    Image img_material;//出售材料图片

    Button btn_Add;//加
    Button btnSubtract;//减
    Button btnClean;//清零
    /// <summary>
    /// Public, unlike most buttons here, but FindButton still overwrites it from the child path
    /// during Awake.
    /// </summary>
    public Button btnAll;//全放入
    public Button btn_Ok;//确定
    Button btn_Close;//关闭
    Text txt_LimtInfo;//货架上限
    Text txt_HouseWare;//库存
    Text txt_Current;//当前数量
    Text txt_title;//标题
    Text txt_price;//单价
    Text txt_AllPrice;//总价

    /// <summary>
    /// Its maximum is the shelf limit set in InitDate, and its listener narrows this further to
    /// kucun + dangqian, so it can never move more units than stock and shelf hold together.
    /// </summary>
    Slider ChooseNumberSlider;//滑动器

    /// <summary>
    /// Seconds between repeated steps once add or subtract has been held longer than 0.5 seconds.
    /// </summary>
    public float fflush = 0.1f;
    /// <summary>
    /// Builds up toward the next repeated step and is reset to zero at each step.
    /// </summary>
    float time;
    /// <summary>
    /// Button last pressed through ButtonDownEvent, whose look ButtonUpAnim restores when the press
    /// ends or is cancelled; it stays null until the first press.
    /// </summary>
    GameObject currentDownGo;//长按时的物体

    /// <summary>
    /// Set true on each press and false when the press is cancelled by sliding out, a second finger
    /// or a drag.
    /// </summary>
    bool isCanExecuteClickEvent;
    //判断当按钮有多指点击时   按钮只能执行上抬动画   但不能执行点击时间
    bool isCanPlayUpAnim = true;
    //记录滑动scrollew时鼠标的位置
    float lastScrollViewDataX = -10;
    int lastChooseItemIndex = -1;
    int currentChooseItemIndex = -1;
    /// <summary>
    /// Running total of the single finger's movement on each axis; reaching 50 on either axis
    /// cancels the press in Update, and both totals reset when no finger is down.
    /// </summary>
    float scrollView_X_MoveDiatance;
    float scrollView_Y_MoveDiatance;

    /// <summary>
    /// Child lookup and listener wiring run once here, so OnEnable only has to refill the counts
    /// and labels each time the panel opens.
    /// </summary>
    private void Awake()
    {
        GetComponent();
        Instance = this;
    }
    /// <summary>
    /// Runs every time the panel is shown, so the counts are read again from saved data and any
    /// unsaved changes from an earlier opening are dropped.
    /// </summary>
    private void OnEnable()
    {
        InitDate();

    }

    /// <summary>
    /// 获取物体身上的组件
    /// </summary>
    private void GetComponent()
    {
        // Paths are relative to this object; if a child is missing, Find returns null and the
        // chained GetComponent call throws.
        ChangeSellResNumberAnim = transform.Find("ChangeSellResNumber").GetComponent<Animation>();
        FindButton();

        FindImage();

        FindText();
    }

    /// <summary>
    /// 按钮
    /// </summary>
    private void FindButton()
    {
        btn_Add = transform.Find("ChangeSellResNumber/Buttons/AddButton").GetComponent<Button>();
        btnSubtract = transform.Find("ChangeSellResNumber/Buttons/ReduceButton").GetComponent<Button>();
        btnClean = transform.Find("ChangeSellResNumber/Buttons/ClearButton").GetComponent<Button>();
        btnAll = transform.Find("ChangeSellResNumber/Buttons/AllButton").GetComponent<Button>();
        btn_Ok = transform.Find("ChangeSellResNumber/Buttons/OKButton").GetComponent<Button>();
        btn_Close = transform.Find("ChangeSellResNumber/Buttons/CloseButton").GetComponent<Button>();
        //给按钮添加动画
        AddDownUpAndExitEvent(btnClean);
        AddDownUpAndExitEvent(btnAll);
        AddDownUpAndExitEvent(btn_Ok);
        AddDownUpAndExitEvent(btn_Add);
        AddDownUpAndExitEvent(btnSubtract);

        btnClean.onClick.AddListener(OnClickCleanNum);
        btnAll.onClick.AddListener(OnClickAllNum);
        btn_Ok.onClick.AddListener(OnClickOk);
        btn_Close.onClick.AddListener(OnClose);

        // Each click adds or subtracts one unit; holding the button repeats the step from Update.
        btn_Add.onClick.AddListener(() =>
        {
            OnClickAddNum();
        });
        btnSubtract.onClick.AddListener(() =>
        {
            OnClickSubtractNum();
        });
    }

    /// <summary>
    /// 图片
    /// </summary>
    private void FindImage()
    {
        img_material = transform.Find("ChangeSellResNumber/ResourceImage").GetComponent<Image>();
    }

    /// <summary>
    /// 文本
    /// </summary>
    private void FindText()
    {
        txt_LimtInfo = transform.Find("ChangeSellResNumber/AllText/SellResNumber_ShelfUpperLimit").GetComponent<Text>();
        txt_HouseWare = transform.Find("ChangeSellResNumber/AllText/SellResNumber_StockUpperLimit").GetComponent<Text>();
        txt_Current = transform.Find("ChangeSellResNumber/AllText/SellNumber").GetComponent<Text>();
        txt_title = transform.Find("ChangeSellResNumber/AllText/ChangeSellResNumber_Title").GetComponent<Text>();
        txt_price = transform.Find("ChangeSellResNumber/AllText/UnitPriceNumber").GetComponent<Text>();
        txt_AllPrice = transform.Find("ChangeSellResNumber/AllText/TotalPriceNumber").GetComponent<Text>();
        ChooseNumberSlider = transform.Find("ChangeSellResNumber/ChooseNumberSlider").GetComponent<Slider>();
        // Treats stock plus shelf as a fixed pool: with kucun 7 and dangqian 3 the sum is 10,
        // dragging to 12 clamps to 10 and leaves kucun 0, and dragging to 4 leaves kucun 6.
        ChooseNumberSlider.onValueChanged.AddListener(delegate (float x)
        {
            //最大值
            int sum = kucun + dangqian;

            // Writing back a clamped value fires this listener once more with a value in range,
            // which leaves the counts unchanged; the int cast then drops any fraction, so 3.7
            // becomes 3.
            ChooseNumberSlider.value = x > sum ? sum : x;
            dangqian = (int)ChooseNumberSlider.value;
            kucun = sum - dangqian;

            txt_Current.text = dangqian.ToString();
            txt_HouseWare.text = "库存数量：" + kucun;
            txt_price.text = MyDictionary.dicMaterial[materialID].MaterialPrice.ToString();
            txt_AllPrice.text = (MyDictionary.dicMaterial[materialID].MaterialPrice * dangqian).ToString();
        });
    }

    /// <summary>
    /// 初始化数据
    /// </summary>
    private void InitDate()
    {
        // Starts from the count already saved on this shelf and the saved warehouse stock of the
        // material.
        dangqian = MyData.mySellMaterialDB[shelfID].CurrentMaterialNum;
        
        kucun = MyData.dicMyMaterialsDB[materialID];
        // Keeps the stock as it was when the panel opened; OnClickOk compares against it to tell
        // whether units left the warehouse.
        chushicangku = kucun;
        // An empty shelf starts at one unit, taken from stock, so it opens with something chosen.
        // With 0 in stock the shelf stays empty.
        if (dangqian == 0 && kucun > 0)
        {
            dangqian = 1;
            kucun = kucun - dangqian;
        }

        img_material.sprite = MyPoolManager.instance.GetSprite(
            MyDictionary.dicMaterial[materialID].MaterialPic);
        txt_Current.text = dangqian.ToString();

        // The limit is the shelf's capacity, from the table row of its kind.
        shangxian = MyDictionary.dicMyShopMaterialShelf2018[MyData.mySellMaterialDB[shelfID].ShelfName].shelfLimt;
        txt_LimtInfo.text = "货架上限：" + shangxian;
        // The maximum is set before the value so the value is clamped against this shelf's limit
        // and not an earlier one; setting the value can fire the slider listener, which keeps the
        // same sum.
        ChooseNumberSlider.maxValue = shangxian;
        ChooseNumberSlider.value = dangqian;

        txt_HouseWare.text = "库存数量：" + kucun;

        // The title is the material's name in the language chosen by MyData.LanguageID.
        txt_title.text = MyDictionary.dicLanguageTable[MyDictionary.dicMaterial
                [materialID].MaterialNameID][MyData.LanguageID];

        txt_price.text = MyDictionary.dicMaterial[materialID].MaterialPrice.ToString();
        txt_AllPrice.text = (MyDictionary.dicMaterial[materialID].MaterialPrice * dangqian)
            .ToString();
    }

    /// <summary>
    /// 加
    /// </summary>
    void OnClickAddNum()
    {
        // Refuses a step when the shelf is at its limit or the stock is empty, which keeps both
        // counts in range; each step moves one unit from stock to shelf.
        if (dangqian >= shangxian || kucun <= 0)
        {
            return;
        }

        dangqian += 1;
        kucun -= 1;
        // Setting the slider can fire its listener, which recomputes the same counts from their
        // unchanged sum.
        ChooseNumberSlider.value = dangqian;
        txt_Current.text = dangqian.ToString();
        txt_HouseWare.text = "库存数量： " + kucun;
        txt_price.text = MyDictionary.dicMaterial[materialID].MaterialPrice.ToString();
        txt_AllPrice.text = (MyDictionary.dicMaterial[materialID].MaterialPrice * dangqian).ToString();
    }

    /// <summary>
    /// 减
    /// </summary>
    void OnClickSubtractNum()
    {
        // Stops at zero; each step returns one unit from the shelf to stock.
        if (dangqian <= 0)
        {
            return;
        }
        dangqian -= 1;
        kucun += 1;
        ChooseNumberSlider.value = dangqian;
        txt_Current.text = dangqian.ToString();
        txt_HouseWare.text = "库存数量： " + kucun;
        txt_price.text = MyDictionary.dicMaterial[materialID].MaterialPrice.ToString();
        txt_AllPrice.text = (MyDictionary.dicMaterial[materialID].MaterialPrice * dangqian).ToString();
    }

    /// <summary>
    /// 清零
    /// </summary>
    void OnClickCleanNum()
    {
        //最大容量
        if (materialID > 10)
        {
            //精粹最大容量
            int levelId = MyData.myMaterialStorage[100].Level;
            // Materials with IDs above 10 share the capacity of storage 100 at its current level,
            // while the others use the capacity of their own storage.
            int kucun2 = MyDictionary.dicMaterialStorage[100][levelId].StorageMaxNum;//仓库最大值
            // Refuses to empty the shelf if the returned units would overflow the warehouse:
            // capacity 100, stock 95 and shelf 10 give 105 and show the hint.
            if (kucun + dangqian > kucun2 && !isPutAll)
            {
                WaitOpenHint.Instance.TextHint("仓库已满");
                return;
            }
        }
        else
        {
            int levelId = MyData.myMaterialStorage[materialID].Level;
            int kucun2 = MyDictionary.dicMaterialStorage[materialID][levelId].StorageMaxNum;//仓库最大值
            if (kucun + dangqian > kucun2 && !isPutAll)
            {
                WaitOpenHint.Instance.TextHint("仓库已满");
                return;
            }
        }
        // Moves every shelf unit back to stock, then commits at once through OnClickOk, which
        // checks capacity again against the new stock.
        kucun += dangqian;
        dangqian = 0;
        txt_Current.text = dangqian.ToString();
        txt_HouseWare.text = "库存数量： " + kucun;
        ChooseNumberSlider.value = dangqian;
        txt_price.text = MyDictionary.dicMaterial[materialID].MaterialPrice.ToString();
        txt_AllPrice.text = (MyDictionary.dicMaterial[materialID].MaterialPrice * dangqian).ToString();

        OnClickOk();
    }

    /// <summary>
    ///全部
    /// </summary>
    void OnClickAllNum()
    {
        // Pools shelf and stock, then fills the shelf up to the limit: with limit 20, stock 5 and
        // shelf 3 the pool is 8, so the shelf gets 8 and stock 0; with stock 30 the shelf gets 20
        // and stock keeps 13.
        kucun += dangqian;
        dangqian = 0;
        int Shang = shangxian > kucun ? kucun : shangxian;
        int temp = Shang - dangqian;
        kucun -= temp;//库存量
        dangqian = Shang;
        txt_Current.text = dangqian.ToString();
        txt_HouseWare.text = "库存数量： " + kucun;
        ChooseNumberSlider.value = dangqian;
        txt_price.text = MyDictionary.dicMaterial[materialID].MaterialPrice.ToString();
        txt_AllPrice.text = (MyDictionary.dicMaterial[materialID].MaterialPrice * dangqian).ToString();

        // Set before committing so OnClickOk skips its warehouse-full check; InitDate does not
        // reset it.
        isPutAll = true;

        OnClickOk();
    }

    /// <summary>
    /// 确定
    /// </summary>
    void OnClickOk()
    {
        //材料数量大于最大值
        if (materialID > 10)
        {
            //精粹最大容量
            int levelId = MyData.myMaterialStorage[100].Level;
            // Uses the same capacity lookup as OnClickCleanNum but compares only the remaining
            // stock against it.
            int kucun2 = MyDictionary.dicMaterialStorage[100][levelId].StorageMaxNum;//仓库最大值
            if (kucun > kucun2 && !isPutAll)
            {
                WaitOpenHint.Instance.TextHint("仓库已满");
                return;
            }
        }
        else
        {
            int levelId = MyData.myMaterialStorage[materialID].Level;
            int kucun2 = MyDictionary.dicMaterialStorage[materialID][levelId].StorageMaxNum;//仓库最大值
            if (kucun > kucun2 && !isPutAll)
            {
                WaitOpenHint.Instance.TextHint("仓库已满");
                return;
            }
        }
        
        // Stock below its opening value means units went onto the shelf, which records a
        // Task_EventType.Refill event.
        if (chushicangku > kucun)//判断仓库剩余量
        {
            MyTools.SaveDataBase_TargetTask(Task_EventType.Refill, 1,-1);
        }
        // Stock is saved first and the shelf row second; an empty shelf is saved with material 0
        // in place of materialID.
        SqliteMethodImplementation.GetInstance().UpdateMyMaterialNum(materialID, kucun);//修改材料数量

        if (dangqian == 0)
        {
            SqliteMethodImplementation.GetInstance().AddMyMaterialfInfo(shelfID, 0, dangqian, 0);//保存数据
        }
        else
        {
            SqliteMethodImplementation.GetInstance().AddMyMaterialfInfo(shelfID, materialID, dangqian, 0);//保存数据
        }
        // The panel closes only after a save; both warehouse-full returns leave it open.
        this.OnClose();
    }

    /// <summary>
    /// 关闭界面
    /// </summary>
    void OnClose()
    {
        // Closing is handed to MySellMaterialActivity through its static instance.
        MySellMaterialActivity.instance.Close();
    }






    /// <summary>
    /// While add or subtract is held, a step repeats once changan passes 0.5 seconds and then about
    /// every fflush seconds, so with fflush at 0.1 roughly ten steps follow each further second of
    /// holding.
    /// </summary>
    void Update()
    {
        if (pointAdd)
        {
            changan += Time.deltaTime;
            if (changan > 0.5f)
            {
                time += Time.deltaTime;

                if (time > fflush)
                {
                    time = 0;
                    OnClickAddNum();
                }
            }
        }
        if (pointSub)
        {
            changan += Time.deltaTime;
            if (changan > 0.5f)
            {
                time += Time.deltaTime;

                if (time > fflush)
                {
                    time = 0;
                    OnClickSubtractNum();
                }
            }
        }



        //如果有多个指头  取消按钮点击事件
        if (Input.touchCount > 1)
        {
            // A second finger cancels the press only once: the artwork is restored and the repeat
            // flags and hold timer are cleared, and isCanPlayUpAnim then stays false until the
            // next press.
            if (isCanPlayUpAnim)
            {
                //当父物体Button  滑动时  触发子物体的抬起事件
                ButtonUpAnim(currentDownGo);
                //当前不能执行动画
                isCanPlayUpAnim = false;
                isCanExecuteClickEvent = false;
                pointAdd = false;
                pointSub = false;
                changan = 0;
            }
        }
        else if (Input.touchCount == 1)
        {
            if (isCanPlayUpAnim)
            {
                // While a press is live, the single finger's movement is added up on each axis,
                // and 50 in either direction counts as a scroll that cancels the press.
                scrollView_X_MoveDiatance += Input.touches[0].deltaPosition.x;
                scrollView_Y_MoveDiatance += Input.touches[0].deltaPosition.y;

                if (Mathf.Abs(scrollView_X_MoveDiatance) >= 50 || Mathf.Abs(scrollView_Y_MoveDiatance) >= 50)
                {
                    isCanExecuteClickEvent = false;
                    isCanPlayUpAnim = false;
                    pointAdd = false;
                    pointSub = false;
                    changan = 0;
                    ButtonUpAnim(currentDownGo);
                    scrollView_X_MoveDiatance = 0;
                    scrollView_Y_MoveDiatance = 0;
                }

            }

        }
        else
        {
            // With no finger down, including input from a mouse only, the drag totals reset for
            // the next touch.
            scrollView_X_MoveDiatance = 0;
            scrollView_Y_MoveDiatance = 0;
        }
    }




    #region 按钮事件
    /// <summary>
    /// 按钮按下
    /// </summary>
    void ButtonDownEvent(GameObject go)
    {
        // Presses that begin while more than one finger is down are ignored.
        if (Input.touchCount <= 1)
        {
            currentDownGo = go;
            //播放按下的音乐
            if (!go.name.Equals("GrayBackground"))
            {
                MusicController.instance.PlayPointMusic((int)MusicController.MusicEffectType.Sound_ClickButton);
            }
            ButtonDownAnim(go);
            //能执行按钮点击事件
            isCanExecuteClickEvent = true;
            //能播放按钮松手时的动画
            isCanPlayUpAnim = true;
            // Only the add and reduce buttons start the long-press repeat in Update.
            if (go.name.Equals("AddButton"))
            {
                pointAdd = true;
            }
            else if (go.name.Equals("ReduceButton"))
            {
                pointSub = true;
            }
        }
    }

    /// <summary>
    /// 按钮松手
    /// </summary>
    void ButtonUpEvent(GameObject go)
    {

        // Does nothing if the press was already cancelled by a second finger, a drag or a
        // slide-out, since each of these clears isCanPlayUpAnim.
        if (isCanPlayUpAnim)
        {
            ButtonUpAnim(currentDownGo);
            isCanPlayUpAnim = false;
            if (go.name.Equals("AddButton"))
            {
                pointAdd = false;
            }
            else if (go.name.Equals("ReduceButton"))
            {
                pointSub = false;
            }

            // Resetting the hold timer makes the next press wait the full 0.5 seconds again.
            changan = 0;
        }
    }

    /// <summary>
    /// 当鼠标滑动出去
    /// </summary>
    void ButtonExitEvent(GameObject go)
    {
        // Sliding off a button ends the press like a release and also marks its click as not to be
        // run.
        if (isCanPlayUpAnim)
        {
            ButtonUpAnim(currentDownGo);
            isCanPlayUpAnim = false;
            isCanExecuteClickEvent = false;

            if (go.name.Equals("AddButton"))
            {
                pointAdd = false;
            }
            else if (go.name.Equals("ReduceButton"))
            {
                pointSub = false;
            }
        }
    }

    /// <summary>
    /// 添加每个按钮的抬起和按下  滑出事件
    /// </summary>
    void AddDownUpAndExitEvent(Button button)
    {
        // The handlers receive the button's GameObject and branch on its name, so renaming these
        // objects in the scene changes how they behave.
        EventTriggerListener.Get(button.gameObject).onDown = ButtonDownEvent;
        EventTriggerListener.Get(button.gameObject).onUp = ButtonUpEvent;
        EventTriggerListener.Get(button.gameObject).onExit = ButtonExitEvent;
    }
    void ButtonDownAnim(GameObject go)
    {
        if (go.name.Equals("CloseButton") || go.name.Equals("GrayBackground"))
        {
            return;
        }
        else if (go.name.Equals("OKButton") || go.name.Equals("ClearButton")
            || go.name.Equals("AllButton"))
        {
            // The OK, clear and all buttons switch between two children, child 0 for the normal
            // look and child 1 for the pressed look.
            go.transform.GetChild(0).gameObject.SetActive(false);
            go.transform.GetChild(1).gameObject.SetActive(true);
        }

    }

    void ButtonUpAnim(GameObject go)
    {
        // currentDownGo is null until the first press, and the cancel paths in Update pass it
        // here.
        if (go == null)
        {
            return;
        }

        // The add and reduce buttons get no pressed look in ButtonDownAnim, so there is nothing to
        // undo on release.
        if (go.name.Equals("CloseButton") || go.name.Equals("GrayBackground") || go.name.Equals("AddButton") || go.name.Equals("ReduceButton"))
        {
            return;
        }
        else if (go.name.Equals("OKButton") || go.name.Equals("ClearButton")
            || go.name.Equals("AllButton"))
        {
            go.transform.GetChild(0).gameObject.SetActive(true);
            go.transform.GetChild(1).gameObject.SetActive(false);
        }
        else if (go.name.Equals("ChooseBioImageItem"))
        {
            //该物体不播放抬起动画
        }
        else
        {
            //播放动画
            go.transform.GetComponent<Animation>().Play("ButtonOnclickUp");
        }
      
        

    }
    #endregion

}
