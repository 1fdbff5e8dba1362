/*
 * Configuration for one wishing entry: an ID, string IDs for a title, a description and a picture,
 * and a cost given as a string type plus an int amount. The class has no logic, and callers
 * interpret CostType.
 */
using UnityEngine;

public class MyWishingTree
{
    private int id;
    private string wishingWellTitleId;
    private string wishingWellDescrId;
    private string wishingWellPicId;
    /// <summary>
    /// This is a plain string rather than an enum, so any text is accepted. A misspelling compiles
    /// and is only noticed where callers compare it.
    /// </summary>
    private string costType;
    private int costNumber;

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

    public string WishingWellTitleId
    {
        get
        {
            return wishingWellTitleId;
        }

        set
        {
            wishingWellTitleId = value;
        }
    }

    public string WishingWellDescrId
    {
        get
        {
            return wishingWellDescrId;
        }

        set
        {
            wishingWellDescrId = value;
        }
    }

    public string WishingWellPicId
    {
        get
        {
            return wishingWellPicId;
        }

        set
        {
            wishingWellPicId = value;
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
}
