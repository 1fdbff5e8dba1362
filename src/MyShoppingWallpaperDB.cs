/*
 * Serializable subclass that adds nothing to MyShopDecorateDB's data.
 */
using System;
using UnityEngine;

[Serializable]
public class MyShoppingWallpaperDB : MyShopDecorateDB
{
}
