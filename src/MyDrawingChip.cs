/*
 * Serializable per-drawing chip record: the drawing id, the number of chips held, an int rank-up
 * flag and a chip group count. Every property is a direct get/set, and CanUp is not derived from
 * ChipNum here, so the caller must set it.
 */
using UnityEngine;

/// <summary>
/// 属性改为为public的
/// </summary>
[System.Serializable]
public class MyDrawingChip
{
    //图纸ID
    int drawingID;
    //数量
    int chipNum;
    //是否可升阶
    int canUp;
    //图纸碎片组合个数
    int chipCount;

    public MyDrawingChip() 
    {
    }

    public int DrawingID
    {
        get
        {
            return drawingID;
        }

        set
        {
            drawingID = value;
        }
    }

    public int ChipNum
    {
        get
        {
            return chipNum;
        }

        set
        {
            chipNum = value;
        }
    }

    public int CanUp
    {
        get
        {
            return canUp;
        }

        set
        {
            canUp = value;
        }
    }

    public int ChipCount
    {
        get
        {
            return chipCount;
        }

        set
        {
            chipCount = value;
        }
    }
}
