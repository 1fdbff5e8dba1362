/*
 * Drives the shop panel. A row of seven category buttons picks a set of up to six sub-category
 * buttons, and each sub-category fills one shared scroll list with shop items built from
 * MyDictionary tables through MyPoolManager. Items built for a sub-category are parked at scale
 * zero under a child of the Prefabs node with that sub-category's name, and are moved back when it
 * is chosen again, so each list is built once per session. Clicks pass a shared gate,
 * isCanExecuteClickEvent: pointer-down opens it, and the click handler, a 50-unit drag, a second
 * finger or sliding off the button closes it. Opening and closing scale the panel between one and
 * zero, move the camera and hide or restore the main interface buttons, and children are
 * deactivated ten frames after a close unless the panel has reopened.
 */
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using System;
using UnityEngine;

using UnityEngine.UI;
using UnityEngine.Events;
using UnityEngine.EventSystems;
/// <summary>
///MyShopingActivityClared2018
///商店界面脚本
/// </summary>
public class MyShoppingActivity2018 : BaseUI, UIMgr.ILoadUIListener
{
    public static bool isBuyEgg = false;//是否通过商店购买蛋
    /// <summary>
    /// Sibling index of the category button last clicked, -1 until the first click;
    /// ChangeLeftButtonShow uses it as the key into titleDic to learn how many sub-category buttons
    /// the current category uses.
    /// </summary>
    public int current_Button_index = -1;//商品中大类按钮索引数组
    /// <summary>
    /// Name of the sub-category button last opened. A repeat click on the same name skips
    /// rebuilding, and when another sub-category opens, the items now shown are parked under the
    /// Prefabs child with this name.
    /// </summary>
    public string lastButtonName = null;//记录上一次的按钮
    /// <summary>
    /// Added at runtime in InitDate to the item content node; refreshed after every list change and
    /// every item deletion.
    /// </summary>
    public GridActiveController gridActiveController = null;
    /// <summary>
    /// True between ShowUI and CloseUI. FixedUpdate holds camera movement off while it is set, and
    /// IeClose_SetActive hides the children only when it is false.
    /// </summary>
    private bool isOpen = false;//商店是否已打开
    /// <summary>
    /// Count of items created for the current sub-category, reset at each OnLeftButtonClick; the
    /// extend, gold and diamond builders yield a frame after every tenth item.
    /// </summary>
    private int index = 0;

    /// <summary>
    /// While true, Update turns off dragging on the item scroll list.
    /// </summary>
    public bool isShowOtherWindow = false;//是否有其他窗口打开
    /// <summary>
    /// Read and cleared by CloseUI: when set, closing the shop opens the map editor instead of
    /// bringing back the main interface buttons.
    /// </summary>
    public static bool willOpenEdit = false;//是否点击装饰按钮
    private bool isShowShelfInformation = false;//是否显示货架信息按钮
    /// <summary>
    /// Multiplier for the scroll offset applied in MoveGrid; CloseUI resets it to 0.
    /// </summary>
    public int point;
    /// <summary>
    /// Set true by MoveGrid once the item list has been shifted.
    /// </summary>
    public static bool isCanOpenUIJum = false;
    /// <summary>
    /// Turned off on close and switched on two seconds after ShowUI by OpenMusic, so button sounds
    /// stay silent while the panel opens.
    /// </summary>
    private bool isPlayButtonMusic;//是否播放按键音效
    /// <summary>
    /// Assigned in OnInit and again in InitDate; MoveGrid reaches the panel through it.
    /// </summary>
    public static MyShoppingActivity2018 instance = null;

    #region button_text数组
    public string[] topTitle = new string[] { "Shop_Preferential", "Shop_Clothing", "Shop_Build", "Shop_Shelf", "Shop_Decorate", "Shop_ShopExtend",
                                              "Shop_Money"};

    //大类为优惠时左边的按钮text菜单数组
    public string[] leftTitle1 = new string[] { "Shop_Preferential" };

    //大类为服装时左边的按钮text菜单数组
    public string[] leftTitle2 = new string[] { "Shop_SisterClothes", "Shop_BrotherClothes" };

    //大类为建筑时左边的按钮自定义
    public string[] leftTitle3 = new string[] { "Shop_ProductionBuilings" };

    //大类为货架时左边的按钮text菜单数组
    public string[] leftTitle4 = new string[] { "Shop_AnimalShelf", "Shop_PlantShelf", "Shop_ToyShelf", "Shop_MachineShelf", "Shop_PetShelf" };

    //大类为装饰时左边的按钮text菜单数组
    public string[] leftTitle5 = new string[] { "Shop_Ornament", "Shop_WallDecoration", "Shop_Floor", "Shop_WallPaper" };

    //大类为商店扩充时左边的按钮text菜单数组
    public string[] leftTitle6 = new string[] { "Shop_ShopExtend" };

    //大类为充值时左边的按钮text菜单数组
    public string[] leftTitle7 = new string[] { "Shop_VIP" };

    //字典序列化存储数组,方便按下小类按钮后获取相对应的数据
    Dictionary<int, string[]> titleDic = new Dictionary<int, string[]>();

    //游戏物体 储存需要销毁的对象
    public Dictionary<string, GameObject> dicObjList = new Dictionary<string, GameObject>();

    //生产建筑数据
    public List<MyProductionBuildingDataBase> buildingDBList = new List<MyProductionBuildingDataBase>();
    #endregion

    #region 属性
    /// <summary>
    /// 货架按钮显示属性
    /// </summary>
    public bool IsShowShelfInformation
    {
        get { return isShowShelfInformation; }
        // Setting the flag also shows or hides the shelf-information button, and SetActive is only
        // called when the active state actually differs from the requested one.
        set
        {
            isShowShelfInformation = value;

            if (isShowShelfInformation)
            {
                if (!obj_ShelfInformationButton.gameObject.activeSelf) obj_ShelfInformationButton.gameObject.SetActive(true);
            }
            else
            {
                if (obj_ShelfInformationButton.gameObject.activeSelf) obj_ShelfInformationButton.gameObject.SetActive(false);
            }

        }
    }
    #endregion
    #region 内部变量

    //系统授权
    private bool isFirstOpen = true;

    //商城内小类按钮
    GameObject obj_Hint;//提示字符

    //商城内右上按钮
    public GameObject obj_ShelfInformationButton;//显示当前选中货架信息按钮
    GameObject obj_ShelfInformationShow;//货架信息窗口

    Button[] btns_top;//商城内大类按钮
    Button[] btns_Left;//商城内小类按钮
    Button btn_Close;//关闭按钮
    Button btn_Warehouse;//进入仓库按钮
    Button btn_Current_Left;//选定的商城内小类按钮
    Button btn_Gold_Add;//金币按钮
    Button btn_Diamond_Add;//钻石按钮
    Button btn_ShelfInformationButton;//点击出现货架信息按钮

    Text txt_Gold;//金币数量
    Text txt_Diamond;//钻石数量
    Text txt_friendShep;//友情值
    /// <summary>
    /// Filled in FindText from child 1 of each of the six sub-category buttons, matching btns_Left
    /// index for index.
    /// </summary>
    Text[] txt_Button_Text_Left;//商城内小类按钮上的文字
    /// <summary>
    /// Selected and unselected labels for each category; ChangeTopShow toggles their parent
    /// objects, not the Text components themselves.
    /// </summary>
    Text[] txt_Button_Text_Sel;//大类按钮上的文本
    Text[] txt_Button_Text_UnSel;//大类按钮上的文本
    Text txt_PeopleVale;//人气数量
    Text txt_Button_ShelfName;//当前显示的商品小类名称

    /// <summary>
    /// Parent of the visible shop items. Its children are moved to and from trans_Prefabs as the
    /// sub-category changes.
    /// </summary>
    public Transform trans_CommodityItemContent;
    MyScrollViewNew myScrollViewNew;//滑动列表控制类

    /// <summary>
    /// AddPrefabs and RemovePrefabs look up a child here named after a sub-category button, and
    /// that child keeps the items already built for it.
    /// </summary>
    private Transform trans_Prefabs;
    /// <summary>
    /// 0 to 3 for the four shelf types that have an info panel, -1 when none is selected.
    /// ShelfInformationShow reads it, and ChangeShelfInforButtonShow uses it as an index into
    /// leftTitle4.
    /// </summary>
    private int currentShelfButtonIndex = -1;//当前点击的货架按钮下标

    /// <summary>
    /// Object under the finger at the last pointer-down. Every release animation targets it rather
    /// than the object passed to the event.
    /// </summary>
    private GameObject currentDownGo = null;//当前落下点击的缩放的游戏物体
    /// <summary>
    /// 停止点击
    /// </summary>
    private bool isCanExecuteClickEvent = false;
    /// <summary>
    /// Allows one release animation per press. Pointer-down sets it, and whichever of release,
    /// exit, drag or multi-touch runs the animation first clears it.
    /// </summary>
    private bool isCanPlayUpAnim = true;//能否执行缩放
    private float lastScrollViewDataX = -10f;//最近一次滑动产生的列表X坐标
    /// <summary>
    /// 手指水平滑动距离
    /// </summary>
    private float scrollView_X_MoveDiatance;
    /// <summary>
    /// Together with scrollView_X_MoveDiatance, sums one finger's per-frame movement since the last
    /// reset; a sum of 50 on either axis counts as a drag.
    /// </summary>
    private float scrollView_Y_MoveDiatance;
    private int downFingerNum = 0;
    #endregion
    #region 内部方法

    #region 系统方法

