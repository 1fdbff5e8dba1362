/*
 * Serializable saved state of one target task: an ID, the task ID with its event type and ID,
 * progress against a required count, an int finish value, a long wait-start timestamp, and
 * experience, gold and diamond amounts. Every property stores its value unchanged.
 */
using System;
using UnityEngine;

[Serializable]
public class MyTargetTaskDB
{
    private int id;					//ID
    private int taskID;				//任务ID
    private int eventType;          //事件类型
    private int eventID;            //事件ID
    /// <summary>
    /// This and DemandNum are independent. Nothing here caps the current count at the demand or
    /// sets TargetIsFinish when they meet, so a value such as 5 of 3 can be stored.
    /// </summary>
    private int currentFinishNum;	//当前完成的任务数量
    private int demandNum;          //需求数量
    /// <summary>
    /// Any int is accepted here; only callers keep it to 0 or 1.
    /// </summary>
    private int targetIsFinish;		//目标是否完成0:没完成，1：完成
    /// <summary>
    /// This is the only long in the record, so timestamps beyond the int range fit. It stays 0
    /// until assigned.
    /// </summary>
    private long startWaitTimeStamp;//开始等待的时间戳
    private int expNumber;          //经验值数量
    private int goldNumber;			//金币数量
    private int diamondNumber;		//钻石数量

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

    public int TaskID
    {
        get
        {
            return taskID;
        }

        set
        {
            taskID = value;
        }
    }

    public int EventType
    {
        get
        {
            return eventType;
        }

        set
        {
            eventType = value;
        }
    }

    public int EventID
    {
        get
        {
            return eventID;
        }

        set
        {
            eventID = value;
        }
    }

    public int CurrentFinishNum
    {
        get
        {
            return currentFinishNum;
        }

        set
        {
            currentFinishNum = value;
        }
    }

    public int DemandNum
    {
        get
        {
            return demandNum;
        }

        set
        {
            demandNum = value;
        }
    }

    public int TargetIsFinish
    {
        get
        {
            return targetIsFinish;
        }

        set
        {
            targetIsFinish = value;
        }
    }

    public long StartWaitTimeStamp
    {
        get
        {
            return startWaitTimeStamp;
        }

        set
        {
            startWaitTimeStamp = value;
        }
    }

    public int ExpNumber
    {
        get
        {
            return expNumber;
        }

        set
        {
            expNumber = value;
        }
    }

    public int GoldNumber
    {
        get
        {
            return goldNumber;
        }

        set
        {
            goldNumber = value;
        }
    }

    public int DiamondNumber
    {
        get
        {
            return diamondNumber;
        }

        set
        {
            diamondNumber = value;
        }
    }
}
