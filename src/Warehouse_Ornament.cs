/*
 * Shows one ornament stack from the decoration warehouse as a list item and runs its sell and
 * place buttons. Awake (Init) finds the child Text, Button, Image and GameObject nodes by fixed
 * paths and hooks down, up and exit listeners to the buttons. Start (InitDate) then fills them
 * from myShopDecorate_Ornament and num, so both must be assigned before Start runs. A press arms
 * isCanExecuteClickEvent and isCanPlayUpAnim, and Update cancels the press when a second finger
 * lands or one finger drags 50 units on either axis, so scrolling the list does not fire a click.
 * Selling opens the shared buy-or-sell dialog, whose callback SellSuccesss pays gold and shrinks
 * or deletes the stored stack; placing hands the ornament to the map editor and closes the
 * warehouse.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using ProtoBuf;
using System.Collections;
using System.Collections.Generic;

/// <summary>
///单个装饰物组件（2018年9月19日）
/// </summary>
public class Warehouse_Ornament : MonoBehaviour
{
    /// <summary>
    /// Key of this stack's warehouse row; SellSuccesss uses it to update or delete that row in
    /// SQLite.
    /// </summary>
    public string id;
    /// <summary>
    /// Count held in this stack. It is shown as "x" + num, passed to the dialog as the most that
    /// can be sold, and lowered by SellSuccesss.
    /// </summary>
    public int num;
    /// <summary>
    /// Ornament data that supplies the language-table keys for name and info, the picture, the
    /// popularity gain and the sell price.
    /// </summary>
    public MyShopDecorate_Ornament myShopDecorate_Ornament;
    /// <summary>
    /// Hidden for ornaments in InitDate. FindGameObject overwrites any inspector value during
    /// Awake.
    /// </summary>
    public GameObject obj_ShelfCapacity;
    public GameObject obj_PopularityAddNumber;

    /// <summary>
    /// 装饰物的按钮
    /// </summary>
    [HideInInspector]
    public Button btn_DecorateImage;
    /// <summary>
    /// 出售按钮
    /// </summary>
    [HideInInspector]
    public Button btn_SellButton;
    /// <summary>
    /// 放置按钮
    /// </summary>
    [HideInInspector]
    public Button btn_PutButton;

    [HideInInspector]
    public Text txt_Name;
    [HideInInspector]
    public Text txt_Number;
    [HideInInspector]
    public Text txt_PopularityAddNumber;//使用的Mateiral的名字数字
    public Text txt_ShelfCapacity;
    private Text txt_SellButton_Sel;
    private Text txt_SellButton_UnSel;
    private Text txt_PutButton_Sel;
    private Text txt_PutButton_UnSel;
    [HideInInspector]
    public Image img_DecorateImage;

    /// <summary>
    /// Paths are relative to this transform. If the prefab lacks a node, Find returns null and the
    /// lookup in Awake throws.
    /// </summary>
    public string path_obj_ShelfCapacity = "DecorateWareItem/ShelfCapacity";
    /// <summary>
    /// Same node as path_txt_PopularityAddNumber, so the GameObject toggled in InitDate is the one
    /// that holds the popularity Text.
    /// </summary>
    public string path_obj_PopularityAddNumber = "DecorateWareItem/PopularityAddNumber";

    private string path_btn_DecorateImage = "DecorateWareItem/DecorateImage";
    private string path_btn_SellButton = "DecorateWareItem/SellButton";
    private string path_btn_PutButton = "DecorateWareItem/PutButton";

    private string path_txt_Name = "DecorateWareItem/Name";
    private string path_txt_Number = "DecorateWareItem/Number";
    private string path_txt_PopularityAddNumber = "DecorateWareItem/PopularityAddNumber";
    private string path_txt_SellButton_Sel = "DecorateWareItem/SellButton/selectedImage/SoldText";
    private string path_txt_SellButton_UnSel = "DecorateWareItem/SellButton/unselectedImage/SoldText";
    private string path_txt_PutButton_Sel = "DecorateWareItem/PutButton/selectedImage/PutText";
    private string path_txt_PutButton_UnSel = "DecorateWareItem/PutButton/unselectedImage/PutText";
    /// <summary>
    /// Same node as path_obj_ShelfCapacity.
    /// </summary>
    private string path_txt_ShelfCapacity = "DecorateWareItem/ShelfCapacity";

    private string path_img_DecorateImage = "DecorateWareItem/DecorateImage";



    /// <summary>
    /// Button from the last accepted press. Release animations always use this object, not the
    /// object that the up or exit event passes in.
    /// </summary>
    private GameObject currentDownGo;//当前按钮
    /// <summary>
    /// Click handlers do nothing while this is false. A press sets it, and a drag, a second finger,
    /// leaving the button or a handled click clears it.
    /// </summary>
    private bool isCanExecuteClickEvent = false;//是否能执行按钮执行事件（属于事件之前的验证 阻止Click）
    /// <summary>
    /// Makes the release animation play once per press: whichever of up, exit, drag or second
    /// finger comes first plays it and clears this.
    /// </summary>
    private bool isCanPlayUpAnim = true;//是否能播放UP动画的判断条件

    private float lastScrollViewDataX = -10f;//上次滑动的量

    /// <summary>
    /// Running total of touch delta during the current press. It resets when it reaches the
    /// threshold or when no finger is down.
    /// </summary>
    private float scrollView_X_MoveDiatance = 0;//横向的总量
    private float scrollView_Y_MoveDiatance = 0;//纵向的总量

    //手指按下数量

    private int downFingerNum = 0;
    // Use this for initialization
    void Awake()
    {
        Init();
    }
    void Start()
    {
        InitDate();
    }
    void OnEnable()
    {
        // Camera movement is switched off while this item is enabled, and OnDisable switches it
        // back on. Every item writes the same shared flag.
        MyCameraCollerNew.Instance.IsCameraMove = false;
    }
    void OnDisable()
    {
        MyCameraCollerNew.Instance.IsCameraMove = true;
    }
    // Update is called once per frame
    void Update()
    {
        {
            /// 1.经过不停的检查，发现当1上时 2的触摸记录还存在（有点问题是左边按着屏幕不放，一直移动右边按着屏幕。）
            /// 解决方案：根据触摸的数量：如果触摸的数量大于1点时采取触摸1上的结果。
            if (Input.touchCount > 1)
            {
                //如果上次的状态时能播放动画的话。
                if (isCanPlayUpAnim == true)
                {
                    //当前点击范围小
                    ButtonUpAnim(currentDownGo);
                    isCanPlayUpAnim = false;

                }
                isCanExecuteClickEvent = false;
            }
            MyFingerController();
        }


    }

    // 制作列表失败返回
    public void Failure()
    {

    }

    //单个制作成功返回
    public void FiniSh(BaseUI ui)
    {
    }

    #region MyEvent2018手指触摸控制（2018年4月18日新添加）

    /// <summary>
    /// Runs every frame from Update. For example, x deltas of 20, 20 and 15 add up to 55, which
    /// reaches 50, so the click is cancelled, the button is released and both totals go back to
    /// zero.
    /// </summary>
    public void MyFingerController()
    {
        //如果手指数量大于1个时
        if (Input.touchCount > 1)
        {
            //如果上次的状态时能播放动画的话
            if (isCanPlayUpAnim == true)
            {
                //当前点击范围小
                ButtonUpAnim(currentDownGo);
                isCanPlayUpAnim = false;
                isCanExecuteClickEvent = false;//是否执行点击动画的时候添加false判断
            }
        }
        else if (Input.touchCount == 1)
        {
            //如果上次的状态时能播放动画的话
            if (isCanPlayUpAnim == true)
            {
                //当前点击范围小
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
            // With no finger down, the totals reset so that the next press starts from zero.
            scrollView_X_MoveDiatance = 0;
            scrollView_Y_MoveDiatance = 0;
        }
    }

    /// <summary>
    /// 按钮的触摸下事件（2018年3月21日）
    /// </summary>
    /// <param name="go">按钮GameObject.</param>
    private void ButtonDownEvent(GameObject go)
    {
        // A press that starts while another finger is already down is ignored, so a multi-touch
        // gesture never arms a click.
        if (Input.touchCount <= 1)
        {
            //缓存当前GameObject
            currentDownGo = go;

            //执行按钮的动画
            ButtonDownAnim(go);
            // Arms both flags for this press. Everything that later cancels or releases the press
            // clears them.
            isCanExecuteClickEvent = true;
            isCanPlayUpAnim = true;
        }
    }
    /// <summary>
    /// 按钮的触摸落起事件（2018年3月21日）
    /// </summary>
    /// <param name="go">按钮GameObject.</param>
    private void ButtonUpEvent(GameObject go)
    {

        //=====================

        if (isCanPlayUpAnim == true)
        {
            // isCanExecuteClickEvent is left set here, so a normal release still lets the Sell or
            // Put click handler run.
            ButtonUpAnim(currentDownGo);
            isCanPlayUpAnim = false;
        }
    }

    /// <summary>
    /// 按钮的触摸离开事件（2018年3月21日）
    /// </summary>
    /// <param name="go">按钮GameObject.</param>
    private void ButtonExitEvent(GameObject go)
    {
        // Sliding off the button releases it and also cancels the click.
        if (isCanPlayUpAnim == true)
        {
            ButtonUpAnim(currentDownGo);
            isCanPlayUpAnim = false;
            isCanExecuteClickEvent = false;
        }
    }

    /// <summary>
    /// Assigning with = replaces any handler already set on that button's listener.
    /// </summary>
    private void AddDownUpAndExitEvent(Button button)
    {

        EventTriggerListener.Get(button.gameObject).onDown = ButtonDownEvent;
        EventTriggerListener.Get(button.gameObject).onUp = ButtonUpEvent;
        EventTriggerListener.Get(button.gameObject).onExit = ButtonExitEvent;
    }
    
    //按钮的动画方法
    public void ButtonDownAnim(GameObject go)
    {
        // A null or unnamed object is ignored. For example, ButtonUpAnim may run before any press
        // has stored currentDownGo.
        if (go == null || go.name.Equals(""))
        {
            return;
        }
        // Objects with the listed name are skipped, like empty names.
        if (go.name.Equals("どど") || go.name.Equals(""))
        {
            return;
        }

        //出售按钮
        if (go.name.Equals("SellButton") || go.name.Equals("PutButton"))
        {
            // Swaps the button's first two children: the first is hidden and the second shown
            // while pressed. ButtonUpAnim swaps them back.
            go.transform.GetChild(0).gameObject.SetActive(false);
            go.transform.GetChild(1).gameObject.SetActive(true);
            go.transform.GetComponent<Animation>().Play("ButtonOnclickDown");
        }
        //装饰物按钮
        if (go.name.Equals("DecorateImage"))
        {
            // Pressing the picture shows a hint with the localized name and description.
            // ButtonUpAnim hides it.
            AllInformationPrompt2018.Instance.HintInformationShow(
                go.transform,
                MyDictionary.dicLanguageTable[myShopDecorate_Ornament.decorateName][MyData.LanguageID],
                MyDictionary.dicLanguageTable[myShopDecorate_Ornament.decorateInfo][MyData.LanguageID],
                60, 100, -100, 1f);
            go.transform.GetComponent<Animation>().Play("ButtonOnclickDown");
            MyButtonDown();
        }
    }

    public void MyButtonDown()
    {

    }

    public void ButtonUpAnim(GameObject go)
    {
        // The hint is hidden before the guards, so any release clears it even when go is null.
        AllInformationPrompt2018.Instance.HintInformationHide();
        if (go == null || go.name.Equals("どど") || go.name.Equals(""))
        {
            return;
        }
        //出售按钮
        if (go.name.Equals("SellButton") || go.name.Equals("PutButton"))
        {
            go.transform.GetChild(0).gameObject.SetActive(true);
            go.transform.GetChild(1).gameObject.SetActive(false);
            go.transform.GetComponent<Animation>().Play("ButtonOnclickUp");
        }
        //装饰物按钮
        if (go.name.Equals("DecorateImage"))
        {
            go.transform.GetComponent<Animation>().Play("ButtonOnclickUp");
        }
    }
    public void MyButtonUp()
    {

    }

    //不需要排查的按钮
    private void functionDemo()
    {
        // Shows the gate a click handler follows: it acts only when armed and clears the flag when
        // it finishes.
        if (isCanExecuteClickEvent)
        {
            //函数体结束的时候关闭判断
            isCanExecuteClickEvent = false;
        }
    }
    #endregion

    /// <summary>
    /// 初始化.
    /// </summary>
    public void Init()
    {
        // InitLanguageDefault needs the Text fields from FindText, so it runs last.
        FindText();
        FindButton();
        FindGameObject();
        FindTransform();
        FindImage();
        InitLanguageDefault();
    }




    public void InitDate()
    {
        // Ornament items show popularity gain instead of shelf capacity.
        obj_ShelfCapacity.SetActive(false);
        obj_PopularityAddNumber.SetActive(true);

        // Looks up the name by decorateName and the current LanguageID. A missing key throws
        // KeyNotFoundException.
        txt_Name.text = MyDictionary.dicLanguageTable[myShopDecorate_Ornament.decorateName][MyData.LanguageID];
        txt_Number.text = "x" + num;
        // For example, a decorateAddPopularity of 5 shows as "+5".
        txt_PopularityAddNumber.text = "+" + myShopDecorate_Ornament.decorateAddPopularity;
        img_DecorateImage.sprite = MyPoolManager.instance.GetSprite(myShopDecorate_Ornament.decoratePic);
        img_DecorateImage.SetNativeSize();
    }

    private void FindText()
    {
        // If a path is missing, Find returns null and GetComponent throws here.
        txt_Name = this.transform.Find(path_txt_Name).GetComponent<Text>();
        txt_Number = this.transform.Find(path_txt_Number).GetComponent<Text>();
        txt_PopularityAddNumber = this.transform.Find(path_txt_PopularityAddNumber).GetComponent<Text>();
        txt_SellButton_Sel = this.transform.Find(path_txt_SellButton_Sel).GetComponent<Text>();
        txt_SellButton_UnSel = this.transform.Find(path_txt_SellButton_UnSel).GetComponent<Text>();
        txt_PutButton_Sel = this.transform.Find(path_txt_PutButton_Sel).GetComponent<Text>();
        txt_PutButton_UnSel = this.transform.Find(path_txt_PutButton_UnSel).GetComponent<Text>();
        txt_ShelfCapacity = this.transform.Find(path_txt_ShelfCapacity).GetComponent<Text>();
    }

    private void FindButton()
    {
        btn_DecorateImage = this.transform.Find(path_btn_DecorateImage).GetComponent<Button>();
        btn_SellButton = this.transform.Find(path_btn_SellButton).GetComponent<Button>();
        btn_PutButton = this.transform.Find(path_btn_PutButton).GetComponent<Button>();

        AddDownUpAndExitEvent(btn_DecorateImage);
        AddDownUpAndExitEvent(btn_SellButton);
        AddDownUpAndExitEvent(btn_PutButton);

        // Only Sell and Put get onClick. The picture button reacts only to down, up and exit.
        btn_SellButton.onClick.AddListener(OnClickSellButton);
        btn_PutButton.onClick.AddListener(OnClickPutButton);
    }

    private void FindGameObject()
    {
        obj_ShelfCapacity = transform.Find(path_obj_ShelfCapacity).gameObject;
        obj_PopularityAddNumber = transform.Find(path_obj_PopularityAddNumber).gameObject;
    }

    private void FindTransform()
    {
    }

    private void FindImage()
    {
        img_DecorateImage = this.transform.Find(path_img_DecorateImage).GetComponent<Image>();
    }

    //=============方法执行

    public void OnClickSellButton()
    {
        // The handler runs only if the press was not cancelled by a drag, a second finger or an
        // exit.
        if (!isCanExecuteClickEvent)
        {
            return;
        }
        // The dialog reads these static fields when it opens, so they are set before ShowUI.
        MyMapEditBuyOrSellActivity.enterType = 0;//进入的方式
        MyMapEditBuyOrSellActivity.sellNumALl = num;
        MyMapEditBuyOrSellActivity.imgCommit = img_DecorateImage.sprite;
        MyMapEditBuyOrSellActivity.thingName = txt_Name.text;
        MyMapEditBuyOrSellActivity.price = myShopDecorate_Ornament.sellPrice;
        // The dialog calls SellSuccesss back with the count the player chose.
        MyMapEditBuyOrSellActivity.backFun = SellSuccesss;
        UIMgr.Instance.ShowUI("MapEditorBuyOrSell2018", typeof(MyMapEditBuyOrSellActivity), "Canvas/MainCanvas/Prompt", MyDecorateWarehouseActivity.instance, null, false);
        // Disarms the press so that a repeated click cannot open the dialog again.
        isCanExecuteClickEvent = false;
    }

    /// <summary>
    /// 出售成功后回调
    /// </summary>
    /// <param name="number">出售的数量</param>
    public void SellSuccesss(int number)
    {
        // Gold added is the count sold times sellPrice. For example, 3 sold with a
        // sellPrice of 20 adds 60.
        int moneyAdd = number * myShopDecorate_Ornament.sellPrice;
        MyData.player.Gold += moneyAdd;

        // Runs after Gold is updated.
        MyGDEController.ChangeGold();
        // Selling the whole stack removes the item, deletes its row and resets the grid position.
        // Otherwise the remainder is stored and shown: for example, num 5 with 2 sold stores and
        // shows "x3".
        if (number == num)
        {
            // Destroy takes effect at the end of the frame, so the statements below still run.
            Destroy(gameObject);
            MyDecorateWarehouseActivity.instance.gridActiveController.Refresh();
            SqliteMethodImplementation.GetInstance().DelWareHouse_Ornament(id);
            MyDecorateWarehouseActivity.instance.gridActiveController.GetComponent<RectTransform>().localPosition = Vector3.zero;
        }
        else
        {
            SqliteMethodImplementation.GetInstance().UpdateWareHouse_Ornament(id, num - number);
            num = num - number;
            txt_Number.text = "x" + num;
        }
    }

    /// <summary>
    /// 使用
    /// </summary>
    public virtual void OnClickPutButton()
    {
        if (isCanExecuteClickEvent)
        {
            // Switches to the warehouse-ornament editing UI and passes the ornament and count
            // through static fields of MyEditActivity.
            MyDecorateWarehouseActivity.instance.ShowMainSceneUI(EditMapType.WareHouse_Ornament);
            MyEditActivity.shopOrnament = myShopDecorate_Ornament;
            MyEditActivity.myShopping2018Ornament = null;
            MyEditActivity.wareHouseNum = num;
            // The coroutine is started by name, so the string must match the AddScript method
            // name.
            StartCoroutine("AddScript");
            //根据自己厂家的情况选择关闭方式
            if (MyDecorateWarehouseActivity.instance != null)
            {
                MyDecorateWarehouseActivity.instance.CloseUI();
            }
        }
        // Cleared on both paths, so an unarmed click also stays disarmed.
        isCanExecuteClickEvent = false;
    }

    private IEnumerator AddScript()
    {
        // If the edit activity has no instance yet, this waits a single frame and then continues
        // anyway.
        if (MyEditActivity.instance == null)
        {
            yield return null;
        }
        // FindWithTag returns an active object tagged Ornament. If there is none, obj is null and
        // AddComponent throws.
        GameObject obj = GameObject.FindWithTag("Ornament");
        MyOrnamentControler.ornament = myShopDecorate_Ornament;
        MyOrnamentControler myOrnamentControler = obj.AddComponent<MyOrnamentControler>();
    }

    /// <summary>
    /// 初始化语言文本（2018年3月21日）
    /// </summary>
    private void InitLanguageDefault()
    {
        // Selected and unselected labels get the same text, so the label stays the same while
        // pressed.
        txt_SellButton_Sel.text = MyDictionary.dicLanguageTable["SellText_2"][MyData.LanguageID];
        txt_SellButton_UnSel.text = MyDictionary.dicLanguageTable["SellText_2"][MyData.LanguageID];
        txt_PutButton_Sel.text = MyDictionary.dicLanguageTable["PutText"][MyData.LanguageID];
        txt_PutButton_UnSel.text = MyDictionary.dicLanguageTable["PutText"][MyData.LanguageID];
    }
}
