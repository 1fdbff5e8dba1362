/*
 * Builds the paged grid of letters whose BackpackType is 1, in the same way as the goods view.
 * Init keys templates by BackpackID, sorts them and starts AddItem, which spawns pages of 12 slots
 * and marks each letter as obtained from the saved letter records. ChooseThisItem shares one
 * selection with the goods view through the manager. FilterRefreshShow later moves the existing
 * items between pages by letter type without creating new ones, so it expects AddItem to have
 * finished.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.UI;

public class SBH_SisLetterCont : SBH_ContBase
{
    public Dictionary<int, SisAndBroHome_LetterItemCont> dicSisLetterItem = new Dictionary<int, SisAndBroHome_LetterItemCont>();
    /// <summary>
    /// Keyed by BackpackID; AddItem reads keys 1 to Count in order, so a gap in the IDs throws.
    /// </summary>
    public Dictionary<int, MyStoryLine_Letter> dicSisLetter = new Dictionary<int, MyStoryLine_Letter>();

    string str_Content = "SisAndBroHomeContent";
    string str_Item = "LetterItem_2018";

    public override void Init(SisAndBroHomeScroll _myScroll, Transform _myScrollContent)
    {
        base.Init(_myScroll, _myScrollContent);
        foreach (var mykey in MyDictionary.dicMyStoryLine_Letter.Keys)
        {
            if (MyDictionary.dicMyStoryLine_Letter[mykey].BackpackType.Equals(1))
            {
                if (dicSisLetter.ContainsKey(MyDictionary.dicMyStoryLine_Letter[mykey].BackpackID))
                    continue;
                dicSisLetter.Add(MyDictionary.dicMyStoryLine_Letter[mykey].BackpackID, MyDictionary.dicMyStoryLine_Letter[mykey]);
            }
        }
        dicSisLetter = dicSisLetter.OrderBy(o => o.Key).ToDictionary(p => p.Key, p => p.Value);
        StartCoroutine(AddItem());
    }
    IEnumerator AddItem()
    {
        int count = dicSisLetter.Count;
        Transform parent = null;
        for (int i = 0; i < count; i++)
        {
            // A new page starts at i = 0, 12, 24, and so on; page numbers come from i / 12 + 1, so
            // i = 30 goes on page "3".
            if (i % 12 == 0)
            {
                parent = MyPoolManager.instance.GetGameObj(str_Content, myScrollContent).transform.GetChild(0);
                parent.parent.name = (i / 12 + 1).ToString();
                parent.name = (i / 12 + 1).ToString();
            }
            if (parent != null)
            {
                Transform trans = MyPoolManager.instance.GetGameObj(str_Item, parent).transform;
                SisAndBroHome_LetterItemCont item = trans.gameObject.AddComponent<SisAndBroHome_LetterItemCont>();
                LetterItemUI itemUI = new LetterItemUI(trans);
                // Obtained when the saved letter records contain this LetterID; the saved record
                // is passed in, and otherwise null is.
                if (SisAndBroHome_Value.GetInstance().dic_MyStoryLine_LetterDB.ContainsKey(dicSisLetter[i + 1].LetterID))
                {
                    item.Init(itemUI, dicSisLetter[i + 1].LetterID, true, SisAndBroHome_Value.GetInstance().dic_MyStoryLine_LetterDB[dicSisLetter[i + 1].LetterID]);
                }
                else
                {
                    item.Init(itemUI, dicSisLetter[i + 1].LetterID, false, null);
                }

                trans.name = dicSisLetter[i + 1].LetterID.ToString();
                itemUI.LetterItemButton.onClick.AddListener(() =>
                {
                    ChooseThisItem(itemUI.LetterItemButton);
                });
                AddDownUpAndExitEvent(itemUI.LetterItemButton);
                dicSisLetterItem.Add(dicSisLetter[i + 1].LetterID, item);
            }
            // Yields one frame after each page boundary past the first, spreading the pooled
            // spawns across frames.
            if (i != 0 && i % 12 == 0)
            {
                yield return null;
            }
        }
    }
    private void ChooseThisItem(Button btn)
    {
        if (isCanExecuteClickEvent)
        {
            SisAndBroHome_LetterItemCont clickItem = btn.transform.parent.GetComponent<SisAndBroHome_LetterItemCont>();
            // Clears the previous highlight whether it was on a letter or a goods item.
            if (SisAndBroHomeMgr2018.Instance.lastChooseItemTrans != null)
            {
                Component component = SisAndBroHomeMgr2018.Instance.lastChooseItemTrans.GetComponent<SisAndBroHome_LetterItemCont>();
                if (component != null)
                {
                    ((SisAndBroHome_LetterItemCont)component).LetterItemUI.SelectedImageTrans.gameObject.SetActive(false);
                }
                else
                {
                    component = SisAndBroHomeMgr2018.Instance.lastChooseItemTrans.GetComponent<SisAndBroHome_GoodsItemCont>();
                    if (component != null)
                    {
                        ((SisAndBroHome_GoodsItemCont)component).GoodsItemUI.SelectedImageTrans.gameObject.SetActive(false);
                    }
                }
            }
            clickItem.LetterItemUI.SelectedImageTrans.gameObject.SetActive(true);
            SisAndBroHomeMgr2018.Instance.lastChooseItemTrans = btn.transform.parent;
            // An item not yet obtained stays selected but only shows the hint; an obtained one
            // opens the letter panel and is marked seen.
            if (!clickItem.IsGet)
            {
                WaitOpenHint.Instance.TextHint("未获得");
            }
            else
            {
                SisAndBroHomeMgr2018.Instance.OpenInfor("letter", clickItem.LetterID);
                clickItem.See();
                mySisAndBroHomeScroll.IsOnlyNotDrag(true);
            }
            isCanExecuteClickEvent = false;
        }
    }
    protected override void ButtonDownAnim(GameObject go)
    {
        if (go.name.Equals("GrayBackground") || go.name.Equals("CloseButton")) return;

        go.transform.GetComponent<Animation>().Play("ButtonOnclickDown");
    }
    protected override void ButtonUpAnim(GameObject go)
    {
        if (go == null) return;

        if (go.name.Equals("GrayBackground") || go.name.Equals("CloseButton")) return;

        go.transform.GetComponent<Animation>().Play("ButtonOnclickUp");
    }
    /// <summary>
    /// An argument of 1 means all letters and n + 1 shows only LetterType n, because the value is
    /// lowered by one first. All items are parked under otherTrans and every page is hidden.
    /// Matching items are then placed 12 to a page, reusing page objects in child order. Items that
    /// do not match stay parked.
    /// </summary>
    public void FilterRefreshShow(int filterType)
    {
        filterType = filterType - 1;
        RestorePage();

        //将所有显示的Item设为不显示
        foreach (var myKey in dicSisLetterItem.Keys)
        {
            if (dicSisLetterItem[myKey].transform.parent != otherTrans)
            {
                dicSisLetterItem[myKey].transform.SetParent(otherTrans);
            }
        }
        //隐藏所有的page
        for (int i = 0; i < myScrollContent.childCount; i++)
        {
            if (myScrollContent.GetChild(i).gameObject.activeSelf)
                myScrollContent.GetChild(i).gameObject.SetActive(false);
        }

        int count = 0;
        int pageO = 0;
        bool isCanNew = false;
        Transform curPage = null;
        foreach (var myKey in dicSisLetterItem.Keys)
        {
            // isMatch only decides whether a new page may open; placement below checks the type
            // again.
            bool isMatch = filterType == 0 || dicSisLetterItem[myKey].LetterType == filterType;
            //控制page
            if (count % 12 == 0)
            {
                // The first page always opens, even if nothing matches. A later page opens only
                // when the running count sits on a multiple of 12 and the current item matches,
                // and isCanNew keeps it from opening twice. For example, with 14 matches, page 1
                // gets 12, page 2 gets 2, and non-matching items between them open nothing.
                if (!isCanNew && (curPage == null || isMatch))
                {
                    curPage = myScrollContent.GetChild(pageO++).GetChild(0);
                    curPage.parent.gameObject.SetActive(true);
                    isCanNew = true;
                }
            }
            else
            {
                // Reset once the count leaves a page boundary, so the next boundary can open a
                // page again.
                isCanNew = false;
            }
            //让每个item显示出来
            if (curPage != null)
            {
                if (filterType == 0)
                {
                    dicSisLetterItem[myKey].transform.SetParent(curPage);
                    count++;
                }
                else
                {
                    if (dicSisLetterItem[myKey].LetterType == filterType)
                    {
                        dicSisLetterItem[myKey].transform.SetParent(curPage);
                        count++;
                    }
                }
            }
        }
        // Once the layout is rebuilt, the grid, the total page count and the manager's
        // current-page display are refreshed in that order.
        gridActiveController.Refresh();
        GetTotlePage();
        SisAndBroHomeMgr2018.Instance.ShowCurrentPage(currentPage, contentChildCount);
    }
}
