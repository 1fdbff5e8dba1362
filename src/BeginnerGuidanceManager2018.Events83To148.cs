using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Events 83-130 and 147-148. A step whose screen reports its button (OnClickButton(N)) lifts that
/// button and points at it; a step no screen reports is a talk ended by the tap button
/// (OnClickButton(0)). Recording and starting the next step is EndLastStartNext's job.
/// </summary>
public partial class BeginnerGuidanceManager2018 : MonoBehaviour
{
    #region Shared shapes

    /// <summary>
    /// Named form of the mask: bT = click hint, bL = tap button, bR = box collider, bO = background;
    /// isCollBtnActive turns hint and tap button on. t is long so int-first calls keep the int overload.
    /// </summary>
    private void BeginnerTransShow(long t = 0, bool bT = false, bool bL = false, bool bR = true, bool bO = true, bool isCollBtnActive = false)
    {
        BeginnerTransShow((int)t, bT || isCollBtnActive, bL || isCollBtnActive, bR, bO);
    }

    private void Talk(bool left, Vector3 pos)
    {
        Transform x = left ? beginnerUI.X_Left : beginnerUI.X_Right;
        x.gameObject.SetActive(true);
        x.localPosition = pos;
        (left ? beginnerUI.X_LeftTalkText : beginnerUI.X_RightTalkText).text = GetOneUITalk();
        UINpcShow(targetBeginnerID, left ? beginnerUI.X_LeftNpcPoint : beginnerUI.X_RightNpcPoint);
    }

    /// <summary>
    /// Waits for the panel, then talks. tap: mask with the tap button; otherwise nothing is blocked and
    /// the panel's own button ends the step.
    /// </summary>
    private IEnumerator IeTalk(Func<bool> ready, bool left, Vector3 pos, bool tap = true)
    {
        yield return new WaitForSeconds(0.1f);
        while (!ready()) { yield return null; }
        BeginnerTransShow(0, tap, tap, tap, tap);
        Talk(left, pos);
    }

    /// <summary>
    /// Moves a UI button above the mask; StepEnd puts it back.
    /// </summary>
    private void Lift(Transform t)
    {
        currentTransform = t;
        currentTransformParent = t.parent;
        currentTransformIndex = t.GetSiblingIndex();
        t.SetParent(beginnerUI.OtherButtonParent);
    }

    private void Point(Transform hand, Transform target, Vector3 offset)
    {
        hand.gameObject.SetActive(true);
        hand.position = target.position;
        hand.localPosition = new Vector3(hand.localPosition.x, hand.localPosition.y, 0f) + offset;
    }

    private void StepEnd()
    {
        BeginnerUIChildHint();
        BeginnerTransHide();
        UINpcHint();
        if (currentTransform != null)
        {
            currentTransform.SetParent(currentTransformParent);
            currentTransform.SetSiblingIndex(currentTransformIndex);
            currentTransform = null;
        }
    }

    /// <summary>
    /// Ie_Event82 for shop item `index`: the shop lists the guided buildings (12, 82, 103, 107, 111,
    /// 117, 124, 128 = items 0..7) and shelves in unlock order.
    /// </summary>
    private IEnumerator IeShopItem(int index)
    {
        BeginnerTransShow(1);
        MyShoppingActivity2018.instance.isShowOtherWindow = true;
        while (MyShoppingActivity2018.instance.trans_CommodityItemContent.childCount <= index) { yield return null; }
        for (int i = 0; i < (isStartGame ? 7 : 3); i++) { yield return null; }
        if (!isOpenShop)
        {
            isOpenShop = true;
            Lift(MyShoppingActivity2018.instance.trans_CommodityItemContent.GetChild(index).Find("ShopItem"));
            yield return null;
            Point(beginnerUI.Hand_Top, currentTransform.Find("BuyAgainExpendButton"), new Vector3(80f, 30f, 0f));
            Talk(false, beginnerUI.Hand_Top.localPosition + new Vector3(455f, 210f, 0f));
        }
    }

