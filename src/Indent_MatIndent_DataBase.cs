/*
 * Holds one material order as private fields behind plain properties. It also has a public
 * DicMaterialDemand dictionary, which the field initializer creates for each instance. The class
 * is [Serializable] and checks no value.
 */
using System;
using System.Collections.Generic;
[Serializable]
public class Indent_MatIndent_DataBase
{
    private int id;
    private int npcID;
    private string strMaterialDemand;
    private int expNum;
    /// <summary>
    /// A fixed gold amount, where the biology order record holds a GoldCoefficient instead.
    /// </summary>
    private int goldNum;
    private int diamondNum;
    private long timeStamp;

    /// <summary>
    /// Not kept in step with StrMaterialDemand: setting the string leaves the dictionary unchanged,
    /// and filling the dictionary leaves the string as it was.
    /// </summary>
    public Dictionary<int, int> DicMaterialDemand = new Dictionary<int, int>();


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


    public string StrMaterialDemand
    {
        get
        {
            return strMaterialDemand;
        }

        set
        {
            strMaterialDemand = value;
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

    public int GoldNum
    {
        get
        {
            return goldNum;
        }

        set
        {
            goldNum = value;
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
