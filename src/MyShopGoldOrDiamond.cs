/*
 * Table row for a gold or diamond shop offer and its cost.
 */
using UnityEngine;

public class MyShopGoldOrDiamond  {
    public int id;
    public string moneyType;
    public int moneyID;
    public int harvestNum;
    public int costNum;
    public string picID;
    public string title;
    public int isDouble;
    public string othrtHint;
}
