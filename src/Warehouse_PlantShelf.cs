/*
 * Shows one material-shelf stack from the warehouse as a list item and runs its sell and place
 * buttons. Awake (Init) finds child nodes by fixed paths and hooks the button listeners, and Start
 * calls the virtual InitDate, which fills them from myShopMateriShelf and num, so both must be set
 * before Start. The press, drag and second-finger logic works as in the ornament item: a press
 * arms isCanExecuteClickEvent, and a drag of 50 units or a second finger cancels it. Selling goes
 * through the shared buy-or-sell dialog. Its SellSuccesss callback pays gold, updates or deletes
 * the stack, lowers the shelfTotalNum_2 asset count and records task progress. Placing adds a
 * MyMaterialShelfController to the object tagged sellMaterialShelf and closes the warehouse.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using ProtoBuf;

/// <summary>
///单个货架组件（2018年9月19日）
/// </summary>
public class Warehouse_PlantShelf : MonoBehaviour
{
    /// <summary>
    /// Used as the warehouse row key, converted to a task id, and combined into the key "Material|"
    /// + id for MyShoppingActivity2018.dicObjList.
    /// </summary>
    public string id;
    /// <summary>
    /// Count held in this stack. It caps the amount the dialog can sell and is lowered by
    /// SellSuccesss.
    /// </summary>
    public int num;
    /// <summary>
    /// Shelf data that supplies the name and info keys, capacity, picture, shelf ID and sell price.
    /// </summary>
    public MyShopMateriShelf_2 myShopMateriShelf;
    /// <summary>
    /// Shown for shelves in InitDate. FindGameObject overwrites any inspector value during Awake.
    /// </summary>
    public GameObject obj_ShelfCapacity;
    public GameObject obj_PopularityAddNumber;

    /// <summary>
    /// 装饰物的按钮
    /// </summary>
    [HideInInspector]
    public Button btn_DecorateImage;
    /// <summary>
    /// 出售按钮
    /// </summary>
    [HideInInspector]
    public Button btn_SellButton;
    /// <summary>
    /// 放置按钮
    /// </summary>
    [HideInInspector]
    public Button btn_PutButton;

    [HideInInspector]
    public Text txt_Name;
    [HideInInspector]
    public Text txt_Number;
    [HideInInspector]
    public Text txt_PopularityAddNumber;//使用的Mateiral的名字数字
    public Text txt_ShelfCapacity;
    private Text txt_SellButton_Sel;
    private Text txt_SellButton_UnSel;
    private Text txt_PutButton_Sel;
    private Text txt_PutButton_UnSel;
    [HideInInspector]
    public Image img_DecorateImage;

    /// <summary>
    /// Paths are relative to this transform, and a missing node makes the lookup in Awake throw.
    /// </summary>
    public string path_obj_ShelfCapacity = "DecorateWareItem/ShelfCapacity";
    public string path_obj_PopularityAddNumber = "DecorateWareItem/PopularityAddNumber";

    private string path_btn_DecorateImage = "DecorateWareItem/DecorateImage";
    private string path_btn_SellButton = "DecorateWareItem/SellButton";
    private string path_btn_PutButton = "DecorateWareItem/PutButton";

    private string path_txt_Name = "DecorateWareItem/Name";
    private string path_txt_Number = "DecorateWareItem/Number";
    private string path_txt_PopularityAddNumber = "DecorateWareItem/PopularityAddNumber";
    private string path_txt_SellButton_Sel = "DecorateWareItem/SellButton/selectedImage/SoldText";
    private string path_txt_SellButton_UnSel = "DecorateWareItem/SellButton/unselectedImage/SoldText";
    private string path_txt_PutButton_Sel = "DecorateWareItem/PutButton/selectedImage/PutText";
    private string path_txt_PutButton_UnSel = "DecorateWareItem/PutButton/unselectedImage/PutText";
    private string path_txt_ShelfCapacity = "DecorateWareItem/ShelfCapacity";

    private string path_img_DecorateImage = "DecorateWareItem/DecorateImage";



    /// <summary>
    /// Button from the last accepted press. Release animations always target this object.
    /// </summary>
    private GameObject currentDownGo;//当前按钮
    /// <summary>
    /// Gate for the Sell and Put handlers. A press sets it, and a drag, a second finger, an exit or
    /// a handled click clears it.
    /// </summary>
    private bool isCanExecuteClickEvent = false;//是否能执行按钮执行事件（属于事件之前的验证 阻止Click）
    /// <summary>
    /// Makes the release animation play only once per press.
    /// </summary>
    private bool isCanPlayUpAnim = true;//是否能播放UP动画的判断条件

    private float lastScrollViewDataX = -10f;//上次滑动的量

    /// <summary>
    /// Running total of touch delta for the current press.
    /// </summary>
    private float scrollView_X_MoveDiatance = 0;//横向的总量
    private float scrollView_Y_MoveDiatance = 0;//纵向的总量

    //手指按下数量

    private int downFingerNum = 0;
    // Use this for initialization
    void Awake()
    {
        Init();
    }
    void Start()
    {
        InitDate();
    }
    /// <summary>
    /// Unlike the ornament item, this item leaves the camera movement flag alone.
    /// </summary>
    void OnEnable()
    {
    }
    void OnDisable()
    {
    }
    // Update is called once per frame
    void Update()
    {
        {
            /// 1.经过不停的检查，发现当1上时 2的触摸记录还存在（有点问题是左边按着屏幕不放，一直移动右边按着屏幕。）
            /// 解决方案：根据触摸的数量：如果触摸的数量大于1点时采取触摸1上的结果。
            if (Input.touchCount > 1)
            {
                //如果上次的状态时能播放动画的话。
                if (isCanPlayUpAnim == true)
                {
                    //当前点击范围小
                    ButtonUpAnim(currentDownGo);
                    isCanPlayUpAnim = false;

                }
                isCanExecuteClickEvent = false;
            }
            MyFingerController();
        }


    }

    // 制作列表失败返回
    public void Failure()
    {

    }

    //单个制作成功返回
    public void FiniSh(BaseUI ui)
    {
    }

    #region MyEvent2018手指触摸控制（2018年4月18日新添加）

    /// <summary>
    /// Runs every frame from Update. For example, y deltas of -30 and -25 add up to -55, whose
    /// absolute value reaches 50, so the press is cancelled and both totals reset.
    /// </summary>
    public void MyFingerController()
    {
        //如果手指数量大于1个时
        if (Input.touchCount > 1)
        {
            //如果上次的状态时能播放动画的话
            if (isCanPlayUpAnim == true)
            {
                //当前点击范围小
                ButtonUpAnim(currentDownGo);
                isCanPlayUpAnim = false;
                isCanExecuteClickEvent = false;//是否执行点击动画的时候添加false判断
            }
        }
        else if (Input.touchCount == 1)
        {
            //如果上次的状态时能播放动画的话
            if (isCanPlayUpAnim == true)
            {
                //当前点击范围小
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
            // With no finger down, the totals reset for the next press.
            scrollView_X_MoveDiatance = 0;
            scrollView_Y_MoveDiatance = 0;
        }
    }

    /// <summary>
    /// 按钮的触摸下事件（2018年3月21日）
    /// </summary>
    /// <param name="go">按钮GameObject.</param>
    private void ButtonDownEvent(GameObject go)
    {
        // Presses that start during a multi-touch gesture are ignored.
        if (Input.touchCount <= 1)
        {
            //缓存当前GameObject
            currentDownGo = go;

            //执行按钮的动画
            ButtonDownAnim(go);
            isCanExecuteClickEvent = true;
            isCanPlayUpAnim = true;
        }
    }
    /// <summary>
    /// 按钮的触摸落起事件（2018年3月21日）
    /// </summary>
    /// <param name="go">按钮GameObject.</param>
    private void ButtonUpEvent(GameObject go)
    {

        //=====================

        if (isCanPlayUpAnim == true)
        {
            // The click flag stays set, so a plain release can still run the click handler.
            ButtonUpAnim(currentDownGo);
            isCanPlayUpAnim = false;
        }
    }

    /// <summary>
    /// 按钮的触摸离开事件（2018年3月21日）
    /// </summary>
    /// <param name="go">按钮GameObject.</param>
    private void ButtonExitEvent(GameObject go)
    {
        // Leaving the button cancels the click as well as releasing it.
        if (isCanPlayUpAnim == true)
        {
            ButtonUpAnim(currentDownGo);
            isCanPlayUpAnim = false;
            isCanExecuteClickEvent = false;
        }
    }

    private void AddDownUpAndExitEvent(Button button)
    {

        // Assigning with = replaces earlier handlers on that button.
        EventTriggerListener.Get(button.gameObject).onDown = ButtonDownEvent;
        EventTriggerListener.Get(button.gameObject).onUp = ButtonUpEvent;
        EventTriggerListener.Get(button.gameObject).onExit = ButtonExitEvent;
    }
    
    //按钮的动画方法
    public void ButtonDownAnim(GameObject go)
    {
        // Null or unnamed objects are skipped, for example before any press has stored
        // currentDownGo.
        if (go == null || go.name.Equals(""))
        {
            return;
        }
        if (go.name.Equals("どど") || go.name.Equals(""))
        {
            return;
        }
        //出售按钮
        if (go.name.Equals("SellButton") || go.name.Equals("PutButton"))
        {
            // The first child is hidden and the second shown while pressed. ButtonUpAnim reverses
            // this.
            go.transform.GetChild(0).gameObject.SetActive(false);
            go.transform.GetChild(1).gameObject.SetActive(true);
            go.transform.GetComponent<Animation>().Play("ButtonOnclickDown");
        }
        //货架图片按钮
        if (go.name.Equals("DecorateImage"))
        {
            go.transform.GetComponent<Animation>().Play("ButtonOnclickDown");
            // Shows a hint with the shelf's localized name and description. ButtonUpAnim hides it.
            AllInformationPrompt2018.Instance.HintInformationShow(
                go.transform,
                MyDictionary.dicLanguageTable[myShopMateriShelf.shelfName][MyData.LanguageID],
                MyDictionary.dicLanguageTable[myShopMateriShelf.shelfInfo][MyData.LanguageID],
                60, 100, -100, 1f);
            MyButtonDown();
        }
    }

    public void MyButtonDown()
    {

    }

    public void ButtonUpAnim(GameObject go)
    {
        // Hides the hint before the guards, so any release clears it.
        AllInformationPrompt2018.Instance.HintInformationHide();
        if (go == null || go.name.Equals("どど") || go.name.Equals(""))
        {
            return;
        }
        //出售按钮
        if (go.name.Equals("SellButton") || go.name.Equals("PutButton"))
        {
            go.transform.GetChild(0).gameObject.SetActive(true);
            go.transform.GetChild(1).gameObject.SetActive(false);
            go.transform.GetComponent<Animation>().Play("ButtonOnclickUp");
        }
        //货架图片按钮
        if (go.name.Equals("DecorateImage"))
        {
            go.transform.GetComponent<Animation>().Play("ButtonOnclickUp");
        }
    }
    public void MyButtonUp()
    {

    }

    //不需要排查的按钮
    private void functionDemo()
    {
        if (isCanExecuteClickEvent)
        {
            //函数体结束的时候关闭判断
            isCanExecuteClickEvent = false;
        }
    }
    #endregion

    /// <summary>
    /// 初始化.
    /// </summary>
    public void Init()
    {
        // InitLanguageDefault uses the Text fields found by FindText, so it runs last.
        FindText();
        FindButton();
        FindGameObject();
        FindTransform();
        FindImage();
        InitLanguageDefault();
    }




    /// <summary>
    /// Virtual, so a subclass can change what the item shows. Start calls it after Awake has found
    /// the nodes.
    /// </summary>
    public virtual void InitDate()
    {
        // Shelf items show capacity instead of popularity.
        obj_ShelfCapacity.SetActive(true);
        obj_PopularityAddNumber.SetActive(false);

        txt_Name.text = MyDictionary.dicLanguageTable[myShopMateriShelf.shelfName][MyData.LanguageID];
        txt_Number.text = "x" + num;
        // For example, a shelfLimt of 12 shows as the localized label, two spaces, then "12".
        txt_ShelfCapacity.text = MyDictionary.dicLanguageTable["ShelfCapacity"][MyData.LanguageID] + "  " + myShopMateriShelf.shelfLimt;
        img_DecorateImage.sprite = MyPoolManager.instance.GetSprite(myShopMateriShelf.shopShowUI);
        img_DecorateImage.SetNativeSize();
    }

    private void FindText()
    {
        txt_Name = this.transform.Find(path_txt_Name).GetComponent<Text>();
        txt_Number = this.transform.Find(path_txt_Number).GetComponent<Text>();
        txt_PopularityAddNumber = this.transform.Find(path_txt_PopularityAddNumber).GetComponent<Text>();
        txt_SellButton_Sel = this.transform.Find(path_txt_SellButton_Sel).GetComponent<Text>();
        txt_SellButton_UnSel = this.transform.Find(path_txt_SellButton_UnSel).GetComponent<Text>();
        txt_PutButton_Sel = this.transform.Find(path_txt_PutButton_Sel).GetComponent<Text>();
        txt_PutButton_UnSel = this.transform.Find(path_txt_PutButton_UnSel).GetComponent<Text>();
        txt_ShelfCapacity = this.transform.Find(path_txt_ShelfCapacity).GetComponent<Text>();
    }

    private void FindButton()
    {
        btn_DecorateImage = this.transform.Find(path_btn_DecorateImage).GetComponent<Button>();
        btn_SellButton = this.transform.Find(path_btn_SellButton).GetComponent<Button>();
        btn_PutButton = this.transform.Find(path_btn_PutButton).GetComponent<Button>();

        AddDownUpAndExitEvent(btn_DecorateImage);
        AddDownUpAndExitEvent(btn_SellButton);
        AddDownUpAndExitEvent(btn_PutButton);

        // Only Sell and Put get click handlers.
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

    private void FindImage()
    {
        img_DecorateImage = this.transform.Find(path_img_DecorateImage).GetComponent<Image>();
    }

    //=============方法执行

    public void OnClickSellButton()
    {
        // Runs only for a press that was not cancelled.
        if (!isCanExecuteClickEvent)
        {
            return;
        }
        // The dialog reads these statics when it opens, so they are set before ShowUI.
        MyMapEditBuyOrSellActivity.enterType = 0;//进入的方式
        MyMapEditBuyOrSellActivity.sellNumALl = num;
        MyMapEditBuyOrSellActivity.imgCommit = img_DecorateImage.sprite;
        MyMapEditBuyOrSellActivity.thingName = txt_Name.text;
        MyMapEditBuyOrSellActivity.price = myShopMateriShelf.sellPrice;
        // The dialog calls SellSuccesss with the chosen count.
        MyMapEditBuyOrSellActivity.backFun = SellSuccesss;
        UIMgr.Instance.ShowUI("MapEditorBuyOrSell2018", typeof(MyMapEditBuyOrSellActivity), "Canvas/MainCanvas/Prompt", MyDecorateWarehouseActivity.instance, null, false);
        isCanExecuteClickEvent = false;
    }

    /// <summary>
    /// 出售成功后回调
    /// </summary>
    /// <param name="number">出售的数量</param>
    public void SellSuccesss(int number)
    {

        #region 出售计算

        // For example, 2 sold at a sellPrice of 50 adds 100 gold.
        int moneyAdd = number * myShopMateriShelf.sellPrice;
        MyData.player.Gold += moneyAdd;
        MyGDEController.ChangeGold();
        // Selling the whole stack deletes the item and its row and resets the grid position.
        // Otherwise the remainder is stored and shown: for example, num 4 with 1 sold gives "x3".
        if (number == num)
        {
            // Destroy is deferred to the end of the frame, so the rest of the method still runs.
            Destroy(gameObject);
            MyDecorateWarehouseActivity.instance.gridActiveController.Refresh();
            SqliteMethodImplementation.GetInstance().DelWareHouse_PlantShelf(id);
            MyDecorateWarehouseActivity.instance.gridActiveController.GetComponent<RectTransform>().localPosition = Vector3.zero;
        }
        else
        {
            SqliteMethodImplementation.GetInstance().UpdateWareHouse_PlantShelf(id, num - number);
            num = num - number;
            txt_Number.text = "x" + num;
        }
        #endregion

        #region 子任务相关
        // Lowers the stored shelf total by the amount sold, floored at zero. For example, 10 with
        // 4 sold becomes 6, and 3 with 5 sold becomes 0; an exact match also gives 0.
        if (MyData.dicMySingleData["shelfTotalNum_2"] > number)
        {
            SqliteMethodImplementation.GetInstance().UpdateAssetsNum("shelfTotalNum_2", MyData.dicMySingleData["shelfTotalNum_2"] - number);
        }
        else
        {
            SqliteMethodImplementation.GetInstance().UpdateAssetsNum("shelfTotalNum_2", 0);
        }
        // Adds 1 to this task counter no matter how many shelves were sold.
        MyTools.SaveDataBase_SystemTask(Task_EventType.ShoppingMaterialShelf, 1, 2);//仓库中出售1个货架

        // Per-shelf task entry, keyed by the id converted to an int.
        MyTools.SaveDataBase_SystemTask(Task_EventType.ShoppingMaterialShelf_One, 1, MyTools.MaterialShelfIDChangeStringToInt(id));
        // Throws KeyNotFoundException if dicObjList has no entry for "Material|" + id.
        MyShopping2018MaterialShelf_2 shelf = MyShoppingActivity2018.instance.dicObjList["Material|" + id].GetComponent<MyShopping2018MaterialShelf_2>();
        #endregion

        // Runs last, after gold, the stack and the asset count have been updated.
        SqliteMethodImplementation.GetInstance().GetWareHouse_PlantShelf();
    }

    /// <summary>
    /// 使用
    /// </summary>
    public virtual void OnClickPutButton()
    {
        // Only an armed press enters placement.
        if (isCanExecuteClickEvent)
        {
            //此时进入可摆放状态
            GameObject shelf = GameObject.FindWithTag("sellMaterialShelf");
            // The shelf ID is stored in these statics before the controller component is added.
            MyMaterialShelfController.materialID = myShopMateriShelf.shelfID;
            MyEditActivity.materialShelf_ID = myShopMateriShelf.shelfID;
            MyEditActivity.wareHouseNum = num;
            MyShopping2018MaterialShelf_2 myShopping2018MaterialShelf_2 = MyShoppingActivity2018.instance.dicObjList["Material|" + id].GetComponent<MyShopping2018MaterialShelf_2>();
            MyMaterialShelfController skin = shelf.AddComponent<MyMaterialShelfController>();
            //自己切for changeScene
            MyDecorateWarehouseActivity.instance.ShowMainSceneUI(EditMapType.WareHouse_MaterialShelf);
            //根据自己厂家的情况选择关闭方式
            if (MyDecorateWarehouseActivity.instance != null)
            {
                MyDecorateWarehouseActivity.instance.CloseUI();
            }
        }
        // Cleared on both paths.
        isCanExecuteClickEvent = false;
    }
    /// <summary>
    /// 初始化语言文本（2018年3月21日）
    /// </summary>
    private void InitLanguageDefault()
    {
        // Both pressed states get the same label text.
        txt_SellButton_Sel.text = MyDictionary.dicLanguageTable["SellText_2"][MyData.LanguageID];
        txt_SellButton_UnSel.text = MyDictionary.dicLanguageTable["SellText_2"][MyData.LanguageID];
        txt_PutButton_Sel.text = MyDictionary.dicLanguageTable["PutText"][MyData.LanguageID];
        txt_PutButton_UnSel.text = MyDictionary.dicLanguageTable["PutText"][MyData.LanguageID];
    }
}
