/*
 * Runs one super gift button on the target task screen. Init binds it to its reward list, hooks
 * the pointer and click handlers, lays out the reward hint and calls RefreshShow. RefreshShow
 * derives state from the saved receive flag and the finished task count, and that state gates both
 * the click and the hint popup. A single-touch press arms isCanExecuteClickEvent. Pointer exit
 * before release, or a second touch in Update, disarms it. ReceiveSuperGift forwards to
 * OpenSuperGift only while the click is armed and state is 2. GetReward then grants the tickets.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class TTSuperGiftItemContent : MonoBehaviour
{
    public int itemID;
    public int state = 1; //超级奖励的状态（1表示未完成 2表示可领取 3表示超级奖励已经领取）
    /// <summary>
    /// 上一个选择的卷子块的索引
    /// </summary>
    int lastChooseItemIndex = -1;
    /// <summary>
    /// 当前选择的卷子块的索引
    /// </summary>
    int currentChooseItemIndex = -1;

    public TT_SuperGiftButtonItemUI ui;
    public List<MyTTSuperGift> listMyTTSuperGift;

    bool isCanPlayUpAnim = true; //该状态是为了当你按下按钮后，当你出来了后，播一次播放抬起动画(不然的话，当你按下按钮后在抬起时，会已经进自动移除UI了，再播放会移除不掉UI界面)

    bool isCanPlayHideAnim; //该状态是为了当自动弹出时，不播放隐藏动画

    /// <summary>
    /// Object pressed last. Release, exit and Update animate this rather than the object they
    /// receive, and it stays null until the first press.
    /// </summary>
    GameObject currentDownGo;

    bool isCanExecuteClickEvent; //该状态位是为了发射按下事件后，出了panel，下次又按钮了，导致不会误触发而增加的bool变
    /// <summary>
    /// Run once before use: ui must exist before the listener, the pointer handlers and ShowInit,
    /// since all of them read it. itemID picks both the reward list and, in RefreshShow, which
    /// receive flag and task threshold apply.
    /// </summary>
    public void Init(int _itemID)
    {
        itemID = _itemID;//0,1,2,3
        listMyTTSuperGift = TargetTask_Value.GetInstance().dicMyTTSuperGift[itemID];
        ui = new TT_SuperGiftButtonItemUI(this.transform);

        ui.TT_SuperGiftButton.onClick.AddListener(ReceiveSuperGift);

        AddDownUpAndExitEvent(ui.TT_SuperGiftButton);

        ShowInit();
    }


    void ShowInit()
    {
        // Exactly one reward uses the 330-wide panel and hides the second entry. Any other count
        // is laid out as two entries reading indices 0 and 1, so the list then needs at least two
        // items. A third entry would be granted by GetReward but not shown here.
        if (listMyTTSuperGift.Count == 1)
        {
            ui.Background.sizeDelta = new Vector2(330f, 210f);
            ui.TicketNumber_1.gameObject.SetActive(true);
            // Hiding the number text also hides its icon, because TicketImage_1 and TicketImage_2
            // are children of the number texts.
            ui.TicketNumber_2.gameObject.SetActive(false);

            ui.TicketNumber_1.transform.localPosition = new Vector3(46f, -24, 0f);

            ui.TicketNumber_1.text = "x" + listMyTTSuperGift[0].ticketNumber;

            ui.TicketImage_1.sprite = MyTools.GetSprite_Type_ID("currency", listMyTTSuperGift[0].ticketID);

            // Only item 3 moves its hint left: 25 units here, 55 in the two-entry case. The shift
            // is relative to the current position, so calling ShowInit again would move it again;
            // within this class only Init calls it.
            if (itemID == 3)
            {
                ui.TopHint.transform.localPosition = ui.TopHint.transform.localPosition - new Vector3(25f, 0, 0);
            }
        }
        else
        {
            ui.Background.sizeDelta = new Vector2(430f, 210f);
            ui.TicketNumber_1.gameObject.SetActive(true);
            ui.TicketNumber_2.gameObject.SetActive(true);


            ui.TicketNumber_1.transform.localPosition = new Vector3(-40f, -24, 0f);
            ui.TicketNumber_2.transform.localPosition = new Vector3(155f, -24f, 0f);

            ui.TicketNumber_1.text = "x" + listMyTTSuperGift[0].ticketNumber;

            ui.TicketImage_1.sprite = MyTools.GetSprite_Type_ID("currency", listMyTTSuperGift[0].ticketID);


            ui.TicketNumber_2.text = "x" + listMyTTSuperGift[1].ticketNumber;

            ui.TicketImage_2.sprite = MyTools.GetSprite_Type_ID("currency", listMyTTSuperGift[1].ticketID);


            if (itemID == 3)
            {
                ui.TopHint.transform.localPosition = ui.TopHint.transform.localPosition - new Vector3(55f, 0, 0);
            }
        }

        RefreshShow();
    }

    /// <summary>
    /// 刷新界面显示 和 加载数据
    /// </summary>
    public void RefreshShow()
    {
        // state is reset and every state object hidden first, so exactly one of SuperGift_State1
        // to 3 ends up active. A receive flag of 1 wins over the count. Otherwise itemID 0 to 3
        // becomes claimable at 3, 6, 9 or 12 finished tasks. Example: 7 finished and nothing
        // received gives state 2 for items 0 and 1, and state 1 for items 2 and 3.
        state = 1;

        // This also closes TopHint, which HideTicketHint leaves open while state is 2.
        HideChild();

        if (itemID == 0)
        {
            if (TargetTask_Value.GetInstance().myTargetTaskSuperGiftDB.tt_SuperGiftIsReceive_1 == 1)
            {
                state = 3;
            }
            else
            {
                if (TargetTask_Value.GetInstance().myTargetTaskSuperGiftDB.tt_currentFinishTaskNum >= 3)
                {
                    state = 2;
                }
                else
                {
                    state = 1;
                }
            }
        }
        else if (itemID == 1)
        {//金色
            if (TargetTask_Value.GetInstance().myTargetTaskSuperGiftDB.tt_SuperGiftIsReceive_2 == 1)
            {
                state = 3;
            }
            else
            {
                if (TargetTask_Value.GetInstance().myTargetTaskSuperGiftDB.tt_currentFinishTaskNum >= 6)
                {
                    state = 2;
                }
                else
                {
                    state = 1;
                }
            }
        }
        else if (itemID == 2)
        {//白金色
            if (TargetTask_Value.GetInstance().myTargetTaskSuperGiftDB.tt_SuperGiftIsReceive_3 == 1)
            {
                state = 3;
            }
            else
            {
                if (TargetTask_Value.GetInstance().myTargetTaskSuperGiftDB.tt_currentFinishTaskNum >= 9)
                {
                    state = 2;
                }
                else
                {
                    state = 1;
                }
            }
        }
        else
        {//钻石
            // Every itemID other than 0, 1 or 2 lands here.
            if (TargetTask_Value.GetInstance().myTargetTaskSuperGiftDB.tt_SuperGiftIsReceive_4 == 1)
            {
                state = 3;
            }
            else
            {
                if (TargetTask_Value.GetInstance().myTargetTaskSuperGiftDB.tt_currentFinishTaskNum >= 12)
                {
                    state = 2;
                }
                else
                {
                    state = 1;
                }
            }
        }

        // State 2 also turns on Light, and state 3 the received label. The title comes from the
        // language table for the current MyData.LanguageID.
        switch (state)
        {
            case 1:
                ui.SuperGift_State1.SetActive(true);
                ui.Title.text = MyDictionary.dicLanguageTable["TarT_TopHintText_2"][MyData.LanguageID];
                break;
            case 2:
                ui.SuperGift_State2.SetActive(true);
                ui.Light.SetActive(true);
                ui.Title.text = MyDictionary.dicLanguageTable["TarT_TopHintText_1"][MyData.LanguageID];
                break;
            case 3:
                ui.SuperGift_State3.SetActive(true);
                ui.TarT_Received.SetActive(true);
                ui.Title.text = MyDictionary.dicLanguageTable["TarT_Received"][MyData.LanguageID];
                break;
        }
    }

    /// <summary>
    /// 隐藏状态
    /// </summary>
    void HideChild()
    {
        if (ui.Light.activeSelf)
        {
            ui.Light.SetActive(false);
        }
        if (ui.SuperGift_State1.activeSelf)
        {
            ui.SuperGift_State1.SetActive(false);
        }
        if (ui.SuperGift_State2.activeSelf)
        {
            ui.SuperGift_State2.SetActive(false);
        }
        if (ui.SuperGift_State3.activeSelf)
        {
            ui.SuperGift_State3.SetActive(false);
        }
        if (ui.TarT_Received.activeSelf)
        {
            ui.TarT_Received.SetActive(false);
        }
        if (ui.TopHint.activeSelf)
        {
            ui.TopHint.SetActive(false);
        }
    }

    //---------------------------控制按钮事件--------------------------
    #region 控制按钮事件

    /// <summary>
    /// 是为了解决多次点击导致的遮罩不更新
    /// </summary>
    void Update()
    {
        // A second finger cancels the press. The pressed object gets its release animation once,
        // and the click is disarmed so the Button's onClick does nothing. If nothing was pressed
        // yet, currentDownGo is null and ButtonUpAnim returns early.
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

    public void ReceiveSuperGift()
    {
        // Runs as the Button's onClick. It acts only if a press armed it, and it disarms the flag
        // either way, so one press forwards at most once; in states 1 and 3 the click is simply
        // swallowed.
        if (isCanExecuteClickEvent)
        {
            if (state == 2)
            {
                TargetTaskMgr2018.instance.OpenSuperGift(this);
            }
            isCanExecuteClickEvent = false;
        }
    }


    /// <summary>
    /// 按下事件
    /// </summary>
    /// <param name="go">Go.</param>
    void ButtonDownEvent(GameObject go)
    {
        // Presses made while several fingers are down are ignored and leave both flags unchanged.
        if (Input.touchCount <= 1)
        {
            currentDownGo = go;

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
    /// 抬起事件
    /// </summary>
    /// <param name="go">Go.</param>
    void ButtonUpEvent(GameObject go)
    {
        // Release only animates and leaves the click armed for onClick. Because isCanPlayUpAnim is
        // now false, a later exit no longer disarms the click.
        if (isCanPlayUpAnim)
        {
            ButtonUpAnim(currentDownGo);
            isCanPlayUpAnim = false;
        }
    }

    /// <summary>
    /// 移除事件
    /// </summary>
    /// <param name="go">Go.</param>
    void ButtonExitEvent(GameObject go)
    {
        // Leaving before release plays the release animation and disarms the click, so dragging
        // off the button opens nothing. After a release this does nothing.
        if (isCanPlayUpAnim)
        {
            ButtonUpAnim(currentDownGo);
            isCanPlayUpAnim = false;
            isCanExecuteClickEvent = false;
        }
    }


    /// <summary>
    /// 给按钮添加按下和抬起事件
    /// </summary>
    /// <param name="button">Button.</param>
    void AddDownUpAndExitEvent(Button button)
    {
        EventTriggerListener.Get(button.gameObject).onDown = ButtonDownEvent;
        EventTriggerListener.Get(button.gameObject).onUp = ButtonUpEvent;
        EventTriggerListener.Get(button.gameObject).onExit = ButtonExitEvent;
    }

    /// <summary>
    /// 按下时候的动画
    /// </summary>
    void ButtonDownAnim(GameObject go)
    {
        if (go == null)
        {
            return;
        }
        Animation anim = go.transform.GetComponent<Animation>();
        if (anim != null)
        {
            anim.Play("ButtonOnclickDown");
        }

        // Only the object named TT_SuperGiftButton opens the reward hint; any other object just
        // plays its Animation if it has one.
        if (go.name.Equals("TT_SuperGiftButton"))
        {
            ShowTicketHint();
        }
    }

    void ShowTicketHint()
    {
        // A claimable item shows no hint. StopAllCoroutines cancels any pending ieHide, which
        // would otherwise switch off the hint shown now, and restarts the ie timer.
        if (state == 2)
        {
            return;
        }
        StopAllCoroutines();
        ui.TopHint.SetActive(true);
        ui.TopHintAnim.Play("InforPromptTopShow");
        StartCoroutine(ie());
    }

    IEnumerator ie()
    {
        // Once this runs, the next release plays the hide animation instead of switching the hint
        // off at once.
        yield return new WaitForSeconds(0.15f);
        isCanPlayHideAnim = true;
    }

    /// <summary>
    /// 抬起时候的动画
    /// </summary>
    void ButtonUpAnim(GameObject go)
    {
        if (go == null)
        {
            return;
        }
        Animation anim = go.transform.GetComponent<Animation>();
        if (anim != null)
        {
            anim.Play("ButtonOnclickUp");
        }

        if (go.name.Equals("TT_SuperGiftButton"))
        {
            HideTicketHint();
        }
    }

    void HideTicketHint()
    {
        if (state == 2)
        {
            return;
        }
        // If ie has not yet set the flag, the hint switches off immediately. Otherwise
        // InforPromptTopHide plays, and ieHide deactivates TopHint 0.15 seconds later.
        if (!isCanPlayHideAnim)
        {
            ui.TopHint.SetActive(false);
        }
        else
        {
            ui.TopHintAnim.Play("InforPromptTopHide");
            StartCoroutine(ieHide());
        }
        isCanPlayHideAnim = false;
    }

    IEnumerator ieHide()
    {
        yield return new WaitForSeconds(0.15f);
        ui.TopHint.SetActive(false);
    }

    #endregion

    /// <summary>
    /// Grants each listed ticket in order, passes itemID to UpdateTTSuperGiftID, starts the gift
    /// animation with the same list and logs ClaimBigReward with 1. It neither checks state nor
    /// calls RefreshShow.
    /// </summary>
    public void GetReward()
    {
        for (int i = 0; i < listMyTTSuperGift.Count; i++)
        {
            MyGDEController.ChangTicket(listMyTTSuperGift[i].ticketID, listMyTTSuperGift[i].ticketNumber);
        }

        TargetTaskManager.instance.UpdateTTSuperGiftID(itemID);
        TargetTaskMgr2018.instance.ShowGetGiftAnim(listMyTTSuperGift);

        MyTools.SaveDataBase_Achievement(AchievementType.ClaimBigReward.ToString(), 1, 0, 0);
    }
}
