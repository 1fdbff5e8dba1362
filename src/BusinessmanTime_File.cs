/*
 * Reads four integer durations from MyDictionary.dicMyValue in the constructor and derives the
 * length of one leave-plus-appear cycle from two of them. All values are exposed through plain
 * get/set properties with no checks.
 */
using UnityEngine;
using System;

public class BusinessmanTime_File
{
    //趋势收购商商品出现持续时间
    int travelBusiCommRefDuration;
    //稀有收购商商品出现持续时间
    int capBusiCommRefDuration;
    //趋势收购商走开持续时间
    int travelBusiLeaveDuration;
    //趋势收购商出现持续时间
    int travelBusiAppearDuration;
    //趋势收购商走开与出现总时间
    int travelBusiTotalCycle;
    //---------------------取值函数方面如果没有逻辑处理，值对象可以用属性来取值---------
    public BusinessmanTime_File()
    {
        // Convert.ToInt32 throws FormatException on non-numeric text and returns 0 for a null
        // string.
        travelBusiCommRefDuration = Convert.ToInt32(MyDictionary.dicMyValue[MyValue.Key_94]);
        capBusiCommRefDuration = Convert.ToInt32(MyDictionary.dicMyValue[MyValue.Key_95]);
        travelBusiLeaveDuration = Convert.ToInt32(MyDictionary.dicMyValue[MyValue.Key_96]);
        travelBusiAppearDuration = Convert.ToInt32(MyDictionary.dicMyValue[MyValue.Key_97]);
        // Summed only here: leave 300 and appear 600 give a cycle of 900, and setting either part
        // later through its property does not update TravelBusiTotalCycle.
        travelBusiTotalCycle = travelBusiLeaveDuration + travelBusiAppearDuration;
    }

    public int TravelBusiCommRefDuration
    {
        get { return travelBusiCommRefDuration; }
        set { travelBusiCommRefDuration = value; }
    }
    public int CapBusiCommRefDuration
    {
        get { return capBusiCommRefDuration; }
        set { capBusiCommRefDuration = value; }
    }
    public int TravelBusiLeaveDuration
    {
        get { return travelBusiLeaveDuration; }
        set { travelBusiLeaveDuration = value; }
    }
    public int TravelBusiAppearDuration
    {
        get { return travelBusiAppearDuration; }
        set { travelBusiAppearDuration = value; }
    }
    public int TravelBusiTotalCycle
    {
        get { return travelBusiTotalCycle; }
        set { travelBusiTotalCycle = value; }
    }

}
