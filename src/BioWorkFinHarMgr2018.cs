/*
 * Shows the reward panel after a creature work job ends, and applies those rewards when the player
 * confirms. FirstAdd must run once before OpenInit, because it stores the UI references and wires
 * every button listener. OpenInit takes the job record and the area data, fills the reward slots
 * and opens the panel. Confirming restores the creatures, credits gold, experience and materials,
 * records task and achievement progress, advances the area's level counter and hides the panel.
 * All buttons share one press, release and exit state, so a click acts only after a press that
 * stayed on the button.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class BioWorkFinHarMgr2018 : MonoBehaviour
{
    /// <summary>
    /// Stays null until FirstAdd runs on this component.
    /// </summary>
    public static BioWorkFinHarMgr2018 Instance;
    WorkFinishHarvestUI workFinishHarvestUI;
    BiologyWorkDataBase biologyWorkDataBase;
    MySmallArea2018 mySmallArea2018;
    BioWorkAreaBtnCont bioWorkAreaBtnCont;
    /// <summary>
    /// When true, confirming also refreshes the open small area view.
    /// </summary>
    bool isOpenSmallArea2018;
    //按钮判断
    int lastChooseItemIndex = -1;
    int currentChooseItemIndex = -1;
    GameObject currentDownGo = null;//当前按下的gameobject
    /// <summary>
    /// Set by a press, cleared when the pointer exits, and checked by Ok, Share and Material before
    /// they act.
    /// </summary>
    bool isCanExecuteClickEvent = false;//是否可以执行按下事件
    bool isCanPlayUpAnim = true;//是否可以播放弹起动画
    float scrollView_X_MoveDiatance = 0f;//滑动的距离
    float scrollView_Y_MoveDiatance = 0f;//滑动的距离

    float lastScrollViewDataX = -10f;

    /// <summary>
    /// 第一次初始化
    /// </summary>
    public void FirstAdd(WorkFinishHarvestUI _workFinishHarvestUI)
    {
        // Instance is assigned here rather than in Awake, so it is unavailable until the panel is
        // first set up.
        Instance = this;
        workFinishHarvestUI = _workFinishHarvestUI;
        AddButtonEvent();
    }

    /// <summary>
    /// 添加监听
    /// </summary>
    void AddButtonEvent()
    {
        workFinishHarvestUI.OkButton.onClick.AddListener(Ok);
        AddDownUpAndExitEvent(workFinishHarvestUI.OkButton);
        workFinishHarvestUI.ShareButton.onClick.AddListener(Share);
        AddDownUpAndExitEvent(workFinishHarvestUI.ShareButton);
        // MaterialImage must have at least WorkRewardType.Count entries, each carrying a Button.
        // Because btn is declared inside the loop, each lambda keeps its own button.
        for (int i = 0; i < (int)WorkRewardType.Count; i++)
        {
            Button btn = workFinishHarvestUI.MaterialImage[i].transform.GetComponent<Button>();
            btn.onClick.AddListener(() => Material(btn));
            AddDownUpAndExitEvent(btn);
        }
    }

    /// <summary>
    /// 打开之前的初始化
    /// </summary>
    public void OpenInit(BiologyWorkDataBase _biologyWorkDataBase, MySmallArea2018 _mySmallArea2018, BioWorkAreaBtnCont _bioWorkAreaBtnCont, bool _isOpenSmallArea2018)
    {
        biologyWorkDataBase = _biologyWorkDataBase;
        mySmallArea2018 = _mySmallArea2018;
        bioWorkAreaBtnCont = _bioWorkAreaBtnCont;
        isOpenSmallArea2018 = _isOpenSmallArea2018;
        // The small area's big close button stays hidden while this panel is open. Ok turns it
        // back on.
        BioWorkSmallArea2018.Instance.smallAreaUI.CloseButton_BigGo.SetActive(false);
        HarvestInit();
        gameObject.SetActive(true);
        workFinishHarvestUI.RewardShowAnim.Play("UIOpenAnimation");
        // Any earlier bonus animation is halted, and a new one starts only when the job carries a
        // bonus.
        StopCoroutine(AdditionalShow());
        if (biologyWorkDataBase.Additional > 0)
        {
            StartCoroutine(AdditionalShow());
        }
    }

    /// <summary>
    /// 收获初始化
    /// </summary>
    void HarvestInit()
    {
        MusicController.instance.PlayPointMusic(20012);
        int shownRewards = 0;
        for (int i = 0; i < (int)WorkRewardType.Count; i++)
        {
            // Gold and experience slots are always shown, even when their amount is zero, and use
            // fixed sprites. Other slots are hidden when their amount is zero or negative.
            if (i == (int)WorkRewardType.Gold || i == (int)WorkRewardType.Experience)
            {
                if (i == (int)WorkRewardType.Gold)
                {
                    workFinishHarvestUI.MaterialImage[i].sprite = MyPoolManager.instance.GetSprite("GoldSprite");
                }
                else
                {
                    workFinishHarvestUI.MaterialImage[i].sprite = MyPoolManager.instance.GetSprite("ExperienceSprite");
                }
                workFinishHarvestUI.MaterialImage[i].transform.parent.gameObject.SetActive(true);
                workFinishHarvestUI.NumberText[i].text = biologyWorkDataBase.DicRewardNumber[i].ToString();
                shownRewards += 1;
            }
            else
            {
                if (biologyWorkDataBase.DicRewardNumber[i] <= 0)
                {
                    // A hidden slot still resets its plain and bonus text, so a slot reused from
                    // an earlier harvest shows no stale bonus number.
                    workFinishHarvestUI.MaterialImage[i].transform.parent.gameObject.SetActive(false);
                    workFinishHarvestUI.NumberText[i].gameObject.SetActive(true);
                    workFinishHarvestUI.NumberTextNew[i].gameObject.SetActive(false);
                }
                else
                {
                    shownRewards += 1;
                    workFinishHarvestUI.MaterialImage[i].transform.parent.gameObject.SetActive(true);
                    workFinishHarvestUI.MaterialImage[i].sprite = MyPoolManager.instance.GetSprite(mySmallArea2018.DicReward[i].Material.MaterialPic);
                    workFinishHarvestUI.NumberText[i].text = biologyWorkDataBase.DicRewardNumber[i].ToString();
                    // The bonus text starts with the plain amount and stays hidden here. It is
                    // overwritten below when Additional is positive.
                    workFinishHarvestUI.NumberTextNew[i].text = biologyWorkDataBase.DicRewardNumber[i].ToString();
                    workFinishHarvestUI.NumberText[i].gameObject.SetActive(true);
                    workFinishHarvestUI.NumberTextNew[i].gameObject.SetActive(false);
                    workFinishHarvestUI.ManyBoomEffectGo[i].gameObject.SetActive(false);
                    if (biologyWorkDataBase.Additional > 0)
                    {
                        // Additional is read per thousand, and Convert.ToInt32 rounds to the
                        // nearest integer. For example, Additional 150 and amount 20 give 3, so
                        // the text shows 23. Additional 10 and amount 20 give 0.2, which rounds to
                        // 0 and is raised to 1. UpdateMaterialData uses the same formula, so the
                        // stored total matches this text.
                        int num = Convert.ToInt32(biologyWorkDataBase.Additional / 1000F * biologyWorkDataBase.DicRewardNumber[i]);
                        if (num < 1)
                        {
                            num = 1;
                        }
                        workFinishHarvestUI.NumberTextNew[i].text = (biologyWorkDataBase.DicRewardNumber[i] + num).ToString();
                    }
                }
            }
        }

        //计算大小
        if (shownRewards <= 3)
        {
            // Three or fewer visible rewards use the shorter panel height, and four or more use
            // the taller one.
            workFinishHarvestUI.RewardShowRect.sizeDelta = new Vector2(770, 390);
        }
        else
        {
            workFinishHarvestUI.RewardShowRect.sizeDelta = new Vector2(770, 612);
        }
    }

    /// <summary>
    /// 播放加成动画
    /// </summary>
    IEnumerator AdditionalShow()
    {
        // Waits one frame so the open animation has started before isPlaying is checked. The bonus
        // animation then plays only after the opening finishes.
        yield return null;
        while (workFinishHarvestUI.RewardShowAnim.isPlaying)
        {
            yield return null;
        }
        // Starts at index 2, so the first two MaterialAnim entries never play the bonus animation.
        for (int i = 2; i < workFinishHarvestUI.MaterialAnim.Length; i++)
        {
            workFinishHarvestUI.MaterialAnim[i].Play("BioWorkAdditional");
        }
    }

    void Ok()
    {
        if (isCanExecuteClickEvent)
        {
            // If any update throws, the error is logged and the panel is hidden anyway. The close
            // button has already been re-enabled, so the player is not stuck behind the panel.
            try
            {
                BioWorkSmallArea2018.Instance.smallAreaUI.CloseButton_BigGo.SetActive(true);
                UpdateMaterialData();
            }
            catch (Exception e)
            {
                Debug.Log(e);
                gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// 收获之后更新数据库
    /// </summary>
    void UpdateMaterialData()
    {
        /******修改当前生物状态为复原
        *  复原时间为当前时间+小关卡复原时间
        */
        for (int i = 0; i < (int)BioCharacter.Count; i++)
        {
            // Slots whose creature ID is empty or "0" are skipped. Every other creature is given a
            // restore time of the current timestamp plus the area's RestoreTime.
            String _bioID = biologyWorkDataBase.DicBioItemBioID[i];
            if (_bioID != string.Empty && _bioID != "0")
            {
                int _restoreTime = mySmallArea2018.RestoreTime;
                //更新当前生物的复原时间
                SqliteMethodImplementation.GetInstance().UpdateOneBiologyState_Restore(_bioID, MyTools.GetCurrentTimeStamp() + _restoreTime);
            }
        }

        for (int i = 0; i < (int)WorkRewardType.Count; i++)
        {
            if (i == (int)WorkRewardType.Gold)
            {
                if (biologyWorkDataBase.DicRewardNumber[i] > 0)
                {
                    // Gold and experience are credited only for positive amounts. ChangeGold runs
                    // after the in-memory gold has changed.
                    MyData.player.Gold += biologyWorkDataBase.DicRewardNumber[i];
                    MyGDEController.ChangeGold();
                }
            }
            else if (i == (int)WorkRewardType.Experience)
            {
                if (biologyWorkDataBase.DicRewardNumber[i] > 0)
                {
                    // ExpUp reports whether the player levelled up, and only then is the level-up
                    // handling triggered.
                    bool _isUpLevel = MyGDEController.ExpUp(biologyWorkDataBase.DicRewardNumber[i]);
                    if (_isUpLevel)
                    {
                        BiologyWorkMgr2018.Instance.PlayerUp();
                    }
                }
            }
            else
            {
                // Material rows are saved one reward type at a time, so each non-empty type issues
                // its own update call.
                List<MyMaterialsDB> _materialList = new List<MyMaterialsDB>();
                if (biologyWorkDataBase.DicRewardNumber[i] > 0)
                {
                    MyMaterialsDB _mydb = new MyMaterialsDB();
                    _mydb.materialID = mySmallArea2018.DicReward[i].RewardMaterialID;
                    // Stores the new absolute total, the current stock plus the reward, not just
                    // the increment. This requires the material ID to already exist in
                    // dicMyMaterialsDB.
                    _mydb.number = MyData.dicMyMaterialsDB[_mydb.materialID] + biologyWorkDataBase.DicRewardNumber[i];
                    if (biologyWorkDataBase.Additional > 0)
                    {
                        int num = Convert.ToInt32(biologyWorkDataBase.Additional / 1000F * biologyWorkDataBase.DicRewardNumber[i]);
                        if (num < 1)
                        {
                            num = 1;
                        }
                        _mydb.number += num;
                    }
                    _materialList.Add(_mydb);
                }
                if (_materialList.Count > 0)
                {
                    SqliteMethodImplementation.GetInstance().UpdateMyMaterialNum(_materialList);
                }
            }
        }
        // Task and area progress are saved only after every reward has been applied. Because that
        // step also hides the panel, it must come last.
        HarvestUpdateDataBase();
    }

    /// <summary>
    /// 更新关卡数据库
    /// </summary>
    void HarvestUpdateDataBase()
    {
        //通过关卡任务更新任务
        MyTools.SaveDataBase_SLTask(Task_EventType.Work, mySmallArea2018.SmallAreaID, 1);

        //目标任务
        MyTools.SaveDataBase_TargetTask(Task_EventType.Work, 1);

        //系统任务
        MyTools.SaveDataBase_SystemTask(Task_EventType.Work, 1);

        //区域任务
        MyTools.SaveDataBase_SystemTask(Task_EventType.Work, 1, mySmallArea2018.SmallAreaID);
        //成就
        MyTools.SaveDataBase_Achievement(AchievementType.BiologyWork.ToString(), 1);

        // Level and completion count start from the job record and are rewritten together for the
        // area below.
        int _bioWorkLv = biologyWorkDataBase.Level;
        int _lvCompletionNumber = biologyWorkDataBase.CompletionNumber_Level;

        int _upDemandWorkNumber = mySmallArea2018.UpDemandWorkNumber;
        // With no requirement set (zero or less), the count keeps growing and the level never
        // rises. With a requirement of 5 and a count of 4, 4 + 1 reaches 5, so the level goes up
        // by one and the count resets to 0.
        if (_upDemandWorkNumber <= 0)
        {
            _lvCompletionNumber += 1;
        }
        else
        {
            //判断是否提升任务等级
            if ((_lvCompletionNumber + 1) >= _upDemandWorkNumber)
            {
                _lvCompletionNumber = 0;
                _bioWorkLv += 1;
                TaskFinishHint.Instance.TextHint("等级提升");
            }
            else
            {
                _lvCompletionNumber += 1;
            }
        }

        // Marks the area as not working, which frees it for a new job, and stores the new level
        // and count.
        SqliteMethodImplementation.GetInstance()
            .UpdateOneBioWork2018SmallArea_One(
            mySmallArea2018.SmallAreaID,
            BiologyWorkState.NotWork,
            _bioWorkLv,
            _lvCompletionNumber);

        //初始化按钮
        bioWorkAreaBtnCont.Init();

        // The small area view is rebuilt only when this harvest was opened from it. The button
        // controller is re-initialised in either case.
        if (isOpenSmallArea2018)
        {
            //刷新小关卡内容
            BioWorkSmallArea2018.Instance.Init(bioWorkAreaBtnCont);
        }
        gameObject.SetActive(false);
    }

    /// <summary>
    /// 材料点击事件
    /// </summary>
    /// <param name="btn"></param>
    void Material(Button btn)
    {
        if (isCanExecuteClickEvent)
        {
        }
    }

    /// <summary>
    /// 分享
    /// </summary>
    void Share()
    {
        // Opens sharing only when the press that led to this click was not cancelled by the
        // pointer leaving the button.
        if (isCanExecuteClickEvent)
        {
            MainInterfaceNew.Instance.OpenSharePanel();
        }
    }

    /// <summary>
    /// 按钮按下事件
    /// </summary>
    /// <param name="go"></param>
    void ButtonDownEvent(GameObject go)
    {
        // Presses made with more than one finger down are ignored, so the click flags stay
        // unchanged.
        if (Input.touchCount <= 1)
        {
            currentDownGo = go;
            // Every pressed object except one named GrayBackground plays the press sound.
            if (!go.name.Equals("GrayBackground"))
            {

                MusicController.instance.PlayPointMusic(20001);
            }
            ButtonDownAnim(go);
            isCanExecuteClickEvent = true;
            isCanPlayUpAnim = true;
        }
    }

    /// <summary>
    /// 按钮弹起事件
    /// </summary>
    /// <param name="go"></param>
    void ButtonUpEvent(GameObject go)
    {
        // Releases the object recorded at press time, not the one under the pointer. Unlike exit,
        // this leaves isCanExecuteClickEvent set, so the following onClick acts.
        if (isCanPlayUpAnim)
        {
            ButtonUpAnim(currentDownGo);
            isCanPlayUpAnim = false;
        }
    }

    /// <summary>
    /// 按钮退出事件
    /// </summary>
    /// <param name="go"></param>
    void ButtonExitEvent(GameObject go)
    {
        // Leaving the button reverts its pressed look and cancels the pending click. A later
        // release does nothing, because isCanPlayUpAnim is already false.
        if (isCanPlayUpAnim)
        {
            ButtonUpAnim(currentDownGo);
            isCanPlayUpAnim = false;
            isCanExecuteClickEvent = false;
        }
    }

    /// <summary>
    /// 监听按钮
    /// </summary>
    /// <param name="button"></param>
    void AddDownUpAndExitEvent(Button button)
    {
        // Each assignment replaces the listener's delegate rather than adding to it, so calling
        // this twice on one button leaves a single handler per event.
        EventTriggerListener.Get(button.gameObject).onDown = ButtonDownEvent;
        EventTriggerListener.Get(button.gameObject).onUp = ButtonUpEvent;
        EventTriggerListener.Get(button.gameObject).onExit = ButtonExitEvent;
    }

    /// <summary>
    /// 按钮按下动画
    /// </summary>
    /// <param name="go"></param>
    void ButtonDownAnim(GameObject go)
    {
        // An object named CloseButton gets no visual response. OkButton and ShareButton swap their
        // first two children to show a pressed face. RewardImage also opens its detail hint. Every
        // non-close object needs an Animation component.
        if (!go.name.Equals("CloseButton"))
        {
            if (go.name.Equals("OkButton") || go.name.Equals("ShareButton"))
            {
                go.transform.GetChild(0).gameObject.SetActive(false);
                go.transform.GetChild(1).gameObject.SetActive(true);
            }
            if (go.name.Equals("RewardImage"))
            {
                HintInformationShow(go);
            }
            go.transform.GetComponent<Animation>().Play("ButtonOnclickDown");
        }
    }

    /// <summary>
    /// 按钮弹起动画
    /// </summary>
    /// <param name="go"></param>
    void ButtonUpAnim(GameObject go)
    {
        // Guards against a release that arrives before any press has recorded currentDownGo.
        if (go == null)
        {
            return;
        }

        if (!go.name.Equals("CloseButton"))
        {
            if (go.name.Equals("OkButton") || go.name.Equals("ShareButton"))
            {
                go.transform.GetChild(0).gameObject.SetActive(true);
                go.transform.GetChild(1).gameObject.SetActive(false);
            }
            if (go.name.Equals("RewardImage"))
            {
                HintInformationHide();
            }
            go.transform.GetComponent<Animation>().Play("ButtonOnclickUp");
        }
    }

    /// <summary>
    /// 打开详情页面
    /// </summary>
    /// <param name="go"></param>
    void HintInformationShow(GameObject go)
    {
        // The slot is identified by its parent's sibling index, so the slot order in the hierarchy
        // must match the WorkRewardType order. Gold and experience take their name and description
        // from fixed currency entries. Any other slot uses the area's material for that index.
        int _index = go.transform.parent.GetSiblingIndex();
        if (_index == (int)WorkRewardType.Gold)
        {
            AllInformationPrompt2018.Instance.HintInformationShow(
             go.transform,
             MyDictionary.dicLanguageTable[MyDictionary.dicMyCurrency[1].NameLangID][MyData.LanguageID],
             MyDictionary.dicLanguageTable[MyDictionary.dicMyCurrency[1].UseDescriptionLangID][MyData.LanguageID], 60, 100, -100);
        }
        else if (_index == (int)WorkRewardType.Experience)
        {
            AllInformationPrompt2018.Instance.HintInformationShow(
            go.transform,
            MyDictionary.dicLanguageTable[MyDictionary.dicMyCurrency[3].NameLangID][MyData.LanguageID],
            MyDictionary.dicLanguageTable[MyDictionary.dicMyCurrency[3].UseDescriptionLangID][MyData.LanguageID], 60, 100, -100);
        }
        else
        {
            AllInformationPrompt2018.Instance.HintInformationShow(
            go.transform,
            MyDictionary.dicLanguageTable[mySmallArea2018.DicReward[_index].Material.MaterialNameID][MyData.LanguageID],
            MyDictionary.dicLanguageTable[mySmallArea2018.DicReward[_index].Material.MaterialDescription][MyData.LanguageID], 60, 100, -100);
        }
    }

    /// <summary>
    /// 关闭详情页面
    /// </summary>
    void HintInformationHide()
    {
        // Closes whichever hint HintInformationShow opened when a RewardImage was pressed.
        AllInformationPrompt2018.Instance.HintInformationHide();
    }
}
