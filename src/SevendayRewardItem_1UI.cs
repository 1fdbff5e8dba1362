/*
 * Wraps one reward item for days 1 to 6 of the seven-day reward grid. The constructor looks up the
 * item's child objects by fixed hierarchy names once, keeps the references in public fields and
 * then fills the item's two localized labels. Other code reads these fields instead of repeating
 * the lookups. Every name must exist under the given transform: a missing child makes Find return
 * null, and the chained .gameObject or GetComponent call then throws.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

public class SevendayRewardItem_1UI
{
    public Transform Item;           //整个Item的位置
    public Button ItemButton;       //Item 的Button
    public Transform AllImage;       //第1-6天和7日所有图片位置
    public RectTransform AI_BgRect;
    public Image AI_Bg;              //AllImage＞Bg 的Image
    public GameObject AI_RewardImageGo;    //奖励图片对象的位置
    public GameObject AI_Bg_2Go;
    public Image AI_RewardImage;     //奖励图片对象的Image
    public Image AI_DayImage;        //领取按钮上的图片
    public GameObject AI_ReceivedBgGo;
    public GameObject AI_LimitBgGo;  //限制物上位置
    public Image AI_LimitBg;     //限制物
    public Transform BiologyPoint;    //生物体光圈,开始状态下未显示
    public Transform AllText;        //第1-6天和7日所有文本所在位置
    public Outline[] AT_day_2Outline;       //day_上的奖励天数，领取状态下显示
    public GameObject AT_TarT_ReceivedGo;    //已领取字体显示，领取状态下显示
    public Text AT_TarT_Received;
    public GameObject AT_SDayR_LimitGo;      //7日奖励，在日状态下锁定状态下显示的部分文字信息
    public GameObject AT_BiologyNameGo;      //生物名字文字
    public Text AT_BiologyNameText;             
    public Outline[] AT_BiologyNameOutline;   //生物名字前景框
    public Outline[] AT_SDayR_LimitOutline;   //7日奖励，在日状态下锁定上显示的部分文字前景
    public ParticleSystem ParticleSystem;     //第1-6天的3D粒子特效

    /// <summary>
    /// AllImage and AllText must be assigned before their children are looked up, and LanguageInit
    /// runs last because it reads AllText. ReceivedBg and TarT_Received are direct children of the
    /// item root, while the other images sit under AllImage and the other texts under AllText.
    /// </summary>
    public SevendayRewardItem_1UI(Transform trans)
    {
        Item = trans;
        ItemButton = Item.GetComponent<Button>();

        AllImage = Item.Find("AllImage");
        // AI_BgRect and AI_Bg are two components of the same Bg child.
        AI_BgRect = AllImage.Find("Bg").GetComponent<RectTransform>();
        AI_Bg = AllImage.Find("Bg").GetComponent<Image>();
        AI_Bg_2Go = AllImage.Find("Bg_2").gameObject;
        AI_RewardImageGo = AllImage.Find("RewardImage").gameObject;
        AI_RewardImage = AI_RewardImageGo.transform.GetComponent<Image>();
        AI_DayImage = AllImage.Find("DayImage").GetComponent<Image>();

        AI_ReceivedBgGo = Item.Find("ReceivedBg").gameObject;
        AI_LimitBgGo = AllImage.Find("LimitBg").gameObject;
        AI_LimitBg = AllImage.Find("LimitBg").GetComponent<Image>();

        BiologyPoint = Item.Find("BiologyPoint");

        AllText = Item.Find("AllText");
        // GetComponents returns every Outline on the object, so the array is empty, not null, when
        // the object has none.
        AT_day_2Outline = AllText.Find("day_2").GetComponents<Outline>();

        AT_TarT_ReceivedGo = Item.Find("TarT_Received").gameObject;
        AT_TarT_Received = AT_TarT_ReceivedGo.transform.GetComponent<Text>();

        AT_SDayR_LimitGo = AllText.Find("SDayR_Limit").gameObject;
        AT_BiologyNameGo = AllText.Find("BiologyName").gameObject;
        AT_BiologyNameText = AT_BiologyNameGo.transform.GetComponent<Text>();

        AT_BiologyNameOutline = AllText.Find("BiologyName").GetComponents<Outline>();
        AT_SDayR_LimitOutline = AllText.Find("SDayR_Limit").GetComponents<Outline>();

        ParticleSystem = Item.Find("ParticleSystem").GetComponent<ParticleSystem>();
        LanguageInit();
    }

    /// <summary>
    /// Picks each label's text from dicLanguageTable, first by key and then by MyData.LanguageID.
    /// Calling it again after the language ID changes refreshes both labels.
    /// </summary>
    public void LanguageInit() 
    {
        AllText.Find("day_2").GetComponent<Text>().text = MyDictionary.dicLanguageTable["day_2"][MyData.LanguageID];
        AllText.Find("SDayR_Limit").GetComponent<Text>().text = MyDictionary.dicLanguageTable["SDayR_Limit"][MyData.LanguageID];
    } 
}
