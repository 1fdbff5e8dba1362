/*
 * Shows a prompt to clear a tree from the map, listing the three materials that tree costs along
 * with how many the player owns and needs. Awake finds the text, button and image children by path
 * and wires their listeners. Start then reads the static treeID to fill the rows and work out the
 * diamond price for each shortfall. Buying a row charges diamonds and marks that material as
 * owned. The OK button, once all three rows are owned, updates the tree's stored life, sets its
 * grid cell to Normal, writes the remaining material counts, destroys the static obj_Tree and
 * closes the UI. The touch handlers share flags, so a press that is dragged, left or joined by a
 * second finger plays its release animation and does not count as a click.
 */
using UnityEngine;
using System;
using UnityEngine.UI;
using System.Collections.Generic;


/// <summary>
/// Acts as a load listener for UIMgr, although both listener callbacks are empty, and is closed by
/// asking UIMgr to destroy the UI under this GameObject's name.
/// </summary>
public class MyDiggingTreePromptActivity : BaseUI, UIMgr.ILoadUIListener
{

    /// <summary>
    /// Both statics must be set before this UI starts. Start reads treeID to look up the tree's
    /// costs, and the OK button reads the name of obj_Tree and destroys that object.
    /// </summary>
    public static int treeID;
    public static GameObject obj_Tree;

    //砍树所需材料id
    int[] materialID;
    //所需材料数量
    int[] needNumbers;
    //拥有材料数量
    int[] haveNumbers;
    //花费
    int[] costNum = new int[3];
    //是否够数量
    bool[] isHave = new bool[3];
    /// <summary>
    /// 获取到button类型的变量，方便添加事件
    /// </summary>
    Button btn_DiamondBuyButton_1, btn_DiamondBuyButton_2, btn_DiamondBuyButton_3,
        btn_img_MaterialImage_1, btn_img_MaterialImage_2, btn_img_MaterialImage_3,
        btn_OkButton, btn_Close_Bg, btn_Close_CloseButton;

    /// <summary>
    /// 获取到Button的路径
    /// </summary>
    string path_btn_DiamondBuyButton_1 = "DiggingTree/DiggingTreeExpendMaterialItemContent/1/DiamondBuyButton";
    string path_btn_DiamondBuyButton_2 = "DiggingTree/DiggingTreeExpendMaterialItemContent/2/DiamondBuyButton";
    string path_btn_DiamondBuyButton_3 = "DiggingTree/DiggingTreeExpendMaterialItemContent/3/DiamondBuyButton";
    string path_btn_OkButton = "DiggingTree/OkButton";
    string path_btn_Close_Bg = "CloseButton";
    string path_btn_Close_CloseButton = "DiggingTree/CloseButton";

    string path_btn_img_MaterialImage_1 = "DiggingTree/DiggingTreeExpendMaterialItemContent/1/MaterialImage";
    string path_btn_img_MaterialImage_2 = "DiggingTree/DiggingTreeExpendMaterialItemContent/2/MaterialImage";
    string path_btn_img_MaterialImage_3 = "DiggingTree/DiggingTreeExpendMaterialItemContent/3/MaterialImage";

