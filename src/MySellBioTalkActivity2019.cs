/*
 * Shows a details popup for a creature on a sell shelf, with buttons to stop selling it or to swap
 * it. On Awake it reads the shelf from the static bioShelf and loads that creature's record from
 * SQLite. It fills in the name, the price and six attributes, coloured by rarity, spawns a pooled
 * image of the creature and lists the NPC reviews. While enabled it locks camera movement and
 * buying. Press, release and exit handlers work with per-frame touch tracking, so a second finger
 * or a drag of 50 units cancels the pressed look. Both action buttons update the shelf or open
 * another panel and then destroy this one.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using DG.Tweening;
using System.Xml.Serialization;

public class MySellBioTalkActivity2019 : BaseUI, UIMgr.ILoadUIListener
{
    //　接受来自　MyBiologyShelfController　的数据接收 （ 生物柜子）
    public static Transform bioShelf;
    private bool isNotSell = false;
    private MySellBioScript mySellBioScript;
    private Transform bio;

    /// <summary>
    /// Shelf id is used both to clear the shelf in NotSellButton and to query the reviews, while
    /// bioID selects the creature record.
    /// </summary>
    int shelfID;
    string bioID;
    /// <summary>
    /// Four rarity backgrounds, where index equals the Rare value 0 to 3 used in InitData.
    /// </summary>
    GameObject[] bgLeft;

    //变量
    Button btn_NotSellButton;
    Button btn_ChangeBiologyButton;
    Button btn_CloseButton;
    Button btn_GaryBackground;

    Text txt_BiologyName;
    Text txt_PriceText2;
    Text txt_BiologyAppraisal;
    Text txt_NumberOfComments;
    Text txt_PriceNumber;
    Text txt_NumberOfCommentsLanguage;
    Text[] txt_AttributesLanguage;
    Text[] txt_AttributesLanguage_Value;
    Text txt_SellBiology_NotSell_Sel;
    Text txt_SellBiology_NotSell_UnSel;
    Text txt_SellBiology_ChangeBiology_NotSell_Sel;
    Text txt_SellBiology_ChangeBiology_NotSell_UnSel;
    Transform trans_AppraisalGridContent;
    Transform trans_Bone0;
    Transform trans_Bone1;
    Transform tran_AppraisalGridContent;
    Image background;
    //　按钮按下的对象
    GameObject currentDownGo;
    //　判断按下对象是否可以执行点击事件
    private bool isCanExecuteClickEvent = false;
    //　上一次选择生物小类别tog号
    int lastChooseItemIndex = -1;
    //　当前选择生物小类别tog号
    int currentChooseItemIndex = -1;
    //　判断是否能播放抬起动画
    private bool isCanPlayUpAnim = true;
    //　判断ScrollView移动的距离
    private float scrollView_X_MoveDiatance;
    private float scrollView_Y_MoveDiatance;

    private float lastScrollViewDataX = -10;

    private void Awake()
    {
        Init();
    }

    void OnEnable()
    {
        // Locks the camera and buying while the panel is visible; OnDisable restores both flags.
        MyCameraCollerNew.Instance.IsCameraMove = false;
        MyData.isCanBuyBio = false;
    }

    //　当界面关闭的时候
    void OnDisable()
    {
        MyCameraCollerNew.Instance.IsCameraMove = true;
        MyData.isCanBuyBio = true;
    }
    void Update()
    {
        MyFingerController();
    }

    //　Ui界面加载失败回调函数
    public void Failure()
    {
    }

    //　Ui界面加载完成回调函数
    public void FiniSh(BaseUI ui)
    {

    }


    // -- specific custom method implement 
    //　限制玩家的触摸事件
    public void MyFingerController()
    {
        //　Input.touchCount　判断手指个数：　为０则　没手指触摸屏幕
        if (Input.touchCount > 1)
        {
            // A second finger cancels the current press once: it restores the pressed button's
            // look and clears both flags, so later frames skip this branch until the next press.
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
                //　记录手指X,Y轴　持续移动的距离
                scrollView_X_MoveDiatance = scrollView_X_MoveDiatance + Input.touches[0].deltaPosition.x;
                scrollView_Y_MoveDiatance = scrollView_Y_MoveDiatance + Input.touches[0].deltaPosition.y;
                // Movement accumulates across frames, e.g. deltas of 30 then 25 on x give 55 ≥ 50,
                // which cancels the press; the counters then reset.
                if (Mathf.Abs(scrollView_X_MoveDiatance) >= 50 || Mathf.Abs(scrollView_Y_MoveDiatance) >= 50)
                {
                    isCanExecuteClickEvent = false;
                    isCanPlayUpAnim = false;
                    //　播放按钮动画
                    ButtonUpAnim(currentDownGo);
                    scrollView_X_MoveDiatance = 0;
                    scrollView_Y_MoveDiatance = 0;
                }
            }
        }
        else
        {
            // With no touch, including mouse input where touchCount is 0, the counters reset every
            // frame, so the drag threshold only applies to single-finger touches.
            scrollView_X_MoveDiatance = 0;
            scrollView_Y_MoveDiatance = 0;
        }
    }

    //　鼠标按下事件
    private void ButtonDownEvent(GameObject go)
    {
        // Presses made while several fingers are down are ignored, so currentDownGo keeps the
        // earlier object.
        if (Input.touchCount <= 1)
        {
            currentDownGo = go;
            // The click sound is skipped only for an object named exactly "GrayBackground".
            if (!go.name.Equals("GrayBackground"))
            {
                MusicController.instance.PlayPointMusic(20001);
            }
            ButtonDownAnim(go);
            isCanExecuteClickEvent = true;
            isCanPlayUpAnim = true;
        }
    }
    //　鼠标抬起事件
    private void ButtonUpEvent(GameObject go)
    {
        if (isCanPlayUpAnim)
        {
            // Restores currentDownGo rather than go, so the button that was pressed gets its
            // normal look even if the release lands elsewhere.
            ButtonUpAnim(currentDownGo);
            isCanPlayUpAnim = false;
        }
    }
    //　触摸离开按钮事件
    private void ButtonExitEvent(GameObject go)
    {
        if (isCanPlayUpAnim)
        {
            ButtonUpAnim(currentDownGo);
            isCanPlayUpAnim = false;
            isCanExecuteClickEvent = false;
        }
    }

    //　自定义函数；　给按钮添加跟鼠标相关的事件
    private void AddDownUpAndExitEvent(Button button)
    {
        // Each assignment replaces any previous handler on that listener rather than adding to it.
        EventTriggerListener.Get(button.gameObject).onDown = this.ButtonDownEvent;
        EventTriggerListener.Get(button.gameObject).onUp = this.ButtonUpEvent;
        EventTriggerListener.Get(button.gameObject).onExit = this.ButtonExitEvent;
    }

    private void ButtonDownAnim(GameObject go)
    {
        // CloseButton has no press visual. The two action buttons swap child 0 off and child 1 on.
        // Any other button must carry an Animation component with the named clip.
        if (go.name.Equals("CloseButton") || go.name.Equals("特殊情况"))
        {
        }
        else if (go.name.Equals("NotSellButton") || go.name.Equals("ChangeBiologyButton"))
        {
            go.transform.GetChild(0).gameObject.SetActive(false);
            go.transform.GetChild(1).gameObject.SetActive(true);
        }
        else
        {
            go.transform.GetComponent<Animation>().Play("ButtonOnclickDown");
        }
    }

    private void ButtonUpAnim(GameObject go)
    {
        // Release can arrive before any press was recorded, for example via the touch-cancel path,
        // so a missing object is ignored.
        if (go == null)
            return;

        if (go.name.Equals("CloseButton") || go.name.Equals("特殊情况"))
        {
        }
        else if (go.name.Equals("NotSellButton") || go.name.Equals("ChangeBiologyButton"))
        {
            go.transform.GetChild(0).gameObject.SetActive(true);
            go.transform.GetChild(1).gameObject.SetActive(false);
        }
        else 
        {
            go.transform.GetComponent<Animation>().Play("ButtonOnclickUp");
        }
    }

    // -- 初始化部分
    //　总的初始化
    private void Init()
    {
        //　初始化变量
        FindText();
        FindButton();
        FindGameObject();
        FindTransform();
        FindImage();
        InitData();
    }

    //　Text
    private void FindText()
    {
        txt_PriceText2 = transform.Find("SellBiologyAppraisal/AllText/PriceText2").GetComponent<Text>();
        txt_NumberOfCommentsLanguage = transform.Find("SellBiologyAppraisal/AllText/NumberOfCommentsLanguage").GetComponent<Text>();
        txt_BiologyAppraisal = transform.Find("SellBiologyAppraisal/AllText/BiologyAppraisal").GetComponent<Text>();
        // These two fields and the two NotSell fields below resolve the same paths under
        // NotSellButton, so each of those two Text objects receives its language string twice.
        txt_SellBiology_ChangeBiology_NotSell_UnSel = transform.Find("SellBiologyAppraisal/NotSellButton/unselectedImage/SellBiology_NotSell").GetComponent<Text>();
        txt_SellBiology_ChangeBiology_NotSell_Sel = transform.Find("SellBiologyAppraisal/NotSellButton/selectedImage/SellBiology_NotSell").GetComponent<Text>();
        txt_SellBiology_NotSell_Sel = transform.Find("SellBiologyAppraisal/NotSellButton/selectedImage/SellBiology_NotSell").GetComponent<Text>();
        txt_SellBiology_NotSell_UnSel = transform.Find("SellBiologyAppraisal/NotSellButton/unselectedImage/SellBiology_NotSell").GetComponent<Text>();
        txt_AttributesLanguage = new Text[6];
        for (int i = 0; i < txt_AttributesLanguage.Length; i++)
        {
            // Uses the first six children of AttributeName in hierarchy order, so the prefab needs
            // at least six there.
            txt_AttributesLanguage[i] = transform.Find("SellBiologyAppraisal/AllText/AttributeName").GetChild(i).GetComponent<Text>();
        }
        txt_BiologyName = transform.Find("SellBiologyAppraisal/AllText/BiologyName").GetComponent<Text>();
        txt_AttributesLanguage_Value = new Text[6];
        for (int i = 0; i < txt_AttributesLanguage.Length; i++)
        {
            txt_AttributesLanguage_Value[i] = transform.Find("SellBiologyAppraisal/AllText/AttributeNumber").GetChild(i).GetComponent<Text>();
        }
        txt_PriceNumber = transform.Find("SellBiologyAppraisal/AllText/PriceNumber").GetComponent<Text>();
        txt_NumberOfComments = transform.Find("SellBiologyAppraisal/AllText/NumberOfComments").GetComponent<Text>();
    }

    // Button
    private void FindButton()
    {
        btn_ChangeBiologyButton = transform.Find("SellBiologyAppraisal/ChangeBiologyButton").GetComponent<Button>();
        btn_NotSellButton = transform.Find("SellBiologyAppraisal/NotSellButton").GetComponent<Button>();
        btn_CloseButton = transform.Find("SellBiologyAppraisal/CloseButton").GetComponent<Button>();
        // The background sits at the root, outside SellBiologyAppraisal. It only gets a click
        // listener, so it has no press animation or drag cancel.
        btn_GaryBackground = transform.Find("GaryBackground").GetComponent<Button>();
        //　添加按钮的点击事件
        AddDownUpAndExitEvent(btn_ChangeBiologyButton);
        AddDownUpAndExitEvent(btn_NotSellButton);
        AddDownUpAndExitEvent(btn_CloseButton);
        // These onClick listeners do not read isCanExecuteClickEvent, so they fire under Unity's
        // own click rules.
        btn_CloseButton.onClick.AddListener(CloseButton);
        btn_GaryBackground.onClick.AddListener(CloseButton);
        btn_NotSellButton.onClick.AddListener(NotSellButton);
        btn_ChangeBiologyButton.onClick.AddListener(ChangeBiologyButton);
    }


    //　GameObject
    private void FindGameObject()
    {
        bgLeft = new GameObject[4];
        for (int i = 0; i < 4; i++)
        {
            // Children 0 to 3 of BiologyBackgrounds must be ordered to match Rare values 0 to 3.
            bgLeft[i] = transform.Find("SellBiologyAppraisal/BiologyBackgrounds").GetChild(i).gameObject;

        }
    }


    // Transform
    private void FindTransform()
    {
        trans_Bone0 = transform.Find("SellBiologyAppraisal/BioPoint/Bone0");
        trans_Bone1 = transform.Find("SellBiologyAppraisal/BioPoint/Bone1");
        tran_AppraisalGridContent = transform.Find("SellBiologyAppraisal/AppraisalGridScroll/Viewport/AppraisalGridContent");
    }

    // Image
    private void FindImage()
    {

    }

    //　数据初始化
    private void InitData()
    {

        // Throws if bioShelf is null or has no MySellBioScript.
        mySellBioScript = bioShelf.GetComponent<MySellBioScript>();
        shelfID = mySellBioScript.id;
        bioID = mySellBioScript.BioID;
        MyBiologyHome myBiologyHome = SqliteMethodImplementation.GetInstance().GetOneMyBiologyHomeBio(bioID);
        // Price times an integer setting, e.g. Price 40 with a setting of "3" shows 120.
        // Convert.ToInt32 throws if the setting is not numeric.
        txt_PriceNumber.text = (myBiologyHome.Price * Convert.ToInt32(MyDictionary.dicMyValue[MyValue.Key_72])).ToString();

        //　设置文字的语言
        txt_PriceText2.text = MyDictionary.dicLanguageTable[txt_PriceText2.name][MyData.LanguageID];
        txt_NumberOfCommentsLanguage.text = MyDictionary.dicLanguageTable[txt_NumberOfCommentsLanguage.name][MyData.LanguageID];

        txt_SellBiology_ChangeBiology_NotSell_UnSel.text = MyDictionary.dicLanguageTable[txt_SellBiology_ChangeBiology_NotSell_UnSel.name][MyData.LanguageID];
        txt_SellBiology_ChangeBiology_NotSell_Sel.text = MyDictionary.dicLanguageTable[txt_SellBiology_ChangeBiology_NotSell_Sel.name][MyData.LanguageID];
        txt_SellBiology_NotSell_Sel.text = MyDictionary.dicLanguageTable[txt_SellBiology_NotSell_Sel.name][MyData.LanguageID];
        txt_SellBiology_NotSell_UnSel.text = MyDictionary.dicLanguageTable[txt_SellBiology_NotSell_UnSel.name][MyData.LanguageID];
        for (int i = 0; i < txt_AttributesLanguage.Length; i++)
        {
            txt_AttributesLanguage[i].text = MyDictionary.dicLanguageTable[MyData.biologyAttNameLanguageID[i]][MyData.LanguageID];
            // The rarity switch runs once per attribute, so the shared name and price colours are
            // set six times to the same value. A Rare outside 0 to 3 leaves prefab colours and no
            // background active.
            switch (myBiologyHome.Rare)
            {
                case 0:
                    txt_AttributesLanguage[i].color = new Color32(110, 110, 110, 255);
                    txt_PriceText2.color = new Color32(110, 110, 110, 255);
                    txt_BiologyName.color = new Color32(110, 110, 110, 255);
                    bgLeft[0].SetActive(true);
                    break;
                case 1:
                    txt_AttributesLanguage[i].color = new Color32(108, 140, 67, 255);
                    txt_PriceText2.color = new Color32(108, 140, 67, 255);
                    txt_BiologyName.color = new Color32(108, 140, 67, 255);
                    bgLeft[1].SetActive(true);
                    break;
                case 2:
                    txt_AttributesLanguage[i].color = new Color32(67, 108, 109, 255);
                    txt_PriceText2.color = new Color32(67, 108, 109, 255);
                    txt_BiologyName.color = new Color32(67, 108, 109, 255);
                    bgLeft[2].SetActive(true);
                    break;
                case 3:
                    txt_AttributesLanguage[i].color = new Color32(136, 110, 53, 255);
                    txt_PriceText2.color = new Color32(136, 110, 53, 255);
                    txt_BiologyName.color = new Color32(136, 110, 53, 255);
                    bgLeft[3].SetActive(true);
                    break;
            }
        }
        // The displayed name is the second '|' field of BiologyID, e.g. "x|Shark|y" shows "Shark".
        // An id without '|' throws IndexOutOfRangeException.
        txt_BiologyName.text = myBiologyHome.BiologyID.Split('|')[1];
        int[] attributes = new int[6];

        // Overwrites the freshly allocated array with the one returned; the loop below expects at
        // least six values.
        attributes = MyTools.GetOneBioSixAttributeNew(myBiologyHome.PartsID);

        for (int i = 0; i < 6; i++)
        {
            txt_AttributesLanguage_Value[i].text = attributes[i].ToString();
            switch (myBiologyHome.Rare)
            {
                case 0:
                    txt_AttributesLanguage_Value[i].color = new Color32(110, 110, 110, 255);
                    break;
                case 1:
                    txt_AttributesLanguage_Value[i].color = new Color32(108, 140, 67, 255);
                    break;
                case 2:
                    txt_AttributesLanguage_Value[i].color = new Color32(67, 108, 109, 255);
                    break;
                case 3:
                    txt_AttributesLanguage_Value[i].color = new Color32(136, 110, 53, 255);
                    break;
            }
        }


        GameObject go = null;
        // BoneID 0 spawns under Bone0 at scale 0.7, 1 under Bone1 at 1.0; any other value spawns
        // no image.
        switch (myBiologyHome.BoneID)
        {
            case 0:
                go = MyPoolManager.instance.GetGameObj(MyData.imageBio[0], trans_Bone0);
                MyTools.ChangCloth_Image(go.transform, myBiologyHome.PartsID, 0.7f);
                break;
            case 1:
                go = MyPoolManager.instance.GetGameObj(MyData.imageBio[1], trans_Bone1);
                MyTools.ChangCloth_Image(go.transform, myBiologyHome.PartsID, 1.0f);
                break;
        }

        List<MyNpcEvaluate> myNpcEvaluates = SqliteMethodImplementation.GetInstance().GetMyAllEvaluate(shelfID);

        // With no review list, the count text keeps its prefab value and no rows are built.
        if (myNpcEvaluates == null)
        {
            return;
        }
        txt_NumberOfComments.text = myNpcEvaluates.Count.ToString();
        for (int i = 0; i < myNpcEvaluates.Count; i++)
        {
            Transform go1 = null;
            // Review text of 11 characters or fewer uses the one-line row, e.g. 12 characters
            // picks the two-line row.
            if (myNpcEvaluates[i].Content.Length <= 11)
            {
                go1 = MyPoolManager.instance.GetGameObj("AppraisalOneLinesGrid", tran_AppraisalGridContent).transform;
            }
            else
            {
                go1 = MyPoolManager.instance.GetGameObj("AppraisalTwoLinesGrid", tran_AppraisalGridContent).transform;
            }

            go1.Find("AppraisalGrid/AppraisalText").GetComponent<Text>().text = myNpcEvaluates[i].Content;
            // NpcID must exist in dicMyNpcDate, and its npcName must exist in the language table,
            // or the lookup throws KeyNotFoundException.
            string npcPicName = MyDictionary.dicMyNpcDate[myNpcEvaluates[i].NpcID].npcPic;
            go1.Find("AppraisalGrid/NpcFace").GetComponent<Image>().sprite = MyPoolManager.instance.GetSprite(npcPicName);
            string name = MyDictionary.dicLanguageTable[MyDictionary.dicMyNpcDate[myNpcEvaluates[i].NpcID].npcName][MyData.LanguageID];
            go1.Find("AppraisalGrid/NpcName").GetComponent<Text>().text = name;
            go1.Find("AppraisalGrid/TimeText").GetComponent<Text>().text = myNpcEvaluates[i].Time;

        }
    }


    //　不出售生物
    private void NotSellButton()
    {
        isNotSell = true;
        SqliteMethodImplementation.GetInstance().NotSellBio(shelfID);
        // peoplePoint is checked second, so its child wins when both points hold one; at least one
        // must hold a child for the SetParent below.
        if (mySellBioScript.fourPoint.childCount > 0)
        {
            bio = mySellBioScript.fourPoint.GetChild(0);
        }
        if (mySellBioScript.peoplePoint.childCount > 0)
        {
            bio = mySellBioScript.peoplePoint.GetChild(0);
        }
        // Detaches the creature from the shelf before handing it back to the pool.
        bio.SetParent(GameObject.FindWithTag("GameController").transform);
        MyPoolManager.instance.DelGameObject(bio);
        // "0" and 0 are the values this code writes to mark the shelf as empty.
        mySellBioScript.BioID = "0";
        mySellBioScript.MoneyNum = 0;

        CloseButton();
    }

    //　更换生物
    private void ChangeBiologyButton()
    {
        isNotSell = true;
        // Hands the shelf to the chooser through its static field, the same way this panel
        // receives bioShelf.
        MySellBioActivity.currentBox = bioShelf;
        UIMgr.Instance.ShowUI("ChooseSellBiology2018", typeof(MyChooseSellBiologyActivity), "Canvas/MainCanvas/Prompt", this, null, false);
        CloseButton();
        // Set after CloseButton, which turned camera movement back on, so the camera stays locked
        // while the chooser opened above is showing.
        MyCameraCollerNew.Instance.IsCameraMove = false;
    }

    //　关闭界面
    private void CloseButton()
    {
        MyCameraCollerNew.Instance.IsCameraMove = true;
        // The panel is identified to UIMgr by this GameObject's name.
        UIMgr.Instance.DestroyUI(transform.name);
    }
}
