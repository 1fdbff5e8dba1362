/*
 * Owns the seven-day reward state. On Awake it loads or creates the stored record, works out the
 * current day from the start time, shows or hides the entry button, decides whether today can be
 * claimed and expires unclaimed past days. It may then open the panel. All results live in the
 * SevendayReward_Value singleton, which the day tiles read. NewDay advances the day at runtime,
 * ReceiveCallBack records a claim, and ResetDataBase, triggered by a GameSwitch flag or
 * FinishBeginnerOpenPanel, restarts the week from now.
 */
using UnityEngine;
using System;

/// <summary>
/// 七天奖励管理脚本
/// </summary>
public class SevendayRewardManager : MonoBehaviour
{
    public static SevendayRewardManager instance;
    public GameObject sevendayRewardButtonGo;

    bool isLessSevenDay;

    /// <summary>
    /// Day index computed by JudgeDays, from 1 to 8, where 8 means the week is over.
    /// </summary>
    public int currentDay;

    void Awake()
    {
        instance = this;
        sevendayRewardButtonGo = MainInterfaceNew.Instance.sevendayRewardButton.gameObject;
        DataInit();
        // The panel opens automatically when today is claimable, unless
        // BeginnerGuidanceManager2018 exists and IsEventBeginner(65) returns true. In that case
        // FinishBeginnerOpenPanel does the opening later.
        if (BeginnerGuidanceManager2018.instance == null || !BeginnerGuidanceManager2018.instance.IsEventBeginner(65))
        {
            if (SevendayReward_Value.GetInstance().IsCanGetReward_Today)
            {
                MainInterfaceNew.Instance.GoSevendayReward();
            }
        }
    }

    void DataInit()
    {
        // A null result means no record is stored yet, and the branch below creates one with all
        // seven days Unreceived.
        SevendayReward_Value.GetInstance().sevendayRewardDB = SqliteMethodImplementation.GetInstance().GetSevendayReward();
        if (SevendayReward_Value.GetInstance().sevendayRewardDB == null)
        {
            SevendayRewardDB SevendayRewardDB = new SevendayRewardDB();
            SevendayRewardDB.Id = 3001;
            SevendayRewardDB.StartTimeStamp = MyTools.GetCurrentTimeStamp();
            for (int i = 1; i <= 7; i++)
            {
                SevendayRewardDB.DicEveryDayState.Add(i, SevendayRewardState.Unreceived);
            }
            SqliteMethodImplementation.GetInstance().AddSevendayReward(SevendayRewardDB);
            // Re-read after the insert so the singleton holds the record exactly as stored.
            SevendayReward_Value.GetInstance().sevendayRewardDB = SqliteMethodImplementation.GetInstance().GetSevendayReward();
        }
        // The record's Id selects the reward table, and its DicReward maps each day to a reward
        // row used by CannotReceivedSaveBiology.
        SevendayReward_Value.GetInstance().mySevendayReward = MyDictionary.dicMySevendayReward[SevendayReward_Value.GetInstance().sevendayRewardDB.Id];
        // JudgeDays must run first, because the next three steps all read StartToNowDay.
        // JudgeIsCanGetReward_Today may run before the expiry pass since that pass only changes
        // days before today.
        JudgeDays();
        JudgeShow();

        JudgeIsCanGetReward_Today();

        //刷新数据库中之前未领取的日期状态
        JudgeDataBaseDayStateInit();
    }

    /// <summary>
    /// Polls the GameSwitch flag each frame and clears it after one reset, so each request resets
    /// only once.
    /// </summary>
    private void Update()
    {
        //判断是否要重置
        if (GameSwitch.instance.isResetSevendayReward)
        {
            ResetDataBase();
            GameSwitch.instance.isResetSevendayReward = false;
        }
    }

    /// <summary>
    /// 重置数据库
    /// </summary>
    void ResetDataBase()
    {
        // Builds a fresh record with the same Id and a start time of now, overwrites the stored
        // one, then reruns DataInit so every derived value follows the new start.
        SevendayRewardDB SevendayRewardDB = new SevendayRewardDB();
        SevendayRewardDB.Id = 3001;
        SevendayRewardDB.StartTimeStamp = MyTools.GetCurrentTimeStamp();
        for (int i = 1; i <= 7; i++)
        {
            SevendayRewardDB.DicEveryDayState.Add(i, SevendayRewardState.Unreceived);
        }
        SqliteMethodImplementation.GetInstance().UpdateSevendayReward(SevendayRewardDB);
        DataInit();
    }

