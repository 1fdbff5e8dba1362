/*
 * Tracks touch presses on UI buttons so that a press can be cancelled before it counts as a click.
 * A press records the pressed object and arms two flags. Release, pointer exit, a second finger,
 * or a single finger dragging 50 units each end the press and restore the button's look once.
 * Update checks for multi-touch each frame, then runs the drag tracking.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class Demo : BaseUI, UIMgr.ILoadUIListener
{
    /// <summary>
    /// True while a press is pending and its release visual has not played yet. Every cancel path
    /// checks it, so that visual plays only once per press.
    /// </summary>
    private bool isCanPlayUpAnim = true;
    /// <summary>
    /// Holds the object from the last accepted press. Release and cancel paths animate this object
    /// rather than the one passed to them.
    /// </summary>
    private GameObject currentDownGo;

    /// <summary>
    /// 是否可以执行按钮执行按钮事件
    /// true可以执行，false不可以执行
    /// </summary>
    private bool isCanExecuteClickEvent = false;
    private float lastScrollViewDataX = -10f;

    /// <summary>
    /// 滚动视图X轴偏移量（左右）
    /// </summary>
    private float scrollView_X_MoveDiatance = 0;
    /// <summary>
    /// 滚动视图Y轴偏移量（上下）
    /// </summary>
    private float scrollView_Y_MoveDiatance = 0;

    private int downFingerNum = 0;  //按下手指的个数

    void Awake()
    {
        this.InitUI();
    }
    void Start()
    {
        this.InitData();
    }
    void OnEnable()
    {

    }

    void OnDisable()
    {

    }

    void Update()
    {
        // A second finger cancels the pending press: the release visual plays once and the click
        // is blocked.
        if (Input.touchCount > 1)
        {
            if (isCanPlayUpAnim)
            {
                ButtonUpAnim(currentDownGo);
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

    public void MyFingerController()
    {
        //多点触屏
        if (Input.touchCount > 1)
        {
            if (isCanPlayUpAnim)
            {
                ButtonUpAnim(currentDownGo);
                isCanPlayUpAnim = false;
                isCanExecuteClickEvent = false;
            }
        }
        //单点触屏
        else if (Input.touchCount == 1)
        {
            if (isCanPlayUpAnim)
            {
                // Drag is summed only while a press is pending. For example, x deltas of 20, 20
                // and 15 reach 55, which passes 50 and cancels the click.
                scrollView_X_MoveDiatance += UnityEngine.Input.touches[0].deltaPosition.x;
                scrollView_Y_MoveDiatance += UnityEngine.Input.touches[0].deltaPosition.y;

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
            // With no fingers down the totals reset, so drag never carries across separate
            // touches.
            scrollView_X_MoveDiatance = 0;
            scrollView_Y_MoveDiatance = 0;
        }
    }

    protected override void OnInit()
    {
        base.OnInit();
    }

    #region 手势处理逻辑

    #region 按键压下、抬起逻辑
    /// <summary>
    /// 按下
    /// </summary>
    /// <param name="go"></param>
    private void ButtonDownEvent(GameObject go)
    {
        // A press made while another finger is already down is ignored, and the previous state is
        // left untouched.
        if (UnityEngine.Input.touchCount <= 1)
        {
            currentDownGo = go;
            if (!currentDownGo.name.Equals("GrayBackground")) //关闭抽屏
            {
                MusicController.instance.PlayPointMusic(20001);

            }
            ButtonDownAnim(go);
            isCanExecuteClickEvent = true;
            isCanPlayUpAnim = true;
        }
    }
    /// <summary>
    /// 抬起
    /// </summary>
    /// <param name="go"></param>
    private void ButtonUpEvent(GameObject go)
    {
        // Release restores the visual but leaves isCanExecuteClickEvent as it was, unlike exit,
        // which also blocks the click.
        if (isCanPlayUpAnim)
        {
            ButtonUpAnim(currentDownGo);
            isCanPlayUpAnim = false;
        }
    }
    /// <summary>
    /// 离开
    /// </summary>
    /// <param name="go"></param>
    private void ButtonExitEvent(GameObject go)
    {
        if (isCanPlayUpAnim)
        {
            ButtonUpAnim(currentDownGo);
            isCanPlayUpAnim = false;
            isCanExecuteClickEvent = false;
        }
    }
    #endregion

    /// <summary>
    /// 添加按钮压下、抬起、离开事件
    /// </summary>
    /// <param name="button"></param>
    private void AddDownUpAndExitEvent(Button button)
    {
        // Each handler is assigned, not added, so a second call replaces any earlier handlers on
        // that button.
        EventTriggerListener.Get(button.gameObject).onDown = this.ButtonDownEvent;
        EventTriggerListener.Get(button.gameObject).onUp = this.ButtonUpEvent;
        EventTriggerListener.Get(button.gameObject).onExit = this.ButtonExitEvent;
    }

    /// <summary>
    /// 按钮按下动画
    /// </summary>
    /// <param name="go"></param>
    private void ButtonDownAnim(GameObject go)
    {
        // Objects with these names get no press animation, and any name matched by neither branch
        // is also left unanimated.
        if (go.name.Equals("夜游线路列表界面") || go.name.Equals("UNREADABLE_BUTTON_NAME"))            //因为有些特殊原因修改按钮点击红色的Button无法处理，采用子物体方式替换，请按钮处理按钮动画的相关人员特别注意
        {
            return;
        }
        else if (go.name.Equals("点击隐私按钮") || go.name.Equals("点击开启按钮"))
        {
            // Expects an Animation component and at least two children: child 0 is hidden and
            // child 1 is shown while pressed, and this is reversed on release.
            go.transform.GetComponent<Animation>().Play("ButtonOnclickDown");
            go.transform.GetChild(0).gameObject.SetActive(false);
            go.transform.GetChild(1).gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// 按钮抬起动画
    /// </summary>
    /// <param name="go"></param>
    private void ButtonUpAnim(GameObject go)
    {
        // The null check covers cancels that arrive before any press has set currentDownGo.
        if (go == null || go.name.Equals("夜游线路列表界面"))
        {
            return;
        }
        else if (go.name.Equals("点击隐私按钮") || go.name.Equals("点击开启按钮"))
        {
            go.transform.GetComponent<Animation>().Play("ButtonOnclickUp");
            go.transform.GetChild(0).gameObject.SetActive(true);
            go.transform.GetChild(1).gameObject.SetActive(false);
        }
    }
    #endregion

    #region 初始化UI/数据
    private void InitUI()
    {
        this.InitButton();

    }

    private void InitButton()
    {

    }

    private void InitData()
    {

    }
    #endregion
}
