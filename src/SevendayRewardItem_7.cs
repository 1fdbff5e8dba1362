/*
 * A seven-day reward tile variant with a fixed orange name image and a mask object. Init chooses a
 * biology or currency layout from sdrBase.BiologyID, then paints it as claimable or grayed from
 * the day's state in SevendayReward_Value. MaskGo and the particle object are shown while the day
 * is claimable and hidden by the gray routines. ItemOnClick forwards the tile to
 * SevendayRewardPanelMgr, and NewDayRefresh and ReceiveCallBack regray it later using the figure
 * built during layout.
 */
using UnityEngine;
using UnityEngine.UI;

public class SevendayRewardItem_7 : SevendayRewardItemBase
{
    //ui里储存的gameobject和image
    public SevendayRewardItem_7UI ui;
    //灰色材质
    Material UGUI_SpriteGray;

    //生物创建基础
    Transform bioTrans;
    /// <summary>
    /// Filled by BiologyRewardShow from sdrBase.BiologyID; its BoneID sets the figure's scale and
    /// offset and its parts string dresses the figure.
    /// </summary>
    MyOriginalStyleBiology originBio;

    /// <summary>
    /// ShowInit comes last because every layout path writes through ui and the gray paths use
    /// UGUI_SpriteGray.
    /// </summary>
    public override void Init(int day_ID)
    {
        base.Init(day_ID);
        UGUI_SpriteGray = Resources.Load<Material>("Materials/UGUI_SpriteGray");
        ui = new SevendayRewardItem_7UI(transform);
        ui.ItemButton.onClick.AddListener(ItemOnClick);
        ShowInit();
    }

    //根据奖励类型显示的初始化
    void ShowInit()
    {
        //生物显示
        if (sdrBase.BiologyID > 0)
        {
            BiologyRewardShow();
        }
        else
        {
            CurrencyRewardShow();
        }

        //判断是否为今天显示
        JudgeTodayIsThisDayShow();
    }

    #region 生物显示
    void BiologyRewardShow()
    {
        // Badge sprite keyed by day number, e.g. day 7 loads "SDRDay_7".
        ui.AI_DayImage.sprite = MyPoolManager.instance.GetSprite("SDRDay_" + day_ID);

        originBio = MyDictionary.dicMyOriginalStyleBiologyWithID[sdrBase.BiologyID];

        //清除目标点下所有物体
        if (ui.BiologyPoint.childCount > 0)
        {
            // Destroy is deferred to the end of the frame, so childCount does not shrink while
            // this loop runs and every old child is visited.
            for (int i = 0; i < ui.BiologyPoint.childCount; i++)
            {
                GameObject child = ui.BiologyPoint.GetChild(i).gameObject;
                Destroy(child);
            }
        }

        //获得生物
        bioTrans = MyPoolManager.instance.GetGameObj(MyData.imageBio[originBio.BoneID], ui.BiologyPoint).transform;

        // BoneID 1 gets scale 1.1 at the origin, and every other bone keeps scale 1 but shifts 5
        // units along x.
        float bigValue = 1f;//放大比例
        if (originBio.BoneID == 1)
        {
            bigValue = 1.1f;
            bioTrans.localPosition = Vector3.zero;
        }
        else
        {
            bioTrans.localPosition = new Vector3(5f, 0f, 0f);
        }

        //换衣服
        MyTools.ChangCloth_Image_string(bioTrans, originBio.OriginalBiologyPartsID, bigValue);

        // Unlike the rarity-based text name of the other tile, the name here is always one image
        // sprite.
        ui.AI_BiologyNameImage.sprite = MyPoolManager.instance.GetSprite("SDR_OrangeBioName");//橙色名字

        ui.BiologyPoint.gameObject.SetActive(true);

        ui.AI_LimitBgGo.SetActive(true);
        ui.AT_SDayR_Limit_2Go.SetActive(true);
        ui.AI_BiologyNameImageGo.SetActive(true);

        ui.ParticleSystem.gameObject.SetActive(true);

        // The mask is shown at layout time and hidden again by CannotReceiveBioShow when the day
        // is not claimable.
        ui.MaskGo.gameObject.SetActive(true);

        // The state check runs inline here and only after the figure exists, since the gray path
        // walks bioTrans's children.
        if (SevendayReward_Value.GetInstance().sevendayRewardDB.DicEveryDayState[day_ID] == SevendayRewardState.Received || SevendayReward_Value.GetInstance().sevendayRewardDB.DicEveryDayState[day_ID] == SevendayRewardState.CannotReceived)
        {
            //不可领取状态
            CannotReceiveBioShow();
        }
        else
        {
            for (int i = 0; i < ui.AT_day_2Outline.Length; i++)
            {
                // While claimable, the day outlines get one fixed colour and the limit outlines
                // another, with no rarity lookup.
                ui.AT_day_2Outline[i].effectColor = new Color32(198, 110, 30, 255);
            }
            for (int i = 0; i < ui.AT_SDayR_LimitOutline.Length; i++)
            {
                ui.AT_SDayR_LimitOutline[i].effectColor = new Color32(162, 31, 80, 255);
            }

            //可领取状态
            ui.AI_ReceivedBgGo.SetActive(false);
            ui.AT_TarT_ReceivedGo.SetActive(false);
        }
    }