    /// <summary>
    /// 获取到Text类型的对象，方便赋值给文本
    /// </summary>
    Text txt_material_1, txt_material_2, txt_material_3, txt_materialNumbe_1, txt_materialNumbe_2, txt_materialNumbe_3,
        txt_materialNumber_unsel_1, txt_materialNumber_sel_1, txt_materialNumber_unsel_2, txt_materialNumber_sel_2,
        txt_materialNumber_unsel_3, txt_materialNumber_sel_3,
        txt_OkButton_sel, txt_OkButton_unsel,
        txt_DiggingTree, txt_HintText;
    /// <summary>
    /// 获取到Text的路径
    /// </summary>
    string path_txt_material_1 = "DiggingTree/DiggingTreeExpendMaterialItemContent/1/MaterialName";
    string path_txt_material_2 = "DiggingTree/DiggingTreeExpendMaterialItemContent/2/MaterialName";
    string path_txt_material_3 = "DiggingTree/DiggingTreeExpendMaterialItemContent/3/MaterialName";
    string path_txt_materialNumbe_1 = "DiggingTree/DiggingTreeExpendMaterialItemContent/1/MaterialNumber";
    string path_txt_materialNumbe_2 = "DiggingTree/DiggingTreeExpendMaterialItemContent/2/MaterialNumber";
    string path_txt_materialNumbe_3 = "DiggingTree/DiggingTreeExpendMaterialItemContent/3/MaterialNumber";
    string path_txt_materialNumber_unsel_1 = "DiggingTree/DiggingTreeExpendMaterialItemContent/1/DiamondBuyButton/unselectedImage/DiamondNumber";
    string path_txt_materialNumber_sel_1 = "DiggingTree/DiggingTreeExpendMaterialItemContent/1/DiamondBuyButton/selectedImage/DiamondNumber";
    string path_txt_materialNumber_unsel_2 = "DiggingTree/DiggingTreeExpendMaterialItemContent/2/DiamondBuyButton/unselectedImage/DiamondNumber";
    string path_txt_materialNumber_sel_2 = "DiggingTree/DiggingTreeExpendMaterialItemContent/2/DiamondBuyButton/selectedImage/DiamondNumber";
    string path_txt_materialNumber_unsel_3 = "DiggingTree/DiggingTreeExpendMaterialItemContent/3/DiamondBuyButton/unselectedImage/DiamondNumber";
    string path_txt_materialNumber_sel_3 = "DiggingTree/DiggingTreeExpendMaterialItemContent/3/DiamondBuyButton/selectedImage/DiamondNumber";

    string path_txt_OkButton_sel = "DiggingTree/OkButton/selectedImage/Button_Text_OK01";
    string path_txt_OkButton_unsel = "DiggingTree/OkButton/unselectedImage/Button_Text_OK01";

    string path_txt_DiggingTree = "DiggingTree/DiggingTree";
    string path_txt_HintText = "DiggingTree/HintText";

    /// <summary>
    /// These paths are the same as the MaterialImage button paths, so each icon Image sits on the
    /// same GameObject as the button that shows its hint.
    /// </summary>
    Image img_MaterialImage_1, img_MaterialImage_2, img_MaterialImage_3;//材料图标
    string path_img_MaterialImage_1 = "DiggingTree/DiggingTreeExpendMaterialItemContent/1/MaterialImage";
    string path_img_MaterialImage_2 = "DiggingTree/DiggingTreeExpendMaterialItemContent/2/MaterialImage";
    string path_img_MaterialImage_3 = "DiggingTree/DiggingTreeExpendMaterialItemContent/3/MaterialImage";

    /// <summary>
    /// Lookups and listener wiring happen in Awake, so every field used by InitDate in Start is
    /// already set.
    /// </summary>
    void Awake()
    {
        Init();
    }

    // Use this for initialization
    void Start()
    {
        InitDate();
    }

    /// <summary>
    /// Stops the camera from moving while the prompt is open and plays the open animation on the
    /// second child. OnDisable undoes both, and that also happens when CloseUI destroys the UI.
    /// </summary>
    void OnEnable()
    {
        MyCameraCollerNew.Instance.IsCameraMove = false;
        transform.GetChild(1).GetComponent<Animation>().Play("UIOpenAnimation");
    }

    void OnDisable()
    {
        transform.GetChild(1).GetComponent<Animation>().Play("UICloseAnimation");
        MyCameraCollerNew.Instance.IsCameraMove = true;
    }

    /// <summary>
    /// The button under the current press. Each later release animation goes to this object, not to
    /// the one that raised the event.
    /// </summary>
    GameObject currentDownGo;

    /// <summary>
    /// Set on a single-finger press and cleared by a drag, an exit, a second finger or a finished
    /// OK click. Only OnClickOkButton checks it, so the buy buttons still react to a press that was
    /// cancelled.
    /// </summary>
    bool isCanExecuteClickEvent = false;

