/*
 * Integer enum of fifteen edit-map categories: 0–6 are Shopping_Shop items, 7–13 are WareHouse
 * items and 14 is Shopping_Default. Both groups hold the same seven items in a different order.
 */
using UnityEngine;

public enum EditMapType : int
{
    Shopping_Shop_WallDecoration = 0,
    Shopping_Shop_WallPaper = 1,
    Shopping_Shop_Ornament = 2,
    Shopping_Shop_MaterialShelf = 3,
    Shopping_Shop_BioShelf = 4,
    Shopping_Shop_Floor = 5,
    Shopping_Shop_Build = 6,
    WareHouse_MaterialShelf = 7,
    WareHouse_WallDecoration = 8,
    WareHouse_WallPaper = 9,
    WareHouse_Ornament = 10,
    WareHouse_BioShelf = 11,
    WareHouse_Floor = 12,
    WareHouse_Build = 13,
    Shopping_Default = 14,
}
