/*
 * Lists the home's creatures that can work in the production building held by the static
 * currentBuilding, which must be set before OnInit reads its Config and Data. FillList keeps the
 * creature working here plus the resting and restoring ones, sorts them, and makes one
 * ProBuChoBioItem2018 object per creature. Row views come from a small pool through GetItemTrans
 * and go back through RemoveItemTrans. A click on a pooled view acts on whichever row holds that
 * view at click time. IsShowOtherWindow is set while the warehouse panel is open; it blocks Close,
 * and it blocks choosing except during tutorial step 21.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

/// <summary>Views of the choose-creature panel of a production building.</summary>
public class ProBuildingChoBioUI
{
    public GameObject GrayBackgroundGo;
    public Animation buildChooseBiologyAnim;
    public Transform biologyItemContent;
    public Transform itemPool;
    public Button CloseButton;
    public Transform UpWarTrans;

    public ProBuildingChoBioUI(Transform trans)
    {
        GrayBackgroundGo = trans.Find("GrayBackground").gameObject;
        Transform root = trans.Find("BuildChooseBiology");
        buildChooseBiologyAnim = root.GetComponent<Animation>();
        biologyItemContent = root.Find("BiologyScroll/Viewport/BiologyItemContent");
        itemPool = root.Find("ItemPool");
        CloseButton = root.Find("CloseButton").GetComponent<Button>();
        UpWarTrans = trans.Find("AddUpperLimit");
    }
}

/// <summary>
/// Choose-creature panel of a production building (BuildChooseBiologyPrefabNew): lists the
/// creatures of the home that can work there — the one working first, then by expected revenue —
/// and lets the player put a resting one to work, send the working one home, buy a restoring one's
/// rest with diamonds, or expand the warehouse when it is full.
/// </summary>
public class ProBuildingChoBio2018Mgr : BaseUI, UIMgr.ILoadUIListener
{
    public static ProBuildingChoBio2018Mgr instance;
    public static ProductionBuildingNew currentBuilding;

    public ProBuildingChoBioUI ui;
    public bool IsShowOtherWindow;
    /// <summary>The warehouse for the building's material is full, so no creature can be chosen.</summary>
    public bool materialOverflowState;

    /// <summary>
    /// Pool keys run 0, 1, 2… in creation order; listUnusedItemID holds the keys whose views are
    /// back under itemPool.
    /// </summary>
    private Dictionary<int, BuildChooseBiologyItemUI> dicItemUI = new Dictionary<int, BuildChooseBiologyItemUI>();
    private List<int> listUnusedItemID = new List<int>();
    /// <summary>
    /// Rows made by the last FillList, in sorted order; ItemOf searches this list.
    /// </summary>
    private List<ProBuChoBioItem2018> items = new List<ProBuChoBioItem2018>();
    private ProBuChoBioUpWar upWar;

    public ProductionBuildingNew currentPBCont { get { return currentBuilding; } }

    protected override void OnInit()
    {
        base.OnInit();
        instance = this;
        ui = new ProBuildingChoBioUI(transform);
        ui.CloseButton.onClick.AddListener(Close);
        ui.GrayBackgroundGo.GetComponent<Button>().onClick.AddListener(Close);
        upWar = ui.UpWarTrans.gameObject.AddComponent<ProBuChoBioUpWar>();
        upWar.Init();
        ui.UpWarTrans.gameObject.SetActive(false);
        int materialID = currentBuilding.Config.ProductionMaterialTypeID;
        // Material ids below 10 keep their own overflow key and every other id shares key 100. For
        // example, material 3 reads key 3 and material 25 reads key 100. A missing key counts as
        // not overflowing.
        int storeKey = materialID < 10 ? materialID : 100;
        materialOverflowState = MyData.dicMaterialOverflowState.ContainsKey(storeKey) && MyData.dicMaterialOverflowState[storeKey];
        FillList();
    }

    void Awake()
    {
        ui.buildChooseBiologyAnim.Play("UIOpenAnimation");
        // Camera movement stays off while the panel is open; Close turns it back on.
        MyCameraCollerNew.Instance.IsCameraMove = false;
    }

    /// <summary>Builds the rows: the working creature, then resting and restoring ones by revenue.</summary>
    void FillList()
    {
        // Old rows are hidden and destroyed first, so a rebuild from WorkFinish does not leave
        // duplicate rows.
        foreach (ProBuChoBioItem2018 item in items)
        {
            item.Hide();
            Destroy(item.gameObject);
        }
        items.Clear();
        MyProductionBuildingDataBase data = currentBuilding.Data;
        List<ProBuildingChoBio_BioData> list = new List<ProBuildingChoBio_BioData>();
        foreach (MyBiologyHome bio in SqliteMethodImplementation.GetInstance().GetAllMyBiologyHomeBio())
        {
            // A creature counts as current only while the building is in Production with that
            // BiologyID. Any other creature that is neither resting nor restoring is skipped.
            bool current = data.BuildingState == MyProductionBuildingState.Production && bio.BiologyID.Equals(data.BiologyID);
            if (!current && bio.BiologyState != MyBiologyHomeBioState.Rest && bio.BiologyState != MyBiologyHomeBioState.Restore)
            {
                continue;
            }
            ProBuildingChoBio_BioData bioData = new ProBuildingChoBio_BioData();
            bioData.bioHome = bio;
            bioData.isCurrentChoBio = current;
            bioData.isSatisfy = currentBuilding.IsSatisfy(bio);
            bioData.PriAttribute = MyTools.GetThreeProAttData(currentBuilding.Config, MyTools.GetOneBioSixAttributeNew(bio.PartsID), bioData.isSatisfy);
            // The skill is usable only when the id is positive and present in the skill table;
            // otherwise skill stays null.
            bioData.isCanUseSkill = bio.SkillID > 0 && MyDictionary.dicMyBiologySkill.ContainsKey(bio.SkillID);
            bioData.skill = bioData.isCanUseSkill ? MyDictionary.dicMyBiologySkill[bio.SkillID] : null;
            list.Add(bioData);
        }
        list.Sort((a, b) =>
        {
            // The current creature goes first, then PriAttribute[2] descending. For example, A
            // (current, 50), B (30) and C (80) end up as A, C, B.
            if (a.isCurrentChoBio != b.isCurrentChoBio) return a.isCurrentChoBio ? -1 : 1;
            return b.PriAttribute[2].CompareTo(a.PriAttribute[2]);
        });
        for (int i = 0; i < list.Count; i++)
        {
            list[i].sortIndex = i;
            // Each row object is named after the creature's BiologyID; SetParent with false keeps
            // the content's local layout.
            GameObject go = new GameObject(list[i].bioHome.BiologyID);
            go.transform.SetParent(ui.biologyItemContent, false);
            ProBuChoBioItem2018 item = go.AddComponent<ProBuChoBioItem2018>();
            item.SetData(list[i]);
            item.Show();
            items.Add(item);
        }
    }

    /// <summary>Lends a pooled row view to a shown row; give the key back with RemoveItemTrans.</summary>
    public BuildChooseBiologyItemUI GetItemTrans(out int itemID, Transform parent)
    {
        // The pool grows only when no key is free. The new key is dicItemUI.Count and entries are
        // never removed, so keys stay contiguous. Listeners are added once per view and look up
        // the owning row when clicked, so a reused view acts for its current row.
        if (listUnusedItemID.Count == 0)
        {
            int key = dicItemUI.Count;
            Transform trans = MyPoolManager.instance.GetGameObj("BuildChooseBiologyItem", ui.itemPool).transform;
            BuildChooseBiologyItemUI itemUI = new BuildChooseBiologyItemUI(trans);
            itemUI.Button_ChooseBio.onClick.AddListener(() => ChooseBiology(ItemOf(itemUI)));
            itemUI.Button_Destroy.onClick.AddListener(SendHome);
            itemUI.Button_ExceedLimit.onClick.AddListener(OpenUpWar);
            itemUI.Button_Recovery.onClick.AddListener(() => ItemOf(itemUI).ImmediatelyRestoreFinish());
            dicItemUI.Add(key, itemUI);
            listUnusedItemID.Add(key);
        }
        // The oldest returned key is lent first.
        itemID = listUnusedItemID[0];
        listUnusedItemID.RemoveAt(0);
        Transform t = dicItemUI[itemID].BiologyItem;
        // After reparenting, position and scale are reset so the view sits at the row's origin.
        t.SetParent(parent);
        t.localPosition = Vector3.zero;
        t.localScale = Vector3.one;
        return dicItemUI[itemID];
    }

    public void RemoveItemTrans(int itemID)
    {
        // The key goes to the end of the free list and its view goes back under itemPool.
        listUnusedItemID.Add(itemID);
        dicItemUI[itemID].BiologyItem.SetParent(ui.itemPool);
    }

    ProBuChoBioItem2018 ItemOf(BuildChooseBiologyItemUI itemUI)
    {
        return items.Find(i => i.ui == itemUI);
    }

    void ChooseBiology(ProBuChoBioItem2018 item)
    {
        // While another window is open, choosing is ignored unless tutorial step 21 is running, so
        // the tutorial can still drive the choice.
        if (IsShowOtherWindow && !(BeginnerGuidanceManager2018.instance != null && BeginnerGuidanceManager2018.instance.IsEventBeginner(21)))
        {
            return;
        }
        if (BeginnerGuidanceManager2018.instance != null)
        {
            BeginnerGuidanceManager2018.instance.OnClickButton(21);
        }
        currentBuilding.StartProduction(item.bioData.bioHome);
        // The flag is cleared before Close, which otherwise returns without closing.
        IsShowOtherWindow = false;
        Close();
    }

    void SendHome()
    {
        // Only the building is told; the list is not rebuilt here.
        currentBuilding.StopProduction();
    }

    void OpenUpWar()
    {
        // Close stays blocked while this flag is true.
        IsShowOtherWindow = true;
        ui.UpWarTrans.gameObject.SetActive(true);
        upWar.OpenInit(currentBuilding.Config.ProductionMaterialTypeID);
    }

    /// <summary>The working creature's shift has ended: the list is built again.</summary>
    public void WorkFinish()
    {
        FillList();
    }

    /// <summary>The warehouse was expanded: resting creatures can be chosen again.</summary>
    public void LimitToNormal()
    {
        materialOverflowState = false;
        foreach (ProBuChoBioItem2018 item in items)
        {
            // Only rows in the show state are redrawn.
            if (item.state == ScrollView_ItemState.show) item.ItemShow();
        }
    }

    void Close()
    {
        // Ignored while another window is open. Otherwise it clears instance, restores the camera
        // and destroys the panel by its object name.
        if (IsShowOtherWindow) return;
        instance = null;
        MyCameraCollerNew.Instance.IsCameraMove = true;
        UIMgr.Instance.DestroyUI(name);
    }

    /// <summary>
    /// Failure and FiniSh are the empty ILoadUIListener callbacks.
    /// </summary>
    public void Failure()
    {
    }

    public void FiniSh(BaseUI ui)
    {
    }
}
