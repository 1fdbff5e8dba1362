/*
 * Holds one biology order as private fields behind plain get/set properties. No value is checked,
 * derived or defaulted, so an unset int reads 0 and an unset string reads null.
 */
using System;

/// <summary>
/// Covers every field, since none is marked [NonSerialized].
/// </summary>
[Serializable]
public class Indent_BioIndent_DataBase
{
    /// <summary>
    /// Id and NpcID are independent values; nothing here links this record to an NPC entry.
    /// </summary>
    private int id;
    private int npcID;
    private int biologyNumDemand;
    /// <summary>
    /// The bone and drawing demands are single int IDs, while the attribute and origin drawing
    /// demands below are strings.
    /// </summary>
    private int boneIDDemand;
    private int drawingIDDemand;
    /// <summary>
    /// Kept as raw strings; nothing in this class splits or validates them.
    /// </summary>
    private string attributeDemand;
    private string originDrawingDemand;
    private int expNum;
    /// <summary>
    /// An int here, whereas Indent_BiologyIndent holds its GoldCoefficient as a float.
    /// </summary>
    private int goldCoefficient;
    private int diamondNum;
    /// <summary>
    /// A 64-bit value whose unit this class does not fix.
    /// </summary>
    private long timeStamp;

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

    public int NpcID
    {
        get
        {
            return npcID;
        }

        set
        {
            npcID = value;
        }
    }

    public int BiologyNumDemand
    {
        get
        {
            return biologyNumDemand;
        }

        set
        {
            biologyNumDemand = value;
        }
    }

    public int BoneIDDemand
    {
        get
        {
            return boneIDDemand;
        }

        set
        {
            boneIDDemand = value;
        }
    }

    public int DrawingIDDemand
    {
        get
        {
            return drawingIDDemand;
        }

        set
        {
            drawingIDDemand = value;
        }
    }

    public string AttributeDemand
    {
        get
        {
            return attributeDemand;
        }

        set
        {
            attributeDemand = value;
        }
    }

    public string OriginDrawingDemand
    {
        get
        {
            return originDrawingDemand;
        }

        set
        {
            originDrawingDemand = value;
        }
    }

    public int ExpNum
    {
        get
        {
            return expNum;
        }

        set
        {
            expNum = value;
        }
    }

    public int GoldCoefficient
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

    public int DiamondNum
    {
        get
        {
            return diamondNum;
        }

        set
        {
            diamondNum = value;
        }
    }

    public long TimeStamp
    {
        get
        {
            return timeStamp;
        }

        set
        {
            timeStamp = value;
        }
    }
}
