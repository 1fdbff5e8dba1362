/*
 * Binds the three panels of a gift-package view and fills their fixed labels with localized text.
 * The constructor finds the gray background button and the WaitGiftPackage, GiftPackage and
 * GetGift panels by name. It gathers two-entry arrays from the two children of ImmediatelyBtn and
 * BuyButton, and four-entry arrays from the reward containers. It calls LanguageInit last, because
 * that method writes through the AllText, OkButton and ImmediatelyBtn references found earlier.
 */
using UnityEngine;
using UnityEngine.UI;

public class GiftPackage2018UI {

    /// <summary>
    /// Root passed to the constructor; every other field is found beneath it.
    /// </summary>
    public Transform GiftPackagePrefab2018;
    public Button CloseButton_Big;

    public Transform WG_WaitGiftPackage;
    public Animation WG_WaitGiftPackageAnim;
    public Button WG_ImmediatelyBtn;
    public Text[] WG_Immediatel_DiamondNum;
    public Transform WG_AllText;
    public Text WG_WaitingTime;
    public Button CloseButton_1;

    public Transform GP_GiftPackage;
    public Animation GP_GiftPackageAnim;
    public Image GP_MainGiftImage;
    public Transform GP_IncidentalGiftCont;
    public Image[] GP_IncidentalGiftImage;
    public Text[] GP_IncidentalGiftText;
    public Button GP_BuyButton;
    public Text[] GP_BuyBtn_CountDownText;

    /// <summary>
    /// Index i of the old-price, new-price and countdown arrays comes from BuyButton child i.
    /// </summary>
    public Text[] GP_BuyBtn_Price_Old;
    public Text[] GP_BuyBtn_Price_New;

    public Transform GP_AllText;
    public Text GP_MainGiftNumber;
    public Button CloseButton_2;

    public Transform GG_GetGift;
    public Animation GG_GetGiftAnim;
    public Image GG_MainGiftImage;
    public Text GG_MainGiftNumber;
    public Transform GG_IncidentalGiftCont;
    public Image[] GG_IncidentalGiftImage;
    public Text[] GG_IncidentalGiftText;
    public Button GG_OkButton;

