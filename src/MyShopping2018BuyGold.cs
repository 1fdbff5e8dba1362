/*
 * Shop card for buying a currency pack. It caches its child UI elements in Awake, fills them from
 * the assigned MyShopGoldOrDiamond entry in Start, and shows a fixed text hint when its gold or
 * diamond button is clicked. Pointer down, up and exit callbacks drive a pressed look on the two
 * buy buttons. Update follows raw touches so that a second finger or a drag of 50 units cancels a
 * press. The flags isCanExecuteClickEvent and isCanPlayUpAnim, together with currentDownGo, are
 * the state shared between the pointer callbacks, the touch tracking and the click handlers.
 */
using UnityEngine;
using UnityEngine.UI;

public class MyShopping2018BuyGold : MonoBehaviour {
    /// <summary>
    /// 传入字典
    /// </summary>
    public MyShopGoldOrDiamond script;


    private string path_btn_BuyGoldExpendButton = "ShopItem/BuyGoldExpendButton";
    private string path_btn_BuyDiamondExpendButton="ShopItem/BuyDiamondExpendButton";
    
    private string path_obj_CommodityHintBg = "ShopItem/CommodityImage";
    private string path_obj_Discount = "ShopItem/Discount";
    
    private string path_img_CommodityImage = "ShopItem/CommodityImage";
    private string path_img_CommodityImage2 = "ShopItem/Commodity/CommodityImage";

    private string path_txt_TitleName = "ShopItem/TitleName";
    private string path_txt_Commodity = "ShopItem/Commodity";
    private string path_txt_SelectDiamond_Number = "ShopItem/BuyDiamondExpendButton/selectedImage/Number";
    private string path_txt_UnSelectDiamond_Number = "ShopItem/BuyDiamondExpendButton/unselectedImage/Number";    
    private string path_txt_SelectGold_Number = "ShopItem/BuyGoldExpendButton/selectedImage/Number";
    private string path_txt_UnSelectGold_Number = "ShopItem/BuyGoldExpendButton/unselectedImage/Number";
    private Button btn_BuyGoldExpendButton;
    private Button btn_BuyDiamondExpendButton;
    private GameObject obj_CommodityHintBg;
    private GameObject obj_Discount;

    private Text txt_TitleName;
    private Text txt_Commodity;
    private Text txt_SelectDiamond_Number;
    private Text txt_UnSelectDiamond_Number;
    private Text txt_SelectGold_Number;
    private Text txt_UnSelectGold_Number;
    private Image img_CommodityImage;
    private Image img_CommodityImage2;
    /// <summary>
    /// Button that received the last accepted pointer down; the up, exit and cancel paths restore
    /// this object rather than the one passed to them.
    /// </summary>
    private GameObject currentDownGo=null;
    /// <summary>
    /// Set on pointer down and cleared by a second finger, a drag or a pointer exit; OnClickGoldBtn
    /// does nothing unless it is still set.
    /// </summary>
    private bool isCanExecuteClickEvent = false;
    /// <summary>
    /// True while a press is active and its released look has not been restored yet, so
    /// ButtonUpAnim runs only once per press.
    /// </summary>
    private bool isCanPlayUpAnim = true;
    float scrollView_X_MoveDiatance = 0;
    float scrollView_Y_MoveDiatance = 0;
    float lastScrollViewDataX = -10;
    int downFingerNum = 0;
    // Use this for initialization
    void Awake() {
        Init();

    }
    void Start() {
        InitData();
    }

    void OnEnable() {
        // Camera movement is switched off while the card is active so touches on it do not also
        // move the camera; OnDisable switches it back on.
        MyCameraCollerNew.Instance.IsCameraMove = false;
    }

    void OnDisable() {
        MyCameraCollerNew.Instance.IsCameraMove = true;
    }

