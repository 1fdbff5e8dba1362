/*
 * Detects day, week and month rollovers and resets daily data when they happen. InitDate compares
 * the stored onLine timestamp with now, runs the matching resets, then starts a countdown in
 * seconds to the next rollover hour, MyData.spanTime; Update counts it down and calls NewDay at
 * zero. Each rollover saves a fresh timestamp, then reports and clears analytics counters. A
 * separate one-second timer increments MyData.GAMETIME, and time spent in the background is
 * subtracted from the countdown on resume.
 */
using System.Timers;
using UnityEngine;


//使用TimeManager.instance.PauseOpenShowInit()函数结果玩家的暂停off-line

/// <summary>
/// 游戏时间管理器
/// </summary>
public class TimeManager : MonoBehaviour
{
    #region 计时器
    /// <summary>
    /// 静态对象
    /// </summary>
    public static TimeManager instance;
    /// <summary>
    /// 上次登陆的时间戳
    /// </summary>
	private long lastTimeStamp;
    /// <summary>
    /// 跨天状态
    /// </summary>
    private bool isOtherDay = false;
    /// <summary>
    /// 剩余时间
    /// </summary>
    public float surplusTime_NewDay = 0;
    /// <summary>
    /// 是否开始计时
    /// </summary>
    public bool isStart = false;
    /// <summary>
    /// 游戏内计时器
    /// </summary>
    private System.Timers.Timer tim;
    #endregion

    #region 后台累积时间计算
    /// <summary>
    /// 后台开始时间
    /// </summary>
    private long pauseStartTime = 0;
    /// <summary>
    /// 后台结束时间
    /// </summary>
    private long pauseEndTime = 0;
    /// <summary>
    /// 后台时间获取
    /// </summary>
    public float backstageTime = 0f;
    /// <summary>
    /// 前后台挂起状态
    /// </summary>
    public bool isHouTai = false;
    #endregion

    /// <summary>
    /// Creates a 1000 ms timer that repeats (AutoReset) and starts at once; it ticks before
    /// InitDate too, but RefreshTime ignores those ticks until isStart is set.
    /// </summary>
    private void Awake()
    {
        //初始化静态对象
        instance = this;
        //计时器构造
        tim = new System.Timers.Timer(1000);
        tim.Elapsed += new ElapsedEventHandler(RefreshTime);
        tim.AutoReset = true;
        tim.Enabled = true;
    }

    /// <summary>
    /// 游戏登录时间检查
    /// </summary>
    public void InitDate()
    {
        lastTimeStamp = MyData.dicMySingleData["onLine"];
        if (!MyTools.IsSameDay(lastTimeStamp))
        {
            isOtherDay = true;
            OtherDay();
        }
        // Week and month changes are checked independently of the day change; any of the three
        // sets isOtherDay, and only then are the timestamp rewritten and the data uploaded.
        if (MyTools.IsOtherWeek(lastTimeStamp)) { isOtherDay = true;OtherWeek(); }
        if (MyTools.IsOtherMonth(lastTimeStamp)) { isOtherDay = true;OtherMonth(); }
        if (isOtherDay) {
            SqliteMethodImplementation.GetInstance().UpdateAssetsNum("onLine", MyTools.GetCurrentTimeStamp());
            UploadingData();
        }
        // The countdown is computed on every call, and isStart is set last, so Update and
        // RefreshTime begin only after the countdown holds a value.
        GetCountDown_Day();
        isStart = true;
    }


    private void Update()
    {
        if (!isStart)
        {
            return;
        }
        // Decrements by frame time; at zero or below, NewDay recomputes the countdown to the next
        // rollover, so NewDay runs once per rollover.
        surplusTime_NewDay -= Time.deltaTime;
        if (surplusTime_NewDay <= 0)
        {
            NewDay();
        }
    }

