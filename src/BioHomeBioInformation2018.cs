/*
 * Shows the detail panel for one creature chosen in the home list: six attributes, production
 * bonuses, a pooled preview model, rarity colours, lock state, skill and controls that depend on
 * its state. OpenInfor takes the selected id and list item from BiologyHomeMgr2018, loads the
 * record through SqliteMethodImplementation and lets ShowInit fill the UI. Update then runs the
 * restore or production countdown and moves the panel from Produce to Restore to Rest through
 * ProductFinish and RestoreFinish. Every click handler is gated by isCanExecuteClickEvent, which
 * the down, up and exit listeners and multi-touch detection manage. OnApplicationPause stores
 * paused time in backstageTime, and Update subtracts it once from the running countdown;
 * InitGetComponent must run before OpenInfor because it builds ui.
 */
using UnityEngine;
using UnityEngine.UI;

public class BioHomeBioInformation2018 : MonoBehaviour {


    //BioHomeBioInformation实例
    private static BioHomeBioInformation2018 Instance;

    //当前选择个体
    private Transform currentChooseItem;

    //钻石数量
    private int diamondNum = -1;

    //上次选择个体下标
    private int lastChooseItemIndex = -1;

    //当前选择个体下标
    private int currentChooseItemIndex = -1;

    //UI
    private BioHomeBioInformationUI ui;

    /// <summary>
    /// Id of the creature taken from the manager on open, used as the key to load homeBiology.
    /// </summary>
    private string biologyID;

    /// <summary>
    /// Record loaded on open; this panel changes its BiologyState and _Lock in memory.
    /// </summary>
    private MyBiologyHome homeBiology;

    /// <summary>
    /// Seconds left on the restore countdown; in Produce state it is preset to the restore length
    /// that ProductFinish later counts down from.
    /// </summary>
    private float restoreSurplusTime;

    /// <summary>
    /// Seconds since the restore label was last refreshed; Update refreshes once it reaches 1 and
    /// sets it back to 0.
    /// </summary>
    private float timer;

    /// <summary>
    /// Selects the restore countdown in Update; ShowInit clears it and sets it again from the
    /// state.
    /// </summary>
    private bool isRestore = false;

    /// <summary>
    /// Selects the production countdown in Update; set only when the selected item has a
    /// BioHomeBioProSurTime2018 component.
    /// </summary>
    private bool isProduct=false;

    /// <summary>
    /// Lets the release animation play once per press; set on down, cleared after up, exit or a
    /// second touch.
    /// </summary>
    private bool isCanPlayUpAnim = true;

    /// <summary>
    /// Paused seconds recorded by OnApplicationPause, applied by the first countdown branch in
    /// Update that runs and then zeroed.
    /// </summary>
    private float backstageTime = 0;

    /// <summary>
    /// Production countdown component of the selected list item, read in ShowInit.
    /// </summary>
    private BioHomeBioProSurTime2018 bioHomeBioProSurTime2018;

    /// <summary>
    /// Seconds left in production, copied from that component and counted down here.
    /// </summary>
    public float proSurTime=0;

    //稀有度精灵
    private string str_BioBg_Rare0 = "BioInforBioBg2018_Rare_0";
    /// <summary>
    /// Background sprite names chosen by homeBiology.Rare 0 to 3 in RareSpriteInit.
    /// </summary>
    private string str_BioBg_Rare1 = "BioInforBioBg2018_Rare_1";
    private string str_BioBg_Rare2 = "BioInforBioBg2018_Rare_2";
    private string str_BioBg_Rare3 = "BioInforBioBg2018_Rare_3";

    /// <summary>
    /// Destroy and lock background sprite names, also chosen by rarity 0 to 3.
    /// </summary>
    private string str_DesBg_Rare0 = "BioInforDesBg_Rare_0";
    private string str_DesBg_Rare1 = "BioInforDesBg_Rare_1";
    private string str_DesBg_Rare2 = "BioInforDesBg_Rare_2";
    private string str_DesBg_Rare3 = "BioInforDesBg_Rare_3";

    //属性加成
    private string str_Minus = "-";

