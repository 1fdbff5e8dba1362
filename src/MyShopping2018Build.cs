/*
 * Drives one shop card for a production building. Awake finds the card's child texts, buttons and
 * images by path and hooks press, release and exit handlers to them. Start, through InitDate,
 * counts how many of this building the player already owns and fills the card. Fflush then redraws
 * the owned count, price, sold-out state and level gate from currentBuildHaveNum, and runs again
 * on every later enable and after each purchase. A press arms a click flag that a swipe of 50 or
 * more, a second finger or leaving the button clears, so the buy click acts only on a clean tap.
 */
using UnityEngine;
using UnityEngine.UI;


public class MyShopping2018Build : MonoBehaviour
{
    #region 成员变量
    private GameObject obj_grayBg;

    private Button btn_IntroduceButton;
    private Button btn_BuyAgainExpendButton;
    private Button btn_CommodityImage;

    private Text txt_TitleName;
    private Text txt_NumberOfPossession;
    private Text txt_Number_UnSel;
    private Text txt_Number_Sel;
    private Text txt_BottomShow;
    private Text txt_TopHint;

    private Image img_Money_unSel;
    private Image img_Money_Sel;
    private Image img_BuildPic;
    private Image img_IntroduceButton;

    /// <summary>
    /// Data for the building this card sells; it must be assigned before Start, since InitDate and
    /// Fflush read its name, limit, levels, costs and pictures.
    /// </summary>
    public MyShopBuild shopBuild;
    /// <summary>
    /// Owned copies of this building, counted in InitDate from buildingDBList and raised by
    /// BuySuccess; it indexes openLevel and costMoney, so those arrays need at least limt entries.
    /// </summary>
    public int currentBuildHaveNum;
    /// <summary>
    /// Price of the next unit, cached by Fflush from costMoney[currentBuildHaveNum]; BuyBuild2018
    /// charges this cached value rather than reading the array again.
    /// </summary>
    private int costMoney;
    /// <summary>
    /// Starts equal to currentBuildHaveNum and rises with it; BuyBuild2018 uses it to pick the
    /// product ID of the next unit.
    /// </summary>
    private int index;

    //按钮事件
    private GameObject currentDownGo;
    /// <summary>
    /// Set on a single-finger press and cleared by a swipe, a second finger or exit; the click
    /// handlers return early while it is false.
    /// </summary>
    private bool isCanExecuteClickEvent;
    /// <summary>
    /// Finger travel summed since the press, on each axis; it is reset when it crosses 50 or when
    /// no finger is down.
    /// </summary>
    private float scrollView_X_MoveDiatance;
    private float scrollView_Y_MoveDiatance;
    /// <summary>
    /// Stays true until Start finishes, so the first OnEnable, which Unity runs before Start, skips
    /// Fflush before InitDate has counted owned buildings.
    /// </summary>
    private bool isFirst = true;
    private int downFingerNum;
    /// <summary>
    /// True from a press until the release animation has run once, so the release, exit, swipe and
    /// multi-touch paths play it at most once per press.
    /// </summary>
    bool isCanPlayUpAnim = true;
    float lastScrollViewDataX = -10;
    #endregion
    #region Unity回调
    private void Awake()
    {
        Init();
    }
    private void OnEnable()
    {
        // Refreshes the card each time it is shown again; on the first showing Start does this
        // through InitDate instead.
        if (!isFirst)
        {
            Fflush();
        }
    }
    private void OnDisable()
    {
    }
    void Update()
    {
        //手指数量变化时停止播放Up动画
        if (Input.touchCount > 1)
        {
            if (isCanPlayUpAnim)
            {
                ButtonUpAnim(currentDownGo);
                isCanPlayUpAnim = false;
            }
            // Disarms the click on every frame while two or more fingers are down, even after the
            // release animation has already played.
            isCanExecuteClickEvent = false;
        }
        //排除和多手指的冲突
        MyFingerController();
    }
    private void Start()
    {
        InitDate();
        isFirst = false;
    }
    #endregion

