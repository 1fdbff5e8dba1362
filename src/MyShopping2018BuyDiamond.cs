/*
 * Drives one shop card that sells a currency pack described by script. Awake finds the child
 * texts, buttons and images through the path strings and wires the press, release, exit and click
 * handlers. Start then fills in the title, price, amount and pictures. While the card is enabled,
 * camera movement through MyCameraCollerNew is turned off, and it is turned back on when the card
 * is disabled. Presses arm a click on a single finger and are disarmed by a 50-unit swipe, a
 * second finger or exit. Both buy buttons only show a text hint; no purchase or currency change
 * happens here.
 */
using UnityEngine;
using UnityEngine.UI;
public class MyShopping2018BuyDiamond : MonoBehaviour
{
    #region 变量
    /// <summary>
    /// Pack data; it must be set before Start, which reads its title key, cost, amount, currency ID
    /// and picture.
    /// </summary>
    public MyShopGoldOrDiamond script;
    private GameObject obj_CommodityHintBg;
    private GameObject obj_Discount;//折扣用的

    private Button btn_BuyGoldExpendButton;
    private Button btn_BuyDiamondExpendButton;

    private Text txt_TitleName;
    private Text txt_Commodity;
    private Text txt_SelectDiamond_Number;//花钱的数量
    private Text txt_UnSelectDiamond_Number;
    private Text txt_SelectGold_Number;
    private Text txt_UnSelectGold_Number;

    private Image img_CommodityImage;
    private Image img_CommodityImage2;

    /// <summary>
    /// Paths are relative to the card root and read once in Awake; a renamed child in the prefab
    /// needs the matching string changed here.
    /// </summary>
    string path_btn_BuyGoldExpendButton = "ShopItem/BuyGoldExpendButton";
    string path_btn_BuyDiamondExpendButton = "ShopItem/BuyDiamondExpendButton";
    string path_obj_CommodityHintBg = "ShopItem/CommodityImage";
    string path_obj_Discount = "ShopItem/Discount";

    string path_img_CommodityImage = "ShopItem/CommodityImage";
    string path_img_CommodityImage2 = "ShopItem/Commodity/CommodityImage";

    string path_txt_TitleName = "ShopItem/TitleName";
    string path_txt_Commodity = "ShopItem/Commodity";
    string path_txt_SelectDiamond_Number = "ShopItem/BuyDiamondExpendButton/selectedImage/Number";
    string path_txt_UnSelectDiamond_Number = "ShopItem/BuyDiamondExpendButton/unselectedImage/Number";
    string path_txt_SelectGold_Number = "ShopItem/BuyGoldExpendButton/selectedImage/Number";
    string path_txt_UnSelectGold_Number = "ShopItem/BuyGoldExpendButton/unselectedImage/Number";

    //按钮事件
    private GameObject currentDownGo;
    /// <summary>
    /// Armed by a single-finger press; OnClickDianmondBtn returns while it is false.
    /// </summary>
    private bool isCanExecuteClickEvent;
    private float scrollView_X_MoveDiatance;
    private float scrollView_Y_MoveDiatance;
    private int downFingerNum;
    /// <summary>
    /// Limits the release animation to once per press across the release, exit, swipe and
    /// multi-touch paths.
    /// </summary>
    bool isCanPlayUpAnim = true;
    float lastScrollViewDataX = -10;
    #endregion

    #region Unity回调
    private void Awake()
    {
        Init();
    }
    void Start()
    {
        InitData();
    }
    private void OnEnable()
    {
        // Stops camera movement while this card is active; OnDisable restores it, so the two must
        // stay paired.
        MyCameraCollerNew.Instance.IsCameraMove = false;
    }

