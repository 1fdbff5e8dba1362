/*
 * Shows the result of opening one egg from one of four pools. Awake caches the child UI parts and
 * wires every button. DoOpenEgg records task progress and rolls a reward, which is a drawing, a
 * material stack or a ticket stack, using the static probability weights of the static poolID.
 * Each reward path writes the new count to the database and starts an animation coroutine, after
 * which ShowButton, GetCurrencyButtonShow or GetbpButtonShow lay out the follow-up buttons. The
 * buy-again button spends tickets, gold or diamonds before asking the pool controller for another
 * draw. Press, drag and release are tracked every frame, so a click counts only if the finger
 * moved less than 50 units and no second touch appeared. The static pool, cost and ticket fields
 * are read here but not assigned by this class, apart from myTicket being lowered on a ticket
 * purchase.
 */
using UnityEngine.Events;
using UnityEngine;
using System.Collections;
using System;
using UnityEngine.UI;

public class MyOpenEgg2018 : BaseUI, UIMgr.ILoadUIListener {
    /// <summary>
    /// Set in Awake to the latest instance so other code can reach the open result screen.
    /// </summary>
    public static MyOpenEgg2018 instance;

    /// <summary>
    /// Selects the egg pool, 0 to 3. It indexes ticketSprite and MyData.rarityDrawing and picks the
    /// EggPool method in DoOpenEgg, and a value of 2 or above switches the shown cost from gold to
    /// diamonds.
    /// </summary>
    public static int poolID;
    /// <summary>
    /// Roll thresholds out of 100. With three entries they split drawing, material and ticket; with
    /// any other length only probability[0] is read, and it splits material from ticket.
    /// </summary>
    public static int[] probability;

    /// <summary>
    /// Read by OnEnable for the labels and by OnClickBuyAgain, which checks and deducts the gold
    /// and diamond costs together.
    /// </summary>
    public static int costGold;
    public static int costDiamond;
    public static int costTicket;
    /// <summary>
    /// Cached ticket count for the current pool. OnClickBuyAgain lowers it by costTicket and pushes
    /// the new total to MyGDEController.
    /// </summary>
    public static int myTicket;

    /// <summary>
    /// Initialised true and not reassigned in this class, so ticket payment is tried first whenever
    /// enough tickets are held.
    /// </summary>
    bool IsCostTicket = true;
    /// <summary>
    /// Ticket sprite and asset names indexed by poolID, so poolID must stay within 0 to 3 wherever
    /// this array is read.
    /// </summary>
    string[] ticketSprite = { "ticket_common", "ticket_good", "ticket_great", "ticket_legendary" };

    /// <summary>
    /// Reward kind of the last roll: "bp", "material" or "ticket". ShowButton switches on it to
    /// pick the button layout.
    /// </summary>
    string currentType = string.Empty;
    bool free;
    /// <summary>
    /// Setting true shows 免费 and the pool's currency icon on the buy-again button, and makes
    /// OnClickBuyAgain update the pool time instead of charging. Setting false only stores the flag
    /// and leaves the labels as the last OnEnable wrote them.
    /// </summary>
    public bool Free {
        get { return free; }
        set {
            free = value;
            if (free) {
                txt_BuyAgainText_selectedNumber.text = "免费";
                txt_BuyAgainText_unselectedNumber.text = "免费";
                if (poolID >= 2) {
                    img_ExpendImage_Sel.sprite = MyPoolManager.instance.GetSprite("DiamondSprite");
                    img_ExpendImage_unSel.sprite = MyPoolManager.instance.GetSprite("DiamondSprite");
                } else {
                    img_ExpendImage_Sel.sprite = MyPoolManager.instance.GetSprite("GoldSprite");
                    img_ExpendImage_unSel.sprite = MyPoolManager.instance.GetSprite("GoldSprite");
                }
            }
        }
    }
    int get_diamond = 0;


    /// <summary>
    /// True only when a newly gained drawing completes every part of its creature; GetbpButtonShow
    /// shows the share button on it.
    /// </summary>
    bool isCollectAll = false;
    Transform currenrBio;
    string currentParts;
    /// <summary>
    /// Drawing id of the first owned part with enough chips to upgrade, handed to the upgrade
    /// screen by OnClickGoUpStar.
    /// </summary>
    int getDrawingID;

    GetDrawingController getDrawingController;

    /// <summary>
    /// Set by GetDrawing when any part of the drawn creature can be upgraded; it decides whether
    /// GetbpButtonShow shows the up-star button.
    /// </summary>
    public bool isCanUp = false;

    /// <summary>
    /// Tells GetDrawingController.ShowInit whether the rolled drawing is new to the player.
    /// </summary>
    private bool isGetNewBp = false;

    #region Ui1

    GameObject obj_Title;
    GameObject needMoveShowButton;

    HorizontalLayoutGroup needMoveShowButtonLayout;
    Button btn_BuyAgainExpendButton;
    Button btn_OkButton;
    Button btn_BuyEgg_GoUpStar;
    Button btn_Continue;
    Button btn_ShareButton;

    Text txt_BuyAgainText_unselectedNumber;
    Text txt_BuyAgainText_selectedNumber;

    Text txt_Button_Text_Ok01_UnSel;
    Text txt_Button_Text_Ok01_Sel;
    Text txt_BuyEgg_GoUpStar_UnSel;
    Text txt_BuyEgg_GoUpStar_Sel;

    Text txt_OpenMaterial_MaterialName;
    public static Text txt_Gold;
    public static Text txt_Diamond;

    #endregion

    #region Ui2
    Transform tran_Bone0;
    Transform tran_Bone1;
    Transform tran_Stars;
    Transform trans_ShareButton;
    #endregion

    #region Ui3
    Transform tran_GetDrawing;
    #endregion

    #region Ui4
    Image img_ExpendImage_unSel;
    Image img_ExpendImage_Sel;

    Image img_OpenMaterial_MaterialImage;
    #endregion

    /// <summary>
    /// Root Animation that plays the egg drop and reward clips; both coroutines poll it to learn
    /// when the drop clip has ended.
    /// </summary>
    Animation transAnimation;

    /// <summary>
    /// Unity runs Awake before the first OnEnable, so Init has already filled the text and image
    /// fields that OnEnable writes to.
    /// </summary>
    private void Awake()
    {
        instance = this;

        Init();
    }

    #region Tools

    /// <summary>
    /// Runs the touch tracker every frame, so drags and second fingers cancel a press even when no
    /// pointer event arrives.
    /// </summary>
    private void Update() {
        MyFingerController();
    }

