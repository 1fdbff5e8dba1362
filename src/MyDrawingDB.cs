/*
 * Serializable storage record for one drawing: its id, a long timestamp, an int shown flag and a
 * name. All four are plain get/set properties with no checks, and the empty constructor leaves
 * DrawingName null and the numbers 0.
 */
using UnityEngine;

/// <summary>
/// 属性改为为public的
/// </summary>
[System.Serializable]
public class MyDrawingDB
{
    //图纸ID
    int drawingID;
    long timeStemp;
    int isShow;
    string drawingName;
    
    public MyDrawingDB() 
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

    public long TimeStemp
    {
        get
        {
            return timeStemp;
        }

        set
        {
            timeStemp = value;
        }
    }

    public int IsShow
    {
        get
        {
            return isShow;
        }

        set
        {
            isShow = value;
        }
    }

    public string DrawingName
    {
        get
        {
            return drawingName;
        }

        set
        {
            drawingName = value;
        }
    }
}
