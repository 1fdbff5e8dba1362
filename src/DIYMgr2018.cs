/*
 * Runs the creature design screen. The player first picks a four-footed or humanoid skeleton, and
 * the humanoid one is locked below a player grade. Each body-part slot is then filled with an
 * owned drawing, filtered by rarity and style and optionally sorted by an attribute. The screen
 * shows six attributes, production bonuses and material cost, and after checks writes the part
 * combination into the manual database. Every button is wired through AddDownUpAndExitEvent: a
 * press arms isCanExecuteClickEvent, each onClick handler acts only while it is armed and then
 * disarms it, and Update disarms it on multi-touch or a drag. currentBiology, the active skeleton
 * whose child Images are the part slots, is the state that drawing choice, attributes, cost and
 * saving all read.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

/// <summary>
/// Screen controller loaded by UIMgr; it also acts as the load listener passed to the manual and
/// success screens it opens.
/// </summary>
public class DIYMgr2018 :BaseUI, UIMgr.ILoadUIListener
{

    /// <summary>
    /// Set in Awake to the latest instance and never cleared here.
    /// </summary>
    public static DIYMgr2018 Instance;

    /// <summary>
    /// View wrapper that holds every widget reference; it is built in OnInit, and all other methods
    /// depend on it.
    /// </summary>
    public DIY2018UI DIY2018UI;

    /// <summary>
    /// Also passed to AddDrawingManual and to the per-skeleton task save, and it picks which
    /// skeleton LocationButtonInit builds.
    /// </summary>
    private int curChooseDoneID;//0表示人型,1表示四脚

    /// <summary>
    /// Indexed by styleIndex from the style dropdown; index 0 means no style filter, and the other
    /// words are matched against the first dot segment of a drawing's picture name.
    /// </summary>
    private string[] allStyle = { "all", "animal", "plant", "toy", "machine" };


    /// <summary>
    /// Loaded once in OnInit; AddDrawList filters this same list on every rebuild, so it is not
    /// reloaded after a save.
    /// </summary>
    private List<MyDrawing> drawings;

    /// <summary>
    /// A nonzero value N shows only drawings whose rarity number after '_' is N-1; see AddDrawList.
    /// </summary>
    private int rareIndex;//0代表全部
    private int styleIndex;//0代表全部
    private int sortIndex;//0代表全部


    /// <summary>
    /// Full size of the manual progress bar; MyTools.ChangeSlider scales it by the collected/total
    /// ratio.
    /// </summary>
    private Vector2 ManualNumSliderMaxSize = new Vector2(333, 49);

    /// <summary>
    /// Stays true until IeOpenDesignManual finishes, so dropdown changes before the design panel
    /// exists do not rebuild the grid while buttonCurrent is still null.
    /// </summary>
    private bool isOpenDIY = true;//刚打开DIY界面

    private bool isShowOtherWindow = false;
    /// <summary>
    /// Toggles drag blocking on both scroll views together, so a popup such as the save-success
    /// window can sit on top without the lists underneath scrolling.
    /// </summary>
    public bool IsShowOtherWindow
    {
        get
        {
            return isShowOtherWindow;
        }

        set
        {
            isShowOtherWindow = value;
            if (isShowOtherWindow)
            {
                DIY2018UI.DrawingScroll.IsOnlyNotDrag(true);
                DIY2018UI.ExpendGridScroll.IsOnlyNotDrag(true);
            }
            else
            {
                DIY2018UI.DrawingScroll.IsOnlyNotDrag(false);
                DIY2018UI.ExpendGridScroll.IsOnlyNotDrag(false);
            }
        }
    }


    //防止点击在部位之间切换时重新点击问题
    private Button buttonCurrent;

    //当前操作的生物是两脚的还是四脚的
    private Transform currentBiology;


    private string biologyName;
    /// <summary>
    /// Holds the raw, untrimmed input-field text that Save reads; the name-uniqueness and space
    /// checks use this value.
    /// </summary>
    public string BiologyName
    {
        get
        {
            return biologyName;
        }
        set
        {
            biologyName = value;
        }
    }

    //图鉴收集进度
    private int allManualNumber;
    /// <summary>
    /// Count of saved manual entries; Save increments it locally instead of re-querying the
    /// database.
    /// </summary>
    private int currentManualNumber;
    /// <summary>
    /// Comma-joined drawing IDs of the filled slots, written by GetBioAttribute and parsed by
    /// GetMaterialCose, so GetBioAttribute must run first.
    /// </summary>
    private string currentBioParts;

    private float draInforTimer;


    //生物的六维属性
    int[] biologySixAttribute = new int[6];

    //需要材料 材料id  数量
    private Dictionary<int, int> dicMaterialCost = new Dictionary<int, int>();


    /// <summary>
    /// Cleared two seconds after Start, so dropdown value changes during that window play no sound.
    /// </summary>
    private bool isFirstOpen = true;//是否第一次打开

    private int lastChooseItemIndex = -1;//存储上次选择部位中物体的下标
    private int currentChooseItemIndex = -1;

    /// <summary>
    /// Prefixes and suffix used to format the production percentages in ChooseDrawing.
    /// </summary>
    private string str_Sign_1 = "+";
    private string str_Sign_2 = "-";
    private string str_Sign_3 = "%";
    private string str_Sign_4 = "0";

    /// <summary>
    /// The order matters: the widget wrapper must exist before listeners are added, and drawings
    /// must be loaded before any grid is built.
    /// </summary>
    protected override void OnInit() {
        base.OnInit();
        MyCameraCollerNew.Instance.IsCameraMove = false;
        DIY2018UI = new DIY2018UI(transform);
        InputFieldChange();
        AddButtonEvent();

        // Snapshot of the player's drawings that every slot list is filtered from.
        drawings = SqliteMethodImplementation.GetInstance().GetAllMyDrawing();
        // Decides between the skeleton chooser and the "manual full" panel before
        // ChooseSkeletonInit styles the humanoid button.
        ManualInit();
        ChooseSkeletonInit();
    }

    /// <summary>
    /// Hides the main interface buttons while this screen is open; IeCloseDIY shows them again.
    /// </summary>
    void Awake() {
        Instance = this;
        MainInterfaceNew.Instance.AllButtonHide();
        // UIMgr runs OnInit before Awake, so DIY2018UI is already built here.
        DIY2018UI.DrawingInformation.gameObject.AddComponent<DIYDrawingInformation2018>().Init();
    }

    /// <summary>
    /// Coroutine Start; after two seconds it enables the dropdown click sounds in ChangeAttribute,
    /// ChangeStyle and ChangeRare.
    /// </summary>
    IEnumerator Start() {
        yield return new WaitForSeconds(2f);
        isFirstOpen = false;
    }
   
    //多个按钮需要用到同一函数
    void AddButtonEvent() {
        // Every button gets both its onClick handler and the down/up/exit hooks; without the hooks
        // isCanExecuteClickEvent is never armed and the handler does nothing.
        DIY2018UI.CloseChoSke_Big.onClick.AddListener(CloseDIY);
        AddDownUpAndExitEvent(DIY2018UI.CloseChoSke_Big);
        DIY2018UI.CloseChoSke_Small.onClick.AddListener(CloseDIY);
        AddDownUpAndExitEvent(DIY2018UI.CloseChoSke_Small);

        DIY2018UI.FourFootButton.onClick.AddListener(ChooseFourFoot);
        AddDownUpAndExitEvent(DIY2018UI.FourFootButton);
        DIY2018UI.HumanoidButton.onClick.AddListener(ChooseHumanoid);
        AddDownUpAndExitEvent(DIY2018UI.HumanoidButton);

        DIY2018UI.CloseCanNotChoSke_Big.onClick.AddListener(CloseCanNotChoSke);
        AddDownUpAndExitEvent(DIY2018UI.CloseCanNotChoSke_Big);
        DIY2018UI.CloseCanNotChoSke_Small.onClick.AddListener(CloseCanNotChoSke);
        AddDownUpAndExitEvent(DIY2018UI.CloseCanNotChoSke_Small);
        DIY2018UI.GoDestoryBtn.onClick.AddListener(CanNotChoSkeGoDestory);
        AddDownUpAndExitEvent(DIY2018UI.GoDestoryBtn);
        DIY2018UI.GoOpenBtn.onClick.AddListener(CanNotChoSkeGoOpen);
        AddDownUpAndExitEvent(DIY2018UI.GoOpenBtn);
        DIY2018UI.NotMakeBtn.onClick.AddListener(CanNotChoSkeNotMake);
        AddDownUpAndExitEvent(DIY2018UI.NotMakeBtn);

        DIY2018UI.ManualBtn.onClick.AddListener(Manual);
        AddDownUpAndExitEvent(DIY2018UI.ManualBtn);

        DIY2018UI.CloseDesignManualBtn.onClick.AddListener(CloseDesignManual);
        AddDownUpAndExitEvent(DIY2018UI.CloseDesignManualBtn);

        DIY2018UI.AttributeButton.onClick.AddListener(ChooseAttribute);
        AddDownUpAndExitEvent(DIY2018UI.AttributeButton);
        DIY2018UI.GameButton.onClick.AddListener(ChooseGame);
        AddDownUpAndExitEvent(DIY2018UI.GameButton);
        DIY2018UI.ChooseNameBtn.onClick.AddListener(ChooseName);
        AddDownUpAndExitEvent(DIY2018UI.ChooseNameBtn);
        DIY2018UI.SaveButton.onClick.AddListener(Save);
        AddDownUpAndExitEvent(DIY2018UI.SaveButton);
        // btn is copied inside the loop so that each lambda captures its own button, not the last
        // one.
        for (int i = 0; i < DIY2018UI.DIYBonLocaButton.Length; i++)
        {
            Button btn = DIY2018UI.DIYBonLocaButton[i];
            btn.onClick.AddListener(() => ChooseLocation(btn));
            AddDownUpAndExitEvent(btn);
        }

        // Dropdown changes pass through without the click gate; each stores its index and, once
        // the design panel is open, rebuilds the current slot's list.
        DIY2018UI.ChooseAttribute.onValueChanged.AddListener((data) => ChangeAttribute(data));
        DIY2018UI.ChooseStyle.onValueChanged.AddListener((data) => ChangeStyle(data));
        DIY2018UI.ChooseRare.onValueChanged.AddListener((data) => ChangeRare(data));

        DIY2018UI.CloseRepeatName_Big.onClick.AddListener(CloseRepeatName);
        AddDownUpAndExitEvent(DIY2018UI.CloseRepeatName_Big);
        DIY2018UI.CloseRepeatName_Small.onClick.AddListener(CloseRepeatName);
        AddDownUpAndExitEvent(DIY2018UI.CloseRepeatName_Small);

    }

    /// <summary>
    /// Shows the grey overlay and the level hint on the humanoid button while the player's grade is
    /// below the configured threshold; ChooseHumanoid enforces the same threshold on click.
    /// </summary>
    void ChooseSkeletonInit() {
        // The threshold comes from a config string parsed with Convert.ToInt32, and the same
        // string is inserted into the localized hint.
        if (MyData.player.Grade < Convert.ToInt32(MyDictionary.dicMyValue[MyValue.Key_36]))
        {
            DIY2018UI.HumanoidButtonGrayTrans.gameObject.SetActive(true);
            DIY2018UI.ProBio_ProLineOpenLevelHint_Humanoid.gameObject.SetActive(true);
            DIY2018UI.ProBio_ProLineOpenLevelHint_Humanoid.text = string.Format(MyDictionary.dicLanguageTable["ProBio_ProLineOpenLevelHint"][MyData.LanguageID], MyDictionary.dicMyValue[MyValue.Key_36]);
        }
        else
        {
            DIY2018UI.HumanoidButtonGrayTrans.gameObject.SetActive(false);
            DIY2018UI.ProBio_ProLineOpenLevelHint_Humanoid.gameObject.SetActive(false);
        }
        
    }

    /// <summary>
    /// Reads the total capacity from saved data and the current count from the database, then
    /// updates the progress text and bar.
    /// </summary>
    void ManualInit() {
        allManualNumber = MyData.dicMySingleData["manual"];
        currentManualNumber = SqliteMethodImplementation.GetInstance().GetCountManual();
        DIY2018UI.ManualNumberText.text = currentManualNumber + "/" + allManualNumber;

        // Float division, so a zero total gives an infinite or NaN ratio instead of an exception;
        // with 3 of 12 the ratio is 0.25.
        float slider_value = currentManualNumber * 1.0f / allManualNumber;
        Vector2 rtSize = MyTools.ChangeSlider(ManualNumSliderMaxSize, slider_value, 25, 0.6f);
        DIY2018UI.ManualNumSlider.sizeDelta = rtSize;

        // When the manual is full, the skeleton chooser is replaced by the panel that offers going
        // to the manual or leaving.
        if (currentManualNumber >= allManualNumber)
        {
            DIY2018UI.ChooseSkeleton.gameObject.SetActive(false);
            DIY2018UI.CanNotChooseSkeleton.gameObject.SetActive(true);
        }
        else
        {
            DIY2018UI.ChooseSkeleton.gameObject.SetActive(true);
            DIY2018UI.CanNotChooseSkeleton.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Builds or reuses the chosen skeleton, resets every part to its default sprite and shows only
    /// the slot buttons that skeleton uses.
    /// </summary>
    void LocationButtonInit() {
        currentBiology = null;
        //将四脚和两脚的image格式初始化
        switch (curChooseDoneID)
        {
            // Humanoid: the skeleton is pulled from the pool only the first time; later calls
            // reuse the existing child so parts are not duplicated.
            case 0:
                // Only the first child of the anchor is used as the skeleton.
                if (DIY2018UI.Humanoid_Point.childCount == 0)
                {
                    currentBiology = MyPoolManager.instance.GetGameObj("Drawing001", DIY2018UI.Humanoid_Point).transform;
                }
                else
                {
                    currentBiology = DIY2018UI.Humanoid_Point.GetChild(0);
                }
                // Each part child's name is the key into the default-sprite table, so child names
                // must match those keys or the lookup throws.
                for (int i = 0; i < currentBiology.childCount; i++)
                {
                    currentBiology.GetChild(i).GetComponent<Image>().sprite = MyPoolManager.instance.GetSprite(MyDictionary.dicDefaultName[currentBiology.GetChild(i).name]);
                }
                currentBiology.localScale = Vector3.one;

                // The humanoid skeleton hides the wing and hat slots and shows the rest.
                for (int i = 0; i < DIY2018UI.DIYBonLocaButton.Length; i++)
                {
                    if (DIY2018UI.DIYBonLocaButton[i].name.Equals("wing") || DIY2018UI.DIYBonLocaButton[i].name.Equals("hat"))
                    {
                        DIY2018UI.DIYBonLocaButton[i].gameObject.SetActive(false);
                    }
                    else
                    {
                        DIY2018UI.DIYBonLocaButton[i].gameObject.SetActive(true);
                    }
                }
                DIY2018UI.Humanoid_Point.gameObject.SetActive(true);
                DIY2018UI.FourFoot_Point.gameObject.SetActive(false);

                break;
            // Four-footed: same reuse rule as the humanoid branch.
            case 1:
                if (DIY2018UI.FourFoot_Point.childCount == 0)
                {
                    currentBiology = MyPoolManager.instance.GetGameObj("Drawing002", DIY2018UI.FourFoot_Point).transform;
                }
                else
                {
                    currentBiology = DIY2018UI.FourFoot_Point.GetChild(0);
                }
                for (int i = 0; i < currentBiology.childCount; i++)
                {
                    currentBiology.GetChild(i).GetComponent<Image>().sprite = MyPoolManager.instance.GetSprite(MyDictionary.dicDefaultName[currentBiology.GetChild(i).name]);
                }
                currentBiology.localScale = Vector3.one;
                // The four-footed skeleton also hides the hand slot, besides wing and hat.
                for (int i = 0; i < DIY2018UI.DIYBonLocaButton.Length; i++)
                {
                    if (DIY2018UI.DIYBonLocaButton[i].name.Equals("hand") || DIY2018UI.DIYBonLocaButton[i].name.Equals("wing") || DIY2018UI.DIYBonLocaButton[i].name.Equals("hat"))
                    {
                        DIY2018UI.DIYBonLocaButton[i].gameObject.SetActive(false);
                    }
                    else
                    {
                        DIY2018UI.DIYBonLocaButton[i].gameObject.SetActive(true);
                    }
                }
                DIY2018UI.FourFoot_Point.gameObject.SetActive(true);
                DIY2018UI.Humanoid_Point.gameObject.SetActive(false);
                break;
            default:
                break;
        }

    }


    /// <summary>
    /// Click gate: ButtonDownEvent sets it on a single-touch press, Update and ButtonExitEvent
    /// clear it, and every onClick handler needs it set and then clears it.
    /// </summary>
    private bool isCanExecuteClickEvent;
    /// <summary>
    /// Per-frame touch watch that turns a press into a non-click when it becomes multi-touch or a
    /// scroll drag.
    /// </summary>
    void Update() {
        //防止两个手指按下时，上一个按下的物品不会松手的问题
        if (Input.touchCount > 1) {
            // A second finger releases the pressed button's visual once and cancels the pending
            // click.
            if (isCanPlayUpAnim)
            {
                ButtonUpAnim(currentDownGo);
                isCanPlayUpAnim = false;
            }
            isCanExecuteClickEvent = false;
        }
        else if (Input.touchCount == 1)
        {
            // Only while a press is live, the single finger's movement is added up from the press
            // onward.
            if(isCanPlayUpAnim)
            {
                // Movement is summed per axis with its sign, so moving back and forth can cancel
                // out.
                scrollView_X_MoveDiatance += Input.touches[0].deltaPosition.x;
                scrollView_Y_MoveDiatance += Input.touches[0].deltaPosition.y;
                // A press counts as a drag once either axis sum reaches 50 pixels, for example 30
                // right then 25 more right gives 55; the click is then cancelled and the sums
                // start over.
                if((Mathf.Abs(scrollView_X_MoveDiatance) >= 50 || Mathf.Abs(scrollView_Y_MoveDiatance) >= 50))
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
            // With no touches the sums reset every frame, so each new press starts from zero.
            scrollView_X_MoveDiatance = 0;
            scrollView_Y_MoveDiatance = 0;
        }



    }

    /********************************************各种界面切换函数******************************/
    void CloseDIY() {
        // Shared shape of the click handlers: act only when armed, then disarm so one press
        // triggers at most one action.
        if (isCanExecuteClickEvent)
        {
            StartCoroutine(IeCloseDIY());
            isCanExecuteClickEvent = false;
        }
    }
    /// <summary>
    /// Leaves the screen: the camera point's child goes back to the origin offset, the main buttons
    /// return and, one short wait later, camera movement is re-enabled and this UI is destroyed.
    /// </summary>
    IEnumerator IeCloseDIY() {
        // Needs an object tagged CameraPoint with at least one child; IeOpenDesignManual shifts
        // the same child to x 1000.
        GameObject.FindWithTag("CameraPoint").transform.GetChild(0).localPosition = new Vector3(0, 0, -100);
        MainInterfaceNew.Instance.AllButtonShow();
        // Camera movement and destruction wait briefly after the offset change.
        yield return new WaitForSeconds(0.04f);
        MyCameraCollerNew.Instance.IsCameraMove = true;
        UIMgr.Instance.DestroyUI(transform.name);
    }

    /// <summary>
    /// Four-footed needs no level check.
    /// </summary>
    void ChooseFourFoot() {
        if (isCanExecuteClickEvent)
        {
            // It must be set before OpenDesignManual, because LocationButtonInit switches on it.
            curChooseDoneID = 1;
            if (BeginnerGuidanceManager2018.instance != null)
            {
                BeginnerGuidanceManager2018.instance.OnClickButton(48);
            }
            DIY2018UI.WHFTImage.sprite = MyPoolManager.instance.GetSprite("backgroundFourFoot");
            OpenDesignManual();
            isCanExecuteClickEvent = false;
        }

    }

    /// <summary>
    /// Humanoid is checked against the grade threshold again on click, so the grey overlay alone
    /// does not block it.
    /// </summary>
    void ChooseHumanoid() {
        if (isCanExecuteClickEvent)
        {
            if (MyData.player.Grade < Convert.ToInt32(MyDictionary.dicMyValue[MyValue.Key_36]))
            {
                WaitOpenHint.Instance.TextHint(string.Format(MyDictionary.dicLanguageTable["ProBio_ProLineOpenLevelHint"][MyData.LanguageID], MyDictionary.dicMyValue[MyValue.Key_36]));
            }
            else
            {
                curChooseDoneID = 0;
                DIY2018UI.WHFTImage.sprite = MyPoolManager.instance.GetSprite("backgroundhumand");
                OpenDesignManual();
            }
            // The click is consumed whether or not the level check passed.
            isCanExecuteClickEvent = false;
        }
    }
    void CloseCanNotChoSke() {
        if (isCanExecuteClickEvent)
        {
            StartCoroutine(IeCloseDIY());
            isCanExecuteClickEvent = false;
        }

    }

    void CanNotChoSkeGoDestory() {
        if (isCanExecuteClickEvent)
        {
            StartCoroutine(IeGoManual());
            isCanExecuteClickEvent = false;
        }

    }
    void CanNotChoSkeGoOpen() {
        if (isCanExecuteClickEvent)
        {
            // Sets this shared flag before opening the manual; it is the only difference from
            // CanNotChoSkeGoDestory.
            MyData.isDIYToManualAddUpperLimit = true;
            StartCoroutine(IeGoManual());
            isCanExecuteClickEvent = false;
        }

    }
    void CanNotChoSkeNotMake() {
        if (isCanExecuteClickEvent)
        {
            StartCoroutine(IeCloseDIY());
            isCanExecuteClickEvent = false;
        }

    }
    void Manual() {
        if (isCanExecuteClickEvent)
        {
            StartCoroutine(IeGoManual());
            isCanExecuteClickEvent = false;
        }


    }
    /// <summary>
    /// Opens the manual screen with this object as its load listener, then destroys this screen.
    /// </summary>
    IEnumerator IeGoManual() {
        UIMgr.Instance.ShowUI("BiologyManual2018", typeof(BiologyManualMgr2018), "Canvas/MainCanvas/Panel", this, null, false);
        // The short wait leaves the new UI a moment to appear before this one is removed.
        yield return new WaitForSeconds(0.1f);
        UIMgr.Instance.DestroyUI(transform.name);
    }

    
    





    /// <summary>
    /// LocationButtonInit has to run before DesignManualDataInit, because DesignManualDataInit
    /// selects the first slot and AddDrawList returns at once while currentBiology is null.
    /// </summary>
    void OpenDesignManual() {
        LocationButtonInit();
        DesignManualDataInit();
        // Panel display is delayed in a coroutine; IsShowOtherWindow is cleared so both lists can
        // scroll again.
        StartCoroutine(IeOpenDesignManual());
        IsShowOtherWindow = false;
        isCanExecuteClickEvent = false;
    }
    /// <summary>
    /// After 0.06 s it shows the design panel and its animation; after a further 0.1 s it marks the
    /// screen open, moves the camera child aside and collapses both chooser panels to zero scale.
    /// </summary>
    IEnumerator IeOpenDesignManual() {
        yield return new WaitForSeconds(0.06f);
        DIY2018UI.AllBackgrounds.gameObject.SetActive(true);
        DIY2018UI.DesignManual.gameObject.SetActive(true);
        DIY2018UI.DesignManualAnim.Play("DesignManualAnimatio");
        yield return new WaitForSeconds(0.1f);
        // From here on dropdown changes rebuild the drawing list.
        isOpenDIY = false;
        GameObject.FindWithTag("CameraPoint").transform.GetChild(0).localPosition = new Vector3(1000, 0, -100);
        // Both chooser panels stay active but at zero scale; IeCloseDesignManual restores the
        // scale of whichever one matches the manual's full state.
        DIY2018UI.ChooseSkeleton.localScale = Vector3.zero;
        DIY2018UI.CanNotChooseSkeleton.gameObject.SetActive(true);
        DIY2018UI.CanNotChooseSkeleton.localScale = Vector3.zero;
    }
    void CloseDesignManual() {
        if (isCanExecuteClickEvent)
        {
            StopCoroutine("IeOpenDesignManual");
            StartCoroutine(IeCloseDesignManual());
            isCanExecuteClickEvent = false;
        }

    }
    /// <summary>
    /// Reverses IeOpenDesignManual: the camera offset is restored and the matching chooser panel is
    /// scaled back up before the design panels are hidden.
    /// </summary>
    IEnumerator IeCloseDesignManual() {
        GameObject.FindWithTag("CameraPoint").transform.GetChild(0).localPosition = new Vector3(0, 0, -100);
        // Uses the live count, so a save that fills the manual brings back the full panel instead
        // of the chooser.
        if (currentManualNumber >= allManualNumber)
        {
            DIY2018UI.CanNotChooseSkeleton.localScale = Vector3.one;
        }
        else
        {
            DIY2018UI.ChooseSkeleton.localScale = Vector3.one;
        }
        yield return new WaitForSeconds(0.04f);
        DIY2018UI.AllBackgrounds.gameObject.SetActive(false);
        DIY2018UI.DesignManual.gameObject.SetActive(false);
    }

    void ChooseAttribute() {
        if (isCanExecuteClickEvent)
        {

            isCanExecuteClickEvent = false;
        }
        

    }
    void ChooseGame() {
        if (isCanExecuteClickEvent)
        {
            WaitOpenHint.Instance.TextHint("该功能暂未开放");
            isCanExecuteClickEvent = false;
        }

    }

    /// <summary>
    /// Replaces the name field with a generated random name.
    /// </summary>
    void ChooseName() {
        if (isCanExecuteClickEvent)
        {
            string name = MyTools.DrawingRandomName();
            DIY2018UI.BioNameInputField.text = name;
            isCanExecuteClickEvent = false;
        }

    }
    /// <summary>
    /// Sort choice: 0 keeps rarity order, and a higher index sorts by attribute index-1 in
    /// AddDrawList.
    /// </summary>
    void ChangeAttribute(int index) {
        // No sound during the first two seconds after opening.
        if (!isFirstOpen)
        {
            MusicController.instance.PlayPointMusic(20014);
        }
        sortIndex = index;
        // It needs buttonCurrent, which is only set once the design panel has been initialised.
        if (!isOpenDIY)
        {
            ShowBoneLocation(buttonCurrent);
        }




    }
    void ChangeStyle(int index) {
        if (!isFirstOpen)
        {
            MusicController.instance.PlayPointMusic(20014);
        }

        styleIndex = index;
        if (!isOpenDIY)
        {
            ShowBoneLocation(buttonCurrent);
        }


    }
    void ChangeRare(int index) {
        if (!isFirstOpen)
        {
            MusicController.instance.PlayPointMusic(20014);
        }
        rareIndex = index;
        if (!isOpenDIY)
        {
            ShowBoneLocation(buttonCurrent);
        }

    }

    void LookMakerial(Button materialItem) {
        if (isCanExecuteClickEvent)
        {
            isCanExecuteClickEvent = false;
        }


    }
    /// <summary>
    /// Switches the drawing list to another body-part slot.
    /// </summary>
    void ChooseLocation(Button btn) {
        if (isCanExecuteClickEvent)
        {
            // Returns without clearing the gate when the slot is already selected, so the list is
            // not rebuilt and its scroll position is not reset.
            if (buttonCurrent == btn)
                return;


            ShowBoneLocation(btn);
            isCanExecuteClickEvent = false;
        }

    }

    //选择图纸，替换或还原对应部位
    void ChooseDrawing(Button itemBtn) {
        // Toggles a drawing on its slot: pressing a selected drawing restores the default part,
        // and pressing another one equips it. Afterwards save state, attributes and material cost
        // are recomputed.
        if (isCanExecuteClickEvent)
        {
            if (BeginnerGuidanceManager2018.instance != null)
            {
                BeginnerGuidanceManager2018.instance.Event49_Down_1();
            }
            // The button is a child of the grid item that carries the DIYDrawingItemCont data
            // component.
            DIYDrawingItemCont itemCont = itemBtn.transform.parent.GetComponent<DIYDrawingItemCont>();
            GameObject pitchOn = itemCont.DIYDrawingItem2018UI.PitchOn.gameObject;
            // The PitchOn marker is the selection state; when it is already shown, this press
            // deselects.
            if (pitchOn.activeSelf)
            {
                pitchOn.SetActive(false);
                // Grid sprites are loaded as DrawingPic + "_0" in AddDrawList, so the slot name is
                // recovered from that sprite name.
                string picName = itemCont.DIYDrawingItem2018UI.DrawingImage.sprite.name;
                // Takes the third dot segment and drops its last two characters; for a sprite
                // named "x.y.head_0" this gives "head_0", then "head".
                string partName = picName.Split('.')[2];
                partName = partName.Substring(0, partName.Length - 2);
                for (int i = 0; i < currentBiology.childCount; i++)
                {
                    if (currentBiology.GetChild(i).name.Equals(partName))
                    {
                        currentBiology.GetChild(i).GetComponent<Image>().sprite = MyPoolManager.instance.GetSprite(MyDictionary.dicDefaultName[partName]);
                    }
                }
            }
            else
            {
                // Only one drawing per slot can be selected, so all markers are cleared before the
                // new one is set.
                for (int i = 0; i < DIY2018UI.DrawingContent.childCount; i++)
                {
                    DIY2018UI.DrawingContent.GetChild(i).Find("DrawingItem/PitchOn").gameObject.SetActive(false);
                }
                string picName = itemCont.DIYDrawingItem2018UI.DrawingImage.sprite.name;
                string partName = picName.Split('.')[2];
                partName = partName.Substring(0, partName.Length - 2);
                for (int i = 0; i < currentBiology.childCount; i++)
                {
                    if (currentBiology.GetChild(i).name.Equals(partName))
                    {
                        // The equipped part uses the plain DrawingPic sprite without the "_0"
                        // suffix.
                        currentBiology.GetChild(i).GetComponent<Image>().sprite = MyPoolManager.instance.GetSprite(itemCont.MyDrawing.DrawingPic);
                    }
                }
                pitchOn.SetActive(true);
            }

            //所有部位都已选择才可以保存
            isOK = true;
            // A slot still counts as empty while its sprite name contains "default"; one empty
            // slot disables saving.
            for (int i = 0; i < currentBiology.childCount; i++)
            {
                if (currentBiology.GetChild(i).GetComponent<Image>().sprite.name.Contains("default"))
                {
                    isOK = false;
                    break;
                }
            }
            // Save button visuals: child 0 is shown when enabled and child 2 when disabled, as
            // also done in DesignManualDataInit.
            if (isOK)
            {
                DIY2018UI.SaveButton.interactable = true;
                DIY2018UI.SaveButton.transform.GetChild(0).gameObject.SetActive(true);
                DIY2018UI.SaveButton.transform.GetChild(2).gameObject.SetActive(false);
                if (BeginnerGuidanceManager2018.instance != null)
                {
                    BeginnerGuidanceManager2018.instance.OnClickButton(49);
                }
            }
            else
            {
                DIY2018UI.SaveButton.interactable = false;
                DIY2018UI.SaveButton.transform.GetChild(0).gameObject.SetActive(false);
                DIY2018UI.SaveButton.transform.GetChild(2).gameObject.SetActive(true);
            }

            // Recomputed from the non-default parts; it also refreshes currentBioParts, which
            // ShowProMaterialCost needs next.
            biologySixAttribute = GetBioAttribute();
            for (int i = 0; i < 6; i++)
            {
                DIY2018UI.DesignManualAttributeNum[i].text = biologySixAttribute[i].ToString();
            }
            // Element 0 is shown as a production time gain and element 1 as a collect interval
            // cut.
            float[] productionAttribute = MyTools.GetProductionAttributeNew(biologySixAttribute, false, 0f);
            // Fractions become percentages, for example 0.15 gives "+15%".
            DIY2018UI.ProductTimeNumber.text = str_Sign_1 + (productionAttribute[0] * 100f) + str_Sign_3;
            DIY2018UI.CollectIntervalNumber.text = str_Sign_2 + (productionAttribute[1] * 100f) + str_Sign_3;
            // Has to follow GetBioAttribute, because the cost is parsed from currentBioParts.
            ShowProMaterialCost();
            isCanExecuteClickEvent = false;
        }
    }

    /// <summary>
    /// Selects a slot: resets every slot button's highlight, highlights this one, remembers it and
    /// rebuilds the drawing grid for its name.
    /// </summary>
    void ShowBoneLocation(Button btn) {
        if(btn.name.Equals("face") && BeginnerGuidanceManager2018.instance != null)
        {
            BeginnerGuidanceManager2018.instance.Event49_Down_2();
        }
        // Slot buttons use child 0 as the normal look and child 1 as the selected look.
        HideBoneLocationInit();
        // Read by ChooseLocation to ignore repeat presses and by the dropdown handlers to rebuild
        // the same slot.
        buttonCurrent = btn;
        btn.transform.GetChild(0).gameObject.SetActive(false);
        btn.transform.GetChild(1).gameObject.SetActive(true);
        AddDrawList(btn.name);

    }
    /// <summary>
    /// Puts every slot button back to its unselected look.
    /// </summary>
    void HideBoneLocationInit() {
        for (int i = 0; i < DIY2018UI.DIYBonLocaButton.Length; i++)
        {
            DIY2018UI.DIYBonLocaButton[i].transform.GetChild(0).gameObject.SetActive(true);
            DIY2018UI.DIYBonLocaButton[i].transform.GetChild(1).gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Rebuilds the drawing grid for one slot: filter by slot, rarity and style, size the pooled
    /// grid, order by rarity from high to low, fill the items, then optionally sort by attribute.
    /// </summary>
    void AddDrawList(string locationName) {
        // With no skeleton built, the grid is left as it is.
        if (currentBiology == null)
            return;
        // Resets the scroll content to the top for the new list.
        DIY2018UI.DrawingContent.localPosition = Vector3.zero;
        // The slot's current sprite name, used below to mark the drawing already equipped; Find
        // throws if the skeleton has no child with this slot name.
        string sprName = (currentBiology.Find(locationName).GetComponent<Image>().sprite).name;
        List<MyDrawing> myDrawings = new List<MyDrawing>();
        for (int i = 0; i < drawings.Count; i++)
        {
            // DrawingPic must have at least three dot segments: segment 2 is the slot name and
            // segment 0 is tested for style.
            string[] strings = drawings[i].DrawingPic.Split('.');
            // Slot match is exact, for example only drawings whose segment 2 is "head" appear in
            // the head slot.
            if (strings[2].Equals(locationName))
            {
                // Rarity filter: 0 keeps all, otherwise N matches a Rarity suffix of N-1, so a
                // suffix of 2 appears under rareIndex 3. Inside either branch, style 0 keeps all
                // and other styles need segment 0 to contain the style word.
                if (rareIndex == 0)
                {
                    if (styleIndex == 0)
                    {
                        myDrawings.Add(drawings[i]);
                    }
                    else if (strings[0].Contains(allStyle[styleIndex]))
                    {
                        myDrawings.Add(drawings[i]);
                    }
                }
                else if (rareIndex == Convert.ToInt32(drawings[i].Rarity.Split('_')[1]) + 1)
                {
                    if (styleIndex == 0)
                    {
                        myDrawings.Add(drawings[i]);
                    }
                    else if (strings[0].Contains(allStyle[styleIndex]))
                    {
                        myDrawings.Add(drawings[i]);
                    }
                }

            }
        }


        //初始化格子
        int gridNum = DIY2018UI.DrawingContent.childCount;
        // The grid grows but never shrinks: missing items are pulled from the pool and wired, and
        // surplus items are only hidden.
        if (gridNum < myDrawings.Count)
        {
            // Adds exactly the shortfall, for example 4 children and 7 matches spawn 3.
            for (int i = 0; i < myDrawings.Count - gridNum; i++)
            {
                GameObject go = MyPoolManager.instance.GetGameObj("DIYDrawingItem2018", DIY2018UI.DrawingContent);
                // New items get their data component, UI binding, click handler and press hooks,
                // so they behave like every other button.
                DIYDrawingItemCont diyDrItemCont = go.AddComponent<DIYDrawingItemCont>();
                diyDrItemCont.GetUI();
                Button btn =diyDrItemCont.DIYDrawingItem2018UI.DrawingItemButton;
                btn.onClick.AddListener(() => ChooseDrawing(btn));
                AddDownUpAndExitEvent(btn);
            }
        }
        else if (gridNum > myDrawings.Count)
        {
            // Surplus children from a previous, longer list are hidden instead of destroyed.
            for (int i = myDrawings.Count; i < gridNum; i++)
            {
                DIY2018UI.DrawingContent.GetChild(i).gameObject.SetActive(false);
            }
        }

        // Groups the matches by rarity number from 3 down to 0, so the highest rarity comes first;
        // drawings with a rarity number outside 0 to 3 are not placed in the grid.
        List<MyDrawing> myDrawings1 = new List<MyDrawing>();
        for (int j = 3; j >= 0; j--)
        {
            List<MyDrawing> mdList = new List<MyDrawing>();
            for (int i = 0; i < myDrawings.Count; i++)
            {
                if (Convert.ToInt32(myDrawings[i].Rarity.Split('_')[1]) == j)
                {
                    mdList.Add(myDrawings[i]);
                }
            }
            if (mdList.Count > 0)
            {
                mdList = mdList.OrderByDescending(a => a.Rarity.Split('_')[1]).ToList();
            }

            for (int i = 0; i < mdList.Count; i++)
            {
                myDrawings1.Add(mdList[i]);

            }
        }




        // Grid child i shows myDrawings1[i]; this index pairing is what the attribute sort below
        // relies on.
        for (int i = 0; i < myDrawings1.Count; i++)
        {
            DIY2018UI.DrawingContent.GetChild(i).gameObject.SetActive(true);

            DIYDrawingItemCont diyDrItemCont = DIY2018UI.DrawingContent.GetChild(i).GetComponent<DIYDrawingItemCont>();
            diyDrItemCont.MyDrawing = myDrawings1[i];
            // Grid images use the "_0" variant of the picture, which ChooseDrawing strips to find
            // the slot.
            diyDrItemCont.DIYDrawingItem2018UI.DrawingImage.sprite = MyPoolManager.instance.GetSprite(myDrawings1[i].DrawingPic + "_0");
            // Marks the drawing whose picture name contains the slot's current sprite name, so an
            // equipped part shows as selected.
            if (myDrawings1[i].DrawingPic.Contains(sprName))
            {
                diyDrItemCont.DIYDrawingItem2018UI.PitchOn.gameObject.SetActive(true);
            }
            else
            {
                diyDrItemCont.DIYDrawingItem2018UI.PitchOn.gameObject.SetActive(false);
            }
            // Background sprite is chosen by rarity number, for example "rare2".
            int rareLevel = Convert.ToInt32(myDrawings1[i].Rarity.Split('_')[1]);
            diyDrItemCont.DIYDrawingItem2018UI.GridBackground.sprite = MyPoolManager.instance.GetSprite("rare" + rareLevel);
            // Star count is the StarLevel suffix plus one, capped by the five star children; a
            // suffix of 2 lights stars 0 to 2.
            int starLevel = Convert.ToInt32(myDrawings1[i].StarLevel.Split('_')[1]);
            for (int j = 0; j < 5; j++)
            {
                diyDrItemCont.DIYDrawingItem2018UI.Stars.GetChild(j).gameObject.SetActive(false);
                if (j <= starLevel)
                {
                    diyDrItemCont.DIYDrawingItem2018UI.Stars.GetChild(j).gameObject.SetActive(true);
                }
            }
            //引导关卡不能选择
            if(BeginnerGuidanceManager2018.instance != null && BeginnerGuidanceManager2018.instance.IsEventBeginner(53))
            {
                // While guidance step 53 is active, these two drawing IDs are hidden from the
                // grid.
                if(diyDrItemCont.MyDrawing.DrawingID == 1054601 || diyDrItemCont.MyDrawing.DrawingID == 1055601)
                {
                    diyDrItemCont.transform.gameObject.SetActive(false);
                }
            }
        }

        //对图片进行排序
        if (sortIndex > 0) {
            // Builds one six-attribute array per displayed drawing, in grid order.
            List<int[]> tempDrawingSixs = new List<int[]>();
            for (int i = 0; i < myDrawings1.Count; i++)
            {
                int[] tempSixs = new int[6];
                tempSixs = MyTools.GetOneBioSixAttributeNew(myDrawings1[i].DrawingID.ToString());
                tempDrawingSixs.Add(tempSixs);
            }
            // Passes the dropdown index minus one as the attribute to sort on, along with the grid
            // root that MyTools.AttributeSort works on.
            MyTools.AttributeSort(sortIndex - 1, tempDrawingSixs, DIY2018UI.DrawingContent, 6, 1);
        }


    }


    /********************************************设计图鉴界面函数******************************/
    //刚打开设计图鉴界面初始化的界面
    void DesignManualDataInit() {

        // Reset for a fresh design: a random name, zeroed attributes and percentages, hidden
        // material rows and a disabled save button.
        string name = MyTools.DrawingRandomName();
        DIY2018UI.BioNameInputField.text = name;

        for (int i = 0; i < 6; i++)
        {
            DIY2018UI.DesignManualAttributeNum[i].text = "0";
        }
        DIY2018UI.ProductTimeNumber.text = "+" + "0" + "%";
        DIY2018UI.CollectIntervalNumber.text = "-" + "0" + "%";

        // Image and text rows are paired by index, so ExpendTextContent needs at least as many
        // children as ExpendImageContent.
        int tempCount = DIY2018UI.ExpendImageContent.childCount;
        for (int i = 0; i < tempCount; i++)
        {
            DIY2018UI.ExpendImageContent.GetChild(i).gameObject.SetActive(false);
            DIY2018UI.ExpendTextContent.GetChild(i).gameObject.SetActive(false);
        }

        // Save stays disabled until every slot holds a non-default part.
        DIY2018UI.SaveButton.interactable = false;
        DIY2018UI.SaveButton.transform.GetChild(0).gameObject.SetActive(false);
        DIY2018UI.SaveButton.transform.GetChild(2).gameObject.SetActive(true);

        // Selecting the first slot button also builds its drawing list.
        ShowBoneLocation(DIY2018UI.DIYBonLocaButton[0]);

    }

    //按下某个部位，自己控制子节点显示
    void AddDownUpAndExitEvent(Button button) {
        // Registers the down, up and exit hooks that drive the press animation and arm or cancel
        // isCanExecuteClickEvent.
        EventTriggerListener.Get(button.gameObject).onDown = ButtonDownEvent;
        EventTriggerListener.Get(button.gameObject).onUp = ButtonUpEvent;
        EventTriggerListener.Get(button.gameObject).onExit = ButtonExitEvent;
    }
    /// <summary>
    /// Object of the most recent accepted press; the up, exit and Update paths release this object,
    /// not the one passed to them.
    /// </summary>
    private GameObject currentDownGo;
    /// <summary>
    /// Starts true so the first release works; it is set again on each press and cleared once the
    /// release animation has played.
    /// </summary>
    private bool isCanPlayUpAnim = true;
    private float lastScrollViewDataX = -10;
    /// <summary>
    /// Signed finger travel since the press, added up in Update.
    /// </summary>
    private float scrollView_X_MoveDiatance = 0;
    private float scrollView_Y_MoveDiatance = 0;
    /// <summary>
    /// Ignored while more than one finger is down, so a second finger cannot arm a click.
    /// </summary>
    void ButtonDownEvent(GameObject go) {
        if (Input.touchCount <= 1)
        {
            currentDownGo = go;


            // Both branches play the same sound, so every pressed object except one named
            // GrayBackground plays it.
            if (go.name.Equals("head") || go.name.Equals("face") || go.name.Equals("body") || go.name.Equals("hand") || go.name.Equals("foot")
                 || go.name.Equals("tail") || go.name.Equals("wing") || go.name.Equals("hat"))
            {
                MusicController.instance.PlayPointMusic(20001);
            }
            else if (!go.name.Equals("GrayBackground"))
            {
                MusicController.instance.PlayPointMusic(20001);
            }
            ButtonDownAnim(go);
            // The click is armed here and fires only if no exit, multi-touch or drag clears it
            // before onClick.
            isCanExecuteClickEvent = true;
            isCanPlayUpAnim = true;
        }
    }
    /// <summary>
    /// Release plays the up animation once but keeps the click armed, so the onClick that follows
    /// the release still runs.
    /// </summary>
    void ButtonUpEvent(GameObject go) {
        if (isCanPlayUpAnim)
        {
            ButtonUpAnim(currentDownGo);
            isCanPlayUpAnim = false;
        }

    }
    /// <summary>
    /// Sliding off the button releases its visual and cancels the click.
    /// </summary>
    void ButtonExitEvent(GameObject go) {
        if (isCanPlayUpAnim)
        {
            ButtonUpAnim(currentDownGo);
            isCanPlayUpAnim = false;
            isCanExecuteClickEvent = false;
        }
    }

    /// <summary>
    /// Press visual: icon-like buttons and slot buttons are left alone, action buttons swap their
    /// child looks, material and drawing items open info popups, and everything else plays the
    /// press animation.
    /// </summary>
    void ButtonDownAnim(GameObject go) {
        // Objects with these names return early, so they need no Animation component.
        if (go.name.Equals("CloseChoSke_Big") || go.name.Equals("CloseChoSke_Small")
           || go.name.Equals("CloseCanNotChoSke_Big") || go.name.Equals("CloseCanNotChoSke_Small")
            || go.name.Equals("AttributeButton") || go.name.Equals("GameButton")
            || go.name.Equals("CloseDesignManual") || go.name.Equals("head") || go.name.Equals("face") || go.name.Equals("body") || go.name.Equals("hand") || go.name.Equals("foot")
             || go.name.Equals("tail") || go.name.Equals("wing") || go.name.Equals("hat") || go.name.Equals("CloseRepeatName_Big") || go.name.Equals("CloseRepeatName_Small"))
        {
            //icon不缩放
            return;
        }
        // These buttons show child 1 while pressed and child 0 otherwise.
        if (go.name.Equals("GoDestoryBtn") || go.name.Equals("GoOpenBtn") || go.name.Equals("NotMakeBtn") || go.name.Equals("SaveButton"))
        {
            go.transform.GetChild(0).gameObject.SetActive(false);
            go.transform.GetChild(1).gameObject.SetActive(true);
        }
        // Holding a material icon shows its info through the parent's cost component.
        if (go.name.Equals("MaterialImage"))
        {
            DIYMaterialCost2018 diyMatCost = go.transform.parent.GetComponent<DIYMaterialCost2018>();
            diyMatCost.ShowInformation();
        }
        // Holding a grid drawing shows its details next to the item.
        if (go.name.Equals("DrawingItem"))
        {
            DIYDrawingInformation2018.Instance.HintInformationShow(go.transform, go.transform.parent.GetComponent<DIYDrawingItemCont>().MyDrawing);
        }
        // Every other pressed object needs an Animation containing this clip.
        go.transform.GetComponent<Animation>().Play("ButtonOnclickDown");
    }
    /// <summary>
    /// Mirror of ButtonDownAnim that undoes each press visual.
    /// </summary>
    void ButtonUpAnim(GameObject go) {
        // currentDownGo is null until the first press, but Update can call this earlier because
        // isCanPlayUpAnim starts true.
        if (go == null)
            return;
        if (go.name.Equals("CloseChoSke_Big") || go.name.Equals("CloseChoSke_Small")
           || go.name.Equals("CloseCanNotChoSke_Big") || go.name.Equals("CloseCanNotChoSke_Small")
            || go.name.Equals("AttributeButton") || go.name.Equals("GameButton")
            || go.name.Equals("CloseDesignManual") || go.name.Equals("head") || go.name.Equals("face") || go.name.Equals("body") || go.name.Equals("hand") || go.name.Equals("foot")
             || go.name.Equals("tail") || go.name.Equals("wing") || go.name.Equals("hat") || go.name.Equals("CloseRepeatName_Big") || go.name.Equals("CloseRepeatName_Small"))
        {
            //icon不缩放
            return;
        }
        if (go.name.Equals("GoDestoryBtn") || go.name.Equals("GoOpenBtn") || go.name.Equals("NotMakeBtn") || go.name.Equals("SaveButton"))
        {
            go.transform.GetChild(0).gameObject.SetActive(true);
            go.transform.GetChild(1).gameObject.SetActive(false);
        }
        if (go.name.Equals("MaterialImage"))
        {
            DIYMaterialCost2018 diyMatCost = go.transform.parent.GetComponent<DIYMaterialCost2018>();
            diyMatCost.HideInformation();
        }
        if (go.name.Equals("DrawingItem"))
        {
            DIYDrawingInformation2018.Instance.HintInformationHide();
            
        }
        go.transform.GetComponent<Animation>().Play("ButtonOnclickUp");

    }


    /**************************************图片接口****************************************/
    public void CloseDIYCallBack()
    {
        // Entry points called by other screens to close this screen, close the design panel, or
        // leave after making.
        StartCoroutine(IeCloseDIY());
    }
    public void CloseDesignManualCallBack()
    {
        StartCoroutine(IeCloseDesignManual());
    }
    public void GoMakeCallBack()
    {
        StartCoroutine(IeGoMakeCallBack());
    }
    /// <summary>
    /// Waits one frame before destroying this UI.
    /// </summary>
    IEnumerator IeGoMakeCallBack()
    {
        yield return null;
        UIMgr.Instance.DestroyUI(transform.name);
    }

    /********************************等待界面回调****************************************/
    public void Failure()
    {
    }
    /// <summary>
    /// Load-listener callbacks, left empty.
    /// </summary>
    public void FiniSh(BaseUI ui)
    {
    }

    /// <summary>
    /// Static, so it is shared by all instances; ChooseDrawing resets it to true before each scan.
    /// </summary>
    static bool isOK = true;
    /// <summary>
    /// Saves the current design after checks in this order: non-empty name, allowed characters,
    /// unique part combination, not a built-in original combination, unique name, no spaces. On
    /// success it writes the database, updates progress and resets the panel.
    /// </summary>
    void Save()
    {
        if (isCanExecuteClickEvent)
        {
            // Later checks and the database write use this untrimmed text.
            biologyName = DIY2018UI.BioNameInputField.text;//获取生物的名字
            // The empty and character checks use the trimmed copy.
            string newName = biologyName.Trim();

            // Each failed check returns with a hint and leaves the click gate set.
            if (newName.Length < 1)
            {
                WaitOpenHint.Instance.TextHint("名字不能为空");
                return;
            }

            // Inner spaces fail here; leading and trailing spaces are trimmed away and caught
            // later by the space check on the raw name.
            if (!IsChineseOrNumberOrEnglish(newName))
            {
                WaitOpenHint.Instance.TextHint("名字包含特殊符号");
                return;
            }

            // The saved parts key is the sprite name of every part child in child order, joined by
            // commas.
            StringBuilder stringBuilder = new StringBuilder();
            for (int i = 0; i < currentBiology.childCount; i++)
            {
                stringBuilder.Append((currentBiology.GetChild(i).GetComponent<Image>().sprite).name).Append(",");//获取生物的图片名称
            }
            string biologyParts = stringBuilder.ToString();
            // Drops the trailing comma; a skeleton with no children would make Substring throw.
            biologyParts = biologyParts.Substring(0, biologyParts.Length - 1);

            //判断相同零件组合的生物是否存在
            bool isSamePart = false;
            // Loads every saved manual and compares the parts key exactly, so the same parts in
            // the same order count as a duplicate.
            List<MyManual> myManuals = SqliteMethodImplementation.GetInstance().GetAllManual();
            for (int i = 0; i < myManuals.Count; i++)
            {
                if (myManuals[i].PartsID.Equals(biologyParts))
                {
                    isSamePart = true;
                    break;
                }
            }
            if (isSamePart)
            {
                WaitOpenHint.Instance.TextHint("存在相同方案,再做一个吧");
                MusicController.instance.PlayPointMusic(20001);
                return;

            }
            // Also rejects combinations that match a built-in original creature.
            bool isHaveOriginalStyle = false;
            foreach (MyOriginalStyleBiology myOS in MyDictionary.dicMyOriginalStyleBiologyWithID.Values)
            {
                // Original part lists are stored with '|' separators and are converted to the
                // comma form before comparing.
                if (myOS.OriginalBiologyPartsID.Replace('|', ',').Equals(biologyParts))
                {
                    isHaveOriginalStyle = true;
                    break;
                }
            }
            if (isHaveOriginalStyle)
            {
                WaitOpenHint.Instance.TextHint("存在原配方案,再做一个吧");
                MusicController.instance.PlayPointMusic(20001);
                return;
            }

            //判断名字是否相同
            MyManual myMan1 = SqliteMethodImplementation.GetInstance().GetOneDrawingNumInManual(biologyName);
            if (myMan1 != null)
            {
                WaitOpenHint.Instance.TextHint("名字重复了,重新起一个吧");
                MusicController.instance.PlayPointMusic(20001);
                return;
            }
            //判断名字是否包含空格
            if (biologyName.Contains(" "))
            {
                // Only reached by names with leading or trailing spaces, because inner spaces
                // already failed the character check.
                WaitOpenHint.Instance.TextHint("名字不能带空格");
                MusicController.instance.PlayPointMusic(20001);
                return;
            }
            if (BeginnerGuidanceManager2018.instance != null)
            {
                BeginnerGuidanceManager2018.instance.OnClickButton(50);
            }
            MusicController.instance.PlayPointMusic(20012);
            // Stores the name, skeleton type, parts key and a current timestamp.
            SqliteMethodImplementation.GetInstance().AddDrawingManual(biologyName, curChooseDoneID, biologyParts, Velbeno_Tools.Util.GetCurrentTimeStamp());
            MyTools.SaveDataBase_Achievement(AchievementType.Design.ToString(), 1, 0, 0);
            // The task progress is saved twice, once with -1 and once with the skeleton type.
            MyTools.SaveDataBase_SystemTask(Task_EventType.Design, 1, -1);
            MyTools.SaveDataBase_SystemTask(Task_EventType.Design, 1, curChooseDoneID);
            MyTools.SaveDataBase_TargetTask(Task_EventType.Design, 1, -1);

            // The counter and progress bar are updated locally instead of reloading from the
            // database.
            currentManualNumber++;
            DIY2018UI.ManualNumberText.text = currentManualNumber + "/" + allManualNumber;

            float slider_value = currentManualNumber * 1.0f / allManualNumber;
            Vector2 rtSize = MyTools.ChangeSlider(ManualNumSliderMaxSize, slider_value, 25, 0.6f);
            DIY2018UI.ManualNumSlider.sizeDelta = rtSize;
            // Blocks list dragging while the success window is open.
            IsShowOtherWindow = true;
            // The success screen receives this object, which exposes CloseDIYCallBack,
            // CloseDesignManualCallBack and GoMakeCallBack.
            UIMgr.Instance.ShowUI("DIYSuccessPrefabNew2019", typeof(DIYSuccess2018), "Canvas/MainCanvas/Panel", this, null, false);
            // Resets the skeleton and the panel so the next design starts empty while the success
            // window is on top.
            LocationButtonInit();//初始化器官位置，为下一次制作生物做准备
            DesignManualDataInit();//初始化数据显示为下一次准备
            isCanExecuteClickEvent = false;
        }
    }

    /// <summary>
    /// Accepts a name only if every character is a CJK ideograph, an ASCII letter or an ASCII
    /// digit.
    /// </summary>
    bool IsChineseOrNumberOrEnglish(string name)
    {
        char[] nameChars = name.ToCharArray();
        for (int i = 0; i < nameChars.Length; i++)
        {
            if (IsChinese(nameChars[i]))
            {
                continue;
            }
            else if (IsLetter(nameChars[i]))
            {
                continue;
            }
            else if (IsNumber(nameChars[i]))
            {
                continue;
            }
            else
            {
                return false;
            }
        }
        // An empty string passes; Save rejects empty names before calling this.
        return true;
    }

    public bool IsChinese(char t)
    {
        bool retBool = false;
        // Accepts U+4E00 through U+9FBB, a range of the CJK unified ideographs block.
        if (t >= 0x4e00 && t <= 0x9fbb)
        {
            retBool = true;
        }
        return retBool;
    }
    /// <summary>
    /// ASCII only, so accented and full-width letters are rejected.
    /// </summary>
    public bool IsLetter(char t)
    {
        bool retBool = false;
        if ((t >= 'A' && t <= 'Z') || (t >= 'a' && t <= 'z'))
        {
            retBool = true;
        }
        return retBool;
    }
    /// <summary>
    /// ASCII digits only, so full-width digits are rejected.
    /// </summary>
    public bool IsNumber(char t)
    {
        bool retBool = false;
        if (t >= '0' && t <= '9')
        {
            retBool = true;
        }
        return retBool;
    }

    void CloseRepeatName() {
        if (isCanExecuteClickEvent)
        {
            isCanExecuteClickEvent = false;
        }
    }

    /// <summary>
    /// Looks up the drawing ID of each part sprite, joins the IDs of non-default parts into
    /// currentBioParts and returns their six attributes; if no part is filled, the result is six
    /// zeros.
    /// </summary>
    int[] GetBioAttribute() {
        int[] temAttribute = new int[6];

        StringBuilder stringBuilder = new StringBuilder();
        for (int i = 0; i < currentBiology.childCount; i++)
        {
            string tempName = (currentBiology.GetChild(i).GetComponent<Image>().sprite).name;
            // The ID is looked up for default parts too, but only non-default parts are added.
            string tempID = SqliteMethodImplementation.GetInstance().GetDrawingID(tempName).ToString();
            if (!tempName.Contains("default"))
            {

                stringBuilder.Append(tempID).Append(",");
            }
        }

        // No filled slot gives an empty currentBioParts, which GetMaterialCose treats as no cost.
        if (stringBuilder.Length == 0)
        {
            currentBioParts = string.Empty;
            for (int i = 0; i < 6; i++)
            {
                temAttribute[i] = 0;
            }
        }
        else
        {
            // Drops the trailing comma, for example "11,12," becomes "11,12".
            currentBioParts = stringBuilder.ToString().Substring(0, stringBuilder.Length - 1);
            temAttribute = MyTools.GetOneBioSixAttributeNew(currentBioParts);
        }
        return temAttribute;


    }

    /// <summary>
    /// Refreshes the material cost rows: recompute the totals, order them by material ID, hide all
    /// rows, then fill existing rows and spawn more as needed.
    /// </summary>
    void ShowProMaterialCost() {
        // Fills dicMaterialCost from currentBioParts.
        GetMaterialCose();//计算需要制作的材料以及数量

        //对材料字典进行排序
        dicMaterialCost = dicMaterialCost.OrderBy(o => o.Key).ToDictionary(o => o.Key, p => p.Value);

        // Existing rows are counted before any are added, so only the newly spawned rows go beyond
        // this count.
        int expentHintCount = DIY2018UI.ExpendImageContent.childCount;
        for (int i = 0; i < expentHintCount; i++)
        {
            DIY2018UI.ExpendImageContent.GetChild(i).gameObject.SetActive(false);
            DIY2018UI.ExpendTextContent.GetChild(i).gameObject.SetActive(false);
        }
        int j = 0;
        // With no cost all rows stay hidden.
        if (dicMaterialCost == null || dicMaterialCost.Count < 1)
        {
            return;
        }
        // Row j shows the j-th material, so rows follow ascending material ID.
        foreach (int key in dicMaterialCost.Keys)
        {
            // Reused rows already carry a cost component and press hooks and only need new values
            // and Init.
            if (j < expentHintCount)
            {
                DIYMaterialCost2018 diyMaterialCost2017 = DIY2018UI.ExpendImageContent.GetChild(j).GetComponent<DIYMaterialCost2018>();
                diyMaterialCost2017.materialID = key;
                diyMaterialCost2017.materialCostNum = dicMaterialCost[key];
                diyMaterialCost2017.Init();
            }
            else
            {
                // New rows are spawned as an image and text pair from the pool and bound together,
                // and the image gets the press hooks that show material info.
                Transform itemImage = MyPoolManager.instance.GetGameObj("DIYExpMatImageItem2018", DIY2018UI.ExpendImageContent).transform;
                Transform itemText = MyPoolManager.instance.GetGameObj("DIYExpMatNumItem2018", DIY2018UI.ExpendTextContent).transform;

                DIYMaterialCost2018UI materialCost2017UI = new DIYMaterialCost2018UI(itemImage, itemText);
                DIYMaterialCost2018 diyMaterialCost2017 = itemImage.gameObject.AddComponent<DIYMaterialCost2018>();
                diyMaterialCost2017.dIYMaterialCost2018UI = materialCost2017UI;
                diyMaterialCost2017.materialID = key;
                diyMaterialCost2017.materialCostNum = dicMaterialCost[key];
                AddDownUpAndExitEvent(materialCost2017UI.MaterialButton);
                diyMaterialCost2017.Init();
            }
            j++;
        }


    }
    /// <summary>
    /// Totals the build materials of the drawings listed in currentBioParts into dicMaterialCost.
    /// </summary>
    void GetMaterialCose() {
        // Cleared first, so totals never carry over between calls.
        dicMaterialCost.Clear();
        // Relies on GetBioAttribute having set currentBioParts; a null value would throw here.
        if (currentBioParts.Equals(string.Empty))
        {
            return;
        }
        // Each ID must parse as an integer and must exist in dicDraw.
        string[] tempIDs = currentBioParts.Split(',');

        List<int> tempIDList = new List<int>();
        for (int i = 0; i < tempIDs.Length; i++)
        {
            // A repeated ID toggles: the first occurrence is counted and remembered, the second
            // removes it and adds nothing, and a third is counted again. For "5,5,5" drawing 5's
            // cost is added twice.
            if (!tempIDList.Contains(Convert.ToInt32(tempIDs[i])))
            {
                int tempDrawingID = Convert.ToInt32(tempIDs[i]);
                tempIDList.Add(Convert.ToInt32(tempIDs[i]));

                MyDrawing myDrawing = MyDictionary.dicDraw[tempDrawingID];

                // The cost string is "material*amount" pairs joined by '|'; for example
                // "101*2|102*3" adds 2 of material 101 and 3 of material 102.
                string[] materialAndNum = myDrawing.DrawingMakeAssetCost.Split('|');
                for (int j = 0; j < materialAndNum.Length; j++)
                {
                    int materialID = Convert.ToInt32(materialAndNum[j].Split('*')[0]);
                    int materialNum = Convert.ToInt32(materialAndNum[j].Split('*')[1]);

                    // Amounts for the same material from different drawings are added together.
                    if (dicMaterialCost.ContainsKey(materialID))
                    {
                        dicMaterialCost[materialID] += materialNum;
                    }
                    else
                    {
                        dicMaterialCost.Add(materialID, materialNum);
                    }
                }
            }
            else
            {
                tempIDList.Remove(Convert.ToInt32(tempIDs[i]));
            }
        }


    }

    /***************************输入框设置和响应*************************/
    void InputFieldChange() {//添加响应事件函数
        // The helper's GetContent callback writes text back into the field through SetInputField.
        InputFieldListen.Get(DIY2018UI.BioNameInputField.gameObject).GetContent += SetInputField;
        // Each edit restarts the helper's listening with the new text and a limit argument of 10.
        DIY2018UI.BioNameInputField.onValueChanged.AddListener(MAddListener);


    }

    void MAddListener(string name)
    {
        // Forwards the current text and the value 10 to the InputFieldListen helper.
        InputFieldListen.Get(DIY2018UI.BioNameInputField.gameObject).StartListen(name, 10);
    }

    void SetInputField(string strInputField)
    {
        // Setting the text raises onValueChanged when the value changes, which runs MAddListener
        // again.
        DIY2018UI.BioNameInputField.text = strInputField;
    }
}
