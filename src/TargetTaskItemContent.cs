/*
 * Shows one target-task slot in a list and handles its buttons. UIInit runs first: it stores the
 * slot id, builds the UI wrapper and wires the Receive, Refresh and GoTo buttons. DataInit reads
 * the slot's database row and, when the row holds a task, that task's definition. ShowInit then
 * picks between a countdown view (TaskID -1) and the task view with its rewards and progress. The
 * buttons hand the slot to TargetTaskMgr2018. ReceiveReward and Refresh both ask TargetTaskManager
 * to regenerate the slot and then run DataInit again, so the redraw reads the new row.
 */
using UnityEngine;
using UnityEngine.UI;

public class TargetTaskItemContent : MonoBehaviour
{
    /// <summary>
    /// Key for both dicMyTargetTaskDB and the manager's per-slot data.
    /// </summary>
    public int id;
    public TargetTaskItemUI targetTaskItemUI;

    public MyTargetTaskDB myTargetTaskDB;
    public MyTargetTask myTargetTask;

    /// <summary>
    /// True only while the slot has no task; Update then counts countdown down in seconds.
    /// </summary>
    public bool isCountDown;
    public float countdown;

    UnityEngine.GameObject currentDownGo;
    bool isCanExecuteClickEvent;

    /// <summary>
    /// Full size of the progress bar: 412 wide when complete, 20 high.
    /// </summary>
    Vector2 sliderMaxSizeDelta = new Vector2(412, 20);

    int lastChooseItemIndex = -1;
    int currentChooseItemIndex = -1;

    bool isCanPlayUpAnim = true;

    public void UIInit(int _id)
    {
        id = _id;
        targetTaskItemUI = new TargetTaskItemUI(transform);

        // Child 0 is the button's idle look; the press handlers swap it with child 1.
        targetTaskItemUI.ReceiveButton.transform.GetChild(0).gameObject.SetActive(true);

        targetTaskItemUI.ReceiveButton.onClick.AddListener(ReceiveButton);
        AddDownUpAndExitEvent(targetTaskItemUI.ReceiveButton);

        targetTaskItemUI.RefreshButton.onClick.AddListener(RefreshButton);
        AddDownUpAndExitEvent(targetTaskItemUI.RefreshButton);

        targetTaskItemUI.GoToButton.onClick.AddListener(GoTo);
        AddDownUpAndExitEvent(targetTaskItemUI.GoToButton);

    }

    //更新数据库中该id对应的数据
    public void DataInit()
    {
        // When TaskID is -1, myTargetTask keeps its previous value, but ShowInit does not read it
        // on that path.
        myTargetTaskDB = TargetTask_Value.GetInstance().dicMyTargetTaskDB[id];

        if (myTargetTaskDB.TaskID != -1)
        {
            myTargetTask = MyDictionary.dicMyTargetTask[myTargetTaskDB.TaskID];
        }

        ShowInit();
    }

    void ShowInit()
    {
        if (myTargetTaskDB.TaskID == -1)
        {
            isCountDown = true;
            // countDown is indexed by Id - 1, so row ids start at 1. A negative remainder is
            // clamped to 0 so the display never goes negative.
            countdown = TargetTaskManager.instance.countDown[myTargetTaskDB.Id - 1];

            if (countdown < 0)
            {
                countdown = 0;
            }

            CountDownShow();
        }
        else
        {
            isCountDown = false;
            CountDownFinishShow();
        }
    }

    void CountDownShow()
    {
        targetTaskItemUI.HaveATask.gameObject.SetActive(false);
        targetTaskItemUI.NotHaveTask.gameObject.SetActive(true);
        targetTaskItemUI.SurplusTime.text = (MyTools.CountDown_NoneBlank((int)countdown));
    }

