/*
 * Shows one ornament in the shop and turns a clean tap on its price button into entering ornament
 * placement. Awake caches child UI elements by fixed paths and wires press, release and exit
 * listeners. Start sets the name, picture and currency icon once, then Fflush recounts owned
 * ornaments and shows either the price or a level-lock hint. Press, release and Update's per-frame
 * touch tracking share isCanExecuteClickEvent and isCanPlayUpAnim, so a second finger, a 50-unit
 * drag or leaving the button cancels the purchase. Buying closes the shop, switches to ornament
 * edit mode and attaches MyOrnamentControler to the object tagged "Ornament" once the editor
 * exists.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class MyShopping2018Ornament : MonoBehaviour {

    /// <summary>
    /// Must be assigned before Start, since InitDate and Fflush dereference it; the same instance
    /// is handed to MyEditActivity and MyOrnamentControler when buying.
    /// </summary>
    public MyShopDecorate_Ornament ornament ;
    //当前购买装饰品的总数
    public int currentDecorationNum;
    //购买消耗的金额
    private int costMoney;

    private Button btn_BuyAgainExpendButton;
    private Button btn_CommodityImage;

    private Text txt_TitleName;
    private Text txt_NumberOfPossession;
    //购买消耗的的钱的两个位置
    private Text txt_Number_UnSel;
    /// <summary>
    /// Both price texts receive the same number, so the button reads the same whether pressed or
    /// not.
    /// </summary>
    private Text txt_Number_Sel;

    /// <summary>
    /// Visible only while the player's grade is below the unlock level, in place of the buy button.
    /// </summary>
    private Text txt_BottomShow;
    private Text txt_PopularityAddNumber;

    /// <summary>
    /// Located by a scene-wide name search in Awake, so an active object named WallDecoration must
    /// exist even though the ornament flow attaches its controller elsewhere.
    /// </summary>
    private Transform wallDecorationParent;

    //购买消耗的的钱2种图片
    private Image img_Money_unSel;
    private Image img_Money_Sel;
    //家具的图片
    private Image img_BuildPic;

    /// <summary>
    /// Last pressed button; release and cancel animate this, and it is null until the first press.
    /// </summary>
    private GameObject currentDownGo;

    /// <summary>
    /// Keeps the first OnEnable, which Unity runs before Start, from refreshing before InitDate has
    /// run.
    /// </summary>
    private bool isFirst = true;

    /// <summary>
    /// Public keys into the language table, so they can be changed in the inspector without code
    /// edits.
    /// </summary>
    public string Shop_AlreadyHave = "Shop_AlreadyHave";
    public string ProBio_ProLineOpenLevelHint = "ProBio_ProLineOpenLevelHint";


    #region 节点路径
    /// <summary>
    /// Paths are relative to this object; a renamed child makes transform.Find return null and
    /// Awake fail.
    /// </summary>
    private string path_BuyAgainExpendButton = "ShopItem/BuyAgainExpendButton";
    private string path_CommodityImage_btn = "ShopItem/CommodityImage";

    private string path_NumberOfPossession = "ShopItem/NumberOfPossession";
    private string path_selectedImage_Number = "ShopItem/BuyAgainExpendButton/selectedImage/Number";
    private string path_unselectedImage_Number = "ShopItem/BuyAgainExpendButton/unselectedImage/Number";
    private string path_TitleName = "ShopItem/TitleName";
    private string path_Bottom = "ShopItem/Bottom";
    private string path_PopularityAddNumber = "ShopItem/PopularityAddNumber";

    private string path_wallDecoration = "WallDecoration";
    private string path_unselectedImage_Number_Image = "ShopItem/BuyAgainExpendButton/unselectedImage/Number/Image";
    private string path_selectedImage_Number_Image = "ShopItem/BuyAgainExpendButton/selectedImage/Number/Image";

    private string path_CommodityImage_img = "ShopItem/CommodityImage";
    #endregion

    /// <summary>
    /// Armed by a press and cleared by any cancel; BuyAgainExpendButton proceeds only while it
    /// holds.
    /// </summary>
    private bool isCanExecuteClickEvent = false;
    /// <summary>
    /// Makes the release animation and tooltip hide happen once per press.
    /// </summary>
    private bool isCanPlayUpAnim = true;

    /// <summary>
    /// Per-press finger travel, cleared after a cancel or when no finger is down.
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
        if (!isFirst)
        {
            Fflush();
        }

        // Camera movement is blocked while the panel is enabled and restored by OnDisable.
        MyCameraCollerNew.Instance.IsCameraMove = false;
    }

    private void OnDisable()
    {
        MyCameraCollerNew.Instance.IsCameraMove = true;
    }

    void Update()
    {
        // A second finger always cancels the pending click, even if the release animation has
        // already played.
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
        isFirst = false;

        InitDate();
    }

    /// <summary>
    /// Tells a tap from a scroll. Between press and release, one finger's deltas add up per axis.
    /// For example, y moves of -20, -20 and -15 reach an absolute total of 55, which cancels the
    /// click and releases the button. Once isCanPlayUpAnim is false, movement is ignored.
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
            // No finger down resets the totals so each new press starts counting from zero.
            scrollView_X_MoveDiatance = 0;
            scrollView_Y_MoveDiatance = 0;
        }
    }

    private void ButtonDownEvent(GameObject go)
    {
        // Ignored while more than one finger is down, so neither flag is armed.
        if (Input.touchCount <= 1)
        {
            currentDownGo = go;
            if (!go.name.Equals("GrayBackground"))
                MusicController.instance.PlayPointMusic(20001);

            ButtonDownAnim(go);

            isCanExecuteClickEvent = true;
            isCanPlayUpAnim = true;
        }

    }

    private void ButtonUpEvent(GameObject go)
    {
        // Release leaves the click flag set so the buy listener, which fires after pointer-up, can
        // still act; only exit and drag cancel it.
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
    /// Plain assignment replaces any earlier delegates on these listener fields instead of stacking
    /// them.
    /// </summary>
    private void AddDownUpAndExitEvent(Button button)
    {
        EventTriggerListener.Get(button.gameObject).onDown = ButtonDownEvent;
        EventTriggerListener.Get(button.gameObject).onUp = ButtonUpEvent;
        EventTriggerListener.Get(button.gameObject).onExit = ButtonExitEvent;
    }

    private void ButtonDownAnim(GameObject go)
    {
        if (go.name.Equals("特殊情况"))
        {
            return;
        }

        switch (go.name)
        {
            case "CommodityImage":
                go.transform.GetComponent<Animation>().Play("ButtonOnclickDown");
                // Holding the picture shows a tooltip with the localized ornament name and
                // description until release or cancel.
                AllInformationPrompt2018.Instance.HintInformationShow(go.transform, MyDictionary.dicLanguageTable[ornament.decorateName][MyData.LanguageID],
                    MyDictionary.dicLanguageTable[ornament.decorateInfo][MyData.LanguageID], 60, 100, -100, 1f);
                break;
            case "BuyAgainExpendButton":
                go.transform.GetComponent<Animation>().Play("ButtonOnclickDown");
                // The pressed look hides child 0 and shows child 1; ButtonUpAnim reverses it, so
                // the children must keep this order.
                go.transform.GetChild(0).gameObject.SetActive(false);
                go.transform.GetChild(1).gameObject.SetActive(true);
                break;
        }
    }

    private void ButtonUpAnim(GameObject go)
    {
        // Runs before the null check, so a cancel with nothing pressed still closes the tooltip.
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
        txt_TitleName.text = MyDictionary.dicLanguageTable[ornament.decorateName][MyData.LanguageID];
        img_BuildPic.sprite = MyPoolManager.instance.GetSprite(ornament.decoratePic);
        img_BuildPic.SetNativeSize();

        switch (ornament.decorateCostType)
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
        //更新商店装饰品信息
        SqliteMethodImplementation.GetInstance().GetOrnamentFromShopList();
        //更新仓库装饰品信息
        SqliteMethodImplementation.GetInstance().GetWareHouse_Ornament();

        //计算出自己所拥有装饰品数量
        currentDecorationNum = 0;
        Dictionary<int, MyShoppingOrnamentDB> dic = MyData.dicOrnamentDB;
        foreach (var item in dic.Keys)
        {
            if (ornament.decorateID.Equals(dic[item].decorateID))
            {
                currentDecorationNum++;
            }
        }

        foreach (var item in MyDecorateWarehouseActivity.wareHouseDic_Ornament.Keys)
        {
            if (ornament.decorateID.Equals(item))
            {
                currentDecorationNum += MyDecorateWarehouseActivity.wareHouseDic_Ornament[item];
            }
        }

        txt_NumberOfPossession.text = MyDictionary.dicLanguageTable[Shop_AlreadyHave][MyData.LanguageID] + " " + currentDecorationNum;
        txt_PopularityAddNumber.text = "+" + ornament.decorateAddPopularity;
        // The unlock level is the single format argument for the localized hint template.
        txt_BottomShow.text = string.Format(MyDictionary.dicLanguageTable[ProBio_ProLineOpenLevelHint][MyData.LanguageID], ornament.decorateUnLockLevel);


        //判断是否可以继续购买
        if (MyData.player.Grade >= ornament.decorateUnLockLevel)
        {
            btn_BuyAgainExpendButton.gameObject.SetActive(true);
            txt_BottomShow.gameObject.SetActive(false);

            //购买物品
            costMoney = ornament.decorateCostNum;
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
        // A tap cancelled by a drag, a second finger or exiting the button stops here.
        if (!isCanExecuteClickEvent)
        {
            return;
        }

        // The guidance step fires only when a guidance manager instance exists.
        if (BeginnerGuidanceManager2018.instance != null)
        {
            BeginnerGuidanceManager2018.instance.OnClickTriggerBeginner("popularity_1", 2);
        }

        MyShoppingActivity2018.instance.CloseUI();

        MyShoppingActivity2018.instance.ShowMainSceneUI(EditMapType.Shopping_Shop_Ornament);
        MyEditActivity.shopOrnament = ornament;
        MyEditActivity.myShopping2018Ornament = this;

        // Started by name, so renaming AddScript also requires changing this string.
        StartCoroutine("AddScript");
    }

    /// <summary>
    /// Waits one frame at a time until MyEditActivity.instance exists. It then looks up the object
    /// tagged "Ornament" and assigns the static ornament before AddComponent, because the new
    /// component's Awake and OnEnable run during that call. If no active object has the tag, obj is
    /// null and AddComponent throws.
    /// </summary>
    IEnumerator AddScript()
    {
        while (MyEditActivity.instance == null)
        {
            yield return null;
        }

        GameObject obj = GameObject.FindWithTag("Ornament");
        MyOrnamentControler.ornament = ornament;
        MyOrnamentControler myOrnamentControler = obj.AddComponent<MyOrnamentControler>();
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
    public void BuySuccess()
    {
    }
    #endregion
}