    /// <summary>
    /// 初始化
    /// </summary>
    protected override void OnInit()
    {
        base.OnInit();
        instance = this;
        // Init runs once when the UI is created and ends by closing the panel, so the shop starts
        // hidden.
        Init();
    }
    /// <summary>
    /// 控制UI显示和隐藏
    /// </summary>
    private void Awake()
    {
        // If the object starts active, its children are switched off ten frames later unless
        // ShowUI has opened the panel by then.
        if (gameObject.activeSelf)
            StartCoroutine("IeClose_SetActive");
    }
    /// <summary>
    /// 启动时会调用
    /// </summary>
    void OnEnable()
    {
        
    }
    /// <summary>
    /// 关闭时调用
    /// </summary>
    void OnDisable()
    {

    }
    /// <summary>
    /// 开始执行脚本
    /// </summary>
    void Start()
    {
        // Opens the click gate so the automatic category click below is not rejected.
        isCanExecuteClickEvent = true;
        // Opens the build category (index 2) at start unless the guidance manager reports event
        // 65.
        if (BeginnerGuidanceManager2018.instance == null || !BeginnerGuidanceManager2018.instance.IsEventBeginner(65)) //初始情况下进入装饰读取的场景
        {
            OnTopButtonClick(btns_top[2]);
        }
    }
    void Update()
    {
        // The item list can only be dragged while no other window is shown over the shop; the
        // setting is reapplied every frame.
        if (isShowOtherWindow)
        {
            myScrollViewNew.is_Drag = false;
        }
        else
        {
            myScrollViewNew.is_Drag = true;
        }

        //如果有滑动事件执行缩放动画脚本
        if (Input.touchCount > 1)
        {
            //执行缩放动画停止点击事件
            if (isCanPlayUpAnim)
            {
                // With two or more fingers down, the pressed button returns to normal once, and no
                // click may fire until the next pointer-down.
                ButtonUpAnim(currentDownGo);
                isCanPlayUpAnim = false;
            }
            // Unlike MyFingerController, this closes the gate on every multi-touch frame, not only
            // the first.
            isCanExecuteClickEvent = false;
        }

        //控制触摸方法
        MyFingerController();
    }

    /// <summary>
    /// 固定帧数调用
    /// </summary>
    void FixedUpdate()
    {
        // Reapplied every fixed step while open; CloseUI turns camera movement back on unless it
        // opens the editor instead.
        if (isOpen)
        {
            MyCameraCollerNew.Instance.IsCameraMove = false;
        }
    }

    public void Failure()
    {
    }

    public void FiniSh(BaseUI ui)
    {
    }

    /// <summary>
    /// 手指事件控制
    /// </summary>
    public void MyFingerController()
    {
        //如果滑动屏幕则执行动画缩放
        if (Input.touchCount > 1)
        {
            if (isCanPlayUpAnim)
            {
                ButtonUpAnim(currentDownGo);
                isCanPlayUpAnim = false;
                isCanExecuteClickEvent = false;
            }
        }
        //一只手指按下
        else if (Input.touchCount == 1)
        {
            if (isCanPlayUpAnim)
            {
                // Deltas accumulate only while a press is still live. Example: x moves of 20, 20
                // and 15 sum to 55, which reaches 50, so the button springs back and the click is
                // cancelled.
                scrollView_X_MoveDiatance += Input.touches[0].deltaPosition.x;
                scrollView_Y_MoveDiatance += Input.touches[0].deltaPosition.y;

                if (Mathf.Abs(scrollView_X_MoveDiatance) >= 50 || Mathf.Abs(scrollView_Y_MoveDiatance) >= 50)
                {
                    isCanExecuteClickEvent = false;
                    isCanPlayUpAnim = false;
                    ButtonUpAnim(currentDownGo);
                    // Reset so a later press measures its movement from zero.
                    scrollView_X_MoveDiatance = 0;
                    scrollView_Y_MoveDiatance = 0;
                }
            }
        }
        //没有手指按下
        else
        {
            // With no finger down the sums reset, so each press starts fresh.
            scrollView_X_MoveDiatance = 0;
            scrollView_Y_MoveDiatance = 0;
        }
    }

    /// <summary>
    /// 鼠标按下UI事件
    /// </summary>
    /// <param name="go"></param>
    private void ButtonDownEvent(GameObject go)
    {
        // Only single-touch presses register; a press made while another finger is down is ignored
        // entirely.
        if (Input.touchCount <= 1)
        {
            // Remembered so release, exit and drag handling can animate the same object back.
            currentDownGo = go;

            //排除大类按钮
            if ((go.name.Equals("PreferentialButton")) || (go.name.Equals("ClothingButton")) || (go.name.Equals("BuildButton"))
                || (go.name.Equals("ShelfButton")) || (go.name.Equals("DecorateButton")) || (go.name.Equals("ShopExtendButton")) || (go.name.Equals("MoneyButton")))
            {
            }
            else if (isPlayButtonMusic)//点击播放按键音效
            {
                // Category buttons get no press sound here because OnTopButtonClick plays its own;
                // other buttons are silent until OpenMusic enables sounds.
                MusicController.instance.PlayPointMusic(20001);
            }
            ButtonDownAnim(go);
            // Pointer-down reopens both the click gate and the release animation for the next
            // click.
            isCanExecuteClickEvent = true;
            isCanPlayUpAnim = true;
        }
    }
    /// <summary>
    /// 鼠标弹起
    /// </summary>
    /// <param name="go"></param>
    private void ButtonUpEvent(GameObject go)
    {
        // Release only animates. The click itself runs from the Button onClick listener, which
        // checks the gate.
        if (isCanPlayUpAnim)
        {
            ButtonUpAnim(currentDownGo);
            isCanPlayUpAnim = false;
        }
    }
    /// <summary>
    /// 鼠标执行移除物体
    /// </summary>
    /// <param name="go"></param>
    private void ButtonExitEvent(GameObject go)
    {
        if (isCanPlayUpAnim)
        {
            ButtonUpAnim(currentDownGo);
            isCanPlayUpAnim = false;
            // Sliding off the button while it is held closes the gate, so releasing elsewhere does
            // not click.
            isCanExecuteClickEvent = false;
        }
    }

    /// <summary>
    /// 绑定三个鼠标点击事件
    /// </summary>
    /// <param name="button"></param>
    private void AddDownUpAndExitEvent(Button button)
    {
        EventTriggerListener.Get(button.gameObject).onDown = ButtonDownEvent;
        EventTriggerListener.Get(button.gameObject).onUp = ButtonUpEvent;
        EventTriggerListener.Get(button.gameObject).onExit = ButtonExitEvent;
    }

    /// <summary>
    /// buildbutton按下执行动画
    /// </summary>
    /// <param name="go"></param>
    private void ButtonDownAnim(GameObject go)
    {
        // Category buttons and null get no press animation; the category look is switched by
        // ChangeTopShow instead.
        if (go == null || go.name.Equals("PreferentialButton") || (go.name.Equals("ClothingButton")) || (go.name.Equals("BuildButton"))
               || (go.name.Equals("ShelfButton")) || (go.name.Equals("DecorateButton")) || (go.name.Equals("ShopExtendButton")) || (go.name.Equals("MoneyButton")))
        {
            return;
        }
        else if (go.transform.parent.name.Equals("TypeButtonContent") || go.name.Equals("CloseButton"))//操作的物体为内部类按键或关闭按键时不执行动画
        {
            return;
        }

        if (go.transform.parent.name.Equals("TypeButtonContent"))//点击内部类按键
        {
            //修改子物体激活状态
            go.transform.GetChild(0).gameObject.SetActive(false);
            go.transform.GetChild(1).gameObject.SetActive(true);
        }
        else if (go.name.Equals("DecorateWarehouse"))//点击仓库改变图片上移动画
        {
            // The warehouse button plays its press clip here, and ButtonUpAnim plays the matching
            // release clip.
            go.transform.GetComponent<Animation>().Play("ButtonOnclickDown");
        }
        else
        {
            
        }

        // The shelf-info panel stays up only while this button is held: the press shows it here,
        // and release or exit hides it through ButtonUpAnim.
        if (go.name.Equals("ShelfInformationButton"))//执行当前扩散按钮脚本
        {
            ShelfInformationShow();
        }
    }
    /// <summary>
    /// 判断执行当前货架扩散按钮
    /// </summary>
    private void ShelfInformationShow()
    {
        // -1 means the current sub-category has no shelf info. This includes the pet shelf, which
        // never calls ChangeShelfInforButtonShow.
        if (currentShelfButtonIndex == -1)//没有点击到货架物体没有信息
        {
            return;
        }
        if (ShelfInformationShowCont.instance != null)
        {
            ShelfInformationShowCont.instance.Show(currentShelfButtonIndex);
        }
    }

    /// <summary>
    /// 弹起执行动画
    /// </summary>
    /// <param name="go"></param>
    private void ButtonUpAnim(GameObject go)
    {
        // Same exclusions as ButtonDownAnim, so presses that had no press animation also get no
        // release animation.
        if (go == null || go.name.Equals("PreferentialButton") || (go.name.Equals("ClothingButton")) || (go.name.Equals("BuildButton"))
               || (go.name.Equals("ShelfButton")) || (go.name.Equals("DecorateButton")) || (go.name.Equals("ShopExtendButton")) || (go.name.Equals("MoneyButton")))
        {
            return;
        }
        else if (go.transform.parent.name.Equals("TypeButtonContent") || go.name.Equals("CloseButton"))
        {
            return;
        }

        if (go.name.Equals("特殊情况") || go.name.Equals("特殊情况"))
        {
            go.transform.GetChild(0).gameObject.SetActive(true);
            go.transform.GetChild(1).gameObject.SetActive(false);
        }
        else if (go.name.Equals("DecorateWarehouse"))
        {
            go.transform.GetComponent<Animation>().Play("ButtonOnclickUp");
        }
        else
        {
            
        }

        if (go.name.Equals("ShelfInformationButton"))//执行当前扩散按钮脚本
        {
            ShelfInformationHide();
        }
    }


