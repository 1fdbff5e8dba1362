/*
 * Builds the paged grid of goods whose BackpackType is 1. Init collects the matching goods
 * templates by BackpackID, sorts them and starts the AddItem coroutine. AddItem spawns pooled
 * pages of 12 item slots and marks each item as obtained or not from the player's saved goods. A
 * tap on an item reaches ChooseThisItem, which moves the selection highlight through the manager's
 * shared lastChooseItemTrans. It then shows a not-obtained hint or opens the detail panel.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using System.Linq;

public class SBH_SisGoodsCont : SBH_ContBase
{

    /// <summary>
    /// Item controllers keyed by GoodsID, filled as AddItem spawns them; a repeated GoodsID would
    /// make Add throw.
    /// </summary>
    public Dictionary<int, SisAndBroHome_GoodsItemCont> dicSisGoodsItem = new Dictionary<int, SisAndBroHome_GoodsItemCont>();
    /// <summary>
    /// Templates keyed by BackpackID; the first goods entry seen for a BackpackID is kept and later
    /// ones are skipped.
    /// </summary>
    public Dictionary<int, MyStoryLine_Goods> dicSisGoods = new Dictionary<int, MyStoryLine_Goods>();

    string str_Content = "SisAndBroHomeContent";
    string str_Item = "GoodsItem_2018";

    public override void Init(SisAndBroHomeScroll _myScroll, Transform _myScrollContent)
    {
        base.Init(_myScroll, _myScrollContent);

        foreach (var mykey in MyDictionary.dicMyStoryLine_Goods.Keys)
        {
            if (MyDictionary.dicMyStoryLine_Goods[mykey].BackpackType.Equals(1))
            {
                if (dicSisGoods.ContainsKey(MyDictionary.dicMyStoryLine_Goods[mykey].BackpackID))
                    continue;
                dicSisGoods.Add(MyDictionary.dicMyStoryLine_Goods[mykey].BackpackID, MyDictionary.dicMyStoryLine_Goods[mykey]);
            }
        }
        // AddItem reads entries by key i + 1, so the BackpackIDs must run from 1 to Count with no
        // gaps; for example, 13 entries need keys 1 to 13, and a missing key throws.
        dicSisGoods = dicSisGoods.OrderBy(o => o.Key).ToDictionary(p => p.Key, p => p.Value);
        StartCoroutine(AddItem());
    }

    IEnumerator AddItem()
    {
        int count = dicSisGoods.Count;
        Transform parent = null;
        for (int i = 0; i < count; i++)
        {
            // Each index that is a multiple of 12 starts a pooled page: i = 0 makes page "1", i =
            // 12 page "2", i = 25 lands on page "3". The page and its first child, which holds the
            // items, are both named with the page number.
            if (i % 12 == 0)
            {
                parent = MyPoolManager.instance.GetGameObj(str_Content, myScrollContent).transform.GetChild(0);
                parent.parent.name = (i / 12 + 1).ToString();
                parent.name = (i / 12 + 1).ToString();
            }
            if (parent != null)
            {
                Transform trans = MyPoolManager.instance.GetGameObj(str_Item, parent).transform;
                SisAndBroHome_GoodsItemCont item = trans.gameObject.AddComponent<SisAndBroHome_GoodsItemCont>();
                GoodsItemUI itemUI = new GoodsItemUI(trans);
                // An item counts as obtained when the player's saved goods hold its GoodsID; that
                // saved record is passed in, and otherwise null is.
                if (SisAndBroHome_Value.GetInstance().dic_MyStoryLine_GoodsDB.ContainsKey(dicSisGoods[i + 1].GoodsID))
                {
                    item.Init(itemUI, dicSisGoods[i + 1].GoodsID, true, SisAndBroHome_Value.GetInstance().dic_MyStoryLine_GoodsDB[dicSisGoods[i + 1].GoodsID]);
                }
                else
                {
                    item.Init(itemUI, dicSisGoods[i + 1].GoodsID, false, null);
                }
                dicSisGoodsItem.Add(dicSisGoods[i + 1].GoodsID, item);
                trans.name = dicSisGoods[i + 1].GoodsID.ToString();
                // The lambda captures this iteration's itemUI, so each button reports its own
                // item.
                itemUI.GoodsItemButton.onClick.AddListener(() =>
                {
                    ChooseThisItem(itemUI.GoodsItemButton);
                });
                AddDownUpAndExitEvent(itemUI.GoodsItemButton);
            }
            // Yields one frame whenever a new page has just begun after the first; the first frame
            // builds indices 0 to 12, and the next frame runs through index 24.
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
            // The item controller is read from the button's parent transform, the object AddItem
            // added it to.
            SisAndBroHome_GoodsItemCont clickItem = btn.transform.parent.GetComponent<SisAndBroHome_GoodsItemCont>();
            // The manager holds one selection shared by letters and goods, so the previous
            // highlight is cleared on either item type.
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
            clickItem.GoodsItemUI.SelectedImageTrans.gameObject.SetActive(true);
            SisAndBroHomeMgr2018.Instance.lastChooseItemTrans = btn.transform.parent;
            // An item not yet obtained still becomes selected but only shows the "未获得" hint.
            if (!clickItem.IsGet)
            {
                WaitOpenHint.Instance.TextHint("未获得");
            }
            else
            {
                SisAndBroHomeMgr2018.Instance.OpenInfor("goods", clickItem.GoodsID);
                clickItem.See();
                // After opening the detail panel, calls IsOnlyNotDrag(true) on the scroll.
                mySisAndBroHomeScroll.IsOnlyNotDrag(true);
            }
            // The flag is cleared whether or not the item was obtained.
            isCanExecuteClickEvent = false;
        }
    }

    /// <summary>
    /// Same rule as the other views: "GrayBackground" and "CloseButton" are skipped, and any other
    /// button needs an Animation component.
    /// </summary>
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

}
