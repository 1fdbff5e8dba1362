/*
 * Holds the configuration of one material order band. It stores level bounds, a material count,
 * min/max ranges for selection and type counts, reward coefficients with floating values, an NPC
 * base ID, and lists of candidate material IDs and weights. The fields sit behind plain get/set
 * properties with no checks, and the class is not [Serializable].
 */
using System.Collections.Generic;

public class Indent_MaterialIndent
{
    /// <summary>
    /// The level bounds are stored as given; whether they are inclusive is not set here.
    /// </summary>
    private int levelMin;
    private int levelMax;
    /// <summary>
    /// A single int, kept apart from the number of entries in ListMaterialID.
    /// </summary>
    private int materialNumber;
    private int selectionTypeNumMin;
    private int selectionTypeNumMax;
    /// <summary>
    /// The Type_1_4 and Type_5_8 pairs are separate ranges. Nothing checks Min ≤ Max or relates
    /// them to SelectionTypeNumMin/Max.
    /// </summary>
    private int type_1_4_NumMin;
    private int type_1_4_NumMax;
    private int type_5_8_NumMin;
    private int type_5_8_NumMax;
    /// <summary>
    /// These are floats, while the floating values below are ints, as in Indent_BiologyIndent.
    /// </summary>
    private float goldCoefficient;
    private float expCoefficient;
    private int goldFloatingValue;
    private int expFloatingValue;
    private int npcBaseID;

    /// <summary>
    /// Two independent public lists, each created empty for every instance. Nothing here keeps
    /// their lengths equal or their entries aligned, so any code that pairs them by index must
    /// check that itself.
    /// </summary>
    public List<int> ListMaterialID = new List<int>();
    public List<int> ListMaterialWeight = new List<int>();

    public int LevelMin
    {
        get
        {
            return levelMin;
        }

        set
        {
            levelMin = value;
        }
    }

    public int LevelMax
    {
        get
        {
            return levelMax;
        }

        set
        {
            levelMax = value;
        }
    }

    public int MaterialNumber
    {
        get
        {
            return materialNumber;
        }

        set
        {
            materialNumber = value;
        }
    }

    public int SelectionTypeNumMin
    {
        get
        {
            return selectionTypeNumMin;
        }

        set
        {
            selectionTypeNumMin = value;
        }
    }

    public int SelectionTypeNumMax
    {
        get
        {
            return selectionTypeNumMax;
        }

        set
        {
            selectionTypeNumMax = value;
        }
    }

    public int Type_1_4_NumMin
    {
        get
        {
            return type_1_4_NumMin;
        }

        set
        {
            type_1_4_NumMin = value;
        }
    }

    public int Type_1_4_NumMax
    {
        get
        {
            return type_1_4_NumMax;
        }

        set
        {
            type_1_4_NumMax = value;
        }
    }

    public int Type_5_8_NumMin
    {
        get
        {
            return type_5_8_NumMin;
        }

        set
        {
            type_5_8_NumMin = value;
        }
    }

    public int Type_5_8_NumMax
    {
        get
        {
            return type_5_8_NumMax;
        }

        set
        {
            type_5_8_NumMax = value;
        }
    }

    public float GoldCoefficient
    {
        get
        {
            return goldCoefficient;
        }

        set
        {
            goldCoefficient = value;
        }
    }

    public float ExpCoefficient
    {
        get
        {
            return expCoefficient;
        }

        set
        {
            expCoefficient = value;
        }
    }

    public int GoldFloatingValue
    {
        get
        {
            return goldFloatingValue;
        }

        set
        {
            goldFloatingValue = value;
        }
    }

    public int ExpFloatingValue
    {
        get
        {
            return expFloatingValue;
        }

        set
        {
            expFloatingValue = value;
        }
    }

    public int NpcBaseID
    {
        get
        {
            return npcBaseID;
        }

        set
        {
            npcBaseID = value;
        }
    }
}
