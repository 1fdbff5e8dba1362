using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;
/// <summary>
/// 系统摆件
/// </summary>
public class MySystemDecorate_Ornament : MyShopDecorate_Ornament
{
	/// <summary>
	/// Holds the base's ID as a string; it is stored on the ornament and not checked here.
	/// </summary>
	public string bellomPrefab;//对应的底座ID
}
