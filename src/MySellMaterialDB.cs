/*
 * Serializable record of one material shelf: shelf name, material and count, gold, heat, placement
 * point, database id and timestamp, each held behind a plain property.
 */
using UnityEngine;
using System;

[Serializable]
public class MySellMaterialDB {

private string  shelfName    ;  //货架名字        
private int     currentMaterialID;//材料ID      
private int     currentMaterialNum  ; //材料个数    
private int     gold    ;  //金钱值            
private int     direction    ;//热度            
private int     pointID       ;//  摆放点         
private int     id      ;   //数据库ID            
private long       timeStemp;   //时间戳 

/// <summary>
/// Key into MyDictionary.dicMyShopMaterialShelf2018, where MySellMaterialScript reads the shelf
/// capacity.
/// </summary>
public string ShelfName
{
    get { return shelfName; }
    set { shelfName = value; }
}


/// <summary>
/// MySellMaterialScript treats 0 as no material and resets it to 0 whenever the count runs out.
/// </summary>
public int CurrentMaterialID
{
    get { return currentMaterialID; }
    set { currentMaterialID = value; }
}


public int CurrentMaterialNum
{
    get { return currentMaterialNum; }
    set { currentMaterialNum = value; }
}


public int Direction
{
    get { return direction; }
    set { direction = value; }
}


public int Gold
{
    get { return gold; }
    set { gold = value; }
}


public int PointID
{
    get { return pointID; }
    set { pointID = value; }
}


public int Id
{
    get { return id; }
    set { id = value; }
}


public long TimeStemp
{
    get { return timeStemp; }
    set { timeStemp = value; }
}

}
