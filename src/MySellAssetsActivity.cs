/*
 * Runs a two-step shelf-stocking panel: on init it finds its child widgets, reads the shelf's
 * capacity and goods from MyDictionary using the static shelfName, fills the left and right good
 * slots, and wires click, press and release handlers. Choosing the left slot loads the warehouse
 * count from MyData and the shelf amount from SQLite, fixes their sum in assetAllcount and
 * switches to the number panel. Add, reduce, clear, fill-all and held add or reduce presses
 * (stepped in Update) move units between shelf and warehouse, keeping the shelf within capacity
 * and shelf plus warehouse equal to that sum. OK picks a fill-level sprite for shelfTrans, writes
 * both amounts to the database when assetID is below 5, then closes the panel and refreshes the
 * shelf.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
public class MySellAssetsActivity:BaseUI,UIMgr.ILoadUIListener
{
    /// <summary>
    /// Set false by the press handlers and true again by the release handlers, unless more than one
    /// touch is down.
    /// </summary>
    private Boolean isExit=true;
    private int openLevel=0;             // 打开权限
    private int assetID=0;
    /// <summary>
    /// Must be set before the panel initialises, since InitDate reads it during OnInit; it needs at
    /// least one '_' for the lookup and is also the key for every SQLite shelf call.
    /// </summary>
    public static string shelfName;
    private int shelfID=0;
    /// <summary>
    /// Armed by AddDown or ReduceDown and cleared by AddUp or ReduceUp; while true, Update steps
    /// the shelf amount.
    /// </summary>
    private bool  isLongPress=false;          // 是否在连续处理按压
    private float longPress_time=0;             // 长按时的时间计数
    /// <summary>
    /// Example: with 0.25 s and a steady 60 fps, the timer passes the wait on the 16th frame,
    /// giving about four steps a second.
    /// </summary>
    private float longPress_waitTime=0.25f;             // 等待多长时间后开始出现长按效果
    private int changNum=1;
    // 资源变化数值 增加货架物资为正 减少货架物资为负
    private int currentAssetValue=0;         // 货架物资数量
    private int currentAssetlimt=0;          // 货架物资容量
    private int currentAssetAllcount=0;      // 仓库物资总数
    private int assetAllcount=0;
    // 物资总数 currentAssetValue + currentAssetAllcount
    private string languageWarehouse;
    //一下地自变量在需要通过多语言配置实现多语言时被赋值
    private Text txt_ChooseSellResource_Title=null;      // 选择物资种类
    private Text txt_ResourceName_left=null;             // 物资名字
    private Text txt_ResourceName_right=null;            // 物资名字
    private Text txt_ChangeSellResNumber_Title=null;     // 设置物资值
    private Text txt_SellResNumber_ShelfUpperLimit=null; // 货架容量上限
    private Text txt_SellResNumber_StockUpperLimit=null; // 仓库容量上限
    private Text txt_SellNumber=null;                    // 物资数量
    private Text txt_SellResNumber_Clear_uns=null;       // 清空按钮
    private Text txt_SellResNumber_Clear_s=null;
    private Text txt_SellResNumber_All_uns=null;         // 全部按钮
    private Text txt_SellResNumber_All_s=null;
    private Text txt_Button_Text_OK01_uns=null;          // OK按钮
    private Text txt_Button_Text_OK01_s=null;
    private Image img_ResourceImage_left=null;           // 物资图片
    private Image img_ResourceImage_right=null;          // 物资图片
    private Image img_ResourceImage=null;                //选中的物资图片
    private Button btn_CloseButton=null;                 // 关闭UI按钮
    private Button btn_ResourceGridLeft=null;             // 选取物资种类按钮
    private Button btn_ResourceGridRight=null;           // 选取物资种类按钮
    private Button btn_Close_SellInfo=null;              // 关闭物资信息展示按钮
    private Button btn_AddButton=null;                   // 增加物资展示按钮
    private Button btn_ReduceButton=null;                // 减少物资展示按钮
    private Button btn_OKButton=null;                    // 提交物资更改按钮
    private Button btn_ClearButton=null;                 // 清空按钮
    private Button btn_AllButton=null;                   // 全部按钮
    private Button btn_BackGround=null;                  // 屏蔽下层UI按钮
    private GameObject chooseSellResource=null;          // 选择物资种类
    private GameObject changeSellResNumber=null;         // 设置物资值
    /// <summary>
    /// OKButton swaps the sprite on its first child, hides its "ShopGoldShow" child and calls
    /// Refresh on its SellMaterial component, so it must be set before OK is pressed.
    /// </summary>
    public  static Transform shelfTrans;
    // 外部传入的货架动画信息，用于组装后修改图片显示
    public void Failure()
    {
    }
    public void FiniSh(BaseUI ui)
    {
    }
    /// <summary>
    /// The Find steps must run before InitDate, which writes to the left image and name, and before
    /// the listener setup, which uses every button field.
    /// </summary>
    protected override void OnInit()
    {
        base.OnInit();
        FindGameObject();
        FindText();
        FindImage();
        FindButton();
        InitDate();
        OnClickListen();
        OnClickDownListen();
        OnClickUpListen();
    }
    private void InitDate()
    {
        // The warehouse format string is fetched once here and reused by every handler that
        // rewrites the stock line, with the warehouse count filling its placeholder.
        languageWarehouse=MyDictionary.dicLanguageTable["SellResNumber_StockUpperLimit"][MyData.LanguageID];
        // The shelf table is keyed by the number in the shelf's name, as the scene's tap reads it
        // (GoodsShelf_10000_0 gives 10000).
        MyShelf ms = MyDictionary.dicMaterialShelf[shelfName.Split('_')[1]];
        currentAssetlimt=ms.Shelf_limt;
        // The shelf's goods are '|'-separated material ids; index 1 is read below for the right
        // slot, so the entry needs at least two ids.
        string[] shelfTypeID=ms.Shelf_shelfType.Split(new char[]{'|'});
        for(Int32 i=0;i<shelfTypeID.Length;i++)
        {
            string materialRes=MyDictionary.dicMaterial[System.Convert.ToInt32(shelfTypeID[i])].MaterialPic;
        }
        // The left slot holds the shelf's first good, the one ResourceGridLeft chooses.
        assetID=System.Convert.ToInt32(shelfTypeID[0]);
        string materialRes1=MyDictionary.dicMaterial[assetID].MaterialPic;
        img_ResourceImage_left.sprite = MyPoolManager.instance.GetSprite(materialRes1);
        string materialRes2=MyDictionary.dicMaterial[System.Convert.ToInt32(shelfTypeID[1])].MaterialPic;
        img_ResourceImage_right.sprite = MyPoolManager.instance.GetSprite(materialRes2);
        // Material names are indexed from zero while ids here start the lookup at one, e.g.
        // assetID 3 reads materialName[2]; only the left name is filled.
        txt_ResourceName_left.text = MyData.materialName[assetID-1];
    }
    private void FindGameObject()
    {
        chooseSellResource=transform.Find("ChooseSellResource").gameObject;
        changeSellResNumber=transform.Find("ChangeSellResNumber").gameObject;
    }
    private void FindText()
    {
        txt_ChooseSellResource_Title=transform.Find("ChooseSellResource/ChooseSellResource/TitleImage/ChooseSellResource_Title").GetComponent<Text>();
        txt_ResourceName_left=transform.Find("ChooseSellResource/ChooseSellResource/ResourceGridLeft/AlreadyOpenImage/ResourceName").GetComponent<Text>();
        txt_ResourceName_right=transform.Find("ChooseSellResource/ChooseSellResource/ResourceGridRight/AlreadyOpenImage/ResourceName").GetComponent<Text>();
        txt_ChangeSellResNumber_Title=transform.Find("ChangeSellResNumber/ChangeSellResNumber/AllText/ChangeSellResNumber_Title").GetComponent<Text>();
        txt_SellResNumber_ShelfUpperLimit=transform.Find("ChangeSellResNumber/ChangeSellResNumber/AllText/SellResNumber_ShelfUpperLimit").GetComponent<Text>();
        txt_SellResNumber_StockUpperLimit=transform.Find("ChangeSellResNumber/ChangeSellResNumber/AllText/SellResNumber_StockUpperLimit").GetComponent<Text>();
        txt_SellNumber=transform.Find("ChangeSellResNumber/ChangeSellResNumber/AllText/SellNumber").GetComponent<Text>();
        txt_SellResNumber_Clear_uns=transform.Find("ChangeSellResNumber/ChangeSellResNumber/Buttons/ClearButton/unselectedImage/SellResNumber_Clear").GetComponent<Text>();
        txt_SellResNumber_Clear_s=transform.Find("ChangeSellResNumber/ChangeSellResNumber/Buttons/ClearButton/selectedImage/SellResNumber_Clear").GetComponent<Text>();
        txt_SellResNumber_All_uns=transform.Find("ChangeSellResNumber/ChangeSellResNumber/Buttons/AllButton/unselectedImage/SellResNumber_All").GetComponent<Text>();
        txt_SellResNumber_All_s=transform.Find("ChangeSellResNumber/ChangeSellResNumber/Buttons/AllButton/selectedImage/SellResNumber_All").GetComponent<Text>();
        txt_Button_Text_OK01_uns=transform.Find("ChangeSellResNumber/ChangeSellResNumber/Buttons/OKButton/unselectedImage/Button_Text_OK01").GetComponent<Text>();
        txt_Button_Text_OK01_s=transform.Find("ChangeSellResNumber/ChangeSellResNumber/Buttons/OKButton/selectedImage/Button_Text_OK01").GetComponent<Text>();
    }
    private void FindButton()
    {
        btn_BackGround=transform.Find("Background").GetComponent<Button>();
        btn_CloseButton=transform.Find("ChooseSellResource/ChooseSellResource/CloseButton").GetComponent<Button>();
        btn_ResourceGridLeft=transform.Find("ChooseSellResource/ChooseSellResource/ResourceGridLeft").GetComponent<Button>();
        btn_ResourceGridRight=transform.Find("ChooseSellResource/ChooseSellResource/ResourceGridRight").GetComponent<Button>();
        btn_Close_SellInfo=transform.Find("ChangeSellResNumber/ChangeSellResNumber/Buttons/CloseButton").GetComponent<Button>();
        btn_AddButton=transform.Find("ChangeSellResNumber/ChangeSellResNumber/Buttons/AddButton").GetComponent<Button>();
        btn_ReduceButton=transform.Find("ChangeSellResNumber/ChangeSellResNumber/Buttons/ReduceButton").GetComponent<Button>();
        btn_OKButton=transform.Find("ChangeSellResNumber/ChangeSellResNumber/Buttons/OKButton").GetComponent<Button>();
        btn_ClearButton=transform.Find("ChangeSellResNumber/ChangeSellResNumber/Buttons/ClearButton").GetComponent<Button>();
        btn_AllButton=transform.Find("ChangeSellResNumber/ChangeSellResNumber/Buttons/AllButton").GetComponent<Button>();
    }
    private void FindImage()
    {
        img_ResourceImage_left=transform.Find("ChooseSellResource/ChooseSellResource/ResourceGridLeft/AlreadyOpenImage/ResourceImage").GetComponent<Image>();
        img_ResourceImage_right=transform.Find("ChooseSellResource/ChooseSellResource/ResourceGridRight/AlreadyOpenImage/ResourceImage").GetComponent<Image>();
        img_ResourceImage=transform.Find("ChangeSellResNumber/ChangeSellResNumber/ResourceImage").GetComponent<Image>();
    }
    /// <summary>
    /// Clicks carry the actions; the separate down and up handlers below only give press feedback
    /// and drive the long press.
    /// </summary>
    private void OnClickListen()//点击监听
    {
        btn_CloseButton.onClick.AddListener(CloseButton);
        btn_BackGround.onClick.AddListener(CloseButton);
        btn_ResourceGridLeft.onClick.AddListener(ResourceGridLeft);
        btn_ResourceGridRight.onClick.AddListener(ResourceGridRight);
        btn_Close_SellInfo.onClick.AddListener(Close_SellInfo);
        btn_AddButton.onClick.AddListener(AddButton);
        btn_ReduceButton.onClick.AddListener(ReduceButton);
        btn_OKButton.onClick.AddListener(OKButton);
        btn_ClearButton.onClick.AddListener(ClearButton);
        btn_AllButton.onClick.AddListener(AllButton);
    }
    private void OnClickDownListen()// 点击按下监听
    {
        // Close, OK, clear and fill-all share the plain press pair, the two good slots play press
        // animations, and add and reduce use their own pair that also arms the long press.
        EventTriggerListener.Get(btn_CloseButton.gameObject).onDown=UsuallyDown;
        EventTriggerListener.Get(btn_ResourceGridLeft.gameObject).onDown=AnimationDown;
        EventTriggerListener.Get(btn_ResourceGridRight.gameObject).onDown=AnimationDown;
        EventTriggerListener.Get(btn_Close_SellInfo.gameObject).onDown=UsuallyDown;
        EventTriggerListener.Get(btn_AddButton.gameObject).onDown=AddDown;
        EventTriggerListener.Get(btn_ReduceButton.gameObject).onDown=ReduceDown;
        EventTriggerListener.Get(btn_OKButton.gameObject).onDown=UsuallyDown;
        EventTriggerListener.Get(btn_ClearButton.gameObject).onDown=UsuallyDown;
        EventTriggerListener.Get(btn_AllButton.gameObject).onDown=UsuallyDown;
    }
    private void OnClickExitListen()// 名称退出监听
    {
    }
    private void OnClickUpListen()//抬起监听
    {
        EventTriggerListener.Get(btn_CloseButton.gameObject).onUp=UsuallyUp;
        EventTriggerListener.Get(btn_ResourceGridLeft.gameObject).onUp=AnimationUp;
        EventTriggerListener.Get(btn_ResourceGridRight.gameObject).onUp=AnimationUp;
        EventTriggerListener.Get(btn_Close_SellInfo.gameObject).onUp=UsuallyUp;
        EventTriggerListener.Get(btn_AddButton.gameObject).onUp=AddUp;
        EventTriggerListener.Get(btn_ReduceButton.gameObject).onUp=ReduceUp;
        EventTriggerListener.Get(btn_OKButton.gameObject).onUp=UsuallyUp;
        EventTriggerListener.Get(btn_ClearButton.gameObject).onUp=UsuallyUp;
        EventTriggerListener.Get(btn_AllButton.gameObject).onUp=UsuallyUp;
    }
    /// <summary>
    /// The background button also routes here, so tapping outside closes the panel.
    /// </summary>
    private void CloseButton()
    {
        // Plays the close animation on the chooser panel, then the coroutine removes the whole UI
        // 0.1 s later.
        transform.Find("ChooseSellResource/ChooseSellResource").GetComponent<Animation>().Play("UICloseAnimation");
        StartCoroutine(CloseAcrivity0_1());
    }
    private void Close_SellInfo()
    {
        // Also reached from OKButton after a save; it animates the number panel and removes the
        // whole UI by the same delayed path.
        transform.Find("ChangeSellResNumber/ChangeSellResNumber").GetComponent<Animation>().Play("UICloseAnimation");

        StartCoroutine(CloseAcrivity0_1());
    }
    /// <summary>
    /// Opens the number panel for the left good and sets the starting state that all later
    /// adjustments work from.
    /// </summary>
    private void ResourceGridLeft()
    {
        MusicController.instance.PlayPointMusic(20011);
        string materialRes=MyDictionary.dicMaterial[assetID].MaterialPic;
        img_ResourceImage.sprite = MyPoolManager.instance.GetSprite(materialRes);
        currentAssetAllcount=MyData.dicMyMaterialsDB[assetID];
        string languageShelfLimit=MyDictionary.dicLanguageTable["SellResNumber_ShelfUpperLimit"][MyData.LanguageID];
        txt_SellResNumber_ShelfUpperLimit.text=string.Format(languageShelfLimit,currentAssetlimt);
        txt_SellResNumber_StockUpperLimit.text=string.Format(languageWarehouse,currentAssetAllcount);
        // The shelf amount comes from SQLite while the warehouse count comes from MyData, and
        // their sum is kept fixed as assetAllcount for this session.
        currentAssetValue=SqliteMethodImplementation.GetInstance().GetshelfInfo(shelfName).UsuallyMaterial;
        txt_SellNumber.text=currentAssetValue.ToString();
        assetAllcount=currentAssetValue+currentAssetAllcount;
        chooseSellResource.SetActive(false);
        changeSellResNumber.SetActive(true);
    }
    private void ResourceGridRight()
    {

    }
    private void AddButton()
    {
        changNum=1;
        // Adding is blocked once the warehouse count reaches 0, so a unit can only move to the
        // shelf when one is left in stock.
        if((currentAssetAllcount-1)<0)
        {
            return;
        }
        // Example: total 10, shelf 8, capacity 9: one add gives shelf 9 and warehouse 1; another
        // is not blocked (warehouse 1) but the capacity clamp keeps the shelf at 9.
        currentAssetValue=((currentAssetValue+changNum)>currentAssetlimt)?currentAssetlimt:(currentAssetValue+changNum);
        txt_SellNumber.text=currentAssetValue.ToString();
        txt_SellResNumber_StockUpperLimit.text=string.Format(languageWarehouse,(currentAssetAllcount=assetAllcount-currentAssetValue));
    }
    private void ReduceButton()
    {
        changNum=-1;
        // The shelf cannot go below 0; each reduce moves one unit back to the warehouse, keeping
        // the sum unchanged.
        if((currentAssetValue-1)<0)
        {
            return;
        }
        currentAssetValue--;
        currentAssetAllcount+=1;
        txt_SellNumber.text=currentAssetValue.ToString();
        txt_SellResNumber_StockUpperLimit.text=string.Format(languageWarehouse,currentAssetAllcount);
    }
    private void OKButton()
    {
        MusicController.instance.PlayPointMusic(20011);
        // Fill ratio as a float, e.g. shelf 4 of capacity 10 gives 0.4, which falls in the (0.3,
        // 0.6] band and selects "material" + assetID + "_2".
        float pre=currentAssetValue*1.0f/currentAssetlimt;
        if(pre==0)
        {
            // An empty shelf shows no goods sprite at all.
            shelfTrans.GetChild(0).GetComponent<SpriteRenderer>().sprite=null;
        }
        else if((pre>0)&&(pre<=0.3f))
        {
            shelfTrans.GetChild(0).GetComponent<SpriteRenderer>().sprite=MyPoolManager.instance.GetSprite("material"+assetID+"_1");
        }
        else if((pre>0.3f)&&(pre<=0.6f))
        {
            shelfTrans.GetChild(0).GetComponent<SpriteRenderer>().sprite=MyPoolManager.instance.GetSprite("material"+assetID+"_2");
        }
        else
        {
            shelfTrans.GetChild(0).GetComponent<SpriteRenderer>().sprite=MyPoolManager.instance.GetSprite("material"+assetID+"_3");
        }
        // The database is updated only for material ids below 5; for others only the sprite
        // changes.
        if(assetID<5)
        {
            // The shelf's stored gold is read back and passed unchanged into the update.
            int shelfGold=SqliteMethodImplementation.GetInstance().GetShelfGold(shelfName);
            SqliteMethodImplementation.GetInstance().UpdateshelfInfo(shelfName,currentAssetValue,0,0,shelfGold,"down");
            SqliteMethodImplementation.GetInstance().UpdateMyMaterialNum(assetID,assetAllcount-currentAssetValue);// 用总数减去货架数量
        }
        shelfTrans.Find("ShopGoldShow").gameObject.SetActive(false);
        // The UI removal is delayed by 0.1 s, so the shelf refresh on the next line still runs in
        // this same call.
        Close_SellInfo();
        shelfTrans.GetComponent<SellMaterial>().Refresh();
    }
    private void ClearButton()
    {
        MusicController.instance.PlayPointMusic(20011);
        // Clearing sends the whole shelf amount back to the warehouse, so the warehouse shows the
        // full total.
        currentAssetValue=0;
        txt_SellNumber.text=currentAssetValue.ToString();
        txt_SellResNumber_StockUpperLimit.text=string.Format(languageWarehouse,currentAssetAllcount=assetAllcount-currentAssetValue);
    }
    private void AllButton()
    {
        MusicController.instance.PlayPointMusic(20011);
        // Both amounts are re-read from MyData and SQLite, dropping any unsaved add or reduce
        // changes before filling.
        currentAssetAllcount=MyData.dicMyMaterialsDB[assetID];
        currentAssetValue=SqliteMethodImplementation.GetInstance().GetshelfInfo(shelfName).UsuallyMaterial;
        assetAllcount=currentAssetValue+currentAssetAllcount;
        // Fills the shelf to the smaller of total and capacity, e.g. warehouse 7 plus shelf 2 with
        // capacity 5 gives shelf 5 and warehouse 4.
        currentAssetValue=(assetAllcount>currentAssetlimt)?currentAssetlimt:assetAllcount;
        txt_SellNumber.text=currentAssetValue.ToString();
        txt_SellResNumber_StockUpperLimit.text=string.Format(languageWarehouse,currentAssetAllcount=assetAllcount-currentAssetValue);
    }
    private void AnimationDown(GameObject go)
    {
        // Presses made while more than one finger is down are ignored.
        if(Input.touchCount>1)
        {
            return ;
        }
        isExit=false;
        MusicController.instance.PlayPointMusic(20001);// 注意：退出按钮的按下 抬起 音效分离
        go.GetComponent<Animation>().Play("ButtonOnclickDown");
    }
    private void UsuallyDown(GameObject go)
    {
        if(Input.touchCount>1)
        {
            return ;
        }
        isExit=false;
        // Child index 1 is shown while pressed and hidden on release, only on buttons with at
        // least two children.
        if(go.transform.childCount>1)
        {
            go.transform.GetChild(1).gameObject.SetActive(true);
        }
    }
    private void AddDown(GameObject go)
    {
        // The early return inside UsuallyDown only ends that call, so a multi-touch press still
        // arms the long press here.
        UsuallyDown(go);
        longPress_time=0;
        isLongPress=true;
        changNum=1;
    }
    private void ReduceDown(GameObject go)
    {
        // The same arming happens as in AddDown, only in a different order; the timer reset makes
        // the first step wait the full delay.
        isLongPress=true;
        UsuallyDown(go);
        longPress_time=0;
        changNum=-1;
    }
    private void AnimationUp(GameObject go)
    {
        if(Input.touchCount>1)
        {
            return ;
        }
        isExit=true;
        go.GetComponent<Animation>().Play("ButtonOnclickUp");
    }
    private void UsuallyUp(GameObject go)
    {
        if(Input.touchCount>1)
        {
            return ;
        }
        isExit=true;
        if(go.transform.childCount>1)
        {
            go.transform.GetChild(1).gameObject.SetActive(false);
        }
    }
    private void AddUp(GameObject go)
    {
        UsuallyUp(go);
        // The long press is cleared even when UsuallyUp returns early on multi-touch, so a held
        // press always stops on release.
        isLongPress=false;
    }
    private void ReduceUp(GameObject go)
    {
        UsuallyUp(go);
        isLongPress=false;
    }
    void Start()
    {
    }
    /// <summary>
    /// While a held press is armed, the shelf amount moves by changNum each time the timer passes
    /// the wait, e.g. shelf 3, total 5, capacity 10 held on add: 4, then 5, then stays 5.
    /// </summary>
    void Update()
    {
        if(isLongPress)
        {
            longPress_time+=Time.deltaTime;
            if(longPress_time>longPress_waitTime)
            {
                // Resetting to 0 instead of subtracting the wait drops any leftover frame time, so
                // steps come at least 0.25 s apart.
                longPress_time=0;
                //请求货架容量和仓库可加入数量//谁的增加了，谁的减少了
                if(changNum>0)
                {
                    // Adding clamps the shelf to its capacity first, then to assetAllcount.
                    currentAssetValue=((currentAssetValue+changNum)>currentAssetlimt)?currentAssetlimt:(currentAssetValue+changNum);
                    currentAssetValue=currentAssetValue>assetAllcount?assetAllcount:currentAssetValue;
                }
                else
                {
                    // Reducing floors the shelf at 0, then caps it at the pool total like the add
                    // branch.
                    currentAssetValue=((currentAssetValue+changNum)<0)?0:(currentAssetValue+changNum);
                    currentAssetValue=currentAssetValue>assetAllcount?assetAllcount:currentAssetValue;
                }
                // Recomputing the warehouse from the fixed total keeps shelf plus warehouse equal
                // to assetAllcount after each step.
                currentAssetAllcount=assetAllcount-currentAssetValue;
                MusicController.instance.PlayPointMusic(20011);
                txt_SellNumber.text=currentAssetValue.ToString();
                // As in the add, clear and fill-all handlers, the warehouse text is the fixed pool
                // total less the shelf amount.
                txt_SellResNumber_StockUpperLimit.text=string.Format(languageWarehouse,assetAllcount-currentAssetValue);
            }
        }
    }
    /// <summary>
    /// Runs whenever this object is disabled, handing input back through
    /// Velbeno_Tools.Util.OpenBigMapInputController.
    /// </summary>
    void OnDisable()
    {
        Velbeno_Tools.Util.OpenBigMapInputController();
    }
    private void ResetInfo()
    {
    }
    /// <summary>
    /// The 0.1 s wait lets the close animation start before UIMgr removes the UI, found by this
    /// transform's name.
    /// </summary>
    private IEnumerator CloseAcrivity0_1()
    {
        yield return new WaitForSeconds(0.1f);
        UIMgr.Instance.DestroyUI(transform.name);
    }
}
