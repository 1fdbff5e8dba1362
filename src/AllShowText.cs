using UnityEngine;
using UnityEngine.UI;

//中文
public class AllShowTextChinese
{ 
    //生物部位
    public static string[] biologyLocation = { "头", "脸", "身体" , "胳膊" , "腿" , "尾巴" , "翅膀" , "帽子"};
    //生产类型
    public static string[] manufactureType = { "工作时长" , "频率" , "储存上限"  , "产量" , "暴击率" , "疲劳恢复" };
    //风格筛选下拉框显示的选项
    public static string[] allStyleOptionName = { "所有风格", "食物风", "玩具风", "机械风", "动物风", "植物风", "丧尸风" };
    //属性名字
    public static string[] attributeName_Six = { "体力", "灵巧", "智慧", "魅力", "魔性", "强壮" };
    //绘图编辑界面的属性文字
    public static string[] attributeName_Six_DIY = { "自动", "体力", "灵巧", "智慧", "魅力", "魔性", "强壮" };
    //属性名字包含显示所有
    public static string[] attributeName_Seven = { "体力", "灵巧", "智慧", "魅力", "魔性", "强壮", "显示所有" };
    //等级名字
    public static string[] raceName = { "稀有度", "普通", "优质", "精良", "传说"};


}

//英文
public class AllShowTextEnglish
{
    //生物部位
    public static string[] biologyLocationType = { "head", "face", "body", "hand", "foot", "tail", "wing", "hat" };
    //风格筛选下拉框显示的选项
    public static string[] allStyleOptionType = { "all", "food", "toy", "machine", "animal", "plant", "zombie" };
}