    void Update() {
        // A second finger cancels any press: the button is restored once, and the pending click is
        // blocked on every frame with more than one touch.
        if (Input.touchCount > 1) {//有多指	
            if (isCanPlayUpAnim) {
                ButtonUpAnim(currentDownGo);
                isCanPlayUpAnim = false;
            }
            isCanExecuteClickEvent = false;
        }
        MyFingerController();
    }
    /// <summary>
    /// 手指控制器
    /// </summary>
    public void MyFingerController() {
        if (Input.touchCount > 1) {//有多指	
            if (isCanPlayUpAnim) {
                ButtonUpAnim(currentDownGo);
                isCanPlayUpAnim = false;
                isCanExecuteClickEvent = false;
            }
        }
        else if (Input.touchCount == 1) {


            if (isCanPlayUpAnim) {
                // Drag is summed only while a press is active. Example: x deltas of 20, 20 and 15
                // give 55 on the third frame, which reaches 50, so the press is cancelled and both
                // sums restart from zero.
                scrollView_X_MoveDiatance += Input.touches[0].deltaPosition.x;
                scrollView_Y_MoveDiatance += Input.touches[0].deltaPosition.y;

                if (Mathf.Abs(scrollView_X_MoveDiatance) >= 50 || Mathf.Abs(scrollView_Y_MoveDiatance) >= 50) {//如果滚动中取消按钮的事件
                    isCanExecuteClickEvent = false;
                    isCanPlayUpAnim = false;
                    ButtonUpAnim(currentDownGo);
                    scrollView_X_MoveDiatance = 0;
                    scrollView_Y_MoveDiatance = 0;
                }
            }
        }
        else {//没动
            // With no touch both sums reset, so the next press starts counting from zero.
            scrollView_X_MoveDiatance = 0;
            scrollView_Y_MoveDiatance = 0;
        }

    }
    void ButtonDownEvent(GameObject go) {
        // A press that starts while more than one finger is down is ignored and leaves the
        // previous state unchanged.
        if (Input.touchCount > 1) {
            return;
        }
        currentDownGo = go;
        if (!go.name.Equals("GrayBackground")) {
            // The press sound plays for every pressed object except one named GrayBackground.
            MusicController.instance.PlayPointMusic(20001);
        }
        ButtonDownAnim(go);
        isCanExecuteClickEvent = true;
        isCanPlayUpAnim = true;
    }
    void ButtonUpEvent(GameObject go) {
        // Release restores the look but leaves isCanExecuteClickEvent set, so the Button's onClick
        // that follows the release still runs its handler.
        if (isCanPlayUpAnim) {
            ButtonUpAnim(currentDownGo);
            isCanPlayUpAnim = false;
        }
    }
    void ButtonExitEvent(GameObject go) {
        // Leaving the button during a press restores its look and also cancels the click.
        if (isCanPlayUpAnim) {
            ButtonUpAnim(currentDownGo);
            isCanPlayUpAnim = false;
            isCanExecuteClickEvent = false;
        }
    }
    void AddDownUpAndExitEvent(Button button) {
        EventTriggerListener.Get(button.gameObject).onDown = ButtonDownEvent;
        EventTriggerListener.Get(button.gameObject).onUp = ButtonUpEvent;
        EventTriggerListener.Get(button.gameObject).onExit = ButtonExitEvent;
    }
    void ButtonDownAnim(GameObject go) {
        if (go.name.Equals("特殊情况") || go.name.Equals("特殊情况")) {
            return;
        }
       // Only the two buy buttons react: their down animation plays, the first child is hidden and
       // the second is shown; ButtonUpAnim swaps them back.
       if (go.name.Equals("BuyGoldExpendButton") || go.name.Equals("BuyDiamondExpendButton")) {
            go.transform.GetComponent<Animation>().Play("ButtonOnclickDown");

            go.transform.GetChild(0).gameObject.SetActive(false);
            go.transform.GetChild(1).gameObject.SetActive(true);

        }
    }
    void ButtonUpAnim(GameObject go) {
        // currentDownGo is null until the first press, so the up path returns early in that case.
        if (go == null || go.name.Equals("特殊情况")) {
            return;
        }
       if (go.name.Equals("BuyGoldExpendButton") || go.name.Equals("BuyDiamondExpendButton")) {
            go.transform.GetComponent<Animation>().Play("ButtonOnclickUp");

            go.transform.GetChild(0).gameObject.SetActive(true);
            go.transform.GetChild(1).gameObject.SetActive(false);
        }
    }
    /************Init**************/
    /// <summary>
    /// 初始化
    /// </summary>
    void Init() {
        // The Find methods look up fixed paths under this transform, and a missing path throws;
        // they run in Awake so the references exist before InitData runs in Start.
        FindText();
        FindButton();
        FindGameObject();
        FindTransform();
        FindImage();
    }
    void FindText() {

        txt_TitleName = transform.Find(path_txt_TitleName).GetComponent<Text>();
        txt_Commodity = transform.Find(path_txt_Commodity).GetComponent<Text>();
        txt_SelectDiamond_Number = transform.Find(path_txt_SelectDiamond_Number).GetComponent<Text>();
        txt_UnSelectDiamond_Number = transform.Find(path_txt_UnSelectDiamond_Number).GetComponent<Text>();
        txt_SelectGold_Number = transform.Find(path_txt_SelectGold_Number).GetComponent<Text>();
        txt_UnSelectGold_Number = transform.Find(path_txt_UnSelectGold_Number).GetComponent<Text>();

    }
    void FindButton() {
        btn_BuyGoldExpendButton = transform.Find(path_btn_BuyGoldExpendButton).GetComponent<Button>();
        btn_BuyDiamondExpendButton = transform.Find(path_btn_BuyDiamondExpendButton).GetComponent<Button>();
        AddDownUpAndExitEvent(btn_BuyGoldExpendButton);
        AddDownUpAndExitEvent(btn_BuyDiamondExpendButton);
        // The onClick listeners are added next to the pointer callbacks; the click handlers depend
        // on the flags those callbacks set.
        btn_BuyGoldExpendButton.onClick.AddListener(OnClickGoldBtn);
        btn_BuyDiamondExpendButton.onClick.AddListener(OnClickDianmondBtn);
    }
    void FindGameObject() {
        obj_CommodityHintBg = transform.Find(path_obj_CommodityHintBg).gameObject;
        obj_Discount = transform.Find(path_obj_CommodityHintBg).gameObject;
    }
    void FindTransform() {
    }
    void FindImage() {
        img_CommodityImage = transform.Find(path_img_CommodityImage).GetComponent<Image>();
        img_CommodityImage2 = transform.Find(path_img_CommodityImage2).GetComponent<Image>();
    }
    public void Failure() {
    }
    public void FiniSh(BaseUI ui) { }
    void InitData() {
        // Only the gold button is shown; the diamond button is hidden.
        btn_BuyDiamondExpendButton.gameObject.SetActive(false);
        btn_BuyGoldExpendButton.gameObject.SetActive(true);
        // The title is a key into the language table, looked up for the current language.
        txt_TitleName.text = MyDictionary.dicLanguageTable[script.title][MyData.LanguageID];
        txt_Commodity.text = script.harvestNum.ToString();
        txt_SelectGold_Number.text = script.costNum + "";
        txt_UnSelectGold_Number.text = script.costNum + "";
        txt_Commodity.text = script.harvestNum + "";
        // The small image shows the picture of the currency given by moneyID; the main image uses
        // the item's own picID.
        img_CommodityImage2.sprite = MyPoolManager.instance.GetSprite(MyDictionary.dicMyCurrency[script.moneyID].PicID);
        img_CommodityImage.sprite = MyPoolManager.instance.GetSprite(script.picID); ;
        
    }

    public void OnClickGoldBtn() {
        // Clicks that follow a cancelled press (second finger, drag or exit) are dropped here.
        if (isCanExecuteClickEvent==false) {
            return;
        }
        WaitOpenHint.Instance.TextHint("测试期间暂时不能购买！");
    }
    public void OnClickDianmondBtn() {
        WaitOpenHint.Instance.TextHint("测试期间暂时不能购买！");
    }
}
