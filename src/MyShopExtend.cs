using UnityEngine;

/// <summary>
/// One expansion level. Level 0 has no entry; MySelfHomeInit uses a fixed 6 x 6 grid for it.
/// </summary>
public class MyShopExtend  {
/// <summary>
/// 扩建ID
/// </summary>
public int extendID;

/// <summary>
/// 扩建装饰品名称
/// </summary>
public string extendName;

/// <summary>
/// 扩建列数
/// </summary>
public int extendColom;

/// <summary>
/// 扩建行数
/// </summary>
public int extendRow;

/// <summary>
/// 扩建解锁等级
/// </summary>
public int extendUnlockLevel;

/// <summary>
/// 扩建消耗类型
/// </summary>
public int extendCostType;

/// <summary>
/// 扩建消耗数量
/// </summary>
public int extendCostNum;

/// <summary>
/// 扩建提示1
/// </summary>
public string extendHint_1;

/// <summary>
/// 扩建奖励材料货架数量
/// </summary>
public int extend_MaterialShelfNum;

/// <summary>
/// 扩建提示2
/// </summary>
public string extendHint_2;

/// <summary>
/// 扩建奖励生物货架数量
/// </summary>
public int extend_BioShelfNum;
 
/// <summary>
/// 商城字典相应的key值
/// </summary>
public string dicKey;

/// <summary>
/// 扩建之后超市的Prefab
/// </summary>
public string ExtendShopPrefab;

/// <summary>
/// 扩建提示3
/// </summary>
public string extendHint_3;
/// <summary>
/// 图片方向
/// </summary>
public string extend_Direction;
/// <summary>
/// 图片名称
/// </summary>
public string extend_Pic;

}
