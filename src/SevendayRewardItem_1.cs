/*
 * Drives one day tile of the seven-day reward panel. On Init it picks a biology or a currency
 * layout from sdrBase.BiologyID, then paints the tile as claimable or grayed from that day's
 * stored state in SevendayReward_Value. Biology tiles spawn a pooled figure under BiologyPoint and
 * colour their outlines by rarity. Currency tiles show a reward image instead. ItemOnClick hands
 * the tile to SevendayRewardPanelMgr, and NewDayRefresh and ReceiveCallBack later regray the tile
 * using the fields that the first layout pass filled.
 */
using UnityEngine;
using UnityEngine.UI;

public class SevendayRewardItem_1 : SevendayRewardItemBase
{
    //ui里储存的gameobject和image
    public SevendayRewardItem_1UI ui;
    //灰色材质
    Material UGUI_SpriteGray;

    //生物创建基础
    Transform bioTrans;
    /// <summary>
    /// Looked up by sdrBase.BiologyID in BiologyRewardShow; its Rare, BoneID and parts string drive
    /// the whole biology layout.
    /// </summary>
    MyOriginalStyleBiology originBio;

    SevendayRewardState currentState;

    /// <summary>
    /// Rarity colour chosen in BiologyRewardShow and applied by JudgeBioState to the day and name
    /// outlines while the day is claimable, so it must be set before JudgeBioState runs.
    /// </summary>
    Color32 outlineColor;

    /// <summary>
    /// ShowInit runs last because every layout path writes through ui and the gray paths assign
    /// UGUI_SpriteGray, so both must exist first.
    /// </summary>
    public override void Init(int day_ID)
    {
        base.Init(day_ID);
        UGUI_SpriteGray = Resources.Load<Material>("Materials/UGUI_SpriteGray");
        ui = new SevendayRewardItem_1UI(transform);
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
        // The day badge sprite is keyed by day number, e.g. day 3 loads "SDRDay_3".
        ui.AI_DayImage.sprite = MyPoolManager.instance.GetSprite("SDRDay_" + day_ID);

        originBio = MyDictionary.dicMyOriginalStyleBiologyWithID[sdrBase.BiologyID];

        //背景、颜色描边与名字
        Sprite bgSprite;
        string bioNameStr;
        // Rare 0, 1 and 2 map to SDRRare_1..3 and the name templates SDayR_BioName_1..3. Any other
        // value reuses the SDRRare_1 background but takes its own outline colour and the
        // SDayR_BioName_4 template. Each template gets the biology's localized name inserted
        // through string.Format.
        switch (originBio.Rare)
        {
            case 0:
                bgSprite = MyPoolManager.instance.GetSprite("SDRRare_1");
                outlineColor = new Color32(174, 92, 70, 255);
                bioNameStr = string.Format(MyDictionary.dicLanguageTable["SDayR_BioName_1"][MyData.LanguageID], MyDictionary.dicLanguageTable[originBio.BiologyNameLanguageID][MyData.LanguageID]);
                break;
            case 1:
                bgSprite = MyPoolManager.instance.GetSprite("SDRRare_2");
                outlineColor = new Color32(73, 115, 60, 255);
                bioNameStr = string.Format(MyDictionary.dicLanguageTable["SDayR_BioName_2"][MyData.LanguageID], MyDictionary.dicLanguageTable[originBio.BiologyNameLanguageID][MyData.LanguageID]);
                break;
            case 2:
                bgSprite = MyPoolManager.instance.GetSprite("SDRRare_3");
                outlineColor = new Color32(65, 107, 129, 255);
                bioNameStr = string.Format(MyDictionary.dicLanguageTable["SDayR_BioName_3"][MyData.LanguageID], MyDictionary.dicLanguageTable[originBio.BiologyNameLanguageID][MyData.LanguageID]);
                break;
            default:
                bgSprite = MyPoolManager.instance.GetSprite("SDRRare_1");
                outlineColor = new Color32(198, 110, 30, 255);
                bioNameStr = string.Format(MyDictionary.dicLanguageTable["SDayR_BioName_4"][MyData.LanguageID], MyDictionary.dicLanguageTable[originBio.BiologyNameLanguageID][MyData.LanguageID]);
                break;
        }

        ui.AI_Bg.sprite = bgSprite;

        ui.AI_BgRect.sizeDelta = new Vector2(363f, 367f);//背景大小

        //清除目标点下所有物体
        if (ui.BiologyPoint.childCount > 0)
        {
            // Destroy only takes effect at the end of the frame, so childCount stays constant
            // during the loop and indexing by i reaches every old child.
            for (int i = 0; i < ui.BiologyPoint.childCount; i++)
            {
                GameObject child = ui.BiologyPoint.GetChild(i).gameObject;
                Destroy(child);
            }
        }

        //获得生物
        bioTrans = MyPoolManager.instance.GetGameObj(MyData.imageBio[originBio.BoneID], ui.BiologyPoint).transform;

        // The figure is normally scaled by 0.65 and centred; BoneID 0 overrides this with 0.55 and
        // an offset of (-3, -3).
        float bigValue = 0.65f;//放大比例
        bioTrans.localPosition = Vector3.zero;

        //对老虎特殊处理
        if (originBio.BoneID == 0)
        {
            bigValue = 0.55f;
            bioTrans.localPosition = new Vector3(-3f, -3f, 0);
        }

        //换衣服
        MyTools.ChangCloth_Image_string(bioTrans, originBio.OriginalBiologyPartsID, bigValue);

        ui.AT_BiologyNameText.text = bioNameStr;

        ui.BiologyPoint.gameObject.SetActive(true);

        ui.AI_LimitBgGo.SetActive(true);
        ui.AT_SDayR_LimitGo.SetActive(true);
        ui.AT_BiologyNameGo.SetActive(true);

        ui.ParticleSystem.gameObject.SetActive(true);

        // Runs after the figure exists, because the gray path walks bioTrans's children.
        JudgeBioState();
    }

