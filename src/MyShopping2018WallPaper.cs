/*
 * Shows one wallpaper offer in the shop and lets the player start placing it. Awake looks up child
 * widgets by fixed paths and wires press, release and exit handlers. Start fills in the fixed
 * details, then calls Fflush, which reloads the owned count and the lock state; later enables call
 * Fflush again. Touch tracking in Update cancels a pending press when a second finger lands or the
 * finger drags, so a scroll never counts as a buy. BuyAgainExpendButton closes the shop and hands
 * this offer to the wallpaper editor.
 */
using UnityEngine;
using UnityEngine.UI;

public class MyShopping2018WallPaper : MonoBehaviour
{
    public MyShopDecorate_WallPaper wallPaper;
    /// <summary>
    /// Total owned for this wallpaper: matching entries in MyData.dicWallpaperDB plus the warehouse
    /// stock for its decorateID.
    /// </summary>
    public int currentDecorationNum;
    private int costMoney;
    /// <summary>
    /// The first OnEnable runs before Start. Start calls InitDate, which ends with Fflush, so
    /// skipping that first OnEnable avoids refreshing twice.
    /// </summary>
    private bool isFirst = true;

    private Button btn_BuyAgainExpendButton;
    private Button btn_CommodityImage;
    private Text txt_TitleName;
    private Text txt_NumberOfPossession;
    private Text txt_Number_UnSel;
    private Text txt_Number_Sel;
    private Text txt_BottomShow;
    private Text txt_PopularityAddNumber;

    private Transform wallDecorationParent;
    private Image img_Money_unSel;
    private Image img_Money_Sel;
    private Image img_BuildPic;

    private GameObject currentDownGo;
    /// <summary>
    /// Set true on a press and cleared by a drag, a second finger or leaving the button.
    /// BuyAgainExpendButton does nothing unless it is still true.
    /// </summary>
    private bool isCanExecuteClickEvent;

    /// <summary>
    /// Single-finger movement in pixels, summed since the press. It is reset once the cancel
    /// threshold is hit and whenever no finger is down.
    /// </summary>
    private float scrollView_X_MoveDiatance = 0;
    private float scrollView_Y_MoveDiatance = 0;
    private int downFingerNum = 0;

    /// <summary>
    /// These paths are relative to this object, except path_wallDecoration, which FindTransform
    /// searches for across the whole scene.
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

    /// <summary>
    /// Makes sure the release animation plays at most once per press, whichever of release, exit,
    /// drag or multi-touch comes first.
    /// </summary>
    private bool isCanPlayUpAnim = true;
    /// <summary>
    /// Both strings are keys into MyDictionary.dicLanguageTable, not display text.
    /// </summary>
    public string Shop_AlreadyHave = "Shop_AlreadyHave";
    public string ProBio_ProLineOpenLevelHint = "ProBio_ProLineOpenLevelHint";

    private float lastScrollViewDataX = -10f;

    private void Awake()
    {
        Init();
    }

    private void OnEnable()
    {
        if (!isFirst)
        {
            Fflush();
        }

        // The camera is frozen while this entry is visible, and OnDisable releases it.
        MyCameraCollerNew.Instance.IsCameraMove = false;
    }

    private void OnDisable()
    {
        MyCameraCollerNew.Instance.IsCameraMove = true;
    }

    private void Update()
    {
        // Two or more touches undo the press visuals once and cancel the click. MyFingerController
        // then runs its own check.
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

    private void Start()
    {
        isFirst = false;
        InitDate();
    }

    /// <summary>
    /// 手指方向控制滑动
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
            // Distance is counted only while a press is still live. For example, deltas of 30 then
            // 25 pixels along x add up to 55. That reaches 50, so the click is cancelled and the
            // button pops back up.
            if (isCanPlayUpAnim)
            {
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
            // When no finger is down, the totals reset, so the next press starts counting from
            // zero.
            scrollView_X_MoveDiatance = 0;
            scrollView_Y_MoveDiatance = 0;
        }
    }

    private void ButtonDownEvent(GameObject go)
    {
        // A press that starts while several fingers are down is ignored entirely. currentDownGo
        // records the pressed object so later release and exit handlers animate the right one.
        if (Input.touchCount <= 1)
        {
            currentDownGo = go;
            if (!go.name.Equals("GrayBackground"))
            {
                MusicController.instance.PlayPointMusic(20001);
            }
            ButtonDownAnim(go);
            isCanExecuteClickEvent = true;
            isCanPlayUpAnim = true;
        }
    }