    /// <summary>
    /// 判断执行当前货架收缩按钮
    /// </summary>
    private void ShelfInformationHide()
    {
        if (ShelfInformationShowCont.instance != null)
        {
            ShelfInformationShowCont.instance.Hide();
        }
    }

    #endregion

    /// <summary>
    /// 初始化
    /// </summary>
    private void Init()
    {
        // Keys 0 to 6 match the sibling index of each category button, so OnTopButtonClick and
        // ChangeLeftButtonShow look up the sub-category list by that index.
        titleDic.Add(0, leftTitle1);
        titleDic.Add(1, leftTitle2);
        titleDic.Add(2, leftTitle3);
        titleDic.Add(3, leftTitle4);
        titleDic.Add(4, leftTitle5);
        titleDic.Add(5, leftTitle6);
        titleDic.Add(6, leftTitle7);

        // Registers the panel under this name in the shared table of opened UI.
        MyDictionary.dicOpenedUI.Add("ShopPrefab2018", transform);

        //获取全部数据
        buildingDBList = SqliteMethodImplementation.GetInstance().GetAllMyProductionBuilding();//获取生产建筑数据
        // The four shelf warehouse loaders are called for their effect only; no returned value is
        // kept here.
        SqliteMethodImplementation.GetInstance().GetWareHouse_AnimalShelf();
        SqliteMethodImplementation.GetInstance().GetWareHouse_MachineShelf();
        SqliteMethodImplementation.GetInstance().GetWareHouse_PlantShelf();
        SqliteMethodImplementation.GetInstance().GetWareHouse_ToyShelf();

        // Order matters: FindButton wires listeners onto the buttons it finds, and InitDate needs
        // the content node from FindTransform and the info panel from FindGameObject.
        FindText();//查找Text
        FindButton();//查找Button
        FindGameObject();//查找GameObject
        FindTransform();//找到Transform
        FindImage();//查找Image
        InitDate();//初始化数据
    }

    /// <summary>
    /// 找到Text
    /// </summary>
    private void FindText()
    {
        // Six sub-category slots and seven categories. Each leftTitle array must fit in six,
        // because the Show_* methods index btns_Left and these labels by position.
        txt_Button_Text_Left = new Text[6];
        txt_Button_Text_Sel = new Text[7];
        txt_Button_Text_UnSel = new Text[7];

        for (int i = 0; i < 6; i++)
        {
            // Each sub-category button's label is its child 1.
            txt_Button_Text_Left[i] = transform.Find("GoodsController/SaleArea/TypeButtonScroll/Viewport/TypeButtonContent").GetChild(i).GetChild(1).GetComponent<Text>();
        }

        for (int i = 0; i < 7; i++)
        {
            // Under BigTypeButtonsText, each entry has an unselected holder at child 0 and a
            // selected holder at child 1, each with the Text as its first child.
            txt_Button_Text_Sel[i] = transform.Find("GoodsController/BigTypeButtonsText").GetChild(i).GetChild(1).GetChild(0).GetComponent<Text>();
            txt_Button_Text_UnSel[i] = transform.Find("GoodsController/BigTypeButtonsText").GetChild(i).GetChild(0).GetChild(0).GetComponent<Text>();
        }

        txt_Gold = transform.Find("GoldDiamondAndLoveText/Gold/GoldNumber").GetComponent<Text>();
        txt_Diamond = transform.Find("GoldDiamondAndLoveText/Diamond/DiamondNumber").GetComponent<Text>();
        txt_friendShep = transform.Find("GoldDiamondAndLoveText/Love/LoveNumber").GetComponent<Text>();
        txt_PeopleVale = transform.Find("GoldDiamondAndLoveText/PeopleValue/LoveNumber").GetComponent<Text>();
        txt_Button_ShelfName = transform.Find("GoodsController/ShelfInformationButton/ShelfName").GetComponent<Text>();
    }

    /// <summary>
    /// 找到Button
    /// </summary>
    private void FindButton()
    {
        btns_top = new Button[7];
        btns_Left = new Button[6];

        for (int i = 0; i < 6; i++)
        {
            btns_Left[i] = transform.Find("GoodsController/SaleArea/TypeButtonScroll/Viewport/TypeButtonContent").GetChild(i).GetComponent<Button>();
        }

        for (int i = 0; i < 7; i++)
        {
            // Sibling order under BigTypeButtons sets each category's index, which must match
            // titleDic and the switch in OnTopButtonClick.
            btns_top[i] = transform.Find("GoodsController/BigTypeButtons").GetChild(i).GetComponent<Button>();
        }

        btn_Close = transform.Find("CloseButton").GetComponent<Button>();
        btn_Warehouse = transform.Find("DecorateWarehouse").GetComponent<Button>();

        btn_Gold_Add = transform.Find("GoldDiamondAndLoveImage/Gold").GetComponent<Button>();
        btn_Diamond_Add = transform.Find("GoldDiamondAndLoveImage/Diamond").GetComponent<Button>();
        btn_ShelfInformationButton = transform.Find("GoodsController/ShelfInformationButton").GetComponent<Button>();
        // Both wiring steps need the arrays above filled first. The shelf-info button gets press,
        // release and exit handlers but no click listener.
        OnClickLinisterDownAndUp();
        OnClickLinister();

    }

    /// <summary>
    /// 查找GameObject
    /// </summary>
    private void FindGameObject()
    {
        obj_Hint = transform.Find("GoodsController/SaleArea/Bg1/ExtendOverHint").gameObject;
        obj_ShelfInformationButton = transform.Find("GoodsController/ShelfInformationButton").gameObject;
        obj_ShelfInformationShow = transform.Find("GoodsController/ShelfInformationShow").gameObject;
    }

    /// <summary>
    ///找到Transform
    /// </summary>
    private void FindTransform()
    {
        trans_CommodityItemContent = transform.Find("GoodsController/SaleArea/CommodityScroll/Viewport/CommodityItemContent");
        myScrollViewNew = transform.Find("GoodsController/SaleArea/CommodityScroll").GetComponent<MyScrollViewNew>();//获取滑动列表控制类
        // Its children, named after sub-category buttons, serve as caches of built items.
        trans_Prefabs = transform.Find("GoodsController/Prefabs");//获取预创建父物体的Transform组件
    }

    /// <summary>
    /// 查找Image
    /// </summary>
    private void FindImage()
    {
    }

    /// <summary>
    /// 初始化数据
    /// </summary>
    private void InitDate()
    {
        instance = this;
        // The grid controller is created at runtime on the item content node, so it exists before
        // the first list is built.
        gridActiveController = trans_CommodityItemContent.gameObject.AddComponent<GridActiveController>();
        // The shelf-info panel controller is also added at runtime and initialised right away.
        ShelfInformationShowCont shelfInformationShow = obj_ShelfInformationShow.AddComponent<ShelfInformationShowCont>();

        shelfInformationShow.Init();//为货架创建类添加方法
        // Scale zero hides the panel at once. CloseUI then schedules the children's deactivation,
        // moves the camera and shows the main buttons.
        transform.localScale = Vector3.zero;
        CloseUI();//默认关闭
    }

    /// <summary>
    /// 当商品数据不足40个启动加载预创建
    /// </summary>
    /// <returns></returns>
    private IEnumerator LoadingPre()
    {
        yield return null;
    }

    /// <summary>
    /// 将预创建内有数据移除到父物体内
    /// </summary>
    /// <param name="leftButtonName"></param>
    private void RemovePrefabs(string leftButtonName)
    {
        // Children are copied to a list first because SetParent removes each one from the content
        // node, which would shift indices in a direct loop.
        List<Transform> childs = new List<Transform>();//存储子物体

        //为子物体容器添加数据
        for (int i = 0; i < trans_CommodityItemContent.childCount; i++)
        {
            childs.Add(trans_CommodityItemContent.GetChild(i));
        }
        //将存储的子物体依次移除到预创建父物体内
        for (int i = 0; i < childs.Count; i++)
        {
            // Parks the items under the cache child named leftButtonName; scale zero keeps them
            // invisible while they wait.
            childs[i].SetParent(trans_Prefabs.Find(leftButtonName));
            childs[i].transform.localScale = Vector3.zero;
        }

    }



