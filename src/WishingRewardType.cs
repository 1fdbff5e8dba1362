/*
 * String constants naming reward types. Each value equals its constant's name, so code that
 * matches a type string can compare it against these. String equality is case-sensitive, so "Gold"
 * does not match gold. Being const, the values are copied into calling code at compile time.
 */
using UnityEngine;

public class WishingRewardType
{
    public const string currency = "currency";      //货币
    public const string gold = "gold";              //金币
    public const string diamond = "diamond";        //钻石
    public const string material = "material";      //原料
    public const string ticket = "ticket";          //奖券
    public const string friendship = "friendship";  //友情币
    public const string bp = "bp";                  //bp
    public const string decor = "decor";                    //店铺装饰品扩展包				
    public const string ornament = "ornament";              //小摆件
    public const string wallDecoration = "wallDecoration";  //墙饰
    public const string floor = "floor";                    //地板
    public const string wallPaper = "wallPaper";            //墙纸
    public const string orderDecor = "orderDecor";          //订单		
    public const string sisterClothes = "sisterClothes";    //姐姐的衣柜
    public const string brotherClothes = "brotherClothes";  //哥哥的衣柜
    public const string biology = "biology";                //生物
    /// <summary>
    /// material1 to material4 are strings distinct from material, so a comparison against material
    /// does not match them.
    /// </summary>
    public const string material1 = "material1";            //原料1
    public const string material2 = "material2";            //原料2
    public const string material3 = "material3";            //原料3
    public const string material4 = "material4";            //原料4
}
