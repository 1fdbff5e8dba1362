/*
 * Plain holder for one gift inside a package: a type string, an id and a count, set and read
 * through properties with no checks. GiftType stays null and both numbers stay 0 until assigned.
 */
using UnityEngine;
public class GiftPackage_Gift
{
    //礼物类型
    private string giftType;
    //礼物id
    private int giftId;
    //礼物个数
    private int giftNumber;

    public string GiftType
    {
        get
        {
            return giftType;
        }

        set
        {
            giftType = value;
        }
    }

    public int GiftId
    {
        get
        {
            return giftId;
        }

        set
        {
            giftId = value;
        }
    }

    public int GiftNumber
    {
        get
        {
            return giftNumber;
        }

        set
        {
            giftNumber = value;
        }
    }
}