    /// <summary>
    /// Picks the cost shown on the buy-again button each time the screen is shown: the pool's
    /// ticket when enough are held, else diamonds for pools 2 and 3 and gold for pools 0 and 1. For
    /// example, poolID 1 with myTicket 0 and costTicket 1 shows the gold icon and costGold.
    /// </summary>
    private void OnEnable() {
        if(IsCostTicket) {
            if(myTicket >= costTicket) {
                img_ExpendImage_Sel.sprite = MyPoolManager.instance.GetSprite(ticketSprite[poolID]);
                img_ExpendImage_unSel.sprite = MyPoolManager.instance.GetSprite(ticketSprite[poolID]);

                txt_BuyAgainText_selectedNumber.text = costTicket.ToString();
                txt_BuyAgainText_unselectedNumber.text = costTicket.ToString();
            }
            else if(poolID >= 2) {
                img_ExpendImage_Sel.sprite = MyPoolManager.instance.GetSprite("DiamondSprite");
                img_ExpendImage_unSel.sprite = MyPoolManager.instance.GetSprite("DiamondSprite");

                txt_BuyAgainText_selectedNumber.text = costDiamond.ToString();
                txt_BuyAgainText_unselectedNumber.text = costDiamond.ToString();
            }
            else {
                img_ExpendImage_Sel.sprite = MyPoolManager.instance.GetSprite("GoldSprite");
                img_ExpendImage_unSel.sprite = MyPoolManager.instance.GetSprite("GoldSprite");

                txt_BuyAgainText_selectedNumber.text = costGold.ToString();
                txt_BuyAgainText_unselectedNumber.text = costGold.ToString();
            }
        }
        else {
            if(poolID >= 2) {
                img_ExpendImage_Sel.sprite = MyPoolManager.instance.GetSprite("DiamondSprite");
                img_ExpendImage_unSel.sprite = MyPoolManager.instance.GetSprite("DiamondSprite");

                txt_BuyAgainText_selectedNumber.text = costDiamond.ToString();
                txt_BuyAgainText_unselectedNumber.text = costDiamond.ToString();
            }
            else {
                img_ExpendImage_Sel.sprite = MyPoolManager.instance.GetSprite("GoldSprite");
                img_ExpendImage_unSel.sprite = MyPoolManager.instance.GetSprite("GoldSprite");

                txt_BuyAgainText_selectedNumber.text = costGold.ToString();
                txt_BuyAgainText_unselectedNumber.text = costGold.ToString();
            }
        }
    }

    /// <summary>
    /// Disabling the screen, as OnClickOK does, removes the creature that GetDrawingController
    /// built.
    /// </summary>
    private void OnDisable() {
        getDrawingController.DestoryBiology();
    }

    /// <summary>
    /// Button under the last press. Up animations are played on it rather than on whichever object
    /// raised the event.
    /// </summary>
    GameObject currentDownGo;
    /// <summary>
    /// Armed on press and cleared by a drag, a second touch, the pointer leaving, or after a click
    /// handler runs. Each onClick handler does nothing unless it is set.
    /// </summary>
    bool isCanExecuteClickEvent = false;
    /// <summary>
    /// Finger movement summed since the press, per axis, and compared against 50 in
    /// MyFingerController.
    /// </summary>
    float scrollView_X_MoveDiatance;
    float scrollView_Y_MoveDiatance;
    /// <summary>
    /// Makes the up animation play once per press. It starts true, so a two-finger touch before any
    /// press calls ButtonUpAnim with a null object, which that method ignores.
    /// </summary>
    bool isCanPlayUpAnim = true;
    float lastScrollViewDataX = -10f;

    /// <summary>
    /// 通用按钮监听：放下、抬起、拖拽消失清空
    /// </summary>
    public void MyFingerController() {
        // A second finger cancels the current press: the button springs back and its click is
        // blocked until the next press.
        if(Input.touchCount > 1) {
            if(isCanPlayUpAnim) {
                ButtonUpAnim(currentDownGo);
                isCanPlayUpAnim = false;
                isCanExecuteClickEvent = false;
            }
            return;
        }

        // With one finger, movement is summed per axis. For example, x deltas of 30 then 25 give
        // 55, which passes 50 and cancels the press as a drag.
        if(Input.touchCount == 1) {
            if(isCanPlayUpAnim) {
                scrollView_X_MoveDiatance += Input.touches[0].deltaPosition.x;

                scrollView_Y_MoveDiatance += Input.touches[0].deltaPosition.y;

                if(Mathf.Abs(scrollView_X_MoveDiatance) >= 50 || Mathf.Abs(scrollView_Y_MoveDiatance) >= 50) {
                    isCanExecuteClickEvent = false;
                    isCanPlayUpAnim = false;
                    ButtonUpAnim(currentDownGo);
                    scrollView_X_MoveDiatance = 0;
                    scrollView_Y_MoveDiatance = 0;
                }
            }
        }
        else {
            // With no touches the sums are cleared, so the next press starts from zero.
            scrollView_X_MoveDiatance = 0;
            scrollView_Y_MoveDiatance = 0;
        }
    }

    /// <summary>
    /// 按下
    /// </summary>
    void ButtonDownEvent(GameObject go) {
        // Presses made while two or more fingers are down are ignored. Sound 20001 is skipped for
        // the object named GrayBackground.
        if(Input.touchCount <= 1) {
            currentDownGo = go;
            if(!go.name.Equals("GrayBackground")) {
                MusicController.instance.PlayPointMusic(20001);
            }
            ButtonDownAnim(go);
            isCanExecuteClickEvent = true;
            isCanPlayUpAnim = true;
        }
    }

    /// <summary>
    /// 抬起
    /// </summary>
    void ButtonUpEvent(GameObject go) {
        // Only restores the button's look. isCanExecuteClickEvent stays set, so the onClick
        // handler that Unity raises after the release can still act.
        if(isCanPlayUpAnim) {
            ButtonUpAnim(currentDownGo);
            isCanPlayUpAnim = false;
        }
    }

    /// <summary>
    /// The pointer leaving the button cancels the press the same way a drag does.
    /// </summary>
    void ButtonExitEvent(GameObject go) {
        if(isCanPlayUpAnim) {
            ButtonUpAnim(currentDownGo);
            isCanPlayUpAnim = false;
            isCanExecuteClickEvent = false;
        }
    }

    /// <summary>
    /// Replaces, rather than adds to, the down, up and exit handlers on the listener for the
    /// button's object.
    /// </summary>
    private void AddDownUpAndExitEvent(Button button) {
        EventTriggerListener.Get(button.gameObject).onDown = ButtonDownEvent;
        EventTriggerListener.Get(button.gameObject).onUp = ButtonUpEvent;
        EventTriggerListener.Get(button.gameObject).onExit = ButtonExitEvent;
    }

    /// <summary>
    /// 按钮按下动画
    /// </summary>
    void ButtonDownAnim(GameObject go) {
        // An object named 特殊情况 gets no animation. The five listed buttons swap the visibility of
        // their first two children and then play ButtonOnclickDown; they and every other object
        // reaching here need an Animation component with that clip.
        if(go.name.Equals("特殊情况")
            || go.name.Equals("特殊情况")
            ) {
            return;
        }
        if(go.name.Equals("Go")
            || go.name.Equals("OkButton")
            || go.name.Equals("BuyAgainExpendButton")
            || go.name.Equals("ShareButton")
            || go.name.Equals("BuyEgg_GoUpStar")
            ) {
            go.transform.GetChild(0).gameObject.SetActive(false);
            go.transform.GetChild(1).gameObject.SetActive(true);

            go.transform.GetComponent<Animation>().Play("ButtonOnclickDown");
        }
        else if(!go.name.Equals("特殊情况")) {
            go.transform.GetComponent<Animation>().Play("ButtonOnclickDown");
        }
    }

