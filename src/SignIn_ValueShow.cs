/*
 * Holds the sign-in data in one shared instance that is created on first use. The two counters
 * also push each new value to the sign-in panel's labels whenever SignInMgr2018.Instance exists.
 */
using UnityEngine;

public class SignIn_ValueShow
{
    private static SignIn_ValueShow instance;

    /// <summary>
    /// 签到数据结构
    /// </summary>
    public MySignInDB MySignInDB;
    /// <summary>
    /// 月签到存储结构
    /// </summary>
    public MySignIn MySignIn;

    //内部的锁，可以更改
    /// <summary>
    /// 今天是否可以签到
    /// </summary>
    private bool isCanSignIn_ThisDay;
    public bool IsCanSignIn_ThisDay
    {
        get
        {
            return isCanSignIn_ThisDay;
        }
        set
        {
            isCanSignIn_ThisDay = value;
        }
    }

    /// <summary>
    /// 这个月剩余天数
    /// </summary>
    private int surplusDays_ThisMonth;
    public int SurplusDays_ThisMonth
    {
        get
        {
            return surplusDays_ThisMonth;
        }
        set
        {
            surplusDays_ThisMonth = value;
            // Instance is set only when the panel's OnInit runs; values set before that only
            // update the field.
            if (SignInMgr2018.Instance != null)
            {
                SignInMgr2018.Instance.RefreshSurplusDays(surplusDays_ThisMonth);
            }
        }
    }

    /// <summary>
    /// 这个月已签到的次数
    /// </summary>
    private int signInDays_ThisMonth;
    public int SignInDays_ThisMonth
    {
        get
        {
            return signInDays_ThisMonth;
        }
        set
        {
            signInDays_ThisMonth = value;
            if (SignInMgr2018.Instance != null)
            {
                SignInMgr2018.Instance.OneMonthgSignInTime(signInDays_ThisMonth);
            }
        }
    }

    private SignIn_ValueShow() { }

    /// <summary>
    /// Creates the instance on the first call and returns the same object afterwards; its
    /// MySignInDB and MySignIn fields start out null.
    /// </summary>
    public static SignIn_ValueShow GetInstance()
    {
        if (instance == null)
        {
            instance = new SignIn_ValueShow();
        }
        return instance;
    }


}
