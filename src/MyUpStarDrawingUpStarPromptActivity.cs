/*
 * Shows a star-upgrade preview for one drawing, chosen by the static drawingID, which must be set
 * before the panel is enabled. Awake binds every child widget by path and hides the panel, and
 * each later enable reloads the picture, the before and after star rows and six attribute values.
 * The close buttons hand control back to the information panel held by MyUpStarActivity. The
 * confirm button copies the name, ID, new values, star count and rarity into MyUpStartSuccess's
 * static fields and shows that panel.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class MyUpStarDrawingUpStarPromptActivity : BaseUI, UIMgr.ILoadUIListener
{
    /// <summary>
    /// 对应的立绘ID
    /// </summary>
    public static int drawingID;
    /// <summary>
    /// 对应的立绘的名字
    /// </summary>
    private string drawingName;
    /// <summary>
    /// 当前的星级
    /// </summary>
    private int currentStarNum;
    /// <summary>
    /// 品质
    /// </summary>
    private int rare;
    /// <summary>
    /// 升级之前的星级
    /// </summary>
    private Transform star01;
    /// <summary>
    /// 升级之后的星级
    /// </summary>
    private Transform star02;
    /// <summary>
    /// 升级之前的背景
    /// </summary>
    private Image imagePart01;
    /// <summary>
    /// 升级之后的背景
    /// </summary>
    private Image imagePart02;
    /// <summary>
    /// 升级之前的立绘
    /// </summary>
    private Image imageBGPart01;
    /// <summary>
    /// 升级之后的立绘
    /// </summary>
    private Image imageBGPart02;
    /// <summary>
    /// 升级之前的数值
    /// </summary>
    private Text[] txt01;
    /// <summary>
    /// 升级之后的数值
    /// </summary>
    private Text[] txt02;
    /// <summary>
    /// 数值增加的提示图标
    /// </summary>
    private GameObject[] objects;
    /// <summary>
    /// 关闭按钮1
    /// </summary>
    private Button btn_Close;
    /// <summary>
    /// 关闭按钮2
    /// </summary>
    private Button btn_Close_BG;
    /// <summary>
    /// 确定按钮
    /// </summary>
    private Button btn_Commit;
    /// <summary>
    /// 新的的属性值
    /// </summary>
    int[] newValue = new int[6];

    private void Awake()
    {
        // Binding happens once, so every Find path must exist when the object first wakes; hiding
        // it afterwards keeps the preview closed until something enables it again.
        GetComponent();
        gameObject.SetActive(false);
    }
    private void OnEnable()
    {
        InitDate();
    }
    protected override void OnInit()
    {
        base.OnInit();
        // Publishes this panel's transform so MyUpStarActivity can show or hide it.
        MyUpStarActivity.DrawingUpStarPrompt = this.transform;
    }
    /// <summary>
    /// 初始化数据
    /// </summary>
    private void InitDate()
    {
        // The sprite key is DrawingPic with "_0" appended, and the same sprite fills both the
        // before and after picture slots.
        drawingName = MyDictionary.dicDraw[drawingID].DrawingPic + "_0";
        imageBGPart01.sprite = MyPoolManager.instance.GetSprite(drawingName);
        imageBGPart02.sprite = MyPoolManager.instance.GetSprite(drawingName);
        // Rarity and StarLevel are read as the integer after the first underscore, so a value with
        // no underscore throws here.
        rare = Convert.ToInt32(MyDictionary.dicDraw[drawingID].Rarity.Split('_')[1]);
        currentStarNum = Convert.ToInt32(MyDictionary.dicDraw[drawingID].StarLevel.Split('_')[1]);
        // Star level n lights children 0 to n in the before row and 0 to n+1 in the after row; for
        // example level 2 shows three stars, then four. Only five children are visited.
        for (int i = 0; i < 5; ++i)
        {
            if (i <= currentStarNum)
            {
                star01.GetChild(i).gameObject.SetActive(true);
            }
            else
            {
                star01.GetChild(i).gameObject.SetActive(false);
            }
            if (i <= currentStarNum + 1)
            {
                star02.GetChild(i).gameObject.SetActive(true);
            }
            else
            {
                star02.GetChild(i).gameObject.SetActive(false);
            }
        }
        int[] value = new int[6];
        value = MyTools.GetOneBioSixAttributeNew(drawingID.ToString());
        // After-upgrade values are looked up under drawingID + 1, so the next level's entry is
        // expected at the following ID; newValue is kept for CommitBtn.
        newValue = MyTools.GetOneBioSixAttributeNew((drawingID + 1).ToString());
        for (int i = 0; i < 6; ++i)
        {
            txt01[i].text = value[i].ToString();
            txt02[i].text = newValue[i].ToString();
            // The first child of each indicator is the increase marker, shown only when that stat
            // differs between the two IDs.
            if (value[i] == newValue[i])
            {
                objects[i].transform.GetChild(0).gameObject.SetActive(false);
            }
            else
            {
                objects[i].transform.GetChild(0).gameObject.SetActive(true);
            }
        }
    }
    /// <summary>
    /// 绑定组件
    /// </summary>
    private void GetComponent()
    {
        GetTransForm();
        GetButton();
        GetImage();
        GetText();
        GetGameObject();
    }
    /// <summary>
    /// 获取变换组件
    /// </summary>
    private void GetTransForm()
    {
        star01 = transform.Find("UpgradePrompt/Drawing/LastStars");
        star02 = transform.Find("UpgradePrompt/Drawing/NextStars");
    }
    /// <summary>
    /// 获取按钮组件
    /// </summary>
    private void GetButton()
    {
        btn_Close_BG = transform.Find("CloseButton").GetComponent<Button>();
        btn_Close = transform.Find("UpgradePrompt/CloseButton").GetComponent<Button>();
        btn_Commit = transform.Find("UpgradePrompt/UpgradeButton").GetComponent<Button>();
        // Listeners are added only here, from Awake, and both close buttons share CloseBtn.
        btn_Close_BG.onClick.AddListener(CloseBtn);
        btn_Close.onClick.AddListener(CloseBtn);
        btn_Commit.onClick.AddListener(CommitBtn);
    }
    /// <summary>
    /// 获取图片组件
    /// </summary>
    void GetImage()
    {
        imagePart01 = transform.Find("UpgradePrompt/Drawing/Lastbackground").GetComponent<Image>();
        imagePart02 = transform.Find("UpgradePrompt/Drawing/Nextbackground").GetComponent<Image>();
        imageBGPart01 = transform.Find("UpgradePrompt/Drawing/LastDrawing").GetComponent<Image>();
        imageBGPart02 = transform.Find("UpgradePrompt/Drawing/NextDrawing").GetComponent<Image>();
    }
    /// <summary>
    /// 获取文本组件
    /// </summary>
    private void GetText()
    {
        txt01 = new Text[6];
        txt02 = new Text[6];
        // Child i of each row is paired with attribute index i, so each row needs at least six
        // children in attribute order; indicator i in GetGameObject lines up the same way.
        for (int i = 0; i < 6; ++i)
        {
            txt01[i] = transform.Find("UpgradePrompt/AllText/LastLevelAttributeNumber").GetChild(i).GetComponent<Text>();
            txt02[i] = transform.Find("UpgradePrompt/AllText/NextLevelAttributeNumber").GetChild(i).GetComponent<Text>();
        }
    }
    /// <summary>
    /// 获取游戏物体
    /// </summary>
    void GetGameObject()
    {
        objects = new GameObject[6];
        for (int i = 0; i < objects.Length; ++i)
        {
            objects[i] = transform.Find("UpgradePrompt/AddNumberImage").GetChild(i).gameObject;
        }
    }
    /// <summary>
    /// Both ILoadUIListener callbacks are implemented with no action.
    /// </summary>
    public void Failure()
    {
    }
    public void FiniSh(BaseUI ui)
    {
    }

    
    /// <summary>
    /// 返回按钮
    /// </summary>
    private void CloseBtn() 
    {
        // The information panel is shown before this one hides; the fields here keep their values.
        MyUpStarActivity.DrawingUpBioInformation.gameObject.SetActive(true);
        gameObject.SetActive(false);
    }
    /// <summary>
    /// 升级成功的按钮
    /// </summary>
    private void CommitBtn()
    {
        // This panel stays visible; only the success panel is enabled, after the static fields
        // below are filled.
        MusicController.instance.PlayPointMusic(20012);
        MyUpStartSuccess.drawingName = drawingName;
        MyUpStartSuccess.drawingID = drawingID;
        MyUpStartSuccess.attributeValue = newValue;
        // Matches the after row's star count: level 2 gives 4, the same four stars lit in star02.
        MyUpStartSuccess.starNum = currentStarNum + 2;
        MyUpStartSuccess.rare = rare;
        MyUpStarActivity.UpSuccess.gameObject.SetActive(true);
    }
}