    /// <summary>
    /// 按钮抬起动画
    /// </summary>
    void ButtonUpAnim(GameObject go) {
        // currentDownGo can still be null when a cancel happens before any press.
        if(go == null) {
            return;
        }
        if(go.name.Equals("特殊情况")
            || go.name.Equals("特殊情况")
            ) {
            return;
        }
        if(go.name.Equals("Go")
            || go.name.Equals("OkButton")
            || go.name.Equals("BuyAgainExpendButton")
            || go.name.Equals("ShareButton")
            || go.name.Equals("BuyEgg_GoUpStar")
            ) {
            // Undoes the child swap from ButtonDownAnim, so the button returns to its first
            // child's look.
            go.transform.GetChild(0).gameObject.SetActive(true);
            go.transform.GetChild(1).gameObject.SetActive(false);

            go.transform.GetComponent<Animation>().Play("ButtonOnclickUp");
        }
        else if(!go.name.Equals("特殊情况")) { 
            go.transform.GetComponent<Animation>().Play("ButtonOnclickUp");
        }
    }

    #endregion

    #region Fild
    /// <summary>
    /// FindTransform must run before the controller is added, because tran_GetDrawing comes from
    /// it. The GetDrawingController is created at runtime on the GetDrawing child and initialised
    /// once here.
    /// </summary>
    void Init() {
        FindText();
        FindButton();
        FindGameObject();
        FindTransform();
        FindImage();

        getDrawingController = tran_GetDrawing.gameObject.AddComponent<GetDrawingController>();
        getDrawingController.Init();

        transAnimation = transform.GetComponent<Animation>();
    }

    /// <summary>
    /// Each path is tied to the prefab hierarchy. A renamed or moved child makes Find return null
    /// and the GetComponent call throw.
    /// </summary>
    void FindText() {
        txt_BuyAgainText_unselectedNumber = transform.Find("NeedMoveShowButton/BuyAgainExpendButton/unselectedImage/unselectedNumber").GetComponent<Text>();
        txt_BuyAgainText_selectedNumber = transform.Find("NeedMoveShowButton/BuyAgainExpendButton/selectedImage/selectedNumber").GetComponent<Text>();

        txt_Button_Text_Ok01_UnSel = transform.Find("NeedMoveShowButton/OkButton/unselectedImage/Button_Text_OK01").GetComponent<Text>();
        txt_Button_Text_Ok01_Sel = transform.Find("NeedMoveShowButton/OkButton/selectedImage/Button_Text_OK01").GetComponent<Text>();
        txt_BuyEgg_GoUpStar_UnSel = transform.Find("NeedMoveShowButton/BuyEgg_GoUpStar/unselectedImage/BuyEgg_GoUpStar").GetComponent<Text>();
        txt_BuyEgg_GoUpStar_Sel = transform.Find("NeedMoveShowButton/BuyEgg_GoUpStar/selectedImage/BuyEgg_GoUpStar").GetComponent<Text>();

        txt_OpenMaterial_MaterialName = transform.Find("OpenMaterial/MaterialName").GetComponent<Text>();
    }

    /// <summary>
    /// Each button is wired twice: press, release and exit drive its look and the click gate, and
    /// onClick carries the action, which checks that gate.
    /// </summary>
    void FindButton() {        
        btn_BuyAgainExpendButton = transform.Find("NeedMoveShowButton/BuyAgainExpendButton").GetComponent<Button>();
        btn_BuyEgg_GoUpStar = transform.Find("NeedMoveShowButton/BuyEgg_GoUpStar").GetComponent<Button>();
        btn_OkButton = transform.Find("NeedMoveShowButton/OkButton").GetComponent<Button>();
        btn_ShareButton = transform.Find("ShareButtonTrans/ShareButton").GetComponent<Button>();
        // The Continue button is the object named Go, which is why the animation methods list Go
        // among the two-image buttons.
        btn_Continue = transform.Find("Go").GetComponent<Button>();

        
        AddDownUpAndExitEvent(btn_BuyAgainExpendButton);
        AddDownUpAndExitEvent(btn_BuyEgg_GoUpStar);
        AddDownUpAndExitEvent(btn_OkButton);
        AddDownUpAndExitEvent(btn_Continue);
        AddDownUpAndExitEvent(btn_ShareButton);

        btn_BuyAgainExpendButton.onClick.AddListener(OnClickBuyAgain);
        btn_BuyEgg_GoUpStar.onClick.AddListener(OnClickGoUpStar);
        btn_Continue.onClick.AddListener(OnClickContinue);
        btn_OkButton.onClick.AddListener(OnClickOK);
        btn_ShareButton.onClick.AddListener(OnClickShader);
    }

    void FindGameObject() {
        obj_Title = transform.Find("Title").gameObject;
        needMoveShowButton = transform.Find("NeedMoveShowButton").gameObject;
        needMoveShowButtonLayout = needMoveShowButton.GetComponent<HorizontalLayoutGroup>();
    }

    void FindTransform() {
        tran_Bone0 = transform.Find("BiologyContent/BioPoint/bone1");
        tran_Bone1 = transform.Find("BiologyContent/BioPoint/bone2");
        tran_Stars = transform.Find("OpenShard/Stars");
        trans_ShareButton = transform.Find("ShareButtonTrans");
        tran_GetDrawing = transform.Find("GetDrawing");
    }

    void FindImage() {
        img_ExpendImage_Sel = transform.Find("NeedMoveShowButton/BuyAgainExpendButton/selectedImage/selectedNumber/ExpendImage").GetComponent<Image>();
        img_ExpendImage_unSel = transform.Find("NeedMoveShowButton/BuyAgainExpendButton/unselectedImage/unselectedNumber/ExpendImage").GetComponent<Image>();

        img_OpenMaterial_MaterialImage = transform.Find("OpenMaterial/MaterialImage").GetComponent<Image>();

    }

    //改成确定
    void ChangeOk() {
        ((btn_OkButton.transform.GetChild(0).GetChild(0)).GetComponent<Text>()).text = MyDictionary.dicLanguageTable["Button_Text_OK01"][MyData.LanguageID];
        ((btn_OkButton.transform.GetChild(1).GetChild(0)).GetComponent<Text>()).text = MyDictionary.dicLanguageTable["Button_Text_OK01"][MyData.LanguageID];

        // The share button is both shrunk and deactivated. GetbpButtonShow restores both only when
        // a creature is complete.
        trans_ShareButton.transform.localScale = Vector3.zero;
        trans_ShareButton.gameObject.SetActive(false);
    }

    //改成不分享他
    void ChangeNotShader() {
        ((btn_OkButton.transform.GetChild(0).GetChild(0)).GetComponent<Text>()).text = MyDictionary.dicLanguageTable["Button_Text_NotShader01"][MyData.LanguageID];
        ((btn_OkButton.transform.GetChild(1).GetChild(0)).GetComponent<Text>()).text = MyDictionary.dicLanguageTable["Button_Text_NotShader01"][MyData.LanguageID];

        // Only the scale is restored here; the share button's active state is left as it was.
        trans_ShareButton.transform.localScale = Vector3.one;
    }
    #endregion

