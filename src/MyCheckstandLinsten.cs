/*
 * Runs one shop object with a gold-number text as a singleton. Awake stores the instance and
 * caches its collider, sprite and GoldNumber child; Start then sizes its children from the local_X
 * of the MyOrnamentLinsten on the same object. Camera movement is off while it is enabled. Update
 * follows touches so that a second finger, or a drag of 50 units, cancels a pending button click;
 * this relies on the down, up and exit handlers that AddDownUpAndExitEvent binds through
 * EventTriggerListener. Transparency and the MapEdit methods fade the object or hide its text.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;
using System;


public class MyCheckstandLinsten : BaseUI,UIMgr.ILoadUIListener
{

    public static MyCheckstandLinsten instance;


    private string path_img_shopCashier_1;


    private string path_obj_Text = "GoldNumber";

    private PolygonCollider2D mycollider;

    private Transform obj_Text;

    private SpriteRenderer img_shopCashier_1;

    private int downFingerNum;

    void Awake()
    {
        // Each Awake overwrites instance, so it points to the last copy to wake.
        instance = this;


        Init();
    }

    void Start()
    {
        Fflush();
    }

    void OnEnable()
    {
        // Camera movement stays off for as long as this object is enabled and turns back on in
        // OnDisable.
        MyCameraCollerNew.Instance.IsCameraMove = false;
    }

    void OnDisable()
    {
        MyCameraCollerNew.Instance.IsCameraMove = true;
    }

    //是否可以执行Click点击事件判断标志
    private bool isCanExecuteClickEvent = false;

    private GameObject currentDownGo;

    private bool isCanPlayUpAnim = true;

    //滑动距离（判断是否滑动）
    private float scrollView_X_MoveDiatance = 0;
    private float scrollView_Y_MoveDiatance = 0;


    void Update()
    {
        // A second finger cancels the pending click every frame, while isCanPlayUpAnim limits the
        // up animation to once per press.
        if (Input.touchCount > 1)
        {
            if (this.isCanPlayUpAnim)
            {
                ButtonUpAnim(this.currentDownGo);
                this.isCanPlayUpAnim = false;
            }
            this.isCanExecuteClickEvent = false;
        }
        MyFingerController();
    }

    //纪录上次滑动距离
    private float lastScrollViewDataX = -10;






    #region 主控制器函数
    /// <summary>
    /// 执行此函数监听手指动作
    /// 包含：按下、抬起、拖动
    /// </summary>
    public void MyFingerController()
    {
        if (Input.touchCount > 1)
        {
            if (this.isCanPlayUpAnim)
            {
                ButtonUpAnim(this.currentDownGo);
                this.isCanPlayUpAnim = false;
                this.isCanExecuteClickEvent = false;
            }
        }
        else if (Input.touchCount == 1)//滑动距离超过，设置不能进入
        {
            if (this.isCanPlayUpAnim)
            {
                // Deltas add up while one finger stays down: moves of 20 in x over three frames
                // reach 60, past the 50 limit, so the click is cancelled and the button springs
                // back.
                this.scrollView_X_MoveDiatance += Input.touches[0].deltaPosition.x;
                this.scrollView_Y_MoveDiatance += Input.touches[0].deltaPosition.y;
                if (Mathf.Abs(this.scrollView_X_MoveDiatance) >= 50 || Mathf.Abs(this.scrollView_Y_MoveDiatance) >= 50)
                {
                    this.isCanExecuteClickEvent = false;
                    this.isCanPlayUpAnim = false;
                    ButtonUpAnim(this.currentDownGo);
                    this.scrollView_X_MoveDiatance = 0;
                    this.scrollView_Y_MoveDiatance = 0;
                }
            }
        }
        else
        {
            // With no touches, the drag totals start again from zero for the next press.
            this.scrollView_X_MoveDiatance = 0.0f;
            this.scrollView_Y_MoveDiatance = 0.0f;
        }

    }
    #endregion

    #region 按下抬起函数
    /// <summary>
    /// 按钮按下事件
    /// </summary>
    /// <param name="go">按钮对应的GameObject</param>
    private void ButtonDownEvent(GameObject go)
    {
        // Presses made while more than one finger is down are ignored; otherwise the object
        // becomes currentDownGo and a click is armed.
        if (Input.touchCount <= 1)
        {
            this.currentDownGo = go;
            if (!go.name.Equals("GrayBackground"))
                MusicController.instance.PlayPointMusic(20001);

            ButtonDownAnim(go);

            this.isCanExecuteClickEvent = true;
            this.isCanPlayUpAnim = true;
        }
    }

    /// <summary>
    /// 按钮抬起事件
    /// </summary>
    /// <param name="go"></param>
    private void ButtonUpEvent(GameObject go)
    {
        if (this.isCanPlayUpAnim)
        {
            ButtonUpAnim(this.currentDownGo);
            this.isCanPlayUpAnim = false;
        }
    }

    /// <summary>
    /// 按钮离开事件
    /// </summary>
    /// <param name="go"></param>
    private void ButtonExitEvent(GameObject go)
    {
        if (this.isCanPlayUpAnim)
        {
            ButtonUpAnim(this.currentDownGo);
            this.isCanPlayUpAnim = false;
            this.isCanExecuteClickEvent = false;
        }
    }

    /// <summary>
    /// 绑定按下和抬起事件
    /// </summary>
    /// <param name="button">想要绑定按下和抬起事件的按钮</param>
    private void AddDownUpAndExitEvent(UnityEngine.UI.Button button)
    {
        EventTriggerListener.Get(button.gameObject).onDown = ButtonDownEvent;
        EventTriggerListener.Get(button.gameObject).onUp = ButtonUpEvent;
        EventTriggerListener.Get(button.gameObject).onExit = ButtonExitEvent;
    }
    #endregion

    #region 按下抬起动画函数

    /// <summary>
    /// 按钮按下动画
    /// </summary>
    /// <param name="go">按钮对应的GameObject</param>
    private void ButtonDownAnim(GameObject go)
    {
        // The first two names get no animation, the next two switch child 0 off and child 1 on,
        // one more name does nothing, and any other object needs an Animation with a
        // ButtonOnclickDown clip.
        if (go.name.Equals("关闭背景")
            || go.name.Equals("关闭侧边"))
        {
            return;
        }
        else if (go.name.Equals("家园按钮")
            || go.name.Equals("校园按钮"))
        {
            go.transform.GetChild(0).gameObject.SetActive(false);
            go.transform.GetChild(1).gameObject.SetActive(true);
        }
        else if (go.name.Equals("车"))
        {
        }
        else
        {
            go.transform.GetComponent<Animation>().Play("ButtonOnclickDown");
        }
    }

    /// <summary>
    /// 按钮抬起动画
    /// </summary>
    /// <param name="go">按钮对应的GameObject</param>
    private void ButtonUpAnim(GameObject go)
    {
        // currentDownGo is null until the first press, so this guard covers a second finger or a
        // drag before any button was pressed.
        if (go == null) return;
        if (go.name.Equals("关闭背景") || go.name.Equals("关闭侧边")) { return; }
        else if (go.name.Equals("家园按钮") || go.name.Equals("校园按钮"))
        {
            go.transform.GetChild(0).gameObject.SetActive(true);
            go.transform.GetChild(1).gameObject.SetActive(false);
        }
        else if (go.name.Equals("车"))
        {
        }
        else
        {
            //按钮抬起动画
            go.transform.GetComponent<Animation>().Play("ButtonOnclickUp");
        }
    }
    #endregion

    #region 可点击函数模板
    void functionDemo()
    {
        // Click handlers check and then clear isCanExecuteClickEvent, so one press runs its action
        // once, and a drag or a second finger cancels it.
        if (this.isCanExecuteClickEvent)
        {
            /// 写你需要的逻辑
            this.isCanExecuteClickEvent = false;
        }
    }
    #endregion



    void Init()
    {
        FindText();
        FindButton();
        FindGameObject();
        FindTransform();
        FindImage();
        FindCollider();
    }
    void FindText()
    {

    }
    void FindButton()
    {
    }
    void FindGameObject()
    {
    }

    void FindCollider()
    {
        this.mycollider = GetComponent<PolygonCollider2D>();
    }

    void FindTransform()
    {
        this.obj_Text = transform.Find(this.path_obj_Text);
    }
    void FindImage()
    {
        this.img_shopCashier_1 = GetComponent<SpriteRenderer>();

    }


    /// <summary>
    /// Hides the text by zero scale while leaving it active.
    /// </summary>
    public void MapEdit_Hint()
    {

        this.obj_Text.localScale = Vector3.zero;

    }

    public void MapEdit_Show()
    {
        this.obj_Text.localScale = new Vector3(0.005f, 0.005f, 0.005f);
    }

    public void Transparency()
    {
        this.mycollider.enabled = false;
        this.img_shopCashier_1.color = MyData.color;
    }


    public void NotTransparency()
    {
        this.mycollider.enabled = true;
        this.img_shopCashier_1.color = new Color32(255, 255, 255, 255);
    }


    /// <summary>
    /// Failure and FiniSh fulfil UIMgr.ILoadUIListener and do nothing.
    /// </summary>
    public void Failure()
    {

    }

    public void FiniSh(BaseUI ui)
    {

    }


    public void Fflush()
    {
        // Requires a MyOrnamentLinsten on the same object; a local_X of -1 flips child 1 and child
        // 2 on x, with child 1 kept at 0.005 scale.
        int x = GetComponent<MyOrnamentLinsten>().local_X;
        this.transform.GetChild(1).localScale = new Vector3(0.005f * x, 0.005f, 0.005f);
        this.transform.GetChild(2).localScale = new Vector3(x, 1, 1);
        this.GetComponent<PolygonCollider2D>().enabled = true;
    }
}
