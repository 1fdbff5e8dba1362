/*
 * Finds a four-direction shortest path on the map grid with A* and returns it as a stack of "x_y"
 * cell keys. Each call copies cell types from the shared AStarMgr grid into fresh cells, so
 * CreateGrid must have run first, and the shared grid is left unchanged. The open list stays
 * sorted by f through the cells' CompareTo, so its first entry is expanded next; expanded cells
 * move to the close list. Null means the start or target is blocked or no path exists.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class MyAStar
{
    /// <summary>
    /// AStarSimple算法
    /// </summary>
    public static Stack<string> AStarCount(int startX, int startY, int targetX, int targetY)
    {
        int row = MyData.shopItemRow;
        int column = MyData.shopItemColumn;
        ArrayList openTab = new ArrayList();
        ArrayList closeTab = new ArrayList();
        AStarGrid[,] grids = new AStarGrid[row, column];
        for (int x = 0; x < row; ++x)
        {
            for (int y = 0; y < column; ++y)
            {
                grids[x, y] = new AStarGrid(x, y);
                grids[x, y].type = AStarMgr.grids[x, y].type ;
                grids[x, y].parent = null;
            }
        }
        Stack<string> stack = new Stack<string>();
        if (AStarMgr.grids[startX, startY].type == GridType.Obstacle)//点障碍物，则无法到达
        {
            return null;
        }
        if (AStarMgr.grids[targetX, targetY].type == GridType.Obstacle)//点障碍物，则无法到达
        {
            return null;
        }
        // Start is marked before End, so when start equals target the cell becomes End, the loop
        // never runs and an empty stack is returned.
        grids[startX, startY].type = GridType.Start;
        grids[targetX, targetY].type = GridType.End;
        openTab.Add(grids[startX, startY]);
        AStarGrid curGrid = openTab[0] as AStarGrid;
        while (openTab.Count > 0 && curGrid.type != GridType.End)
        {
            curGrid = openTab[0] as AStarGrid;
            if (curGrid.type == GridType.End)//找到路径
            {
                break;
            }
            for (int i = -1; i <= 1; i++)
            {
                for (int j = -1; j <= 1; j++)
                {
                    // Only the four orthogonal neighbours pass, so each step costs sqrt(1) * 10 =
                    // 10.
                    if ((i == 0 && j != 0) || (i != 0 && j == 0))
                    {
                        int x = curGrid.x + i;
                        int y = curGrid.y + j;
                        if (x >= 0 && y >= 0 && x < row && y < column)//保证不能越界
                        {
                            if (grids[x, y].type != GridType.Obstacle)//障碍物的点跳过
                            {
                                if (!closeTab.Contains(grids[x, y]))
                                {
                                    //计算g值
                                    int g = curGrid.g + (int)(Mathf.Sqrt(Mathf.Abs(i) + Mathf.Abs(j)) * 10);
                                    // A g of 0 counts as not yet reached; the start keeps 0 but is
                                    // closed before any cell could reach it again.
                                    if (grids[x, y].g == 0 || grids[x, y].g > g)
                                    {
                                        grids[x, y].g = g;
                                        grids[x, y].parent = curGrid;
                                    }

                                    //计算h值
                                    grids[x, y].h = (Mathf.Abs(targetX - x) + Mathf.Abs(targetY - y)) * 10;

                                    //计算f的值
                                    grids[x, y].f = grids[x, y].g + grids[x, y].h;

                                    //添加到open列表
                                    if (!openTab.Contains(grids[x, y]))
                                    {
                                        openTab.Add(grids[x, y]);
                                    }
                                    //排序
                                    openTab.Sort();
                                }
                            }
                        }
                    }
                }
            }
            closeTab.Add(curGrid);//将检查过的格子存储到Close列表中
            openTab.Remove(curGrid);//移除当前格子
            // An empty open list here means every reachable cell was closed without meeting the
            // target.
            if (openTab.Count == 0)
            {
                return null;//没有找到路径
            }
        }
        //反推 找父
        while (curGrid.parent != null)
        {
            //将格子的x、y值添加到stack里面
            stack.Push(curGrid.x + "_" + curGrid.y);
            curGrid = curGrid.parent;
        }
        // Parents were walked from the target, so popping yields steps from the start's neighbour
        // to the target; the start itself is never pushed.
        return stack;
    }
}
