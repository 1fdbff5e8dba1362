/*
 * Holds a grid position as three floats plus a GridType. MyVector3 builds a new Vector3 from the
 * current values on each call, and because Vector3 is a struct, later changes to X, Y or Z do not
 * alter a vector already returned.
 */
using UnityEngine;
/// <summary>
/// 供表数据显示，虚拟坐标,非实体
/// </summary>
public class MyMap
{
    private float x;
    private float y;
    private float z;
    private GridType gridType;

    public MyMap(float x, float y, float z, GridType gridType)
    {
        this.x = x;
        this.y = y;
        this.z = z;
        this.gridType = gridType;
    }
    //寄生坐标转换成三维
    public Vector3 MyVector3()
    {
        return new Vector3(x, y, z);
    }
    public float X
    {
        get { return x; }
        set { x = value; }
    }
    public float Y
    {
        get { return y; }
        set { y = value; }
    }
    public float Z
    {
        get { return z; }
        set { z = value; }
    }
    public GridType GridType
    {
        get { return gridType; }
        set { gridType = value; }
    }

}
