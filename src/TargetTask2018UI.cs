/*
 * Collects the target task screen's references under the given root and fills it with pooled
 * children: three task rows, twelve progress markers and four super gift buttons, each named by
 * its index. The markers and buttons are placed from the two position tables, while the task rows
 * keep the position MyPoolManager gives them. LanguageInit then writes the static localized
 * labels, so MyDictionary and MyData.LanguageID must be ready before construction.
 */
using UnityEngine;
using UnityEngine.UI;

public class TargetTask2018UI
{


    /// <summary>
    /// Root passed in. Every other lookup goes through its TargetTask child.
    /// </summary>
    public Transform TargetTask2018;
    public Transform TargetTask;/*目标任务界面*/
    public Transform DailyTaskContent;/*目标任务内容*/
    public Transform TargetTaskYesItemContent;/*YesItem的父对象*/
    public Transform SuperGiftContent;/*超级礼包按钮的父对象*/
    public Button CloseButton;/*关闭目标任务界面的按钮*/



    public Transform AllText;/*所有文本都放在下面了 [TargetTask]*/
    public Text DailyTask_TopHint; /*每日任务提示*/

    public Transform TargetTaskGetSuperGiftPanel;/*获得超级礼包面板*/
    public Transform SG_SuperGiftPanel;/*超级礼包显示面板*/
    /// <summary>
    /// This is the GrayBackground child of the gift panel, so the field name differs from the
    /// object's name.
    /// </summary>
    public Button SG_CloseBig;//关闭按钮
    public Animation SG_SuperGiftPanelAnim;/*超级礼包显示面板的动画*/
    public Button SG_ShareButton;/*分享按钮*/
    public Button SG_DirectReceiveButton;/*直接领取*/
    public Image SG_GiftImage_1;/*礼包图片1*/
    public Text SG_GiftNumberShader_1; /*礼包数量文本阴影*/
    public Text SG_GiftNumber_1; /*礼包数量文本*/
    public Image SG_GiftImage_2; /*礼包图片2*/
    public Text SG_GiftNumberShader_2; /*礼包数量文本2阴影*/
    public Text SG_GiftNumber_2; /*礼包数量文本2*/

    public Transform CR_ConfirmRefreshPanel; /*确认刷新面板*/
    public Transform CR_ConfirmRefresh;/*确认刷新界面*/
    public Animation CR_ConfirmRefreshAnim;/*确认刷新界面动画*/
    public Button CR_OkButton;
    public Button CR_CencelButton;
    public Text CR_TargetTaskConfirmRefreshHint;



    public GameObject GSGA_GetSuperGiftAnim_1; /*获得超级礼包的动画界面 金币*/
    public Image GSGA_Image_1;
    public Text GSGA_Number_1;
    public GameObject GSGA_GetSuperGiftAnim_2; /*获得超级礼包的动画界面 知识卡*/
    public Image GSGA_Image_2;
    public Text GSGA_Number_2;


    /// <summary>
    /// Local positions for the twelve markers, indexed by marker number. All share y = -2, and the
    /// x gaps are uneven, so the positions cannot be generated from a fixed step.
    /// </summary>
    Vector3[] YesItemVec = new Vector3[12] {
        new Vector3(-781, -2, 0),new Vector3(-632, -2, 0),new Vector3(-482, -2, 0),new Vector3(-332, -2, 0),
        new Vector3(-178, -2, 0),new Vector3(-53, -2, 0),new Vector3(89, -2, 0),new Vector3(242, -2, 0),
        new Vector3(377, -2, 0),new Vector3(528, -2, 0),new Vector3(684, -2, 0),new Vector3(826, -2, 0)
    };

    /// <summary>
    /// Local positions for the four buttons, indexed by the loop that names them 0 to 3.
    /// </summary>
    Vector3[] SuperGiftButtonVec = new Vector3[4] {
        new Vector3(-520,17,0),new Vector3(-74.5f,17,0),
        new Vector3(358,17,0),new Vector3(794,17,0)
    };

