/*
 * Serializable record for one businessman stock entry: which commodity it is and how many, the
 * currency type, id and amount, and the discount and sold flags. The flags are stored as int
 * rather than bool, and the parameterless constructor leaves every number 0 and CurrencyType null.
 */
using UnityEngine;

[System.Serializable]
public class MyBusinessmanDB
{

    //物品标识码
    int itemID;
    //商品标识码
    int commodityIdentifier;
    //商品数量
    int commodityNumber;
    //物品购买类型
    string currencyType;
    //货币ID
    int currencyID;
    //货币数量
    int currencyNum;
    //是否打折
    int isDiscount;
    //打折后售价
    int discountPrice;
    //是否已经购买
    int isSold;

    public MyBusinessmanDB() { }

    public int ItemID
    {
        get { return itemID; }
        set{itemID = value;}
    }
    public int CommodityIdentifier
    {
        get { return commodityIdentifier; }
        set { commodityIdentifier = value; }
    }
    public int CommodityNumber
    {
        get { return commodityNumber; }
        set { commodityNumber = value; }
    }
    public string CurrencyType
    {
        get { return currencyType; }
        set { currencyType = value; }
    }
    public int CurrencyID
    {
        get { return currencyID; }
        set { currencyID = value; }
    }
    public int CurrencyNum
    {
        get { return currencyNum; }
        set { currencyNum = value; }
    }
    /// <summary>
    /// IsDiscount and DiscountPrice are independent fields, so setting one does not change the
    /// other.
    /// </summary>
    public int IsDiscount
    {
        get { return isDiscount; }
        set { isDiscount = value; }
    }
    public int DiscountPrice
    {
        get { return discountPrice; }
        set { discountPrice = value; }
    }
    public int IsSold
    {
        get { return isSold; }
        set { isSold = value; }
    }


}