    #region 方法
    /// <summary>
    /// 排除和多个手指的冲突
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
                // Movement is summed only while a press is still armed; for example, x deltas of
                // 20, 20 and 15 reach 55, which passes the 50 limit and treats the press as a
                // scroll.
                scrollView_X_MoveDiatance += Input.touches[0].deltaPosition.x;
                scrollView_Y_MoveDiatance += Input.touches[0].deltaPosition.y;
                if (Mathf.Abs(scrollView_X_MoveDiatance) >= 50 || Mathf.Abs(scrollView_Y_MoveDiatance) >= 50)
                {
                    //手指滑动时停止播放Up动画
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
            // With no finger down the totals go back to zero, so the next press starts counting
            // from a clean state.
            scrollView_X_MoveDiatance = 0;
            scrollView_Y_MoveDiatance = 0;
        }
    }
    #region 按钮DownUpExit

    /// <summary>
    /// 按钮按下事件
    /// </summary>
    /// <param name="go"></param>
    private void ButtonDownEvent(GameObject go)
    {
        //手指判断
        if (Input.touchCount > 1)
            return;

        // Remembered so that release, exit and the finger checks animate the object that was
        // pressed, not the one they are called for.
        currentDownGo = go;
        if (!go.name.Equals("GrayBackground"))
        {
            // Plays the press sound for every button except one named GrayBackground.
            MusicController.instance.PlayPointMusic(20001);
        }
        ButtonDownAnim(go);
        
        // Both flags are armed only after a single-finger press; a press with two or more fingers
        // returns early and leaves the earlier flag values in place.
        isCanExecuteClickEvent = true;
        isCanPlayUpAnim = true;
    }

    /// <summary>
    /// 按钮按起事件
    /// </summary>
    /// <param name="go"></param>
    private void ButtonUpEvent(GameObject go)
    {
        // Unlike exit, a release leaves isCanExecuteClickEvent set, so a tap released over the
        // button can still run its click handler.
        if (isCanPlayUpAnim)
        {
            ButtonUpAnim(currentDownGo);
            isCanPlayUpAnim = false;
        }
    }

    /// <summary>
    /// 按钮离开事件
    /// </summary>
    /// <param name="go"></param>
    private void ButtonExitEvent(GameObject go)
    {
        // Leaving the button also disarms the click, so dragging off and releasing elsewhere buys
        // nothing.
        if (isCanPlayUpAnim)
        {
            ButtonUpAnim(currentDownGo);
            isCanPlayUpAnim = false;
            isCanExecuteClickEvent = false;
        }
    }

    /// <summary>
    /// 给按钮添加按下抬起离开事件
    /// </summary>
    /// <param name="button"></param>
    private void AddDownUpAndExitEvent(Button button)
    {
        //按下
        EventTriggerListener.Get(button.gameObject).onDown = ButtonDownEvent;
        //抬起
        EventTriggerListener.Get(button.gameObject).onUp = ButtonUpEvent;
        //离开
        EventTriggerListener.Get(button.gameObject).onExit = ButtonExitEvent;
    }
    /// <summary>
    /// 按钮按下、抬起动画
    /// </summary>
    /// <param name="go"></param>
    private void ButtonDownAnim(GameObject go)
    {
        if (go.name.Equals("特殊情况") || go.name.Equals("特殊情况"))
        {
            return;
        }
        if (go.name.Equals("特殊情况") || go.name.Equals("特殊情况"))
        {
            go.transform.GetComponent<Animation>().Play("ButtonOnclickDown");
            go.transform.GetChild(0).gameObject.SetActive(false);
            go.transform.GetChild(1).gameObject.SetActive(true);
        }
        else if (go.name.Equals("CommodityImage"))
        {
            go.transform.GetComponent<Animation>().Play("ButtonOnclickDown");
            // Pressing the picture opens the shared hint with the building's localized name and
            // description; the release animation closes it again through HintInformationHide.
            AllInformationPrompt2018.Instance.HintInformationShow(go.transform, MyDictionary.dicLanguageTable[shopBuild.buildName][MyData.LanguageID],
                MyDictionary.dicLanguageTable[shopBuild.buildInfo][MyData.LanguageID], 60, 100, -100);
        }
        else if (go.name.Equals("IntroduceButton"))
        {
            go.transform.GetComponent<Animation>().Play("ButtonOnclickDown");
        }
    }

    private void ButtonUpAnim(GameObject go)
    {
        // currentDownGo is null until the first press, and the release paths can run before any
        // press, for example when a second finger lands.
        if (go == null)
            return;

        if (go.name.Equals("特殊情况") || go.name.Equals("特殊情况"))
        {
            return;
        }
        if (go.name.Equals("特殊情况") || go.name.Equals("特殊情况"))
        {
            go.transform.GetChild(0).gameObject.SetActive(true);
            go.transform.GetChild(1).gameObject.SetActive(false);
        }
        else if (!go.name.Equals("特殊情况"))
        {
            // Every name outside the special cases plays the release clip, so each object reaching
            // here needs an Animation component, and the shared hint is hidden whether or not this
            // card opened it.
            go.transform.GetComponent<Animation>().Play("ButtonOnclickUp");
            HintInformationHide();
        }
    }

    private void HintInformationHide()
    {
        AllInformationPrompt2018.Instance.HintInformationHide();
    }
    #endregion
    //=================================

    private void Init()
    {
        // Runs from Awake, so every child reference exists before OnEnable or Start use it; each
        // lookup expects its path under ShopItem.
        FindText();
        FindButton();
        FindGameObject();
        FindTransform();
        FindImage();
    }

    private void FindText()
    {
        txt_NumberOfPossession = transform.Find("ShopItem/NumberOfPossession").GetComponent<Text>();
        txt_Number_Sel = transform.Find("ShopItem/BuyAgainExpendButton/selectedImage/Number").GetComponent<Text>();
        txt_Number_UnSel = transform.Find("ShopItem/BuyAgainExpendButton/unselectedImage/Number").GetComponent<Text>();
        txt_TitleName = transform.Find("ShopItem/TitleName").GetComponent<Text>();
        txt_BottomShow = transform.Find("ShopItem/Bottom").GetComponent<Text>();
        txt_TopHint = transform.Find("ShopItem/TopHint").GetComponent<Text>();
    }

    private void FindButton()
    {
        btn_BuyAgainExpendButton = transform.Find("ShopItem/BuyAgainExpendButton").GetComponent<Button>();
        btn_IntroduceButton = transform.Find("ShopItem/IntroduceButton").GetComponent<Button>();
        btn_CommodityImage = transform.Find("ShopItem/CommodityImage").GetComponent<Button>();

        // All three get the shared press, release and exit handlers, but only the buy and
        // introduce buttons get click listeners; the picture only shows its hint while it is held.
        AddDownUpAndExitEvent(btn_BuyAgainExpendButton);
        AddDownUpAndExitEvent(btn_IntroduceButton);
        AddDownUpAndExitEvent(btn_CommodityImage);

        btn_BuyAgainExpendButton.onClick.AddListener(BuyAgainExpendButton);
        btn_IntroduceButton.onClick.AddListener(IntroduceButton);
    }

    private void FindGameObject()
    {
        obj_grayBg = transform.Find("ShopItem/grayBg").gameObject;
    }

    private void FindTransform()
    {

    }

    private void FindImage()
    {
        img_Money_unSel = transform.Find("ShopItem/BuyAgainExpendButton/unselectedImage/Number/Image").GetComponent<Image>();
        img_Money_Sel = transform.Find("ShopItem/BuyAgainExpendButton/selectedImage/Number/Image").GetComponent<Image>();
        img_BuildPic = transform.Find("ShopItem/CommodityImage").GetComponent<Image>();
        img_IntroduceButton = transform.Find("ShopItem/IntroduceButton").GetComponent<Image>();
    }

    /// <summary>
    /// Called once from Start; it sets the fixed parts of the card, counts owned copies and ends
    /// with Fflush for the parts that change.
    /// </summary>
    private void InitDate()
    {
        txt_TitleName.text = MyDictionary.dicLanguageTable[shopBuild.buildName][MyData.LanguageID];
        txt_TopHint.text = MyDictionary.dicLanguageTable["Shop_CanMake"][MyData.LanguageID];

        currentBuildHaveNum = 0;
        // Counts owned copies by matching each stored building's BuildingNumberingID to noID; for
        // example, three matching records give 3, so the card shows 3 and the next price is
        // costMoney[3].
        for (int i = 0; i < MyShoppingActivity2018.instance.buildingDBList.Count; i++)
        {
            if (MyShoppingActivity2018.instance.buildingDBList[i].BuildingNumberingID == shopBuild.noID)
            {
                currentBuildHaveNum++;
            }
        }

        index = currentBuildHaveNum;
        img_BuildPic.sprite = MyPoolManager.instance.GetSprite(shopBuild.buildPic);
        // The introduce icon is the picture of the material made by this building's first product
        // entry, (noID - 1) * 3 + 1; for noID 2 that is entry 4, whose [1] element gives the
        // material type.
        img_IntroduceButton.sprite = MyPoolManager.instance.GetSprite(MyDictionary.dicMaterial[MyDictionary.dicProductionBuilding[(shopBuild.noID - 1) * 3 + 1][1].ProductionMaterialTypeID].MaterialPic);

        // costType[0] sets the currency icon on both button states: 1 is gold, 2 diamond, 3 heart;
        // any other value leaves the sprites unchanged.
        switch (shopBuild.costType[0])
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
    public void Fflush()
    {
        txt_TitleName.text = MyDictionary.dicLanguageTable[shopBuild.buildName][MyData.LanguageID];
        txt_NumberOfPossession.text = MyDictionary.dicLanguageTable["Shop_AlreadyHave"][MyData.LanguageID] + " " + currentBuildHaveNum + "/" + shopBuild.limt;

        // At or over the limit the card is sold out and grayed; below it, the bottom text names
        // the level needed for the next unit, openLevel[currentBuildHaveNum].
        if (currentBuildHaveNum >= shopBuild.limt)
        {
            txt_BottomShow.text = MyDictionary.dicLanguageTable["Shop_SoldOut"][MyData.LanguageID];
            obj_grayBg.SetActive(true);
        }
        else
        {
            txt_BottomShow.text = string.Format(MyDictionary.dicLanguageTable["ProBio_ProLineOpenLevelHint"][MyData.LanguageID], shopBuild.openLevel[currentBuildHaveNum]);
            obj_grayBg.SetActive(false);
        }

        // The && keeps openLevel from being read at the limit index. For example, with limt 3, one
        // owned, openLevel {1, 5, 10} and Grade 4, the button is hidden and the level 5 hint
        // shows.
        if (currentBuildHaveNum < shopBuild.limt && MyData.player.Grade >= shopBuild.openLevel[currentBuildHaveNum])
        {
            btn_BuyAgainExpendButton.gameObject.SetActive(true);
            txt_BottomShow.gameObject.SetActive(false);
            // The price cached here is the one BuyBuild2018 charges, so Fflush must have run since
            // currentBuildHaveNum last changed.
            costMoney = shopBuild.costMoney[currentBuildHaveNum];
            txt_Number_Sel.text = costMoney.ToString();
            txt_Number_UnSel.text = costMoney.ToString();
        }
        else
        {
            btn_BuyAgainExpendButton.gameObject.SetActive(false);
            txt_BottomShow.gameObject.SetActive(true);
        }
    }

    private void BuyAgainExpendButton()
    {
        if (!isCanExecuteClickEvent)
        {
            return;
        }

        // When a guidance manager exists, reports the click to it under several step IDs; the
        // purchase runs either way.
        if (BeginnerGuidanceManager2018.instance != null)
        {
            BeginnerGuidanceManager2018.instance.OnClickButton(12);
            BeginnerGuidanceManager2018.instance.OnClickButton(82);
            BeginnerGuidanceManager2018.instance.OnClickButton(103);
            BeginnerGuidanceManager2018.instance.OnClickButton(107);
            BeginnerGuidanceManager2018.instance.OnClickButton(111);
            BeginnerGuidanceManager2018.instance.OnClickButton(117);
            BeginnerGuidanceManager2018.instance.OnClickButton(124);
            BeginnerGuidanceManager2018.instance.OnClickButton(128);
        }
        BuyBuild2018();
        // The shop closes after the attempt, even when BuyBuild2018 returned early for lack of
        // currency.
        MyShoppingActivity2018.instance.CloseUI();
    }
    private void IntroduceButton()
    {
        if (!isCanExecuteClickEvent)
        {
            return;
        }
    }

    /// <summary>
    /// 购买成功
    /// </summary>
    public void BuySuccess()
    {
        // Both counters move together, so the next Fflush shows the next price and level and the
        // next purchase gets the next product ID.
        currentBuildHaveNum++;
        index++;
        Fflush();
    }

    /// <summary>
    /// 购买建筑请求
    /// </summary>
    private void BuyBuild2018()
    {
        //扣钱
        switch (shopBuild.costType[0])
        {
            case 1:
                // Money is checked and taken before anything is placed; a shortfall shows a hint
                // and returns without placing. Hearts (3) are the player's friendship points; any
                // other value is not charged here.
                if (costMoney > MyData.player.Gold)
                {
                    WaitOpenHint.Instance.TextHint("金币不足");
                    return;
                }
                MyData.player.Gold -= costMoney;
                MyGDEController.ChangeGold();
                break;
            case 2:
                if (costMoney > MyData.player.Diamond)
                {
                    WaitOpenHint.Instance.TextHint("钻石不足");
                    return;
                }
                MyData.player.Diamond -= costMoney;
                MyGDEController.ChangeDiamond();
                break;
            case 3:
                // Unlike gold and diamond, the check and the deduction both happen inside
                // MyTools.ExpendFriendShip; a false result stops the purchase without any hint
                // from this method.
                if (!MyTools.ExpendFriendShip(costMoney))
                {
                    return;
                }
                break;
        }
        //放置建筑非支持
        MyShoppingActivity2018.willOpenEdit = false;

        //生产建筑的ID
        int productID = (shopBuild.noID - 1) * 3 + (index + 1);
        //位置
        int location = MyDictionary.dicBuildPoint[productID];

        //主界面出现小红点
        MyTools.SaveDataBase_SystemTask(Task_EventType.ShoppingBuiling, 1, productID);

        //把数据加入数据库
        SqliteMethodImplementation.GetInstance().AddOneMyProductionBuilding(productID, shopBuild.noID, location, 1);

        //创建物体
        GameObject go = MyPoolManager.instance.GetGameObj(shopBuild.buildPrefab, GameObject.FindWithTag("sceneProductionBuild").transform);
        // Fetched from the pool under the object tagged sceneProductionBuild and named after its
        // prefab key.
        go.name = shopBuild.buildPrefab;
        ProductionBuildingNew productionBuild = go.AddComponent<ProductionBuildingNew>();
        // productID is (noID - 1) * 3 + (index + 1), so each building type has three consecutive
        // IDs taken in order of owned count; for noID 2 with one owned this is 3 + 2 = 5, the same
        // key used for the location lookup, the task record and the database row.
        productionBuild.BuildingID = productID;
        for (int j = 0; j < 3; j++)
        {
            for (int k = 2; k >= 0; k--)
            {
                // Marks a 3 by 3 block of grid cells as obstacles: three rows whose keys are 24
                // apart, each running from location - 2 to location; for location 100 these are
                // 98-100, 122-124 and 146-148.
                MyData.dicMap[location + j * 24 - k].GridType = GridType.Obstacle;
            }
        }
        // Placed at the world point of the location cell, which is the last cell of the first
        // marked row.
        go.transform.position = MyData.dicMap[location].MyVector3();
        
        // The task jump runs unless a guidance manager exists and IsEventBeginner(84) returns
        // true.
        if (BeginnerGuidanceManager2018.instance == null || !BeginnerGuidanceManager2018.instance.IsEventBeginner(84))
        {
            Task_EventTypeSkip.instance.Skip(1, shopBuild.noID);
        }
        // Reached only after the currency was taken and the building stored, so the card's
        // counters stay in step with the stored buildings.
        BuySuccess();
    }
    #endregion

}
