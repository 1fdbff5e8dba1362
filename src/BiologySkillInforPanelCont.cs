/*
 * Builds a skill browser panel. On wake it groups every skill in the global skill table by
 * AppearCondition and takes button items from the pool into a scrolling list: one overview entry,
 * one expandable entry per category, and one child entry per skill. It then selects the overview
 * entry. Each click passes through OnClickBtn to Show, which finds the item controller and resets
 * the items recorded in lastChoTypeBtn and lastChoSkillBtn. Show then shows the rules text, shows
 * one skill, or expands or collapses a category. The list layout is then rebuilt over two frames
 * to decide whether scrolling is needed.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Anima2D;
using System;

public class BiologySkillInforPanelCont : ButtonOnClickAnimBase
{
    public BiologySkillInforPanelUI ui;

    public BioSkillBtnItemCont lastChoTypeBtn;
    public BioSkillBtnItemCont lastChoSkillBtn;
    
    /// <summary>
    /// Holds the skills keyed by their AppearCondition string. ShowInit reads the lists back
    /// through each category enum's ToString, so each of the four category names must occur as some
    /// skill's AppearCondition, or the lookup throws KeyNotFoundException.
    /// </summary>
    Dictionary<string, List<MyBiologySkill>> dicTypeSkill = new Dictionary<string, List<MyBiologySkill>>();
    string SkillRule;

    /// <summary>
    /// The order here is the order in which category entries appear in the list, below the overview
    /// entry.
    /// </summary>
    BioSkillBtnItemType[] allType = new BioSkillBtnItemType[] {
        BioSkillBtnItemType.animal, BioSkillBtnItemType.plant, BioSkillBtnItemType.toy, BioSkillBtnItemType.machine
    };

    void Awake()
    {
        ui = new BiologySkillInforPanelUI(transform);

        // The language text marks line breaks as [n] and full-width spaces as [s]; both are
        // replaced before display.
        ui.SkillRule.text = MyDictionary.dicLanguageTable["skill_help"][MyData.LanguageID].Replace("[n]", "\n").Replace("[s]", "　");

        // ShowInit needs the UI wrapper already built, because it parents pooled items under
        // ui.BioSkillBtnContent and ends by selecting the overview entry.
        AddButtonEvent();
        ShowInit();

        ui.BiologySkillInforAnim.Play("UIOpenAnimation");
    }

    void AddButtonEvent()
    {
        ui.CloseButton_Big.onClick.AddListener(Close);
        AddDownUpAndExitEvent(ui.CloseButton_Big);

        ui.CloseButton_Small.onClick.AddListener(Close);
        AddDownUpAndExitEvent(ui.CloseButton_Small);
    }

    void ShowInit()
    {
        // Grouping keeps the table's enumeration order within each category, and the child buttons
        // created below follow that order.
        foreach (MyBiologySkill mySkill in MyDictionary.dicMyBiologySkill.Values)
        {
            if (!dicTypeSkill.ContainsKey(mySkill.AppearCondition))
            {
                List<MyBiologySkill> mySkills = new List<MyBiologySkill>();
                dicTypeSkill.Add(mySkill.AppearCondition, mySkills);
            }
            dicTypeSkill[mySkill.AppearCondition].Add(mySkill);
        }

        // The overview entry has no child skills and no skill of its own, so it is initialised
        // with a count of 0 and null.
        Transform accesss = MyPoolManager.instance.GetGameObj("BioSkillBtnItem_1", ui.BioSkillBtnContent).transform;
        BioSkillBtnItemCont itemCont = accesss.gameObject.AddComponent<BioSkillBtnItemCont>();
        itemCont.Init(BioSkillBtnItemType.access, 0, null);
        itemCont.ui_1.skillButton.onClick.AddListener(() => { OnClickBtn(itemCont.ui_1.skillButton); });
        AddDownUpAndExitEvent(itemCont.ui_1.skillButton);

        for (int i = 0; i < allType.Length; i++)
        {
            Transform typeT = MyPoolManager.instance.GetGameObj("BioSkillBtnItem_1", ui.BioSkillBtnContent).transform;
            BioSkillBtnItemCont typeCont = typeT.gameObject.AddComponent<BioSkillBtnItemCont>();
            // childBtnNum receives the category's skill count, and Show later uses it to size the
            // expanded entry.
            typeCont.Init(allType[i], dicTypeSkill[allType[i].ToString()].Count, null);
            // typeCont is declared inside the loop body, so each listener captures its own item
            // rather than the last one created.
            typeCont.ui_1.skillButton.onClick.AddListener(() => { OnClickBtn(typeCont.ui_1.skillButton); });
            AddDownUpAndExitEvent(typeCont.ui_1.skillButton);

            for (int j = 0; j < dicTypeSkill[allType[i].ToString()].Count; j++)
            {
                // Skill items are parented to the category's OtherButtonCont, so they are hidden
                // and shown with that container when the category collapses or expands.
                Transform skills = MyPoolManager.instance.
                    GetGameObj("BioSkillBtnItem_2", typeCont.ui_1.otherButtonContGo.transform).transform;
                BioSkillBtnItemCont skillCont = skills.gameObject.AddComponent<BioSkillBtnItemCont>();
                skillCont.Init(BioSkillBtnItemType.skill, 0, dicTypeSkill[allType[i].ToString()][j]);
                skillCont.ui_2.skillButton.onClick.AddListener(() => { OnClickBtn(skillCont.ui_2.skillButton); });
                AddDownUpAndExitEvent(skillCont.ui_2.skillButton);
            }
        }

        // The click gate is opened here so that the selection of the overview entry below passes
        // OnClickBtn; that call closes the gate again.
        isCanExecuteClickEvent = true;

        OnClickBtn(itemCont.ui_1.skillButton);
    }

    void Show(Button btn)
    {
        // The Button may sit on a child of the item (overview and category entries keep it on
        // SkillButton) or on the item itself (skill entries), so the search climbs up to three
        // parents. If none of them carries the controller, cont stays null and reading cont.type
        // throws.
        Transform choTrans = btn.transform;
        BioSkillBtnItemCont cont = choTrans.GetComponent<BioSkillBtnItemCont>();
        for (int i = 0; i < 3; i++)
        {
            if (cont == null)
            {
                cont = choTrans.parent.GetComponent<BioSkillBtnItemCont>();
                choTrans = choTrans.parent;
            }
        }

        // Deselecting shows child 0 and hides child 1 of the previous button. Skill and category
        // selections are tracked separately, so picking a skill leaves its category highlighted.
        if (lastChoSkillBtn != null && cont.type == BioSkillBtnItemType.skill)
        {
            lastChoSkillBtn.ui_2.btnChildGo[0].SetActive(true);
            lastChoSkillBtn.ui_2.btnChildGo[1].SetActive(false);
        }

        if (lastChoTypeBtn != null && cont.type != BioSkillBtnItemType.skill)
        {
            lastChoTypeBtn.ui_1.btnChildGo[0].SetActive(true);
            lastChoTypeBtn.ui_1.btnChildGo[1].SetActive(false);

            // Only a real category shrinks back to the 69-unit row height. When the clicked entry
            // is the same open category, this step collapses it first, and the else branch below
            // then only clears isOpen. A second click therefore closes the category while leaving
            // it highlighted.
            if (lastChoTypeBtn.type != BioSkillBtnItemType.access && lastChoTypeBtn.type != BioSkillBtnItemType.skill)
            {
                lastChoTypeBtn.ui_1.bgGo.SetActive(false);
                lastChoTypeBtn.ui_1.otherButtonContGo.SetActive(false);
                lastChoTypeBtn.ui_1.itemRect.sizeDelta = new Vector2(lastChoTypeBtn.ui_1.itemRect.sizeDelta.x, 69);
            }
        }
        
        if (cont.type == BioSkillBtnItemType.access)
        {
            if (lastChoTypeBtn != null)
            {
                lastChoTypeBtn.isOpen = false;
            }

            cont.ui_1.btnChildGo[0].SetActive(false);
            cont.ui_1.btnChildGo[1].SetActive(true);

            // RightImfor_1 holds the rules text set in Awake, and RightImfor_2 holds the
            // single-skill view.
            ui.RightImfor_1.SetActive(true);
            ui.RightImfor_2.SetActive(false);

            lastChoTypeBtn = cont;
        }
        else if (cont.type == BioSkillBtnItemType.skill)
        {
            cont.ui_2.btnChildGo[0].SetActive(false);
            cont.ui_2.btnChildGo[1].SetActive(true);

            if (ui.RightImfor_1.activeSelf)
            {
                ui.RightImfor_1.SetActive(false);
            }

            if (!ui.RightImfor_2.activeSelf)
            {
                ui.RightImfor_2.SetActive(true);
            }

            // The skill's name and long description come from the language table for the current
            // LanguageID, and the picture comes from the pool by SkillPicID.
            ui.SkillName.text = MyDictionary.dicLanguageTable[cont.bioSkill.SkillNameLangID][MyData.LanguageID];
            ui.SkillDescribe.text = MyDictionary.dicLanguageTable[cont.bioSkill.SkillLongDescribeLangID][MyData.LanguageID];
            ui.SkillPic.sprite = MyPoolManager.instance.GetSprite(cont.bioSkill.SkillPicID);

            lastChoSkillBtn = cont;
        }
        else
        {
            if (lastChoTypeBtn != null && lastChoTypeBtn != cont)
            {
                lastChoTypeBtn.isOpen = false;
            }

            cont.ui_1.btnChildGo[0].SetActive(false);
            cont.ui_1.btnChildGo[1].SetActive(true);

            // The expanded height is a 69-unit header plus 62 per skill, with the width fixed at
            // 241. For example, 3 skills give 69 + 3 × 62 = 255.
            if (!cont.isOpen)
            {
                cont.ui_1.bgGo.SetActive(true);
                cont.ui_1.otherButtonContGo.SetActive(true);
                cont.ui_1.itemRect.sizeDelta = new Vector2(241, 69 + 62 * cont.childBtnNum);
                cont.isOpen = true;

                // lastChoTypeBtn changes only when a category opens. After a close it still points
                // at this entry, so the next click elsewhere deselects it.
                lastChoTypeBtn = cont;
            }
            else
            {
                cont.isOpen = false;
            }
        }

        // Layout is applied at once, and the size fitter is switched off; IeScrollCont switches it
        // back on one frame later.
        ui.layoutGroup.SetLayoutVertical();
        ui.layoutGroup.SetLayoutHorizontal();

        ui.sizeFitter.enabled = false;
        StartCoroutine(IeScrollCont());
    }

    IEnumerator IeScrollCont()
    {
        // Waits one frame so that the activations and size changes made in Show are in place
        // before the content is measured.
        yield return null;
        ui.sizeFitter.enabled = true;
        LayoutRebuilder.ForceRebuildLayoutImmediate(ui.BioSkillBtnContentRect);

        // Dragging is allowed only when the rebuilt list is taller than 750 units; at or below
        // that height the list stays fixed.
        if (ui.BioSkillBtnContentRect.sizeDelta.y > 750)
        {
            ui.LeftItemButtonScroll.is_Drag = true;
        }
        else
        {
            ui.LeftItemButtonScroll.is_Drag = false;
        }
    }

    void Close()
    {
        // Shares the click gate with OnClickBtn, so a close is ignored while the gate is shut.
        // Both home managers, where present, are told that no other window is showing before the
        // panel destroys itself.
        if (isCanExecuteClickEvent == true)
        {
            if (ProductionBiologyMgr2018.Instance != null)
            {
                ProductionBiologyMgr2018.Instance.IsShowOtherWindow = false;
            }

            if (BiologyHomeMgr2018.Instance != null)
            {
                BiologyHomeMgr2018.Instance.IsShowOtherWindow = false;
            }
            
            Destroy(gameObject);
            isCanExecuteClickEvent = false;
        }
    }

    /// <summary>
    /// Every list button goes through here. The gate lets one click through to Show and then shuts,
    /// so further clicks are dropped until the flag is set true again.
    /// </summary>
    void OnClickBtn(Button btn)
    {
        if (isCanExecuteClickEvent == true)
        {
            Show(btn);
            isCanExecuteClickEvent = false;
        }
    }

    /// <summary>
    /// Plays the press clip on any button that carries an Animation component; a null object or a
    /// missing component skips it.
    /// </summary>
    protected override void ButtonDownAnim(GameObject go)
    {
        if (go == null)
        {
            return;
        }

        Animation downAnimation = go.transform.GetComponent<Animation>();
        if (downAnimation != null)
        {
            downAnimation.Play("ButtonOnclickDown");
        }
    }

    /// <summary>
    /// Release counterpart of ButtonDownAnim, with the same handling of null objects and missing
    /// components.
    /// </summary>
    protected override void ButtonUpAnim(GameObject go)
    {
        if (go == null)
        {
            return;
        }

        Animation downAnimation = go.transform.GetComponent<Animation>();
        if (downAnimation != null)
        {
            downAnimation.Play("ButtonOnclickUp");
        }
    }
}

/// <summary>
/// Per-entry controller added at runtime to each pooled list item. It records the entry's kind, its
/// skill count or its skill, and whether a category is expanded.
/// </summary>
public class BioSkillBtnItemCont : MonoBehaviour
{
    public BioSkillBtnItemType type;
    public int childBtnNum;
    public MyBiologySkill bioSkill;
    public int skillID;
    public bool isOpen;

    public BioSkillBtnItem_1_UI ui_1;
    public BioSkillBtnItem_2_UI ui_2;

    /// <summary>
    /// Skill entries use the flat item-2 layout and are renamed to their skill ID. Every other kind
    /// uses the item-1 layout, is renamed to its enum name and gets its label from a fixed language
    /// key. Both state labels receive the same text.
    /// </summary>
    public void Init(BioSkillBtnItemType _type, int _childBtnNum, MyBiologySkill _bioSkill)
    {
        type = _type;
        childBtnNum = _childBtnNum;
        bioSkill = _bioSkill;

        if (type == BioSkillBtnItemType.skill)
        {
            ui_2 = new BioSkillBtnItem_2_UI(transform);
            transform.name = bioSkill.SkillID.ToString();

            for (int i = 0; i < 2; i++)
            {
                ui_2.btnText[i].text = MyDictionary.dicLanguageTable[bioSkill.SkillNameLangID][MyData.LanguageID];
            }
        }
        else
        {
            ui_1 = new BioSkillBtnItem_1_UI(transform);
            transform.name = _type.ToString();

            for (int i = 0; i < 2; i++)
            {
                switch (_type)
                {
                    case BioSkillBtnItemType.access:
                        ui_1.btnText[i].text = MyDictionary.dicLanguageTable["BiologySkill_li_1"][MyData.LanguageID];
                        break;
                    case BioSkillBtnItemType.animal:
                        ui_1.btnText[i].text = MyDictionary.dicLanguageTable["BiologySkill_li_2"][MyData.LanguageID];
                        break;
                    case BioSkillBtnItemType.plant:
                        ui_1.btnText[i].text = MyDictionary.dicLanguageTable["BiologySkill_li_3"][MyData.LanguageID];
                        break;
                    case BioSkillBtnItemType.toy:
                        ui_1.btnText[i].text = MyDictionary.dicLanguageTable["BiologySkill_li_4"][MyData.LanguageID];
                        break;
                    case BioSkillBtnItemType.machine:
                        ui_1.btnText[i].text = MyDictionary.dicLanguageTable["BiologySkill_li_5"][MyData.LanguageID];
                        break;
                }
            }

            // The background grows by 62 per skill on top of a base of 37 for machine and 60 for
            // the other kinds. For example, 2 skills give 161 or 184. With no skills, the
            // background keeps its prefab size.
            if (_childBtnNum > 0)
            {
                if (type == BioSkillBtnItemType.machine)
                {
                    ui_1.bgRect.sizeDelta = new Vector2(217, 37 + 62 * _childBtnNum);
                }
                else
                {
                    ui_1.bgRect.sizeDelta = new Vector2(217, 60 + 62 * _childBtnNum);
                }
            }
        }
    }

    private void OnEnable()
    {
        // Each time a skill entry becomes active, its scale is forced back to one.
        if (type == BioSkillBtnItemType.skill)
        {
            transform.localScale = Vector3.one;
        }
    }
}

/// <summary>
/// Resolves the panel's parts by fixed child paths. If a path is missing, Find returns null and the
/// GetComponent call that follows throws.
/// </summary>
public class BiologySkillInforPanelUI
{
    public Transform BiologySkillInfor;
    public Animation BiologySkillInforAnim;
    public Button CloseButton_Big;
    public Button CloseButton_Small;
    public GameObject RightImfor_1;
    public Text SkillRule;
    public GameObject RightImfor_2;
    public Text SkillName;
    public Text SkillDescribe;
    public Image SkillPic;
    public MyScrollViewNew LeftItemButtonScroll;
    public Transform BioSkillBtnContent;
    public RectTransform BioSkillBtnContentRect;
    public VerticalLayoutGroup layoutGroup;
    public ContentSizeFitter sizeFitter;

    public BiologySkillInforPanelUI(Transform trans)
    {
        BiologySkillInfor = trans.Find("BiologySkillInfor");
        BiologySkillInforAnim = BiologySkillInfor.GetComponent<Animation>();
        CloseButton_Big = trans.Find("GrayBackground").GetComponent<Button>();
        CloseButton_Small = BiologySkillInfor.Find("CloseButton").GetComponent<Button>();
        RightImfor_1 = BiologySkillInfor.Find("RightImfor_1").gameObject;
        SkillRule = BiologySkillInfor.Find("RightImfor_1/SkillRule").GetComponent<Text>();
        RightImfor_2 = BiologySkillInfor.Find("RightImfor_2").gameObject;
        SkillName = BiologySkillInfor.Find("RightImfor_2/SkillName").GetComponent<Text>();
        SkillDescribe = BiologySkillInfor.Find("RightImfor_2/SkillDescribe").GetComponent<Text>();
        SkillPic = BiologySkillInfor.Find("RightImfor_2/SkillPic").GetComponent<Image>();
        LeftItemButtonScroll = BiologySkillInfor.Find("LeftItemButtonScroll").GetComponent<MyScrollViewNew>();
        BioSkillBtnContent = BiologySkillInfor.Find("LeftItemButtonScroll/Viewport/BioSkillBtnContent");
        BioSkillBtnContentRect = BioSkillBtnContent.GetComponent<RectTransform>();
        layoutGroup = BioSkillBtnContent.GetComponent<VerticalLayoutGroup>();
        sizeFitter = BioSkillBtnContent.GetComponent<ContentSizeFitter>();
        // Also sets the panel title from the language table.
        LanguageInit();
    }

    void LanguageInit()
    {
        BiologySkillInfor.Find("BiologySkillInforTitle")
            .GetComponent<Text>()
            .text = MyDictionary.dicLanguageTable["BiologySkillInforTitle"][MyData.LanguageID];
    }
}

public class BioSkillBtnItem_1_UI
{
    public RectTransform itemRect;
    public GameObject bgGo;
    public RectTransform bgRect;
    public Button skillButton;
    public GameObject[] btnChildGo;
    public Text[] btnText;
    public GameObject otherButtonContGo;

    /// <summary>
    /// The button's first two children are its two state visuals, and each has a Text as its first
    /// child.
    /// </summary>
    public BioSkillBtnItem_1_UI(Transform trans)
    {
        itemRect = trans.GetComponent<RectTransform>();
        bgGo = trans.Find("Bg").gameObject;
        bgRect = bgGo.transform.GetComponent<RectTransform>();
        skillButton = trans.Find("SkillButton").GetComponent<Button>();

        btnText = new Text[2];
        btnChildGo = new GameObject[2];

        for (int i = 0; i < 2; i++)
        {
            btnChildGo[i] = skillButton.transform.GetChild(i).gameObject;
            btnText[i] = skillButton.transform.GetChild(i).GetChild(0).GetComponent<Text>();
        }
        otherButtonContGo = trans.Find("OtherButtonCont").gameObject;
    }
}

public class BioSkillBtnItem_2_UI
{
    public Button skillButton;
    public GameObject[] btnChildGo;
    public Text[] btnText;
    
    /// <summary>
    /// Uses the same two-state layout as the item-1 wrapper, but reads it straight from the item
    /// transform, which carries the Button itself.
    /// </summary>
    public BioSkillBtnItem_2_UI(Transform trans)
    {
        skillButton = trans.GetComponent<Button>();

        btnText = new Text[2];
        btnChildGo = new GameObject[2];

        for (int i = 0; i < 2; i++)
        {
            btnChildGo[i] = trans.GetChild(i).gameObject;
            btnText[i] = trans.GetChild(i).GetChild(0).GetComponent<Text>();
        }
    }
}
