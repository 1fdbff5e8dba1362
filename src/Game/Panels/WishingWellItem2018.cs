using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One of the three wells of the wishing tree: shows its cost and lock, takes the cost and opens
/// the result panel, which draws the weighted reward.
/// </summary>
public class WishingWellItem2018 : MonoBehaviour
{
    public MyWishingWell MyWishingWell;
    /// <summary>Well id, 1 to 3, the key of MyDictionary.dicWishingWell.</summary>
    public int ItemId;
    public Button WishButton;

    public void Init(int itemId, MyWishingTree tree)
    {
        ItemId = itemId;
        MyWishingWell = MyDictionary.dicWishingWell[itemId];
        WishButton = transform.Find("WishButton").GetComponent<Button>();
        if (tree != null)
        {
            transform.Find("Title").GetComponent<Text>().text = MyDictionary.dicLanguageTable[tree.WishingWellTitleId][MyData.LanguageID];
            transform.Find("Description").GetComponent<Text>().text = MyDictionary.dicLanguageTable[tree.WishingWellDescrId][MyData.LanguageID];
            transform.Find("WellImage").GetComponent<Image>().sprite = MyPoolManager.instance.GetSprite(tree.WishingWellPicId);
        }
        transform.Find("WishButton/CostNumber").GetComponent<Text>().text = MyWishingWell.CostNumber.ToString();
        transform.Find("WishButton/CostImage").GetComponent<Image>().sprite = MyPoolManager.instance.GetSprite(MyWishingWell.CostType.Equals("diamond") ? "DiamondSprite" : "GoldSprite");
        RefreshLock();
    }

    public void RefreshLock()
    {
        bool isLock = MyData.player.Grade < MyWishingWell.OpenLevel;
        Transform lockTrans = transform.Find("Lock");
        lockTrans.gameObject.SetActive(isLock);
        if (isLock)
        {
            lockTrans.Find("LockText").GetComponent<Text>().text = MyWishingWell.OpenLevel + "级开启";
        }
    }

    /// <summary>
    /// Pays the well's cost and opens the result panel, which rolls the reward. Nothing is paid
    /// when the well is still locked or the balance is short.
    /// </summary>
    public void Wishing()
    {
        if (MyData.player.Grade < MyWishingWell.OpenLevel)
        {
            WaitOpenHint.Instance.TextHint(MyWishingWell.OpenLevel + "级开启");
            return;
        }
        bool isPaid = false;
        switch (MyWishingWell.CostType)
        {
            case "diamond":
                isPaid = MyTools.ExpendDiamond(MyWishingWell.CostNumber);
                break;
            case "gold":
                isPaid = MyTools.ExpendGold(MyWishingWell.CostNumber);
                break;
        }
        if (!isPaid)
        {
            return;
        }
        Wishing_Once2018.Instance.Open(this);
    }
}
