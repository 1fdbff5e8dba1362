/*
 * Runs the drawing upgrade panel and its scrolling list of biology items. The first OnInit
 * registers the panel in an opened-UI dictionary and asks UIMgr to load four popups under the same
 * canvas path; every OnInit then finds the buttons and list containers. Start runs a coroutine
 * that takes a pooled image item and a pooled text item for each original-style biology, so the
 * two containers fill in matching order. Style buttons filter both lists together by index, and
 * clicking an item opens the quality popup or the info popup depending on flags in the item's
 * controller. Update watches touches so that a drag or a second finger cancels the pending press,
 * and it locks scrolling while any popup is open.
 */
using Velbeno_Tools;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class MyUpStarActivity : BaseUI, UIMgr.ILoadUIListener {

    /// <summary>
    /// Set in OnInit, so it refers to the most recently initialized panel.
    /// </summary>
    public static MyUpStarActivity instance;
    /// <summary>
    /// Set only on a single-touch press; the release, exit and drag-cancel animations all target
    /// this object rather than the object passed to the event.
    /// </summary>
    private GameObject currentDownGo;          //当前按下的GameObject
    /// <summary>
    /// Set true on press and cleared by pointer exit, a second touch, or a drag past 50 units;
    /// OnClickGrid returns early while it is false.
    /// </summary>
    private bool isCanExecuteClickEvent;          //动画是否播放完毕，可以响应点击事件
    /// <summary>
    /// Accumulated touch delta since the press; reset to 0 when no finger is down or after the
    /// threshold is crossed.
    /// </summary>
    private float scrollView_X_MoveDiatance;    //scrollview滑动距离
    private float scrollView_Y_MoveDiatance;    //scrollview滑动距离

    private int lastChooseItemIndex = -1;        //上次选中Item的Index
    private int currentChooseItemIndex = -1;     //当前选中Item的Index

    /// <summary>
    /// Whichever comes first of release, exit, drag or multi-touch plays the release animation and
    /// clears this flag, so the animation plays once per press.
    /// </summary>
    private bool isCanPlayUpAnim = true;//防止鼠标弹起播放两次动画

    private float lastScrollViewDataX = -10;//记录上一次滚动条的坐标

    /// <summary>
    /// Holds child 1 of each style button in the order All, Animal, Plant, Toy, Mechanical; indices
    /// 0 to 4 match the filter methods and the fixed loop in HintButtonBg.
    /// </summary>
    private GameObject[] selectImage; //切换按钮的高亮。

    private Button btn_StyleAllButton;        //全部风格按钮  
    private Button btn_StyleAnimalButton;     //动物风格按钮  
    private Button btn_StylePlantButton;      //植物风格按钮  
    private Button btn_StyleToyButton;        //玩具风格按钮  
    private Button btn_StyleMechanicalButton; //机械风格按钮  
    private Button btn_FindEgg;               //找蛋按钮  
    private Button btn_Close;                 //关闭按钮

    private Transform drawingUpgradeBioContent; //生物Transform
    private Transform drawingUpgradeTextContent;// 文字Transform

    /// <summary>
    /// Update checks each of these for null before reading activeSelf, so the scroll lock works
    /// even before they are assigned.
    /// </summary>
    public static Transform DrawingUpQualityPrompt; //升品质弹窗
    public static Transform DrawingUpBioInformation; //生物信息弹窗
    public static Transform DrawingUpStarPrompt; //升品质失败弹窗
    public static Transform UpSuccess;            //升级成功
    public static MyScrollViewNew DrawingUpgradeBioScroll; //主动态滑动列表
    private static UnityEngine.Events.UnityAction cachedAction;

    /// <summary>
    /// Set to false when the close button is pressed.
    /// </summary>
    public static bool isFirst = true;

    /// <summary>
    /// Kept as one enumerator so OnDisable can stop it and OnEnable can resume the same iteration
    /// instead of starting the build over.
    /// </summary>
    private IEnumerator initDateRoutine;   //列表构建协程
    private bool isInitDateDone;           //列表是否构建完毕

    /// <summary>
    /// The dictionary key check means the popups are requested only once per key, while instance
    /// and the component lookup run on every OnInit.
    /// </summary>
    protected override void OnInit() {
        base.OnInit();
        if (!MyDictionary.dicOpenedUI.ContainsKey("DrawingUpStarPrefab")) {
            MyDictionary.dicOpenedUI.Add("DrawingUpStarPrefab", this.transform);
            //加载图纸升星弹窗资源
            UIMgr.Instance.ShowUI("DrawingUpBioInformation", typeof(MyUpStarDrawingUpBioInformationActivity), "Canvas/MainCanvas/Panel/DrawingUpStarPrefab", this);
            // Each popup is parented under the same canvas path, with this panel passed as the
            // load listener; its Failure and FiniSh callbacks do nothing.
            UIMgr.Instance.ShowUI("DrawingUpStarPrompt", typeof(MyUpStarDrawingUpStarPromptActivity), "Canvas/MainCanvas/Panel/DrawingUpStarPrefab", this);
            UIMgr.Instance.ShowUI("DrawingUpQualityPrompt", typeof(MyUpStarDrawingUpQualityPromptActivity), "Canvas/MainCanvas/Panel/DrawingUpStarPrefab", this);
            UIMgr.Instance.ShowUI("UpSuccess", typeof(MyUpStartSuccess), "Canvas/MainCanvas/Panel/DrawingUpStarPrefab", this);
        }
        instance = this;


        GetComponent();

    }

    /// <summary>
    /// All lookups use fixed child paths, so renaming a child in the prefab makes Find return null
    /// and the GetComponent call after it throw.
    /// </summary>
    private void GetComponent() {
        DrawingUpgradeBioScroll = this.transform.Find("DrawingUpgrade/DrawingUpgradeBioScroll").GetComponent<MyScrollViewNew>();
        FindButton();
        FindTransfrom();
    }

    /// <summary>
    /// 查找按钮
    /// </summary>
    private void FindButton() {
        // The array size of 5 matches the loop bound in HintButtonBg.
        selectImage = new GameObject[5];

        btn_StyleAllButton = this.transform.Find("DrawingUpgrade/AllStyleButton/StyleAllButton").GetComponent<Button>();
        // Child 1 is the highlight that HintButtonBg hides; ButtonUpAnim also hides this child and
        // shows child 0 on release.
        selectImage[0] = btn_StyleAllButton.transform.GetChild(1).gameObject;
        btn_StyleAnimalButton = this.transform.Find("DrawingUpgrade/AllStyleButton/StyleAnimalButton").GetComponent<Button>();
        selectImage[1] = btn_StyleAnimalButton.transform.GetChild(1).gameObject;
        btn_StylePlantButton = this.transform.Find("DrawingUpgrade/AllStyleButton/StylePlantButton").GetComponent<Button>();
        selectImage[2] = btn_StylePlantButton.transform.GetChild(1).gameObject;
        btn_StyleToyButton = this.transform.Find("DrawingUpgrade/AllStyleButton/StyleToyButton").GetComponent<Button>();
        selectImage[3] = btn_StyleToyButton.transform.GetChild(1).gameObject;
        btn_StyleMechanicalButton = this.transform.Find("DrawingUpgrade/AllStyleButton/StyleMechanicalButton").GetComponent<Button>();
        selectImage[4] = btn_StyleMechanicalButton.transform.GetChild(1).gameObject;
        btn_FindEgg = this.transform.Find("DrawingUpgrade/BuyEgg").GetComponent<Button>();
        btn_Close = this.transform.Find("DrawingUpgrade/CloseButton").GetComponent<Button>();
        // Press, release and exit handlers are added alongside onClick; only grid clicks check
        // isCanExecuteClickEvent, so style buttons react even after a drag cancel.
        AddDownUpAndExitEvent(btn_StyleAllButton);
        AddDownUpAndExitEvent(btn_StyleAnimalButton);
        AddDownUpAndExitEvent(btn_StylePlantButton);
        AddDownUpAndExitEvent(btn_StyleToyButton);
        AddDownUpAndExitEvent(btn_StyleMechanicalButton);
        AddDownUpAndExitEvent(btn_FindEgg);
        AddDownUpAndExitEvent(btn_Close);
        btn_StyleAllButton.onClick.AddListener(() => { this.OnClickStyleAllButton(btn_StyleAllButton); });
        btn_StyleAnimalButton.onClick.AddListener(() => { this.OnClickStyleAnimalButton(btn_StyleAnimalButton); });
        btn_StylePlantButton.onClick.AddListener(() => { this.OnClickStylePlantButton(btn_StyleAnimalButton); });
        btn_StyleToyButton.onClick.AddListener(() => { this.OnClickStyleToyButton(btn_StyleToyButton); });
        btn_StyleMechanicalButton.onClick.AddListener(() => { this.OnClickStyleMechanicalButton(btn_StyleMechanicalButton); });
        btn_FindEgg.onClick.AddListener(() => { });
        // Deactivating the panel triggers OnDisable, which puts the camera point back, re-enables
        // camera movement and shows the main buttons.
        btn_Close.onClick.AddListener(() => {
            Velbeno_Tools.Util.OpenBigMapInputController();
            isFirst = false;
            this.gameObject.SetActive(false);
        });
    }

    /// <summary>
    /// 查找信息
    /// </summary>
    private void FindTransfrom() {
        drawingUpgradeBioContent = this.transform.Find("DrawingUpgrade/DrawingUpgradeBioScroll/Viewport/DrawingUpgradeBioContent");
        drawingUpgradeTextContent = this.transform.Find("DrawingUpgrade/DrawingUpgradeBioScroll/Viewport/DrawingUpgradeTextContent");
    }

    /// <summary>
    /// 初始化数据---已写
    /// </summary>
    private IEnumerator InitDate() {

        // Counts items built so far, to decide when to yield a frame.
        int count = 0;
        foreach (MyOriginalStyleBiology bio in MyDictionary.dicMyOriginalStyleBiology.Values) {
            Transform textTrans = MyPoolManager.instance.GetGameObj("DrawingUpTextItem", drawingUpgradeTextContent).transform;
            GameObject BioGo = MyPoolManager.instance.GetGameObj("DrawingUpImageItem", drawingUpgradeBioContent);
            // Press handlers and the click listener go on child 0 of the pooled image item, and
            // OnClickGrid reaches the controller through that button's parent.
            AddDownUpAndExitEvent(BioGo.transform.GetChild(0).GetComponent<UnityEngine.UI.Button>());
            UnityEngine.UI.Button btn = BioGo.transform.GetChild(0).GetComponent<UnityEngine.UI.Button>();
            btn.onClick.AddListener(() => {
                OnClickGrid(btn);
            });
            // The controller keeps the biology id and the paired text transform; ButtonDownAnim
            // and ButtonUpAnim later read TextTransForm from it to animate the text together with
            // the image.
            MyUpStarGridControler myUpStarGridControler = BioGo.AddComponent<MyUpStarGridControler>();
            myUpStarGridControler.MyUpStarGridControlerInit(bio.OriginalBiologyID, textTrans);
            // count is post-incremented, so items built with count 0 to 10 do not yield and every
            // item from the twelfth on waits one frame; with 20 biologies that is 9 extra frames.
            if (count++ > 10) {
                yield return null;
            }
        }
        // The active controllers are added only after every item exists, and isInitDateDone then
        // stops OnEnable and OnDisable from touching the routine.
        drawingUpgradeTextContent.gameObject.AddComponent<GridActiveController>();
        drawingUpgradeBioContent.gameObject.AddComponent<GridActiveController>();
        isInitDateDone = true;
    }

    public void Failure() {
    }

    public void FiniSh(BaseUI ui) {
    }

    /// <summary>
    /// Start runs after the first OnEnable, so on the first enable initDateRoutine is still null
    /// and only this call starts the build.
    /// </summary>
    private void Start() {
        initDateRoutine = InitDate();
        StartCoroutine(initDateRoutine);
    }

    private void Update() {
        // A second finger cancels the current press once: the release animation plays and the
        // click is suppressed.
        if (Input.touchCount > 1) {
            if (isCanPlayUpAnim) {
                ButtonUpAnim(currentDownGo);
                isCanPlayUpAnim = false;
                isCanExecuteClickEvent = false;
            }
        } else if (Input.touchCount == 1) {
            if (isCanPlayUpAnim) {
                // Sums the movement of the first touch on each axis since the press.
                this.scrollView_X_MoveDiatance += Input.touches[0].deltaPosition.x;
                this.scrollView_Y_MoveDiatance += Input.touches[0].deltaPosition.y;
                // For example, x deltas of 20, 20 and 15 reach 55, which is at least 50, so the
                // press is cancelled and both sums are reset; either axis alone can trigger it.
                if (Mathf.Abs(this.scrollView_X_MoveDiatance) >= 50 || Mathf.Abs(this.scrollView_Y_MoveDiatance) >= 50) {
                    this.isCanExecuteClickEvent = false;
                    this.isCanPlayUpAnim = false;
                    ButtonUpAnim(currentDownGo);
                    this.scrollView_X_MoveDiatance = 0;
                    this.scrollView_Y_MoveDiatance = 0;
                }
            }
        } else if (Input.touchCount == 0) {
            // With no finger down the sums are cleared, so the next press starts measuring from
            // zero.
            this.scrollView_X_MoveDiatance = 0;
            this.scrollView_Y_MoveDiatance = 0;
        }


        // Evaluated every frame, so dragging comes back as soon as the last open popup is hidden.
        if ((UpSuccess != null && UpSuccess.gameObject.activeSelf) ||
            (DrawingUpQualityPrompt != null && DrawingUpQualityPrompt.gameObject.activeSelf) ||
            (DrawingUpBioInformation != null && DrawingUpBioInformation.gameObject.activeSelf) ||
            (DrawingUpStarPrompt != null && DrawingUpStarPrompt.gameObject.activeSelf)) {
            DrawingUpgradeBioScroll.is_Drag = false;
        } else {
            DrawingUpgradeBioScroll.is_Drag = true;
        }
    }

    private void OnEnable() {
        // Resumes the stored enumerator from the item where OnDisable stopped it, so no item is
        // built twice.
        if (initDateRoutine != null && !isInitDateDone) {
            StartCoroutine(initDateRoutine);
        }
        // Moves the camera point's first child to x 1000 while the panel is shown; OnDisable
        // returns it to x 0, and z stays -100 in both.
        GameObject.FindWithTag("CameraPoint").transform.GetChild(0).localPosition = new Vector3(1000, 0, -100);
        MyCameraCollerNew.Instance.IsCameraMove = false;
        MainInterfaceNew.Instance.AllButtonHide();
    }
    private void OnDisable() {
        if (initDateRoutine != null && !isInitDateDone) {
            StopCoroutine(initDateRoutine);
        }
        GameObject.FindWithTag("CameraPoint").transform.GetChild(0).localPosition = new Vector3(0, 0, -100);
        MyCameraCollerNew.Instance.IsCameraMove = true;
        MainInterfaceNew.Instance.AllButtonShow();
    }


    /// <summary>
    /// 隐藏按钮背景。
    /// </summary>
    private void HintButtonBg() {
        // Hides all five highlights before the chosen filter turns its own back on.
        for (int i = 0; i < 5; i++) {
            selectImage[i].SetActive(false);
        }
    }


    /// <summary>
    /// 点击全部风格播放
    /// </summary>
    /// <param name="btn"></param>
    private void OnClickStyleAllButton(Button btn) {
        HintButtonBg();
        selectImage[0].SetActive(true);
        // Uses index i on both containers, which assumes they hold the same number of children in
        // the same order, as InitDate creates one of each per biology.
        for (int i = 0; i < drawingUpgradeBioContent.childCount; i++) {
            drawingUpgradeBioContent.GetChild(i).gameObject.SetActive(true);
            drawingUpgradeTextContent.GetChild(i).gameObject.SetActive(true);
        }
    }
    /// <summary>
    /// 点击动物风格
    /// </summary>
    /// <param name="btn"></param>
    private void OnClickStyleAnimalButton(Button btn) {
        HintButtonBg();
        selectImage[1].SetActive(true);
        for (int i = 0; i < drawingUpgradeBioContent.childCount; i++) {
            // Filtering is a case-sensitive substring test on the image item's name, and the text
            // item at the same index follows that result.
            if (drawingUpgradeBioContent.GetChild(i).name.Contains("animal")) {
                drawingUpgradeBioContent.GetChild(i).gameObject.SetActive(true);
                drawingUpgradeTextContent.GetChild(i).gameObject.SetActive(true);
            } else {
                drawingUpgradeBioContent.GetChild(i).gameObject.SetActive(false);
                drawingUpgradeTextContent.GetChild(i).gameObject.SetActive(false);
            }
        }
    }
    /// <summary>
    /// 点击植物风格
    /// </summary>
    /// <param name="btn"></param>
    private void OnClickStylePlantButton(Button btn) {
        HintButtonBg();
        selectImage[2].SetActive(true);
        for (int i = 0; i < drawingUpgradeBioContent.childCount; i++) {
            // Items whose name contains "plant" are shown, together with their paired text items.
            if (drawingUpgradeBioContent.GetChild(i).name.Contains("plant")) {
                drawingUpgradeBioContent.GetChild(i).gameObject.SetActive(true);
                drawingUpgradeTextContent.GetChild(i).gameObject.SetActive(true);
            } else {
                drawingUpgradeBioContent.GetChild(i).gameObject.SetActive(false);
                drawingUpgradeTextContent.GetChild(i).gameObject.SetActive(false);
            }

        }
    }

    /// <summary>
    /// 点击玩具风格
    /// </summary>
    /// <param name="btn"></param>
    private void OnClickStyleToyButton(Button btn) {
        HintButtonBg();
        selectImage[3].SetActive(true);
        for (int i = 0; i < drawingUpgradeBioContent.childCount; i++) {
            // Items whose name contains "toy" are shown, together with their paired text items.
            if (drawingUpgradeBioContent.GetChild(i).name.Contains("toy")) {
                drawingUpgradeBioContent.GetChild(i).gameObject.SetActive(true);
                drawingUpgradeTextContent.GetChild(i).gameObject.SetActive(true);
            } else {
                drawingUpgradeBioContent.GetChild(i).gameObject.SetActive(false);
                drawingUpgradeTextContent.GetChild(i).gameObject.SetActive(false);
            }
        }
    }
    /// <summary>
    /// 点击机械风格
    /// </summary>
    /// <param name="btn"></param>
    private void OnClickStyleMechanicalButton(Button btn) {
        HintButtonBg();
        selectImage[4].SetActive(true);
        for (int i = 0; i < drawingUpgradeBioContent.childCount; i++) {
            // The mechanical filter matches the substring "machine" in item names.
            if (drawingUpgradeBioContent.GetChild(i).name.Contains("machine")) {
                drawingUpgradeBioContent.GetChild(i).gameObject.SetActive(true);
                drawingUpgradeTextContent.GetChild(i).gameObject.SetActive(true);
            } else {
                drawingUpgradeBioContent.GetChild(i).gameObject.SetActive(false);
                drawingUpgradeTextContent.GetChild(i).gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// 点击物体
    /// </summary>
    /// <param name="btn"></param>
    private void OnClickGrid(Button btn) {
        // Ignores clicks whose press was cancelled by a drag, a second touch or the pointer
        // leaving the item.
        if (!isCanExecuteClickEvent) return;
        MyUpStarGridControler myUpStarGridControler = btn.transform.parent.GetComponent<MyUpStarGridControler>();
        // The controller's HintNewShow is called when isChat is false, before the isHavePart
        // check, so it runs even for items that open no popup.
        if (!myUpStarGridControler.isChat) {
            myUpStarGridControler.HintNewShow();
        }
        // Items without isHavePart stop here and open no popup.
        if (!myUpStarGridControler.isHavePart) {
            return;
        }
        // The chosen controller is passed to the popup class through a static field, which is set
        // before the popup object is activated.
        if (myUpStarGridControler.isCanUpQuality) {
            MyUpStarDrawingUpQualityPromptActivity.myUpStarGridControler = myUpStarGridControler;
            DrawingUpQualityPrompt.gameObject.SetActive(true);

        } else {
            MyUpStarDrawingUpBioInformationActivity.myUpStarGridControler = myUpStarGridControler;
            DrawingUpBioInformation.gameObject.SetActive(true);
            // Runs alongside the info popup and marks this item's pieces as shown after a delay.
            StartCoroutine(UpShow(myUpStarGridControler));
        }
    }


    /// <summary>
    /// 按钮按下事件
    /// </summary>
    /// <param name="go"></param>
    private void ButtonDownEvent(GameObject go) {
        // A press with more than one finger is ignored, leaving currentDownGo and both flags as
        // they were.
        if (Input.touchCount > 1) {
        } else {
            currentDownGo = go;
            // Every press plays sound 20001 unless the object is named GrayBackground.
            if (!go.name.Equals("GrayBackground")) {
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
    private void ButtonUpEvent(GameObject go) {
        // Animates currentDownGo, the object from the last accepted press, not the object reported
        // by the release.
        if (isCanPlayUpAnim) {
            ButtonUpAnim(currentDownGo);
            isCanPlayUpAnim = false;
        }
    }
    /// <summary>
    /// 按钮退出
    /// </summary>
    /// <param name="go"></param>
    private void ButtonExitEvent(GameObject go) {
        // Leaving the button counts as a cancel: the release animation plays and the click is
        // suppressed.
        if (isCanPlayUpAnim) {
            ButtonUpAnim(currentDownGo);
            isCanPlayUpAnim = false;
            isCanExecuteClickEvent = false;
        }
    }

    /// <summary>
    /// 添加按钮的按下、弹起、退出事件
    /// </summary>
    /// <param name="button"></param>
    private void AddDownUpAndExitEvent(Button button) {
        // These are assignments, so calling this again on the same object replaces the earlier
        // handlers rather than adding more.
        EventTriggerListener.Get(button.gameObject).onDown = ButtonDownEvent;
        EventTriggerListener.Get(button.gameObject).onUp = ButtonUpEvent;
        EventTriggerListener.Get(button.gameObject).onExit = ButtonExitEvent;
    }

    /// <summary>
    /// 按钮按下时播放的动画
    /// </summary>
    /// <param name="go"></param>
    private void ButtonDownAnim(GameObject go) {
        // CloseButton and GrayBackground play no press animation.
        if (go.name.Equals("CloseButton") ||
            go.name.Equals("GrayBackground")) {
            return;
        }

        // An object with this name matches an empty branch and plays nothing.
        if (go.name.Equals("高亮")) {
        } else if (go.name.Equals("StyleAllButton") ||
            go.name.Equals("StyleAnimalButton") ||
            go.name.Equals("StylePlantButton") ||
            go.name.Equals("StyleToyButton") ||
            go.name.Equals("StyleMechanicalButton")
            ) {
            // Style buttons animate child 2 instead of themselves.
            go.transform.GetChild(2).GetComponent<Animation>().Play("ButtonOnclickDown");
        } else if (go.name.Split('_').Length == 2) {
            go.transform.GetComponent<Animation>().Play("ButtonOnclickDown");
            go.transform.parent.GetComponent<MyUpStarGridControler>().TextTransForm.transform.GetChild(0).GetComponent<Animation>().Play("ButtonOnclickDown");
        } else {
            go.transform.GetComponent<Animation>().Play("ButtonOnclickDown");
        }
    }
    /// <summary>
    /// 按钮弹起时播放的动画
    /// </summary>
    /// <param name="go"></param>
    private void ButtonUpAnim(GameObject go) {
        // currentDownGo is null until the first accepted press, so multi-touch or drag handling
        // before then does nothing.
        if (go == null) {
            return;
        }
        if (go.name.Equals("CloseButton") ||
            go.name.Equals("GrayBackground")) {
            return;
        }

        if (go.name.Equals("高亮")) {
        } else if (go.name.Split('_').Length == 2) {
            go.transform.GetComponent<Animation>().Play("ButtonOnclickUp");
            go.transform.parent.GetComponent<MyUpStarGridControler>().TextTransForm.transform.GetChild(0).GetComponent<Animation>().Play("ButtonOnclickUp");
        } else if (go.name.Equals("StyleAllButton") ||
            go.name.Equals("StyleAnimalButton") ||
            go.name.Equals("StylePlantButton") ||
            go.name.Equals("StyleToyButton") ||
            go.name.Equals("StyleMechanicalButton")
            ) {
            // On release a style button shows child 0 and hides child 1, its highlight.
            go.transform.GetChild(0).gameObject.SetActive(true);
            go.transform.GetChild(1).gameObject.SetActive(false);
            go.transform.GetChild(2).GetComponent<Animation>().Play("ButtonOnclickUp");
        } else {
            go.transform.GetComponent<Animation>().Play("ButtonOnclickUp");
        }
    }
    /// <summary>
    /// 延迟把New碎片隐藏。
    /// </summary>
    /// <param name="myUpStarGridControler"></param>
    /// <returns></returns>
    private IEnumerator UpShow(MyUpStarGridControler myUpStarGridControler) {
        // Waits one second so the animation can finish before the flags change.
        yield return new WaitForSeconds(1f);//延迟让动画播放完毕。
        for (int i = 0; i < myUpStarGridControler.bio.childCount; i++) {
            // The sprite name of each child image is the key into the owned-drawing data.
            string imageName = myUpStarGridControler.bio.GetChild(i).GetComponent<Image>().sprite.name;
            // Only known entries whose IsShow is 0 are changed to 1; sprite names with no entry
            // are skipped.
            if (MyData.myHaveDrawingWithIageName.ContainsKey(imageName) && MyData.myHaveDrawingWithIageName[imageName].IsShow == 0) {
                MyData.myHaveDrawingWithIageName[imageName].IsShow = 1;
            }
        }
    }

    /// <summary>
    /// Calls Fflush on the controller of every image item, which expects each child of the
    /// container to have one.
    /// </summary>
    public void FFlush() {
        for (int i = 0; i < drawingUpgradeBioContent.childCount; i++) {
            drawingUpgradeBioContent.GetChild(i).GetComponent<MyUpStarGridControler>().Fflush();
        }
    }
}
