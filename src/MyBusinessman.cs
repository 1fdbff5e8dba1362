/*
 * Plain data record for one commodity: its identifiers, unlock level, selling base and volatility,
 * a price weight, and the currency types with their weights. It holds no logic, and every property
 * just reads or writes its field.
 */
using UnityEngine;

public class MyBusinessman
{
    int commodityIdentifier;
    //商品标识码
    string commodityType;
    //商品类型
    int commoditySelfId;
    //商品自身ID
    int commodityUnlockingLevel;
    //商品解锁环境
    int commoditySellBaseNumber;
    //商品售卖基数
    int commoditySellVolatility;
    //商品售卖波动值
    int commodityPriceWeight;
    //商品价格权重
    string[] commodityBuyType;
    //商品购买货币类型
    int[] commodityBuyTypeWeight;
    //商品购买货币类型权重

    int commodityPriceVolPerc;

    /// <summary>
    /// The constructor sets nothing, so the ints stay 0 and both arrays stay null until assigned.
    /// </summary>
    public MyBusinessman()
    {


    }

    public int CommodityIdentifier
    {
        get { return commodityIdentifier; }
        set { commodityIdentifier = value; }
    }
    public string CommodityType
    {
        get { return commodityType; }
        set { commodityType = value; }
    }
    public int CommoditySelfId
    {
        get { return commoditySelfId; }
        set { commoditySelfId = value; }
    }
    public int CommodityUnlockingLevel
    {
        get { return commodityUnlockingLevel; }
        set { commodityUnlockingLevel = value; }
    }
    public int CommoditySellBaseNumber
    {
        get { return commoditySellBaseNumber; }
        set { commoditySellBaseNumber = value; }
    }
    public int CommoditySellVolatility
    {
        get { return commoditySellVolatility; }
        set { commoditySellVolatility = value; }
    }
    public int CommodityPriceWeight
    {
        get { return commodityPriceWeight; }
        set { commodityPriceWeight = value; }
    }
    /// <summary>
    /// CommodityBuyType and CommodityBuyTypeWeight are separate arrays. Nothing here ties their
    /// lengths together or keeps index i of one paired with index i of the other.
    /// </summary>
    public string[] CommodityBuyType
    {
        get { return commodityBuyType; }
        set { commodityBuyType = value; }
    }
    public int[] CommodityBuyTypeWeight
    {
        get { return commodityBuyTypeWeight; }
        set { commodityBuyTypeWeight = value; }
    }
    public int CommodityPriceVolPerc
    {
        get {return commodityPriceVolPerc;}
        set{commodityPriceVolPerc = value;}
    }

}