    /// <summary>
    /// 计算距指定跨天时间的剩余秒数
    /// </summary>
    private void GetCountDown_Day()
    {
        System.DateTime now = System.DateTime.Now;
        int year = now.Year;
        int month = now.Month;
        int day = now.Day;
        int hour = now.Hour;

        //今天的跨天时间
        System.DateTime gift = new System.DateTime(year, month, day, MyData.spanTime, 0, 0);
        //已过今天的跨天时间
        if (hour >= MyData.spanTime)
            gift = gift.AddDays(1);

        // With spanTime 5, at 14:30 the target is tomorrow 05:00, giving 52200 seconds; at 03:00
        // it is today 05:00, giving 7200. Duration keeps the span non-negative, and new DateTime
        // throws if spanTime is outside 0 to 23.
        System.TimeSpan ts2 = gift.Subtract(now).Duration();
        surplusTime_NewDay = System.Convert.ToSingle(ts2.TotalSeconds);
    }

	/// <summary>
	///  跨天处理
	/// </summary>
	void NewDay()
	{
        // Runs when the countdown ends, so now is just past the rollover hour; weekly resets run
        // on Mondays and monthly ones on the first day of the month.
        System.DateTime now = System.DateTime.Now;
        OtherDay();
        if (now.DayOfWeek == System.DayOfWeek.Monday)
        {
            OtherWeek();
        }
        if (now.Day == 1)
        {
            OtherMonth();
        }
        // Saving the new timestamp means that InitDate on the next launch compares against this
        // rollover and does not repeat these resets.
        SqliteMethodImplementation.GetInstance().UpdateAssetsNum("onLine", MyTools.GetCurrentTimeStamp());
        UploadingData();
        GetCountDown_Day();
    }

    /// <summary>
    /// 新的一天
    /// </summary>
	private void OtherDay()
	{
        //重置每日互动状态
		SqliteMethodImplementation.GetInstance().FriendInteractionInit();
        //重置每日赠送状态
		SqliteMethodImplementation.GetInstance().FriendFlagInit();
        //重置超级奖励总达成次数
        SqliteMethodImplementation.GetInstance().ClearTTSuperGift_TotleFinishNum();
        
		// The database flags are reset first, and the live managers are told only if they exist,
		// so the stored resets happen even when those managers are not loaded.
		if(TargetTaskManager.instance!=null){ TargetTaskManager.instance.UpdateTTSuperGift_TotalFinishNum();}
        if(SevendayRewardManager.instance!=null){ SevendayRewardManager.instance.NewDay();}
    }

    /// <summary>
    /// 新的一周
    /// </summary>
    private void OtherWeek()
    {
        SqliteMethodImplementation.GetInstance().UpdateWeekIsGet(0);
        SqliteMethodImplementation.GetInstance().UpdateWeekLike(0);
    }

    /// <summary>
    /// 新的月份
    /// </summary>
    private void OtherMonth()
	{
    }

