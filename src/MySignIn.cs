/*
 * Holds one sign-in table entry: an ID, a year and month, a cost type and amount for the advance
 * purchase whose names end in _28, and a dictionary of SignInReward keyed by int. All properties
 * pass values through unchecked. The dictionary starts null until a caller assigns it.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SocialPlatforms;

public class MySignIn
{
    private int id;
    private int year;
    private int month;
    private string advanceBuyCostType_28;
    private int advanceBuyCostNum_28;
    /// <summary>
    /// DicSignInReward returns this same dictionary object, so changes a caller makes through it
    /// change this entry. Nothing here requires the keys to be contiguous.
    /// </summary>
    private Dictionary<int, SignInReward> dicSignInReward;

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

    public int Year
    {
        get
        {
            return year;
        }

        set
        {
            year = value;
        }
    }

    public int Month
    {
        get
        {
            return month;
        }

        set
        {
            month = value;
        }
    }

    public string AdvanceBuyCostType_28
    {
        get
        {
            return advanceBuyCostType_28;
        }

        set
        {
            advanceBuyCostType_28 = value;
        }
    }

    public int AdvanceBuyCostNum_28
    {
        get
        {
            return advanceBuyCostNum_28;
        }

        set
        {
            advanceBuyCostNum_28 = value;
        }
    }

    public Dictionary<int, SignInReward> DicSignInReward
    {
        get
        {
            return dicSignInReward;
        }

        set
        {
            dicSignInReward = value;
        }
    }
}
