/*
 * Shop card for buying the next shop extension. It caches its child UI in Awake and fills text and
 * images from the assigned MyShopExtend entry in Start. On a valid click of its buy button it
 * charges gold, diamonds or friendship, writes the new shop size into shared game data, closes the
 * shop UI and deletes its own grid cell. Fflush decides whether the buy button or the unlock-level
 * text is shown, and it runs again each time the card is re-enabled after Start. Pressing the
 * product image or the introduce button shows an information popup until release, and the same
 * touch tracking as in MyShopping2018BuyGold cancels a press on a second finger or a 50-unit drag.
 */
using UnityEngine;
using UnityEngine.UI;

public class MyShopping2018Extend : MonoBehaviour {
    /// <summary>
    /// 传入字典
    /// </summary>
    public MyShopExtend extend;
    private string path_txt_TitleName = "ShopItem/TitleName";
    private string path_txt_Number_sel = "ShopItem/BuyAgainExpendButton/selectedImage/Number";
    private string path_txt_Number_unsel = "ShopItem/BuyAgainExpendButton/unselectedImage/Number";
    private string path_txt_Bottom = "ShopItem/Bottom";
    private string path_txt_TopHint = "ShopItem/TopHint";
    private string path_txt_ExtendSize = "ShopItem/ExtendSize";

    private string path_btn_IntroduceButton = "ShopItem/IntroduceButton";
    private string path_btn_CommodityImage = "ShopItem/CommodityImage";
    private string path_btn_BuyAgainExpendButton = "ShopItem/BuyAgainExpendButton";
    private string path_img_CommodityImage = "ShopItem/CommodityImage"; 
    private string path_img_costImg = "ShopItem/BuyAgainExpendButton"; 

    private Text txt_TitleName;
    private Text txt_Number_sel;
    private Text txt_Number_unsel;
    private Text txt_Bottom;
    private Text txt_ExtendSize;
    private Text txt_TopHint;
    private Button btn_IntroduceButton;
    private Button btn_CommodityImage;
    private Button btn_BuyAgainExpendButton;
    private Image img_CommodityImage;
    /// <summary>
    /// Cost icons inside the first two children of the buy button, filled by FindImage.
    /// </summary>
    private Image[] img_costImg = new Image[2];
    private GameObject currentDownGo = null;
    private bool isCanExecuteClickEvent = false;
    private bool isCanPlayUpAnim = true;
    float scrollView_X_MoveDiatance = 0;
    float scrollView_Y_MoveDiatance = 0;
    float lastScrollViewDataX = -10;
    int downFingerNum = 0;
    /// <summary>
    /// Set false in Start so OnEnable calls Fflush only on later enables; the first enable comes
    /// before Start, and there InitDate runs Fflush itself.
    /// </summary>
    private bool isFirst=true;
    // Use this for initialization
    void Awake() {
        Init();

    }
    void Start() {
        isFirst = false;
        InitDate();
    }

    void OnEnable() {
        if (!isFirst) {
            Fflush();
        }
        // Camera movement is switched off while this card is active and switched back on in
        // OnDisable.
        MyCameraCollerNew.Instance.IsCameraMove = false;
    }

    void OnDisable() {
        MyCameraCollerNew.Instance.IsCameraMove = true;
    }

