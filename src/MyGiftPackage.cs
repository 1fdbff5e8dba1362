/*
 * Data record for one gift package: an id, a main gift, extra gifts keyed by int, the old and new
 * prices and an unlock level. There is no constructor, so MainGift and DicIncidentalGift stay null
 * until assigned, and the property hands out the stored dictionary itself rather than a copy.
 */
using UnityEngine;
using System.Collections.Generic;

public class MyGiftPackage
{
	//礼包Id
	private int id;
	//主礼物
	private GiftPackage_Gift mainGift;
	//附属礼物
	private Dictionary<int, GiftPackage_Gift> dicIncidentalGift;
	//原价
    private int oldPrice;
	//现价
    private int newPrice;
	//解锁等级
	private int unlockLevel;
	
	public int Id
    {
        get{return id;}
        set{id=value;}
    }
	
	public GiftPackage_Gift MainGift
    {
        get{return mainGift;}
        set{mainGift=value;}
    }

    public Dictionary<int, GiftPackage_Gift> DicIncidentalGift
    {
        get { return dicIncidentalGift; }
        set { dicIncidentalGift = value; }
    }
	
	public int OldPrice
    {
        get { return oldPrice; }
        set { oldPrice = value; }
    }
	
	public int NewPrice
    {
        get { return newPrice; }
        set { newPrice = value; }
    }
	
	public int UnlockLevel
    {
        get { return unlockLevel; }
        set { unlockLevel = value; }
    }

}