    private void OnDisable()
    {
        MyCameraCollerNew.Instance.IsCameraMove = true;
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
            // Disarms the click on every frame while two or more fingers are down.
            isCanExecuteClickEvent = false;
        }
        //排除和多手指的冲突
        MyFingerController();
    }
    public void Failure()
    {

    }
    public void FiniSh(BaseUI ui)
    {
    }
    #endregion

    #region Method

    #region 排除和多个手指的冲突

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
                // Sums one finger's per-frame movement after a press; for example, y deltas of -30
                // and -25 give -55, whose absolute value passes 50 and cancels the click.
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
            // Totals reset whenever no finger is down, so each press starts counting from zero.
            scrollView_X_MoveDiatance = 0;
            scrollView_Y_MoveDiatance = 0;
        }
    }
    #endregion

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

        // The release paths animate this remembered object instead of their own argument.
        currentDownGo = go;
        if (!go.name.Equals("GrayBackground"))
        {
            MusicController.instance.PlayPointMusic(20001);
        }
        ButtonDownAnim(go);
        isCanExecuteClickEvent = true;
        isCanPlayUpAnim = true;
    }

    /// <summary>
    /// 按钮按起事件
    /// </summary>
    /// <param name="go"></param>
    private void ButtonUpEvent(GameObject go)
    {
        // A release keeps the click armed; only exit, a swipe or a second finger disarm it.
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
        // Only the two buy buttons animate on press: the down clip plays and child 0 hides while
        // child 1 shows; ButtonUpAnim reverses the swap.
        if (go.name.Equals("BuyGoldExpendButton") || go.name.Equals("BuyDiamondExpendButton"))
        {
            go.transform.GetComponent<Animation>().Play("ButtonOnclickDown");
            go.transform.GetChild(0).gameObject.SetActive(false);
            go.transform.GetChild(1).gameObject.SetActive(true);
        }
    }

    private void ButtonUpAnim(GameObject go)
    {
        // Null before the first press, which the release paths can reach when a second finger
        // lands.
        if (go == null || go.name.Equals("特殊情况"))
            return;
        if (go.name.Equals("BuyGoldExpendButton") || go.name.Equals("BuyDiamondExpendButton"))
        {
            go.transform.GetComponent<Animation>().Play("ButtonOnclickUp");
            go.transform.GetChild(0).gameObject.SetActive(true);
            go.transform.GetChild(1).gameObject.SetActive(false);
        }
    }
    #endregion

    //=================================

    private void Init()
    {
        // Runs from Awake, so the references exist before InitData reads them in Start.
        FindText();
        FindButton();
        FindGameObject();
        FindTransform();
        FindImage();
    }

    private void FindText()
    {
        txt_TitleName = transform.Find(path_txt_TitleName).GetComponent<Text>();
        txt_Commodity = transform.Find(path_txt_Commodity).GetComponent<Text>();

        txt_SelectDiamond_Number = transform.Find(path_txt_SelectDiamond_Number).GetComponent<Text>();
        txt_UnSelectDiamond_Number = transform.Find(path_txt_UnSelectDiamond_Number).GetComponent<Text>();

        txt_SelectGold_Number = transform.Find(path_txt_SelectGold_Number).GetComponent<Text>();
        txt_UnSelectGold_Number = transform.Find(path_txt_UnSelectGold_Number).GetComponent<Text>();
    }

    private void FindButton()
    {
        btn_BuyGoldExpendButton = transform.Find(path_btn_BuyGoldExpendButton).GetComponent<Button>();
        btn_BuyDiamondExpendButton = transform.Find(path_btn_BuyDiamondExpendButton).GetComponent<Button>();

        // Both buttons share the press, release and exit handlers, while their clicks go to
        // separate handlers.
        AddDownUpAndExitEvent(btn_BuyGoldExpendButton);
        AddDownUpAndExitEvent(btn_BuyDiamondExpendButton);

        btn_BuyGoldExpendButton.onClick.AddListener(OnClickGoldBtn);
        btn_BuyDiamondExpendButton.onClick.AddListener(OnClickDianmondBtn);
    }

    private void FindGameObject()
    {
        obj_CommodityHintBg = transform.Find(path_obj_CommodityHintBg).gameObject;
        obj_Discount = transform.Find(path_obj_CommodityHintBg).gameObject;
    }

    private void FindTransform()
    {

    }

    private void FindImage()
    {
        img_CommodityImage = transform.Find(path_img_CommodityImage).GetComponent<Image>();
        img_CommodityImage2 = transform.Find(path_img_CommodityImage2).GetComponent<Image>();
    }

    /// <summary>
    /// 选择花钱或者花钻石，初始化数据
    /// </summary>
    private void InitData()
    {
        // Only the diamond-priced button is shown; both of its states get costNum followed by 元 as
        // the price text.
        btn_BuyGoldExpendButton.gameObject.SetActive(false);
        btn_BuyDiamondExpendButton.gameObject.SetActive(true);
        txt_TitleName.text = MyDictionary.dicLanguageTable[script.title][MyData.LanguageID];
        txt_SelectDiamond_Number.text = script.costNum.ToString() + "元";
        txt_UnSelectDiamond_Number.text = script.costNum.ToString() + "元";
        // The amount the pack gives, turned into text by string concatenation.
        txt_Commodity.text = script.harvestNum + "";
        // The small icon beside the amount is the currency picture from dicMyCurrency[moneyID];
        // the large picture is the pack's own picID.
        img_CommodityImage2.sprite = MyPoolManager.instance.GetSprite(MyDictionary.dicMyCurrency[script.moneyID].PicID);
        img_CommodityImage.sprite = MyPoolManager.instance.GetSprite(script.picID);
    }

    /// <summary>
    /// 点击花钱购买的按钮
    /// </summary>
    public void OnClickGoldBtn()
    {
        // Shows a fixed hint and buys nothing.
        WaitOpenHint.Instance.TextHint("测试期间暂时不能购买！");
    }
    /// <summary>
    /// 点击花钻石购买的按钮
    /// </summary>
    public void OnClickDianmondBtn()
    {
        // After a swipe, a second finger or exit following the press, even the hint is skipped.
        if (!isCanExecuteClickEvent)
            return;

        WaitOpenHint.Instance.TextHint("测试期间暂时不能购买！");
    }
    #endregion
}
