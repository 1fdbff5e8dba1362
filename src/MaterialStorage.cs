/// <summary>
/// Describes one storage level: its ID, level, maximum number, and gold, diamond and material
/// costs. Each is a private field behind a plain get/set property, with no checks.
/// </summary>
public class MaterialStorage
{
    private int storageID;
    /// <summary>
    /// The property keeps the same spelling, StorageLeve.
    /// </summary>
    private int storageLeve;
    /// <summary>
    /// Not tied to StorageLeve by any code here.
    /// </summary>
    private int storageMaxNum;
    private int storageCostGold;
    private int storageCostDiamond;
    /// <summary>
    /// A raw string with no parsing here; when unset it reads null.
    /// </summary>
    private string storageCostMaterial;

    public int StorageID
    {
        get
        {
            return storageID;
        }

        set
        {
            storageID = value;
        }
    }

    public int StorageLeve
    {
        get
        {
            return storageLeve;
        }

        set
        {
            storageLeve = value;
        }
    }

    public int StorageCostGold
    {
        get
        {
            return storageCostGold;
        }

        set
        {
            storageCostGold = value;
        }
    }

    public int StorageCostDiamond
    {
        get
        {
            return storageCostDiamond;
        }

        set
        {
            storageCostDiamond = value;
        }
    }

    public string StorageCostMaterial
    {
        get
        {
            return storageCostMaterial;
        }

        set
        {
            storageCostMaterial = value;
        }
    }

    public int StorageMaxNum
    {
        get
        {
            return storageMaxNum;
        }

        set
        {
            storageMaxNum = value;
        }
    }
}