    /// <summary>
    /// 当存在预创建父物体则将其数据移除到商品父物体下
    /// 如果没有则移除当前存在商品至预创建父物体内
    /// </summary>
    /// <param name="leftButtonName"></param>
    /// <returns></returns>
    private bool AddPrefabs(string leftButtonName)
    {
        // No cache yet for this sub-category: the items now shown are parked under the last
        // sub-category's cache, and false tells the caller to build a fresh list into the now
        // empty content node.
        if (trans_Prefabs.Find(leftButtonName).childCount == 0)//如果预创建物体没有数据，则将商品父物体下数据移除到预创建
        {
            if (trans_CommodityItemContent.childCount > 0)
            {
                //将全部数据移除到预创建父物体下
                RemovePrefabs(lastButtonName);
            }

            return false;
        }

        //找到查询的物体
        RemovePrefabs(lastButtonName);
        // Cache found: the current items were just parked under the last name, and this cache is
        // emptied back into the content node. Returning true means nothing is rebuilt. Example: on
        // a second visit, going from the animal to the plant shelf parks the animal items and
        // restores the plant items.
        List<Transform> childs = new List<Transform>();//存储子物体
        Transform child = trans_Prefabs.Find(leftButtonName);
        int num = child.childCount;

        for (int j = 0; j < num; j++)
        {
            childs.Add(child.GetChild(j)); //为子物体容器赋值
        }

        for (int j = 0; j < childs.Count; j++)
        {
            childs[j].SetParent(trans_CommodityItemContent);
            // Scale one undoes the zero scale applied when the items were parked.
            childs[j].transform.localScale = Vector3.one;
        }

        return true;
    }
    /// <summary>
    /// 初始化语言
    /// </summary>
    public void InitLanguage()
    {
    }
    /// <summary>
    /// 打开UI
    /// </summary>
    public void ShowUI()
    {
        // Set first, so a pending IeClose_SetActive sees the panel as open.
        isOpen = true;

        // Every child is switched off and then on, so each goes through deactivation and
        // activation again even if it was already active.
        for (int i = 0; i < transform.childCount; i++)
        {
            transform.GetChild(i).gameObject.SetActive(false);
        }
        for (int i = 0; i < transform.childCount; i++)
        {
            transform.GetChild(i).gameObject.SetActive(true);
        }
        // Cancels a pending delayed hide; stopping by name works because that coroutine is always
        // started by name.
        StopCoroutine("IeClose_SetActive");

        MyCameraCollerNew.Instance.moveTo1000();
        transform.localScale = Vector3.one;

        // Currency and stat labels are refreshed each time the panel opens.
        SynchronizationData();//同步数据

        MainInterfaceNew.Instance.AllButtonHide();
        // Button sounds stay off for two seconds after opening; see OpenMusic.
        StartCoroutine("OpenMusic");
    }

    /// <summary>
    /// 打开界面后播放音效
    /// </summary>
    /// <returns></returns>
    private IEnumerator OpenMusic()
    {
        yield return new WaitForSeconds(2);
        isPlayButtonMusic = true;
    }

    /// <summary>
    /// 关闭UI
    /// </summary>
    public void CloseUI()
    {
        // Sounds off and scale zero hide the panel immediately. The coroutine below deactivates
        // the children later, and the editor or the main interface is chosen last.
        isPlayButtonMusic = false;
        transform.localScale = Vector3.zero;
        point = 0;
        MyCameraCollerNew.Instance.moveTo0();

        isOpen = false;
        //关闭前判断该物体是否为激活状态，是执行协程
        if (this.gameObject.activeSelf)
        {
            // StartCoroutine needs an active object, hence the check above.
            StartCoroutine("IeClose_SetActive");
        }

        // willOpenEdit is consumed here, so the editor opens only on the close that follows the
        // flag being set.
        if (MyShoppingActivity2018.willOpenEdit)//当点击装饰按钮，则关闭商店打开编辑界面
        {
            MyShoppingActivity2018.willOpenEdit = false;
            // Camera movement is not re-enabled on this path, because the editor opens instead of
            // the main interface.
            UIMgr.Instance.ShowUI("MapEditorPrefab2018", typeof(MyEditActivity), "Canvas/MainCanvas/Panel", this, null, false);
        }
        else
        {
            MainInterfaceNew.Instance.AllButtonShow();
            MyCameraCollerNew.Instance.IsCameraMove = true;
        }
    }

    public void ShowMainSceneUI(EditMapType editMapType)
    {
        UIMgr.Instance.ShowUI("MapEditorPrefab2018", typeof(MyEditActivity), "Canvas/MainCanvas/Panel", this, null, false);
        MyEditActivity.enterType = editMapType;
    }