    /// <summary>
    /// Prefix and suffix used when formatting the production bonus values in ShowInit.
    /// </summary>
    private string str_Plus = "+";

    private string str_PerCent = "%";

    /// <summary>
    /// Preview objects taken from the pool on first need and then reused on later openings;
    /// ShowInit keeps only the one matching BoneID active.
    /// </summary>
    private Transform humanoidTrans;

    private Transform fourFootTrans;

    /// <summary>
    /// Button under the last accepted press; release animations and multi-touch cancellation act on
    /// it.
    /// </summary>
    private GameObject currentDownGo;

    /// <summary>
    /// True only between a single-touch press and an exit or second touch, so click handlers run
    /// only for a press that stayed on the button.
    /// </summary>
    private bool isCanExecuteClickEvent;

    /// <summary>
    /// Timestamps from MyTools.GetCurrentTimeStamp; a start of 0 means no pause is pending.
    /// </summary>
    private long pauseStartTime;

    private long pauseEndTime;

    /// <summary>
    /// Builds the UI wrapper on this transform and wires the buttons; onClick.AddListener adds a
    /// listener on every call, so this runs once before any OpenInfor.
    /// </summary>
    public void InitGetComponent()
    {
        ui = new BioHomeBioInformationUI(transform);
        AddButtonEvent();
    }

    /// <summary>
    /// Each button gets an onClick handler plus down, up and exit listeners; the handlers depend on
    /// the gate those listeners set.
    /// </summary>
    private void AddButtonEvent()
    {
        //value
        ui.ProductValueButton.onClick.AddListener(WorkValue);
        AddDownUpAndExitEvent(ui.ProductValueButton);

        ui.GameValueButton.onClick.AddListener(GameValue);
        AddDownUpAndExitEvent(ui.GameValueButton);

        //delete
        ui.DestroyButton.onClick.AddListener(Destroy);
        AddDownUpAndExitEvent(ui.DestroyButton);

        //close
        ui.CloseBtn_Big.onClick.AddListener(Close);
        AddDownUpAndExitEvent(ui.CloseBtn_Big);
        ui.CloseBtn_Small.onClick.AddListener(Close);
        AddDownUpAndExitEvent(ui.CloseBtn_Small);

        //lock
        ui.LockButton.onClick.AddListener(BiologyLock);
        AddDownUpAndExitEvent(ui.LockButton);

        //function
        ui.FunctionButton.onClick.AddListener(FunctionButton);
        AddDownUpAndExitEvent(ui.FunctionButton);

        ui.ImmediatelyRestoreButton.onClick.AddListener(ImmediatelyRestore);
        AddDownUpAndExitEvent(ui.ImmediatelyRestoreButton);
    }

    /// <summary>
    /// Marks another window as shown on the manager and uses the parent of LastChooseItem as the
    /// list item that holds the countdown components. backstageTime is zeroed so pause time from
    /// before opening is not taken off the new countdown. ShowInit fills the UI before the panel is
    /// activated and the open animation plays.
    /// </summary>
    public void OpenInfor()
    {
        BiologyHomeMgr2018.Instance.IsShowOtherWindow = true;

        biologyID = BiologyHomeMgr2018.Instance.CurrentChooseBiologyID;

        currentChooseItem = BiologyHomeMgr2018.Instance.LastChooseItem.parent;

        homeBiology = SqliteMethodImplementation.GetInstance().GetOneMyBiologyHomeBio(biologyID);

        backstageTime = 0;

        ShowInit();

        gameObject.SetActive(true);

        ui.UIOpenAnim.Play("UIOpenAnimation");

    }