    /// <summary>
    /// A second finger cancels a press here. MyFingerController then tracks single-finger drags in
    /// the same frame.
    /// </summary>
    void Update()
    {

        //手指触摸屏幕大于1，还原触发事件值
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
    /// Drag distance added up over the frames of one press. It is cleared once it reaches the
    /// threshold, and again in any frame with no touches.
    /// </summary>
    float scrollView_X_MoveDiatance = 0, scrollView_Y_MoveDiatance = 0;
    int downFingerNum = 0;
    /// <summary>
    /// True between a press and its first release animation, so the up animation plays at most once
    /// per press.
    /// </summary>
    bool isCanPlayUpAnim = true;
    float lastScrollViewDataX = -10;


    /// <summary>
    /// When two or more fingers touch, any pending press is released and cancelled. With one
    /// finger, each frame's delta is added while a press is pending. For example, x deltas of 20,
    /// 20 and 15 add up to 55, which passes 50, so the press is released and the click is dropped.
    /// Either axis alone can pass the threshold.
    /// </summary>
    public void MyFingerController()
    {

        if (Input.touchCount > 1)
        {
            //当前按下去就会被松手
            if (isCanPlayUpAnim)
            {
                ButtonUpAnim(currentDownGo);
                isCanPlayUpAnim = false;
                isCanExecuteClickEvent = false;
            }
        }
        else if (Input.touchCount == 1)
        {
            //滑动滑动滑动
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
            scrollView_X_MoveDiatance = 0;
            scrollView_Y_MoveDiatance = 0;
        }

    }

    /// <summary>
    /// Ignores presses made while more than one finger is down. The tap sound plays for every
    /// button except one named GrayBackground.
    /// </summary>
    void ButtonDownEvent(GameObject go)
    {
        if (Input.touchCount <= 1)
        {
            currentDownGo = go;

            if (go.name.Equals("GrayBackground") == false)
                MusicController.instance.PlayPointMusic(20001);
            ButtonDownAnim(go);
                isCanExecuteClickEvent = true;
                isCanPlayUpAnim = true;
        }
    }

    /// <summary>
    /// Plays the release animation but leaves the click flag set, so the Button's onClick can still
    /// act on it.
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
    /// Dragging off a button before releasing cancels the click as well as playing the release
    /// animation.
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
    /// Each call fetches the same listener for the button's GameObject and sets its down, up and
    /// exit handlers.
    /// </summary>
    private void AddDownUpAndExitEvent(Button button)
    {
        EventTriggerListener.Get(button.gameObject).onDown = ButtonDownEvent;
        EventTriggerListener.Get(button.gameObject).onUp = ButtonUpEvent;
        EventTriggerListener.Get(button.gameObject).onExit = ButtonExitEvent;
    }



    /// <summary>
    /// Chooses its effect from the GameObject name. Buy and OK buttons play the press animation and
    /// swap their first child for their second. Material icons play the same animation and show an
    /// info hint for their row.
    /// </summary>
    void ButtonDownAnim(GameObject go)
    {
        if (go.name.Equals("特殊情况") || go.name.Equals("特殊情况"))
            return;
        if (go.name.Equals("DiamondBuyButton") || go.name.Equals("OkButton"))
        {
            go.transform.GetComponent<Animation>().Play("ButtonOnclickDown");
            go.transform.GetChild(0).gameObject.SetActive(false);
            go.transform.GetChild(1).gameObject.SetActive(true);
        }
        else if (go.name.Equals("MaterialImage"))
        {
            go.transform.GetComponent<Animation>().Play("ButtonOnclickDown");
            // The icon's parent row gives the index into materialID. This assumes rows 1, 2 and 3
            // sit at sibling indexes 0, 1 and 2 in their container.
            int siblingIndex = go.transform.parent.GetSiblingIndex();
            AllInformationPrompt2018.Instance.HintInformationShow(
             go.transform,
                MyDictionary.dicLanguageTable[MyDictionary.dicMaterial[materialID[siblingIndex]].MaterialNameID][MyData.LanguageID],
                MyDictionary.dicLanguageTable[MyDictionary.dicMaterial[materialID[siblingIndex]].MaterialPath][MyData.LanguageID],
                60,
                100,
                -100,
                1.0f);
        }

    }

    /// <summary>
    /// Returns early when no press has been recorded, for example a multi-touch before any button
    /// was pressed. Otherwise it reverses ButtonDownAnim: the child images are swapped back, or the
    /// material hint is hidden.
    /// </summary>
    void ButtonUpAnim(GameObject go)
    {
        if (go == null || go.name.Equals("特殊情况") || go.name.Equals("特殊情况"))
            return;
        if (go.name.Equals("DiamondBuyButton") || go.name.Equals("OkButton"))
        {
            go.transform.GetComponent<Animation>().Play("ButtonOnclickUp");
            go.transform.GetChild(0).gameObject.SetActive(true);
            go.transform.GetChild(1).gameObject.SetActive(false);
        }
        else if (go.name.Equals("MaterialImage"))
        {
            go.transform.GetComponent<Animation>().Play("ButtonOnclickUp");
            int siblingIndex = go.transform.parent.GetSiblingIndex();
            AllInformationPrompt2018.Instance.HintInformationHide();
        }
    }

    void functionDemo()
    {
        if (isCanExecuteClickEvent)
        {
            isCanExecuteClickEvent = false;
        }
    }
    #region 初始化add
    /// <summary>
    /// 初始化
    /// </summary>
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
        txt_material_1 = transform.Find(path_txt_material_1).GetComponent<Text>();
        txt_material_2 = transform.Find(path_txt_material_2).GetComponent<Text>();
        txt_material_3 = transform.Find(path_txt_material_3).GetComponent<Text>();

        txt_materialNumbe_1 = transform.Find(path_txt_materialNumbe_1).GetComponent<Text>();
        txt_materialNumbe_2 = transform.Find(path_txt_materialNumbe_2).GetComponent<Text>();
        txt_materialNumbe_3 = transform.Find(path_txt_materialNumbe_3).GetComponent<Text>();

        txt_materialNumber_unsel_1 = transform.Find(path_txt_materialNumber_unsel_1).GetComponent<Text>();
        txt_materialNumber_sel_1 = transform.Find(path_txt_materialNumber_sel_1).GetComponent<Text>();
        txt_materialNumber_unsel_2 = transform.Find(path_txt_materialNumber_unsel_2).GetComponent<Text>();
        txt_materialNumber_sel_2 = transform.Find(path_txt_materialNumber_sel_2).GetComponent<Text>();
        txt_materialNumber_unsel_3 = transform.Find(path_txt_materialNumber_unsel_3).GetComponent<Text>();
        txt_materialNumber_sel_3 = transform.Find(path_txt_materialNumber_sel_3).GetComponent<Text>();

        txt_OkButton_sel = transform.Find(path_txt_OkButton_sel).GetComponent<Text>();
        txt_OkButton_unsel = transform.Find(path_txt_OkButton_unsel).GetComponent<Text>();

        txt_DiggingTree = transform.Find(path_txt_DiggingTree).GetComponent<Text>();
        txt_HintText = transform.Find(path_txt_HintText).GetComponent<Text>();

    }

