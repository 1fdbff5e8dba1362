/*
 * Drives one row in a list of creatures the player can pick to sell, showing its model, name,
 * price, rank, one of six attributes, an optional skill icon, and a restore countdown. Awake looks
 * up every child component and wires the press handlers. Start then fills the row from fields the
 * list must set beforehand: bioBoneID, bioName, price, bioID, isSelect and myBiologyHome. Update
 * runs the restore countdown and cancels a pending click when the finger drags or a second finger
 * lands. Selections are counted and recorded in MyChooseSellBiologyActivity.instance, which all
 * rows share.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class mySellBioGridItemController : MonoBehaviour {
    public bool isAccelerate;
    /// <summary>
    /// surplusTime is the restore time left, counted down by Time.deltaTime; textshowTimer limits
    /// countdown text refreshes to about one every half second.
    /// </summary>
    private float surplusTime, textshowTimer;
    /// <summary>
    /// Cached diamond cost to finish restoring, charged by the accelerate button and rewritten only
    /// when its computed value changes.
    /// </summary>
    private int diamondNumber;

    public bool isHaveSkill;
    public MyBiologySkill skill;
    public UnityEngine.UI.Text[] txt_Attribute;
    public int[] attribute;

    private UnityEngine.UI.Text txt_Restoring, txt_RestoringSurTime, 
        txt_DiamondNumber_sel, txt_DiamondNumber_unSel, txt_Price, txt_BioName, txt_Index;
    private UnityEngine.UI.Button btn_BiologyItem, btn_AccelerateButton;
    private UnityEngine.Transform ChooseImage, PeoplePoint, FourPoint, currentBio;
    private GameObject sellImg, RestoreBackground, currentDownGo;
    public GameObject SkillGo;
    public Button Button_Skill;
    public UnityEngine.UI.Image SkillBg;
    public Image SkillPic;

    private int lastChooseItemIndex = -1, currentChooseItemIndex = -1;
    /// <summary>
    /// isCanPlayUpAnim is true between a press and its release, cancel or drag-out;
    /// isCanExecuteClickEvent decides whether the following onClick may toggle selection.
    /// </summary>
    private bool isCanPlayUpAnim = true, isCanExecuteClickEvent;
    /// <summary>
    /// Finger movement summed since the press, compared against 50 on each axis in Update.
    /// </summary>
    private float scrollView_X_MoveDiatance, scrollView_Y_MoveDiatance;

    /// <summary>
    /// Entry 0 is never read by this class, because attribute i is labelled with entry i + 1.
    /// </summary>
    private string[] sortAttribute = { "售价 ", "体力 ", "魅力 ", "强壮 ", "灵巧 ", "智慧 ", "魔性 " };

    [HideInInspector]
    public bool isSelect;
    [HideInInspector]
    public string bioID;
    [HideInInspector]
    public int price, bioBoneID;
    [HideInInspector]
    public string bioName;
    [HideInInspector]
    public MyBiologyHome myBiologyHome;

    /// <summary>
    /// Set by OnApplicationPause; pauseStartTime stays 0 until the first pause, which keeps
    /// backstageTime at 0.
    /// </summary>
    private long pauseStartTime, pauseEndTime;
    private float lastScrollViewDataX = -10, backstageTime;

    void Awake() {
        // Lookups run in Awake so every reference exists before Start, or any public call, uses
        // it.
        FindCompont();
    }

    void Start() {
        InitDate();
    }

    private void FindCompont() {
        FindText();
        FindButton();
        FindTransform();
        FindGameObject();
        FindSkill();
    }

    private void FindText() {
        txt_Attribute = new UnityEngine.UI.Text[6];
        attribute = new int[6];
        for (int i = 0; i < 6; i++) {
            txt_Attribute[i] = transform.Find("BiologyItem/AllText/BiologyAttribute").GetChild(i).GetComponent<UnityEngine.UI.Text>();
        }

        txt_BioName = transform.Find("BiologyItem/AllText/BiologyName").GetComponent<UnityEngine.UI.Text>();
        txt_Price = transform.Find("BiologyItem/AllText/BiologyPriceNumber").GetComponent<UnityEngine.UI.Text>();
        txt_Index = transform.Find("BiologyItem/AllText/RankingNumber").GetComponent<UnityEngine.UI.Text>();
        txt_DiamondNumber_sel = transform.Find("BiologyItem/AccelerateButton/unselectedImage/DiamondNumber").GetComponent<UnityEngine.UI.Text>();
        txt_DiamondNumber_unSel = transform.Find("BiologyItem/AccelerateButton/selectedImage/DiamondNumber").GetComponent<UnityEngine.UI.Text>();
        txt_Restoring = transform.Find("BiologyItem/AllText/Restoring").GetComponent<UnityEngine.UI.Text>();
        txt_RestoringSurTime = transform.Find("BiologyItem/AllText/RestoringSurTime").GetComponent<UnityEngine.UI.Text>();
    }

    private void FindButton() {
        btn_AccelerateButton = transform.Find("BiologyItem/AccelerateButton").GetComponent<UnityEngine.UI.Button>();
        // The row's clickable button is the first child, found by position rather than by path.
        btn_BiologyItem = transform.GetChild(0).GetComponent<UnityEngine.UI.Button>();

        // All three buttons share one press/release handler set, so only one pressed object,
        // currentDownGo, is tracked at a time.
        AddDownUpAndExitEvent(btn_BiologyItem);
        AddDownUpAndExitEvent(btn_AccelerateButton);

        btn_BiologyItem.onClick.AddListener(OnClickLinister);
        btn_AccelerateButton.onClick.AddListener(OnClickAccelerateButton);
    }

    private void FindTransform() {
        ChooseImage = transform.Find("BiologyItem/ChooseImage");
        PeoplePoint = transform.Find("BiologyItem/BiologyPoint/PeopleBio");
        FourPoint = transform.Find("BiologyItem/BiologyPoint/FourBio");
    }

    private void FindGameObject() {
        sellImg = transform.Find("BiologyItem/AllText/SellImg").gameObject;
        RestoreBackground = transform.Find("BiologyItem/RestoreBackground").gameObject;
    }

    private void FindSkill() {
        SkillGo = transform.Find("BiologyItem/Skill").gameObject;
        Button_Skill = SkillGo.transform.GetComponent<Button>();
        SkillBg = SkillGo.transform.GetComponent<Image>();
        SkillPic = SkillGo.transform.Find("SkillPic").GetComponent<Image>();

        AddDownUpAndExitEvent(Button_Skill);
    }

    /// <summary>
    /// 初始化数据
    /// </summary>
    private void InitDate() {
        // bioBoneID 0 loads the Bone001 model under PeoplePoint at scale 0.5, and 1 loads Bone002
        // under FourPoint at 0.55; any other value loads no model and leaves currentBio unset.
        switch (bioBoneID) {
            case 0:
                currentBio = MyPoolManager.instance.GetGameObj("Bone001", PeoplePoint).transform;
                MyTools.ChangCloth_Image(currentBio, myBiologyHome.PartsID, 0.5f);
                break;
            case 1:
                currentBio = MyPoolManager.instance.GetGameObj("Bone002", FourPoint).transform;
                MyTools.ChangCloth_Image(currentBio, myBiologyHome.PartsID, 0.55f);
                break;
        }

        txt_BioName.text = bioName;
        txt_Price.text = price.ToString();
        // The rank shown is the 1-based position among siblings, so the fifth child reads 5;
        // ChangeIndex repeats this after reordering.
        txt_Index.text = (transform.GetSiblingIndex() + 1).ToString();

        attribute = new int[6];
        attribute = MyTools.GetOneBioSixAttributeNew(myBiologyHome.PartsID);
        // Only attribute 0 stays visible at first; ChangeAttribute later chooses which single
        // attribute is shown.
        for (int i = 0; i < 6; i++) {
            txt_Attribute[i].text = sortAttribute[i + 1] + attribute[i];
            if (i > 0) {
                txt_Attribute[i].gameObject.SetActive(false);
            }
        }

        //判断这个生物有没有技能 有则显示
        if (myBiologyHome.SkillID > 0) {
            isHaveSkill = true;
            skill = MyDictionary.dicMyBiologySkill[myBiologyHome.SkillID];
            SkillGo.SetActive(true);
            SkillPic.sprite = MyPoolManager.instance.GetSprite(skill.SkillPicID);
        } else {
            isHaveSkill = false;
            SkillGo.SetActive(false);
        }

        if (myBiologyHome.BiologyState == MyBiologyHomeBioState.Restore) {
            RestoreStateShow();

            // Remaining time is the stored end stamp minus now; a negative result means the
            // restore ran out while the row was not shown, so it is finished at once.
            surplusTime = myBiologyHome.RestoreEndTimeStamp - MyTools.GetCurrentTimeStamp();
            if (surplusTime < 0) {
                RestoreFinish();
            } else {
                txt_RestoringSurTime.gameObject.SetActive(true);
                // Adding 1 before truncating rounds the display up, so 59.3 seconds left shows as
                // 60 while the diamond cost uses 59.
                txt_RestoringSurTime.text = MyTools.CountDown_OneBlank((int)(surplusTime + 1f));
                diamondNumber = MyTools.AccelerateDiamond((int)surplusTime);
                txt_DiamondNumber_sel.text = diamondNumber.ToString();
                txt_DiamondNumber_unSel.text = diamondNumber.ToString();
            }
        } else {
            UsuallyStateShow();
        }

        // Restores the ticked look for a row that was already selected before it was built; the
        // shared count and ID list are not changed here.
        if (isSelect) {
            ChooseImage.GetChild(0).gameObject.SetActive(false);
            ChooseImage.GetChild(1).gameObject.SetActive(true);
            sellImg.SetActive(true);
        }
    }

    /// <summary>
    /// 恢复完成
    /// </summary>
    private void RestoreFinish() {
        UsuallyStateShow();

        textshowTimer = 0;
        surplusTime = 0;
        isAccelerate = false;
        // Saves the Rest state and reloads the record, so myBiologyHome matches the database after
        // an early or natural finish.
        SqliteMethodImplementation.GetInstance().UpdateOneBiologyState(bioID, MyBiologyHomeBioState.Rest.ToString());
        myBiologyHome = SqliteMethodImplementation.GetInstance().GetOneMyBiologyHomeBio(bioID);
    }

    /// <summary>
    /// 恢复状态的显示
    /// </summary>
    private void RestoreStateShow() {
        btn_AccelerateButton.gameObject.SetActive(true);
        RestoreBackground.SetActive(true);
        txt_Restoring.gameObject.SetActive(true);
        txt_Restoring.text = "恢复中";
        ChooseImage.gameObject.SetActive(false);
        // Setting isAccelerate lets Update run the countdown and makes clicks on the row show a
        // hint instead of selecting.
        isAccelerate = true;

        txt_BioName.color = new Color32(163, 89, 71, 255);
        txt_Price.color = new Color32(163, 89, 71, 255);
        for (int i = 0; i < txt_Attribute.Length; i++) {
            txt_Attribute[i].color = new Color32(163, 89, 71, 255);
        }


        if (isHaveSkill) {
            SkillBg.color = new Color32(225, 163, 146, 255);
        }
    }

    /// <summary>
    /// 平常状态的显示
    /// </summary>
    private void UsuallyStateShow() {
        isAccelerate = false;
        btn_AccelerateButton.gameObject.SetActive(false);
        txt_Restoring.gameObject.SetActive(false);
        ChooseImage.gameObject.SetActive(true);
        RestoreBackground.SetActive(false);
        txt_RestoringSurTime.gameObject.SetActive(false);
        txt_BioName.color = new Color32(149, 112, 41, 255);
        txt_Price.color = new Color32(149, 112, 41, 255);
        for (int i = 0; i < txt_Attribute.Length; i++) {
            txt_Attribute[i].color = new Color32(149, 112, 41, 255);
        }

        if (isHaveSkill) {
            SkillBg.color = new Color32(227, 206, 162, 255);
        }
    }

    void Update() {
        // A second finger cancels a pending press: the release animation plays and the click is
        // suppressed, but only once per press because isCanPlayUpAnim is cleared.
        if (Input.touchCount > 1) {
            if (isCanPlayUpAnim) {
                ButtonUpAnim(currentDownGo);
                isCanPlayUpAnim = false;
                isCanExecuteClickEvent = false;
            }
        } else if (Input.touchCount == 1) {
            if (isCanPlayUpAnim) {
                scrollView_X_MoveDiatance += Input.touches[0].deltaPosition.x;
                scrollView_Y_MoveDiatance += Input.touches[0].deltaPosition.y;

                // A drag of 50 or more on either axis is taken as scrolling, so a press that moves
                // from x 0 to 52 cancels the click and resets the totals.
                if (Mathf.Abs(scrollView_X_MoveDiatance) >= 50 || Mathf.Abs(scrollView_Y_MoveDiatance) >= 50) {
                    isCanExecuteClickEvent = false;
                    isCanPlayUpAnim = false;
                    ButtonUpAnim(currentDownGo);
                    scrollView_X_MoveDiatance = 0;
                    scrollView_Y_MoveDiatance = 0;
                }
            }
        } else {
            // The totals reset whenever no finger is down, so each new press starts from zero.
            scrollView_X_MoveDiatance = 0;
            scrollView_Y_MoveDiatance = 0;
        }

        if (isAccelerate && surplusTime > 0) {
            // Time spent paused is subtracted once; textshowTimer is pushed to 1 so this frame
            // refreshes the text, and a negative surplusTime is clamped to 0 so the check below
            // finishes the restore.
            if (backstageTime != 0) {
                surplusTime -= backstageTime;
                textshowTimer += backstageTime;

                if (surplusTime < 0) {
                    surplusTime = 0;
                }
                if (textshowTimer > 0.5f) {
                    textshowTimer = 1f;
                }

                backstageTime = 0;
            }

            surplusTime -= Time.deltaTime;
            textshowTimer += Time.deltaTime;
            if (surplusTime <= 0) {
                RestoreFinish();
            } else if (textshowTimer > 0.5f) {
                txt_RestoringSurTime.text = MyTools.CountDown_OneBlank((int)(surplusTime + 1f));
                // The cost is recomputed every half second but the labels are rewritten only when
                // it changes.
                if (diamondNumber != MyTools.AccelerateDiamond((int)surplusTime)) {
                    diamondNumber = MyTools.AccelerateDiamond((int)surplusTime);
                    txt_DiamondNumber_sel.text = diamondNumber.ToString();
                    txt_DiamondNumber_unSel.text = diamondNumber.ToString();
                }
                textshowTimer = 0;
            }
        }
    }

    #region 点击事件和按钮动画

    private void ButtonDownEvent(GameObject go) {
        // Presses that begin with more than one finger down are ignored entirely.
        if (Input.touchCount <= 1) {
            currentDownGo = go;
            // Pressing the object named GrayBackground plays no press sound.
            if (!go.name.Equals("GrayBackground")) {
                MusicController.instance.PlayPointMusic(20001); 
            }
            ButtonDownAnim(go);

            isCanExecuteClickEvent = true;
            isCanPlayUpAnim = true;
        }
    }

    private void ButtonUpEvent(GameObject go) {

        // Releasing plays the up animation but does not clear isCanExecuteClickEvent, so the
        // onClick that follows still runs.
        if (isCanPlayUpAnim) {
            ButtonUpAnim(currentDownGo);

            isCanPlayUpAnim = false;
        }
    }

    private void ButtonExitEvent(GameObject go) {
        if (isCanPlayUpAnim) {
            // Leaving the button during a press also clears the click flag, so dragging off
            // cancels the selection.
            ButtonUpAnim(currentDownGo);

            isCanPlayUpAnim = false;
            isCanExecuteClickEvent = false;
        }
    }

    private void AddDownUpAndExitEvent(UnityEngine.UI.Button button) {
        EventTriggerListener.Get(button.gameObject).onDown = ButtonDownEvent;
        EventTriggerListener.Get(button.gameObject).onUp = ButtonUpEvent;
        EventTriggerListener.Get(button.gameObject).onExit = ButtonExitEvent;
    }

    private void ButtonDownAnim(GameObject go) {
        // These names get no press animation at all.
        if (go.name.Equals("CloseButton") || go.name.Equals("GrayBackground") || go.name.Equals("ChooseBioImageItem")) {
            return;
        }

        // Buttons with two state images show child 1 while pressed; ButtonUpAnim puts child 0
        // back.
        if (go.name.Equals("AccelerateButton") || go.name.Equals("ImmediatelyWorkButton")) {
            go.transform.GetChild(0).gameObject.SetActive(false);
            go.transform.GetChild(1).gameObject.SetActive(true);
        }

        // The skill icon uses press and release to show and hide its description popup instead of
        // animating.
        if (go.name.Equals("Skill")) {
            HintInformationShow(go);
            return;
        }

        Animation anim = go.transform.GetComponent<Animation>();
        if (anim != null) {
            anim.Play("ButtonOnclickDown");
        }
    }

    private void ButtonUpAnim(GameObject go) {
        // currentDownGo is null until the first press, and Update can call this before any press
        // happens.
        if (go == null) {
            return;
        }

        if (go.name.Equals("CloseButton") || go.name.Equals("GrayBackground") || go.name.Equals("ChooseBioImageItem")) {
            return;
        }

        if (go.name.Equals("AccelerateButton") || go.name.Equals("DestoryBiologyButton") || go.name.Equals("ImmediatelyWorkButton")) {
            go.transform.GetChild(0).gameObject.SetActive(true);
            go.transform.GetChild(1).gameObject.SetActive(false);
        }

        if (go.name.Equals("Skill")) {
            HintInformationHide();
            return;
        }

        Animation anim = go.transform.GetComponent<Animation>();
        if (anim != null) {
            anim.Play("ButtonOnclickUp");
        }
    }

    private void HintInformationShow(GameObject go) {
        // The hint text is looked up by the skill's name and short-description language IDs for
        // the current MyData.LanguageID.
        if (isHaveSkill && go.name.Equals("Skill")) {
            AllInformationPrompt2018.Instance.HintInformationShow(go.transform,
                MyDictionary.dicLanguageTable[skill.SkillNameLangID][MyData.LanguageID],
                MyDictionary.dicLanguageTable[skill.SkillShortDescribeLangID][MyData.LanguageID], 70, 100, -100, 1.25f);
        }
    }

    private void HintInformationHide() {
        AllInformationPrompt2018.Instance.HintInformationHide();
    }

    #endregion

    private void OnClickLinister() {
        // False when the press was cancelled by a drag, a second finger or a drag-off.
        if (!isCanExecuteClickEvent) {
            return;
        }

        if (isAccelerate) {
            WaitOpenHint.Instance.TextHint("恢复中");

        } else {
            // Selecting is refused when the shared count already equals MyData.mySellBioDB.Count;
            // deselecting is never blocked.
            if (MyChooseSellBiologyActivity.instance.CanSelNum == MyData.mySellBioDB.Count && !isSelect) {
                WaitOpenHint.Instance.TextHint("当前选择数量已满");
            } else if (MyChooseSellBiologyActivity.instance.CanSelNum + 1 >= MyChooseSellBiologyActivity.instance.bioNumInHome && !isSelect) {
                WaitOpenHint.Instance.TextHint("出售就没有生物生产了");
            } else {
                isSelect = !isSelect;
                if (isSelect) {
                    if (BeginnerGuidanceManager2018.instance != null) {
                        //选择一个生物售卖 进行新手引导
                        BeginnerGuidanceManager2018.instance.OnClickButton(64);
                    }


                    // The shared count and bioIDList are updated together, so the ID list holds
                    // exactly the selected rows.
                    MyChooseSellBiologyActivity.instance.CanSelNum++;
                    ChooseImage.GetChild(0).gameObject.SetActive(false);
                    ChooseImage.GetChild(1).gameObject.SetActive(true);
                    MyChooseSellBiologyActivity.instance.bioIDList.Add(bioID);
                    sellImg.SetActive(true);
                }
                else {
                    MyChooseSellBiologyActivity.instance.CanSelNum--;
                    ChooseImage.GetChild(0).gameObject.SetActive(true);
                    ChooseImage.GetChild(1).gameObject.SetActive(false);
                    MyChooseSellBiologyActivity.instance.bioIDList.Remove(bioID);
                    sellImg.SetActive(false);
                }
            }
        }
    }

    private void OnClickAccelerateButton() {
        // The cost charged is the cached diamondNumber, and the restore finishes only if
        // ExpendDiamond reports success.
        if (MyTools.ExpendDiamond(diamondNumber)) {
            ShowModule.Instance.Buy(GaEventType.GemCost_Recover, 1, diamondNumber);
            RestoreFinish();
        }
    }

    /// <summary>
    /// _index is 1-based: 1 shows attribute 0, and 0 matches no slot, which hides all six.
    /// </summary>
    public void ChangeAttribute(int _index) {
        int tempIndex = _index - 1;
        for (int i = 0; i < 6; i++) {
            if (i == tempIndex) {
                txt_Attribute[i].gameObject.SetActive(true);
            } else {
                txt_Attribute[i].gameObject.SetActive(false);
            }
        }
    }

    public void ChangeIndex() {
        txt_Index.text = (transform.GetSiblingIndex() + 1).ToString();
    }

    private void OnApplicationPause(bool isPause) {
        if (isPause) {
            pauseStartTime = MyTools.GetCurrentTimeStamp();
        } else {
            pauseEndTime = MyTools.GetCurrentTimeStamp();
            // The pause length is rounded to an int and applied once by the next Update; a resume
            // with no earlier pause yields 0.
            backstageTime = pauseStartTime == 0 ? 0 : System.Convert.ToInt32(pauseEndTime - pauseStartTime);
        }
    }
}
