/*
 * Drives one entry in the decoration warehouse list for a stored shelf of the MyShopMateriShelf_1
 * kind. Awake binds child UI by fixed hierarchy paths, Start fills in name, count, capacity and
 * sprite from myShopMateriShelf and num, and the sell and place buttons start those flows. Press,
 * release and exit events from EventTriggerListener animate the buttons and arm
 * isCanExecuteClickEvent, while Update cancels the press when a second finger lands or one finger
 * drags 50 units, so scrolling the list does not click. Selling goes through the shared buy/sell
 * dialog, which calls SellSuccesss back to pay gold and update or delete the warehouse record.
 */
using DG.Tweening;
using System;
using UnityEngine;
using UnityEngine.UI;
public class Warehouse_AnimalShelf : MonoBehaviour
{
    /// <summary>
    /// Key of this stack in the warehouse table; the sell and place code passes it to the database
    /// calls and uses it in the dicObjList key "Material|" + id.
    /// </summary>
    public string id;

    /// <summary>
    /// Count of items in this stack; it is shown as "x" + num and handed to the sell dialog as the
    /// most that can be sold.
    /// </summary>
    public int num;

    /// <summary>
    /// 物品数据
    /// </summary>
    public MyShopMateriShelf_1 myShopMateriShelf;

    /// <summary>
    /// Any value set in the inspector is overwritten in Awake, because FindGameObject looks these
    /// objects up by path.
    /// </summary>
    public GameObject obj_ShelfCapacity;
    public GameObject obj_PopularityAddNumber;

