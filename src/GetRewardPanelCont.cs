/*
 * Shows the reward for one day of the seven-day reward, either as a creature drawing or as a row
 * of currency items. On confirm it plays the coin and diamond fly effects, asks the seven-day
 * manager to refresh, and destroys the panel. Init must run before anything else: it builds the UI
 * wrapper once and resolves the day's reward record. It also creates the drawing controller from
 * the pool the first time a creature reward appears. ShowInit then branches on BiologyID.
 * goldParent and diamondParent keep the icon transforms from CurrencyRewardShow so OkButton can
 * start the fly effects from them.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class GetRewardPanelCont : ButtonOnClickAnimBase {

    // 静态变量
    public static GetRewardPanelCont instance;

    public GetRewardPanelUI ui;

    /// <summary>
    /// Stays -1 until Init copies the day from the clicked item.
    /// </summary>
    public int day = -1;
    private MySevendayRewardBase rewardBase;

    private GetDrawingController getDrawingController;
    public int bioID;
    private MyOriginalStyleBiology originBio;
    /// <summary>
    /// Holds the RewardImage transform of the gold slot, not the slot itself, as returned by
    /// ItemShow.
    /// </summary>
    private Transform goldParent;
    private Transform diamondParent;

    public void Init(SevendayRewardItemBase itemBase)
    {
        if (instance == null)
        {
            instance = this;
        }
        // Builds the wrapper and listeners only once, so calling Init again does not attach a
        // second OK handler.
        if (ui == null)
        {
            ui = new GetRewardPanelUI(transform);
            ui.OkButton.onClick.AddListener(OkButton);
            AddDownUpAndExitEvent(ui.OkButton);
        }
        day = itemBase.day_ID;
        // Resolves the reward in two steps: DicReward maps the day to a reward key, and that key
        // indexes the reward table.
        rewardBase = MyDictionary.dicMySevendayRewardBase[SevendayReward_Value.GetInstance().mySevendayReward.DicReward[day]];
        // The drawing object is created lazily and then reused; a currency-only reward never
        // creates it, so GetDrawing can stay null.
        if (rewardBase.BiologyID > 0 && getDrawingController == null)
        {
            // The pooled drawing is parented under RewardShow so it plays inside the opening
            // animation.
            GameObject go = MyPoolManager.instance.GetGameObj("GetDrawing", ui.RewardShow);
            getDrawingController = go.AddComponent<GetDrawingController>();
            getDrawingController.Init();
            ui.GetDrawing = go;
        }
        ShowInit();
    }

    private void ShowInit()
    {
        if (rewardBase.BiologyID > 0)
        {
            BiologyRewardShow();
        }
        else
        {
            CurrencyRewardShow();
        }
    }

    private void BiologyRewardShow() {

        // Reads the same BiologyID as rewardBase.BiologyID by repeating the day lookup.
        bioID = MyDictionary.dicMySevendayRewardBase[SevendayReward_Value.GetInstance().mySevendayReward.DicReward[day]].BiologyID;
        originBio = MyDictionary.dicMyOriginalStyleBiologyWithID[bioID];
        getDrawingController.ShowInit_GetOneBio(originBio.OriginalBiologyID, true);

        // For creature rewards the OK button sits lower, at y -436, and stays hidden until
        // ShowButton turns it on.
        ui.OkButtonTrans.localPosition = new Vector3(0.0f, -436.0f, 0.0f);
        ui.OkButtonTrans.gameObject.SetActive(false);
        if (ui.GetDrawing != null && ui.GetDrawing.activeSelf == false)
        {
            ui.GetDrawing.gameObject.SetActive(true);
        }
        if (ui.CurrencyRewardGo.activeSelf == true)
        {
            ui.CurrencyRewardGo.gameObject.SetActive(false);
        }
        ui.RewardShowAnim.Play("UIOpenAnimation");
        // The creature is granted from a coroutine so that it happens after the opening animation
        // has started.
        StartCoroutine(IeBiologyRewardShow());
    }

    /// <summary>
    /// 播放完动画后获得生物
    /// </summary>
    /// <returns></returns>
    private IEnumerator IeBiologyRewardShow() {
        // Waits 0.2 s, then at most one more frame if the animation still reports playing, before
        // calling GetOriginBioAfterAnim.
        yield return new WaitForSeconds(0.2f);
        if (ui.RewardShowAnim.isPlaying)
        {
            yield return null;
        }
        getDrawingController.GetOriginBioAfterAnim();
        yield break;
    }

    /// <summary>
    /// 通知集中面板可以显示确认
    /// </summary>
    public void ShowButton()
    {
        // Public, because for creature rewards nothing in this class shows the OK button again
        // after BiologyRewardShow hides it.
        ui.OkButtonTrans.gameObject.SetActive(true);
    }

    private void CurrencyRewardShow()
    {
        // i counts the filled slots in the fixed order gold, diamond, ticket. Example: gold 100,
        // diamond 0, ticket 2 puts gold in slot 0 and the ticket in slot 1, and i ends at 2.
        int i = 0;
        if (rewardBase.GoldNum > 0)
        {
            // Currency id 1 is passed for gold and 2 for diamond; the ticket uses the record's own
            // TicketID.
            goldParent = ItemShow(1, rewardBase.GoldNum, i);
            i++;
        }
        if (rewardBase.DiamondNum > 0)
        {
            diamondParent = ItemShow(2, rewardBase.DiamondNum, i);
            i++;
        }
        if (rewardBase.TicketNumber > 0)
        {
            ItemShow(rewardBase.TicketID, rewardBase.TicketNumber, i);
            i++;
        }
        // Hides slots left over from a longer earlier reward; with i = 2 and three children, only
        // child 2 is hidden.
        if (i < ui.RewardContent.childCount)
        {
            for (int j = i; j < ui.RewardContent.childCount; j++)
            {
                ui.RewardContent.GetChild(j).gameObject.SetActive(false);
            }
        }
        // The currency layout puts the OK button higher, at y -300, and shows it at once.
        ui.OkButtonTrans.localPosition = new Vector3(0.0f, -300.0f, 0.0f);
        ui.OkButtonTrans.gameObject.SetActive(true);
        if (ui.GetDrawing != null && ui.GetDrawing.activeSelf == true)
        {
            ui.GetDrawing.gameObject.SetActive(false);
        }
        if (ui.CurrencyRewardGo.activeSelf == false)
        {
            ui.CurrencyRewardGo.gameObject.SetActive(true);
        }
        ui.RewardShowAnim.Play("UIOpenAnimation");
    }

    /// <summary>
    /// Reuses the child at itemIndex when it exists and otherwise takes a new item from the pool.
    /// It renames the slot to the id, then returns the slot's RewardImage child, not the slot.
    /// </summary>
    private Transform ItemShow(int id, int num, int itemIndex)
    {
        Transform ts;
        if (ui.RewardContent.childCount > itemIndex)
        {
            ts = ui.RewardContent.GetChild(itemIndex);
            ts.gameObject.SetActive(true);
        }
        else
        {
            ts = MyPoolManager.instance.GetGameObj("PlayerUpRewardItem", ui.RewardContent).transform;
        }
        ts.name = id.ToString();

        Transform image = ts.Find("RewardImage");
        // The icon comes from the "currency" sprite set keyed by the same id, so a ticket shows
        // its TicketID sprite.
        image.GetComponent<Image>().sprite = MyTools.GetSprite_Type_ID("currency", id);
        ts.Find("Number").GetComponent<Text>().text = num.ToString();

        return image;
    }

    /// <summary>
    /// Only gold and diamond fly; tickets and creature rewards play no effect here.
    /// </summary>
    private void CurrencyRewardAnim()
    {
        if (rewardBase.BiologyID <= 0)
        {
            if (rewardBase.GoldNum > 0)
            {
                MyTools.PickThing(goldParent, rewardBase.GoldNum, FlyType.gold, true);
            }
            if (rewardBase.DiamondNum > 0)
            {
                MyTools.PickThing(diamondParent, rewardBase.DiamondNum, FlyType.diamond, true);
            }
        }
    }

    public void InitShow()
    {
        
    }

    /// <summary>
    /// Order on confirm: turn the gray background back on, start the fly effects, refresh the
    /// seven-day panel, then destroy this panel. isCanExecuteClickEvent, from the base class, is
    /// cleared to block further clicks.
    /// </summary>
    private void OkButton() {
        if (isCanExecuteClickEvent)
        {
            SevendayRewardPanelMgr.instance.ui.GrayBackgroundGo.SetActive(true);
            CurrencyRewardAnim();
            SevendayRewardManager.instance.NewDayRefreshPanel();
            Destroy(gameObject);
            isCanExecuteClickEvent = false;
        }
    }

    protected override void ButtonDownAnim(GameObject go)
    {
        if (go == null)
        {
            return;
        }
        // The OK button has two visual children; pressing hides child 0 and shows child 1, and
        // ButtonUpAnim reverses the swap.
        if (go.name.Equals("OkButton"))
        {
            go.transform.GetChild(0).gameObject.SetActive(false);
            go.transform.GetChild(1).gameObject.SetActive(true);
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
        if (go.name.Equals("OkButton"))
        {
            go.transform.GetChild(0).gameObject.SetActive(true);
            go.transform.GetChild(1).gameObject.SetActive(false);
        }
        Animation anim = go.transform.GetComponent<Animation>();
        if (anim != null)
        {
            anim.Play("ButtonOnclickUp");
        }       
    }

}
