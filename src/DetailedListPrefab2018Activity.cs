/*
 * Drives a detail popup with five tabs (profit, visitor, reward, ranking, fight), each a child
 * panel shown one at a time. Awake registers the popup with AllOpenPanelManager and runs Init,
 * which looks up the title, tab buttons and panels by fixed child paths. When isOpenFromEmai is
 * set, Init then opens straight on the visitor tab with the other tabs hidden. Pointer down, up
 * and exit handlers and a per-frame touch check share the flags isCanPlayUpAnim and
 * isCanExecuteClickEvent, so a press cancelled by a second finger or a drag never counts as a
 * click.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using System;

/// <summary>
/// 详细页面
/// </summary>
public class DetailedListPrefab2018Activity : BaseUI, UIMgr.ILoadUIListener
{
    /// <summary>
    /// instace is set in Init; haveLoveAndLike must hold the visitor list before the visitor tab
    /// first opens; isOpenFromEmai is read in InitData and reset to false on close.
    /// </summary>
    public static DetailedListPrefab2018Activity instace;
    public static proto.RequestUser.HaveLoveAndLike haveLoveAndLike;
    public static bool isOpenFromEmai = false;
    #region 查找文件使用

    /// <summary>
    /// Five tab buttons taken in child order from DetailedList/ChooseTypeButtons, so btn[i] has
    /// sibling index i and pairs with panel obj[i].
    /// </summary>
    private Button[] btn;//按钮s

    private Button btn_GrayBackground;//关闭按钮
    private Text txt_DetailedListTitle;//详细单的标题
 

    /// <summary>
    /// Object under the last accepted press; up and exit events pop this object back up, not the
    /// object the event came from.
    /// </summary>
    private GameObject currentDownGo;
    private bool isCanPlayUpAnim = true;
    /// <summary>
    /// Set by a press; cleared by a second finger, a drag, a pointer exit or the end of any
    /// OnClickHit call, and OnClickHit does nothing while it is false.
    /// </summary>
    private bool isCanExecuteClickEvent;
    /// <summary>
    /// Finger movement in screen pixels summed since the press, compared against 50 in
    /// MyFingerController.
    /// </summary>
    private float scrollView_X_MoveDiatance;
    private float scrollView_Y_MoveDiatance;
    private float lastScrollViewDataX = -10;

    private int downFingerNum;
    private bool isVisitorListFilled;

    private string path_obj_Profit_Panel = "DetailedList/Profit_Panel";
    private string path_obj_Visitor_Panel = "DetailedList/Visitor_Panel";
    private string path_obj_Reward_Panel = "DetailedList/Reward_Panel";
    private string path_obj_Ranking_Panel = "DetailedList/Ranking_Panel";
    private string path_obj_Fight_Panel = "DetailedList/Fight_Panel";

    private string path_txt_DetailedListTitle = "DetailedList/DetailedListTitle";

    private string path_btn_GrayBackground = "GrayBackground";

    private GameObject[] obj = new GameObject[5];//物体
    #endregion
    //-----------------------------------------------------------

    void Awake()
    {
        AllOpenPanelManager.AddOnePanel(AllPanelName.DetailedListPrefab2018);
        Init();
    }

    void Start()
    {
       
    }

    private void OnEnable()
    {
        //屏蔽摄像机
        MyCameraCollerNew.Instance.IsCameraMove = false;
    }

    private void OnDisable()
    {
        //开放摄像机
        MyCameraCollerNew.Instance.IsCameraMove = true;
      
    }

    void Update()
    {
     
        // A second finger cancels the current press: the up animation plays at most once and the
        // click is dropped.
        if (Input.touchCount > 1)
        {
            if (isCanPlayUpAnim)
            {
                this.ButtonUpAnim(currentDownGo);
                isCanPlayUpAnim = false;
            }
            isCanExecuteClickEvent = false;
        }
        MyFingerController();
    }

    public void Failure()
    {
    }
    public void FiniSh(BaseUI ui)
    {
    }

    /// <summary>
    /// With one finger, movement is summed while the press is live, and once either axis reaches 50
    /// pixels the press becomes a drag; for example x deltas of 20, 20 and 15 reach 55 on the third
    /// frame, so the button pops up and the click is dropped. With no finger the sums are reset.
    /// </summary>
    public void MyFingerController()
    {
        if (Input.touchCount > 1)
        {
            if (isCanPlayUpAnim)
            {
                this.ButtonUpAnim(currentDownGo);
                isCanPlayUpAnim = false;
                isCanExecuteClickEvent = false;
            }
        }
        else if (Input.touchCount == 1)
        {
            if (isCanPlayUpAnim)
            {
                this.scrollView_X_MoveDiatance += Input.touches[0].deltaPosition.x;
                this.scrollView_Y_MoveDiatance += Input.touches[0].deltaPosition.y;
                if (Mathf.Abs(scrollView_X_MoveDiatance) >= 50 ||
                        Mathf.Abs(scrollView_Y_MoveDiatance) >= 50)
                {
                    isCanExecuteClickEvent = false;
                    isCanPlayUpAnim = false;
                    this.ButtonUpAnim(currentDownGo);
                    scrollView_X_MoveDiatance = 0;
                    scrollView_Y_MoveDiatance = 0;
                }
            }
        }
        else
        {
            this.scrollView_X_MoveDiatance = 0;
            this.scrollView_Y_MoveDiatance = 0;
        }
    }

    /// <summary>
    /// Ignored while more than one finger is down; otherwise records the object, plays the press
    /// sound unless it is the gray background, and arms both flags for this press.
    /// </summary>
    void ButtonDownEvent(GameObject go)
    {
        if (Input.touchCount<=1)
        {
            this.currentDownGo = go;

            if (!go.name.Equals("GrayBackground"))
            {
                MusicController.instance.PlayPointMusic(20001);
            }
            this.ButtonDownAnim(go);
            isCanExecuteClickEvent = true;
            isCanPlayUpAnim = true;


        }
    }

    /// <summary>
    /// Pops the button up but leaves isCanExecuteClickEvent set, so a following onClick can still
    /// run OnClickHit.
    /// </summary>
    void ButtonUpEvent(GameObject go)
    {
        if (isCanPlayUpAnim)
        {
            this.ButtonUpAnim(currentDownGo);
            isCanPlayUpAnim = false;
        }
    }

    /// <summary>
    /// Leaving the button before release cancels the click as well.
    /// </summary>
    void ButtonExitEvent(GameObject go)
    {
        if (isCanPlayUpAnim)
        {
            this.ButtonUpAnim(currentDownGo);
            isCanPlayUpAnim = false;
            isCanExecuteClickEvent = false;
        }


    }

    void AddDownUpAndExitEvent(Button button)
    {
        EventTriggerListener.Get(button.gameObject).onDown = this.ButtonDownEvent;
        EventTriggerListener.Get(button.gameObject).onUp = this.ButtonUpEvent;
        EventTriggerListener.Get(button.gameObject).onExit = this.ButtonExitEvent;

    }

    /// <summary>
    /// Only objects named 关闭按钮 or NoramlHit animate: child 0 is hidden and child 1 shown, and
    /// ButtonUpAnim swaps them back.
    /// </summary>
    void ButtonDownAnim(GameObject go)
    {
        if (go.name.Equals("上下拖动面板")
                        || go.name.Equals("左右拖动面板"))
        {
            return;
        }
        if (go.name.Equals("关闭按钮") || go.name.Equals("NoramlHit"))
        {
            go.transform.GetComponent<Animation>().Play("ButtonOnclickDown");
            go.transform.GetChild(0).gameObject.SetActive(false);
            go.transform.GetChild(1).gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// go is null when no press has been recorded yet, since Update can call this on a second
    /// finger before any button was pressed.
    /// </summary>
    void ButtonUpAnim(GameObject go)
    {
        if (go == null
                        || go.name.Equals("上下拖动面板"))
        {
            return;
        }
        if (go.name.Equals("关闭按钮") || go.name.Equals("NoramlHit"))
        {
            go.transform.GetComponent<Animation>().Play("ButtonOnclickUp");
            go.transform.GetChild(0).gameObject.SetActive(true);
            go.transform.GetChild(1).gameObject.SetActive(false);
        }
    }

    //-----------------------------------------------------------

    /// <summary>
    /// 初始化
    /// </summary>
    private void Init()
    {
        instace = this;
        FindText();
        FindButton();
        FindGameObject();
        FindTransform();
        FindImage();
        // Runs last because it reads btn and obj filled by the find steps above.
        InitData();
    }

    /// <summary>
    /// 查找子节点文本
    /// </summary>
    void FindText()
    {
        txt_DetailedListTitle = transform.Find(path_txt_DetailedListTitle).GetComponent<Text>();
    }

    /// <summary>
    /// 查找子节点按钮
    /// </summary>
    void FindButton()
    {
        this.btn = new Button[5];
        btn_GrayBackground = transform.Find(path_btn_GrayBackground).GetComponent<Button>();
        this.AddDownUpAndExitEvent(btn_GrayBackground);
        btn_GrayBackground.onClick.AddListener(OnCliclClose);
        for (int i = 0; i < 5; i++)
        {
            this.btn[i] = transform.Find("DetailedList/ChooseTypeButtons").GetChild(i).GetComponent<Button>();

            Button btn = this.btn[i];
            this.AddDownUpAndExitEvent(btn);
            // Each closure captures its own loop-local btn, so every listener passes its own
            // button.
            btn.onClick.AddListener(() =>
            {
                this.AddDownUpAndExitEvent(btn_GrayBackground);
                OnClickHit(btn);
            });
        }

    }

    /// <summary>
    /// 查找子节点物体
    /// </summary>
    void FindGameObject()
    {
        this.obj[0] = transform.Find(path_obj_Profit_Panel).gameObject;
        this.obj[1] = transform.Find(path_obj_Visitor_Panel).gameObject;
        this.obj[2] = transform.Find(path_obj_Reward_Panel).gameObject;
        this.obj[3] = transform.Find(path_obj_Ranking_Panel).gameObject;
        this.obj[4] = transform.Find(path_obj_Fight_Panel).gameObject;

    }

    /// <summary>
    /// 查找子节点Transform
    /// </summary>
    void FindTransform()
    {

    }

    /// <summary>
    /// 查找子节点Image
    /// </summary>
    void FindImage()
    {

    }

    /// <summary>
    /// 初始化数据
    /// </summary>
    void InitData()
    {
        obj[0].AddComponent<EarningsContrller>();
        // Only the visitor tab stays visible; the click flag is set by hand because no press has
        // armed it, and OnClickHit clears it again.
        if(isOpenFromEmai)
        {
            btn[0].gameObject.SetActive(false);
            btn[2].gameObject.SetActive(false);
            btn[3].gameObject.SetActive(false);
            btn[4].gameObject.SetActive(false);
            isCanExecuteClickEvent = true;
            OnClickHit(btn[1]);
        }
    }
    /// <summary>
    /// Switches to the panel whose index equals the button's sibling index. Child 1 of a tab button
    /// marks it selected, so an already selected tab returns at once; CleanState clears every
    /// marker before this one is set, leaving one selected. The flag is cleared at the end in every
    /// case, so one press allows at most one switch.
    /// </summary>
    private void OnClickHit(Button btn)
    {
        if (isCanExecuteClickEvent)
        {
            if (btn.transform.GetChild(1).gameObject.activeSelf)
            {
                return;
            }
            for (int i = 0; i < 5; i++)
            {
                if (i == btn.transform.GetSiblingIndex())
                {
                    this.obj[i].SetActive(true);

                }
                else
                {
                    this.obj[i].SetActive(false);
                }

            }

            CleanState();
            btn.transform.GetChild(1).gameObject.SetActive(true);

            switch (btn.transform.GetSiblingIndex())
            {
                case 0:
                    this.OnClickProfitButton();
                    break;
                case 1:
                    this.OnClickVisitorButton();
                    break;
                case 2:
                    this.OnClickRewardButton();
                    break;
                case 3:
                    this.OnClickRankingButton();
                    break;
                case 4:
                    this.OnClickFightButton();
                    break;
            }
        }
        isCanExecuteClickEvent = false;
    }

    //收益
    void OnClickProfitButton()
    {
    }

    //访客
    void OnClickVisitorButton()
    {
        txt_DetailedListTitle.text = MyDictionary.dicLanguageTable["DL_VisitorPanel_Title"][MyData.LanguageID];
        var transParent = obj[1].transform.Find("ScrollView/Viewport/Content");
        // The first time the tab is opened it takes one pooled item per visitor. Later openings
        // keep the items already there.
        if (isVisitorListFilled)
        {
            return;
        }
        // An empty list adds no items but still marks the list as filled.
        for (int i = 0; i < haveLoveAndLike.list.Count; i++)
        {
            GameObject gameObject = MyPoolManager.instance.GetGameObj("DL_VisitorItem_1_Test", transParent);
            gameObject.AddComponent<VisitorFoot>().haveState = haveLoveAndLike.list[i];
        }
        isVisitorListFilled = true;
    }

   void OnClickRewardButton()
    {

    }

    void OnClickRankingButton()
    {

    }

    void OnClickFightButton()
    {

    }

    void OnCliclClose()
    {
        UIMgr.Instance.DestroyUI(gameObject.name);
        AllOpenPanelManager.RemoveOnePanel(AllPanelName.DetailedListPrefab2018);
        // Reset so the next opening does not start in the visitor-only view.
        if(isOpenFromEmai)
        {
            isOpenFromEmai = false;
        }
        if (BeginnerGuidanceManager2018.instance != null)
        {
            BeginnerGuidanceManager2018.instance.OnAwakeBeginner();
        }
    }
    /// <summary>
    /// Hides child 1, the selection marker, on every tab button.
    /// </summary>
    void CleanState()
    { 
        for (int i = 0; i < btn.Length; i++)
        {
            btn[i].transform.GetChild(1).gameObject.SetActive(false);
        }
    }
}
