/*
 * Info popup for a day whose reward is a creature. It shows a title, the creature name with its
 * rarity, six attribute values, and two production percentages. Init rebuilds the content only
 * when the day changes; otherwise it just shows the cached content again. Close hides the panel
 * instead of destroying it, so the same instance keeps its day cache between openings.
 */
using UnityEngine;
using UnityEngine.UI;

public class SDR_BioRewardInforPanelCont : ButtonOnClickAnimBase {

    public SDR_BioRewardInforPanelUI ui;

    public int day = -1;

    /// <summary>
    /// Prefix and suffix strings for the two production figures.
    /// </summary>
    private string str_Sign_1 = "+";
    private string str_Sign_2 = "-";
    private string str_Sign_3 = "%";

    private MyOriginalStyleBiology originBio;
    public int bioID;

    public void Init(SevendayRewardItemBase itemBase)
    {
        if (ui == null)
        {
            ui = new SDR_BioRewardInforPanelUI(transform);
            ui.CloseButton_Big.onClick.AddListener(Close);
            AddDownUpAndExitEvent(ui.CloseButton_Big);
            ui.CloseButton_Small.onClick.AddListener(Close);
            AddDownUpAndExitEvent(ui.CloseButton_Small);
        }
        // Skips the lookups and text rebuild when reopened for the same day; starting at -1 forces
        // the first build.
        if (day != itemBase.day_ID)
        {
            day = itemBase.day_ID;
            bioID = MyDictionary.dicMySevendayRewardBase[SevendayReward_Value.GetInstance().mySevendayReward.DicReward[day]].BiologyID;
            originBio = MyDictionary.dicMyOriginalStyleBiologyWithID[bioID];
            ShowInit();
        }
        // The close button scale is reset to one on every open, including when the content is
        // cached.
        ui.CloseButton_Small.transform.localScale = Vector3.one;
        gameObject.SetActive(true);
    }

    private void ShowInit() {
        ui.CloseButton_Small.transform.localScale = Vector3.one;
        // 判断奖励的名字
        ui.SDR_BioRewardInforTitle.text = string.Format(MyDictionary.dicLanguageTable["SDayR_RewardDay"][MyData.LanguageID], MyDictionary.dicLanguageTable["SDayR_Number_" + day][MyData.LanguageID]);

        // 展示生物简介
        ui.BiologyName.text = string.Format(MyDictionary.dicLanguageTable["SDayR_DrawingRare_" + (originBio.Rare + 1)][MyData.LanguageID], MyDictionary.dicLanguageTable[originBio.BiologyNameLanguageID][MyData.LanguageID]);
        // Turns the '|'-separated part keys into a comma-separated list of drawing ids. Example:
        // "a|b" becomes "X,Y," and then the trailing comma is removed, giving "X,Y".
        string allPart = string.Empty;
        string[] arr = originBio.OriginalBiologyPartsID.Split('|');
        for (int i = 0; i < arr.Length; i++)
        {
            allPart += MyDictionary.dicStrToOriginDrawID[arr[i]] + ",";
        }
        allPart = allPart.Substring(0, allPart.Length - 1);
        // The six attribute values come from the part list, and the two production factors are
        // derived from them.
        int[] intAttCurrent = MyTools.GetOneBioSixAttributeNew(allPart);
        float[] productionAttribute = MyTools.GetProductionAttributeNew(intAttCurrent, false);
        // Fills exactly six labels, matching the six Text slots the UI class collects.
        for (int i = 0; i < 6; i++)
        {
            ui.AttributeNum[i].text = intAttCurrent[i].ToString();
        }
        // The factor is shown as a percent, so 0.25 becomes "+25%"; the collect interval below
        // uses "-", so 0.5 becomes "-50%".
        ui.ProductTimeNumber.text = str_Sign_1 + productionAttribute[0] * 100 + str_Sign_3;
        ui.CollectIntervalNumber.text = str_Sign_2 + productionAttribute[1] * 100 + str_Sign_3;

    }

    /// <summary>
    /// Turns the shared gray background back on and hides this popup; the base class's
    /// isCanExecuteClickEvent flag guards against repeat clicks.
    /// </summary>
    private void Close() {
        if (isCanExecuteClickEvent)
        {
            SevendayRewardPanelMgr.instance.ui.GrayBackgroundGo.SetActive(true);
            gameObject.SetActive(false);
            isCanExecuteClickEvent = false;
        }
    }

    protected override void ButtonDownAnim(GameObject go)
    {
        if (go == null)
        {
            return;
        }
        Animation anim = go.transform.GetComponent<Animation>();
        if (anim != null)
        {
            anim.Play("ButtonOnclickDown");
        }
    }

    protected override void ButtonUpAnim(GameObject go)
    {
        if (go == null)
        {
            return;
        }
        Animation anim = go.transform.GetComponent<Animation>();
        if (anim != null)
        {
            anim.Play("ButtonOnclickUp");
        }
    }
}