    /// <summary>
    /// Every child after the first is hidden before the new roll. Task progress is saved and the OK
    /// label reset before the pool roll, so a poolID outside 0 to 3 records the task but grants no
    /// reward. MyFindEggAllEggPoolControler.Fflush is called last, after the reward has been
    /// written.
    /// </summary>
    public void DoOpenEgg() {
        for (int i = 1; i < transform.childCount; i++) {
            transform.GetChild(i).gameObject.SetActive(false);
        }

        MusicController.instance.PlayPointMusic(20007);
        SaveTaskDataBase(poolID);
        ChangeOk();

        switch (poolID) {
            case 0:
                EggPoolOne();
                break;
            case 1:
                EggPoolTwo();
                break;
            case 2:
                EggPoolThree();
                break;
            case 3:
                EggPoolFour();
                break;
        }

        MyFindEggAllEggPoolControler.instance.Fflush();

    }

    /// <summary>
    /// Records one gashapon event for the system and target tasks and one daily egg. The BuyEgg
    /// achievement is tagged with poolID + 1, so pool 0 reports 1 and pool 3 reports 4.
    /// </summary>
    void SaveTaskDataBase(int poolID) {
        MyTools.SaveDataBase_SystemTask(Task_EventType.Gashapon, 1, -1);
        MyTools.SaveDataBase_SystemTask(Task_EventType.Gashapon, 1, 4);

        MyTools.SaveDataBase_TargetTask(Task_EventType.Gashapon, 1, -1);

        MyTools.SaveMyGaEventType_One(GaEventType.Num_DailyEggs, 1);

        MyTools.SaveDataBase_Achievement(AchievementType.BuyEgg.ToString(), 1, poolID + 1, 0);
    }


    /// <summary>
    /// The roll is GetNewNumber(100) + 1. Because GetNewNumber results serve as list indices below,
    /// this gives 1 to 100. With three weights such as {10, 60, 30}, rolls 1 to 10 give a drawing,
    /// 11 to 69 a material and 70 to 100 a ticket, because the material test uses a strict &lt;
    /// against probability[0] + probability[1].
    /// </summary>
    void EggPoolOne() {
        int currentIndex = MyTools.GetNewNumber(100) + 1;

        if (probability.Length == 3) {
            if (currentIndex <= probability[0]) {
                #region 获得图纸

                // Drawings come from MyData.rarityDrawing[0], this pool's list, and currentIndex
                // is reused as the pick within it.
                int count = MyData.rarityDrawing[0].Count;
                currentIndex = MyTools.GetNewNumber(count);

                int drawingID = MyData.rarityDrawing[0][currentIndex];

                GetDrawing(drawingID);
                #endregion

            }
            else if (currentIndex > probability[0] && currentIndex < probability[0] + probability[1]) {
                #region 获得材料

                // Material ids are a '|' list in Key_39, and one is picked uniformly.
                string[] idStr = MyDictionary.dicMyValue[MyValue.Key_39].Split('|');

                int index = MyTools.GetNewNumber(idStr.Length);
                int materialID = Convert.ToInt32(idStr[index]);


                // Ids up to 4 take their base amount and spread from slot 1 of Key_45 and Key_46;
                // higher ids use slot 2.
                if (materialID <= 4) {
                    int materialNumber = Convert.ToInt32(MyDictionary.dicMyValue[MyValue.Key_45].Split('|')[1]);

                    int xiuZ4 = Convert.ToInt32(MyDictionary.dicMyValue[MyValue.Key_46].Split('|')[1]) + 1;

                    // a picks the sign and b the size. With base 10 and a spread value of 3, xiuZ4
                    // is 4, b is 0 to 3, and the amount lands between 7 and 13.
                    int a = MyTools.GetNewNumber(2);
                    int b = MyTools.GetNewNumber(xiuZ4);

                    if (a == 0) {
                        materialNumber = materialNumber - b;
                    } else {
                        materialNumber = materialNumber + b;
                    }

                    GetMaterial(materialID, MyDictionary.dicLanguageTable[MyDictionary.dicMaterial[materialID].MaterialTypeName][MyData.LanguageID], materialNumber);
                }
                else {
                    int materialNumber = Convert.ToInt32(MyDictionary.dicMyValue[MyValue.Key_45].Split('|')[2]);

                    int xiuZ4 = Convert.ToInt32(MyDictionary.dicMyValue[MyValue.Key_46].Split('|')[2]) + 1;

                    int a = MyTools.GetNewNumber(2);
                    int b = MyTools.GetNewNumber(xiuZ4);

                    if (a == 0) {
                        materialNumber = materialNumber - b;
                    }
                    else {
                        materialNumber = materialNumber + b;
                    }

                    GetMaterial(materialID, MyDictionary.dicLanguageTable[MyDictionary.dicMaterial[materialID].MaterialTypeName][MyData.LanguageID], materialNumber);
                }

                #endregion
            }
            else {
                #region 获得碎片

                // The ticket asset name is slot 2 of Key_43. Its amount uses slot 3 of Key_45 and
                // Key_46 with the same random plus or minus.
                string dID = MyDictionary.dicMyValue[MyValue.Key_43].Split('|')[2];
                
                int dNumber = Convert.ToInt32(MyDictionary.dicMyValue[MyValue.Key_45].Split('|')[3]);

                int xiuZ4 = Convert.ToInt32(MyDictionary.dicMyValue[MyValue.Key_46].Split('|')[3]) + 1;

                int a = MyTools.GetNewNumber(2);
                int b = MyTools.GetNewNumber(xiuZ4);

                if (a == 0) {
                    dNumber = dNumber - b;
                }
                else {
                    dNumber = dNumber + b;
                }

                GetDanquan(dID, dNumber);

                #endregion

            }
        }

        #region

        else if (currentIndex < probability[0]) {
            #region 获得材料

            // This branch runs when probability does not have three entries, and only
            // probability[0] is read. For example, {70, 30} gives a material for rolls 1 to 69 and
            // a ticket for 70 to 100; there is no drawing outcome.
            string[] idStr = MyDictionary.dicMyValue[MyValue.Key_39].Split('|');

            int index = MyTools.GetNewNumber(idStr.Length);
            int materialID = Convert.ToInt32(idStr[index]);


            if (materialID <= 4) {
                int materialNumber = Convert.ToInt32(MyDictionary.dicMyValue[MyValue.Key_45].Split('|')[1]);
                // As in the three-weight branch, the base from Key_45 gets a spread from Key_46.
                int xiuZ4 = Convert.ToInt32(MyDictionary.dicMyValue[MyValue.Key_46].Split('|')[1]) + 1;

                int a = MyTools.GetNewNumber(2);
                int b = MyTools.GetNewNumber(xiuZ4);

                if (a == 0) {
                    materialNumber = materialNumber - b;
                } else {
                    materialNumber = materialNumber + b;
                }

                GetMaterial(materialID, MyDictionary.dicLanguageTable[MyDictionary.dicMaterial[materialID].MaterialTypeName][MyData.LanguageID], materialNumber);
            }
            else {
                // For ids above 4 in this branch, the spread is the base itself. With base 10,
                // xiuZ4 is 1 to 10 and is negated when a is non-zero, so the amount is 0 to 9 or
                // 11 to 20 and never exactly 10.
                int materialNumber = Convert.ToInt32(MyDictionary.dicMyValue[MyValue.Key_45].Split('|')[2]);

                int xiuZ3 = Convert.ToInt32(MyDictionary.dicMyValue[MyValue.Key_45].Split('|')[2]);
                int xiuZ4 = MyTools.GetNewNumber(xiuZ3) + 1;

                int a = MyTools.GetNewNumber(2);

                if (a != 0) {
                    xiuZ4 *= -1;
                }

                GetMaterial(materialID,
                        MyDictionary.dicLanguageTable[MyDictionary.dicMaterial[materialID].MaterialTypeName][MyData.LanguageID],
                      materialNumber + xiuZ4);
            }

            #endregion
        }
        else {
            #region 获得碎片

            string dID = MyDictionary.dicMyValue[MyValue.Key_43].Split('|')[2];
                      
            int dNumber = Convert.ToInt32(MyDictionary.dicMyValue[MyValue.Key_45].Split('|')[3]);

            int xiuZ4 = Convert.ToInt32(MyDictionary.dicMyValue[MyValue.Key_46].Split('|')[3]) + 1;

            int a = MyTools.GetNewNumber(2);
            int b = MyTools.GetNewNumber(xiuZ4);

            if (a == 0) {
                dNumber = dNumber - b;
            }
            else {
                dNumber = dNumber + b;
            }

            GetDanquan(dID, dNumber);

            #endregion

        }
        #endregion

    }
    
