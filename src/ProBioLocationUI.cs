/*
 * Caches the widgets of one production location, whose root holds one subtree per stage: not
 * opened, idle, waiting, producing and produced. The constructor finds each subtree and its stand
 * points, animations, progress bar, timer and cost texts by fixed relative paths, then writes the
 * localized captions. The class shows and hides nothing itself. Callers drive the stages through
 * the public fields.
 */
using UnityEngine;
using UnityEngine.UI;

public class ProBioLocationUI
{
    public Transform transLocation;         //地点根节点名

    public Transform NotOpenState;          //未开启状态
    public Button OpenButton;               //消耗道具开启按钮
    public Text[] OpenExpendNumber;         //消耗个数
    public Image[] OpenExpendImage;         //消耗资源

    public Transform NoneState;             //未制造状态
    public Animation NoneStateAnim;         //空闲状态动画

    public Transform WaitState;             //等待状态
    public Animation WaitStateAnim;         //等待状态动画
    public Transform MaterialsAnim;         //材料飞入动画父物体
    public Transform WaitHumanoid_Point;    //等待状态站立点
    public Transform WaitFourFoot_Point;    //等待状态站立点
    public Text WaitIndex;                  //等待位置序列


    public Transform ProductingState;       //制造状态
    public Animation ProductingStateAnim;   //制造状态动画
    public Transform ProductingHumanoid_Point;//制造状态站立点
    public Transform ProductingFoot_Point;  //制造状态站立点
    public Animation ScreenEffectAnim;      //屏幕动画板
    public Text MakingText;//制造中
    public RectTransform Slider;            //制造中滚动条
    public Text Time;                       //制造剩余时间

    public Button AccelerateButton;         //钻石加速制造按钮
    public Text[] AccelerateExpendNumber;   //加速制造消耗钻石

    public Transform ProductedState;        //制造好状态
    public Transform HarvestBox;            //是否已经制造好生物
    public Transform ProductedBiologyPoint; //制造完成后的站立点


    /// <summary>
    /// Every path below must exist under trans. Transform.Find returns null for a missing node, and
    /// the chained GetComponent or Find then throws, so renaming a node in the prefab breaks
    /// construction.
    /// </summary>
    public ProBioLocationUI(Transform trans)
    {
        transLocation = trans;

        NotOpenState = trans.Find("NotOpenState");
        OpenButton = NotOpenState.Find("OpenButton").GetComponent<Button>();

        OpenExpendNumber = new Text[2];
        OpenExpendImage = new Image[2];

        // OpenButton children 0 and 1 each need ExpendNumber with ExpendImage beneath it. Each
        // number and image pair shares the same index i.
        for (int i = 0; i < 2; i++)
        {
            OpenExpendNumber[i] = OpenButton.transform.GetChild(i).Find("ExpendNumber").GetComponent<Text>();
            OpenExpendImage[i] = OpenButton.transform.GetChild(i).Find("ExpendNumber/ExpendImage").GetComponent<Image>();
        }

        NoneState = trans.Find("NoneState");
        NoneStateAnim = NoneState.GetComponent<Animation>();

        WaitState = trans.Find("WaitState");
        WaitStateAnim = WaitState.GetComponent<Animation>();
        MaterialsAnim = WaitState.Find("MaterialsAnim");
        WaitHumanoid_Point = WaitState.Find("BiologyPoint/Humanoid_Point");
        WaitFourFoot_Point = WaitState.Find("BiologyPoint/FourFoot_Point");
        WaitIndex = WaitState.Find("WaitPositionImage/WaitIndex").GetComponent<Text>();

        ProductingState = trans.Find("ProductingState");
        ProductingStateAnim = ProductingState.GetComponent<Animation>();
        ProductingHumanoid_Point = ProductingState.Find("ScreenMask/BiologyPoint/Humanoid_Point");
        ProductingFoot_Point = ProductingState.Find("ScreenMask/BiologyPoint/FourFoot_Point");

        ScreenEffectAnim = ProductingState.Find("ScreenMask/ScreenEffect").GetComponent<Animation>();

        MakingText = ProductingState.Find("ScreenMask/MakingText").GetComponent<Text>();

        // Slider is fetched as a plain RectTransform, not as a UnityEngine.UI.Slider component.
        Slider = ProductingState.Find("Slider").GetComponent<RectTransform>();
        Time = ProductingState.Find("Time").GetComponent<Text>();

        AccelerateButton = ProductingState.Find("AccelerateButton").GetComponent<Button>();
        AccelerateExpendNumber = new Text[2];

        // AccelerateButton needs at least two children, each holding a DiamondNumber text. They
        // are read in child order.
        for (int i = 0; i < 2; i++)
        {
            AccelerateExpendNumber[i] = AccelerateButton.transform.GetChild(i).Find("DiamondNumber").GetComponent<Text>();
        }

        ProductedState = trans.Find("ProductedState");
        HarvestBox = ProductedState.Find("HarvestBox");
        ProductedBiologyPoint = ProductedState.Find("BiologyPoint");

        LanguageInit();
    }

    private void LanguageInit()
    {
        // Captions are set once from the language table for MyData.LanguageID. Apart from
        // MakingText, these Text components are not kept in fields.
        NoneState.Find("MakeLocation").GetComponent<Text>().text = MyDictionary.dicLanguageTable["MakePosition"][MyData.LanguageID];
        WaitState.Find("WaitPositionImage/WaitPosition").GetComponent<Text>().text = MyDictionary.dicLanguageTable["WaitPosition"][MyData.LanguageID];
        // This writes to the same Text that MakingText already references, reached through a
        // second Find of the same path.
        ProductingState.Find("ScreenMask/MakingText").GetComponent<Text>().text = MyDictionary.dicLanguageTable["MakingText"][MyData.LanguageID];
        ProductedState.Find("CanCollectedImage/CanCollectedText").GetComponent<Text>().text = MyDictionary.dicLanguageTable["CanCollectedText"][MyData.LanguageID];
    }
}
