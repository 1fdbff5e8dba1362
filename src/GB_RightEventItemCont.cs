/*
 * One row of the bulletin list. SetData records the row type and id and caches either the award
 * message or the current monthly card. The scroll view's Show borrows a UI set from
 * GameBulletinMgr and draws the row, Hide gives that UI set back, and OnClick opens the matching
 * right-hand panel. Row types are 1 bulletin, 2 activity, 3 personal reward and 4 monthly card.
 */
using UnityEngine;

public class GB_RightEventItemCont : ScrollView_ItemBase
{
    public GameBulletinEventItemUI ui;

    //BulletinShow 公告

    //ActivityShow 主角活动

    //AwardShow 个人奖励
    public int id;
    public GameBulletinAwardData gb_AwardData;

    //MonthlyCardShow（月卡界面）
    MonthlyCardTest gb_MonthlyCard;

    /*****数据******/
    public void SetData(int _itemType, int _id)
    {
        itemType = _itemType;//类型

        id = _id; 

        switch (itemType)
        {
            case 1://公告
                break;
            case 2://主角活动
                break;
            case 3://个人奖励
                // id must be a key in dicGameBulletinAwardData. The row keeps that object, and
                // OnClick passes the same instance to the detail panel.
                gb_AwardData = GameBulletin_Value.GetInstance().dicGameBulletinAwardData[id];
                break;
            case 4://月卡
                gb_MonthlyCard = MyDictionary.dicMonthlyCardTest[GameBulletin_Value.GetInstance().currentMonthlyCardID];
                break;
            default:
                break;
        }
    }

    /*****界面******/
    public void ItemShow()
    {
        // Drawing is refused on a hidden row, because its UI set has been handed back.
        if (state == ScrollView_ItemState.hide)
        {
            Debug.LogError("显示错误！！！");
            return;
        }

        switch (itemType)
        {
            case 1://公告
                BulletinShow();
                break;
            case 2://主角活动
                ActivityShow();
                break;
            case 3://个人奖励
                AwardShow();
                break;
            case 4://月卡
                MonthlyCardShow();
                break;
            default:
                break;
        }
    }

    void BulletinShow()
    {

    }

    void ActivityShow()
    {

    }

    void AwardShow()
    {
        //Icon 图片
        ui.IconImage.sprite = MyPoolManager.instance.GetSprite("GB_Award");

        //是不是新的
        if(gb_AwardData.receiveState==0)
        {
            // The new marker shows only while the message is unclaimed (receiveState 0).
            ui.NewImage.SetActive(true);
        }
        else
        {
            ui.NewImage.SetActive(false);
        }

        //标题
        ui.EventTitle.text = gb_AwardData.title;
        //时间
        System.DateTime d = MyTools.GetDateTime(gb_AwardData.createTime.ToString());
        // createTime is converted to a string, passed to MyTools.GetDateTime, and shown as
        // year/month/day without zero padding.
        ui.TimeText.text = d.Year + "/" + d.Month + "/" + d.Day;
    }

    void MonthlyCardShow()
    {
        //图片
        ui.IconImage.sprite = MyPoolManager.instance.GetSprite("GB_Award");
        //是不是新的
        if (gb_MonthlyCard.openLevel <= MyData.player.Grade)
        {
            // For the card, the marker means claimable, that is, grade at least openLevel.
            ui.NewImage.SetActive(true);//可以领取
        }
        else
        {
            ui.NewImage.SetActive(false);//不可领取
        }

        //标题
        ui.EventTitle.text = gb_MonthlyCard.openLevel + "级礼包";
        //时间
        System.DateTime d = MyTools.GetDateTime(MyTools.GetCurrentTimeStamp().ToString());
        // The card row shows today's date from the current timestamp, not a stored time.
        ui.TimeText.text = d.Year + "/" + d.Month + "/" + d.Day;
    }

    /*****点击******/
    public override void OnClick()
    {
        base.OnClick();
        switch (itemType)
        {
            case 1://公告
                GameBulletinMgr.instance.RightPanelShow_Bulletin_2();
                break;
            case 2://主角活动
                GameBulletinMgr.instance.RightPanelShow_Activity_2();
                break;
            case 3://个人奖励
                GameBulletinMgr.instance.RightPanelShow_Award_2(gb_AwardData);
                break;
            case 4://月卡
                GameBulletinMgr.instance.RightPanelShow_MonthlyCard_2();
                break;
            default:
                break;
        }
    }


    /*****基类相关******/
    public override void Show()
    {
        base.Show();
        // GetItemTrans hands out a UI set and writes its key into itemID. Hide passes the same
        // itemID to RemoveItemTrans, so the two calls must stay paired.
        ui = GameBulletinMgr.instance.GetItemTrans(out itemID, transform);
        ItemShow();
    }

    public override void Hide()
    {
        base.Hide();
        GameBulletinMgr.instance.RemoveItemTrans(itemID);
    }

    public override void CheckedThisItemShow()
    {
    }

    public override void UncheckedThisItemShow()
    {
    }
}
