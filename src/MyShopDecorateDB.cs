/*
 * Stored record placing one decoration at a numbered point.
 */
using UnityEngine;
using System;

[Serializable]
public class MyShopDecorateDB  {
    public int id;//数据库ID
    public string decorateID;//装饰品ID
    public int decoratePoint;//摆放点
}
