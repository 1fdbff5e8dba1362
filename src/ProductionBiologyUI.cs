using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
#if UNITY_5_6_OR_NEWER
using UnityEngine.Rendering;
#endif

public class ProductionBiologyUI
{
    public Transform ProductionContent;
    public Transform AllBiologyContent;
    public MyScrollViewNew OriginalStyleScroll;
    public Transform OriginalBiologyContent;
    public MyScrollViewNew PlayerSelfStyleScroll;
    public Transform PlayerSelfBiologyContent;
    public Button PlayerSelfBiologyButton;
    public Button OriginalStyleBiologyButton;
    public Button ChooseSortTypeButton;
    public Text SortTypeText_1;
    public Transform AttributeSortButtons;
    public Button AttSortTypeCloseButton_Big;
    public Button AttSortTypeCloseButton_Small;
    public Text SortTypeText_2;
    public Transform Buttons;
    public Transform ButtonMaskImage;
    public Transform ProductionBiologyNoneHint;
    public Button CloseButton;
    public Button SkillButton;
    public Transform CurrentBiologyInfor;
    public GameObject BioHomeOverflowHintPanelGo;
    public Button GoButton;
    public Button CencelButton;

    public ProductionBiologyUI(Transform transform)
    {
        Transform productionBiology = transform.Find("ProductionBiology");
        ProductionContent = productionBiology.Find("ProductionContent");
        AllBiologyContent = productionBiology.Find("AllBiologyContent");
        OriginalStyleScroll = AllBiologyContent.Find("OriginalStyleScroll").GetComponent<MyScrollViewNew>();
        OriginalBiologyContent = AllBiologyContent.Find("OriginalStyleScroll/Viewport/OriginalBiologyContent");
        PlayerSelfStyleScroll = AllBiologyContent.Find("PlayerSelfStyleScroll").GetComponent<MyScrollViewNew>();
        PlayerSelfBiologyContent = AllBiologyContent.Find("PlayerSelfStyleScroll/Viewport/PlayerSelfBiologyContent");
        PlayerSelfBiologyButton = AllBiologyContent.Find("PlayerSelfBiologyButton").GetComponent<Button>();
        OriginalStyleBiologyButton = AllBiologyContent.Find("OriginalStyleBiologyButton").GetComponent<Button>();
        ChooseSortTypeButton = AllBiologyContent.Find("ChooseSortTypeButton").GetComponent<Button>();
        SortTypeText_1 = AllBiologyContent.Find("ChooseSortTypeButton/SortTypeText").GetComponent<Text>();
        AttributeSortButtons = AllBiologyContent.Find("AttributeSortButtons");
        AttSortTypeCloseButton_Big = AttributeSortButtons.Find("AttributeSortTypeCloseButton").GetComponent<Button>();
        AttSortTypeCloseButton_Small = AttributeSortButtons.Find("ChooseSortTypeCloseButton").GetComponent<Button>();
        SortTypeText_2 = AttributeSortButtons.Find("ChooseSortTypeCloseButton/SortTypeText").GetComponent<Text>();
        Buttons = AttributeSortButtons.Find("Buttons");
        ButtonMaskImage = AttributeSortButtons.Find("ButtonMaskImage");
        ProductionBiologyNoneHint = AllBiologyContent.Find("ProductionBiologyNoneHint");
        CloseButton = productionBiology.Find("CloseButton").GetComponent<Button>();
        SkillButton = AllBiologyContent.Find("SkillButton").GetComponent<Button>();
        CurrentBiologyInfor = productionBiology.Find("CurrentBiologyInfor");
        BioHomeOverflowHintPanelGo = transform.Find("BioHomeOverflowHintPanel").gameObject;
        GoButton = transform.Find("BioHomeOverflowHintPanel/BioHomeLimitHint/GoButton").GetComponent<Button>();
        CencelButton = transform.Find("BioHomeOverflowHintPanel/BioHomeLimitHint/CencelButton").GetComponent<Button>();

        ProdBioInforUI(CurrentBiologyInfor);
        LanguageInit();
    }