    [HideInInspector]
    public Button btn_DecorateImage;
    [HideInInspector]
    public Button btn_SellButton;
    [HideInInspector]
    public Button btn_PutButton;
    [HideInInspector]
    public Text txt_Name;
    [HideInInspector]
    public Text txt_Number;
    [HideInInspector]
    public Text txt_PopularityAddNumber;
    /// <summary>
    /// Found at the same path as obj_ShelfCapacity, so this Text sits on that object.
    /// </summary>
    public Text txt_ShelfCapacity;
    private Text txt_SellButton_Sel;
    private Text txt_SellButton_UnSel;
    private Text txt_PutButton_Sel;
    private Text txt_PutButton_UnSel;
    [HideInInspector]
    public Image img_DecorateImage;
    //---------------------------------------------
    //路径定义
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
    //-------------------------------------------
    private GameObject currentDownGo;
    /// <summary>
    /// Set on press and cleared by exit, drag, a second finger or a handled click; the sell and
    /// place handlers act only while it is true, and currentDownGo, also set on press, is the
    /// object the release animation targets.
    /// </summary>
    private bool isCanExecuteClickEvent;
    /// <summary>
    /// Sums of single-finger deltaPosition since the press, compared against 50 on each axis
    /// separately.
    /// </summary>
    private float scrollView_X_MoveDiatance, scrollView_Y_MoveDiatance;
    //多指
    private int downFingerNum;
    /// <summary>
    /// True between a press and its first release animation, so ButtonUpAnim runs once per press,
    /// whichever of release, exit, drag or second finger comes first.
    /// </summary>
    private bool isCanPlayUpAnim = true;
    float lastScrollViewDataX = -10f;
    /// <summary>
    /// Init needs only the child hierarchy, and Awake runs before Start, so references and
    /// listeners exist before any data is applied.
    /// </summary>
    private void Awake()
    {
        Init();
    }
    /// <summary>
    /// InitDate reads myShopMateriShelf and num, so whoever spawns this entry must assign them
    /// after instantiation and before its first frame.
    /// </summary>
    void Start()
    {
        InitDate();
    }
    private void OnEnable()
    {

    }
    private void OnDisable()
    {

    }
    void Update()
    {
        // With two or more touches the pending click is voided on every frame, even after the
        // release animation has already played; MyFingerController then repeats the check and
        // handles the single-finger case.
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
    /// 方法 : 我的多指控制方法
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
        //单指
        else if (Input.touchCount == 1)
        {
            if (isCanPlayUpAnim)
            {
                // Example: per-frame x deltas of 20, 20 and 15 sum to 55, which reaches 50 on the
                // third frame and cancels the press; the axes are checked separately, so a
                // diagonal drag of 40 on each does not cancel.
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
            // With no finger down the sums reset, so each new press starts measuring from zero.
            scrollView_X_MoveDiatance = 0;
            scrollView_Y_MoveDiatance = 0;
        }
    }

    /// <summary>
    /// 事件处理 : 按钮按下事件处理
    /// </summary>
    private void ButtonDownEvent(GameObject go)
    {
        // A press that begins while two or more fingers are down is ignored, and the state of the
        // previous press stays as it was.
        if (Input.touchCount <= 1)
        {
            currentDownGo = go;
            if (!go.name.Equals("GrayBackground"))
            {

            }
            ButtonDownAnim(go);
            isCanExecuteClickEvent = true;
            isCanPlayUpAnim = true;
        }
    }
    /// <summary>
    /// 事件处理 : 按钮抬起事件处理
    /// </summary>
    private void ButtonUpEvent(GameObject go)
    {
        // Animates currentDownGo rather than go, so the release always targets the object that was
        // pressed.
        if (isCanPlayUpAnim)
        {
            ButtonUpAnim(currentDownGo);
            isCanPlayUpAnim = false;
        }
    }
    /// <summary>
    /// 事件处理 : 按钮退出事件处理
    /// </summary>
    private void ButtonExitEvent(GameObject go)
    {
        if (isCanPlayUpAnim)
        {
            ButtonUpAnim(currentDownGo);
            // 退出不算点击事件
            isCanPlayUpAnim = false;
            isCanExecuteClickEvent = false;
        }
    }
    /// <summary>
    /// 添加点击事件
    /// </summary>
    /// <param name="button"></param>
    private void AddDownUpAndExitEvent(Button button)
    {
        // Assigning with = replaces any handler already on that listener; onClick is separate and
        // is added in FindButton.
        EventTriggerListener.Get(button.gameObject).onDown = ButtonDownEvent;
        EventTriggerListener.Get(button.gameObject).onUp = ButtonUpEvent;
        EventTriggerListener.Get(button.gameObject).onExit = ButtonExitEvent;
    }
    /// <summary>
    /// 方法 : 按钮下按动画
    /// </summary>
    public void ButtonDownAnim(GameObject go)
    {
        // Null and the two excluded names get no animation.
        if (go == null || go.name.Equals("按钮下按") || go.name.Equals("按钮抬起"))
        {

        }
        else if (go.name.Equals("SellButton") || go.name.Equals("PutButton"))
        {
            // Hides the first child and shows the second, and ButtonUpAnim reverses this, so both
            // children must stay in that order and the button needs an Animation holding the
            // ButtonOnclickDown and ButtonOnclickUp clips.
            go.transform.GetChild(0).gameObject.SetActive(false);
            go.transform.GetChild(1).gameObject.SetActive(true);
            go.transform.GetComponent<Animation>().Play("ButtonOnclickDown");
        }
        else if (go.name.Equals("DecorateImage"))
        {
            go.transform.GetComponent<Animation>().Play("ButtonOnclickDown");
            // Pressing the image shows a hint with the localized shelf name and description; it
            // stays until the next ButtonUpAnim, which hides it before doing anything else.
            AllInformationPrompt2018.Instance.HintInformationShow(go.transform, MyDictionary.dicLanguageTable[myShopMateriShelf.shelfName][MyData.LanguageID]
             , MyDictionary.dicLanguageTable[myShopMateriShelf.shelfInfo][MyData.LanguageID], 60, 100, -100);
            MyButtonDown();
        }
    }
    /// <summary>
    /// 方法 : 按钮下按动画后执行的内容
    /// </summary>
    public void MyButtonDown()
    {

    }
    /// <summary>
    /// 方法 : 按钮抬起动画
    /// </summary>
    public void ButtonUpAnim(GameObject go)
    {
        // Hides the hint before the null check, so every cancel path clears a hint left from a
        // press, even when no object is recorded.
        AllInformationPrompt2018.Instance.HintInformationHide();
        if (go == null || go.name.Equals("按钮下按") || go.name.Equals("按钮抬起"))
        {
            return;
        }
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
    /// <summary>
    /// 方法 : 按钮抬起动画后执行的内容
    /// </summary>
    public void MyButtonUp()
    {
    }

    // ------------------------
    /// <summary>
    /// 方法 : 初始化方法
    /// </summary>
    public void Init()
    {
        // Order matters: InitLanguageDefault writes to button labels that FindText has to find
        // first.
        FindText();
        FindButton();
        FindGameObject();
        FindTransform();
        FindImage();
        InitLanguageDefault();
    }

    public virtual void InitDate()
    {
        // Shelf items show the capacity row and keep the popularity row hidden.
        obj_ShelfCapacity.SetActive(true);
        obj_PopularityAddNumber.SetActive(false);
        txt_Name.text = MyDictionary.dicLanguageTable[myShopMateriShelf.shelfName][MyData.LanguageID];
        txt_Number.text = "x" + num;
        // Example: with shelfLimt 12 the label is the localized ShelfCapacity text, two spaces,
        // then 12.
        txt_ShelfCapacity.text = MyDictionary.dicLanguageTable["ShelfCapacity"][MyData.LanguageID] + "  " + myShopMateriShelf.shelfLimt;
        img_DecorateImage.sprite = MyPoolManager.instance.GetSprite(myShopMateriShelf.shopShowUI);
        // Resizes the image to the pixel size of the pooled sprite.
        img_DecorateImage.SetNativeSize();
    }
    private void FindText()
    {
        // transform.Find gives null for a path that does not exist, and the GetComponent call on
        // it then throws, so every path used here has to exist under this object.
        txt_Name = transform.Find(path_txt_Name).GetComponent<Text>();
        txt_Number = transform.Find(path_txt_Number).GetComponent<Text>();
        txt_PopularityAddNumber = transform.Find(path_txt_PopularityAddNumber).GetComponent<Text>();
        txt_SellButton_Sel = transform.Find(path_txt_SellButton_Sel).GetComponent<Text>();
        txt_SellButton_UnSel = transform.Find(path_txt_SellButton_UnSel).GetComponent<Text>();
        txt_PutButton_Sel = transform.Find(path_txt_PutButton_Sel).GetComponent<Text>();
        txt_PutButton_UnSel = transform.Find(path_txt_PutButton_UnSel).GetComponent<Text>();
        txt_ShelfCapacity = transform.Find(path_txt_ShelfCapacity).GetComponent<Text>();
    }
    private void FindButton()
    {
        btn_DecorateImage = transform.Find(path_btn_DecorateImage).GetComponent<Button>();
        btn_SellButton = transform.Find(path_btn_SellButton).GetComponent<Button>();
        btn_PutButton = transform.Find(path_btn_PutButton).GetComponent<Button>();
        AddDownUpAndExitEvent(btn_DecorateImage);
        AddDownUpAndExitEvent(btn_SellButton);
        AddDownUpAndExitEvent(btn_PutButton);
        // onClick comes on top of the press and release listeners; the click handlers depend on
        // isCanExecuteClickEvent, which those listeners keep up to date.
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
        img_DecorateImage = transform.Find(path_img_DecorateImage).GetComponent<Image>();
    }
    public void OnClickSellButton()
    {
        // Drops clicks from a press that was dragged, exited or joined by a second finger.
        if (!isCanExecuteClickEvent)
        {
            return;
        }

        // The dialog reads these static fields, so all of them are filled before ShowUI;
        // sellNumALl = num caps the amount that can be sold, and backFun sends the chosen count to
        // SellSuccesss.
        MyMapEditBuyOrSellActivity.enterType = 0;
        MyMapEditBuyOrSellActivity.sellNumALl = num;
        MyMapEditBuyOrSellActivity.imgCommit = img_DecorateImage.sprite;
        MyMapEditBuyOrSellActivity.thingName = txt_Name.text;
        MyMapEditBuyOrSellActivity.price = myShopMateriShelf.sellPrice;
        MyMapEditBuyOrSellActivity.backFun = SellSuccesss;
        MyMapEditBuyOrSellActivity.enterType = 0;
        UIMgr.Instance.ShowUI("MapEditorBuyOrSell2018", typeof(MyMapEditBuyOrSellActivity), "Canvas/MainCanvas/Prompt", MyDecorateWarehouseActivity.instance);
        // Uses up the press, so another onClick cannot open a second dialog before the next press.
        isCanExecuteClickEvent = false;
    }
    /// <summary>
    /// Called by the sell dialog with the chosen count; gold is number × sellPrice, so selling 3 at
    /// a price of 30 adds 90.
    /// </summary>
    public void SellSuccesss(int number)
    {
        int coin = number * myShopMateriShelf.sellPrice;
        MyData.player.Gold += coin;
        MyGDEController.ChangeGold();
        // Selling the whole stack deletes its row and this list entry and moves the grid back to
        // its origin. Destroy takes effect at the end of the frame, so the rest of this method
        // still runs. Otherwise, with num 5 and number 2, the row becomes 3 and the label x3.
        if (number == num)
        {
            Destroy(gameObject);
            MyDecorateWarehouseActivity.instance.gridActiveController.Refresh();
            SqliteMethodImplementation.GetInstance().DelWareHouse_AnimalShelf(id);
            MyDecorateWarehouseActivity.instance.gridActiveController.GetComponent<RectTransform>().localPosition = Vector3.zero;
        }
        else
        {
            SqliteMethodImplementation.GetInstance().UpdateWareHouse_AnimalShelf(id, num - number);
            num -= number;
            txt_Number.text = "x" + num;
        }
        // Lowers the shelfTotalNum_1 total by the count sold, with a floor of zero: a total of 10
        // and a sale of 3 give 7, while a total of 2 and a sale of 3 give 0.
        if (MyData.dicMySingleData["shelfTotalNum_1"] > number)
            SqliteMethodImplementation.GetInstance().UpdateAssetsNum("shelfTotalNum_1", MyData.dicMySingleData["shelfTotalNum_1"] - number);
        else
        {
            SqliteMethodImplementation.GetInstance().UpdateAssetsNum("shelfTotalNum_1", 0);
        }
        // Records shop task progress twice: once for the general task and once for this shelf,
        // using the number that MyTools.MaterialShelfIDChangeStringToInt gives for id.
        MyTools.SaveDataBase_SystemTask(Task_EventType.ShoppingMaterialShelf, 1, 1);
        MyTools.SaveDataBase_SystemTask(Task_EventType.ShoppingMaterialShelf_One, 1, MyTools.MaterialShelfIDChangeStringToInt(id));
        MyShopping2018MaterialShelf_1 shelf = MyShoppingActivity2018.instance.dicObjList["Material|" + id].GetComponent<MyShopping2018MaterialShelf_1>();
        SqliteMethodImplementation.GetInstance().GetWareHouse_AnimalShelf();
    }
    public virtual void OnClickPutButton()
    {
        // Only a clean press places the item, and the flag is cleared afterwards either way.
        if (isCanExecuteClickEvent)
        {
            // Looked up before ShowMainSceneUI; an active object tagged sellMaterialShelf must
            // exist, because the controller is added to it.
            var sellMaterialShelf = GameObject.FindWithTag("sellMaterialShelf");
            // The static shelf ids and the stock count are set before the scene switches, so the
            // edit view and the controller know which shelf to place and how many are stored.
            MyMaterialShelfController.materialID = myShopMateriShelf.shelfID;
            MyEditActivity.materialShelf_ID = myShopMateriShelf.shelfID;
            MyEditActivity.wareHouseNum = num;
            MyShopping2018MaterialShelf_1 shelf = MyShoppingActivity2018.instance.dicObjList["Material|" + id].GetComponent<MyShopping2018MaterialShelf_1>();
            MyDecorateWarehouseActivity.instance.ShowMainSceneUI(EditMapType.WareHouse_MaterialShelf);
            MyMaterialShelfController shelfController = sellMaterialShelf.AddComponent<MyMaterialShelfController>();
            // The warehouse UI is closed only after the controller has been added.
            if (MyDecorateWarehouseActivity.instance)
            {
                MyDecorateWarehouseActivity.instance.CloseUI();
            }
        }
        isCanExecuteClickEvent = false;
    }
    private void InitLanguageDefault()
    {
        // Selected and unselected copies of each label get the same text, so the button reads the
        // same while pressed.
        txt_SellButton_Sel.text = MyDictionary.dicLanguageTable["SellText_2"][MyData.LanguageID];
        txt_SellButton_UnSel.text = MyDictionary.dicLanguageTable["SellText_2"][MyData.LanguageID];
        txt_PutButton_Sel.text = MyDictionary.dicLanguageTable["PutText"][MyData.LanguageID];
        txt_PutButton_UnSel.text = MyDictionary.dicLanguageTable["PutText"][MyData.LanguageID];
    }
}