    public GiftPackage2018UI(Transform trans)
    {
        GiftPackagePrefab2018 = trans;
        CloseButton_Big = GiftPackagePrefab2018.Find("GrayBackground").GetComponent<Button>();

        WG_WaitGiftPackage = GiftPackagePrefab2018.Find("WaitGiftPackage");
        WG_WaitGiftPackageAnim = WG_WaitGiftPackage.GetComponent<Animation>();
        WG_ImmediatelyBtn = WG_WaitGiftPackage.Find("ImmediatelyBtn").GetComponent<Button>();
        WG_AllText = WG_WaitGiftPackage.Find("AllText");
        WG_WaitingTime = WG_AllText.Find("WaitingTime").GetComponent<Text>();
        CloseButton_1 = WG_WaitGiftPackage.Find("CloseButton").GetComponent<Button>();

        GP_GiftPackage = GiftPackagePrefab2018.Find("GiftPackage");
        GP_GiftPackageAnim = GP_GiftPackage.GetComponent<Animation>();
        GP_MainGiftImage = GP_GiftPackage.Find("MainGiftImage").GetComponent<Image>();
        GP_IncidentalGiftCont = GP_GiftPackage.Find("IncidentalGiftCont");
        GP_BuyButton = GP_GiftPackage.Find("BuyButton").GetComponent<Button>();

        WG_Immediatel_DiamondNum = new Text[2];
        GP_BuyBtn_CountDownText = new Text[2];
        GP_BuyBtn_Price_Old = new Text[2];
        GP_BuyBtn_Price_New = new Text[2];
        // ImmediatelyBtn and BuyButton each need at least two children, because GetChild(1) throws
        // otherwise; entry i of each array reads child i.
        for (int i = 0; i < 2; i++)
        {
            WG_Immediatel_DiamondNum[i] = WG_ImmediatelyBtn.transform.GetChild(i).Find("DiamondNum").GetComponent<Text>();
            GP_BuyBtn_CountDownText[i] = GP_BuyButton.transform.GetChild(i).Find("CountDownText").GetComponent<Text>();
            GP_BuyBtn_Price_Old[i] = GP_BuyButton.transform.GetChild(i).Find("Price_Old").GetComponent<Text>();
            GP_BuyBtn_Price_New[i] = GP_BuyButton.transform.GetChild(i).Find("Price_New").GetComponent<Text>();
        }


        GP_AllText = GP_GiftPackage.Find("AllText");
        GP_MainGiftNumber = GP_AllText.Find("MainGiftNumber").GetComponent<Text>();
        CloseButton_2 = GP_GiftPackage.Find("CloseButton").GetComponent<Button>();

        GG_GetGift = GiftPackagePrefab2018.Find("GetGift");
        GG_GetGiftAnim = GG_GetGift.GetComponent<Animation>();
        GG_MainGiftImage = GG_GetGift.Find("MainGift/MainGiftImage").GetComponent<Image>();
        GG_MainGiftNumber = GG_GetGift.Find("MainGift/MainGiftNumber").GetComponent<Text>();
        GG_IncidentalGiftCont = GG_GetGift.Find("IncidentalGiftCont");
        GG_OkButton = GG_GetGift.Find("OkButton").GetComponent<Button>();

        
        // Both reward containers need four children, each with RewardImage and RewardNumber; entry
        // i of every array reads child i of its container.
        GP_IncidentalGiftImage = new Image[4];
        GP_IncidentalGiftText = new Text[4];
        GG_IncidentalGiftImage = new Image[4];
        GG_IncidentalGiftText = new Text[4];
        for (int i = 0; i < 4; i++)
        {
            GP_IncidentalGiftImage[i] = GP_IncidentalGiftCont.GetChild(i).Find("RewardImage").GetComponent<Image>();
            GP_IncidentalGiftText[i] = GP_IncidentalGiftCont.GetChild(i).Find("RewardNumber").GetComponent<Text>();

            GG_IncidentalGiftImage[i] = GG_IncidentalGiftCont.GetChild(i).Find("RewardImage").GetComponent<Image>();
            GG_IncidentalGiftText[i] = GG_IncidentalGiftCont.GetChild(i).Find("RewardNumber").GetComponent<Text>();
        }

        LanguageInit();
    }

    /// <summary>
    /// Each label reads dicLanguageTable[key][MyData.LanguageID], so the table needs the key and an
    /// entry for the current language; ExtraReward is used by both the wait and package panels.
    /// This private method runs only from the constructor, so this class never reapplies the text
    /// after a language change.
    /// </summary>
    void LanguageInit()
    {
        WG_AllText.Find("ExtraReward").GetComponent<Text>().text = MyDictionary.dicLanguageTable["ExtraReward"][MyData.LanguageID];
        WG_AllText.Find("WaitForArrival").GetComponent<Text>().text = MyDictionary.dicLanguageTable["WaitForArrival"][MyData.LanguageID];

        GP_AllText.Find("FreeGetReward").GetComponent<Text>().text = MyDictionary.dicLanguageTable["FreeGetReward"][MyData.LanguageID];
        GP_AllText.Find("ExtraReward").GetComponent<Text>().text = MyDictionary.dicLanguageTable["ExtraReward"][MyData.LanguageID];

        GG_GetGift.Find("AllText/GetExtraReward").GetComponent<Text>().text = MyDictionary.dicLanguageTable["GetExtraReward"][MyData.LanguageID];
        // OkButton also needs two children; both variants of each button get the same localized
        // label.
        for (int i = 0; i < 2; i++)
        {
            // The OK label is found by position, as the first child of each OkButton child.
            GG_OkButton.transform.GetChild(i).GetChild(0).GetComponent<Text>().text = MyDictionary.dicLanguageTable["Button_Text_OK01"][MyData.LanguageID];
            // The Immediately label sits under the DiamondNum child of each ImmediatelyBtn child.
            WG_ImmediatelyBtn.transform.GetChild(i).Find("DiamondNum/Button_Text_Immediately01").GetComponent<Text>().text = MyDictionary.dicLanguageTable["Button_Text_Immediately01"][MyData.LanguageID];
        }
    }

}
