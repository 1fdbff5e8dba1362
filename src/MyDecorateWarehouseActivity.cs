/*
 * Shows a warehouse panel of owned items, grouped under two top tabs (shelves and decorations) and
 * up to six left category buttons. On wake it calls the SQLite helper's per-category GetWareHouse
 * methods, finds its UI parts by fixed child paths, wires click and press listeners, and opens the
 * first tab. Picking a left category fills the scroll content with pooled item rows built from the
 * static id-to-count dictionaries, or restores rows parked earlier under a holder of the same name
 * in Prefabs. The shared flag isCanExecuteClickEvent gates every tab and category click.
 * Press-down sets it, and a handled click, a drag of 50 pixels or a second finger clears it.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
public class MyDecorateWarehouseActivity : BaseUI, UIMgr.ILoadUIListener
{
    /// <summary>
    /// Set in Init to the panel that last woke, so other code can reach it statically.
    /// </summary>
    public static MyDecorateWarehouseActivity instance;
    /// <summary>
    /// Index of the selected top tab, 0 or 1. ChangeLeftButtonShow uses it as the titleDic key to
    /// learn how many left buttons the tab shows.
    /// </summary>
    private int current_Button_index;
    /// <summary>
    /// Name of the last category opened. OnLeftButtonClick ignores a repeat click on it, and
    /// AddPrefabs parks the current rows under the holder with this name. It is null until the
    /// first category opens.
    /// </summary>
    private string lastButtonName;
    public GridActiveController gridActiveController;
    public MyScrollViewNew scrollviewNew;
    private bool isOpen;
    /// <summary>
    /// Names given to the two top buttons in FindButton. The order matches their sibling index,
    /// which OnTopButtonClick uses as the tab number.
    /// </summary>
    private string[] topTitle = new string[]
    {
        "Shop_Shelf",

        "Shop_Decorate"
    };

    /// <summary>
    /// Category names for tab 0. Each entry is a left button name, a language-table key, a case in
    /// OnLeftButtonClick and the name of a holder child under Prefabs.
    /// </summary>
    private string[] leftTitle1 = new string[]
    {
        "Shop_AnimalShelf",

        "Shop_PlantShelf",

        "Shop_ToyShelf",

        "Shop_MachineShelf",

        "Shop_PetShelf"
    };

    /// <summary>
    /// Category names for tab 1, with the same roles as leftTitle1. With only four entries, the
    /// remaining left buttons stay hidden on this tab.
    /// </summary>
    private string[] leftTitle2 = new string[]
    {
        "Shop_Ornament",

        "Shop_WallDecoration",

        "Shop_Floor",

        "Shop_WallPaper"
    };

    /// <summary>
    /// Maps a tab index to its category list. Init adds keys 0 and 1.
    /// </summary>
    private Dictionary<int, string[]> titleDic = new Dictionary<int, string[]>();
    private List<GameObject> objList = new List<GameObject>();
    private Button[] btns_top;
    private Button[] btns_Left;
    private Button btn_Close;
    private Button GrayBackground;
    private Button btn_Shop;
    private Button btn_Current_Left;
    private Button btn_Current_Top;
    private Text txt_Title;
    private Text[] txt_Button_Text_Sel;
    private Text[] txt_Button_Text_UnSel;
    private Text txt_MainInterface_Shop;
    private Text[] txt_Button_Text_Left;
    private Transform trans_CommodityItemContent;
    private Transform trans_Prefabs;
    private MyScrollViewNew scrowView;
    /// <summary>
    /// These paths are relative to this panel's transform and must match the prefab's hierarchy.
    /// </summary>
    private string path_btn_Close = "DecorateWarehouse/CloseButton";
    private string path_btn_Shop = "DecorateWarehouse/ShopButton";
    private string path_btn_GrayBackground = "BackGround/GrayBackground";
    private string path_txt_Title = "DecorateWarehouse/Warehouse";
    private string path_txt_MainInterface_Shop = "DecorateWarehouse/ShopButton/MainInterface_Shop";
    private string path_trans_CommodityItemContent = "DecorateWarehouse/DecorateWareScroll/Viewport/DecorateWareItemContent";
    private string path_trans_Prefabs = "DecorateWarehouse/Prefabs";
    /// <summary>
    /// Pool key that MyPoolManager uses to hand out each item row.
    /// </summary>
    private string prefabName = "DecorateWareItem2018";
    /// <summary>
    /// Object from the last accepted press. The release animation is played on it when the press
    /// ends, leaves or is cancelled.
    /// </summary>
    private GameObject currentDownGo;
    /// <summary>
    /// Set true on press-down. It is cleared by a handled click, by a drag past 50 pixels or by a
    /// second finger, and the click handlers return early while it is false.
    /// </summary>
    private bool isCanExecuteClickEvent;
    /// <summary>
    /// Keeps the release animation to once per press. Press-down sets it, and whichever of release,
    /// exit, drag or multi-touch comes first clears it.
    /// </summary>
    private bool isCanPlayUpAnim = true;
    /// <summary>
    /// Finger movement summed over frames during a press. MyFingerController compares it against 50
    /// to turn the press into a drag.
    /// </summary>
    private float scrollView_X_MoveDiatance;
    private float scrollView_Y_MoveDiatance;
    private float lastScrollViewDataX = -10f;
    private int downFingerNum;
    private static Dictionary<string, int> wareHouseDic;
    /// <summary>
    /// Static item tables, one per category, mapping an item id string to its count. Each
    /// OnLeftClick_* method builds one row per key.
    /// </summary>
    public static Dictionary<string, int> wareHouseList_AnimalShelf = new Dictionary<string, int>();
    public static Dictionary<string, int> wareHouseDic_PlantShelf = new Dictionary<string, int>();
    public static Dictionary<string, int> wareHouseDic_ToyShelf = new Dictionary<string, int>();
    public static Dictionary<string, int> wareHouseDic_MachineShelf = new Dictionary<string, int>();
    public static Dictionary<string, int> wareHouseDic_PetShelf = new Dictionary<string, int>();
    public static Dictionary<string, int> wareHouseDic_Ornament = new Dictionary<string, int>();
    public static Dictionary<string, int> wareHouseDic_WallDecoration = new Dictionary<string, int>();
    public static Dictionary<string, int> wareHouseDic_Floor = new Dictionary<string, int>();
    public static Dictionary<string, int> wareHouseDic_WallPaper = new Dictionary<string, int>();
    /// <summary>
    /// ShowUI runs before Init so that the warehouse queries have run before Init opens the first
    /// tab and builds rows.
    /// </summary>
    private void Awake()
    {
        ShowUI();
        Init();
    }
    private void Start()
    {
    }
    private void OnEnable()
    {
        // Stops camera movement while the panel is active. Update keeps reapplying this while
        // isOpen is true.
        MyCameraCollerNew.Instance.IsCameraMove = false;
    }
    private void OnDisable()
    {
        // Gives camera control back, then reruns only the four decoration warehouse queries. The
        // shelf categories are not requeried here.
        MyCameraCollerNew.Instance.IsCameraMove = true;
        SqliteMethodImplementation.GetInstance().GetWareHouse_Floor();
        SqliteMethodImplementation.GetInstance().GetWareHouse_WallDecoration();
        SqliteMethodImplementation.GetInstance().GetWareHouse_WallPaper();
        SqliteMethodImplementation.GetInstance().GetWareHouse_Ornament();
    }
    private void Update()
    {
        // While closed, Update does nothing. While open, it pins the camera off every frame before
        // handling touches.
        if (isOpen)
        {
            MyCameraCollerNew.Instance.IsCameraMove = false;
        }
        else
        {
            return;
        }
        // A second finger cancels the current press. Unlike MyFingerController's own check, this
        // one clears the click flag even after the release animation has already played.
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
    /// <summary>
    /// 按钮手势控制器
    /// </summary>
    public void MyFingerController()
    {
        //多指触摸
        if (Input.touchCount > 1)
        {
            // A multi-touch cancels a live press once: it plays the release animation and blocks
            // the click.
            if (isCanPlayUpAnim)
            {
                ButtonUpAnim(currentDownGo);
                isCanPlayUpAnim = false;
                isCanExecuteClickEvent = false;
            }
        }
        //单指滑动
        else if (Input.touchCount == 1)
        {
            // Per-frame deltas are summed only during a live press. For example, x moves of 20, 20
            // and 15 give 55, which is at least 50, so the press becomes a drag: the click is
            // blocked and both totals return to zero.
            if (isCanPlayUpAnim)
            {
                scrollView_X_MoveDiatance += Input.touches[0].deltaPosition.x;
                scrollView_Y_MoveDiatance += Input.touches[0].deltaPosition.y;
                if (Mathf.Abs(scrollView_X_MoveDiatance) >= 50f || Mathf.Abs(scrollView_Y_MoveDiatance) >= 50f)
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
            // With no finger down, the totals reset so the next press starts from zero.
            scrollView_X_MoveDiatance = 0;
            scrollView_Y_MoveDiatance = 0;
        }
    }
    /// <summary>
    /// 按钮点下事件
    /// </summary>
    private void ButtonDownEvent(GameObject go)
    {
        // A press made while another finger is down is ignored. Otherwise the pressed object is
        // recorded and both flags are re-armed, which lets the onClick that follows go through.
        if (Input.touchCount <= 1)
        {
            currentDownGo = go;
            if (!go.name.Equals("GrayBackground"))
            {
            }
            ButtonDownAnim(go);
            isCanExecuteClickEvent = true;
            isCanPlayUpAnim = true;
        }
    }
    /// <summary>
    /// 按钮抬起事件
    /// </summary>
    private void ButtonUpEvent(GameObject go)
    {
        // Release only plays the animation. The click flag stays set so the button's onClick,
        // which fires after release, can still run.
        if (isCanPlayUpAnim)
        {
            ButtonUpAnim(currentDownGo);
            isCanPlayUpAnim = false;
        }
    }
    /// <summary>
    /// 按钮离开事件
    /// </summary>
    private void ButtonExitEvent(GameObject go)
    {
        // Dragging the pointer off a button cancels its click as well as playing the release
        // animation.
        if (isCanPlayUpAnim)
        {
            ButtonUpAnim(currentDownGo);
            isCanPlayUpAnim = false;
            isCanExecuteClickEvent = false;
        }
    }
    /// <summary>
    /// 增加一个按钮的按下，抬手事件
    /// </summary>
    private void AddDownUpAndExitEvent(Button button)
    {
        // Assigning to these three callbacks replaces any handler set earlier on the same object.
        EventTriggerListener.Get(button.gameObject).onDown = ButtonDownEvent;
        EventTriggerListener.Get(button.gameObject).onUp = ButtonUpEvent;
        EventTriggerListener.Get(button.gameObject).onExit = ButtonExitEvent;
    }
    /// <summary>
    /// 按钮点下的动画
    /// </summary>
    private void ButtonDownAnim(GameObject go)
    {
        // Only an object named ShopButton passes this check, and that branch has an empty body.
        if (go.name.Equals("ShopButton"))
        {
        }
        else
        {
            return;
        }
    }
    /// <summary>
    /// 按钮抬起的动画
    /// </summary>
    private void ButtonUpAnim(GameObject go)
    {
        // currentDownGo stays null until the first accepted press, and Update can reach this call
        // before then.
        if (go == null)
        {
            return;
        }
        if (go.name.Equals("ShopButton"))
        {
        }
        else
        {
            return;
        }
    }
    /// <summary>
    /// Init
    /// </summary>
    private void Init()
    {
        // Order matters here. FindButton wires listeners that read the arrays, and both the grid
        // component and the opening tab need trans_CommodityItemContent from FindTransform.
        instance = this;
        titleDic.Add(0, leftTitle1);
        titleDic.Add(1, leftTitle2);
        scrowView = transform.Find("DecorateWarehouse/DecorateWareScroll").GetComponent<MyScrollViewNew>();
        FindText();
        FindButton();
        FindGameObject();
        FindTransform();
        FindImage();
        // Opening the flag lets the OnTopButtonClick call below pass its gate. OnTopButtonClick
        // then passes the still-open flag to its own OnLeftButtonClick call before clearing it.
        isCanExecuteClickEvent = true;
        gridActiveController = trans_CommodityItemContent.gameObject.AddComponent<GridActiveController>();
        btn_Current_Left = btns_Left[0];
        OnTopButtonClick(btns_top[0]);
    }
    /// <summary>
    /// 查找gameobject
    /// </summary>
    private void FindGameObject()
    {
    }
    /// <summary>
    /// 找文字
    /// </summary>
    private void FindText()
    {
        // Transform.Find returns null for a path missing from the prefab, and the GetComponent
        // call on it then throws a NullReferenceException.
        txt_Title = transform.Find(path_txt_Title).GetComponent<Text>();
        txt_MainInterface_Shop = transform.Find(path_btn_Shop).GetComponent<Text>();
        txt_Button_Text_UnSel = new Text[2];
        txt_Button_Text_Sel = new Text[2];
        txt_Button_Text_Left = new Text[6];
        txt_Button_Text_UnSel[0] = transform.Find("DecorateWarehouse/BigTypeButtons/ShelfButton/unselectedImage/Shop_Shelf").GetComponent<Text>();
        txt_Button_Text_UnSel[1] = transform.Find("DecorateWarehouse/BigTypeButtons/DecorateButton/unselectedImage/Shop_Decorate").GetComponent<Text>();
        txt_Button_Text_Sel[0] = transform.Find("DecorateWarehouse/BigTypeButtons/ShelfButton/selectedImage/Shop_Shelf").GetComponent<Text>();
        txt_Button_Text_Sel[1] = transform.Find("DecorateWarehouse/BigTypeButtons/DecorateButton/selectedImage/Shop_Decorate").GetComponent<Text>();
        // Each left label is child 1 of one of the first six children under TypeButtonContent.
        for (int i = 0; i < 6; i++)
        {
            txt_Button_Text_Left[i] = transform.Find("DecorateWarehouse/TypeButtonScroll/Viewport/TypeButtonContent").GetChild(i).GetChild(1).GetComponent<Text>();
        }
    }
    /// <summary>
    /// 发现button
    /// </summary>
    private void FindButton()
    {
        //Top Button
        btns_top = new Button[2];
        for (int i = 0; i < 2; i++)
        {
            // The top buttons are the first two children of BigTypeButtons. They are renamed here,
            // and their sibling index picks the tab later.
            btns_top[i] = transform.Find("DecorateWarehouse/BigTypeButtons").GetChild(i).GetComponent<Button>();
            btns_top[i].name = topTitle[i];
        }
        //Left Button
        btns_Left = new Button[6];
        for (int i = 0; i < 6; i++)
        {
            // The left buttons are the first six children of TypeButtonContent. Show_Shelf and
            // Show_Decorate rename them for each tab.
            btns_Left[i] = transform.Find("DecorateWarehouse/TypeButtonScroll/Viewport/TypeButtonContent").GetChild(i).GetComponent<Button>();
        }
        GrayBackground = transform.Find(path_btn_GrayBackground).GetComponent<Button>();
        btn_Close = transform.Find(path_btn_Close).GetComponent<Button>();
        btn_Shop = transform.Find(path_btn_Shop).GetComponent<Button>();
        //设置点击事件
        OnClickLinisterDownAndUp();
        OnClickLinister();
    }
    /// <summary>
    /// 发现transform
    /// </summary>
    private void FindTransform()
    {
        trans_CommodityItemContent = transform.Find(path_trans_CommodityItemContent);
        trans_Prefabs = transform.Find(path_trans_Prefabs);
    }
    /// <summary>
    /// 发现图片
    /// </summary>
    private void FindImage()
    {
    }
    /// <summary>
    /// Top Buttion 按钮点击
    /// </summary>
    public void OnTopButtonClick(Button btn)
    {
        if (!isCanExecuteClickEvent)
        {
            return;
        }
        // The tab comes from the button's sibling position. For example, the second child of
        // BigTypeButtons gives 1, which shows the decoration categories.
        int childIndex = btn.transform.GetSiblingIndex();
        current_Button_index = childIndex;
        ChangeTopShow(childIndex);
        // All six left buttons are hidden first, then Show_Shelf or Show_Decorate re-enables only
        // as many as the tab's list has.
        HiddenLeftButton();
        switch (childIndex)
        {
            case 0: //货架
                Show_Shelf();
                break;
            case 1: //装饰物
                Show_Decorate();
                break;
        }
        // This opens the tab's first category. If that category is already shown, the repeat-name
        // check in OnLeftButtonClick leaves the rows unchanged.
        if (titleDic[childIndex].Length > 0)
        {
            OnLeftButtonClick(btns_Left[0]);
        }
        // Clearing the flag stops further clicks until the next press-down re-arms it.
        isCanExecuteClickEvent = false;
    }
    /// <summary>
    /// 改变上导航栏显示
    /// </summary>
    /// <param name="index"></param>
    private void ChangeTopShow(int index)
    {
        // The selected tab shows its child 1 and hides child 0, and the other tab does the
        // opposite.
        for (int i = 0; i < 2; i++)
        {
            if (i == index)
            {
                btns_top[i].transform.GetChild(0).gameObject.SetActive(false);
                btns_top[i].transform.GetChild(1).gameObject.SetActive(true);
            }
            else
            {
                btns_top[i].transform.GetChild(0).gameObject.SetActive(true);
                btns_top[i].transform.GetChild(1).gameObject.SetActive(false);
            }
        }
    }
    /// <summary>
    /// 隐藏所有左导航栏按钮
    /// </summary>
    private void HiddenLeftButton()
    {
        for (int i = 0; i < 6; i++)
        {
            btns_Left[i].gameObject.SetActive(false);
        }
    }
    private void Show_Shelf()
    {
        // Buttons 0 to 4 get the tab's names, and their labels come from the language table by
        // name and MyData.LanguageID. A name missing from that table throws KeyNotFoundException.
        for (int i = 0; i < leftTitle1.Length; i++)
        {
            btns_Left[i].gameObject.SetActive(true);
            btns_Left[i].name = leftTitle1[i];
            txt_Button_Text_Left[i].text = MyDictionary.dicLanguageTable[leftTitle1[i]][MyData.LanguageID];
        }
    }
    private void Show_Decorate()
    {
        // Buttons 0 to 3 get the decoration names, and the labels use the same lookup as
        // Show_Shelf.
        for (int i = 0; i < leftTitle2.Length; i++)
        {
            btns_Left[i].gameObject.SetActive(true);
            btns_Left[i].name = leftTitle2[i];
            txt_Button_Text_Left[i].text = MyDictionary.dicLanguageTable[leftTitle2[i]][MyData.LanguageID];
        }
    }
    public void OnLeftButtonClick(Button btn)
    {
        // Same press gate as the top tabs. Clicking the category that is already shown is then
        // ignored, so its rows are not parked and rebuilt.
        if (!isCanExecuteClickEvent)
        {
            return;
        }
        if (lastButtonName != null && lastButtonName.Equals(btn.name))
        {
            return;
        }
        ChangeLeftButtonShow(btn);
        // Each case first calls the matching Ware_* method on the shop activity instance, then
        // restores or builds rows. A name matching no case changes no rows but still refreshes.
        switch (btn.name)
        {
            case "Shop_AnimalShelf":
                MyShoppingActivity2018.instance.Ware_AnimalShelf();
                OnLeftClick_Shop_AnimalShelf(btn.name);
                break;
            case "Shop_PlantShelf":
                MyShoppingActivity2018.instance.Ware_PlantShelf();
                OnLeftClick_Shop_PlantShelf(btn.name);
                break;
            case "Shop_ToyShelf":
                MyShoppingActivity2018.instance.Ware_ToyShelf();
                OnLeftClick_Shop_ToyShelf(btn.name);
                break;
            case "Shop_MachineShelf":
                MyShoppingActivity2018.instance.Ware_MachineShelf();
                OnLeftClick_Shop_MachineShelf(btn.name);
                break;
            case "Shop_PetShelf":
                MyShoppingActivity2018.instance.Ware_PetShelf();
                OnLeftClick_Shop_PetShelf(btn.name);
                break;
            case "Shop_Ornament":
                MyShoppingActivity2018.instance.Ware_Ornament();
                OnLeftClick_Shop_Ornament(btn.name);
                break;
            case "Shop_WallDecoration":
                MyShoppingActivity2018.instance.Ware_WallDecoration();
                OnLeftClick_Shop_WallDecoration(btn.name);
                break;
            case "Shop_Floor":
                MyShoppingActivity2018.instance.Ware_Floor();
                OnLeftClick_Shop_Floor(btn.name);
                break;
            case "Shop_WallPaper":
                MyShoppingActivity2018.instance.Ware_WallPaper();
                OnLeftClick_Shop_WallPaper(btn.name);
                break;
        }
        // After the grid refreshes, the content is moved back to local zero so the new list starts
        // at its origin.
        gridActiveController.Refresh();
        trans_CommodityItemContent.GetComponent<RectTransform>().localPosition = Vector3.zero;
        // Recording the name here tells AddPrefabs which holder should receive these rows when the
        // next category opens.
        lastButtonName = btn.name;
        isCanExecuteClickEvent = false;
    }
    /// <summary>
    /// Changes the left button show.
    /// </summary>
    /// <param name="btn">Button.</param>
    private void ChangeLeftButtonShow(Button btn)
    {
        // The first pass resets every button: child 2 hidden, label brown (112, 83, 17), child 0
        // hidden. The selected button then shows child 0 and a white label.
        int index = btn.transform.GetSiblingIndex();
        int leftChildCount = btn.transform.parent.childCount;
        for (int i = 0; i < btns_Left.Length; i++)
        {
            btns_Left[i].transform.GetChild(2).gameObject.SetActive(false);
            (btns_Left[i].transform.GetChild(1).GetComponent<Text>() as Graphic).color = new Color32(112, 83, 17, 255);
            if (index == i)
            {
                btn.transform.GetChild(0).gameObject.SetActive(true);
                (btns_Left[i].transform.GetChild(1).GetComponent<Text>() as Graphic).color = new Color32(255, 255, 255, 255);
            }
            else
            {
                btns_Left[i].transform.GetChild(0).gameObject.SetActive(false);
            }
        }
        // When the button's parent has fewer than two children, the second pass is skipped.
        if (leftChildCount < 2)
        {
            return;
        }
        // This pass shows child 2 on every button except the selected one, the one just before it
        // and the last one of the tab. With 5 categories and index 2, it turns on for 0, 3 and the
        // hidden button 5. With index 0, it turns on for 1, 2, 3 and 5.
        for (int i = 0; i < btns_Left.Length; i++)
        {
            if (index == 0)
            {
                if (i != 0 && i != titleDic[current_Button_index].Length - 1)
                {
                    btns_Left[i].transform.GetChild(2).gameObject.SetActive(true);
                }
            }
            else if (index == titleDic[current_Button_index].Length - 1)
            {
                if (i != titleDic[current_Button_index].Length - 2 && i != titleDic[current_Button_index].Length - 1)
                {
                    btns_Left[i].transform.GetChild(2).gameObject.SetActive(true);
                    continue;
                }
            }
            else
            {

                if (i != index && i != index - 1 && i != titleDic[current_Button_index].Length - 1)
                {
                    btns_Left[i].transform.GetChild(2).gameObject.SetActive(true);
                }
            }
        }
    }
    /// <summary>
    /// Shops the animal shelf button click.
    /// </summary>
    public void OnLeftClick_Shop_AnimalShelf(string leftButtonName)
    {
        // AddPrefabs returns true when it has restored rows parked earlier. Only otherwise does
        // this build one pooled row per id, attaching Warehouse_AnimalShelf with the id, its count
        // and the shop data stored under the same id.
        if (!AddPrefabs(leftButtonName))
        {
            foreach (string id in wareHouseList_AnimalShelf.Keys)
            {
                Transform obj = MyPoolManager.instance.GetGameObj(prefabName, trans_CommodityItemContent).transform;
                Warehouse_AnimalShelf warehouse_AnimalShelf = obj.gameObject.AddComponent<Warehouse_AnimalShelf>();
                warehouse_AnimalShelf.id = id;
                warehouse_AnimalShelf.num = wareHouseList_AnimalShelf[id];
                warehouse_AnimalShelf.myShopMateriShelf = MyDictionary.dicMyShopMaterialShelf2018_1[id];
            }
        }
    }
    /// <summary>
    /// Shops the plant shelf button click.
    /// </summary>
    public void OnLeftClick_Shop_PlantShelf(string leftButtonName)
    {
        // Same flow as the animal shelf, with Warehouse_PlantShelf and
        // dicMyShopMaterialShelf2018_2. Every id must exist in that table, or the lookup throws.
        if (!AddPrefabs(leftButtonName))
        {
            foreach (string id in wareHouseDic_PlantShelf.Keys)
            {
                Transform obj = MyPoolManager.instance.GetGameObj(prefabName, trans_CommodityItemContent).transform;
                Warehouse_PlantShelf warehouse_PlantShelf = obj.gameObject.AddComponent<Warehouse_PlantShelf>();
                warehouse_PlantShelf.id = id;
                warehouse_PlantShelf.num = wareHouseDic_PlantShelf[id];
                warehouse_PlantShelf.myShopMateriShelf = MyDictionary.dicMyShopMaterialShelf2018_2[id];
            }
        }
    }
    /// <summary>
    /// Shops the toy shelf button click.
    /// </summary>
    public void OnLeftClick_Shop_ToyShelf(string leftButtonName)
    {
        // Same flow, with Warehouse_ToyShelf and dicMyShopMaterialShelf2018_3.
        if (!AddPrefabs(leftButtonName))
        {
            foreach (string id in wareHouseDic_ToyShelf.Keys)
            {
                Transform obj = MyPoolManager.instance.GetGameObj(prefabName, trans_CommodityItemContent).transform;
                Warehouse_ToyShelf warehouse_ToyShelf = obj.gameObject.AddComponent<Warehouse_ToyShelf>();
                warehouse_ToyShelf.id = id;
                warehouse_ToyShelf.num = wareHouseDic_ToyShelf[id];
                warehouse_ToyShelf.myShopMateriShelf = MyDictionary.dicMyShopMaterialShelf2018_3[id];
            }
        }
    }
    /// <summary>
    /// Shops the machine shelf button click.
    /// </summary>
    public void OnLeftClick_Shop_MachineShelf(string leftButtonName)
    {
        // Same flow, with Warehouse_MachineShelf and dicMyShopMaterialShelf2018_4.
        if (!AddPrefabs(leftButtonName))
        {
            foreach (string id in wareHouseDic_MachineShelf.Keys)
            {
                Transform obj = MyPoolManager.instance.GetGameObj(prefabName, trans_CommodityItemContent).transform;
                Warehouse_MachineShelf warehouse_MachineShelf = obj.gameObject.AddComponent<Warehouse_MachineShelf>();
                warehouse_MachineShelf.id = id;
                warehouse_MachineShelf.num = wareHouseDic_MachineShelf[id];
                warehouse_MachineShelf.myShopMateriShelf = MyDictionary.dicMyShopMaterialShelf2018_4[id];
            }
        }
    }
    /// <summary>
    /// Shops the pet shelf button click.
    /// </summary>
    public void OnLeftClick_Shop_PetShelf(string leftButtonName)
    {
        // Same flow, except that the pet data table is keyed by int.
        if (!AddPrefabs(leftButtonName))
        {
            foreach (string id in wareHouseDic_PetShelf.Keys)
            {
                Transform obj = MyPoolManager.instance.GetGameObj(prefabName, trans_CommodityItemContent).transform;
                Warehouse_BioShelf warehouse_BioShelf = obj.gameObject.AddComponent<Warehouse_BioShelf>();
                warehouse_BioShelf.id = id;
                warehouse_BioShelf.num = wareHouseDic_PetShelf[id];
                // Convert.ToInt32 throws a FormatException for an id that is not a number.
                warehouse_BioShelf.myShopBioShelf2018 = MyDictionary.dicMyShopShelf2018[Convert.ToInt32(id)];
            }
        }
    }
    /// <summary>
    /// Shops the ornament button click.
    /// </summary>
    public void OnLeftClick_Shop_Ornament(string leftButtonName)
    {
        // Same flow, with Warehouse_Ornament and dicMyShopOrnament.
        if (!AddPrefabs(leftButtonName))
        {
            foreach (string id in wareHouseDic_Ornament.Keys)
            {
                Transform obj = MyPoolManager.instance.GetGameObj(prefabName, trans_CommodityItemContent).transform;
                Warehouse_Ornament warehouse_Ornament = obj.gameObject.AddComponent<Warehouse_Ornament>();
                warehouse_Ornament.id = id;
                warehouse_Ornament.num = wareHouseDic_Ornament[id];
                warehouse_Ornament.myShopDecorate_Ornament = MyDictionary.dicMyShopOrnament[id];
            }
        }
    }
    /// <summary>
    /// Shops the wall decoration button click.
    /// </summary>
    public void OnLeftClick_Shop_WallDecoration(string leftButtonName)
    {
        // Same flow, with Warehouse_wallDecoration and dicMyShopWallDecoration.
        if (!AddPrefabs(leftButtonName))
        {
            foreach (string id in wareHouseDic_WallDecoration.Keys)
            {
                Transform obj = MyPoolManager.instance.GetGameObj(prefabName, trans_CommodityItemContent).transform;
                Warehouse_wallDecoration warehouse_WallDecoration = obj.gameObject.AddComponent<Warehouse_wallDecoration>();
                warehouse_WallDecoration.id = id;
                warehouse_WallDecoration.num = wareHouseDic_WallDecoration[id];
                warehouse_WallDecoration.myShopDecorate_WallDecoration = MyDictionary.dicMyShopWallDecoration[id];
            }
        }
    }
    /// <summary>
    /// Shops the floor button click.
    /// </summary>
    public void OnLeftClick_Shop_Floor(string leftButtonName)
    {
        // Same flow, with Warehouse_Floor and dicMyShopFloor.
        if (!AddPrefabs(leftButtonName))
        {
            foreach (string id in wareHouseDic_Floor.Keys)
            {
                Transform obj = MyPoolManager.instance.GetGameObj(prefabName, trans_CommodityItemContent).transform;
                Warehouse_Floor warehouse_Floor = obj.gameObject.AddComponent<Warehouse_Floor>();
                warehouse_Floor.id = id;
                warehouse_Floor.num = wareHouseDic_Floor[id];
                warehouse_Floor.myShopDecorate_Floor = MyDictionary.dicMyShopFloor[id];
            };
        }
    }
    /// <summary>
    /// Shops the type of the wall paper.
    /// </summary>
    public void OnLeftClick_Shop_WallPaper(string leftButtonName)
    {
        // Same flow, with Warehouse_Wallpaper and dicMyShopWallPaper.
        if (!AddPrefabs(leftButtonName))
        {
            foreach (string id in wareHouseDic_WallPaper.Keys)
            {
                Transform obj = MyPoolManager.instance.GetGameObj(prefabName, trans_CommodityItemContent).transform;
                Warehouse_Wallpaper warehouse_WallPaper = obj.gameObject.AddComponent<Warehouse_Wallpaper>();
                warehouse_WallPaper.id = id;
                warehouse_WallPaper.num = wareHouseDic_WallPaper[id];
                warehouse_WallPaper.myShopDecorate_WallPaper = MyDictionary.dicMyShopWallPaper[id];
            }
        }
    }
    /// <summary>
    /// Raises the close button click event.
    /// </summary>
    public void OnCloseButtonClick()
    {
        CloseUI();
    }
    /// <summary>
    /// Raises the shop button click event.
    /// </summary>
    public void OnShopButtonClick()
    {
        // Opens the shop panel, closes the map editor if it exists, then closes this panel.
        MyShoppingActivity2018.instance.ShowUI();
        if (MyEditActivity.instance)
        {
            MyEditActivity.instance.Close();
        }
        CloseUI();
    }
    /// <summary>
    /// Removes the prefabs.
    /// </summary>
    private void RemovePrefabs(string leftButtonName)
    {
        // The children are copied into a list first, because reparenting shrinks childCount and
        // shifts indices during the loop. A parked row is scaled to zero so it is not visible.
        List<Transform> removeObjs = new List<Transform>();
        for (int i = 0; i < trans_CommodityItemContent.childCount; i++)
        {
            removeObjs.Add(trans_CommodityItemContent.GetChild(i));
        }
        for (int i = 0; i < removeObjs.Count; i++)
        {
            removeObjs[i].SetParent(trans_Prefabs.Find(leftButtonName));
            removeObjs[i].localScale = Vector3.zero;
        }
    }
    /// <summary>
    /// Adds the prefabs.
    /// </summary>
    private bool AddPrefabs(string leftButtonName)
    {
        // On a first visit the holder is empty: any shown rows are parked under the previous
        // category's holder, and false tells the caller to build rows. On a return visit the
        // current rows are parked and the holder's rows move back at scale one.
        if (trans_Prefabs.Find(leftButtonName).childCount == 0)
        {
            if (trans_CommodityItemContent.childCount > 0)
            {
                RemovePrefabs(lastButtonName);
            }
            return false;
        }
        RemovePrefabs(lastButtonName);
        List<Transform> removeObjs = new List<Transform>();
        Transform _trans = trans_Prefabs.Find(leftButtonName);
        int childCount = _trans.childCount;
        for (int i = 0; i < childCount; i++)
        {
            removeObjs.Add(_trans.GetChild(i));
        }
        for (int i = 0; i < removeObjs.Count; i++)
        {
            removeObjs[i].SetParent(trans_CommodityItemContent);
            removeObjs[i].localScale = Vector3.one;
        }
        return true;
    }
    /// <summary>
    /// Ons the click listener.
    /// 设置点击事件
    /// </summary>
    private void OnClickLinister()
    {
        for (int i = 0; i < 2; i++)
        {
            Button btn = btns_top[i];
            // btn is declared inside the loop, so each delegate captures its own button rather
            // than the last one.
            btn.onClick.AddListener(delegate { OnTopButtonClick(btn); });
        }
        for (int i = 0; i < btns_Left.Length; i++)
        {
            Button btn = btns_Left[i];
            btn.onClick.AddListener(delegate { OnLeftButtonClick(btn); });
        }
        btn_Close.onClick.AddListener(OnCloseButtonClick);
        // A click on the grey background closes the panel just as the close button does.
        GrayBackground.onClick.AddListener(OnCloseButtonClick);
        btn_Shop.onClick.AddListener(OnShopButtonClick);
    }
    /// <summary>
    /// Ons the click linister down and up.
    /// </summary>
    private void OnClickLinisterDownAndUp()
    {
        // Press events go on the top, left, close and shop buttons, so all of them take part in
        // the drag and multi-touch cancel.
        for (int i = 0; i < 2; i++)
        {
            Button btn = btns_top[i];
            AddDownUpAndExitEvent(btn);
        }
        for (int i = 0; i < 6; i++)
        {
            Button btn = btns_Left[i];
            AddDownUpAndExitEvent(btn);
        }
        //Bottom
        AddDownUpAndExitEvent(btn_Close);
        AddDownUpAndExitEvent(btn_Shop);
    }
    /// <summary>
    /// Shows the UI.
    /// </summary>
    public void ShowUI()
    {
        // Runs the warehouse query for every category. Scaling to one shows the panel, and isOpen
        // lets Update handle touches.
        SqliteMethodImplementation.GetInstance().GetWareHouse_AnimalShelf();
        SqliteMethodImplementation.GetInstance().GetWareHouse_PlantShelf();
        SqliteMethodImplementation.GetInstance().GetWareHouse_ToyShelf();
        SqliteMethodImplementation.GetInstance().GetWareHouse_MachineShelf();
        SqliteMethodImplementation.GetInstance().GetWareHouse_PetShelf();
        SqliteMethodImplementation.GetInstance().GetWareHouse_Ornament();
        SqliteMethodImplementation.GetInstance().GetWareHouse_WallDecoration();
        SqliteMethodImplementation.GetInstance().GetWareHouse_Floor();
        SqliteMethodImplementation.GetInstance().GetWareHouse_WallPaper();
        transform.localScale = Vector3.one;
        isOpen = true;
    }
    /// <summary>
    /// Closes UI.
    /// </summary>
    public void CloseUI()
    {
        // Gives the camera back and stops Update's work before UIMgr destroys the panel by this
        // object's name.
        MyCameraCollerNew.Instance.IsCameraMove = true;
        isOpen = false;
        UIMgr.Instance.DestroyUI(this.name);
    }
    public void Close_UIMove()
    {
        // Turns off horizontal scrolling of the item list. Open_UIMove turns it back on.
        scrowView.horizontal = false;
    }
    public void Open_UIMove()
    {
        scrowView.horizontal = true;
    }
    /// <summary>
    /// 显示主场景界面
    /// </summary>
    public void ShowMainSceneUI(EditMapType editMapType)
    {
        // enterType is set in both branches. With no editor present, UIMgr loads
        // MapEditorPrefab2018 under the main canvas panel, with this panel as listener. Otherwise
        // the existing editor reinitialises.
        if (MyEditActivity.instance == null)
        {
            MyEditActivity.enterType = editMapType;
            UIMgr.Instance.ShowUI("MapEditorPrefab2018", typeof(MyEditActivity), "Canvas/MainCanvas/Panel", this, null, false);
        }
        else
        {
            MyEditActivity.enterType = editMapType;
            MyEditActivity.instance.InitDate();
        }
    }
}
