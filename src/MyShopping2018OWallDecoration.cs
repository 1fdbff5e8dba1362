/*
 * Shows one wall decoration in the shop and turns a clean tap on its price button into entering
 * the placement editor. Awake caches child UI elements by fixed paths and hooks press, release and
 * exit listeners on the two buttons. Start fills in the name, picture and currency icon once, then
 * Fflush recounts owned copies and shows either the price or a level-lock hint. The pointer
 * handlers and Update's touch tracking share isCanExecuteClickEvent and isCanPlayUpAnim, so a
 * second finger, a 50-unit drag or leaving the button cancels the purchase. While the panel is
 * enabled, camera movement is switched off.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class MyShopping2018OWallDecoration : MonoBehaviour {

    /// <summary>
    /// Must be assigned before Start, because InitDate and Fflush read its fields directly; the
    /// same instance is later handed to the edit controller.
    /// </summary>
    public MyShopDecorate_WallDecoration shopWallDecoration;
    //当前购买装饰品的总数
    public int currentWallDecorationNum;
    //购买消耗的金额
    private int costMoney;

    private Button btn_BuyAgainExpendButton;
    private Button btn_CommodityImage;

    private Text txt_TitleName;
    private Text txt_NumberOfPossession;
    //购买消耗的的钱的两个位置
    private Text txt_Number_UnSel;
    /// <summary>
    /// Both price texts always receive the same value, so the number matches whichever child image
    /// is showing.
    /// </summary>
    private Text txt_Number_Sel;

    /// <summary>
    /// Carries the unlock-level hint; Fflush shows it only while the player's grade is below the
    /// unlock level, hiding the buy button instead.
    /// </summary>
    private Text txt_BottomShow;
    private Text txt_PopularityAddNumber;

    /// <summary>
    /// Found with a scene-wide search rather than under this transform; the buying flow attaches
    /// MyWallDecirationEditControler to it.
    /// </summary>
    private Transform wallDecorationParent;

    //购买消耗的的钱2种图片
    private Image img_Money_unSel;
    private Image img_Money_Sel;
    //家具的图片
    private Image img_BuildPic;

    /// <summary>
    /// Remembers the last pressed button; release, exit and cancel paths animate this object rather
    /// than the one raising the event, and it stays null until the first press.
    /// </summary>
    private GameObject currentDownGo;

    /// <summary>
    /// Unity calls OnEnable before Start, so the first enable must skip Fflush, because InitDate
    /// has not yet loaded the sprites and will refresh itself.
    /// </summary>
    private bool isFirst = true;

    #region 节点路径
    /// <summary>
    /// All paths below except path_wallDecoration are relative to this object; if a child is
    /// renamed, transform.Find returns null and Init fails with a null reference in Awake.
    /// </summary>
    private string path_BuyAgainExpendButton = "ShopItem/BuyAgainExpendButton";
    private string path_CommodityImage_btn = "ShopItem/CommodityImage";

    private string path_NumberOfPossession = "ShopItem/NumberOfPossession";
    private string path_selectedImage_Number = "ShopItem/BuyAgainExpendButton/selectedImage/Number";
    private string path_unselectedImage_Number = "ShopItem/BuyAgainExpendButton/unselectedImage/Number";
    private string path_TitleName = "ShopItem/TitleName";
    private string path_Bottom = "ShopItem/Bottom";
    private string path_PopularityAddNumber = "ShopItem/PopularityAddNumber";

    /// <summary>
    /// Used with GameObject.Find, which finds active objects only, so that object must be active
    /// when this component wakes.
    /// </summary>
    private string path_wallDecoration = "WallDecoration";
    private string path_unselectedImage_Number_Image = "ShopItem/BuyAgainExpendButton/unselectedImage/Number/Image";
    private string path_selectedImage_Number_Image = "ShopItem/BuyAgainExpendButton/selectedImage/Number/Image";

    private string path_CommodityImage_img = "ShopItem/CommodityImage";
    #endregion

    /// <summary>
    /// Set by a press and cleared by a second finger, a drag, or leaving the button;
    /// BuyAgainExpendButton acts only while it is still true.
    /// </summary>
    private bool isCanExecuteClickEvent = false;
    /// <summary>
    /// Ensures the release animation and tooltip hide run once per press, whichever cancel path
    /// reaches them first.
    /// </summary>
    private bool isCanPlayUpAnim = true;

    /// <summary>
    /// Finger travel summed since the press; cleared after crossing the threshold or when no finger
    /// is down.
    /// </summary>
    float scrollView_X_MoveDiatance = 0;
    float scrollView_Y_MoveDiatance = 0;
    float lastScrollViewDataX = -10f;

    int downFingerNum = 0;
    void Awake()
    {
        Init();
    }

    private void OnEnable()
    {
        // On later enables the owned count and lock state may have changed, so the panel
        // refreshes.
        if (!isFirst)
        {
            Fflush();
        }

        // Camera movement stays off for as long as this panel is enabled; OnDisable turns it back
        // on.
        MyCameraCollerNew.Instance.IsCameraMove = false;
    }

    private void OnDisable()
    {
        MyCameraCollerNew.Instance.IsCameraMove = true;
    }

    void Update()
    {
        // A second finger cancels the pending click even if the release animation already played.
        // MyFingerController then checks the same condition again.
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

    void Start ()
    {
        // Cleared before InitDate so every later OnEnable refreshes the panel.
        isFirst = false;

        InitDate();
    }

    /// <summary>
    /// Tells a tap from a scroll. While a press is pending, one finger's per-frame deltas add up.
    /// For example, x moves of 30 then 25 total 55, which crosses 50, so the click is cancelled and
    /// the button pops back up. Nothing accumulates after release, because isCanPlayUpAnim is false
    /// by then.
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
                // The threshold is tested per axis, not as a combined distance, so a diagonal drag
                // of 40 on each axis still counts as a tap.
                if (Mathf.Abs(scrollView_X_MoveDiatance) >= 50 || (Mathf.Abs(scrollView_Y_MoveDiatance) >= 50))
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
            // With no finger down, the totals clear so the next press starts counting from zero.
            scrollView_X_MoveDiatance = 0;
            scrollView_Y_MoveDiatance = 0;
        }
    }

    private void ButtonDownEvent(GameObject go)
    {
        // Presses made while two or more fingers are down are ignored entirely, leaving both flags
        // as they were.
        if (Input.touchCount <= 1)
        {
            currentDownGo = go;
            if (!go.name.Equals("GrayBackground"))
                MusicController.instance.PlayPointMusic(20001);

            ButtonDownAnim(go);

            // Both flags are armed here; every cancel path clears them again.
            isCanExecuteClickEvent = true;
            isCanPlayUpAnim = true;
        }
    }

    private void ButtonUpEvent(GameObject go)
    {
        // Unlike exit, release keeps isCanExecuteClickEvent set, so the button's click listener,
        // which runs after pointer-up, can still buy.
        if (isCanPlayUpAnim)
        {
            ButtonUpAnim(currentDownGo);
            isCanPlayUpAnim = false;
        }
    }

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
    /// Assigning with = replaces whatever delegate these listener fields held before, so calling
    /// this twice does not double the handlers.
    /// </summary>
    private void AddDownUpAndExitEvent(Button button)
    {
        EventTriggerListener.Get(button.gameObject).onDown = ButtonDownEvent;
        EventTriggerListener.Get(button.gameObject).onUp = ButtonUpEvent;
        EventTriggerListener.Get(button.gameObject).onExit = ButtonExitEvent;
    }

    private void ButtonDownAnim(GameObject go)
    {
        // An object with this name gets no press feedback at all.
        if (go.name.Equals("特殊情况"))
        {
            return;
        }

        switch (go.name)
        {
            case "CommodityImage":
                go.transform.GetComponent<Animation>().Play("ButtonOnclickDown");
                // Pressing the picture opens a tooltip with the localized name and description;
                // ButtonUpAnim hides it again.
                AllInformationPrompt2018.Instance.HintInformationShow(go.transform, MyDictionary.dicLanguageTable[shopWallDecoration.decorateName][MyData.LanguageID],
                    MyDictionary.dicLanguageTable[shopWallDecoration.decorateInfo][MyData.LanguageID], 60, 100, -100, 1f);
                break;
            case "BuyAgainExpendButton":
                go.transform.GetComponent<Animation>().Play("ButtonOnclickDown");
                // The buy button swaps its first child off and its second on while pressed;
                // ButtonUpAnim restores this order, so the child order must stay fixed.
                go.transform.GetChild(0).gameObject.SetActive(false);
                go.transform.GetChild(1).gameObject.SetActive(true);
                break;
        }
    }

    private void ButtonUpAnim(GameObject go)
    {
        // The tooltip is hidden before the null check, so cancelling with nothing pressed still
        // closes any open hint.
        HintInformationHide();

        if (go == null)
        {
            return;
        }

        if (go.name.Equals("特殊情况"))
        {
            return;
        }

        if (go.name.Equals("BuyAgainExpendButton"))
        {
            go.transform.GetComponent<Animation>().Play("ButtonOnclickUp");
            go.transform.GetChild(0).gameObject.SetActive(true);
            go.transform.GetChild(1).gameObject.SetActive(false);
        }
        else if (go.name.Equals("CommodityImage"))
        {
            go.transform.GetComponent<Animation>().Play("ButtonOnclickUp");
        }
    }

    /// <summary>
    /// 提示说明信息的隐藏
    /// </summary>
    private void HintInformationHide()
    {
        AllInformationPrompt2018.Instance.HintInformationHide();
    }

    //不同按钮事件
    private void functionDemo()
    {
        if (!isCanExecuteClickEvent)
        {
            return;
        }


        isCanExecuteClickEvent = false;
    }

    /// <summary>
    /// 初始化模块
    /// </summary>
    private void Init()
    {
        FindText();
        FindButton();
        FindGameObject();
        FindTransform();
        FindImage();
    }

    private void FindText()
    {
        txt_NumberOfPossession = transform.Find(path_NumberOfPossession).GetComponent<Text>();
        txt_Number_Sel = transform.Find(path_selectedImage_Number).GetComponent<Text>();
        txt_Number_UnSel = transform.Find(path_unselectedImage_Number).GetComponent<Text>();
        txt_TitleName = transform.Find(path_TitleName).GetComponent<Text>();
        txt_BottomShow = transform.Find(path_Bottom).GetComponent<Text>();
        txt_PopularityAddNumber = transform.Find(path_PopularityAddNumber).GetComponent<Text>();
    }

    private void FindButton()
    {
        btn_BuyAgainExpendButton = transform.Find(path_BuyAgainExpendButton).GetComponent<Button>();
        btn_CommodityImage = transform.Find(path_CommodityImage_btn).GetComponent<Button>();

        AddDownUpAndExitEvent(btn_BuyAgainExpendButton);
        AddDownUpAndExitEvent(btn_CommodityImage);

        // Only the buy button has a click listener; the picture reacts only through its press and
        // release handlers.
        btn_BuyAgainExpendButton.onClick.AddListener(BuyAgainExpendButton);
    }

    private void FindGameObject()
    {
    }

    private void FindTransform()
    {
        wallDecorationParent = GameObject.Find(path_wallDecoration).transform;
    }

    private void FindImage()
    {
        img_Money_unSel = transform.Find(path_unselectedImage_Number_Image).GetComponent<Image>();
        img_Money_Sel = transform.Find(path_selectedImage_Number_Image).GetComponent<Image>();
        img_BuildPic = transform.Find(path_CommodityImage_img).GetComponent<Image>();
    }

    /// <summary>
    /// 初始化数据 --- 只调用一次
    /// </summary>
    private void InitDate()
    {
        txt_TitleName.text = MyDictionary.dicLanguageTable[shopWallDecoration.decorateName][MyData.LanguageID];
        img_BuildPic.sprite = MyPoolManager.instance.GetSprite(shopWallDecoration.decoratePic);
        img_BuildPic.SetNativeSize();

        switch (shopWallDecoration.decorateCostType)
        {
            case 1:
                img_Money_Sel.sprite = MyPoolManager.instance.GetSprite("GoldSprite");
                img_Money_unSel.sprite = MyPoolManager.instance.GetSprite("GoldSprite");
                break;
            case 2:
                img_Money_Sel.sprite = MyPoolManager.instance.GetSprite("DiamondSprite");
                img_Money_unSel.sprite = MyPoolManager.instance.GetSprite("DiamondSprite");
                break;
            case 3:
                img_Money_Sel.sprite = MyPoolManager.instance.GetSprite("HeartSprite");
                img_Money_unSel.sprite = MyPoolManager.instance.GetSprite("HeartSprite");
                break;
        }

        Fflush();
    }

    /// <summary>
    /// 刷新判断是否可以购买
    /// </summary>
    public void Fflush()
    {
        //更新商店墙纸信息
        SqliteMethodImplementation.GetInstance().GetWallDecorationList();
        //更新仓库墙纸信息
        SqliteMethodImplementation.GetInstance().GetWareHouse_WallDecoration();

        //计算出自己所拥有墙纸数量
        currentWallDecorationNum = 0;
        Dictionary<int, MyShoppingWallDecorationDB> dic = MyData.dicWallDecorationDB;
        foreach (var item in dic.Keys)
        {
            if (shopWallDecoration.decorateID.Equals(dic[item].decorateID))
            {
                currentWallDecorationNum++;
            }
        }

        // The warehouse keys are compared against the decoration ID, and the matching value is
        // added as a quantity rather than as a single copy.
        foreach (var item in MyDecorateWarehouseActivity.wareHouseDic_WallDecoration.Keys)
        {
            if (shopWallDecoration.decorateID.Equals(item))
            {
                currentWallDecorationNum += MyDecorateWarehouseActivity.wareHouseDic_WallDecoration[item];
            }
        }

        txt_NumberOfPossession.text = MyDictionary.dicLanguageTable["Shop_AlreadyHave"][MyData.LanguageID] + " " + currentWallDecorationNum;
        txt_PopularityAddNumber.text = "+" + shopWallDecoration.decorateAddPopularity;
        // The unlock level is passed as the only format argument to the localized template.
        txt_BottomShow.text = string.Format(MyDictionary.dicLanguageTable["ProBio_ProLineOpenLevelHint"][MyData.LanguageID], shopWallDecoration.decorateUnLockLevel);


        //判断是否可以继续购买
        if (MyData.player.Grade >= shopWallDecoration.decorateUnLockLevel)
        {
            btn_BuyAgainExpendButton.gameObject.SetActive(true);
            txt_BottomShow.gameObject.SetActive(false);

            //购买物品
            costMoney = shopWallDecoration.decorateCostNum;
            txt_Number_Sel.text = costMoney.ToString();
            txt_Number_UnSel.text = costMoney.ToString();

        }
        else
        {
            btn_BuyAgainExpendButton.gameObject.SetActive(false);
            txt_BottomShow.gameObject.SetActive(true);
        }
    }

    #region  按钮事件

    /// <summary>
    /// 购买按钮执行的事件
    /// </summary>
    private void BuyAgainExpendButton()
    {
        // Taps cancelled by dragging, a second finger or exiting the button end here without
        // buying.
        if (!isCanExecuteClickEvent)
        {
            return;
        }

        MyShoppingActivity2018.instance.CloseUI();

        // The static fields are set around ShowMainSceneUI so that the edit screen can reach this
        // item and this shop entry.
        MyEditActivity.shopWallDecoration = shopWallDecoration;
        MyShoppingActivity2018.instance.ShowMainSceneUI(EditMapType.Shopping_Shop_WallDecoration);
        MyEditActivity.myShopping2018OWallDecoration = this;

        // The coroutine is started by name, so renaming AddScripts also requires changing this
        // string.
        StartCoroutine("AddScripts");
    }

    /// <summary>
    /// Polls once per frame until MyEditActivity.instance exists. The static wallDecoration is
    /// assigned before AddComponent because the new component's Awake and OnEnable run inside that
    /// call.
    /// </summary>
    IEnumerator AddScripts()
    {
        while (MyEditActivity.instance == null)
        {
            yield return null;
        }

        MyWallDecirationEditControler.wallDecoration = shopWallDecoration;
        wallDecorationParent.gameObject.AddComponent<MyWallDecirationEditControler>();
    }

    /// <summary>
    /// 购买按钮执行的事件
    /// </summary>
    public void BuyAgainExpendButtonNext()
    {
        MyEditActivity.shopWallDecoration = shopWallDecoration;
        MyEditActivity.myShopping2018OWallDecoration = this;
        MyWallDecirationEditControler.wallDecoration = shopWallDecoration;

        wallDecorationParent.gameObject.AddComponent<MyWallDecirationEditControler>();

    }

    /// <summary>
    /// 介绍物品
    /// </summary>
    private void IntroduceButton()
    {
        if (!isCanExecuteClickEvent)
        {
            return;
        }

    }

    /// <summary>
    /// 购买成功后数据的刷新
    /// </summary>
    public void BuyWallDecorationSuccess()
    {
    }

    #endregion

}
