using UnityEngine;

/// <summary>
/// Base catalogue entry for all decorations; row and column give the number of grid cells it
/// covers.
/// </summary>
public class MyShopDecorate  {
/// <summary>
/// 装饰品ID
/// </summary>
public string decorateID;

public int row;//占行

public int column;//占列
/// <summary>
/// 装饰物体名称
/// </summary>
public string decorateName;
    /// <summary>
    /// 装饰物体描述
    /// </summary>
    public string decorateInfo;
/// <summary>
/// 装饰物体解锁等级
/// </summary>
public int decorateUnLockLevel;
/// <summary>
/// 装饰物体消耗类型
/// </summary>
public int decorateCostType;
/// <summary>
/// 装饰物体消耗数量
/// </summary>
public int decorateCostNum;
/// <summary>
/// 装饰物体增加的人气值
/// </summary>
public int decorateAddPopularity;

/// <summary>
/// 装饰物体小图片
/// </summary>
public string decoratePic;

/// <summary>
/// 装饰物体在商店中的字典key值
/// </summary>
public string dicKey;
/// <summary>
/// 装饰物品在商城中的prefab
/// </summary>
public string decoratePrefabInShop;
/// <summary>
/// 装饰物品在场景放置中的prefab
/// </summary>
public string decoratePrefabInScene;

/// <summary>
/// 装饰物体出售价格
/// </summary>
public int sellPrice;
}