    //判断开游戏时，所属的天数
    void JudgeDays()
    {
        long startTimeStamp = SevendayReward_Value.GetInstance().sevendayRewardDB.StartTimeStamp;

        DateTime startDate = MyTools.GetDateTime(startTimeStamp.ToString());
        // First day boundary at hour spanTime on the start date. If the start was at or after that
        // hour, the boundary moves to the next day.
        DateTime newDate = new DateTime(startDate.Year, startDate.Month, startDate.Day, MyData.spanTime, 0, 0);

        //获得刷新时间
        if (startDate.Hour >= MyData.spanTime)
        {
            newDate = newDate.AddDays(1);
        }

        currentDay = 1;

        long newTimeStamp = MyTools.GetOneTimeStamp(newDate);
        long currentTimeStamp = MyTools.GetCurrentTimeStamp();

        // Counts the boundaries already passed, capped at day 8. With spanTime 5 and a start at
        // 10:00 on the 3rd, the first boundary is 05:00 on the 4th. At 06:00 on the 5th, the
        // boundaries on the 4th and 5th have both passed, giving day 3.
        while (currentDay < 8 && newTimeStamp < currentTimeStamp)
        {
            currentDay++;
            newDate = newDate.AddDays(1);
            newTimeStamp = MyTools.GetOneTimeStamp(newDate);
        }
        SevendayReward_Value.GetInstance().StartToNowDay = currentDay;
    }

    void JudgeShow()
    {
        // Day 8 hides the entry button; days 1 to 7 show it.
        if (SevendayReward_Value.GetInstance().StartToNowDay > 7)
        {
            //活动结束则隐藏
            isLessSevenDay = false;
            sevendayRewardButtonGo.SetActive(false);
        }
        else
        {
            //活动没结束则显示
            isLessSevenDay = true;
            sevendayRewardButtonGo.SetActive(true);
        }
    }

    void JudgeIsCanGetReward_Today()
    {
        // This guard is needed because DicEveryDayState only holds days 1 to 7, so looking up day
        // 8 would fail.
        if (SevendayReward_Value.GetInstance().StartToNowDay > 7)
        {
            //如果到了第八天了那么永远返回假
            SevendayReward_Value.GetInstance().IsCanGetReward_Today = false;
        }
        else
        {
            var state = SevendayReward_Value.GetInstance().sevendayRewardDB.DicEveryDayState[SevendayReward_Value.GetInstance().StartToNowDay];
            switch (state)
            {
                case SevendayRewardState.Unreceived:
                    SevendayReward_Value.GetInstance().IsCanGetReward_Today = true;
                    break;
                case SevendayRewardState.Received:
                case SevendayRewardState.CannotReceived:
                    SevendayReward_Value.GetInstance().IsCanGetReward_Today = false;
                    break;
            }
        }
    }

    //判断数据库是否有之前没领取的并修改
    void JudgeDataBaseDayStateInit()
    {
        bool isUpdateSql = false;
        if (SevendayReward_Value.GetInstance().StartToNowDay > 1)
        {
            //初始化的时候只要天数大于1就执行
            int theDay = SevendayReward_Value.GetInstance().StartToNowDay > 8 ? 8 : SevendayReward_Value.GetInstance().StartToNowDay;//如果当天大于8那么最多只检查到第七天
            for (int i = 1; i < theDay; i++)
            {
                if (SevendayReward_Value.GetInstance().sevendayRewardDB.DicEveryDayState[i] == SevendayRewardState.Unreceived)
                {
                    //改变这天的状态为过时
                    SevendayReward_Value.GetInstance().sevendayRewardDB.DicEveryDayState[i] = SevendayRewardState.CannotReceived;
                    // An expired day with a biology reward still stores that biology's base parts.
                    CannotReceivedSaveBiology(i);
                    isUpdateSql = true;
                }
            }
        }

        // The store is written once, and only if at least one day changed.
        if (isUpdateSql)
        {
            //更新数据库
            SqliteMethodImplementation.GetInstance().UpdateSevendayReward(SevendayReward_Value.GetInstance().sevendayRewardDB);
        }
    }