    /// <summary>
    /// Same roll and thresholds as EggPoolOne. Drawings come from rarityDrawing[1], material ids
    /// from Key_40, amounts from Key_50 with spreads in Key_51, and the ticket name from Key_48.
    /// </summary>
    void EggPoolTwo() {
        int currentIndex = MyTools.GetNewNumber(100) + 1;

        if (probability.Length == 3) {
            if(currentIndex <= probability[0]) {
                #region 获得图纸

                int count = MyData.rarityDrawing[1].Count;
                currentIndex = MyTools.GetNewNumber(count);

                int drawingID = MyData.rarityDrawing[1][currentIndex];

                GetDrawing(drawingID);
                #endregion
            }

            else if (currentIndex > probability[0] && currentIndex < probability[0] + probability[1]) {
                #region 获得材料

                string[] idStr = MyDictionary.dicMyValue[MyValue.Key_40].Split('|');

                int index = MyTools.GetNewNumber(idStr.Length);
                int materialID = Convert.ToInt32(idStr[index]);

                // Every material in this pool uses slot 1 of Key_50 and Key_51, with no split by
                // id.
                int materialNumber = Convert.ToInt32(MyDictionary.dicMyValue[MyValue.Key_50].Split('|')[1]);
                int xiuZ4 = Convert.ToInt32(MyDictionary.dicMyValue[MyValue.Key_51].Split('|')[1]) + 1;

                int a = MyTools.GetNewNumber(2);
                int b = MyTools.GetNewNumber(xiuZ4);

                if (a == 0) {
                    materialNumber = materialNumber - b;
                } else {
                    materialNumber = materialNumber + b;
                }
                GetMaterial(materialID, MyDictionary.dicLanguageTable[MyDictionary.dicMaterial[materialID].MaterialTypeName][MyData.LanguageID], materialNumber);

                #endregion
            }
            else {
                #region 获得碎片

                string ppId = MyDictionary.dicMyValue[MyValue.Key_48].Split('|')[2];

                // The ticket amount uses slot 2 here, not slot 3 as in pool one.
                int ppNumber = Convert.ToInt32(MyDictionary.dicMyValue[MyValue.Key_50].Split('|')[2]);

                int xiuZ4 = Convert.ToInt32(MyDictionary.dicMyValue[MyValue.Key_51].Split('|')[2]) + 1;

                int a = MyTools.GetNewNumber(2);
                int b = MyTools.GetNewNumber(xiuZ4);

                if (a == 0) {
                    ppNumber = ppNumber - b;
                }
                else {
                    ppNumber = ppNumber + b;
                }

                GetDanquan(ppId, ppNumber);

                #endregion

            }
        }

        #region

        else if (currentIndex < probability[0]) {
            #region 获得材料
            string[] idStr = MyDictionary.dicMyValue[MyValue.Key_40].Split('|');

            int index = MyTools.GetNewNumber(idStr.Length);
            int materialID = Convert.ToInt32(idStr[index]);

            int materialNumber = Convert.ToInt32(MyDictionary.dicMyValue[MyValue.Key_50].Split('|')[1]);
            int xiuZ4 = Convert.ToInt32(MyDictionary.dicMyValue[MyValue.Key_51].Split('|')[1]) + 1;

            int a = MyTools.GetNewNumber(2);
            int b = MyTools.GetNewNumber(xiuZ4);

            if (a == 0) {
                materialNumber = materialNumber - b;
            } else {
                materialNumber = materialNumber + b;
            }
            GetMaterial(materialID, MyDictionary.dicLanguageTable[MyDictionary.dicMaterial[materialID].MaterialTypeName][MyData.LanguageID], materialNumber);

            #endregion

        }
        else {
            #region 获得碎片

            // In the two-weight branch of pool two, the ticket id comes from Key_48, the same list
            // the three-weight branch uses.
            string ppId = MyDictionary.dicMyValue[MyValue.Key_48].Split('|')[2];

            int ppNumber = Convert.ToInt32(MyDictionary.dicMyValue[MyValue.Key_50].Split('|')[2]);
            int xiuZ4 = Convert.ToInt32(MyDictionary.dicMyValue[MyValue.Key_51].Split('|')[2]) + 1;

            int a = MyTools.GetNewNumber(2);
            int b = MyTools.GetNewNumber(xiuZ4);

            if (a == 0) {
                ppNumber = ppNumber - b;
            } else {
                ppNumber = ppNumber + b;
            }
            GetDanquan(ppId, ppNumber);

            #endregion

        }
        #endregion

    }