    void  LanguageInit()
    {
        //生产生物页面
        PlayerSelfBiologyButton.transform.GetChild(0).GetChild(0).GetComponent<Text>().text = MyDictionary.dicLanguageTable["ProductionBiology_PlayerSelf"][MyData.LanguageID];
        PlayerSelfBiologyButton.transform.GetChild(1).GetChild(0).GetComponent<Text>().text = MyDictionary.dicLanguageTable["ProductionBiology_PlayerSelf"][MyData.LanguageID];
        OriginalStyleBiologyButton.transform.GetChild(0).GetChild(0).GetComponent<Text>().text = MyDictionary.dicLanguageTable["ProductionBiology_Original"][MyData.LanguageID];
        OriginalStyleBiologyButton.transform.GetChild(1).GetChild(0).GetComponent<Text>().text = MyDictionary.dicLanguageTable["ProductionBiology_Original"][MyData.LanguageID];

        for (int i = 0; i < 8; i++)
        {
            Text btnText = Buttons.GetChild(i).GetChild(2).GetComponent<Text>();
            if (i == 6)
                btnText.text = MyDictionary.dicLanguageTable["worktime_title"][MyData.LanguageID];
            else if (i == 7)
                btnText.text = MyDictionary.dicLanguageTable["workinterval_title"][MyData.LanguageID];
            else
                btnText.text = MyDictionary.dicLanguageTable[MyData.biologyAttNameLanguageID[i]][MyData.LanguageID];
        }
        
        ProductionBiologyNoneHint.GetComponent<Text>().text = MyDictionary.dicLanguageTable["ProductionBiologyNoneHint"][MyData.LanguageID];
        //生产生物页面
        //当前选择生物详细信息界面
        CurrentBiologyInfor.Find("BiologyInformation/AllText/BiologyInformation_MaterialDemand").GetComponent<Text>().text = MyDictionary.dicLanguageTable["BiologyInformation_MaterialDemand"][MyData.LanguageID];
        CurrentBiologyInfor.Find("BiologyInformation/AllText/BiologyInformation_AttributeShow").GetComponent<Text>().text = MyDictionary.dicLanguageTable["BiologyInformation_AttributeShow"][MyData.LanguageID];
        CurrentBiologyInfor.Find("BiologyInformation/AllText/ProBio_MakeTime").GetComponent<Text>().text = MyDictionary.dicLanguageTable["ProBio_MakeTime"][MyData.LanguageID];
        CurrentBiologyInfor.Find("BiologyInformation/AllText/WorkAttributeName_WorkingTime").GetComponent<Text>().text = MyDictionary.dicLanguageTable["WorkAttributeName_WorkingTime"][MyData.LanguageID];
        CurrentBiologyInfor.Find("BiologyInformation/AllText/WorkAttributeName_CollectInterval").GetComponent<Text>().text = MyDictionary.dicLanguageTable["WorkAttributeName_CollectInterval"][MyData.LanguageID];
        for (int i = 0; i < 3; i++)
        {
            MakeButton.transform.GetChild(i).GetChild(0).GetComponent<Text>().text = MyDictionary.dicLanguageTable["ProductionBiology_Make"][MyData.LanguageID];
            BuyButton.transform.GetChild(i).Find("DiamondNumber/ProBio_ImmediatelyMake").GetComponent<Text>().text = MyDictionary.dicLanguageTable["ProBio_ImmediatelyMake"][MyData.LanguageID];
        }
        //当前选择生物详细信息界面
        //基地生物仓位满直接跳转
        for (int i = 0; i < 2; i++)
        {
            GoButton.transform.GetChild(i).Find("DIY_CanNotChooseSkeleton_GoOpen").GetComponent<Text>().text = MyDictionary.dicLanguageTable["DIY_CanNotChooseSkeleton_GoOpen"][MyData.LanguageID];
            CencelButton.transform.GetChild(i).Find("Cencel").GetComponent<Text>().text = MyDictionary.dicLanguageTable["Cencel"][MyData.LanguageID];
        }
        //基地生物仓位满直接跳转
        //生物仓位满或生物继续该生物提示操作
        Transform bioHomeOverflowHintTrans = BioHomeOverflowHintPanelGo.transform.Find("BioHomeLimitHint");
        bioHomeOverflowHintTrans.Find("BiologyHome_Overflow").GetComponent<Text>().text = MyDictionary.dicLanguageTable["BiologyHome_Overflow"][MyData.LanguageID];
        bioHomeOverflowHintTrans.Find("BiologyHome_OverflowHint_1").GetComponent<Text>().text = MyDictionary.dicLanguageTable["BiologyHome_OverflowHint_1"][MyData.LanguageID];
        //生物仓位满或生物继续该生物提示操作
    }

    public Button BioInforCloseBtn_Big;         //生物信息界面关闭按钮
    public Button MakeButton;                   //确认生产按钮
    public Button BuyButton;                    //立即制造按钮
    public Text BiologyName;                    //当前生物名字
    public Text MakeTimeText;                   //当前生制造时间
    public Button BioInforCloseBtn_Small;       //生物信息界面关闭按钮

