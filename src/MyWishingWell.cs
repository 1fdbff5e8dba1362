/*
 * Configuration for one wishing-well entry: an ID, an opening level, a cost type and amount, a
 * total weight, and four arrays for reward types, single weights, reward numbers and volatility.
 * Nothing here checks that the arrays have equal lengths or that the weights agree. Each array
 * property returns the stored array itself.
 */
using UnityEngine;

public class MyWishingWell
{
    private int id;
    private int openLevel;
    private string costType;
    private int costNumber;
    private string[] rewardType;
    /// <summary>
    /// This is stored rather than computed from Weight_One. Weights {30, 70} with a total of 100
    /// agree, but a total of 90 would be accepted just as well.
    /// </summary>
    private int weight_Total;
    private int[] weight_One;
    /// <summary>
    /// Reward numbers and volatility are held as strings, not ints, so callers must convert them
    /// before any arithmetic.
    /// </summary>
    private string[] rewardNumber;
    private string[] volatility;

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

    public int OpenLevel
    {
        get
        {
            return openLevel;
        }

        set
        {
            openLevel = value;
        }
    }

    public string CostType
    {
        get
        {
            return costType;
        }

        set
        {
            costType = value;
        }
    }

    public int CostNumber
    {
        get
        {
            return costNumber;
        }

        set
        {
            costNumber = value;
        }
    }

    public string[] RewardType
    {
        get
        {
            return rewardType;
        }

        set
        {
            rewardType = value;
        }
    }

    public int Weight_Total
    {
        get
        {
            return weight_Total;
        }

        set
        {
            weight_Total = value;
        }
    }

    public int[] Weight_One
    {
        get
        {
            return weight_One;
        }

        set
        {
            weight_One = value;
        }
    }

    public string[] RewardNumber
    {
        get
        {
            return rewardNumber;
        }

        set
        {
            rewardNumber = value;
        }
    }

    public string[] Volatility
    {
        get
        {
            return volatility;
        }

        set
        {
            volatility = value;
        }
    }
}
