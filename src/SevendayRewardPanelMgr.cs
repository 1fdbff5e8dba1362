/*
 * Runs the seven-day reward panel: it builds the UI wrapper, spawns one pooled item per day, shows
 * whether today's reward can be claimed and grants that reward when the receive button is clicked.
 * Awake stores the static instance and starts a coroutine that wires the buttons a few frames
 * later, while OnInit builds the UI those handlers use. All buttons share one press state.
 * ButtonDownEvent arms isCanExecuteClickEvent and isCanPlayUpAnim; release, pointer exit or a
 * second touch disarm them. Each click handler acts only while armed and then disarms, so one
 * press triggers at most one action. Day changes arrive through NewDayRefresh, which refreshes the
 * items or closes the panel after day 7.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
public class SevendayRewardPanelMgr : BaseUI, UIMgr.ILoadUIListener
{
    /// <summary>
    /// Set in Awake; Close_1 does not clear it.
    /// </summary>
    public static SevendayRewardPanelMgr instance;
    public bool isOpen = false;
    public SevendayRewardPanelUI ui;
    SDR_BioRewardInforPanelCont sdr_BioCont;  //7日奖励当前预览生物基领。
    SDR_CurrencyRewardInforPanelCont sdr_CurrCont;//7日奖励当前预览货币奖励

    /// <summary>
    /// The object last pressed. Update, ButtonUpEvent and ButtonExitEvent play the up animation on
    /// it, not on the object the event reports.
    /// </summary>
    private GameObject currentDownGo;     
    private bool isCanExecuteClickEvent;

    /// <summary>
    /// Local positions of the seven items, indexed by day minus one. Days 1 to 3 form a top row at
    /// y 193 and days 4 to 6 a bottom row at y -181, both at x -606, -238 and 132. Day 7 sits alone
    /// at x 554, y 3.
    /// </summary>
    private Vector3[] itemPos = new Vector3[] {
                                                new Vector3(-606f,193f,0f),
                                                new Vector3(-238f,193f,0f),
                                                new Vector3(132f,193f,0f),
                                                new Vector3(-606f,-181,0f),
                                                new Vector3(-238f,-181,0f),
                                                new Vector3(132f,-181,0f),
                                                new Vector3(554f,3f,0f)
                                        };

    int lastChooseItemIndex = -1;
    int currentChooseItemIndex = -1;
    bool isCanPlayUpAnim = true;

    /// <summary>
    /// Builds ui before AddSevenDayItem and ShowInit because both read it.
    /// </summary>
    protected override void OnInit()
    {
        base.OnInit();
        AllOpenPanelManager.AddOnePanel(AllPanelName.SevendayRewardPanel);
        isOpen = true;
        MyCameraCollerNew.Instance.IsCameraMove = false;
        ui = new SevendayRewardPanelUI(transform);
        AddSevenDayItem();         //设置7日预览奖励
        ShowInit();
    }

    void Awake()
    {
        instance = this;
        StartCoroutine(IeAddButtonEvent());
    }

    /// <summary>
    /// Keeps forcing IsCameraMove off for ten frames before wiring the buttons. Until then no
    /// listeners exist, so presses do nothing. AddButtonEvent reads ui, so OnInit must have built
    /// it by the time the loop ends.
    /// </summary>
    IEnumerator IeAddButtonEvent() 
    {
        for (int i = 0; i < 10; i++)
        {
            MyCameraCollerNew.Instance.IsCameraMove = false;
            yield return null;
        }
        AddButtonEvent();
    }

    //设置7日预览奖励
    void AddSevenDayItem() 
    {
        // Spawns days 1 to 7 in order under the content transform and renames each item to its day
        // number, such as "3". Receive relies on the children staying in this order. Day 7 uses
        // its own prefab and component.
        for (int i = 1; i <= 7; i++)
        {
            if (i == 7)
            {
                Transform trans = MyPoolManager.instance.GetGameObj("SevendayRewardItem_7", ui.SevendayRewardContent).transform;
                trans.localPosition = itemPos[i-1];
                SevendayRewardItem_7 s7 = trans.gameObject.AddComponent<SevendayRewardItem_7>();
                s7.Init(i);
                trans.name = i.ToString();
            }
            else 
            {
                Transform trans = MyPoolManager.instance.GetGameObj("SevendayRewardItem_1",ui.SevendayRewardContent).transform;
                trans.localPosition = itemPos[i-1];
                SevendayRewardItem_1 s1 = trans.gameObject.AddComponent<SevendayRewardItem_1>();
                s1.Init(i);
                trans.name = i.ToString();
            }
        }
    }

    //初始化时的显示
    void ShowInit() 
    {
        // Child 0 of the receive button is the claimable look, and child 2 carries the
        // TarT_Received text. Child 1 is hidden in both cases and is shown only while a claimable
        // button is held down.
        if (SevendayReward_Value.GetInstance().IsCanGetReward_Today)
        {
            ui.ReceiveButton.transform.GetChild(0).gameObject.SetActive(true);
            ui.ReceiveButton.transform.GetChild(1).gameObject.SetActive(false);
            ui.ReceiveButton.transform.GetChild(2).gameObject.SetActive(false);
        }
        else
        {
            ui.ReceiveButton.transform.GetChild(0).gameObject.SetActive(false);
            ui.ReceiveButton.transform.GetChild(1).gameObject.SetActive(false);
            ui.ReceiveButton.transform.GetChild(2).gameObject.SetActive(true);
        }
    }

    void AddButtonEvent()
    {
        // Each button gets its onClick handler plus the down, up and exit handlers, because a
        // click acts only after ButtonDownEvent has armed isCanExecuteClickEvent.
        ui.ReceiveButton.onClick.AddListener(Receive);
        AddDownUpAndExitEvent(ui.ReceiveButton);

        ui.CloseButton.onClick.AddListener(Close);
        AddDownUpAndExitEvent(ui.CloseButton);
    }

    void Update()
    {
        // A second finger cancels the current press: the up animation plays once and the pending
        // click is disarmed, so lifting the fingers triggers nothing.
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

    /// <summary>
    /// Acts only for a press armed by ButtonDownEvent, then disarms it. NewDayRefresh calls Close_1
    /// directly, bypassing this check.
    /// </summary>
    void Close()
    {
        if (isCanExecuteClickEvent)
        {
            Close_1();
            isCanExecuteClickEvent = false;
        }
    }

    /// <summary>
    /// Restores camera movement, marks the panel closed, destroys it by its GameObject name and
    /// unregisters it. If the beginner guidance manager exists, it is then woken and sent an event
    /// with this panel as sender.
    /// </summary>
    public void Close_1() 
    {
        MyCameraCollerNew.Instance.IsCameraMove = true;
        isOpen = false;
        UIMgr.Instance.DestroyUI(transform.name);
        AllOpenPanelManager.RemoveOnePanel(AllPanelName.SevendayRewardPanel);
        //新手引导代码
        if (BeginnerGuidanceManager2018.instance != null)
        {
            BeginnerGuidanceManager2018.instance.OnAwakeBeginner();
            BeginnerGuidanceManager2018.instance.StartBeginner_Event(this, 67, 0);
        }
    }

    /// <summary>
    /// Disarms the press whether or not anything was claimed, so a click while IsCanGetReward_Today
    /// is false only consumes the press.
    /// </summary>
    void Receive() 
    {
        if (isCanExecuteClickEvent)
        {
            //当前按钮是可以领取的（可领取按钮状态下的显示），点击执行领取
            if (SevendayReward_Value.GetInstance().IsCanGetReward_Today)
            {
                // Today's item is the content child at StartToNowDay minus one; for example, day 4
                // gives child index 3.
                Transform chooseItemTrans = ui.SevendayRewardContent.GetChild(SevendayReward_Value.GetInstance().StartToNowDay - 1);//当前第几天领取
                SevendayRewardItemBase sevendayItem = chooseItemTrans.GetComponent<SevendayRewardItemBase>();
                //执行领取
                GetReward(sevendayItem);
                //弹出获取奖励ui界面
                GameObject go = MyPoolManager.instance.GetGameObj("GetRewardPanel", ui.SevendayRewardPanel);
                go.transform.localPosition = new Vector3(0f,0f,-200f);
                // The result panel is placed at z -200, initialized with the claimed item, and the
                // gray background is then hidden.
                GetRewardPanelCont cont = go.AddComponent<GetRewardPanelCont>();
                cont.Init(sevendayItem);
                ui.GrayBackgroundGo.SetActive(false);
            }
            isCanExecuteClickEvent = false;
        }
    }

    /// <summary>
    /// A positive BiologyID grants that biology and ignores every currency field. Otherwise each
    /// positive gold, diamond or ticket amount is added. Both branches end by passing the item's
    /// day_ID to SevendayRewardManager.ReceiveCallBack.
    /// </summary>
    void GetReward(SevendayRewardItemBase itemBase) 
    {
        //生物
        if (itemBase.sdrBase.BiologyID > 0)
        {
            MyOriginalStyleBiology myOSB = MyDictionary.dicMyOriginalStyleBiologyWithID[itemBase.sdrBase.BiologyID];

            // The parts are a '|'-separated list of drawing names. For example, "a|b|c" with b
            // already owned inserts only a and c into the egg pool and records their dates. A name
            // missing from dicStrToOriginDrawID throws KeyNotFoundException, and the remaining
            // parts are not handled.
            string[] drawNames = myOSB.OriginalBiologyPartsID.Split('|');

            for (int i = 0; i < drawNames.Length; i++)
            {
                int imageID = MyDictionary.dicStrToOriginDrawID[drawNames[i]];

                // A part is skipped if either its image ID or its name is already in the player's
                // drawing tables.
                if (MyData.myHaveDrawingWithIageId.ContainsKey(imageID))
                {
                    continue;
                }
                if (MyData.myHaveDrawingWithIageName.ContainsKey(drawNames[i]))
                {
                    continue;
                }
                //将画放入孵蛋池子中;
                //更新数据库中的部件数量
                SqliteMethodImplementation.GetInstance().InsertDrawingToEggPool(imageID);

                //更新数据库中的部件时间记录
                SqliteMethodImplementation.GetInstance().InsertDate(imageID);
            }
            //更新生物数据
             SqliteMethodImplementation.GetInstance().AddBioID(myOSB.OriginalBiologyID);
        }
        else 
        {
            //更新货币奖励
            if (itemBase.sdrBase.GoldNum > 0)
            {
                MyGDEController.ChangeGoldNotSynchronize(itemBase.sdrBase.GoldNum);
            }
            if (itemBase.sdrBase.DiamondNum > 0)
            {
                MyGDEController.ChangeDiamondNotSynchronize(itemBase.sdrBase.DiamondNum);
            }
            if (itemBase.sdrBase.TicketNumber > 0)
            {
                MyGDEController.ChangTicket(itemBase.sdrBase.TicketID, itemBase.sdrBase.TicketNumber);
            }
        }
        //领取后刷新数据
        SevendayRewardManager.instance.ReceiveCallBack(itemBase.day_ID);
    }
    //鼠标按下
    void ButtonDownEvent(GameObject go)
    {
        // A press that starts while more than one finger is touching is ignored entirely, leaving
        // the previous press state unchanged.
        if (Input.touchCount > 1)
        {
            return;
        }
        currentDownGo = go;
        if (!go.name.Equals("GrayBackground"))
        {
            MusicController.instance.PlayPointMusic(20001);
        }
        ButtonDownAnim(go);
        // Arming both flags here is what lets the next click handler act and the up animation play
        // once.
        isCanExecuteClickEvent = true;
        isCanPlayUpAnim = true;
    }
    //鼠标抬起
    void ButtonUpEvent(GameObject go)
    {
        // Plays only once per press, because this flag is also cleared on exit and by a second
        // touch.
        if (isCanPlayUpAnim)
        {
            ButtonUpAnim(currentDownGo);
            isCanPlayUpAnim = false;
        }
    }
    //鼠标离开
    void ButtonExitEvent(GameObject go)
    {
        // Leaving the button before release cancels its click. After the up animation has already
        // played, an exit changes nothing.
        if (isCanPlayUpAnim)
        {
            ButtonUpAnim(currentDownGo);
            isCanPlayUpAnim = false;
            isCanExecuteClickEvent = false;
        }
    }

    void AddDownUpAndExitEvent(Button button)
    {
        // Assigning with = sets the single down, up and exit handler on the button's listener.
        EventTriggerListener.Get(button.gameObject).onDown = ButtonDownEvent;
        EventTriggerListener.Get(button.gameObject).onUp = ButtonUpEvent;
        EventTriggerListener.Get(button.gameObject).onExit = ButtonExitEvent;
    }

    /*按下和抬起动画*/
    void ButtonDownAnim(GameObject go) 
    {
        // The close button and gray background get no animation. The receive button animates only
        // while today's reward is claimable, swapping child 0 for the pressed child 1. Any other
        // object is left as it is.
        if (go.name.Equals("GrayBackground") || go.name.Equals("CloseButton"))
        {
            return;
        }
        if (go.name.Equals("ReceiveButton") && SevendayReward_Value.GetInstance().IsCanGetReward_Today)
        {
            go.transform.GetChild(0).gameObject.SetActive(false);
            go.transform.GetChild(1).gameObject.SetActive(true);
            Animation ani = go.transform.GetComponent<Animation>();
            if (ani != null)
            {
                ani.Play("ButtonOnclickDown");
            }
        }
    }
    void ButtonUpAnim(GameObject go) 
    {
        // currentDownGo is null until the first press, for example when a second touch arrives
        // before any button was pressed.
        if (go == null)
        {
            return;
        }
        if (go.name.Equals("GrayBackground") || go.name.Equals("CloseButton"))
        {
            return;
        }
        // Uses the same claimable condition as ButtonDownAnim, restoring child 0 and hiding child
        // 1.
        if (go.name.Equals("ReceiveButton") && SevendayReward_Value.GetInstance().IsCanGetReward_Today)
        {
            go.transform.GetChild(0).gameObject.SetActive(true);
            go.transform.GetChild(1).gameObject.SetActive(false);
            Animation ani = go.transform.GetComponent<Animation>();
            if (ani != null)
            {
                ani.Play("ButtonOnclickUp");
            }
        }
    }

    #region  动态更新
    //日期改变了，使得界面相关数据改变。
    public void NewDayRefresh(int day)
    {
        // Past day 7 the panel closes; otherwise the receive button and every item are refreshed.
        // For example, StartToNowDay 8 closes the panel and 7 refreshes it.
        if (SevendayReward_Value.GetInstance().StartToNowDay > 7)//在首次领取的7日内，7日后。就关闭界面。
        {
            Close_1();
        }
        else
        {
            ShowInit();
            for (int i = 0; i < ui.SevendayRewardContent.childCount; i++)
            {
                // Every content child must carry a SevendayRewardItemBase, or the call below
                // throws on null.
                SevendayRewardItemBase sevendayRewardItem = ui.SevendayRewardContent.GetChild(i).GetComponent<SevendayRewardItemBase>();
                //领取的。可领取的。不可领取的。
                sevendayRewardItem.NewDayRefresh();
            }
        }
    }
    #endregion

    #region  打开7日预览中生物详细信息
    /// <summary>
    /// Spawns the biology information panel on first use and reuses the cached controller while it
    /// exists. A freshly spawned panel is deactivated if it is active. Every call then
    /// re-initializes it with the chosen item and hides the gray background.
    /// </summary>
    public void OpenBioInformation(SevendayRewardItemBase itemBase) 
    {
        if (sdr_BioCont == null)
        {
            Transform trans = MyPoolManager.instance.GetGameObj("SDR_BioRewardInforPanel", ui.SevendayRewardPanel).transform;
            sdr_BioCont = trans.gameObject.AddComponent<SDR_BioRewardInforPanelCont >();
            trans.localPosition = new Vector3(0f, 0f, -200f);

            if (trans.gameObject.activeSelf)
            {
                trans.gameObject.SetActive(false);
            }
        }
        sdr_BioCont.Init(itemBase);
        ui.GrayBackgroundGo.SetActive(false);
    }
    #endregion

    #region  打开7日预览中货币详细信息
    /// <summary>
    /// Uses the same lazy spawn and reuse as OpenBioInformation, with its own cached controller for
    /// the currency information panel.
    /// </summary>
    public void OpenCurrencyInformation(SevendayRewardItemBase itemBase) 
    {
        if (sdr_CurrCont == null)
        {
            Transform trans = MyPoolManager.instance.GetGameObj("SDR_CurrencyRewardInforPanel", ui.SevendayRewardPanel).transform;
            sdr_CurrCont = trans.gameObject.AddComponent<SDR_CurrencyRewardInforPanelCont >();
            trans.localPosition = new Vector3(0f, 0f, -200f);

            if (trans.gameObject.activeSelf)
            {
                trans.gameObject.SetActive(false);
            }
        }
        sdr_CurrCont.Init(itemBase);
        ui.GrayBackgroundGo.SetActive(false);
    }
    #endregion

    public void Failure()
    {
    }
    public void FiniSh(BaseUI ui)
    {
    }

}
