using System;
using UnityEngine;

[System.Serializable]
public class MyShoppingOrnamentDB : MyShopDecorateDB
{
	/// <summary>
	/// The values listed in the comment above are the only orientations this field documents.
	/// </summary>
	public int direction;//朝向 0:正(2) 30:左60（1） -30:右300（3）
}