    void CountDownFinishShow()
    {
        targetTaskItemUI.HaveATask.gameObject.SetActive(true);
        targetTaskItemUI.NotHaveTask.gameObject.SetActive(false);

        targetTaskItemUI.TargetTaskIcon.sprite = MyPoolManager.instance.GetSprite(myTargetTask.TargetTaskIconID);
        // The language entry is a format string whose {0} receives TargetNumber.
        targetTaskItemUI.TargetTaskContentText.text = string.Format(MyDictionary.dicLanguageTable[myTargetTask.TaskTargetLangID][MyData.LanguageID], myTargetTask.TargetNumber);

        // Reward slot 1 shows only exp. At zero only its text is reset to "0", and its image keeps
        // whatever it showed before.
        if (myTargetTaskDB.ExpNumber > 0)
        {
            RewardShow(targetTaskItemUI.RewardImage_1, targetTaskItemUI.RewardNumber_1,targetTaskItemUI.AnimRewardImage_1, targetTaskItemUI.AnimRewardNumber_1,3, myTargetTaskDB.ExpNumber);
        }
        else
        {
            targetTaskItemUI.RewardNumber_1.text = "0";
        }
        // Slot 2 shows gold, or diamond only when gold is zero. If both are positive, only gold is
        // displayed, yet ReceiveReward still grants both.
        if (myTargetTaskDB.GoldNumber > 0)
        {
            RewardShow(targetTaskItemUI.RewardImage_2, targetTaskItemUI.RewardNumber_2, targetTaskItemUI.AnimRewardImage_2, targetTaskItemUI.AnimRewardNumber_2, 1, myTargetTaskDB.GoldNumber);
        }
        else if (myTargetTaskDB.DiamondNumber > 0)
        {
            RewardShow(targetTaskItemUI.RewardImage_2, targetTaskItemUI.RewardNumber_2, targetTaskItemUI.AnimRewardImage_2, targetTaskItemUI.AnimRewardNumber_2, 2, myTargetTaskDB.DiamondNumber);
        }
        else
        {
            targetTaskItemUI.RewardNumber_2.text = "0";
        }
        DataBaseRefresh();
    }

    void Update()
    {
        if (Input.touchCount > 1)
        {
            if (isCanPlayUpAnim)
            {
                ButtonUpAnim(currentDownGo);
                isCanPlayUpAnim = false;
            }
            isCanExecuteClickEvent = false;
        }

        if (isCountDown)
        {
            // Display rounds up: 4.3 seconds left shows 5 ((int)4.3 + 1), and below zero it shows
            // 0. Reaching zero does not switch the view; that happens only when DataInit runs
            // again.
            countdown -= Time.deltaTime;

            if (countdown < 0)
            {
                targetTaskItemUI.SurplusTime.text = (MyTools.CountDown_NoneBlank(0));
            }
            else
            {
                targetTaskItemUI.SurplusTime.text = (MyTools.CountDown_NoneBlank((int)countdown + 1));
            }
        }
    }

    #region 按钮事件

    void ReceiveButton()
    {
        if (isCanExecuteClickEvent)
        {
            // 当任务被锁或者还没达成指标时 不给领取
            if (myTargetTaskDB.TaskID == -1 || myTargetTaskDB.TargetIsFinish == 0)
            {
                return;
            }
            // The flag is cleared after the hand-off, so another onClick without a new press is
            // ignored.
            TargetTaskMgr2018.instance.ReceiveReward(this);

            isCanExecuteClickEvent = false;
        }
    }
    void GoTo()
    {
        if (isCanExecuteClickEvent)
        {
            // 如果任务不存在 或者已经达成 则不响应
            if (myTargetTaskDB.TaskID == -1 || myTargetTaskDB.TargetIsFinish == 1)
            {
                return;
            }

            //检查跳转方式
            TargetTaskMgr2018.instance.Check(this);

            isCanExecuteClickEvent = false;
        }
    }

