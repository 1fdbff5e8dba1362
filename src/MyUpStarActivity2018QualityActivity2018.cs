/*
 * Shows the quality-upgrade panel for one creature and performs the upgrade. On Awake it finds its
 * child widgets by fixed paths and reads the static myUpStartActivityItem, which must be set
 * before the panel is created. It then dresses two pooled skeletons with the creature's parts,
 * shows the current and next rarity, and totals into materialDic the materials needed across the
 * creature's distinct part drawings. The press, release and exit handlers and the per-frame finger
 * check share currentDownGo, isCanExecuteClickEvent and isCanPlayUpAnim: a press arms the two
 * flags, while a second finger, a drag of 50 units or leaving the button disarms them. Clicking
 * the upgrade button rechecks stock, writes the reduced material counts, moves each distinct part
 * to drawing ID + 1 in the database, refreshes the item and parent panel, records an achievement
 * and destroys the panel.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

/// <summary>
/// 在生物加工厂的升品界面
/// </summary>
public class MyUpStarActivity2018QualityActivity2018 : BaseUI, UIMgr.ILoadUIListener
{

    #region 全局变量
    /// <summary>
    /// Found at the panel root; the next field is found under DrawingUpQuality, and both
    /// GameObjects are named CloseButton, so both skip the press and release animations.
    /// </summary>
    private Button CloseButton;                                                 //关闭界面的按钮
    private Button btn_CloseButton;                                             //关闭界面按钮
    private Button ImproveQualityButton;                                        //升品按钮

    private Text txt_BiologyName;                                               //生物的名字
    private Text txt_LeftRareLevel;                                             //左边生物原稀有度
    private Text txt_RightRareLevel;                                           //右边生物升品后稀有度
    private Text txt_BiologyInformation_MaterialDemand;                         //材料需求
    private Text txt_DrawingUpQualityHint;                                     //升品界面文字提示
    /// <summary>
    /// These three labels sit under the upgrade button's state images and are looked up in FindText
    /// by path.
    /// </summary>
    private Text txt_ImproveQualityText_Sel;
    private Text txt_ImproveQualityText_UnSel;
    private Text txt_ImproveQualityText_Not;

    private Transform trans_bio_left_bone1;                                          //左边生物骨架位置_人形
    private Transform trans_bio_left_bone2;                                           //左边生物骨架位置_四足
    private Transform trans_bio_Rigth_bone1;                                         //右边生物骨架位置_人形
    private Transform trans_bio_Right_bone2;                                           //右边生物骨架位置_四足

    private Transform trans_MaterialCostContent;                                //材料需求容器

    private Image img_LeftBiologyBg;                                            //左边生物背景
    private Image img_RightBiologyBg;                                         //右边生物背景

    /// <summary>
    /// Static and read inside Awake, so it must be assigned before this panel is instantiated;
    /// Onclick also calls its UpdateShow.
    /// </summary>
    public static MyUpStartActivityItem myUpStartActivityItem;                  //数据
    /// <summary>
    /// Maps material ID to the total amount needed. Example: part 050 costs "3*2|5*1" and part 120
    /// costs "3*4", so "050|120|050" gives {3:6, 5:1}, because the repeated 050 is counted once.
    /// </summary>
    private Dictionary<int, int> materialDic = new Dictionary<int, int>();      //材料需求容器

    /// <summary>
    /// Set on each accepted press and never cleared, so release, exit and drag handling animate the
    /// last pressed button rather than the event's own GameObject.
    /// </summary>
    private GameObject currentDownGo;                                           //保存当前点击按钮的引用
    /// <summary>
    /// Armed by a press. A second finger, a drag past the threshold or leaving the button clears
    /// it, while a plain release does not, so only an undisturbed press lets Onclick run.
    /// </summary>
    private bool isCanExecuteClickEvent;                                        //是否可以执行点击事件

    /// <summary>
    /// Sums the single touch's per-frame deltaPosition on each axis separately; both sums are
    /// zeroed when the threshold is crossed or when no finger is down.
    /// </summary>
    private float scrollView_X_MoveDiatance;                                    //滑动视图在X轴移动的距离（手指在X方向上偏移量超过一定大小的时候移动界面েे꒰ঌ( o꒪ ⌓꒪ o)໒꒱ঙঌ）
    private float scrollView_Y_MoveDiatance;                                    //滑动视图在Y轴移动的距离（手指在Y方向上偏移量超过一定大小的时候移动界面েे꒰ঌ( o꒪ ⌓꒪ o)໒꒱ঙঌ）

    private int lastChooseItemIndex = -1;                                         //记录上次选中的索引
    private int currentChooseItemIndex = -1;                                     //记录这次选中的索引 

    /// <summary>
    /// True from a press until the up animation has played once, so release, exit and cancel never
    /// play it twice for one press.
    /// </summary>
    private bool isCanPlayUpAnim = true;                                         //是否可以播放按钮抬起动画
    #endregion


    #region 处理手势控制
    float lastScrollViewDataX = -10;
    /// <summary>
    /// Init runs here rather than in Start, so the widgets and material totals are ready as soon as
    /// the panel object wakes.
    /// </summary>
    void Awake()
    {
        Init();
    }

    void OnEnable()
    {
        // Stops camera movement while this panel is enabled; OnDisable sets it back to true.
        MyCameraCollerNew.Instance.IsCameraMove = false;
    }

    void OnDisable()
    {
        MyCameraCollerNew.Instance.IsCameraMove = true;
    }

    void Update()
    {
        // Checked every frame so a drag or second finger can cancel a press before the button's
        // click fires.
        MyFingerController();                           //玩家在屏幕上滑动的时候的事件控制       
    }

    /// <summary>
    /// 界面打开时加载资源失败的回调(｡･∀･)ﾉﾞ
    /// </summary>
    public void Failure()
    {

    }

    /// <summary>
    /// 界面加载完全的时候回调（￣︶￣）↗　
    /// </summary>
    /// <param name="ui"></param>
    public void FiniSh(BaseUI ui)
    {

    }
    #endregion

    #region 控制界面移动
    /// <summary>
    /// 玩家在屏幕上滑动的时候的事件控制
    /// </summary>
    public void MyFingerController()
    {
        // A second finger cancels the press once: the up animation plays and the click is
        // disarmed. The early return skips the single-finger accumulation.
        if (Input.touchCount > 1)//有两个手指以上的操作
        {
            if (isCanPlayUpAnim)
            {
                ButtonUpAnim(currentDownGo);
                isCanPlayUpAnim = false;
                isCanExecuteClickEvent = false;
            }
            return;
        }

        if (Input.touchCount == 1)//只有一个手指的操作
        {
            // Distance is accumulated only while a press is still armed.
            if (isCanPlayUpAnim)
            {
                scrollView_X_MoveDiatance += Input.touches[0].deltaPosition.x;
                scrollView_Y_MoveDiatance += Input.touches[0].deltaPosition.y;

                // Each axis is tested on its own. Example: x deltas of 20, 20 and 15 reach 55 and
                // cancel the press, but a diagonal drag of 40 on both axes does not.
                if (Mathf.Abs(scrollView_X_MoveDiatance) >= 50 || Mathf.Abs(scrollView_Y_MoveDiatance) >= 50)//比如说去移动界面
                {
                    isCanExecuteClickEvent = false;
                    isCanPlayUpAnim = false;
                    ButtonUpAnim(currentDownGo);

                    // isCanPlayUpAnim is now false, so nothing accumulates again until the next
                    // press.
                    scrollView_X_MoveDiatance = 0;                                      //重置位移大小
                    scrollView_Y_MoveDiatance = 0;
                }
            }
        }
        else
        {
            // No touch is down here, because more than one touch returned earlier, so the sums are
            // zeroed.
            scrollView_X_MoveDiatance = 0;                                      //重置位移大小
            scrollView_Y_MoveDiatance = 0;
        }
    }
    #endregion

    #region 播放按钮动画
    /// <summary>
    /// 按钮点击动画广播
    /// </summary>
    /// <param name="go"></param>
    private void ButtonDownEvent(GameObject go)
    {
        // A press made while more than one finger is down is ignored and leaves the previous state
        // untouched.
        if (Input.touchCount <= 1)
        {
            currentDownGo = go;
            // GrayBackground presses play no sound; all other buttons play point sound 20001.
            if (!go.name.Equals("GrayBackground"))
            {
                MusicController.instance.PlayPointMusic(20001);
            }
            ButtonDownAnim(go);

            // Both flags are re-armed on every press, which starts a new click attempt.
            isCanExecuteClickEvent = true;
            isCanPlayUpAnim = true;
        }
    }

    /// <summary>
    /// 按钮抬起动画广播
    /// </summary>
    /// <param name="go"></param>
    private void ButtonUpEvent(GameObject go)
    {
        // Release leaves isCanExecuteClickEvent set, so the Button click that follows the release
        // can still reach Onclick.
        if (isCanPlayUpAnim)
        {
            ButtonUpAnim(currentDownGo);
            isCanPlayUpAnim = false;
        }
    }

    /// <summary>
    /// 按钮退出动画广播
    /// </summary>
    /// <param name="go"></param>
    private void ButtonExitEvent(GameObject go)
    {
        // Sliding off the button also disarms the click, so releasing elsewhere never upgrades.
        if (isCanPlayUpAnim)
        {
            ButtonUpAnim(currentDownGo);
            isCanPlayUpAnim = false;
            isCanExecuteClickEvent = false;
        }
    }

    /// <summary>
    /// 给按钮添加广播事件
    /// </summary>
    /// <param name="button"></param>
    private void AddDownUpAndExitEvent(Button button)
    {
        // Plain assignment replaces any handler already stored on the listener, so calling this
        // twice on one button leaves only one set of handlers.
        EventTriggerListener.Get(button.gameObject).onDown = ButtonDownEvent;
        EventTriggerListener.Get(button.gameObject).onUp = ButtonUpEvent;
        EventTriggerListener.Get(button.gameObject).onExit = ButtonExitEvent;
    }

    /// <summary>
    /// 按钮按下去播放的动画
    /// </summary>
    private void ButtonDownAnim(GameObject go)
    {
        if (go.name.Equals("CloseButton") || go.name.Equals("特殊情况"))//过滤这两个按钮,因为他们上面有DoTween动画
        {
            return;
        }
        if (go.name.Equals("特殊情况") || go.name.Equals("特殊情况"))
        {
            go.transform.GetChild(0).gameObject.SetActive(false);
            go.transform.GetChild(1).gameObject.SetActive(true);
        }
        else if (!go.name.Equals("特殊情况"))
        {
            // The button needs an Animation component holding a clip named ButtonOnclickDown;
            // ImproveQualityButton takes this path.
            go.transform.GetComponent<Animation>().Play("ButtonOnclickDown");
        }
    }

    /// <summary>
    /// 按钮抬起来播放的动画
    /// </summary>
    private void ButtonUpAnim(GameObject go)
    {
        // currentDownGo stays null until the first accepted press, for example when two fingers
        // touch before any button is pressed.
        if(go == null)
        {
            return;
        }
        if (go.name.Equals("CloseButton") || go.name.Equals("特殊情况"))//过滤这两个按钮,因为他们上面有DoTween动画
        {
            return;
        }
        if (go.name.Equals("特殊情况") || go.name.Equals("特殊情况"))
        {

            go.transform.GetChild(0).gameObject.SetActive(true);
            go.transform.GetChild(1).gameObject.SetActive(false);
        }
        else if (!go.name.Equals("特殊情况"))
        {
            // This needs the matching ButtonOnclickUp clip on the same Animation component.
            go.transform.GetComponent<Animation>().Play("ButtonOnclickUp");
        }
    }
    #endregion

    #region 初始化
    /// <summary>
    /// 组件初始化
    /// </summary>
    private void Init()
    {
        // The Find methods must run before InitDate, which writes into the widgets they look up;
        // FindButton also registers every listener.
        FindText();
        FindButton();
        FindGameObject();
        FindTransform();
        FindImage();
        InitDate();
    }

    private void FindText()
    {
        // If a path is missing, Find returns null and GetComponent throws, which aborts Awake.
        txt_BiologyName = transform.Find("DrawingUpQuality/AllText/BiologyName").GetComponent<Text>();
        txt_LeftRareLevel = transform.Find("DrawingUpQuality/AllText/LeftRareLevel").GetComponent<Text>();
        txt_RightRareLevel = transform.Find("DrawingUpQuality/AllText/RightRareLevel").GetComponent<Text>();
        txt_BiologyInformation_MaterialDemand = transform.Find("DrawingUpQuality/AllText/BiologyInformation_MaterialDemand").GetComponent<Text>();
        txt_DrawingUpQualityHint = transform.Find("DrawingUpQuality/AllText/DrawingUpQualityHint").GetComponent<Text>();

        txt_ImproveQualityText_Sel = transform.Find("DrawingUpQuality/ImproveQualityButton/unselectedImage/ImproveQualityText").GetComponent<Text>();
        txt_ImproveQualityText_UnSel = transform.Find("DrawingUpQuality/ImproveQualityButton/selectedImage/ImproveQualityText").GetComponent<Text>();
        txt_ImproveQualityText_Not = transform.Find("DrawingUpQuality/ImproveQualityButton/NotImage/ImproveQualityText").GetComponent<Text>();
    }

    private void FindButton()
    {
        // Both close buttons destroy the panel through UIMgr by this GameObject's name.
        CloseButton = transform.Find("CloseButton").GetComponent<Button>();
        btn_CloseButton = transform.Find("DrawingUpQuality/CloseButton").GetComponent<Button>();                           //关闭界面
        ImproveQualityButton = transform.Find("DrawingUpQuality/ImproveQualityButton").GetComponent<Button>();          //升品按钮

        AddDownUpAndExitEvent(CloseButton);
        AddDownUpAndExitEvent(btn_CloseButton);
        AddDownUpAndExitEvent(ImproveQualityButton);

        CloseButton.onClick.AddListener(() =>
        {
            UIMgr.Instance.DestroyUI(this.name);
        });
        btn_CloseButton.onClick.AddListener(() =>
        {
            UIMgr.Instance.DestroyUI(this.name);
        });
        // Onclick first checks isCanExecuteClickEvent, so a press cancelled by dragging, a second
        // finger or leaving the button does not upgrade.
        ImproveQualityButton.onClick.AddListener(Onclick);

    }

    private void FindGameObject()
    {

    }

    private void FindTransform()
    {
        trans_bio_left_bone1 = transform.Find("DrawingUpQuality/LastQualityBiologyPoint/Humanoid_Point");
        trans_bio_left_bone2 = transform.Find("DrawingUpQuality/LastQualityBiologyPoint/FourFoot_Point");
        trans_bio_Rigth_bone1 = transform.Find("DrawingUpQuality/NextQualityBiologyPoint/Humanoid_Point");
        trans_bio_Right_bone2 = transform.Find("DrawingUpQuality/NextQualityBiologyPoint/FourFoot_Point");
        // Holds ready-made child slots that InitDate activates in order, one per material.
        trans_MaterialCostContent = transform.Find("DrawingUpQuality/MaterialCostContent");
    }

    private void FindImage()
    {
        img_LeftBiologyBg = transform.Find("DrawingUpQuality/LeftBiologyBg").GetComponent<Image>();
        img_RightBiologyBg = transform.Find("DrawingUpQuality/RightBiologyBg").GetComponent<Image>();
    }

    private void InitDate()
    {
        //文字国际化
        txt_DrawingUpQualityHint.text = MyDictionary.dicLanguageTable["DrawingUpQualityHint"][MyData.LanguageID];
        txt_BiologyInformation_MaterialDemand.text = MyDictionary.dicLanguageTable["BiologyInformation_MaterialDemand"][MyData.LanguageID];
        // Each lookup uses a string key and then the current language index.
        txt_BiologyName.text = MyDictionary.dicLanguageTable[myUpStartActivityItem.myOriginalStyleBiology.BiologyNameLanguageID][MyData.LanguageID];

        //图片(新素材位置，这样只需要拖拽下方骨骼就行，不需要其他东西)
        int boneID = myUpStartActivityItem.myOriginalStyleBiology.BoneID;
        Transform trans_biologyLeftModel = null;
        Transform trans_biologyRightModel = null;

        // BoneID 0 puts Bone001 on the humanoid anchors and BoneID 1 puts Bone002 on the four-foot
        // anchors; any other value leaves both models null.
        switch (boneID)
        {
            case 0:
                trans_biologyLeftModel = MyPoolManager.instance.GetGameObj("Bone001", trans_bio_left_bone1).transform;
                trans_biologyRightModel = MyPoolManager.instance.GetGameObj("Bone001", trans_bio_Rigth_bone1).transform;
                break;
            case 1:
                trans_biologyLeftModel = MyPoolManager.instance.GetGameObj("Bone002", trans_bio_left_bone2).transform;
                trans_biologyRightModel = MyPoolManager.instance.GetGameObj("Bone002", trans_bio_Right_bone2).transform;
                break;
        }
        // Both sides receive the same parts string and the same 0.7 argument, so only the rarity
        // text and background differ.
        MyTools.ChangCloth(trans_biologyLeftModel, myUpStartActivityItem.myOriginalStyleBiology.OriginalBiologyPartsID, 0.7f);
        MyTools.ChangCloth(trans_biologyRightModel, myUpStartActivityItem.myOriginalStyleBiology.OriginalBiologyPartsID, 0.7f);


        //生物稀有度和稀有度字体颜色变化
        if (MyData.LanguageID == 0)//0中文，1英文
        {
            // rare is zero-based, so the left label shows rare + 1 and the right label rare + 2.
            // Example: rare 1 shows 2 and 3. Chinese puts the LevelState text before the number,
            // and other languages put it after.
            txt_LeftRareLevel.text = MyDictionary.dicLanguageTable["LevelState"][MyData.LanguageID] + (myUpStartActivityItem.rare + 1);
            txt_RightRareLevel.text = MyDictionary.dicLanguageTable["LevelState"][MyData.LanguageID] + (myUpStartActivityItem.rare + 2);
        }
        else//1英文
        {
            txt_LeftRareLevel.text = (myUpStartActivityItem.rare + 1) + MyDictionary.dicLanguageTable["LevelState"][MyData.LanguageID];
            txt_RightRareLevel.text = (myUpStartActivityItem.rare + 2) + MyDictionary.dicLanguageTable["LevelState"][MyData.LanguageID];
        }

        // Sprite names follow rare directly. Example: rare 1 loads DrawingUpStartPian_1 on the
        // left and DrawingUpStartPian_2 on the right.
        img_LeftBiologyBg.sprite = MyPoolManager.instance.GetSprite("DrawingUpStartPian_" + myUpStartActivityItem.rare);
        //一定显示为正常的稀有度，否则选中后升品会出问题
        img_RightBiologyBg.sprite = MyPoolManager.instance.GetSprite("DrawingUpStartPian_" + (myUpStartActivityItem.rare + 1));


        // Only rare 0 to 2 set colors; any other value keeps whatever color the labels already
        // had.
        switch (myUpStartActivityItem.rare)
        {
            case 0:
                txt_LeftRareLevel.color = new Color32(152, 152, 146, 255);                                                      //F 
                txt_RightRareLevel.color = new Color32(87, 136, 69, 255);                                                      //绿
                break;
            case 1:
                txt_LeftRareLevel.color = new Color32(143, 196, 123, 255);                                                       //绿
                txt_RightRareLevel.color = new Color32(121, 177, 182, 255);                                                      //蓝
                break;
            case 2:
                txt_LeftRareLevel.color = new Color32(121, 177, 182, 255);                                                        //蓝
                txt_RightRareLevel.color = new Color32(214, 146, 66, 255);                                                       //紫
                break;
        }
        string[] bioPartsIDArray = myUpStartActivityItem.myOriginalStyleBiology.OriginalBiologyPartsID.Split('|');           //“050|120|0100|210|1090|020”     

        List<string> myBioPartsSprList = new List<string>();
        for (int i = 0; i < bioPartsIDArray.Length; i++)
        {
            if (myBioPartsSprList.Contains(bioPartsIDArray[i]))                                                                 //出现左右朝向不同的序号，材料只算一个
            {
                continue;
            }
            myBioPartsSprList.Add(bioPartsIDArray[i]);                                                                          //可以用来查找图片名称
            // The part ID string finds the owned drawing, whose upgrade cost has the form
            // "materialID*count" joined by '|'.
            string[] part = MyDictionary.dicDraw[MyData.myHaveDrawingWithIageName[bioPartsIDArray[i]].DrawingID].DrawingUpStartAssetCoast.Split('|');                     //升品配方中材料消耗
            for (int j = 0; j < part.Length; j++)
            {
                // An entry without '*' or with non-numeric text throws, which stops InitDate.
                string[] str = part[j].Split('*');
                int index = Convert.ToInt32(str[0]);
                int number = Convert.ToInt32(str[1]);
                // Costs for the same material from different parts are added together.
                if (materialDic.ContainsKey(index))
                {
                    materialDic[index] += number;
                }
                else
                {
                    materialDic.Add(index, number);
                }
            }
        }

        //材料自动显示,8个中挨顺序生成，自填数量即可
        int index_1 = 0;
        // Slots are filled in the order materialDic enumerates its keys; more materials than child
        // slots makes GetChild throw.
        foreach (int key in materialDic.Keys)
        {

            trans_MaterialCostContent.GetChild(index_1).gameObject.SetActive(true);
            trans_MaterialCostContent.GetChild(index_1).Find("MaterialImage").GetComponent<Image>().sprite
                      = MyPoolManager.instance.GetSprite(MyDictionary.dicMaterial[key].MaterialPic);

            // Indexing throws if the player has no record for this material.
            int myMaterialNumber = MyData.dicMyMaterialsDB[key];
            int demandMaterialNumber = materialDic[key];
            // Any single shortfall shows the button's third child and disables it; nothing in this
            // class enables it again.
            if (myMaterialNumber < demandMaterialNumber)
            {
                ImproveQualityButton.transform.GetChild(2).gameObject.SetActive(true);
                ImproveQualityButton.interactable = false;
            }
            // Shows owned over required, for example 4/6.
            trans_MaterialCostContent.GetChild(index_1).Find("Number").GetComponent<Text>().text = myMaterialNumber + "/" + materialDic[key];
            index_1++;
        }
    }
    #endregion


    /// <summary>
    /// 升品按钮
    /// </summary>
    private void Onclick()
    {
        // A press cancelled by dragging, a second finger or an exit returns here before any check
        // or write.
        if (!isCanExecuteClickEvent)
        {
            return;
        }
        //材料不管消耗够没的判断
        foreach (int key in materialDic.Keys)
        {
            int myMaterialNumber = MyData.dicMyMaterialsDB[key];
            int demandMaterialNumber = materialDic[key];
            // Any shortfall shows the hint and returns before any database write.
            if (myMaterialNumber < demandMaterialNumber)
            {
                WaitOpenHint.Instance.TextHint("材料不足");//国际化没有
                return;
            }
        }

        //以上材料足够，则升品扣除材料数量，下方修改MyData
        List<MyMaterialsDB> listMyMaterials = new List<MyMaterialsDB>();
        // Absolute remaining counts are written, not deltas. Example: owning 10 and needing 6
        // stores 4.
        foreach (int key in materialDic.Keys)
        {
            MyMaterialsDB myMaterialsDB = new MyMaterialsDB();
            myMaterialsDB.materialID = key;
            myMaterialsDB.number = MyData.dicMyMaterialsDB[key] - materialDic[key];
            listMyMaterials.Add(myMaterialsDB);
        }
        // All materials are written in one batch call, before any drawing is changed.
        SqliteMethodImplementation.GetInstance().UpdateMyMaterialNum(listMyMaterials);//批量更新材料数量

        MusicController.instance.PlayPointMusic(20004);

        // Uses the same de-duplication as InitDate, so each distinct part's drawing is upgraded
        // once.
        List<string> myBioPartsSprList = new List<string>();
        string[] bioPartsIDArray = myUpStartActivityItem.myOriginalStyleBiology.OriginalBiologyPartsID.Split('|');
        for (int i = 0; i < bioPartsIDArray.Length; i++)
        {
            if (myBioPartsSprList.Contains(bioPartsIDArray[i]))                                                                 //出现左右朝向不同的序号，材料只算一个
            {
                continue;
            }
            myBioPartsSprList.Add(bioPartsIDArray[i]);

            int drawID = MyData.myHaveDrawingWithIageName[bioPartsIDArray[i]].DrawingID;

            //升品成功就直接升一级，不用考虑图鉴上我的生物当前最大稀有度不能超过自己已经拥有它的生物中的最大稀有度
            int myDrawingRare = MyData.myDrawingChipDB[drawID][2];                                                          //当期Ｋ的稀有度(升级后) 
            // drawID + 1 is used as the upgraded drawing everywhere below. Example: drawing 305
            // becomes 306 in the part, egg and chip tables.
            SqliteMethodImplementation.GetInstance().UpdateDrawingID(drawID + 1, bioPartsIDArray[i]);
            SqliteMethodImplementation.GetInstance().UpdateMyEggDrawingID(drawID + 1, drawID);                               //更新MyEgg表

            SqliteMethodImplementation.GetInstance().UpdateDrawingChipID(drawID + 1, drawID);
            // rare + 1 is the new zero-based rarity. Example: rare 1 records 2.
            SqliteMethodImplementation.GetInstance().UpdatePoolContent(drawID + 1 , myUpStartActivityItem.rare + 1);//第k+1号tDrawing记入表
            // The new drawing's chip count is reset to 0 and its total chip count is written back
            // unchanged.
            SqliteMethodImplementation.GetInstance().UpdateDrawingChip(drawID + 1, 0, myDrawingRare, 0);                        //更新图鉴(bp升级后需要基因片数量为0)
        }
        // The item and then the parent panel refresh only after all database writes have finished.
        myUpStartActivityItem.UpdateShow();
        MyUpStarActivity2018.instance.Fflush();   //这儿有警告，因为是静态的调用非静态的成员方法，成后台界面实例化的时候，在初始化的方法里面，绑定到了一个静态变量上，所以此方式正确
        // Records one BpUp achievement step per successful upgrade, whatever the number of parts.
        MyTools.SaveDataBase_Achievement(AchievementType.BpUp.ToString(), 1, 0, 0);
        // The panel is destroyed last, so its data stays available through the refresh calls
        // above.
        UIMgr.Instance.DestroyUI(this.name);
    }
}