    /// <summary>
    /// IeShopItem for an item past the shown part of the list: the list is moved by whole columns to
    /// bring it first and the shown part refreshed, as Ie_Event148 moves the list to its items.
    /// </summary>
    private IEnumerator IeShopItemInView(int index)
    {
        Transform content = MyShoppingActivity2018.instance.trans_CommodityItemContent;
        GridLayoutGroup grid = content.GetComponent<GridLayoutGroup>();
        content.localPosition = new Vector3(-(index / grid.constraintCount) * (grid.cellSize.x + grid.spacing.x), 0f, 0f);
        MyShoppingActivity2018.instance.gridActiveController.Refresh();
        return IeShopItem(index);
    }

    /// <summary>
    /// Like Event43: a main-interface button lifted, the left hand on it.
    /// </summary>
    private IEnumerator IeMainButton(Button button)
    {
        BeginnerTransShow(1, false, false, true, true);
        yield return new WaitForSeconds(0.04f);
        Lift(button.transform);
        Point(beginnerUI.Hand_Left, currentTransform, new Vector3(-50f, -60f, 0f));
        Talk(true, beginnerUI.Hand_Left.localPosition + new Vector3(-500f, 200f, 0f));
    }

    /// <summary>
    /// Once ready, lifts the target above the mask with the right hand on it (as 40 does), talking on the left.
    /// </summary>
    private IEnumerator IeLiftPoint(Func<bool> ready, Func<Transform> target)
    {
        BeginnerTransShow(1);
        yield return new WaitForSeconds(0.1f);
        while (!ready()) { yield return null; }
        Lift(target());
        Point(beginnerUI.Hand_Right, currentTransform, new Vector3(60f, -20f, 0f));
        Talk(true, new Vector3(-500f, 90f, 0f));
    }

    private void TalkNow() { StartCoroutine(IeTalk(() => true, true, new Vector3(-459f, -306f, 0f))); }
    private void TargetTaskTalk() { StartCoroutine(IeTalk(() => TargetTaskMgr2018.instance != null, true, new Vector3(-516f, -65f, 0f))); }
    #endregion