    /// <summary>
    /// Same roll and thresholds as EggPoolOne. Drawings come from rarityDrawing[2], material ids
    /// from Key_41, amounts from Key_55 with spreads in Key_56, and the ticket name from Key_53.
    /// </summary>
    void EggPoolThree() {
        int currentIndex = MyTools.GetNewNumber(100) + 1;

        if (probability.Length == 3) {
            if (currentIndex <= probability[0]) {
                #region 获得图纸

                int count = MyData.rarityDrawing[2].Count;
                currentIndex = MyTools.GetNewNumber(count);

                int drawingID = MyData.rarityDrawing[2][currentIndex];

                GetDrawing(drawingID);
                #endregion

            }

            else if (currentIndex > probability[0] && currentIndex < probability[0] + probability[1]) {
                #region 获得材料

                string[] idStr = MyDictionary.dicMyValue[MyValue.Key_41].Split('|');

                int index = MyTools.GetNewNumber(idStr.Length);
                int materialID = Convert.ToInt32(idStr[index]);

                int materialNumber = Convert.ToInt32(MyDictionary.dicMyValue[MyValue.Key_55].Split('|')[1]);
                int xiuZ4 = Convert.ToInt32(MyDictionary.dicMyValue[MyValue.Key_56].Split('|')[1]) + 1;

                int a = MyTools.GetNewNumber(2);
                int b = MyTools.GetNewNumber(xiuZ4);

                if (a == 0) {
                    materialNumber = materialNumber - b;
                } else {
                    materialNumber = materialNumber + b;
                }
                // xiuZ4 is added again when granting. Base 10 with a spread value of 3 therefore
                // gives 10 ± (0 to 3) + 4, which is between 11 and 17.
                GetMaterial(materialID, MyDictionary.dicLanguageTable[MyDictionary.dicMaterial[materialID].MaterialTypeName][MyData.LanguageID], materialNumber + xiuZ4);
                #endregion
            }
            else {
                #region 获得碎片

                string mmId = MyDictionary.dicMyValue[MyValue.Key_53].Split('|')[2];

                int mmNumber = Convert.ToInt32(MyDictionary.dicMyValue[MyValue.Key_55].Split('|')[2]);
                int xiuZ4 = Convert.ToInt32(MyDictionary.dicMyValue[MyValue.Key_56].Split('|')[2]) + 1;

                int a = MyTools.GetNewNumber(2);
                int b = MyTools.GetNewNumber(xiuZ4);

                if (a == 0) {
                    mmNumber = mmNumber - b;
                }
                else {
                    mmNumber = mmNumber + b;
                }

                GetDanquan(mmId, mmNumber);

                #endregion

            }
        } 


        #region

        else if (currentIndex < probability[0]) {
            #region 获得材料

            string[] idStr = MyDictionary.dicMyValue[MyValue.Key_41].Split('|');

            int index = MyTools.GetNewNumber(idStr.Length);
            int materialID = Convert.ToInt32(idStr[index]);

            int materialNumber = Convert.ToInt32(MyDictionary.dicMyValue[MyValue.Key_55].Split('|')[1]);
            int xiuZ4 = Convert.ToInt32(MyDictionary.dicMyValue[MyValue.Key_56].Split('|')[1]) + 1;

            int a = MyTools.GetNewNumber(2);
            int b = MyTools.GetNewNumber(xiuZ4);

            if (a == 0) {
                materialNumber = materialNumber - b;
            } else {
                materialNumber = materialNumber + b;
            }

            // Unlike the three-weight branch of this pool, this one grants the amount without
            // adding xiuZ4 again.
            GetMaterial(materialID, MyDictionary.dicLanguageTable[MyDictionary.dicMaterial[materialID].MaterialTypeName][MyData.LanguageID], materialNumber);

            #endregion
        }
        else {

            #region 获得碎片

            string mmId = MyDictionary.dicMyValue[MyValue.Key_53].Split('|')[2];

            int mmNumber = Convert.ToInt32(MyDictionary.dicMyValue[MyValue.Key_55].Split('|')[2]);

            int xiuZ4 = Convert.ToInt32(MyDictionary.dicMyValue[MyValue.Key_56].Split('|')[2]) + 1;

            int a = MyTools.GetNewNumber(2);
            int b = MyTools.GetNewNumber(xiuZ4);

            if (a == 0) {
                mmNumber = mmNumber - b;
            }
            else {
                mmNumber = mmNumber + b;
            }

            GetDanquan(mmId, mmNumber);

            #endregion

        }
        #endregion

    }

    /// <summary>
    /// Same roll and thresholds as EggPoolOne. Drawings come from rarityDrawing[3], material ids
    /// from Key_42, amounts from Key_60 with spreads in Key_61, and the ticket name from Key_58.
    /// </summary>
    void EggPoolFour() {
        int currentIndex = MyTools.GetNewNumber(100) + 1;

        if (probability.Length == 3) {
            if (currentIndex <= probability[0]) {
                #region 获得图纸

                int count = MyData.rarityDrawing[3].Count;
                currentIndex = MyTools.GetNewNumber(count);

                int drawingID = MyData.rarityDrawing[3][currentIndex];

                GetDrawing(drawingID);
                #endregion
            }

            else if (currentIndex > probability[0] && currentIndex < probability[0] + probability[1]) {
                #region 获得材料
                string[] idStr = MyDictionary.dicMyValue[MyValue.Key_42].Split('|');

                int index = MyTools.GetNewNumber(idStr.Length);
                int materialID = Convert.ToInt32(idStr[index]);

                int materialNumber;
                int xiuZ4;

                materialNumber = Convert.ToInt32(MyDictionary.dicMyValue[MyValue.Key_60].Split('|')[1]);
                xiuZ4 = Convert.ToInt32(MyDictionary.dicMyValue[MyValue.Key_61].Split('|')[1]) + 1;


                int a = MyTools.GetNewNumber(2);
                int b = MyTools.GetNewNumber(xiuZ4);

                if (a == 0) {
                    materialNumber = materialNumber - b;
                } else {
                    materialNumber = materialNumber + b;
                }

                GetMaterial(materialID, MyDictionary.dicLanguageTable[MyDictionary.dicMaterial[materialID].MaterialTypeName][MyData.LanguageID], materialNumber);

                #endregion
            }
            else {
                #region 获得碎片

                string pmId = MyDictionary.dicMyValue[MyValue.Key_58].Split('|')[2];

                int pmNumber = Convert.ToInt32(MyDictionary.dicMyValue[MyValue.Key_60].Split('|')[2]);

                int xiuZ4 = Convert.ToInt32(MyDictionary.dicMyValue[MyValue.Key_61].Split('|')[2]) + 1;

                int a = MyTools.GetNewNumber(2);
                int b = MyTools.GetNewNumber(xiuZ4);

                if (a == 0) {
                    pmNumber = pmNumber - b;
                }
                else {
                    pmNumber = pmNumber + b;
                }

                GetDanquan(pmId, pmNumber);

                #endregion
            }
        }

        #region 

        else if (currentIndex < probability[0]) {

            #region 获得材料
            string[] idStr = MyDictionary.dicMyValue[MyValue.Key_42].Split('|');

            int index = MyTools.GetNewNumber(idStr.Length);
            int materialID = Convert.ToInt32(idStr[index]);

            int materialNumber;
            int xiuZ4;
           
            materialNumber = Convert.ToInt32(MyDictionary.dicMyValue[MyValue.Key_60].Split('|')[1]);
            xiuZ4 = Convert.ToInt32(MyDictionary.dicMyValue[MyValue.Key_61].Split('|')[1]) + 1;


            int a = MyTools.GetNewNumber(2);
            int b = MyTools.GetNewNumber(xiuZ4);

            if (a == 0) {
                materialNumber = materialNumber - b;
            } else {
                materialNumber = materialNumber + b;
            }

            // This two-weight branch adds xiuZ4 again when granting, as the three-weight branch of
            // EggPoolThree does; the three-weight branch of this pool does not.
            GetMaterial(materialID, MyDictionary.dicLanguageTable[MyDictionary.dicMaterial[materialID].MaterialTypeName][MyData.LanguageID], materialNumber + xiuZ4);

            #endregion
        }
        else {
            #region 获得碎片

            string pmId = MyDictionary.dicMyValue[MyValue.Key_58].Split('|')[2];

            int pmNumber = Convert.ToInt32(MyDictionary.dicMyValue[MyValue.Key_60].Split('|')[2]);

            int xiuZ4 = Convert.ToInt32(MyDictionary.dicMyValue[MyValue.Key_61].Split('|')[2]) + 1;

            int a = MyTools.GetNewNumber(2);
            int b = MyTools.GetNewNumber(xiuZ4);

            if (a == 0) {
                pmNumber = pmNumber - b;
            }
            else {
                pmNumber = pmNumber + b;
            }

            GetDanquan(pmId, pmNumber);

            #endregion
        }
        #endregion
    }