    void JudgeBioState()
    {
        // Received and CannotReceived both lead to the gray look, and any other state keeps the
        // colours and hides the claimed overlay. day_ID must be a key of DicEveryDayState, which
        // the manager fills with days 1 to 7.
        if (SevendayReward_Value.GetInstance().sevendayRewardDB.DicEveryDayState[day_ID] == SevendayRewardState.Received || SevendayReward_Value.GetInstance().sevendayRewardDB.DicEveryDayState[day_ID] == SevendayRewardState.CannotReceived)
        {
            //不可领取状态
            CannotReceiveBioShow();
        }
        else
        {
            for (int i = 0; i < ui.AT_day_2Outline.Length; i++)
            {
                ui.AT_day_2Outline[i].effectColor = outlineColor;
            }
            for (int i = 0; i < ui.AT_BiologyNameOutline.Length; i++)
            {
                ui.AT_BiologyNameOutline[i].effectColor = outlineColor;
            }
            for (int i = 0; i < ui.AT_SDayR_LimitOutline.Length; i++)
            {
                // The limit outlines use one fixed colour, not the rarity colour.
                ui.AT_SDayR_LimitOutline[i].effectColor = new Color32(162, 31, 80, 255);
            }

            //可领取状态
            ui.AI_ReceivedBgGo.SetActive(false);
            ui.AT_TarT_ReceivedGo.SetActive(false);
        }
    }

    /// <summary>
    /// Grays the biology tile. The outlines take one gray, each direct child of bioTrans gets
    /// UGUI_SpriteGray, particles are hidden and the overlay text tells a claimed day from an
    /// expired one. It needs bioTrans from BiologyRewardShow, so it can only follow that layout
    /// pass.
    /// </summary>
    void CannotReceiveBioShow()
    {
        Color32 colorGray = new Color32(145, 145, 145, 255);
        for (int i = 0; i < ui.AT_day_2Outline.Length; i++)
        {
            ui.AT_day_2Outline[i].effectColor = colorGray;
        }
        for (int i = 0; i < ui.AT_BiologyNameOutline.Length; i++)
        {
            ui.AT_BiologyNameOutline[i].effectColor = colorGray;
        }
        for (int i = 0; i < ui.AT_SDayR_LimitOutline.Length; i++)
        {
            ui.AT_SDayR_LimitOutline[i].effectColor = colorGray;
        }

        // Only direct children of the figure are grayed, and each one is expected to carry an
        // Image.
        for (int i = 0; i < bioTrans.childCount; i++)
        {
            bioTrans.GetChild(i).GetComponent<Image>().material = UGUI_SpriteGray;
        }
        ui.AI_DayImage.material = UGUI_SpriteGray;
        ui.AI_LimitBg.material = UGUI_SpriteGray;
        ui.AI_Bg.material = UGUI_SpriteGray;
        ui.ParticleSystem.gameObject.SetActive(false);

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
    void CurrencyRewardShow()
    {
        ui.AI_DayImage.sprite = MyPoolManager.instance.GetSprite("SDRDay_" + day_ID);

        // Days 1 to 3 use SDRBg_1 and later days use SDRBg_4; for day 5 the check fails, so
        // SDRBg_4 is loaded.
        if (day_ID <= 3)
        {
            ui.AI_Bg.sprite = MyPoolManager.instance.GetSprite("SDRBg_1");
        }
        else
        {
            ui.AI_Bg.sprite = MyPoolManager.instance.GetSprite("SDRBg_4");
        }

        // Currency backgrounds are sized 358 by 363, against 363 by 367 for biology tiles.
        ui.AI_BgRect.sizeDelta = new Vector2(358f, 363f);

        ui.AI_RewardImageGo.SetActive(true);

        JudgeCurrencyState();
    }

    void JudgeCurrencyState()
    {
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

            ui.AI_RewardImage.sprite = MyPoolManager.instance.GetSprite("SDR_RewardImage");
        }
    }

    /// <summary>
    /// In the currency gray view only the day outlines, badge and background take the gray
    /// material. The reward image is swapped for a gray sprite instead.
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
    /// Routes by the same BiologyID test as ShowInit and passes this tile to the matching
    /// SevendayRewardPanelMgr view.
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

    /// <summary>
    /// 判断是不是当前天数并显示
    /// </summary>
    void JudgeTodayIsThisDayShow()
    {
        // Highlights the tile only when it is the current day. Once StartToNowDay passes 7, no
        // tile matches and none is highlighted.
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
    /// 新的一天刷新时调用
    /// </summary>
    public override void NewDayRefresh()
    {
        base.NewDayRefresh();
        JudgeTodayIsThisDayShow();
        // Days that have become Received or CannotReceived since layout are regrayed, and a day
        // still Unreceived keeps its look. For example, when day 3 starts and day 2 was never
        // claimed, SevendayRewardManager.NewDay has already marked day 2 CannotReceived before it
        // calls SevendayRewardPanelMgr.NewDayRefresh.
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
        // Picks the gray routine that matches the layout built in ShowInit; the biology one relies
        // on bioTrans from that pass.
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
