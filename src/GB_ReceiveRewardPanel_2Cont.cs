/*
 * Runs the detail panel for the current monthly-card level gift. Show looks up the card by
 * GameBulletin_Value's current id and unlocks the claim button once the player's grade reaches
 * openLevel. It then lays out one GB_Panel_2_Award slot per award from the pool. ReceiveBtn grants
 * the same awards in the same order and notifies GameBulletinMgr. The card read in Show and the
 * slot list are shared by the handlers, so Show must come before any click.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class GB_ReceiveRewardPanel_2Cont : ButtonOnClickAnimBase
{
    public GameBulletinReceiveRewardPanel_2UI ui;
    MonthlyCardTest gb_MonthlyCard;
    bool isNeenRefreshPanel = false;//是否需要刷新左侧界面   领取后需要刷新
    /// <summary>
    /// Only grows, and holds the pooled slots in creation order. Entry i must match award i in the
    /// reward list.
    /// </summary>
    List<GB_Panel_2_Award> listGB_Panel_2_Award = new List<GB_Panel_2_Award>();

    bool isCanReceive = true;//可否领取

    public void Init()
    {
        ui = new GameBulletinReceiveRewardPanel_2UI(transform);
        ui.BackOffButton.onClick.AddListener(BackOffButton);//返回按钮
        AddDownUpAndExitEvent(ui.BackOffButton);
        ui.DeleteButton.onClick.AddListener(DeleteButton);//删除按钮
        AddDownUpAndExitEvent(ui.DeleteButton);
        ui.ReceiveBtn.onClick.AddListener(ReceiveBtn);//领取奖励
        AddDownUpAndExitEvent(ui.ReceiveBtn);

        // This panel offers no deletion, so its button is hidden right after wiring.
        ui.DeleteButton.gameObject.SetActive(false);
    }

    public void Show()
    {
        isNeenRefreshPanel = false;

        ui.BackOffButton.transform.GetChild(0).localScale = Vector3.one;
        ui.DeleteButton.transform.GetChild(0).localScale = Vector3.one;
        ui.ReceiveBtn.transform.GetChild(0).localScale = Vector3.one;

        // Read again on every Show, so the panel follows whichever card id is current.
        gb_MonthlyCard = MyDictionary.dicMonthlyCardTest[GameBulletin_Value.GetInstance().currentMonthlyCardID];

        // The gift is claimable once grade is at least openLevel. For example, openLevel 10 with
        // grade 9 shows the overlay with the TarT_TopHintText_2 text and disables the button.
        if (gb_MonthlyCard.openLevel <= MyData.player.Grade)
        {
            ui.ReceiveBtn.transform.GetChild(0).GetChild(2).gameObject.SetActive(false);
            ui.ReceiveBtn.enabled = true;
            isCanReceive = true;
        }
        else
        {
            ui.ReceiveBtn.transform.GetChild(0).GetChild(2).gameObject.SetActive(true);
            ui.ReceiveBtn.enabled = false;
            isCanReceive = false;
            ui.ReceiveBtn.transform.GetChild(0).GetChild(2).Find("TarT_Received").GetComponent<Text>().text = MyDictionary.dicLanguageTable["TarT_TopHintText_2"][MyData.LanguageID];
        }

        ui.TitleText.text = gb_MonthlyCard.openLevel + "级礼包";

        ui.RewardTitle.text = "以下是您的奖励：";

        List<AwardBase> a = MyDictionary.dicMyRewardBase[gb_MonthlyCard.awardID];

        var childCount = ui.RewardItemContent.childCount;

        // Only the shortfall is taken from the pool: with 2 existing children and 5 awards, slots
        // 2, 3 and 4 are created and named by their index. This relies on the content's children
        // being exactly the slots added here.
        if (childCount < a.Count)//进行对象 池
        {
            for (int i = childCount; i < a.Count; i++)
            {
                GB_Panel_2_Award gb_1 = MyPoolManager.instance.GetGameObj("GameBulletinRewardItem_2", ui.RewardItemContent).AddComponent<GB_Panel_2_Award>();
                gb_1.ui = new GameBulletinRewardItem_2UI(gb_1.transform);
                gb_1.transform.name = i.ToString();
                listGB_Panel_2_Award.Add(gb_1);
                AddDownUpAndExitEvent(gb_1.ui.RewardImageBtn);
            }
        }

        // Surplus children are hidden, not removed: with 5 children and 3 awards, children 3 and 4
        // are hidden.
        if (childCount > a.Count)
        {
            for (int i = a.Count; i < childCount; i++)
            {
                ui.RewardItemContent.GetChild(i).gameObject.SetActive(false);
            }
        }

        for (int i = 0; i < a.Count; i++)
        {
            listGB_Panel_2_Award[i].gameObject.SetActive(true);

            // AwardID is converted to int before being passed as the slot's id.
            listGB_Panel_2_Award[i].DataInit(a[i].AwardType, System.Convert.ToInt32(a[i].AwardID), a[i].AwardNum);

        }

        // Resets the scrolled content to its origin, so each Show starts at the first award.
        ui.RewardItemContent.localPosition = Vector3.zero;

        gameObject.SetActive(true);
    }

    void BackOffButton()
    {
        if (isCanExecuteClickEvent)
        {
            GameBulletinMgr.instance.CloseRightPanel_2();
            gameObject.SetActive(false);
            if(isNeenRefreshPanel)
            {
                GameBulletinMgr.instance.CloseAwardPanel_2();
            }
            isCanExecuteClickEvent = false;
        }
    }

    /// <summary>
    /// Only closes the panel, since the button is hidden in Init.
    /// </summary>
    void DeleteButton()
    {
        if (isCanExecuteClickEvent)
        {
            GameBulletinMgr.instance.CloseRightPanel_2();
            gameObject.SetActive(false);
            isCanExecuteClickEvent = false;
        }
    }

    /// <summary>
    /// 领取奖励
    /// </summary>
    void ReceiveBtn()
    {
        if (isCanExecuteClickEvent)
        {
            // The grade is checked again at click time. If it is still below openLevel, the tap is
            // just consumed.
            if (gb_MonthlyCard.openLevel <= MyData.player.Grade)
            {

                ui.ReceiveBtn.transform.GetChild(0).GetChild(2).gameObject.SetActive(true);
                ui.ReceiveBtn.enabled = false;
                isCanReceive = false;
                ui.ReceiveBtn.transform.GetChild(0).GetChild(2).Find("TarT_Received").GetComponent<Text>().text = MyDictionary.dicLanguageTable["TarT_Received"][MyData.LanguageID];

                GetReward();

                // Called after the awards are granted, so the manager records the gift as taken.
                GameBulletinMgr.instance.ReceiveMonthlyCard();

                isNeenRefreshPanel = true;
            }
            isCanExecuteClickEvent = false;
        }
    }

    protected override void ButtonDownAnim(GameObject go)
    {
        if (go.name.Equals("GrayBackground")|| go.name.Equals("CloseButton"))
        {
            return;
        }
        else if (go.name.Equals("ReceiveBtn"))
        {
            if(!isCanReceive)
            {
                return;
            }
            go.transform.GetChild(0).GetChild(0).gameObject.SetActive(false);
            go.transform.GetChild(0).GetChild(1).gameObject.SetActive(true);

        }
        else if (go.name.Equals("RewardImage"))
        {
            // The slot component sits on the image's parent and already holds the currency or
            // material that DataInit resolved, so no lookup is repeated. Types other than 1, 2, 4
            // and 7 show no tooltip.
            GB_Panel_2_Award gb_p2_a = go.transform.parent.GetComponent<GB_Panel_2_Award>();

            if (gb_p2_a.type == 1 || gb_p2_a.type == 2 || gb_p2_a.type == 4)
            {
                AllInformationPrompt2018.Instance.HintInformationShow(gb_p2_a.ui.RewardImageBtn.transform, MyDictionary.dicLanguageTable[gb_p2_a.currency.NameLangID][MyData.LanguageID],
            MyDictionary.dicLanguageTable[gb_p2_a.currency.UseDescriptionLangID][MyData.LanguageID], 60, 100, -100);
            }
            else if (gb_p2_a.type == 7)
            {
                AllInformationPrompt2018.Instance.HintInformationShow(gb_p2_a.material, gb_p2_a.ui.RewardImageBtn.transform, 60, 100, -100);
            }
        }


        Animation animation = go.transform.GetChild(0).GetComponent<Animation>();
        if (animation != null)
        {
            animation.Play("ButtonOnclickDown");
        }
    }

    /// <summary>
    /// Mirrors ButtonDownAnim: it restores the claim button's normal face, hides the tooltip, and
    /// plays the release animation.
    /// </summary>
    protected override void ButtonUpAnim(GameObject go)
    {
        if (go == null)
        {
            return;
        }
        if (go.name.Equals("GrayBackground") || go.name.Equals("CloseButton"))
        {
            return;
        }
        else if (go.name.Equals("ReceiveBtn"))
        {
            if (!isCanReceive)
            {
                return;
            }
            go.transform.GetChild(0).GetChild(0).gameObject.SetActive(true);
            go.transform.GetChild(0).GetChild(1).gameObject.SetActive(false);
        }
        else if (go.name.Equals("RewardImage"))
        {
            AllInformationPrompt2018.Instance.Hide();
        }

        Animation animation = go.transform.GetChild(0).GetComponent<Animation>();
        if (animation != null)
        {
            animation.Play("ButtonOnclickUp");
        }
    }

    //获取奖励
    private void GetReward()
    {
        // The reward list is read again by the card's awardID, so it matches the order Show laid
        // out. Slot i supplies the starting point for the gold and diamond pickup effect.
        List<AwardBase> a = MyDictionary.dicMyRewardBase[gb_MonthlyCard.awardID];
        for (int i = 0; i < a.Count; i++)
        {
            switch (a[i].AwardType)
            {
                case 1:
                    MyGDEController.ChangeGoldNotSynchronize(a[i].AwardNum);
                    MyTools.PickThing(listGB_Panel_2_Award[i].ui.RewardImage.transform, a[i].AwardNum, FlyType.gold);
                    break;
                case 2:
                    MyGDEController.ChangeDiamondNotSynchronize(a[i].AwardNum);
                    MyTools.PickThing(listGB_Panel_2_Award[i].ui.RewardImage.transform, a[i].AwardNum, FlyType.diamond);
                    break;
                case 4:
                    MyGDEController.ChangTicket(System.Convert.ToInt32(a[i].AwardID), a[i].AwardNum);
                    break;
                // The new material count is owned plus AwardNum, and dicMyMaterialsDB must already
                // hold the id.
                case 7:
                    SqliteMethodImplementation.GetInstance().UpdateMyMaterialNum(System.Convert.ToInt32(a[i].AwardID),
                                         MyData.dicMyMaterialsDB[System.Convert.ToInt32(a[i].AwardID)] + a[i].AwardNum);
                    break;
                default:
                    break;
            }
            // Runs after every award, including types the switch does not handle.
            MainInterfaceNew.Instance.Synchronize();
        }
    }
}