    private void ButtonUpEvent(GameObject go)
    {
        // A normal release leaves isCanExecuteClickEvent set, so the click still counts.
        // ButtonExitEvent below clears it, so sliding off the button cancels the click.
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

    private void AddDownUpAndExitEvent(Button button)
    {
        // The handler slots are assigned, not added to, so calling this again for the same button
        // replaces the previous handlers.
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

        // The buy button plays its press animation, hides child 0 and shows child 1. ButtonUpAnim
        // reverses this.
        if (go.name.Equals("BuyAgainExpendButton"))
        {
            go.transform.GetComponent<Animation>().Play("ButtonOnclickDown");
            go.transform.GetChild(0).gameObject.SetActive(false);
            go.transform.GetChild(1).gameObject.SetActive(true);
        }
        else if (go.name.Equals("CommodityImage"))
        {
            // Pressing the product picture also opens a hint with the localized name and
            // description of the wallpaper.
            go.transform.GetComponent<Animation>().Play("ButtonOnclickDown");
            AllInformationPrompt2018.Instance.HintInformationShow(go.transform, MyDictionary.dicLanguageTable[wallPaper.decorateName][MyData.LanguageID],
                 MyDictionary.dicLanguageTable[wallPaper.decorateInfo][MyData.LanguageID], 60, 100, -100, 1f);
        }
    }

    private void ButtonUpAnim(GameObject go)
    {
        // The hint is closed before any early return, so it also goes away when nothing is
        // pressed.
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

    private void HintInformationHide()
    {
        AllInformationPrompt2018.Instance.HintInformationHide();
    }

    private void functionDemo()
    {
        if (isCanExecuteClickEvent)
        {
            isCanExecuteClickEvent = false;
        }
    }

    /// 组件初始化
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
        // Only the buy button has a click action; the picture button only shows the hint on press.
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


    private void InitDate()
    {
        txt_TitleName.text = MyDictionary.dicLanguageTable[wallPaper.decorateName][MyData.LanguageID];
        img_BuildPic.sprite = MyPoolManager.instance.GetSprite(wallPaper.decoratePic);
        img_BuildPic.SetNativeSize();

        // Cost type 1 uses the gold sprite, 2 diamond and 3 heart. Any other value leaves both
        // currency images unchanged.
        switch (wallPaper.decorateCostType)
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
        // These two calls run before the dictionaries below are read, so the count reflects
        // current storage.
        SqliteMethodImplementation.GetInstance().GetWallPaperList();
        SqliteMethodImplementation.GetInstance().GetWareHouse_WallPaper();

        currentDecorationNum = 0;

        // Each placed wallpaper with the same decorateID adds one. Then the warehouse entry under
        // that ID adds its stored quantity. For example, 2 placed and 3 in the warehouse show as
        // the localized "already have" text followed by " 5".
        var tempIDDic = MyData.dicWallpaperDB;
        foreach (var item in tempIDDic.Keys)
        {
            if (wallPaper.decorateID.Equals(tempIDDic[item].decorateID))
            {
                currentDecorationNum++;
            }
        }

        var keyNameDic = MyDecorateWarehouseActivity.wareHouseDic_WallPaper;
        foreach (var item in keyNameDic.Keys)
        {
            if (wallPaper.decorateID.Equals(item))
            {
                currentDecorationNum += keyNameDic[item];
            }
        }

        txt_TitleName.text = MyDictionary.dicLanguageTable[wallPaper.decorateName][MyData.LanguageID];
        txt_NumberOfPossession.text = MyDictionary.dicLanguageTable[Shop_AlreadyHave][MyData.LanguageID] + " " + currentDecorationNum;
        txt_PopularityAddNumber.text = "+" + wallPaper.decorateAddPopularity;
        txt_BottomShow.text = string.Format(MyDictionary.dicLanguageTable[ProBio_ProLineOpenLevelHint][MyData.LanguageID], wallPaper.decorateUnLockLevel);

        // If the player's grade is at least the unlock level, the buy button is shown with the
        // price. Otherwise it is hidden and the bottom text shows the required level. costMoney is
        // only updated in the unlocked case.
        if (MyData.player.Grade >= wallPaper.decorateUnLockLevel)
        {
            btn_BuyAgainExpendButton.gameObject.SetActive(true);
            txt_BottomShow.gameObject.SetActive(false);
            costMoney = wallPaper.decorateCostNum;
            txt_Number_Sel.text = costMoney.ToString();
            txt_Number_UnSel.text = costMoney.ToString();
        }
        else
        {
            btn_BuyAgainExpendButton.gameObject.SetActive(false);
            txt_BottomShow.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// 装修
    /// </summary>
    private void BuyAgainExpendButton()
    {
        if (!isCanExecuteClickEvent)
        {
            return;
        }
        // The shop UI is closed and the main scene switches to wallpaper editing. The editor is
        // then given both this offer's data and this entry itself.
        MyShoppingActivity2018.instance.CloseUI();
        MyShoppingActivity2018.instance.ShowMainSceneUI(EditMapType.Shopping_Shop_WallPaper);
        MyEditActivity.shopWallPaper = wallPaper;
        MyEditActivity.myShopping2018WallPaper = this;

        GameObject go = GameObject.FindWithTag("WallPaper");
        // The static decorateID is assigned before AddComponent because AddComponent runs the new
        // component's Awake at once, so the value is already set when it does. This needs an
        // object tagged "WallPaper" to exist.
        MyWallPaperControler.decorateID = wallPaper.decorateID;
        MyWallPaperControler wallpaper = go.AddComponent<MyWallPaperControler>();
    }

    private void IntroduceButton()
    {
        if (!isCanExecuteClickEvent)
        {
            return;
        }
    }

    public void BuySuccess()
    {
        // Reloads the same two data sets Fflush uses, but leaves the displayed texts as they are.
        SqliteMethodImplementation.GetInstance().GetWallPaperList();
        SqliteMethodImplementation.GetInstance().GetWareHouse_WallPaper();
    }
}
