/// <summary>
/// Holds the configuration values of one biology order band. These are level bounds, two int
/// switches, caps and min/max ranges for demand counts, reward coefficients with floating values,
/// and two base IDs. Every member is a private field behind a plain get/set property with no
/// checks. Unlike Indent_BioIndent_DataBase, the class is not marked [Serializable].
/// </summary>
public class Indent_BiologyIndent
{
    /// <summary>
    /// The level bounds are stored as given; nothing here checks LevelMin ≤ LevelMax or says
    /// whether the bounds are inclusive.
    /// </summary>
    private int levelMin;
    private int levelMax;
    /// <summary>
    /// These are ints rather than bools, so whether a value counts as on (non-zero, or exactly 1)
    /// is decided by whatever code reads them.
    /// </summary>
    private int isOpenFourFoot;
    private int isOpenHumanoid;
    /// <summary>
    /// Each demand kind has only a _Max cap, while the overall demand type count below has both a
    /// Min and a Max.
    /// </summary>
    private int boneDemandTypeNum_Max;
    private int originDrawingDemandTypeNum_Max;
    private int drawingIDDemandTypeNum_Max;
    private int attributeDemandTypeNum_Max;
    /// <summary>
    /// Min/Max pairs are independent fields, so a swapped pair is kept as it is.
    /// </summary>
    private int attributeDemandNumber_Min;
    private int attributeDemandNumber_Max;
    private int demandTypeNum_Min;
    private int demandTypeNum_Max;
    /// <summary>
    /// This pair is separate from AttributeDemandNumber_Min/Max; nothing ties the two ranges
    /// together.
    /// </summary>
    private int biologyNumDemandNumber_Min;
    private int biologyNumDemandNumber_Max;
    /// <summary>
    /// The coefficients are floats and the floating values are ints, so mixing them in one C#
    /// expression promotes the int to float.
    /// </summary>
    private float goldCoefficient;
    private float expCoefficient;
    private int goldFloatingValue;
    private int expFloatingValue;
    /// <summary>
    /// Base IDs are plain ints with no lookup here; an unset one reads 0.
    /// </summary>
    private int npcBaseID;
    private int indentDrawingBaseID;
    /// <summary>
    /// Each property only reads or writes its own field, so setting one bound never adjusts its
    /// partner.
    /// </summary>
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

    public int IsOpenFourFoot
    {
        get
        {
            return isOpenFourFoot;
        }

        set
        {
            isOpenFourFoot = value;
        }
    }

    public int IsOpenHumanoid
    {
        get
        {
            return isOpenHumanoid;
        }

        set
        {
            isOpenHumanoid = value;
        }
    }

    public int BoneDemandTypeNum_Max
    {
        get
        {
            return boneDemandTypeNum_Max;
        }

        set
        {
            boneDemandTypeNum_Max = value;
        }
    }

    public int OriginDrawingDemandTypeNum_Max
    {
        get
        {
            return originDrawingDemandTypeNum_Max;
        }

        set
        {
            originDrawingDemandTypeNum_Max = value;
        }
    }

    public int DrawingIDDemandTypeNum_Max
    {
        get
        {
            return drawingIDDemandTypeNum_Max;
        }

        set
        {
            drawingIDDemandTypeNum_Max = value;
        }
    }

    public int AttributeDemandTypeNum_Max
    {
        get
        {
            return attributeDemandTypeNum_Max;
        }

        set
        {
            attributeDemandTypeNum_Max = value;
        }
    }

    public int AttributeDemandNumber_Min
    {
        get
        {
            return attributeDemandNumber_Min;
        }

        set
        {
            attributeDemandNumber_Min = value;
        }
    }

    public int AttributeDemandNumber_Max
    {
        get
        {
            return attributeDemandNumber_Max;
        }

        set
        {
            attributeDemandNumber_Max = value;
        }
    }

    public int DemandTypeNum_Min
    {
        get
        {
            return demandTypeNum_Min;
        }

        set
        {
            demandTypeNum_Min = value;
        }
    }

    public int DemandTypeNum_Max
    {
        get
        {
            return demandTypeNum_Max;
        }

        set
        {
            demandTypeNum_Max = value;
        }
    }

    public int BiologyNumDemandNumber_Min
    {
        get
        {
            return biologyNumDemandNumber_Min;
        }

        set
        {
            biologyNumDemandNumber_Min = value;
        }
    }

    public int BiologyNumDemandNumber_Max
    {
        get
        {
            return biologyNumDemandNumber_Max;
        }

        set
        {
            biologyNumDemandNumber_Max = value;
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

    public int IndentDrawingBaseID
    {
        get
        {
            return indentDrawingBaseID;
        }

        set
        {
            indentDrawingBaseID = value;
        }
    }
}
