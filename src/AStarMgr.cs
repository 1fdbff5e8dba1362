/*
 * Singleton component that builds the shared static grid of A* cells, one per map slot, taking
 * each cell's type from the map dictionary.
 */
using UnityEngine;
using System;
using Object = UnityEngine.Object;

//AstarMap单例类
public class AStarMgr : MonoBehaviour
{
    #region 全局变量
    public static AStarMgr Instance;
    public static AStarGrid[,] grids;
    
    #endregion
    void Awake()
    {
        Instance = this;
    }
    /// <summary>
    /// 创建迷宫
    /// </summary>
    public void CreateGrid()
    {
        grids = new AStarGrid[MyData.shopItemRow, MyData.shopItemColumn];
        for (int x = 0; x < MyData.shopItemRow; ++x)
        {
            for (int y = 0; y < MyData.shopItemColumn; ++y)
            {
                grids[x, y] = new AStarGrid(x, y);
                // Keys are flattened as x * 24 + y, so cell (2, 5) reads key 53.
                grids[x, y].type = MyData.dicMap[x * 24 + y].GridType;
            }
        }
    }
}
