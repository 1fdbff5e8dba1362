/*
 * A [Serializable] record of one story entry's ID, a 64-bit timestamp and a seen flag.
 */
using System;

[Serializable]
public class MyNpcStoriesDB
{
    private string id;
    private long getTimeStamp;
    /// <summary>
    /// An int, not a bool; no meaning is fixed here for its values.
    /// </summary>
    private int isSee;

    public string Id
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

    public long GetTimeStamp
    {
        get
        {
            return getTimeStamp;
        }

        set
        {
            getTimeStamp = value;
        }
    }

    public int IsSee
    {
        get
        {
            return isSee;
        }

        set
        {
            isSee = value;
        }
    }
}
