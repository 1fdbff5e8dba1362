/*
 * Each opening (Awake, then OpenAgain) rebuilds the list from the current order slot, reusing
 * existing child items and taking extra ones from MyPoolManager. Clicks toggle a creature's
 * selection and keep a running gold sum, and RefreshTotal redraws the count, total and commit
 * button. Opening locks camera movement and the task listeners; Close unlocks them.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Choose the creatures for a creature order (twin of SL_TaskChooseBiologyPanel): lists the owned
/// creatures that meet the order, lets the player pick as many as it demands, then deletes them
/// and pays the order's gold (creature price times the order's coefficient), diamonds and exp.
/// </summary>
public class BioIndentChoBioMgr2018 : BaseUI, UIMgr.ILoadUIListener
{
    /// <summary>
    /// Set in OnInit, so it points at the most recently initialised panel.
    /// </summary>
    public static BioIndentChoBioMgr2018 Instance;
    /// <summary>The order slot being filled; set by the order panel before opening.</summary>
    public static IndentTaskNpcItemCont2018 IndentTaskNpcItemCont2018;

    /// <summary>
    /// Built in OnInit; OpenAgain reads it, so OnInit must have run before Awake calls OpenAgain.
    /// </summary>
    private BioIndentChoBio2018UI ui;
    private Indent_BioIndent_DataBase order;
    /// <summary>
    /// Read at each opening; ChooseItem uses it to keep one creature at home.
    /// </summary>
    private int bioNumInHome;
    /// <summary>
    /// Sum of BioGold over the selected creatures, kept in step with dicSelectedBio by ChooseItem.
    /// </summary>
    private int currentGoldNum;
    private Dictionary<string, MyBiologyHome> dicSelectedBio = new Dictionary<string, MyBiologyHome>();
    /// <summary>
    /// Maps each shown item to its creature, so the click handler needs only the transform.
    /// </summary>
    private Dictionary<Transform, MyBiologyHome> dicItemBio = new Dictionary<Transform, MyBiologyHome>();

    protected override void OnInit()
    {
        base.OnInit();
        Instance = this;
        ui = new BioIndentChoBio2018UI(transform);
        // Listeners are added once here, not at each opening, so a reopen does not double them.
        ui.CloseButton_Big.onClick.AddListener(Close);
        ui.CloseButton_Small.onClick.AddListener(Close);
        ui.CommitTaskBtn.onClick.AddListener(Commit);
    }

    void Awake()
    {
        // The check keeps a second Awake from throwing on the duplicate key.
        if (!MyDictionary.dicOpenedUI.ContainsKey("BioIndentChoBioMgr2018"))
        {
            MyDictionary.dicOpenedUI.Add("BioIndentChoBioMgr2018", transform);
        }
        OpenAgain();
    }

    public void OpenAgain()
    {
        transform.localScale = Vector3.one;
        ui.ChooseBiology.gameObject.SetActive(true);
        MyCameraCollerNew.Instance.IsCameraMove = false;
        if (MyIndentTaskListen2018.Instance != null) MyIndentTaskListen2018.Instance.IsOpenListen = false;
        if (SL_TaskListen.Instance != null) SL_TaskListen.Instance.IsOpenListen = false;
        ui.ChooseBiologyAnim.Play("UIOpenAnimation");

        order = IndentTaskNpcItemCont2018.BioIndent_DataBase;
        bioNumInHome = SqliteMethodImplementation.GetInstance().GetMyBiologyHomeBioNumber();
        // Reset on every opening so picks from a previous visit do not carry over.
        dicSelectedBio.Clear();
        dicItemBio.Clear();
        currentGoldNum = 0;

        // Everything is hidden first; AddBiologyItem shows the ones it reuses, so leftovers from a
        // longer earlier list stay hidden.
        for (int i = 0; i < ui.BiologyItemContent.childCount; i++)
        {
            ui.BiologyItemContent.GetChild(i).gameObject.SetActive(false);
        }
        List<string> listID = IndentTaskNpcItemCont2018.listSatiftyBiologyID;
        for (int i = 0; i < listID.Count; i++)
        {
            AddBiologyItem(SqliteMethodImplementation.GetInstance().GetOneMyBiologyHomeBio(listID[i]), i);
        }
        ui.NoneBiologyHint.SetActive(listID.Count == 0);
        ui.SortTypeButtonsMask.gameObject.SetActive(false);
        ui.ExpNumber.text = order.ExpNum.ToString();
        RefreshTotal();
    }

    private void AddBiologyItem(MyBiologyHome bio, int index)
    {
        Transform itemTf;
        BioIndentChoBioItem2018UI itemUI;
        // A reused item already has its click listener from when it was created below, so none is
        // added here.
        if (index < ui.BiologyItemContent.childCount)
        {
            itemTf = ui.BiologyItemContent.GetChild(index);
            itemUI = new BioIndentChoBioItem2018UI(itemTf);
        }
        else
        {
            itemTf = MyPoolManager.instance.GetGameObj("BiologyIndentChoBioItem2018", ui.BiologyItemContent).transform;
            itemUI = new BioIndentChoBioItem2018UI(itemTf);
            Transform captured = itemTf;
            itemUI.BiologyItemButton.onClick.AddListener(() => ChooseItem(captured));
        }
        itemTf.gameObject.SetActive(true);
        itemTf.name = bio.BiologyID;
        dicItemBio[itemTf] = bio;

        itemUI.RankingNumber.text = (index + 1).ToString();
        // The display name is the second '|'-separated field, e.g. "a|Fox|3" shows "Fox".
        itemUI.BiologyName.text = bio.BiologyID.Split('|')[1];
        itemUI.GoldNumber.text = BioGold(bio).ToString();
        itemUI.ExpNumber.text = "0";
        // Child 0 is the unchosen mark and child 1 the chosen one; every item starts unchosen,
        // matching the cleared selection.
        itemUI.ChooseImage.GetChild(0).gameObject.SetActive(true);
        itemUI.ChooseImage.GetChild(1).gameObject.SetActive(false);
        Transform point = bio.BoneID == 0 ? itemUI.Humanoid_Point : itemUI.FourFoot_Point;
        itemUI.Humanoid_Point.gameObject.SetActive(bio.BoneID == 0);
        itemUI.FourFoot_Point.gameObject.SetActive(bio.BoneID != 0);
        // The model image is created only the first time; later openings re-dress the existing
        // child 0 with this creature's parts.
        if (point.childCount == 0)
        {
            MyPoolManager.instance.GetGameObj(MyData.imageBio[bio.BoneID], point);
        }
        MyTools.ChangCloth_Image(point.GetChild(0), bio.PartsID, bio.BoneID == 0 ? 0.48f : 0.52f);
    }

    /// <summary>Gold a creature earns for this order: its price times the coefficient (stored in thousandths).</summary>
    private int BioGold(MyBiologyHome bio)
    {
        // The coefficient is in thousandths: Price 200 and GoldCoefficient 1500 give 200 * 1500 /
        // 1000 = 300; Convert.ToInt32 rounds a fraction half to even.
        return Convert.ToInt32(bio.Price * order.GoldCoefficient / 1000f);
    }

    private void ChooseItem(Transform itemTf)
    {
        MyBiologyHome bio = dicItemBio[itemTf];
        Transform chooseImage = new BioIndentChoBioItem2018UI(itemTf).ChooseImage;
        // A creature whose restore has not ended cannot be picked or unpicked.
        if (bio.BiologyState == MyBiologyHomeBioState.Restore && MyTools.GetCurrentTimeStamp() < bio.RestoreEndTimeStamp)
        {
            WaitOpenHint.Instance.TextHint("恢复中");
            return;
        }
        if (dicSelectedBio.ContainsKey(bio.BiologyID))
        {
            dicSelectedBio.Remove(bio.BiologyID);
            // Subtracting the same BioGold keeps currentGoldNum equal to the sum over the
            // selection.
            currentGoldNum -= BioGold(bio);
            chooseImage.GetChild(0).gameObject.SetActive(true);
            chooseImage.GetChild(1).gameObject.SetActive(false);
        }
        else if (dicSelectedBio.Count < order.BiologyNumDemand)
        {
            // The last creature at home is never handed over.
            if (dicSelectedBio.Count + 1 >= bioNumInHome)
            {
                // With 3 at home the first two picks pass (1 and 2 are below 3), while a third
                // would make 3 and is refused.
                WaitOpenHint.Instance.TextHint("提交就没有生物生产了");
                return;
            }
            dicSelectedBio.Add(bio.BiologyID, bio);
            currentGoldNum += BioGold(bio);
            chooseImage.GetChild(0).gameObject.SetActive(false);
            chooseImage.GetChild(1).gameObject.SetActive(true);
        }
        else
        {
            // Reached when the order's demand is already met.
            WaitOpenHint.Instance.TextHint("队伍已满");
            return;
        }
        RefreshTotal();
    }

    private void RefreshTotal()
    {
        ui.BiologyNumber.text = dicSelectedBio.Count + "/" + order.BiologyNumDemand;
        // With a coefficient of zero or less the order's diamond reward is shown instead of gold.
        ui.GoldNumber.text = (order.GoldCoefficient > 0 ? currentGoldNum : order.DiamondNum).ToString();
        // Commit is offered only at exactly the demanded count; child 0 shows ready, child 2 not
        // ready, and child 1 stays hidden.
        bool isCanCommit = dicSelectedBio.Count == order.BiologyNumDemand;
        ui.CommitTaskBtn.transform.GetChild(0).gameObject.SetActive(isCanCommit);
        ui.CommitTaskBtn.transform.GetChild(1).gameObject.SetActive(false);
        ui.CommitTaskBtn.transform.GetChild(2).gameObject.SetActive(!isCanCommit);
    }

    /// <summary>
    /// Hands the chosen creatures over (they are deleted) and pays the order; the slot then waits
    /// for its next order.
    /// </summary>
    private void Commit()
    {
        // Checked again here, since the button can still be clicked when the count is wrong.
        if (dicSelectedBio.Count != order.BiologyNumDemand)
        {
            WaitOpenHint.Instance.TextHint(dicSelectedBio.Count > order.BiologyNumDemand ? "选择数量出现错误" : "宠物数量不足");
            return;
        }
        foreach (string id in dicSelectedBio.Keys)
        {
            SqliteMethodImplementation.GetInstance().DeleteOneMyBiologyHomeBiology(id);
        }
        // The orders still open count only the creatures left.
        IndentTaskManager.instance.RefreshMyBiologyHomeBioDB();
        // The gold passed is the running sum shown by RefreshTotal.
        IndentTaskNpcItemCont2018.CommitIndent(currentGoldNum, order.DiamondNum, order.ExpNum);
        Close();
    }

    private void Close()
    {
        MyCameraCollerNew.Instance.IsCameraMove = true;
        // Scale zero hides the panel without destroying it; OpenAgain restores scale one.
        transform.localScale = Vector3.zero;
        if (MyIndentTaskListen2018.Instance != null)
        {
            MyIndentTaskListen2018.Instance.IsOpenListen = true;
            // The order listener is restarted once as the panel closes.
            MyIndentTaskListen2018.Instance.Listen_StartOnce();
        }
        if (SL_TaskListen.Instance != null) SL_TaskListen.Instance.IsOpenListen = true;
        ui.ChooseBiology.gameObject.SetActive(false);
    }

    /// <summary>
    /// ILoadUIListener callbacks; the panel takes no action on either.
    /// </summary>
    public void Failure()
    {
    }

    public void FiniSh(BaseUI ui)
    {
    }
}
