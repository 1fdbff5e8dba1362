/*
 * Caches the panel's parts: the constructor looks up each child by a fixed path under
 * "DIYSuccess", stores the components in public fields, then fills the static labels in the
 * current language. Every path must exist, or a null result is dereferenced and the constructor
 * throws. DIYSuccess2018 reads these fields for display, button wiring and press visuals.
 */
using UnityEngine;
using UnityEngine.UI;

public class DIYSuccess2018UI
{
    /// <summary>
    /// The root transform passed in, under which every path is resolved.
    /// </summary>
    public Transform DIYSuccessPrefab2018;
    public Transform DIYSuccess;
    public Animation DIYSuccessAnim;
    public Transform DiZuoImage;
    public Transform ChooseAttributeTypeBtns;
    public Button AttributeButton;
    public Button GameButton;
    public Transform Humanoid_Point;
    public Transform FourFoot_Point;
    public Transform DIYSussShare;
    public Image RewardImage;
    public Text RewardNumberShader;
    public Text RewardNumber;
    public Button DIYSussShareBtn;
    public Transform DIYSussShareBtnTrans;
    public Text TodayShareNum;
    public Button RedesignOneBtn;
    public Button GoMakeBtn;
    public Button QuitBtn;
    public Button CloseButton;
    public Transform AllText;
    public Text BiologyName;
    public Text[] AttributeNums;
    public Text ProductTimeNumber;
    public Text CollectIntervalNumber;

    public Transform ParticleEffect;

    public DIYSuccess2018UI(Transform trans)
    {
        DIYSuccessPrefab2018 = trans;
        DIYSuccess = DIYSuccessPrefab2018.Find("DIYSuccess");
        DIYSuccessAnim = DIYSuccess.GetComponent<Animation>();
        DiZuoImage = DIYSuccess.Find("Panel/Background/Bg1");
        ChooseAttributeTypeBtns = DIYSuccess.Find("Panel/ChooseAttributeTypeBtns");
        AttributeButton = ChooseAttributeTypeBtns.Find("AttributeButton").GetComponent<Button>();
        GameButton = ChooseAttributeTypeBtns.Find("GameButton").GetComponent<Button>();
        Humanoid_Point = DIYSuccess.Find("Panel/BiologyPoint/Humanoid_Point");
        FourFoot_Point = DIYSuccess.Find("Panel/BiologyPoint/FourFoot_Point");
        DIYSussShare = DIYSuccess.Find("Panel/DIYSussShare");
        RewardImage = DIYSussShare.Find("RewardImage").GetComponent<Image>();
        RewardNumber = DIYSussShare.Find("RewardNumber").GetComponent<Text>();
        RewardNumberShader = DIYSussShare.Find("RewardNumberShader").GetComponent<Text>();
        // The Button component sits on the DIYSussShare group itself; its ShareButton child holds
        // the two visual states swapped on press.
        DIYSussShareBtn = DIYSussShare.GetComponent<Button>();
        DIYSussShareBtnTrans = DIYSussShare.Find("ShareButton");
        TodayShareNum = DIYSussShare.Find("TodayShareNum").GetComponent<Text>();
        CloseButton = DIYSuccess.Find("Panel/CloseButton").GetComponent<Button>();
        RedesignOneBtn = DIYSuccess.Find("Panel/RedesignOne").GetComponent<Button>();
        GoMakeBtn = DIYSuccess.Find("Panel/GoMake").GetComponent<Button>();
        QuitBtn = DIYSuccess.Find("Panel/Quit").GetComponent<Button>();
        AllText = DIYSuccess.Find("Panel/AllText");
        BiologyName = AllText.Find("BiologyName").GetComponent<Text>();
        Transform attributeNumTrans = AllText.Find("AttributeShow/AttributeNum");
        // Texts come from the first six children of AttributeNum in child order, which must match
        // the index order of the six attribute values.
        AttributeNums = new Text[6];
        for (int i = 0; i < 6; i++)
        {
            AttributeNums[i] = attributeNumTrans.GetChild(i).GetComponent<Text>();
        }
        ProductTimeNumber = AllText.Find("AttributeShow/ProductTimeNumber").GetComponent<Text>();
        CollectIntervalNumber = AllText.Find("AttributeShow/CollectIntervalNumber").GetComponent<Text>();
        ParticleEffect = DIYSuccess.Find("ParticleEffect");


        LanguageInit();
    }

    /// <summary>
    /// 初始化语言
    /// </summary>
    private void LanguageInit()
    {
        // Each button has two state children, normal and pressed, and both get a label so the text
        // stays shown after the swap.
        for (int i = 0; i < 2; i++)
        {
            // Each label is the entry for its key at the current MyData.LanguageID.
            AttributeButton.transform.GetChild(i).Find("BiologyInformation_Work").GetComponent<Text>().text = MyDictionary.dicLanguageTable["BiologyInformation_Work"][MyData.LanguageID];
            GameButton.transform.GetChild(i).Find("BiologyInformation_Fight").GetComponent<Text>().text = MyDictionary.dicLanguageTable["BiologyInformation_Fight"][MyData.LanguageID];
            RedesignOneBtn.transform.GetChild(i).GetChild(0).GetComponent<Text>().text = MyDictionary.dicLanguageTable["DIYSuccess_RedesignOne"][MyData.LanguageID];
            GoMakeBtn.transform.GetChild(i).GetChild(0).GetComponent<Text>().text = MyDictionary.dicLanguageTable["DIYSuccess_GoMake"][MyData.LanguageID];
            QuitBtn.transform.GetChild(i).GetChild(0).GetComponent<Text>().text = MyDictionary.dicLanguageTable["DIYSuccess_Quit"][MyData.LanguageID];
            DIYSussShareBtnTrans.GetChild(i).Find("Button_Text_Share01").GetComponent<Text>().text = MyDictionary.dicLanguageTable["Button_Text_Share01"][MyData.LanguageID];
        }
        AllText.Find("AttributeShow/WorkAttributeName_WorkingTime").GetComponent<Text>().text = MyDictionary.dicLanguageTable["WorkAttributeName_WorkingTime"][MyData.LanguageID];
        AllText.Find("AttributeShow/WorkAttributeName_CollectInterval").GetComponent<Text>().text = MyDictionary.dicLanguageTable["WorkAttributeName_CollectInterval"][MyData.LanguageID];

        Transform attributeNameTrans = AllText.Find("AttributeShow/AttributeName");
        for (int i = 0; i < 6; i++)
        {
            // Names use the keys in MyData.biologyAttNameLanguageID, in the same order as the
            // numbers.
            attributeNameTrans.GetChild(i).GetComponent<Text>().text = MyDictionary.dicLanguageTable[MyData.biologyAttNameLanguageID[i]][MyData.LanguageID];
        }
    }
}
