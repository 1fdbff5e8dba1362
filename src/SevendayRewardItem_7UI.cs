/*
 * Wraps the day-7 reward item by caching references to its child objects from fixed hierarchy
 * names, then localizing its two labels. It mirrors the wrapper for days 1 to 6, but its layout
 * has no AllText container. The day label, DayImage, LimitBg and SDayR_Limit_2 are direct children
 * of the item, and the item adds a biology name image and a Mask object.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

public class SevendayRewardItem_7UI
{
    public Transform Item;           //整个Item的位置
    public Button ItemButton;       //Item 的Button
    public Transform AllImage;       //第1-6天和7日所有图片位置
    public Image AI_Bg;              //AllImage＞Bg 的Image
    public GameObject AI_Bg_2Go;
    public GameObject AI_RewardImageGo;    //奖励图片对象的位置
    public Image AI_RewardImage;     //奖励图片对象的Image
    public GameObject AI_ReceivedBgGo;

    public GameObject AI_BiologyNameImageGo;
    public Image AI_BiologyNameImage;  //生物名字字符串图片
    public Transform BiologyPoint;    //生物体光圈,开始状态下未显示

    public Outline[] AT_day_2Outline;       //day_上的奖励天数，领取状态下显示
    public GameObject AT_TarT_ReceivedGo;    //已领取字体显示，领取状态下显示
    public Text AT_TarT_Received;
    public Outline[] AT_SDayR_LimitOutline;   //7日奖励，在日状态下锁定上显示的部分文字前景
    public GameObject MaskGo;       //遮罩

    public Image AI_DayImage;        //领取按钮上的图片
    public GameObject AI_LimitBgGo;  //限制物上位置
    public Image AI_LimitBg;     //限制物
    public GameObject AT_SDayR_Limit_2Go;             //7日奖励，在日状态下锁定状态下显示的部分文字信息

    public ParticleSystem ParticleSystem;     //3D粒子特效

    /// <summary>
    /// Each Find must succeed, because a null result makes the chained .gameObject or GetComponent
    /// call throw. AllImage has to be found before the images beneath it.
    /// </summary>
    public SevendayRewardItem_7UI(Transform trans) 
    {
        Item = trans;
        ItemButton = Item.GetComponent<Button>();

        AllImage = Item.Find("AllImage");
        AI_Bg = AllImage.Find("Bg").GetComponent<Image>();
        AI_Bg_2Go = AllImage.Find("Bg_2").gameObject;
        AI_RewardImageGo = AllImage.Find("RewardImage").gameObject;
        AI_RewardImage = AI_RewardImageGo.transform.GetComponent<Image>();
        AI_ReceivedBgGo = Item.Find("ReceivedBg").gameObject;
        AI_BiologyNameImageGo = AllImage.Find("BiologyNameImage").gameObject;
        AI_BiologyNameImage = AI_BiologyNameImageGo.transform.GetComponent<Image>();
        BiologyPoint = Item.Find("BiologyPoint");

        // Unlike the item for days 1 to 6, day_2 is read from the item root.
        AT_day_2Outline = Item.Find("day_2").GetComponents<Outline>();
        AT_TarT_ReceivedGo = Item.Find("TarT_Received").gameObject;
        AT_TarT_Received = AT_TarT_ReceivedGo.transform.GetComponent<Text>();

        MaskGo = Item.Find("Mask").gameObject;

        AI_DayImage = Item.Find("DayImage").GetComponent<Image>();
        AI_LimitBgGo = Item.Find("LimitBg").gameObject;
        AI_LimitBg = Item.Find("LimitBg").GetComponent<Image>();
        AT_SDayR_Limit_2Go = Item.Find("SDayR_Limit_2").gameObject;
        // The limit outlines come from the SDayR_Limit_2 object found just above; the array is
        // empty when that object has no Outline.
        AT_SDayR_LimitOutline = AT_SDayR_Limit_2Go.transform.GetComponents<Outline>();
      
        ParticleSystem = Item.Find("ParticleSystem").GetComponent<ParticleSystem>();
        LanguageInit();
    }

    /// <summary>
    /// Uses the SDayR_Limit_2 key rather than the SDayR_Limit key of the other items, so the
    /// language table must contain both. Each text is picked by key and then by MyData.LanguageID.
    /// </summary>
    public void LanguageInit() 
    {
        Item.Find("day_2").GetComponent<Text>().text = MyDictionary.dicLanguageTable["day_2"][MyData.LanguageID];
        Item.Find("SDayR_Limit_2").GetComponent<Text>().text = MyDictionary.dicLanguageTable["SDayR_Limit_2"][MyData.LanguageID];
    } 
}
