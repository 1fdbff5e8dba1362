/*
 * Plain table row for a creature display shelf: cost type and amount, unlock level, prefabs,
 * popularity requirement, sell price and income rate.
 */
using UnityEngine;

public class MyShopBioShelf2018  {
    public int shelfID;                             //展示架ID
    public string shelfName;                        //展示架名称
    public int shelfCostType;                       //购买消耗方式
    public int shelfCostNum;                        //商品售价
    public int shelfUnLockLevel;                    //解锁等级
    public string shelfPic;                         //商品图片
    public string shelfPrefabs;                     //商城界面预制体
    public string shelfInfo;                        //商品描述
    public string dicKey;                           //商品名称（在商城相应界面点击字典取值）
    public string shopPrefabInShop;                 //商品在商城的预制体
    public string shopShowUI;                       //用在图纸上的预制体
    public int needPopularity;                      //所需人气值
    public int sellPrice;                           //出售的价格
    /// <summary>
    /// MySellBioScript divides this by 1000, so 1500 yields an income rate of 1.5.
    /// </summary>
    public float multiple;                          //收入倍率
}
