/*
 * Drives one material-shelf entry in the shop list. Awake finds the child texts, buttons and
 * images by fixed paths and hooks press, release and exit handlers onto the three buttons. Start
 * fills the icon, price, currency sprite and title from the assigned shelf data. FFlush then adds
 * warehouse stock to the matching sold-material records to get the owned count, and shows or hides
 * the buy button by player grade, popularity and a cap. Per-frame touch tracking disarms a pending
 * click when a second finger lands or the finger drags, so scrolling the list does not buy. A buy
 * click switches to shelf placement and attaches a controller to the tagged object once the edit
 * activity exists.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class MyShopping2018MaterialShelf_4 : MonoBehaviour
{
    //商城存放的Shelf类：在MyShopping2018ShopLoad4里面创建
    public MyShopMateriShelf_4 shelf;
    //当前拥有的数量
    public int currentHaveNumber;
    //拥有上限
    public int limt;

    #region 组件
    private Button btn_BuyAgainExpendButton;
    private Button btn_CommodityImage;
    private Button btn_IntroduceButton;

    private Text txt_Title;//标题名称
    private Text txt_HaveNumber;//拥有数量
    private Text txt_Bottom;//人气值要求
    private Text txt_CapacityNumber;//容量
    private Text txt_Sel_Price;//价格
    private Text txt_UnSel_Price;
    private Text txt_TopHint;//灰色条上的提示

    private Image img_CommodityImage;//整体图标

    private Image img_Money_unSel;//金币图片
    private Image img_Money_Sel;

    #endregion

    #region 其他变量

    /// <summary>
    /// The release animation always targets this object rather than the one the up or exit event
    /// reports, so the pressed button is the one restored.
    /// </summary>
    private GameObject currentDownGo;//刚才按下的物体

    /// <summary>
    /// Armed on press and cleared by multi-touch, a drag past the threshold or pointer exit;
    /// OnClickBuyAgainExpendButton does nothing while it is false.
    /// </summary>
    private bool isCanExecuteClickEvent;//是否执行点击事件

    /// <summary>
    /// Finger movement summed since the press; reset when no finger is down or once the threshold
    /// is hit.
    /// </summary>
    private float scrollView_X_MoveDiatance = 0; //滑动视图的X方向距离
    private float scrollView_Y_MoveDiatance = 0; //滑动视图的Y方向距离
    private int downFingerNum = 0;

    /// <summary>
    /// Ensures the release animation and hint hide run once per press, whichever of up, exit, drag
    /// or second finger comes first.
    /// </summary>
    private bool isCanPlayUpAnim = true;//是否可以播放抬起动画
    private float lastScrollViewDataX = -10f;

    #endregion

    #region 组件Path
    /// <summary>
    /// Paths are relative to this object; if one is missing, Find returns null and the GetComponent
    /// call in Init throws.
    /// </summary>
    private string path_btn_BuyAgainExpendButton = "ShopItem/BuyAgainExpendButton";
    private string path_btn_CommodityImage = "ShopItem/CommodityImage";
    private string path_btn_IntroduceButton = "ShopItem/IntroduceButton";

    private string path_txt_Title = "ShopItem/TitleName";
    private string path_txt_HaveNumber = "ShopItem/NumberOfPossession";
    private string path_txt_Bottom = "ShopItem/Bottom";
    private string path_txt_CapacityNumberm = "ShopItem/CapacityNumber";
    /// <summary>
    /// Selected and unselected variants each carry a price text and a currency icon, and InitDate
    /// writes both the same so switching states does not change what is shown.
    /// </summary>
    private string path_txt_Sel_Price = "ShopItem/BuyAgainExpendButton/selectedImage/Number";
    private string path_txt_UnSel_Price = "ShopItem/BuyAgainExpendButton/unselectedImage/Number";
    private string path_txt_TopHint = "ShopItem/TopHint";

    private string path_img_CommodityImage = "ShopItem/CommodityImage";

    private string path_unselectedImage_Number_Image = "ShopItem/BuyAgainExpendButton/unselectedImage/Number/Image";
    private string path_selectedImage_Number_Image = "ShopItem/BuyAgainExpendButton/selectedImage/Number/Image";

    #endregion

    void Awake()
    {
        // References are resolved in Awake so they already exist when OnEnable or Start use them.
        Init();
    }
    // Use this for initialization
    void Start()
    {
        // InitDate already calls FFlush, so isFirst keeps the first OnEnable, which runs before
        // Start, from refreshing with unset data; later enables refresh so counts reflect
        // purchases and sales made meanwhile.
        InitDate();
        isFirst = false;
    }
    private bool isFirst = true;
    void OnEnable()
    {
        if (!isFirst)
        {
            FFlush();
        }

        // Camera movement stays blocked for as long as this entry is enabled and is released in
        // OnDisable.
        MyCameraCollerNew.Instance.IsCameraMove = false;
    }
    void OnDisable()
    {
        MyCameraCollerNew.Instance.IsCameraMove = true;
    }
    // Update is called once per frame
    void Update()
    {
        // A second finger releases the pressed button and disarms the click, so pinch gestures
        // never buy.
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
            if (isCanPlayUpAnim)//如果可以播放按下的动画
            {
                // Deltas accumulate per frame; for example x deltas of 20, 20 and 15 reach 55,
                // which passes 50 and cancels the press as a scroll.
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
            // With no finger down the accumulators clear, so the next press starts measuring from
            // zero.
            scrollView_X_MoveDiatance = 0;
            scrollView_Y_MoveDiatance = 0;
        }
    }

    /**************************  图标的按下和抬起动画   *************************************/
    private void ButtonDownEvent(GameObject go)
    {
        // Presses made while more than one finger is down are ignored and never arm a click.
        if (Input.touchCount <= 1)
        {
            currentDownGo = go;
            // Every object except one named GrayBackground plays the press sound.
            if (go.name.Equals("GrayBackground"))
            {
            }
            else
            {
                MusicController.instance.PlayPointMusic(20001);
            }
            ButtonDownAnim(go);

            // Arming both flags here is what lets the following up event animate and the click
            // handler run.
            isCanExecuteClickEvent = true;
            isCanPlayUpAnim = true;
        }
    }
    /// <summary>
    /// 按钮抬起事件
    /// </summary>
    /// <param name="go"></param>
    private void ButtonUpEvent(GameObject go)
    {
        // Up does not clear the click flag, because the Button click fires after pointer up and
        // must still see it armed.
        if (isCanPlayUpAnim)
        {
            ButtonUpAnim(currentDownGo);

            isCanPlayUpAnim = false;
        }
    }
    /// <summary>
    /// 按钮抬起事件
    /// </summary>
    /// <param name="go"></param>
    private void ButtonExitEvent(GameObject go)
    {
        // Sliding off the button disarms the click, so releasing elsewhere cancels the purchase.
        if (isCanPlayUpAnim)
        {
            ButtonUpAnim(currentDownGo);
            isCanPlayUpAnim = false;

            isCanExecuteClickEvent = false;
        }
    }
    /// <summary>
    /// 添加按钮的按下抬起事件
    /// </summary>
    /// <param name="button"></param>
    private void AddDownUpAndExitEvent(Button button)
    {
        // The handlers receive the button's own object, so the name checks in ButtonDownAnim and
        // ButtonUpAnim match the last segment of each button path.
        EventTriggerListener.Get(button.gameObject).onDown = ButtonDownEvent;
        EventTriggerListener.Get(button.gameObject).onUp = ButtonUpEvent;
        EventTriggerListener.Get(button.gameObject).onExit = ButtonExitEvent;
    }

    /// <summary>
    /// 物体按下动画
    /// </summary>
    /// <param name="go"></param>
    private void ButtonDownAnim(GameObject go)
    {
        if (go.name.Equals("特殊情况") || go.name.Equals("特殊情况"))
        {
            return;
        }
        // Press hides child 0 and shows child 1 of the buy button; ButtonUpAnim does the reverse,
        // so exactly one of the two images is visible at rest.
        if (go.name.Equals("BuyAgainExpendButton") || go.name.Equals("特殊情况"))
        {
            go.transform.GetComponent<Animation>().Play("ButtonOnclickDown");

            //购买道具按钮有选中和未选中两种图标，当按下和抬起的时候要进行操作
            go.transform.GetChild(0).gameObject.SetActive(false);
            go.transform.GetChild(1).gameObject.SetActive(true);
        }
        else if (go.name.Equals("CommodityImage"))
        {
            // The hint shows the shelf's localized name and description for the current language
            // and stays up until ButtonUpAnim hides it.
            AllInformationPrompt2018.Instance.HintInformationShow(go.transform, MyDictionary.dicLanguageTable[shelf.shelfName][MyData.LanguageID], MyDictionary.dicLanguageTable[shelf.shelfInfo][MyData.LanguageID], 60, 100, -100, 1f);
            go.transform.GetComponent<Animation>().Play("ButtonOnclickDown");
        }
        else if (go.name.Equals("IntroduceButton"))
        {
            // The second hint line is the localized popularity label with the required popularity
            // value appended.
            AllInformationPrompt2018.Instance.HintInformationShow(go.transform, MyDictionary.dicLanguageTable[shelf.shelfName][MyData.LanguageID], MyDictionary.dicLanguageTable["PopularityLimt"][MyData.LanguageID] + shelf.shelfNeedPersonValue, 60, 100, -100, 1f);
            go.transform.GetComponent<Animation>().Play("ButtonOnclickDown");
        }
    }
    /// <summary>
    /// 物体抬起动画
    /// </summary>
    /// <param name="go"></param>
    private void ButtonUpAnim(GameObject go)
    {
        // The hint is hidden before the null check, so any release or cancel clears it even when
        // nothing was pressed.
        AllInformationPrompt2018.Instance.HintInformationHide();

        if (go == null)
        {
            return;
        }
        if (go.name.Equals("特殊情况") || go.name.Equals("特殊情况"))
        {
            return;
        }
        if (go.name.Equals("BuyAgainExpendButton") || go.name.Equals("特殊情况"))
        {
            go.transform.GetComponent<Animation>().Play("ButtonOnclickUp");

            //当按钮抬起的时候要将未选中的状态赋值到选中状态上
            go.transform.GetChild(0).gameObject.SetActive(true);
            go.transform.GetChild(1).gameObject.SetActive(false);
        }
        else if (go.name.Equals("CommodityImage"))
        {
            go.transform.GetComponent<Animation>().Play("ButtonOnclickUp");
        }
        else if (go.name.Equals("IntroduceButton"))
        {
            go.transform.GetComponent<Animation>().Play("ButtonOnclickUp");
        }
    }

    /// <summary>
    /// 功能演示
    /// </summary>
    private void functionDemo()
    {
        if (isCanExecuteClickEvent)
        {
            isCanExecuteClickEvent = false;
        }
    }
    #region UI初始化
    private void Init()
    {
        // Order does not matter here, but FindButton registers all click listeners, so Init must
        // run only once or listeners would be added twice.
        FindText();
        FindButton();
        FindGameObject();
        FindTransform();
        FindImage();
    }
    /// <summary>
    /// 查找所有的文本
    /// </summary>
    private void FindText()
    {
        txt_Title = transform.Find(path_txt_Title).GetComponent<Text>();
        txt_HaveNumber = transform.Find(path_txt_HaveNumber).GetComponent<Text>();
        txt_Bottom = transform.Find(path_txt_Bottom).GetComponent<Text>();
        txt_CapacityNumber = transform.Find(path_txt_CapacityNumberm).GetComponent<Text>();
        txt_Sel_Price = transform.Find(path_txt_Sel_Price).GetComponent<Text>();
        txt_UnSel_Price = transform.Find(path_txt_UnSel_Price).GetComponent<Text>();
        txt_TopHint = transform.Find(path_txt_TopHint).GetComponent<Text>();
    }
    /// <summary>
    /// 查找所有的按钮
    /// </summary>
    private void FindButton()
    {
        btn_BuyAgainExpendButton = transform.Find(path_btn_BuyAgainExpendButton).GetComponent<Button>();
        btn_CommodityImage = transform.Find(path_btn_CommodityImage).GetComponent<Button>();
        btn_IntroduceButton = transform.Find(path_btn_IntroduceButton).GetComponent<Button>();

        AddDownUpAndExitEvent(btn_BuyAgainExpendButton);
        AddDownUpAndExitEvent(btn_CommodityImage);
        AddDownUpAndExitEvent(btn_IntroduceButton);

        btn_BuyAgainExpendButton.onClick.AddListener(OnClickBuyAgainExpendButton);
        btn_CommodityImage.onClick.AddListener(OnClickCommodityImage);
        btn_IntroduceButton.onClick.AddListener(OnClickCommodityImage);
    }
    /// <summary>
    /// 查找物体
    /// </summary>
    private void FindGameObject()
    {

    }
    /// <summary>
    /// 查找Transform
    /// </summary>
    private void FindTransform()
    {

    }
    /// <summary>
    /// 查找所有的图片
    /// </summary>
    private void FindImage()
    {
        img_CommodityImage = transform.Find(path_img_CommodityImage).GetComponent<Image>();
        img_Money_unSel = transform.Find(path_unselectedImage_Number_Image).GetComponent<Image>();
        img_Money_Sel = transform.Find(path_selectedImage_Number_Image).GetComponent<Image>();
    }
    /// <summary>
    /// 初始化数据
    /// </summary>
    private void InitDate()
    {
        // The icon sprite comes from the pool by the shelf's display key, then the image is
        // resized to that sprite's native size.
        img_CommodityImage.sprite = MyPoolManager.instance.GetSprite(shelf.shopShowUI);
        img_CommodityImage.SetNativeSize();
        FFlush();


        txt_Sel_Price.text = shelf.shelfCostNum.ToString();
        txt_UnSel_Price.text = shelf.shelfCostNum.ToString();
        // Cost type 1, 2 and 3 select the gold, diamond and heart sprite; any other value leaves
        // both icons as set in the prefab.
        switch (shelf.shelfCostType)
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
            default:
                break;
        }

        txt_Title.text = MyDictionary.dicLanguageTable[shelf.shelfName][MyData.LanguageID];
    }
    /// <summary>
    /// 购买按钮点击事件
    /// </summary>
    private void OnClickBuyAgainExpendButton()
    {
        // Clicks disarmed by a drag, a second finger or pointer exit end here.
        if (!isCanExecuteClickEvent)
        {
            return;
        }

        // Beginner guidance is notified only when its manager instance exists.
        if (BeginnerGuidanceManager2018.instance != null)
        {
            BeginnerGuidanceManager2018.instance.OnClickButton(109);
        }

        // The shop closes and the main scene opens in material-shelf edit mode; the shelf ID and
        // this entry are then stored in static fields of MyEditActivity.
        MyShoppingActivity2018.instance.CloseUI();
        MyShoppingActivity2018.instance.ShowMainSceneUI(EditMapType.Shopping_Shop_MaterialShelf);

        GameObject temp = GameObject.FindWithTag("sellMaterialShelf");

        //重置货架ID
        MyEditActivity.materialShelf_ID = shelf.shelfID;
        MyEditActivity.shelf_4 = this;

        // Started as a coroutine because the edit activity may not exist yet in the same frame.
        StartCoroutine("AddScript");
    }

    IEnumerator AddScript()
    {
        // Polls one frame at a time until MyEditActivity.instance is set.
        while (MyEditActivity.instance == null)
        {
            yield return null;
        }

        GameObject temp = GameObject.FindWithTag("sellMaterialShelf");
        // The static ID is set before AddComponent because Unity runs the new component's Awake
        // inside AddComponent, so it must see the ID already in place.
        MyMaterialShelfController.materialID = shelf.shelfID;
        temp.AddComponent<MyMaterialShelfController>();
    }

    //物体图标点击事件
    private void OnClickCommodityImage()
    {
    }
    //需求按钮点击事件
    private void OnClickIntroduceButton()
    {
    }
    #endregion

    #region 刷新UI
    /// <summary>
    /// 购买成功后调用
    /// </summary>
    public void BuySuccess()
    {
        // Only the count and its text change here; buy button visibility is recomputed the next
        // time FFlush runs.
        currentHaveNumber++;
        txt_HaveNumber.text = MyDictionary.dicLanguageTable["Shop_AlreadyHave"][MyData.LanguageID] + " " + currentHaveNumber;
    }
    /// <summary>
    /// 出售物体
    /// </summary>
    public void SellSuccess(int number)
    {
        currentHaveNumber -= number;

        // Awake runs only once the object is active, so on an entry that was never active the text
        // reference can still be null and is looked up here.
        if (txt_HaveNumber == null)
        {
            txt_HaveNumber = transform.Find(path_txt_HaveNumber).GetComponent<Text>();
        }
        txt_HaveNumber.text = MyDictionary.dicLanguageTable["Shop_AlreadyHave"][MyData.LanguageID] + "  " + currentHaveNumber + "/" + limt;
    }
    /// <summary>
    /// 刷新UI
    /// </summary>
    private void FFlush()
    {
        //每个货架原始默认项
        int oldData = 0;
        //货架不存在于仓库当中
        if (!MyDecorateWarehouseActivity.wareHouseDic_MachineShelf.ContainsKey(shelf.shelfID))
        {
            oldData = 0;
        }
        else
        {
            //已经存在
            oldData = MyDecorateWarehouseActivity.wareHouseDic_MachineShelf[shelf.shelfID];
        }

        int temp = 0;
        // Each sold-material record whose ShelfName equals this shelf's ID counts as one more
        // owned shelf.
        foreach (int id in MyData.mySellMaterialDB.Keys)
        {
            if (MyData.mySellMaterialDB[id].ShelfName.Equals(shelf.shelfID))
            {
                temp++;
            }
        }

        // For example, 2 in the warehouse plus 3 matching records gives 5 owned.
        currentHaveNumber = oldData + temp;

        if (MyData.extendID == 0)
        {
            limt = 6;
        }
        else
        {
            limt = MyDictionary.dicShopExtend[MyData.extendID].extend_MaterialShelfNum;
        }
        // Capacity shows the shelf's own shelfLimt, which is a separate value from the ownership
        // cap limt.
        txt_CapacityNumber.text = MyDictionary.dicLanguageTable["ShelfCapacity"][MyData.LanguageID] + "  " + shelf.shelfLimt;
        txt_HaveNumber.text = MyDictionary.dicLanguageTable["Shop_AlreadyHave"][MyData.LanguageID] + "  " + currentHaveNumber + "/" + limt;

        txt_TopHint.text = string.Format(MyDictionary.dicLanguageTable["Shop_Need_NumberOfPossession"][MyData.LanguageID], shelf.shelfNeedPersonValue);
        // Checks run in order: unlock level first, then popularity, then the cap, and only passing
        // all three shows the buy button.
        if (MyData.player.Grade < shelf.shelfUnLockLevel)
        {
            btn_BuyAgainExpendButton.gameObject.SetActive(false);
            txt_Bottom.text = string.Format(MyDictionary.dicLanguageTable["ProBio_ProLineOpenLevelHint"][MyData.LanguageID], shelf.shelfUnLockLevel);
        }
        else
        {
            if (MyData.player.Popularity < shelf.shelfNeedPersonValue)
            {
                btn_BuyAgainExpendButton.gameObject.SetActive(false);
                txt_Bottom.text = MyDictionary.dicLanguageTable["PopularityNotEnough_Text"][MyData.LanguageID];
            }
            else
            {
                // With 5 owned and limt 6 the button shows; at 6 it hides and the cap message
                // appears.
                if (currentHaveNumber >= limt)
                {
                    btn_BuyAgainExpendButton.gameObject.SetActive(false);
                    txt_Bottom.text = "达到上限";
                    txt_Bottom.gameObject.SetActive(true);
                }
                else
                {
                    btn_BuyAgainExpendButton.gameObject.SetActive(true);
                    txt_Bottom.gameObject.SetActive(false);
                }
            }
        }
    }
    #endregion
}