    /// <summary>
    /// 生物不可领取的情况
    /// </summary>
    void CannotReceiveBioShow()
    {
        // Besides the outlines, figure parts, badge, limit and background, the name image is also
        // grayed, and both the particles and the mask are hidden.
        Color32 colorGray = new Color32(145, 145, 145, 255);
        for (int i = 0; i < ui.AT_day_2Outline.Length; i++)
        {
            ui.AT_day_2Outline[i].effectColor = colorGray;
        }
        for (int i = 0; i < ui.AT_SDayR_LimitOutline.Length; i++)
        {
            ui.AT_SDayR_LimitOutline[i].effectColor = colorGray;
        }

        // Only direct children of the figure are grayed, each expected to carry an Image.
        for (int i = 0; i < bioTrans.childCount; i++)
        {
            bioTrans.GetChild(i).GetComponent<Image>().material = UGUI_SpriteGray;
        }
        ui.AI_DayImage.material = UGUI_SpriteGray;
        ui.AI_LimitBg.material = UGUI_SpriteGray;
        ui.AI_Bg.material = UGUI_SpriteGray;
        ui.AI_BiologyNameImage.material = UGUI_SpriteGray;

        ui.ParticleSystem.gameObject.SetActive(false);
        ui.MaskGo.gameObject.SetActive(false);

        ui.AI_ReceivedBgGo.SetActive(true);
        ui.AT_TarT_ReceivedGo.SetActive(true);

        if (SevendayReward_Value.GetInstance().sevendayRewardDB.DicEveryDayState[day_ID] == SevendayRewardState.Received)
        {
            ui.AT_TarT_Received.text = MyDictionary.dicLanguageTable["TarT_Received"][MyData.LanguageID];//已领取
        }
        else
        {
            ui.AT_TarT_Received.text = MyDictionary.dicLanguageTable["TarT_TopHintText_3"][MyData.LanguageID];//已过期
        }
    }

    #endregion

    #region 货币显示
    /// <summary>
    /// Currency layout sets only the badge here and leaves the background sprite and size as they
    /// are, then branches on the day's state directly.
    /// </summary>
    void CurrencyRewardShow()
    {
        ui.AI_DayImage.sprite = MyPoolManager.instance.GetSprite("SDRDay_" + day_ID);

        if (SevendayReward_Value.GetInstance().sevendayRewardDB.DicEveryDayState[day_ID] == SevendayRewardState.Received || SevendayReward_Value.GetInstance().sevendayRewardDB.DicEveryDayState[day_ID] == SevendayRewardState.CannotReceived)
        {
            //不可领取状态
            CannotReceiveCurrencyShow();
        }
        else
        {
            //可领取状态
            ui.AI_ReceivedBgGo.SetActive(false);
            ui.AT_TarT_ReceivedGo.SetActive(false);
            // The mask appears only in the claimable currency branch, and
            // CannotReceiveCurrencyShow hides it.
            ui.MaskGo.gameObject.SetActive(true);
            ui.AI_RewardImage.sprite = MyPoolManager.instance.GetSprite("SDR_RewardImage");
        }
    }