    /// <summary>
    /// The background close button only gets a click listener. The other buttons also get the
    /// press, release and exit handlers that drive the animations and the click flag.
    /// </summary>
    private void FindButton()
    {
        btn_DiamondBuyButton_1 = transform.Find(path_btn_DiamondBuyButton_1).GetComponent<Button>();
        btn_DiamondBuyButton_2 = transform.Find(path_btn_DiamondBuyButton_2).GetComponent<Button>();
        btn_DiamondBuyButton_3 = transform.Find(path_btn_DiamondBuyButton_3).GetComponent<Button>();
        btn_img_MaterialImage_1 = transform.Find(path_btn_img_MaterialImage_1).GetComponent<Button>();
        btn_img_MaterialImage_2 = transform.Find(path_btn_img_MaterialImage_2).GetComponent<Button>();
        btn_img_MaterialImage_3 = transform.Find(path_btn_img_MaterialImage_3).GetComponent<Button>();

        btn_OkButton = transform.Find(path_btn_OkButton).GetComponent<Button>();
        btn_Close_Bg = transform.Find(path_btn_Close_Bg).GetComponent<Button>();
        btn_Close_CloseButton = transform.Find(path_btn_Close_CloseButton).GetComponent<Button>();


        AddDownUpAndExitEvent(btn_DiamondBuyButton_1);
        AddDownUpAndExitEvent(btn_DiamondBuyButton_2);
        AddDownUpAndExitEvent(btn_DiamondBuyButton_3);
        AddDownUpAndExitEvent(btn_OkButton);
        AddDownUpAndExitEvent(btn_Close_CloseButton);
        AddDownUpAndExitEvent(btn_img_MaterialImage_1);
        AddDownUpAndExitEvent(btn_img_MaterialImage_2);
        AddDownUpAndExitEvent(btn_img_MaterialImage_3);
        btn_DiamondBuyButton_1.onClick.AddListener(OnclickBuyFirst);
        btn_DiamondBuyButton_2.onClick.AddListener(OnclickBuySecond);
        btn_DiamondBuyButton_3.onClick.AddListener(OnclickBuyThird);
        btn_OkButton.onClick.AddListener(OnClickOkButton);
        btn_Close_Bg.onClick.AddListener(CloseUI);
        btn_Close_CloseButton.onClick.AddListener(CloseUI);

    }

