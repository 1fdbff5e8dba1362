/*
 * Runs the creature production panel, whose making progress lives in database rows of lines and
 * places: each place row holds its start stamp, time cost and open, making and finished flags.
 * OnInit seeds those rows on the first run, builds the line and place views, and fills the
 * original-style and own-design lists. Select stores the chosen creature's parts, summed material
 * cost and making time in the sel fields, which ShowInfor, BuyDiamond and Make read, so Make does
 * nothing before a Select. Tick runs on Awake, every half second and after Make or Accelerate. It
 * walks each line's queue to move places from waiting to making to finished, and dicShowState
 * remembers what each place shows so StartMaking runs once per change. Harvest moves a finished
 * creature into the home and makes its place idle again.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections.Generic;

/// <summary>
/// The creature production panel (ProductionBiology2018). The player picks a creature — an
/// original style unlocked at their level and collected, or one of their own designs from the manual — and a
/// count; each one spends the materials of its drawings (DrawingMakeAssetCost) and takes a free
/// production place. Three lines (ids 1..3) hold three places each (ids line*10+1..3); the places
/// of a line work one after another, the later ones waiting. Lines and places open for the gold and
/// diamonds of table MyProductionBiology. A place being made can be finished at once for diamonds
/// (MyTools.AccelerateDiamond of the time left); a finished creature is collected into the home by
/// touching its box (BiologyHarvestBesture2018), unless the home is full.
/// </summary>
public class ProductionBiologyMgr2018 : BaseUI, UIMgr.ILoadUIListener
{
    /// <summary>
    /// Set in OnInit and cleared in Close_1.
    /// </summary>
    public static ProductionBiologyMgr2018 Instance;
    /// <summary>Open on the original-style list (set by task jumps).</summary>
    public static bool isShowOriginalStyleBiology;
    /// <summary>Called once when the panel closes (set by the DIY result panel).</summary>
    public static Action closeIDY;

    public ProductionBiologyUI productionBiologyUI;
    public Dictionary<int, ProBioLocaCont2018> dicProBioLocaCont2018 = new Dictionary<int, ProBioLocaCont2018>();
    public bool isBeginner;
    private bool isShowOtherWindow;
    /// <summary>While another window is over this panel, its lists ignore drags.</summary>
    public bool IsShowOtherWindow
    {
        get { return isShowOtherWindow; }
        set
        {
            isShowOtherWindow = value;
            // Both lists are told together, so neither scrolls under another window.
            productionBiologyUI.OriginalStyleScroll.IsOnlyNotDrag(value);
            productionBiologyUI.PlayerSelfStyleScroll.IsOnlyNotDrag(value);
        }
    }

    private const int LineNumber = 3;
    private const int LocationNumber = 3;
    private Dictionary<int, ProBioLineUI> dicLineUI = new Dictionary<int, ProBioLineUI>();
    /// <summary>Shown state of each place: 0 not open, 1 idle, 2 waiting, 3 making, 4 finished.</summary>
    private Dictionary<int, int> dicShowState = new Dictionary<int, int>();

    /// <summary>
    /// Filled by Select; selPartsID stays null until the first Select, and Make returns early on
    /// null.
    /// </summary>
    private int selBoneID;
    private string selPartsID;
    private string selName;
    private int selRare;
    private int selTime;
    /// <summary>
    /// Material id to count for one creature, summed over its distinct drawings.
    /// </summary>
    private Dictionary<int, int> selCost = new Dictionary<int, int>();
    /// <summary>The six attributes the lists sort by (as the manual sorts), and each list's creatures' attributes in item order.</summary>
    private readonly string[] sortLangID = { "PhyStr_Sort", "Charm_Sort", "Strong_Sort", "Dexterity_Sort", "Wisdom_Sort", "Magical_Sort" };
    private List<int[]> originalAttributes = new List<int[]>();
    private List<int[]> selfAttributes = new List<int[]>();
    /// <summary>
    /// Always at least 1. Select resets it to 1, and ChangeMakeNumber caps it at the number of free
    /// places.
    /// </summary>
    private int makeNumber = 1;
    /// <summary>
    /// Seconds gathered since the last Tick; Update resets it to 0, dropping any leftover.
    /// </summary>
    private float timer;

    protected override void OnInit()
    {
        base.OnInit();
        Instance = this;
        productionBiologyUI = new ProductionBiologyUI(transform);
        ProductionBiologyUI u = productionBiologyUI;
        // The close button passes false, so it is ignored during the tutorial.
        u.CloseButton.onClick.AddListener(() => Close_1(false));
        u.BioInforCloseBtn_Big.onClick.AddListener(HideInfor);
        u.BioInforCloseBtn_Small.onClick.AddListener(HideInfor);
        u.MakeButton.onClick.AddListener(() => Make(false));
        u.BuyButton.onClick.AddListener(() => Make(true));
        u.AddButton.onClick.AddListener(() => ChangeMakeNumber(1));
        u.MinusButton.onClick.AddListener(() => ChangeMakeNumber(-1));
        u.PlayerSelfBiologyButton.onClick.AddListener(() => ShowList(false));
        u.OriginalStyleBiologyButton.onClick.AddListener(() => ShowList(true));
        u.CencelButton.onClick.AddListener(() => u.BioHomeOverflowHintPanelGo.SetActive(false));
        u.GoButton.onClick.AddListener(GoBiologyHome);
        u.SkillButton.onClick.AddListener(OpenSkillInformation);
        u.ChooseSortTypeButton.onClick.AddListener(() => u.AttributeSortButtons.gameObject.SetActive(true));
        u.AttSortTypeCloseButton_Big.onClick.AddListener(() => u.AttributeSortButtons.gameObject.SetActive(false));
        u.AttSortTypeCloseButton_Small.onClick.AddListener(() => u.AttributeSortButtons.gameObject.SetActive(false));
        // The copy to index gives each lambda its own value; capturing i would leave every button
        // sorting by the loop's final value, 6.
        for (int i = 0; i < sortLangID.Length; i++)
        {
            int index = i;
            // Child i of Buttons sorts by sortLangID[i].
            u.Buttons.GetChild(i).GetComponent<Button>().onClick.AddListener(() => Sort(index));
        }
        u.AttributeSortButtons.gameObject.SetActive(false);
        u.BioHomeOverflowHintPanelGo.SetActive(false);
        u.CurrentBiologyInfor.gameObject.SetActive(false);

        // The order matters. InitData writes the rows InitLines reads, and FillLists must run
        // before ShowList, which checks PlayerSelfBiologyContent.childCount for the empty hint.
        InitData();
        InitLines();
        FillLists();
        if (MyData.isDIYToProductionBiology)
        {
            ShowList(false);
            // Coming from the design panel, the new design is looked up and preselected, unless
            // tutorial step 52 is running.
            MyManual manual = SqliteMethodImplementation.GetInstance().GetOneDrawingNumInManual(MyData.isDIYToProductionBiologyBioID);
            if (manual != null && !(BeginnerGuidanceManager2018.instance != null && BeginnerGuidanceManager2018.instance.IsEventBeginner(52))) // tutorial step 52 points at the new creature for the player to choose
            {
                Select(manual.BoneID, manual.PartsID, manual.ManualName, 0);
            }
        }
        else
        {
            ShowList(isShowOriginalStyleBiology);
        }
        // The jump flag is used once per opening.
        isShowOriginalStyleBiology = false;
        gameObject.AddComponent<BiologyHarvestBesture2018>();
        if (BeginnerGuidanceManager2018.instance != null)
            BeginnerGuidanceManager2018.instance.StartBeginner_Event(this, 57); // tutorial step 57 points at the finished creature
    }

    void Awake()
    {
        MyCameraCollerNew.Instance.IsCameraMove = false;
        // Draws countdowns at once instead of waiting for Update's first half-second Tick.
        Tick();
    }

    /// <summary>The first opening writes the lines and places; only the free ones start open.</summary>
    void InitData()
    {
        // Rows are written only when the table is empty, so existing open states are never reset.
        if (SqliteMethodImplementation.GetInstance().GetMyProBioLine_All().Count == 0)
        {
            for (int line = 1; line <= LineNumber; line++)
                SqliteMethodImplementation.GetInstance().AddMyProBioLine_One(line, IsFree(line) ? 1 : 0, 0);
        }
        if (SqliteMethodImplementation.GetInstance().GetMyProBioLo_All().Count == 0)
        {
            // Nine place rows, ids 11..13, 21..23 and 31..33, each tied to its line.
            for (int line = 1; line <= LineNumber; line++)
                for (int j = 1; j <= LocationNumber; j++)
                    SqliteMethodImplementation.GetInstance().AddMyProBioLocation_One(line * 10 + j, line, IsFree(line * 10 + j) ? 1 : 0);
        }
    }

    bool IsFree(int id)
    {
        // An id with no table row counts as free, and PayOpen also opens it without charge.
        if (!MyDictionary.dicMyProBiology.ContainsKey(id)) return true;
        MyProductionBiology p = MyDictionary.dicMyProBiology[id];
        // Free means no gold, no diamonds and an open level of at most 1.
        return p.GoldCost == 0 && p.DiamondCost == 0 && p.OpenLevel <= 1;
    }

    void InitLines()
    {
        Dictionary<int, int> lineOpen = new Dictionary<int, int>();
        // Line id to IsOpen; a line without a row counts as closed further down.
        foreach (MyProBioLine line in SqliteMethodImplementation.GetInstance().GetMyProBioLine_All())
            lineOpen[line.ProBioLineID] = line.IsOpen;
        for (int i = 0; i < LineNumber; i++)
        {
            int lineID = i + 1;
            // Child i of ProductionContent is line i+1, and child j of ProBioLocaContent is place
            // j+1.
            ProBioLineUI lineUI = new ProBioLineUI(productionBiologyUI.ProductionContent.GetChild(i));
            dicLineUI.Add(lineID, lineUI);
            ShowCost(lineID, lineUI.OpenExpendNumber, lineUI.OpenExpendImage, lineUI.NotOpenHintText);
            // lineID is a new local each pass, so each listener keeps its own line.
            lineUI.OpenButton.onClick.AddListener(() => OpenLine(lineID));
            lineUI.ProductionLineButton.onClick.AddListener(() => SelectLine(lineID));
            bool open = lineOpen.ContainsKey(lineID) && lineOpen[lineID] == 1;
            lineUI.Open.gameObject.SetActive(open);
            lineUI.NotOpen.gameObject.SetActive(!open);
            for (int j = 0; j < LocationNumber; j++)
            {
                int locID = lineID * 10 + j + 1;
                ProBioLocaCont2018 cont = lineUI.ProBioLocaContent.GetChild(j).gameObject.AddComponent<ProBioLocaCont2018>();
                cont.ProBioLocationUI = new ProBioLocationUI(lineUI.ProBioLocaContent.GetChild(j));
                dicProBioLocaCont2018.Add(locID, cont);
                // Places pass no hint text, so only lines show the open level.
                ShowCost(locID, cont.ProBioLocationUI.OpenExpendNumber, cont.ProBioLocationUI.OpenExpendImage, null);
                cont.ProBioLocationUI.OpenButton.onClick.AddListener(() => OpenLocation(locID));
                cont.ProBioLocationUI.AccelerateButton.onClick.AddListener(() => Accelerate(locID));
                ShowLocation(locID, SqliteMethodImplementation.GetInstance().GetMyProBioLo_One(locID));
            }
        }
        SelectLine(1);
    }

    void ShowCost(int id, Text[] numbers, Image[] images, Text hint)
    {
        // Ids without a table row keep the prefab's texts.
        if (!MyDictionary.dicMyProBiology.ContainsKey(id)) return;
        MyProductionBiology p = MyDictionary.dicMyProBiology[id];
        numbers[0].text = p.GoldCost.ToString();
        images[0].sprite = MyPoolManager.instance.GetSprite("GoldSprite");
        numbers[1].text = p.DiamondCost.ToString();
        images[1].sprite = MyPoolManager.instance.GetSprite("DiamondSprite");
        // The hint is the open level followed by a fixed suffix.
        if (hint != null) hint.text = p.OpenLevel + "级开启";
    }

    void SelectLine(int lineID)
    {
        foreach (KeyValuePair<int, ProBioLineUI> kv in dicLineUI)
        {
            if (kv.Key == lineID) kv.Value.SelectedShow();
            else kv.Value.UnselectedShow();
        }
    }

    /// <summary>Pays the opening price of a line or place: level first, then gold and diamonds.</summary>
    bool PayOpen(int id)
    {
        if (!MyDictionary.dicMyProBiology.ContainsKey(id)) return true;
        MyProductionBiology p = MyDictionary.dicMyProBiology[id];
        // Checks run in order: grade, then gold, then diamonds are spent, then gold. For example,
        // with open level 5 and grade 4, only the hint shows and nothing is spent.
        if (MyData.player.Grade < p.OpenLevel)
        {
            WaitOpenHint.Instance.TextHint(p.OpenLevel + "级开启");
            return false;
        }
        if (MyData.player.Gold < p.GoldCost)
        {
            WaitOpenHint.Instance.TextHint("金币不足");
            return false;
        }
        // A false from ExpendDiamond stops before any gold is spent.
        if (!MyTools.ExpendDiamond(p.DiamondCost)) return false;
        return MyTools.ExpendGold(p.GoldCost);
    }

    void OpenLine(int lineID)
    {
        if (!PayOpen(lineID)) return;
        // The database flag is written first, then the locked node is swapped for the open one.
        SqliteMethodImplementation.GetInstance().UpdateMyProBioLineIsOpenState_One(lineID);
        dicLineUI[lineID].NotOpen.gameObject.SetActive(false);
        dicLineUI[lineID].Open.gameObject.SetActive(true);
    }

    void OpenLocation(int locID)
    {
        if (!PayOpen(locID)) return;
        SqliteMethodImplementation.GetInstance().UpdateMyProBioLoIsOpenState_One(locID);
        // The cache is set to idle to match the view that OpenLocation shows.
        dicShowState[locID] = 1;
        dicProBioLocaCont2018[locID].OpenLocation();
    }

    /// <summary>Shows one state node of a place and hides the others.</summary>
    void ShowLocation(int locID, MyProBioLocation lo)
    {
        int state = LocationState(lo);
        dicShowState[locID] = state;
        ProBioLocationUI ui = dicProBioLocaCont2018[locID].ProBioLocationUI;
        ui.NotOpenState.gameObject.SetActive(state == 0);
        ui.NoneState.gameObject.SetActive(state == 1);
        ui.WaitState.gameObject.SetActive(state == 2);
        ui.ProductingState.gameObject.SetActive(state == 3);
        ui.ProductedState.gameObject.SetActive(state == 4);
    }

    int LocationState(MyProBioLocation lo)
    {
        // Checks run in this order: not open is 0 whatever else is set, not making is 1, and
        // finished is 4 even when the stamps say otherwise.
        if (lo.IsOpen == 0) return 0;
        if (lo.IsMaking == 0) return 1;
        if (lo.IsFinish == 1) return 4;
        // Making has started once the start stamp is not in the future. For example, start 1000 at
        // now 990 gives 2 (waiting) and at now 1000 gives 3.
        return lo.TimeStamp_Start > MyTools.GetCurrentTimeStamp() ? 2 : 3;
    }

    /// <summary>The places of a line still being made or waiting, in making order.</summary>
    List<MyProBioLocation> LineQueue(int lineID)
    {
        List<MyProBioLocation> list = new List<MyProBioLocation>();
        foreach (MyProBioLocation lo in SqliteMethodImplementation.GetInstance().GetMyProBioLo_All())
        {
            // Finished and idle places drop out, so a place's index here is how many places are
            // ahead of it.
            if (lo.ProLineID == lineID && lo.IsOpen == 1 && lo.IsMaking == 1 && lo.IsFinish == 0) list.Add(lo);
        }
        // Sorting by start makes the last entry the one ending last, which Make chains after.
        list.Sort((a, b) => a.TimeStamp_Start.CompareTo(b.TimeStamp_Start));
        return list;
    }

    void Update()
    {
        timer += Time.deltaTime;
        // Tick runs about twice a second.
        if (timer >= 0.5f)
        {
            timer = 0;
            Tick();
        }
    }

    /// <summary>Finishes the places whose time is up and moves the others on.</summary>
    void Tick()
    {
        long now = MyTools.GetCurrentTimeStamp();
        for (int line = 1; line <= LineNumber; line++)
        {
            List<MyProBioLocation> queue = LineQueue(line);
            for (int i = 0; i < queue.Count; i++)
            {
                MyProBioLocation lo = queue[i];
                ProBioLocaCont2018 cont = dicProBioLocaCont2018[lo.ProLocationID];
                // For example, start 1000 with cost 300 ends at 1300.
                long end = lo.TimeStamp_Start + lo.TimeCost;
                if (now >= end)
                {
                    // The finished flag is saved and the finished node shown; continue keeps it
                    // from being drawn as making.
                    SqliteMethodImplementation.GetInstance().UpdateMyProBioLoIsFinishState_One(lo.ProLocationID);
                    dicShowState[lo.ProLocationID] = 4;
                    cont.EndMaking();
                    cont.ProBioLocationUI.ProductedState.gameObject.SetActive(true);
                    continue;
                }
                if (lo.TimeStamp_Start <= now)
                {
                    // StartMaking is called only when the cache changes to 3, so a place moving
                    // from waiting to making starts once.
                    if (dicShowState[lo.ProLocationID] != 3)
                    {
                        dicShowState[lo.ProLocationID] = 3;
                        cont.StartMaking(0);
                    }
                    // Seconds still to go. For example, end 1300 at now 1180 gives 120.
                    int left = (int)(end - now);
                    cont.ProBioLocationUI.Time.text = MyTools.CountDown_NoneBlank(left);
                    // The bar fills as 1 - left/cost; cost 300 with 120 left gives 0.6.
                    // Math.Max(1, …) keeps a zero cost from dividing by zero.
                    cont.ProBioLocationUI.Slider.localScale = new Vector3(1f - (float)left / Math.Max(1, lo.TimeCost), 1, 1);
                    // The price of finishing now is worked out from the time left on every Tick,
                    // so it falls as making goes on.
                    string cost = MyTools.AccelerateDiamond(left).ToString();
                    cont.ProBioLocationUI.AccelerateExpendNumber[0].text = cost;
                    cont.ProBioLocationUI.AccelerateExpendNumber[1].text = cost;
                }
                else
                {
                    // A waiting place shows its queue index. For example, one place making ahead
                    // of it gives 1.
                    cont.ProBioLocationUI.WaitIndex.text = i.ToString();
                }
            }
        }
    }

    void FillLists()
    {
        List<MyOriginalStyleBiology> originals = new List<MyOriginalStyleBiology>();
        foreach (MyOriginalStyleBiology o in MyDictionary.dicMyOriginalStyleBiologyWithID.Values)
        {
            // An original style is listed only when its unlock level is at most the player's grade
            // and it has been collected.
            if (o.UnlockLevel <= MyData.player.Grade && SqliteMethodImplementation.GetInstance().IsHaveCollectBioID(o.OriginalBiologyID)) originals.Add(o);
        }
        // Original styles are ordered by SortID, ascending.
        originals.Sort((a, b) => a.SortID.CompareTo(b.SortID));
        foreach (MyOriginalStyleBiology o in originals)
        {
            MyOriginalStyleBiology bio = o;
            string name = MyDictionary.dicLanguageTable[bio.BiologyNameLanguageID][MyData.LanguageID];
            // Attributes are added in the same order as the items, so AttributeSort can pair them
            // with the content's children.
            originalAttributes.Add(MyTools.GetOneBioSixAttributeNew(MyTools.DrawingStrToInt(bio.OriginalBiologyPartsID.Replace('|', ','), ',')));
            // The raw parts string is passed on, since Select does the drawing conversion.
            // Original styles keep their table rarity, while own designs pass 0.
            AddItem(productionBiologyUI.OriginalBiologyContent, name, () => Select(bio.BoneID, bio.OriginalBiologyPartsID, name, bio.Rare));
        }
        List<MyManual> manuals = SqliteMethodImplementation.GetInstance().GetAllManual();
        foreach (MyManual m in manuals)
        {
            MyManual manual = m;
            selfAttributes.Add(MyTools.GetOneBioSixAttributeNew(MyTools.DrawingStrToInt(manual.PartsID.Replace('|', ','), ',')));
            AddItem(productionBiologyUI.PlayerSelfBiologyContent, manual.ManualName, () => Select(manual.BoneID, manual.PartsID, manual.ManualName, 0));
        }
    }

    void AddItem(Transform content, string name, UnityEngine.Events.UnityAction onClick)
    {
        GameObject holder = new GameObject(name);
        holder.transform.SetParent(content, false);
        Transform item = MyPoolManager.instance.GetGameObj("ProductionBiologyItem", holder.transform).transform;
        item.Find("Name").GetComponent<Text>().text = name;
        item.GetComponent<Button>().onClick.AddListener(onClick);
    }

    /// <summary>Orders both lists by one attribute, highest first, and closes the sort list.</summary>
    void Sort(int index)
    {
        // Both lists are sorted by the same attribute, and both labels show its name.
        MyTools.AttributeSort(index, originalAttributes, productionBiologyUI.OriginalBiologyContent, 6, 1);
        MyTools.AttributeSort(index, selfAttributes, productionBiologyUI.PlayerSelfBiologyContent, 6, 1);
        productionBiologyUI.SortTypeText_1.text = productionBiologyUI.SortTypeText_2.text = MyDictionary.dicLanguageTable[sortLangID[index]][MyData.LanguageID];
        productionBiologyUI.AttributeSortButtons.gameObject.SetActive(false);
    }

    void ShowList(bool original)
    {
        productionBiologyUI.OriginalStyleScroll.gameObject.SetActive(original);
        productionBiologyUI.PlayerSelfStyleScroll.gameObject.SetActive(!original);
        // The empty hint shows only on the own-design list, and only when it has no items.
        productionBiologyUI.ProductionBiologyNoneHint.gameObject.SetActive(!original && productionBiologyUI.PlayerSelfBiologyContent.childCount == 0);
    }

    /// <summary>
    /// Chooses the creature to make. Each different drawing of its parts costs its
    /// DrawingMakeAssetCost ("id*count|id*count") and its DrawingMaking seconds.
    /// </summary>
    void Select(int boneID, string partsID, string name, int rare)
    {
        if (BeginnerGuidanceManager2018.instance != null)
        {
            BeginnerGuidanceManager2018.instance.OnClickButton(38);
            BeginnerGuidanceManager2018.instance.OnClickButton(52);
            BeginnerGuidanceManager2018.instance.OnClickButton(88);
        }
        // Designs and original styles name their parts by drawing picture; the creature keeps the owned drawings' ids.
        partsID = MyTools.DrawingStrToInt(partsID.Replace('|', ','), ',');
        selBoneID = boneID;
        selPartsID = partsID;
        selName = name;
        selRare = rare;
        selCost.Clear();
        selTime = 0;
        List<int> counted = new List<int>();
        // Each drawing counts once even if several parts use it. For example, parts 5,5,7 add the
        // making time of drawings 5 and 7 only. Unknown drawings are skipped.
        foreach (string part in partsID.Split(','))
        {
            int drawingID = Convert.ToInt32(part);
            if (counted.Contains(drawingID) || !MyDictionary.dicDraw.ContainsKey(drawingID)) continue;
            counted.Add(drawingID);
            MyDrawing drawing = MyDictionary.dicDraw[drawingID];
            selTime += drawing.DrawingMaking;
            // An empty cost or "0" adds making time but no materials.
            if (string.IsNullOrEmpty(drawing.DrawingMakeAssetCost) || drawing.DrawingMakeAssetCost.Equals("0")) continue;
            foreach (string cost in drawing.DrawingMakeAssetCost.Split('|'))
            {
                int materialID = Convert.ToInt32(cost.Split('*')[0]);
                int number = Convert.ToInt32(cost.Split('*')[1]);
                // Costs add up across drawings. For example, "3*2|4*1" adds 2 to material 3 and 1
                // to material 4.
                selCost[materialID] = (selCost.ContainsKey(materialID) ? selCost[materialID] : 0) + number;
            }
        }
        // Each new selection starts again at one creature.
        makeNumber = 1;
        ProductionBiologyUI u = productionBiologyUI;
        u.CurrentBiologyInfor.gameObject.SetActive(true);
        u.BiologyInformationAnim.Play("UIOpenAnimation");
        u.BiologyName.text = name;
        u.MakeTimeText.text = MyTools.CountDown_NoneBlank(selTime);
        // The design's six attributes, its work bonuses and its picture, as the creature home's card shows them.
        int[] attributes = MyTools.GetOneBioSixAttributeNew(partsID);
        for (int i = 0; i < 6; i++)
        {
            u.BioAttriName[i].text = MyDictionary.dicLanguageTable[MyData.biologyAttNameLanguageID[i]][MyData.LanguageID];
            u.BioAttriValue[i].text = attributes[i].ToString();
        }
        float[] production = MyTools.GetProductionAttributeNew(attributes, false, 0);
        // The bonuses are shown as percentages; for example, 0.15 shows as "+15%".
        u.WorkingTimePlus.text = "+" + production[0] * 100 + "%";
        u.CollectIntervalPlus.text = "-" + production[1] * 100 + "%";
        // Bone 0 uses the humanoid point and any other bone the four-foot one. Each point's
        // picture is made once and then re-dressed on later selections.
        Transform point = boneID == 0 ? u.BioInforHumanoid_Point : u.BioInforFourFoot_Point;
        u.BioInforHumanoid_Point.gameObject.SetActive(boneID == 0);
        u.BioInforFourFoot_Point.gameObject.SetActive(boneID != 0);
        if (point.childCount == 0)
        {
            MyPoolManager.instance.GetGameObj(MyData.imageBio[boneID], point);
        }
        MyTools.ChangCloth_Image(point.GetChild(0), partsID, boneID == 0 ? 0.85f : 0.9f);
        ShowInfor();
        if (BeginnerGuidanceManager2018.instance != null)
        {
            BeginnerGuidanceManager2018.instance.StartBeginner_Event(this, 89);
        }
    }

    void ShowInfor()
    {
        ProductionBiologyUI u = productionBiologyUI;
        u.CurrentMakeNumber.text = makeNumber.ToString();
        // The three diamond labels all show BuyDiamond for the current count.
        u.DiamondNumber_1.text = u.DiamondNumber_2.text = u.DiamondNumber_3.text = BuyDiamond().ToString();
        // Old material lines are removed back to front before they are written again.
        for (int i = u.ExpendTextContent.childCount - 1; i >= 0; i--)
        {
            Destroy(u.ExpendTextContent.GetChild(i).gameObject);
        }
        foreach (KeyValuePair<int, int> kv in selCost)
        {
            GameObject go = new GameObject(kv.Key.ToString());
            go.transform.SetParent(u.ExpendTextContent, false);
            int have = MyData.dicMyMaterialsDB.ContainsKey(kv.Key) ? MyData.dicMyMaterialsDB[kv.Key] : 0;
            // Each line reads material name, amount held, then need. The need is the per-creature
            // count times makeNumber; for example, 2 per creature with makeNumber 3 gives 6.
            go.AddComponent<Text>().text = MyDictionary.dicLanguageTable[MyDictionary.dicMaterial[kv.Key].MaterialNameID][MyData.LanguageID]
                + " " + have + "/" + kv.Value * makeNumber;
        }
    }

    void ChangeMakeNumber(int add)
    {
        // The count stays between 1 and the number of free places, and at least 1 even with none
        // free. For example, with 2 free and the count at 2, adding 1 keeps 2.
        makeNumber = Mathf.Clamp(makeNumber + add, 1, Math.Max(1, FreeLocations().Count));
        ShowInfor();
    }

    void HideInfor()
    {
        productionBiologyUI.CurrentBiologyInfor.gameObject.SetActive(false);
    }

    /// <summary>Open idle places of open lines, in id order.</summary>
    List<int> FreeLocations()
    {
        Dictionary<int, int> lineOpen = new Dictionary<int, int>();
        foreach (MyProBioLine line in SqliteMethodImplementation.GetInstance().GetMyProBioLine_All())
            lineOpen[line.ProBioLineID] = line.IsOpen;
        List<int> free = new List<int>();
        foreach (MyProBioLocation lo in SqliteMethodImplementation.GetInstance().GetMyProBioLo_All())
        {
            // A finished place keeps IsMaking 1 until it is harvested, so it is not free.
            if (lo.IsOpen == 1 && lo.IsMaking == 0 && lineOpen.ContainsKey(lo.ProLineID) && lineOpen[lo.ProLineID] == 1)
                free.Add(lo.ProLocationID);
        }
        free.Sort();
        return free;
    }

    int MakingNumber()
    {
        int n = 0;
        foreach (MyProBioLocation lo in SqliteMethodImplementation.GetInstance().GetMyProBioLo_All())
        {
            // Finished but unharvested places count too, since their creatures still need room in
            // the home.
            if (lo.IsMaking == 1) n++;
        }
        return n;
    }

    /// <summary>Making at once (BuyButton) costs the diamonds of each creature's making time.</summary>
    int BuyDiamond()
    {
        // The price is per creature times the count. It is shown for the current count, and Make
        // charges the same amount.
        return MyTools.AccelerateDiamond(selTime) * makeNumber;
    }

    /// <summary>
    /// Makes makeNumber of the chosen creature: needs free places, room in the home for all
    /// creatures made or being made, and the materials; then spends the materials and starts each
    /// one after the last of its line, or (atOnce) pays BuyDiamond and finishes each now.
    /// </summary>
    void Make(bool atOnce)
    {
        if (selPartsID == null) return;
        List<int> free = FreeLocations();
        if (free.Count < makeNumber)
        {
            WaitOpenHint.Instance.TextHint("没有空闲的制造位置");
            return;
        }
        // The home must hold current, in-progress and new creatures. For example, limit 20 with 17
        // at home, 2 being made and 2 new gives 21, which is blocked.
        if (SqliteMethodImplementation.GetInstance().GetMyBiologyHomeBioNumber() + MakingNumber() + makeNumber > MyData.dicMySingleData[MySingleData.bioHomeLimt])
        {
            productionBiologyUI.BioHomeOverflowHintPanelGo.SetActive(true);
            return;
        }
        // Every material is checked before anything is spent.
        foreach (KeyValuePair<int, int> kv in selCost)
        {
            int have = MyData.dicMyMaterialsDB.ContainsKey(kv.Key) ? MyData.dicMyMaterialsDB[kv.Key] : 0;
            if (have < kv.Value * makeNumber)
            {
                WaitOpenHint.Instance.TextHint("材料不足");
                return;
            }
        }
        // Diamonds are spent before materials, so a failed payment leaves materials untouched.
        if (atOnce && !MyTools.ExpendDiamond(BuyDiamond())) return;
        if (BeginnerGuidanceManager2018.instance != null)
        {
            BeginnerGuidanceManager2018.instance.OnClickButton(39);
            BeginnerGuidanceManager2018.instance.OnClickButton(53);
            BeginnerGuidanceManager2018.instance.OnClickButton(89);
        }
        long now = MyTools.GetCurrentTimeStamp();
        for (int k = 0; k < makeNumber; k++)
        {
            int locID = free[k];
            ProBioLocaCont2018 cont = dicProBioLocaCont2018[locID];
            // The queue is read again from the database on each pass, so places filled earlier in
            // this loop on the same line are chained. For example, places 11 and 12 with selTime
            // 60 at now 1000 start at 1000 and 1060.
            List<MyProBioLocation> queue = LineQueue(locID / 10);
            long start = now;
            if (queue.Count > 0)
            {
                MyProBioLocation last = queue[queue.Count - 1];
                start = Math.Max(now, last.TimeStamp_Start + last.TimeCost);
            }
            // Making at once backdates the start by selTime, so the end equals now and the
            // following Tick finishes it.
            if (atOnce) start = now - selTime;
            cont.DicMaterialExpend = selCost;
            cont.MakeBioExpend();
            // Each creature gets a fresh id, and its skill is drawn, or set to 0 in the tutorial.
            SqliteMethodImplementation.GetInstance().UpdateMyProBioLoIsMakingState_One(locID, selBoneID, selPartsID, start, selTime, NewBiologyID(selName), selRare, isBeginner ? 0 : DrawSkill(selPartsID));
            if (start > now)
            {
                dicShowState[locID] = 2;
                cont.StartWait(0);
            }
            else
            {
                dicShowState[locID] = 3;
                cont.StartMaking(0);
            }
        }
        // The building in the scene, if present, reloads its data.
        if (SceneProBioBuilding2018.Instance != null)
        {
            SceneProBioBuilding2018.Instance.DataInit();
        }
        HideInfor();
        // Countdowns and states are redrawn at once.
        Tick();
    }

    /// <summary>
    /// The creature's skill (0 none; none while the tutorial makes it): drawn by AppearWeight among the
    /// skills that appear for the style of one of its parts and are open at the player's grade.
    /// </summary>
    int DrawSkill(string partsID)
    {
        List<string> styles = new List<string>();
        // Styles come from the known drawings among the parts.
        foreach (int part in Array.ConvertAll(partsID.Split(','), int.Parse))
            if (MyDictionary.dicDraw.ContainsKey(part)) styles.Add(MyTools.DrawingStyle(part));
        List<MyBiologySkill> skills = new List<MyBiologySkill>();
        int total = 0;
        foreach (MyBiologySkill skill in MyDictionary.dicMyBiologySkill.Values)
        {
            // A skill qualifies when its AppearCondition is one of those styles and it is open at
            // the player's grade.
            if (!styles.Contains(skill.AppearCondition) || skill.OpenLevel > MyData.player.Grade) continue;
            skills.Add(skill);
            total += skill.AppearWeight;
        }
        // A weighted pick. With weights 3 and 7 the draw is 0..9: a draw of 2 gives the first
        // skill, and 5 leaves 2 after the first, then goes below 0 on the second. With no skills,
        // the total is 0 and the result is 0.
        int draw = UnityEngine.Random.Range(0, total);
        foreach (MyBiologySkill skill in skills)
        {
            if ((draw -= skill.AppearWeight) < 0) return skill.SkillID;
        }
        return 0;
    }

    /// <summary>"n|name" with the first n not used by a creature of the home or a place.</summary>
    string NewBiologyID(string name)
    {
        List<MyProBioLocation> all = SqliteMethodImplementation.GetInstance().GetMyProBioLo_All();
        // The counter goes up from 1. For example, if "1|Rex" is taken in the home and "2|Rex" by
        // a place, the result is "3|Rex".
        for (int n = 1; ; n++)
        {
            string id = n + "|" + name;
            if (MyData.sqliteDIC.dic_myBiologyHome.ContainsKey(id) || all.Exists(lo => lo.BiologyId.Equals(id))) continue;
            return id;
        }
    }

    /// <summary>
    /// Finishes the place being made now, for diamonds; the places waiting behind it on its line
    /// move forward by the same time.
    /// </summary>
    void Accelerate(int locID)
    {
        List<MyProBioLocation> queue = LineQueue(locID / 10);
        long now = MyTools.GetCurrentTimeStamp();
        int index = queue.FindIndex(lo => lo.ProLocationID == locID);
        // Only the place making now can be finished early; waiting or missing places are ignored.
        if (index < 0 || queue[index].TimeStamp_Start > now) return;
        int left = (int)(queue[index].TimeStamp_Start + queue[index].TimeCost - now);
        // No diamonds are charged once the time is already up.
        if (left > 0 && !MyTools.ExpendDiamond(MyTools.AccelerateDiamond(left))) return;
        if (BeginnerGuidanceManager2018.instance != null)
        {
            BeginnerGuidanceManager2018.instance.OnClickButton(40);
            BeginnerGuidanceManager2018.instance.OnClickButton(90);
        }
        // The place and everything behind it move earlier by left. For example, a place ending at
        // 1300 with now 1100 moves back 200, and the next one, due at 1300, starts now.
        for (int i = index; i < queue.Count; i++)
        {
            SqliteMethodImplementation.GetInstance().UpdateMyProBioLotTimeStamp_Start_One(queue[i].ProLocationID, queue[i].TimeStamp_Start - left);
        }
        if (SceneProBioBuilding2018.Instance != null)
        {
            SceneProBioBuilding2018.Instance.DataInit();
        }
        Tick();
    }

    /// <summary>
    /// A finished creature's box was touched: the creature goes into the home (its price is the sum
    /// of its drawings' prices) and the place becomes idle.
    /// </summary>
    public void Harvest(Transform box)
    {
        foreach (KeyValuePair<int, ProBioLocaCont2018> kv in dicProBioLocaCont2018)
        {
            // Only the place whose harvest box was touched is handled; the loop ends after it.
            if (box != kv.Value.ProBioLocationUI.HarvestBox) continue;
            MyProBioLocation lo = SqliteMethodImplementation.GetInstance().GetMyProBioLo_One(kv.Key);
            // Nothing happens until the place is finished.
            if (lo.IsFinish != 1) return;
            // A full home shows the hint, and the creature stays in its place.
            if (SqliteMethodImplementation.GetInstance().GetMyBiologyHomeBioNumber() >= MyData.dicMySingleData[MySingleData.bioHomeLimt])
            {
                productionBiologyUI.BioHomeOverflowHintPanelGo.SetActive(true);
                return;
            }
            int price = 0;
            // The price adds each part's drawing, so a drawing used twice is counted twice, unlike
            // Select.
            foreach (string part in lo.PartsID.Split(','))
            {
                int drawingID = Convert.ToInt32(part);
                if (MyDictionary.dicDraw.ContainsKey(drawingID)) price += MyDictionary.dicDraw[drawingID].Price;
            }
            SqliteMethodImplementation.GetInstance().AddOneBiologyAtHome(lo.BiologyId, lo.BoneID, lo.PartsID, MyTools.GetCurrentTimeStamp(), lo.Rare, price, lo.SkillID);
            // The place is made idle and then redrawn from its fresh row.
            SqliteMethodImplementation.GetInstance().UpdateMyProBioLoIsNotMakingState_One(kv.Key);
            MyTools.SaveDataBase_Achievement(AchievementType.ProduceBiology.ToString(), 1);
            ShowLocation(kv.Key, SqliteMethodImplementation.GetInstance().GetMyProBioLo_One(kv.Key));
            if (lo.SkillID > 0) // the new skill is shown; the first one also starts the skill guide
            {
                IsShowOtherWindow = true;
                MyPoolManager.instance.GetGameObj("ProBioGetSkillPanel", GameObject.FindWithTag("prompt").transform).AddComponent<ProBioGetSkillPanel>().Init(lo.BiologyId);
                // The skill guide starts only while the stored value is not 2, and then 2 is
                // stored.
                if (BeginnerGuidanceManager2018.instance != null && MyData.dicMySingleData["isGetFirstSkill"] != 2)
                {
                    BeginnerGuidanceManager2018.instance.StartTriggerBeginner_Skill();
                    SqliteMethodImplementation.GetInstance().UpdateAssetsNum("isGetFirstSkill", 2);
                }
            }
            if (SceneProBioBuilding2018.Instance != null)
            {
                SceneProBioBuilding2018.Instance.DataInit();
            }
            if (BeginnerGuidanceManager2018.instance != null)
            {
                BeginnerGuidanceManager2018.instance.OnClickButton(41);
                BeginnerGuidanceManager2018.instance.OnClickButton(57);
                BeginnerGuidanceManager2018.instance.OnClickButton(91);
            }
            return;
        }
    }

    void GoBiologyHome()
    {
        // Closes immediately, even during the tutorial, then opens the creature home.
        Close_1(true);
        UIMgr.Instance.ShowUI("BiologyHome2018", typeof(BiologyHomeMgr2018), "Canvas/MainCanvas/Panel", this);
    }

    /// <summary>The skill browser, as the creature home opens it; closing it clears IsShowOtherWindow.</summary>
    void OpenSkillInformation()
    {
        IsShowOtherWindow = true;
        MyPoolManager.instance.GetGameObj("BiologySkillInforPanel", GameObject.FindWithTag("prompt").transform).AddComponent<BiologySkillInforPanelCont>();
    }

    /// <summary>
    /// Closes the panel. The close button (immediately false) is ignored during the tutorial; code
    /// closes it with true.
    /// </summary>
    public void Close_1(bool immediately)
    {
        // The tutorial blocks only the close button.
        if (!immediately && isBeginner) return;
        Instance = null;
        // The design-jump flag is cleared, so the next opening shows the normal list.
        MyData.isDIYToProductionBiology = false;
        MyCameraCollerNew.Instance.IsCameraMove = true;
        if (closeIDY != null)
        {
            // The callback is cleared before it is called, so a reentrant close cannot run it
            // twice.
            Action close = closeIDY;
            closeIDY = null;
            close();
        }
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
