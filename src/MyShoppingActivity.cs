/*
 * Runs a shop panel in which seven top tabs and up to six left sub-tabs pick a category, and each
 * category fills a pooled scroll list of item cards. Each card's buy button carries a
 * ShopGoodsController that holds the price, unlock level, prefab and type. OnInit finds texts,
 * containers and buttons and opens tab 2. Start restores the tab pair that OnDisable saved in
 * MyData, and OnEnable reloads placed counts from the SQLite layer. A purchase goes from a card's
 * onClick through OnBuyObject into a Buy method, which places the prefab at the next free map cell
 * and then closes the panel. Update and the pointer handlers share currentDownGo and two flags, so
 * a drag, a second finger or leaving the button cancels a pending purchase.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using System;

/// <summary>
/// Implements UIMgr.ILoadUIListener so it can pass itself as the listener when FindButton opens the
/// egg panel through UIMgr.ShowUI. The static Instance is the handle other code can use to reach
/// the open panel.
/// </summary>
public class MyShoppingActivity : BaseUI, UIMgr.ILoadUIListener
{
    /// <summary>
    /// Set from the clicked top button's sibling index. OnDisable copies it into MyData.shopTop,
    /// and Start clicks that tab again the next time the panel starts.
    /// </summary>
    private int btn_index_top = 0;//记录上一次打开购物界面选择的顶部按钮
    private int btn_index_left = 0;//记录上一次打开购物界面选择的左侧按钮

    /// <summary>
    /// Assigned in Awake. If several panels exist, the one whose Awake ran last is the one held
    /// here.
    /// </summary>
    public static MyShoppingActivity Instance;

    /// <summary>
    /// The button of the last accepted press. Update, ButtonUpEvent and ButtonExitEvent all play
    /// its release animation. It stays null until the first press, which is why ButtonUpAnim
    /// returns early on null.
    /// </summary>
    private GameObject currentDownGo;
    /// <summary>
    /// Gate checked by every buy button's onClick. ButtonDownEvent sets it; it is cleared by
    /// leaving the button, by a second finger, or by dragging 50 units on either axis. A press that
    /// turns into a scroll therefore never buys.
    /// </summary>
    private bool isCanExecuteClickEvent = false;

    /// <summary>
    /// Touch movement summed frame by frame in Update while a press is armed. Both sums go back to
    /// zero when the threshold is crossed or when no finger is down.
    /// </summary>
    float scrollView_X_MoveDiatance;
    float scrollView_Y_MoveDiatance;

    private int lastChooseItemIndex = -1;
    private int currentChooseItemIndex = -1;
    /// <summary>
    /// Makes the release animation run once per press. Whichever of Update, ButtonUpEvent or
    /// ButtonExitEvent handles the release first clears it, and the others then do nothing until
    /// the next press.
    /// </summary>
    private bool isCanPlayUpAnim = true;
    private float lastScrollViewDataX = -10f;
    

    /// <summary>
    /// While true, Update turns off dragging on the commodity scroll view every frame. While false,
    /// dragging is turned back on every frame.
    /// </summary>
    public bool isShowOtherWindow = false;
    /// <summary>
    /// Consumed once by Start. When true it is reset, and the panel opens on top tab 6 instead of
    /// the saved tab pair.
    /// </summary>
    public static bool isBuyEgg = false;

    /// <summary>
    /// Placed-object counts that Init_Date reloads from the database. Each one indexes its point
    /// table below, so a count is also the slot that the next purchase of that type will use.
    /// Example: two placed buildings send the next building to place_Build_Point[2].
    /// </summary>
    int BuildCount = 0;
    int BioShelfCount = 0;
    int MaterialShelfCount_0 = 0;
    int MaterialShelfCount_1 = 0;
    int MaterialShelfCount_2 = 0;
    int MaterialShelfCount_3 = 0;

    private static Dictionary<string, int> ym;
    /// <summary>
    /// Keys into MyData.dicMap for building slots. The twelve entries match the BuildCount &gt; 11
    /// cap in OnBuyObject: a count of 11 places at the last entry, and a count of 12 is refused
    /// before any index is read.
    /// </summary>
    int[] place_Build_Point  ={ 82, 87, 92,
                                202, 207, 212,
                                322, 327, 332,
                                442, 447, 452 };
    //材料货架点 较小
    int[] place_Material_ShelfPoint_2 = { 72, 96, 120 };
    /// <summary>
    /// Each material table has three keys, matching the MaterialShelfCount_n &gt; 2 cap in
    /// OnBuyObject. Table n serves GoodsType.materialShelf_n and count n. The six-entry bio table
    /// below matches the BioShelfCount &gt; 5 cap in the same way.
    /// </summary>
    int[] place_Material_ShelfPoint_1 = { 75,  99, 123};
    int[] place_Material_ShelfPoint_0 = { 76, 100, 124};
    int[] place_Material_ShelfPoint_3 = { 79, 103, 127};
    //生物货架
    int[] place_Bio_ShelfPoint = { 169,170, 171, 172, 173, 174 };//生物货架
    //左侧建筑按钮名称
    private string[] leftButtonName_Build = { "普通建筑", "高级建筑" };
    /// <summary>
    /// Parallel to the display names above. OnTopButtonOnClick renames left buttons with these
    /// values, and OnLeftButtonOnClick switches on the button name, so each entry must equal a case
    /// label there or the click builds nothing.
    /// </summary>
    private string[] _leftButtonName_Build = { "nomalBuild", "greatBuild"};

    //左侧货架按钮名称
    private string[] leftButtonName_Shelf = { "资源货架", "宠物台" };
    /// <summary>
    /// 'showZyhj' leads to Ziyuanhuojia and 'showCw' to ShowCHONGWU. The other shelf cases in the
    /// switch run only when a left button already carries one of those names.
    /// </summary>
    private string[] _leftButtonName_Shelf = { "showZyhj", "showCw" };

    public const string SHOW_BOX = "展示盒";
    public const string SHOW_TABLE = "展示桌";

    //按钮
    private Button[] btns_top = null;
    private Button[] btns_Left = null;
    private Button btn_Close = null;
    private Button btn_FindEgg = null;
    private Button btn_Current_Left = null;
  
    private Button brfore = null;

    /// <summary>
    /// Parent of every pooled card. The lists of all sub-tabs sit side by side under it, and only
    /// visibility decides which list the player sees.
    /// </summary>
    public Transform trans_CommodityItemContent = null;
    private MyScrollViewNew myScrollViewNew = null;
    /// <summary>
    /// Placeholder shown by DontHaveUse for tabs without goods. The children of its first child are
    /// pages chosen by top tab index.
    /// </summary>
    private Transform InterfaceNotOpen = null;

    //文本
    private Text txt_Gold;
    private Text txt_Diamond;
    private Text txt_peopleValue;
    private Text[] txt_Button_Text_Left = null;
    /// <summary>
    /// FindText fills both arrays with seven entries. The parent of each text is what gets toggled,
    /// so a top tab shows either its selected or its unselected label.
    /// </summary>
    private Text[] txt_Button_Text_Sel = null;
    private Text[] txt_Button_Text_UnSel = null;


    /// <summary>
    /// Built card lists keyed by sub-tab key. A key is added only after its first build, and later
    /// visits only toggle visibility. Card contents therefore stay as first built, except the
    /// fields that BuyBuild updates in place.
    /// </summary>
    Dictionary<string, List<Transform>> dicTransFrom = new Dictionary<string, List<Transform>>();

    /// <summary>
    /// Both ILoadUIListener callbacks are empty. A load started with this panel as listener
    /// triggers nothing here, whether it succeeds or fails.
    /// </summary>
    public void Failure()
    {
    }

    public void FiniSh(BaseUI ui)
    {
    }

    private void Awake()
    {
        // Runs before Start, so other scripts can reach the panel through Instance as soon as it
        // wakes.
        Instance = this;
    }
    /// <summary>
    /// Needs btns_top and btns_Left from FindButton. In the normal path the top click already
    /// selects left button 0, and then the saved left index is clicked. In the egg path only tab 6
    /// opens, and its DontHaveUse hides every left button.
    /// </summary>
    void Start()
    {
        if (isBuyEgg)
        {
            isBuyEgg = false;
            OnTopButtonOnClick(btns_top[6]);
        }
        else {
            // MyData.shopTop and shopLeft come from the previous OnDisable. They are sibling
            // indices, so they stay within 0 to 6 and 0 to 5 as long as the button containers keep
            // those counts.
            OnTopButtonOnClick(btns_top[MyData.shopTop]);
            OnLeftButtonOnClick(btns_Left[MyData.shopLeft]);
        }
       
    }
    /// <summary>
    /// Runs on every enable, so the counts are fresh each time the panel is shown, not only on
    /// first load.
    /// </summary>
    void OnEnable()
    {
        //打开精灵所在位置
        GameObject.FindWithTag("CameraPoint").transform.GetChild(0).localPosition = new Vector3(1000, 0, -100);

        // Done on enable so the caps and slot indices used by the first purchase start from stored
        // data.
        Init_Date();
    }

    /// <summary>
    /// Reloads every placement count. OnBuyObject calls it again just before checking caps. Bio
    /// shelves are counted from MyData.mySellBioDB after GetMyAllSellBioInfo refreshes it, while
    /// buildings are counted straight from the returned list.
    /// </summary>
    private void Init_Date()
    {
        //家园建筑
        BuildCount = SqliteMethodImplementation.GetInstance().GetAllMyProductionBuilding().Count;

        //生物货架
        SqliteMethodImplementation.GetInstance().GetMyAllSellBioInfo();
        BioShelfCount = MyData.mySellBioDB.Count;

        //材料货架
        SqliteMethodImplementation.GetInstance().GetMyAllSellMaterialInfo();
        // The four material ids pair with counts 0 to 3 in order, and so with
        // GoodsType.materialShelf_0 to _3 and the matching point tables.
        MaterialShelfCount_0 = SqliteMethodImplementation.GetInstance().GetNum_MaterialID("1_1");
        MaterialShelfCount_1 = SqliteMethodImplementation.GetInstance().GetNum_MaterialID("2_1");
        MaterialShelfCount_2 = SqliteMethodImplementation.GetInstance().GetNum_MaterialID("3_1");
        MaterialShelfCount_3 = SqliteMethodImplementation.GetInstance().GetNum_MaterialID("4_1");
    }

    /// <summary>
    /// Persists the current tab pair for Start. It also lets the camera move again, undoing the
    /// per-frame lock that Update applies while the panel is active.
    /// </summary>
    void OnDisable()
    {
        //保存当前所选顶部按钮序号与左侧按钮序号
        MyData.shopTop = btn_index_top;
        MyData.shopLeft = btn_index_left;


        MyCameraCollerNew.Instance.IsCameraMove = true;
    }


    /// <summary>
    /// Each frame it syncs scroll dragging with isShowOtherWindow, cancels a press on multi-touch
    /// or on a large drag, and locks the camera.
    /// </summary>
    void Update()
    {

        // Keeps the scroll view from dragging while another window is shown over the shop.
        if (isShowOtherWindow)
        {
            myScrollViewNew.is_Drag = false;
        }
        else
        {
            myScrollViewNew.is_Drag = true;
        }




        // A second finger cancels the current press at once: its release animation plays and its
        // click is disarmed. isCanPlayUpAnim stops this from repeating on later frames.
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
                // Example: x deltas of 20, 20 and 15 sum to 55, which crosses 50. The press is
                // then treated as a scroll, its click is disarmed, its button is released and both
                // sums restart from zero.
                scrollView_X_MoveDiatance += Input.touches[0].deltaPosition.x;
                scrollView_Y_MoveDiatance += Input.touches[0].deltaPosition.y;
                if ((Mathf.Abs(scrollView_X_MoveDiatance) >= 50) || (Mathf.Abs(scrollView_Y_MoveDiatance) >= 50))
                {
                    isCanExecuteClickEvent = false;
                    isCanPlayUpAnim = false;
                    ButtonUpAnim(currentDownGo);
                    scrollView_X_MoveDiatance = 0;
                    scrollView_Y_MoveDiatance = 0;
                }
            }
        }
        else {
            // With no finger down, both sums restart so the next press measures its movement from
            // zero.
            scrollView_X_MoveDiatance = 0;
            scrollView_Y_MoveDiatance = 0;                        
        }
    
        // Set every frame, so the camera stays fixed for as long as the shop is enabled. OnDisable
        // sets it back to true.
        MyCameraCollerNew.Instance.IsCameraMove = false;
    }

    #region ButtonOnclickEvent
    /// <summary>
    /// The tab index is the clicked button's sibling index. The child order of BigTypeButtons must
    /// therefore match btns_top, the label order in BigTypeButtonsText, and the page order under
    /// InterfaceNotOpen.
    /// </summary>
    public void OnTopButtonOnClick(Button btn)
    {
        btn_index_top = btn.transform.GetSiblingIndex();//记录当前点击按钮

        // Hidden first. DontHaveUse shows it again only for tabs that have no goods.
        InterfaceNotOpen.gameObject.SetActive(false);

        // Child 0 of each top button is its normal look and child 1 its selected look. After the
        // loop, only the clicked tab shows the selected look and the selected label.
        for (int i = 0; i < 7; i++)
        {
            if (i == btn_index_top)//点击此按钮
            {
                btns_top[i].transform.GetChild(0).gameObject.SetActive(false);
                btns_top[i].transform.GetChild(1).gameObject.SetActive(true);
                txt_Button_Text_Sel[i].transform.parent.gameObject.SetActive(true);
                txt_Button_Text_UnSel[i].transform.parent.gameObject.SetActive(false);
            }
            else
            {
                btns_top[i].transform.GetChild(0).gameObject.SetActive(true);
                btns_top[i].transform.GetChild(1).gameObject.SetActive(false);
                txt_Button_Text_Sel[i].transform.parent.gameObject.SetActive(false);
                txt_Button_Text_UnSel[i].transform.parent.gameObject.SetActive(true);

            }
        }
        // Only tabs 2 and 3 set up left buttons. Every other tab calls DontHaveUse with its own
        // index, which shows the placeholder page for that tab.
        switch (btn_index_top)
        {
            case 0:
                DontHaveUse(0);               
                break;
            case 1://墙面
                DontHaveUse(1);
               
                break;
            case 2://家具
                // Left buttons 0 and 1 are shown and renamed to the build keys, and 2 to 5 are
                // hidden. The new names decide which list OnLeftButtonOnClick builds.
                for (int i = 0; i < 6; i++)
                {
                    if (i < 2)
                    {

                        btns_Left[i].gameObject.SetActive(true);
                        txt_Button_Text_Left[i].gameObject.SetActive(true);
                        txt_Button_Text_Left[i].text = leftButtonName_Build[i];
                        btns_Left[i].name = _leftButtonName_Build[i];
                    }
                    else
                    {
                        txt_Button_Text_Left[i].gameObject.SetActive(false);
                        btns_Left[i].gameObject.SetActive(false);

                    }
                }             
                break;
            case 3://动物
                // Same layout as tab 2, but with the shelf names, so the first two left buttons
                // lead to material shelves and bio shelves.
                for (int i = 0; i < 6; i++)
                {
                    if (i < 2)
                    {

                        btns_Left[i].gameObject.SetActive(true);
                        txt_Button_Text_Left[i].gameObject.SetActive(true);
                        txt_Button_Text_Left[i].text = leftButtonName_Shelf[i];
                        btns_Left[i].name = _leftButtonName_Shelf[i];
                    }
                    else 
                    {
                        txt_Button_Text_Left[i].gameObject.SetActive(false);
                        btns_Left[i].gameObject.SetActive(false);

                    }
                }
                
                break;
            case 4://服饰
                DontHaveUse(4);
                break;
            case 5://装扮
                DontHaveUse(5);
                break;
            case 6://钥匙
                DontHaveUse(6);
                break;          
        }
        // Always ends by clicking left button 0, even when DontHaveUse has just hidden it, so
        // every top tab opens with its first sub-tab selected.
        OnLeftButtonOnClick(btns_Left[0]);
    }
    /// <summary>
    /// Hides all six left buttons, then shows the placeholder page whose index equals the tab. If
    /// the first child of InterfaceNotOpen has fewer pages than the index, every page stays hidden.
    /// </summary>
    private void DontHaveUse(int index)
    {
        for (int i = 0; i < 6; i++)
        {
            txt_Button_Text_Left[i].gameObject.SetActive(false);
            btns_Left[i].gameObject.SetActive(false);

        }
        InterfaceNotOpen.gameObject.SetActive(true);

        

        for (int i = 0; i < InterfaceNotOpen.GetChild(0).childCount; i++)
        {
            if (index == i)
            {
                InterfaceNotOpen.GetChild(0).GetChild(i).gameObject.SetActive(true);
            }
            else
            {
                InterfaceNotOpen.GetChild(0).GetChild(i).gameObject.SetActive(false);

            }
        }
    }
    /// <summary>
    /// Highlights the clicked left button by sibling index and records that index for OnDisable. It
    /// then builds or reveals the card list chosen by the button's name. A name with no case
    /// changes only the highlight and btn_Current_Left.
    /// </summary>
    public void OnLeftButtonOnClick(Button btn)
    {
        for (int i = 0; i < 6; i++)
        {
            // Child 0 is the normal look and child 1 the pressed look, the same convention the top
            // buttons use.
            if (i == btn.transform.GetSiblingIndex())//点击此按钮
            {
                btns_Left[i].transform.GetChild(0).gameObject.SetActive(false);
                btns_Left[i].transform.GetChild(1).gameObject.SetActive(true);
                btn_index_left = i;//保存当前所选序号
            }
            else
            {
                btns_Left[i].transform.GetChild(0).gameObject.SetActive(true);
                btns_Left[i].transform.GetChild(1).gameObject.SetActive(false);
            }
        }

        if (brfore != null && btn_Current_Left.name.Equals(btn.name))
        {
            return;
        }
        // Each case builds its list on first use, or calls ShowAndHint when dicTransFrom already
        // holds it.
        switch (btn.name)
        {

            case "nomalBuild":
                AddNomalBuild("nomalBuild");
                break;
            case "greatBuild":
                GoodBuild("greatBuild");
                break;
            case "showZyhj":
                Ziyuanhuojia();
                break;
            case "showLan":
                ShowLAN("showLan");
                break;
            case "showTai":
                ShowTAI("showTai");
                break;
            case "showHe":
                ShowHE("showHe ");
                break;
            case "showZhuo":
                ShowZHUO("showZhuo");
                break;
            case "showCw":
                ShowCHONGWU("showCw");
                break;
        }

       
        // Remembered for the comparison at the top of this method on the next click.
        btn_Current_Left = btn;
    }




    #endregion

    #region 普通家园建筑
    /// <summary>
    /// Builds cards for the first four keys of MyDictionary.dicShopBuild in enumeration order.
    /// GoodBuild takes the remaining keys, so together the two tabs cover the whole table.
    /// </summary>
    private void AddNomalBuild(string name)
    {
        if (dicTransFrom.ContainsKey(name))
        {
            ShowAndHint(name);

        }
        else
        {
            // Hides whatever list is currently shown, so only the new cards are visible once this
            // build finishes.
            if (dicTransFrom.Count != 0)
            {
                HintAll();
            }

            List<Transform> tempList = new List<Transform>();
            int oneSecond = 0;
            foreach (int id in MyDictionary.dicShopBuild.Keys)
            {
                // The counter passes keys one to four and skips every key after that. Example: the
                // fifth key makes it 5 and is skipped.
                if (++oneSecond > 4)
                {
                    continue;
                }
                // Each card is taken from the pool under the content parent. The controller goes
                // on the buy button itself, so OnBuyObject can get it back from the clicked button
                // with GetComponent.
                GameObject obj = MyPoolManager.instance.GetGameObj("ShopCommodityItem", trans_CommodityItemContent);

                Button btn_Show = obj.transform.Find("ShopCommodity/Commodity").GetComponent<Button>();
                Button btn_BuyButton = obj.transform.Find("ShopCommodity/BuyButton").GetComponent<Button>();

                ShopGoodsController shopGoodsController = btn_BuyButton.gameObject.AddComponent<ShopGoodsController>();


                Text txt_tipInfo = obj.transform.Find("ShopCommodity/UpperLimitNumber").GetComponent<Text>();
                // The controller keeps the tip and owned-count labels so BuyBuild can rewrite them
                // after a purchase without a rebuild.
                shopGoodsController.txt_tipInfo = txt_tipInfo;

                Text txt_PlayerHaveNumber = obj.transform.Find("ShopCommodity/PlayerHaveNumber").GetComponent<Text>();
                shopGoodsController.txt_limt = txt_PlayerHaveNumber;

                Text CommodityName = obj.transform.Find("ShopCommodity/CommodityName").GetComponent<Text>();

                //按钮的材质信息             
                Image selectedImage = obj.transform.Find("ShopCommodity/BuyButton/unselectedImage/DiamondNum/DiamondImage").GetComponent<Image>();
                Image unSelectedImage = obj.transform.Find("ShopCommodity/BuyButton/selectedImage/DiamondNum/DiamondImage").GetComponent<Image>();

                Text unDiamondNum = obj.transform.Find("ShopCommodity/BuyButton/unselectedImage/DiamondNum").GetComponent<Text>();
                Text selDiamondNum = obj.transform.Find("ShopCommodity/BuyButton/selectedImage/DiamondNum").GetComponent<Text>();

                tempList.Add(obj.transform);
                // Pointer down, up and exit handlers on both the picture and the buy button let a
                // drag, an exit or a second finger cancel the press.
                AddDownUpAndExitEvent(btn_Show);
                AddDownUpAndExitEvent(btn_BuyButton);
                // The closure captures this card's own button. The flag check means only a press
                // that was not cancelled can buy.
                btn_BuyButton.onClick.AddListener(() =>
                {
                    if (isCanExecuteClickEvent)
                    {
                        OnBuyObject(btn_BuyButton);

                    }

                });
                // How many of this building number the player already owns, read from
                // MyData.myHaveBuild. A missing key counts as zero.
                int haveNumber = MyData.myHaveBuild.ContainsKey(id) ? MyData.myHaveBuild[id] : 0;
                shopGoodsController.limt = MyDictionary.dicShopBuild[id].limt;
                shopGoodsController.shop_goodsType = GoodsType.build;
                shopGoodsController.shop_goodsPrefabs = MyDictionary.dicShopBuild[id].buildPrefab;
                // Buildings cost gold only: the diamond cost is zero and both price icons below
                // use the gold sprite.
                shopGoodsController.shop_costDiamond = 0;
                shopGoodsController.shop_buildingNumberID = id;
                // Tier id: each building number spans three consecutive ids. Example: building 2
                // with one owned gives (2-1)*3+1+1 = 5. BuyBuild stores this id and recomputes it
                // after each purchase.
                shopGoodsController.id = (id - 1) * 3 + haveNumber + 1;
                shopGoodsController.haveNumber = haveNumber;
                // Below the limit, the next tier's unlock level and gold cost are read at index
                // haveNumber. At the limit, shop_Level becomes 999, the value that OnBuyObject and
                // the display code treat as maxed out.
                if (haveNumber < shopGoodsController.limt)
                {
                    shopGoodsController.shop_Level = MyDictionary.dicShopBuild[id].openLevel[haveNumber];
                    shopGoodsController.shop_costMonsy = MyDictionary.dicShopBuild[id].costMoney[haveNumber];
                }
                else
                {
                    shopGoodsController.shop_Level = 999;
                }


                // Shows owned against limit, for example 1/3.
                txt_PlayerHaveNumber.text = haveNumber + "/" + MyDictionary.dicShopBuild[id].limt;
                btn_Show.transform.GetChild(0).GetComponent<Image>().sprite = MyPoolManager.instance.GetSprite(MyDictionary.dicShopBuild[id].buildPic);
                btn_Show.transform.GetChild(0).GetComponent<Image>().SetNativeSize();
                CommodityName.text = MyDictionary.dicLanguageTable[MyDictionary.dicShopBuild[id].buildName][MyData.LanguageID];
                selectedImage.sprite = MyPoolManager.instance.GetSprite("GoldSprite");
                unSelectedImage.sprite = MyPoolManager.instance.GetSprite("GoldSprite");
                // A maxed card shows 'full' on both price labels and the limit-reached tip instead
                // of a price.
                if (shopGoodsController.shop_Level == 999)
                {
                    unDiamondNum.text = "已满";
                    selDiamondNum.text = "已满";
                    txt_tipInfo.text = "达到上限";
                }
                else
                {
                    // The price shown is the gold cost of the next tier, the same value stored in
                    // shop_costMonsy above.
                    unDiamondNum.text = MyDictionary.dicShopBuild[id].costMoney[haveNumber].ToString();
                    selDiamondNum.text = MyDictionary.dicShopBuild[id].costMoney[haveNumber].ToString();

                    //判断玩家等级
                    if (shopGoodsController.shop_Level > MyData.player.Grade)
                    {
                        // A locked tier's tip is its unlock level followed by the unlock suffix.
                        // For an unlocked tier the tip is cleared.
                        txt_tipInfo.text = MyDictionary.dicShopBuild[id].openLevel[haveNumber] + "级解锁";
                    }
                    else
                    {
                        txt_tipInfo.text = string.Empty;
                    }
                }
            }

            // Registered only after every card exists. The next visit to this key goes through
            // ShowAndHint and builds nothing.
            dicTransFrom.Add(name, tempList);
        }
    }

    #endregion

    #region 高级家园建筑
    /// <summary>
    /// Builds cards exactly as AddNomalBuild does, but the counter skips the first four
    /// dicShopBuild keys and builds every later one.
    /// </summary>
    private void GoodBuild(string name)
    {
        if (dicTransFrom.ContainsKey(name))
        {
            ShowAndHint(name);

        }
        else
        {
            if (dicTransFrom.Count != 0)
            {
                HintAll();
            }

            List<Transform> tempList = new List<Transform>();
            int oneSecond = 0;
            foreach (int id in MyDictionary.dicShopBuild.Keys)
            {
                // Example: the fifth key makes the counter 5, so it is the first card built here.
                // Keys one to four each continue.
                if (++oneSecond < 5)
                {
                    continue;
                }
                GameObject obj = MyPoolManager.instance.GetGameObj("ShopCommodityItem", trans_CommodityItemContent);

                Button btn_Show = obj.transform.Find("ShopCommodity/Commodity").GetComponent<Button>();
                Button btn_BuyButton = obj.transform.Find("ShopCommodity/BuyButton").GetComponent<Button>();

                ShopGoodsController shopGoodsController = btn_BuyButton.gameObject.AddComponent<ShopGoodsController>();


                Text txt_tipInfo = obj.transform.Find("ShopCommodity/UpperLimitNumber").GetComponent<Text>();
                shopGoodsController.txt_tipInfo = txt_tipInfo;

                Text txt_PlayerHaveNumber = obj.transform.Find("ShopCommodity/PlayerHaveNumber").GetComponent<Text>();
                shopGoodsController.txt_limt = txt_PlayerHaveNumber;

                Text CommodityName = obj.transform.Find("ShopCommodity/CommodityName").GetComponent<Text>();

                //按钮的材质信息             
                Image selectedImage = obj.transform.Find("ShopCommodity/BuyButton/unselectedImage/DiamondNum/DiamondImage").GetComponent<Image>();
                Image unSelectedImage = obj.transform.Find("ShopCommodity/BuyButton/selectedImage/DiamondNum/DiamondImage").GetComponent<Image>();

                Text unDiamondNum = obj.transform.Find("ShopCommodity/BuyButton/unselectedImage/DiamondNum").GetComponent<Text>();
                Text selDiamondNum = obj.transform.Find("ShopCommodity/BuyButton/selectedImage/DiamondNum").GetComponent<Text>();

                tempList.Add(obj.transform);
                AddDownUpAndExitEvent(btn_Show);
                AddDownUpAndExitEvent(btn_BuyButton);
                btn_BuyButton.onClick.AddListener(() =>
                {
                    if (isCanExecuteClickEvent)
                    {
                        OnBuyObject(btn_BuyButton);

                    }

                });
                int haveNumber = MyData.myHaveBuild.ContainsKey(id) ? MyData.myHaveBuild[id] : 0;
                shopGoodsController.limt = MyDictionary.dicShopBuild[id].limt;
                shopGoodsController.shop_goodsType = GoodsType.build;
                shopGoodsController.shop_goodsPrefabs = MyDictionary.dicShopBuild[id].buildPrefab;
                shopGoodsController.shop_costDiamond = 0;
                shopGoodsController.shop_buildingNumberID = id;
                // Same tier id rule as the normal list: building 6 with nothing owned gives
                // (6-1)*3+0+1 = 16.
                shopGoodsController.id = (id - 1) * 3 + haveNumber + 1;
                shopGoodsController.haveNumber = haveNumber;
                if (haveNumber < shopGoodsController.limt)
                {
                    shopGoodsController.shop_Level = MyDictionary.dicShopBuild[id].openLevel[haveNumber];
                    shopGoodsController.shop_costMonsy = MyDictionary.dicShopBuild[id].costMoney[haveNumber];
                }
                else
                {
                    shopGoodsController.shop_Level = 999;
                }


                txt_PlayerHaveNumber.text = haveNumber + "/" + MyDictionary.dicShopBuild[id].limt;
                btn_Show.transform.GetChild(0).GetComponent<Image>().sprite = MyPoolManager.instance.GetSprite(MyDictionary.dicShopBuild[id].buildPic);
                btn_Show.transform.GetChild(0).GetComponent<Image>().SetNativeSize();
                CommodityName.text = MyDictionary.dicLanguageTable[MyDictionary.dicShopBuild[id].buildName][MyData.LanguageID];
                selectedImage.sprite = MyPoolManager.instance.GetSprite("GoldSprite");
                unSelectedImage.sprite = MyPoolManager.instance.GetSprite("GoldSprite");
                // The 999 set above for a building at its limit makes the card show 'full' and the
                // limit tip.
                if (shopGoodsController.shop_Level == 999)
                {
                    unDiamondNum.text = "已满";
                    selDiamondNum.text = "已满";
                    txt_tipInfo.text = "达到上限";
                }
                else
                {
                    unDiamondNum.text = MyDictionary.dicShopBuild[id].costMoney[haveNumber].ToString();
                    selDiamondNum.text = MyDictionary.dicShopBuild[id].costMoney[haveNumber].ToString();

                    //判断玩家等级
                    if (shopGoodsController.shop_Level > MyData.player.Grade)
                    {
                        txt_tipInfo.text = MyDictionary.dicShopBuild[id].openLevel[haveNumber] + "级解锁";
                    }
                    else
                    {
                        txt_tipInfo.text = string.Empty;
                    }
                }
            }

            dicTransFrom.Add(name, tempList);
        }
    }
   
    #endregion

    #region 资源货架
    /// <summary>
    /// Builds one card for every entry of MyDictionary.dicMaterialShelf, whatever its kind, and
    /// derives each card's goods type from the kind. It has no key parameter and uses the inherited
    /// name property as its dicTransFrom key.
    /// </summary>
    private void Ziyuanhuojia()
    {
        if (dicTransFrom.ContainsKey(name))
        {
            ShowAndHint(name);

        }
        else
        {
            if (dicTransFrom.Count != 0)
            {
                HintAll();
            }

            List<Transform> tempList = new List<Transform>();
            // Unlike the kind-specific lists below, no entry is skipped here.
            foreach (string id in MyDictionary.dicMaterialShelf.Keys)
            {
                GameObject obj = MyPoolManager.instance.GetGameObj("ShopCommodityItem", trans_CommodityItemContent);

                Button btn_Show = obj.transform.Find("ShopCommodity/Commodity").GetComponent<Button>();
                Button btn_BuyButton = obj.transform.Find("ShopCommodity/BuyButton").GetComponent<Button>();

                ShopGoodsController shopGoodsController = btn_BuyButton.gameObject.AddComponent<ShopGoodsController>();


                Text txt_tipInfo = obj.transform.Find("ShopCommodity/UpperLimitNumber").GetComponent<Text>();

                Text txt_PlayerHaveNumber = obj.transform.Find("ShopCommodity/PlayerHaveNumber").GetComponent<Text>();

                Text CommodityName = obj.transform.Find("ShopCommodity/CommodityName").GetComponent<Text>();

                //按钮的材质信息             
                Image selectedImage = obj.transform.Find("ShopCommodity/BuyButton/unselectedImage/DiamondNum/DiamondImage").GetComponent<Image>();
                Image unSelectedImage = obj.transform.Find("ShopCommodity/BuyButton/selectedImage/DiamondNum/DiamondImage").GetComponent<Image>();

                Text unDiamondNum = obj.transform.Find("ShopCommodity/BuyButton/unselectedImage/DiamondNum").GetComponent<Text>();
                Text selDiamondNum = obj.transform.Find("ShopCommodity/BuyButton/selectedImage/DiamondNum").GetComponent<Text>();

                tempList.Add(obj.transform);
                AddDownUpAndExitEvent(btn_Show);
                AddDownUpAndExitEvent(btn_BuyButton);
                btn_BuyButton.onClick.AddListener(() =>
                {
                    if (isCanExecuteClickEvent)
                    {
                        OnBuyObject(btn_BuyButton);

                    }

                });

                // The shelf's unlock level serves as shop_Level, which OnBuyObject compares with
                // the player's grade.
                shopGoodsController.shop_Level = MyDictionary.dicMaterialShelf[id].Shelf_unLockLevel;

                shopGoodsController.shop_Shelf_goodsId = MyDictionary.dicMaterialShelf[id].Shelf_ID;
                shopGoodsController.shop_goodsPrefabs = MyDictionary.dicMaterialShelf[id].Shelf_Prefab;

                // Unlocked shelves hide the tip, and locked ones show their unlock level.
                if (MyData.player.Grade >= shopGoodsController.shop_Level)
                {
                    txt_tipInfo.gameObject.SetActive(false);
                }
                else
                {
                    txt_tipInfo.gameObject.SetActive(true);
                    txt_tipInfo.text = shopGoodsController.shop_Level + "级解锁";
                }

                // Kinds 1 to 4 map to materialShelf_0 to _3 and to counts 0 to 3. Three placed
                // shelves of a kind replace the tip with the cap message, even on a locked card.
                if (MyDictionary.dicMaterialShelf[id].Shelf_kind == 1)
                {
                    shopGoodsController.shop_goodsType = GoodsType.materialShelf_0;

                    if (MaterialShelfCount_0 >= 3)
                    {
                        txt_tipInfo.gameObject.SetActive(true);
                        txt_tipInfo.text = "到达上限";
                    }
                }
                if (MyDictionary.dicMaterialShelf[id].Shelf_kind == 2)
                {
                    shopGoodsController.shop_goodsType = GoodsType.materialShelf_1;

                    if (MaterialShelfCount_1 >= 3)
                    {
                        txt_tipInfo.gameObject.SetActive(true);
                        txt_tipInfo.text = "到达上限";
                    }
                }
                if (MyDictionary.dicMaterialShelf[id].Shelf_kind == 3)
                {
                    shopGoodsController.shop_goodsType = GoodsType.materialShelf_2;

                    if (MaterialShelfCount_2 >= 3)
                    {
                        txt_tipInfo.gameObject.SetActive(true);
                        txt_tipInfo.text = "到达上限";
                    }
                }
                if (MyDictionary.dicMaterialShelf[id].Shelf_kind == 4)
                {
                    shopGoodsController.shop_goodsType = GoodsType.materialShelf_3;

                    if (MaterialShelfCount_3 >= 3)
                    {
                        txt_tipInfo.gameObject.SetActive(true);
                        txt_tipInfo.text = "到达上限";
                    }
                }

                // The tip is stored only after the checks above, so later purchases can set the
                // cap message on this same label.
                shopGoodsController.txt_tipInfo = txt_tipInfo;

                shopGoodsController.shop_costMonsy = MyDictionary.dicMaterialShelf[id].Shelf_money;
                txt_PlayerHaveNumber.gameObject.SetActive(false);
                btn_Show.transform.GetChild(0).GetComponent<Image>().sprite = MyPoolManager.instance.GetSprite(MyDictionary.dicMaterialShelf[id].Shelf_pic);
                btn_Show.transform.GetChild(0).GetComponent<Image>().SetNativeSize();
                CommodityName.text = MyDictionary.dicLanguageTable[MyDictionary.dicMaterialShelf[id].Shelf_Name][MyData.LanguageID];

                // A zero gold price marks a diamond-priced shelf, so the card shows the diamond
                // sprite and Shelf_diamond. Otherwise it shows gold and Shelf_money.
                if (MyDictionary.dicMaterialShelf[id].Shelf_money == 0)
                {
                    selectedImage.sprite = MyPoolManager.instance.GetSprite("DiamondSprite");
                    unSelectedImage.sprite = MyPoolManager.instance.GetSprite("DiamondSprite");
                    unDiamondNum.text = MyDictionary.dicMaterialShelf[id].Shelf_diamond.ToString();
                    selDiamondNum.text = MyDictionary.dicMaterialShelf[id].Shelf_diamond.ToString();
                }
                else
                {
                    selectedImage.sprite = MyPoolManager.instance.GetSprite("GoldSprite");
                    unSelectedImage.sprite = MyPoolManager.instance.GetSprite("GoldSprite");
                    unDiamondNum.text = MyDictionary.dicMaterialShelf[id].Shelf_money.ToString();
                    selDiamondNum.text = MyDictionary.dicMaterialShelf[id].Shelf_money.ToString();
                }
                // The cap is read back from the tip text. The price labels switch to 'full' only
                // when the cap message was set above, and a level-lock tip leaves the price
                // visible.
                if (txt_tipInfo.text.Equals("到达上限"))
                {
                    unDiamondNum.text = "已满";
                    selDiamondNum.text = "已满";
                }
            }

            dicTransFrom.Add(name, tempList);
        }
    }

    #endregion

    #region 动物栏
    /// <summary>
    /// Builds cards only for shelf kind 3, typed as materialShelf_2 and capped by
    /// MaterialShelfCount_2. Every other step follows Ziyuanhuojia.
    /// </summary>
    private void ShowLAN(string name)
    {
        if (dicTransFrom.ContainsKey(name))
        {
            ShowAndHint(name);

        }
        else
        {
            if (dicTransFrom.Count != 0)
            {
                HintAll();
            }

            List<Transform> tempList = new List<Transform>();
            foreach (string id in MyDictionary.dicMaterialShelf.Keys)
            {
                // Skips every shelf whose kind is not 3, so this list can be empty if the table
                // has no such entry.
                if (MyDictionary.dicMaterialShelf[id].Shelf_kind != 3)
                {
                    continue;
                }
                GameObject obj = MyPoolManager.instance.GetGameObj("ShopCommodityItem", trans_CommodityItemContent);

                Button btn_Show = obj.transform.Find("ShopCommodity/Commodity").GetComponent<Button>();
                Button btn_BuyButton = obj.transform.Find("ShopCommodity/BuyButton").GetComponent<Button>();

                ShopGoodsController shopGoodsController = btn_BuyButton.gameObject.AddComponent<ShopGoodsController>();


                Text txt_tipInfo = obj.transform.Find("ShopCommodity/UpperLimitNumber").GetComponent<Text>();

                Text txt_PlayerHaveNumber = obj.transform.Find("ShopCommodity/PlayerHaveNumber").GetComponent<Text>();

                Text CommodityName = obj.transform.Find("ShopCommodity/CommodityName").GetComponent<Text>();

                //按钮的材质信息             
                Image selectedImage = obj.transform.Find("ShopCommodity/BuyButton/unselectedImage/DiamondNum/DiamondImage").GetComponent<Image>();
                Image unSelectedImage = obj.transform.Find("ShopCommodity/BuyButton/selectedImage/DiamondNum/DiamondImage").GetComponent<Image>();

                Text unDiamondNum = obj.transform.Find("ShopCommodity/BuyButton/unselectedImage/DiamondNum").GetComponent<Text>();
                Text selDiamondNum = obj.transform.Find("ShopCommodity/BuyButton/selectedImage/DiamondNum").GetComponent<Text>();

                tempList.Add(obj.transform);
                AddDownUpAndExitEvent(btn_Show);
                AddDownUpAndExitEvent(btn_BuyButton);
                btn_BuyButton.onClick.AddListener(() =>
                {
                    if (isCanExecuteClickEvent)
                    {
                        OnBuyObject(btn_BuyButton);

                    }

                });

                shopGoodsController.shop_Level = MyDictionary.dicMaterialShelf[id].Shelf_unLockLevel;

                shopGoodsController.shop_Shelf_goodsId = MyDictionary.dicMaterialShelf[id].Shelf_ID;
                shopGoodsController.shop_goodsPrefabs = MyDictionary.dicMaterialShelf[id].Shelf_Prefab;

                // Fixed type, because the kind filter above already guarantees kind 3.
                shopGoodsController.shop_goodsType = GoodsType.materialShelf_2;

                shopGoodsController.txt_tipInfo = txt_tipInfo;

                shopGoodsController.shop_costMonsy = MyDictionary.dicMaterialShelf[id].Shelf_money;
                txt_PlayerHaveNumber.gameObject.SetActive(false);
                btn_Show.transform.GetChild(0).GetComponent<Image>().sprite = MyPoolManager.instance.GetSprite(MyDictionary.dicMaterialShelf[id].Shelf_pic);
                btn_Show.transform.GetChild(0).GetComponent<Image>().SetNativeSize();
                CommodityName.text = MyDictionary.dicLanguageTable[MyDictionary.dicMaterialShelf[id].Shelf_Name][MyData.LanguageID];

                if (MyData.player.Grade >= shopGoodsController.shop_Level)
                {
                    txt_tipInfo.gameObject.SetActive(false);
                }
                else
                {
                    txt_tipInfo.gameObject.SetActive(true);
                    txt_tipInfo.text = shopGoodsController.shop_Level + "级解锁";
                }

                // Runs after the level check, so the cap message wins when a card is both locked
                // and capped.
                if (MaterialShelfCount_2 >= 3)
                {
                    txt_tipInfo.gameObject.SetActive(true);
                    txt_tipInfo.text = "到达上限";
                }
                // A zero gold price switches the card to diamonds, as in the other shelf lists.
                if (MyDictionary.dicMaterialShelf[id].Shelf_money == 0)
                {
                    selectedImage.sprite = MyPoolManager.instance.GetSprite("DiamondSprite");
                    unSelectedImage.sprite = MyPoolManager.instance.GetSprite("DiamondSprite");
                    unDiamondNum.text = MyDictionary.dicMaterialShelf[id].Shelf_diamond.ToString();
                    selDiamondNum.text = MyDictionary.dicMaterialShelf[id].Shelf_diamond.ToString();
                }
                else
                {
                    selectedImage.sprite = MyPoolManager.instance.GetSprite("GoldSprite");
                    unSelectedImage.sprite = MyPoolManager.instance.GetSprite("GoldSprite");
                    unDiamondNum.text = MyDictionary.dicMaterialShelf[id].Shelf_money.ToString();
                    selDiamondNum.text = MyDictionary.dicMaterialShelf[id].Shelf_money.ToString();
                }
            }

            dicTransFrom.Add(name, tempList);
        }
    }

    #endregion

    #region 动物台
    /// <summary>
    /// Builds cards only for shelf kind 2, typed as materialShelf_1 and capped by
    /// MaterialShelfCount_1. The steps match ShowLAN.
    /// </summary>
    private void ShowTAI(string name)
    {
        if (dicTransFrom.ContainsKey(name))
        {
            ShowAndHint(name);

        }
        else
        {

            if (dicTransFrom.Count != 0)
            {
                HintAll();
            }

            List<Transform> tempList = new List<Transform>();
            foreach (string id in MyDictionary.dicMaterialShelf.Keys)
            {
                // Kind filter for this list. Every other kind is skipped.
                if (MyDictionary.dicMaterialShelf[id].Shelf_kind != 2)
                {
                    continue;
                }
                GameObject obj = MyPoolManager.instance.GetGameObj("ShopCommodityItem", trans_CommodityItemContent);

                Button btn_Show = obj.transform.Find("ShopCommodity/Commodity").GetComponent<Button>();
                Button btn_BuyButton = obj.transform.Find("ShopCommodity/BuyButton").GetComponent<Button>();

                ShopGoodsController shopGoodsController = btn_BuyButton.gameObject.AddComponent<ShopGoodsController>();


                Text txt_tipInfo = obj.transform.Find("ShopCommodity/UpperLimitNumber").GetComponent<Text>();

                Text txt_PlayerHaveNumber = obj.transform.Find("ShopCommodity/PlayerHaveNumber").GetComponent<Text>();

                Text CommodityName = obj.transform.Find("ShopCommodity/CommodityName").GetComponent<Text>();

                //按钮的材质信息             
                Image selectedImage = obj.transform.Find("ShopCommodity/BuyButton/unselectedImage/DiamondNum/DiamondImage").GetComponent<Image>();
                Image unSelectedImage = obj.transform.Find("ShopCommodity/BuyButton/selectedImage/DiamondNum/DiamondImage").GetComponent<Image>();

                Text unDiamondNum = obj.transform.Find("ShopCommodity/BuyButton/unselectedImage/DiamondNum").GetComponent<Text>();
                Text selDiamondNum = obj.transform.Find("ShopCommodity/BuyButton/selectedImage/DiamondNum").GetComponent<Text>();

                tempList.Add(obj.transform);
                AddDownUpAndExitEvent(btn_Show);
                AddDownUpAndExitEvent(btn_BuyButton);
                btn_BuyButton.onClick.AddListener(() =>
                {
                    if (isCanExecuteClickEvent)
                    {
                        OnBuyObject(btn_BuyButton);

                    }

                });

                shopGoodsController.shop_Level = MyDictionary.dicMaterialShelf[id].Shelf_unLockLevel;

                shopGoodsController.shop_Shelf_goodsId = MyDictionary.dicMaterialShelf[id].Shelf_ID;
                shopGoodsController.shop_goodsPrefabs = MyDictionary.dicMaterialShelf[id].Shelf_Prefab;

                shopGoodsController.shop_goodsType = GoodsType.materialShelf_1;

                shopGoodsController.txt_tipInfo = txt_tipInfo;

                shopGoodsController.shop_costMonsy = MyDictionary.dicMaterialShelf[id].Shelf_money;
                txt_PlayerHaveNumber.gameObject.SetActive(false);
                btn_Show.transform.GetChild(0).GetComponent<Image>().sprite = MyPoolManager.instance.GetSprite(MyDictionary.dicMaterialShelf[id].Shelf_pic);
                btn_Show.transform.GetChild(0).GetComponent<Image>().SetNativeSize();
                CommodityName.text = MyDictionary.dicLanguageTable[MyDictionary.dicMaterialShelf[id].Shelf_Name][MyData.LanguageID];

                if (MyData.player.Grade >= shopGoodsController.shop_Level)
                {
                    txt_tipInfo.gameObject.SetActive(false);
                }
                else
                {
                    txt_tipInfo.gameObject.SetActive(true);
                    txt_tipInfo.text = shopGoodsController.shop_Level + "级解锁";
                }

                // Three placed kind-2 shelves show the cap message over any level tip.
                if (MaterialShelfCount_1 >= 3)
                {
                    txt_tipInfo.gameObject.SetActive(true);
                    txt_tipInfo.text = "到达上限";
                }
                if (MyDictionary.dicMaterialShelf[id].Shelf_money == 0)
                {
                    selectedImage.sprite = MyPoolManager.instance.GetSprite("DiamondSprite");
                    unSelectedImage.sprite = MyPoolManager.instance.GetSprite("DiamondSprite");
                    unDiamondNum.text = MyDictionary.dicMaterialShelf[id].Shelf_diamond.ToString();
                    selDiamondNum.text = MyDictionary.dicMaterialShelf[id].Shelf_diamond.ToString();
                }
                else
                {
                    selectedImage.sprite = MyPoolManager.instance.GetSprite("GoldSprite");
                    unSelectedImage.sprite = MyPoolManager.instance.GetSprite("GoldSprite");
                    unDiamondNum.text = MyDictionary.dicMaterialShelf[id].Shelf_money.ToString();
                    selDiamondNum.text = MyDictionary.dicMaterialShelf[id].Shelf_money.ToString();
                }
            }

            dicTransFrom.Add(name, tempList);
        }
    }

    #endregion

    #region 货架摆放
    /// <summary>
    /// Builds cards only for shelf kind 4, typed as materialShelf_3 and capped by
    /// MaterialShelfCount_3. The steps match ShowLAN.
    /// </summary>
    private void ShowHE(string name)
    {
        if (dicTransFrom.ContainsKey(name))
        {
            ShowAndHint(name);

        }
        else
        {

            if (dicTransFrom.Count != 0)
            {
                HintAll();
            }

            List<Transform> tempList = new List<Transform>();
            foreach (string id in MyDictionary.dicMaterialShelf.Keys)
            {
                // Kind filter for this list. Every other kind is skipped.
                if (MyDictionary.dicMaterialShelf[id].Shelf_kind != 4)
                {
                    continue;
                }
                GameObject obj = MyPoolManager.instance.GetGameObj("ShopCommodityItem", trans_CommodityItemContent);

                Button btn_Show = obj.transform.Find("ShopCommodity/Commodity").GetComponent<Button>();
                Button btn_BuyButton = obj.transform.Find("ShopCommodity/BuyButton").GetComponent<Button>();

                ShopGoodsController shopGoodsController = btn_BuyButton.gameObject.AddComponent<ShopGoodsController>();


                Text txt_tipInfo = obj.transform.Find("ShopCommodity/UpperLimitNumber").GetComponent<Text>();

                Text txt_PlayerHaveNumber = obj.transform.Find("ShopCommodity/PlayerHaveNumber").GetComponent<Text>();

                Text CommodityName = obj.transform.Find("ShopCommodity/CommodityName").GetComponent<Text>();

                //按钮的材质信息             
                Image selectedImage = obj.transform.Find("ShopCommodity/BuyButton/unselectedImage/DiamondNum/DiamondImage").GetComponent<Image>();
                Image unSelectedImage = obj.transform.Find("ShopCommodity/BuyButton/selectedImage/DiamondNum/DiamondImage").GetComponent<Image>();

                Text unDiamondNum = obj.transform.Find("ShopCommodity/BuyButton/unselectedImage/DiamondNum").GetComponent<Text>();
                Text selDiamondNum = obj.transform.Find("ShopCommodity/BuyButton/selectedImage/DiamondNum").GetComponent<Text>();

                tempList.Add(obj.transform);
                AddDownUpAndExitEvent(btn_Show);
                AddDownUpAndExitEvent(btn_BuyButton);
                btn_BuyButton.onClick.AddListener(() =>
                {
                    if (isCanExecuteClickEvent)
                    {
                        OnBuyObject(btn_BuyButton);

                    }

                });
                shopGoodsController.shop_Level = MyDictionary.dicMaterialShelf[id].Shelf_unLockLevel;
                shopGoodsController.shop_Shelf_goodsId = MyDictionary.dicMaterialShelf[id].Shelf_ID;
                shopGoodsController.shop_goodsPrefabs = MyDictionary.dicMaterialShelf[id].Shelf_Prefab;

                shopGoodsController.shop_goodsType = GoodsType.materialShelf_3;//货架种类不同

                shopGoodsController.txt_tipInfo = txt_tipInfo;

                shopGoodsController.shop_costMonsy = MyDictionary.dicMaterialShelf[id].Shelf_money;
                txt_PlayerHaveNumber.gameObject.SetActive(false);
                btn_Show.transform.GetChild(0).GetComponent<Image>().sprite = MyPoolManager.instance.GetSprite(MyDictionary.dicMaterialShelf[id].Shelf_pic);
                btn_Show.transform.GetChild(0).GetComponent<Image>().SetNativeSize();
                CommodityName.text = MyDictionary.dicLanguageTable[MyDictionary.dicMaterialShelf[id].Shelf_Name][MyData.LanguageID];

                if (MyData.player.Grade >= shopGoodsController.shop_Level)
                {
                    txt_tipInfo.gameObject.SetActive(false);
                }
                else
                {
                    txt_tipInfo.gameObject.SetActive(true);
                    txt_tipInfo.text = shopGoodsController.shop_Level + "级解锁";
                }

                // Three placed kind-4 shelves show the cap message over any level tip.
                if (MaterialShelfCount_3 >= 3)
                {
                    txt_tipInfo.gameObject.SetActive(true);
                    txt_tipInfo.text = "到达上限";
                }
                if (MyDictionary.dicMaterialShelf[id].Shelf_money == 0)
                {
                    selectedImage.sprite = MyPoolManager.instance.GetSprite("DiamondSprite");
                    unSelectedImage.sprite = MyPoolManager.instance.GetSprite("DiamondSprite");
                    unDiamondNum.text = MyDictionary.dicMaterialShelf[id].Shelf_diamond.ToString();
                    selDiamondNum.text = MyDictionary.dicMaterialShelf[id].Shelf_diamond.ToString();
                }
                else
                {
                    selectedImage.sprite = MyPoolManager.instance.GetSprite("GoldSprite");
                    unSelectedImage.sprite = MyPoolManager.instance.GetSprite("GoldSprite");
                    unDiamondNum.text = MyDictionary.dicMaterialShelf[id].Shelf_money.ToString();
                    selDiamondNum.text = MyDictionary.dicMaterialShelf[id].Shelf_money.ToString();
                }
            }

            dicTransFrom.Add(name, tempList);
        }

    }

    #endregion

    #region 销售桌摆放
    /// <summary>
    /// Builds cards only for shelf kind 1, typed as materialShelf_0 and capped by
    /// MaterialShelfCount_0.
    /// </summary>
    private void ShowZHUO(string name)
    {
        if (dicTransFrom.ContainsKey(name))
        {
            ShowAndHint(name);

        }
        else
        {

            if (dicTransFrom.Count != 0)
            {
                HintAll();
            }

            List<Transform> tempList = new List<Transform>();
            foreach (string id in MyDictionary.dicMaterialShelf.Keys)
            {
                if (MyDictionary.dicMaterialShelf[id].Shelf_kind != 1)
                {
                    continue;
                }
                GameObject obj = MyPoolManager.instance.GetGameObj("ShopCommodityItem", trans_CommodityItemContent);

                Button btn_Show = obj.transform.Find("ShopCommodity/Commodity").GetComponent<Button>();
                Button btn_BuyButton = obj.transform.Find("ShopCommodity/BuyButton").GetComponent<Button>();

                ShopGoodsController shopGoodsController = btn_BuyButton.gameObject.AddComponent<ShopGoodsController>();


                Text txt_tipInfo = obj.transform.Find("ShopCommodity/UpperLimitNumber").GetComponent<Text>();

                Text txt_PlayerHaveNumber = obj.transform.Find("ShopCommodity/PlayerHaveNumber").GetComponent<Text>();
                // The owned-count label is hidden here, right after lookup, as on every shelf
                // card.
                txt_PlayerHaveNumber.gameObject.SetActive(false);
                Text CommodityName = obj.transform.Find("ShopCommodity/CommodityName").GetComponent<Text>();

                //按钮的材质信息             
                Image selectedImage = obj.transform.Find("ShopCommodity/BuyButton/unselectedImage/DiamondNum/DiamondImage").GetComponent<Image>();
                Image unSelectedImage = obj.transform.Find("ShopCommodity/BuyButton/selectedImage/DiamondNum/DiamondImage").GetComponent<Image>();

                Text unDiamondNum = obj.transform.Find("ShopCommodity/BuyButton/unselectedImage/DiamondNum").GetComponent<Text>();
                Text selDiamondNum = obj.transform.Find("ShopCommodity/BuyButton/selectedImage/DiamondNum").GetComponent<Text>();

                tempList.Add(obj.transform);
                AddDownUpAndExitEvent(btn_Show);
                AddDownUpAndExitEvent(btn_BuyButton);
                btn_BuyButton.onClick.AddListener(() =>
                {
                    if (isCanExecuteClickEvent)
                    {
                        OnBuyObject(btn_BuyButton);

                    }

                });

                shopGoodsController.shop_Level = MyDictionary.dicMaterialShelf[id].Shelf_unLockLevel;

                shopGoodsController.shop_Shelf_goodsId = MyDictionary.dicMaterialShelf[id].Shelf_ID;
                shopGoodsController.shop_goodsPrefabs = MyDictionary.dicMaterialShelf[id].Shelf_Prefab;

                shopGoodsController.shop_goodsType = GoodsType.materialShelf_0;//货架种类不同

                shopGoodsController.txt_tipInfo = txt_tipInfo;

                shopGoodsController.shop_costMonsy = MyDictionary.dicMaterialShelf[id].Shelf_money;

                if (MyData.player.Grade >= shopGoodsController.shop_Level)
                {
                    txt_tipInfo.gameObject.SetActive(false);
                }
                else
                {
                    txt_tipInfo.gameObject.SetActive(true);
                    txt_tipInfo.text = shopGoodsController.shop_Level + "级解锁";
                }

                // Hides the tip again regardless of the level check just above. On these cards
                // only the cap message below can show it.
                txt_tipInfo.gameObject.SetActive(false);
                if (MaterialShelfCount_0 >= 3)
                {
                    txt_tipInfo.gameObject.SetActive(true);
                    txt_tipInfo.text = "到达上限";
                }

                btn_Show.transform.GetChild(0).GetComponent<Image>().sprite = MyPoolManager.instance.GetSprite(MyDictionary.dicMaterialShelf[id].Shelf_pic);
                btn_Show.transform.GetChild(0).GetComponent<Image>().SetNativeSize();
                CommodityName.text = MyDictionary.dicLanguageTable[MyDictionary.dicMaterialShelf[id].Shelf_Name][MyData.LanguageID];

                // A zero gold price switches the card to diamonds, as in the other shelf lists.
                if (MyDictionary.dicMaterialShelf[id].Shelf_money == 0)
                {
                    selectedImage.sprite = MyPoolManager.instance.GetSprite("DiamondSprite");
                    unSelectedImage.sprite = MyPoolManager.instance.GetSprite("DiamondSprite");
                    unDiamondNum.text = MyDictionary.dicMaterialShelf[id].Shelf_diamond.ToString();
                    selDiamondNum.text = MyDictionary.dicMaterialShelf[id].Shelf_diamond.ToString();
                }
                else
                {
                    selectedImage.sprite = MyPoolManager.instance.GetSprite("GoldSprite");
                    unSelectedImage.sprite = MyPoolManager.instance.GetSprite("GoldSprite");
                    unDiamondNum.text = MyDictionary.dicMaterialShelf[id].Shelf_money.ToString();
                    selDiamondNum.text = MyDictionary.dicMaterialShelf[id].Shelf_money.ToString();
                }
            }

            dicTransFrom.Add(name, tempList);
        }

    }

    #endregion


    #region 生物展示台摆放
    /// <summary>
    /// Builds one card per MyDictionary.dicShopBioShelf entry. The card id is the table key, which
    /// BuBioShelfGoods stores with the placed shelf.
    /// </summary>
    private void ShowCHONGWU(string name)
    {
        if (dicTransFrom.ContainsKey(name))
        {
            ShowAndHint(name);

        }
        else
        {
            if (dicTransFrom.Count != 0)
            {
                HintAll();
            }

            List<Transform> tempList = new List<Transform>();
            foreach (int id in MyDictionary.dicShopBioShelf.Keys)
            {
                GameObject obj = MyPoolManager.instance.GetGameObj("ShopCommodityItem", trans_CommodityItemContent);

                Button btn_Show = obj.transform.Find("ShopCommodity/Commodity").GetComponent<Button>();
                Button btn_BuyButton = obj.transform.Find("ShopCommodity/BuyButton").GetComponent<Button>();

                ShopGoodsController shopGoodsController = btn_BuyButton.gameObject.AddComponent<ShopGoodsController>();


                Text txt_tipInfo = obj.transform.Find("ShopCommodity/UpperLimitNumber").GetComponent<Text>();

                Text txt_PlayerHaveNumber = obj.transform.Find("ShopCommodity/PlayerHaveNumber").GetComponent<Text>();

                Text CommodityName = obj.transform.Find("ShopCommodity/CommodityName").GetComponent<Text>();

                //按钮的材质信息             
                Image selectedImage = obj.transform.Find("ShopCommodity/BuyButton/unselectedImage/DiamondNum/DiamondImage").GetComponent<Image>();
                Image unSelectedImage = obj.transform.Find("ShopCommodity/BuyButton/selectedImage/DiamondNum/DiamondImage").GetComponent<Image>();

                Text unDiamondNum = obj.transform.Find("ShopCommodity/BuyButton/unselectedImage/DiamondNum").GetComponent<Text>();
                Text selDiamondNum = obj.transform.Find("ShopCommodity/BuyButton/selectedImage/DiamondNum").GetComponent<Text>();

                tempList.Add(obj.transform);
                AddDownUpAndExitEvent(btn_Show);
                AddDownUpAndExitEvent(btn_BuyButton);
                btn_BuyButton.onClick.AddListener(() =>
                {
                    if (isCanExecuteClickEvent)
                    {
                        OnBuyObject(btn_BuyButton);

                    }

                });

                // Compares the player's grade with the bio shelf unlock level and shows the unlock
                // tip when the level is not reached.
                if (MyData.player.Grade >= MyDictionary.dicShopBioShelf[id].bio_shelf_unLockLevel)
                {
                    txt_tipInfo.gameObject.SetActive(false);
                }
                else
                {
                    txt_tipInfo.gameObject.SetActive(true);
                    txt_tipInfo.text = MyDictionary.dicShopBioShelf[id].bio_shelf_unLockLevel + "级解锁";
                }

                // Both shop_Level and the id are set from the same table entry, so OnBuyObject's
                // level check matches the tip shown above.
                shopGoodsController.shop_Level = MyDictionary.dicShopBioShelf[id].bio_shelf_unLockLevel;
                shopGoodsController.id = id;
                shopGoodsController.shop_goodsPrefabs = MyDictionary.dicShopBioShelf[id].bio_shelf_prefabs;

                shopGoodsController.shop_goodsType = GoodsType.bioShelf;

                shopGoodsController.txt_tipInfo = txt_tipInfo;

                shopGoodsController.shop_costMonsy = MyDictionary.dicShopBioShelf[id].bio_shelf_costMoney;
                txt_PlayerHaveNumber.gameObject.SetActive(false);
                btn_Show.transform.GetChild(0).GetComponent<Image>().sprite = MyPoolManager.instance.GetSprite(MyDictionary.dicShopBioShelf[id].bio_shelf_pic);
                btn_Show.transform.GetChild(0).GetComponent<Image>().SetNativeSize();
                CommodityName.text = MyDictionary.dicLanguageTable[MyDictionary.dicShopBioShelf[id].bio_shelf_Name][MyData.LanguageID];

                // A zero gold cost switches the card to diamonds and bio_shelf_costDiamond.
                if (MyDictionary.dicShopBioShelf[id].bio_shelf_costMoney == 0)
                {
                    selectedImage.sprite = MyPoolManager.instance.GetSprite("DiamondSprite");
                    unSelectedImage.sprite = MyPoolManager.instance.GetSprite("DiamondSprite");
                    unDiamondNum.text = MyDictionary.dicShopBioShelf[id].bio_shelf_costDiamond.ToString();
                    selDiamondNum.text = MyDictionary.dicShopBioShelf[id].bio_shelf_costDiamond.ToString();
                }
                else
                {
                    selectedImage.sprite = MyPoolManager.instance.GetSprite("GoldSprite");
                    unSelectedImage.sprite = MyPoolManager.instance.GetSprite("GoldSprite");
                    unDiamondNum.text = MyDictionary.dicShopBioShelf[id].bio_shelf_costMoney.ToString();
                    selDiamondNum.text = MyDictionary.dicShopBioShelf[id].bio_shelf_costMoney.ToString();
                }

                // More than five placed means all six slots are taken, so the card shows the cap
                // and 'full'. Otherwise the tip is hidden, which also hides any unlock tip set
                // above.
                if (BioShelfCount > 5)
                {
                    txt_tipInfo.gameObject.SetActive(true);
                    txt_tipInfo.text = "到达上限";
                    unDiamondNum.text = "已满";
                    selDiamondNum.text = "已满";
                }
                else
                {
                    txt_tipInfo.gameObject.SetActive(false);                   
                }
            }

            dicTransFrom.Add(name, tempList);
        }
    }
    #endregion

    /// <summary>
    /// 购买按钮
    /// </summary>
    /// <param name="btn"></param>
    private void OnBuyObject(Button btn)
    {
        // The card's controller holds everything the purchase needs. It was added to this same
        // button when the card was built.
        ShopGoodsController shopGoodsController = btn.GetComponent<ShopGoodsController>();
        #region 判断提示
        // Checks run in order: maxed tier, player level, gold, diamonds. The first failure shows
        // its hint and returns with nothing changed.
        if (shopGoodsController.shop_Level == 999)
        {
            WaitOpenHint.Instance.TextHint("已到购买上限");
            return;
        }
        if (MyData.player.Grade < shopGoodsController.shop_Level)
        {
            WaitOpenHint.Instance.TextHint("未到开放等级");
            return;
        }
        if (MyData.player.Gold < shopGoodsController.shop_costMonsy)
        {
            WaitOpenHint.Instance.TextHint("金币不足");
            return;
        }
        if (MyData.player.Diamond < shopGoodsController.shop_costDiamond)
        {
            WaitOpenHint.Instance.TextHint("钻石不足");
            return;
        }
        // Deducts both costs and pushes them through MyGDEController before the per-type branch
        // runs.
        MyData.player.Diamond -= shopGoodsController.shop_costDiamond;
        MyData.player.Gold -= shopGoodsController.shop_costMonsy;
        MyGDEController.ChangeDiamond();
        MyGDEController.ChangeGold();

        // Reloads counts from the database, so the caps below and the slot indices the Buy methods
        // use reflect what is actually placed.
        Init_Date();
        #endregion 判断提示
        // Each cap is its point table's length minus one: bio > 5 for six points, material > 2 for
        // three, build > 11 for twelve. This keeps the slot index inside its table.
        switch (shopGoodsController.shop_goodsType)
        {
            case GoodsType.bioShelf:
                {
                    if (BioShelfCount > 5)
                    {
                        WaitOpenHint.Instance.TextHint("达到场地放置上限");
                        return;
                    }
                    BuBioShelfGoods(shopGoodsController);

                    BioShelfCount = BioShelfCount + 1;//生物缓存数据库自增，到下一次重新获取
                }
                break;
            case GoodsType.materialShelf_0:
                {
                    if (MaterialShelfCount_0 > 2)
                    {
                        WaitOpenHint.Instance.TextHint("达到场地放置上限");
                        return;
                    }
                    BuyMaterialShelf_0(shopGoodsController);                
                    MaterialShelfCount_0 = MaterialShelfCount_0 + 1;//材料缓存数据库自增，到下一次重新获取
                }
                break;
            case GoodsType.materialShelf_1:
                {
                    if (MaterialShelfCount_1 > 2)
                    {
                        WaitOpenHint.Instance.TextHint("达到场地放置上限");
                        return;
                    }
                    BuyMaterialShelf_1(shopGoodsController);                 
                    MaterialShelfCount_1 = MaterialShelfCount_1 + 1;
                }
                break;
            case GoodsType.materialShelf_2:
                {
                    if (MaterialShelfCount_2 > 2)
                    {
                        WaitOpenHint.Instance.TextHint("达到场地放置上限");
                        return;
                    }
                    BuyMaterialShelf_2(shopGoodsController);                    
                    MaterialShelfCount_2 = MaterialShelfCount_2 + 1;
                }
                break;
            case GoodsType.materialShelf_3:
                {
                    if (MaterialShelfCount_3 > 2)
                    {
                        WaitOpenHint.Instance.TextHint("达到场地放置上限");
                        return;
                    }
                    BuyMaterialShelf_3(shopGoodsController);                 
                    MaterialShelfCount_3 = MaterialShelfCount_3 + 1;
                }
                break;
            // Example: BuildCount 11 passes and uses the last of the twelve building points. At 12
            // the hint shows and the method returns.
            case GoodsType.build:
                {
                    if (BuildCount > 11)
                    {
                        WaitOpenHint.Instance.TextHint("达到场地放置上限");
                        return;
                    }
                    BuyBuild(shopGoodsController);

                    BuildCount = BuildCount + 1;//家园建筑缓存数据库自增，到下一次重新获取
                }
                break;
        }
        // Reached only after a placement: the panel closes itself through UIMgr. Any early return
        // above leaves it open.
        UIMgr.Instance.DestroyUI(gameObject.name);
    }
    #region 添加货架
    //生物货架属性赋值
    private void BuBioShelfGoods(ShopGoodsController shopGoodsController)
    {
        // Reads the bio shelf count from the database again, so the slot comes from stored
        // shelves. Example: three stored shelves place the new one at place_Bio_ShelfPoint[3].
        SqliteMethodImplementation.GetInstance().GetMyAllSellBioInfo();
        BioShelfCount = MyData.mySellBioDB.Count;//从数据库获取个数


        // Spawned from the pool under the object tagged sellBioShelf, then moved to the world
        // position of its map cell.
        GameObject go = MyPoolManager.instance.GetGameObj(shopGoodsController.shop_goodsPrefabs, GameObject.FindWithTag("sellBioShelf").transform);
        go.transform.position = new Vector3(MyData.dicMap[place_Bio_ShelfPoint[BioShelfCount]].X, MyData.dicMap[place_Bio_ShelfPoint[BioShelfCount]].Y, MyData.dicMap[place_Bio_ShelfPoint[BioShelfCount]].Z);
        // Resets the camera point's child offset and moves the camera point onto the new shelf, so
        // the view jumps to it.
        GameObject.FindWithTag("CameraPoint").transform.GetChild(0).localPosition = new Vector3(0, 0, -100);
        GameObject.FindWithTag("CameraPoint").transform.localPosition = new Vector3(MyData.dicMap[place_Bio_ShelfPoint[BioShelfCount]].X, MyData.dicMap[place_Bio_ShelfPoint[BioShelfCount]].Y, MyData.dicMap[place_Bio_ShelfPoint[BioShelfCount]].Z);
        // The cell is marked as an obstacle before CreateGrid, so the rebuilt pathfinding grid
        // excludes it.
        MyData.dicMap[place_Bio_ShelfPoint[BioShelfCount]].GridType = GridType.Obstacle;
        AStarMgr.Instance.CreateGrid();

        // Stores the shelf with the card id, its cell key and a zero third value.
        SqliteMethodImplementation.GetInstance().AddMySellBioShelfInfo(shopGoodsController.id, place_Bio_ShelfPoint[BioShelfCount],0);

        //数据打点  宠物站数量  selletinfo  表
        int num_PetStand = SqliteMethodImplementation.GetInstance().GetMyGaEventType_One(GaEventType.Num_PetStand);
        // Increments the stored counter and writes it back, then reports the new total through
        // ShowModule.
        num_PetStand = num_PetStand + 1;
        SqliteMethodImplementation.GetInstance().UpdateMyGaEventType_One(GaEventType.Num_PetStand, num_PetStand);
        ShowModule.Instance.Event(GaEventType.Num_PetStand, num_PetStand.ToString());

        // Named after the value GetSellBioID returns once the row is stored. AddBioShelf puts the
        // same call's result into the script's id.
        go.name = SqliteMethodImplementation.GetInstance().GetSellBioID().ToString();

        AddBioShelf(go, shopGoodsController);
    }

   
    /// <summary>
    /// Uses MaterialShelfCount_0 as the slot without reading it again, because OnBuyObject's
    /// Init_Date call has just refreshed it and the caller increments it afterwards. It then
    /// spawns, positions, moves the camera, marks the obstacle, rebuilds the grid, stores the row
    /// and reports the counter.
    /// </summary>
    private void BuyMaterialShelf_0(ShopGoodsController shopGoodsController)
    {
        GameObject go = MyPoolManager.instance.GetGameObj(shopGoodsController.shop_goodsPrefabs, GameObject.FindWithTag("sellMaterialShelf").transform);
        go.transform.position = new Vector3(MyData.dicMap[place_Material_ShelfPoint_0[MaterialShelfCount_0]].X, MyData.dicMap[place_Material_ShelfPoint_0[MaterialShelfCount_0]].Y, MyData.dicMap[place_Material_ShelfPoint_0[MaterialShelfCount_0]].Z);
        GameObject.FindWithTag("CameraPoint").transform.GetChild(0).localPosition = new Vector3(0, 0, -100);
        GameObject.FindWithTag("CameraPoint").transform.localPosition = new Vector3(MyData.dicMap[place_Material_ShelfPoint_0[MaterialShelfCount_0]].X, MyData.dicMap[place_Material_ShelfPoint_0[MaterialShelfCount_0]].Y, MyData.dicMap[place_Material_ShelfPoint_0[MaterialShelfCount_0]].Z);
        MyData.dicMap[place_Material_ShelfPoint_0[MaterialShelfCount_0]].GridType = GridType.Obstacle;
        AStarMgr.Instance.CreateGrid();
        // Stores the shelf goods id with its cell key, so a later load can put it back in the same
        // slot.
        SqliteMethodImplementation.GetInstance().AddMySellMaterialShelfInfo(shopGoodsController.shop_Shelf_goodsId, place_Material_ShelfPoint_0[MaterialShelfCount_0], 0);
 
        //材料货架打点  物品area  selletinfo 表
        int num_Shelf = SqliteMethodImplementation.GetInstance().GetMyGaEventType_One(GaEventType.Num_Shelf);
        num_Shelf = num_Shelf + 1;
        SqliteMethodImplementation.GetInstance().UpdateMyGaEventType_One(GaEventType.Num_Shelf, num_Shelf);
        ShowModule.Instance.Event(GaEventType.Num_Shelf, num_Shelf.ToString());

        // Adds the sprite child and script and names the shelf after its material id.
        AddMaterialShelf(go, shopGoodsController);
        // The count has not been incremented yet: a value of 2 means this was the third shelf of
        // the kind, so the card now shows the cap message.
        if (MaterialShelfCount_0 >= 2)
        {
            shopGoodsController.txt_tipInfo.gameObject.SetActive(true);
            shopGoodsController.txt_tipInfo.text = "到达上限";
        }


    }

    /// <summary>
    /// Same steps as BuyMaterialShelf_0, using point table 1 and MaterialShelfCount_1.
    /// </summary>
    private void BuyMaterialShelf_1(ShopGoodsController shopGoodsController)
    {
        GameObject go = MyPoolManager.instance.GetGameObj(shopGoodsController.shop_goodsPrefabs, GameObject.FindWithTag("sellMaterialShelf").transform);
        go.transform.position = new Vector3(MyData.dicMap[place_Material_ShelfPoint_1[MaterialShelfCount_1]].X, MyData.dicMap[place_Material_ShelfPoint_1[MaterialShelfCount_1]].Y, MyData.dicMap[place_Material_ShelfPoint_1[MaterialShelfCount_1]].Z);
        GameObject.FindWithTag("CameraPoint").transform.GetChild(0).localPosition = new Vector3(0, 0, -100);
        GameObject.FindWithTag("CameraPoint").transform.localPosition = new Vector3(MyData.dicMap[place_Material_ShelfPoint_1[MaterialShelfCount_1]].X, MyData.dicMap[place_Material_ShelfPoint_1[MaterialShelfCount_1]].Y, MyData.dicMap[place_Material_ShelfPoint_1[MaterialShelfCount_1]].Z);
        MyData.dicMap[place_Material_ShelfPoint_1[MaterialShelfCount_1]].GridType = GridType.Obstacle;
        AStarMgr.Instance.CreateGrid();
        SqliteMethodImplementation.GetInstance().AddMySellMaterialShelfInfo(shopGoodsController.shop_Shelf_goodsId, place_Material_ShelfPoint_1[MaterialShelfCount_1], 0);

        //材料货架打点  物品area  selletinfo 表
        int num_Shelf = SqliteMethodImplementation.GetInstance().GetMyGaEventType_One(GaEventType.Num_Shelf);
        num_Shelf = num_Shelf + 1;
        SqliteMethodImplementation.GetInstance().UpdateMyGaEventType_One(GaEventType.Num_Shelf, num_Shelf);
        ShowModule.Instance.Event(GaEventType.Num_Shelf, num_Shelf.ToString());

        AddMaterialShelf(go, shopGoodsController);
        if (MaterialShelfCount_1 >= 2)
        {
            shopGoodsController.txt_tipInfo.gameObject.SetActive(true);
            shopGoodsController.txt_tipInfo.text = "到达上限";
        }
    }

    /// <summary>
    /// Same steps as BuyMaterialShelf_0, using point table 2 and MaterialShelfCount_2.
    /// </summary>
    private void BuyMaterialShelf_2(ShopGoodsController shopGoodsController)
    {
        GameObject go = MyPoolManager.instance.GetGameObj(shopGoodsController.shop_goodsPrefabs, GameObject.FindWithTag("sellMaterialShelf").transform);
        go.transform.position = new Vector3(MyData.dicMap[place_Material_ShelfPoint_2[MaterialShelfCount_2]].X, MyData.dicMap[place_Material_ShelfPoint_2[MaterialShelfCount_2]].Y, MyData.dicMap[place_Material_ShelfPoint_2[MaterialShelfCount_2]].Z);
        GameObject.FindWithTag("CameraPoint").transform.GetChild(0).localPosition = new Vector3(0, 0, -100);
        GameObject.FindWithTag("CameraPoint").transform.localPosition = new Vector3(MyData.dicMap[place_Material_ShelfPoint_2[MaterialShelfCount_2]].X, MyData.dicMap[place_Material_ShelfPoint_2[MaterialShelfCount_2]].Y, MyData.dicMap[place_Material_ShelfPoint_2[MaterialShelfCount_2]].Z);
        MyData.dicMap[place_Material_ShelfPoint_2[MaterialShelfCount_2]].GridType = GridType.Obstacle;
        AStarMgr.Instance.CreateGrid();

        SqliteMethodImplementation.GetInstance().AddMySellMaterialShelfInfo(shopGoodsController.shop_Shelf_goodsId, place_Material_ShelfPoint_2[MaterialShelfCount_2], 0);

        //材料货架打点  物品area  selletinfo 表
        int num_Shelf = SqliteMethodImplementation.GetInstance().GetMyGaEventType_One(GaEventType.Num_Shelf);
        num_Shelf = num_Shelf + 1;
        SqliteMethodImplementation.GetInstance().UpdateMyGaEventType_One(GaEventType.Num_Shelf, num_Shelf);
        ShowModule.Instance.Event(GaEventType.Num_Shelf, num_Shelf.ToString());

        AddMaterialShelf(go, shopGoodsController);
        if (MaterialShelfCount_2 >= 2)
        {
            shopGoodsController.txt_tipInfo.gameObject.SetActive(true);
            shopGoodsController.txt_tipInfo.text = "到达上限";
        }
    }

    /// <summary>
    /// Same steps as BuyMaterialShelf_0, using point table 3 and MaterialShelfCount_3.
    /// </summary>
    private void BuyMaterialShelf_3(ShopGoodsController shopGoodsController)
    {
        GameObject go = MyPoolManager.instance.GetGameObj(shopGoodsController.shop_goodsPrefabs, GameObject.FindWithTag("sellMaterialShelf").transform);
        go.transform.position = new Vector3(MyData.dicMap[place_Material_ShelfPoint_3[MaterialShelfCount_3]].X, MyData.dicMap[place_Material_ShelfPoint_3[MaterialShelfCount_3]].Y, MyData.dicMap[place_Material_ShelfPoint_3[MaterialShelfCount_3]].Z);
        GameObject.FindWithTag("CameraPoint").transform.GetChild(0).localPosition = new Vector3(0, 0, -100);
        GameObject.FindWithTag("CameraPoint").transform.localPosition = new Vector3(MyData.dicMap[place_Material_ShelfPoint_3[MaterialShelfCount_3]].X, MyData.dicMap[place_Material_ShelfPoint_3[MaterialShelfCount_3]].Y, MyData.dicMap[place_Material_ShelfPoint_3[MaterialShelfCount_3]].Z);
        MyData.dicMap[place_Material_ShelfPoint_3[MaterialShelfCount_3]].GridType = GridType.Obstacle;
        AStarMgr.Instance.CreateGrid();

        SqliteMethodImplementation.GetInstance().AddMySellMaterialShelfInfo(shopGoodsController.shop_Shelf_goodsId, place_Material_ShelfPoint_3[MaterialShelfCount_3], 0);

        //材料货架打点  物品area  selletinfo 表
        int num_Shelf = SqliteMethodImplementation.GetInstance().GetMyGaEventType_One(GaEventType.Num_Shelf);
        num_Shelf = num_Shelf + 1;
        SqliteMethodImplementation.GetInstance().UpdateMyGaEventType_One(GaEventType.Num_Shelf, num_Shelf);
        ShowModule.Instance.Event(GaEventType.Num_Shelf, num_Shelf.ToString());

        AddMaterialShelf(go, shopGoodsController);
        if (MaterialShelfCount_3 >= 2)
        {
            shopGoodsController.txt_tipInfo.gameObject.SetActive(true);
            shopGoodsController.txt_tipInfo.text = "到达上限";
        }
    }
    #endregion

    //添加建筑
    private void BuyBuild(ShopGoodsController shopGoodsController)
    {
        // Reads the building count again, so the slot reflects stored buildings. Example: five
        // stored buildings use place_Build_Point[5].
        BuildCount = SqliteMethodImplementation.GetInstance().GetAllMyProductionBuilding().Count;
        GameObject go = MyPoolManager.instance.GetGameObj(shopGoodsController.shop_goodsPrefabs, GameObject.FindWithTag("sceneProductionBuild").transform);
        go.transform.position = new Vector3(MyData.dicMap[place_Build_Point[BuildCount]].X, MyData.dicMap[place_Build_Point[BuildCount]].Y, MyData.dicMap[place_Build_Point[BuildCount]].Z);
        GameObject.FindWithTag("CameraPoint").transform.GetChild(0).localPosition = new Vector3(0, 0, -100);//精灵
        GameObject.FindWithTag("CameraPoint").transform.localPosition = new Vector3(MyData.dicMap[place_Build_Point[BuildCount]].X, MyData.dicMap[place_Build_Point[BuildCount]].Y, MyData.dicMap[place_Build_Point[BuildCount]].Z);
        // The building script gets the tier id, which is also stored with the building number and
        // cell.
        AddBuildScript(go, System.Convert.ToInt32(shopGoodsController.id));

        SqliteMethodImplementation.GetInstance().AddOneMyProductionBuilding(System.Convert.ToInt32(shopGoodsController.id), shopGoodsController.shop_buildingNumberID, place_Build_Point[BuildCount],0);
        // Reports one building purchase for this tier id to the task system.
        MyTools.SaveDataBase_SystemTask(Task_EventType.ShoppingBuiling, 1, System.Convert.ToInt32(shopGoodsController.id));

        // Advances the card in place, because cached cards are not rebuilt. At three owned it
        // becomes maxed with 999. Otherwise level, cost and tier id move on. Example: building 2
        // going from one to two owned gets id (2-1)*3+2+1 = 6.
        shopGoodsController.haveNumber++;
        if (shopGoodsController.haveNumber >= 3)
        {
            shopGoodsController.shop_Level = 999;
        }
        else
        {
            shopGoodsController.shop_Level = MyDictionary.dicShopBuild[shopGoodsController.shop_buildingNumberID].openLevel[shopGoodsController.haveNumber];
            shopGoodsController.shop_costMonsy = MyDictionary.dicShopBuild[shopGoodsController.shop_buildingNumberID].costMoney[shopGoodsController.haveNumber];
            shopGoodsController.id = (shopGoodsController.shop_buildingNumberID - 1) * 3 + shopGoodsController.haveNumber + 1;
        }

        // Rewrites owned/limit and the tip. A next tier that is already unlocked keeps whatever
        // tip text it had before.
        shopGoodsController.txt_limt.text = shopGoodsController.haveNumber + "/" + shopGoodsController.limt;
        if (shopGoodsController.shop_Level == 999)
        {
            shopGoodsController.txt_tipInfo.text = "达到上限";
        }
        else if (shopGoodsController.shop_Level > MyData.player.Grade)
        {
            shopGoodsController.txt_tipInfo.text = shopGoodsController.shop_Level + "级解锁";
        }
    }


    //展示具体内容
    private void ShowAndHint(string name)
    {
        // Shows the list for the key and hides every other list. The key must already be in
        // dicTransFrom, or the dictionary lookup throws; every caller checks ContainsKey first.
        List<Transform> tran = dicTransFrom[name];
        for (int j = 0; j < tran.Count; j++)
        {
            tran[j].gameObject.SetActive(true);
        }
        foreach (string ty in dicTransFrom.Keys)
        {
            tran = dicTransFrom[ty];
            if (!ty.Equals(name))
            {
                for (int k = 0; k < tran.Count; k++)
                {
                    tran[k].gameObject.SetActive(false);
                }
            }
        }
    }
    //隐藏所有内容
    private void HintAll()
    {
        // Hides every stored list. The build methods call it before adding a new list, so old
        // cards do not stay visible.
        foreach (string ty in dicTransFrom.Keys)
        {
            List<Transform> tran = dicTransFrom[ty];
            for (int k = 0; k < tran.Count; k++)
            {
                tran[k].gameObject.SetActive(false);
            }
        }
    }

    #region 通用按钮播放动画和添加监听

    private void ButtonDownEvent(GameObject go)
    {
        // Ignored while two or more fingers are down, so a pinch never arms a purchase or changes
        // currentDownGo.
        if (Input.touchCount <= 1)
        {
            currentDownGo = go;

            if (!go.name.Equals("GrayBackground"))
            {
                // Plays a click sound for every pressed button except GrayBackground.
                MusicController.instance.PlayPointMusic(20001);
            }

            ButtonDownAnim(go);
            // Arms both the click and the release animation for this press.
            isCanExecuteClickEvent = true;
            isCanPlayUpAnim = true;
        }
               
    }
    private void ButtonUpEvent(GameObject go)
    {
        // Releasing plays the up animation once but leaves the click armed, so the onClick that
        // follows the release can still buy.
        if (isCanPlayUpAnim)
        {
            ButtonUpAnim(currentDownGo);
            isCanPlayUpAnim = false;
        }

    }
    private void ButtonExitEvent(GameObject go)
    {
        // Leaving the button both releases it and disarms the click, so dragging off a card
        // cancels the purchase.
        if (isCanPlayUpAnim)
        {
            ButtonUpAnim(currentDownGo);
            isCanPlayUpAnim = false;
            isCanExecuteClickEvent = false;
        }

    }

    private void AddDownUpAndExitEvent(Button button)
    {
        // Each handler is assigned with '=', which replaces any handler of the same kind already
        // on that object.
        EventTriggerListener.Get(button.gameObject).onDown = this.ButtonDownEvent;
        EventTriggerListener.Get(button.gameObject).onUp = this.ButtonUpEvent;
        EventTriggerListener.Get(button.gameObject).onExit = this.ButtonExitEvent;
    }

    private void ButtonDownAnim(GameObject go)
    {
        // The name picks the effect. Close and background buttons get none, and buy buttons swap
        // child 0 for child 1. Anything else plays the ButtonOnclickDown clip and needs an
        // Animation component.
        if (go.name.Equals("CloseButton") || go.name.Equals("GrayBackground"))
        {
            //不播放动画
        }
        else if (go.name.Equals("BuyButton"))
        {
            go.transform.GetChild(0).gameObject.SetActive(false);
            go.transform.GetChild(1).gameObject.SetActive(true);
        }
        else if (go.name.Equals("ChooseBioImageItem"))
        {
            //不播放动画
        }
        else
        {
            go.transform.GetComponent<Animation>().Play("ButtonOnclickDown");
        }
    }

    private void ButtonUpAnim(GameObject go)
    {
        // currentDownGo is null until the first press, and Update can call this on multi-touch
        // before any press.
        if (go==null)
        {
            return;
        }

        if (go.name.Equals("CloseButton") || go.name.Equals("GrayBackground"))
        {
            //不播放动画
        }
        else if (go.name.Equals("DestoryBiologyButton") || go.name.Equals("BuyButton"))
        {
            // Also covers DestoryBiologyButton, which the down animation does not list, and
            // restores the normal child.
            go.transform.GetChild(0).gameObject.SetActive(true);
            go.transform.GetChild(1).gameObject.SetActive(false);
        }
        else if (go.name.Equals("ChooseBioImageItem"))
        {
            //不播放动画
        }
        else
        {
            // Any other name plays the ButtonOnclickUp clip, again needing an Animation component
            // on the button.
            go.transform.GetComponent<Animation>().Play("ButtonOnclickUp");
        }
    }
    #endregion

    #region 初始化按钮
    protected override void OnInit()
    {
        base.OnInit();
        // Loaded before FindButton opens tab 2, so the owned-building data is in place before any
        // building card is built.
        SqliteMethodImplementation.GetInstance().GetBuildHaveDic();
        // Order matters: FindButton ends by clicking tab 2, which uses the labels from FindText
        // and InterfaceNotOpen from GetTransform.
        FindText();

        GetTransform();
        FindButton();
        InitDate();
    }

    private void GetTransform()
    {
        // Paths are fixed relative to the panel root. If a child is missing, Find returns null and
        // the later use fails.
        trans_CommodityItemContent = transform.Find("GoodsController/SaleArea/CommodityScroll/Viewport/CommodityItemContent");
        myScrollViewNew = transform.Find("GoodsController/SaleArea/CommodityScroll").GetComponent<MyScrollViewNew>();
        InterfaceNotOpen = transform.Find("GoodsController/SaleArea/InterfaceNotOpen");
    }

    private void FindText()
    {
        txt_Button_Text_Sel = new Text[7];
        txt_Button_Text_UnSel = new Text[7];

        for (int i = 0; i < 7; i++)
        {
            // Each BigTypeButtonsText child holds an unselected label under child 0 and a selected
            // label under child 1.
            txt_Button_Text_Sel[i] = transform.Find("GoodsController/BigTypeButtonsText").GetChild(i).GetChild(1).GetChild(0).GetComponent<Text>();
            txt_Button_Text_UnSel[i] = transform.Find("GoodsController/BigTypeButtonsText").GetChild(i).GetChild(0).GetChild(0).GetComponent<Text>();
        }

        txt_Gold = transform.Find("GoldDiamondAndLoveText/Gold/GoldNumber").GetComponent<Text>();
        txt_Diamond = transform.Find("GoldDiamondAndLoveText/Diamond/DiamondNumber").GetComponent<Text>();
        txt_peopleValue = transform.Find("GoldDiamondAndLoveText/Love/LoveNumber").GetComponent<Text>();

    }

    private void FindButton()
    {
        // Six left and seven top buttons are read from their containers in child order, the same
        // order their sibling indices use.
        btns_Left = new Button[6];
        btns_top = new Button[7];


        for (int i = 0; i < 6; i++)
        {
            btns_Left[i] = transform.Find("GoodsController/SaleArea/SmallTypeButtons").GetChild(i).GetComponent<Button>();
        }
        for (int i = 0; i < 7; i++)
        {
            btns_top[i] = transform.Find("GoodsController/BigTypeButtons").GetChild(i).GetComponent<Button>();
        }
        btn_Close = transform.Find("CloseButton").GetComponent<Button>();
        btn_FindEgg = transform.Find("BuyEgg").GetComponent<Button>();
        // Opens the egg panel under the prompt canvas with this panel as listener, then destroys
        // this panel.
        btn_FindEgg.onClick.AddListener(() => {
            UIMgr.Instance.ShowUI("BuyEggPrefab2018", typeof(BuyEggNew), "Canvas/MainCanvas/Prompt", this, null, false);
            UIMgr.Instance.DestroyUI(this.name);
        });

        for (int i = 0; i < btns_top.Length; i++)
        {
            // Copied into a per-iteration local, so each listener captures its own button instead
            // of the shared loop variable.
            Button btn = btns_top[i];
            btn.onClick.AddListener(() =>
            {

                OnTopButtonOnClick(btn);
            });
        }
        for (int i = 0; i < 6; i++)
        {
            Button btn = btns_Left[i];
            btn.onClick.AddListener(() =>
            {

                OnLeftButtonOnClick(btn);
            });
        }
       
        // Resets the camera point's child offset, which OnEnable had moved, then destroys the
        // panel.
        btn_Close.onClick.AddListener(() =>//关闭按钮
        {
            GameObject.FindWithTag("CameraPoint").transform.GetChild(0).localPosition = new Vector3(0, 0, -100);
            UIMgr.Instance.DestroyUI(transform.name);

        });

        // Gives btn_Current_Left a non-null value before the first tab click runs.
        btn_Current_Left = btns_top[2];
        OnTopButtonOnClick(btns_top[2]);
    }



    //初始化时自动加载
    private void InitDate()
    {

        // The gold and diamond labels are written here once, when the panel initialises.
        txt_Gold.text = MyData.player.Gold.ToString();
        txt_Diamond.text = MyData.player.Diamond.ToString();


    }
    #endregion

    #region 添加脚本

    //给家园建筑添加脚本
    void AddBuildScript(GameObject gameObj, int id)//家园建筑ID
    {
        // Gives the placed building its tier id through ProductionBuildingNew.BuildingID.
        ProductionBuildingNew product = gameObj.AddComponent<ProductionBuildingNew>();
        product.BuildingID = id;
    }


    //给材料货架添加脚本
    void AddMaterialShelf(GameObject gameObj, ShopGoodsController shopGoodsController)
    {
        // Adds a pooled MaterialSprite child under the shelf, then names the shelf after the id
        // that GetMaterialID returns.
        GameObject sprite = MyPoolManager.instance.GetGameObj("MaterialSprite", gameObj.transform);
        MySellMaterialScript ms = gameObj.AddComponent<MySellMaterialScript>();

        ms.id = SqliteMethodImplementation.GetInstance().GetMaterialID();
        gameObj.name = ms.id.ToString();
    }

    void AddBioShelf(GameObject gameObj, ShopGoodsController shopGoodsController)
    {
        // New bio shelves start with BioID '0', zero money and shelf id 1. The id comes from
        // GetSellBioID, the same call BuBioShelfGoods uses for the object's name.
        MySellBioScript ms = gameObj.AddComponent<MySellBioScript>();
        ms.id = SqliteMethodImplementation.GetInstance().GetSellBioID();
        ms.BioID = "0";
        ms.MoneyNum = 0;
        ms.shelfID = 1;
    }
    #endregion
}
