/*
 * Static label arrays used as dropdown options. The first entry of the style, DIY attribute and
 * rarity arrays is a general choice ahead of the specific ones, so option 0 there is not a
 * specific value.
 */
using UnityEngine;


public class DropDownText2018 
{
    public static string[] biologyLocation = new string[] { "头", "脸", "身体", "胳膊", "腿", "尾巴", "翅膀", "帽子" };
    public static string[] allStyleOptionName = { "所有风格", "动物风", "植物风", "玩具风", "机械风" };
    public static string[] attributeName_Six = { "体力","魅力","强壮","灵巧","智慧","魔性"};
    public static string[] attributeName_Six_DIY = { "自动","体力", "魅力", "强壮", "灵巧", "智慧", "魔性" };
    public static string[] raceName = { "稀有度", "1级", "2级", "3级", "4级" };
}