    private void ShowInit()
    {
        isRestore = false;
        isProduct = false;
        //生物各项属性
        int[] _AttributeValue = MyTools.GetOneBioSixAttributeNew(homeBiology.PartsID);
        // Fills exactly six attribute rows, with names from the language table for
        // MyData.LanguageID and values from the parts-based calculation.
        for (int i = 0; i < 6; i++)
        {
            // 属性名称
            ui.AttributeName[i].text = MyDictionary.dicLanguageTable[MyData.biologyAttNameLanguageID[i]][MyData.LanguageID];

            // 属性数值
            ui.AttributeNumber[i].text = _AttributeValue[i].ToString();
        }

        //生产属性
        float[] _ProductionAttribute = MyTools.GetProductionAttributeNew(_AttributeValue, false, 0);

        // Bonus values are fractions shown as percentages, so 0.5 becomes "+50%" for production
        // time and 0.25 becomes "-25%" for collect interval.
        ui.ProductTimeNumber.text = str_Plus + _ProductionAttribute[0] * 100 + str_PerCent;

        ui.CollectIntervalNumber.text = str_Minus + _ProductionAttribute[1] * 100 + str_PerCent;


        // BoneID 0 uses humanoidTrans and 1 uses fourFootTrans, each with its own scale; any other
        // value leaves both previews as they were.
        if (homeBiology.BoneID == 0)
        {
            if (humanoidTrans == null)
            {
                humanoidTrans = MyPoolManager.instance.GetGameObj(MyData.imageBio[homeBiology.BoneID], ui.Humanoid_Point).transform;
            }
            humanoidTrans.gameObject.SetActive(true);

            MyTools.ChangCloth_Image(humanoidTrans, homeBiology.PartsID, 0.85f);
            if (fourFootTrans != null)
            {
                fourFootTrans.gameObject.SetActive(false);
            }
        }
        else if (homeBiology.BoneID == 1)
        {
            if (fourFootTrans == null)
            {
                fourFootTrans = MyPoolManager.instance.GetGameObj(MyData.imageBio[homeBiology.BoneID], ui.FourFoot_Point).transform;
            }
            fourFootTrans.gameObject.SetActive(true);
            MyTools.ChangCloth_Image(fourFootTrans, homeBiology.PartsID, 0.9f);

            if (humanoidTrans != null)
            {
                humanoidTrans.gameObject.SetActive(false);
            }
        }

        //名字
        ui.BiologyName.text = homeBiology.BiologyID.Split('|')[1];

        RareSpriteInit();


        //锁定
        if (homeBiology._Lock == 1)
        {
            ui.UnLockImage.gameObject.SetActive(false);
            ui.LockImage.gameObject.SetActive(true);
        }
        else
        {
            ui.UnLockImage.gameObject.SetActive(true);
            ui.LockImage.gameObject.SetActive(false);
        }

        //技能
        if (homeBiology.SkillID == 0)
        {
            ui.SkillPic.gameObject.SetActive(false);
            ui.SkillName.gameObject.SetActive(false);
            ui.SkillEffect.gameObject.SetActive(false);
            ui.NoneSkillHint.gameObject.SetActive(true);
        }
        else
        {
            ui.SkillPic.gameObject.SetActive(true);
            ui.SkillName.gameObject.SetActive(true);
            ui.SkillEffect.gameObject.SetActive(true);
            ui.NoneSkillHint.gameObject.SetActive(false);
            MyBiologySkill _Skill = MyDictionary.dicMyBiologySkill[homeBiology.SkillID];

            ui.SkillPic.sprite = MyPoolManager.instance.GetSprite(_Skill.SkillPicID);
            ui.SkillName.text = MyDictionary.dicLanguageTable[_Skill.SkillNameLangID][MyData.LanguageID];
            ui.SkillEffect.text = MyDictionary.dicLanguageTable[_Skill.SkillShortDescribeLangID][MyData.LanguageID];
        }

        // The panel is reused between creatures, so these controls go back to defaults before the
        // state branches below turn on what applies.
        ui.DestroyButton.transform.gameObject.SetActive(false);
        ui.ImmediatelyRestoreButton.transform.gameObject.SetActive(false);
        ui.SurRestoreTime.gameObject.SetActive(false);
        ui.LockButton.transform.gameObject.SetActive(true);

        //状态
        ui.StateImage.sprite = MyPoolManager.instance.GetSprite(homeBiology.BiologyState.ToString());
        // The function button has a normal child and a pressed child, swapped in ButtonDownAnim
        // and ButtonUpAnim, and both labels are set.
        ui.FunctionButton.transform.GetChild(0).GetChild(0).GetComponent<Text>().text = MyDictionary.dicLanguageTable["View_Text"][MyData.LanguageID];
        ui.FunctionButton.transform.GetChild(1).GetChild(0).GetComponent<Text>().text = MyDictionary.dicLanguageTable["View_Text"][MyData.LanguageID];

        // Restore state: Destroy is offered only when unlocked, and the countdown and timer are
        // copied from the list item's component so both continue from the same point. The label
        // adds 1 to the whole seconds, so 59.3 seconds left shows as 60.
        if (homeBiology.BiologyState == MyBiologyHomeBioState.Restore)
        {
            if (homeBiology._Lock == 0)
            {
                ui.DestroyButton.transform.gameObject.SetActive(true);
            }

            ui.StateText.text = MyDictionary.dicLanguageTable["Restore_ing"][MyData.LanguageID];

            BioHomeBioSurplusTime2018 surplusTime = currentChooseItem.GetComponent<BioHomeBioSurplusTime2018>();

            restoreSurplusTime = surplusTime.SurplusTime;
            timer = surplusTime.Timer;
            ui.SurRestoreTime.gameObject.SetActive(true);
            ui.SurRestoreTime.text = MyTools.CountDown_OneBlank((int)restoreSurplusTime + 1).ToString();

            ui.FunctionButton.gameObject.SetActive(false);
            ui.ImmediatelyRestoreButton.transform.gameObject.SetActive(true);
           
            // Diamond cost for instant restore comes from the whole seconds remaining and is kept
            // in diamondNum for ImmediatelyRestore.
            diamondNum = MyTools.AccelerateDiamond((int)restoreSurplusTime);
            ui.DiamondNumber_1.text = diamondNum.ToString();
            ui.DiamondNumber_2.text = diamondNum.ToString();
            isRestore = true;
        }
        else if (homeBiology.BiologyState == MyBiologyHomeBioState.Rest)
        {
            if (homeBiology._Lock == 0)
            {
                ui.DestroyButton.transform.gameObject.SetActive(true);
            }
            ui.StateText.text = MyDictionary.dicLanguageTable["Rest_ing"][MyData.LanguageID];
            ui.FunctionButton.gameObject.SetActive(false);
        }
        else if (homeBiology.BiologyState == MyBiologyHomeBioState.Fight)
        {
            ui.StateText.text = MyDictionary.dicLanguageTable["Fight_ing"][MyData.LanguageID];
            ui.FunctionButton.transform.gameObject.SetActive(false);
        }
        else if (homeBiology.BiologyState == MyBiologyHomeBioState.Publicity)
        {
            ui.StateText.text = MyDictionary.dicLanguageTable["Publicity_ing"][MyData.LanguageID];
            ui.FunctionButton.transform.gameObject.SetActive(false);
        }
        else if (homeBiology.BiologyState == MyBiologyHomeBioState.Produce)
        {
            ui.StateText.text = MyDictionary.dicLanguageTable["Produce_ing"][MyData.LanguageID];
            ui.FunctionButton.transform.gameObject.SetActive(false);

            // Produce state: without the component no countdown starts and the panel stays in
            // Produce.
            bioHomeBioProSurTime2018 = currentChooseItem.GetComponent<BioHomeBioProSurTime2018>();
            if (bioHomeBioProSurTime2018 != null)
            {
                proSurTime = bioHomeBioProSurTime2018.SurplusProTime;
                // Restore length is half of ActualMaxWorkingTime, e.g. 600 gives 300 seconds,
                // shown once ProductFinish starts restoring.
                restoreSurplusTime = bioHomeBioProSurTime2018.ActualProductionAttribute.ActualMaxWorkingTime/2;
                isProduct = true;
            }
        }
        else if (homeBiology.BiologyState == MyBiologyHomeBioState.Sell)
        {
            // Sell state hides the lock button and relabels the function button before hiding it.
            ui.StateText.text = MyDictionary.dicLanguageTable["Sell_ing"][MyData.LanguageID];
            ui.LockButton.transform.gameObject.SetActive(false);
            ui.FunctionButton.transform.GetChild(0).GetChild(0).GetComponent<Text>().text = MyDictionary.dicLanguageTable["NotSellText"][MyData.LanguageID];
            ui.FunctionButton.transform.GetChild(1).GetChild(0).GetComponent<Text>().text = MyDictionary.dicLanguageTable["NotSellText"][MyData.LanguageID];
            ui.FunctionButton.transform.gameObject.SetActive(false);
        }
        else if (homeBiology.BiologyState == MyBiologyHomeBioState.Work)
        {
            ui.StateText.text = MyDictionary.dicLanguageTable["Work_ing"][MyData.LanguageID];
            ui.FunctionButton.transform.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Sets rarity sprites and colours; a Rare value outside 0 to 3 leaves those from the
    /// previously shown creature.
    /// </summary>
    private void RareSpriteInit()
    {
        //背景
        switch (homeBiology.Rare)
        {
            case 0:
                ui.BiologyBackground.sprite = MyPoolManager.instance.GetSprite(str_BioBg_Rare0);
                ui.DestroyBg.sprite = MyPoolManager.instance.GetSprite(str_DesBg_Rare0);
                ui.LockBg.sprite = MyPoolManager.instance.GetSprite(str_DesBg_Rare0);
                ui.BiologyName.color = new Color32(127, 127, 127, 255);//灰   市面上没见过的生物
                ui.DestroyImage.color = new Color32(115, 115, 115, 255);
                ui.LockImage.color = new Color32(115, 115, 115, 255);
                ui.UnLockImage.color = new Color32(115, 115, 115, 255);
                // Divider uses the rarity colour at alpha 120 so it is semi-transparent.
                ui.Line.color = new Color32(115, 115, 115, 120);
                break;
            case 1:
                ui.BiologyBackground.sprite = MyPoolManager.instance.GetSprite(str_BioBg_Rare1);
                ui.DestroyBg.sprite = MyPoolManager.instance.GetSprite(str_DesBg_Rare1);
                ui.LockBg.sprite = MyPoolManager.instance.GetSprite(str_DesBg_Rare1);
                ui.BiologyName.color = new Color32(108, 142, 68, 255);//绿  普通
                ui.DestroyImage.color = new Color32(111, 145, 69, 255);
                ui.LockImage.color = new Color32(111, 145, 69, 255);
                ui.UnLockImage.color = new Color32(111, 145, 69, 255);
                ui.Line.color = new Color32(111, 145, 69, 120);
                break;
            case 2:
                ui.BiologyBackground.sprite = MyPoolManager.instance.GetSprite(str_BioBg_Rare2);
                ui.DestroyBg.sprite = MyPoolManager.instance.GetSprite(str_DesBg_Rare2);
                ui.LockBg.sprite = MyPoolManager.instance.GetSprite(str_DesBg_Rare2);
                ui.BiologyName.color = new Color32(72, 144, 140, 255);//蓝 稀有
                ui.DestroyImage.color = new Color32(70, 144, 139, 255);
                ui.LockImage.color = new Color32(70, 144, 139, 255);
                ui.UnLockImage.color = new Color32(70, 144, 139, 255);
                ui.Line.color = new Color32(70, 144, 139, 120);
                break;
            case 3:
                ui.BiologyBackground.sprite = MyPoolManager.instance.GetSprite(str_BioBg_Rare3);
                ui.DestroyBg.sprite = MyPoolManager.instance.GetSprite(str_DesBg_Rare3);
                ui.LockBg.sprite = MyPoolManager.instance.GetSprite(str_DesBg_Rare3);
                ui.BiologyName.color = new Color32(137, 109, 53, 255);//金  罕见
                ui.DestroyImage.color = new Color32(141, 112, 54, 255);
                ui.LockImage.color = new Color32(141, 112, 54, 255);
                ui.UnLockImage.color = new Color32(141, 112, 54, 255);
                ui.Line.color = new Color32(141, 112, 54, 120);
                break;
        }
    }

    private void Update()
    {
        // A second finger cancels the current press: the release animation plays once and the
        // pending click is blocked.
        if (Input.touchCount > 1)
        {
            if (isCanPlayUpAnim)
            {
                ButtonUpAnim(currentDownGo);
                isCanPlayUpAnim = false;
            }
            isCanExecuteClickEvent = false;
        }
        // Restore countdown runs only while time remains, so it stops after finishing.
        if (isRestore&&restoreSurplusTime>0)
        {
            // Paused time is applied once to both counters; 30 seconds paused with 100 left leaves
            // 70 before this frame's delta.
            if (backstageTime != 0)
            {
                restoreSurplusTime -= backstageTime;
                timer += backstageTime;
                backstageTime = 0;
            }
            restoreSurplusTime -= Time.deltaTime;
            timer += Time.deltaTime;
            if (restoreSurplusTime <= 0)
            {
                // Reaching zero switches to Rest; isRestore is cleared so the branch stops, and
                // the early return skips the production branch this frame.
                RestoreFinish();
                isRestore = false;
                return;
            }
            else if (timer >= 1)
            {
                // Label and cost refresh at most once per second; the cost labels change only when
                // the computed cost differs.
                ui.SurRestoreTime.text = MyTools.CountDown_OneBlank((int)restoreSurplusTime + 1).ToString();
                if (diamondNum != MyTools.AccelerateDiamond((int)restoreSurplusTime))
                {
                    diamondNum = MyTools.AccelerateDiamond((int)restoreSurplusTime);
                    ui.DiamondNumber_1.text = diamondNum.ToString();
                    ui.DiamondNumber_2.text = diamondNum.ToString();
                }
                timer = 0;
            }            
        }
        // Production countdown; backstageTime reaches it only if the restore branch did not
        // already consume it.
        if (isProduct && proSurTime > 0)
        {
            if (backstageTime != 0)
            {
                proSurTime -= backstageTime;
                backstageTime = 0;
            }
            proSurTime -= Time.deltaTime;
            if (proSurTime <= 0)
            {
                // ProductFinish sets isRestore, so the restore countdown takes over from the next
                // frame.
                ProductFinish();
                isProduct = false;
            }
        }
    }

    /// <summary>
    /// Moves the panel to Rest: hides the restore controls, switches state text and icon and
    /// updates the record in memory only.
    /// </summary>
    private void RestoreFinish()
    {
        ui.FunctionButton.transform.gameObject.SetActive(false);
        ui.ImmediatelyRestoreButton.transform.gameObject.SetActive(false);
        ui.SurRestoreTime.transform.gameObject.SetActive(false);
        ui.StateText.text = MyDictionary.dicLanguageTable["Rest_ing"][MyData.LanguageID];
        ui.StateImage.sprite = MyPoolManager.instance.GetSprite(MyBiologyHomeBioState.Rest.ToString());
        ui.StateImage.SetNativeSize();
        homeBiology.BiologyState = MyBiologyHomeBioState.Rest;
        backstageTime = 0;
    }

    /// <summary>
    /// Moves the panel from Produce to Restore using the restoreSurplusTime preset in ShowInit,
    /// shows the countdown and instant-restore cost, and arms the restore branch of Update. Destroy
    /// appears only when unlocked.
    /// </summary>
    private void ProductFinish()
    {
        if (homeBiology._Lock == 0)
        {
            ui.DestroyButton.transform.gameObject.SetActive(true);
        }
        ui.StateText.text = MyDictionary.dicLanguageTable["Restore_ing"][MyData.LanguageID];

        timer = 0;
        ui.SurRestoreTime.transform.gameObject.SetActive(true);
        ui.StateImage.sprite = MyPoolManager.instance.GetSprite(MyBiologyHomeBioState.Restore.ToString());
        ui.StateImage.SetNativeSize();
        homeBiology.BiologyState = MyBiologyHomeBioState.Restore;
        ui.SurRestoreTime.text = MyTools.CountDown_OneBlank((int)restoreSurplusTime + 1).ToString();

        ui.FunctionButton.transform.gameObject.SetActive(false);
        ui.ImmediatelyRestoreButton.transform.gameObject.SetActive(true);

        // Cost here is computed from the whole seconds plus 1, e.g. 300.0 seconds gives
        // AccelerateDiamond(301).
        diamondNum = MyTools.AccelerateDiamond((int)restoreSurplusTime + 1);
        ui.DiamondNumber_1.text = diamondNum.ToString();
        ui.DiamondNumber_2.text = diamondNum.ToString();
        isRestore = true;
        backstageTime = 0;
    }

    /// <summary>
    /// 退出BioHomeBioInformation界面
    /// </summary>
    private void Close()
    {
        // Acts only for a press that started on a button and was not cancelled; clears the manager
        // flag set in OpenInfor.
        if (isCanExecuteClickEvent)
        {
            BiologyHomeMgr2018.Instance.IsShowOtherWindow = false;

            gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// 锁住生物，防止被销毁
    /// </summary>
    private void BiologyLock()
    {
        // Toggles lock between 0 and 1, writes it to the database, updates the in-memory record
        // and icons, then reports the new value to the manager. Destroy is shown or hidden only in
        // Rest and Restore, the states where ShowInit offers it.
        if (isCanExecuteClickEvent)
        {
            if (homeBiology._Lock == 1)
            {
                SqliteMethodImplementation.GetInstance().UpdateOneMyBiologyHomeBioLock(homeBiology.BiologyID, 0);
                homeBiology._Lock = 0;
                ui.UnLockImage .gameObject.SetActive(true);
                ui.LockImage.gameObject.SetActive(false);

                if (homeBiology.BiologyState == MyBiologyHomeBioState.Rest ||
                    homeBiology.BiologyState == MyBiologyHomeBioState.Restore)
                {
                    ui.DestroyButton.transform.gameObject.SetActive(true);
                }
            }
            else
            {
                SqliteMethodImplementation.GetInstance().UpdateOneMyBiologyHomeBioLock(homeBiology.BiologyID, 1);
                homeBiology._Lock = 1;
                ui.UnLockImage.gameObject.SetActive(false);
                ui.LockImage.gameObject.SetActive(true);

                if (homeBiology.BiologyState == MyBiologyHomeBioState.Rest ||
                    homeBiology.BiologyState == MyBiologyHomeBioState.Restore)
                {
                    ui.DestroyButton.transform.gameObject.SetActive(false);
                }
            }
            BiologyHomeMgr2018.Instance.LockCallBack(homeBiology.BiologyID, homeBiology._Lock);
        }
    }

    private void WorkValue()
    {
        if (isCanExecuteClickEvent)
        {
        }
    }

    private void GameValue()
    {
        if (isCanExecuteClickEvent)
        {
            // Shows a fixed hint text instead of any action.
            WaitOpenHint.Instance.TextHint("该功能暂未开放");
        }
    }

    /// <summary>
    /// 即时恢复，消耗钻石
    /// </summary>
    private void ImmediatelyRestore()
    {
        // Spends diamondNum only if ExpendDiamond succeeds; remaining time on both the panel and
        // the list item is set to 0.001 so the next Update frame completes the restore for each.
        if (isCanExecuteClickEvent)
        {
            if (MyTools.ExpendDiamond(diamondNum))
            {
                ShowModule.Instance.Buy(GaEventType.GemCost_Recover, 1, diamondNum);
                restoreSurplusTime = 0.001f;
                currentChooseItem.GetComponent<BioHomeBioSurplusTime2018>().SurplusTime = 0.001f;
                backstageTime = 0;
            }
        }
    }

    private void FunctionButton()
    {
        if (isCanExecuteClickEvent)
        {
        }
    }

    /// <summary>
    /// 销毁生物
    /// </summary>
    private void Destroy()
    {
        if (isCanExecuteClickEvent)
        {
            // Refuses to delete when the manager counts one or fewer creatures and shows a hint
            // instead. Otherwise it deletes the row, tells the manager, then closes; Close runs
            // because the click gate is still true.
            if (BiologyHomeMgr2018.Instance.CurrentBiologyHomeBioNum <= 1)
            {
                WaitOpenHint.Instance.TextHint("删除就没有生物生产了");
                return;
            }
            SqliteMethodImplementation.GetInstance().DeleteOneMyBiologyHomeBiology(homeBiology.BiologyID);
            BiologyHomeMgr2018.Instance.DestroyBiologyCallBack(homeBiology.BiologyID);
            Close();
        }
    }

    /// <summary>
    /// 各个按钮点击事件
    /// </summary>
    private void ButtonDownEvent(GameObject go)
    {
        // Presses made with more than one finger are ignored. GrayBackground presses arm the gate
        // without the click sound.
        if (Input.touchCount <= 1)
        {
            currentDownGo = go;

            if (!go.name.Equals("GrayBackground"))
            {
                MusicController.instance.PlayPointMusic((int)MusicController.MusicEffectType.Sound_ClickButton);
            }
            ButtonDownAnim(go);
            isCanExecuteClickEvent = true;
            isCanPlayUpAnim = true;
        }
    }

    private void ButtonUpEvent(GameObject go)
    {
        // Release plays the up animation but keeps the gate, so the onClick that follows still
        // runs its handler.
        if (isCanPlayUpAnim)
        {
            ButtonUpAnim(currentDownGo);
            isCanPlayUpAnim = false;
        }
    }

    private void ButtonExitEvent(GameObject go)
    {
        // Dragging off the button plays the release animation and clears the gate, so that press
        // triggers no handler.
        if (isCanPlayUpAnim)
        {
            ButtonUpAnim(currentDownGo);
            isCanPlayUpAnim = false;
            isCanExecuteClickEvent = false;
        }
    }

    /// <summary>
    /// 添加按下、抬起和离开事件
    /// </summary>
    /// <param name="button"></param>
    private void AddDownUpAndExitEvent(Button button)
    {
        // The same three handlers serve every button; each receives the pressed GameObject.
        EventTriggerListener.Get(button.gameObject).onDown = ButtonDownEvent;

        EventTriggerListener.Get(button.gameObject).onUp = ButtonUpEvent;

        EventTriggerListener.Get(button.gameObject).onExit = ButtonExitEvent;
    }

    private void ButtonDownAnim(GameObject go)
    {
        // These names get no press animation; FunctionButton and ImmediatelyRestoreButton swap
        // children 0 and 1 to show their pressed look.
        if (go.name.Equals("GrayBackground")||go.name.Equals("ProductValueButton")||go.name.Equals("GameValueButton"))
        {
            return;
        }
        else if (go.name.Equals("FunctionButton") || go.name.Equals("ImmediatelyRestoreButton"))
        {
            go.transform.GetChild(0).gameObject.SetActive(false);
            go.transform.GetChild(1).gameObject.SetActive(true);
            go.transform.GetComponent<Animation>().Play("ButtonOnclickDown");
        }
        else
        {
            Animation _anima = go.transform.GetComponent<Animation>();
            if (_anima != null)
            {
                _anima.Play("ButtonOnclickDown");
            }
        }
    }

    private void ButtonUpAnim(GameObject go)
    {
        // currentDownGo is null if a second touch arrives before any accepted press.
        if (go == null)
        {
            return;
        }

        if (go.name.Equals("GrayBackground") || go.name.Equals("ProductValueButton") || go.name.Equals("GameValueButton"))
        {
            return;
        }
        else if (go.name.Equals("FunctionButton") || go.name.Equals("ImmediatelyRestoreButton"))
        {
            go.transform.GetChild(0).gameObject.SetActive(true);
            go.transform.GetChild(1).gameObject.SetActive(false);
            go.transform.GetComponent<Animation>().Play("ButtonOnclickUp");
        }
        else
        {
            Animation _anima = go.transform.GetComponent<Animation>();

            if (_anima != null)
            {
                _anima.Play("ButtonOnclickUp");
            }
        }
    }

    void OnApplicationPause(bool isPause)
    {
        if (isPause)
        {
            // Pausing stores the start timestamp; the countdowns are not touched until resume.
            pauseStartTime = MyTools.GetCurrentTimeStamp();
        }
        else
        {
            // A resume with no recorded pause start is ignored.
            if (pauseStartTime == 0)
            {
                return;
            }
            pauseEndTime = MyTools.GetCurrentTimeStamp();
            // Elapsed paused time is stored for Update, which subtracts it from the seconds-based
            // countdowns; a negative difference is clamped to 0, and the start is reset so it is
            // used only once.
            backstageTime = System.Convert.ToInt32(pauseEndTime - pauseStartTime);
            if (backstageTime < 0)
            {
                backstageTime = 0;
            }
            pauseStartTime = 0;
        }
    }
}
