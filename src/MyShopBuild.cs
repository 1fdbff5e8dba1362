/*
 * Table row for a shop building; cost type, cost, time and open level each hold three entries.
 */
using UnityEngine;
using PathologicalGames;
using proto;

public class MyShopBuild
{
    public int noID;//序号
    public string buildPrefab;//建筑prefab
    public string buildName;
    public string buildInfo;
    public int limt;
    public int[] costType = new int[3];
    public int[] costMoney = new int[3];
    public int[] costTime = new int[3];
    public int[] openLevel = new int[3];
    public string buildPic;
    public string dicKey;
    public string shopPrefabID;
    public int buildID;
}
