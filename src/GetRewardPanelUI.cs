/*
 * Holds references to the reward panel's parts, all found by fixed child names under the panel
 * transform. Renaming a child in the prefab breaks construction.
 */
using UnityEngine;
using UnityEngine.UI;

public class GetRewardPanelUI  {

    public Transform GetRewardPanel;
    public Transform RewardShow;
    public Animation RewardShowAnim;
    public GameObject CurrencyRewardGo;
    public Transform RewardContent;
    public Transform OkButtonTrans;
    public Button OkButton;
    /// <summary>
    /// Not set by the constructor; GetRewardPanelCont assigns it when it creates the drawing, and
    /// until then it is null.
    /// </summary>
    public GameObject GetDrawing;

    public GetRewardPanelUI(Transform trans)
    {
        GetRewardPanel = trans;

        RewardShow = GetRewardPanel.Find("RewardShow");
        RewardShowAnim = RewardShow.GetComponent<Animation>();
        CurrencyRewardGo = RewardShow.Find("CurrencyReward").gameObject;
        RewardContent = CurrencyRewardGo.transform.Find("RewardContent");
        OkButtonTrans = RewardShow.Find("OkButton");
        OkButton = OkButtonTrans.GetComponent<Button>();
    }
}
