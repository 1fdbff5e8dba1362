/*
 * Serializable saved sign-in state: an ID, a current index, two long timestamps split by day and
 * month, and an int advance-buy value. The properties store values unchanged, so the timestamp
 * units and the index range are set entirely by callers.
 */
using UnityEngine;

[System.Serializable]
public class MySignInDB
{
    private int id;
    private int currentIndex;
    private long lastTimeStamp_Day;
    private long lastTimeStamp_Month;
    /// <summary>
    /// This is kept as an int and is not limited to 0 or 1 here.
    /// </summary>
    private int isAdvanceBuy;

    public int Id
    {
        get
        {
            return id;
        }

        set
        {
            id = value;
        }
    }

    public int CurrentIndex
    {
        get
        {
            return currentIndex;
        }

        set
        {
            currentIndex = value;
        }
    }

    public long LastTimeStamp_Day
    {
        get
        {
            return lastTimeStamp_Day;
        }

        set
        {
            lastTimeStamp_Day = value;
        }
    }

    public long LastTimeStamp_Month
    {
        get
        {
            return lastTimeStamp_Month;
        }

        set
        {
            lastTimeStamp_Month = value;
        }
    }

    public int IsAdvanceBuy
    {
        get
        {
            return isAdvanceBuy;
        }

        set
        {
            isAdvanceBuy = value;
        }
    }
}