    //领取奖励
    public void ReceiveReward(Transform trans_1,Transform trans_2,Transform trans_3)
    {
        // Reads the stored daily-quest counter and writes it back plus one, e.g. 7 becomes 8, once
        // per claim.
        int cb = SqliteMethodImplementation.GetInstance().GetMyGaEventType_One(GaEventType.Num_DailyQuest);
        SqliteMethodImplementation.GetInstance().UpdateMyGaEventType_One(GaEventType.Num_DailyQuest, ++cb);

        #region 方法2 自己调用方法飞
        // Each currency flies from its own transform; zero amounts return early inside GetReward.
        GetReward(3, myTargetTaskDB.ExpNumber, trans_1);
        GetReward(1, myTargetTaskDB.GoldNumber, trans_2);
        GetReward(2, myTargetTaskDB.DiamondNumber, trans_3);

        #endregion

        // The order matters: the manager rewrites this slot's row first, and DataInit then reads
        // the new row and shows the new task or the countdown.
        TargetTaskManager.instance.RefreshOneTargetTask(id);
        TargetTaskManager.instance.UpdateCurrentFinishedTTNumber();
        DataInit();
    }
    void RefreshButton()
    {
        if (isCanExecuteClickEvent)
        {
            //检查可否刷新，弹出确认刷新窗口
            TargetTaskMgr2018.instance.OpenConfirmRefresh(this);
            isCanExecuteClickEvent = false;
        }
    }

    /// <summary>
    /// Same regenerate-then-redraw step as the end of ReceiveReward, without granting anything.
    /// </summary>
    public void Refresh()
    {
        TargetTaskManager.instance.RefreshOneTargetTask(id);
        DataInit();
    }
    #endregion


    #region 按钮动画
    void ButtonDownEvent(GameObject go)
    {
        // A press while another finger is down is ignored, so no sound, no visuals and no armed
        // click.
        if (Input.touchCount <= 1)
        {
            currentDownGo = go;

            if (!go.name.Equals("GrayBackground"))
            {
                MusicController.instance.PlayPointMusic((int)MusicController.MusicEffectType.Sound_ClickButton);
            }

            ButtonDownAnim(go);

            isCanExecuteClickEvent = true;
            isCanPlayUpAnim = true;
        }
    }

    void ButtonUpEvent(GameObject go)
    {
        if (isCanPlayUpAnim)
        {
            ButtonUpAnim(currentDownGo);
            isCanPlayUpAnim = false;
        }
    }

    /// <summary>
    /// Leaving the button restores its look and cancels the click, but only if the release
    /// animation has not already played.
    /// </summary>
    void ButtonExitEvent(GameObject go)
    {
        if (isCanPlayUpAnim)
        {
            ButtonUpAnim(currentDownGo);
            isCanPlayUpAnim = false;

            isCanExecuteClickEvent = false;
        }
    }


    void AddDownUpAndExitEvent(Button button)
    {
        EventTriggerListener.Get(button.gameObject).onDown = ButtonDownEvent;
        EventTriggerListener.Get(button.gameObject).onUp = ButtonUpEvent;
        EventTriggerListener.Get(button.gameObject).onExit = ButtonExitEvent;
    }


    void ButtonDownAnim(GameObject go)
    {
        if (go.name.Equals("GrayBackground") || go.name.Equals("CloseButton"))
        {
            return;
        }

        // Only Receive and GoTo have the two-child pressed look; Refresh can only get the
        // Animation clip.
        if (go.name.Equals("ReceiveButton") || go.name.Equals("GoToButton"))
        {
            go.transform.GetChild(0).gameObject.SetActive(false);
            go.transform.GetChild(1).gameObject.SetActive(true);
        }

        if (go.transform.GetComponent<Animation>() != null)
        {
            go.transform.GetComponent<Animation>().Play("ButtonOnclickDown");
        }
    }

    void ButtonUpAnim(GameObject go)
    {
        if (go == null)
        {
            return;
        }
        if (go.name.Equals("GrayBackground") || go.name.Equals("CloseButton"))
        {
            return;
        }

        if (go.name.Equals("ReceiveButton") || go.name.Equals("GoToButton"))
        {
            go.transform.GetChild(0).gameObject.SetActive(true);
            go.transform.GetChild(1).gameObject.SetActive(false);
        }

        if (go.transform.GetComponent<Animation>() != null)
        {
            go.transform.GetComponent<Animation>().Play("ButtonOnclickUp");
        }
    }

    #endregion

