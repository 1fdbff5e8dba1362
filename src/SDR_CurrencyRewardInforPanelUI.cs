/*
 * Collects the currency popup's parts by fixed child names. The two close buttons are the panel's
 * GrayBackground and the info box's CloseButton. RewardShow is the parent that new reward rows are
 * placed under.
 */
using UnityEngine;
using UnityEngine.UI;

public class SDR_CurrencyRewardInforPanelUI
{

    // 父物体
    public Transform SDR_CurrencyRewardInforPanel;
    public Transform SDR_CurrencyRewardInfor;

    public Button CloseButton_Big;
    public Button CloseButton_Small;
    
    public Text SDR_CurrencyRewardInforTitle;

    public Transform RewardShow;
    
    public SDR_CurrencyRewardInforPanelUI(Transform trans)
    {
        SDR_CurrencyRewardInforPanel = trans;
        SDR_CurrencyRewardInfor = SDR_CurrencyRewardInforPanel.Find("SDR_CurrencyRewardInfor");
        CloseButton_Big = SDR_CurrencyRewardInforPanel.Find("GrayBackground").GetComponent<Button>();
        CloseButton_Small = SDR_CurrencyRewardInfor.Find("CloseButton").GetComponent<Button>();

        SDR_CurrencyRewardInforTitle = SDR_CurrencyRewardInfor.Find("SDR_CurrencyRewardInforTitle").GetComponent<Text>();
        RewardShow = SDR_CurrencyRewardInfor.Find("RewardShow");

    }

}
