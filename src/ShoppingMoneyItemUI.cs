/*
 * Holds references to one shop item's widgets, found under the "ShopItem" child of a given
 * transform, and fills them from dicBuyMoney. The constructor must run first. FflushLanguage then
 * maps a zero-based slot index to a table key and picks one of two layouts depending on
 * MyShopping20181023.state. State 0 shows a gold-priced entry with the gold buy button, while any
 * other state shows a diamond entry priced in 元 with the other button.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// This is a plain class, not a component, and is created with new. No click listeners are attached
/// here.
/// </summary>
public class ShoppingMoneyItemUI
{
    public GameObject Discount;
    public GameObject CommodityHintBg;
    public Image CommodityImage;
    public Image CommodityImage_Money;
    public Image TitleImage;
    public Text CommodityHintText;
    public Text TitleName;
    public Text Commodity;
    public Text CommodityYingzi;
    public Text button_Diamond_Num_UnSel;
    public Text button_Diamond_Num_Sel;
    public Text buttonRMB_Num_UnSel;
    public Text buttonRMB_Num_Sel;
    public Button BuyGoldExpendButton;
    public Button BuyDiamondExpendButton;


    public ShoppingMoneyItemUI(Transform trans)
    {

        // All lookups are relative to "ShopItem"; a missing path makes Find return null, and the
        // next call throws.
        Transform tempTran = trans.Find("ShopItem");
        Discount = tempTran.Find("Discount").gameObject;
        CommodityHintBg = tempTran.Find("CommodityHintBg").gameObject;
        CommodityImage = tempTran.Find("CommodityImage").GetComponent<Image>();
        // CommodityImage_Money is the currency icon nested under Commodity, separate from the item
        // picture in CommodityImage.
        CommodityImage_Money = tempTran.Find("Commodity/CommodityImage").GetComponent<Image>();
        TitleName = tempTran.Find("TitleName").GetComponent<Text>();
        CommodityHintText = tempTran.Find("CommodityHintText").GetComponent<Text>();
        Commodity = tempTran.Find("Commodity").GetComponent<Text>();
        CommodityYingzi = tempTran.Find("Commodity/Commodity").GetComponent<Text>();
        // Despite their names, the button_Diamond_* texts sit on BuyGoldExpendButton and the
        // buttonRMB_* texts on BuyDiamondExpendButton. Each button has a selected and an
        // unselected label, and both are kept equal.
        button_Diamond_Num_UnSel = tempTran.Find("BuyGoldExpendButton/unselectedImage/Number").GetComponent<Text>();
        button_Diamond_Num_Sel = tempTran.Find("BuyGoldExpendButton/selectedImage/Number").GetComponent<Text>();
        buttonRMB_Num_UnSel = tempTran.Find("BuyDiamondExpendButton/unselectedImage/Number").GetComponent<Text>();
        buttonRMB_Num_Sel = tempTran.Find("BuyDiamondExpendButton/selectedImage/Number").GetComponent<Text>();
        BuyGoldExpendButton = tempTran.Find("BuyGoldExpendButton").GetComponent<Button>();
        BuyDiamondExpendButton = tempTran.Find("BuyDiamondExpendButton").GetComponent<Button>();
    }

    public void FflushLanguage(int index)
    {
        // Slot indexes start at 0 while table keys start at 1, so slot 0 reads key 101 in state 0
        // and key 201 otherwise.
        index += 1;
        // This sprite is overwritten at the end of both branches, so the final icon is GoldSprite
        // in state 0 and DiamondSprite in any other state.
        CommodityImage_Money.sprite = MyPoolManager.instance.GetSprite("DiamondSprite");
        // Only state 0 selects the 100-range entries; every other state value falls through to the
        // 200 range.
        if (MyShopping20181023.state == 0)
        {
            TitleName.text = MyDictionary.dicLanguageTable[MyDictionary.dicBuyMoney[100 + index].title][MyData.LanguageID];
            CommodityImage.sprite = MyPoolManager.instance.GetSprite(MyDictionary.dicBuyMoney[100 + index].picID);
            // A hint ID of "-1" means the entry has no hint, so both the hint text and its
            // background are hidden.
            if (MyDictionary.dicBuyMoney[100 + index].othrtHint.Equals("-1"))
            {
                CommodityHintText.gameObject.SetActive(false);
                CommodityHintBg.gameObject.SetActive(false);
            }
            else
            {
                // Like the diamond branch, this reactivates the hint widgets, so a slot hidden once
                // shows its hint again on the gold page.
                CommodityHintText.gameObject.SetActive(true);
                CommodityHintBg.gameObject.SetActive(true);
                CommodityHintText.text = MyDictionary.dicLanguageTable[MyDictionary.dicBuyMoney[100 + index].othrtHint][MyData.LanguageID];
            }
            // Only the buy button matching the current page is shown, so its labels are the only
            // price texts that need filling.
            BuyGoldExpendButton.gameObject.SetActive(true);
            BuyDiamondExpendButton.gameObject.SetActive(false);
            Commodity.text = MyDictionary.dicBuyMoney[100 + index].harvestNum.ToString();
            CommodityYingzi.text = MyDictionary.dicBuyMoney[100 + index].harvestNum.ToString();
            // Gold-page costs are written as a plain number into both labels of the gold button.
            button_Diamond_Num_UnSel.text = MyDictionary.dicBuyMoney[100 + index].costNum.ToString();
            button_Diamond_Num_Sel.text = MyDictionary.dicBuyMoney[100 + index].costNum.ToString();
            CommodityImage_Money.sprite = MyPoolManager.instance.GetSprite("GoldSprite");
        }
        else
        {
            TitleName.text = MyDictionary.dicLanguageTable[MyDictionary.dicBuyMoney[200 + index].title][MyData.LanguageID];
            CommodityImage.sprite = MyPoolManager.instance.GetSprite(MyDictionary.dicBuyMoney[200 + index].picID);
            if (MyDictionary.dicBuyMoney[200 + index].othrtHint.Equals("-1"))
            {
                CommodityHintText.gameObject.SetActive(false);
                CommodityHintBg.gameObject.SetActive(false);
            }
            else
            {
                CommodityHintText.gameObject.SetActive(true);
                CommodityHintBg.gameObject.SetActive(true);
                CommodityHintText.text = MyDictionary.dicLanguageTable[MyDictionary.dicBuyMoney[200 + index].othrtHint][MyData.LanguageID];
            }
            // The diamond page mirrors the gold layout but swaps which buy button is visible.
            BuyGoldExpendButton.gameObject.SetActive(false);
            BuyDiamondExpendButton.gameObject.SetActive(true);
            Commodity.text = MyDictionary.dicBuyMoney[200 + index].harvestNum.ToString();
            CommodityYingzi.text = MyDictionary.dicBuyMoney[200 + index].harvestNum.ToString();
            // Diamond-page prices get a 元 suffix, so a costNum of 6 is shown as "6元".
            buttonRMB_Num_UnSel.text = string.Format("{0}元", MyDictionary.dicBuyMoney[200 + index].costNum);
            buttonRMB_Num_Sel.text = string.Format("{0}元", MyDictionary.dicBuyMoney[200 + index].costNum);
            CommodityImage_Money.sprite = MyPoolManager.instance.GetSprite("DiamondSprite");
        }
    }
}