    public TargetTask2018UI(Transform trans)
    {
        TargetTask2018 = trans;
        TargetTask = TargetTask2018.Find("TargetTask");
        DailyTaskContent = TargetTask.Find("DailyTaskContent");
        TargetTaskYesItemContent = TargetTask.Find("TargetTaskYesItemContent");
        SuperGiftContent = TargetTask.Find("SuperGiftContent");
        CloseButton = TargetTask.Find("CloseButton").GetComponent<Button>();

        AllText = TargetTask.Find("AllText");
        DailyTask_TopHint = AllText.Find("DailyTask_TopHint").GetComponent<Text>();


        TargetTaskGetSuperGiftPanel = TargetTask.Find("TargetTaskGetSuperGiftPanel");

        SG_CloseBig = TargetTaskGetSuperGiftPanel.Find("GrayBackground").GetComponent<Button>();

        SG_SuperGiftPanel = TargetTaskGetSuperGiftPanel.Find("SuperGiftPanel");
        SG_SuperGiftPanelAnim = SG_SuperGiftPanel.GetComponent<Animation>();
        SG_ShareButton = SG_SuperGiftPanel.Find("ShareButton").GetComponent<Button>();
        SG_DirectReceiveButton = SG_SuperGiftPanel.Find("DirectReceiveButton").GetComponent<Button>();
        SG_GiftImage_1 = SG_SuperGiftPanel.Find("GiftImage_1").GetComponent<Image>();
        SG_GiftNumberShader_1 = SG_SuperGiftPanel.Find("GiftImage_1/GiftNumberShader").GetComponent<Text>();
        SG_GiftNumber_1 = SG_SuperGiftPanel.Find("GiftImage_1/GiftNumber").GetComponent<Text>();
        SG_GiftImage_2 = SG_SuperGiftPanel.Find("GiftImage_2").GetComponent<Image>();
        SG_GiftNumberShader_2 = SG_SuperGiftPanel.Find("GiftImage_2/GiftNumberShader").GetComponent<Text>();
        SG_GiftNumber_2 = SG_SuperGiftPanel.Find("GiftImage_2/GiftNumber").GetComponent<Text>();

        CR_ConfirmRefreshPanel = TargetTask.Find("ConfirmRefreshPanel");
        CR_ConfirmRefresh = CR_ConfirmRefreshPanel.Find("ConfirmRefresh");
        CR_ConfirmRefreshAnim = CR_ConfirmRefresh.GetComponent<Animation>();
        CR_OkButton = CR_ConfirmRefresh.Find("OkButton").GetComponent<Button>();
        CR_CencelButton = CR_ConfirmRefresh.Find("CencelButton").GetComponent<Button>();
        CR_TargetTaskConfirmRefreshHint = CR_ConfirmRefresh.Find("TargetTaskConfirmRefreshHint").GetComponent<Text>();

        // Used only as a lookup parent and not kept. Each animation root must contain an
        // Animation/Image/Number chain.
        Transform GetSuperGiftAnim = TargetTask.Find("GetSuperGiftAnim");
        GSGA_GetSuperGiftAnim_1 = GetSuperGiftAnim.Find("GetSuperGiftAnim_1").gameObject;
        GSGA_Image_1 = GSGA_GetSuperGiftAnim_1.transform.Find("Animation/Image").GetComponent<Image>();
        GSGA_Number_1 = GSGA_GetSuperGiftAnim_1.transform.Find("Animation/Image/Number").GetComponent<Text>();

        GSGA_GetSuperGiftAnim_2 = GetSuperGiftAnim.Find("GetSuperGiftAnim_2").gameObject;
        GSGA_Image_2 = GSGA_GetSuperGiftAnim_2.transform.Find("Animation/Image").GetComponent<Image>();
        GSGA_Number_2 = GSGA_GetSuperGiftAnim_2.transform.Find("Animation/Image/Number").GetComponent<Text>();

        // Task rows are named 0 to 2 by loop index and are not repositioned.
        for (int i = 0; i < 3; i++)
        {
            Transform TargetTaskItemTran = MyPoolManager.instance.GetGameObj("TargetTaskItem", DailyTaskContent).transform;
            TargetTaskItemTran.name = i.ToString();
        }

        // The loop bound must not exceed YesItemVec's length: a thirteenth marker would index past
        // the twelve-entry array and throw.
        for (int i = 0; i < 12; i++)
        {
            Transform TargetTaskYesItemTran = MyPoolManager.instance.GetGameObj("TargetTaskYesItem2018", TargetTaskYesItemContent).transform;
            TargetTaskYesItemTran.name = i.ToString();
            TargetTaskYesItemTran.localPosition = YesItemVec[i];
        }

        // The same rule applies to the four buttons and SuperGiftButtonVec.
        for (int i = 0; i < 4; i++)
        {
            Transform TT_SuperGiftButtonItemTran = MyPoolManager.instance.GetGameObj("TT_SuperGiftButtonItem", SuperGiftContent).transform;
            TT_SuperGiftButtonItemTran.name = i.ToString();
            TT_SuperGiftButtonItemTran.localPosition = SuperGiftButtonVec[i];
        }

        LanguageInit();
    }


    void LanguageInit()
    {
        // The template's {0} and {1} receive an opening size tag and a closing tag plus line
        // break. Text between them is drawn at size 60, and the rest continues on the next line,
        // provided the Text has rich text enabled. A template using {2} or higher would throw
        // FormatException.
        string titleStr = string.Format(MyDictionary.dicLanguageTable["DailyTask_Title"][MyData.LanguageID], "<size=60>", "</size>\n");
        AllText.Find("DailyTask_Title").GetComponent<Text>().text = titleStr;

        // The hint and its shadow copy get the same string.
        SG_SuperGiftPanel.Find("ShareGetMoreRewardHint_1").GetComponent<Text>().text = MyDictionary.dicLanguageTable["ShareGetMoreRewardHint_1"][MyData.LanguageID];
        SG_SuperGiftPanel.Find("ShareGetMoreRewardHint_1Shader").GetComponent<Text>().text = MyDictionary.dicLanguageTable["ShareGetMoreRewardHint_1"][MyData.LanguageID];

        CR_TargetTaskConfirmRefreshHint.text = MyDictionary.dicLanguageTable["TargetTaskConfirmRefreshHint"][MyData.LanguageID];

        // Each of the four buttons needs at least two direct children, each holding its own label,
        // and both copies get the same text. GetChild throws if a button has fewer than two.
        for (int i = 0; i < 2; i++)
        {
            SG_ShareButton.transform.GetChild(i).Find("Button_Text_Share01").GetComponent<Text>().text = MyDictionary.dicLanguageTable["Button_Text_Share01"][MyData.LanguageID];
            SG_DirectReceiveButton.transform.GetChild(i).Find("DirectReceive").GetComponent<Text>().text = MyDictionary.dicLanguageTable["DirectReceive"][MyData.LanguageID];
            CR_OkButton.transform.GetChild(i).Find("DIYSuccess_OK").GetComponent<Text>().text = MyDictionary.dicLanguageTable["DIYSuccess_OK"][MyData.LanguageID];
            CR_CencelButton.transform.GetChild(i).Find("Cencel").GetComponent<Text>().text = MyDictionary.dicLanguageTable["Cencel"][MyData.LanguageID];
        }
    }
}
