/*
 * Drives a work-zone panel where the player sends up to four pets on a timed job and later
 * collects gold, experience and up to four material rewards. FirstAdd runs once to wire the
 * buttons; Init runs each time the panel opens and copies state from a BioWorkAreaBtnCont, and
 * ShowInit then shows either the idle or the working layout. Picking pets arrives through
 * ChooseBiologyOkCallBack, which animates the predicted rewards, and BiologySend rolls the real
 * rewards, writes them to SQLite and starts the countdown. Update ticks that countdown, including
 * time spent in the background, and also cancels a pressed button when the finger slides or a
 * second finger lands. Every click handler acts only if a press armed isCanExecuteClickEvent.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System;
using UnityEngine.Events;
using DG.Tweening;
/// <summary>
/// A single MonoBehaviour that holds the panel's state and all its handlers; the static Instance
/// points at the last panel passed through FirstAdd.
/// </summary>
public class BioWorkSmallArea2018 : MonoBehaviour {
//------------------------------以下为分区工作界面UI交互代码(2018版)-------------------------------//
    public static BioWorkSmallArea2018 Instance;
    /// <summary>
    /// Holds every UI reference the panel writes to. It must be set through FirstAdd before any
    /// other method runs.
    /// </summary>
    public SmallAreaUI smallAreaUI;//小分区
    /// <summary>
    /// Saved work record for this zone (level, completion count, work state, assigned pet IDs). It
    /// is reloaded from SQLite after a send or an instant finish.
    /// </summary>
    private BiologyWorkDataBase biologyWorkDataBase; //生物家打工表数据
    /// <summary>
    /// Display data for this zone: name and synopsis language keys and the image ID.
    /// </summary>
    private MyAreaConditionsToUnlock2018 myAreaConToUnlock2018; //区域解锁需求
    /// <summary>
    /// Static configuration for this zone: work time, base gold and experience, unlock levels for
    /// each slot, per-reward material settings and the rarity bonus table.
    /// </summary>
    private MySmallArea2018 mySmallArea2018;//奖励及打工项表
    public BioWorkAreaBtnCont bioWorkAreaBtnCont;//按钮脚本
    /// <summary>
    /// Seconds left on the current job. Update counts it down only while isWorking is true, and
    /// when it reaches 0 it ends the job in the UI.
    /// </summary>
    private float surplusTime;//剩余时间
    /// <summary>
    /// Diamond cost to finish the job at once. WorkingUIShow and WorkTimeSliderShow recompute it
    /// from the seconds left, and CompletedImmediately spends it.
    /// </summary>
    private int diamondNum;

    /// <summary>
    /// Time since the countdown text was last refreshed. The text is rewritten once it reaches 0.5,
    /// so it changes about twice a second while the bar moves every frame.
    /// </summary>
    private float textshowTimer = 0f;//显示文本计时器
    /// <summary>
    /// Copied from the button controller in Init. Set to true by BiologySend and to false by
    /// WorkFinishCallBack. It gates both the countdown in Update and the background-time catch-up.
    /// </summary>
    private bool isWorking = false; //根据时间判断是否打工结束,注意作用
    //计算所用数据
    private float currentD_Value = 0f;//目前D值
    /// <summary>
    /// Summed rarity bonus, in thousandths, that the displayed rewards use.
    /// </summary>
    private int currentRareProIncrement = 0;//目前稀有度提升
    /// <summary>
    /// Number of pets the displayed material ranges are based on.
    /// </summary>
    private int currentBiologyNum = 0;//目前派出的生物数量
    //生物派出数据
    private int canWorkMaxNumber;//可派出生物目前最大数量
    private BiologyWorkSelectedBio2018 biologyWorkSelectedBio2018;
    /// <summary>
    /// Maps pet slot index 0 to 3 to Opening or NotOpen. RewardAndBioItemShowDistinguish fills it,
    /// and ChooseBiologyItem reads it, so a slot tap needs the panel to have been shown first.
    /// </summary>
    private Dictionary<int, BiologyWorkState> dicBioItemOpenState = new Dictionary<int, BiologyWorkState>(); //生物打工项开启状态 
    /// <summary>
    /// Share of each material chance above 100% that carries over to reward slot 5. It is stored as
    /// thousandths in the value table and divided here.
    /// </summary>
    private float threeToFourProportion;
    /// <summary>
    /// Carry-over chance from material slots 2, 3 and 4, stored at index slot-2. These entries are
    /// added to slot 5's chance, so they must be cleared before each full pass over slots 2 to 5.
    /// </summary>
    private float[] threeToFour = new float[3];
    private string str_Remaining;
    private string str_BiologyReturn;
    private int lastChooseItemIndex = -1;
    private int currentChooseItemIndex = -1;
    private float lastScrollViewDataX = -10f;

    public MySmallArea2018 MySmallArea2018 {
        get {
            return mySmallArea2018;
        }

        set {
            mySmallArea2018 = value;
        }
    }

    public BiologyWorkSelectedBio2018 BiologyWorkSelectedBio2018 {
        get {
            return biologyWorkSelectedBio2018;
        }

        set {
            biologyWorkSelectedBio2018 = value;
        }
    }

    public int CanWorkMaxNumber {
        get {
            return canWorkMaxNumber;
        }

        set {
            canWorkMaxNumber = value;
        }
    }

    //第一次添加信息
    public void FirstAdd(SmallAreaUI smallAreaUI) {
        // Instance lets other scripts reach this panel (for example to deliver a pet choice). The
        // ratio is configured in thousandths, so a stored 500 becomes 0.5. The two prefixes are
        // looked up once for the current language, so they do not follow a later language change.
        Instance = this;//生成公共变量
        threeToFourProportion = Convert.ToInt32(MyDictionary.dicMyValue[MyValue.Key_114]) / 1000f;
        str_Remaining = MyDictionary.dicLanguageTable["Remaining"][MyData.LanguageID] + " ";
        str_BiologyReturn = MyDictionary.dicLanguageTable["BiologyReturn"][MyData.LanguageID];
        this.smallAreaUI = smallAreaUI;
        AddButtonEvent();
    }

    //界面有关事件添加
    private void AddButtonEvent() {
        // The big and small close buttons share the same handler. Each button also gets
        // down/up/exit hooks so the press animation and the click-arming flag work for it.
        smallAreaUI.CloseButton_Big.onClick.AddListener(Close);
        AddDownUpAndExitEvent(smallAreaUI.CloseButton_Big);

        smallAreaUI.CloseButton_Small.onClick.AddListener(Close);
        AddDownUpAndExitEvent(smallAreaUI.CloseButton_Small);

        smallAreaUI.BiologySendButton.onClick.AddListener(BiologySend);
        AddDownUpAndExitEvent(smallAreaUI.BiologySendButton);

        smallAreaUI.HarvestButton.onClick.AddListener(HarvestButton);
        AddDownUpAndExitEvent(smallAreaUI.HarvestButton);

        smallAreaUI.CompletedImmediatelyButton.onClick.AddListener(CompletedImmediately);
        AddDownUpAndExitEvent(smallAreaUI.CompletedImmediatelyButton);

        // Registers one handler per child of the pet list. The lambda captures the per-iteration
        // btn, so each listener receives its own button. ChooseBiologyItem later works out the
        // slot from the sibling index of the button's parent.
        for (int i = 0; i < smallAreaUI.WorkBiologyItemContent.childCount; i++) {
            Button btn = smallAreaUI.DicWorkBiologyItemUI[i].WorkBiologyItemButton;
            btn.onClick.AddListener(() => ChooseBiologyItem(btn));
            AddDownUpAndExitEvent(btn);
        }

        // Always wires exactly six reward icons (gold, experience and four materials). The icon is
        // the clickable element, and pressing it shows a tooltip through ButtonDownAnim.
        for (int i = 0; i < 6; i++) {
            Button btn = smallAreaUI.DicWorkRewardItemUI[i].MaterialImage.GetComponent<Button>();
            btn.onClick.AddListener(() => ChooseRewardItem(btn));
            AddDownUpAndExitEvent(btn);
        }
    }
    //初始化
    public void Init(BioWorkAreaBtnCont bioWorkAreaBtnCont) {
        // Caches the controller's data and timer state so the panel resumes a running job from
        // where the controller left it. It must run after FirstAdd, since the display code writes
        // into smallAreaUI.
        this.bioWorkAreaBtnCont = bioWorkAreaBtnCont;
        myAreaConToUnlock2018 = bioWorkAreaBtnCont.myAreaConToUnlock2018;
        biologyWorkDataBase = bioWorkAreaBtnCont.biologyWorkDataBase;
        mySmallArea2018 = bioWorkAreaBtnCont.mySmallArea2018;
        // The selection is replaced with an empty one, so pets picked in an earlier session are
        // not kept.
        biologyWorkSelectedBio2018 = new BiologyWorkSelectedBio2018();//每次打开界面重置为初始状态
        isWorking = bioWorkAreaBtnCont.IsWorking;
        workTotalTime = mySmallArea2018.WorkTime;
        surplusTime = bioWorkAreaBtnCont.SurplusTime;
        textshowTimer = bioWorkAreaBtnCont.TextshowTimer;
        ShowInit();
    }
    //分区名称、工作等级,提示,工作简介,打工属性要求显示初始化
    private void ShowInit() {
        // Clears the slot-5 carry-over before the display pass recomputes it.
        threeToFour[0] = threeToFour[1] = threeToFour[2] = 0f;

        // An upgrade requirement of 0 or less is treated as the top level: the bar is full and the
        // text shows the maximum-level string instead of a count.
        if (mySmallArea2018.UpDemandWorkNumber <= 0) {//当打工历练需求为0时，进度条满上，按钮变灰
            WorkNumberSliderShow(1f);
            smallAreaUI.SurplusWorkNumber.text = MyDictionary.dicLanguageTable["HighestLevel"][MyData.LanguageID];
        } else {
            // Example: a requirement of 10 jobs with 4 completed leaves 6, so the bar is filled to
            // 1 - 6/10 = 0.4.
            int surplusNumber = mySmallArea2018.UpDemandWorkNumber - biologyWorkDataBase.CompletionNumber_Level;
            float percentage = 1f - (surplusNumber * 1f / mySmallArea2018.UpDemandWorkNumber);
            WorkNumberSliderShow(percentage);
            smallAreaUI.SurplusWorkNumber.text = string.Format(MyDictionary.dicLanguageTable["BioWorkSmallAreaUpHint_1"][MyData.LanguageID], surplusNumber);//"离提升还剩：" + surplusNumber;
        }
        smallAreaUI.SmallAreaName.text = MyDictionary.dicLanguageTable[myAreaConToUnlock2018.AreaNameLangID][MyData.LanguageID];//分区名称
        // Language 0 puts the level word before the number, and every other language puts the
        // number first, followed by the word.
        if (MyData.LanguageID == 0) {
            smallAreaUI.WorkProficiency.text = string.Format(MyDictionary.dicLanguageTable["BioWorkProficiency"][MyData.LanguageID], " " + MyDictionary.dicLanguageTable["LevelState"][MyData.LanguageID] + biologyWorkDataBase.Level);//工作小区熟练度（中文，等级在前）
        } else {
            smallAreaUI.WorkProficiency.text = string.Format(MyDictionary.dicLanguageTable["BioWorkProficiency"][MyData.LanguageID], " " + biologyWorkDataBase.Level + " " + MyDictionary.dicLanguageTable["LevelState"][MyData.LanguageID]);//工作小区熟练度（其他语言，等级在后）
        }
        smallAreaUI.SmallAreaImage.sprite = MyPoolManager.instance.GetSprite(myAreaConToUnlock2018.AreaImageID);//分区图
        smallAreaUI.SmallAreaSynopsis.text = MyDictionary.dicLanguageTable[myAreaConToUnlock2018.AreaSynopsisLangID][MyData.LanguageID]; //简介

        // Shows up to three attribute requirements, taking the positive entries in index order.
        // Example: demands [0,5,0,8] fill label 0 with attribute 1 ≥ 5 and label 1 with attribute
        // 3 ≥ 8, and the loop below fills label 2 with the none text.
        int length = 0; //打工属性要求长度
        for (int i = 0; i < mySmallArea2018.BioAttributeDemand.Length; i++) {
            if (mySmallArea2018.BioAttributeDemand[i] > 0 && length < 3) {
                smallAreaUI.AttributeDemand[length].text = MyDictionary.dicLanguageTable[MyData.biologyAttNameLanguageID[i]][MyData.LanguageID] + "≥" + mySmallArea2018.BioAttributeDemand[i];
                smallAreaUI.AttributeDemand[length].gameObject.SetActive(true);
                length++;
            }
        }
        if (length < 3) {
            for (int i = length; i < 3; i++) {
                smallAreaUI.AttributeDemand[i].text = MyDictionary.dicLanguageTable["AttributeDemandNone"][MyData.LanguageID];//无
                smallAreaUI.AttributeDemand[i].gameObject.SetActive(true);
            }
        }
        // Picks the idle or working layout. Both of them end by refreshing the reward and pet
        // slots.
        ShowStateDistinguish();
    }
    //UI状态区分显示
    private void ShowStateDistinguish() {
        // OpenState 0 means the zone is not open, and the panel only writes a fixed message into
        // the synopsis. WorkState NotWork shows the idle layout, and any other state shows the
        // working or finished layout.
        if (biologyWorkDataBase.OpenState == 0) { //都没有开启时的UI状态
            smallAreaUI.SmallAreaSynopsis.text = "出现Bug,联系开发者阿杰";
        } else if (biologyWorkDataBase.WorkState == BiologyWorkState.NotWork) { //开启未打工时的UI状态
            NotWorkUIShow();
        } else {//打工状态显示
            WorkUIShow();
        }
    }
    //各个奖励、打工项开启未开启状态区分
    private void RewardAndBioItemShowDistinguish() {
        // Slots 0 and 1 are always gold and experience and are always shown as open. Slots 2 to 5
        // unlock when their configured level is at or below the zone's level. Material slots run
        // in index order, so the carry-over from slots 2 to 4 is ready when slot 5 is displayed.
        for (int i = 0; i < 6; i++) {
            if (i == 0 || i == 1) {
                if (i == 0)
                    smallAreaUI.DicWorkRewardItemUI[i].MaterialImage.sprite = MyPoolManager.instance.GetSprite("GoldSprite");
                else
                    smallAreaUI.DicWorkRewardItemUI[i].MaterialImage.sprite = MyPoolManager.instance.GetSprite("ExperienceSprite");
                // Uses the current* fields, so the idle layout shows base amounts (all zeros) and
                // the working layout shows the amounts from the stored job.
                RewardItemGoldOrExpNumberShow(i, currentD_Value, currentRareProIncrement);
                BasicRewardItemOpen(i);
            } else {
                if (mySmallArea2018.RewardItemOpenLevel[i] <= biologyWorkDataBase.Level) {
                    RewardItemOpen(i);
                } else {
                    RewardItemNotOpen(i);
                }
                // Material amounts and chances are updated for locked slots as well, even though
                // those slots hide the number and the chance.
                RewardItemMaterialNumberShow(i, currentD_Value, currentBiologyNum, currentRareProIncrement);
            }
        }
        // Recounts unlocked pet slots from zero each time. The dictionary entries are overwritten
        // rather than added again, so repeated calls do not throw on duplicate keys.
        canWorkMaxNumber = 0;
        for (int i = 0; i < 4; i++) {
            if (mySmallArea2018.BioItemOpenLevel[i] <= biologyWorkDataBase.Level) {
                BioItemOpen(i);
                if (dicBioItemOpenState.ContainsKey(i))
                    dicBioItemOpenState[i] = BiologyWorkState.Opening;
                else
                    dicBioItemOpenState.Add(i, BiologyWorkState.Opening);
                canWorkMaxNumber++;
            } else {
                BioItemNotOpen(i);
                if (dicBioItemOpenState.ContainsKey(i))
                    dicBioItemOpenState[i] = BiologyWorkState.NotOpen;
                else
                    dicBioItemOpenState.Add(i, BiologyWorkState.NotOpen);
            }
        }
    }

    /// <summary>
    /// The first half of Update cancels a pressed button. With two or more touches, the press is
    /// released at once and its click is disarmed. With one touch, the finger's movement is summed,
    /// and a drift of 50 units on either axis releases and disarms the button. This lets the scroll
    /// views scroll without firing the buttons.
    /// </summary>
    private void Update() {
        if (Input.touchCount > 1) { //当两个手指按压屏幕时所有按钮都回复原状
            if (isCanPlayUpAnim) {
                ButtonUpAnim(currentDownGo);
                isCanPlayUpAnim = false;
            }
            isCanExecuteClickEvent = false;
        } else if (Input.touchCount == 1) { //当一根手指按压屏幕并且滑动时将按钮恢复到原状
            if (isCanPlayUpAnim) {
                scrollView_X_MoveDiatance += Input.touches[0].deltaPosition.x;
                scrollView_Y_MoveDiatance += Input.touches[0].deltaPosition.y;
                if (Mathf.Abs(scrollView_X_MoveDiatance) >= 50f || Mathf.Abs(scrollView_Y_MoveDiatance) >= 50f) {
                    isCanExecuteClickEvent = false;
                    isCanPlayUpAnim = false;
                    ButtonUpAnim(currentDownGo);
                    scrollView_X_MoveDiatance = 0f;
                    scrollView_Y_MoveDiatance = 0f;
                }
            }
        } else {
            scrollView_X_MoveDiatance = 0f;
            scrollView_Y_MoveDiatance = 0f;
        }


        // The countdown runs only during an active job. Background time recorded by
        // OnApplicationPause is applied once, then cleared. textshowTimer is pushed to 1 so the
        // next refresh rewrites the text at once.
        if (isWorking && surplusTime > 0f) {
            if (backstageTime != 0f) {
                surplusTime -= backstageTime;
                textshowTimer += backstageTime;
                if (surplusTime < 0f)
                    surplusTime = 0f;
                if (textshowTimer > .5f)
                    textshowTimer = 1f;
                backstageTime = 0f;
            }
            // Example: with surplusTime at 0.01 and a frame delta of 0.016, the value drops below
            // 0 and WorkFinishCallBack switches to the finished layout. Otherwise the bar is
            // redrawn, and the text timer is reset after each refresh of at least 0.5 s.
            surplusTime -= Time.deltaTime;
            textshowTimer += Time.deltaTime;
            if (surplusTime <= 0f) //当打工结束时变更状态
            {
                WorkFinishCallBack();
            } else {
                WorkTimeSliderShow(surplusTime, textshowTimer);
                if (textshowTimer > .5f)
                    textshowTimer = 0f;
            }
        }
    }
//--------------------------------------以下为共用按钮事件-----------------------------------//
    //关闭按钮
    private void Close() {
        // Closes only if a press armed the click. The flag is cleared so one press triggers one
        // close.
        if (isCanExecuteClickEvent) {
            Close_1();
            isCanExecuteClickEvent = false;
        }
    }
    public void Close_1() {
        // Hides the panel without any click check. BiologySend calls it directly after a job
        // starts.
        gameObject.SetActive(false);
    }
//--------------------------------------当以下按钮没开启或锁住时回复按钮事件----------------------------//
    private void ChooseRewardItem(Button btn) {
        // Reward icons run no action on click. The handler only uses up the armed click; the
        // tooltip is driven by the press and release animations.
        if (isCanExecuteClickEvent) {
            isCanExecuteClickEvent = false;
        }
    }
//------------------------------------------------------------------------------------------//
//------------------------------------以下为个人点击代码--------------------------------// 

    //选择生物项，注意，index的值从0开始，而生物培育站生物为1开始
    private void ChooseBiologyItem(Button btn) {
        // The guide manager is told about the tap (step 115) only if a guide is active.
        if (isCanExecuteClickEvent) {
            if (BeginnerGuidanceManager2018.instance != null) {
                BeginnerGuidanceManager2018.instance.OnClickButton(115);
            }
            // The slot index comes from where the button's parent sits among its siblings, so the
            // order of the item objects in the hierarchy must match slots 0 to 3. The lookup in
            // dicBioItemOpenState below assumes that the index has an entry.
            int index = btn.transform.parent.GetSiblingIndex();
            if (biologyWorkDataBase.OpenState == 0) {//都没有开启时的UI状态
                smallAreaUI.SmallAreaSynopsis.text = "出现Bug,联系开发者阿杰";
            } else if (biologyWorkDataBase.WorkState == BiologyWorkState.NotWork) { //开启未打工时的UI状态
                // While idle, an unlocked slot opens the pet chooser, whose result comes back
                // through ChooseBiologyOkCallBack. While working, every slot only shows a hint.
                if (dicBioItemOpenState[index] == BiologyWorkState.NotOpen) {
                    WaitOpenHint.Instance.TextHint("未开启");
                } else {
                    BiologyWorkMgr2018.Instance.OpenChooseBio();
                }
            } else {//打工状态显示
                if (dicBioItemOpenState[index] == BiologyWorkState.NotOpen) {
                    WaitOpenHint.Instance.TextHint("未开启");
                } else {
                    WaitOpenHint.Instance.TextHint("打工中");
                }
            }
            isCanExecuteClickEvent = false;
        }
    }

//------------------------------------------以下为打工代码------------------------------------// 
    //派遣按钮
    private void BiologySend() {
        if (isCanExecuteClickEvent) {
            // A job needs at least one selected pet; with none, only a hint appears and nothing is
            // written.
            if (biologyWorkSelectedBio2018.BiologyNumber < 1) {
                WaitOpenHint.Instance.TextHint("至少派遣一个宠物");
            } else {
                threeToFour[0] = threeToFour[1] = threeToFour[2] = 0f;
                // Rewards are rolled now, at send time, and stored with the job, so collecting
                // later returns these numbers. Slots are filled in order 0 to 5 because slots 2 to
                // 4 write the carry-over that slot 5 reads. A locked material slot stores 0 and
                // adds no carry-over, because the array was just cleared.
                int[] rewardIndex = new int[6];//必须为6种，金币，经验，4个材料奖励
                for (int i = 0; i < 6; i++) { //最开始需要计算并保存相关数值（包括加成数值）必须是：金币，经验，4个计算项
                    if (i == 0 || i == 1) {
                        rewardIndex[i] = CalculationReward(biologyWorkSelectedBio2018, i);
                    } else { //直接计算出奖励数量，然后保存
                        if (mySmallArea2018.RewardItemOpenLevel[i] <= biologyWorkDataBase.Level) {
                            rewardIndex[i] = CalculationReward(biologyWorkSelectedBio2018, i);
                        } else {
                            rewardIndex[i] = 0;
                        }
                    }
                }
                // The database call takes exactly four pet IDs, so the selected keys are copied in
                // dictionary order and empty positions are filled with "0". Example: two pets give
                // [idA, idB, "0", "0"].
                string[] selectedBio = new string[4];
                int k = 0;
                foreach (string key in biologyWorkSelectedBio2018.DicSelectedBio.Keys) {
                    selectedBio[k] = key;
                    k++;
                }
                if (k < 4) { //为了方便后面更新0
                    for (int i = k; i < 4; i++) {
                        selectedBio[i] = "0";
                    }
                }
                // Rolls the skill bonus once at send time and saves it with the job, instead of
                // rolling it again at collection.
                int resultAdditional = GetAdditional(selectedBio);//获取结果增幅
                //以下数值不可缺少
                SqliteMethodImplementation.GetInstance().UpdateOneBioWork2018SmallArea_One(mySmallArea2018.SmallAreaID, BiologyWorkState.Working,
                    MyTools.GetCurrentTimeStamp(), selectedBio[0], selectedBio[1], selectedBio[2], selectedBio[3],
                    biologyWorkSelectedBio2018.Score, biologyWorkSelectedBio2018.RareProIncrement,
                    rewardIndex[0], rewardIndex[1], rewardIndex[2], rewardIndex[3], rewardIndex[4], rewardIndex[5], resultAdditional);

                // The record is read back so the local copy matches what was just saved. The timer
                // then restarts from the zone's full work time, the working layout is shown, and
                // the controller refreshes itself from the new state.
                biologyWorkDataBase = SqliteMethodImplementation.GetInstance().GetBioWork2018SmallArea_One(mySmallArea2018.SmallAreaID);//更新打工项每次打工重新加载以更新打工数据
                workTotalTime = mySmallArea2018.WorkTime;
                surplusTime = workTotalTime;
                WorkingUIShow();
                bioWorkAreaBtnCont.Init();
                isWorking = true;
                //派出的宠物状态变更
                for (int i = 0; i < selectedBio.Length; i++) {
                    // Only real IDs are marked as working; the "0" padding is skipped.
                    if (selectedBio[i] != "0" && selectedBio[i] != String.Empty) {
                        SqliteMethodImplementation.GetInstance().UpdateOneBiologyState(selectedBio[i], MyBiologyHomeBioState.Work.ToString());
                    }
                }
                Close_1();
            }
            isCanExecuteClickEvent = false;
        }
    }
    /// <summary>
    /// 获得结果加成,当前系统有bug，当参与派遣的宠物拥有同样加成可以同时生效，不叠加的bug
    /// </summary>
    /// <param name="biologyID"></param>
    /// <returns></returns>
    private int GetAdditional(string[] biologyID) {
        // Only pets with a skill whose event type is 2 and whose event ID equals this zone's ID
        // count. The first matching pet adds EffectProbability; each later one adds
        // EffectProbabilityOther. The bonus is the largest EffectNumber among them. Example:
        // chances 100 and 50 with numbers 20 and 30 give a chance of 150 and a bonus of 30.
        int probability = 0;
        int number = 0;
        for (int i = 0; i < biologyID.Length; i++) {
            if (biologyID[i] == "0")
                continue;
            // Every non-"0" ID is loaded from the database one at a time.
            MyBiologyHome myBiologyHome = SqliteMethodImplementation.GetInstance().GetOneMyBiologyHomeBio(biologyID[i]);
            if (myBiologyHome.SkillID > 0) {
                MyBiologySkill myBiologySkill = MyDictionary.dicMyBiologySkill[myBiologyHome.SkillID];
                if (myBiologySkill.SkillEventType == 2 && myBiologySkill.SkillEventID == mySmallArea2018.SmallAreaID) {//小分区ID（打工技能加成有期效限制）
                    if (probability == 0)
                        probability += myBiologySkill.EffectProbability;
                    else
                        probability += myBiologySkill.EffectProbabilityOther;
                    if (number < myBiologySkill.EffectNumber) {
                        number = myBiologySkill.EffectNumber;
                    }
                }
            }
        }
        // With no matching skill there is no chance, and no random number is drawn.
        if (probability == 0)
            return 0;
        //---随机数算概率---
        int x = MyTools.GetNewNumber(1000); //随机在1-1000出现的数，1000数越大概率越小,更精确，精度过大，没有意义
        if (x < probability) { //如果把配置数值写小，说是10，那这里建议写大点数，如1000
            return number;
        } else {
            return 0;
        }
    }
    /// <summary>
    /// 筛选计算奖励
    /// </summary>
    /// <param name="biologyWorkSelectedBio2018">派遣生物信息（数量，属性之和分数，稀有度提升）</param>
    /// <param name="index">奖励类型（金币，经验，3个材料，1个装备）</param>
    /// <returns></returns>
    private int CalculationReward(BiologyWorkSelectedBio2018 biologyWorkSelectedBio2018, int index) {
        // Score divided by the zone's AttributeD_value gives a multiplier, and ProSelfIncrement
        // (in thousandths) scales it into a percentage bonus. Example: score 200, D value 100 and
        // ProSelfIncrement 50 give d_value 2 and proSelf 0.1.
        float score = biologyWorkSelectedBio2018.Score;
        int biologyNum = biologyWorkSelectedBio2018.BiologyNumber;
        int rareProIncrement = biologyWorkSelectedBio2018.RareProIncrement;
        float d_value = score == 0 ? 0 : score / mySmallArea2018.AttributeD_value;
        float proSelf = d_value * (mySmallArea2018.ProSelfIncrement / 1000f);
        // Gold and experience never roll; they are the base amount times (1 + proSelf +
        // rarity/1000). Example: base 1000, proSelf 0.1 and rarity 30 give Convert.ToInt32(1130) =
        // 1130. Convert.ToInt32 rounds to the nearest whole number, and halves go to the even one.
        if (index == 0) {//金币
            return Convert.ToInt32(mySmallArea2018.GoldRewardNumber * (1f + proSelf + (rareProIncrement / 1000f)));
        } else if (index == 1) {//经验
            return Convert.ToInt32(mySmallArea2018.ExpRewardNumber * (1f + proSelf + (rareProIncrement / 1000f)));
        } else {//材料奖励
            // The amount range grows with the pet count. Example: a base of 1, an add of 2 and 3
            // pets give the range 1 to 7.
            int basicsNum = mySmallArea2018.DicReward[index].RewardMaterialBasicsNum;
            int num = basicsNum + biologyNum * mySmallArea2018.DicReward[index].RewardMaterialAddNum;
            // Chance in thousandths is scaled by proSelf, the rarity bonus is added and the sum is
            // divided by 1000. Example: 900 × 1.1 + 30 = 1020, giving 1.02.
            float probability = (mySmallArea2018.DicReward[index].RewardMaterialPro * (1f + proSelf) + rareProIncrement) / 1000f;
            // Slot 5 adds the carry-over from slots 2 to 4. Each of those slots stores (chance -
            // 1) × threeToFourProportion when its chance is above 1, so 1.02 with a ratio of 0.5
            // adds 0.01 to slot 5. This relies on slots 2 to 4 being computed earlier in the same
            // pass.
            if (index == 5) {//装备掉落概率
                for (int i = 0; i < threeToFour.Length; i++) {
                    probability += threeToFour[i];
                }
            } else {
                if (probability > 1f) {
                    threeToFour[index - 2] = (probability - 1f) * threeToFourProportion;
                } else {
                    threeToFour[index - 2] = 0f;
                }
            }
            // The chance becomes a whole percent. At 100 or more the drop is certain, and at 0 or
            // less it is 0. Random.Range with int arguments excludes its upper bound, so num + 1
            // makes num itself a possible result.
            int probabilityNew = Convert.ToInt32(probability * 100f);
            if (probabilityNew >= 100) {
                int numberNew = UnityEngine.Random.Range(basicsNum, num + 1);
                numberNew = Mathf.Clamp(numberNew, basicsNum, num);
                return numberNew;
            } else if (probabilityNew <= 0) {
                return 0;
            } else {
                // Example: a 0.456 chance becomes 46, and any draw from 0 to 460 out of 0 to 999
                // drops, which is 461 in 1000. The drop amount is then uniform over the range.
                int x = UnityEngine.Random.Range(0, 1000); //0-999 
                if (x <= probabilityNew * 10) {//1000数越大精度越高
                    int numberNew = UnityEngine.Random.Range(basicsNum, num + 1);
                    numberNew = Mathf.Clamp(numberNew, basicsNum, num);
                    return numberNew;
                } else {
                    return 0;
                }
            }
        }
    }

//------------------------------------------以下为定制按钮事件------------------------------// 
    //完成按钮:这个按钮是马上完成，他走的工作流程跟随派遣的流程
    public void CompletedImmediately() { //立即完成
        // Does nothing unless the player can pay diamondNum, which was last computed from the
        // seconds left.
        if (isCanExecuteClickEvent) {
            if (MyTools.ExpendDiamond(diamondNum)) {
                // Setting the timer just above zero lets the next Update end the job through the
                // normal WorkFinishCallBack path. The controller gets the same value so it
                // finishes too.
                surplusTime = 0.001f;
                bioWorkAreaBtnCont.SurplusTime = 0.001f;
                ShowModule.Instance.Buy(GaEventType.GemCost_Work,1, diamondNum);
                //更新打工开始时间
                SqliteMethodImplementation.GetInstance().UpdateBioWork2018SmallAreaStartTime_One(mySmallArea2018.SmallAreaID);
                // The start time is rewritten in the database, and the record is read back and
                // shared with the controller so both hold the same data.
                biologyWorkDataBase = SqliteMethodImplementation.GetInstance().GetBioWork2018SmallArea_One(mySmallArea2018.SmallAreaID);//再次赋值，保证数据的准确性
                bioWorkAreaBtnCont.biologyWorkDataBase = biologyWorkDataBase;
            }
            isCanExecuteClickEvent = false;
        }
    }

    //收获按钮
    public void HarvestButton() {
        if (isCanExecuteClickEvent) {
            // Collection is handed to the manager together with this zone's record, config and
            // controller. The rewards it grants are the ones stored by BiologySend.
            BiologyWorkMgr2018.Instance.HarvestSmallArea(biologyWorkDataBase, mySmallArea2018, bioWorkAreaBtnCont,true);
            isCanExecuteClickEvent = false;
        }
    }

    //--------------------------------------------以下为通用需要的按钮事件动画----------------------------------//
    //当按钮按下时播放动画
    GameObject currentDownGo;
    /// <summary>
    /// Armed on pointer down. It is cleared by an exit, a second finger, a drag of 50 units or any
    /// handled click. Click handlers run only while it is true, so releasing outside the button or
    /// after scrolling does nothing.
    /// </summary>
    private bool isCanExecuteClickEvent;//当前按钮的点和抬起是否相应挂钩，比如当按钮按下后，滑动到界面外抬起，按钮相应的点击事件将不会触发
    float scrollView_X_MoveDiatance;
    float scrollView_Y_MoveDiatance;
    /// <summary>
    /// Presses during a multi-touch are ignored. The press remembers its button so Update and
    /// release can restore that button later. Every button except GrayBackground plays a click
    /// sound.
    /// </summary>
    private void ButtonDownEvent(GameObject go) {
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
    /// True between a press and the first release, exit or cancel, so the release animation plays
    /// once per press.
    /// </summary>
    bool isCanPlayUpAnim = true;
    /// <summary>
    /// Release plays the up animation but keeps the click armed, because onClick fires after
    /// pointer up and still needs the flag.
    /// </summary>
    private void ButtonUpEvent(GameObject go) {
        if (isCanPlayUpAnim) {
            ButtonUpAnim(currentDownGo);
            isCanPlayUpAnim = false;
        }
    }

    //当按钮抬起时播放动画
    private void ButtonExitEvent(GameObject go) {
        // Leaving the button disarms the click as well, so dragging off and releasing does
        // nothing.
        if (isCanPlayUpAnim) {
            ButtonUpAnim(currentDownGo);
            isCanPlayUpAnim = false;
            isCanExecuteClickEvent = false;
        }
    }

    //添加按钮按压事件
    private void AddDownUpAndExitEvent(Button button) {
        // All three hooks go through the same EventTriggerListener instance on the button's
        // GameObject.
        EventTriggerListener.Get(button.gameObject).onDown = ButtonDownEvent;
        EventTriggerListener.Get(button.gameObject).onUp = ButtonUpEvent;
        EventTriggerListener.Get(button.gameObject).onExit = ButtonExitEvent;
    }

    /// <summary>
    /// CloseButton gets no press visual. The three action buttons swap child 0 for child 1 as their
    /// pressed look. MaterialImage opens the reward tooltip. Any Animation component plays the
    /// shared press clip.
    /// </summary>
    private void ButtonDownAnim(GameObject go) {
        if (go.name.Equals("CloseButton")) {
            return;
        } else if (go.name.Equals("BiologySendButton") || go.name.Equals("HarvestButton") || go.name.Equals("CompletedImmediatelyButton")) {
            go.transform.GetChild(0).gameObject.SetActive(false);
            go.transform.GetChild(1).gameObject.SetActive(true);
        }
        if (go.name.Equals("MaterialImage")) {
            HintInformationShow(go);
        }
        Animation anim = go.transform.GetComponent<Animation>();
        if (anim != null) {
            anim.Play("ButtonOnclickDown");
        }
    }
    /// <summary>
    /// The release mirrors the press. It returns at once if no button has been pressed yet, because
    /// Update may call it with a null currentDownGo.
    /// </summary>
    private void ButtonUpAnim(GameObject go) {
        if (go == null)
            return;
        if (go.name.Equals("CloseButton")) {
            return;
        } else if (go.name.Equals("BiologySendButton") || go.name.Equals("HarvestButton") || go.name.Equals("CompletedImmediatelyButton")) {
            go.transform.GetChild(0).gameObject.SetActive(true);
            go.transform.GetChild(1).gameObject.SetActive(false);
        }
        if (go.name.Equals("MaterialImage")) {
            HintInformationHide();
        }
        Animation anim = go.transform.GetComponent<Animation>();
        if (anim != null) {
            anim.Play("ButtonOnclickUp");
        }
    }
    //显示按钮信息
    private void HintInformationShow(GameObject go) {
        // The reward slot comes from the icon parent's sibling index: 0 shows currency 1, 1 shows
        // currency 3, and 2 to 5 show that slot's material name and description.
        int index = go.transform.parent.GetSiblingIndex();
        if (index == 0) {//金币
            AllInformationPrompt2018.Instance.HintInformationShow(go.transform, MyDictionary.dicLanguageTable[MyDictionary.dicMyCurrency[1].NameLangID][MyData.LanguageID],
                MyDictionary.dicLanguageTable[MyDictionary.dicMyCurrency[1].UseDescriptionLangID][MyData.LanguageID], 60, 100, -100,1f);
        } else if (index == 1) {
            AllInformationPrompt2018.Instance.HintInformationShow(go.transform, MyDictionary.dicLanguageTable[MyDictionary.dicMyCurrency[3].NameLangID][MyData.LanguageID],
                MyDictionary.dicLanguageTable[MyDictionary.dicMyCurrency[3].UseDescriptionLangID][MyData.LanguageID], 60, 100, -100, 1f);
        } else {
            AllInformationPrompt2018.Instance.HintInformationShow(go.transform, MyDictionary.dicLanguageTable[mySmallArea2018.DicReward[index].Material.MaterialNameID][MyData.LanguageID],
                MyDictionary.dicLanguageTable[mySmallArea2018.DicReward[index].Material.MaterialDescription][MyData.LanguageID], 60,100,-100, 1f);
        }
    }
    //隐藏按钮信息
    private void HintInformationHide() {
        AllInformationPrompt2018.Instance.HintInformationHide();
    }

//--------------------------------------以下为显示UI状态方法-------------------------------------//
    //没开始打工状态
    private void NotWorkUIShow() {
        // Idle state clears the current values, so gold and experience show base amounts and
        // materials show their base ranges. Only the send button is visible, and the time bar is
        // collapsed to zero size.
        currentD_Value = 0f;
        currentBiologyNum = 0;
        currentRareProIncrement = 0;
        smallAreaUI.BiologySendButton.gameObject.SetActive(true);
        smallAreaUI.HarvestButton.gameObject.SetActive(false);
        smallAreaUI.CompletedImmediatelyButton.gameObject.SetActive(false);
        smallAreaUI.SurplusTimeSlider.sizeDelta = Vector2.zero;
        smallAreaUI.SmallStateHint.text = MyDictionary.dicLanguageTable["BioWorkRecruiting"][MyData.LanguageID];//招募生物;
        smallAreaUI.SurplusWorkTime.text = MyDictionary.dicLanguageTable["WorkingHours"][MyData.LanguageID] + " " + MyTools.CountDown_OneBlank(workTotalTime);//工作时长
        //各个奖励、打工项开启未开启状态区分
        RewardAndBioItemShowDistinguish();
    }
    //打工中和打工完成显示,显示各个宠物项
    private void WorkUIShow() {
        // The working layouts use the values stored with the job, so the numbers shown match what
        // was rolled at send time. The choice between running and finished follows the
        // controller's IsWorking, not the local flag.
        currentD_Value = biologyWorkDataBase.AttributeD_Value;
        currentBiologyNum = biologyWorkDataBase.DicMyBiologyHomeBio.Count;//派出几个生物
        currentRareProIncrement = biologyWorkDataBase.RareProIncrement;//稀有度总提升
        if (bioWorkAreaBtnCont.IsWorking) {
            WorkingUIShow();
        } else {
            WorkedUIShow();
        }
        //各个奖励、打工项开启未开启状态区分
        RewardAndBioItemShowDistinguish();
    }
    //打工中
    private void WorkingUIShow() {
        // The instant-finish button is the only action while the job runs. The diamond cost is
        // taken from the whole seconds left and written into every diamond label.
        smallAreaUI.BiologySendButton.gameObject.SetActive(false);
        smallAreaUI.HarvestButton.gameObject.SetActive(false);
        smallAreaUI.CompletedImmediatelyButton.gameObject.SetActive(true);
        smallAreaUI.SmallStateHint.text = MyDictionary.dicLanguageTable["BuildChooseBiology_Working"][MyData.LanguageID];
        smallAreaUI.SurplusWorkTime.text = str_Remaining + MyTools.CountDown_OneBlank((int)surplusTime);
        diamondNum = MyTools.AccelerateDiamond((int)surplusTime);
        for (int i = 0; i < smallAreaUI.DiamondNumber.Length; i++) {
            smallAreaUI.DiamondNumber[i].text = diamondNum.ToString();
        }
        WorkTimeSliderShow(surplusTime, textshowTimer);
    }
    //打工结束
    private void WorkedUIShow() {
        // Finished layout: only the harvest button is visible, and the time bar is drawn at full
        // size.
        smallAreaUI.BiologySendButton.gameObject.SetActive(false);
        smallAreaUI.HarvestButton.gameObject.SetActive(true);
        smallAreaUI.CompletedImmediatelyButton.gameObject.SetActive(false);
        smallAreaUI.SmallStateHint.text = MyDictionary.dicLanguageTable["BioWorkCompleted"][MyData.LanguageID];//打工完成
        smallAreaUI.SurplusTimeSlider.sizeDelta = timeSliderMaxSizeDelta;
        smallAreaUI.SurplusWorkTime.text = str_BiologyReturn;//生物归队
    }
    //打工完成事件回调
    private void WorkFinishCallBack() {
        // Clearing isWorking stops the countdown in Update, so this runs once per job.
        surplusTime = 0f;
        isWorking = false;
        WorkedUIShow();
    }
    //金币经验开启(前两个奖励默认开启，数据要求要配置好)
    private void BasicRewardItemOpen(int i) {
        // Gold and experience show an amount but no chance bar or chance text, because they always
        // drop.
        smallAreaUI.DicWorkRewardItemUI[i].OpenBg.gameObject.SetActive(true);
        smallAreaUI.DicWorkRewardItemUI[i].MaterialImageTrans.gameObject.SetActive(true);
        smallAreaUI.DicWorkRewardItemUI[i].NotOpenBg.gameObject.SetActive(false);
        smallAreaUI.DicWorkRewardItemUI[i].ProbabilitySlider.gameObject.SetActive(false);
        smallAreaUI.DicWorkRewardItemUI[i].Number.gameObject.SetActive(true);
        smallAreaUI.DicWorkRewardItemUI[i].ProbabilityText.gameObject.SetActive(false);
        smallAreaUI.DicWorkRewardItemUI[i].OpenHint.gameObject.SetActive(false);
    }
    //奖励项开启
    private void RewardItemOpen(int i) {
        // Unlocked material slots show the material's sprite plus its amount and chance.
        smallAreaUI.DicWorkRewardItemUI[i].MaterialImage.sprite = MyPoolManager.instance.GetSprite(mySmallArea2018.DicReward[i].Material.MaterialPic);
        smallAreaUI.DicWorkRewardItemUI[i].OpenBg.gameObject.SetActive(true);
        smallAreaUI.DicWorkRewardItemUI[i].MaterialImageTrans.gameObject.SetActive(true);
        smallAreaUI.DicWorkRewardItemUI[i].NotOpenBg.gameObject.SetActive(false);
        smallAreaUI.DicWorkRewardItemUI[i].ProbabilitySlider.gameObject.SetActive(true);
        smallAreaUI.DicWorkRewardItemUI[i].Number.gameObject.SetActive(true);
        smallAreaUI.DicWorkRewardItemUI[i].ProbabilityText.gameObject.SetActive(true);
        smallAreaUI.DicWorkRewardItemUI[i].OpenHint.gameObject.SetActive(false);
    }
    //奖励项没开启
    private void RewardItemNotOpen(int i) {
        // Locked slots use the material sprite name with "_0" appended and show the unlock level
        // in place of the amount and chance.
        smallAreaUI.DicWorkRewardItemUI[i].MaterialImage.sprite = MyPoolManager.instance.GetSprite(mySmallArea2018.DicReward[i].Material.MaterialPic + "_0");
        smallAreaUI.DicWorkRewardItemUI[i].OpenBg.gameObject.SetActive(true);
        smallAreaUI.DicWorkRewardItemUI[i].MaterialImageTrans.gameObject.SetActive(true);
        smallAreaUI.DicWorkRewardItemUI[i].NotOpenBg.gameObject.SetActive(false);
        smallAreaUI.DicWorkRewardItemUI[i].ProbabilitySlider.gameObject.SetActive(false);
        smallAreaUI.DicWorkRewardItemUI[i].Number.gameObject.SetActive(false);
        smallAreaUI.DicWorkRewardItemUI[i].ProbabilityText.gameObject.SetActive(false);
        // Level word first for language 0, number first for all others, as in the proficiency
        // text.
        if (MyData.LanguageID == 0)
            smallAreaUI.DicWorkRewardItemUI[i].OpenHint.text = MyDictionary.dicLanguageTable["LevelState"][MyData.LanguageID] + mySmallArea2018.RewardItemOpenLevel[i] + MyDictionary.dicLanguageTable["ToOpenUp"][MyData.LanguageID];
        else
            smallAreaUI.DicWorkRewardItemUI[i].OpenHint.text = mySmallArea2018.RewardItemOpenLevel[i] + MyDictionary.dicLanguageTable["LevelState"][MyData.LanguageID] + MyDictionary.dicLanguageTable["ToOpenUp"][MyData.LanguageID];
        smallAreaUI.DicWorkRewardItemUI[i].OpenHint.gameObject.SetActive(true);
    }

    //显示金币或经验数量
    private void RewardItemGoldOrExpNumberShow(int i, float currentAttD_value, int rareProIncrement) {//rareProIncrement为0当为空时
        // Same formula as CalculationReward for gold and experience, so the displayed amount
        // equals the stored reward for the same inputs.
        float d_value = currentAttD_value == 0 ? 0 : currentAttD_value / mySmallArea2018.AttributeD_value;
        float proSelf = d_value * (mySmallArea2018.ProSelfIncrement / 1000f);
        if (i == 0) {
            smallAreaUI.DicWorkRewardItemUI[i].Number.text = Convert.ToInt32(mySmallArea2018.GoldRewardNumber * (1f + proSelf + (rareProIncrement / 1000f))).ToString();
        } else if (i == 1) {
            smallAreaUI.DicWorkRewardItemUI[i].Number.text = Convert.ToInt32(mySmallArea2018.ExpRewardNumber * (1f + proSelf + (rareProIncrement / 1000f))).ToString();
        }
    }
    //显示材料数量
    private void RewardItemMaterialNumberShow(int i, float currentAttD_value, int biologyNumber, int rareProIncrement) {
        // Shows the min-max amount range and a chance. The chance is rounded to a whole percent by
        // dividing the thousandths by 10 and then by 100. Example: 1020 becomes 102 and then 1.02.
        float d_value = currentAttD_value == 0 ? 0 : currentAttD_value / mySmallArea2018.AttributeD_value;
        int basicsNum = mySmallArea2018.DicReward[i].RewardMaterialBasicsNum;
        int num = basicsNum + biologyNumber * mySmallArea2018.DicReward[i].RewardMaterialAddNum;
        smallAreaUI.DicWorkRewardItemUI[i].Number.text = basicsNum + "-" + num;
        float proSelf = d_value * (mySmallArea2018.ProSelfIncrement / 1000f);
        int probabilitiy = Convert.ToInt32((mySmallArea2018.DicReward[i].RewardMaterialPro * (1f + proSelf) + rareProIncrement)/10f);//15607===>1560.7
        float probabilitiyTo100 = probabilitiy / 100f;
        // Carry-over works as in CalculationReward: slots 2 to 4 store their excess, and slot 5
        // adds them up, so callers must go through slots in order 2 to 5.
        if (i == 5) {
            for (int k = 0; k < threeToFour.Length; k++) {
                probabilitiyTo100 += threeToFour[k];
            }
        } else {
            if (probabilitiyTo100 > 1f) {
                threeToFour[i - 2] = (probabilitiyTo100 - 1f) * threeToFourProportion;
            } else {
                threeToFour[i - 2] = 0f;
            }
        }
        // The value is clamped only for display, after the carry-over has been stored, so 1.02
        // shows as 100% and a full bar.
        probabilitiyTo100 = Mathf.Clamp(probabilitiyTo100, 0f, 1f);
        smallAreaUI.DicWorkRewardItemUI[i].ProbabilityText.text = probabilitiyTo100 * 100 + "%";
        smallAreaUI.DicWorkRewardItemUI[i].Slider.fillAmount = probabilitiyTo100;
    }
    //生物打工项未开始
    private void BioItemNotOpen(int i) {
        // Locked pet slots show a lock and the unlock level and hide any pet model.
        smallAreaUI.DicWorkBiologyItemUI[i].NotOpenBg.gameObject.SetActive(true);
        smallAreaUI.DicWorkBiologyItemUI[i].OpenBg.gameObject.SetActive(false);
        smallAreaUI.DicWorkBiologyItemUI[i].AddImage.gameObject.SetActive(false);
        smallAreaUI.DicWorkBiologyItemUI[i].LockImage.gameObject.SetActive(true);
        smallAreaUI.DicWorkBiologyItemUI[i].BiologyPoint.gameObject.SetActive(false);
        smallAreaUI.DicWorkBiologyItemUI[i].OpenHint.gameObject.SetActive(true);
        if (MyData.LanguageID == 0)
            smallAreaUI.DicWorkBiologyItemUI[i].OpenHint.text = MyDictionary.dicLanguageTable["LevelState"][MyData.LanguageID] + mySmallArea2018.BioItemOpenLevel[i] + " " + MyDictionary.dicLanguageTable["ToOpenUp"][MyData.LanguageID];
        else
            smallAreaUI.DicWorkBiologyItemUI[i].OpenHint.text = mySmallArea2018.BioItemOpenLevel[i] + MyDictionary.dicLanguageTable["LevelState"][MyData.LanguageID] + " " + MyDictionary.dicLanguageTable["ToOpenUp"][MyData.LanguageID];
    }
    //生物打工项开启
    private void BioItemOpen(int i) {
        // Unlocked slots show the pet saved in the work record for this slot, or a "+" when the
        // stored ID is null or "0".
        smallAreaUI.DicWorkBiologyItemUI[i].NotOpenBg.gameObject.SetActive(false);
        smallAreaUI.DicWorkBiologyItemUI[i].OpenBg.gameObject.SetActive(true);
        smallAreaUI.DicWorkBiologyItemUI[i].LockImage.gameObject.SetActive(false);
        smallAreaUI.DicWorkBiologyItemUI[i].OpenHint.gameObject.SetActive(false);
        //生物添加
        string key = biologyWorkDataBase.DicBioItemBioID[i]; //数据库保存的都是按照索引（1....4）字段的，键也是一样
        // The pet model is fetched from the record's pet dictionary by the same ID, so that
        // dictionary must contain every non-"0" ID in the slots.
        if (key != null && !key.Equals("0")) { //生物数据为有数据且不为"0"
            smallAreaUI.DicWorkBiologyItemUI[i].AddImage.gameObject.SetActive(false);
            BiologyItemAddBio(i, biologyWorkDataBase.DicMyBiologyHomeBio[key]);
        } else {
            smallAreaUI.DicWorkBiologyItemUI[i].AddImage.gameObject.SetActive(true);//如果没数据则显示"+"按钮
            smallAreaUI.DicWorkBiologyItemUI[i].BiologyPoint.gameObject.SetActive(false);//生物节点隐藏
        }
    }
    /// <summary>
    /// Stops any earlier count animation before starting a new one, so two coroutines do not step
    /// currentD_Value at once.
    /// </summary>
    private void UpdateRewardNumberShow(BiologyWorkSelectedBio2018 biologyWorkSelectedBio2018) {
        try {
            StopCoroutine("UpdateRewardNumber");
        } catch (Exception) {
            throw;
        }
        StartCoroutine(UpdateRewardNumber(biologyWorkSelectedBio2018));
    }
    IEnumerator UpdateRewardNumber(BiologyWorkSelectedBio2018 biologyWorkSelectedBio2018) {
        // The target is the selection's Score, and the reward formulas divide it by the zone's D
        // value. Pet count and rarity take effect at once; only the score is animated.
        float targetD_Value = biologyWorkSelectedBio2018.Score;
        int biologyNum = biologyWorkSelectedBio2018.BiologyNumber;
        int rareProIncrement = biologyWorkSelectedBio2018.RareProIncrement;
        float changeNum = 0f;
        // Step size depends on the gap. Below 4, time is 5 × gap, so each step is 0.2. From 4 up,
        // time is capped at 20, so the gap is covered in 20 steps. Example: a gap of 2 takes 10
        // steps of 0.02 s, and a gap of 100 takes 20 steps of 5. The 0.0001 floor avoids dividing
        // by zero.
        float d_value = Mathf.Abs(targetD_Value - currentD_Value);
        float time = Mathf.Clamp(d_value * 5f, 0.0001f, 20f);
        changeNum = d_value / time;
        if (currentD_Value < targetD_Value) {//D值变大
            // Each step waits 0.02 s and then moves toward the target, clamping so it never
            // overshoots. The loop ends exactly on the target.
            while (currentD_Value < targetD_Value) {
                yield return new WaitForSeconds(0.02f);
                currentD_Value += changeNum;
                if (currentD_Value > targetD_Value) {
                    currentD_Value = targetD_Value;
                }
                for (int i = 0; i < 6; i++) {
                    if (i == 0 || i == 1) {
                        RewardItemGoldOrExpNumberShow(i, currentD_Value, rareProIncrement);
                    } else {
                        RewardItemMaterialNumberShow(i, currentD_Value, biologyNum, rareProIncrement);
                    }
                }
            }
        } else if (currentD_Value > targetD_Value) {//D值变小
            while (currentD_Value > targetD_Value) {
                yield return new WaitForSeconds(0.02f);
                currentD_Value -= changeNum;
                if (currentD_Value < targetD_Value) {
                    currentD_Value = targetD_Value;
                }
                for (int i = 0; i < 6; i++) {
                    if (i == 0 || i == 1) {
                        RewardItemGoldOrExpNumberShow(i, currentD_Value, rareProIncrement);
                    } else {
                        RewardItemMaterialNumberShow(i, currentD_Value, biologyNum, rareProIncrement);
                    }
                }
            }
        } else {
            // With no change in score, all six slots are still redrawn once, because pet count or
            // rarity may have changed.
            for (int i = 0; i < 6; i++) {
                if (i == 0 || i == 1) {
                    RewardItemGoldOrExpNumberShow(i, currentD_Value, rareProIncrement);
                } else {
                    RewardItemMaterialNumberShow(i, currentD_Value, biologyNum, rareProIncrement);
                }
            }
            yield return new WaitForSeconds(0.02f);
        }
    }

    //选择生物界面返回信息
    public void ChooseBiologyOkCallBack(BiologyWorkSelectedBio2018 _biologyWorkSelectedBio2018) {
        // Builds a new selection instead of keeping the chooser's object, so later edits on either
        // side do not change the other. The carry-over is cleared for the upcoming display pass.
        threeToFour[0] = threeToFour[1] = threeToFour[2] = 0f;
        biologyWorkSelectedBio2018 = new BiologyWorkSelectedBio2018();//选完生物后在初始化
        biologyWorkSelectedBio2018.Score = _biologyWorkSelectedBio2018.Score;//计算全局数值（包括：总D值，材料奖励概率值）
        biologyWorkSelectedBio2018.BiologyNumber = _biologyWorkSelectedBio2018.BiologyNumber;
        foreach (string key in _biologyWorkSelectedBio2018.DicSelectedBio.Keys) {
            MyBiologyHome m = _biologyWorkSelectedBio2018.DicSelectedBio[key]; //生物数据（我的生物）
            biologyWorkSelectedBio2018.DicSelectedBio.Add(key, m);//赋值，不然锁引用导致计数错误。不用保护，刚这样赋值过，一定不会冲突
            // Each pet's rarity indexes the zone's bonus table, and the bonuses add up. Example:
            // entries of 10 and 20 for two pets give 30, which adds 0.03 to the reward
            // multipliers.
            biologyWorkSelectedBio2018.RareProIncrement += mySmallArea2018.RareProIncrement[m.Rare];//根据派出生物的稀有度计算材料概率提升
        }
        // Selected pets fill slots from 0 in dictionary order. The remaining slots hide the model
        // and show "+" only when they are unlocked.
        int s = 0;
        if (biologyWorkSelectedBio2018.BiologyNumber > 0) {
            foreach (string key in biologyWorkSelectedBio2018.DicSelectedBio.Keys) {
                BiologyItemAddBio(s, biologyWorkSelectedBio2018.DicSelectedBio[key]);
                s++;
            }
            if (s < 3) {
                for (int i = s; i < 4; i++) { //未派遣生物的已开启打工项显示加号
                    smallAreaUI.DicWorkBiologyItemUI[i].BiologyPoint.gameObject.SetActive(false);
                    if (mySmallArea2018.BioItemOpenLevel[i] <= biologyWorkDataBase.Level) {
                        smallAreaUI.DicWorkBiologyItemUI[i].AddImage.gameObject.SetActive(true);
                    }
                }
            }
        } else { //最后一个生物被取消时，生物全部不显示
            // With nothing selected, every model is hidden and each unlocked slot shows "+".
            for (int i = 0; i < 4; i++) {
                smallAreaUI.DicWorkBiologyItemUI[i].BiologyPoint.gameObject.SetActive(false);
                if (mySmallArea2018.BioItemOpenLevel[i] <= biologyWorkDataBase.Level) {
                    smallAreaUI.DicWorkBiologyItemUI[i].AddImage.gameObject.SetActive(true);
                }
            }
        }
        //计算每个宠物属性数值之和，计算对应的奖励数值，并显示在对应的数字栏上
        //显示对应数字
        UpdateRewardNumberShow(biologyWorkSelectedBio2018);
    }
    //生物添加(生物添加位置选择)
    private Transform BiologyItemAddBio(int i, MyBiologyHome mybioHomeBio) {
        // BoneID 0 uses the humanoid anchor, and any other BoneID uses the four-legged anchor; the
        // unused anchor is hidden. An existing model under the anchor is reused, and extra
        // children are destroyed so only one model remains.
        smallAreaUI.DicWorkBiologyItemUI[i].BiologyPoint.gameObject.SetActive(true);
        Transform go;
        if (mybioHomeBio.BoneID == 0) {
            int childCount = smallAreaUI.DicWorkBiologyItemUI[i].Humanoid_Point.childCount;
            if (childCount > 0) {
                go = smallAreaUI.DicWorkBiologyItemUI[i].Humanoid_Point.GetChild(0);
                if (childCount > 1) { //说明对象池出问题,打工界面生物显示太多
                    for (int k = childCount - 1; k > 0; k--) {
                        Destroy(smallAreaUI.DicWorkBiologyItemUI[i].Humanoid_Point.GetChild(k).gameObject);
                    }
                }
            } else {
                // When the anchor is empty, a model is fetched from the pool by the prefab mapped
                // to this BoneID and placed under the anchor.
                go = MyPoolManager.instance.GetGameObj(MyData.imageBio[mybioHomeBio.BoneID], smallAreaUI.DicWorkBiologyItemUI[i].Humanoid_Point).transform;
            }
            // Applies the pet's parts to the model. The humanoid and four-legged branches pass
            // different factors, .5 and .53.
            MyTools.ChangCloth_Image(go, mybioHomeBio.PartsID, .5f);
            smallAreaUI.DicWorkBiologyItemUI[i].Humanoid_Point.gameObject.SetActive(true);
            smallAreaUI.DicWorkBiologyItemUI[i].FourFoot_Point.gameObject.SetActive(false);
        } else {
            int childCount = smallAreaUI.DicWorkBiologyItemUI[i].FourFoot_Point.childCount;
            if (childCount > 0) {
                go = smallAreaUI.DicWorkBiologyItemUI[i].FourFoot_Point.GetChild(0);
                if (childCount > 1) { //说明对象池出问题,打工界面生物显示太多
                    for (int k = childCount - 1; k > 0; k--) {
                        Destroy(smallAreaUI.DicWorkBiologyItemUI[i].FourFoot_Point.GetChild(k).gameObject);
                    }
                }
            } else {
                go = MyPoolManager.instance.GetGameObj(MyData.imageBio[mybioHomeBio.BoneID], smallAreaUI.DicWorkBiologyItemUI[i].FourFoot_Point).transform;
            }
            MyTools.ChangCloth_Image(go, mybioHomeBio.PartsID, .53f);
            smallAreaUI.DicWorkBiologyItemUI[i].Humanoid_Point.gameObject.SetActive(false);
            smallAreaUI.DicWorkBiologyItemUI[i].FourFoot_Point.gameObject.SetActive(true);
        }
        smallAreaUI.DicWorkBiologyItemUI[i].AddImage.gameObject.SetActive(false);//加号隐藏
        return go;
    }
    //打工历练进度条
    Vector2 numberSliderMaxSizeDelta = new Vector2(640f, 53f);
    /// <summary>
    /// Redraws the upgrade progress bar against its full size of 640×53.
    /// </summary>
    private void WorkNumberSliderShow(float percentage) {
        Vector2 v2 = MyTools.ChangeSlider(numberSliderMaxSizeDelta, percentage, 10f, 0.4f);
        smallAreaUI.WorkNumberSlider.sizeDelta = v2;
    }
    //时间进度条界面（数据，时间，手动刷新）
    int workTotalTime = 1;//总时间
    /// <summary>
    /// Full size of the time bar. The finished layout sets it directly, and WorkTimeSliderShow
    /// scales it by elapsed time.
    /// </summary>
    Vector2 timeSliderMaxSizeDelta = new Vector2(690f, 53f);
    private void WorkTimeSliderShow(float _surplusTime, float refreshTimer) {
        // Example: 600 s total with 150 s left fills the bar to 0.75. The clamp keeps it between
        // empty and full if the remaining time exceeds the total or goes below zero.
        float percentage = 1f - (_surplusTime / workTotalTime);//经过时间在总时间百分比
        percentage = Mathf.Clamp(percentage, 0f, 1f);
        Vector2 v2 = MyTools.ChangeSlider(timeSliderMaxSizeDelta, percentage, 10f, 0.4f);
        smallAreaUI.SurplusTimeSlider.sizeDelta = v2;
        // The text and diamond cost change only on the half-second refresh. The text shows seconds
        // + 1 truncated, so 149.3 s reads as 150 and the display does not reach 0 until the job
        // ends.
        if (refreshTimer >= 0.5f) {
            smallAreaUI.SurplusWorkTime.text = str_Remaining + MyTools.CountDown_NoneBlank((int)(_surplusTime + 1));
            // Diamond labels are rewritten only when the cost changes.
            if (diamondNum != MyTools.AccelerateDiamond((int)_surplusTime)) {
                diamondNum = MyTools.AccelerateDiamond((int)_surplusTime);
                for (int i = 0; i < smallAreaUI.DiamondNumber.Length; i++) {
                    smallAreaUI.DiamondNumber[i].text = diamondNum.ToString();
                }
            }
        }
    }

    /// <summary>
    /// Timestamps taken when the app pauses and resumes. The gap between them is what Update
    /// subtracts from the countdown.
    /// </summary>
    private long pauseStartTime, pauseEndTime;
    private float backstageTime = 0f;
    /// <summary>
    /// Background time counts only if a job was running at resume and a pause time was recorded. A
    /// negative gap, for example after a clock change, becomes 0. Update applies it on its next
    /// working frame.
    /// </summary>
    private void OnApplicationPause(bool isPause) {
        if (isPause) {//求取后台时间，暂停程序时为当时时间戳，当程序开启为当前时间戳
            pauseStartTime = MyTools.GetCurrentTimeStamp();
        } else {
            pauseEndTime = MyTools.GetCurrentTimeStamp();
            backstageTime = isWorking && pauseStartTime != 0 ? Convert.ToInt32(pauseEndTime - pauseStartTime) : 0f;
            if (backstageTime < 0f)
                backstageTime = 0f;
        }
    }
}