    /// <summary>
    /// 改变奖励和动画奖励的图片与文本
    /// </summary>
    /// <param name="rewardImage">需要改变的奖励图片</param>
    /// <param name="rewardText">需要改变的奖励文本</param>
    /// <param name="animRewardImage">需要改变的奖励动画图片</param>
    /// <param name="animRewardNumber">需要改变的奖励动画文本</param>
    /// <param name="rewardType">奖励类型id 1 金币 2 钻石 3 经验</param>
    /// <param name="rewardNumber">奖励数量</param>
    void RewardShow(UnityEngine.UI.Image rewardImage, UnityEngine.UI.Text rewardText, UnityEngine.UI.Image animRewardImage, UnityEngine.UI.Text animRewardNumber,int rewardType, int rewardNumber)
    {
        // rewardType is a currency id used as the dictionary key; both the static and the animated
        // copies get the same sprite and number.
        MyCurrency mc = MyDictionary.dicMyCurrency[rewardType];

        rewardImage.sprite = MyPoolManager.instance.GetSprite(mc.PicID);
        rewardText.text = rewardNumber.ToString();

        animRewardImage.sprite = MyPoolManager.instance.GetSprite(mc.PicID);
        animRewardNumber.text = rewardNumber.ToString();
    }

    //刷新显示完成度和进度条
    public void DataBaseRefresh()
    {
        // Rereads the row so progress reflects the latest stored counts, even when called on its
        // own.
        myTargetTaskDB = TargetTask_Value.GetInstance().dicMyTargetTaskDB[id];

        // Shows finished over required, e.g. "3/10".
        targetTaskItemUI.TaskSchedule.text = "" + myTargetTaskDB.CurrentFinishNum + "/" + myTargetTaskDB.DemandNum;

        float num = (float)myTargetTaskDB.CurrentFinishNum / (float)myTargetTaskDB.DemandNum;
        // 3/10 gives 0.3; an overshoot such as 12/10 is clamped to a full bar.
        num = Mathf.Clamp(num, 0f, 1f);
        Vector2 vec2 = MyTools.ChangeSlider(sliderMaxSizeDelta, num, 20f, 0.4f);
        targetTaskItemUI.SliderRect.sizeDelta = vec2;

        // A finished target shows only Receive; otherwise GoTo and Refresh show and Receive is
        // hidden.
        if (myTargetTaskDB.TargetIsFinish == 1)
        {
            targetTaskItemUI.ReceiveButton.gameObject.SetActive(true);
            targetTaskItemUI.GoToButton.gameObject.SetActive(false);
            targetTaskItemUI.RefreshButton.gameObject.gameObject.SetActive(false);
        }
        else
        {
            targetTaskItemUI.ReceiveButton.gameObject.SetActive(false);
            targetTaskItemUI.GoToButton.gameObject.SetActive(true);
            targetTaskItemUI.RefreshButton.gameObject.gameObject.SetActive(true);
        }
    }


    //获取奖励
    void GetReward(int rewardType,int rewardNumber,Transform parent)
    {
        // A zero amount grants nothing and launches no flight.
        if (rewardNumber==0)
        {
            return;
        }
        MyCurrency mc = MyDictionary.dicMyCurrency[rewardType];
        // Switches on the looked-up currency's own id. Ids 1–3 grant and fly, ids 4–7 change
        // tickets keyed by rewardType, and id 8 adds friendship. Ids 4–8 fly nothing, and any
        // other id does nothing.
        switch (mc.Id)
        {
            case 1:

                MyGDEController.ChangeGoldNotSynchronize(rewardNumber);
                MyTools.PickThing(parent, rewardNumber, FlyType.gold, true);

                break;
            case 2:

                MyGDEController.ChangeDiamondNotSynchronize(rewardNumber);
                MyTools.PickThing(parent, rewardNumber, FlyType.diamond, true);

                break;
            case 3:

                MyGDEController.ExpUp( rewardNumber);
                MyTools.PickThing(parent, rewardNumber, FlyType.exp, true);

                break;
            case 4:
            case 5:
            case 6:
            case 7:

                MyGDEController.ChangTicket(rewardType,rewardNumber);

                break;
            case 8:

                MyData.player.Friendship += rewardNumber;
                MyGDEController.ChangeFriendShip();

                break;
        }
    }

}