    /// <summary>
    /// 不可领取状态只能获取最原始的生物
    /// </summary>
    /// <param name="day_ID"></param>
    void CannotReceivedSaveBiology(int day_ID)
    {
        // Resolves the day's reward row through the reward table's DicReward mapping.
        MySevendayRewardBase MySevendayRewardBase = MyDictionary.dicMySevendayRewardBase[SevendayReward_Value.GetInstance().mySevendayReward.DicReward[day_ID]];
        //判断奖励里面是不是有生物
        if (MySevendayRewardBase.BiologyID > 0)
        {
            int currentBioID = MySevendayRewardBase.BiologyID;
            // Nothing is saved if IsHaveCollectBioID reports the biology already collected.
            bool isAlreadyBio = SqliteMethodImplementation.GetInstance().IsHaveCollectBioID(currentBioID);
            if (!isAlreadyBio)
            {
                //判断当前生物是不是没有解锁过，如果解锁那么必定会有数据
                var myOriginalStyleBiology = MyDictionary.dicMyOriginalStyleBiologyWithID[currentBioID];
                // Each '|'-separated part name is mapped to a drawing ID and inserted; for
                // example, a parts string "a|b" gives two inserts.
                string[] parts = myOriginalStyleBiology.OriginalBiologyPartsID.Split('|');
                for (int i = 0; i < parts.Length; i++)
                {
                    int currentDrawingID = MyDictionary.dicStrToOriginDrawID[parts[i]];
                    SqliteMethodImplementation.GetInstance().InsertDrawingToEggPool(currentDrawingID);//保存素材
                }
            }
        }
    }

    public void NewDay()
    {
        //如果现在是在第八天之前，那么对时间进行累加，同时判断是否可领取
        if (SevendayReward_Value.GetInstance().StartToNowDay <= 7)
        {
            // Only runs while the day is 7 or less, so StartToNowDay never goes past 8.
            SevendayReward_Value.GetInstance().StartToNowDay++;//天数累加

            // Re-running the expiry pass marks yesterday CannotReceived if it was never claimed,
            // before the panel refreshes.
            JudgeDataBaseDayStateInit();

            // Reaching day 8 hides the button and blocks claiming, the same outcome JudgeShow and
            // JudgeIsCanGetReward_Today give at startup.
            if (SevendayReward_Value.GetInstance().StartToNowDay > 7)
            {
                //如果新的一天超过第七天那么隐藏按钮并且不可领取
                isLessSevenDay = false;
                sevendayRewardButtonGo.SetActive(false);
                SevendayReward_Value.GetInstance().IsCanGetReward_Today = false;

            }
            else
            {
                //如果新的一天没达到八天，那么判断可不可领
                var state = SevendayReward_Value.GetInstance().sevendayRewardDB.DicEveryDayState[SevendayReward_Value.GetInstance().StartToNowDay];
                // Only an Unreceived day can be claimed; Received and CannotReceived both give
                // false.
                if (state == SevendayRewardState.Unreceived)
                {
                    SevendayReward_Value.GetInstance().IsCanGetReward_Today = true;
                }
                else
                {
                    SevendayReward_Value.GetInstance().IsCanGetReward_Today = false;
                }
            }


            //新的一天刷新显示
            NewDayRefreshPanel();
        }
    }

    /// <summary>
    /// 领取奖励后置灰回调的方法
    /// </summary>
    public void ReceiveCallBack(int day)
    {
        //修改显示相关数据
        SevendayReward_Value.GetInstance().IsCanGetReward_Today = false;
        // Updates the in-memory state first and then persists the whole record; regraying the tile
        // is left to the tile's own ReceiveCallBack.
        SevendayReward_Value.GetInstance().sevendayRewardDB.DicEveryDayState[day] = SevendayRewardState.Received;
        //保存领取奖励的状态到数据库
        SqliteMethodImplementation.GetInstance().UpdateSevendayReward(SevendayReward_Value.GetInstance().sevendayRewardDB);
    }

    public void NewDayRefreshPanel()
    {
        // The panel is refreshed only while it exists and is open; a closed panel shows fresh
        // state the next time it is laid out.
        if (SevendayRewardPanelMgr.instance != null && SevendayRewardPanelMgr.instance.isOpen)
        {
            SevendayRewardPanelMgr.instance.NewDayRefresh(SevendayReward_Value.GetInstance().StartToNowDay);
        }
    }

    /// <summary>
    /// 完成新手引导后再开启7天奖励界面
    /// </summary>
    public void FinishBeginnerOpenPanel()
    {
        // Restarts the week from now, so day 1 begins when the guidance finishes, and DataInit
        // recomputes IsCanGetReward_Today before the check below.
        ResetDataBase();
        if (SevendayReward_Value.GetInstance().IsCanGetReward_Today)
        {
            MainInterfaceNew.Instance.GoSevendayReward();
        }
    }
}
