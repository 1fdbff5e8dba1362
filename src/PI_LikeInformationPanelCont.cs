/*
 * Drives a two-tab popup that shows the player's weekly like value with three claimable tiers, and
 * the cumulative like level with its progress bar and a list of every level. The three plain
 * classes below only look up child objects by fixed paths, so the MonoBehaviour can fill them from
 * MyData and the MyDictionary tables. FirstOpen must run once before OpenAgain, because it builds
 * the UI wrapper, wires the buttons, fills the level list and registers the panel in
 * MyDictionary.dicOpenedUI. OpenAgain only refreshes the data and returns to the weekly tab. Every
 * click handler is gated by isCanExecuteClickEvent: a single-touch press sets it, and a handler, a
 * drag-off or a second finger clears it, so a click without a fresh press does nothing.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class PI_LikeInformationPanelCont : MonoBehaviour
{
    /// <summary>
    /// Assigned in FirstOpen rather than Awake, so it stays null until the panel has been opened
    /// once.
    /// </summary>
    public static PI_LikeInformationPanelCont Instance;

    public PI_LikeInformationPanelUI pI_LikeInformationPanelUI;

    /// <summary>
    /// While false, Update ignores touches entirely; FirstOpen and OpenAgain set it and Close
    /// clears it.
    /// </summary>
    private bool isOpen = false;
    private bool isShowOtherWindow = false;

    /// <summary>
    /// Last object pressed with a single touch. Release and cancel animations use this object
    /// rather than the one the event passes. It is null until the first press, which ButtonUpAnim
    /// allows for.
    /// </summary>
    private GameObject currentDownGo;
    /// <summary>
    /// One-shot permission to run a click handler: set by ButtonDownEvent and cleared by the
    /// handler that runs, by ButtonExitEvent, or by a multi-touch in Update.
    /// </summary>
    private bool isCanExecuteClickEvent = false;

    private int lastChooseItemIndex = -1;
    private int currentChooseItemIndex = -1;
    /// <summary>
    /// Makes the release animation play once per press, whichever comes first: pointer up, pointer
    /// exit or a second finger.
    /// </summary>
    private bool isCanPlayUpAnim = true;

    #region 初次打开

    public void FirstOpen()
    {
        Instance = this;
        pI_LikeInformationPanelUI = new PI_LikeInformationPanelUI(transform);
        pI_LikeInformationPanelUI.InitLanguage();
        AddButtonEvent();
        pI_LikeInformationPanelUI.LikeInformation.gameObject.SetActive(true);
        if (!MyDictionary.dicOpenedUI.ContainsKey("PI_LikeInformationPanelCont"))
        {
            MyDictionary.dicOpenedUI.Add("PI_LikeInformationPanelCont", this.transform);
        }
        // The flag must be set here because ThisWeekLikeButton is gated like any click; that call
        // then clears it again.
        isCanExecuteClickEvent = true;
        // Shows the weekly tab as the starting view.
        ThisWeekLikeButton();
        pI_LikeInformationPanelUI.LikeInformationAnim.Play("UIOpenAnimation");
        // The level list is filled only here; OpenAgain does not call InitContent, so the pooled
        // items are added once per panel instance.
        InitContent();
        // Runs after InitLanguage, so the total-like title set there is replaced by the current
        // level's name in InitLikeAll.
        InitData();
        isOpen = true;
    }
    /// <summary>
    /// Each button gets its click callback plus the shared press, release and exit effects that set
    /// the click gate. Without AddDownUpAndExitEvent a button's click would never pass its guard.
    /// </summary>
    private void AddButtonEvent()
    {
        //关闭按钮
        pI_LikeInformationPanelUI.CloseButton_Big.onClick.AddListener(Close);
        // The gray background is the large close target, so a tap outside the window closes the
        // panel too.
        AddDownUpAndExitEvent(pI_LikeInformationPanelUI.CloseButton_Big);
        pI_LikeInformationPanelUI.CloseButton_Small.onClick.AddListener(Close);
        AddDownUpAndExitEvent(pI_LikeInformationPanelUI.CloseButton_Small);        
        //本周魅力值界面
        pI_LikeInformationPanelUI.ThisWeekLikeButton.onClick.AddListener(ThisWeekLikeButton);
        AddDownUpAndExitEvent(pI_LikeInformationPanelUI.ThisWeekLikeButton);
        //累计魅力值界面
        pI_LikeInformationPanelUI.TitleLikeButton.onClick.AddListener(TitleLikeButton);
        AddDownUpAndExitEvent(pI_LikeInformationPanelUI.TitleLikeButton);
        pI_LikeInformationPanelUI.LikeNumRewardButton_1.onClick.AddListener(LikeNumRewardButton1);
        AddDownUpAndExitEvent(pI_LikeInformationPanelUI.LikeNumRewardButton_1);
        pI_LikeInformationPanelUI.LikeNumRewardButton_2.onClick.AddListener(LikeNumRewardButton2);
        AddDownUpAndExitEvent(pI_LikeInformationPanelUI.LikeNumRewardButton_2);
        pI_LikeInformationPanelUI.LikeNumRewardButton_3.onClick.AddListener(LikeNumRewardButton3);
        AddDownUpAndExitEvent(pI_LikeInformationPanelUI.LikeNumRewardButton_3);
        pI_LikeInformationPanelUI.LikeLevelRewardButton.onClick.AddListener(LikeLevelRewardButton);
        AddDownUpAndExitEvent(pI_LikeInformationPanelUI.LikeLevelRewardButton);
        //升级界面
        pI_LikeInformationPanelUI.ClaimButton.onClick.AddListener(ClaimButton);
        AddDownUpAndExitEvent(pI_LikeInformationPanelUI.ClaimButton);
        // Weekly item rows get only the press effects and no click callbacks. Only rows that are
        // children at this moment are wired; rows added later get no effects.
        for (int i = 0; i < pI_LikeInformationPanelUI.LikeItemContent.childCount; i++)
        {
            PI_LikeItemUI mPI_LikeItemUI = new PI_LikeItemUI(pI_LikeInformationPanelUI.LikeItemContent.GetChild(i));
            AddDownUpAndExitEvent(mPI_LikeItemUI.AddButton);
            AddDownUpAndExitEvent(mPI_LikeItemUI.VisitButton);
        }
    }
    #endregion
    #region 非初次打开
    /// <summary>
    /// Depends on FirstOpen having run, since pI_LikeInformationPanelUI is created there.
    /// </summary>
    public void OpenAgain()
    {
        pI_LikeInformationPanelUI.LikeInformation.gameObject.SetActive(true);
        // Undoes the zero scale Close uses to hide the panel.
        transform.localScale = Vector3.one;
        pI_LikeInformationPanelUI.LikeInformationAnim.Play("UIOpenAnimation");
        isOpen = true;
        // Sets the gate so the ThisWeekLikeButton call below switches tabs; InitData first
        // recomputes both tabs from current data.
        isCanExecuteClickEvent = true;
        InitData();
        ThisWeekLikeButton();
    }
    private void InitData()
    {
        // The weekly bar fills at 100 like. For example, 40 gives scale 0.4, 150 clamps to 1 and a
        // negative value clamps to 0.
        float scalX = Mathf.Clamp(MyData.weekLike / 100f, 0, 1);
        pI_LikeInformationPanelUI.sliderWeek.localScale = new Vector3(scalX, 1, 1);
        InitLikeWeek();
        InitLikeAll();
    }

    /// <summary>
    /// 初始化本周魅力值界面——数据
    /// </summary>
    private void InitLikeWeek()
    {
        // weekLikeGetNumber counts the weekly tiers already claimed. Claimed tier buttons show
        // child 1 and the rest show child 0. For example, 2 puts buttons 1 and 2 on child 1 and
        // button 3 on child 0. Any value outside 0–3 leaves the buttons as they were.
        switch (MyData.weekLikeGetNumber)
        {
            case 0:
                pI_LikeInformationPanelUI.LikeNumRewardButton_1.transform.GetChild(0).gameObject.SetActive(true);
                pI_LikeInformationPanelUI.LikeNumRewardButton_1.transform.GetChild(1).gameObject.SetActive(false);
                pI_LikeInformationPanelUI.LikeNumRewardButton_2.transform.GetChild(0).gameObject.SetActive(true);
                pI_LikeInformationPanelUI.LikeNumRewardButton_2.transform.GetChild(1).gameObject.SetActive(false);
                pI_LikeInformationPanelUI.LikeNumRewardButton_3.transform.GetChild(0).gameObject.SetActive(true);
                pI_LikeInformationPanelUI.LikeNumRewardButton_3.transform.GetChild(1).gameObject.SetActive(false);
                break;
            case 1:
                pI_LikeInformationPanelUI.LikeNumRewardButton_1.transform.GetChild(0).gameObject.SetActive(false);
                pI_LikeInformationPanelUI.LikeNumRewardButton_1.transform.GetChild(1).gameObject.SetActive(true);
                pI_LikeInformationPanelUI.LikeNumRewardButton_2.transform.GetChild(0).gameObject.SetActive(true);
                pI_LikeInformationPanelUI.LikeNumRewardButton_2.transform.GetChild(1).gameObject.SetActive(false);
                pI_LikeInformationPanelUI.LikeNumRewardButton_3.transform.GetChild(0).gameObject.SetActive(true);
                pI_LikeInformationPanelUI.LikeNumRewardButton_3.transform.GetChild(1).gameObject.SetActive(false);
                break;
            case 2:
                pI_LikeInformationPanelUI.LikeNumRewardButton_1.transform.GetChild(0).gameObject.SetActive(false);
                pI_LikeInformationPanelUI.LikeNumRewardButton_1.transform.GetChild(1).gameObject.SetActive(true);
                pI_LikeInformationPanelUI.LikeNumRewardButton_2.transform.GetChild(0).gameObject.SetActive(false);
                pI_LikeInformationPanelUI.LikeNumRewardButton_2.transform.GetChild(1).gameObject.SetActive(true);
                pI_LikeInformationPanelUI.LikeNumRewardButton_3.transform.GetChild(0).gameObject.SetActive(true);
                pI_LikeInformationPanelUI.LikeNumRewardButton_3.transform.GetChild(1).gameObject.SetActive(false);
                break;
            case 3:
                pI_LikeInformationPanelUI.LikeNumRewardButton_1.transform.GetChild(0).gameObject.SetActive(false);
                pI_LikeInformationPanelUI.LikeNumRewardButton_1.transform.GetChild(1).gameObject.SetActive(true);
                pI_LikeInformationPanelUI.LikeNumRewardButton_2.transform.GetChild(0).gameObject.SetActive(false);
                pI_LikeInformationPanelUI.LikeNumRewardButton_2.transform.GetChild(1).gameObject.SetActive(true);
                pI_LikeInformationPanelUI.LikeNumRewardButton_3.transform.GetChild(0).gameObject.SetActive(false);
                pI_LikeInformationPanelUI.LikeNumRewardButton_3.transform.GetChild(1).gameObject.SetActive(true);
                break;
        }
    }
    /// <summary>
    /// 初始化累计魅力值界面——数据
    /// </summary>
    private void InitLikeAll()
    {
        // dicLikeAll is keyed by level number, so the current level must be present or the lookup
        // throws.
        pI_LikeInformationPanelUI.txt_PI_TotalLikeTitle.text = MyDictionary.dicLanguageTable[MyDictionary.dicLikeAll[MyData.likeAllLevel].levelName][MyData.LanguageID];
        pI_LikeInformationPanelUI.img_LikeLevelIcon_2.sprite = MyPoolManager.instance.GetSprite(MyDictionary.dicLikeAll[MyData.likeAllLevel].img);

        // The reward images draw normally once Like reaches the current level's number. Otherwise
        // they get the gray sprite material loaded from Resources.
        if (MyData.player.Like >= MyDictionary.dicLikeAll[MyData.likeAllLevel].number)
        {
            pI_LikeInformationPanelUI.img_LikeLevelRewardImage.material = null;
            pI_LikeInformationPanelUI.img_ReceivedImage.material = null;
        }
        else
        {
            pI_LikeInformationPanelUI.img_LikeLevelRewardImage.material = Resources.Load<Material>("Materials/UGUI_SpriteGray");
            pI_LikeInformationPanelUI.img_ReceivedImage.material = Resources.Load<Material>("Materials/UGUI_SpriteGray"); 
        }

        // A level equal to the entry count is treated as the top level, which holds when levels
        // are numbered 1 to Count. Any other level reads the name of level + 1, which must then
        // exist.
        if (MyData.likeAllLevel== MyDictionary.dicLikeAll.Count)
        {
            //代表是最高等级
            pI_LikeInformationPanelUI.txt_PI_NextLevelName.text = string.Empty;
        }
        else
        {
            pI_LikeInformationPanelUI.txt_PI_NextLevelName.text = MyDictionary.dicLanguageTable[MyDictionary.dicLikeAll[MyData.likeAllLevel + 1].levelName][MyData.LanguageID];
        }
        // For example, Like 30 against a level number of 120 shows "30/120" and scales the bar to
        // 0.25. A Like above the number still shows the raw count, but the bar clamps at 1.
        pI_LikeInformationPanelUI.txt_LikeTotleNumber.text = MyData.player.Like + "/" + MyDictionary.dicLikeAll[MyData.likeAllLevel].number;
        float scalX = Mathf.Clamp(MyData.player.Like * 1.0f / MyDictionary.dicLikeAll[MyData.likeAllLevel].number, 0, 1);
        pI_LikeInformationPanelUI.sliderAll.localScale = new Vector3(scalX, 1, 1);
    }
    /// <summary>
    /// 累计魅力值界面数据内容初始化
    /// </summary>
    private void InitContent()
    {
        // Takes one pooled "PI_LikeLevelIllustrateItem" under the scroll content per level, in the
        // dictionary's key enumeration order, and sets its icon and localized description.
        foreach (int item in MyDictionary.dicLikeAll.Keys)
        {
            GameObject go = MyPoolManager.instance.GetGameObj("PI_LikeLevelIllustrateItem", pI_LikeInformationPanelUI.content);
            PI_LikeLevelIllustrateItem pI_mLikeLevelIllustrateItem = new PI_LikeLevelIllustrateItem(go.transform);
            pI_mLikeLevelIllustrateItem.img_LikeLevelIcon.sprite = MyPoolManager.instance.GetSprite(MyDictionary.dicLikeAll[item].img);
            pI_mLikeLevelIllustrateItem.txt_LevelIllustrate.text = MyDictionary.dicLanguageTable[MyDictionary.dicLikeAll[item].info][MyData.LanguageID];
        }
    }

    #endregion
    /// <summary>
    /// A second finger during a press cancels it. The pressed object gets its release animation
    /// once, and the gate is cleared so lifting the fingers triggers no click.
    /// </summary>
    void Update()
    {
        if (!isOpen)
        {
            return;
        }
        //多指点击
        if (Input.touchCount > 1)
        {
            if (isCanPlayUpAnim)
            {
                ButtonUpAnim(currentDownGo);
                isCanPlayUpAnim = false;
            }
            isCanExecuteClickEvent = false;
        }
    }

    #region 按钮点击回调事件

    /// <summary>
    /// 关闭按钮回调
    /// </summary>
    void Close()
    {
        // Hides by zero scale and by deactivating LikeInformation; the root stays active, so
        // Update keeps running but returns early while isOpen is false.
        if (isCanExecuteClickEvent)
        {
            transform.localScale = Vector3.zero;
            isOpen = false;
            pI_LikeInformationPanelUI.LikeInformation.gameObject.SetActive(false);
            isCanExecuteClickEvent = false;
        }
    }
    /// <summary>
    /// 本周魅力值记录点击事件
    /// </summary>
    void ThisWeekLikeButton()
    {
        // Swaps the two tab buttons' children so the weekly tab shows as selected, then shows the
        // weekly panel and hides the total panel.
        if (isCanExecuteClickEvent)
        {
            pI_LikeInformationPanelUI.ThisWeekLikeButton.transform.GetChild(0).gameObject.SetActive(false);
            pI_LikeInformationPanelUI.ThisWeekLikeButton.transform.GetChild(1).gameObject.SetActive(true);
            pI_LikeInformationPanelUI.TitleLikeButton.transform.GetChild(0).gameObject.SetActive(true);
            pI_LikeInformationPanelUI.TitleLikeButton.transform.GetChild(1).gameObject.SetActive(false);
            pI_LikeInformationPanelUI.ThisWeekLikePanel.gameObject.SetActive(true);
            pI_LikeInformationPanelUI.TotalLikePanel.gameObject.SetActive(false);
            isCanExecuteClickEvent = false;
        }
    }
    /// <summary>
    /// 累计魅力值点击事件
    /// </summary>
    void TitleLikeButton()
    {
        // Mirror of ThisWeekLikeButton, selecting the total tab and panel instead.
        if (isCanExecuteClickEvent)
        {
            pI_LikeInformationPanelUI.ThisWeekLikeButton.transform.GetChild(0).gameObject.SetActive(true);
            pI_LikeInformationPanelUI.ThisWeekLikeButton.transform.GetChild(1).gameObject.SetActive(false);
            pI_LikeInformationPanelUI.TitleLikeButton.transform.GetChild(0).gameObject.SetActive(false);
            pI_LikeInformationPanelUI.TitleLikeButton.transform.GetChild(1).gameObject.SetActive(true);
            pI_LikeInformationPanelUI.ThisWeekLikePanel.gameObject.SetActive(false);
            pI_LikeInformationPanelUI.TotalLikePanel.gameObject.SetActive(true);
            isCanExecuteClickEvent = false;
        }
    }
    #region 本周期魅力值记录事件
    void LikeNumRewardButton1()
    {
        if (isCanExecuteClickEvent)
        {
            // Tier 1 needs no tier claimed yet and at least 40 weekly like. Tiers 2 and 3 check
            // for the previous count, so tiers can be claimed only in order 1, 2, 3. The gate is
            // cleared even when the conditions fail.
            if (MyData.weekLikeGetNumber == 0 && MyData.weekLike >= 40)
            {
                pI_LikeInformationPanelUI.LikeNumRewardButton_1.transform.GetChild(0).gameObject.SetActive(false);
                pI_LikeInformationPanelUI.LikeNumRewardButton_1.transform.GetChild(1).gameObject.SetActive(true);
                // The reward popup comes from the pool, parented under the object tagged "prompt";
                // FindWithTag returns null when there is none, and then .transform throws.
                GameObject getAwardPrefab = MyPoolManager.instance.GetGameObj("GetReward2018_705", GameObject.FindWithTag("prompt").transform);
                MyGetAwardcontroller getComponent = getAwardPrefab.AddComponent<MyGetAwardcontroller>();
                getComponent.action = BackFun;
                getComponent.awardString = MyDictionary.dicLikeWeek[1].award;
                // Updates the in-memory count first, so InitLikeWeek reflects it on the next open,
                // then writes the claimed tier through SqliteMethodImplementation.
                MyData.weekLikeGetNumber = 1;
                SqliteMethodImplementation.GetInstance().UpdateWeekIsGet(1);
            }
            isCanExecuteClickEvent = false;
        }
    }
    void LikeNumRewardButton2()
    {
        if (isCanExecuteClickEvent)
        {
            // Tier 2 needs exactly one tier claimed and at least 80 weekly like.
            if (MyData.weekLikeGetNumber == 1 && MyData.weekLike >= 80)
            {
                pI_LikeInformationPanelUI.LikeNumRewardButton_2.transform.GetChild(0).gameObject.SetActive(false);
                pI_LikeInformationPanelUI.LikeNumRewardButton_2.transform.GetChild(1).gameObject.SetActive(true);
                GameObject getAwardPrefab = MyPoolManager.instance.GetGameObj("GetReward2018_705", GameObject.FindWithTag("prompt").transform);
                MyGetAwardcontroller getComponent = getAwardPrefab.AddComponent<MyGetAwardcontroller>();
                getComponent.action = BackFun;
                getComponent.awardString = MyDictionary.dicLikeWeek[2].award;
                MyData.weekLikeGetNumber = 2;
                SqliteMethodImplementation.GetInstance().UpdateWeekIsGet(2);
            }
            isCanExecuteClickEvent = false;
        }
    }
    void LikeNumRewardButton3()
    {
        if (isCanExecuteClickEvent)
        {
            // Tier 3 needs exactly two tiers claimed and at least 100 weekly like, the point where
            // the weekly bar is full.
            if (MyData.weekLikeGetNumber == 2 && MyData.weekLike >= 100)
            {
                pI_LikeInformationPanelUI.LikeNumRewardButton_3.transform.GetChild(0).gameObject.SetActive(false);
                pI_LikeInformationPanelUI.LikeNumRewardButton_3.transform.GetChild(1).gameObject.SetActive(true);
                GameObject getAwardPrefab = MyPoolManager.instance.GetGameObj("GetReward2018_705", GameObject.FindWithTag("prompt").transform);
                MyGetAwardcontroller getComponent = getAwardPrefab.AddComponent<MyGetAwardcontroller>();
                getComponent.action = BackFun;
                getComponent.awardString = MyDictionary.dicLikeWeek[3].award;
                MyData.weekLikeGetNumber = 3;
                SqliteMethodImplementation.GetInstance().UpdateWeekIsGet(3);
            }
            isCanExecuteClickEvent = false;
        }
    }
    #endregion
    /// <summary>
    /// 累计魅力值记录领取奖励按钮事件
    /// </summary>
    void LikeLevelRewardButton()
    {
        if (isCanExecuteClickEvent)
        {
            return;
        }
    }
    #region 升级界面事件
    void ClaimButton()
    {
        if (isCanExecuteClickEvent)
        {
            isCanExecuteClickEvent = false;
        }
    }

    #endregion

    #region 通用按钮特效（其他UI）
    /// <summary>
    /// 按钮点击
    /// </summary>
    /// <param name="go"></param>
    private void ButtonDownEvent(GameObject go)
    {
        // Input.touchCount is 0 for mouse input, so mouse presses pass this check as well. A press
        // that arrives while two or more fingers are down is ignored entirely.
        if (Input.touchCount <= 1)
        {
            currentDownGo = go;
            // Every pressed object except the gray background plays the click sound.
            if (!go.name.Equals("GrayBackground"))
            {
                MusicController.instance.PlayPointMusic(20001);//播放点击按钮音效
            }
            ButtonDownAnim(go);
            isCanExecuteClickEvent = true;
            isCanPlayUpAnim = true;
        }
    }
    /// <summary>
    /// 按钮抬起
    /// </summary>
    /// <param name="go"></param>
    private void ButtonUpEvent(GameObject go)
    {
        // Animates currentDownGo rather than go, so the release matches the object that was
        // pressed. The gate is left set, so the click that follows can still run.
        if (isCanPlayUpAnim)
        {
            ButtonUpAnim(currentDownGo);
            isCanPlayUpAnim = false;
        }
    }
    /// <summary>
    /// 按钮滑走，离开
    /// </summary>
    /// <param name="go"></param>
    private void ButtonExitEvent(GameObject go)
    {
        // Unlike pointer up, leaving the object also clears the gate, so dragging off a button
        // cancels its click.
        if (isCanPlayUpAnim)
        {
            ButtonUpAnim(currentDownGo);
            isCanPlayUpAnim = false;
            isCanExecuteClickEvent = false;
        }
    }
    /// <summary>
    /// 添加按钮点击，抬起，离开回调
    /// </summary>
    /// <param name="button"></param>
    private void AddDownUpAndExitEvent(Button button)
    {
        // Assigns rather than adds, so calling this again for the same button replaces its earlier
        // press, release and exit handlers.
        EventTriggerListener.Get(button.gameObject).onDown = ButtonDownEvent;
        EventTriggerListener.Get(button.gameObject).onUp = ButtonUpEvent;
        EventTriggerListener.Get(button.gameObject).onExit = ButtonExitEvent;
    }
    /// <summary>
    /// 按钮点击动画
    /// </summary>
    /// <param name="go"></param>
    void ButtonDownAnim(GameObject go)
    {
        // The gray background, the small close button (named "CloseButton") and both tab buttons
        // get no press animation. ButtonUpAnim skips the same names, so the two lists must stay in
        // sync.
        if (go.name.Equals("GrayBackground") || go.name.Equals("CloseButton")|| go.name.Equals("ThisWeekLikeButton") || go.name.Equals("TitleLikeButton"))
        {
            return;
        }
        // The claim button shows its pressed look by switching to child 1; ButtonUpAnim switches
        // back to child 0.
        if (go.name.Equals("ClaimButton"))
        {            
            go.transform.GetChild(0).gameObject.SetActive(false);
            go.transform.GetChild(1).gameObject.SetActive(true);
        }
        // Buttons without an Animation component get only the sound and, for the claim button, the
        // child swap.
        Animation anim = go.transform.GetComponent<Animation>();
        if (anim != null)
        {
            anim.Play("ButtonOnclickDown");
        }
    }
    /// <summary>
    /// 按钮抬起动画
    /// </summary>
    /// <param name="go"></param>
    void ButtonUpAnim(GameObject go)
    {
        // currentDownGo is still null when a multi-touch or release comes before any single-touch
        // press.
        if (go== null)
        {
            return;
        }
        if (go.name.Equals("GrayBackground") || go.name.Equals("CloseButton")|| go.name.Equals("ThisWeekLikeButton") || go.name.Equals("TitleLikeButton"))
        {
            return;
        }
        if (go.name.Equals("ClaimButton"))
        {
            go.transform.GetChild(0).gameObject.SetActive(true);
            go.transform.GetChild(1).gameObject.SetActive(false);
        }
        Animation anim = go.transform.GetComponent<Animation>();
        if (anim != null)
        {
            anim.Play("ButtonOnclickUp");
        }
    }
    #endregion

    public void BackFun()
    {

    }
    #endregion
}
/// <summary>
/// Caches references to the panel's children through fixed hierarchy paths. Transform.Find returns
/// null for a missing path, so renaming or moving a child makes the constructor throw on the
/// following GetComponent.
/// </summary>
public class PI_LikeInformationPanelUI
{
    #region 属性
    public Transform PI_LikeInformationPanel;

    public Transform LikeInformation;
    public Animation LikeInformationAnim;
    public Button CloseButton_Big;
    public Button CloseButton_Small;

    #region
    public Button ThisWeekLikeButton;
    public Button TitleLikeButton;

    public Transform ThisWeekLikePanel;
    public Button LikeNumRewardButton_1;
    public Button LikeNumRewardButton_2;
    public Button LikeNumRewardButton_3;
    public Transform LikeItemContent;

    public Transform TotalLikePanel;
    public Transform sliderAll;
    public Transform content;
    public Button LikeLevelRewardButton;
    public Text txt_PI_TotalLikeTitle;
    public Text txt_PI_PI_NextLevel;
    public Text txt_PI_NextLevelName;
    public Text txt_PI_UpgradeReward;
    public Text txt_LikeTotleNumber;
    public Text txt_PI_CollectLikeHint;
    public Image img_LikeLevelIcon_2;
    public Image img_LikeLevelRewardImage;
    public Image img_ReceivedImage;
    #endregion

    #region
    public Button ClaimButton;
    #endregion
    public Transform sliderWeek;
    #endregion

    #region 构造函数
    public PI_LikeInformationPanelUI(Transform trans)
    {
        PI_LikeInformationPanel = trans;

        LikeInformation = PI_LikeInformationPanel.Find("LikeInformation");
        LikeInformationAnim = LikeInformation.GetComponent<Animation>();

        // The gray background sits under the root, outside LikeInformation, and serves as the
        // large close button.
        CloseButton_Big = PI_LikeInformationPanel.Find("GrayBackground").GetComponent<Button>();
        CloseButton_Small = LikeInformation.Find("CloseButton").GetComponent<Button>();
        ThisWeekLikeButton = LikeInformation.Find("LikeTypeButtons/ThisWeekLikeButton").GetComponent<Button>();
        TitleLikeButton = LikeInformation.Find("LikeTypeButtons/TitleLikeButton").GetComponent<Button>();

        ThisWeekLikePanel = LikeInformation.Find("ThisWeekLikePanel");
        // sliderWeek and sliderAll are transforms whose X scale the controller sets directly as
        // the fill amount.
        sliderWeek = ThisWeekLikePanel.Find("SliderContent/Slider");
        LikeNumRewardButton_1 = ThisWeekLikePanel.Find("LikeNumRewardButton_1").GetComponent<Button>();
        LikeNumRewardButton_2 = ThisWeekLikePanel.Find("LikeNumRewardButton_2").GetComponent<Button>();
        LikeNumRewardButton_3 = ThisWeekLikePanel.Find("LikeNumRewardButton_3").GetComponent<Button>();
        LikeItemContent = ThisWeekLikePanel.Find("LikeItemScroll/Viewport/LikeItemContent");

        TotalLikePanel = LikeInformation.Find("TotalLikePanel");
        LikeLevelRewardButton = TotalLikePanel.Find("LikeLevelRewardButton").GetComponent<Button>();

        ClaimButton = LikeInformation.Find("ClaimButton").GetComponent<Button>();
        sliderAll = TotalLikePanel.Find("SliderContent/Slider");

        // Parent under which InitContent places the pooled level items.
        content = TotalLikePanel.Find("LikeLevelIllustrateItemScroll/Viewport/LikeLevelIllustrateItemContent");


        txt_PI_TotalLikeTitle = TotalLikePanel.Find("AllText/PI_TotalLikeTitle").GetComponent<Text>();
        txt_PI_PI_NextLevel = TotalLikePanel.Find("AllText/PI_NextLevel").GetComponent<Text>();
        txt_PI_NextLevelName= TotalLikePanel.Find("AllText/PI_NextLevelName").GetComponent<Text>();
        txt_PI_UpgradeReward= TotalLikePanel.Find("AllText/PI_UpgradeReward").GetComponent<Text>();
        txt_LikeTotleNumber = TotalLikePanel.Find("AllText/LikeTotleNumber").GetComponent<Text>();
        txt_PI_CollectLikeHint = TotalLikePanel.Find("AllText/PI_CollectLikeHint").GetComponent<Text>();

        img_LikeLevelIcon_2 = TotalLikePanel.Find("LikeLevelIcon/LikeLevelIcon_2").GetComponent<Image>();
        img_LikeLevelRewardImage = TotalLikePanel.Find("LikeLevelRewardButton/LikeLevelRewardImage").GetComponent<Image>();
        img_ReceivedImage= TotalLikePanel.Find("LikeLevelRewardButton/ReceivedImage").GetComponent<Image>();
    }
    #endregion
    /// <summary>
    /// Sets the static labels in the current language. The title set here is overwritten by the
    /// level name whenever the controller's InitLikeAll runs.
    /// </summary>
    public void InitLanguage()
    {
        txt_PI_TotalLikeTitle.text = MyDictionary.dicLanguageTable["PI_TotalLikeTitle"][MyData.LanguageID];
        txt_PI_PI_NextLevel.text = MyDictionary.dicLanguageTable["PI_NextLevel"][MyData.LanguageID];
        txt_PI_UpgradeReward.text = MyDictionary.dicLanguageTable["PI_UpgradeReward"][MyData.LanguageID];
        txt_PI_CollectLikeHint.text = MyDictionary.dicLanguageTable["PI_CollectLikeHint"][MyData.LanguageID];
    }
}
/// <summary>
/// Wraps one weekly item row so the controller can reach its two buttons.
/// </summary>
public class PI_LikeItemUI
{
    #region 属性
    public Transform PI_LikeItem_1;
    public Transform PI_LikeItem;
    public Button AddButton;
    public Button VisitButton;
    #endregion
    #region 构造函数
    public PI_LikeItemUI(Transform trans)
    {
        PI_LikeItem_1 = trans;

        PI_LikeItem = PI_LikeItem_1.Find("PI_LikeItem");

        AddButton = PI_LikeItem.Find("Buttons/AddButton").GetComponent<Button>();
        VisitButton = PI_LikeItem.Find("Buttons/VisitButton").GetComponent<Button>();
    }
    #endregion
}
public class PI_LikeLevelIllustrateItem
{
    #region 属性
    public Transform LikeLevelIllustrateItem;
    public Image img_LikeLevelIcon;
    public Text txt_LevelIllustrate;
    #endregion
    #region 构造函数
    /// <summary>
    /// Wraps one pooled level item for InitContent.
    /// </summary>
    public PI_LikeLevelIllustrateItem(Transform trans)
    {
        // The image and text live under the item's first child, not under the pooled root itself.
        LikeLevelIllustrateItem = trans.GetChild(0);
        img_LikeLevelIcon =LikeLevelIllustrateItem.Find("LikeLevelIcon").GetComponent<Image>();
        txt_LevelIllustrate = LikeLevelIllustrateItem.Find("LevelIllustrate").GetComponent<Text>();
    }
    #endregion
}