    void Update() {
        // A second finger restores the pressed button once and blocks the pending click.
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
                // Example: y deltas of -30 then -25 sum to -55, whose absolute value reaches 50,
                // so the press is cancelled and both sums reset.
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
            // Both sums reset whenever no finger is down.
            scrollView_X_MoveDiatance = 0;
            scrollView_Y_MoveDiatance = 0;
        }

    }
    void ButtonDownEvent(GameObject go) {
        // A press that starts with several fingers down is ignored.
        if (Input.touchCount > 1) {
            return;
        }
        currentDownGo = go;
        if (!go.name.Equals("GrayBackground")) {
            MusicController.instance.PlayPointMusic(20001);
        }
        ButtonDownAnim(go);
        isCanExecuteClickEvent = true;
        isCanPlayUpAnim = true;
    }
    void ButtonUpEvent(GameObject go) {
        // Release leaves isCanExecuteClickEvent set, so the onClick that follows still runs
        // OnClickBuyExtend.
        if (isCanPlayUpAnim) {
            ButtonUpAnim(currentDownGo);
            isCanPlayUpAnim = false;
        }
    }
    void ButtonExitEvent(GameObject go) {
        // Leaving the button during a press cancels the click as well as restoring the look.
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
        // The product image and the introduce button both open the popup anchored at the pressed
        // transform and titled with the extension name. The product image shows hint_3, and the
        // introduce button shows hint_2 and hint_1 on two lines.
        if (go.name.Equals("CommodityImage")) {
            go.transform.GetComponent<Animation>().Play("ButtonOnclickDown");
            AllInformationPrompt2018.Instance.HintInformationShow(go.transform, MyDictionary.dicLanguageTable[extend.extendName][MyData.LanguageID],
                MyDictionary.dicLanguageTable[extend.extendHint_3][MyData.LanguageID], 60, 100, -100);
        }
        else if (go.name.Equals("IntroduceButton")) {
            go.transform.GetComponent<Animation>().Play("ButtonOnclickDown");

            AllInformationPrompt2018.Instance.HintInformationShow(go.transform, MyDictionary.dicLanguageTable[extend.extendName][MyData.LanguageID],
                MyDictionary.dicLanguageTable[extend.extendHint_2][MyData.LanguageID] + "\n" + MyDictionary.dicLanguageTable[extend.extendHint_1][MyData.LanguageID], 60, 100, -100);
        }
        else if (go.name.Equals("BuyAgainExpendButton") || go.name.Equals("特殊情况")) {
            // While held, the buy button hides its first child and shows its second; ButtonUpAnim
            // reverses this.
            go.transform.GetChild(0).gameObject.SetActive(false);
            go.transform.GetChild(1).gameObject.SetActive(true);
            go.transform.GetComponent<Animation>().Play("ButtonOnclickDown");
        }
    }
    void ButtonUpAnim(GameObject go) {
        // The popup is hidden on every release, exit or cancel before the null check, so it closes
        // even when no button is remembered.
        AllInformationPrompt2018.Instance.HintInformationHide();
        if (go == null) {
            return;
        }
        if (go.name.Equals("CommodityImage") || go.name.Equals("IntroduceButton")) {
            go.transform.GetComponent<Animation>().Play("ButtonOnclickUp");
        }
        else if (go.name.Equals("BuyAgainExpendButton") || go.name.Equals("特殊情况")) {
            go.transform.GetChild(0).gameObject.SetActive(true);
            go.transform.GetChild(1).gameObject.SetActive(false);
            go.transform.GetComponent<Animation>().Play("ButtonOnclickUp");
        }
    }
    /************Init**************/
    /// <summary>
    /// 初始化
    /// </summary>
    void Init() {
        // These lookups run in Awake, and a missing path throws; InitDate in Start depends on
        // them.
        FindText();
        FindButton();
        FindGameObject();
        FindTransform();
        FindImage();
    }
    void FindText() {

        txt_TitleName = transform.Find(path_txt_TitleName).GetComponent<Text>();
        txt_Number_sel = transform.Find(path_txt_Number_sel).GetComponent<Text>();
        txt_Number_unsel = transform.Find(path_txt_Number_unsel).GetComponent<Text>();
        txt_Bottom = transform.Find(path_txt_Bottom).GetComponent<Text>();
        txt_TopHint = transform.Find(path_txt_TopHint).GetComponent<Text>();
        txt_ExtendSize = transform.Find(path_txt_ExtendSize).GetComponent<Text>();

    }
    void FindButton() {
        btn_IntroduceButton = transform.Find(path_btn_IntroduceButton).GetComponent<Button>();
        // The product image path names the same object as img_CommodityImage, which carries both a
        // Button and an Image.
        btn_CommodityImage = transform.Find(path_btn_CommodityImage).GetComponent<Button>();
        btn_BuyAgainExpendButton = transform.Find(path_btn_BuyAgainExpendButton).GetComponent<Button>();
        AddDownUpAndExitEvent(btn_IntroduceButton);
        AddDownUpAndExitEvent(btn_CommodityImage);
        AddDownUpAndExitEvent(btn_BuyAgainExpendButton);
        // Only the buy button gets an onClick listener; the other two react through the pointer
        // callbacks alone.
        btn_BuyAgainExpendButton.onClick.AddListener(OnClickBuyExtend);
    }
    void FindGameObject() {
    }
    void FindTransform() {
    }
    void FindImage() {
        img_CommodityImage = transform.Find(path_img_CommodityImage).GetComponent<Image>();
        // Each cost icon sits three levels down inside one of the buy button's first two children,
        // so the held look and the released look both show the currency.
        img_costImg[0] = transform.Find(path_img_costImg).GetChild(0).GetChild(0).GetChild(0).GetComponent<Image>();
        img_costImg[1] = transform.Find(path_img_costImg).GetChild(1).GetChild(0).GetChild(0).GetComponent<Image>();
    }
    public void Failure() {
    }
    public void FiniSh(BaseUI ui) { }
    void InitDate() {
        Fflush();
        txt_TitleName.text = MyDictionary.dicLanguageTable[extend.extendName][MyData.LanguageID];
        txt_Number_unsel.text = extend.extendCostNum.ToString();
        txt_Number_sel.text = extend.extendCostNum.ToString();
        // The unlock text fills the extension's unlock level into a localized format string.
        txt_Bottom.text = string.Format(MyDictionary.dicLanguageTable["ProBio_ProLineOpenLevelHint"][MyData.LanguageID], extend.extendUnlockLevel);
        string str= string.Format(MyDictionary.dicLanguageTable["ShopExtendHint"][MyData.LanguageID], extend.extend_MaterialShelfNum, extend.extend_BioShelfNum);
        // The localized hint must contain a '+', which is turned into a line break, and any text
        // after a second '+' is dropped. With no '+', Split returns a single element and indexing
        // [1] throws.
        txt_TopHint.text = str.Split('+')[0]+"\n"+ str.Split('+')[1];
        // Example: row 6 and column 8 give "6x8".
        txt_ExtendSize.text = extend.extendRow + "x" + extend.extendColom;
        img_CommodityImage.sprite = MyPoolManager.instance.GetSprite(extend.extend_Pic);
        // The cost type picks currency icons from dicMyCurrency; cost types other than 1, 2 and 8
        // leave the icons unchanged.
        switch (extend.extendCostType) {
            case 1:
                img_costImg[0].sprite = MyPoolManager.instance.GetSprite(MyDictionary.dicMyCurrency[1].PicID);
                img_costImg[1].sprite = MyPoolManager.instance.GetSprite(MyDictionary.dicMyCurrency[1].PicID);
                break;
            case 2:
                img_costImg[0].sprite = MyPoolManager.instance.GetSprite(MyDictionary.dicMyCurrency[2].PicID);
                img_costImg[1].sprite = MyPoolManager.instance.GetSprite(MyDictionary.dicMyCurrency[2].PicID);
                break;
            case 8:
                img_costImg[0].sprite = MyPoolManager.instance.GetSprite(MyDictionary.dicMyCurrency[8].PicID);
                img_costImg[1].sprite = MyPoolManager.instance.GetSprite(MyDictionary.dicMyCurrency[2].PicID);
                break;
            default:
                break;
        }
    }

    public void Fflush() {
        // At or above the unlock level, the button is shown only when this extension's id is one
        // more than MyData.extendID. For example, 3 shows id 4 and hides any other id. Below the
        // unlock level nothing changes, so the state from the prefab or from an earlier call
        // stays.
        if (MyData.player.Grade >= extend.extendUnlockLevel) {
            if (MyData.extendID == extend.extendID - 1) {
                ShowButton();
            }
            else {
                HideButton();
            }
        }

    }

    void ShowButton() {
        btn_BuyAgainExpendButton.gameObject.SetActive(true);
        txt_Bottom.gameObject.SetActive(false);
    }
    void HideButton() {
        btn_BuyAgainExpendButton.gameObject.SetActive(false);
        txt_Bottom.gameObject.SetActive(true);
    }
    public void OnClickBuyExtend() {
        // Drops clicks whose press was cancelled by a second finger, a drag or a pointer exit.
        if (isCanExecuteClickEvent==false) {
            return;
        }
        // The guide manager is told about the click only when an instance exists.
        if (BeginnerGuidanceManager2018.instance != null) {
            BeginnerGuidanceManager2018.instance.OnClickButton(96);            
        }
        switch (extend.extendCostType) {
            case 1:
                // Each currency is checked before charging. With a cost of 500 and 400 gold, the
                // hint shows and nothing else happens. Otherwise the amount is deducted and the
                // matching MyGDEController call is made.
                if (extend.extendCostNum > MyData.player.Gold) {
                    WaitOpenHint.Instance.TextHint(MyDictionary.dicLanguageTable["GoldNotEnough_Text"][MyData.LanguageID]);
                    return;
                }
                MyData.player.Gold -= extend.extendCostNum;
                MyGDEController.ChangeGold();
                break;
            case 2:
                if (extend.extendCostNum > MyData.player.Diamond) {
                    WaitOpenHint.Instance.TextHint(MyDictionary.dicLanguageTable["DiamondNotEnough_Text"][MyData.LanguageID]);
                    return;
                }
                MyData.player.Diamond -= extend.extendCostNum;
                MyGDEController.ChangeDiamond();
                break;
            case 8:
                if (extend.extendCostNum > MyData.player.Friendship) {
                    WaitOpenHint.Instance.TextHint(MyDictionary.dicLanguageTable["FriendshipNotEnough_Text"][MyData.LanguageID]);
                    return;
                }
                MyData.player.Friendship -= extend.extendCostNum;
                MyGDEController.ChangeFriendShip();
                break;
        }
        Task_EventTypeSkip.instance.Skip(4, -1);
        // The new shop size is read from the entry after MyData.extendID, which under Fflush's
        // rule is this card's extension.
        MyData.shopItemRow_New = MyDictionary.dicShopExtend[MyData.extendID + 1].extendRow;
        MyData.shopItemColumn_New = MyDictionary.dicShopExtend[MyData.extendID + 1].extendColom;
        // Blocks a second click before the card is removed.
        isCanExecuteClickEvent = false;
        // Removes the head of the shared extension list.
        MyData.myShopping2018ExtendList.RemoveAt(0);
        MySceneShopScriptInit.instance.ExploreWall();
        MyShoppingActivity2018.instance.CloseUI();
        // The parent's local position is reset to the origin before this card's grid cell is
        // deleted.
        transform.parent.GetComponent<RectTransform>().localPosition = new Vector3(0, 0, 0);
        MyShoppingActivity2018.instance.DeleteGrid(gameObject);
    }
}