    private void FindGameObject()
    {

    }

    private void FindTransform()
    {

    }
    private void FindImage()
    {
        img_MaterialImage_1 = transform.Find(path_img_MaterialImage_1).GetComponent<Image>();
        img_MaterialImage_2 = transform.Find(path_img_MaterialImage_2).GetComponent<Image>();
        img_MaterialImage_3 = transform.Find(path_img_MaterialImage_3).GetComponent<Image>();
    }
    #endregion
    /// <summary>
    /// 初始化数据
    /// </summary>
    private void InitDate()
    {
        materialID = MyDictionary.dicTree[treeID].costMaterialsID;

        haveNumbers = new int[3];
        for (int i = 0; i < haveNumbers.Length; i++)
        {
            haveNumbers[i] = MyData.dicMyMaterialsDB[materialID[i]];
        }
        needNumbers = new int[3];
        // needNumbers now points at the tree table's own array, not a copy. Later writes to
        // haveNumbers do not touch it.
        needNumbers=MyDictionary.dicTree[treeID].costMaterialsNum;

        // A material counts as owned when the player holds at least the needed amount. Owned rows
        // hide their diamond buy button.
        for (int i = 0; i < isHave.Length; i++)
        {
            if (haveNumbers[i] >= needNumbers[i])
            {
                isHave[i] = true;
            }
            else
            {
                isHave[i] = false;
            }
        }
        if (isHave[0])
        {
            btn_DiamondBuyButton_1.gameObject.SetActive(false);
        }
        else
        {
            btn_DiamondBuyButton_1.gameObject.SetActive(true);
        }
        if (isHave[1])
        {
            btn_DiamondBuyButton_2.gameObject.SetActive(false);
        }
        else
        {
            btn_DiamondBuyButton_2.gameObject.SetActive(true);
        }
        if (isHave[2])
        {
            btn_DiamondBuyButton_3.gameObject.SetActive(false);
        }
        else
        {
            btn_DiamondBuyButton_3.gameObject.SetActive(true);
        }
        txt_DiggingTree.text = MyDictionary.dicLanguageTable["DiggingTree"][MyData.LanguageID];
        txt_HintText.text = MyDictionary.dicLanguageTable["DiggingTreeHint"][MyData.LanguageID];
        txt_OkButton_sel.text = MyDictionary.dicLanguageTable["Button_Text_OK01"][MyData.LanguageID];
        txt_OkButton_unsel.text = MyDictionary.dicLanguageTable["Button_Text_OK01"][MyData.LanguageID];


        // The price is the shortfall times the material's per-unit diamond price. For example,
        // needing 5, having 2, at 10 each gives (5 - 2) * 10 = 30. When enough is held the result
        // is zero or negative, but the buy button for that row is hidden.
        costNum[0] = (needNumbers[0] - haveNumbers[0]) * MyDictionary.dicMaterial[materialID[0]].NeedDiamnod;
        txt_material_1.text = MyDictionary.dicLanguageTable[MyDictionary.dicMaterial[materialID[0]].MaterialNameID][MyData.LanguageID];
        // Short counts show the owned number in red. Others use a fixed brown, as in 2/5 with the
        // 2 in red.
        if (haveNumbers[0] < needNumbers[0])
        {
            txt_materialNumbe_1.text = "<color=red>" + haveNumbers[0] + "</color>/" + needNumbers[0];
        }
        else
        {
            txt_materialNumbe_1.text = "<color=#76441BFF>" + haveNumbers[0] + "</color>/" + needNumbers[0];
        }

        txt_materialNumber_sel_1.text = costNum[0].ToString();
        txt_materialNumber_unsel_1.text = costNum[0].ToString();


        costNum[1] = (needNumbers[1] - haveNumbers[1]) * MyDictionary.dicMaterial[materialID[1]].NeedDiamnod;
        txt_material_2.text = MyDictionary.dicLanguageTable[MyDictionary.dicMaterial[materialID[1]].MaterialNameID][MyData.LanguageID];
        if (haveNumbers[1] < needNumbers[1])
        {
            txt_materialNumbe_2.text = "<color=red>" + haveNumbers[1] + "</color>/" + needNumbers[1];
        }
        else
        {
            txt_materialNumbe_2.text = "<color=#76441BFF>" + haveNumbers[1] + "</color>/" + needNumbers[1];
        }
        txt_materialNumber_sel_2.text = costNum[1].ToString();
        txt_materialNumber_unsel_2.text = costNum[1].ToString();



        costNum[2] = (needNumbers[2] - haveNumbers[2]) * MyDictionary.dicMaterial[materialID[2]].NeedDiamnod;
        txt_material_3.text = MyDictionary.dicLanguageTable[MyDictionary.dicMaterial[materialID[2]].MaterialNameID][MyData.LanguageID];
        if (haveNumbers[2] < needNumbers[2])
        {
            txt_materialNumbe_3.text = "<color=red>" + haveNumbers[2] + "</color>/" + needNumbers[2];
        }
        else
        {
            txt_materialNumbe_3.text = "<color=#76441BFF>" + haveNumbers[2] + "</color>/" + needNumbers[2];
        }
        txt_materialNumber_sel_3.text = costNum[2].ToString();
        txt_materialNumber_unsel_3.text = costNum[2].ToString();


        // Icons come from the pool manager by the material's picture key.
        img_MaterialImage_1.sprite = MyPoolManager.instance.GetSprite(MyDictionary.dicMaterial[materialID[0]].MaterialPic);

        img_MaterialImage_2.sprite = MyPoolManager.instance.GetSprite(MyDictionary.dicMaterial[materialID[1]].MaterialPic);

        img_MaterialImage_3.sprite = MyPoolManager.instance.GetSprite(MyDictionary.dicMaterial[materialID[2]].MaterialPic);
    }
 