    /// <summary>
    /// The reward image is swapped for a gray sprite instead of taking the gray material; only the
    /// badge and background take UGUI_SpriteGray.
    /// </summary>
    void CannotReceiveCurrencyShow()
    {
        Color32 colorGray = new Color32(145, 145, 145, 255);
        for (int i = 0; i < ui.AT_day_2Outline.Length; i++)
        {
            ui.AT_day_2Outline[i].effectColor = colorGray;
        }
        ui.AI_DayImage.material = UGUI_SpriteGray;
        ui.AI_Bg.material = UGUI_SpriteGray;

        ui.AI_RewardImage.sprite = MyPoolManager.instance.GetSprite("SDR_RewardImageGray");
        ui.AI_ReceivedBgGo.SetActive(true);
        ui.AT_TarT_ReceivedGo.SetActive(true);

        // Hidden here so that a tile regrayed through ReceiveCallBack also drops the mask it
        // showed while claimable.
        ui.MaskGo.gameObject.SetActive(false);

        if (SevendayReward_Value.GetInstance().sevendayRewardDB.DicEveryDayState[day_ID] == SevendayRewardState.Received)
        {
            ui.AT_TarT_Received.text = MyDictionary.dicLanguageTable["TarT_Received"][MyData.LanguageID];//已领取
        }
        else
        {
            ui.AT_TarT_Received.text = MyDictionary.dicLanguageTable["TarT_TopHintText_3"][MyData.LanguageID];//已过期
        }
    }
    #endregion

    /// <summary>
    /// Uses the same BiologyID test as ShowInit to choose the panel view and passes this tile
    /// along.
    /// </summary>
    void ItemOnClick()
    {
        if (sdrBase.BiologyID > 0)
        {
            //点击生物
            SevendayRewardPanelMgr.instance.OpenBioInformation(this);
        }
        else
        {
            //点击货币
            SevendayRewardPanelMgr.instance.OpenCurrencyInformation(this);
        }
    }

    //判断是不是当前天数并显示
    void JudgeTodayIsThisDayShow()
    {
        // Only the current day is highlighted, so after day 7 no tile is highlighted.
        if (SevendayReward_Value.GetInstance().StartToNowDay == day_ID)
        {
            //是
            ui.AI_Bg_2Go.SetActive(true);
        }
        else
        {
            //不是
            ui.AI_Bg_2Go.SetActive(false);
        }
    }

    /// <summary>
    /// 开启新的一天
    /// </summary>
    public override void NewDayRefresh()
    {
        base.NewDayRefresh();

        JudgeTodayIsThisDayShow();

        // Regrays the tile only if its day has meanwhile become Received or CannotReceived; an
        // Unreceived day keeps its look.
        if (SevendayReward_Value.GetInstance().sevendayRewardDB.DicEveryDayState[day_ID] == SevendayRewardState.Received || SevendayReward_Value.GetInstance().sevendayRewardDB.DicEveryDayState[day_ID] == SevendayRewardState.CannotReceived)
        {
            ReceiveCallBack();
        }
    }

    /// <summary>
    /// 领取奖励回调
    /// </summary>
    public override void ReceiveCallBack()
    {
        // The biology gray routine needs bioTrans, which exists only after BiologyRewardShow ran
        // in Init.
        if (sdrBase.BiologyID > 0)
        {
            //生物领取奖励显示
            CannotReceiveBioShow();
        }
        else
        {
            //货币领取奖励显示
            CannotReceiveCurrencyShow();
        }

    }

}
