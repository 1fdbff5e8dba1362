/*
 * Info popup for a day whose reward is currency. It lists gold, diamond and ticket rows in that
 * order. Rows are kept in listItemCont and reused across days; new ones come from the pool only
 * when there are not enough. Any rows left over are hidden. Like the creature popup, it rebuilds
 * only when the day changes and hides on close.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class SDR_CurrencyRewardInforPanelCont : ButtonOnClickAnimBase {

    public SDR_CurrencyRewardInforPanelUI ui;

    public int day = -1;

    private MySevendayRewardBase rewardBase;
    /// <summary>
    /// Grows as needed and never shrinks; surplus rows are hidden instead of removed.
    /// </summary>
    private List<SDR_CurrencyRewardInforItemCont> listItemCont = new List<SDR_CurrencyRewardInforItemCont>();

    public void Init(SevendayRewardItemBase itemBase)
    {
        if (ui == null)
        {
            ui = new SDR_CurrencyRewardInforPanelUI(transform);
            ui.CloseButton_Big.onClick.AddListener(Close);
            AddDownUpAndExitEvent(ui.CloseButton_Big);
            ui.CloseButton_Small.onClick.AddListener(Close);
            AddDownUpAndExitEvent(ui.CloseButton_Small);
        }
        // A reopen for the same day skips the rebuild; day starts at -1, so the first open always
        // builds.
        if (day != itemBase.day_ID)
        {
            day = itemBase.day_ID;
            rewardBase = MyDictionary.dicMySevendayRewardBase[SevendayReward_Value.GetInstance().mySevendayReward.DicReward[day]];
            ShowInit();
        }
        ui.CloseButton_Small.transform.localScale = Vector3.one;
        gameObject.SetActive(true);
    }

    private void ShowInit() {
        ui.CloseButton_Small.transform.localScale = Vector3.one;
        // 判断奖励的名字
        ui.SDR_CurrencyRewardInforTitle.text = string.Format(MyDictionary.dicLanguageTable["SDayR_RewardDay"][MyData.LanguageID], MyDictionary.dicLanguageTable["SDayR_Number_" + day][MyData.LanguageID]);

        // 生成奖励
        int j = 0;
        // Each reward type with a positive amount takes the next row index j. Example: gold 50 and
        // ticket 1 fill rows 0 and 1; if an earlier day used three rows, row 2 is hidden below.
        if (rewardBase.GoldNum > 0)
        {
            if (listItemCont.Count > j)
            {
                listItemCont[j].Show(1, rewardBase.GoldNum);
            }
            else
            {
                // The new row is added at index j, because Count equalled j when this branch was
                // taken.
                listItemCont.Add(AddItem());
                listItemCont[j].Show(1, rewardBase.GoldNum);
            }
            j++;
        }
        if (rewardBase.DiamondNum >0)
        {
            if (listItemCont.Count > j)
            {
                listItemCont[j].Show(2, rewardBase.DiamondNum);
            }
            else
            {
                listItemCont.Add(AddItem());
                listItemCont[j].Show(2, rewardBase.DiamondNum);
            }
            j++;
        }
        if (rewardBase.TicketNumber > 0)
        {
            if (listItemCont.Count > j)
            {
                listItemCont[j].Show(rewardBase.TicketID, rewardBase.TicketNumber);
            }
            else
            {
                listItemCont.Add(AddItem());
                listItemCont[j].Show(rewardBase.TicketID, rewardBase.TicketNumber);
            }
            j++;
        }


        // Hides rows from index j to the end so they don't show a previous day's rewards.
        if (j < listItemCont.Count)
        {
            for (int i = j; i < listItemCont.Count; i++)
            {
                listItemCont[i].Hide();
            }
        }

    }

    /// <summary>
    /// Takes a row from the pool under RewardShow, adds its controller, and calls Init before Show
    /// is ever used.
    /// </summary>
    private SDR_CurrencyRewardInforItemCont AddItem()
    {
        GameObject go = MyPoolManager.instance.GetGameObj("SDR_CurrencyRewardInforItem", ui.RewardShow);
        SDR_CurrencyRewardInforItemCont itemCont = go.AddComponent<SDR_CurrencyRewardInforItemCont>();
        itemCont.Init();
        return itemCont;
    }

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
