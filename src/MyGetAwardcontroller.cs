/*
 * Shows a reward popup that turns awardString into pooled reward items and credits the player,
 * then closes through OnClickClose, which runs action and destroys the object. Awake sets the
 * static instance and wires the buttons, and Start reads awardString, so awardString must be set
 * before Start. Button presses play press and release animations. The shared touch flags cancel a
 * press once a second finger lands or the finger drags 50 units, so the release animation plays
 * once per press.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using DG.Tweening;

public class MyGetAwardcontroller : BaseUI, UIMgr.ILoadUIListener
{
    /// <summary>
    /// Set in Awake and cleared in OnDisable, so it is null while the popup is disabled.
    /// </summary>
    public static MyGetAwardcontroller instance;

    private MyGetAwardUI myGetAwardUI;

    /// <summary>
    /// Entries are separated by '|' and each reads type*currencyId*amount; for example "1*2*50"
    /// adds one item showing currency 2 with amount 50 and adds 50 diamonds.
    /// </summary>
    public string awardString;
    public Action action;
    /// <summary>
    /// True from an accepted press until its release, exit, drag or extra finger, which keeps the
    /// release animation to one play per press.
    /// </summary>
    private bool isCanPlayUpAnim = true;
    private GameObject currentDownGo;//记录当前按下的UI对象
    private bool isCanExecuteClickEvent;//滑动过程中，不能执行触发的按钮事件
    /// <summary>
    /// Drag accumulated over the current touch; reset after the threshold is hit or when no finger
    /// is down.
    /// </summary>
    private float scrollView_X_MoveDiatance;
    private float scrollView_Y_MoveDiatance;

    private int downFingerNum;

    private float lastScrollViewDataX = -10;//记录上次滑动位置

    public MyGetAwardcontroller()
    {

    }

    void Awake()
    {
        instance = this;
        InitUI();
    }

    void Start()
    {
        InitData();
    }

    void OnEnable()
    {

    }

    void OnDisable()
    {
        instance = null;
    }

    void Update()
    {
        // Unlike MyFingerController, this clears isCanExecuteClickEvent on every multi-touch
        // frame, not only the first.
        if (Input.touchCount > 1)
        {
            if (isCanPlayUpAnim)
            {
                ButtonUpAnim(this.currentDownGo);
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
    /// 手指触控逻辑，处理滑动过程中的逻辑
    /// </summary>
    public void MyFingerController()
    {
        if (Input.touchCount > 1)
        {
            if (isCanPlayUpAnim)
            {
                ButtonUpAnim(this.currentDownGo);
                isCanPlayUpAnim = false;
                isCanExecuteClickEvent = false;
            }
        }
        else if (Input.touchCount == 1)
        {
            if (isCanPlayUpAnim)
            {
                // Deltas pile up while the press is live; x-deltas of 20, 20 and 15 reach 55 on
                // the third frame, which crosses 50 and cancels the press.
                scrollView_X_MoveDiatance += Input.touches[0].deltaPosition.x;
                scrollView_Y_MoveDiatance += Input.touches[0].deltaPosition.y;

                if (Mathf.Abs(scrollView_X_MoveDiatance) >= 50f || Mathf.Abs(scrollView_Y_MoveDiatance) >= 50f)
                {
                    isCanExecuteClickEvent = false;
                    isCanPlayUpAnim = false;
                    ButtonUpAnim(this.currentDownGo);
                    scrollView_X_MoveDiatance = 0;
                    scrollView_Y_MoveDiatance = 0;
                }
            }

        }
        else
        {
            // With no finger down the drag totals restart, so the next press is measured from
            // zero.
            scrollView_X_MoveDiatance = 0;
            scrollView_Y_MoveDiatance = 0;
        }
    }

    protected override void OnInit()
    {
        base.OnInit();
    }
    private void ButtonDownEvent(GameObject go)
    {
        // Presses made while two or more fingers touch are ignored and leave currentDownGo
        // unchanged.
        if (Input.touchCount <= 1)
        {
            currentDownGo = go;
            // The background press plays no sound 20001.
            if(!go.name.Equals("GrayBackground")){
                MusicController.instance.PlayPointMusic(20001);
            }
            ButtonDownAnim(go);
            isCanExecuteClickEvent = true;
            isCanPlayUpAnim = true;
        }
    }

    private void ButtonUpEvent(GameObject go)
    {
        if (isCanPlayUpAnim)
        {
            ButtonUpAnim(this.currentDownGo);
            isCanPlayUpAnim = false;
        }
    }

    private void ButtonExitEvent(GameObject go)
    {
        if (isCanPlayUpAnim)
        {
            ButtonUpAnim(this.currentDownGo);
            isCanPlayUpAnim = false;
            isCanExecuteClickEvent = false;
        }
    }

    private void AddDownUpAndExitEvent(Button button)
    {
        EventTriggerListener.Get(button.gameObject).onDown = ButtonDownEvent;
        EventTriggerListener.Get(button.gameObject).onUp = ButtonUpEvent;
        EventTriggerListener.Get(button.gameObject).onExit = ButtonExitEvent;
    }

    private void ButtonDownAnim(GameObject go)
    {
        // Only OkButton and 领取按键 get a press animation, which hides child 0 and shows child 1.
        if (go.name.Equals("返回按键") || go.name.Equals("兑换按键"))
            return;

        if (go.name.Equals("OkButton") || go.name.Equals("领取按键"))
        {
            go.transform.GetComponent<Animation>().Play("ButtonOnclickDown");
            go.transform.GetChild(0).gameObject.SetActive(false);
            go.transform.GetChild(1).gameObject.SetActive(true);
        }
    }

    private void ButtonUpAnim(GameObject go)
    {
        if (go == null || go.name.Equals("兑换按键"))
            return;

        // Only 返回按键 and 领取按键 are restored here, by showing child 0 and hiding child 1; other names
        // are left as they are.
        if (go.name.Equals("返回按键") || go.name.Equals("领取按键"))
        {
            go.transform.GetComponent<Animation>().Play("ButtonOnclickUp");
            go.transform.GetChild(0).gameObject.SetActive(true);
            go.transform.GetChild(1).gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// 领奖界面UI
    /// </summary>
    private void InitUI()
    {
        // Runs in Awake, so the buttons are registered before InitData fills the content in Start.
        myGetAwardUI = new MyGetAwardUI(transform);
        myGetAwardUI.InitLanguage();
        InitButton();
    }

    //注册按钮事件
    private void InitButton()
    {
        AddDownUpAndExitEvent(myGetAwardUI.btn_GrayBackground);
        AddDownUpAndExitEvent(myGetAwardUI.btn_OkButton);//领取按钮
        myGetAwardUI.btn_GrayBackground.onClick.AddListener(OnClickClose);
        myGetAwardUI.btn_OkButton.onClick.AddListener(OnClickClose);

    }

    void InitData()
    {
        string[] items = awardString.Split('|');
        for (int i = 0; i < items.Length; i++)
        {
            string[] item = items[i].Split('*');
            GameObject itemGo;
            // Only type "1" entries produce an item; every other type is skipped.
            switch (item[0])
            {
                case "1"://挖掘
                    itemGo = MyPoolManager.instance.GetGameObj("GetRewardItem_2018705", myGetAwardUI.trans_Content);
                    HarvestBase(itemGo, item);
                    break;
                default:
                    break;
            }
        }
    }
    void HarvestBase(GameObject obj,string[] item)
    {
        //设置图片
        obj.transform.GetChild(2).GetComponent<Image>().sprite = MyPoolManager.instance.GetSprite(MyDictionary.dicMyCurrency[Convert.ToInt32(item[1])].PicID);
        //设置文本
        obj.transform.GetChild(3).GetComponent<Text>().text = item[2];
        // Currency 1 adds gold and currency 2 adds diamonds, each followed by its change call; 3
        // passes the amount to ExpUp, and 4 to 8 only display.
        switch (item[1])
        {
            case "1":
                MyData.player.Gold += Convert.ToInt32(item[2]);
                MyGDEController.ChangeGold();
                break;
            case "2":
                MyData.player.Diamond += Convert.ToInt32(item[2]);
                MyGDEController.ChangeDiamond();
                break;
            case "3":
                MyGDEController.ExpUp(Convert.ToInt32(item[2]));
                break;
            case "4"://挖掘股份
                break;
            case "5"://招财进宝股份
                break;
            case "6":
                break;
            case "7":
                break;
            case "8":
                break;
        }
    }


    private void OnClickClose()
    {
        // action is invoked before the popup is destroyed.
        this.action();
        Destroy(gameObject);
    }
}
