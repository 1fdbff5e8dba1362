/*
 * Looks up and keeps every widget of the sister and brother home panel by fixed child paths under
 * one root transform, then fills the static button labels with localized text. All lookups run
 * once in the constructor. Fields found later depend on fields found earlier: the type buttons'
 * hint and selection children, and everything under RightContent. Other code reads these fields to
 * drive the panel; for example, the counter setters toggle the NewHint_SisterButton and
 * NewHint_BrotherButton dots. Each path must match the panel hierarchy. A missing child makes
 * Transform.Find return null, and the chained GetComponent then fails.
 */
using UnityEngine;
using UnityEngine.UI;

public class SisterAndBrotherHomeUI
{
    /// <summary>
    /// Root of the panel, passed to the constructor; every other field is found beneath it.
    /// </summary>
    public Transform SisterAndBrotherHome2018;

    public Transform HomeBackground;
    public Image HomeBackgroundImage;
    public Button CloseButton;

    public Button SisterButton;
    /// <summary>
    /// The sister button's RedImage child, which NewNum_SisTotal shows while unseen items remain.
    /// </summary>
    public Transform NewHint_SisterButton;
    public Button BrotherButton;
    public Transform NewHint_BrotherButton;
    public Button ClothesButton;
    /// <summary>
    /// Kept as a GameObject so it can be switched with SetActive directly.
    /// </summary>
    public GameObject SelectedImage_ClothesButton;
    public Transform NewHint_ClothesButton;
    public Button LetterButton;
    public GameObject SelectedImage_LetterButton;
    public Transform NewHint_LetterButton;
    public Button GoodsButton;
    public GameObject SelectedImage_GoodsButton;
    public Transform NewHint_GoodsButton;

    /// <summary>
    /// Anchor points under SisAndBrotherPoint, one for each sibling.
    /// </summary>
    public Transform SisterPoint;
    public Transform BrotherPoint;

    public Transform RightContent;
    /// <summary>
    /// Animation component on RightContent, the area that holds the scrolls, filter, paging and
    /// title.
    /// </summary>
    public Animation RightContentAnim;
    public Text RightContent_TitleText;

    #region Letter
    /// <summary>
    /// Four scroll views, one each for sister letters, brother letters, sister goods and brother
    /// goods. Each keeps its transform, its SisAndBroHomeScroll component and the content transform
    /// under Viewport where the slots go.
    /// </summary>
    public Transform Letter_Sister_ScrollTrans;
    public SisAndBroHomeScroll Letter_Sister_Scroll;
    public Transform Letter_Sister_Content;
    public Transform Letter_Brother_ScrollTrans;
    public SisAndBroHomeScroll Letter_Brother_Scroll;
    public Transform Letter_Brother_Content;
    #endregion
    #region Goods
    public Transform Goods_Sister_ScrollTrans;
    public SisAndBroHomeScroll Goods_Sister_Scroll;
    public Transform Goods_Sister_Content;
    public Transform Goods_Brother_ScrollTrans;
    public SisAndBroHomeScroll Goods_Brother_Scroll;
    public Transform Goods_Brother_Content;
    #endregion


    /// <summary>
    /// Letter filter widgets: an open button with its state text, and a choice panel with two close
    /// buttons and four filter choices.
    /// </summary>
    public Transform Letter_OpenFilterBtnTrans;
    public Button Letter_OpenFilterBtn;
    public Text Letter_StateFilterText_1;
    /// <summary>
    /// The choice panel holds both close buttons and the four filter buttons.
    /// </summary>
    public Transform Letter_ChooseFilterBtnsTrans;
    public Button Letter_CloseChoFilterBtn_1;
    public Button Letter_CloseChoFilterBtn_2;
    public Text Letter_StateFilterText_2;
    public Button All_LetterButton;
    public Button Send_LetterButton;
    public Button Get_LetterButton;
    public Button Other_LetterButton;


    /// <summary>
    /// 按钮遮罩图片
    /// </summary>
    public Transform ButtonMaskImage;
    /// <summary>
    /// 头页数显示
    /// </summary>
    public Text NumberOfPages;
    /// <summary>
    /// 上一页
    /// </summary>
    public Button LastPageButton;
    /// <summary>
    /// 下一页
    /// </summary>
    public Button NextPageButton;

    /// <summary>
    /// The Other child of RightContent.
    /// </summary>
    public Transform OtherTrans;

    /// <summary>
    /// 信息提示
    /// </summary>
    public Transform InformationPrompt;

