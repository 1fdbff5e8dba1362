/*
 * Collects one currency row's parts by child name. The RewardImage child supplies three of them:
 * the Image, its RectTransform and the Button that opens the tooltip.
 */
using UnityEngine;
using UnityEngine.UI;

public class SDR_CurrencyRewardInforItemUI {

    // 父物体
    public Transform SDR_CurrencyRewardInforItem;
    public Image RewardImage;
    public RectTransform RewardImageRect;
    public Text RewardName;
    public Text RewardNumber;
    public Button RewardImageButton; 

    public SDR_CurrencyRewardInforItemUI(Transform trans)
    {
        SDR_CurrencyRewardInforItem = trans;
        RewardImage = SDR_CurrencyRewardInforItem.Find("RewardImage").GetComponent<Image>();
        RewardImageRect = SDR_CurrencyRewardInforItem.Find("RewardImage").GetComponent<RectTransform>();
        RewardName = SDR_CurrencyRewardInforItem.Find("RewardName").GetComponent<Text>();
        RewardNumber = SDR_CurrencyRewardInforItem.Find("RewardNumber").GetComponent<Text>();
        RewardImageButton = SDR_CurrencyRewardInforItem.Find("RewardImage").GetComponent<Button>();
    }

}
