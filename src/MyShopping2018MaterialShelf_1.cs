/*
 * Shows one material shelf in the shop. On Awake it finds its text, button and image children by
 * fixed paths and wires press, release, exit and click handlers. Start fills the icon, price,
 * currency sprite and title from the assigned shelf data, then refreshes the counts. Each later
 * enable refreshes again: owned shelves are counted and compared with the level, popularity and
 * count limits to show or hide the buy button. Update's finger tracking cancels a pending click on
 * multi-touch or a drag. A buy click opens edit mode and then attaches the placement controller.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using DG.Tweening;

public class MyShopping2018MaterialShelf_1 : MonoBehaviour
{
    /// <summary>
    /// Cleared at the end of Start, so only re-enables refresh in OnEnable. The first OnEnable runs
    /// before Start, and InitDate already calls FFlush.
    /// </summary>
    private bool isFirst = true;
    /// <summary>
    /// Shelf record that drives the icon, price, title and unlock rules. It must be assigned before
    /// Start, because InitDate and FFlush read it without a null check.
    /// </summary>
    public MyShopMateriShelf_1 shelf;
    //商品已拥有数
    public int currentHaveNumber;
    /// <summary>
    /// Maximum owned count, written by FFlush: 6 when MyData.extendID is 0, otherwise the extension
    /// table's material shelf number.
    /// </summary>
    public int limt;
    #region 父物体下按钮路径
    /// <summary>
    /// Paths are relative to this object. If a child is missing, transform.Find returns null and
    /// the following GetComponent call throws.
    /// </summary>
    private string path_btn_BuyAgainExpendButton = "ShopItem/BuyAgainExpendButton";
    private string path_btn_CommodityImage = "ShopItem/CommodityImage";
    private string path_btn_IntroduceButton = "ShopItem/IntroduceButton";
    #endregion
    #region 父物体下文本路径
    private string path_txt_Title = "ShopItem/TitleName";
    //已拥有
    private string path_txt_HaveNumber = "ShopItem/NumberOfPossession";
    private string path_txt_Bottom = "ShopItem/Bottom";
    private string path_txt_CapacityNumberm = "ShopItem/CapacityNumber";
    // 需要
    private string path_txt_Sel_Price = "ShopItem/BuyAgainExpendButton/selectedImage/Number";
    private string path_txt_UnSel_Price = "ShopItem/BuyAgainExpendButton/unselectedImage/Number";
    private string path_txt_TopHint = "ShopItem/TopHint";
    #endregion
    #region 父物体下Image路径
    private string path_img_CommodityImage = "ShopItem/CommodityImage";
    private string path_unselectedImage_Number_Image = "ShopItem/BuyAgainExpendButton/unselectedImage/Number/Image";
    private string path_selectedImage_Number_Image = "ShopItem/BuyAgainExpendButton/selectedImage/Number/Image";
    #endregion
    #region 父物体下文本
    private Text txt_Title;
    private Text txt_HaveNumber;
    private Text txt_Bottom;
    private Text txt_TopHint;
    private Text txt_CapacityNumber;
    private Text txt_Sel_Price, txt_UnSel_Price;
    #endregion
    #region 父物体下按钮
    private Button btn_BuyAgainExpendButton;
    private Button btn_CommodityImage;
    private Button btn_IntroduceButton;
    #endregion
    #region 父物体下Image
    private Image img_CommodityImage;
    private Image img_Money_unSel;
    private Image img_Money_Sel;
    #endregion
    #region 其他操作
    /// <summary>
    /// The most recently pressed button. Release animations always target this object, not the
    /// object passed with the up or exit event.
    /// </summary>
    GameObject currentDownGo;
    /// <summary>
    /// Armed on press and cleared by multi-touch, a drag of 50 units or pointer exit.
    /// OnClickBuyAgainExpendButton does nothing while it is false.
    /// </summary>
    bool isCanExecuteClickEvent;
    /// <summary>
    /// Touch deltas summed since the press. They grow only while the release animation is still
    /// pending, and are reset once no finger is down.
    /// </summary>
    float scrollView_X_MoveDiatance = 0.0f, scrollView_Y_MoveDiatance = 0.0f;
    int downFingerNum = 0;
    /// <summary>
    /// Makes the release animation play once per press. Whichever of release, exit, drag or
    /// multi-touch comes first plays it and clears this flag.
    /// </summary>
    bool isCanPlayUpAnim = true;
    float lastScrollViewDataX=-10;//ScrollView滑动X偏移量
    #endregion
    #region 虚方法
    void Awake()
    {
        Init();
    }
    void Start()
    {
        InitDate();
        isFirst = false;
    }
    void OnEnable()
    {
        if (!isFirst)
        {
            FFlush();
        }
        // Camera movement stays off while the entry is active; OnDisable turns it back on.
        MyCameraCollerNew.Instance.IsCameraMove = false;
    }

    void OnDisable()
    {
        MyCameraCollerNew.Instance.IsCameraMove = true;
    }
    void Update()
    {
        // With two or more fingers down the click is cancelled every frame, even after the release
        // animation has already played.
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
    #endregion
    #region 子类继承方法
    public void Failure()
    {

    }
    public void FiniSh(BaseUI ui)
    {

    }
    #endregion

    #region 手指相关操作(判断点击时的屏幕滑动大小)
    /// <summary>
    /// Tells a tap from a scroll. For example, one-finger deltas of 20, 20 and 15 on x sum to 55,
    /// which is at least 50, so the click is cancelled, the button is released and both sums
    /// restart from zero. After that, further dragging adds nothing until the next press re-arms
    /// isCanPlayUpAnim.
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

                if (Mathf.Abs(scrollView_X_MoveDiatance) >= 50
                || Mathf.Abs(scrollView_Y_MoveDiatance) >= 50)
                {
                    isCanExecuteClickEvent = false;
                    isCanPlayUpAnim = false;
                    ButtonUpAnim(currentDownGo);
                    scrollView_X_MoveDiatance = 0.0f;
                    scrollView_Y_MoveDiatance = 0.0f;
                }
            }

        }
        else
        {
            // Resetting with no fingers down means the next press starts measuring from zero.
            scrollView_X_MoveDiatance = 0.0f;
            scrollView_Y_MoveDiatance = 0.0f;
        }
    }
    #endregion
    #region 按钮按下松开的功能添加
    void ButtonDownEvent(GameObject go)
    {
        // Presses that arrive while several fingers are down are ignored, so no click is armed.
        if (Input.touchCount <= 1)
        {
            currentDownGo = go;
            // Objects named GrayBackground press silently; every other button plays the click
            // sound.
            if (!go.name.Equals("GrayBackground"))
                MusicController.instance.PlayPointMusic(20001);
            ButtonDownAnim(go);
            isCanExecuteClickEvent = true;
            isCanPlayUpAnim = true;
        }
    }
    /// <summary>
    /// Release only restores the visuals and leaves the click flag set, so the Button onClick that
    /// follows can still fire.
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
    /// Sliding off the button cancels the click as well as releasing it.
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
    /// <summary>
    /// Each handler is assigned rather than added, so wiring the same button twice replaces the
    /// previous delegates.
    /// </summary>
    void AddDownUpAndExitEvent(Button button)
    {
        EventTriggerListener.Get(button.gameObject).onDown = ButtonDownEvent;
        EventTriggerListener.Get(button.gameObject).onUp = ButtonUpEvent;
        EventTriggerListener.Get(button.gameObject).onExit = ButtonExitEvent;
    }


    #endregion

    #region 按钮动画,所有按钮给一个统一的动画

    /// <summary>
    /// For the buy button, press hides child 0 and shows child 1, and ButtonUpAnim reverses this.
    /// The image and introduce buttons show a hint popup instead: the shelf name with either its
    /// description or the popularity-limit text plus the needed value. Any other name gets no
    /// animation, and "特殊情况" returns at once.
    /// </summary>
    void ButtonDownAnim(GameObject go)
    {
        if (go.name.Equals("特殊情况"))
        {
            return;
        }
        if (go.name.Equals("BuyAgainExpendButton") || go.name.Equals("特殊情况"))
        {
            go.transform.GetComponent<Animation>().Play("ButtonOnclickDown");
            go.transform.GetChild(0).gameObject.SetActive(false);
            go.transform.GetChild(1).gameObject.SetActive(true);
        }
        else if (go.name.Equals("CommodityImage"))
        {
            AllInformationPrompt2018.Instance.HintInformationShow(go.transform,
                                                             MyDictionary.dicLanguageTable[shelf.shelfName][MyData.LanguageID],
                                                             MyDictionary.dicLanguageTable[shelf.shelfInfo][MyData.LanguageID],
                                                             60, 100, -100, 1.0f);
            go.transform.GetComponent<Animation>().Play("ButtonOnclickDown");
        }
        else if (go.name.Equals("IntroduceButton"))
        {
            AllInformationPrompt2018.Instance.HintInformationShow(go.transform,
                                                            MyDictionary.dicLanguageTable[shelf.shelfName][MyData.LanguageID],
                                                            MyDictionary.dicLanguageTable["PopularityLimt"][MyData.LanguageID] + shelf.shelfNeedPersonValue,
                                                            60, 100, -100, 1.0f);
            go.transform.GetComponent<Animation>().Play("ButtonOnclickDown");
        }
    }
    void ButtonUpAnim(GameObject go)
    {
        // The hint is hidden before the null check, so a popup never outlives the press, even when
        // nothing was recorded as pressed.
        AllInformationPrompt2018.Instance.HintInformationHide();
        if (go == null)
            return;
        if (go.name.Equals("特殊情况"))
        {
            return;
        }
        if (go.name.Equals("BuyAgainExpendButton") || go.name.Equals("特殊情况"))
        {
            go.transform.GetComponent<Animation>().Play("ButtonOnclickUp");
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
    #endregion

    #region 初始化函数
    /// <summary>
    /// Runs in Awake so every field exists before OnEnable and Start use them.
    /// </summary>
    void Init()
    {
        FindText();
        FindButton();
        FindGameObject();
        FindTransform();
        FindImage();
    }
    void FindText()
    {
        txt_Title = transform.Find(path_txt_Title).GetComponent<Text>();
        txt_HaveNumber = transform.Find(path_txt_HaveNumber).GetComponent<Text>();
        txt_Bottom = transform.Find(path_txt_Bottom).GetComponent<Text>();
        txt_TopHint = transform.Find(path_txt_TopHint).GetComponent<Text>();
        txt_CapacityNumber = transform.Find(path_txt_CapacityNumberm).GetComponent<Text>();
        txt_Sel_Price = transform.Find(path_txt_Sel_Price).GetComponent<Text>();
        txt_UnSel_Price = transform.Find(path_txt_UnSel_Price).GetComponent<Text>();
    }
    void FindButton()
    {
        btn_BuyAgainExpendButton = transform.Find(path_btn_BuyAgainExpendButton).GetComponent<Button>();
        btn_CommodityImage = transform.Find(path_btn_CommodityImage).GetComponent<Button>();
        btn_IntroduceButton = transform.Find(path_btn_IntroduceButton).GetComponent<Button>();
        AddDownUpAndExitEvent(btn_BuyAgainExpendButton);
        AddDownUpAndExitEvent(btn_CommodityImage);
        AddDownUpAndExitEvent(btn_IntroduceButton);
        btn_BuyAgainExpendButton.onClick.AddListener(OnClickBuyAgainExpendButton);
        btn_CommodityImage.onClick.AddListener(OnClickCommodityImage);
        // The introduce button also routes to OnClickCommodityImage, whose body is empty, so both
        // of these buttons act only through the hint shown while held.
        btn_IntroduceButton.onClick.AddListener(OnClickCommodityImage);
    }
    void FindGameObject()
    {

    }
    void FindTransform()
    {

    }
    void FindImage()
    {
        img_CommodityImage = transform.Find(path_img_CommodityImage).GetComponent<Image>();
        img_Money_unSel = transform.Find(path_unselectedImage_Number_Image).GetComponent<Image>();
        img_Money_Sel = transform.Find(path_selectedImage_Number_Image).GetComponent<Image>();
    }
    /// <summary>
    /// Start-time fill. The price goes on both the selected and unselected labels because the buy
    /// button swaps between those two children.
    /// </summary>
    void InitDate()
    {
        img_CommodityImage.sprite = MyPoolManager.instance.GetSprite(shelf.shopShowUI);
        img_CommodityImage.SetNativeSize();
        FFlush();
        txt_Sel_Price.text = shelf.shelfCostNum.ToString();
        txt_UnSel_Price.text = shelf.shelfCostNum.ToString();
        // Cost type 1 shows gold, 2 diamond and 3 heart. Any other value leaves the currency
        // sprites as they are in the prefab.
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
        }
        txt_Title.text = MyDictionary.dicLanguageTable[shelf.shelfName][MyData.LanguageID];
    }
    #endregion
    #region 按钮响应方法
    void OnClickBuyAgainExpendButton()
    {
        if (!isCanExecuteClickEvent)
            return;
        if (BeginnerGuidanceManager2018.instance != null)
        {
            BeginnerGuidanceManager2018.instance.OnClickButton(27);
            BeginnerGuidanceManager2018.instance.OnClickButton(126);
        }
        MyShoppingActivity2018.instance.CloseUI();
        MyShoppingActivity2018.instance.ShowMainSceneUI(EditMapType.Shopping_Shop_MaterialShelf);
        GameObject go = GameObject.FindWithTag("sellMaterialShelf");
        // Static hand-off of this shelf's ID and this entry for the edit activity to read.
        MyEditActivity.materialShelf_ID = shelf.shelfID;
        MyEditActivity.shelf_1 = this;
        StartCoroutine("AddScript");
    }
    /// <summary>
    /// Polls once per frame until MyEditActivity.instance exists, then attaches the controller to
    /// the tagged shelf object. materialID is written before AddComponent, so the new component can
    /// read it during its own Awake.
    /// </summary>
    IEnumerator AddScript()
    {
        while (MyEditActivity.instance == null)
        {
            yield return null;
        }
        GameObject go = GameObject.FindWithTag("sellMaterialShelf");
        MyMaterialShelfController.materialID = shelf.shelfID;
        go.AddComponent<MyMaterialShelfController>();
    }
    void OnClickCommodityImage()
    { }

    void OnClickIntroduceButton()
    {

    }
    #endregion
    #region 订单功能函数
    /// <summary>
    /// Adds to the owned count without checking limt and rewrites the label, for example 3 of 6
    /// becomes "… 4/6". Button visibility is not re-evaluated here; the next FFlush on re-enable
    /// does that.
    /// </summary>
    public void BuySuccess(int number = 1)
    {
        currentHaveNumber += number;
        txt_HaveNumber.text = MyDictionary.dicLanguageTable["Shop_AlreadyHave"][MyData.LanguageID] + "  " + currentHaveNumber + "/" + limt;

    }
    public void SellSuccess(int number)
    {
        currentHaveNumber -= number;
        // Looks the label up again if it is still null, so a sale can be recorded even before
        // Awake has run.
        if (txt_HaveNumber == null)
            txt_HaveNumber = transform.Find(path_txt_HaveNumber).GetComponent<Text>();
        txt_HaveNumber.text = MyDictionary.dicLanguageTable["Shop_AlreadyHave"][MyData.LanguageID] + "  " + currentHaveNumber + "/" + limt;

    }
    #endregion
    #region 刷新
    /// <summary>
    /// Recounts ownership as warehouse stock plus placed sell entries for this shelf ID. For
    /// example, 2 in the warehouse plus 3 matching sell entries gives 5; with extendID 0 the limit
    /// is 6, so the buy button shows, while 6 would hide it with "达到上限". Checks run in a fixed
    /// order: level, then popularity, then count, and the first one that fails decides the bottom
    /// text.
    /// </summary>
    private void FFlush()
    {
        int wareHouseNum = 0;
        // A shelf ID that is absent from the warehouse table counts as zero instead of throwing on
        // the indexer.
        if (MyDecorateWarehouseActivity.wareHouseList_AnimalShelf.ContainsKey(shelf.shelfID))
        {
            wareHouseNum = MyDecorateWarehouseActivity.wareHouseList_AnimalShelf[shelf.shelfID];
        }
        else
        {
            wareHouseNum = 0;
        }
        int useOutNum = 0;
        foreach (var item in MyData.mySellMaterialDB.Keys)
        {
            if (MyData.mySellMaterialDB[item].ShelfName.Equals(shelf.shelfID))
                useOutNum++;
        }
        this.currentHaveNumber = wareHouseNum + useOutNum;
        txt_CapacityNumber.text = MyDictionary.dicLanguageTable["ShelfCapacity"][MyData.LanguageID] + "  " + shelf.shelfLimt;
        limt = MyData.extendID == 0 ? 6 : MyDictionary.dicShopExtend[MyData.extendID].extend_MaterialShelfNum;
        txt_HaveNumber.text = MyDictionary.dicLanguageTable["Shop_AlreadyHave"][MyData.LanguageID] + "  " + currentHaveNumber + "/" + limt;
        txt_TopHint.text = string.Format(MyDictionary.dicLanguageTable["Shop_Need_NumberOfPossession"][MyData.LanguageID], shelf.shelfNeedPersonValue);
            // Only the limit branch activates the bottom text explicitly; the level and popularity
            // branches change its text but leave its active state unchanged.
            if (MyData.player.Grade < shelf.shelfUnLockLevel)
            {
                btn_BuyAgainExpendButton.gameObject.SetActive(false);
                txt_Bottom.text = string.Format(MyDictionary.dicLanguageTable["ProBio_ProLineOpenLevelHint"][MyData.LanguageID], shelf.shelfUnLockLevel);
            }
            else if (MyData.player.Popularity < shelf.shelfNeedPersonValue)
            {
                btn_BuyAgainExpendButton.gameObject.SetActive(false);
                txt_Bottom.text = MyDictionary.dicLanguageTable["PopularityNotEnough_Text"][MyData.LanguageID];
            }
            else if (currentHaveNumber >= limt)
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
    #endregion

}
