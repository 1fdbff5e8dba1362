/*
 * Drives a material sale shelf in the scene. Refresh reads the shelf's database row, keyed by the
 * object's name, and sets the indicator above it: gold to collect, an add-material prompt, or
 * hidden. It also picks a stock sprite whose variant depends on how full the shelf is.
 * GetAsset_Usual and GetAsset_Advanced each sell a batch from one material count, add its price to
 * the shelf's gold, persist the result and call Refresh. GetGold credits the stored gold to the
 * player, clears it and refreshes.
 */
using System;
using LitJson;
using UnityEngine;
using UnityEngine.UI;

public class SellMaterial : MonoBehaviour
{
    private int usualMaterialNum;//普通材料
    private int highRankingMaterialNum;//高级材料
    private int rareMaterialNum;//稀有材料
    private int Gold;
    private string shelfID;
    string usualMaterialName = "";
    string highRankingMaterialName = "";
    string rareMaterialName = "";
    int assetID_usualID;
    int assetID_HighRankingID;
    int assetID_rareID;
    string[] materialName;
    /// <summary>
    /// isCanSell is true while gold is shown or the indicator is hidden. It is false when the shelf
    /// asks for material or when a sell call finds its count empty. isHaveGold mirrors whether
    /// stored gold is above zero.
    /// </summary>
    public bool isCanSell;
    public bool isHaveGold;
    GameObject obj;
    SpriteRenderer spriteRenderer;
    int iD;
    // Use this for initialization
    void Start()
    {
        obj = transform.Find("ShopGoldShow").gameObject;
        spriteRenderer = transform.Find("ShopGoldShow/Gold").GetComponent<SpriteRenderer>();
        // The object name is the key for this shelf's database row, and its second
        // underscore-separated part is the shelf number.
        shelfID = gameObject.name;
        int wordplaceid = int.Parse(shelfID.Split('_')[1]);
        // Sprite prefixes are built only when materialName holds exactly two IDs; for example, 4
        // and 9 give material4 and material9.
        if (materialName != null && materialName.Length == 2)
        {
            assetID_usualID = int.Parse(materialName[0]);
            assetID_HighRankingID = int.Parse(materialName[1]);
            usualMaterialName = "material" + assetID_usualID;
            highRankingMaterialName = "material" + assetID_HighRankingID;
        }
        Refresh();
    }

    public void Refresh()
    {
        MyShelfDataBase myShelfDB = SqliteMethodImplementation.GetInstance().GetshelfInfo(shelfID);
        usualMaterialNum = myShelfDB.UsuallyMaterial;
        highRankingMaterialNum = myShelfDB.HighRankingMaterial;
        Gold = myShelfDB.Gold;
        // Collectable gold takes priority over the add prompt, which appears only when no gold and
        // no stock remain.
        if (Gold > 0)
        {
            isHaveGold = true;
            CanGetGold();
        }
        else
        {
            isHaveGold = false;
            if (usualMaterialNum == 0 && highRankingMaterialNum == 0 && rareMaterialNum == 0)
            {
                MustAddAsset();
            }
            else
            {
                NoShow();
            }
        }
        // The shelf number (for example, a name of Shelf_3 gives 3) is used to look up the shelf's
        // capacity.
        iD = Convert.ToInt32(shelfID.Split('_')[1]);
        int shopNum = MyDictionary.dicMaterialShelf[iD.ToString()].Shelf_limt;
        // The fill fraction of the shelf's capacity picks the sprite: 0 shows none, up to 0.3
        // picks _1, up to 0.6 picks _2, and anything above picks _3.
        float usualMaterialPercent =(float)usualMaterialNum / shopNum;
        if (usualMaterialPercent == 0)
        {
            transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = null;
        }
        else if (usualMaterialPercent > 0 && usualMaterialPercent <= 0.3f)
        {
            transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = MyPoolManager.instance.GetSprite(usualMaterialName + "_1");
        }
        else if (usualMaterialPercent > 0.3f && usualMaterialPercent <= 0.6)
        {
            transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = MyPoolManager.instance.GetSprite(usualMaterialName + "_2");
        }
        else
        {
            transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = MyPoolManager.instance.GetSprite(usualMaterialName + "_3");
        }
    }

    void CanGetGold()
    {

        obj.SetActive(true);
        isCanSell = true;
        spriteRenderer.sprite = MyPoolManager.instance.GetSprite("sceneGold");
    }

    void MustAddAsset()
    {
        obj.SetActive(true);
        isCanSell = false;
        spriteRenderer.sprite = MyPoolManager.instance.GetSprite("sceneAddImg");
        // The add prompt also clears the stock sprite on child 0.
        transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = null;
    }

    void NoShow()
    {
        obj.SetActive(false);
        isCanSell = true;

    }

