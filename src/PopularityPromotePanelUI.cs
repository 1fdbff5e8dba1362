/*
 * Resolves the promotion pop-up's animation, OK button and three number texts once, under its
 * PopularityPromote child.
 */
using UnityEngine;
using UnityEngine.UI;

public class PopularityPromotePanelUI
{
    public Transform PopularityPromote;
    public Animation PopularityPromoteAnim;
    public Button OKButton;
    public Text CurrentPopularityNum;
    public Text NextNpcNum;
    public Text LastNpcNum;

    public PopularityPromotePanelUI(Transform _trans)
    {
        PopularityPromote = _trans.Find("PopularityPromote");
        PopularityPromoteAnim = PopularityPromote.GetComponent<Animation>();
        OKButton = PopularityPromote.Find("OKButton").GetComponent<Button>();
        CurrentPopularityNum = PopularityPromote.Find("CurrentPopularityNum").GetComponent<Text>();
        // The NextNpcNum field is bound to the object named NowNpcNum.
        NextNpcNum = PopularityPromote.Find("NowNpcNum").GetComponent<Text>();
        LastNpcNum = PopularityPromote.Find("LastNpcNum").GetComponent<Text>();
    }
}