    /// <summary>
    /// SetActive(false)是在Update执行一段时间后设置的
    /// </summary>
    /// <returns></returns>
    private IEnumerator IeClose_SetActive()
    {
        // Waits ten frames, then deactivates every child, but only if ShowUI has not reopened the
        // panel in the meantime.
        int i = 0;
        while (i < 10)
        {
            ++i;
            yield return null;
        }

        if (isOpen == false)
        {
            for (int j = 0; j < transform.childCount; j++)
            {
                transform.GetChild(j).gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// 增加点击监听
    /// </summary>
    private void OnClickLinister()
    {
        //大类按键
        for (int i = 0; i < 7; i++)
        {
            // A new local on each iteration, so each delegate captures its own button rather than
            // a shared loop variable.
            Button btn = btns_top[i];
            btn.onClick.AddListener(delegate { OnTopButtonClick(btn); });
        }

        //小类按键
        for (int i = 0; i < btns_Left.Length; i++)
        {
            // Same per-iteration capture as above.
            Button btn = btns_Left[i];
            btn.onClick.AddListener(delegate { OnLeftButtonClick(btn); });
        }

        //关闭（不通过）
        btn_Close.onClick.AddListener(OnCloseButtonClick);
        //进入仓库
        btn_Warehouse.onClick.AddListener(OnWarehouseButtonClick);
        //金币按键
        btn_Gold_Add.onClick.AddListener(OnGoldButtonClick);
        //钻石按键
        btn_Diamond_Add.onClick.AddListener(OnDiamondButtonClick);
    }

    /// <summary>
    /// Press, release and exit handlers drive the press animation and the click gate; the onClick
    /// listeners in OnClickLinister do the actual work.
    /// </summary>
    private void OnClickLinisterDownAndUp()
    {
        //大类按键
        for (int i = 0; i < 7; i++)
        {
            Button btn = btns_top[i];
            AddDownUpAndExitEvent(btn);
        }

        //小类按键
        for (int i = 0; i < 6; i++)
        {
            Button btn = btns_Left[i];
            AddDownUpAndExitEvent(btn);
        }

        AddDownUpAndExitEvent(btn_Close);
        AddDownUpAndExitEvent(btn_Warehouse);
        AddDownUpAndExitEvent(btn_Gold_Add);
        AddDownUpAndExitEvent(btn_Diamond_Add);
        AddDownUpAndExitEvent(btn_ShelfInformationButton);
    }

    /// <summary>
    /// 点击大类按键
    /// </summary>
    /// <param name="btn"></param>
    public void OnTopButtonClick(Button btn)
    {
        // A closed gate means the click follows a drag, multi-touch or slide-off, or repeats
        // without a new press, so it is ignored.
        if (!isCanExecuteClickEvent)
        {
            return;
        }

        // The very first category click, such as the one made in Start, plays no sound.
        if (!isFirstOpen && isPlayButtonMusic)
        {
            MusicController.instance.PlayPointMusic(20014);
        }
        isFirstOpen = false;

        // The button's sibling index selects the category. Example: index 3 shows five
        // sub-category buttons named Shop_AnimalShelf to Shop_PetShelf, and the first of them is
        // then clicked, which fills the animal shelf list.
        int _index = btn.transform.GetSiblingIndex();
        current_Button_index = _index;
        //修改Top按键是否显示
        ChangeTopShow(_index);
        //大类按键点击后发生改变则关闭内部类的显示内容
        HiddenLeftButton();
        switch (_index)
        {
            case 0: Show_Preferential(); break;//优惠
            case 1: Show_Clothing(); break;    //服装
            case 2: Show_Build(); break;       //建筑
            case 3: Show_Shelf(); break;       //货架
            case 4: Show_Decorate(); break;    //装饰
            case 5: Show_ShopExtend(); break;  //商店扩充
            case 6: Show_Money(); break;       //充值
        }

        //按下左侧的按键
        if (titleDic[_index].Length > 0)
        {
            //传入小类第一个按钮索引
            OnLeftButtonClick(btns_Left[0], 0);
        }

        // The gate is closed only at the end, after the nested OnLeftButtonClick has already
        // passed it; guidance methods reopen it before each call.
        isCanExecuteClickEvent = false;
    }

    /// <summary>
    /// 点击大类按钮后修改大类按钮显示
    /// </summary>
    /// <param name="index"></param>
    private void ChangeTopShow(int index)
    {
        // Exactly one category shows its selected state: child 1 and the selected label for the
        // clicked index, child 0 and the unselected label for every other index.
        for (int i = 0; i < 7; i++)
        {
            if (i == index)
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
    }

    /// <summary>
    /// 大类按键点击后发生改变则关闭内部类的显示内容
    /// </summary>
    private void HiddenLeftButton()
    {
        // All six are hidden; the Show_* method for the new category then reactivates only as many
        // as its title list holds.
        for (int i = 0; i < 6; i++)
        {
            btns_Left[i].gameObject.SetActive(false);
        }
    }
    /// <summary>
    /// Activates the first N sub-category buttons, renames each to its title key (the name
    /// OnLeftButtonClick switches on) and sets its label from the language table for
    /// MyData.LanguageID; the other Show_* methods repeat this for their own array.
    /// </summary>
    private void Show_Preferential()
    {
        int leftTitlecount = leftTitle1.Length;

        if (leftTitlecount.Equals(0)) return;

        for (int i = 0; i < leftTitlecount; i++)
        {
            btns_Left[i].gameObject.SetActive(true);
            btns_Left[i].name = leftTitle1[i];
            txt_Button_Text_Left[i].text = MyDictionary.dicLanguageTable[leftTitle1[i]][MyData.LanguageID];
        }
    }

    /// <summary>
    /// Same pattern as Show_Preferential, using leftTitle2.
    /// </summary>
    private void Show_Clothing()
    {
        int leftTitlecount = leftTitle2.Length;

        if (leftTitlecount.Equals(0)) return;

        for (int i = 0; i < leftTitlecount; i++)
        {
            btns_Left[i].gameObject.SetActive(true);
            btns_Left[i].name = leftTitle2[i];
            txt_Button_Text_Left[i].text = MyDictionary.dicLanguageTable[leftTitle2[i]][MyData.LanguageID];
        }
    }

    /// <summary>
    /// Same pattern, using leftTitle3.
    /// </summary>
    private void Show_Build()
    {
        int leftTitlecount = leftTitle3.Length;

        if (leftTitlecount.Equals(0)) return;

        for (int i = 0; i < leftTitlecount; i++)
        {
            btns_Left[i].gameObject.SetActive(true);
            btns_Left[i].name = leftTitle3[i];
            txt_Button_Text_Left[i].text = MyDictionary.dicLanguageTable[leftTitle3[i]][MyData.LanguageID];
        }
    }

    /// <summary>
    /// Same pattern, using leftTitle4; button positions 0 to 3 here line up with the shelf indices
    /// passed to ChangeShelfInforButtonShow.
    /// </summary>
    private void Show_Shelf()
    {
        int leftTitlecount = leftTitle4.Length;

        if (leftTitlecount.Equals(0)) return;

        for (int i = 0; i < leftTitlecount; i++)
        {
            btns_Left[i].gameObject.SetActive(true);
            btns_Left[i].name = leftTitle4[i];
            txt_Button_Text_Left[i].text = MyDictionary.dicLanguageTable[leftTitle4[i]][MyData.LanguageID];
        }
    }

    /// <summary>
    /// Same pattern, using leftTitle5.
    /// </summary>
    private void Show_Decorate()
    {
        int leftTitlecount = leftTitle5.Length;

        if (leftTitlecount.Equals(0)) return;

        for (int i = 0; i < leftTitlecount; i++)
        {
            btns_Left[i].gameObject.SetActive(true);
            btns_Left[i].name = leftTitle5[i];
            txt_Button_Text_Left[i].text = MyDictionary.dicLanguageTable[leftTitle5[i]][MyData.LanguageID];
        }
    }

    /// <summary>
    /// Same pattern, using leftTitle6.
    /// </summary>
    private void Show_ShopExtend()
    {
        int leftTitlecount = leftTitle6.Length;

        if (leftTitlecount.Equals(0)) return;

        for (int i = 0; i < leftTitlecount; i++)
        {
            btns_Left[i].gameObject.SetActive(true);
            btns_Left[i].name = leftTitle6[i];
            txt_Button_Text_Left[i].text = MyDictionary.dicLanguageTable[leftTitle6[i]][MyData.LanguageID];
        }
    }

    /// <summary>
    /// Same pattern, using leftTitle7.
    /// </summary>
    private void Show_Money()
    {
        int leftTitlecount = leftTitle7.Length;

        if (leftTitlecount.Equals(0)) return;

        for (int i = 0; i < leftTitlecount; i++)
        {
            btns_Left[i].gameObject.SetActive(true);
            btns_Left[i].name = leftTitle7[i];
            txt_Button_Text_Left[i].text = MyDictionary.dicLanguageTable[leftTitle7[i]][MyData.LanguageID];
        }
    }

    /// <summary>
    /// 左侧小类按钮点击回调函数
    /// </summary>
    public void OnLeftButtonClick(Button btn, int _index = 0)
    {
        //重置加载计数
        index = 0;

        // index is reset before this check, so even a rejected click restarts the item count.
        if (!isCanExecuteClickEvent) return;
        //如果连续两次打开一个商品界面则不实现更新
        if (lastButtonName != null)
        {
            // Same sub-category again: nothing is rebuilt, but the guidance manager still receives
            // its event.
            if (lastButtonName.Equals(btn.name))
            {
                if (BeginnerGuidanceManager2018.instance != null)
                {
                    BeginnerGuidanceManager2018.instance.StartBeginner_Event(this, -1, _index);
                }

                return;
            }
        }

        //更改货架信息按钮
        currentShelfButtonIndex = -1;
        // The shelf-info button is hidden by default; the four shelf cases below turn it back on
        // with their index.
        IsShowShelfInformation = false;

        //修改小类按键状态
        ChangeLeftButtonShow(btn);
        // Each case starts a builder coroutine. StartCoroutine runs it at once up to its first
        // yield, so AddPrefabs and item creation finish before the refresh and hint check below.
        // The exceptions are the extend, gold and diamond builders, whose items after each tenth
        // arrive in later frames.
        switch (btn.name)
        {
            //优惠
            case "Shop_Preferential":
                StartCoroutine(OnLeftClick_Shop_Preferential(btn.name));
                break;
            //装备_女士装备
            case "Shop_SisterClothes":
                StartCoroutine(OnLeftClick_Shop_SisterClothes(btn.name));
                break;
            //装备_男士装备
            case "Shop_BrotherClothes":
                StartCoroutine(OnLeftClick_Shop_BrotherClothes("Shop_BrotherClothes"));
                break;
            //建筑_生产建筑
            case "Shop_ProductionBuilings":
                StartCoroutine(OnLeftClick_Shop_ProductionBuilings("Shop_ProductionBuilings"));
                break;
            //货架_动物饲养舍
            case "Shop_AnimalShelf":
                // Shelf indices 0 to 3 match positions in leftTitle4 and give the info button its
                // label; the pet shelf case sets none.
                ChangeShelfInforButtonShow(0);
                StartCoroutine(OnLeftClick_Shop_AnimalShelf("Shop_AnimalShelf"));
                break;
            //货架_植物种植机
            case "Shop_PlantShelf":
                ChangeShelfInforButtonShow(1);
                StartCoroutine(OnLeftClick_Shop_PlantShelf("Shop_PlantShelf"));
                break;
            //货架_玩具剧场舍
            case "Shop_ToyShelf":
                ChangeShelfInforButtonShow(2);
                StartCoroutine(OnLeftClick_Shop_ToyShelf("Shop_ToyShelf"));
                break;
            //货架_机器工坊
            case "Shop_MachineShelf":
                ChangeShelfInforButtonShow(3);
                StartCoroutine(OnLeftClick_Shop_MachineShelf("Shop_MachineShelf"));
                break;
            //货架_生化宠物
            case "Shop_PetShelf":
                StartCoroutine(OnLeftClick_Shop_PetShelf("Shop_PetShelf"));
                break;
            //装饰_摆设
            case "Shop_Ornament":
                StartCoroutine(OnLeftClick_Shop_Ornament("Shop_Ornament"));
                break;
            //装饰_墙壁装饰
            case "Shop_WallDecoration":
                StartCoroutine(OnLeftClick_Shop_WallDecoration("Shop_WallDecoration"));
                break;
            //装饰_地板
            case "Shop_Floor":
                StartCoroutine(OnLeftClick_Shop_Floor("Shop_Floor"));
                break;
            //装饰_墙纸
            case "Shop_WallPaper":
                StartCoroutine(OnLeftClick_Shop_WallPaper("Shop_WallPaper"));
                break;
            //商店扩充_扩充
            case "Shop_ShopExtend":
                StartCoroutine(OnLeftClick_Shop_ShopExtend(btn.name));
                break;
            //充值_金币
            case "Shop_Coin":
                StartCoroutine(OnLeftClick_Shop_Coin(btn.name));
                break;
            //充值_钻石
            case "Shop_Gem":
                StartCoroutine(OnLeftClick_Shop_Gem(btn.name));
                break;
            //充值_VIP
            case "Shop_VIP":
                StartCoroutine(OnLeftClick_Shop_VIP(btn.name));
                break;
        }

        // Refreshes the grid after the content changed and scrolls the list back to its start.
        gridActiveController.Refresh();
        trans_CommodityItemContent.GetComponent<RectTransform>().localPosition = Vector3.zero;
        // Recorded only after the builder has run, because AddPrefabs parks the old items under
        // the previous value.
        lastButtonName = btn.name;
        // The hint shows when the chosen sub-category ends up with no items.
        if (trans_CommodityItemContent.childCount == 0)
        {
            obj_Hint.SetActive(true);
        }
        else
        {
            obj_Hint.SetActive(false);
        }

        if (BeginnerGuidanceManager2018.instance != null)
        {
            // _index is passed only to the guidance manager; it does not pick the button.
            BeginnerGuidanceManager2018.instance.StartBeginner_Event(this, -1, _index);
        }

        isCanExecuteClickEvent = false;
    }


    /// <summary>
    /// 根据左侧小类菜单的大小动态改变按钮显示
    /// </summary>
    private void ChangeLeftButtonShow(Button btn)
    {
        // Child 0 of the clicked button is shown and child 0 of every other button is hidden.
        // Child 2 is then shown on some buttons, depending on where the clicked one sits in the
        // current category's list.
        int _index = btn.transform.GetSiblingIndex();
        int btnLength = btn.transform.parent.childCount;

        for (int i = 0; i < btns_Left.Length; i++)
        {
            btns_Left[i].transform.GetChild(2).gameObject.SetActive(false);

            if (_index == i)
            {
                btn.transform.GetChild(0).gameObject.SetActive(true);
            }
            else
            {
                btns_Left[i].transform.GetChild(0).gameObject.SetActive(false);
            }

        }

        // btnLength is the total child count of the button container, not the number of titles in
        // use.
        if (btnLength < 2) return;
        //传入按钮左侧显示为""字符
        for (int i = 0; i < btns_Left.Length; i++)
        {
            // The clicked button, the one before it and the last title never show child 2. Example
            // with the five shelf titles (last index 4): clicking 0 shows it on 1, 2, 3 and 5;
            // clicking 4 shows it on 0, 1, 2 and 5; clicking 2 shows it on 0, 3 and 5, where
            // button 5 is inactive for this category.
            if(_index == 0)
            {
                if (i != 0 && i != titleDic[current_Button_index].Length - 1)
                {
                    btns_Left[i].transform.GetChild(2).gameObject.SetActive(true);
                }
            }
            else if(_index == titleDic[current_Button_index].Length - 1)
            {
                if (i != titleDic[current_Button_index].Length - 2 && i != titleDic[current_Button_index].Length - 1)
                {
                    btns_Left[i].transform.GetChild(2).gameObject.SetActive(true);
                }
            }
            else
            {
                if (i != _index && i != _index - 1 && i != titleDic[current_Button_index].Length - 1)
                {
                    btns_Left[i].transform.GetChild(2).gameObject.SetActive(true);
                }
            }
        }

    }

    /// <summary>
    /// 按左侧按钮修改货架信息按钮名称
    /// </summary>
    /// <param name="index"></param>
    private void ChangeShelfInforButtonShow(int index)
    {
        // Takes 0 to 3. The index names the info button from leftTitle4 and is what
        // ShelfInformationShow passes to the panel.
        currentShelfButtonIndex = index;
        IsShowShelfInformation = true;
        txt_Button_ShelfName.text = MyDictionary.dicLanguageTable[leftTitle4[currentShelfButtonIndex]][MyData.LanguageID];
    }

    /// <summary>
    /// 左侧优惠按键点击回调函数
    /// </summary>
    public IEnumerator OnLeftClick_Shop_Preferential(string leftButtonName)
    {
        // AddPrefabs either restores cached offer items or parks the old list; no offer items are
        // built here when there is no cache.
        if (!AddPrefabs(leftButtonName))
        {
            yield return null;
        }
    }

    /// <summary>
    /// 左侧服装按键_女士装备点击回调函数
    /// </summary>
    public IEnumerator OnLeftClick_Shop_SisterClothes(string leftButtonName)
    {
        // Only cached items can appear for this sub-category; nothing is built here.
        AddPrefabs(leftButtonName);
        yield return null;
    }

    /// <summary>
    /// 左侧服装按键_男士装备点击回调函数
    /// </summary>
    public IEnumerator OnLeftClick_Shop_BrotherClothes(string leftButtonName)
    {
        // As with sister clothes, only cached items appear.
        AddPrefabs(leftButtonName);
        yield return null;
    }

    /// <summary>
    /// 左侧建筑按键_生产建筑点击回调函数
    /// </summary>
    public IEnumerator OnLeftClick_Shop_ProductionBuilings(string leftButtonName)
    {
        //如果不存在预创建物体执行以下脚本
        if (!AddPrefabs(leftButtonName))
        {
            //通过dicShopBuild存储的gameObj进行预创建
            foreach (int key in MyDictionary.dicShopBuild.Keys)
            {
                // The entry with key 0 never gets a shop item.
                if (key == 0) continue;
                // Items come from the pool, already parented to the content node.
                GameObject _obj = MyPoolManager.instance.GetGameObj(MyDictionary.dicShopBuild[key].shopPrefabID, trans_CommodityItemContent);
                _obj.name = leftButtonName;

                MyShopping2018Build build = _obj.AddComponent<MyShopping2018Build>();

                _obj.AddComponent<MyShopItemFflush>();//添加商品更新脚本

                //初始化该商品在商城界面的基础信息
                build.shopBuild = MyDictionary.dicShopBuild[key];
                // The final name, Build| plus noID, is also the key in dicObjList, so noID values
                // must be unique; Dictionary.Add rejects a repeated key.
                _obj.name = "Build|" + MyDictionary.dicShopBuild[key].noID;//设置物体名称

                dicObjList.Add(_obj.name, _obj);
            }
        }
        yield return null;
    }

    /// <summary>
    ///左侧货架按键_动物饲养舍点击回调函数
    /// </summary>
    public IEnumerator OnLeftClick_Shop_AnimalShelf(string leftButtonName)
    {
        //如果不存在预创建物体执行以下脚本
        if (!AddPrefabs(leftButtonName))
        {
            // Animal shelf items are named by the table's own string key, while the other shelf
            // builders use shelfID.
            foreach (string key in MyDictionary.dicMyShopMaterialShelf2018_1.Keys)
            {
                GameObject _obj = MyPoolManager.instance.GetGameObj(MyDictionary.dicMyShopMaterialShelf2018_1[key].shopPrefabID, trans_CommodityItemContent);
                MyShopping2018MaterialShelf_1 materialShelfSrcriptsNew = _obj.AddComponent<MyShopping2018MaterialShelf_1>();//动态挂载货架脚本	

                _obj.AddComponent<MyShopItemFflush>();//添加商品更新脚本

                materialShelfSrcriptsNew.shelf = MyDictionary.dicMyShopMaterialShelf2018_1[key];

                _obj.name = "Material|" + key;

                dicObjList.Add(_obj.name, _obj);

                // The counter still advances, but this builder never yields inside the loop, so
                // all items are created in one frame.
                if (++index >= 10 && index % 10 == 0)
                {
                }

            }
        }

        yield return null;
    }

    /// <summary>
    /// 货架_初始化种植机对象
    /// </summary>
    /// <param name="leftButtonName"></param>
    /// <returns></returns>
    public IEnumerator OnLeftClick_Shop_PlantShelf(string leftButtonName)
    {
        //如果不存在预创建物体执行以下脚本
        if (!AddPrefabs(leftButtonName))
        {
            // Same as the animal shelf builder, using the second material shelf table and naming
            // each item by shelfID.
            foreach (string key in MyDictionary.dicMyShopMaterialShelf2018_2.Keys)
            {
                GameObject _obj = MyPoolManager.instance.GetGameObj(MyDictionary.dicMyShopMaterialShelf2018_2[key].shopPrefabID, trans_CommodityItemContent);
                // This temporary name is replaced once the data is assigned.
                _obj.name = leftButtonName;

                MyShopping2018MaterialShelf_2 materialShelfSrcriptsNew_2 = _obj.AddComponent<MyShopping2018MaterialShelf_2>();//动态挂载货架脚本	

                _obj.AddComponent<MyShopItemFflush>();//添加商品更新脚本

                materialShelfSrcriptsNew_2.shelf = MyDictionary.dicMyShopMaterialShelf2018_2[key];

                _obj.name = "Material|" + MyDictionary.dicMyShopMaterialShelf2018_2[key].shelfID;

                dicObjList.Add(_obj.name, _obj);

                if (++index >= 10 && index % 10 == 0)
                {
                }
            }
        }

        yield return null;
    }

    /// <summary>
    /// 左侧货架按键_玩具剧场舍点击回调函数
    /// </summary>
    public IEnumerator OnLeftClick_Shop_ToyShelf(string leftButtonName)
    {
        //如果不存在预创建物体执行以下脚本
        if (!AddPrefabs(leftButtonName))
        {
            // Same as the plant shelf builder, using the third material shelf table.
            foreach (string key in MyDictionary.dicMyShopMaterialShelf2018_3.Keys)
            {
                GameObject _obj = MyPoolManager.instance.GetGameObj(MyDictionary.dicMyShopMaterialShelf2018_3[key].shopPrefabID, trans_CommodityItemContent);
                _obj.name = leftButtonName;

                MyShopping2018MaterialShelf_3 materialShelfSrcriptsNew_3 = _obj.AddComponent<MyShopping2018MaterialShelf_3>();//动态挂载货架脚本	

                _obj.AddComponent<MyShopItemFflush>();//添加商品更新脚本

                materialShelfSrcriptsNew_3.shelf = MyDictionary.dicMyShopMaterialShelf2018_3[key];

                _obj.name = "Material|" + MyDictionary.dicMyShopMaterialShelf2018_3[key].shelfID;

                dicObjList.Add(_obj.name, _obj);

                if (++index >= 10 && index % 10 == 0)
                {
                }
            }
        }
        yield return null;
    }

    /// <summary>
    /// 左侧货架按键_机器工坊点击回调函数
    /// </summary>
    public IEnumerator OnLeftClick_Shop_MachineShelf(string leftButtonName)
    {
        //如果不存在预创建物体执行以下脚本
        if (!AddPrefabs(leftButtonName))
        {
            // Same as the plant shelf builder, using the fourth material shelf table.
            foreach (string key in MyDictionary.dicMyShopMaterialShelf2018_4.Keys)
            {
                GameObject _obj = MyPoolManager.instance.GetGameObj(MyDictionary.dicMyShopMaterialShelf2018_4[key].shopPrefabID, trans_CommodityItemContent);
                _obj.name = leftButtonName;

                MyShopping2018MaterialShelf_4 materialShelfSrcriptsNew_4 = _obj.AddComponent<MyShopping2018MaterialShelf_4>();//动态挂载货架脚本	

                _obj.AddComponent<MyShopItemFflush>();//添加商品更新脚本

                materialShelfSrcriptsNew_4.shelf = MyDictionary.dicMyShopMaterialShelf2018_4[key];

                _obj.name = "Material|" + MyDictionary.dicMyShopMaterialShelf2018_4[key].shelfID;

                dicObjList.Add(_obj.name, _obj);

                if (++index >= 10 && index % 10 == 0)
                {
                }
            }
        }
        yield return null;

    }
    /// <summary>
    /// 左侧货架按键_生化宠物点击回调函数
    /// </summary>
    public IEnumerator OnLeftClick_Shop_PetShelf(string leftButtonName)
    {
        //如果不存在预创建物体执行以下脚本
        if (!AddPrefabs(leftButtonName))
        {
            // Pet shelves take their prefab from shopPrefabInShop and get a Bio| name prefix.
            foreach (int key in MyDictionary.dicMyShopShelf2018.Keys)
            {
                GameObject _obj = MyPoolManager.instance.GetGameObj(MyDictionary.dicMyShopShelf2018[key].shopPrefabInShop, trans_CommodityItemContent);
                _obj.name = leftButtonName;

                MyShopping2018BioShelf bioShelf = _obj.AddComponent<MyShopping2018BioShelf>();
                _obj.AddComponent<MyShopItemFflush>();//添加商品更新脚本
                bioShelf.shelf = MyDictionary.dicMyShopShelf2018[key];

                _obj.name = "Bio|" + MyDictionary.dicMyShopShelf2018[key].shelfID;

                dicObjList.Add(_obj.name, _obj);

                if (++index >= 10 && index % 10 == 0)
                {
                }
            }
        }

        yield return null;
    }
    /// <summary>
    /// 装饰_摆设点击回调函数
    /// </summary>
    public IEnumerator OnLeftClick_Shop_Ornament(string leftButtonName)
    {
        //如果不存在预创建物体执行以下脚本
        if (!AddPrefabs(leftButtonName))
        {
            foreach (string key in MyDictionary.dicMyShopOrnament.Keys)
            {
                //此处过滤掉空shoppingData
                if (key.Equals("ornament_10001") || key.Equals("ornament_10002")) continue;

                // Decoration builders take their prefab from decoratePrefabInShop; the names
                // listed above are skipped.
                GameObject _obj = MyPoolManager.instance.GetGameObj(MyDictionary.dicMyShopOrnament[key].decoratePrefabInShop, trans_CommodityItemContent);
                _obj.name = leftButtonName;

                MyShopping2018Ornament ornament = _obj.AddComponent<MyShopping2018Ornament>();
                _obj.AddComponent<MyShopItemFflush>();//添加商品更新脚本
                ornament.ornament = MyDictionary.dicMyShopOrnament[key];
                // The Ornament| name plus decorateID becomes the dicObjList key, so decorateID
                // values must not repeat.
                _obj.name = "Ornament|" + MyDictionary.dicMyShopOrnament[key].decorateID;

                dicObjList.Add(_obj.name, _obj);

                if (++index >= 10 && index % 10 == 0)
                {
                }
            }
        }


        yield return null;
    }

    /// <summary>
    /// 装饰_墙壁装饰点击回调函数
    /// </summary>
    public IEnumerator OnLeftClick_Shop_WallDecoration(string leftButtonName)
    {
        //如果不存在预创建物体执行以下脚本
        if (!AddPrefabs(leftButtonName))
        {
            foreach (string key in MyDictionary.dicMyShopWallDecoration.Keys)
            {
                //此处过滤掉空shoppingData
                if (key.Equals("wallDecoration_0")) continue;

                // Same flow as the ornament builder, skipping wallDecoration_0.
                GameObject _obj = MyPoolManager.instance.GetGameObj(MyDictionary.dicMyShopWallDecoration[key].decoratePrefabInShop, trans_CommodityItemContent);
                _obj.name = leftButtonName;

                MyShopping2018OWallDecoration shopWallDecor = _obj.AddComponent<MyShopping2018OWallDecoration>();
                _obj.AddComponent<MyShopItemFflush>();//添加商品更新脚本
                shopWallDecor.shopWallDecoration = MyDictionary.dicMyShopWallDecoration[key];
                _obj.name = "WallDecoration|" + MyDictionary.dicMyShopWallDecoration[key].decorateID;

                dicObjList.Add(_obj.name, _obj);

                if (++index >= 10 && index % 10 == 0)
                {
                }
            }
        }
        yield return null;
    }

    /// <summary>
    /// 装饰_地板点击回调函数
    /// </summary>
    public IEnumerator OnLeftClick_Shop_Floor(string leftButtonName)
    {
        //如果不存在预创建物体执行以下脚本
        if (!AddPrefabs(leftButtonName))
        {
            foreach (string key in MyDictionary.dicMyShopFloor.Keys)
            {
                //此处过滤掉空shoppingData  
                if (key.Equals("floor_1")) continue;

                // Same flow as the ornament builder, skipping floor_1.
                GameObject _obj = MyPoolManager.instance.GetGameObj(MyDictionary.dicMyShopFloor[key].decoratePrefabInShop, trans_CommodityItemContent);
                _obj.name = leftButtonName;

                MyShopping2018Floor shopFloor = _obj.AddComponent<MyShopping2018Floor>();

                _obj.AddComponent<MyShopItemFflush>();//添加商品更新脚本
                shopFloor.floor = MyDictionary.dicMyShopFloor[key];//设置地板数据
                _obj.name = "Floor|" + MyDictionary.dicMyShopFloor[key].decorateID;//设置ID

                dicObjList.Add(_obj.name, _obj);

                if (++index >= 10 && index % 10 == 0)
                {
                }
            }
        }
        yield return null;
    }

    /// <summary>
    /// 装饰_墙纸点击回调函数
    /// </summary>
    public IEnumerator OnLeftClick_Shop_WallPaper(string leftButtonName)
    {
        //如果不存在预创建物体执行以下脚本
        if (!AddPrefabs(leftButtonName))
        {

            foreach (string key in MyDictionary.dicMyShopWallPaper.Keys)
            {
                //此处过滤掉空shoppingData
                if (key.Equals("WallPaper_1")) continue;

                // Same flow as the ornament builder, skipping WallPaper_1.
                GameObject _obj = MyPoolManager.instance.GetGameObj(MyDictionary.dicMyShopWallPaper[key].decoratePrefabInShop, trans_CommodityItemContent);
                _obj.name = leftButtonName;

                MyShopping2018WallPaper shopWallPaper = _obj.AddComponent<MyShopping2018WallPaper>();

                _obj.AddComponent<MyShopItemFflush>();//添加商品更新脚本
                shopWallPaper.wallPaper = MyDictionary.dicMyShopWallPaper[key];
                _obj.name = "WallPaper|" + (MyDictionary.dicMyShopWallPaper[key].decorateID);

                dicObjList.Add(_obj.name, _obj);

                if (++index >= 10 && index % 10 == 0)
                {
                }
            }

            // The only yield sits inside the if, so when the cache is restored the coroutine ends
            // without yielding.
            yield return null;
        }
    }
    /// <summary>
    /// 商店扩充_扩充按键点击回调函数
    /// </summary>
    public IEnumerator OnLeftClick_Shop_ShopExtend(string leftButtonName)
    {
        //如果不存在预创建物体执行以下脚本
        if (!AddPrefabs(leftButtonName))
        {
            foreach (int key in MyDictionary.dicShopExtend.Keys)
            {
                // Lists only extensions above the player's current MyData.extendID. Example: with
                // extendID 2, entries with extendID 1 and 2 are skipped and 3 onward are built.
                if (MyDictionary.dicShopExtend[key].extendID <= MyData.extendID) continue;

                GameObject obj = MyPoolManager.instance.GetGameObj(MyDictionary.dicShopExtend[key].ExtendShopPrefab, trans_CommodityItemContent);
                MyShopping2018Extend expend = obj.AddComponent<MyShopping2018Extend>();
                expend.extend = MyDictionary.dicShopExtend[key];
                // Each item is also appended to MyData.myShopping2018ExtendList; it is neither
                // renamed nor put into dicObjList.
                MyData.myShopping2018ExtendList.Add(expend);

                // Yields a frame after items 10, 20, 30 and so on: on the tenth item index becomes
                // 10, and 10 % 10 is 0.
                if (++index >= 10 && index % 10 == 0)
                {
                    yield return null;
                }
            }
        }
    }
    /// <summary>
    /// 充值_金币点击回调函数
    /// </summary>
    public IEnumerator OnLeftClick_Shop_Coin(string leftButtonName)
    {
        //如果不存在预创建物体执行以下脚本
        if (!AddPrefabs(leftButtonName))
        {
            foreach (int key in MyDictionary.dicBuyMoney.Keys)
            {
                // Keys up to 105 become gold items here, and keys above 105 become diamond items
                // in OnLeftClick_Shop_Gem, so the two lists split one table.
                if (key <= 105)
                {
                    // Gold and diamond items share this pooled prefab and differ only in the
                    // component added.
                    GameObject obj = MyPoolManager.instance.GetGameObj("ShopGoldAndDiamItem2018", trans_CommodityItemContent);
                    MyShopping2018BuyGold script = obj.AddComponent<MyShopping2018BuyGold>();
                    script.script = MyDictionary.dicBuyMoney[key];

                    if (++index >= 10 && index % 10 == 0)
                    {
                        yield return null;
                    }
                }
            }
        }
    }

    /// <summary>
    /// 充值_钻石点击回调函数
    /// </summary>
    public IEnumerator OnLeftClick_Shop_Gem(string leftButtonName)
    {
        //如果不存在预创建物体执行以下脚本
        if (!AddPrefabs(leftButtonName))
        {
            foreach (int key in MyDictionary.dicBuyMoney.Keys)
            {
                if (key > 105)
                {
                    GameObject obj = MyPoolManager.instance.GetGameObj("ShopGoldAndDiamItem2018", trans_CommodityItemContent);
                    MyShopping2018BuyDiamond script = obj.AddComponent<MyShopping2018BuyDiamond>();
                    script.script = MyDictionary.dicBuyMoney[key];

                    if (++index >= 10 && index % 10 == 0)
                    {
                        yield return null;
                    }
                }
            }
        }
    }

    /// <summary>
    /// 充值_VIP 点击回调函数
    /// </summary>
    public IEnumerator OnLeftClick_Shop_VIP(string leftButtonName)
    {
        // Only cached items can appear for this sub-category; nothing is built here.
        AddPrefabs(leftButtonName);
        yield return null;
    }

    /// <summary>
    /// 点击金币按键回调函数
    /// </summary>
    public void OnGoldButtonClick()
    {
        // Passes the same gate as the other buttons, then closes it.
        if (!isCanExecuteClickEvent) return;

        Gold();
        isCanExecuteClickEvent = false;
    }

    //点击金币获取方法
    public void Gold()
    {
        // Leaves the gate open when called directly; OnGoldButtonClick closes it again afterwards.
        isCanExecuteClickEvent = true;

        // The static state is 0 here and 1 in Diamond, and is set before the recharge panel is
        // created or reactivated.
        MyShopping20181023.state = 0;

        // First use takes the panel from the pool under the object tagged highest; later uses
        // reactivate the existing instance.
        if (MyShopping20181023.instance == null)
        {
            GameObject shopObj = MyPoolManager.instance.GetGameObj("RechargePanel", GameObject.FindWithTag("highest").transform);
            shopObj.AddComponent<MyShopping20181023>();
        }
        else
        {
            MyShopping20181023.instance.gameObject.SetActive(true);
        }

        // The shop closes after the recharge panel is shown.
        CloseUI();
    }

    /// <summary>
    /// 点击钻石按键回调函数
    /// </summary>
    public void OnDiamondButtonClick()
    {
        if (!isCanExecuteClickEvent) return;

        Diamond();
        isCanExecuteClickEvent = false;
    }

    //点击钻石获取方法
    public void Diamond()
    {
        isCanExecuteClickEvent = true;

        // Same flow as Gold with state 1.
        MyShopping20181023.state = 1;

        if (MyShopping20181023.instance == null)
        {
            GameObject shopObj = MyPoolManager.instance.GetGameObj("RechargePanel", GameObject.FindWithTag("highest").transform);
            shopObj.AddComponent<MyShopping20181023>();
        }
        else
        {
            MyShopping20181023.instance.gameObject.SetActive(true);
        }

        CloseUI();
    }

    //引导按钮方法
    //引导出生场景建筑方法
    public void Build()
    {
        // Guidance entry points open the gate by hand, since no pointer-down precedes them.
        isCanExecuteClickEvent = true;
        OnTopButtonClick(btns_top[2]);
    }

    public void Shelf_0()
    {
        isCanExecuteClickEvent = true;
        OnTopButtonClick(btns_top[3]);
    }

    public void Reduce_ChooseLeftBtn_0()
    {
        // Does not reopen the gate, so it acts only if the gate is already open.
        OnLeftButtonClick(btns_Left[0], 0);
    }

    //引导执执行四个货架类型
    public void Shelf_1()
    {
        isCanExecuteClickEvent = true;
        OnTopButtonClick(btns_top[3]);
        // OnTopButtonClick closes the gate on exit, so it is reopened before the explicit
        // sub-category click.
        isCanExecuteClickEvent = true;
        // Under the shelf category btns_Left[1] is Shop_PlantShelf, so this opens the plant list.
        OnLeftButtonClick(btns_Left[1], 1);
    }

    public void Shelf_2()
    {
        isCanExecuteClickEvent = true;
        OnTopButtonClick(btns_top[3]);
        isCanExecuteClickEvent = true;
        OnLeftButtonClick(btns_Left[2], 2);
    }

    public void Shelf_3()
    {
        isCanExecuteClickEvent = true;
        OnTopButtonClick(btns_top[3]);
        isCanExecuteClickEvent = true;
        OnLeftButtonClick(btns_Left[3], 3);
    }

    public void Shelf_4()
    {
        isCanExecuteClickEvent = true;
        OnTopButtonClick(btns_top[3]);
        isCanExecuteClickEvent = true;
        OnLeftButtonClick(btns_Left[4], 4);
    }
    //引导执行装饰类型
    public void Ornament()
    {
        isCanExecuteClickEvent = true;
        OnTopButtonClick(btns_top[4]);
    }

    public void WallDecoration()
    {
        isCanExecuteClickEvent = true;
        OnTopButtonClick(btns_top[4]);
        isCanExecuteClickEvent = true;
        // Under the decorate category btns_Left[1] is Shop_WallDecoration; the 0 passed is only
        // the guidance index.
        OnLeftButtonClick(btns_Left[1], 0);
    }

    public void Floor()
    {
        isCanExecuteClickEvent = true;
        OnTopButtonClick(btns_top[4]);
        isCanExecuteClickEvent = true;
        OnLeftButtonClick(btns_Left[2], 0);
    }

    public void WallPaper()
    {
        isCanExecuteClickEvent = true;
        OnTopButtonClick(btns_top[4]);
        isCanExecuteClickEvent = true;
        OnLeftButtonClick(btns_Left[3], 0);
    }
    //引导执行商店扩展类型
    public void ShopExtend()
    {
        isCanExecuteClickEvent = true;
        OnTopButtonClick(btns_top[5]);
    }

    /// <summary>
    /// 点击关闭按键回调函数
    /// </summary>
    public void OnCloseButtonClick()
    {
        // Closing does not pass through the click gate.
        CloseUI();
    }

    /// <summary>
    /// 点击进入仓库按键回调函数
    /// </summary>
    public void OnWarehouseButtonClick()
    {
        if (isCanExecuteClickEvent)
        {
            // The shop closes first, then the warehouse UI opens under the Prompt panel with this
            // object as listener.
            CloseUI();
            //打开仓库UI
            UIMgr.Instance.ShowUI("DecorateWarehouse2018", typeof(MyDecorateWarehouseActivity), "Canvas/MainCanvas/Prompt", this, null, false);
        }

        // Closed whether or not the warehouse opened, so another click needs a new press.
        isCanExecuteClickEvent = false;
    }

    /// <summary>
    ///同步数据
    /// </summary>
    public void SynchronizationData()
    {
        // All four labels show the raw ToString of the player values, without formatting.
        txt_Gold.text = MyData.player.Gold.ToString();
        txt_Diamond.text = MyData.player.Diamond.ToString();
        txt_friendShep.text = MyData.player.Friendship.ToString();
        txt_PeopleVale.text = MyData.player.Popularity.ToString();
    }

    /// <summary>
    /// 当排序中移除Gameobject，销毁该物体
    /// </summary>
    /// <param name="obj"></param>
    public void DeleteGrid(GameObject obj)
    {
        // Removes one item from the shown list, then runs the grid refresh and empty-list hint the
        // same way OnLeftButtonClick does.
        Destroy(obj);
        gridActiveController.Refresh();
        if (trans_CommodityItemContent.childCount == 0)
        {
            obj_Hint.SetActive(true);
        }
        else
        {
            obj_Hint.SetActive(false);
        }
    }

    /// <summary>
    /// Ware_* methods mirror the guidance entries: open the gate, pick the category, reopen the
    /// gate and pick a sub-category by slot.
    /// </summary>
    public void Ware_AnimalShelf()
    {
        isCanExecuteClickEvent = true;
        // No extra click is needed here, because OnTopButtonClick already opens slot 0, the animal
        // shelf.
        OnTopButtonClick(btns_top[3]);
    }

    public void Ware_PlantShelf()
    {
        isCanExecuteClickEvent = true;
        OnTopButtonClick(btns_top[3]);
        isCanExecuteClickEvent = true;
        OnLeftButtonClick(btns_Left[1], 0);
    }

    public void Ware_ToyShelf()
    {
        isCanExecuteClickEvent = true;
        OnTopButtonClick(btns_top[3]);
        isCanExecuteClickEvent = true;
        OnLeftButtonClick(btns_Left[2], 0);
    }

    public void Ware_MachineShelf()
    {
        isCanExecuteClickEvent = true;
        OnTopButtonClick(btns_top[3]);
        isCanExecuteClickEvent = true;
        OnLeftButtonClick(btns_Left[3], 0);
    }

    public void Ware_PetShelf()
    {
        isCanExecuteClickEvent = true;
        OnTopButtonClick(btns_top[3]);
        isCanExecuteClickEvent = true;
        OnLeftButtonClick(btns_Left[4], 0);
    }

    public void Ware_Ornament()
    {
        isCanExecuteClickEvent = true;
        // Slot 0 of the decorate category, ornaments, opens through OnTopButtonClick alone.
        OnTopButtonClick(btns_top[4]);
    }

    public void Ware_WallDecoration()
    {
        isCanExecuteClickEvent = true;
        OnTopButtonClick(btns_top[4]);
        isCanExecuteClickEvent = true;
        OnLeftButtonClick(btns_Left[1], 0);
    }

    public void Ware_Floor()
    {
        isCanExecuteClickEvent = true;
        OnTopButtonClick(btns_top[4]);
        isCanExecuteClickEvent = true;
        OnLeftButtonClick(btns_Left[2], 0);
    }

    public void Ware_WallPaper()
    {
        isCanExecuteClickEvent = true;
        OnTopButtonClick(btns_top[4]);
        isCanExecuteClickEvent = true;
        OnLeftButtonClick(btns_Left[3], 0);
    }

    /// <summary>
    /// 仓库调用执行协程移动商店位置
    /// </summary>
    public void IeStartMoveGrid()
    {
        StartCoroutine("MoveGrid");
    }

    private IEnumerator MoveGrid()
    {
        // Waits 0.1 seconds, then shows the panel at full scale.
        yield return new WaitForSeconds(0.1f);
        MyShoppingActivity2018.instance.transform.localScale = new Vector3(1, 1, 1);
        // Shifts left by 411 per point plus 10 when the content is wider than 411 per point,
        // otherwise by the whole content width. Example: with point 3 the limit is 1233, so a
        // width of 1500 puts x at -1243 and a width of 1000 puts it at -1000; with point 0, any
        // nonzero width gives -10.
        float width = Mathf.Abs(trans_CommodityItemContent.GetComponent<RectTransform>().sizeDelta.x) > 411f * point ? -411f * point - 10f : -Mathf.Abs(trans_CommodityItemContent.GetComponent<RectTransform>().sizeDelta.x);
        trans_CommodityItemContent.GetComponent<RectTransform>().transform.localPosition = new Vector3(width, 0, 0);
        // Set only after the shift has been applied.
        isCanOpenUIJum = true;
    }
    #endregion
}