     /// <summary>
     /// Charges the row's price only if the player has enough diamonds, then stores the needed
     /// count for this material. It then sets the display and the local count to exactly need/need,
     /// so the OK step leaves 0 of it. With too few diamonds, a localized hint is shown and nothing
     /// changes.
     /// </summary>
     private void OnclickBuyFirst()
    {
        if (MyData.player.Diamond >= costNum[0])
        {
            MyData.player.Diamond -= costNum[0];
            MyGDEController.ChangeDiamond();
            SqliteMethodImplementation.GetInstance().UpdateMyMaterialNum(materialID[0], needNumbers[0]);
            // The rewritten text has no color tag, so it takes the Text component's default color.
            txt_materialNumbe_1.text = (needNumbers[0]) + "/" + needNumbers[0];
            btn_DiamondBuyButton_1.gameObject.SetActive(false);
            isHave[0] = true;
            haveNumbers[0] = needNumbers[0];
        }
        else
        {
            WaitOpenHint.Instance.TextHint(MyDictionary.dicLanguageTable["DiamondNotEnough_Text"][MyData.LanguageID]);
        }

    }
    /// <summary>
    /// Same purchase flow as the first row, using index 1.
    /// </summary>
    private void OnclickBuySecond()
    {
        if (MyData.player.Diamond >= costNum[1])
        {
            MyData.player.Diamond -= costNum[1];
            MyGDEController.ChangeDiamond();
            SqliteMethodImplementation.GetInstance().UpdateMyMaterialNum(materialID[1], needNumbers[1]);
            txt_materialNumbe_2.text = (needNumbers[1]) + "/" + needNumbers[1];
            btn_DiamondBuyButton_2.gameObject.SetActive(false);
            isHave[1] = true;
            haveNumbers[1] = needNumbers[1];
        }
        else
        {
            WaitOpenHint.Instance.TextHint(MyDictionary.dicLanguageTable["DiamondNotEnough_Text"][MyData.LanguageID]);
        }
    }
    /// <summary>
    /// Same purchase flow as the first row, using index 2.
    /// </summary>
    private void OnclickBuyThird()
    {
        if (MyData.player.Diamond >= costNum[2])
        {
            MyData.player.Diamond -= costNum[2];
            MyGDEController.ChangeDiamond();
            SqliteMethodImplementation.GetInstance().UpdateMyMaterialNum(materialID[2], needNumbers[2]);
            txt_materialNumbe_3.text = (needNumbers[2]) + "/" + needNumbers[2];
            btn_DiamondBuyButton_3.gameObject.SetActive(false);
            isHave[2] = true;
            haveNumbers[2] = needNumbers[2];
        }
        else
        {
            WaitOpenHint.Instance.TextHint(MyDictionary.dicLanguageTable["DiamondNotEnough_Text"][MyData.LanguageID]);
        }
    }
    /// <summary>
    /// Runs only for a press that has not been cancelled by a drag, exit or second finger. The flag
    /// is cleared at the end whatever the outcome, so each press can run the OK step at most once.
    /// </summary>
    private void OnClickOkButton()
    {
        if (!isCanExecuteClickEvent)
        {
            return;
        }
        if (isHave[0] == true && isHave[1] == true && isHave[2] == true)
        {
            // The map item ID is the part after the first underscore in the tree object's name.
            // For example, a name like X_42 gives 42. A name with no underscore, or a non-number
            // after it, throws here.
            int itemID = Convert.ToInt32(MyDiggingTreePromptActivity.obj_Tree.name.Split('_')[1]);
            SqliteMethodImplementation.GetInstance().UpdateTreeLife(itemID);
            MyData.dicMap[itemID].GridType = GridType.Normal;
            // Each material's entry holds what remains after paying, have minus need. Having 7 and
            // needing 5 stores 2, and a bought row stores 0.
            List<MyMaterialsDB> myMaterialsDBList = new List<MyMaterialsDB>();
            for (int i = 0; i < materialID.Length; i++)
            {
                MyMaterialsDB myMaterialsDB = new MyMaterialsDB();
                myMaterialsDB.materialID = materialID[i];
                myMaterialsDB.number = haveNumbers[i] - needNumbers[i];
                myMaterialsDBList.Add(myMaterialsDB);
            }
            SqliteMethodImplementation.GetInstance().UpdateMyMaterialNum(myMaterialsDBList);
            // The tree object is destroyed before the UI closes. Closing disables this object, so
            // the close animation starts and camera movement is turned back on.
            Destroy(obj_Tree);
            CloseUI();
        }
        else
        {
            // This hint is a fixed Chinese string, not a language-table lookup like the other
            // hints.
            WaitOpenHint.Instance.TextHint("所需材料不足");
        }
        isCanExecuteClickEvent = false;
    }

    /// <summary>
    /// Destroys this UI through UIMgr by this GameObject's name. Both close buttons and a finished
    /// OK click come here.
    /// </summary>
    private void CloseUI()
    {
        UIMgr.Instance.DestroyUI(this.gameObject.name);
    }
}