    /// <summary>
    /// If the rolled drawing id is not owned but an owned drawing has the same DrawingPic, the
    /// owned id is used instead, so a duplicate counts as chips for the copy the player holds.
    /// </summary>
    void GetDrawing(int drawingID) {
        currentType = "bp";

        string index = MyDictionary.dicDraw[drawingID].DrawingPic;
        if(!MyData.myHaveDrawingWithIageId.ContainsKey(drawingID) && MyData.myHaveDrawingWithIageName.ContainsKey(index)) {
            drawingID = MyData.myHaveDrawingWithIageName[index].DrawingID;
        }

        // The three flags are reset on every roll, so values from an earlier drawing do not carry
        // into the button layout.
        isGetNewBp = false;

        isCollectAll = false;

        isCanUp = false;


        // The creature id is the second '.'-separated part of DrawingPic, parsed as an integer.
        // Its part list is that creature's '|'-separated OriginalBiologyPartsID.
        int bioID = Convert.ToInt32(MyDictionary.dicDraw[drawingID].DrawingPic.Split('.')[1]);
        var originalStyle = MyDictionary.dicMyOriginalStyleBiologyWithID[bioID];
        string[] bioparts = MyDictionary.dicMyOriginalStyleBiologyWithID[bioID].OriginalBiologyPartsID.Split('|');

        // An owned drawing gains a chip. Slots 0 and 2 of its chip record are pre-incremented, so
        // the cached array and the database row receive the same new values.
        if (MyData.myHaveDrawingWithIageId.ContainsKey(drawingID)) {
            isGetNewBp = false;
            SqliteMethodImplementation.GetInstance().UpdateDrawingChip(drawingID, ++MyData.myDrawingChipDB[drawingID][0],
                                                                                  ++MyData.myDrawingChipDB[drawingID][2], 0);
        }
        else {
            // A new drawing is inserted. The creature then counts as complete only if every part
            // name is found among owned drawings, and a complete creature is recorded with
            // AddBioID.
            isGetNewBp = true;

            SqliteMethodImplementation.GetInstance().InsertDate(drawingID);

            isCollectAll = true;

            for (int i = 0; i < bioparts.Length; i++) {
                if (!MyData.myHaveDrawingWithIageName.ContainsKey(bioparts[i])) {
                    isCollectAll = false;
                    break;
                }
            }

            if (isCollectAll) {
                SqliteMethodImplementation.GetInstance().AddBioID(bioID);
            }
        }

        // Scans the creature's owned parts for the first whose chip count in slot 0 reaches its
        // DrawingUpStartNumCoast, treating a cost of 0 or less as 1. For example, a cost of 0 with
        // 1 chip allows upgrading. The !isCanUp test keeps the first match in getDrawingID.
        for (int i = 0; i < bioparts.Length; i++) {
            if (!isCanUp && MyData.myHaveDrawingWithIageName.ContainsKey(bioparts[i])) {
                int currentdrawingID = MyData.myHaveDrawingWithIageName[bioparts[i]].DrawingID;

                MyDrawing currentDrawing = MyDictionary.dicDraw[currentdrawingID];

                int mychip = MyData.myDrawingChipDB[currentdrawingID][0];

                int bigChip = currentDrawing.DrawingUpStartNumCoast;
                bigChip = bigChip > 0 ? bigChip : 1;
                if (mychip >= bigChip) {
                    getDrawingID = currentdrawingID;
                    isCanUp = true;
                }
            }
        }

        // ShowInit receives the possibly substituted id before the egg drop animation starts.
        getDrawingController.ShowInit(drawingID, isGetNewBp);

        PlayAnimationGetDB();
    }

    void PlayAnimationGetDB() {
        transAnimation.Play("FindEgg_EggDown");
        StartCoroutine(IeGetDB());
    }
    /// <summary>
    /// Waits half a second, then until the drop clip stops, before starting the particle burst and
    /// the drawing reveal clip. Guidance event 122 is raised only when the beginner guide exists.
    /// </summary>
    IEnumerator IeGetDB() {
        yield return new WaitForSeconds(0.5f);
        while(transAnimation.isPlaying) {
            yield return null;
        }
        transform.Find("OpenEgg/ParticleSystems/ParticleSystem001/Red").GetComponent<ParticleSystem>().Play();
        transAnimation.Play("OnceWishingGetDrawing");
        if (BeginnerGuidanceManager2018.instance != null)
        {
            BeginnerGuidanceManager2018.instance.StartBeginner_Event(this, 122, -1);
        }
    }

    /// <summary>
    /// The stored count is read from MyData.dicMyMaterialsDB, whose indexer needs the id to exist.
    /// It is increased by number and written back through UpdateMyMaterialNum. The label shows the
    /// type, the name and a green +number in rich text.
    /// </summary>
    void GetMaterial(int materialID, string materialType = "" , int number = 10) {
        currentType = "material";
        img_OpenMaterial_MaterialImage.sprite = MyPoolManager.instance.GetSprite(MyDictionary.dicMaterial[materialID].MaterialPic);
        int materialHaveNumner = MyData.dicMyMaterialsDB[materialID];
        materialHaveNumner += number;
        txt_OpenMaterial_MaterialName.text =materialType + "  " + MyDictionary.dicLanguageTable[MyDictionary.dicMaterial[materialID].MaterialNameID][MyData.LanguageID] + "<color=#97f032><size=60>+" + number  + "</size></color>";
        SqliteMethodImplementation.GetInstance().UpdateMyMaterialNum(materialID, materialHaveNumner);

        PlayAniamtionGetMaterial();
    }

    /// <summary>
    /// The ticket's asset name serves as sprite name, language key and key in
    /// MyData.dicMySingleData. The held amount plus number is written with UpdateAssetsNum.
    /// </summary>
    void GetDanquan(string danquanName, int number = 10) {
        currentType = "ticket";
        img_OpenMaterial_MaterialImage.sprite = MyPoolManager.instance.GetSprite(danquanName);
        txt_OpenMaterial_MaterialName.text = MyDictionary.dicLanguageTable[danquanName][MyData.LanguageID] + "<color=#97f032><size=60>+" + number + "</size></color>";

        int haveType = MyData.dicMySingleData[danquanName];
        haveType += number;
        SqliteMethodImplementation.GetInstance().UpdateAssetsNum(danquanName, haveType);
        PlayAniamtionGetMaterial();
    }

    /// <summary>
    /// This starts the parameterless GetMaterial overload, the coroutine below, not the reward
    /// method of the same name.
    /// </summary>
    void PlayAniamtionGetMaterial() {
        transAnimation.Play("FindEgg_EggDown");
        StartCoroutine(GetMaterial());
    }

