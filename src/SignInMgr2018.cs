/*
 * Runs the monthly sign-in panel. It builds one reward cell per key of the reward table: keys
 * below 28 become ordinary cells kept in a dictionary, and key 28 becomes the single large cell.
 * It tracks which cell is selected and sends the sign-in button to that cell according to a button
 * state that outside code sets through SignBtnShow. Every button's press, release and exit events
 * go through shared handlers that play press visuals and set isCanExecuteClickEvent, and the click
 * handlers act only while that flag is set. Opening scales the panel to one and selects the
 * current day's cell; closing scales it to zero and deactivates it half a second later.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Spine.Unity;

public class SignInMgr2018 : BaseUI,UIMgr.ILoadUIListener
{
    /// <summary>
    /// Assigned in OnInit; SignIn_ValueShow checks it for null before pushing counter changes into
    /// this panel's labels.
    /// </summary>
    public static SignInMgr2018 Instance;

    public SignIn2018UI signIn2018UI;

    /// <summary>
    /// 签到ui是否打开
    /// </summary>
    private bool isOpen;

    /// <summary>
    /// Keyed by reward-table key and holding only the cells for keys below 28; the key-28 cell is
    /// kept separately in mySignItemCont_28, so the Open and Close loops over this dictionary never
    /// touch it.
    /// </summary>
    private Dictionary<int, MySignItemCont_1> dicMySignItemCont_1 = new Dictionary<int, MySignItemCont_1>();

    /// <summary>
    /// 28签脚本
    /// </summary>
    public MySignItemCont_28 mySignItemCont_28;

    /// <summary>
    /// 上次选中的签到道具
    /// </summary>
    private Transform lastChooseItem;
    /// <summary>
    /// 上个选中的签到道具索引
    /// </summary>
    private int lastChooseItemIndex = -1;
    /// <summary>
    /// 当前选中的签到道具索引
    /// </summary>
    private int currentChooseItemIndex = -1;

    /// <summary>
    /// 是否显示信息
    /// </summary>
    private bool isShowInformation = false;
    /// <summary>
    /// 显示信息定时器
    /// </summary>
    private float showInforTimer = 0;

    /// <summary>
    /// 显示信息的父物体
    /// </summary>
    private Transform showInforTrans;

    private SkeletonAnimation broSkeletonAnimation;
    private SkeletonAnimation sisSkeletonAnimation;

    /// <summary>
    /// 签到按钮类型，1为已签到，2为可签到，3为签到天数不足，4为超额购买,0为默认
    /// </summary>
    private int signInBtnType = 0;

    /// <summary>
    /// 是否能播放抬起按钮动画
    /// </summary>
    private bool isCanPlayUpAnim = true;
    /// <summary>
    /// 是否能执行单击事件
    /// </summary>
    private bool isCanExecuteClickEvent = false;

    /// <summary>
    /// Each created cell is renamed to one of these strings, and every handler tells cell kinds
    /// apart by comparing Transform names against them, so a cell whose name differs is ignored by
    /// selection, sign-in and the hold-to-show hint.
    /// </summary>
    private string str_SignInRewardItem_1_Image = "SignInRewardItem_1_Image";
    private string str_SignInRewardItem_1_Text = "SignInRewardItem_1_Text";

    private string str_SignInRewardItem_2_Image = "SignInRewardItem_2_Image";
    private string str_SignInRewardItem_2_Text = "SignInRewardItem_2_Text";

    public SignInSuccessCont signInSuccessCont;

    public SignInAdvanceBuyCont signInAdvanceBuyCont;
    /// <summary>
    /// Stays null until OpenSignInAdvanceBuy first creates it; afterwards it is activated and
    /// deactivated together with the panel.
    /// </summary>
    private Transform signInAdvanceBuyBioPrefab;

    //当前按下的按钮
    private GameObject currentDownGo;

    //灰色
    public Material UGUI_SpriteGray;

    /// <summary>
    /// Instance is set and the UI wrapper is built before AddButtonEvent and AddSignInItem, because
    /// both read buttons and containers from signIn2018UI.
    /// </summary>
    protected override void OnInit()
    {
        base.OnInit();
        Instance = this;

        signIn2018UI = new SignIn2018UI(transform);

        UGUI_SpriteGray = Resources.Load<Material>("Materials/UGUI_SpriteGray");

        AddButtonEvent();

        // The success popup controller lives on the SignInSuccess child and is reached later
        // through PlayAnimation and RefreshShow_NewMonth.
        signInSuccessCont = signIn2018UI.SignInSuccess.gameObject.AddComponent<SignInSuccessCont>();
        signInSuccessCont.Init();

        AddSignInItem();
    }

    void Awake()
    {
        // The key check keeps a second Awake from throwing, since Dictionary.Add rejects a
        // duplicate key.
        if (!MyDictionary.dicOpenedUI.ContainsKey("SignInMgr2018"))
        {
            MyDictionary.dicOpenedUI.Add("SignInMgr2018", this.transform);
        }

        OpenAgain();
    }

    /// <summary>
    /// 添加按钮事件
    /// </summary>
    private void AddButtonEvent()
    {
        // Both close buttons and the sign-in button also get the press/release/exit handlers,
        // which set the flag that Close and SignIn require.
        signIn2018UI.CloseSignInButton_Big.onClick.AddListener(Close);
        AddDownUpAndExitEvent(signIn2018UI.CloseSignInButton_Big);

        signIn2018UI.CloseSignInButton_small.onClick.AddListener(Close);
        AddDownUpAndExitEvent(signIn2018UI.CloseSignInButton_small);

        signIn2018UI.SignInButton.onClick.AddListener(SignIn);
        AddDownUpAndExitEvent(signIn2018UI.SignInButton);
    }

    /// <summary>
    /// 添加签到项脚本
    /// </summary>
    private void AddSignInItem()
    {
        // Keys above 28 get no cell. OpenAgain and RefreshShow_NewMonth later reach cells by child
        // index under RewardContent_Image and expect child 27 to hold the key-28 cell.
        foreach (int i in SignIn_ValueShow.GetInstance().MySignIn.DicSignInReward.Keys)
        {
            if (i < 28)
            {
                //添加背景图
                Transform rewardItem_Image = MyPoolManager.instance.GetGameObj(str_SignInRewardItem_1_Image, signIn2018UI.RewardContent_Image).transform;
                //添加文字图
                Transform rewardItem_Text = MyPoolManager.instance.GetGameObj(str_SignInRewardItem_1_Text, signIn2018UI.RewardContent_Text).transform;
                //添加脚本
                MySignItemCont_1 mySignItemCont_1 = rewardItem_Image.gameObject.AddComponent<MySignItemCont_1>();

                // The controller component goes on the background object, while this wrapper
                // covers both the background and the text object.
                SignInRewardItem_1_UI _signInRewardItem_1_UI = new SignInRewardItem_1_UI(rewardItem_Image, rewardItem_Text);
                //初始化显示
                mySignItemCont_1.Init(_signInRewardItem_1_UI, i, SignIn_ValueShow.GetInstance().MySignIn.DicSignInReward[i]);

                // The rename is what lets the name comparisons in ChooseSignInItem, SignIn and the
                // press handlers recognize this object as an ordinary cell.
                rewardItem_Image.name = str_SignInRewardItem_1_Image;

                // The lambda captures a variable declared inside this iteration, so each listener
                // selects its own cell rather than the last one built.
                _signInRewardItem_1_UI.ItemButton.onClick.AddListener(() => {
                    this.ChooseSignInItem(_signInRewardItem_1_UI.ItemButton);
                });

                AddDownUpAndExitEvent(_signInRewardItem_1_UI.ItemButton);

                dicMySignItemCont_1.Add(i, mySignItemCont_1);
            }
            else if (i == 28)
            {
                //添加背景图
                Transform rewardItem_Image = MyPoolManager.instance.GetGameObj(str_SignInRewardItem_2_Image, signIn2018UI.RewardContent_Image).transform;
                //添加文字图
                Transform rewardItem_Text = MyPoolManager.instance.GetGameObj(str_SignInRewardItem_2_Text, signIn2018UI.RewardContent_Text).transform;
                //添加脚本
                mySignItemCont_28 = rewardItem_Image.gameObject.AddComponent<MySignItemCont_28>();

                SignInRewardItem_2_UI _signInRewardItem_2_UI = new SignInRewardItem_2_UI(rewardItem_Image, rewardItem_Text);
                //初始化显示
                mySignItemCont_28.Init(_signInRewardItem_2_UI, i, SignIn_ValueShow.GetInstance().MySignIn.DicSignInReward[i]);
                rewardItem_Image.name = str_SignInRewardItem_2_Image;

                // The large cell gets the same click selection and press handlers as the ordinary
                // cells, but it is not added to dicMySignItemCont_1.
                _signInRewardItem_2_UI.ItemButton.onClick.AddListener(() => {
                    this.ChooseSignInItem(_signInRewardItem_2_UI.ItemButton);
                });
                AddDownUpAndExitEvent(_signInRewardItem_2_UI.ItemButton);
            }
        }
    }

    /// <summary>
    /// 再次打开动画
    /// </summary>
    public void OpenAgain()
    {
        // The camera is locked while the panel is open and unlocked again in Close_1.
        AllOpenPanelManager.AddOnePanel(AllPanelName.SignInPrefab2018);
        isOpen = true;

        StopCoroutine(IeClose_SetActive());

        foreach (MySignItemCont_1 mySignItemCont_1 in dicMySignItemCont_1.Values)
        {
            mySignItemCont_1.Open();
        }

        MySignInManager.Instance.IsPanelUISync();

        MyCameraCollerNew.Instance.IsCameraMove = false;

        signIn2018UI.SignIn.gameObject.SetActive(true);

        if (signInAdvanceBuyBioPrefab != null)
        {
            signInAdvanceBuyBioPrefab.gameObject.SetActive(true);
        }

        int chooseIndex;
        // The current day index is clamped to the last cell; for example, a CurrentIndex of 30
        // selects child 27.
        if (SignIn_ValueShow.GetInstance().MySignInDB.CurrentIndex > 27)
        {
            chooseIndex = 27;
        }
        else
        {
            chooseIndex = SignIn_ValueShow.GetInstance().MySignInDB.CurrentIndex;
        }
        // ChooseSignInItem does nothing unless this flag is set, and it clears the flag itself, so
        // the flag is raised just for this call.
        isCanExecuteClickEvent = true;
        ChooseSignInItem(signIn2018UI.RewardContent_Image.GetChild(chooseIndex).GetComponent<Button>());

        signIn2018UI.SignInAnim.Play("UIOpenAnimation");

        // Undoes the zero scale that Close_1 uses to hide the panel instantly.
        transform.localScale = Vector3.one;
    }
	
	void Update () {

        // While the panel is closed, neither multi-touch cancelling nor the hold timer runs.
        if (!isOpen)
        {
            return;
        }

        // A second finger releases the current press visual once and disarms clicks, so a pinch or
        // two-finger tap never fires a button.
        if (Input.touchCount > 1)
        {
            if (isCanPlayUpAnim)
            {
                ButtonUpAnim(currentDownGo);
                isCanPlayUpAnim = false;
            }
            isCanExecuteClickEvent = false;
        }

        if (isShowInformation)
        {
            // A press on a reward cell starts this timer. The detail appears only after the hold
            // passes 0.1 s; for example, with frames of 0.04 s the totals are 0.04, 0.08 and 0.12,
            // so it shows on the third frame. Releasing earlier calls HintInformationHide, which
            // clears isShowInformation first.
            showInforTimer += Time.deltaTime;
            if (showInforTimer > 0.1f)
            {
                HintInformationShow_1(showInforTrans);
                showInforTimer = 0;
                isShowInformation = false;
            }
        }
    }

    /// <summary>
    /// 关闭签到
    /// </summary>
    void Close()
    {
        // Click handler for both close buttons; it acts only after a press on one of them armed
        // the flag.
        if (isCanExecuteClickEvent)
        {
            Close_1();
        }
    }

    /// <summary>
    /// 关闭签到
    /// </summary>
    public void Close_1()
    {
        // Public close path that skips the press gate. The zero scale hides the panel at once, and
        // the object itself is deactivated by the coroutine below.
        MyCameraCollerNew.Instance.IsCameraMove = true;
        transform.localScale = Vector3.zero;

        StartCoroutine(IeClose_SetActive());

        foreach (MySignItemCont_1 mySignItemCont_1 in dicMySignItemCont_1.Values)
        {
            mySignItemCont_1.Close();
        }

        // Set to false before the delayed coroutine checks it, so that check sees the closed state
        // unless OpenAgain runs first.
        isOpen = false;

        AllOpenPanelManager.RemoveOnePanel(AllPanelName.SignInPrefab2018);

        if (BeginnerGuidanceManager2018.instance != null)
        {
            BeginnerGuidanceManager2018.instance.OnAwakeBeginner();
        }

        isCanExecuteClickEvent = false;
    }

    /// <summary>
    /// Because it re-checks isOpen after 0.5 s, a panel reopened within that window is left active.
    /// </summary>
    IEnumerator IeClose_SetActive()
    {
        yield return new WaitForSeconds(0.5f);

        if (!isOpen)
        {
            signIn2018UI.SignIn.gameObject.SetActive(false);

            if (signInAdvanceBuyBioPrefab != null)
            {
                signInAdvanceBuyBioPrefab.gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// 选择签到奖励
    /// </summary>
    private void ChooseSignInItem(Button btn)
    {
        // Restores the previously selected cell's look, selects the new one by its name-matched
        // controller, and records it as lastChooseItem. Selecting the same cell again restores it
        // and then selects it.
        if (isCanExecuteClickEvent)
        {

            if (lastChooseItem != null)
            {
                if (lastChooseItem.name.Equals(str_SignInRewardItem_1_Image))
                {
                    MySignItemCont_1 lastmySignItemCont_1 = lastChooseItem.GetComponent<MySignItemCont_1>();
                    lastmySignItemCont_1.ThisItemRestore();
                }
                else if (lastChooseItem.name.Equals(str_SignInRewardItem_2_Image))
                {
                    MySignItemCont_28 lastmySignItemCont_28 = lastChooseItem.GetComponent<MySignItemCont_28>();
                    lastmySignItemCont_28.ThisItemRestore();
                }
            }

            if (btn.name.Equals(str_SignInRewardItem_1_Image))
            {
                MySignItemCont_1 mySignItemCont_1 = btn.GetComponent<MySignItemCont_1>();
                mySignItemCont_1.ChooseThisItem();
            }
            else if (btn.name.Equals(str_SignInRewardItem_2_Image))
            {
                MySignItemCont_28 mySignItemCont_28 = btn.GetComponent<MySignItemCont_28>();
                mySignItemCont_28.ChooseThisItem();
            }

            lastChooseItem = btn.transform;
            isCanExecuteClickEvent = false;
        }
    }

    /// <summary>
    /// 签到
    /// </summary>
    private void SignIn()
    {
        if (isCanExecuteClickEvent)
        {
            // Types 1 (already signed) and 3 (not enough days) only show the text of the button's
            // third label as a hint.
            if (signInBtnType == 1 || signInBtnType == 3)
            {
                WaitOpenHint.Instance.TextHint(signIn2018UI.SignInButtonText[2].text);
                return;
            }
            else if (signInBtnType == 4)
            {
                //签到选择的是28签到道具
                MySignItemCont_28 mySignItemCont_28 = lastChooseItem.GetComponent<MySignItemCont_28>();
                mySignItemCont_28.OpenAdvanceBuy();
            }
            else if (lastChooseItem.name.Equals(str_SignInRewardItem_1_Image))
            {
                MySignItemCont_1 mySignItemCont_1 = lastChooseItem.GetComponent<MySignItemCont_1>();
                mySignItemCont_1.SignIn();
            }
            else if (lastChooseItem.name.Equals(str_SignInRewardItem_2_Image))
            {
                MySignItemCont_28 mySignItemCont_28 = lastChooseItem.GetComponent<MySignItemCont_28>();
                mySignItemCont_28.SignIn();
            }

            isCanExecuteClickEvent = false;
        }
    }

    /// <summary>
    /// 按钮按下的操作
    /// </summary>
    private void ButtonDownEvent(GameObject go)
    {
        // Presses are ignored while more than one finger touches the screen. Every accepted press
        // records the pressed object and arms both the click and the release-animation flags.
        if (Input.touchCount <= 1)
        {
            currentDownGo = go;
        
            if (!go.name.Equals("GrayBackground")) {
                MusicController.instance.PlayPointMusic(20001);
            }
            ButtonDownAnim(go);
            isCanExecuteClickEvent = true;
            isCanPlayUpAnim = true;
        }
    }

    /// <summary>
    /// 按钮抬起事件
    /// </summary>
    private void ButtonUpEvent(GameObject go)
    {
        // The release visual is played on the object recorded at press time, not on the object
        // passed in. isCanPlayUpAnim makes sure it plays only once across release, exit and
        // multi-touch.
        if (isCanPlayUpAnim)
        {
            ButtonUpAnim(currentDownGo);
            isCanPlayUpAnim = false;
        }
    }
    /// <summary>
    /// 退出按钮
    /// </summary>
    private void ButtonExitEvent(GameObject go)
    {
        // Dragging off a button before release cancels its click as well as its press visual.
        if (isCanPlayUpAnim)
        {
            ButtonUpAnim(currentDownGo);
            isCanPlayUpAnim = false;
            isCanExecuteClickEvent = false;
        }
    }

    /// <summary>
    /// 给按钮添加 按下 抬起 退出事件
    /// </summary>
    private void AddDownUpAndExitEvent(Button button)
    {
        // Handlers are assigned rather than added, so calling this again on the same button
        // replaces the earlier handlers.
        EventTriggerListener.Get(button.gameObject).onDown = ButtonDownEvent;
        EventTriggerListener.Get(button.gameObject).onUp = ButtonUpEvent;
        EventTriggerListener.Get(button.gameObject).onExit = ButtonExitEvent;
    }

    /// <summary>
    /// 按钮按下动画
    /// </summary>
    private void ButtonDownAnim(GameObject go)
    {
        if (go.name.Equals("GrayBackground") || go.name.Equals("CloseButton"))
        {
            return;
        }

        // Reward cells get no press animation; instead they start the hold timer that Update
        // checks.
        if (go.name.Equals(str_SignInRewardItem_1_Image) || go.name.Equals(str_SignInRewardItem_2_Image))
        {
            HintInformationShow(go);
            return;
        }

        // These buttons show child 0 normally and child 1 while pressed; ButtonUpAnim swaps them
        // back, so this child order must be kept.
        if (go.name.Equals("SignInButton") || go.name.Equals("OkButton"))
        {
            go.transform.GetChild(0).gameObject.SetActive(false);
            go.transform.GetChild(1).gameObject.SetActive(true);
        }

        Animation ani = go.transform.GetComponent<Animation>();
        if (ani != null)
        {
            ani.Play("ButtonOnclickDown");
        }
    }

    /// <summary>
    /// 按钮抬起的动画
    /// </summary>
    private void ButtonUpAnim(GameObject go)
    {
        // currentDownGo is null if a release arrives before any press was recorded.
        if (go == null)
        {
            return;
        }

        if (go.name.Equals("GrayBackground") || go.name.Equals("CloseButton"))
        {
            return;
        }

        if (go.name.Equals(str_SignInRewardItem_1_Image) || go.name.Equals(str_SignInRewardItem_2_Image))
        {
            HintInformationHide();
            return;
        }

        if (go.name.Equals("SignInButton") || go.name.Equals("OkButton"))
        {
            go.transform.GetChild(0).gameObject.SetActive(true);
            go.transform.GetChild(1).gameObject.SetActive(false);
        }

        Animation ani = go.transform.GetComponent<Animation>();
        if (ani != null)
        {
            ani.Play("ButtonOnclickUp");
        }
    }

    /// <summary>
    /// 显示提示信息
    /// </summary>
    private void HintInformationShow(GameObject go)
    {
        // The timer is reset so that each press measures its own hold time.
        showInforTrans = go.transform;
        isShowInformation = true;
        showInforTimer = 0;
    }

    private void HintInformationShow_1(Transform trans)
    {
        if (trans == null)
        {
            return;
        }

        if (trans.name.Equals(str_SignInRewardItem_1_Image))
        {
            MySignItemCont_1 mySignItemCont_1 = trans.GetComponent<MySignItemCont_1>();
            mySignItemCont_1.ThisItemPressDown();
        }
        else if (trans.name.Equals(str_SignInRewardItem_2_Image))
        {
            MySignItemCont_28 mySignItemCont_28 = trans.GetComponent<MySignItemCont_28>();
            mySignItemCont_28.ThisItemPressDown();
        }
    }

    private void HintInformationHide()
    {
        isShowInformation = false;
        showInforTimer = 0;

        AllInformationPrompt2018.Instance.HintInformationHide();
    }

    /// <summary>
    /// 显示当前月签到次数
    /// </summary>
    public void OneMonthgSignInTime(int _oneMonthgSignInTime)
    {
        // The count is prefixed with a space before it goes into the localized format string; for
        // example, 5 becomes " 5". RefreshSurplusDays appends the space instead, giving "5 ".
        signIn2018UI.OneMonthgSignInTime.text = string.Format(MyDictionary.dicLanguageTable["OneMonthgSignInTime"][MyData.LanguageID], " " + _oneMonthgSignInTime);
    }
    /// <summary>
    /// 显示这个月还可以签到的天数
    /// </summary>
    public void RefreshSurplusDays(int _refreshSurplusDays)
    {
        signIn2018UI.RefreshSurplusDays.text = string.Format(MyDictionary.dicLanguageTable["RefreshSurplusDays"][MyData.LanguageID], _refreshSurplusDays + " ");
    }

    /// <summary>
    /// 刷新按钮显示
    /// </summary>
    /// <param name="type">1为已签到，2为可签到，3为签到天数不足，4为超额购买</param>
    /// <param name="days">签到天数不足的话，需要的天数</param>
    public void SignBtnShow(int type,int days = 0)
    {
        // Child 0 is the normal look, child 1 the pressed look and child 2 the inactive look.
        // Types 1 and 3 show only child 2; types 2 and 4 show child 0 and give children 0 and 1
        // the same text, so the press swap keeps the label. Any other value only updates
        // signInBtnType, and days is used only by type 3.
        signInBtnType = type;

        switch (type)
        {
            case 1:
                signIn2018UI.SignInButton.transform.GetChild(0).gameObject.SetActive(false);
                signIn2018UI.SignInButton.transform.GetChild(1).gameObject.SetActive(false);
                signIn2018UI.SignInButton.transform.GetChild(2).gameObject.SetActive(true);
                signIn2018UI.SignInButtonText[2].text = MyDictionary.dicLanguageTable["CheckedIn"][MyData.LanguageID];
                break;
            case 2:
                signIn2018UI.SignInButton.transform.GetChild(0).gameObject.SetActive(true);
                signIn2018UI.SignInButton.transform.GetChild(1).gameObject.SetActive(false);
                signIn2018UI.SignInButton.transform.GetChild(2).gameObject.SetActive(false);
                signIn2018UI.SignInButtonText[0].text = MyDictionary.dicLanguageTable["MainInterface_SignIn"][MyData.LanguageID];
                signIn2018UI.SignInButtonText[1].text = MyDictionary.dicLanguageTable["MainInterface_SignIn"][MyData.LanguageID];
                break;
            case 3:
                signIn2018UI.SignInButton.transform.GetChild(0).gameObject.SetActive(false);
                signIn2018UI.SignInButton.transform.GetChild(1).gameObject.SetActive(false);
                signIn2018UI.SignInButton.transform.GetChild(2).gameObject.SetActive(true);
                signIn2018UI.SignInButtonText[2].text = string.Format(MyDictionary.dicLanguageTable["CanSignIn"][MyData.LanguageID], days);
                break;
            case 4:
                signIn2018UI.SignInButton.transform.GetChild(0).gameObject.SetActive(true);
                signIn2018UI.SignInButton.transform.GetChild(1).gameObject.SetActive(false);
                signIn2018UI.SignInButton.transform.GetChild(2).gameObject.SetActive(false);
                signIn2018UI.SignInButtonText[0].text = MyDictionary.dicLanguageTable["AdvanceBuy"][MyData.LanguageID];
                signIn2018UI.SignInButtonText[1].text = MyDictionary.dicLanguageTable["AdvanceBuy"][MyData.LanguageID];
                break;
        }
    }

    /// <summary>
    /// 播放签到成功动画
    /// </summary>
    /// <param name="_signInReward">什么奖励</param>
    /// <param name="number">奖励的数量为多少</param>
    /// <param name="isBuy">图鉴补充的话是否要购买</param>
    public void PlayAnimation(int type, SignInReward _signInReward, int number = 1, bool isBuy = false)
    {
        // Type 1 uses the ordinary-reward popup with number; any other type uses the large-reward
        // popup with isBuy, and the unused argument is ignored.
        if (type == 1)
        {
            signInSuccessCont.PlayAnimation_1(_signInReward, number);
        }
        else
        {
            signInSuccessCont.PlayAnimation_28(_signInReward, isBuy);
        }
    }

    /// <summary>
    /// 打开超额补签
    /// </summary>
    public void OpenSignInAdvanceBuy()
    {
        // The advance-buy popup is created and set up only on the first call; later calls reopen
        // the same instance. This needs mySignItemCont_28, which exists only if the reward table
        // had key 28.
        if (signInAdvanceBuyCont == null)
        {
            signInAdvanceBuyBioPrefab = MyPoolManager.instance.GetGameObj("SignInAdvanceBuyBioPrefab", this.transform).transform;
            signInAdvanceBuyCont = signInAdvanceBuyBioPrefab.gameObject.AddComponent<SignInAdvanceBuyCont>();

            signInAdvanceBuyCont.Init();

            signInAdvanceBuyBioPrefab.name = "signInAdvanceBuyBioPrefab";
        }

        signInAdvanceBuyCont.Open(mySignItemCont_28.signInReward, SignIn_ValueShow.GetInstance().MySignIn.Month);
    }

    /// <summary>
    /// 刷新显示(newMonth)
    /// </summary>
    public void RefreshShow_NewMonth()
    {
        // Dismisses any open popups before re-reading each cell's reward, so no popup keeps
        // showing the previous month's reward.
        AllInformationPrompt2018.Instance.HintInformationHide();

        signInSuccessCont._OK();

        if (signInAdvanceBuyCont != null)
        {
            signInAdvanceBuyCont.Close_1();
        }

        // Child 27 is expected to be the large cell and children 0 to 26 ordinary cells; each cell
        // looks up its new reward by its own itemID.
        for (int i = 0; i < 28; i++)
        {
            if (i == 27)
            {
                MySignItemCont_28 mySignItemCont_28 = signIn2018UI.RewardContent_Image.GetChild(i).GetComponent<MySignItemCont_28>();

                mySignItemCont_28.RefreshShow(SignIn_ValueShow.GetInstance().MySignIn.DicSignInReward[mySignItemCont_28.itemID]);
            }
            else
            {
                MySignItemCont_1 mySignItemCont_1 = signIn2018UI.RewardContent_Image.GetChild(i).GetComponent<MySignItemCont_1>();

                mySignItemCont_1.RefreshShow(SignIn_ValueShow.GetInstance().MySignIn.DicSignInReward[mySignItemCont_1.itemID]);
            }
        }

        int chooseIndex;
        if (SignIn_ValueShow.GetInstance().MySignInDB.CurrentIndex > 27)
        {
            chooseIndex = 27;
        }
        else
        {
            chooseIndex = SignIn_ValueShow.GetInstance().MySignInDB.CurrentIndex;
        }
        isCanExecuteClickEvent = true;
        ChooseSignInItem(signIn2018UI.RewardContent_Image.GetChild(chooseIndex).GetComponent<Button>());
    }

    /// <summary>
    /// 刷新显示(newDay)
    /// </summary>
    public void RefreshShow_NewDay()
    {
        // A CurrentIndex of 27 means the last slot; there the advance-buy popup closes and its
        // marker on the large cell is hidden.
        if (SignIn_ValueShow.GetInstance().MySignInDB.CurrentIndex == 27)
        {
            if (signInAdvanceBuyCont != null)
            {
                signInAdvanceBuyCont.Close_1();
            }

            //隐藏提示标记
            mySignItemCont_28.signInRewardItem_2_UI.AdvanceBuyBg.SetActive(false);
            mySignItemCont_28.signInRewardItem_2_UI.AdvanceBuyText.SetActive(false);
        }

        // Reselecting the current cell redraws its selected state. This needs lastChooseItem to be
        // set already.
        isCanExecuteClickEvent = true;
        ChooseSignInItem(lastChooseItem.GetComponent<Button>());
    }

    public void Failure()
    {
    }
    #region 接口实现
    public void FiniSh(BaseUI ui)
    {
    }

    #endregion
}
