/*
 * Reads the gift-package wait and appear durations from MyDictionary.dicMyValue in the constructor
 * and caches their sum as the cycle length. There are no setters, so the three values stay
 * consistent: wait 100 and appear 20 give 120.
 */
using UnityEngine;
using System;
public class GiftPackageTime
{
    //循环周期
    private int gP_CycleLength;
    //前面等待时间
    private int gP_WaitDuration;
    //礼包出现时间
    private int gP_AppearDuration;

    public GiftPackageTime()
    {
        gP_WaitDuration = Convert.ToInt32(MyDictionary.dicMyValue[MyValue.Key_98]);
        gP_AppearDuration = Convert.ToInt32(MyDictionary.dicMyValue[MyValue.Key_99]);
        gP_CycleLength = gP_WaitDuration + gP_AppearDuration;
    }

    public int GP_CycleLength
    {
        get { return gP_CycleLength; }
    }

    public int GP_WaitDuration
    {
        get { return gP_WaitDuration; }
    }

    public int GP_AppearDuration
    {
        get { return gP_AppearDuration; }
    }
}