    /// <summary>
    /// 构造方法
    /// </summary>
    public SisterAndBrotherHomeUI(Transform trans)
    {
        // Order matters: the buttons and RightContent must be found before the lookups made
        // relative to them.
        this.SisterAndBrotherHome2018 = trans;

        this.HomeBackground = SisterAndBrotherHome2018.Find("HomeBackground");
        this.HomeBackgroundImage = this.HomeBackground.GetComponent<Image>();
        this.CloseButton = SisterAndBrotherHome2018.Find("CloseButton").GetComponent<Button>();

        this.SisterButton = SisterAndBrotherHome2018.Find("ChooseSisOrBroBtns/SisterButton").GetComponent<Button>();
        // Each of these buttons has a RedImage child used as its new-item dot, and the type
        // buttons also have a selectedImage child.
        this.NewHint_SisterButton = SisterButton.transform.Find("RedImage");
        this.BrotherButton = SisterAndBrotherHome2018.Find("ChooseSisOrBroBtns/BrotherButton").GetComponent<Button>();
        this.NewHint_BrotherButton = BrotherButton.transform.Find("RedImage");
        this.ClothesButton = SisterAndBrotherHome2018.Find("ChooseTypeButtons/ClothesButton").GetComponent<Button>();
        this.SelectedImage_ClothesButton = ClothesButton.transform.Find("selectedImage").gameObject;
        this.NewHint_ClothesButton = ClothesButton.transform.Find("RedImage");
        this.LetterButton = SisterAndBrotherHome2018.Find("ChooseTypeButtons/LetterButton").GetComponent<Button>();
        this.SelectedImage_LetterButton = LetterButton.transform.Find("selectedImage").gameObject;
        this.NewHint_LetterButton = LetterButton.transform.Find("RedImage");
        this.GoodsButton = SisterAndBrotherHome2018.Find("ChooseTypeButtons/GoodsButton").GetComponent<Button>();
        this.SelectedImage_GoodsButton = GoodsButton.transform.Find("selectedImage").gameObject;
        this.NewHint_GoodsButton = GoodsButton.transform.Find("RedImage");

        this.SisterPoint = SisterAndBrotherHome2018.Find("SisAndBrotherPoint/SisterPoint");
        this.BrotherPoint = SisterAndBrotherHome2018.Find("SisAndBrotherPoint/BrotherPoint");

        this.RightContent = SisterAndBrotherHome2018.Find("RightContent");
        this.RightContentAnim = RightContent.GetComponent<Animation>();
        this.RightContent_TitleText = RightContent.Find("TitleText").GetComponent<Text>();

        #region Letter
        // The scroll lookups are relative to RightContent, so the scrolls must sit directly under
        // it, with content at Viewport/….
        this.Letter_Sister_ScrollTrans = RightContent.Find("SisterLetterItemScroll");
        this.Letter_Sister_Scroll = Letter_Sister_ScrollTrans.GetComponent<SisAndBroHomeScroll>();
        this.Letter_Sister_Content = Letter_Sister_ScrollTrans.Find("Viewport/SisterLetterContent");
        this.Letter_Brother_ScrollTrans = RightContent.Find("BrotherLetterItemScroll");
        this.Letter_Brother_Scroll = Letter_Brother_ScrollTrans.GetComponent<SisAndBroHomeScroll>();
        this.Letter_Brother_Content = Letter_Brother_ScrollTrans.Find("Viewport/BrotherLetterContent");
        #endregion
        #region Goods
        this.Goods_Sister_ScrollTrans = RightContent.Find("SisterGoodsItemScroll");
        this.Goods_Sister_Scroll = Goods_Sister_ScrollTrans.GetComponent<SisAndBroHomeScroll>();
        this.Goods_Sister_Content = Goods_Sister_ScrollTrans.Find("Viewport/SisterGoodsContent");
        this.Goods_Brother_ScrollTrans = RightContent.Find("BrotherGoodsItemScroll");
        this.Goods_Brother_Scroll = Goods_Brother_ScrollTrans.GetComponent<SisAndBroHomeScroll>();
        this.Goods_Brother_Content = Goods_Brother_ScrollTrans.Find("Viewport/BrotherGoodsContent");
        #endregion

        // The second StateFilterText is found under the second close button, not under the open
        // button.
        this.Letter_OpenFilterBtnTrans = RightContent.Find("OpenLetterFilterButton");
        this.Letter_OpenFilterBtn = Letter_OpenFilterBtnTrans.GetComponent<Button>();
        this.Letter_StateFilterText_1 = Letter_OpenFilterBtnTrans.Find("StateFilterText").GetComponent<Text>();
        this.Letter_ChooseFilterBtnsTrans = RightContent.Find("ChooseLetterFilterButtons");
        this.Letter_CloseChoFilterBtn_1 = Letter_ChooseFilterBtnsTrans.Find("CloseChooseLetterFilterTypeButton").GetComponent<Button>();
        this.Letter_CloseChoFilterBtn_2 = Letter_ChooseFilterBtnsTrans.Find("ChooseLetterFilterCloseButton").GetComponent<Button>();
        this.Letter_StateFilterText_2 = Letter_CloseChoFilterBtn_2.transform.Find("StateFilterText").GetComponent<Text>();
        this.All_LetterButton = Letter_ChooseFilterBtnsTrans.Find("All_LetterButton").GetComponent<Button>();
        this.Send_LetterButton = Letter_ChooseFilterBtnsTrans.Find("Send_LetterButton").GetComponent<Button>();
        this.Get_LetterButton = Letter_ChooseFilterBtnsTrans.Find("Get_LetterButton").GetComponent<Button>();
        this.Other_LetterButton = Letter_ChooseFilterBtnsTrans.Find("Other_LetterButton").GetComponent<Button>();

        this.ButtonMaskImage = RightContent.Find("ButtonMaskImage");

        this.NumberOfPages = RightContent.Find("NumberOfPages").GetComponent<Text>();
        this.LastPageButton = RightContent.Find("LastPageButton").GetComponent<Button>();
        this.NextPageButton = RightContent.Find("NextPageButton").GetComponent<Button>();

        this.OtherTrans = RightContent.Find("Other");

        this.InformationPrompt = SisterAndBrotherHome2018.Find("InformationPrompt");


        // Runs last because it writes into buttons found above. The language is read once here, so
        // a later change of MyData.LanguageID does not show until the panel is rebuilt.
        LanguageInit();
    }

