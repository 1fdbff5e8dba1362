/*
 * Stored seven-day reward progress: database id, a state per day key, and the start timestamp.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

[Serializable]
public class SevendayRewardDB  {

    private int id;//数据库ID
    public Dictionary<int, SevendayRewardState> DicEveryDayState = new Dictionary<int, SevendayRewardState>();
    private long startTimeStamp;//开始时间
    public int Id
    {
        get { return id; }
        set { id = value; }
    }

    public long StartTimeStamp
    {
        get { return startTimeStamp; }
        set { startTimeStamp = value; }
    }

}
