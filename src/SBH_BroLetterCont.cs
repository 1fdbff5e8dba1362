/*
 * Builds the paged grid of brother-side letter items, handles taps on them, and re-lays the pages
 * when the letter-type filter changes. Init and AddItem work as in the goods panel: they keep
 * entries with BackpackType 2, key them by BackpackID, sort them, and create them twelve per
 * pooled page container across several frames. FilterRefreshShow moves every item under otherTrans
 * and hides all page containers. It then switches back on, in order, just enough containers to
 * hold the items that pass the filter. ChooseThisItem shares the selection highlight in
 * SisAndBroHomeMgr2018 with the goods panel and opens the info view only for acquired letters.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using System.Linq;

/// <summary>
/// 兄弟场景物语场景管理脚本.
/// </summary>
public class SBH_BroLetterCont : SBH_ContBase
{
    /// <summary>
    /// 角色物语项,k物语ID,v某个物语带物语背包信息的数据对象.
    /// </summary>
    public Dictionary<int, SisAndBroHome_LetterItemCont> dicBroLetterItem = new Dictionary<int, SisAndBroHome_LetterItemCont>();

    /// <summary>
    /// k是兄弟信件ID,也是LetterItemID,v兄弟信件的信件数据.
    /// </summary>
    public Dictionary<int, MyStoryLine_Letter> dicBroLetter = new Dictionary<int, MyStoryLine_Letter>();

    /// <summary>
    /// Pool name for one page container; the item below is the pool name for a single letter cell.
    /// </summary>
    private string str_Content = "SisAndBroHomeContent";//物语内容的游戏对象名称.
    private string str_Item = "LetterItem_2018";//物语项的游戏对象名称.

    public override void Init(SisAndBroHomeScroll _myScroll, Transform _myScrollContent)
    {
        // Must run before AddItem, because it sets myScrollContent, the parent of every page
        // container.
        base.Init(_myScroll, _myScrollContent);
        //将兄弟物语信件数据筛选出来.
        foreach (int key in MyDictionary.dicMyStoryLine_Letter.Keys)
        {
            if (MyDictionary.dicMyStoryLine_Letter[key].BackpackType.Equals(2))
            {
                // Of several entries with the same BackpackID, only the first one met is kept.
                if (dicBroLetter.ContainsKey(MyDictionary.dicMyStoryLine_Letter[key].BackpackID))
                    continue;
                dicBroLetter.Add(MyDictionary.dicMyStoryLine_Letter[key].BackpackID, MyDictionary.dicMyStoryLine_Letter[key]);
            }
        }
        //按照兄弟物语信件ID排序.
        dicBroLetter = dicBroLetter.OrderBy(o => o.Key).ToDictionary(p => p.Key, p => p.Value);
        // Letters are created across several frames, so dicBroLetterItem is incomplete until the
        // coroutine finishes.
        StartCoroutine(AddItem());
    }

    /// <summary>
    /// 添加兄弟篇的物语项.
    /// </summary>
    private IEnumerator AddItem()
    {
        int count = dicBroLetter.Count;
        Transform parent = null;
        for (int i = 0; i < count; i++)
        {
            // Every twelfth item takes a new pooled page container. Its first child becomes the
            // grid parent, and both are named with the 1-based page number; i = 12, for example,
            // gives "2".
            if (i % 12 == 0)
            {
                parent = MyPoolManager.instance.GetGameObj(str_Content, myScrollContent).transform;
                parent = parent.GetChild(0);
                parent.parent.name = (i / 12 + 1).ToString();
                parent.name = (i / 12 + 1).ToString();
            }
            if (parent != null)
            {
                Transform item = MyPoolManager.instance.GetGameObj(str_Item, parent).transform;
                SisAndBroHome_LetterItemCont sisAndBroHome_LetterItemCont = item.gameObject.AddComponent<SisAndBroHome_LetterItemCont>();
                LetterItemUI letterItemUI = new LetterItemUI(item);

                // The lookup by i + 1 expects backpack IDs 1 through count. A letter counts as
                // acquired when its LetterID is in the player's letter record, whose entry is
                // handed to the item.
                if (SisAndBroHome_Value.GetInstance().dic_MyStoryLine_LetterDB.ContainsKey(dicBroLetter[i + 1].LetterID))
                {
                    sisAndBroHome_LetterItemCont.Init(letterItemUI, dicBroLetter[i + 1].LetterID, true, SisAndBroHome_Value.GetInstance().dic_MyStoryLine_LetterDB[dicBroLetter[i + 1].LetterID]);
                }
                else
                {
                    sisAndBroHome_LetterItemCont.Init(letterItemUI, dicBroLetter[i + 1].LetterID, false, null);
                }
                item.name = dicBroLetter[i + 1].LetterID.ToString();

                // letterItemUI is a per-iteration local, so each listener selects its own button.
                letterItemUI.LetterItemButton.onClick.AddListener(delegate { ChooseThisItem(letterItemUI.LetterItemButton); });
                AddDownUpAndExitEvent(letterItemUI.LetterItemButton);
                // Dictionary.Add throws if two entries share a LetterID, so each LetterID must be
                // unique here.
                dicBroLetterItem.Add(dicBroLetter[i + 1].LetterID, sisAndBroHome_LetterItemCont);
            }
            if (i != 0 && i % 12 == 0)
            {
                // Yields after items 12, 24 and so on. The first frame builds thirteen items and
                // each later frame builds twelve.
                yield return null;
            }
        }

    }

    /// <summary>
    /// 选择当前滑动的物语项.
    /// </summary>
    private void ChooseThisItem(Button btn)
    {
        // Only true after a press that was not dragged 50 pixels, joined by a second touch or left
        // by the pointer.
        if (isCanExecuteClickEvent)
        {
            Transform btnP = btn.transform.parent;
            SisAndBroHome_LetterItemCont sisAndBroHome_LetterItemCont = btnP.GetComponent<SisAndBroHome_LetterItemCont>();
            // The previous selection may come from the goods panel as well, because
            // lastChooseItemTrans is shared. Both item types are checked before its highlight is
            // turned off.
            if (SisAndBroHomeMgr2018.Instance.lastChooseItemTrans != null)
            {
                SisAndBroHome_LetterItemCont lastSisAndBroHome_LetterItemCont = SisAndBroHomeMgr2018.Instance.lastChooseItemTrans.GetComponent<SisAndBroHome_LetterItemCont>();
                if (lastSisAndBroHome_LetterItemCont != null)
                {
                    lastSisAndBroHome_LetterItemCont.LetterItemUI.SelectedImageTrans.gameObject.SetActive(false);
                }
                else
                {
                    SisAndBroHome_GoodsItemCont lastSisAndBroHome_GoodsItemCont = SisAndBroHomeMgr2018.Instance.lastChooseItemTrans.GetComponent<SisAndBroHome_GoodsItemCont>();
                    if (lastSisAndBroHome_GoodsItemCont != null)
                    {
                        lastSisAndBroHome_GoodsItemCont.GoodsItemUI.SelectedImageTrans.gameObject.SetActive(false);
                    }
                }
            }
            sisAndBroHome_LetterItemCont.LetterItemUI.SelectedImageTrans.gameObject.SetActive(true);
            SisAndBroHomeMgr2018.Instance.lastChooseItemTrans = btn.transform.parent;
            // An unacquired letter only gets a hint. An acquired letter opens the "letter" info
            // view, is marked seen, and locks the scroll.
            if (!sisAndBroHome_LetterItemCont.IsGet)
            {
                WaitOpenHint.Instance.TextHint("未获得");
            }
            else
            {
                SisAndBroHomeMgr2018.Instance.OpenInfor("letter", sisAndBroHome_LetterItemCont.LetterID);
                sisAndBroHome_LetterItemCont.See();
                mySisAndBroHomeScroll.IsOnlyNotDrag(true);
            }
            // Reset so one press yields at most one selection.
            isCanExecuteClickEvent = false;
        }
    }

    /// <summary>
    /// 按钮按下时的行为.
    /// </summary>
    protected override void ButtonDownAnim(GameObject go)
    {
        //背景阴影按钮和关闭按钮的功能是由脚本控制,所以不触发弹性按下按钮效果.
        if (go.name.Equals("GrayBackground") || go.name.Equals("CloseButton"))
        {
            return;
        }
        // Needs an Animation component with a ButtonOnclickDown clip on each pressed item.
        go.transform.GetComponent<Animation>().Play("ButtonOnclickDown");
    }

    /// <summary>
    /// 按钮松开时的行为.
    /// </summary>
    protected override void ButtonUpAnim(GameObject go)
    {
        // Update and the release handlers pass currentDownGo, which is null before any press, so
        // null is skipped here.
        if (go == null)
        {
            return;
        }
        if (go.name.Equals("GrayBackground") || go.name.Equals("CloseButton"))
        {
            return;
        }
        go.transform.GetComponent<Animation>().Play("ButtonOnclickUp");
    }

    /// <summary>
    /// 筛选内容并刷新显示.
    /// </summary>
    /// <param name="filterType">筛选类型 0全部 1魔力妖精计划 2妖精玩具的诞生秘话 3兄弟周刊企划 4修理工的信 5祈愿会 6其他.</param>
    /// <param name="isOpen">是否是打开页面调用(需求是切换筛选条件时回到第一页,但是打开页面的第一页就是第一页所以不执行此功能).</param>
    public void FilterRefreshShow(int filterType, bool isOpen = false)
    {
        // After the shift, 0 means every type, and any other value is compared with LetterType.
        // Passing 3, for example, keeps only letters whose LetterType is 2.
        filterType -= 1;//枚举类型偏移一个,(因为打开这个类型的筛选时不会显示"无"类型)
        //1.回到第一页
        RestorePage();
        //2.隐藏已经存在的项
        foreach (int key in dicBroLetterItem.Keys)
        {
            // Moving every item under otherTrans empties all pages, so the placement below starts
            // from an empty layout.
            if (dicBroLetterItem[key].transform.parent != otherTrans)
            {
                dicBroLetterItem[key].transform.SetParent(otherTrans);
            }
        }
        //3.隐藏刚才保留出来的容器
        for (int i = 0; i < myScrollContent.childCount; i++)
        {
            // All page containers are switched off. Only those reused below are switched back on,
            // and GetTotlePage counts only active ones as pages.
            if (myScrollContent.GetChild(i).gameObject.activeSelf)
            {
                myScrollContent.GetChild(i).gameObject.SetActive(false);
            }
        }
        //4.将找到的类型移动到要显示的页面
        int childCount = 0;
        int contentCount = 0;
        bool isFoundContainer = false;
        Transform currentContainerTrans = null;
        foreach (int key in dicBroLetterItem.Keys)
        {
            // childCount only grows when an item is placed; after the first page, a new page is
            // opened only for an item that will be placed, so no empty page follows the last one.
            if (childCount % 12 == 0)
            {
                // The first page is opened even when nothing matches, so one page always stays
                // visible. isFoundContainer stops a second page from opening while non-matching
                // items leave childCount on the same multiple of 12.
                if (!isFoundContainer && (currentContainerTrans == null || filterType == 0 || dicBroLetterItem[key].LetterType == filterType))
                {
                    // Page containers are reused by index in creation order. A filtered set never
                    // has more items than the full set, so the pages AddItem made are enough; for
                    // example, 30 matching letters fill pages 1, 2 and 3 with 12, 12 and 6.
                    currentContainerTrans = myScrollContent.GetChild(contentCount++).GetChild(0);
                    currentContainerTrans.parent.gameObject.SetActive(true);
                    isFoundContainer = true;
                }
            }
            else
            {
                isFoundContainer = false;
            }
            if (currentContainerTrans != null)
            {
                if (filterType == 0)
                {
                    // With no filter every item is placed. Otherwise only items whose LetterType
                    // equals the shifted filter value count toward childCount.
                    dicBroLetterItem[key].transform.SetParent(currentContainerTrans);
                    childCount++;
                }
                else
                {
                    if (dicBroLetterItem[key].LetterType == filterType)
                    {
                        dicBroLetterItem[key].transform.SetParent(currentContainerTrans);
                        childCount++;
                    }
                }
            }
        }
        // Outside the opening call, the grid visibility is refreshed, the active pages are
        // recounted and the page indicator is updated. RestorePage has already put the view back
        // on page 1.
        if (!isOpen)
        {
            gridActiveController.Refresh();
            GetTotlePage();
            SisAndBroHomeMgr2018.Instance.ShowCurrentPage(currentPage, contentChildCount);
        }
    }

}
