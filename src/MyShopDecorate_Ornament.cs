using UnityEngine;

/// <summary>
/// Ornament placed on the floor grid, with a base prefab drawn under it.
/// </summary>
public class MyShopDecorate_Ornament : MyShopDecorate
{
    /// <summary>
    /// 底座预制体名称
    /// </summary>
    public string bellomPrefab;//底座预制体名称
}