    // 83: talk at the bought building (camera from the table); tap ends it.
    private IEnumerator IeEvent83_Start() { ChangeCamera(targetBeginnerID); return IeTalk(() => true, true, new Vector3(-459f, -306f, 0f)); }
    void Event83_End() { StepEnd(); }
    // 84: hand on the task board; MySceneInputController.MainTask ends it.
    void Event84_Start() { Event71_Start(); }
    void Event84_End() { Event71_End(); }
    // 85: hand on the task commit button; SystemTaskMgr reward claim ends it.
    void Event85_Start() { Event72_Start(); }
    void Event85_End() { Event72_End(); }
    // 86: once the reward is taken (SystemTaskMgr), hand on the skip button; OnCkickSkipBtn ends it.
    void Event86_Start() { }
    void StartBeginner_Event86() { BeginnerTransShow(); StartCoroutine(IeEvent68_Start()); }
    void Event86_End() { Event68_End(); }
    // 87: hand on the production building; MySceneInputController.OpenProductionBiology ends it.
    void Event87_Start() { Event37_Start(); }
    void Event87_End() { Event37_End(); }
    // 88-91: a second creature made as in 38-41 (87 skips to 90/91 as 37 does to 40/41): choose it,
    // make it (the panel reports 89 when the chosen creature is shown), speed it up, collect it.
    void Event88_Start() { Event38_Start(); }
    void Event88_End() { Event38_End(); }
    void Event89_Start() { BeginnerTransShow(1, false, false, true, true); }
    void StartBeginner_Event89() { StartCoroutine(IeEvent39_Start()); }
    void Event89_End() { Event39_End(); }
    void Event90_Start() { Event40_Start(); }
    void Event90_End() { Event40_End(); }
    void Event91_Start() { Event41_Start(); }
    void Event91_End() { Event41_End(); }
    // 92: level-up talk.
    void Event92_Start() { StartCoroutine(Ie_Event11()); }
    void Event92_End() { Event11_End(); }
    // 93, 105, 109: the first shelf of the material shelf 2, 3, 4 list (as 27 does for list 1);
    // MyShopping2018MaterialShelf_2/_3/_4 end them.
    void Event93_Start() { Event12_Start(); }
    void StartBeginner_Event93() { StartBeginner_Event12(); }
    void Event93_End() { Event12_End(); }
    // 94: notice panel; tap ends it.
    void Event94_Start()
    {
        MyPoolManager.instance.GetGameObj("BeginnerEvent_94", ui_Prompt).AddComponent<BeginnerEvent_94Cont>();
        BeginnerTransShow(0, true, true, true, true);
    }
    void Event94_End() { BeginnerTransHide(); BeginnerEvent_94Cont.instance.Close(); }
    void Event95_Start() { StartCoroutine(Ie_Event11()); }
    void Event95_End() { Event11_End(); }
    // 96: shop extension; MyShopping2018Extend.OnClickBuyExtend ends it.
    void Event96_Start() { Event12_Start(); }
    void StartBeginner_Event96() { StartCoroutine(IeShopItem(0)); }
    void Event96_End() { Event12_End(); }
    // 97: after the extension, a talk the tap ends (resumed only at game start, as 77).
    void Event97_Start() { TalkNow(); }
    void Event97_End() { StepEnd(); }
    void Event98_Start() { TalkNow(); }
    void Event98_End() { StepEnd(); }
    // 99: hand on the target-task button; MainInterfaceNew.TargetTaskButton ends it.
    void Event99_Start() { StartCoroutine(IeMainButton(MainInterfaceNew.Instance.dailyTaskButton)); }
    void Event99_End() { StepEnd(); }
    // 100-101: talks in the target-task window; tap ends them.
    void Event100_Start() { TargetTaskTalk(); }
    void Event100_End() { StepEnd(); }
    void Event101_Start() { TargetTaskTalk(); }
    void Event101_End() { StepEnd(); }
    void Event102_Start() { StartCoroutine(Ie_Event11()); }
    void Event102_End() { Event11_End(); }
    // 103, 107, 111, 117, 124, 128: shop buildings 2..7; MyShopping2018Build ends them.
    void Event103_Start() { Event12_Start(); }
    void StartBeginner_Event103() { StartCoroutine(IeShopItem(2)); }
    void Event103_End() { Event12_End(); }
    void Event104_Start() { StartCoroutine(Ie_Event11()); }
    void Event104_End() { Event11_End(); }
    void Event105_Start() { Event12_Start(); }
    void StartBeginner_Event105() { StartBeginner_Event12(); }
    void Event105_End() { Event12_End(); }
    void Event106_Start() { StartCoroutine(Ie_Event11()); }
    void Event106_End() { Event11_End(); }
    void Event107_Start() { Event12_Start(); }
    void StartBeginner_Event107() { StartCoroutine(IeShopItem(3)); }
    void Event107_End() { Event12_End(); }
    void Event108_Start() { StartCoroutine(Ie_Event11()); }
    void Event108_End() { Event11_End(); }
    void Event109_Start() { Event12_Start(); }
    void StartBeginner_Event109() { StartBeginner_Event12(); }
    void Event109_End() { Event12_End(); }
    void Event110_Start() { StartCoroutine(Ie_Event11()); }
    void Event110_End() { Event11_End(); }
    void Event111_Start() { Event12_Start(); }
    void StartBeginner_Event111() { StartCoroutine(IeShopItem(4)); }
    void Event111_End() { Event12_End(); }
    void Event112_Start() { StartCoroutine(Ie_Event11()); }
    void Event112_End() { Event11_End(); }
    // 113: hand on the work button; MainInterfaceNew.GoWork ends it.
    void Event113_Start() { StartCoroutine(IeMainButton(MainInterfaceNew.Instance.workButton)); }
    void Event113_End() { StepEnd(); }
    // 114: hand on the first work area of the map; BioWorkAreaBtnCont.ButtonClick ends it.
    void Event114_Start()
    {
        StartCoroutine(IeLiftPoint(() => BiologyWorkMgr2018.Instance != null && BiologyWorkMgr2018.Instance.biologyWork2018UI.BiologyWorkMapContent.childCount > 0,
            () => BiologyWorkMgr2018.Instance.biologyWork2018UI.BiologyWorkMapContent.GetChild(0)));
    }
    void Event114_End() { StepEnd(); }
    // 115: once the area's window is up, hand on its first creature slot; BioWorkSmallArea2018.ChooseBiologyItem ends it.
    void Event115_Start()
    {
        StartCoroutine(IeLiftPoint(() => BiologyWorkMgr2018.Instance.biologyWork2018UI.SmallArea.gameObject.activeSelf && !BiologyWorkMgr2018.Instance.biologyWork2018UI.SmallAreaAnim.isPlaying,
            () => BiologyWorkMgr2018.Instance.biologyWork2018UI.SmallAreaUI.WorkBiologyItemContent.GetChild(0)));
    }
    void Event115_End() { StepEnd(); }
    // 116, 118, 123, 125, 127, 129: level-up talks (as 11, 26, 42...): the level-up panel's OK ends them
    // (PlayerUp_UnLock: OnClickButton(0)) and opens the level's shop tab (PlayerUpUnlockJump) for the next.
    void Event116_Start() { StartCoroutine(Ie_Event11()); }
    void Event116_End() { Event11_End(); }
    void Event117_Start() { Event12_Start(); }
    void StartBeginner_Event117() { StartCoroutine(IeShopItemInView(5)); }
    void Event117_End() { Event12_End(); }
    void Event118_Start() { StartCoroutine(Ie_Event11()); }
    void Event118_End() { Event11_End(); }
    // 119: buy-egg button (MainInterfaceNew.GoBuyEgg); 120: third egg pool (BuyEggNew);
    // 121: ticket buy (MyFindEggAllEggPoolControler). Events 168/169 reuse these coroutines.
    void Event119_Start() { Event43_Start(); }
    void Event119_End() { Event43_End(); }
    void Event120_Start() { Event168_Start(); }
    private IEnumerator IeEvent120_Start() { return IeEvent168_Start(); }
    void Event120_End() { Event168_End(); }
    void Event121_Start() { Event169_Start(); }
    private IEnumerator IeEvent121_Start() { return IeEvent169_Start(); }
    void Event121_End() { Event169_End(); }
    // 122: when MyOpenEgg2018 shows what the egg gave, a talk; tap ends it.
    void Event122_Start() { }
    void StartBeginner_Event122() { BeginnerTransShow(0, true, true, true, true); Talk(true, new Vector3(-540f, -165f, 0f)); }
    void Event122_End() { StepEnd(); }
    void Event123_Start() { StartCoroutine(Ie_Event11()); }
    void Event123_End() { Event11_End(); }
    void Event124_Start() { Event12_Start(); }
    void StartBeginner_Event124() { StartCoroutine(IeShopItemInView(6)); }
    void Event124_End() { Event12_End(); }
    void Event125_Start() { StartCoroutine(Ie_Event11()); }
    void Event125_End() { Event11_End(); }
    // 126, 130: the first shelf of the material shelf 1, 2 list (as 27, 93); MyShopping2018MaterialShelf_1/_2 end them.
    void Event126_Start() { Event12_Start(); }
    void StartBeginner_Event126() { StartBeginner_Event12(); }
    void Event126_End() { Event12_End(); }
    void Event127_Start() { StartCoroutine(Ie_Event11()); }
    void Event127_End() { Event11_End(); }
    void Event128_Start() { Event12_Start(); }
    void StartBeginner_Event128() { StartCoroutine(IeShopItemInView(7)); }
    void Event128_End() { Event12_End(); }
    void Event129_Start() { StartCoroutine(Ie_Event11()); }
    void Event129_End() { Event11_End(); }
    void Event130_Start() { Event12_Start(); }
    void StartBeginner_Event130() { StartBeginner_Event12(); }
    void Event130_End() { Event12_End(); }

    // 147: shop explanation talk; tap ends it (reused by 154, 160, 162, 164).
    void Event147_Start() { TalkNow(); }
    void Event147_End() { StepEnd(); }
    // 148: shop purchase with three hands (Ie_Event148, reused by 155, 161, 163, 165).
    void Event148_Start() { Event12_Start(); }
    void StartBeginner_Event148()
    {
        MyPoolManager.instance.GetGameObj("BeginnerEvent_148", ui_Prompt).AddComponent<BeginnerEvent_148Cont>().Init();
        BeginnerTransShow();
        StartCoroutine(Ie_Event148());
    }
}