    /// <summary>
    /// For each counter, the value is read, sent through ShowModule.Instance.Event as text, then
    /// set to 0; reading before resetting means a count is reported before it is cleared. The
    /// player's gold is sent last and is not reset.
    /// </summary>
    void UploadingData()
    {
        int num = SqliteMethodImplementation.GetInstance().GetMyGaEventType_One(GaEventType.Num_BpUpgraded);
        ShowModule.Instance.Event(GaEventType.Num_BpUpgraded, num.ToString());
        SqliteMethodImplementation.GetInstance().UpdateMyGaEventType_One(GaEventType.Num_BpUpgraded, 0);

        int num2 = SqliteMethodImplementation.GetInstance().GetMyGaEventType_One(GaEventType.Num_DailyEggs);
        ShowModule.Instance.Event(GaEventType.Num_DailyEggs, num2.ToString());
        SqliteMethodImplementation.GetInstance().UpdateMyGaEventType_One(GaEventType.Num_DailyEggs, 0);

        int num3 = SqliteMethodImplementation.GetInstance().GetMyGaEventType_One(GaEventType.Num_DailyQuest);
        ShowModule.Instance.Event(GaEventType.Num_DailyQuest, num3.ToString());
        SqliteMethodImplementation.GetInstance().UpdateMyGaEventType_One(GaEventType.Num_DailyQuest, 0);

        int num4 = SqliteMethodImplementation.GetInstance().GetMyGaEventType_One(GaEventType.Num_OpenApp);
        ShowModule.Instance.Event(GaEventType.Num_OpenApp, num4.ToString());
        SqliteMethodImplementation.GetInstance().UpdateMyGaEventType_One(GaEventType.Num_OpenApp, 0);

        int num5 = SqliteMethodImplementation.GetInstance().GetMyGaEventType_One(GaEventType.Time_DailyPlay);
        ShowModule.Instance.Event(GaEventType.Time_DailyPlay, num5.ToString());
        SqliteMethodImplementation.GetInstance().UpdateMyGaEventType_One(GaEventType.Time_DailyPlay, 0);

        int num6 = SqliteMethodImplementation.GetInstance().GetMyGaEventType_One(GaEventType.Num_EggPool1);
        ShowModule.Instance.Event(GaEventType.Num_EggPool1, num6.ToString());
        SqliteMethodImplementation.GetInstance().UpdateMyGaEventType_One(GaEventType.Num_EggPool1, 0);

        int num7 = SqliteMethodImplementation.GetInstance().GetMyGaEventType_One(GaEventType.Num_EggPool2);
        ShowModule.Instance.Event(GaEventType.Num_EggPool2, num7.ToString());
        SqliteMethodImplementation.GetInstance().UpdateMyGaEventType_One(GaEventType.Num_EggPool2, 0);

        int num8 = SqliteMethodImplementation.GetInstance().GetMyGaEventType_One(GaEventType.Num_EggPool3);
        ShowModule.Instance.Event(GaEventType.Num_EggPool3, num8.ToString());
        SqliteMethodImplementation.GetInstance().UpdateMyGaEventType_One(GaEventType.Num_EggPool3, 0);

        int num9 = SqliteMethodImplementation.GetInstance().GetMyGaEventType_One(GaEventType.Num_EggPool4);
        ShowModule.Instance.Event(GaEventType.Num_EggPool4, num9.ToString());
        SqliteMethodImplementation.GetInstance().UpdateMyGaEventType_One(GaEventType.Num_EggPool4, 0);

        ShowModule.Instance.Event(GaEventType.UserMoneyData, MyData.player.Gold.ToString());
    }

    /// <summary>
    /// 每秒游戏内时间更新
    /// </summary>
    /// <param name="source"></param>
    /// <param name="e"></param>
    private void RefreshTime(object source, ElapsedEventArgs e)
    {
        if (!isStart)
        {
            return;
        }
        // System.Timers.Timer raises Elapsed on a thread-pool thread, not on Unity's main thread.
        MyData.GAMETIME++;
    }

    /// <summary>
    /// Stops the timer; Awake runs once per instance, so re-enabling this component does not
    /// restart the timer, and GAMETIME stops advancing.
    /// </summary>
    private void OnDisable()
    {
        //游戏停止时销毁计时器
        tim.Stop();
        tim.Enabled = false;
        print("Time OnDisable");
    }

    private void OnApplicationPause(bool isPause)
    {
        //当游戏应用程序暂停或者取消暂停时进行
        if (isPause)  //true为暂停状态，false为恢复状态
        {
            pauseStartTime = MyTools.GetCurrentTimeStamp();
        }
        else
        {
            pauseEndTime = MyTools.GetCurrentTimeStamp();
            // A pauseStartTime of 0 means no pause was recorded, which gives 0, and a negative gap
            // is clamped to 0; Convert.ToInt32 throws OverflowException if the gap is beyond int
            // range.
            backstageTime = pauseStartTime == 0 ? 0 : System.Convert.ToInt32( pauseEndTime - pauseStartTime);
            if (backstageTime < 0) { backstageTime = 0; }
            PauseOpenShowInit();
			Debug.Log("TimeManager.OnApplicationPause(后转前) pauseEndTime = " + pauseEndTime);
		}
    }

    /// <summary>
    /// 前后台后台时间补偿
    /// </summary>
    public void PauseOpenShowInit()
    {
        // The background gap is subtracted once and then cleared, so a second call has no effect;
        // if the countdown drops to zero or below, Update runs NewDay on its next frame once
        // isStart is set.
        surplusTime_NewDay -= backstageTime;
        backstageTime = 0;
	}
}
