/*
 * Runs a ten-draw egg opening panel. StartOpenTen rolls ten rewards from the pool chosen by poolID
 * and the probability thresholds, fills the ten slot views under Content/ItemContent and writes
 * each gain to the database. MyInit shows the panel, resets every slot and sets isTurnOver so
 * Update starts revealing. Update reveals one slot every 0.1 seconds in index order and pauses on
 * any slot whose findOpenList entry is not -1, showing the drawing view until the skip button
 * resumes. After the tenth slot it waits a second and shows the OK and buy-again buttons, while
 * shared touch handling cancels a click once a drag passes 50 pixels or a second finger lands.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Panel component that also implements UIMgr.ILoadUIListener; its ten slot Transforms, the
/// per-slot reward bookkeeping and the reveal state are all held in instance fields and rebuilt on
/// each ten-draw.
/// </summary>
public class OpenTenActivity : BaseUI, UIMgr.ILoadUIListener
{
    /// <summary>
    /// Assigned in Awake, so it refers to whichever instance awoke last; other code reaches the
    /// panel through it.
    /// </summary>
    public static OpenTenActivity instance;

    /// <summary>
    /// Both arrays are replaced with fresh ten-element arrays in StartOpenTen, and an entry is
    /// written only when that slot yields a drawing the player did not own yet, so other slots stay
    /// 0.
    /// </summary>
    public int[] boneID;          // 生物骨骼ID
    public int[] bioID;              // 生物ID

    private GetDrawingController getDrawingController;        // 设计图控制器

    /// <summary>
    /// Static, so it is shared by every instance; DoFindTen maps 0 to 3 onto EggPoolOne to
    /// EggPoolFour, and any other value matches no case, so that slot gets no reward and no
    /// findOpenList entry.
    /// </summary>
    public static int poolID;          // 蛋池ID

    /// <summary>
    /// Thresholds compared against a roll of GetNewNumber(100) + 1. With three entries the pools
    /// can give a drawing, material or ticket; with any other length only material or ticket, using
    /// just the first entry.
    /// </summary>
    public int[] probability;          // 概率

    /// <summary>
    /// Index of the next slot Update will reveal; it runs from 0 to 10, and 10 means every slot has
    /// been shown.
    /// </summary>
    private int currentEgg;
    /// <summary>
    /// Accumulates frame time so that Update reveals at most one slot per 0.1 seconds.
    /// </summary>
    private float timmer;
    /// <summary>
    /// True while the reveal sequence is running. MyInit sets it, Update clears it on a pause or
    /// after the last slot, and NoShaderButton sets it again while slots remain.
    /// </summary>
    private bool isTurnOver;
    /// <summary>
    /// Counts the one-second wait after the last reveal before ShowButton runs; it is reset to 0
    /// when the buttons appear.
    /// </summary>
    private float showButtonTimer;
    private GameObject gameObj_AllDrawing;
    private GameObject getDrawing;
    private GameObject ShaderGameObject;
    private Button btn_BuyAgainButton;
    public Button btn_OkButton;
    private Button btn_NoShaderButton;
    private Button btn_ShareButton;
    private Text txt_NoShaderButton_unsel;
    private Text txt_NoShaderButton_sel;
    private Text txt_BuyAgain_Ten_unsel;
    private Text txt_BuyAgain_Ten_sel;
    private Text txt_OK01_unsel;
    private Text txt_OK01_sel;
    private Text txt_BuyAgain_Ten_Hint;

    private Transform shareButtonTrans;

    private GameObject currentDownGo;         // 当前按下的按钮
    /// <summary>
    /// Set on a press and cleared by a drag past the threshold, a second finger, the pointer
    /// leaving the button, or a completed OK or buy-again action; the OK, buy-again and share
    /// handlers do nothing while it is false.
    /// </summary>
    private bool isCanExecuteClickEvent;      // 是否可以执行按钮点击事件
    private float scrollView_X_MoveDiatance;  // ScrollView的X移动距离
    private float scrollView_Y_MoveDiatance;  // ScrollView的Y移动距离
    private int downFingerNum;                // 按下的手指数量

    /// <summary>
    /// Drawing ID per slot after any swap to an owned drawing that shares the same picture; Update
    /// passes it to ShowAllDrawing when that slot pauses the reveal.
    /// </summary>
    private int[] _drawingID = new int[10];

    /// <summary>
    /// Holds one entry per slot in the order rewards were granted: 100 when a new drawing completes
    /// every part of its creature, otherwise -1. Update indexes it by slot number, so the tenth
    /// entry must exist before the tenth reveal.
    /// </summary>
    private List<int> findOpenList = new List<int>();           // 存储在发现中得到的设计图ID。（用于设计图是否完整的统计）
    /// <summary>
    /// Used in place of random rolls while beginner event 46 is active; each of the ten entries
    /// goes through GetDrawing, so an ID listed more than once is handled like any repeated
    /// drawing.
    /// </summary>
    private int[] beginnerGetDrawingID =                      // 新手指导时出现的10个固定的设计图。
    {
        1001201,
        1001601,
        1004201,
        1038201,
        1006101,
        1038601,
        1001601,
        1001301,
        1006501,
        1001601
    };

    #region 路径

    /// <summary>
    /// Paths are relative to this panel's transform and are resolved once in Init; a renamed or
    /// moved child makes the matching Find return null and the following GetComponent throws.
    /// </summary>
    private string path_txt_NoShaderButton_unsel = "Content/NoShaderButton/unselectedImage/Button_Text_NotShader01";
    private string path_txt_NoShaderButton_sel = "Content/NoShaderButton/selectedImage/Button_Text_NotShader01";
    private string path_txt_BuyAgain_Ten_unsel = "Content/BuyAgainButton/unselectedImage/BuyAgain_Ten";
    private string path_txt_BuyAgain_Ten_sel = "Content/BuyAgainButton/unselectedImage/BuyAgain_Ten";
    private string path_txt_OK01_unsel = "Content/OkButton/unselectedImage/Button_Text_OK01";
    private string path_txt_OK01_sel = "Content/OkButton/unselectedImage/Button_Text_OK01";
    private string path_txt_BuyAgain_Ten_Hint = "Content/BuyAgainButton/BuyAgain_Ten_Hint";
    private string path_txt_BioName = "Content/AllDrawing/BiologyContent/BiologyName";
    private string path_txt_CompleteRaward = "Content/AllDrawing/BiologyContent/CompleteRaward";

    private string path_gameObj_AllDrawing = "Content/AllDrawing";
    private string path_getDrawing = "Content/AllDrawing/GetDrawing";
    private string path_ShaderGameObject = "Content/AllDrawing/ShareButtonTrans";

    private string path_btn_BuyAgainButton = "Content/BuyAgainButton";
    private string path_btn_OkButton = "Content/OkButton";
    private string path_btn_NoShaderButton = "Content/NoShaderButton";
    private string path_btn_ShareButton = "Content/AllDrawing/ShareButtonTrans/ShareButton";

    #endregion

    /// <summary>
    /// Slot roots, one per reward, filled from Content/ItemContent; child 0, 1, 2 and 3 and the
    /// Open/... subtree of each are switched on and off during a draw.
    /// </summary>
    private Transform[] trans = new Transform[10];

    /// <summary>
    /// True only between a press and its first release, exit, drag cancel or multi-touch cancel, so
    /// the release animation plays once per press.
    /// </summary>
    private bool isCanPlayUpAnim = true;        // 是否可以播放按钮抬起动画;
    private float lastScrollViewDataX = -10;    // ScrollView上次的值

    /// <summary>
    /// Hides the panel at once and caches every child reference; the panel stays hidden until
    /// MyInit activates it.
    /// </summary>
    private void Awake()
    {
        instance = this;
        gameObject.SetActive(false);
        // Init runs after deactivation; this still works because Transform.Find also searches
        // inactive children.
        Init();
    }

    /// <summary>
    /// Camera movement is turned off while the panel is visible and restored in OnDisable, so drags
    /// on the panel do not move the scene camera.
    /// </summary>
    private void OnEnable()
    {
        MyCameraCollerNew.Instance.IsCameraMove = false;
    }

    private void OnDisable()
    {
        MyCameraCollerNew.Instance.IsCameraMove = true;
    }

    /// <summary>
    /// Runs each frame while the panel is active: touch cancellation first, then one reveal step
    /// per 0.1 seconds, then the delayed button display once every slot has been revealed.
    /// </summary>
    private void Update()
    {
        // 若手指数量为大于1，则按钮为抬起状态，且按钮点击事件为不可执行。
        if (Input.touchCount > 1)
        {
            // With more than one finger down, the pressed button gets its release animation only
            // once per press, guarded by isCanPlayUpAnim.
            if (isCanPlayUpAnim)
            {
                ButtonUpAnim(currentDownGo);
                isCanPlayUpAnim = false;
            }
            // Cleared on every multi-touch frame, not just the first, so a click can't fire while
            // two fingers are down even after the release animation has played.
            isCanExecuteClickEvent = false;
        }

        // Called after the multi-touch check so that single-finger drag distance is tracked only
        // when one touch is present.
        MyFingerController();

        timmer += Time.deltaTime;
        // Only one slot is revealed per tick; a frame longer than 0.1 seconds still reveals just
        // one, since the timer is reset to 0 rather than reduced by the interval.
        if (timmer > 0.1f)
        {
            timmer = 0;
            if (isTurnOver)
            {
                // Hides the share button and skip button before each reveal, so they only show
                // during a pause if other code calls ShowZanbufenxiang.
                HideShowZanbufenxiang();
                // Reveals the slot: its Animation and the particle system on child 1 are played,
                // and child 0, which MyInit hid, is switched on.
                trans[currentEgg].GetComponent<Animation>().Play();
                trans[currentEgg].GetChild(1).GetComponent<ParticleSystem>().Play();
                trans[currentEgg].GetChild(0).gameObject.SetActive(true);
                // A 100 entry means this slot completed a creature, so the reveal stops here and
                // the drawing view opens for _drawingID of this slot until NoShaderButton restarts
                // it.
                if (findOpenList[currentEgg] != -1)
                {
                    ShowAllDrawing(_drawingID[currentEgg]);
                    isTurnOver = false;
                }

                // Slot index 0 to 9 plays sound 30001 to 30010 in order, so slot 4 plays 30005.
                if (currentEgg >= 0 && currentEgg < 10)
                {
                    switch (currentEgg)
                    {
                        case 0:
                            MusicController.instance.PlayPointMusic(30001);
                            break;
                        case 1:
                            MusicController.instance.PlayPointMusic(30002);
                            break;
                        case 2:
                            MusicController.instance.PlayPointMusic(30003);
                            break;
                        case 3:
                            MusicController.instance.PlayPointMusic(30004);
                            break;
                        case 4:
                            MusicController.instance.PlayPointMusic(30005);
                            break;
                        case 5:
                            MusicController.instance.PlayPointMusic(30006);
                            break;
                        case 6:
                            MusicController.instance.PlayPointMusic(30007);
                            break;
                        case 7:
                            MusicController.instance.PlayPointMusic(30008);
                            break;
                        case 8:
                            MusicController.instance.PlayPointMusic(30009);
                            break;
                        case 9:
                            MusicController.instance.PlayPointMusic(30010);
                            break;
                    }
                }
                // currentEgg is advanced even when the reveal paused on this slot, so resuming
                // continues with the next slot instead of replaying this one. Reaching 10 stops
                // the sequence.
                if (++currentEgg == 10)
                {
                    isTurnOver = false;
                }
            }
        }

        // Waits until all ten slots are out, the reveal is not running and the OK button is
        // hidden; after more than one further second ShowButton runs and the OK button check stops
        // the timer.
        if (currentEgg == 10 && !isTurnOver && !btn_OkButton.gameObject.activeSelf)
        {
            showButtonTimer += Time.deltaTime;
            if (showButtonTimer > 1)
            {
                showButtonTimer = 0;
                ShowButton();
            }
        }
    }

    /// <summary>
    /// Empty implementations of the UIMgr.ILoadUIListener callbacks; load failure and load
    /// completion trigger nothing here.
    /// </summary>
    public void Failure()
    {
    }

    public void FiniSh(BaseUI ui)
    {
    }

    /// <summary>
    /// 手指控制器
    /// </summary>
    public void MyFingerController()
    {
        // Tracks how far a single finger has moved during a button press and cancels the press
        // past 50 pixels on either axis; two or more fingers cancel it at once.
        if (Input.touchCount > 1)
        {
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
                // Distance is accumulated only while a press is active, so movement before
                // touching a button is not counted.
                scrollView_X_MoveDiatance += Input.touches[0].deltaPosition.x;
                scrollView_Y_MoveDiatance += Input.touches[0].deltaPosition.y;
                // Each axis is checked on its own: deltas of 30 then 25 pixels to the right give
                // 55 and cancel the click, while 40 right and 40 up give 40 on each axis and do
                // not.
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
            // With no finger down, both totals are cleared so the next press starts counting from
            // zero.
            scrollView_X_MoveDiatance = 0;
            scrollView_Y_MoveDiatance = 0;
        }
    }

    #region 按钮输入事件

    /// <summary>
    /// Ignored while more than one finger is down. Otherwise it remembers the pressed object, plays
    /// the press animation and arms both the click and release flags.
    /// </summary>
    private void ButtonDownEvent(GameObject go)
    {
        if (Input.touchCount <= 1)
        {
            currentDownGo = go;
            // Every pressed object except one named GrayBackground plays click sound 20001.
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
    /// Restores the button's look on release but leaves isCanExecuteClickEvent set, so the Button's
    /// onClick that follows still runs its handler.
    /// </summary>
    private void ButtonUpEvent(GameObject go)
    {
        if (isCanPlayUpAnim)
        {
            ButtonUpAnim(currentDownGo);
            isCanPlayUpAnim = false;
        }
    }

    /// <summary>
    /// Leaving the button while pressed restores its look and also cancels the click, so releasing
    /// outside does nothing.
    /// </summary>
    private void ButtonExitEvent(GameObject go)
    {
        if (isCanPlayUpAnim)
        {
            ButtonUpAnim(currentDownGo);
            isCanPlayUpAnim = false;
            isCanExecuteClickEvent = false;
        }
    }

    /// <summary>
    /// Attaches the three pointer callbacks through EventTriggerListener; the same handler methods
    /// serve every button and tell them apart by the GameObject passed in.
    /// </summary>
    private void AddDownUpAndExitEvent(Button button)
    {
        EventTriggerListener.Get(button.gameObject).onDown = ButtonDownEvent;
        EventTriggerListener.Get(button.gameObject).onUp = ButtonUpEvent;
        EventTriggerListener.Get(button.gameObject).onExit = ButtonExitEvent;
    }

    #endregion 按钮输入事件

    #region 按钮点击动画

    /// <summary>
    /// Shows the pressed look: for the three named buttons child 0 is hidden and child 1 shown, and
    /// for ShareButtonTrans the same swap is made on the children of shareButtonTrans instead of on
    /// the object itself.
    /// </summary>
    private void ButtonDownAnim(GameObject go)
    {
        // Any object with this name gets no press animation or child swap.
        if (go.name.Equals("特殊情况") || go.name.Equals("特殊情况"))
        {
            return;
        }

        if (go.name.Equals("OkButton") || go.name.Equals("NoShaderButton") || go.name.Equals("BuyAgainButton"))
        {
            go.transform.GetChild(0).gameObject.SetActive(false);
            go.transform.GetChild(1).gameObject.SetActive(true);
        }
        else if (go.name.Equals("ShareButtonTrans"))
        {
            shareButtonTrans.GetChild(0).gameObject.SetActive(false);
            shareButtonTrans.GetChild(1).gameObject.SetActive(true);
        }
        // The ButtonOnclickDown clip is played only if the object has an Animation component;
        // objects without one just get the child swap.
        Animation animation = go.transform.GetComponent<Animation>();
        if (animation != null)
        {
            animation.Play("ButtonOnclickDown");
        }
    }

    /// <summary>
    /// Reverse of ButtonDownAnim, showing child 0 and hiding child 1 and playing ButtonOnclickUp.
    /// </summary>
    private void ButtonUpAnim(GameObject go)
    {
        // currentDownGo is null until the first press, and the multi-touch and drag checks may
        // call this before any button was pressed.
        if (go == null)
        {
            return;
        }

        if (go.name.Equals("OkButton") || go.name.Equals("NoShaderButton") || go.name.Equals("BuyAgainButton"))
        {
            go.transform.GetChild(0).gameObject.SetActive(true);
            go.transform.GetChild(1).gameObject.SetActive(false);
        }
        else if (go.name.Equals("ShareButtonTrans"))
        {
            shareButtonTrans.GetChild(0).gameObject.SetActive(true);
            shareButtonTrans.GetChild(1).gameObject.SetActive(false);
        }

        Animation animation = go.transform.GetComponent<Animation>();
        if (animation != null)
        {
            animation.Play("ButtonOnclickUp");
        }
    }

    #endregion 按钮点击动画

    /// <summary>
    /// 初始化
    /// </summary>
    private void Init()
    {
        // Every lookup runs once from Awake, and the listeners added in FindButton stay for the
        // life of the panel, so Init must not be called again or each handler would be added
        // twice.
        FindText();
        FindButton();
        FindGameObject();
        FindTransform();
        FindImage();
    }

    #region 初始化相关

    /// <summary>
    /// 找到文本
    /// </summary>
    private void FindText()
    {
        // Both the selected and unselected text fields are looked up here, and any missing path
        // makes GetComponent throw before the remaining fields are set.
        txt_NoShaderButton_unsel = transform.Find(path_txt_NoShaderButton_unsel).GetComponent<Text>();
        txt_NoShaderButton_sel = transform.Find(path_txt_NoShaderButton_sel).GetComponent<Text>();
        txt_BuyAgain_Ten_unsel = transform.Find(path_txt_BuyAgain_Ten_unsel).GetComponent<Text>();
        txt_BuyAgain_Ten_sel = transform.Find(path_txt_BuyAgain_Ten_sel).GetComponent<Text>();
        txt_OK01_unsel = transform.Find(path_txt_OK01_unsel).GetComponent<Text>();
        txt_OK01_sel = transform.Find(path_txt_OK01_sel).GetComponent<Text>();
        txt_BuyAgain_Ten_Hint = transform.Find(path_txt_BuyAgain_Ten_Hint).GetComponent<Text>();
    }

    /// <summary>
    /// 找到按钮
    /// </summary>
    private void FindButton()
    {
        btn_BuyAgainButton = transform.Find(path_btn_BuyAgainButton).GetComponent<Button>();
        btn_OkButton = transform.Find(path_btn_OkButton).GetComponent<Button>();
        btn_NoShaderButton = transform.Find(path_btn_NoShaderButton).GetComponent<Button>();
        // The share Button is taken from the ShareButtonTrans node, so its press and release
        // animations go through the ShareButtonTrans branch and swap the children of the
        // ShareButton node cached in shareButtonTrans.
        btn_ShareButton = transform.Find(path_ShaderGameObject).GetComponent<Button>();
        AddDownUpAndExitEvent(btn_BuyAgainButton);
        AddDownUpAndExitEvent(btn_OkButton);
        AddDownUpAndExitEvent(btn_NoShaderButton);
        AddDownUpAndExitEvent(btn_ShareButton);
        // Click handlers are added alongside the pointer callbacks; the OK, buy-again and share
        // handlers check isCanExecuteClickEvent before acting, while NoShaderButton does not.
        btn_OkButton.onClick.AddListener(OnClickOkButton);
        btn_BuyAgainButton.onClick.AddListener(OnClickBuyAgainButton);
        btn_NoShaderButton.onClick.AddListener(NoShaderButton);
        btn_ShareButton.onClick.AddListener(ShareButton);
    }

    /// <summary>
    /// 找到游戏物体
    /// </summary>
    private void FindGameObject()
    {
        getDrawing = transform.Find(path_getDrawing).gameObject;
        gameObj_AllDrawing = transform.Find(path_gameObj_AllDrawing).gameObject;
        // ShaderGameObject is the ShareButtonTrans node that ShowZanbufenxiang and
        // HideShowZanbufenxiang toggle.
        ShaderGameObject = transform.Find(path_ShaderGameObject).gameObject;
        shareButtonTrans = transform.Find(path_btn_ShareButton);
    }

    /// <summary>
    /// 找到变换组件
    /// </summary>
    private void FindTransform()
    {
        // Copies up to ten children of ItemContent into trans by index; more than ten children
        // overflow the array and fewer leave null slots that MyInit and the reward methods would
        // dereference.
        Transform content = transform.Find("Content/ItemContent");
        for (int i = 0; i < content.childCount; i++)
        {
            trans[i] = content.GetChild(i);
        }
    }

    /// <summary>
    /// 找到图片
    /// </summary>
    private void FindImage()
    {
    }

    #endregion 初始化相关

    #region 按钮点击事件

    /// <summary>
    /// 点击确定按钮
    /// </summary>
    private void OnClickOkButton()
    {
        // Runs only if the press was not cancelled by a drag, a second finger or the pointer
        // leaving the button.
        if (isCanExecuteClickEvent)
        {
            if (BeginnerGuidanceManager2018.instance != null)
            {
                // Beginner step 46 is notified before the panel closes, and only when the guidance
                // manager exists.
                BeginnerGuidanceManager2018.instance.OnClickButton(46);
            }

            // Returns to the pool view: the pool controller's objects are shown, child 0 of the
            // object tagged highest is hidden and this panel is deactivated, which restores camera
            // movement through OnDisable.
            MyFindEggAllEggPoolControler.instance.ShowObject();
            GameObject.FindWithTag("highest").transform.GetChild(0).gameObject.SetActive(false);
            gameObject.SetActive(false);

            if (BeginnerGuidanceManager2018.instance != null)
            {
                // While beginner event 48 is active, the egg purchase view is also closed through
                // its beginner path.
                if (BeginnerGuidanceManager2018.instance.IsEventBeginner(48))
                {
                    BuyEggNew.instance.BeginnerClose();
                }
            }
            // Cleared so that no further click from the same press repeats the action.
            isCanExecuteClickEvent = false;
        }
    }

    /// <summary>
    /// 点击购买按钮
    /// </summary>
    private void OnClickBuyAgainButton()
    {
        // Asks the pool controller for another ten-draw and hides this panel; any cost or new
        // StartOpenTen call is left to the controller.
        if (isCanExecuteClickEvent)
        {
            MyFindEggAllEggPoolControler.instance.DoFindEggTen();
            gameObject.SetActive(false);
            isCanExecuteClickEvent = false;
        }
    }

    /// <summary>
    /// 跳过
    /// </summary>
    private void NoShaderButton()
    {
        // Resumes the reveal from the slot after the paused one if any remain, and hides the
        // drawing view and the skip button; it does not check isCanExecuteClickEvent.
        if (currentEgg < 10)
        {
            isTurnOver = true;
        }
        else
        {
            isTurnOver = false;
        }
        gameObj_AllDrawing.SetActive(false);
        btn_NoShaderButton.gameObject.SetActive(false);
    }

    /// <summary>
    /// 分享按钮
    /// </summary>
    private void ShareButton()
    {
        // Opens the main interface's share panel and leaves isCanExecuteClickEvent set.
        if (isCanExecuteClickEvent)
        {
            MainInterfaceNew.Instance.OpenSharePanel();
        }
    }

    #endregion 按钮点击事件

    #region 执行10次发现蛋

    /// <summary>
    /// 执行10次发现蛋
    /// </summary>
    /// <param name="i"></param>
    private void DoFindTen(int i)
    {
        // Each slot gets exactly one reward from the pool method chosen by poolID, and that method
        // writes the slot view and appends the slot's findOpenList entry.
        switch (poolID)
        {
            case 0:
                EggPoolOne(i);
                break;

            case 1:
                EggPoolTwo(i);
                break;

            case 2:
                EggPoolThree(i);
                break;

            case 3:
                EggPoolFour(i);
                break;
        }
    }

    #region 10次发现中获得物品的独立处理

    /// <summary>
    /// 蛋池一
    /// </summary>
    /// <param name="index"></param>
    private void EggPoolOne(int index)
    {
        // With three thresholds {10, 60, 30}: a roll of 10 or less gives a drawing, 11 to 69 a
        // material, and 70 or above a ticket.
        int random = MyTools.GetNewNumber(100) + 1;
        if (probability.Length == 3)
        {
            // 设计图
            if (random <= probability[0])
            {
                // The drawing is chosen from the rarity list at index 0 of MyData.rarityDrawing,
                // the list tied to this pool.
                int count = MyData.rarityDrawing[0].Count;
                random = MyTools.GetNewNumber(count);
                int drawingID = MyData.rarityDrawing[0][random];

                GetDrawing(index, drawingID);
            }

            // 材料
            else if (random > probability[0] && random < probability[0] + probability[1])
            {
                // Candidate material IDs are stored as one pipe-separated string under Key_39, and
                // one of them is picked at random.
                string[] materialActivityIDArray = MyDictionary.dicMyValue[MyValue.Key_39].Split(new char[] { '|' });
                int materialActivityID = Convert.ToInt32(materialActivityIDArray[MyTools.GetNewNumber(materialActivityIDArray.Length)]);


                // Material IDs of 4 or less take base and spread from field 1 of Key_45 and
                // Key_46; all others use field 2.
                if (materialActivityID <= 4)
                {
                    // Amount is the base plus or minus a random offset drawn against spread + 1.
                    // With base 20 and spread 5, max is 6; an offset of 4 gives 16 when the sign
                    // roll is 0 and 24 otherwise.
                    int min = Convert.ToInt32(MyDictionary.dicMyValue[MyValue.Key_45].Split(new char[] { '|' })[1]);
                    int max = Convert.ToInt32(MyDictionary.dicMyValue[MyValue.Key_46].Split(new char[] { '|' })[1]) + 1;

                    int positiveOrNegative = MyTools.GetNewNumber(2);
                    int random2 = MyTools.GetNewNumber(max);
                    if (positiveOrNegative == 0)
                    {
                        min = min - random2;
                    }
                    else
                    {
                        min = min + random2;
                    }
                    // The localized material type name is resolved and passed along, but the slot
                    // label is set inside GetMaterial from the material's own name ID.
                    GetMaterial(index, materialActivityID,
                               MyDictionary.dicLanguageTable[MyDictionary.dicMaterial[materialActivityID].MaterialTypeName]
                               [MyData.LanguageID], min);
                }
                else
                {
                    int min = Convert.ToInt32(MyDictionary.dicMyValue[MyValue.Key_45].Split(new char[] { '|' })[2]);
                    int max = Convert.ToInt32(MyDictionary.dicMyValue[MyValue.Key_46].Split(new char[] { '|' })[2]) + 1;

                    int positiveOrNegative = MyTools.GetNewNumber(2);
                    int random2 = MyTools.GetNewNumber(max);
                    if (positiveOrNegative == 0)
                    {
                        min = min - random2;
                    }
                    else
                    {
                        min = min + random2;
                    }
                    GetMaterial(index, materialActivityID,
                               MyDictionary.dicLanguageTable[MyDictionary.dicMaterial[materialActivityID].MaterialTypeName]
                               [MyData.LanguageID], min);
                }
            }

            // 单券
            else
            {
                // Ticket name is field 2 of Key_43; its base and spread come from field 3 of
                // Key_45 and Key_46 and use the same plus-or-minus offset as materials.
                string danquanName = MyDictionary.dicMyValue[MyValue.Key_43].Split(new char[] { '|' })[2];
                int min = Convert.ToInt32(MyDictionary.dicMyValue[MyValue.Key_45].Split(new char[] { '|' })[3]);
                int max = Convert.ToInt32(MyDictionary.dicMyValue[MyValue.Key_46].Split(new char[] { '|' })[3]) + 1;

                int positiveOrNegative = MyTools.GetNewNumber(2);
                int random2 = MyTools.GetNewNumber(max);
                if (positiveOrNegative == 0)
                {
                    min = min - random2;
                }
                else
                {
                    min = min + random2;
                }
                GetDanquan(index, danquanName, min);
            }
        }

        else
        {
            // 材料
            if (random < probability[0])
            {
                // Without three thresholds only material and ticket are possible: a roll below the
                // first entry gives a material, anything else a ticket.
                string[] materialActivityIDArray = MyDictionary.dicMyValue[MyValue.Key_39].Split(new char[] { '|' });
                int materialActivityID = Convert.ToInt32(materialActivityIDArray[MyTools.GetNewNumber(materialActivityIDArray.Length)]);

                if (materialActivityID <= 4)
                {
                    int min = Convert.ToInt32(MyDictionary.dicMyValue[MyValue.Key_45].Split(new char[] { '|' })[1]);
                    int max = Convert.ToInt32(MyDictionary.dicMyValue[MyValue.Key_46].Split(new char[] { '|' })[1]) + 1;

                    int positiveOrNegative = MyTools.GetNewNumber(2);
                    int random2 = MyTools.GetNewNumber(max);
                    if (positiveOrNegative == 0)
                    {
                        min = min - random2;
                    }
                    else
                    {
                        min = min + random2;
                    }
                    GetMaterial(index, materialActivityID,
                               MyDictionary.dicLanguageTable[MyDictionary.dicMaterial[materialActivityID].MaterialTypeName]
                               [MyData.LanguageID], min);
                }
                else
                {
                    int min = Convert.ToInt32(MyDictionary.dicMyValue[MyValue.Key_45].Split(new char[] { '|' })[2]);
                    int max = Convert.ToInt32(MyDictionary.dicMyValue[MyValue.Key_46].Split(new char[] { '|' })[2]) + 1;

                    int positiveOrNegative = MyTools.GetNewNumber(2);
                    int random2 = MyTools.GetNewNumber(max);
                    if (positiveOrNegative == 0)
                    {
                        min = min - random2;
                    }
                    else
                    {
                        min = min + random2;
                    }
                    GetMaterial(index, materialActivityID,
                               MyDictionary.dicLanguageTable[MyDictionary.dicMaterial[materialActivityID].MaterialTypeName]
                               [MyData.LanguageID], min);
                }

            }

            // 单券
            else
            {
                // In this two-outcome form the ticket amount is a fixed 10, without a random
                // offset.
                string danquanName = MyDictionary.dicMyValue[MyValue.Key_43].Split(new char[] { '|' })[2];
                GetDanquan(index, danquanName, 10);
            }
        }
    }

    /// <summary>
    /// 蛋池二
    /// </summary>
    /// <param name="index"></param>
    private void EggPoolTwo(int index)
    {
        // Same roll and branch structure as EggPoolOne, using rarity list 1 and keys Key_40,
        // Key_48, Key_50 and Key_51; every material takes its base and spread from field 1, with
        // no split by material ID.
        int random = MyTools.GetNewNumber(100) + 1;
        if (probability.Length == 3)
        {
            // 设计图
            if (random <= probability[0])
            {
                int count = MyData.rarityDrawing[1].Count;
                random = MyTools.GetNewNumber(count);
                int drawingID = MyData.rarityDrawing[1][random];

                GetDrawing(index, drawingID);
            }
            // 材料
            else if (random > probability[0] && random < probability[0] + probability[1])
            {
                string[] materialActivityIDArray = MyDictionary.dicMyValue[MyValue.Key_40].Split(new char[] { '|' });
                int materialActivityID = Convert.ToInt32(materialActivityIDArray[MyTools.GetNewNumber(materialActivityIDArray.Length)]);

                // Example: base 8 and spread 2 give max 3, so the amount is 8 plus or minus the
                // drawn offset.
                int min = Convert.ToInt32(MyDictionary.dicMyValue[MyValue.Key_50].Split(new char[] { '|' })[1]);
                int max = Convert.ToInt32(MyDictionary.dicMyValue[MyValue.Key_51].Split(new char[] { '|' })[1]) + 1;


                int positiveOrNegative = MyTools.GetNewNumber(2);
                int random2 = MyTools.GetNewNumber(max);
                if (positiveOrNegative == 0)
                {
                    min = min - random2;
                }
                else
                {
                    min = min + random2;
                }
                GetMaterial(index, materialActivityID,
                               MyDictionary.dicLanguageTable[MyDictionary.dicMaterial[materialActivityID].MaterialTypeName]
                               [MyData.LanguageID], min);
            }

            // 单券
            else
            {
                string danquanName = MyDictionary.dicMyValue[MyValue.Key_48].Split(new char[] { '|' })[2];
                int min = Convert.ToInt32(MyDictionary.dicMyValue[MyValue.Key_50].Split(new char[] { '|' })[2]);
                int max = Convert.ToInt32(MyDictionary.dicMyValue[MyValue.Key_51].Split(new char[] { '|' })[2]) + 1;

                int positiveOrNegative = MyTools.GetNewNumber(2);
                int random2 = MyTools.GetNewNumber(max);
                if (positiveOrNegative == 0)
                {
                    min = min - random2;
                }
                else
                {
                    min = min + random2;
                }
                GetDanquan(index, danquanName, min);
            }
        }
        else
        {
            // 材料
            if (random < probability[0])
            {
                string[] materialActivityIDArray = MyDictionary.dicMyValue[MyValue.Key_40].Split(new char[] { '|' });
                int materialActivityID = Convert.ToInt32(materialActivityIDArray[MyTools.GetNewNumber(materialActivityIDArray.Length)]);

                int min = Convert.ToInt32(MyDictionary.dicMyValue[MyValue.Key_50].Split(new char[] { '|' })[1]);
                int max = Convert.ToInt32(MyDictionary.dicMyValue[MyValue.Key_51].Split(new char[] { '|' })[1]) + 1;

                int positiveOrNegative = MyTools.GetNewNumber(2);
                int random2 = MyTools.GetNewNumber(max);
                if (positiveOrNegative == 0)
                {
                    min = min - random2;
                }
                else
                {
                    min = min + random2;
                }
                GetMaterial(index, materialActivityID,
                               MyDictionary.dicLanguageTable[MyDictionary.dicMaterial[materialActivityID].MaterialTypeName]
                               [MyData.LanguageID], min);
            }

            // 单券
            else
            {
                // Unlike EggPoolOne, the two-outcome ticket here also uses the randomized amount
                // from field 2.
                string danquanName = MyDictionary.dicMyValue[MyValue.Key_48].Split(new char[] { '|' })[2];
                int min = Convert.ToInt32(MyDictionary.dicMyValue[MyValue.Key_50].Split(new char[] { '|' })[2]);
                int max = Convert.ToInt32(MyDictionary.dicMyValue[MyValue.Key_51].Split(new char[] { '|' })[2]) + 1;

                int positiveOrNegative = MyTools.GetNewNumber(2);
                int random2 = MyTools.GetNewNumber(max);
                if (positiveOrNegative == 0)
                {
                    min = min - random2;
                }
                else
                {
                    min = min + random2;
                }
                GetDanquan(index, danquanName, min);
            }
        }
    }

    /// <summary>
    /// 蛋池三
    /// </summary>
    /// <param name="index"></param>
    private void EggPoolThree(int index)
    {
        // Same structure as the other pools, using rarity list 2 and keys Key_41, Key_53, Key_55
        // and Key_56.
        int random = MyTools.GetNewNumber(100) + 1;
        if (probability.Length == 3)
        {
            // 设计图
            if (random <= probability[0])
            {
                int count = MyData.rarityDrawing[2].Count;
                random = MyTools.GetNewNumber(count);
                int drawingID = MyData.rarityDrawing[2][random];

                GetDrawing(index, drawingID);
            }
            // 材料
            else if (random > probability[0] && random < probability[0] + probability[1])
            {
                string[] materialActivityIDArray = MyDictionary.dicMyValue[MyValue.Key_41].Split(new char[] { '|' });
                int materialActivityID = Convert.ToInt32(materialActivityIDArray[MyTools.GetNewNumber(materialActivityIDArray.Length)]);

                int min = Convert.ToInt32(MyDictionary.dicMyValue[MyValue.Key_55].Split(new char[] { '|' })[1]);
                int max = Convert.ToInt32(MyDictionary.dicMyValue[MyValue.Key_56].Split(new char[] { '|' })[1]) + 1;

                int positiveOrNegative = MyTools.GetNewNumber(2);
                int random2 = MyTools.GetNewNumber(max);
                if (positiveOrNegative == 0)
                {
                    min = min - random2;
                }
                else
                {
                    min = min + random2;
                }

                GetMaterial(index, materialActivityID, MyDictionary.dicLanguageTable[
                                MyDictionary.dicMaterial[materialActivityID].MaterialTypeName]
                            [MyData.LanguageID], min);
            }

            // 单券
            else
            {
                string danquanName = MyDictionary.dicMyValue[MyValue.Key_53].Split(new char[] { '|' })[2];
                int min = Convert.ToInt32(MyDictionary.dicMyValue[MyValue.Key_55].Split(new char[] { '|' })[2]);
                int max = Convert.ToInt32(MyDictionary.dicMyValue[MyValue.Key_56].Split(new char[] { '|' })[2]);
                int positiveOrNegative = MyTools.GetNewNumber(2);
                int random2 = MyTools.GetNewNumber(max);
                if (positiveOrNegative == 0)
                {
                    min = min - random2;
                }
                else
                {
                    min = min + random2;
                }

                GetDanquan(index, danquanName, min);
            }
        }

        else
        {
            // 材料
            if (random < probability[0])
            {
                string[] materialActivityIDArray = MyDictionary.dicMyValue[MyValue.Key_41].Split(new char[] { '|' });
                int materialActivityID = Convert.ToInt32(materialActivityIDArray[MyTools.GetNewNumber(materialActivityIDArray.Length)]);

                // In the two-outcome form the material amount is the sum of the two fields with no
                // random part: fields 6 and 4 give 10.
                int min = Convert.ToInt32(MyDictionary.dicMyValue[MyValue.Key_55].Split(new char[] { '|' })[1]);
                int max = Convert.ToInt32(MyDictionary.dicMyValue[MyValue.Key_56].Split(new char[] { '|' })[1]);

                GetMaterial(index, materialActivityID, MyDictionary.dicLanguageTable[
                                MyDictionary.dicMaterial[materialActivityID].MaterialTypeName]
                            [MyData.LanguageID], min + max);
            }

            // 单券
            else
            {
                string danquanName = MyDictionary.dicMyValue[MyValue.Key_53].Split(new char[] { '|' })[2];
                // The two-outcome ticket amount is fixed at 10 in this pool.
                GetDanquan(index, danquanName, 10);
            }
        }
    }


    /// <summary>
    /// 蛋池4
    /// </summary>
    /// <param name="index"></param>
    private void EggPoolFour(int index)
    {
        // Same structure, using rarity list 3 and keys Key_42, Key_58, Key_60 and Key_61; both the
        // three-outcome and two-outcome forms randomize material and ticket amounts.
        int random = MyTools.GetNewNumber(100) + 1;
        if (probability.Length == 3)
        {
            // 设计图
            if (random <= probability[0])
            {
                int count = MyData.rarityDrawing[3].Count;
                random = MyTools.GetNewNumber(count);
                int drawingID = MyData.rarityDrawing[3][random];

                GetDrawing(index, drawingID);
            }
            // 材料
            else if (random > probability[0] && random < probability[0] + probability[1])
            {
                string[] materialActivityIDArray = MyDictionary.dicMyValue[MyValue.Key_42].Split(new char[] { '|' });
                int materialActivityID = Convert.ToInt32(materialActivityIDArray[MyTools.GetNewNumber(materialActivityIDArray.Length)]);

                int min = Convert.ToInt32(MyDictionary.dicMyValue[MyValue.Key_60].Split(new char[] { '|' })[1]);
                int max = Convert.ToInt32(MyDictionary.dicMyValue[MyValue.Key_61].Split(new char[] { '|' })[1]) + 1;


                int positiveOrNegative = MyTools.GetNewNumber(2);
                int random2 = MyTools.GetNewNumber(max);
                if (positiveOrNegative == 0)
                {
                    min = min - random2;
                }
                else
                {
                    min = min + random2;
                }
                GetMaterial(index, materialActivityID, MyDictionary.dicLanguageTable[
                                MyDictionary.dicMaterial[materialActivityID].MaterialTypeName]
                            [MyData.LanguageID], min);
            }

            // 单券
            else
            {
                string danquanName = MyDictionary.dicMyValue[MyValue.Key_58].Split(new char[] { '|' })[2];
                int min = Convert.ToInt32(MyDictionary.dicMyValue[MyValue.Key_60].Split(new char[] { '|' })[2]);
                int max = Convert.ToInt32(MyDictionary.dicMyValue[MyValue.Key_61].Split(new char[] { '|' })[2]) + 1;

                int positiveOrNegative = MyTools.GetNewNumber(2);
                int random2 = MyTools.GetNewNumber(max);
                if (positiveOrNegative == 0)
                {
                    min = min - random2;
                }
                else
                {
                    min = min + random2;
                }
                GetDanquan(index, danquanName, min);
            }
        }

        else
        {
            // 材料
            if (random < probability[0])
            {
                string[] materialActivityIDArray = MyDictionary.dicMyValue[MyValue.Key_42].Split(new char[] { '|' });
                int materialActivityID = Convert.ToInt32(materialActivityIDArray[MyTools.GetNewNumber(materialActivityIDArray.Length)]);

                int min = Convert.ToInt32(MyDictionary.dicMyValue[MyValue.Key_60].Split(new char[] { '|' })[1]);
                int max = Convert.ToInt32(MyDictionary.dicMyValue[MyValue.Key_61].Split(new char[] { '|' })[1]) + 1;

                int positiveOrNegative = MyTools.GetNewNumber(2);
                int random2 = MyTools.GetNewNumber(max);
                if (positiveOrNegative == 0)
                {
                    min = min - random2;
                }
                else
                {
                    min = min + random2;
                }
                GetMaterial(index, materialActivityID, MyDictionary.dicLanguageTable[
                                MyDictionary.dicMaterial[materialActivityID].MaterialTypeName]
                            [MyData.LanguageID], min);
            }

            // 单券
            else
            {
                string danquanName = MyDictionary.dicMyValue[MyValue.Key_58].Split(new char[] { '|' })[2];
                int min = Convert.ToInt32(MyDictionary.dicMyValue[MyValue.Key_60].Split(new char[] { '|' })[2]);
                int max = Convert.ToInt32(MyDictionary.dicMyValue[MyValue.Key_61].Split(new char[] { '|' })[2]) + 1;

                int positiveOrNegative = MyTools.GetNewNumber(2);
                int random2 = MyTools.GetNewNumber(max);
                if (positiveOrNegative == 0)
                {
                    min = min - random2;
                }
                else
                {
                    min = min + random2;
                }
                GetDanquan(index, danquanName, min);
            }
        }
    }


    /// <summary>
    /// 获得设计图
    /// </summary>
    /// <param name="index"></param>
    /// <param name="drawingID"></param>
    private void GetDrawing(int index, int drawingID)
    {
        // Switches the slot to the drawing layout, hiding the NEW marker and the non-drawing
        // layout; the owned or new branch below fills it in.
        trans[index].Find("Open/Drawing").gameObject.SetActive(true);
        trans[index].Find("Open/Drawing/NewImage").gameObject.SetActive(false);
        trans[index].Find("Open/NotDrawing").gameObject.SetActive(false);

        string imageName = MyDictionary.dicDraw[drawingID].DrawingPic;
        // A drawing not owned by ID but sharing its picture with an owned drawing is counted as
        // that owned drawing, so its pieces go to the owned one instead of creating a new entry.
        if (!MyData.myHaveDrawingWithIageId.ContainsKey(drawingID) &&
            MyData.myHaveDrawingWithIageName.ContainsKey(imageName))
        {
            drawingID = MyData.myHaveDrawingWithIageName[imageName].DrawingID;
        }

        // Stored after the swap so that ShowAllDrawing opens the drawing whose data was updated.
        _drawingID[index] = drawingID;

        trans[index].Find("Open/RewardName").GetComponent<Text>().text =
            MyDictionary.dicLanguageTable[MyDictionary.dicDraw[drawingID].DrawingNameID]
            [MyData.LanguageID];

        // Number of pieces needed for the next star level; it is the denominator of the progress
        // bar and the count text.
        int drawingCount = MyDictionary.dicDraw[drawingID].DrawingUpStartNumCoast;

        // Already owned: the drawing adds one piece and updates the bar. Otherwise it is inserted
        // as a new drawing and checked for a completed creature.
        if (MyData.myHaveDrawingWithIageId.ContainsKey(drawingID))
        {
            int drawingRare = MyTools.DrawingRare(drawingID);
            int drawingStarLevel = MyTools.DrawingStarLevel(drawingID);

            string iageName = MyData.myHaveDrawingWithIageId[drawingID].DrawingName;
            // The piece count is raised in memory first; the same incremented value is shown and
            // then written to the database below.
            int drawingNum = ++MyData.myDrawingChipDB[drawingID][0];
            // Language 0 puts the level label first in a size-30 rich-text tag, followed by rarity
            // + 1 and the name; other languages put the number first. Rarity 2 shows as 3.
            if (MyData.LanguageID == 0)
            {
                trans[index].Find("Open/Drawing/DrawingRare").GetComponent<Text>().text =
                    "<size=30>" +
                    MyDictionary.dicLanguageTable["LevelState"]
                    [MyData.LanguageID] + "</size>" +
                    (drawingRare + 1) +
                    MyDictionary.dicLanguageTable[MyDictionary.dicDraw[drawingID].DrawingNameID]
                    [MyData.LanguageID];
            }
            else
            {
                trans[index].Find("Open/Drawing/DrawingRare").GetComponent<Text>().text =
                    (drawingRare + 1) +
                    MyDictionary.dicLanguageTable["LevelState"]
                    [MyData.LanguageID] +
                    MyDictionary.dicLanguageTable[MyDictionary.dicDraw[drawingID].DrawingNameID]
                    [MyData.LanguageID];
            }
            trans[index].Find("Open/Drawing/DrawingImage").GetComponent<Image>().sprite =
                MyPoolManager.instance.GetSprite(iageName + "_0");

            trans[index].Find("Open/Drawing/RareBg_NeedChange").GetComponent<Image>().sprite =
                MyPoolManager.instance.GetSprite("findEgg_ten_" + drawingRare);
            // Integer division decides fullness: 7 pieces of 5 gives 1 and shows the yellow bar, 3
            // of 5 gives 0 and scales the green bar to 0.6. A cost of 0 is tested first so the
            // division never divides by zero.
            if (drawingCount == 0 || drawingNum / drawingCount >= 1)
            {
                trans[index].Find("Open/Drawing/SliderCont/YellowSlider").gameObject.SetActive(true);
            }
            else
            {
                trans[index].Find("Open/Drawing/SliderCont/YellowSlider").gameObject.SetActive(false);
                trans[index].Find("Open/Drawing/SliderCont/GreenSlider").GetComponent<RectTransform>().localScale =
                    new Vector3(drawingNum * 1f / drawingCount, 1, 1);
            }

            trans[index].Find("Open/Drawing/PlayerDrawingNum").GetComponent<Text>().text = drawingNum + "/" + drawingCount;

            // Saves piece count field 0 and the incremented field 2 of myDrawingChipDB for this
            // drawing.
            SqliteMethodImplementation.GetInstance().UpdateDrawingChip(drawingID, MyData.myDrawingChipDB[drawingID][0],
                ++MyData.myDrawingChipDB[drawingID][2], 0);

            // An owned drawing never pauses the reveal.
            findOpenList.Add(-1);
        }
        else
        {
            // New drawing: it is inserted into the database, marked NEW, and shown with a count of
            // 0 and an empty bar.
            SqliteMethodImplementation.GetInstance().InsertDate(drawingID);
            trans[index].Find("Open/Drawing/NewImage").gameObject.SetActive(true);

            int drawingRare = MyTools.DrawingRare(drawingID);

            trans[index].Find("Open/Drawing/RareBg_NeedChange").GetComponent<Image>().sprite =
                MyPoolManager.instance.GetSprite("findEgg_ten_" + drawingRare);
            string iageName = MyDictionary.dicDraw[drawingID].DrawingPic;
            trans[index].Find("Open/Drawing/DrawingImage").GetComponent<Image>().sprite =
                MyPoolManager.instance.GetSprite(iageName + "_0");

            if (MyData.LanguageID == 0)
            {
                trans[index].Find("Open/Drawing/DrawingRare").GetComponent<Text>().text =
                    "<size=30>" +
                    MyDictionary.dicLanguageTable["LevelState"]
                    [MyData.LanguageID] + "</size>" +
                    (drawingRare + 1) +
                    MyDictionary.dicLanguageTable[MyDictionary.dicDraw[drawingID].DrawingNameID]
                    [MyData.LanguageID];
            }
            else
            {
                trans[index].Find("Open/Drawing/DrawingRare").GetComponent<Text>().text =
                    (drawingRare + 1) +
                    MyDictionary.dicLanguageTable["LevelState"]
                    [MyData.LanguageID] +
                    MyDictionary.dicLanguageTable[MyDictionary.dicDraw[drawingID].DrawingNameID]
                    [MyData.LanguageID];
            }

            trans[index].Find("Open/Drawing/PlayerDrawingNum").GetComponent<Text>().text = 0 + "/" + drawingCount;

            trans[index].Find("Open/Drawing/SliderCont/GreenSlider").GetComponent<RectTransform>().localScale =
                new Vector3(0, 1, 1);
            trans[index].Find("Open/Drawing/SliderCont/YellowSlider").gameObject.SetActive(false);

            // Creature ID is the number after the first dot in the picture name, so a name without
            // a numeric second segment makes Convert or the index throw.
            int b_id = Convert.ToInt32(iageName.Split(new char[] { '.' })[1]);
            int bon_id = MyDictionary.dicMyOriginalStyleBiologyWithID[b_id].BoneID;

            boneID[index] = bon_id;
            bioID[index] = b_id;

            // The creature counts as complete only when every pipe-separated part name is present
            // in myHaveDrawingWithIageName; one missing part is enough to fail.
            bool isCompleteDrawing = true;
            string[] partArray =
                MyDictionary.dicMyOriginalStyleBiologyWithID[b_id].OriginalBiologyPartsID.Split(new char[] { '|' });
            for (int i = 0; i < partArray.Length; i++)
            {
                if (!MyData.myHaveDrawingWithIageName.ContainsKey(partArray[i]))
                    isCompleteDrawing = false;
            }

            if (isCompleteDrawing)
            {
                // 100 marks this slot to pause the reveal and open the drawing view, and the
                // creature ID is saved to the database.
                findOpenList.Add(100);

                SqliteMethodImplementation.GetInstance().AddBioID(b_id);
            }
            else
                findOpenList.Add(-1);
        }
    }

    /// <summary>
    /// 获得材料
    /// </summary>
    /// <param name="index"></param>
    /// <param name="materialID"></param>
    /// <param name="materialType"></param>
    /// <param name="number"></param>
    private void GetMaterial(int index, int materialID, string materialType = "", int number = 10)
    {
        // Sets up the non-drawing layout with the material's localized name, icon and "x" +
        // amount.
        trans[index].Find("Open/RewardName").GetComponent<Text>().text =
            MyDictionary.dicLanguageTable[
                MyDictionary.dicMaterial[materialID].MaterialNameID][
                MyData.LanguageID];

        trans[index].Find("Open/Drawing").gameObject.SetActive(false);
        trans[index].Find("Open/NotDrawing").gameObject.SetActive(true);

        trans[index].Find("Open/NotDrawing/RewardImage").GetComponent<Image>().sprite =
            MyPoolManager.instance.GetSprite(MyDictionary.dicMaterial[materialID].MaterialPic);
        trans[index].Find("Open/NotDrawing/Number").GetComponent<Text>().text = "x" + number;
        // New total is the in-memory count plus the gain, written to the database as an absolute
        // value.
        int num = MyData.dicMyMaterialsDB[materialID] + number;

        SqliteMethodImplementation.GetInstance().UpdateMyMaterialNum(materialID, num);


        // Materials never pause the reveal, but the entry is still needed to keep findOpenList
        // aligned with slot indexes.
        findOpenList.Add(-1);
    }

    /// <summary>
    /// 获得单券
    /// </summary>
    /// <param name="index"></param>
    /// <param name="danquanName"></param>
    /// <param name="number"></param>
    private void GetDanquan(int index, string danquanName, int number = 10)
    {
        // The ticket name is used both as the language table key and as the sprite name for the
        // icon.
        trans[index].Find("Open/RewardName").GetComponent<Text>().text =
            MyDictionary.dicLanguageTable[danquanName][MyData.LanguageID];

        trans[index].Find("Open/Drawing").gameObject.SetActive(false);
        trans[index].Find("Open/NotDrawing").gameObject.SetActive(true);
        trans[index].Find("Open/NotDrawing/RewardImage").GetComponent<Image>().sprite =
            MyPoolManager.instance.GetSprite(danquanName);
        trans[index].Find("Open/NotDrawing/Number").GetComponent<Text>().text = "x" + number;

        // Stored count plus the gain is saved as the new absolute ticket total; the name must
        // already exist in dicMySingleData or the lookup throws.
        int num = MyData.dicMySingleData[danquanName];
        num += number;

        SqliteMethodImplementation.GetInstance().UpdateAssetsNum(danquanName, num);


        findOpenList.Add(-1);
    }

    #endregion 10次发现中获得物品的独立处理

    #endregion 执行10次发现蛋

    /// <summary>
    /// 初始化
    /// </summary>
    public void MyInit()
    {
        // Shows the panel, which stops camera movement through OnEnable, and hides the drawing
        // view left over from a previous draw.
        gameObject.SetActive(true);

        transform.Find("Content/AllDrawing").gameObject.SetActive(false);

        for (int i = 0; i < 10; i++)
        {
            // Resets each slot to its unopened state: child 2 shown, child 3 hidden and child 0
            // hidden until Update reveals it. This needs all ten slots found in FindTransform.
            trans[i].GetChild(2).gameObject.SetActive(true);
            trans[i].GetChild(3).gameObject.SetActive(false);
            trans[i].GetChild(0).gameObject.SetActive(false);
        }
        timmer = 0;
        // Starts the reveal; Update's first tick reads findOpenList, so the rewards from
        // StartOpenTen must be in place before 0.1 seconds pass.
        isTurnOver = true;
    }

    /// <summary>
    /// 开始发现十次
    /// </summary>
    /// <returns></returns>
    public IEnumerator StartOpenTen()
    {
        // Resets the reveal index and per-slot arrays for a new draw; all rolls and database
        // writes happen before the first yield, so starting it as a coroutine completes the draw
        // in the same call.
        currentEgg = 0;
        bioID = new int[10];
        boneID = new int[10];

        // A new list ensures the ten entries added below line up with slot indexes 0 to 9.
        findOpenList = new List<int>();

        // Buttons stay hidden until Update shows them after the last reveal.
        HideButton();

        // Rolls normally unless beginner event 46 is active, in which case the fixed
        // beginnerGetDrawingID list is used and every slot becomes a drawing.
        if (!(BeginnerGuidanceManager2018.instance != null && BeginnerGuidanceManager2018.instance.IsEventBeginner(46)))
        {
            for (int i = 0; i < 10; i++)
            {
                // The pool controller's Fflush is called before each of the ten rolls.
                MyFindEggAllEggPoolControler.instance.Fflush();
                DoFindTen(i);
            }
        }
        else
        {
            for (int i = 0; i < 10; i++)
            {
                GetDrawing(i, (beginnerGetDrawingID[i]));
            }
        }

        // Records ten egg purchases for achievements, analytics and task progress with the values
        // shown; the achievement entry gets the pool as poolID + 1.
        MyTools.SaveDataBase_Achievement(AchievementType.BuyEgg.ToString(), 10, poolID + 1);
        MyTools.SaveMyGaEventType_One(GaEventType.Num_DailyEggs, 10);

        MyTools.SaveDataBase_SystemTask(Task_EventType.Gashapon, 1, 4);
        MyTools.SaveDataBase_TargetTask(Task_EventType.Gashapon, 10);
        MyTools.SaveDataBase_SystemTask(Task_EventType.Gashapon, 10);

        // Single yield so the method can be run with StartCoroutine; nothing runs after it.
        yield return null;
    }

    /// <summary>
    /// 隐藏按钮
    /// </summary>
    private void HideButton()
    {
        // The skip button is also hidden, so no pause is shown before the first reveal.
        btn_BuyAgainButton.gameObject.SetActive(false);
        btn_OkButton.gameObject.SetActive(false);
        btn_NoShaderButton.gameObject.SetActive(false);
    }

    /// <summary>
    /// 显示按钮
    /// </summary>
    private void ShowButton()
    {
        // Scale is reset to one, since the press animations may have left the buttons scaled.
        btn_BuyAgainButton.gameObject.SetActive(true);
        btn_BuyAgainButton.transform.localScale = Vector3.one;
        btn_OkButton.gameObject.SetActive(true);
        btn_OkButton.transform.localScale = Vector3.one;

        // Starts beginner event 46 once the buttons are visible, the event whose click
        // OnClickOkButton reports.
        if (BeginnerGuidanceManager2018.instance != null)
        {
            BeginnerGuidanceManager2018.instance.StartBeginner_Event(this, 46);
        }
    }

    /// <summary>
    /// 显示全部设计图
    /// </summary>
    private void ShowAllDrawing(int drawingID)
    {
        // Opens the drawing view and lazily adds GetDrawingController to the GetDrawing node the
        // first time; later calls reuse the existing component.
        gameObj_AllDrawing.SetActive(true);
        // The assignment stores the lookup result and Unity's bool conversion tests it, so Init
        // runs only for a newly added controller.
        if (getDrawingController = getDrawing.GetComponent<GetDrawingController>())
        {
        }
        else
        {
            getDrawingController = getDrawing.AddComponent<GetDrawingController>();
            getDrawingController.Init();
        }
        GetBp(drawingID);
    }

    private void GetBp(int drawingID)
    {
        // Loads the drawing into the controller and plays its after-get animation; the view stays
        // open until NoShaderButton hides AllDrawing.
        getDrawingController.ShowInit(drawingID, true);
        getDrawingController.GetBpAfterAnim();
    }

    /// <summary>
    /// 显示“截图分享”按钮
    /// </summary>
    public void ShowZanbufenxiang()
    {
        // Does nothing while the panel is hidden; otherwise it shows the share node and the skip
        // button at full scale.
        if (!gameObject.activeSelf)
        {
            return;
        }

        ShaderGameObject.SetActive(true);
        btn_NoShaderButton.gameObject.SetActive(true);
        btn_NoShaderButton.transform.localScale = Vector3.one;
    }

    /// <summary>
    /// 隐藏
    /// </summary>
    public void HideShowZanbufenxiang()
    {
        // Called before every reveal in Update; it also returns early while the panel is hidden.
        if (!gameObject.activeSelf)
        {
            return;
        }

        ShaderGameObject.SetActive(false);
        btn_NoShaderButton.gameObject.SetActive(false);
    }

    /// <summary>
    /// 关闭
    /// </summary>
    public void Close()
    {
        // Asks UIMgr to destroy the UI registered under this GameObject's name.
        UIMgr.Instance.DestroyUI(name);
    }
}
