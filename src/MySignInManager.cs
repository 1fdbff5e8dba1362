/*
 * Keeps the monthly sign-in record in step with the clock. Awake loads the stored record, creating
 * it if absent, and resets it when its month stamp belongs to another month. It then works out two
 * countdowns: one to the next month start and one to the next daily reset, both at hour
 * MyData.spanTime rather than midnight. Update ticks these down each frame and, when one runs out,
 * rolls the month or reopens signing for the day; time spent paused is subtracted on resume.
 * Results are shared through the SignIn_ValueShow singleton and pushed to SignInMgr2018 whenever
 * its instance exists.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening; 


public class MySignInManager : MonoBehaviour
{
    /// <summary>
    /// Set in Awake; the reward tiles reach SignIn through it.
    /// </summary>
    public static MySignInManager Instance;

    //===========以上，各挡Manager 通用============//

    public double surplusTime_NewMonth;//每个月的剩余时间
    public float surplusTime_NewDay;//每天的剩余时间
    public bool isCanSignIn_ThisDay;//判断今天能否进行签到

    /// <summary>
    /// Whole days left before the next month start, truncated; NewDay lowers it by one between full
    /// recalculations in GetSurplusTime_NewMonth.
    /// </summary>
    public int surplusDays_ThisMonth;
    /// <summary>
    /// Mirrors the record's CurrentIndex; once it reaches 28, Update stops running the daily
    /// countdown.
    /// </summary>
    public int signInDays_ThisMonth;

    /// <summary>
    /// Timestamps taken around a background pause; backstageTime is their difference, clamped at
    /// zero.
    /// </summary>
    long pauseStartTime;
    long pauseEndTime;
    public float backstageTime;

    private void Awake()
    {
        Instance = this;

        SignIn_ValueShow.GetInstance().MySignInDB = SqliteMethodImplementation.GetInstance().GetSignIn();
        // A null record, an Id of 0 or a month stamp of 0 all count as no record, so a fresh one
        // is written before any of its fields are read.
        if (SignIn_ValueShow.GetInstance().MySignInDB == null || SignIn_ValueShow.GetInstance().MySignInDB.Id == 0 ||
            SignIn_ValueShow.GetInstance().MySignInDB.LastTimeStamp_Month == 0)
        {
            SignInDBInit();
        }

        // Must run after the init above, because it reads LastTimeStamp_Month from the loaded
        // record.
        JudgeIsNewMonth();//判断为新月

        GetSurplusTime_NewMonth();
        GetSurplusTime_NewDay();

        // Looked up only after the month check, since a reset can change the record's Id.
        SignIn_ValueShow.GetInstance().MySignIn= MyDictionary.dicMySignIn_ID[SignIn_ValueShow.GetInstance().MySignInDB.Id];
        signInDays_ThisMonth = SignIn_ValueShow.GetInstance().MySignInDB.CurrentIndex;
    }

    /// <summary>
    /// Copies the three local values into the shared SignIn_ValueShow so the UI sees the current
    /// state; every path that changes them ends by calling this.
    /// </summary>
    public void IsPanelUISync()
    {
        SignIn_ValueShow.GetInstance().SignInDays_ThisMonth = signInDays_ThisMonth;
        SignIn_ValueShow.GetInstance().SurplusDays_ThisMonth = surplusDays_ThisMonth;
        SignIn_ValueShow.GetInstance().IsCanSignIn_ThisDay = isCanSignIn_ThisDay;
    }

    void SignInDBInit()
    {
        DateTime nowTime = System.DateTime.Now;
        int newMonth_Year = nowTime.Year;
        int newMonth_Month = nowTime.Month;
        int newMonth_Day = nowTime.Day;
        int newMonth_Hour = nowTime.Hour;

        // Before hour spanTime on the 1st, the previous month still counts as current. On 1
        // January below that hour the month becomes 0, so it wraps to 12 of the previous year.
        if (newMonth_Day == 1 && newMonth_Hour < MyData.spanTime)
        {
            newMonth_Month--;
            if (newMonth_Month<=0)
            {
                newMonth_Month = 12;
                newMonth_Year--;
            }
        }

        int MySignInId = MyDictionary.dicMySignIn_Y_M[newMonth_Year][newMonth_Month].Id;//获取本月一号的 Id
        // Arguments follow AdvanceBuy's order: Id, CurrentIndex, day stamp, month stamp,
        // IsAdvanceBuy. The record starts at index 0, with a fixed constant as day stamp, the
        // current time as month stamp and no advance buy.
        SqliteMethodImplementation.GetInstance().AddSignIn(MySignInId, 0,//CurrentIndex
            1500000000, MyTools.GetCurrentTimeStamp(), 0);
        SignIn_ValueShow.GetInstance().MySignInDB = SqliteMethodImplementation.GetInstance().GetSignIn();
    }

    void JudgeIsNewMonth()//判断为新月
    {
        if (MyTools.IsOtherMonth(SignIn_ValueShow.GetInstance().MySignInDB.LastTimeStamp_Month))
        {
            IsNewMonth_NewMonth();
        }
    }
    /// <summary>
    /// Picks the month the same way as SignInDBInit, but overwrites the existing record instead of
    /// adding one, which clears progress for the new month.
    /// </summary>
    void IsNewMonth_NewMonth()//新的一个月 从 1号 开始
    {
        DateTime nowTime = System.DateTime.Now;
        int newMonth_Year = nowTime.Year;
        int newMonth_Month = nowTime.Month;
        int newMonth_Day = nowTime.Day;
        int newMonth_Hour = nowTime.Hour;

        if (newMonth_Day == 1 && newMonth_Hour < MyData.spanTime)
        {
            newMonth_Month--;
            if (newMonth_Month <= 0)
            {
                newMonth_Month = 12;
                newMonth_Year--;
            }
        }

        int MySignInId = MyDictionary.dicMySignIn_Y_M[newMonth_Year][newMonth_Month].Id;
        SqliteMethodImplementation.GetInstance().UpdateSignIn(MySignInId, 0, 1500000000, MyTools.GetCurrentTimeStamp(), 0);
        SignIn_ValueShow.GetInstance().MySignInDB = SqliteMethodImplementation.GetInstance().GetSignIn();
    }
    /// <summary>
    /// Steps from the record's stored month rather than from the clock: month 12 of year Y gives
    /// month 1 of Y+1. If the table has no row for that next month, the current month's row is
    /// written again, which still resets CurrentIndex to 0.
    /// </summary>
    void IsNewMonth_AddOneMonth()//新的一个月
    {
        MySignIn mySignIn = MyDictionary.dicMySignIn_ID[SignIn_ValueShow.GetInstance().MySignInDB.Id];
        int oldYear = mySignIn.Year;
        int oldMonth = mySignIn.Month;

        int newYear;
        int newMonth;
        if (oldMonth < 12)
        {
            newYear = oldYear;
            newMonth = oldMonth + 1;
        }
        else
        {
            newYear = oldYear + 1;
            newMonth = oldMonth + 1 - 12;
        }
        int MySignInId;
        if (MyDictionary.dicMySignIn_Y_M.ContainsKey(newYear) && MyDictionary.dicMySignIn_Y_M[newYear].ContainsKey(newMonth))
        {
            MySignInId = MyDictionary.dicMySignIn_Y_M[newYear][newMonth].Id;
            SqliteMethodImplementation.GetInstance().UpdateSignIn(MySignInId, 0, 1500000000, MyTools.GetCurrentTimeStamp(), 0);
            SignIn_ValueShow.GetInstance().MySignInDB = SqliteMethodImplementation.GetInstance().GetSignIn();
        }
        else
        {
            MySignInId = MyDictionary.dicMySignIn_Y_M[oldYear][oldMonth].Id;
            SqliteMethodImplementation.GetInstance().UpdateSignIn(MySignInId, 0, 1500000000, MyTools.GetCurrentTimeStamp(), 0);
            SignIn_ValueShow.GetInstance().MySignInDB = SqliteMethodImplementation.GetInstance().GetSignIn();
        }
    }

    void GetSurplusTime_NewMonth()
    {
        System.DateTime nowTime = System.DateTime.Now;
        int year = nowTime.Year;
        int month = nowTime.Month;
        int day = nowTime.Day;
        int hour = nowTime.Hour;

        // The target is the 1st of next month at spanTime, except on the 1st before spanTime, when
        // it is today at spanTime. For example, day 15 of month 12 targets month 1 of the next
        // year.
        if (day != 1 || hour >= MyData.spanTime)
        {
            if (month < 12)
            {
                month += 1;
            }
            else
            {
                month = month + 1 - 12;
                year += 1;
            }
        }

        System.DateTime newMonthDateTime = new System.DateTime(year, month, 1, MyData.spanTime, 0, 0);//这个参数是未来的时间

        long newMonthTimeStamp = MyTools.GetOneTimeStamp(newMonthDateTime);
        surplusTime_NewMonth = Convert.ToDouble(newMonthTimeStamp - MyTools.GetCurrentTimeStamp());

        // Duration keeps the span positive and Days truncates it, so 2 days 23 hours gives 2.
        surplusDays_ThisMonth = (newMonthDateTime - nowTime).Duration().Days;
    }

    void GetSurplusTime_NewDay()
    {
        // Signing is open unless the last sign-in stamp falls on the same day as now.
        isCanSignIn_ThisDay = !MyTools.IsSameDay(SignIn_ValueShow.GetInstance().MySignInDB.LastTimeStamp_Day);

        if (isCanSignIn_ThisDay)
        {
            surplusTime_NewDay = 0;
        }
        else
        {
            System.DateTime nowTime = System.DateTime.Now;
            int year = nowTime.Year;
            int month = nowTime.Month;
            int day = nowTime.Day;
            int hour = nowTime.Hour;

            // The next reset is today at spanTime if that hour is still ahead, otherwise tomorrow.
            // With spanTime 5, at 23:00 it is 05:00 tomorrow, 21600 seconds away; at 03:00 it is
            // 05:00 today, 7200 seconds away.
            System.DateTime startTime_Today = new System.DateTime(year, month, day, MyData.spanTime, 0, 0);
            if (hour >= MyData.spanTime)
            {
                startTime_Today = startTime_Today.AddDays(1);
            }
            TimeSpan nowToStartTime = (startTime_Today - nowTime).Duration();
            surplusTime_NewDay = Convert.ToSingle(nowToStartTime.TotalSeconds);
        }

        SignIn_ValueShow.GetInstance().IsCanSignIn_ThisDay = isCanSignIn_ThisDay;
    }

    //=============================================== 签到 ========================================//
    /// <summary>
    /// 点击签到按钮后的操作
    /// </summary>
    public void SignIn()
    {
        // Adds one to CurrentIndex and stamps the day with now, keeping the month stamp and
        // IsAdvanceBuy. The record is then read back so the following steps see the stored values.
        SqliteMethodImplementation.GetInstance().UpdateSignIn(SignIn_ValueShow.GetInstance().MySignInDB.Id, 
            SignIn_ValueShow.GetInstance().MySignInDB.CurrentIndex + 1,
            MyTools.GetCurrentTimeStamp(),
            SignIn_ValueShow.GetInstance().MySignInDB.LastTimeStamp_Month, 
            SignIn_ValueShow.GetInstance().MySignInDB.IsAdvanceBuy);
        
        SignIn_ValueShow.GetInstance().MySignInDB = SqliteMethodImplementation.GetInstance().GetSignIn();

        // Recomputed from the new day stamp, so the daily countdown restarts from this sign-in.
        GetSurplusTime_NewDay();
        signInDays_ThisMonth = SignIn_ValueShow.GetInstance().MySignInDB.CurrentIndex;

        IsPanelUISync();
    }

    public void AdvanceBuy()
    {
        // Only the last field changes, to 1; the other fields are written back as they were.
        SqliteMethodImplementation.GetInstance().UpdateSignIn(SignIn_ValueShow.GetInstance().MySignInDB.Id, SignIn_ValueShow.GetInstance().MySignInDB.CurrentIndex,
            SignIn_ValueShow.GetInstance().MySignInDB.LastTimeStamp_Day, SignIn_ValueShow.GetInstance().MySignInDB.LastTimeStamp_Month, 1);
        SignIn_ValueShow.GetInstance().MySignInDB = SqliteMethodImplementation.GetInstance().GetSignIn();
    }

    void Update()
    {
        // The month check runs first, so a frame that rolls the month does not also advance the
        // daily countdown. The daily countdown runs only while signing is closed and fewer than 28
        // days are signed.
        surplusTime_NewMonth -= Time.deltaTime;
        if (surplusTime_NewMonth <= 0)
        {
            NewMonth();
        }
        else if(!isCanSignIn_ThisDay && signInDays_ThisMonth<28)
        {
            surplusTime_NewDay -= Time.deltaTime;
            if (surplusTime_NewDay <= 0)
            {
                NewDay();
            }
        }
    }

    void NewMonth()
    {
        // Order matters: the record is rolled first, so the countdowns and the MySignIn lookup
        // below use its new Id and stamps.
        IsNewMonth_AddOneMonth();

        GetSurplusTime_NewMonth();
        GetSurplusTime_NewDay();

        SignIn_ValueShow.GetInstance().MySignIn = MyDictionary.dicMySignIn_ID[SignIn_ValueShow.GetInstance().MySignInDB.Id];
        signInDays_ThisMonth = SignIn_ValueShow.GetInstance().MySignInDB.CurrentIndex;

        RefreshShow_NewMonth();
    }

    void RefreshShow_NewMonth()
    {
        IsPanelUISync();

        if (SignInMgr2018.Instance != null)
        {
            SignInMgr2018.Instance.RefreshShow_NewMonth();
        }
    }

    /// <summary>
    /// Reopens signing without touching the stored record; the next SignIn writes the new day
    /// stamp.
    /// </summary>
    void NewDay()
    {
        surplusDays_ThisMonth--;
        isCanSignIn_ThisDay = true;
        surplusTime_NewDay = 0;

        RefreshShow_NewDay();
    }
    public void RefreshShow_NewDay()
    {
        IsPanelUISync();
        if (SignInMgr2018.Instance != null)
        {
            SignInMgr2018.Instance.RefreshShow_NewDay();
        }
    }   

    /// <summary>
    /// Update does not run while the app is paused, so the time away is measured with timestamps
    /// and subtracted on resume. The pauseStartTime check skips a resume that has no recorded pause
    /// before it.
    /// </summary>
    void OnApplicationPause(bool isPause)
    {
        if (isPause)
        {
            pauseStartTime = MyTools.GetCurrentTimeStamp();
        }
        else if (pauseStartTime > 0)
        {
            pauseEndTime = MyTools.GetCurrentTimeStamp();

            backstageTime = Convert.ToInt32(pauseEndTime - pauseStartTime);
            // A negative span, such as after the device clock moved back, counts as no time away.
            if (backstageTime < 0)
            {
                backstageTime = 0;
            }
            PauseOpenShowInit();
        }
    }
    /// <summary>
    /// Either countdown may drop to zero or below here; Update then handles it on its next frame,
    /// under its own conditions.
    /// </summary>
    public void PauseOpenShowInit()
    {
        surplusTime_NewMonth -= backstageTime;
        surplusTime_NewDay -= backstageTime;
        backstageTime = 0;
    }
}
