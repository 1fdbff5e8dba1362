/*
 * Stores one material storage's id, level and lock flag as a [Serializable] record with plain
 * properties.
 */
using System;


[Serializable]
public class MaterialStoageDB
{
    private int id;
    private int level;
    /// <summary>
    /// An int, not a bool; this class gives its values no meaning.
    /// </summary>
    private int isLock;

    public int Id
    {
        get
        {
            return id;
        }

        set
        {
            id = value;
        }
    }

    public int Level
    {
        get
        {
            return level;
        }

        set
        {
            level = value;
        }
    }

    public int IsLock
    {
        get
        {
            return isLock;
        }

        set
        {
            isLock = value;
        }
    }
}
