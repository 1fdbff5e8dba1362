/*
 * Loads the discount settings from the MyDictionary.dicMyValue config table once, in the
 * constructor, and exposes them as plain get/set properties. The prices and two weight lists
 * arrive as '|'-separated strings and are parsed into int arrays, and each weight total is cached
 * beside its list.
 */
using UnityEngine;
using System;
using System.Linq;

public class BusinessmanDiscount
{
    //打折价格
    private int[] discountPrice;
    //打折对应权重
    private int[] discountPriceWeight_One;
    //打折总权重
    private int discountPriceWeight_Total;
    //打折个数
    private int[] discountNumber;
    //打折数量对应权重
    private int[] discountNumberWeight_One;
    //打折数量总权重
    private int discountNumberWeight_Total;

    public BusinessmanDiscount()
    {
        // int.Parse runs on every piece, so an empty piece, such as one left by a trailing '|',
        // throws FormatException; "10|30|60" gives {10, 30, 60}.
        discountPrice = Array.ConvertAll<string, int>(MyDictionary.dicMyValue[MyValue.Key_91].Split('|'), int.Parse);
        discountPriceWeight_One = Array.ConvertAll<string, int>(MyDictionary.dicMyValue[MyValue.Key_92].Split('|'), int.Parse);
        // The total is summed only here, so assigning a new array through DiscountPriceWeight_One
        // later leaves it unchanged unless DiscountPriceWeight_Total is set too.
        discountPriceWeight_Total = discountPriceWeight_One.Sum();
        // The counts 0 to 6 are fixed in code, not read from config, and the weights parsed next
        // are not compared with these seven entries.
        discountNumber = new int[] { 0, 1, 2, 3, 4, 5, 6 };
        discountNumberWeight_One = Array.ConvertAll<string, int>(MyDictionary.dicMyValue[MyValue.Key_93].Split('|'), int.Parse);
        discountNumberWeight_Total = discountNumberWeight_One.Sum();
    }

    public int[] DiscountPrice
    {
        get { return discountPrice; }
        set { discountPrice = value; }
    }
    public int[] DiscountPriceWeight_One
    {
        get { return discountPriceWeight_One; }
        set { discountPriceWeight_One = value; }
    }
    public int DiscountPriceWeight_Total
    {
        get { return discountPriceWeight_Total; }
        set { discountPriceWeight_Total = value; }
    }
    public int[] DiscountNumber
    {
        get { return discountNumber; }
        set { discountNumber = value; }
    }
    public int[] DiscountNumberWeight_One
    {
        get { return discountNumberWeight_One; }
        set { discountNumberWeight_One = value; }
    }
    public int DiscountNumberWeight_Total
    {
        get { return discountNumberWeight_Total; }
        set { discountNumberWeight_Total = value; }
    }
}
