/*
 * Reward table row: an id and its integer-to-integer reward map.
 */
using UnityEngine;
using System.Collections.Generic;

public class MySevendayReward  {
    private int id;//表ID
    public Dictionary<int, int> DicReward = new Dictionary<int, int>();//对应表ID的信息 


    public int Id
    {
        get { return id; }
        set { id = value; }
    }
}