    /// <summary>
    /// Same wait as IeGetDB, but it ends on the FindEgg_GetMaterial2018 clip, which serves both
    /// material and ticket rewards.
    /// </summary>
    IEnumerator GetMaterial() {
        yield return new WaitForSeconds(0.5f);
        while(transAnimation.isPlaying) {
            yield return null;
        }

        transform.Find("OpenEgg/ParticleSystems/ParticleSystem001/Red").GetComponent<ParticleSystem>().Play();
        transAnimation.Play("FindEgg_GetMaterial2018");

        if (BeginnerGuidanceManager2018.instance != null)
        {
            BeginnerGuidanceManager2018.instance.StartBeginner_Event(this, 122, -1);
        }
    }

    /// <summary>
    /// Callbacks required by UIMgr.ILoadUIListener. This screen passes itself as the listener in
    /// OnClickGoUpStar and takes no action on either result.
    /// </summary>
    public void FiniSh(BaseUI ui) {
    }
    public void Failure() {
    }

    /// <summary>
    /// A free draw only updates the pool time. Otherwise tickets are spent first and recorded under
    /// achievement tag 10 + poolID + 1, which is 13 for pool 2 against 3 in SaveTaskDataBase.
    /// Failing that, the gold and diamond costs are both checked and, if both are met, both
    /// deducted. Each successful path ends with BuyOnce on the pool controller.
    /// </summary>
    void OnClickBuyAgain() {
        if (isCanExecuteClickEvent) {
            if (Free) {
                SqliteMethodImplementation.GetInstance().UpdatePoolTime(poolID);
            }
            else {
                if (IsCostTicket && myTicket >= costTicket) {
                    myTicket -= costTicket;
                    MyGDEController.ChangTicket(ticketSprite[poolID], myTicket);
                    MyTools.SaveDataBase_Achievement(AchievementType.BuyEgg.ToString(), 1, 10 + poolID + 1, 0);
                }
                else {
                    // Either shortfall stops the purchase, and gold is reported first when both
                    // are short. The click gate is cleared before returning, so another attempt
                    // needs a new press.
                    if (MyData.player.Gold < costGold || MyData.player.Diamond < costDiamond) {
                        if (MyData.player.Gold < costGold) {
                            WaitOpenHint.Instance.TextHint("金币不足");
                        }
                        else {
                            WaitOpenHint.Instance.TextHint("钻石不足");
                        }
                        isCanExecuteClickEvent = false;
                        return;
                    }
                    else {
                        MyData.player.Gold -= costGold;
                        MyData.player.Diamond -= costDiamond;
                        MyGDEController.ChangeGold();
                        MyGDEController.ChangeDiamond();
                    }
                }
            }
            MyFindEggAllEggPoolControler.instance.BuyOnce();
            isCanExecuteClickEvent = false;
        }

    }

    /// <summary>
    /// Restores the default button set, shows the pool screen again and disables this screen, which
    /// also runs OnDisable.
    /// </summary>
    void OnClickOK() {
        if (isCanExecuteClickEvent) {
            btn_Continue.gameObject.SetActive(false);
            btn_BuyEgg_GoUpStar.gameObject.SetActive(false);
            btn_BuyAgainExpendButton.gameObject.SetActive(true);

            MyFindEggAllEggPoolControler.instance.ShowObject();
            gameObject.SetActive(false);
            isCanExecuteClickEvent = false;
        }
    }


    /// <summary>
    /// Only plays the after-drawing clip and consumes the click gate.
    /// </summary>
    void OnClickContinue() {
        if (isCanExecuteClickEvent) {
            transAnimation.Play("FindEgg_GetDrawing_After");
            isCanExecuteClickEvent = false;
        }
    }
    /// <summary>
    /// Hands the upgradable part found in GetDrawing to the upgrade screen through a static field
    /// and opens it with this screen as load listener. It then closes OpenTenActivity and
    /// BuyEggNew.
    /// </summary>
    void OnClickGoUpStar() {
        if (isCanExecuteClickEvent) {
            MyUpStarActivity2018.OpenDrawingID = getDrawingID;
            UIMgr.Instance.ShowUI("DrawingUpStarPrefab2018", typeof(MyUpStarActivity2018), "Canvas/MainCanvas/Panel", this, null, false);
            OpenTenActivity.instance.Close();
            BuyEggNew.instance.CloseUI();
            isCanExecuteClickEvent = false;
        }
    }
    /// <summary>
    /// Consumes the click gate and does nothing else.
    /// </summary>
    void OnClickShader() {
        if (isCanExecuteClickEvent) {
            isCanExecuteClickEvent = false;
        }
    }

    /// <summary>
    /// 把按钮显示出来
    /// </summary>
    public void ShowButton() {
        // The "bp" case hands control to GetDrawingController.GetBpAfterAnim. Materials, tickets
        // and any other value, including the empty initial string, get the currency layout.
        string[] currentTypeArray = currentType.Split('_');
        switch (currentType) {
            case "bp":
                getDrawingController.GetBpAfterAnim();
                break;
            case "material":
            case "ticket":
                GetCurrencyButtonShow();
                break;
            default:
                GetCurrencyButtonShow();
                break;
        }
    }

    /// <summary>
    /// Shows the title and the two base buttons and forces their scales to one. The row is placed
    /// at y -383 with spacing 120, and the up-star button stays hidden for non-drawing rewards.
    /// </summary>
    void GetCurrencyButtonShow() {
        obj_Title.SetActive(true);
        needMoveShowButton.SetActive(true);
        btn_BuyAgainExpendButton.gameObject.SetActive(true);
        btn_OkButton.gameObject.SetActive(true);
        btn_BuyEgg_GoUpStar.gameObject.SetActive(false);

        btn_BuyAgainExpendButton.transform.localScale = Vector3.one;
        btn_OkButton.transform.localScale = Vector3.one;
        btn_BuyEgg_GoUpStar.transform.localScale = Vector3.one;

        needMoveShowButton.transform.localPosition = new Vector3(0, -383, 0);

        needMoveShowButtonLayout.spacing = 120;
    }


    /// <summary>
    /// The share button is shown only for a completed creature. The row moves to y -433; when an
    /// upgrade is possible the third button appears and spacing drops from 120 to 20 so the three
    /// sit together.
    /// </summary>
    public void GetbpButtonShow() {
        if(isCollectAll) {
            trans_ShareButton.gameObject.SetActive(true);
            trans_ShareButton.transform.localScale = Vector3.one;
        }
        else {
            trans_ShareButton.gameObject.SetActive(false);
            trans_ShareButton.transform.localScale = Vector3.zero;
        }

        btn_BuyAgainExpendButton.gameObject.SetActive(true);
        btn_OkButton.gameObject.SetActive(true);
        needMoveShowButton.gameObject.SetActive(true);

        needMoveShowButton.transform.localPosition = new Vector3(0, -433, 0);
        if (isCanUp) {
            btn_BuyEgg_GoUpStar.gameObject.SetActive(true);
            needMoveShowButtonLayout.spacing = 20;
        }
        else {
            btn_BuyEgg_GoUpStar.gameObject.SetActive(false);
            needMoveShowButtonLayout.spacing = 120;
        }
        btn_BuyAgainExpendButton.transform.localScale = Vector3.one;
        btn_OkButton.transform.localScale = Vector3.one;
        btn_BuyEgg_GoUpStar.transform.localScale = Vector3.one;
    }

}
