using UnityEngine;

/// <summary>
/// 墙纸
/// </summary>
public class MyShopDecorate_WallDecoration : MyShopDecorate
{
}
