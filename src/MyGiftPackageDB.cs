/*
 * Serializable pair linking a gift package id to the long timestamp at which its current cycle
 * began.
 */
using UnityEngine;

[System.Serializable]
public class MyGiftPackageDB
{
    //礼包Id
    private int giftPackageId;
    //当前循环周期开始时间戳
    private long cycleStartTimeStamp;

    public int GiftPackageId
    {
        get { return giftPackageId; }
        set { giftPackageId = value; }
    }

    public long CycleStartTimeStamp
    {
        get { return cycleStartTimeStamp; }
        set { cycleStartTimeStamp = value; }
    }
}