    //上架普通材料
    public void GetAsset_Usual()
    {
        // An empty count marks the shelf as unsellable and changes nothing else.
        if (usualMaterialNum == 0)
        {
            isCanSell = false;
            return;
        }
        // The batch size is one more than MyTools.GetNewNumber of the current count, and it is
        // shown negated in the floating MaterialSprite text.
        int num = MyTools.GetNewNumber(usualMaterialNum) + 1;
        usualMaterialNum -= num;
        transform.Find("MaterialSprite").gameObject.SetActive(true);
        transform.Find("MaterialSprite").GetChild(0).GetComponent<Text>().text = ((num) * -1) + "";
        transform.Find("MaterialSprite").GetComponent<Animation>().Play("sellMaterial");
        // Earned gold accumulates on the cached Gold and is written together with the reduced
        // count. Refresh at the end reloads both from the database and may switch the indicator to
        // the gold icon.
        Gold += MyDictionary.dicMaterial[assetID_usualID].MaterialPrice * num;
        SqliteMethodImplementation.GetInstance().UpdateshelfInfo(shelfID, usualMaterialNum, 0, 0, Gold, "down");
        int shopNum = MyDictionary.dicMaterialShelf[iD.ToString()].Shelf_limt;
        // Example: a capacity of 10 with 4 units left gives 0.4, which selects the _2 sprite.
        float usualMaterialPercent = (float)usualMaterialNum / shopNum;
        if (usualMaterialPercent == 0)
        {
            transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = null;
        }
        else if (usualMaterialPercent > 0 && usualMaterialPercent <= 0.3f)
        {
            transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = MyPoolManager.instance.GetSprite(usualMaterialName + "_1");
        }
        else if (usualMaterialPercent > 0.3f && usualMaterialPercent <= 0.6)
        {
            transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = MyPoolManager.instance.GetSprite(usualMaterialName + "_2");
        }
        else
        {
            transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = MyPoolManager.instance.GetSprite(usualMaterialName + "_3");
        }
        Refresh();
    }

    //上架高级材料　
    public void GetAsset_Advanced()
    {
        if (highRankingMaterialNum == 0)
        {
            isCanSell = false;
            return;
        }
        int num = MyTools.GetNewNumber(highRankingMaterialNum) + 1;
        highRankingMaterialNum -= num;
        transform.Find("MaterialSprite").gameObject.SetActive(true);
        transform.Find("MaterialSprite").GetChild(0).GetComponent<Text>().text = ((num) * -1) + "";
        transform.Find("MaterialSprite").GetComponent<Animation>().Play("sellMaterial");
        Gold += MyDictionary.dicMaterial[assetID_HighRankingID].MaterialPrice * num;
        SqliteMethodImplementation.GetInstance().UpdateshelfInfo(shelfID, highRankingMaterialNum, 0, 0, Gold, "down");
        int wordplaceid = int.Parse(shelfID.Split('_')[1]);

        #region 展示



        int shopNum = MyDictionary.dicMaterialShelf[wordplaceid.ToString()].Shelf_limt;
        float highRankingMaterialNumPercent = (float)highRankingMaterialNum / shopNum;
        if (highRankingMaterialNumPercent == 0)
        {
            transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = null;
        }
        else if (highRankingMaterialNumPercent > 0 && highRankingMaterialNumPercent <= 0.3f)
        {
            transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = MyPoolManager.instance.GetSprite(highRankingMaterialName + "_1");
        }
        else if (highRankingMaterialNumPercent > 0.3f && highRankingMaterialNumPercent <= 0.6)
        {
            transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = MyPoolManager.instance.GetSprite(highRankingMaterialName + "_2");
        }
        else
        {
            transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = MyPoolManager.instance.GetSprite(highRankingMaterialName + "_3");
        }
        #endregion
        Refresh();
    }

    public void GetGold()
    {
        MusicController.instance.PlayPointMusic(20011);
        // The animation shows the cached Gold, while the player is credited with the amount read
        // from the database just before UpdateshelfGold clears it.
        Velbeno_Tools.Util.PickUpAnimation("MainInterfacePrefabNew/TopPlayerInformation/TopPlayerInformation/GoldAndDiamond/GoldButton", "MainInterfacePrefabNew/TopPlayerInformation/TopPlayerInformation/GoldAndDiamond/GoldButton/GoldImage", "Prefabs/Zoo/SpritePrefabs/MaterialsImage/GoldImage", transform.Find("ShopGoldShow").gameObject, false, 1.3f, 0.95f, "", Gold, true);
        MyData.player.Gold += SqliteMethodImplementation.GetInstance().GetShelfGold(shelfID);
        SqliteMethodImplementation.GetInstance().UpdateshelfGold(shelfID);
        // The indicator is hidden when no usual material remains; Refresh then re-reads the row
        // and settles the final indicator state.
        if (SqliteMethodImplementation.GetInstance().GetshelfInfo(shelfID).UsuallyMaterial == 0)
        {
            NoShow();
        }
        Refresh();
    }
}
