/*
 * A* search cell holding coordinates, costs, type and parent link; comparing by f lets a sorted
 * list put the cheapest cell first.
 */
using UnityEngine;
using System;
using Object = UnityEngine.Object;

public class AStarGrid : IComparable
{
    public int x, y, f, g, h;
    public GridType type;
    public AStarGrid parent;
    public AStarGrid(int x, int y)
    {
        this.x = x; this.y = y;
    }
    public int CompareTo(object obj)
    {
        AStarGrid other = (AStarGrid)obj;
        if (this.f < other.f)
            return -1;
        if (this.f > other.f)
            return 1;
        return 0;
    }
}
