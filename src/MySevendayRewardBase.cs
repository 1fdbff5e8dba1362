/*
 * Plain record of one reward entry: gold, diamonds, a ticket id with its count, and a creature id
 * with its count, each behind a get/set property that applies no checks.
 */
using UnityEngine;

public class MySevendayRewardBase  {
    private int id;//基础数据ID
    private int goldNum;//奖励金钱
    private int diamondNum;//奖励钻石
    private int ticketID;//礼券ID
    private int ticketNumber;//礼券数量
    /// <summary>
    /// Creature id pairs with BiologyNumber just as TicketID pairs with TicketNumber.
    /// </summary>
    private int biologyID;//生物ID
    private int biologyNumber;//生物数量
    public int Id
    {
        get { return id; }
        set { id = value; }
    }


    public int GoldNum
    {
        get { return goldNum; }
        set { goldNum = value; }
    }


    public int DiamondNum
    {
        get { return diamondNum; }
        set { diamondNum = value; }
    }


    public int TicketID
    {
        get { return ticketID; }
        set { ticketID = value; }
    }


    public int TicketNumber
    {
        get { return ticketNumber; }
        set { ticketNumber = value; }
    }


    public int BiologyID
    {
        get { return biologyID; }
        set { biologyID = value; }
    }


    public int BiologyNumber
    {
        get { return biologyNumber; }
        set { biologyNumber = value; }
    }
}
