/*
 * Runs one item in the wall-decoration warehouse list: Awake finds its child widgets by fixed
 * paths and writes the localized Sell and Put labels, and Start fills name, count, popularity and
 * picture from myShopDecorate_WallDecoration and num, so the creator must set id, num and that
 * record before Start runs. Pressing the picture shows a hint popup, and every pop-up path hides
 * it again. Sell opens a shared buy-or-sell dialog through static fields with SellSuccesss as its
 * callback, which pays gold and then deletes or shrinks the stored row. Put hands the record to
 * the editor classes and waits in a coroutine for the edit screen to exist.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using DG.Tweening;

public class Warehouse_wallDecoration : MonoBehaviour
{

    /// <summary>
    /// Row key passed to the warehouse delete and update calls.
    /// </summary>
    public string id;
    /// <summary>
    /// Count held in the warehouse, shown as "x" plus num and lowered by partial sales.
    /// </summary>
    public int num;
    /// <summary>
    /// Record supplying the name and info keys, picture, popularity bonus and sell price; must be
    /// set before Start.
    /// </summary>
    public MyShopDecorate_WallDecoration myShopDecorate_WallDecoration;


    [HideInInspector]
    public Button btn_DecorateImage;//按钮8
    [HideInInspector]
    public Button btn_SellButton;//按钮1
    [HideInInspector]
    public Button btn_PutButton;//按钮2

    [HideInInspector]
    public Text txt_Name;//文本1
    [HideInInspector]
    public Text txt_Number;//文本3
    [HideInInspector]
    public Text txt_PopularityAddNumber;//文本4
    public Text txt_ShelfCapacity;//货架容量
    Text txt_SellButton_Sel;
    Text txt_SellButton_UnSel;
    Text txt_PutButton_Sel;
    Text txt_PutButton_UnSel;

    public GameObject obj_ShelfCapacity;
    public GameObject obj_PopularityAddNumber;
    [HideInInspector]
    public Image img_DecorateImage;

    /// <summary>
    /// currentDownGo is the object pressed last, isCanPlayUpAnim allows one up animation per press,
    /// isCanExecuteClickEvent allows the Sell or Put action, and the two sums hold drag distance.
    /// </summary>
    GameObject currentDownGo;
    bool isCanPlayUpAnim = true;
    bool isCanExecuteClickEvent;
    float scrollView_X_MoveDiatance;
    float scrollView_Y_MoveDiatance;
    float lastScrollViewDataX = -10;
    int downFingerNum;

    /// <summary>
    /// The PopularityAddNumber and ShelfCapacity paths are also used for the Text lookups, so each
    /// object and its text are the same node.
    /// </summary>
    public string path_obj_ShelfCapacity = "DecorateWareItem/ShelfCapacity";
    public string path_obj_PopularityAddNumber = "DecorateWareItem/PopularityAddNumber";
    string path_btn_DecorateImage = "DecorateWareItem/DecorateImage";
    string path_btn_SellButton = "DecorateWareItem/SellButton";
    string path_btn_PutButton = "DecorateWareItem/PutButton";
    string path_txt_Name = "DecorateWareItem/Name";
    string path_txt_Number = "DecorateWareItem/Number";
    string path_txt_PopularityAddNumber = "DecorateWareItem/PopularityAddNumber";
    string path_txt_SellButton_Sel = "DecorateWareItem/SellButton/selectedImage/SoldText";
    string path_txt_SellButton_UnSel = "DecorateWareItem/SellButton/unselectedImage/SoldText";
    string path_txt_PutButton_Sel = "DecorateWareItem/PutButton/selectedImage/PutText";
    string path_txt_PutButton_UnSel = "DecorateWareItem/PutButton/unselectedImage/PutText";
    string path_txt_ShelfCapacity = "DecorateWareItem/ShelfCapacity";
    string path_img_DecorateImage = "DecorateWareItem/DecorateImage";

    /// <summary>
    /// Widgets are found in Awake, so they exist before the creator assigns data; InitDate waits
    /// for Start.
    /// </summary>
    void Awake()
    {
        Init();
    }

    void Start()
    {
       InitDate();
    }

    private void OnEnable()
    {
        MyCameraCollerNew.Instance.IsCameraMove = false;
    }

    private void OnDisable()
    {
        MyCameraCollerNew.Instance.IsCameraMove = true;

    }

    void Update()
    {
        // A second finger cancels the press and also hides any hint, because ButtonUpAnim hides it
        // first.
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
    /// With one finger, movement is summed until either axis reaches 50 pixels, which cancels the
    /// click; for example an upward drag of 30 then 25 pixels reaches 55 and pops the button up.
    /// With no finger the sums are reset.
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
                scrollView_X_MoveDiatance += Input.touches[0].deltaPosition.x;
                scrollView_Y_MoveDiatance += Input.touches[0].deltaPosition.y;
                if (Mathf.Abs(scrollView_X_MoveDiatance) >= 50 ||
                        Mathf.Abs(scrollView_Y_MoveDiatance) >= 50)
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

    /// <summary>
    /// Ignored while more than one finger is down; otherwise records the object and arms both flags
    /// for this press.
    /// </summary>
    void ButtonDownEvent(GameObject go)
    {
        if (Input.touchCount<= 1)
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
    /// Leaves the click flag set, so the Sell or Put onClick that follows release can still act.
    /// </summary>
    void ButtonUpEvent(GameObject go)
    {
        if (isCanPlayUpAnim)
        {
            ButtonUpAnim(currentDownGo);
            isCanPlayUpAnim = false;
        }
    }

    /// <summary>
    /// Exiting the button before release cancels the click.
    /// </summary>
    void ButtonExitEvent(GameObject go)
    {
        if (isCanPlayUpAnim)
        {
            ButtonUpAnim(currentDownGo);
            isCanPlayUpAnim = false;
            isCanExecuteClickEvent = false;
        }


    }

    void AddDownUpAndExitEvent(Button button)
    {
        EventTriggerListener.Get(button.gameObject).onDown = ButtonDownEvent;
        EventTriggerListener.Get(button.gameObject).onUp = ButtonUpEvent;
        EventTriggerListener.Get(button.gameObject).onExit = ButtonExitEvent;

    }

    /// <summary>
    /// SellButton and PutButton swap child 0 for child 1 as their pressed look, which ButtonUpAnim
    /// reverses; DecorateImage instead opens the hint with the record's localized name and info.
    /// </summary>
    public void ButtonDownAnim(GameObject go)
    {
        if (go == null
                        || go.name.Equals("上下拖动面板")
                        || go.name.Equals("左右拖动面板"))
        {
            return;
        }
        if (go.name.Equals("SellButton") || go.name.Equals("PutButton"))
        {
            go.transform.GetChild(0).gameObject.SetActive(false);
            go.transform.GetChild(1).gameObject.SetActive(true);
            go.transform.GetComponent<Animation>().Play("ButtonOnclickDown");
        }
        else if (go.name.Equals("DecorateImage"))
        {
            go.transform.GetComponent<Animation>().Play("ButtonOnclickDown");
            AllInformationPrompt2018.Instance.HintInformationShow(go.transform,MyDictionary.dicLanguageTable[myShopDecorate_WallDecoration.decorateName][MyData.LanguageID],
                MyDictionary.dicLanguageTable[myShopDecorate_WallDecoration.decorateInfo][MyData.LanguageID],
                60, 100, -100, 1);
           MyButtonDown();
        }
    }

    public void MyButtonDown()
    {

    }

    /// <summary>
    /// The hint is hidden before the null check, so even a null currentDownGo, as on a second
    /// finger before any press, closes it.
    /// </summary>
    public void ButtonUpAnim(GameObject go)
    {
        AllInformationPrompt2018.Instance.HintInformationHide();
        if (go == null
                        || go.name.Equals("上下拖动面板")
                        || go.name.Equals("左右拖动面板"))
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
    public void MyButtonUp()
    {


    }

    void functionDemo()
    {
        if (isCanExecuteClickEvent)
        {
                isCanExecuteClickEvent = false;
        }
    }

    //-----------------------------------------------------------
    /// <summary>
    /// 初始化
    /// </summary>
    public void Init()
    {
        FindText();
        FindButton();
        FindGameObject();
        FindTransform();
        FindImage();
        InitLanguageDefault();//默认多语言初始化

    }
    /// <summary>
    /// 初始化数据
    /// </summary>
    public virtual void InitDate()
    {
        // Shelf capacity is hidden and the popularity bonus shown; a bonus of 5 reads "+5".
        obj_ShelfCapacity.SetActive(false);
        obj_PopularityAddNumber.SetActive(true);


        txt_Name.text = MyDictionary.dicLanguageTable[myShopDecorate_WallDecoration.decorateName][MyData.LanguageID];
        txt_Number.text = "x" + num;
        txt_PopularityAddNumber.text = "+" + myShopDecorate_WallDecoration.decorateAddPopularity;


        // SetNativeSize resizes the image to the sprite, so each item's picture keeps its own
        // size.
        img_DecorateImage.sprite = MyPoolManager.instance.GetSprite(myShopDecorate_WallDecoration.decoratePic);
        img_DecorateImage.SetNativeSize();

    }

    /// <summary>
    /// 查找子节点文本
    /// </summary>
    void FindText()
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
    /// <summary>
    /// 查找子节点按钮
    /// </summary>
    void FindButton()
    {
        btn_DecorateImage = transform.Find(path_btn_DecorateImage).GetComponent<Button>();
        btn_SellButton = transform.Find(path_btn_SellButton).GetComponent<Button>();
        btn_PutButton = transform.Find(path_btn_PutButton).GetComponent<Button>();

        AddDownUpAndExitEvent(btn_DecorateImage);
        AddDownUpAndExitEvent(btn_SellButton);
        AddDownUpAndExitEvent(btn_PutButton);

        btn_SellButton.onClick.AddListener(OnClickSellButton);
        btn_PutButton.onClick.AddListener(OnClickPutButton);
    }

    /// <summary>
    /// 查找子节点物体
    /// </summary>
    void FindGameObject()
    {
        obj_ShelfCapacity = transform.Find(path_obj_ShelfCapacity).gameObject;
        obj_PopularityAddNumber = transform.Find(path_obj_PopularityAddNumber).gameObject;
    }

    /// <summary>
    /// 查找子节点Transform
    /// </summary>
    void FindTransform()
    {

    }

    /// <summary>
    /// 查找子节点Image
    /// </summary>
    void FindImage()
    {
        img_DecorateImage = transform.Find(path_img_DecorateImage).GetComponent<Image>();
    }



    /// <summary>
    /// 点击出售按钮
    /// </summary>
    public void OnClickSellButton()
    {

        // Runs only after an uncancelled press; the flag is cleared at the end, so one press opens
        // one dialog.
        if (!isCanExecuteClickEvent)
            return;

        // The dialog reads its settings from these statics, so all of them must be set before
        // ShowUI; sellNumALl carries the stored count.
        MyMapEditBuyOrSellActivity.enterType = 0;
        MyMapEditBuyOrSellActivity.sellNumALl = num;

        MyMapEditBuyOrSellActivity.imgCommit = img_DecorateImage.sprite;
        MyMapEditBuyOrSellActivity.thingName = txt_Name.text;
        MyMapEditBuyOrSellActivity.price = myShopDecorate_WallDecoration.sellPrice;

        // SellSuccesss is handed over as the dialog's callback, taking the number sold.
        MyMapEditBuyOrSellActivity.backFun = SellSuccesss;

        UIMgr.Instance.ShowUI("MapEditorBuyOrSell2018", typeof(MyMapEditBuyOrSellActivity), "Canvas/MainCanvas/Prompt", MyDecorateWarehouseActivity.instance, null, false);
        isCanExecuteClickEvent = false;
    }

    /// <summary>
    /// 出售成功回调
    /// </summary>
    public void SellSuccesss(int number)
    {
        // Gold is computed from sellPrice, the price shown in the dialog. For example, 3 sold at
        // 20 gives 60 gold.
        var allSellPrice = number * myShopDecorate_WallDecoration.sellPrice;
        MyData.player.Gold += allSellPrice;
        MyGDEController.ChangeGold();

        // Selling everything removes the item: the object is destroyed, the grid refreshed, the
        // row deleted by id and the grid content moved back to the origin. Otherwise the row and
        // label keep the rest, so 5 held and 2 sold leaves x3.
        if (number == num)
        {
            Destroy(gameObject);
            MyDecorateWarehouseActivity.instance.gridActiveController.Refresh();
            SqliteMethodImplementation.GetInstance().DelWareHouse_WallDecoration(id);

            MyDecorateWarehouseActivity.instance.gridActiveController.GetComponent<RectTransform>().localPosition = Vector3.zero;
        }
        else
        {
            SqliteMethodImplementation.GetInstance().UpdateWareHouse_WallDecoration(id, num - number);
            num -= number;
            txt_Number.text = "x" + num;
        }
    }

    /// <summary>
    /// 点击上架按钮
    /// </summary>
    public void OnClickPutButton()
    {
        // Hands the record and count to the wall-decoration editor and edit screen, asks the
        // warehouse to show the main scene in WareHouse_WallDecoration mode, then starts AddScript
        // by name; the flag is cleared whether or not this ran.
        if (isCanExecuteClickEvent)
        {
            MyWallDecirationEditControler.wallDecoration = myShopDecorate_WallDecoration;
            MyEditActivity.shopWallDecoration = myShopDecorate_WallDecoration;
            MyEditActivity.myShopping2018OWallDecoration = null;

            MyEditActivity.wareHouseNum = num;

            MyDecorateWarehouseActivity.instance.ShowMainSceneUI(EditMapType.WareHouse_WallDecoration);

            StartCoroutine("AddScript");
        }
        isCanExecuteClickEvent = false;
    }
    /// <summary>
    /// Polls once per frame until MyEditActivity.instance exists, then attaches the edit controller
    /// to the object tagged WallDecoration, hides the shop and warehouse views and closes the
    /// warehouse if it is still open. The coroutine stops if this item is destroyed first.
    /// </summary>
    public IEnumerator AddScript()
    {
        while (MyEditActivity.instance == null)
        {
            yield return null;
        }
        GameObject.FindWithTag("WallDecoration").gameObject.AddComponent<MyWallDecirationEditControler>();

        MyEditActivity.instance.HideShopAndWarehouse();
        if (MyDecorateWarehouseActivity.instance)
        {
            MyDecorateWarehouseActivity.instance.CloseUI();
        }
    }

    //多语言设置
    private void InitLanguageDefault()
    {
        // Selected and unselected children get the same text, so the label stays the same
        // whichever look is shown.
        txt_SellButton_Sel.text = MyDictionary.dicLanguageTable["SellText_2"][MyData.LanguageID];
        txt_SellButton_UnSel.text = MyDictionary.dicLanguageTable["SellText_2"][MyData.LanguageID];
        txt_PutButton_Sel.text = MyDictionary.dicLanguageTable["PutText"][MyData.LanguageID];
        txt_PutButton_UnSel.text = MyDictionary.dicLanguageTable["PutText"][MyData.LanguageID];
    }
}