    /// <summary>
    /// Fills the fixed labels from the language table, indexed by key and then by
    /// MyData.LanguageID. Every key used must exist in the table.
    /// </summary>
    private void LanguageInit()
    {
        for (int a = 0; a < 2; a++)
        {
            // The name texts sit under each sibling button's first child, not directly under the
            // button.
            this.SisterButton.transform.GetChild(0).Find("SisterName").GetComponent<Text>().text = MyDictionary.dicLanguageTable["SisterName"][MyData.LanguageID];
            this.BrotherButton.transform.GetChild(0).Find("BrotherName").GetComponent<Text>().text = MyDictionary.dicLanguageTable["BrotherName"][MyData.LanguageID];

        }
        // Each type button carries two label texts, and both get the same localized string.
        this.ClothesButton.transform.Find("ButtonName_1").GetComponent<Text>().text = MyDictionary.dicLanguageTable["Shop_Clothing"][MyData.LanguageID];
        this.ClothesButton.transform.Find("ButtonName_2").GetComponent<Text>().text = MyDictionary.dicLanguageTable["Shop_Clothing"][MyData.LanguageID];

        this.LetterButton.transform.Find("ButtonName_1").GetComponent<Text>().text = MyDictionary.dicLanguageTable["Letter_1"][MyData.LanguageID];
        this.LetterButton.transform.Find("ButtonName_2").GetComponent<Text>().text = MyDictionary.dicLanguageTable["Letter_1"][MyData.LanguageID];

        this.GoodsButton.transform.Find("ButtonName_1").GetComponent<Text>().text = MyDictionary.dicLanguageTable["Goods_2"][MyData.LanguageID];
        this.GoodsButton.transform.Find("ButtonName_2").GetComponent<Text>().text = MyDictionary.dicLanguageTable["Goods_2"][MyData.LanguageID];

        // Labels for the four letter filter choices, each text named after its own key.
        this.All_LetterButton.transform.Find("all").GetComponent<Text>().text = MyDictionary.dicLanguageTable["all"][MyData.LanguageID];
        this.Send_LetterButton.transform.Find("Send_Letter").GetComponent<Text>().text = MyDictionary.dicLanguageTable["Send_Letter"][MyData.LanguageID];
        this.Get_LetterButton.transform.Find("Get_Letter").GetComponent<Text>().text = MyDictionary.dicLanguageTable["Get_Letter"][MyData.LanguageID];
        this.Other_LetterButton.transform.Find("Other_1").GetComponent<Text>().text = MyDictionary.dicLanguageTable["Other_1"][MyData.LanguageID];
    }
}
