/*
 * Drives one shop entry for a display shelf. On Awake it finds its child texts, buttons and images
 * by fixed paths and hooks press, release and exit listeners onto the three buttons. On Start it
 * fills in the picture, price, currency icon and title from the assigned shelf. FFlush counts how
 * many of this shelf the player owns, picks the cap, and shows either the buy button or a reason
 * text; it runs again on every later OnEnable. Touch state shared by Update and the pointer
 * handlers decides whether a press still counts as a click, and a confirmed buy click hands this
 * entry and its shelf to the edit activity before a shelf controller is attached.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// My商店_展示台预制体（主要是用来控制显示和点击等事件）
/// </summary>
public class MyShopping2018BioShelf : MonoBehaviour {

    /// <summary>
    /// 引用当前展示台
    /// </summary>
    public MyShopBioShelf2018 shelf;
    /// <summary>
    /// Owned count: FFlush rebuilds it from warehouse entries plus placed shelves, and BuySuccess
    /// adds one to it.
    /// </summary>
    public int currentHaveNumber;
    /// <summary>
    /// Cap on the owned count: FFlush sets it to 6 when no shop extension is active, otherwise to
    /// the extension's shelf number.
    /// </summary>
    public int limt;
    private int price;


    #region 所有游戏物体对象
    private Button btn_BuyAgainExpendButton;
    private Button btn_CommodityImage;
    private Button btn_IntroduceButton;
    private Text txt_Title;
    private Text txt_HaveNumber;
    private Text txt_Bottom;
    private Text txt_CapacityNumber;
    private Text txt_Sel_Price;
    private Text txt_UnSel_Price;
    private Text txt_TopHint;

    private Image img_CommodityImage;
    private Image img_Money_unSel;
    private Image img_Money_Sel;


    /// <summary>
    /// The button from the last accepted press. Release, exit and multi-finger cancel all animate
    /// this object, not the one passed to the handler.
    /// </summary>
    private GameObject currentDownGo;
    #endregion


    #region 路径
    /// <summary>
    /// Paths are relative to this object's transform and are resolved once in Init; if a path is
    /// not found, the chained GetComponent call throws.
    /// </summary>
    private string path_btn_BuyAgainExpendButton = "ShopItem/BuyAgainExpendButton";
    private string path_btn_CommodityImage = "ShopItem/CommodityImage";
    private string path_btn_IntroduceButton = "ShopItem/IntroduceButton";
    private string path_txt_Title = "ShopItem/TitleName";
    private string path_txt_HaveNumber = "ShopItem/NumberOfPossession";
    private string path_txt_Bottom = "ShopItem/Bottom";
    private string path_txt_CapacityNumberm = "ShopItem/CapacityNumber";
    /// <summary>
    /// Price texts for the two states of the buy button; the down and up animations switch which of
    /// these parents is active.
    /// </summary>
    private string path_txt_Sel_Price = "ShopItem/BuyAgainExpendButton/selectedImage/Number";
    private string path_txt_UnSel_Price = "ShopItem/BuyAgainExpendButton/unselectedImage/Number";
    private string path_txt_TopHint = "ShopItem/TopHint";
    /// <summary>
    /// Same path as the CommodityImage button, so the picture and that button are one object.
    /// </summary>
    private string path_img_CommodityImage = "ShopItem/CommodityImage";
    private string path_unselectedImage_Number_Image = "ShopItem/BuyAgainExpendButton/unselectedImage/Number/Image";
    private string path_selectedImage_Number_Image = "ShopItem/BuyAgainExpendButton/selectedImage/Number/Image";
    #endregion

    /// <summary>
    /// Stops OnEnable from refreshing on the first activation, because Start's InitDate already
    /// calls FFlush; every later enable refreshes through OnEnable.
    /// </summary>
    private bool isFirst = true;


    /// <summary>
    /// 是否能执行点击事件    BuyAgainExpendButton购买按钮   CommodityImage背包上的图片   IntroduceButton背包旁边的按钮
    /// </summary>
    private bool isCanExecuteClickEvent;
    /// <summary>
    /// 是否执行up动画
    /// </summary>
    private bool isCanPlayUpAnim = true;
    /// <summary>
    /// scrollView滑动的x值
    /// </summary>
    private float lastScrollViewDataX = -10;
    /// <summary>
    /// scrollView滑动的x值总和
    /// </summary>
    private float scrollView_X_MoveDiatance = 0;
    /// <summary>
    /// scrollView滑动的y值总和
    /// </summary>
    private float scrollView_Y_MoveDiatance = 0;
    /// <summary>
    /// 手指按下的数量
    /// </summary>
    private int downFingerNum;

    #region 主程 删

    #region built-in methods

    /// <summary>
    /// 所有脚本已经挂载完毕---》用于组件的初始化
    /// </summary>
    void Awake() {
        // Runs in Awake so every reference exists before OnEnable and Start use it.
        Init();
    }
    /// <summary>
    /// 物体显示后，在执行Update里的方法之前执行一次---》数据的初始化
    /// </summary>
    void Start() {
        InitDate();
        isFirst = false;
    }
    /// <summary>
    /// 当脚本处于可执行的状态时调用此方法
    /// </summary>
    void OnEnable() {
        // Refreshes the counts whenever the entry is shown again, so changes made while it was
        // hidden appear.
        if (!isFirst) {
            FFlush();
        }
        // Camera movement stays off while this entry is active; OnDisable turns it back on.
        MyCameraCollerNew.Instance.IsCameraMove = false;
    }
    /// <summary>
    /// 当脚本处于不可执行的状态时调用此方法
    /// </summary>
    void OnDisable() {
        MyCameraCollerNew.Instance.IsCameraMove = true;
    }
    /// <summary>
    /// 逐帧执行（可以在这里监听手机的状态，键盘的输入等）
    /// </summary>
    void Update() {
        #region 主程 code

        #region 多指的情况
        // Two or more fingers cancel the current press: the release animation plays once (guarded
        // by isCanPlayUpAnim), and clicks stay blocked until the next accepted press.
        if (Input.touchCount > 1) {
            if (isCanPlayUpAnim) {
                //执行up动画
                ButtonUpAnim(currentDownGo);
                isCanPlayUpAnim = false;
            }
            //按钮不能执行功能
            isCanExecuteClickEvent = false;
        }
        #endregion

        //手指控制
        MyFingerController();
        #endregion
    }

    /// <summary>
    /// 资源加载失败
    /// </summary>
    public void Failure() {
    }

    /// <summary>
    /// 资源加载成功
    /// </summary>
    /// <param name="ui">当前脚本挂载的UI对象</param>
    public void FiniSh(BaseUI ui) {
    }
    #endregion
    #endregion


    #region 主程 code
    /// <summary>
    /// 手指按住操作
    /// </summary>
    public void MyFingerController() {
        //多指的情况
        if (Input.touchCount > 1) {
            // Same cancel as in Update, except that here the click block is set only together with
            // the one-time animation.
            if (isCanPlayUpAnim) {
                //执行up动画
                ButtonUpAnim(currentDownGo);
                isCanPlayUpAnim = false;
                //按钮不能执行功能
                isCanExecuteClickEvent = false;
            }
        }
        //一个指头的情况
        else if (Input.touchCount == 1) {
            // Only while a press is live: finger movement since the press is summed on each axis.
            if (isCanPlayUpAnim) {
                scrollView_X_MoveDiatance += Input.touches[0].deltaPosition.x;
                scrollView_Y_MoveDiatance += Input.touches[0].deltaPosition.y;

                // A drag turns the press into a scroll. For example, x deltas of 20, 20 and 15 sum
                // to 55, which reaches 50, so the click is blocked, the release animation plays
                // once and the sums reset.
                if (Mathf.Abs(scrollView_X_MoveDiatance) >= 50 || Mathf.Abs(scrollView_Y_MoveDiatance) >= 50) {
                    isCanExecuteClickEvent = false;
                    isCanPlayUpAnim = false;

                    //执行up动画
                    ButtonUpAnim(currentDownGo);

                    scrollView_X_MoveDiatance = 0;
                    scrollView_Y_MoveDiatance = 0;
                }
            }
        } else {
            // With no touches the sums are cleared, so the next press starts counting from zero.
            scrollView_X_MoveDiatance = 0;
            scrollView_Y_MoveDiatance = 0;
        }
    }

    /// <summary>
    /// 按下事件
    /// </summary>
    /// <param name="go">当前点击按钮</param>
    void ButtonDownEvent(GameObject go) {
        // A press is accepted only with at most one finger. It records the button, plays the sound
        // unless the button is GrayBackground, and arms both the click and the release animation.
        if (Input.touchCount <= 1) {
            currentDownGo = go;

            if (!go.name.Equals("GrayBackground")) {
                MusicController.instance.PlayPointMusic(20001);
            }

            //执行Down动画
            ButtonDownAnim(go);

            //可以执行功能
            isCanExecuteClickEvent = true;
            //可以执行Up动画
            isCanPlayUpAnim = true;
        }
    }
    /// <summary>
    /// 抬起事件
    /// </summary>
    /// <param name="go">当前点击按钮</param>
    void ButtonUpEvent(GameObject go) {
        // Release only animates and leaves isCanExecuteClickEvent as it is, so a press that was
        // not cancelled still counts for the onClick handlers.
        if (isCanPlayUpAnim == true) {
            //执行Up动画
            ButtonUpAnim(currentDownGo);
            isCanPlayUpAnim = false;
        }
    }

    /// <summary>
    /// 退出事件
    /// </summary>
    /// <param name="go">当前点击按钮</param>
    void ButtonExitEvent(GameObject go) {
        // Dragging off the button cancels the press: animate once and block the click.
        if (isCanPlayUpAnim == true) {
            //播放up动画
            ButtonUpAnim(currentDownGo);
            isCanPlayUpAnim = false;

            //不能执行功能
            isCanExecuteClickEvent = false;
        }
    }

    /// <summary>
    /// Hooks the three pointer callbacks that feed the shared press state; the onClick handlers are
    /// added separately in FindButton.
    /// </summary>
    void AddDownUpAndExitEvent(Button button) {
        EventTriggerListener.Get(button.gameObject).onDown = ButtonDownEvent;
        EventTriggerListener.Get(button.gameObject).onUp = ButtonUpEvent;
        EventTriggerListener.Get(button.gameObject).onExit = ButtonExitEvent;
    }

    /// <summary>
    /// 按钮按下动画
    /// </summary>
    /// <param name="go">当前点击的GameObject</param>
    void ButtonDownAnim(GameObject go) {
        //含子物体的动画===================================================
        if (go.name.Equals("特殊情况")) {
            return;
        } else if (go.name.Equals("GrayBackground")) {
            return;
        }
        //含子物体的动画===================================================
        //======================================
        else if (go.name.Equals("BuyAgainExpendButton")) {
            // While pressed, the buy button swaps its first child off and its second child on;
            // ButtonUpAnim swaps them back.
            go.transform.GetComponent<Animation>().Play("ButtonOnclickDown");
            go.transform.GetChild(0).gameObject.SetActive(false);
            go.transform.GetChild(1).gameObject.SetActive(true);
        }
        //======================================
        //不含子物体的动画===================================================
        else if (go.name.Equals("CommodityImage")) {
            // Pressing the picture shows the shelf name and the shelf info text from the language
            // table in the shared hint popup; ButtonUpAnim hides it again.
            AllInformationPrompt2018.Instance.HintInformationShow(go.transform, MyDictionary.dicLanguageTable[shelf.shelfName][MyData.LanguageID],
                MyDictionary.dicLanguageTable[shelf.shelfInfo][MyData.LanguageID], 60, 100, -100, 1);
            go.transform.GetComponent<Animation>().Play("ButtonOnclickDown");
        } else if (go.name.Equals("IntroduceButton")) {
            // The introduce button shows the shelf name, plus the localized popularity label with
            // the required popularity appended.
            AllInformationPrompt2018.Instance.HintInformationShow(go.transform, MyDictionary.dicLanguageTable[shelf.shelfName][MyData.LanguageID],
                    MyDictionary.dicLanguageTable["PopularityLimt"][MyData.LanguageID] + shelf.needPopularity, 60, 100, -100, 1);
            go.transform.GetComponent<Animation>().Play("ButtonOnclickDown");
        }
        //不含子物体的动画===================================================
    }

    /// <summary>
    /// 按钮抬起动画
    /// </summary>
    /// <param name="go">当前点击的GameObject</param>
    void ButtonUpAnim(GameObject go) {
        // The hint is hidden before the null check, so even a cancel with no recorded press clears
        // any open popup.
        AllInformationPrompt2018.Instance.HintInformationHide();

        if (go == null) {
            return;
        }

        //含子物体的动画===================================================
        if (go.name.Equals("特殊情况")) {
            return;
        } else if (go.name.Equals("GrayBackground")) {
            return;
        }
        //含子物体的动画===================================================
        //======================================
        else if (go.name.Equals("BuyAgainExpendButton")) {
            go.transform.GetComponent<Animation>().Play("ButtonOnclickUp");
            go.transform.GetChild(0).gameObject.SetActive(true);
            go.transform.GetChild(1).gameObject.SetActive(false);
        }
        //======================================

        //不含子物体的动画===================================================
        else if (go.name.Equals("CommodityImage")) {
            go.transform.GetComponent<Animation>().Play("ButtonOnclickUp");
        } else if (go.name.Equals("IntroduceButton")) {
            go.transform.GetComponent<Animation>().Play("ButtonOnclickUp");
        }
        //不含子物体的动画===================================================
    }

    /// <summary>
    /// ui上的所有功能写在这里
    /// </summary>
    void functionDemo() {
        // Consumes the click permission, so one press acts at most once.
        if (isCanExecuteClickEvent == true) {
            isCanExecuteClickEvent = false;
        }
    }
    #endregion


    #region 初始化方法

    /// <summary>
    /// 初始化
    /// </summary>
    void Init() {
        // Texts are found before buttons; FindButton also registers every listener, so all press
        // handling is wired up once Awake finishes.
        FindText();
        FindButton();
        FindGameObject();
        FindTransform();
        FindImage();
    }

    /// <summary>
    /// 查找控件方法（text）
    /// </summary>
    private void FindText() {
        txt_Title = transform.Find(path_txt_Title).GetComponent<Text>();
        txt_HaveNumber = transform.Find(path_txt_HaveNumber).GetComponent<Text>();
        txt_Bottom = transform.Find(path_txt_Bottom).GetComponent<Text>();
        txt_CapacityNumber = transform.Find(path_txt_CapacityNumberm).GetComponent<Text>();
        txt_Sel_Price = transform.Find(path_txt_Sel_Price).GetComponent<Text>();
        txt_UnSel_Price = transform.Find(path_txt_UnSel_Price).GetComponent<Text>();
        txt_TopHint = transform.Find(path_txt_TopHint).GetComponent<Text>();
    }

    /// <summary>
    /// 查找控件方法（button）
    /// </summary>
    private void FindButton() {
        btn_BuyAgainExpendButton = transform.Find(path_btn_BuyAgainExpendButton).GetComponent<Button>();
        btn_CommodityImage = transform.Find(path_btn_CommodityImage).GetComponent<Button>();
        btn_IntroduceButton = transform.Find(path_btn_IntroduceButton).GetComponent<Button>();

        AddDownUpAndExitEvent(btn_BuyAgainExpendButton);
        AddDownUpAndExitEvent(btn_CommodityImage);
        AddDownUpAndExitEvent(btn_IntroduceButton);

        // These handlers act only if isCanExecuteClickEvent is still true when they run.
        btn_BuyAgainExpendButton.onClick.AddListener(OnClickBuyAgainExpendButton);
        btn_CommodityImage.onClick.AddListener(OnClickCommodityImage);
        btn_IntroduceButton.onClick.AddListener(OnClickCommodityImage);
    }

    /// <summary>
    /// 查找控件方法（GameObject）
    /// </summary>
    private void FindGameObject() {
    }

    /// <summary>
    /// 查找控件方法（transform）
    /// </summary>
    private void FindTransform() {
    }


    private void FindImage() {
        img_CommodityImage = transform.Find(path_img_CommodityImage).GetComponent<Image>();
        img_Money_unSel = transform.Find(path_unselectedImage_Number_Image).GetComponent<Image>();
        img_Money_Sel = transform.Find(path_selectedImage_Number_Image).GetComponent<Image>();
    }
    #endregion


    #region 数据的初始化方法

    /// <summary>
    /// 初始化数据
    /// </summary>
    void InitDate() {
        //物体图片的初始化============================
        img_CommodityImage.sprite = MyPoolManager.instance.GetSprite(shelf.shopShowUI);
        // Resizes the image to the sprite's own pixel size, so each shelf's art keeps its
        // proportions.
        img_CommodityImage.SetNativeSize();

        // FFlush needs only the shelf and the found controls, so it can run before the price
        // setup.
        FFlush();
        //购买按钮的初始化============================
        txt_Sel_Price.text = shelf.shelfCostNum.ToString();
        txt_UnSel_Price.text = shelf.shelfCostNum.ToString();

        // Cost types 1, 2 and 3 set the GoldSprite, DiamondSprite or HeartSprite icon for both
        // button states; any other value leaves the prefab's sprites unchanged.
        switch (shelf.shelfCostType) {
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
            default:
                break;
        }

        txt_Title.text = MyDictionary.dicLanguageTable[shelf.shelfName][MyData.LanguageID];
    }
    #endregion


    #region 购买按钮

    /// <summary>
    /// 点击购买按钮
    /// </summary>
    void OnClickBuyAgainExpendButton() {
        // Acts only for a press that was not cancelled; the guide manager, when present, is
        // notified first.
        if (isCanExecuteClickEvent == true) {
            if (BeginnerGuidanceManager2018.instance != null) {
                BeginnerGuidanceManager2018.instance.OnClickButton(61);
            }

            // The static fields on MyEditActivity are set before the shopping scene UI is
            // requested, so the edit side can find this entry and its shelf.
            MyShoppingActivity2018.instance.CloseUI();
            MyEditActivity.bioShelfActivity = this;
            MyEditActivity.bioShelf = this.shelf;
            MyShoppingActivity2018.instance.ShowMainSceneUI(EditMapType.Shopping_Shop_BioShelf);
            // Started by name on this component; it waits for the edit activity before finishing
            // the hand-over.
            StartCoroutine("AddScript");
        }
    }

    IEnumerator AddScript() {
        // Polls once per frame until MyEditActivity.instance exists, with no time limit.
        while (MyEditActivity.instance == null) {
            yield return null;
        }

        // The static bioShelf is set before AddComponent, because Unity runs the new component's
        // Awake inside that call.
        GameObject obj = GameObject.FindWithTag("sellBioShelf");
        MyBioShelfController.bioShelf = this.shelf;
        obj.AddComponent<MyBioShelfController>();

        if (BeginnerGuidanceManager2018.instance != null &&
            BeginnerGuidanceManager2018.instance.IsEventBeginner(65)) {
            MyShoppingActivity2018.instance.Shelf_0();
        }
    }


    #endregion


    #region 点击图片和介绍按钮

    /// <summary>
    /// 点击commodityImage
    /// </summary>
    void OnClickCommodityImage() {
        

    }

    /// <summary>
    /// 点击introduceButton
    /// </summary>
    void OnClickIntroduceButton() {
        

    }
    #endregion


    #region 更新数据

    /// <summary>
    /// 购买成功
    /// </summary>
    public void BuySuccess() {
        // Only the count and the owned text change here; the cap and the button state are
        // recomputed by FFlush on the next enable.
        currentHaveNumber++;
        txt_HaveNumber.text = MyDictionary.dicLanguageTable["Shop_AlreadyHave"][MyData.LanguageID] + " " + currentHaveNumber;
    }
    #endregion

    /// <summary>
    /// 刷新
    /// </summary>
    void FFlush() {
        // Fills the localized template with the required popularity.
        txt_TopHint.text = string.Format(MyDictionary.dicLanguageTable["Shop_Need_NumberOfPossession"][MyData.LanguageID], shelf.needPopularity);

        //获取展示台仓库的所有展示台信息
        SqliteMethodImplementation.GetInstance().GetWareHouse_PetShelf();
        int num = 0;
        if (MyDecorateWarehouseActivity.wareHouseDic_PetShelf.ContainsKey(shelf.shelfID.ToString())) {
            num = MyDecorateWarehouseActivity.wareHouseDic_PetShelf[shelf.shelfID.ToString()];
        } else {
            num = 0;
        }

        //获取当前屏幕里的动态的展示台信息
        int num1 = 0;
        // Reloads the sell data and counts the entries whose shelf ID matches, meaning shelves
        // already placed.
        SqliteMethodImplementation.GetInstance().GetMyAllSellBioInfo();
        foreach (var item in MyData.mySellBioDB.Keys) {
            if (MyData.mySellBioDB[item].sellBio_shelfID == shelf.shelfID) {
                num1 += 1;
            }
        }
        // For example, 2 in the warehouse and 1 placed gives an owned count of 3.
        currentHaveNumber = num + num1;
        txt_CapacityNumber.gameObject.SetActive(false);
        if (MyData.extendID == 0) {
            limt = 6;
        } else {
            limt = MyDictionary.dicShopExtend[MyData.extendID].extend_BioShelfNum;
        }

        //购买按钮隐藏
        if (MyData.player.Grade < shelf.shelfUnLockLevel) {
            btn_BuyAgainExpendButton.gameObject.SetActive(false);
            txt_Bottom.text = string.Format(MyDictionary.dicLanguageTable["ProBio_ProLineOpenLevelHint"][MyData.LanguageID], shelf.shelfUnLockLevel);
        } else if (MyData.player.Popularity < shelf.needPopularity) {
            btn_BuyAgainExpendButton.gameObject.SetActive(false);
            txt_Bottom.text = MyDictionary.dicLanguageTable["PopularityNotEnough_Text"][MyData.LanguageID];
        } else if (currentHaveNumber >= limt) {
            btn_BuyAgainExpendButton.gameObject.SetActive(false);
            txt_Bottom.text = "达到上限";
        } else {
            btn_BuyAgainExpendButton.gameObject.SetActive(true);
            txt_Bottom.gameObject.SetActive(false);
        }
        // Shows the owned count over the cap, for example 3/6.
        txt_HaveNumber.text = MyDictionary.dicLanguageTable["Shop_AlreadyHave"][MyData.LanguageID] + "  " + currentHaveNumber + "/" + limt;
    }
}
