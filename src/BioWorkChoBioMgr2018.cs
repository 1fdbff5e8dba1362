/*
 * Runs a picker in which the player chooses resting creatures to send to work in a small area. On
 * init it loads the resting creatures from SQLite and keeps those that meet the area's bone and
 * attribute demands. For each it builds a row of score plus six attributes, sorts the rows by
 * score from high to low, and spawns one pooled list item per creature in that order. Toggling
 * items edits a private copy of the area's selection: Ok passes the copy back, while Close and the
 * make-creature button drop it. Click handlers run only after a press that no drag, second touch
 * or pointer exit cancelled.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using System.Collections;
using System.Collections.Generic;
using System;
using DG.Tweening;


/// <summary>
/// Failure and FiniSh satisfy UIMgr.ILoadUIListener and do nothing here.
/// </summary>
public class BioWorkChoBioMgr2018 : BaseUI, UIMgr.ILoadUIListener
{

    /// <summary>
    /// Assigned in Start rather than OnInit, so it stays null until this UI's first Start runs.
    /// </summary>
    public static BioWorkChoBioMgr2018 Instance = null;
    private BioWorkChoBio2018UI bioWorkChoBio2018UI;

    public MySmallArea2018 mySmallArea2018;
    private BiologyWorkSelectedBio2018 biologyWorkSelectedBio2018;
    private int canWorkMaxNumber;
    /// <summary>
    /// Holds every resting creature read from the database, including ones the filter later
    /// rejects.
    /// </summary>
    private List<MyBiologyHome> listMyBiologyHomeBioOld = new List<MyBiologyHome>();
    /// <summary>
    /// Parallel to listBioAttribute: index i of both lists describes the same creature, and
    /// SortInit swaps them together to keep them aligned.
    /// </summary>
    private List<MyBiologyHome> listHomeBioSatisfy = new List<MyBiologyHome>();
    /// <summary>
    /// Each row has 7 ints: [0] is the demand score and [1..6] are the six attributes in MyTools
    /// order.
    /// </summary>
    private List<int[]> listBioAttribute = new List<int[]>();
    /// <summary>
    /// Index into str_ArrFilter_languID, where 0 sorts by score and 1..6 by an attribute.
    /// </summary>
    private int lastChooseSortIndex = -1;
    /// <summary>
    /// 0-based index (0..5) of the single attribute label shown on each item; it follows the last
    /// attribute sort, so it is Sort index minus 1.
    /// </summary>
    private int lastChooseSixAttSortIndex = -1;

    /// <summary>
    /// Order matches the listBioAttribute columns and is indexed by the sort button's sibling
    /// index.
    /// </summary>
    string[] str_ArrFilter_languID = new string[7] { "Score_Sort", "PhyStr_Sort", "Charm_Sort", "Strong_Sort", "Dexterity_Sort", "Wisdom_Sort", "Magical_Sort" };
    string str_BiologyItem = "WorkChooseBiologyItem2018";

    private int lastChooseItemIndex = -1;
    private int currentChooseItemIndex = -1;
    private bool isCanPlayUpAnim = true;
    /// <summary>
    /// True while the sort panel is open; the setter stops the scroll view from dragging for as
    /// long as it stays true.
    /// </summary>
    private bool isShowOtherWindow;
    public bool IsShowOtherWindow
    {
        get
        {
            return isShowOtherWindow;
        }
        set
        {
            isShowOtherWindow = value;
            if (isShowOtherWindow)
            {
                bioWorkChoBio2018UI.BiologyItemScrollView.IsOnlyNotDrag(true);
            }
            else
            {
                bioWorkChoBio2018UI.BiologyItemScrollView.IsOnlyNotDrag(false);
            }
        }
    }

    private GridActiveController gridActiveController;
    private float lastScrollViewDataX = -10f;
    private BiologyWorkSelectedBio2018 currentBiologyWorkSelectedBio2018;
    private string[] str_AttriName;
    private GameObject currentDownGo;
    /// <summary>
    /// Set true only by ButtonDownEvent; every click handler requires it and clears it, so one
    /// press yields at most one click.
    /// </summary>
    private bool isCanExecuteClickEvent;
    /// <summary>
    /// Touch movement summed since the press; Update cancels the click once either axis reaches 50.
    /// </summary>
    private float scrollView_X_MoveDiatance;
    private float scrollView_Y_MoveDiatance;

    /// <summary>
    /// Builds the row labels: [0] is the score label and [1..6] come from
    /// biologyAttNameLanguageID[0..5], each ending in a space so the value can follow directly.
    /// </summary>
    protected override void OnInit()
    {
        base.OnInit();
        bioWorkChoBio2018UI = new BioWorkChoBio2018UI(transform);
        AddButtonEvent();
        str_AttriName = new string[7];
        for (int i = 0; i < 7; i++)
        {
            if (i == 0)
            {
                str_AttriName[i] = MyDictionary.dicLanguageTable["BioWork_Score"][MyData.LanguageID] + " ";
            }
            else
            {
                str_AttriName[i] = MyDictionary.dicLanguageTable[MyData.biologyAttNameLanguageID[i - 1]][MyData.LanguageID] + " ";
            }
        }
        // Init must run after str_AttriName is filled, because AddBiologyItem prefixes every value
        // with these labels.
        Init();
    }

    /// <summary>
    /// Hides the small area's big close button, which Close_1 shows again, and plays the open
    /// animation. After yielding one frame, it moves the list content back to the origin.
    /// </summary>
    IEnumerator Start()
    {
        Instance = this;
        BioWorkSmallArea2018.Instance.smallAreaUI.CloseButton_BigGo.SetActive(false);
        bioWorkChoBio2018UI.ChooseBiologyAnim.Play("UIOpenAnimation");
        yield return null;
        bioWorkChoBio2018UI.BiologyItemContent.localPosition = Vector3.zero;
    }

    /// <summary>
    /// Loads and sorts data before spawning items, so item i gets row i and rank i+1. Both branches
    /// end with the sort mask hidden.
    /// </summary>
    private void Init()
    {
        DataInit();
        ShowInit();
        gridActiveController = bioWorkChoBio2018UI.BiologyItemContent.gameObject.AddComponent<GridActiveController>();
        // When no creature passes the filter, no items are created and only the empty hint is
        // shown.
        if (listHomeBioSatisfy == null || listHomeBioSatisfy.Count == 0)
        {
            bioWorkChoBio2018UI.SortTypeButtonsMask.gameObject.SetActive(false);
            bioWorkChoBio2018UI.NoneBiologyHint.SetActive(true);
        }
        else
        {
            bioWorkChoBio2018UI.NoneBiologyHint.SetActive(false);
            for (int i = 0; i < listHomeBioSatisfy.Count; i++)
            {
                AddBiologyItem(listHomeBioSatisfy[i], i);
                if (i == listHomeBioSatisfy.Count - 1)
                {
                    bioWorkChoBio2018UI.SortTypeButtonsMask.gameObject.SetActive(false);
                }

            }
        }
    }

    private void AddButtonEvent()
    {
        bioWorkChoBio2018UI.CloseButton_Big.onClick.AddListener(Close);
        AddDownUpAndExitEvent(bioWorkChoBio2018UI.CloseButton_Big);

        bioWorkChoBio2018UI.CloseButton_Small.onClick.AddListener(Close);
        AddDownUpAndExitEvent(bioWorkChoBio2018UI.CloseButton_Small);

        bioWorkChoBio2018UI.OkButton.onClick.AddListener(Ok);
        AddDownUpAndExitEvent(bioWorkChoBio2018UI.OkButton);

        bioWorkChoBio2018UI.GoMakeBiologyButton.onClick.AddListener(MakeBiology);
        AddDownUpAndExitEvent(bioWorkChoBio2018UI.GoMakeBiologyButton);

        bioWorkChoBio2018UI.ChooseSortTypeButton.onClick.AddListener(OpenSort);
        AddDownUpAndExitEvent(bioWorkChoBio2018UI.ChooseSortTypeButton);

        bioWorkChoBio2018UI.CloseSortTypeButton_Big.onClick.AddListener(CloseSort);
        AddDownUpAndExitEvent(bioWorkChoBio2018UI.CloseSortTypeButton_Big);

        bioWorkChoBio2018UI.CloseSortTypeButton_Small.onClick.AddListener(CloseSort);
        AddDownUpAndExitEvent(bioWorkChoBio2018UI.CloseSortTypeButton_Small);

        // Each child of Buttons becomes a sort button. The loop-local sortButton gives each lambda
        // its own button, and Sort reads that button's sibling index.
        for (int i = 0; i < bioWorkChoBio2018UI.Buttons.childCount; i++)
        {
            Button sortButton = bioWorkChoBio2018UI.Buttons.GetChild(i).GetComponent<Button>();
            sortButton.onClick.AddListener(() => { Sort(sortButton); });
            AddDownUpAndExitEvent(sortButton);
        }
    }

    /// <summary>
    /// Copies the area's selection into a new object with its own dictionary, so toggling here
    /// leaves the area's selection untouched until Ok.
    /// </summary>
    private void DataInit()
    {
        listMyBiologyHomeBioOld = SqliteMethodImplementation.GetInstance().GetAllMyBiologyHomeBioRest();///获取休息中的生物
        mySmallArea2018 = BioWorkSmallArea2018.Instance.MySmallArea2018;
        biologyWorkSelectedBio2018 = BioWorkSmallArea2018.Instance.BiologyWorkSelectedBio2018;
        canWorkMaxNumber = BioWorkSmallArea2018.Instance.CanWorkMaxNumber;
        currentBiologyWorkSelectedBio2018 = new BiologyWorkSelectedBio2018();
        currentBiologyWorkSelectedBio2018.Score = biologyWorkSelectedBio2018.Score;
        currentBiologyWorkSelectedBio2018.BiologyNumber = biologyWorkSelectedBio2018.BiologyNumber;
        foreach (string key in biologyWorkSelectedBio2018.DicSelectedBio.Keys)
        {
            currentBiologyWorkSelectedBio2018.DicSelectedBio.Add(key, biologyWorkSelectedBio2018.DicSelectedBio[key]);
        }
        BioAttributeInit();
        // Both indexes start at 0: the list is sorted by score and the first attribute label is
        // the one shown.
        lastChooseSortIndex = 0;
        lastChooseSixAttSortIndex = 0;
        SortInit(0);
    }

    /// <summary>
    /// A creature passes if its bone matches BioBoneIdDemand (-1 accepts any bone) and each
    /// attribute is at least its demand. Its score is the sum of the attributes whose demand is
    /// above 0. Example: demand {0,5,0,3,0,0} and values {9,6,2,4,1,1} pass with score 6+4=10,
    /// giving row {10,9,6,2,4,1,1}.
    /// </summary>
    private void BioAttributeInit()
    {
        for (int i = 0; i < listMyBiologyHomeBioOld.Count; i++)
        {
            bool isSelected = true;
            int score = 0;
            int[] sixValue = MyTools.GetOneBioSixAttributeNew(listMyBiologyHomeBioOld[i].PartsID);
            // The bone check comes after the attribute read, so rejected creatures are still
            // passed to GetOneBioSixAttributeNew.
            if (mySmallArea2018.BioBoneIdDemand != -1 && listMyBiologyHomeBioOld[i].BoneID != mySmallArea2018.BioBoneIdDemand)
            {
                continue;
            }
            for (int j = 0; j < mySmallArea2018.BioAttributeDemand.Length; j++)
            {
                if (sixValue[j] < mySmallArea2018.BioAttributeDemand[j])
                {
                    isSelected = false;
                    break;
                }
            }
            if (isSelected)
            {
                for (int j = 0; j < mySmallArea2018.BioAttributeDemand.Length; j++)
                {
                    if (mySmallArea2018.BioAttributeDemand[j] > 0)
                    {
                        score += sixValue[j];
                    }
                }
                int[] result = new int[7];
                for (int j = 0; j < 7; j++)
                {
                    if (j == 0)
                    {
                        result[j] = score;
                    }
                    else
                    {
                        result[j] = sixValue[j - 1];
                    }
                }
                // A creature whose restore time has passed is set to Rest in the database and its
                // record is reloaded. Its row was already built from the earlier record's parts.
                if (listMyBiologyHomeBioOld[i].BiologyState == MyBiologyHomeBioState.Restore)
                {
                    bool isRestoreFinish = JudgeBiologyRestoreFinish(listMyBiologyHomeBioOld[i]);
                    if (isRestoreFinish)
                    {
                        listMyBiologyHomeBioOld[i] = SqliteMethodImplementation.GetInstance().GetOneMyBiologyHomeBio(listMyBiologyHomeBioOld[i].BiologyID);
                    }
                }
                listBioAttribute.Add(result);
                listHomeBioSatisfy.Add(listMyBiologyHomeBioOld[i]);
            }
        }
    }

    /// <summary>
    /// Returns true when the current timestamp is at or past RestoreEndTimeStamp, and in that case
    /// also writes the Rest state to the database.
    /// </summary>
    private bool JudgeBiologyRestoreFinish(MyBiologyHome myBiologyHomeBio)
    {
        if (MyTools.GetCurrentTimeStamp() >= myBiologyHomeBio.RestoreEndTimeStamp)
        {
            SqliteMethodImplementation.GetInstance().UpdateOneBiologyState(myBiologyHomeBio.BiologyID, MyBiologyHomeBioState.Rest.ToString());
            return true;
        }
        return false;
    }

    /// <summary>
    /// Selection sort, descending on column index, that swaps creature and row at the same
    /// positions. Example: scores [3,7,5] become [7,3,5] at i=0 and [7,5,3] at i=1. With zero or
    /// one row the outer loop never runs. Equal values keep no guaranteed order.
    /// </summary>
    private void SortInit(int index)
    {
        int[] temp = new int[7];
        MyBiologyHome tempBio = new MyBiologyHome();
        int p = 0;
        for (int i = 0; i < listBioAttribute.Count - 1; i++)
        {
            p = i;
            for (int j = i; j < listBioAttribute.Count; j++)
            {
                if (listBioAttribute[j][index] > listBioAttribute[p][index])
                {
                    p = j;
                }
            }
            if (p != i)
            {
                temp = listBioAttribute[p];
                listBioAttribute[p] = listBioAttribute[i];
                listBioAttribute[i] = temp;
                tempBio = listHomeBioSatisfy[p];
                listHomeBioSatisfy[p] = listHomeBioSatisfy[i];
                listHomeBioSatisfy[i] = tempBio;
            }
        }
    }

    private void ShowInit()
    {
        bioWorkChoBio2018UI.SortTypeText_1.text = MyDictionary.dicLanguageTable[str_ArrFilter_languID[lastChooseSortIndex]][MyData.LanguageID];
        bioWorkChoBio2018UI.SortTypeText_2.text = MyDictionary.dicLanguageTable[str_ArrFilter_languID[lastChooseSortIndex]][MyData.LanguageID];
        // Shows the selection as count/max, for example "2/5".
        bioWorkChoBio2018UI.BiologyNumber.text = currentBiologyWorkSelectedBio2018.BiologyNumber + "/" + canWorkMaxNumber;
    }

    /// <summary>
    /// Takes an item from the pool, attaches a fresh BioWorkChoBioItemCont, and fills it from
    /// listBioAttribute[index]. So index must match the creature's row.
    /// </summary>
    private void AddBiologyItem(MyBiologyHome homeBiology, int index)
    {
        Transform biologyItem = MyPoolManager.instance.GetGameObj(str_BiologyItem, bioWorkChoBio2018UI.BiologyItemContent).transform;
        BioWorkChoBioItem2018UI bioItem2018UI = new BioWorkChoBioItem2018UI(biologyItem);
        BioWorkChoBioItemCont bioWorkChoBioItemCont = biologyItem.gameObject.AddComponent<BioWorkChoBioItemCont>();
        bioWorkChoBioItemCont.MyBiologyHome = homeBiology;
        bioWorkChoBioItemCont.Score = listBioAttribute[index][0];
        bioWorkChoBioItemCont.BioWorkChoBioItem2018UI = bioItem2018UI;
        for (int i = 0; i < 7; i++)
        {
            if (i == 0)
            {
                bioItem2018UI.BiologyScoreNumber.text = str_AttriName[i] + listBioAttribute[index][i];
            }
            else
            {
                Transform attTemp = bioItem2018UI.BiologyAttribute.GetChild(i - 1);
                attTemp.GetComponent<Text>().text = str_AttriName[i] + listBioAttribute[index][i];
                // Only the attribute label at lastChooseSixAttSortIndex stays visible; RefreshShow
                // later swaps which one is shown.
                if ((i - 1) != lastChooseSixAttSortIndex)
                {
                    attTemp.gameObject.SetActive(false);
                }
                else
                {
                    attTemp.gameObject.SetActive(true);
                }
            }
        }
        // Child 0 of ChooseImage is the unselected marker and child 1 the selected one;
        // BiologyItem flips them the same way.
        if (currentBiologyWorkSelectedBio2018.DicSelectedBio.ContainsKey(homeBiology.BiologyID))
        {
            bioItem2018UI.ChooseImage.GetChild(0).gameObject.SetActive(false);
            bioItem2018UI.ChooseImage.GetChild(1).gameObject.SetActive(true);
            bioWorkChoBioItemCont.IsSelected = true;
        }
        else
        {
            bioItem2018UI.ChooseImage.GetChild(0).gameObject.SetActive(true);
            bioItem2018UI.ChooseImage.GetChild(1).gameObject.SetActive(false);
            bioWorkChoBioItemCont.IsSelected = false;
        }
        bioItem2018UI.RankingNumber.text = (index + 1).ToString();
        // Each handler receives its own button and finds the item controller through the button's
        // parents.
        bioItem2018UI.AccelerateButton.onClick.AddListener(() => { ImmediatelyRestore(bioItem2018UI.AccelerateButton); });
        AddDownUpAndExitEvent(bioItem2018UI.AccelerateButton);
        bioItem2018UI.BiologyItemButton.onClick.AddListener(() => { BiologyItem(bioItem2018UI.BiologyItemButton); });
        AddDownUpAndExitEvent(bioItem2018UI.BiologyItemButton);

        // The skill button gets press handlers but no onClick: a press shows the skill hint and a
        // release or exit hides it.
        AddDownUpAndExitEvent(bioItem2018UI.Button_Skill);

        // Names the item after its BiologyID.
        biologyItem.name = homeBiology.BiologyID;
    }

    /// <summary>
    /// A second touch cancels the click and restores the press visual once. With one touch,
    /// movement accumulates until either axis reaches 50. For example, x deltas 20, 20 and 15 reach
    /// 55 and cancel the click. With no touch the totals reset.
    /// </summary>
    private void Update()
    {
        if (Input.touchCount > 1)
        {
            if (isCanPlayUpAnim)
            {
                ButtonUpAnim(currentDownGo);
                isCanPlayUpAnim = false;
            }
            isCanExecuteClickEvent = false;
        }
        else if (Input.touchCount == 1)
        {
            if (isCanPlayUpAnim)
            {
                scrollView_X_MoveDiatance += Input.touches[0].deltaPosition.x;
                scrollView_Y_MoveDiatance += Input.touches[0].deltaPosition.y;
                if (Mathf.Abs(scrollView_X_MoveDiatance) >= 50 || Mathf.Abs(scrollView_Y_MoveDiatance) >= 50)
                {
                    isCanExecuteClickEvent = false;
                    isCanPlayUpAnim = false;
                    ButtonUpAnim(currentDownGo);
                    scrollView_X_MoveDiatance = 0f;
                    scrollView_Y_MoveDiatance = 0f;
                }
            }
        }
        else
        {
            scrollView_X_MoveDiatance = 0f;
            scrollView_Y_MoveDiatance = 0f;
        }
    }

    /// <summary>
    /// Leaves without writing back, so selection changes are discarded.
    /// </summary>
    private void Close()
    {
        if (isCanExecuteClickEvent == true)
        {
            Close_1();
            isCanExecuteClickEvent = false;
        }
    }
    /// <summary>
    /// Shows the small area's close button again and destroys this UI by its transform name. Ok and
    /// IeMakeBiology also call it.
    /// </summary>
    public void Close_1()
    {
        BioWorkSmallArea2018.Instance.smallAreaUI.CloseButton_BigGo.SetActive(true);
        UIMgr.Instance.DestroyUI(transform.name);
    }

    private void Ok()
    {
        if (isCanExecuteClickEvent == true)
        {
            // The copy is handed back before the UI is destroyed.
            BioWorkSmallArea2018.Instance.ChooseBiologyOkCallBack(currentBiologyWorkSelectedBio2018);
            Close_1();
            isCanExecuteClickEvent = false;
        }
    }

    /// <summary>
    /// A creature still restoring cannot be toggled and shows a hint. Deselecting subtracts one and
    /// the item's Score. Selecting works only while count &lt; canWorkMaxNumber, so with max 3 and
    /// count 3 only a hint appears. The count label is redrawn either way.
    /// </summary>
    private void BiologyItem(Button btn)
    {
        if (isCanExecuteClickEvent == true)
        {
            BioWorkChoBioItemCont chooseItemCont = btn.transform.parent.GetComponent<BioWorkChoBioItemCont>();
            if (chooseItemCont.BiologyState == MyBiologyHomeBioState.Restore)
            {
                WaitOpenHint.Instance.TextHint("恢复中");
            }
            else
            {
                if (chooseItemCont.IsSelected)
                {
                    chooseItemCont.BioWorkChoBioItem2018UI.ChooseImage.GetChild(0).gameObject.SetActive(true);
                    chooseItemCont.BioWorkChoBioItem2018UI.ChooseImage.GetChild(1).gameObject.SetActive(false);
                    chooseItemCont.IsSelected = false;
                    currentBiologyWorkSelectedBio2018.BiologyNumber = currentBiologyWorkSelectedBio2018.BiologyNumber - 1;
                    currentBiologyWorkSelectedBio2018.Score = currentBiologyWorkSelectedBio2018.Score - chooseItemCont.Score;
                    currentBiologyWorkSelectedBio2018.DicSelectedBio.Remove(chooseItemCont.BiologyID);
                }
                else
                {
                    if (currentBiologyWorkSelectedBio2018.BiologyNumber < canWorkMaxNumber)
                    {
                        chooseItemCont.BioWorkChoBioItem2018UI.ChooseImage.GetChild(0).gameObject.SetActive(false);
                        chooseItemCont.BioWorkChoBioItem2018UI.ChooseImage.GetChild(1).gameObject.SetActive(true);
                        chooseItemCont.IsSelected = true;
                        currentBiologyWorkSelectedBio2018.BiologyNumber = currentBiologyWorkSelectedBio2018.BiologyNumber + 1;
                        currentBiologyWorkSelectedBio2018.Score = currentBiologyWorkSelectedBio2018.Score + chooseItemCont.Score;
                        currentBiologyWorkSelectedBio2018.DicSelectedBio.Add(chooseItemCont.BiologyID, chooseItemCont.MyBiologyHome);
                    }
                    else
                    {
                        WaitOpenHint.Instance.TextHint("队伍已满");
                    }
                }
                bioWorkChoBio2018UI.BiologyNumber.text = currentBiologyWorkSelectedBio2018.BiologyNumber + "/" + canWorkMaxNumber;
            }

            isCanExecuteClickEvent = false;
        }
    }

    /// <summary>
    /// The controller sits two levels above the button. When ExpendDiamond returns true, the
    /// purchase is recorded and SurplusTime is set to a tiny positive value. When it returns false,
    /// nothing changes here.
    /// </summary>
    private void ImmediatelyRestore(Button btn)
    {
        if (isCanExecuteClickEvent == true)
        {
            BioWorkChoBioItemCont biologyItemCont = btn.transform.parent.parent.GetComponent<BioWorkChoBioItemCont>();
            if (MyTools.ExpendDiamond(biologyItemCont.DiamondNumber))
            {
                ShowModule.Instance.Buy(GaEventType.GemCost_Recover, 1, biologyItemCont.DiamondNumber);
                biologyItemCont.SurplusTime = 0.001f;
            }
            isCanExecuteClickEvent = false;
        }
    }

    /// <summary>
    /// The button's sibling index is the sort column. CloseSort runs while the flag is still set,
    /// so the panel closes. Choosing the current column again only closes the panel.
    /// gridActiveController.Refresh runs on every call, even when the click was cancelled.
    /// </summary>
    private void Sort(Button btn)
    {
        if (isCanExecuteClickEvent == true)
        {
            int index = btn.transform.GetSiblingIndex();
            CloseSort();
            if (index != lastChooseSortIndex)
            {
                MyTools.AttributeSort(index, listBioAttribute, bioWorkChoBio2018UI.BiologyItemContent, 7, 1);
                RefreshShow(index);
                lastChooseSortIndex = index;
            }
            isCanExecuteClickEvent = false;
        }
        gridActiveController.Refresh();
    }

    /// <summary>
    /// Renumbers ranks by child order. For an attribute sort it shows that attribute's label and
    /// hides the previous one; a score sort (0) keeps the current label. Example: last index 2 and
    /// sort 4 show child 3, hide child 2, and store 3.
    /// </summary>
    private void RefreshShow(int index)
    {
        bioWorkChoBio2018UI.SortTypeText_1.text = MyDictionary.dicLanguageTable[str_ArrFilter_languID[index]][MyData.LanguageID];
        bioWorkChoBio2018UI.SortTypeText_2.text = MyDictionary.dicLanguageTable[str_ArrFilter_languID[index]][MyData.LanguageID];
        for (int i = 0; i < bioWorkChoBio2018UI.BiologyItemContent.childCount; i++)
        {
            BioWorkChoBioItemCont child = bioWorkChoBio2018UI.BiologyItemContent.GetChild(i).GetComponent<BioWorkChoBioItemCont>();
            child.BioWorkChoBioItem2018UI.RankingNumber.text = (i + 1).ToString();
            if (index != 0 && (index - 1) != lastChooseSixAttSortIndex)
            {
                child.BioWorkChoBioItem2018UI.BiologyAttribute.GetChild(index - 1).gameObject.SetActive(true);
                child.BioWorkChoBioItem2018UI.BiologyAttribute.GetChild(lastChooseSixAttSortIndex).gameObject.SetActive(false);
            }
        }
        if (index != 0)
        {
            lastChooseSixAttSortIndex = index - 1;
        }
    }

    /// <summary>
    /// Opening the panel also stops the list from dragging through IsShowOtherWindow.
    /// </summary>
    private void OpenSort()
    {
        if (isCanExecuteClickEvent == true)
        {
            IsShowOtherWindow = true;
            bioWorkChoBio2018UI.SortTypeButtons.gameObject.SetActive(true);
            isCanExecuteClickEvent = false;
        }
    }

    private void CloseSort()
    {
        if (isCanExecuteClickEvent == true)
        {
            IsShowOtherWindow = false;
            bioWorkChoBio2018UI.SortTypeButtons.gameObject.SetActive(false);
            isCanExecuteClickEvent = false;
        }
    }

    private void MakeBiology()
    {
        if (isCanExecuteClickEvent == true)
        {
            // Calls Task_EventTypeSkip with these fixed arguments before the UIs close.
            Task_EventTypeSkip.instance.Skip(6, -1);

            StartCoroutine(IeMakeBiology());
            isCanExecuteClickEvent = false;
        }
    }

    /// <summary>
    /// After waiting one frame it closes this picker, then the small area, then the work manager.
    /// </summary>
    IEnumerator IeMakeBiology()
    {
        yield return null;
        Close_1();
        BioWorkSmallArea2018.Instance.Close_1();
        BiologyWorkMgr2018.Instance.Close_1(false);
    }

    /// <summary>
    /// Presses are ignored while more than one finger is down. Otherwise it records the pressed
    /// object, plays a sound except on GrayBackground, and arms both the click and the
    /// release-visual flags.
    /// </summary>
    private void ButtonDownEvent(GameObject go)
    {
        if (Input.touchCount > 1)
        {
            return;
        }
        currentDownGo = go;
        if (!go.name.Equals("GrayBackground"))
        {
            MusicController.instance.PlayPointMusic(20001);
        }

        ButtonDownAnim(go);
        isCanExecuteClickEvent = true;
        isCanPlayUpAnim = true;
    }

    /// <summary>
    /// Restores the press visual but keeps the click flag, so the onClick that follows can still
    /// run.
    /// </summary>
    private void ButtonUpEvent(GameObject go)
    {
        if (isCanPlayUpAnim)
        {
            ButtonUpAnim(currentDownGo);
            isCanPlayUpAnim = false;
        }
    }

    /// <summary>
    /// Leaving the button both restores the visual and cancels the click, but only if no release
    /// already did so.
    /// </summary>
    private void ButtonExitEvent(GameObject go)
    {
        if (isCanPlayUpAnim)
        {
            ButtonUpAnim(currentDownGo);
            isCanPlayUpAnim = false;
            isCanExecuteClickEvent = false;
        }
    }

    /// <summary>
    /// Assigns rather than adds handlers, so registering the same button again replaces its earlier
    /// handlers.
    /// </summary>
    private void AddDownUpAndExitEvent(Button button)
    {
        EventTriggerListener.Get(button.gameObject).onDown = ButtonDownEvent;
        EventTriggerListener.Get(button.gameObject).onUp = ButtonUpEvent;
        EventTriggerListener.Get(button.gameObject).onExit = ButtonExitEvent;
    }

    /// <summary>
    /// Picks the visual by object name: some names get none, Ok, Accelerate and GoMakeBiology swap
    /// child 0 and 1, Skill shows its hint instead of animating, and anything else plays
    /// ButtonOnclickDown if it has an Animation.
    /// </summary>
    private void ButtonDownAnim(GameObject go)
    {
        if (go.name.Equals("CloseButton") || go.name.Equals("GrayBackground") || go.name.Equals("CloseChooseSortTypeButton") || go.name.Equals("ChooseSortTypeText"))
        {
            return;
        }
        if (go.name.Equals("OkButton") || go.name.Equals("AccelerateButton") || go.name.Equals("GoMakeBiologyButton"))
        {
            go.transform.GetChild(0).gameObject.SetActive(false);
            go.transform.GetChild(1).gameObject.SetActive(true);
        }
        if (go.name.Equals("Skill"))
        {
            HintInformationShow(go);
            return;
        }
        Animation animation = go.transform.GetComponent<Animation>();
        if (animation != null)
        {
            animation.Play("ButtonOnclickDown");
        }
    }

    private void ButtonUpAnim(GameObject go)
    {
        // currentDownGo is null before the first press, and Update can pass it here.
        if (go == null)
        {
            return;
        }
        if (go.name.Equals("CloseButton") || go.name.Equals("GrayBackground") || go.name.Equals("CloseChooseSortTypeButton") || go.name.Equals("ChooseSortTypeText"))
        {
            return;
        }
        if (go.name.Equals("OkButton") || go.name.Equals("AccelerateButton") || go.name.Equals("GoMakeBiologyButton"))
        {
            go.transform.GetChild(0).gameObject.SetActive(true);
            go.transform.GetChild(1).gameObject.SetActive(false);
        }
        if (go.name.Equals("Skill"))
        {
            HintInformationHide();
            return;
        }
        Animation animation = go.transform.GetComponent<Animation>();
        if (animation != null)
        {
            animation.Play("ButtonOnclickUp");
        }
    }

    /// <summary>
    /// Looks for the item controller two levels above the Skill object and shows the hint only when
    /// that creature's skill is usable.
    /// </summary>
    private void HintInformationShow(GameObject go)
    {
        switch (go.name)
        {
            case "Skill":
                if (go.transform.parent.parent != null)
                {
                    BioWorkChoBioItemCont item = go.transform.parent.parent.GetComponent<BioWorkChoBioItemCont>();
                    if (item != null)
                    {
                        if (item.isCanUseSkill)
                        {
                            AllInformationPrompt2018.Instance.HintInformationShow(go.transform, MyDictionary.dicLanguageTable[item.skill.SkillNameLangID][MyData.LanguageID], MyDictionary.dicLanguageTable[item.skill.SkillShortDescribeLangID][MyData.LanguageID], 70, 100, -100, 1.25f);
                        }
                    }
                }
                break;
        }
    }

    private void HintInformationHide()
    {
        AllInformationPrompt2018.Instance.HintInformationHide();
    }

    public void Failure()
    {
    }

    public void FiniSh(BaseUI ui)
    {
    }
}
