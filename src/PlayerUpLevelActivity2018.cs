/*
 * Builds and runs the player level-up popup, applying that level's rewards as soon as the popup is
 * created. Awake calls Init, which finds the popup's texts, buttons, panels and images by fixed
 * hierarchy paths. InitDate then reads the level table entry for the player's current grade, fills
 * the unlock list and reward slots, credits gold, diamonds, materials and tickets, and grants a
 * drawing either as a chip toward one already owned or as a new drawing with a creature preview.
 * The two isHave flags choose which panel opens first and how the OK button steps through the
 * panels before it closes the popup. Press, release and exit handlers and a per-frame touch check
 * share currentDownGo and two flags, so that dragging 50 units or adding a second finger cancels a
 * pending click and restores the button.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class PlayerUpLevelActivity2018 : BaseUI, UIMgr.ILoadUIListener {
    /// <summary>
    /// Picture name of the awarded drawing. It is used for sprite lookups with "_0" appended, and
    /// in the new-drawing branch it is split on '.' to get the creature ID.
    /// </summary>
    private string drawingName;
    /// <summary>
    /// Set only in the new-drawing branch of InitDate. It stays true only when every part of the
    /// creature is owned, and the Continue click then shows the diamond hint.
    /// </summary>
    private bool isCollectAll;
    /// <summary>
    /// Award diamonds of the creature behind the new drawing. The value is shown in the preview and
    /// is added to the player only when isCollectAll is true.
    /// </summary>
    private int diamond;
    /// <summary>
    /// Name of the newly granted part. PlayAnimation finds the preview child whose sprite has this
    /// name.
    /// </summary>
    private string currentParts;
    /// <summary>
    /// Set in InitDate. The OK click and the choice of the first panel read it to pick the chip or
    /// the drawing opening clip.
    /// </summary>
    private int goodsID;//0:碎片 1：画作
    /// <summary>
    /// Found in FindGameObject and made visible by the Continue coroutine.
    /// </summary>
    private GameObject tittle;
    private Button btn_OKButton, btn_obButton, btn_Continue;
    private Text txt_OriginLevelNumber,
        txt_NextLevelNumber,
        //解锁上碗内容的文本
        txt_Button_Text_OK01_Sel,
        txt_Button_Text_OK01_UnSel,
        //***********碎片开启的文本
        txt_OpenShard_DrawingName,
        txt_OpenShard_GetOldDrawingHint,
        //***********生物信息文本
        txt_BiologyContent_BiologyName,
        txt_BiologyContent_Level,
        txt_BiologyContent_CompleteRaward,
        txt_DiamondNumber_DiamondNumber,
        //***********画作开启的文本
        txt_OpenDrawing_DrawingName,
        txt_OpenDrawing_GetNewDrawingHint;

    private Transform trans_UpUnlockContent, trans_UpUnlockContent_content,
        trans_RewardCcntent, trans_RewardCcntent_content,
        //*********碎片或者生物的界面
        tran_DrawingOrSuipian, currenrBio, tran_Bone0, tran_Bone1,
        tran_Stars;

    private Image
        //********碎片的开启的Image
        img_GreenSlider,
        img_YellowSlider,
        img_OpenShard_DrawingBgNeedChange,
        img_OpenShard_DrawingImage,
        //********生物信息
        img_BiologyContent_BioBgNeegChange,
        //********画作的开启的Image
        img_OpenDrawing_DrawingBgNeedChange,
        img_OpenDrawing_DrawingImage;

    private GameObject currentDownGo;
    /// <summary>
    /// Index 0 is true when the level has unlock entries, and index 1 is true when it awards a
    /// drawing. The OK click clears them in order to step from panel to panel.
    /// </summary>
    private bool[] isHave = new bool[2];
    /// <summary>
    /// A ticket type key from TicketDic indexes this array, so keys must be 0 to 3. Each entry
    /// serves as the sprite name, the language key and the stored asset key.
    /// </summary>
    private string[] ticletID = { "ticket_common", "ticket_good", "ticket_great", "ticket_legendary" };

    /// <summary>
    /// Armed on a valid press, and cleared when a drag, a second finger or pointer exit cancels the
    /// press.
    /// </summary>
    private bool isCanExecuteClickEvent;

    private int lastChooseItemIndex = -1, currentChooseItemIndex = -1;
    /// <summary>
    /// Drag distance summed from touch deltas since the current press. It is reset when it reaches
    /// the threshold or when no finger is down.
    /// </summary>
    private float scrollView_X_MoveDiatance = 0f;
    private float scrollView_Y_MoveDiatance = 0f;
    /// <summary>
    /// True from a press until the up animation has played once. It keeps release, exit, drag and
    /// multi-touch from restoring the same button twice.
    /// </summary>
    private bool isCanPlayUpAnim = true;
    private float lastScrollViewDataX = -10;
    #region 生命周期
    /// <summary>
    /// Init runs first, so the task managers are told about the level-up only after this level's
    /// rewards have already been credited. Each manager is notified only if its instance exists.
    /// </summary>
    private void Awake() {
        Init();
        if (IndentTaskManager.instance != null)
            IndentTaskManager.instance.PlayerUpEvent(MyData.player.Grade);
        if (TargetTaskManager.instance != null)
            TargetTaskManager.instance.PlayerUpEvent();
    }
    /// <summary>
    /// The camera is locked while the popup is active and released again in OnDisable, which also
    /// runs when the popup is destroyed.
    /// </summary>
    void OnEnable() {
        MyCameraCollerNew.Instance.IsCameraMove = false;
    }
    void OnDisable() {
        MyCameraCollerNew.Instance.IsCameraMove = true;
        UpStarListen.instance.Fflush();
    }
    // Update is called once per frame
    void Update() {
        // Setting the flag again every frame keeps the camera still even if other code sets it
        // back to true while the popup is open.
        MyCameraCollerNew.Instance.IsCameraMove = false;
        MyFingerController();
    }

    #endregion

    /// <summary>
    /// 防止玩家手指滑动点击终止事件滑动后松开触发点击的方法
    /// </summary>
    public void MyFingerController() {
        //设备多手指触摸，让UI进行抬起的效果
        if (Input.touchCount > 1) {
            // When a second finger lands during a press, the pressed button is restored once and
            // its click is disarmed.
            if (isCanPlayUpAnim) {
                ButtonUpAnim(currentDownGo);
                isCanPlayUpAnim = false;
                isCanExecuteClickEvent = false;
            }
        }
        //单手指滑动事件（是由是设备计算我们的触摸滑动事件的）
        else if (Input.touchCount == 1) {
            if (isCanPlayUpAnim) {
                // Deltas are summed only while a press is pending. For example, x deltas of 20, 20
                // and 15 add up to 55, which reaches 50 and cancels the click; both sums then
                // restart from zero.
                scrollView_X_MoveDiatance += Input.touches[0].deltaPosition.x;
                scrollView_Y_MoveDiatance += Input.touches[0].deltaPosition.y;
                //如果X或者Y方向的移动超过了50个长度
                if (Mathf.Abs(scrollView_X_MoveDiatance) >= 50f || Mathf.Abs(scrollView_Y_MoveDiatance) >= 50f) {
                    isCanExecuteClickEvent = false;
                    isCanPlayUpAnim = false;
                    //播放抬起动画
                    ButtonUpAnim(currentDownGo);
                    scrollView_X_MoveDiatance = 0f;
                    scrollView_Y_MoveDiatance = 0f;
                    return;
                }
            }
        }
        //多点触控后又松开导致剩余手指滑动做的清空处理
        else {
            // touchCount is 0 here.
            scrollView_X_MoveDiatance = 0f;
            scrollView_Y_MoveDiatance = 0f;
        }
    }

    /// <summary>
    /// Both listener callbacks are empty, so load results trigger nothing in this popup.
    /// </summary>
    public void Failure() {
    }

    public void FiniSh(BaseUI ui) {
    }

    /***以下为界面美化的动画效果***/
    #region

    private void ButtonDownEvent(GameObject go) {
        // Presses made while more than one finger is down are ignored. Otherwise the press records
        // the button, plays a sound unless the object is GrayBackground, and arms both the click
        // and the up animation.
        if (Input.touchCount <= 1) {
            currentDownGo = go;
            if (!go.name.Equals("GrayBackground"))
                MusicController.instance.PlayPointMusic(20001);
            ButtonDownAnim(go);
            isCanExecuteClickEvent = true;
            isCanPlayUpAnim = true;
        }
    }

    /// <summary>
    /// Restores currentDownGo, which is the pressed button, rather than go. The click stays armed,
    /// so a plain release still lets onClick act.
    /// </summary>
    private void ButtonUpEvent(GameObject go) {
        if (isCanPlayUpAnim) {
            ButtonUpAnim(currentDownGo);
            isCanPlayUpAnim = false;
        }
    }
    /// <summary>
    /// Leaving the button both restores it and disarms the click, so releasing elsewhere does
    /// nothing.
    /// </summary>
    private void ButtonExitEvent(GameObject go) {
        if (isCanPlayUpAnim) {
            ButtonUpAnim(currentDownGo);
            isCanPlayUpAnim = false;
            isCanExecuteClickEvent = false;
        }
    }

    /// <summary>
    /// Attaches the three pointer handlers to each button's own listener object.
    /// </summary>
    private void AddDownUpAndExitEvent(Button button) {
        EventTriggerListener.Get(button.gameObject).onDown = ButtonDownEvent;
        EventTriggerListener.Get(button.gameObject).onUp = ButtonUpEvent;
        EventTriggerListener.Get(button.gameObject).onExit = ButtonExitEvent;
    }

    /// <summary>
    /// The three named buttons also swap which of their first two children is visible, so the
    /// normal and pressed images trade places. Any other object only plays the clip and needs an
    /// Animation component.
    /// </summary>
    private void ButtonDownAnim(GameObject go) {
        if (go.name.Equals("特殊情况") || go.name.Equals("特殊情况"))
            return;
        if (go.name.Equals("OKButton") || go.name.Equals("ObButton") || go.name.Equals("Continue")) {
            go.transform.GetChild(0).gameObject.SetActive(false);
            go.transform.GetChild(1).gameObject.SetActive(true);
            go.transform.GetComponent<Animation>().Play("ButtonOnclickDown");
        }
        else if (!go.name.Equals("特殊情况"))
            go.transform.GetComponent<Animation>().Play("ButtonOnclickDown");
    }

    /// <summary>
    /// A null check is needed because MyFingerController can call this with a second finger before
    /// any button has been pressed, while currentDownGo is still null.
    /// </summary>
    private void ButtonUpAnim(GameObject go) {
        if (go == null)
            return;
        if (go.name.Equals("特殊情况") || go.name.Equals("特殊情况"))
            return;
        if (go.name.Equals("OKButton") || go.name.Equals("ObButton") || go.name.Equals("Continue")) {
            go.transform.GetChild(0).gameObject.SetActive(true);
            go.transform.GetChild(1).gameObject.SetActive(false);
            go.transform.GetComponent<Animation>().Play("ButtonOnclickUp");
        }
        else if (!go.name.Equals("特殊情况"))
            go.transform.GetComponent<Animation>().Play("ButtonOnclickUp");
    }

    #endregion
    #region 初始化内容

    /// <summary>
    /// The Find calls must come before InitDate, which writes into the components they look up.
    /// </summary>
    private void Init() {
        FindText();
        FindButton();
        FindGameObject();
        FindTransform();
        FindImage();
        InitDate();
    }

    /// <summary>
    /// Every path is fixed, so a renamed node makes Find return null and the GetComponent call on
    /// it throws.
    /// </summary>
    private void FindText() {
        //**************Popup****************
        this.txt_OriginLevelNumber = base.transform.Find("PlayerUpgrade/OriginLevelNumber").GetComponent<Text>();
        this.txt_NextLevelNumber = base.transform.Find("PlayerUpgrade/NextLevelNumber").GetComponent<Text>();

        //********解锁上碗部分**********
        this.txt_Button_Text_OK01_Sel = base.transform.Find("PlayerUpgrade/OKButton/unselectedImage/Button_Text_OK01").GetComponent<Text>();
        this.txt_Button_Text_OK01_UnSel = base.transform.Find("PlayerUpgrade/OKButton/selectedImage/Button_Text_OK01").GetComponent<Text>();

        //****碎片开启的文本****
        this.txt_OpenShard_DrawingName = base.transform.Find("PlayerUpgrade/DrawingOrSuipian/OpenShard/DrawingName").GetComponent<Text>();
        this.txt_OpenShard_GetOldDrawingHint = base.transform.Find("PlayerUpgrade/DrawingOrSuipian/OpenShard/GetOldDrawingHint").GetComponent<Text>();

        //****生物信息的文本****
        this.txt_BiologyContent_BiologyName = base.transform.Find("PlayerUpgrade/DrawingOrSuipian/BiologyContent/BiologyName").GetComponent<Text>();
        this.txt_BiologyContent_Level = base.transform.Find("PlayerUpgrade/DrawingOrSuipian/BiologyContent/Level").GetComponent<Text>();
        this.txt_BiologyContent_CompleteRaward = base.transform.Find("PlayerUpgrade/DrawingOrSuipian/BiologyContent/CompleteRaward").GetComponent<Text>();
        this.txt_DiamondNumber_DiamondNumber = base.transform.Find("PlayerUpgrade/DrawingOrSuipian/BiologyContent/DiamondNumber").GetComponent<Text>();

        //****画作开启的文本****
        this.txt_OpenDrawing_DrawingName = base.transform.Find("PlayerUpgrade/DrawingOrSuipian/OpenDrawing/DrawingName").GetComponent<Text>();
        this.txt_OpenDrawing_GetNewDrawingHint = base.transform.Find("PlayerUpgrade/DrawingOrSuipian/OpenDrawing/GetNewDrawingHint").GetComponent<Text>();
    }

    private void FindButton() {
        //*************找到所有的按钮*************
        btn_OKButton = base.transform.Find("PlayerUpgrade/OKButton").GetComponent<Button>();
        btn_obButton = base.transform.Find("PlayerUpgrade/DrawingOrSuipian/ObButton").GetComponent<Button>();
        btn_Continue = base.transform.Find("PlayerUpgrade/DrawingOrSuipian/Continue").GetComponent<Button>();

        //*************按钮添加动画效果
        AddDownUpAndExitEvent(btn_OKButton);
        AddDownUpAndExitEvent(btn_obButton);
        AddDownUpAndExitEvent(btn_Continue);

        //*************按钮添加点击动画
        //为解锁上碗界面的Buton添加动画
        btn_OKButton.onClick.AddListener(delegate {
            //先判读该界面是否可用，true：该界面可用，解锁上碗界面，false：玩家升星界面，
            if (isHave[0]) {
                //检这是否是第一个升星界面，如果时第一个升应该让第一个升星界面消失，显示第二个界面
                isHave[0] = false;
                //查看第二个界面是可用，true：则让第二个界面消失，显示第二个界面，开启宝箱，false：直接消失第一个界面，显示奖励界面
                if (isHave[1]) {
                    // Trace with both flags true: the first OK click hides the unlock list and
                    // opens the drawing panel, and the next OK click closes the popup. With only
                    // index 0 true, the first click opens the rewards panel and the next one
                    // closes the popup.
                    isHave[1] = false;
                    trans_UpUnlockContent.gameObject.SetActive(false);
                    tran_DrawingOrSuipian.gameObject.SetActive(true);
                    //判断第几个开启宝箱的动画，0:碎片开启动画，1：画作开启动画
                    if (goodsID == 0)
                        PlayAnimationGetSuiPian();
                    else
                        PlayAnimationGetDrawing();
                }
                else {
                    trans_UpUnlockContent.gameObject.SetActive(false);
                    trans_RewardCcntent.gameObject.SetActive(true);
                }

            }
            else {
                // The closing click notifies the achievement manager if it exists, then destroys
                // the whole popup, which runs OnDisable.
                if (AchievementMgr2018.Instance != null)
                    AchievementMgr2018.Instance.PlayerUpEnd();
                Destroy(gameObject);
            }
        });

        //**********为开启宝箱界面的点击事件
        btn_obButton.onClick.AddListener(delegate {
            // Moves from the chip or drawing panel to the rewards panel.
            tran_DrawingOrSuipian.gameObject.SetActive(false);
            trans_RewardCcntent.gameObject.SetActive(true);
        });

        //**********为获得奖励界面的点击事件
        btn_Continue.onClick.AddListener(delegate {
            // The diamonds were already credited in InitDate, so this click only shows the hint.
            PlayAnimationGetDrawingAfter();
            if (isCollectAll) {
                TaskFinishHint.Instance.TextHint("获得" + diamond + "钻石", false, string.Empty);
            }
        });
    }

    /// <summary>
    /// Waits half a second before showing the Continue button and tittle.
    /// </summary>
    private IEnumerator Continue() {
        yield return new WaitForSeconds(0.5f);
        btn_Continue.gameObject.SetActive(true);
        tittle.SetActive(true);

    }
    private void FindGameObject() {
        //找到升级界面需要控制的物体显示
        tittle = base.transform.Find("PlayerUpgrade/DrawingOrSuipian/Continue").gameObject;
    }

    private void FindTransform() {
        //*************找到解锁内容界面

        this.trans_UpUnlockContent = base.transform.Find("PlayerUpgrade/UpUnlockContent");
        // Pooled unlock items are parented under this scroll content.
        this.trans_UpUnlockContent_content = this.trans_UpUnlockContent.Find("UnlockScroll/Viewport/UnlockContent");


        //*******奖励内容界面
        this.trans_RewardCcntent = base.transform.Find("PlayerUpgrade/RewardCcntent");
        // The children of this node are fixed reward slots that InitDate fills in order.
        this.trans_RewardCcntent_content = base.transform.Find("PlayerUpgrade/RewardCcntent/RewardContent");

        //*************获得，碎片，粘碗，动画内容界面

        //*****碎片，或者生物内容*****;
        tran_DrawingOrSuipian = base.transform.Find("PlayerUpgrade/DrawingOrSuipian");
        tran_Bone0 = base.transform.Find("PlayerUpgrade/DrawingOrSuipian/BiologyContent/BioPoint/bone1");
        tran_Bone1 = base.transform.Find("PlayerUpgrade/DrawingOrSuipian/BiologyContent/BioPoint/bone2");
        //*******开启碎片界面*******
        tran_Stars = base.transform.Find("PlayerUpgrade/DrawingOrSuipian/OpenShard/Stars");

    }

    private void FindImage() {
        //*******拿到碎片开启的Image
        img_GreenSlider = base.transform.Find("PlayerUpgrade/DrawingOrSuipian/OpenShard/SliderCont/GreenSlider").GetComponent<Image>();
        img_YellowSlider = base.transform.Find("PlayerUpgrade/DrawingOrSuipian/OpenShard/SliderCont/YellowSlider").GetComponent<Image>();
        img_OpenShard_DrawingBgNeedChange = base.transform.Find("PlayerUpgrade/DrawingOrSuipian/OpenShard/DrawingBgNeedChange").GetComponent<Image>();
        img_OpenShard_DrawingImage = base.transform.Find("PlayerUpgrade/DrawingOrSuipian/OpenShard/DrawingImage").GetComponent<Image>();
        //*******保存生物信息界面

        img_BiologyContent_BioBgNeegChange = base.transform.Find("PlayerUpgrade/DrawingOrSuipian/BiologyContent/BioBgNeegChange").GetComponent<Image>();
        //*******拿到画作开启的Image
        img_OpenDrawing_DrawingBgNeedChange = base.transform.Find("PlayerUpgrade/DrawingOrSuipian/OpenDrawing/DrawingBgNeedChange").GetComponent<Image>();
        img_OpenDrawing_DrawingImage = base.transform.Find("PlayerUpgrade/DrawingOrSuipian/OpenDrawing/DrawingImage").GetComponent<Image>();
    }

    /// <summary>
    /// 这里是根据是否有了碎片或者画作对应不同的显示内容
    /// </summary>
    private void InitDate() {
        // Everything below runs once, at creation. Rewards are credited here, whichever buttons
        // are pressed later.
        SystemTaskManager.instance.AddSystemTaskDB();
        MusicController.instance.PlayPointMusic(20003);
        // Grade already holds the new level. For example, Grade 5 shows 4 as the origin level and
        // 5 as the next.
        this.txt_OriginLevelNumber.text = (MyData.player.Grade - 1).ToString();
        this.txt_NextLevelNumber.text = MyData.player.Grade.ToString();
        //*******0代表没有解锁1代表解锁了
        if (MyDictionary.dicPlayerUpLevel[MyData.player.Grade].UnLockList[0].Equals("0"))
            isHave[0] = false;
        else {
            // An UnLockList whose first entry is "0" means there is nothing to unlock. Otherwise
            // each entry has the form "sprite*languageKey" and adds one pooled row.
            isHave[0] = true;
            for (int i = 0; i < MyDictionary.dicPlayerUpLevel[MyData.player.Grade].UnLockList.Length; i++) {
                GameObject go = MyPoolManager.instance.GetGameObj("PlayerUpUnlockItem2018", trans_UpUnlockContent_content);
                string[] strs = MyDictionary.dicPlayerUpLevel[MyData.player.Grade].UnLockList[i].Split('*');
                // In each pooled row, child 0's children 1 and 3 hold the icon and the label.
                go.transform.GetChild(0).GetChild(1).GetComponent<Image>().sprite = MyPoolManager.instance.GetSprite(strs[0]);
                go.transform.GetChild(0).GetChild(3).GetComponent<Text>().text = MyDictionary.dicLanguageTable[strs[1]][MyData.LanguageID];
            }
        }
        //*******奖励界面的显示
        int temp = 0;
        //金币
        if (MyDictionary.dicPlayerUpLevel[MyData.player.Grade].Gold != 0) {
            // temp is the next free reward slot. Gold, then diamonds, then one slot per material,
            // then one per ticket type take slots in turn. For example, gold plus two materials
            // fill slots 0, 1 and 2. Running past the slot count throws.
            trans_RewardCcntent_content.GetChild(temp).GetChild(2).GetComponent<Image>().sprite = MyPoolManager.instance.GetSprite("GoldSprite");
            trans_RewardCcntent_content.GetChild(temp).GetChild(3).GetComponent<Text>().text = MyDictionary.dicPlayerUpLevel[MyData.player.Grade].Gold.ToString();
            trans_RewardCcntent_content.GetChild(temp).GetChild(4).GetComponent<Text>().text = "金币";
            trans_RewardCcntent_content.GetChild(temp).gameObject.SetActive(true);
            temp++;
            // Added to the player and saved through ChangeGold as soon as the popup is built.
            MyData.player.Gold += MyDictionary.dicPlayerUpLevel[MyData.player.Grade].Gold;
            MyGDEController.ChangeGold();
        }
        //钻石
        if (MyDictionary.dicPlayerUpLevel[MyData.player.Grade].Diamond != 0) {
            trans_RewardCcntent_content.GetChild(temp).GetChild(2).GetComponent<Image>().sprite = MyPoolManager.instance.GetSprite("DiamondSprite");
            trans_RewardCcntent_content.GetChild(temp).GetChild(3).GetComponent<Text>().text = MyDictionary.dicPlayerUpLevel[MyData.player.Grade].Diamond.ToString();
            trans_RewardCcntent_content.GetChild(temp).GetChild(4).GetComponent<Text>().text = "钻石";
            trans_RewardCcntent_content.GetChild(temp).gameObject.SetActive(true);
            temp++;

            // Credited and saved the same way as gold.
            MyData.player.Diamond += MyDictionary.dicPlayerUpLevel[MyData.player.Grade].Diamond;
            MyGDEController.ChangeDiamond();
        }
        //材料
        if (MyDictionary.dicPlayerUpLevel[MyData.player.Grade].MaterialDic.Count != 0) {
            foreach (var item in MyDictionary.dicPlayerUpLevel[MyData.player.Grade].MaterialDic.Keys) {
                int matrlID = item; //材料ID
                int matrlNumber = MyDictionary.dicPlayerUpLevel[MyData.player.Grade].MaterialDic[matrlID];//材料的数量
                string matrlSpriteName = MyDictionary.dicMaterial[matrlID].MaterialPic;//图片名字
                string matrlNameString = MyDictionary.dicLanguageTable[MyDictionary.dicMaterial[matrlID].MaterialNameID][MyData.LanguageID];//语意转换
                trans_RewardCcntent_content.GetChild(temp).GetChild(2).GetComponent<Image>().sprite = MyPoolManager.instance.GetSprite(matrlSpriteName);
                trans_RewardCcntent_content.GetChild(temp).GetChild(3).GetComponent<Text>().text = matrlNumber.ToString();
                trans_RewardCcntent_content.GetChild(temp).GetChild(4).GetComponent<Text>().text = matrlNameString;
                trans_RewardCcntent_content.GetChild(temp).gameObject.SetActive(true);
                //加到数据
                int sum = MyData.dicMyMaterialsDB[matrlID];
                // The saved value is the current count plus the reward. For example, 3 owned plus
                // 2 awarded stores 5. dicMyMaterialsDB must already contain the ID.
                SqliteMethodImplementation.GetInstance().UpdateMyMaterialNum(matrlID, sum + matrlNumber);
                temp++;
            }
        }
        //奖券
        if (MyDictionary.dicPlayerUpLevel[MyData.player.Grade].TicketDic.Count != 0) {
            foreach (var item in MyDictionary.dicPlayerUpLevel[MyData.player.Grade].TicketDic.Keys) {
                int matrlID = item;//奖券的类型
                int matrlNumber = MyDictionary.dicPlayerUpLevel[MyData.player.Grade].TicketDic[matrlID];//奖券的数量
                string matrlSpriteName = ticletID[matrlID];//图片名字
                string matrlNameString = MyDictionary.dicLanguageTable[ticletID[matrlID]][MyData.LanguageID];
                trans_RewardCcntent_content.GetChild(temp).GetChild(2).GetComponent<Image>().sprite = MyPoolManager.instance.GetSprite(matrlSpriteName);
                trans_RewardCcntent_content.GetChild(temp).GetChild(3).GetComponent<Text>().text = matrlNumber.ToString();
                trans_RewardCcntent_content.GetChild(temp).GetChild(4).GetComponent<Text>().text = matrlNameString;
                trans_RewardCcntent_content.GetChild(temp).gameObject.SetActive(true);
                //加到数据
                int sum = MyData.dicMySingleData[ticletID[matrlID]];
                // Same pattern as materials. For example, 1 owned plus 2 awarded stores 3 under
                // the ticket's key.
                SqliteMethodImplementation.GetInstance().UpdateAssetsNum(ticletID[matrlID], sum + matrlNumber);
                temp++;
            }
        }
        //***********画作***********
        if (MyDictionary.dicPlayerUpLevel[MyData.player.Grade].AwardDrawing == 0) {
            // An AwardDrawing value of 0 means this level grants no drawing.
            isHave[1] = false;
        } else {
            isHave[1] = true;
            int _id = MyDictionary.dicPlayerUpLevel[MyData.player.Grade].AwardDrawing;
            drawingName = MyDictionary.dicDraw[_id].DrawingPic;
            //画作ID是新的，但是画素材是老的
            if (!MyData.myHaveDrawingWithIageId.ContainsKey(_id) && MyData.myHaveDrawingWithIageName.ContainsKey(drawingName)) {
                // The award is redirected to the owned drawing with the same picture, so it counts
                // as a chip for that drawing instead of a second copy.
                _id = MyData.myHaveDrawingWithIageName[drawingName].DrawingID;
            }
            //如果是碎片的情况
            if (MyData.myHaveDrawingWithIageId.ContainsKey(_id)) {
                goodsID = 0;
                int _rare = MyTools.DrawingRare(_id);
                int _level = MyTools.DrawingStarLevel(_id);
                // The pre-increment updates the in-memory chip count and yields the new value. For
                // example, 2 becomes 3.
                int _chipAngNum = ++MyData.myDrawingChipDB[_id][0];

                int _currentNum = _chipAngNum;
                int _uplevelNum = MyDictionary.dicDraw[_id].DrawingUpStartNumCoast;
                // Clamped to at least 1 so the division and the slider ratio below never divide by
                // zero.
                _uplevelNum = _uplevelNum > 0 ? _uplevelNum : 1;
                int reduceNum = _uplevelNum - _currentNum;

                // Star i is visible when i is at most the level. Level 0 shows one star, and level
                // 4 or above shows all five.
                for (int i = 0; i < 5; i++) {
                    if (i <= _level)
                        tran_Stars.GetChild(i).gameObject.SetActive(true);
                    else
                        tran_Stars.GetChild(i).gameObject.SetActive(false);
                }
                //把稀有度加1是由于首次是1的情况
                //语言语意转换
                if (MyData.LanguageID == 0)
                    txt_OpenShard_DrawingName.text = MyDictionary.dicLanguageTable["LevelState"][MyData.LanguageID] + (_rare + 1) + MyDictionary.dicLanguageTable[MyDictionary.dicDraw[_id].DrawingNameID][MyData.LanguageID];
                else
                    txt_OpenShard_DrawingName.text = (_rare + 1) + MyDictionary.dicLanguageTable["LevelState"][MyData.LanguageID] + MyDictionary.dicLanguageTable[MyDictionary.dicDraw[_id].DrawingNameID][MyData.LanguageID];
                img_OpenShard_DrawingImage.sprite = MyPoolManager.instance.GetSprite(drawingName + "_0");
                img_OpenShard_DrawingBgNeedChange.sprite = MyPoolManager.instance.GetSprite("findEgg_" + _rare);
                // Integer division. With 3 chips and a cost of 5, 3/5 is 0, so the hint asks for 2
                // more and the green bar scales to 0.6. With 5 chips, 5/5 is 1, so the yellow bar
                // is shown.
                if (_currentNum / _uplevelNum >= 1) {
                    img_YellowSlider.gameObject.SetActive(true);
                    txt_OpenShard_GetOldDrawingHint.text = "当前可以升星";
                } else {
                    img_YellowSlider.gameObject.SetActive(false);
                    txt_OpenShard_GetOldDrawingHint.text = "再收集" + (_uplevelNum - _currentNum) + "个可以升星";
                    img_GreenSlider.GetComponent<RectTransform>().localScale = new Vector3(_currentNum * 1.0f / _uplevelNum, 1, 1);
                }
                // Saves the new chip count and pre-increments the entry's third counter in the
                // same call.
                SqliteMethodImplementation.GetInstance().UpdateDrawingChip(_id, MyData.myDrawingChipDB[_id][0], ++MyData.myDrawingChipDB[_id][2], 0);
                PlayAnimationGetSuiPian();
            }
            //如果是画作的情况
            else {
                // The new drawing is stored before its panel is filled.
                SqliteMethodImplementation.GetInstance().InsertDate(_id);
                goodsID = 1;
                int _rare = MyTools.DrawingRare(_id);
                img_OpenDrawing_DrawingBgNeedChange.sprite = MyPoolManager.instance.GetSprite("findEgg_" + _rare);
                txt_OpenDrawing_GetNewDrawingHint.text = "为您的宠物设计提供新选择~！";
                img_OpenDrawing_DrawingImage.sprite = MyPoolManager.instance.GetSprite(drawingName + "_0");
                // For language 0 the level label comes before the number; other languages put it
                // after.
                if (MyData.LanguageID == 0)
                    txt_OpenDrawing_DrawingName.text = MyDictionary.dicLanguageTable["LevelState"][MyData.LanguageID] + (_rare + 1) + MyDictionary.dicLanguageTable[MyDictionary.dicDraw[_id].DrawingNameID][MyData.LanguageID];
                else
                    txt_OpenDrawing_DrawingName.text = (_rare + 1) + MyDictionary.dicLanguageTable["LevelState"][MyData.LanguageID] + MyDictionary.dicLanguageTable[MyDictionary.dicDraw[_id].DrawingNameID][MyData.LanguageID];
                //保存生物信息材料
                img_BiologyContent_BioBgNeegChange.sprite = MyPoolManager.instance.GetSprite("findEgg_BioBg_" + _rare);
                if (MyData.LanguageID == 0)
                    txt_BiologyContent_Level.text = MyDictionary.dicLanguageTable["LevelState"][MyData.LanguageID] + (_rare + 1);
                else
                    txt_BiologyContent_Level.text = (_rare + 1) + MyDictionary.dicLanguageTable["LevelState"][MyData.LanguageID];
                // The creature ID is the integer after the first '.' in the picture name; for
                // example, "x.12" gives 12. A name without '.' or with a non-numeric segment
                // throws.
                int _BiologyID = Convert.ToInt32(drawingName.Split('.')[1]);
                currentParts = drawingName;
                txt_BiologyContent_BiologyName.text = MyDictionary.dicLanguageTable[MyDictionary.dicMyOriginalStyleBiologyWithID[_BiologyID].BiologyNameLanguageID][MyData.LanguageID];//生物名字
                int boneinfo = MyDictionary.dicMyOriginalStyleBiologyWithID[_BiologyID].BoneID;//骨骼
                diamond = MyDictionary.dicMyOriginalStyleBiologyWithID[_BiologyID].AwardDiamond;//奖励钻石
                txt_DiamondNumber_DiamondNumber.text = diamond.ToString();
                // BoneID 0 uses the bone1 layout at scale 0.8; any other value uses bone2 at 0.9.
                // currenrBio keeps the chosen body for PlayAnimation.
                if (boneinfo == 0) {
                    currenrBio = tran_Bone0.GetChild(0);
                    ChangCloth(tran_Bone0.GetChild(0), MyDictionary.dicMyOriginalStyleBiologyWithID[_BiologyID].OriginalBiologyPartsID, 0.8f, drawingName);

                    tran_Bone1.gameObject.SetActive(false);
                    tran_Bone0.gameObject.SetActive(true);
                } else {
                    currenrBio = tran_Bone1.GetChild(0);
                    ChangCloth(tran_Bone1.GetChild(0), MyDictionary.dicMyOriginalStyleBiologyWithID[_BiologyID].OriginalBiologyPartsID, 0.9f, drawingName);
                    tran_Bone1.gameObject.SetActive(true);
                    tran_Bone0.gameObject.SetActive(false);
                }
                PlayAnimationGetDrawing();

                isCollectAll = true;
                //判断生物是否收集完毕，解锁则加上钻石
                string[] items = MyDictionary.dicMyOriginalStyleBiologyWithID[_BiologyID].OriginalBiologyPartsID.Split('|');
                for (int i = 0; i < items.Length; i++) {
                    if (!MyData.myHaveDrawingWithIageName.ContainsKey(items[i])) {
                        isCollectAll = false;
                    }
                }
                if (isCollectAll) {
                    //给玩家增加钻石
                    MyData.player.Diamond += diamond;
                    MyGDEController.ChangeDiamond();
                    SqliteMethodImplementation.GetInstance().AddBioID(_BiologyID);
                }
            }
        }


        //决议界面的显示，根据玩家是否解锁了相应的系统，选择不同的界面的动画播放
        if (isHave[0])
            trans_UpUnlockContent.gameObject.SetActive(true);
        else if (isHave[1]) {
            // The unlock list opens first if the level has one, then the drawing panel, and
            // otherwise the rewards panel opens directly.
            tran_DrawingOrSuipian.gameObject.SetActive(true);
            //判断第几个开启宝箱的动画，0:碎片开启动画，1：画作开启动画
            if (goodsID == 0)
                PlayAnimationGetSuiPian();
            else
                PlayAnimationGetDrawing();

        } else
            trans_RewardCcntent.gameObject.SetActive(true);



    }

    /// <summary>
    /// 装配衣服
    /// </summary>
    /// <param name="_parts">衣服名字</param>
    /// <param name="_part">本次增加的衣服名字</param>
    private void ChangCloth(Transform bio, string _parts, float scale, string _part) {

        // Parts are matched to children by position, so _parts needs at least as many '|' entries
        // as bio has children. Owned parts other than the new one are drawn in full color. The new
        // part and missing parts appear as black silhouettes, and a face child is made fully
        // transparent.
        bio.localScale = new Vector3(scale, scale, scale);
        string[] items = _parts.Split('|');

        for (int i = 0; i < bio.childCount; i++) {
            bio.GetChild(i).GetComponent<Image>().sprite = MyPoolManager.instance.GetSprite(items[i]);
            if (MyData.myHaveDrawingWithIageName.ContainsKey(items[i]) && items[i] != _part)
                bio.GetChild(i).GetComponent<Image>().color = new Color32(255, 255, 255, 255);
            else {
                bio.GetChild(i).GetComponent<Image>().color = new Color32(0, 0, 0, 255);
                if (bio.GetChild(i).name.Equals("face"))
                    bio.GetChild(i).GetComponent<Image>().color = new Color32(0, 0, 0, 0);
            }
        }
    }

    /// <summary>
    /// 播放动画
    /// </summary>
    public void PlayAnimation() {
        // Looks for the child whose sprite name equals currentParts, turns a face child opaque
        // black, and plays that child's default clip.
        for (int i = 0; i < currenrBio.childCount; i++) {
            if (currenrBio.GetChild(i).GetComponent<Image>().sprite.name.Equals(currentParts)) {
                if (currenrBio.GetChild(i).name.Equals("face"))
                    currenrBio.GetChild(i).GetComponent<Image>().color = new Color32(0, 0, 0, 255);
                currenrBio.GetChild(i).GetComponent<Animation>().Play();
            }
        }
    }

    #region 播放动画
    /// <summary>
    /// 碎片
    /// </summary>
    private void PlayAnimationGetSuiPian() {
        // Child 1 of the popup root carries the Animation that holds all three award clips.
        transform.GetChild(1).GetComponent<Animation>().Play("AwardDrawingSuipian");
    }

    /// <summary>
    /// 画作
    /// </summary>
    private void PlayAnimationGetDrawing() {
        transform.GetChild(1).GetComponent<Animation>().Play("AwardDrawing");
    }

    /// <summary>
    /// 画作
    /// </summary>
    private void PlayAnimationGetDrawingAfter() {
        // Any exception from playing the clip or starting the coroutine is caught and ignored, so
        // the Continue click still goes on to its hint.
        try {
            transform.GetChild(1).GetComponent<Animation>().Play("AwardDrawingAfter1");
            StartCoroutine(wait1());
        } catch (System.Exception) {
        }
    }

    private IEnumerator wait1() {
        // The new part is animated 1.15 seconds after the after-clip starts.
        yield return new WaitForSeconds(1.15f);
        PlayAnimation();
    }
    #endregion
    #endregion
}
