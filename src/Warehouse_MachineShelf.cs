/*
 * Drives one material-shelf entry in the warehouse list, using the same press tracking as the
 * floor entry: a clean single-finger tap is needed before Sell or Put acts. Start shows the shelf
 * name, count, a localized capacity label with shelfLimt, and the sprite. A sale pays gold and
 * updates or deletes the stored stack. It also lowers the shelfTotalNum_4 asset count, clamped at
 * zero, records system-task progress and reloads the shelf warehouse table. Put records the shelf
 * ID in static fields, attaches a MyMaterialShelfController to the object tagged sellMaterialShelf
 * and switches to material-shelf editing.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;
using System;
using Spine;
using Spine.Unity;

public class Warehouse_MachineShelf : MonoBehaviour
{
    /// <summary>
    /// Key of this stack in the shelf warehouse table; it is also passed to
    /// MaterialShelfIDChangeStringToInt when task progress is recorded.
    /// </summary>
    public string id;
    /// <summary>
    /// Count of shelves in this stack, shown as "x" + num and lowered by partial sales.
    /// </summary>
    public int num;
    /// <summary>
    /// Source of the shelf name, description, capacity, sprite, sell price and shelf ID; it must be
    /// set before Start.
    /// </summary>
    public MyShopMateriShelf_4 myShopMateriShelf;

    public string path_obj_ShelfCapacity = "DecorateWareItem/ShelfCapacity";
    /// <summary>
    /// Assigned by FindGameObject in Awake; unlike the floor entry, this entry shows it.
    /// </summary>
    public GameObject obj_ShelfCapacity;

    public string path_obj_PopularityAddNumber = "DecorateWareItem/PopularityAddNumber";
    public GameObject obj_PopularityAddNumber;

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

    private string path_txt_SellButton_Sel = "DecorateWareItem/SellButton/selectedImage/SoldText";
    private Text txt_SellButton_Sel;

    private string path_txt_SellButton_UnSel = "DecorateWareItem/SellButton/unselectedImage/SoldText";
    private Text txt_SellButton_UnSel;

    private string path_txt_PutButton_Sel = "DecorateWareItem/PutButton/selectedImage/PutText";
    private Text txt_PutButton_Sel;

    private string path_txt_PutButton_UnSel = "DecorateWareItem/PutButton/unselectedImage/PutText";
    private Text txt_PutButton_UnSel;

    private string path_txt_ShelfCapacity = "DecorateWareItem/ShelfCapacity";
    /// <summary>
    /// Shares its path with obj_ShelfCapacity and holds the capacity label set in InitDate.
    /// </summary>
    public Text txt_ShelfCapacity;

    private string path_img_DecorateImage = "DecorateWareItem/DecorateImage";
    [HideInInspector]
    public Image img_DecorateImage;

    #region 适应性及防误触机制
    /// <summary>
    /// The pressed button whose visuals every release restores, whatever object the release event
    /// names.
    /// </summary>
    private GameObject currentDownGo = null;//当前按下的物体
    /// <summary>
    /// Sell and Put run only while this is set. A press sets it; multi-touch, drag, exit and a
    /// handled click clear it.
    /// </summary>
    private bool isCanExecuteClickEvent = false;  //是否执行按钮的点击方法			
    private float scrollView_X_MoveDiatance = 0;
    private float scrollView_Y_MoveDiatance = 0;
    private int downFingerNum = 0;//按下的手指数量
    /// <summary>
    /// Lets the release animation play at most once per press.
    /// </summary>
    private bool isCanPlayUpAnim = true;//是否能播放抬起动画

    private float lastScrollViewDataX = -10;

    #endregion

    void Awake()
    {
        Init();
    }

    void Start()
    {
        InitDate();
    }

    public void Failure()
    {
    }
    /// <summary>
    /// Unlike the floor entry, leaves the camera flag untouched.
    /// </summary>
    void OnEnable()
    {
    }
    void OnDisable()
    {
    }

    #region 延时器方法
    //延时器 每帧方法
    public void FiniSh(BaseUI ui)
    {
    }
    #endregion


    void Update()
    {
        #region 适应性及防误触机制
        // Multi-touch disarms the click on every frame, whether or not the release animation
        // already ran.
        if (Input.touchCount > 1)
        {
            if (isCanPlayUpAnim)
            {
                ButtonUpAnim(currentDownGo);
                isCanPlayUpAnim = false;//阻断
            }
            isCanExecuteClickEvent = false;
        }
        #endregion

        MyFingerController();
    }

    #region 适应性及防误触机制
    //根据手指数量控制抬起动画播放次数
    public void MyFingerController()
    {
        if (Input.touchCount > 1)
        {
            //两指以上同时按下
            if (isCanPlayUpAnim)
            {
                ButtonUpAnim(currentDownGo);
                isCanPlayUpAnim = false;//阻断
                isCanExecuteClickEvent = false;
            }
        }
        else if (Input.touchCount == 1)
        {
            //单指拖动
            if (isCanPlayUpAnim)
            {
                // Movement adds up across frames. For example, y deltas of -30 and -25 give -55,
                // whose absolute value passes 50, so the press is treated as a scroll.
                scrollView_X_MoveDiatance += Input.touches[0].deltaPosition.x;
                scrollView_Y_MoveDiatance += Input.touches[0].deltaPosition.y;
                if (Mathf.Abs(scrollView_X_MoveDiatance) >= 50f || Mathf.Abs(scrollView_Y_MoveDiatance) >= 50f)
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
            // The totals are reset whenever no finger is down, so a new touch starts from zero.
            scrollView_X_MoveDiatance = 0;
            scrollView_Y_MoveDiatance = 0;
        }
    }

    //按钮按下事件
    private void ButtonDownEvent(GameObject go)
    {
        // Ignoring a press made with two or more fingers down keeps currentDownGo on the earlier
        // button.
        if (Input.touchCount > 1)
        {
            //两指以上同时按下
            return;
        }
        currentDownGo = go;
        ButtonDownAnim(go);
        isCanExecuteClickEvent = true; //允许执行按钮的点击方法
        isCanPlayUpAnim = true;//允许抬起动画
    }
    //按钮抬起事件
    private void ButtonUpEvent(GameObject go)
    {
        // Release leaves the click armed so the Button's onClick can still act.
        if (isCanPlayUpAnim)
        {
            ButtonUpAnim(currentDownGo);
            isCanPlayUpAnim = false;//阻断
        }
    }
    //按钮移出事件 现在限制只能按下一个按钮
    private void ButtonExitEvent(GameObject go)
    {
        // Exit cancels the click as well as restoring the visuals.
        if (isCanPlayUpAnim)
        {
            ButtonUpAnim(currentDownGo);
            isCanPlayUpAnim = false;//阻断
            isCanExecuteClickEvent = false;
        }
    }
    //给组件添加down或up或exit响应事件
    private void AddDownUpAndExitEvent(Button button)
    {
        EventTriggerListener.Get(button.gameObject).onDown = ButtonDownEvent;
        EventTriggerListener.Get(button.gameObject).onUp = ButtonUpEvent;
        EventTriggerListener.Get(button.gameObject).onExit = ButtonExitEvent;
    }
    #endregion

    #region 按钮动画
    public void ButtonDownAnim(GameObject go)
    {
        // A null currentDownGo, before any press, returns here instead of reading its name.
        if (go == null || go.name.Equals("选中区域") || go.name.Equals("选中区域"))
        {
            return;
        }

        if (go.name.Equals("SellButton") || go.name.Equals("PutButton"))
        {
            // Swaps the active state of the first two children to show the pressed look.
            go.transform.GetChild(0).gameObject.SetActive(false);
            go.transform.GetChild(1).gameObject.SetActive(true);
            go.transform.GetComponent<Animation>().Play("ButtonOnclickDown");
        }
        else if(go.name.Equals("DecorateImage"))
        {
            // The hint with the localized shelf name and description appears before the animation
            // starts; ButtonUpAnim hides it again.
            AllInformationPrompt2018.Instance.HintInformationShow(go.transform, MyDictionary.dicLanguageTable[myShopMateriShelf.shelfName][MyData.LanguageID], MyDictionary.dicLanguageTable[myShopMateriShelf.shelfInfo][MyData.LanguageID], 60, 100, -100);
            go.transform.GetComponent<Animation>().Play("ButtonOnclickDown");
            MyButtonDown();
        }
    }
    /// <summary>
    /// 备用方法在找到活动的ButtonDown方法时调用，避免在同一个方法里面写很多相同的代码
    /// </summary>
    public void MyButtonDown()
    {
    }

    public void ButtonUpAnim(GameObject go)
    {
        // Hidden first, so the hint clears even when go is null.
        AllInformationPrompt2018.Instance.HintInformationHide();

        if (go == null || go.name.Equals("选中区域") || go.name.Equals("选中区域"))
        {
            return;
        }
        if (go.name.Equals("SellButton") || go.name.Equals("PutButton"))
        {
            // Restores the children swapped in ButtonDownAnim.
            go.transform.GetChild(0).gameObject.SetActive(true);
            go.transform.GetChild(1).gameObject.SetActive(false);
            go.transform.GetComponent<Animation>().Play("ButtonOnclickUp");
        }
        else if(go.name.Equals("DecorateImage"))
        {
            go.transform.GetComponent<Animation>().Play("ButtonOnclickUp");
        }
    }
    /// <summary>
    /// 备用方法在找到活动的ButtonUp方法时调用，避免在同一个方法里面写很多相同的代码
    /// </summary>
    public void MyButtonUp()
    {
    }
    #endregion

    /// <summary>
    /// BaseUI初始化,加载组件,控件，初始化部分数据
    /// </summary>
    public void Init()
    {
        // FindText must come before InitLanguageDefault, which writes into the label fields it
        // sets.
        FindText();
        FindButton();
        FindGameObject();
        FindTransform();
        FindImage();
        InitLanguageDefault();
    }

    public virtual void InitDate()
    {
        // Capacity is shown and the popularity bonus is hidden, the reverse of the floor entry.
        obj_ShelfCapacity.SetActive(true);
        obj_PopularityAddNumber.SetActive(false);
        txt_Name.text = MyDictionary.dicLanguageTable[myShopMateriShelf.shelfName][MyData.LanguageID];
        txt_Number.text = "x" + num;
        
        // The localized label, two spaces, then the limit; for example, shelfLimt 20 ends the text
        // with "  20".
        txt_ShelfCapacity.text = MyDictionary.dicLanguageTable["ShelfCapacity"][MyData.LanguageID] + "  " + myShopMateriShelf.shelfLimt;
        img_DecorateImage.sprite = MyPoolManager.instance.GetSprite(myShopMateriShelf.shopShowUI);
        img_DecorateImage.SetNativeSize();
    }
    /// <summary>
    /// 查找Text组件
    /// </summary>
    private void FindText()
    {
        // If a path is missing, Find returns null and the GetComponent call on it throws.
        txt_Name = transform.Find(path_txt_Name).GetComponent<Text>();
        txt_Number = transform.Find(path_txt_Number).GetComponent<Text>();
        txt_PopularityAddNumber = transform.Find(path_txt_PopularityAddNumber).GetComponent<Text>();
        txt_SellButton_Sel = transform.Find(path_txt_SellButton_Sel).GetComponent<Text>();
        txt_SellButton_UnSel = transform.Find(path_txt_SellButton_UnSel).GetComponent<Text>();
        txt_PutButton_Sel = transform.Find(path_txt_PutButton_Sel).GetComponent<Text>();
        txt_PutButton_UnSel = transform.Find(path_txt_PutButton_UnSel).GetComponent<Text>();
        txt_ShelfCapacity = transform.Find(path_txt_ShelfCapacity).GetComponent<Text>();
    }
    /// <summary>
    /// 查找ButtonUI组件
    /// </summary>
    private void FindButton()
    {
        btn_DecorateImage = transform.Find(path_btn_DecorateImage).GetComponent<Button>();
        btn_SellButton = transform.Find(path_btn_SellButton).GetComponent<Button>();
        btn_PutButton = transform.Find(path_btn_PutButton).GetComponent<Button>();

        // Press tracking goes on all three buttons, while onClick actions go only on Sell and Put.
        AddDownUpAndExitEvent(btn_DecorateImage);
        AddDownUpAndExitEvent(btn_SellButton);
        AddDownUpAndExitEvent(btn_PutButton);

        btn_SellButton.onClick.AddListener(OnClickSellButton);
        btn_PutButton.onClick.AddListener(OnClickPutButton);
    }
    /// <summary>
    /// 查找GameObject组件
    /// </summary>
    private void FindGameObject()
    {
        obj_ShelfCapacity = transform.Find(path_obj_ShelfCapacity).gameObject;
        obj_PopularityAddNumber = transform.Find(path_obj_PopularityAddNumber).gameObject;
    }
    /// <summary>
    /// 查找Transform组件
    /// </summary>
    private void FindTransform()
    {
    }
    /// <summary>
    /// 查找Image组件
    /// </summary>
    private void FindImage()
    {
        img_DecorateImage = transform.Find(path_img_DecorateImage).GetComponent<Image>();
    }

    #region 点击事件
    /// <summary>
    /// 卖家具事件
    /// </summary>
    public void OnClickSellButton()
    {
        // Does nothing unless a clean tap armed the click.
        if (!isCanExecuteClickEvent)
        {
            return;
        }

        //开启出售界面
        MyMapEditBuyOrSellActivity.enterType = 0;
        // Whole stack count, price, sprite, name and callback are set before ShowUI so the dialog
        // can read them.
        MyMapEditBuyOrSellActivity.sellNumALl = num;
        MyMapEditBuyOrSellActivity.imgCommit = img_DecorateImage.sprite;
        MyMapEditBuyOrSellActivity.thingName = txt_Name.text;
        MyMapEditBuyOrSellActivity.price = myShopMateriShelf.sellPrice;
        MyMapEditBuyOrSellActivity.backFun = SellSuccesss;
        UIMgr.Instance.ShowUI("MapEditorBuyOrSell2018", typeof(MyMapEditBuyOrSellActivity), "Canvas/MainCanvas/Prompt", MyDecorateWarehouseActivity.instance);
        // Disarmed so the dialog opens once per press.
        isCanExecuteClickEvent = false;
    }
    public void SellSuccesss(int number)
    {
        // For example, selling 2 at a sellPrice of 30 pays 60 gold.
        int getMoney = number * myShopMateriShelf.sellPrice;
        MyData.player.Gold += getMoney;
        MyGDEController.ChangeGold();

        // Selling the whole stack destroys the entry at the end of the frame, so the lines below
        // still run for this sale.
        if (number == num)
        {
            Destroy(gameObject);
            MyDecorateWarehouseActivity.instance.gridActiveController.Refresh();
            SqliteMethodImplementation.GetInstance().DelWareHouse_MachineShelf(id); //保存物料架
            MyDecorateWarehouseActivity.instance.gridActiveController.GetComponent<RectTransform>().localPosition = Vector3.zero;
        }
        else
        {
            // With num 4 and number 1, the value 3 is saved and shown; the write uses num before
            // it is reduced.
            SqliteMethodImplementation.GetInstance().UpdateWareHouse_MachineShelf(id, num - number); //保存物料架
            num = num - number;
            txt_Number.text = "x"+num;
        }

        // The comparison is strict, so equal counts go to the else branch. With a total of 5 and 2
        // sold, 3 is stored; with 2 and 2, or 1 and 2, 0 is stored, so the count never goes
        // negative.
        if (MyData.dicMySingleData["shelfTotalNum_4"] > number)
        {
            SqliteMethodImplementation.GetInstance().UpdateAssetsNum("shelfTotalNum_4", MyData.dicMySingleData["shelfTotalNum_4"] - number);
        }
        else
        {
            SqliteMethodImplementation.GetInstance().UpdateAssetsNum("shelfTotalNum_4", 0);
        }
        MyTools.SaveDataBase_SystemTask(10, 1,4);//保存系统任务数据  购买or出售材料架1个//任务编号 10  目标数量 1 二级: 消费方式1商城购买2水晶购买3出售4送出
        // Second task record, keyed by event type, with the shelf ID converted from id.
        MyTools.SaveDataBase_SystemTask(Task_EventType.ShoppingMaterialShelf_One, 1, MyTools.MaterialShelfIDChangeStringToInt(id));
        
        MyShopping2018MaterialShelf_4 sellMaterialShelf = MyShoppingActivity2018.instance.dicObjList["Material|" + id].GetComponent<MyShopping2018MaterialShelf_4>();

        // Reloads the shelf warehouse data after the delete or update above.
        SqliteMethodImplementation.GetInstance().GetWareHouse_MachineShelf();
    }
    /// <summary>
    /// 放置家具事件
    /// </summary>
    public void OnClickPutButton()
    {
        if (isCanExecuteClickEvent)
        {
            // Needs a scene object tagged sellMaterialShelf; each Put adds another controller to
            // it.
            GameObject sellMaterialShelf = GameObject.FindWithTag("sellMaterialShelf");
            MyMaterialShelfController.materialID = myShopMateriShelf.shelfID;//物料架ID 如2001

            // The shelf ID and stack count reach the editor through static fields of
            // MyEditActivity.
            MyEditActivity.materialShelf_ID = myShopMateriShelf.shelfID;
            MyEditActivity.wareHouseNum = num;
            MyShopping2018MaterialShelf_4 shoppingMaterialShelf = MyShoppingActivity2018.instance.dicObjList["Material|" + id].GetComponent<MyShopping2018MaterialShelf_4>();

            MyMaterialShelfController taller = sellMaterialShelf.AddComponent<MyMaterialShelfController>();
            // Switches to the main scene in material-shelf edit mode, then closes the warehouse
            // window if its instance exists.
            MyDecorateWarehouseActivity.instance.ShowMainSceneUI(EditMapType.WareHouse_MaterialShelf);
            if (MyDecorateWarehouseActivity.instance)
            {
                MyDecorateWarehouseActivity.instance.CloseUI();
            }
        }
        // Disarmed even when the put did not run.
        isCanExecuteClickEvent = false;
    }
    #endregion

    //设置语言
    private void InitLanguageDefault()
    {
        // Both label variants get the same localized text, so the press swap changes the look but
        // not the wording.
        txt_SellButton_Sel.text = MyDictionary.dicLanguageTable["SellText_2"][MyData.LanguageID];
        txt_SellButton_UnSel.text = MyDictionary.dicLanguageTable["SellText_2"][MyData.LanguageID];
        txt_PutButton_Sel.text = MyDictionary.dicLanguageTable["PutText"][MyData.LanguageID];
        txt_PutButton_UnSel.text = MyDictionary.dicLanguageTable["PutText"][MyData.LanguageID];
    }
}
