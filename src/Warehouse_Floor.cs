/*
 * Drives one floor-decoration entry in the warehouse list. Awake finds the child texts, buttons
 * and image by fixed paths, hooks press, release and exit handlers, and fills in the localized
 * button labels. Start then shows the name, count, popularity bonus and sprite taken from
 * myShopDecorate_Floor. A single-finger press arms isCanExecuteClickEvent; a second finger, a drag
 * of 50 units on either axis, or the pointer leaving the button disarms it, so Sell and Put act
 * only on a clean tap. Sell opens the buy-or-sell dialog with SellSuccesss as its callback, and
 * Put hands the floor to the map editor.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;
using System;
using Spine;
using Spine.Unity;

public class Warehouse_Floor : MonoBehaviour
{
    /// <summary>
    /// Key of this stack in the floor warehouse table; SellSuccesss passes it to the delete and
    /// update calls.
    /// </summary>
    public string id;
    /// <summary>
    /// Count of items in this stack. It is shown as "x" + num, offered to the sell dialog as the
    /// most that can be sold, and lowered by each partial sale.
    /// </summary>
    public int num;
    /// <summary>
    /// Source of the name, description, popularity bonus, sprite and sell price, so it must be set
    /// before Start runs InitDate.
    /// </summary>
    public MyShopDecorate_Floor myShopDecorate_Floor;

    public string path_obj_ShelfCapacity = "DecorateWareItem/ShelfCapacity";
    /// <summary>
    /// FindGameObject assigns this in Awake, which replaces any value set in the Inspector.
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

    /// <summary>
    /// Same child as obj_PopularityAddNumber, so InitDate shows or hides the node that holds this
    /// text.
    /// </summary>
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

    /// <summary>
    /// Same path as obj_ShelfCapacity, which InitDate hides for floor entries.
    /// </summary>
    private string path_txt_ShelfCapacity = "DecorateWareItem/ShelfCapacity";
    public Text txt_ShelfCapacity;

    /// <summary>
    /// Same child as btn_DecorateImage, so the pressable image both shows the sprite and triggers
    /// the description hint.
    /// </summary>
    private string path_img_DecorateImage = "DecorateWareItem/DecorateImage";
    [HideInInspector]
    public Image img_DecorateImage;

    #region 适应性及防误触机制
    /// <summary>
    /// Set by the latest single-finger press. Every release animation uses this object instead of
    /// the one passed to the event, so a release elsewhere still restores the pressed button.
    /// </summary>
    private GameObject currentDownGo = null;//当前按下的物体
    /// <summary>
    /// Sell and Put do nothing unless this is set. A press sets it; multi-touch, a 50-unit drag,
    /// pointer exit or a handled click clears it.
    /// </summary>
    private bool isCanExecuteClickEvent = false;  //是否执行按钮的点击方法			
    /// <summary>
    /// Finger movement summed since the press; MyFingerController compares its absolute value with
    /// 50 to tell a drag from a tap.
    /// </summary>
    private float scrollView_X_MoveDiatance = 0;
    private float scrollView_Y_MoveDiatance = 0;
    private int downFingerNum = 0;//按下的手指数量
    /// <summary>
    /// Makes the release animation play once per press: ButtonDownEvent sets it, and the first of
    /// release, exit, drag or multi-touch clears it.
    /// </summary>
    private bool isCanPlayUpAnim = true;//是否能播放抬起动画

    private float lastScrollViewDataX = -10;

    #endregion

    /// <summary>
    /// Doing the lookups here means InitDate, run from Start, finds its Text and Image references
    /// already set.
    /// </summary>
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
    void OnEnable()
    {
        // Clears the shared IsCameraMove flag while this entry is enabled; OnDisable sets it back
        // to true.
        MyCameraCollerNew.Instance.IsCameraMove = false;
    }
    void OnDisable()
    {
        MyCameraCollerNew.Instance.IsCameraMove = true;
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
        // Multi-touch cancels the pending click on every frame, even after the release animation
        // has already played.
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
                // Drag is measured only while a press is live. For example, x deltas of 20, 18 and
                // 15 sum to 53, which passes 50, so the press becomes a scroll and no click
                // follows.
                scrollView_X_MoveDiatance += Input.touches[0].deltaPosition.x;
                scrollView_Y_MoveDiatance += Input.touches[0].deltaPosition.y;
                if (Mathf.Abs(scrollView_X_MoveDiatance) >= 50f || Mathf.Abs(scrollView_Y_MoveDiatance) >= 50f)
                {
                    isCanExecuteClickEvent = false;
                    isCanPlayUpAnim = false;
                    ButtonUpAnim(currentDownGo);
                    // Reset so that the next press starts measuring from zero.
                    scrollView_X_MoveDiatance = 0;
                    scrollView_Y_MoveDiatance = 0;
                }
            }
        }
        else
        {
            // With no finger down the totals are cleared, so movement never carries over between
            // touches.
            scrollView_X_MoveDiatance = 0;
            scrollView_Y_MoveDiatance = 0;
        }
    }

    //按钮按下事件
    private void ButtonDownEvent(GameObject go)
    {
        // A press made while another finger is down is ignored, and the previous press state is
        // left as it was.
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
        // Release restores only the visuals and leaves isCanExecuteClickEvent set, so the Button's
        // onClick that follows can still run.
        if (isCanPlayUpAnim)
        {
            ButtonUpAnim(currentDownGo);
            isCanPlayUpAnim = false;//阻断
        }
    }
    //按钮移出事件 现在限制只能按下一个按钮
    private void ButtonExitEvent(GameObject go)
    {
        // Unlike a release, leaving the button also cancels the click.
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
        // Each assignment replaces whatever handler was set for that event on the button.
        EventTriggerListener.Get(button.gameObject).onDown = ButtonDownEvent;
        EventTriggerListener.Get(button.gameObject).onUp = ButtonUpEvent;
        EventTriggerListener.Get(button.gameObject).onExit = ButtonExitEvent;
    }
    #endregion

    #region 按钮动画
    public void ButtonDownAnim(GameObject go)
    {
        // A null object means no press has been recorded yet, and returning early avoids reading
        // its name.
        if (go == null || go.name.Equals("选中区域") || go.name.Equals("选中区域"))
        {
            return;
        }

        // Sell and Put swap which of their first two children is active, then play the press
        // animation.
        if (go.name.Equals("SellButton") || go.name.Equals("PutButton"))
        {
            go.transform.GetChild(0).gameObject.SetActive(false);
            go.transform.GetChild(1).gameObject.SetActive(true);
            go.transform.GetComponent<Animation>().Play("ButtonOnclickDown");
        }
        else if (go.name.Equals("DecorateImage"))
        {
            go.transform.GetComponent<Animation>().Play("ButtonOnclickDown");
            // Pressing the image also shows a hint with the localized floor name and description;
            // ButtonUpAnim hides it.
            AllInformationPrompt2018.Instance.HintInformationShow(go.transform, MyDictionary.dicLanguageTable[myShopDecorate_Floor.decorateName][MyData.LanguageID], MyDictionary.dicLanguageTable[myShopDecorate_Floor.decorateInfo][MyData.LanguageID], 60, 100, -100);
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
        // The hint is hidden before the null and name checks, so every call to ButtonUpAnim clears
        // it.
        AllInformationPrompt2018.Instance.HintInformationHide();

        if (go == null || go.name.Equals("选中区域") || go.name.Equals("选中区域"))
        {
            return;
        }
        if (go.name.Equals("SellButton") || go.name.Equals("PutButton"))
        {
            // Reverses the child swap done in ButtonDownAnim.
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

    //除了抬起其他状态都会取消触发按钮方法
    private void functionDemo()
    {
        if (isCanExecuteClickEvent)
        {
            isCanExecuteClickEvent = false;
        }
    }

    /// <summary>
    /// BaseUI初始化,加载组件,控件，初始化部分数据
    /// </summary>
    public void Init()
    {
        // InitLanguageDefault depends on the four label fields that FindText sets, so it must run
        // after FindText.
        FindText();
        FindButton();
        FindGameObject();
        FindTransform();
        FindImage();
        InitLanguageDefault();
    }

    public virtual void InitDate()
    {
        // A floor entry shows the popularity bonus and hides shelf capacity; the material-shelf
        // entry does the opposite.
        obj_ShelfCapacity.SetActive(false);
        obj_PopularityAddNumber.SetActive(true);
        txt_Name.text = MyDictionary.dicLanguageTable[myShopDecorate_Floor.decorateName][MyData.LanguageID];
        // For example, num 3 displays as x3.
        txt_Number.text = "x" + num;
        txt_PopularityAddNumber.text = "+" + myShopDecorate_Floor.decorateAddPopularity;
        img_DecorateImage.sprite = MyPoolManager.instance.GetSprite(myShopDecorate_Floor.decoratePic);
        img_DecorateImage.SetNativeSize();
    }

    /// <summary>
    /// 查找Text组件
    /// </summary>
    private void FindText()
    {
        // Each lookup assumes the child exists; for a missing path, Find returns null and the
        // GetComponent call on it throws.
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

        // All three buttons get press tracking, but only Sell and Put get onClick actions; the
        // image is pressed only for its hint.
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
        // Ignored unless the last press was a clean tap.
        if (!isCanExecuteClickEvent)
        {
            return;
        }

        //开启出售界面
        MyMapEditBuyOrSellActivity.enterType = 0;
        // The dialog is given the whole stack count and the unit price, and reports the chosen
        // quantity back to SellSuccesss.
        MyMapEditBuyOrSellActivity.sellNumALl = num;
        MyMapEditBuyOrSellActivity.imgCommit = img_DecorateImage.sprite;
        MyMapEditBuyOrSellActivity.thingName = txt_Name.text;
        MyMapEditBuyOrSellActivity.price = myShopDecorate_Floor.sellPrice;
        MyMapEditBuyOrSellActivity.backFun = SellSuccesss;
        MyMapEditBuyOrSellActivity.enterType = 0;
        UIMgr.Instance.ShowUI("MapEditorBuyOrSell2018", typeof(MyMapEditBuyOrSellActivity), "Canvas/MainCanvas/Prompt", MyDecorateWarehouseActivity.instance);
        // Cleared so that another click cannot reopen the dialog without a new press.
        isCanExecuteClickEvent = false;
    }
    public void SellSuccesss(int number)
    {
        // Gold is the quantity times sellPrice, for example 3 × 50 = 150.
        int getMoney = number * myShopDecorate_Floor.sellPrice;
        // Gold is added and ChangeGold is called on every sale, before the stack is changed.
        MyData.player.Gold += getMoney;
        MyGDEController.ChangeGold();
       
        // Selling the whole stack removes the entry. Destroy is deferred to the end of the frame,
        // so the refresh, row delete and grid reset below still run.
        if (number == num)
        {
            Destroy(gameObject);
            MyDecorateWarehouseActivity.instance.gridActiveController.Refresh();
            SqliteMethodImplementation.GetInstance().DelWareHouse_Floor(id, true); //保存地板
            MyDecorateWarehouseActivity.instance.gridActiveController.GetComponent<RectTransform>().localPosition = Vector3.zero;
        }
        else
        {
            // Partial sale: with num 5 and number 2, the value 3 is stored and shown. The database
            // write comes before the field update, so both use num - number.
            SqliteMethodImplementation.GetInstance().UpdateWareHouse_Floor(id, num - number, true); //保存地板
            num = num - number;
            txt_Number.text =   "x" +num;
        }
    }
    /// <summary>
    /// 放置家具事件
    /// </summary>
    public void OnClickPutButton()
    {
        if (isCanExecuteClickEvent)
        {
            // Passes the floor data and stack count to the map editor through static fields of
            // MyEditActivity.
            MyEditActivity.shopFloor = myShopDecorate_Floor;
            MyEditActivity.wareHouseNum = num;
            // Needs a scene object tagged Floor; each Put adds another MyFloorControler to it.
            GameObject sellFloor = GameObject.FindWithTag("Floor");

            MyFloorControler taller = sellFloor.AddComponent<MyFloorControler>();
            MyFloorControler.floorID = myShopDecorate_Floor.decorateID;
            MyDecorateWarehouseActivity.instance.ShowMainSceneUI(EditMapType.WareHouse_Floor);
            if (MyDecorateWarehouseActivity.instance)
            {
                MyDecorateWarehouseActivity.instance.CloseUI();
            }
        }
        // Cleared whether or not the put ran.
        isCanExecuteClickEvent = false;
    }
    #endregion
    
    //初始化语言
    private void InitLanguageDefault()
    {
        // The selected and unselected variants get the same text, so the label looks the same when
        // ButtonDownAnim swaps them.
        txt_SellButton_Sel.text = MyDictionary.dicLanguageTable["SellText_2"][MyData.LanguageID];
        txt_SellButton_UnSel.text = MyDictionary.dicLanguageTable["SellText_2"][MyData.LanguageID];
        txt_PutButton_Sel.text = MyDictionary.dicLanguageTable["PutText"][MyData.LanguageID];
        txt_PutButton_UnSel.text = MyDictionary.dicLanguageTable["PutText"][MyData.LanguageID];
    }

}