    public Text[] BioAttriName;                 //最顶部四个属性属性名
    public Text[] BioAttriValue;                //最顶部四个属性属性值
    public Text WorkingTimePlus;                //工作属性之工作时间
    public Text CollectIntervalPlus;            //工作属性之收集间隔
    public Text DiamondNumber_1;                //立即生产需要的钻石（钻石足够的时候）
    public Text DiamondNumber_2;                //立即生产需要的钻石（）
    public Text DiamondNumber_3;                //立即生产需要的钻石

    public Text CurrentMakeNumber;              //当前制造生物个数
    public Button AddButton;                    //增加个数按钮
    public Button MinusButton;                  //减少个数按钮
    public Image AddButtonImage;                //增加按钮颜色控制
    public Image MinusButtonImage;              //减少按钮颜色控制

    public Transform BioInforHumanoid_Point;    //生物选择界面站立点
    public Transform BioInforFourFoot_Point;    //生物选择界面站立点

    public Animation BiologyInformationAnim;    //详细信息界面动画
    public Transform ExpendGridScroll;
    public Transform ExpendImageContent;
    public Transform ExpendTextContent;

    //生物选择界面
    public void ProdBioInforUI(Transform currentBiologyInfor)
    {
        BiologyInformationAnim = currentBiologyInfor.Find("BiologyInformation").GetComponent<Animation>();
        BioInforHumanoid_Point = currentBiologyInfor.Find("BiologyInformation/BiologyPoint/Humanoid_Point");
        BioInforFourFoot_Point = currentBiologyInfor.Find("BiologyInformation/BiologyPoint/FourFoot_Point");

        ExpendGridScroll = currentBiologyInfor.Find("BiologyInformation/ExpendGridScroll");
        ExpendImageContent = ExpendGridScroll.Find("Viewport/ExpendImageContent");
        ExpendTextContent = ExpendGridScroll.Find("Viewport/ExpendTextContent");
        
        BioInforCloseBtn_Big = currentBiologyInfor.Find("CloseButton").GetComponent<Button>();
        BioInforCloseBtn_Small = currentBiologyInfor.Find("BiologyInformation/CloseButton").GetComponent<Button>();

        MakeButton = currentBiologyInfor.Find("BiologyInformation/MakeButton").GetComponent<Button>();
        BuyButton = currentBiologyInfor.Find("BiologyInformation/BuyButton").GetComponent<Button>();

        BiologyName = currentBiologyInfor.Find("BiologyInformation/AllText/BiologyName").GetComponent<Text>();
        MakeTimeText = currentBiologyInfor.Find("BiologyInformation/AllText/MakeTime").GetComponent<Text>();

        Transform BioAttriNameTrans = currentBiologyInfor.Find("BiologyInformation/AllText/BiologyAttributeName");
        Transform BioAttriValueTrans = currentBiologyInfor.Find("BiologyInformation/AllText/BiologyAttributeValue");
        BioAttriName = new Text[6];
        BioAttriValue = new Text[6];
        for (int i = 0; i < 6; i++)
        {
            BioAttriName[i] = BioAttriNameTrans.GetChild(i).GetComponent<Text>();
            BioAttriValue[i] = BioAttriValueTrans.GetChild(i).GetComponent<Text>();
        }

        WorkingTimePlus = currentBiologyInfor.Find("BiologyInformation/AllText/WorkingTimePlus").GetComponent<Text>();
        CollectIntervalPlus = currentBiologyInfor.Find("BiologyInformation/AllText/CollectIntervalPlus").GetComponent<Text>();

        DiamondNumber_1 = currentBiologyInfor.Find("BiologyInformation/BuyButton/unselectedImage/DiamondNumber").GetComponent<Text>();
        DiamondNumber_2 = currentBiologyInfor.Find("BiologyInformation/BuyButton/selectedImage/DiamondNumber").GetComponent<Text>();
        DiamondNumber_3 = currentBiologyInfor.Find("BiologyInformation/BuyButton/notPro/DiamondNumber").GetComponent<Text>();

        CurrentMakeNumber = currentBiologyInfor.Find("BiologyInformation/AllText/CurrentMakeNumber").GetComponent<Text>();

        AddButton = currentBiologyInfor.Find("BiologyInformation/AddButton").GetComponent<Button>();
        MinusButton = currentBiologyInfor.Find("BiologyInformation/MinusButton").GetComponent<Button>();

        AddButtonImage = AddButton.transform.GetComponent<Image>();
        MinusButtonImage = MinusButton.transform.GetComponent<Image>();
    }
}
