/*
 * Wraps one goods row prefab and caches its child objects and components, so the row controller
 * can restyle it without searching again. The constructor looks up each child by a fixed path,
 * collects the two cost slots under the buy button, and then sets the sold-out label in the
 * current language.
 */
using UnityEngine;
using UnityEngine.UI;

public class BusinessCommItemUI {
    public Transform BusinessCommItem;
    /// <summary>
    /// 商品条目
    /// </summary>
    public Transform CommodityItem;
    public Transform UnSoldBgTrans;
    public Image UnSoldBgImage;
    public Transform SoldBgTrans;
    public Image SoldBgImage;
    public Image CommodityImage;
    public Button CommodityImageButton;
    public Transform DiscountBg;
    public Text DiscountNumber;
    public Text CommodityName;
    public Transform SellOut;
    public Text CommodityNumber;
    public Transform BuyButtonTrans;
    public Button BuyButton;
    public Text[] CostNumber;
    public Image[] CostImage;
    public RectTransform[] CostRect;
    public Transform Popularity;
    public Text AddPopularityNumber;

    /// <summary>
    /// Find returns null for a missing child, so any renamed path makes the GetComponent call that
    /// follows throw; GetChild throws when the index is out of range.
    /// </summary>
    public BusinessCommItemUI(Transform trans) {
        BusinessCommItem = trans;
        CommodityItem = BusinessCommItem.GetChild(0);
        UnSoldBgTrans = CommodityItem.Find("UnsoldBg");
        UnSoldBgImage = UnSoldBgTrans.GetComponent<Image>();
        SoldBgTrans = CommodityItem.Find("SoldBg");
        SoldBgImage = SoldBgTrans.GetComponent<Image>();
        CommodityImage = CommodityItem.Find("CommodityImage").GetComponent<Image>();
        CommodityImageButton = CommodityImage.transform.GetComponent<Button>();
        DiscountBg = CommodityItem.Find("DiscountBg");
        DiscountNumber = DiscountBg.Find("DiscountNumber").GetComponent<Text>();
        CommodityName = CommodityItem.Find("CommodityName").GetComponent<Text>();
        SellOut = CommodityItem.Find("SellOut");
        CommodityNumber = CommodityItem.Find("CommodityNumber").GetComponent<Text>();
        BuyButtonTrans = CommodityItem.Find("BuyButton");
        BuyButton = BuyButtonTrans.GetComponent<Button>();
        // The two cost slots are children 0 and 1 of the buy button; each holds its image under
        // "CostNumber/CostImage".
        CostNumber = new Text[2];
        CostImage = new Image[2];
        CostRect = new RectTransform[2];
        for (int i = 0; i < 2; i++) {
            CostNumber[i] = BuyButtonTrans.GetChild(i).Find("CostNumber").GetComponent<Text>();
            CostImage[i] = BuyButtonTrans.GetChild(i).Find("CostNumber/CostImage").GetComponent<Image>();
            CostRect[i] = CostImage[i].transform.GetComponent<RectTransform>();
        }
        Popularity = CommodityItem.Find("Popularity");
        AddPopularityNumber = Popularity.Find("AddPopularityNumber").GetComponent<Text>();

        LanguageInit();
    }

    /// <summary>
    /// 各种需要转换语言的文本设置
    /// </summary>
    private void LanguageInit() {
        // The label is set once, from the LanguageID in force when the row is built.
        SellOut.GetComponent<Text>().text = MyDictionary.dicLanguageTable["Shop_SoldOut"][MyData.LanguageID];
    }
}
