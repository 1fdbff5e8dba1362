/*
 * Drives one entry in the decoration warehouse list for a stored bio shelf, held as
 * MyShopBioShelf2018. Awake binds child UI by fixed paths and wires listeners, Start fills in
 * name, count and sprite, and the sell and place buttons start those flows. Press, release and
 * exit events from EventTriggerListener animate the buttons and arm isCanExecuteClickEvent, while
 * Update cancels the press when a second finger lands or one finger drags 50 units. Selling goes
 * through the shared buy/sell dialog, which calls SellSuccesss to pay gold and update or delete
 * the pet shelf record. Placing switches to the edit scene and then waits in a coroutine for
 * MyEditActivity.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
public class Warehouse_BioShelf : MonoBehaviour
{
    /// <summary>
    /// Key of this stack in the warehouse table; SellSuccesss passes it to the pet shelf database
    /// calls and parses it as an integer for task progress.
    /// </summary>
    public string id;

    /// <summary>
    /// Count of items in this stack; it is shown as "x" + num and used as the most the sell dialog
    /// allows and as the stock handed to the edit view.
    /// </summary>
    public int num;

    /// <summary>
    /// 物品数据
    /// </summary>
    public MyShopBioShelf2018 myShopBioShelf2018;

    /// <summary>
    /// Overwritten in Awake by FindGameObject, which looks it up by path.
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
    /// Found at the same path as obj_ShelfCapacity; this file never writes its text.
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
    /// Armed by a press and cleared by exit, drag, a second finger or a handled sell click;
    /// OnClickSellButton acts only while it is true.
    /// </summary>
    private bool isCanExecuteClickEvent;
    /// <summary>
    /// Single-finger movement summed since the press, compared against 50 on each axis.
    /// </summary>
    private float scrollView_X_MoveDiatance, scrollView_Y_MoveDiatance;
    //多指
    private int downFingerNum;
    /// <summary>
    /// True between a press and its first release animation, so the release animation runs once per
    /// press.
    /// </summary>
    private bool isCanPlayUpAnim = true;
    float lastScrollViewDataX = -10f;
    /// <summary>
    /// Awake runs before Start, so the UI references exist before InitDate fills them.
    /// </summary>
    private void Awake()
    {
        Init();
    }
    /// <summary>
    /// InitDate reads myShopBioShelf2018 and num, so the spawner must set them before the first
    /// frame.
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
        // Two or more touches void the pending click on every frame; MyFingerController covers the
        // same case and also measures single-finger drags.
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
                // Example: y deltas of 30 and 25 give 55 on the second frame, which reaches 50 and
                // cancels both the click and the press animation.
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
            // The sums reset whenever no finger is down.
            scrollView_X_MoveDiatance = 0;
            scrollView_Y_MoveDiatance = 0;
        }
    }

    /// <summary>
    /// 事件处理 : 按钮按下事件处理
    /// </summary>
    private void ButtonDownEvent(GameObject go)
    {
        // Ignored while several fingers are down, so a multi-touch cannot start a new press.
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
        // The release animates currentDownGo, the object recorded on press, not the object that
        // raised this event.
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
        // These listeners replace any earlier ones, and the Button onClick listeners are added
        // separately in FindButton.
        EventTriggerListener.Get(button.gameObject).onDown = ButtonDownEvent;
        EventTriggerListener.Get(button.gameObject).onUp = ButtonUpEvent;
        EventTriggerListener.Get(button.gameObject).onExit = ButtonExitEvent;
    }
    /// <summary>
    /// 方法 : 按钮下按动画
    /// </summary>
    public void ButtonDownAnim(GameObject go)
    {
        if (go == null || go.name.Equals("按钮下按") || go.name.Equals("按钮抬起"))
        {

        }
        else if (go.name.Equals("SellButton") || go.name.Equals("PutButton"))
        {
            // Swaps the first and second children and plays the down clip; ButtonUpAnim swaps them
            // back, so the child order and an Animation with both clips are required.
            go.transform.GetChild(0).gameObject.SetActive(false);
            go.transform.GetChild(1).gameObject.SetActive(true);
            go.transform.GetComponent<Animation>().Play("ButtonOnclickDown");
        }
        else if (go.name.Equals("DecorateImage"))
        {
            // Shows the localized name and description hint before the press animation; it stays
            // visible until ButtonUpAnim hides it.
            AllInformationPrompt2018.Instance.HintInformationShow(go.transform, MyDictionary.dicLanguageTable[myShopBioShelf2018.shelfName][MyData.LanguageID]
               , MyDictionary.dicLanguageTable[myShopBioShelf2018.shelfInfo][MyData.LanguageID], 60, 100, -100);
            go.transform.GetComponent<Animation>().Play("ButtonOnclickDown");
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
        // The hint is hidden even when go is null, so every cancel path clears it.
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

    /// <summary>
    /// 方法 : A按钮点击响应
    /// </summary>
    private void functionDemo()
    {
        // Clears isCanExecuteClickEvent when it is set and does nothing else.
        if (isCanExecuteClickEvent)
        {

            isCanExecuteClickEvent = false;
        }
    }
    // ------------------------
    /// <summary>
    /// 方法 : 初始化方法
    /// </summary>
    public void Init()
    {
        // FindText has to run before InitLanguageDefault, which writes to the labels it finds.
        FindText();
        FindButton();
        FindGameObject();
        FindTransform();
        FindImage();
        InitLanguageDefault();
    }

    public virtual void InitDate()
    {
        // Bio shelves keep both the capacity row and the popularity row hidden.
        obj_ShelfCapacity.SetActive(false);
        obj_PopularityAddNumber.SetActive(false);
        txt_Name.text = MyDictionary.dicLanguageTable[myShopBioShelf2018.shelfName][MyData.LanguageID];
        txt_Number.text = "x" + num;
        // The sprite comes from the pool by shopShowUI, and SetNativeSize then matches the image
        // to its pixel size.
        img_DecorateImage.sprite = MyPoolManager.instance.GetSprite(myShopBioShelf2018.shopShowUI);
        img_DecorateImage.SetNativeSize();
    }
    private void FindText()
    {
        // Every path must exist, because GetComponent on the null that transform.Find gives for a
        // missing path throws.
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
        // Sell and place listeners are added to onClick, beside the press and release listeners
        // set just above.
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
        // Clicks from a press that was dragged, exited or joined by a second finger are ignored.
        if (!isCanExecuteClickEvent)
        {
            return;
        }

        // The dialog reads these static fields, so all of them are set before ShowUI; backFun is
        // the callback that receives the count the player chooses.
        MyMapEditBuyOrSellActivity.enterType = 0;
        MyMapEditBuyOrSellActivity.sellNumALl = num;
        MyMapEditBuyOrSellActivity.imgCommit = img_DecorateImage.sprite;
        MyMapEditBuyOrSellActivity.thingName = txt_Name.text;
        MyMapEditBuyOrSellActivity.price = myShopBioShelf2018.sellPrice;
        MyMapEditBuyOrSellActivity.backFun = SellSuccesss;
        MyMapEditBuyOrSellActivity.enterType = 0;
        UIMgr.Instance.ShowUI("MapEditorBuyOrSell2018", typeof(MyMapEditBuyOrSellActivity), "Canvas/MainCanvas/Prompt", MyDecorateWarehouseActivity.instance);
        // Uses up the press, so the dialog opens at most once per press.
        isCanExecuteClickEvent = false;
    }
    public void SellSuccesss(int number)
    {
        // Example: selling 4 at a sellPrice of 25 adds 100 gold before the stock changes.
        int coin = number * myShopBioShelf2018.sellPrice;
        MyData.player.Gold += coin;
        MyGDEController.ChangeGold();
        // Selling all of the stack deletes the row and this entry, and Destroy waits until the end
        // of the frame, so the code below still runs. Otherwise, with num 6 and number 4, the row
        // and the label become 2.
        if (number == num)
        {
            Destroy(gameObject);
            MyDecorateWarehouseActivity.instance.gridActiveController.Refresh();
            SqliteMethodImplementation.GetInstance().DelWareHouse_PetShelf(id);
            MyDecorateWarehouseActivity.instance.gridActiveController.GetComponent<RectTransform>().localPosition = Vector3.zero;
        }
        else
        {
            SqliteMethodImplementation.GetInstance().UpdateWareHouse_PetShelf(id, num - number);
            num -= number;
            txt_Number.text = "x" + num;
        }
        // The shelfTotalNum_5 total drops by the count sold and never goes below zero: 3 minus 5
        // is stored as 0.
        if (MyData.dicMySingleData["shelfTotalNum_5"] > number)
        {
            SqliteMethodImplementation.GetInstance().UpdateAssetsNum("shelfTotalNum_5", MyData.dicMySingleData["shelfTotalNum_5"] - number);
        }
        else
        {
            SqliteMethodImplementation.GetInstance().UpdateAssetsNum("shelfTotalNum_5", 0);
        }
        MyTools.SaveDataBase_SystemTask(Task_EventType.ShoppingBiologyShelf, 1, -1);
        // Convert.ToInt32 throws unless id is an integer string.
        MyTools.SaveDataBase_SystemTask(Task_EventType.ShoppingBiologyShelf_One, 1, Convert.ToInt32(id));
    }
    public void OnClickPutButton()
    {

        // Found before the scene switch; an active object tagged sellBioShelf has to exist for the
        // coroutine to add the controller to it.
        var sellBioShelf = GameObject.FindWithTag("sellBioShelf");
        // The shelf data and stock are stored in static fields before ShowMainSceneUI, so the edit
        // view can read them; bioShelfActivity is cleared to null.
        MyBioShelfController.bioShelf = myShopBioShelf2018;
        MyEditActivity.bioShelfActivity = null;
        MyEditActivity.bioShelf = myShopBioShelf2018;
        MyEditActivity.wareHouseNum = num;

        MyDecorateWarehouseActivity.instance.ShowMainSceneUI(EditMapType.WareHouse_BioShelf);

        // Runs without checking isCanExecuteClickEvent, and the rest of the work waits in a
        // coroutine.
        StartCoroutine(DestoryPre(sellBioShelf));

    }
    private IEnumerator DestoryPre(GameObject obj)
    {
        // Checks once per frame until MyEditActivity.instance exists; the coroutine belongs to
        // this component, so it stops if this object is destroyed or deactivated first.
        while (MyEditActivity.instance == null)
        {
            yield return null;
        }
        // The controller is added before the warehouse UI is closed.
        obj.AddComponent<MyBioShelfController>();
        MyDecorateWarehouseActivity.instance.CloseUI();
    }
    private void InitLanguageDefault()
    {
        // The selected and unselected labels share one text, so pressing does not change the
        // wording.
        txt_SellButton_Sel.text = MyDictionary.dicLanguageTable["SellText_2"][MyData.LanguageID];
        txt_SellButton_UnSel.text = MyDictionary.dicLanguageTable["SellText_2"][MyData.LanguageID];
        txt_PutButton_Sel.text = MyDictionary.dicLanguageTable["PutText"][MyData.LanguageID];
        txt_PutButton_UnSel.text = MyDictionary.dicLanguageTable["PutText"][MyData.LanguageID];
    }

}
