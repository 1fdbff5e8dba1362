/*
 * Builds the paged grid of brother-side goods items and handles taps on them. Init picks every
 * story-line goods entry whose BackpackType is 2, keys it by BackpackID and sorts by that key,
 * then starts the AddItem coroutine. AddItem takes page containers and item objects from the pool,
 * twelve items per page, and binds each item to the player's acquired-state data. Taps reach
 * ChooseThisItem, which moves the selection highlight held by SisAndBroHomeMgr2018 and opens the
 * info view only for acquired goods. The press and release animation overrides plug into the touch
 * handling inherited from SBH_ContBase.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using System.Linq;

/// <summary>
/// 兄弟场景特产场景管理脚本.
/// </summary>
public class SBH_BroGoodsCont : SBH_ContBase
{
    /// <summary>
    /// 角色特产项,k是特产ID,v是某个特产带物语背包信息的数据对象.
    /// </summary>
    public Dictionary<int, SisAndBroHome_GoodsItemCont> dicBroGoodsItem = new Dictionary<int, SisAndBroHome_GoodsItemCont>();

    /// <summary>
    /// k是兄弟特产ID,也是GoodsItemID,v兄弟特产的特产数据.
    /// </summary>
    public Dictionary<int, MyStoryLine_Goods> dicBroGoods = new Dictionary<int, MyStoryLine_Goods>();

    /// <summary>
    /// Pool name passed to MyPoolManager.GetGameObj for one page container; the item below is the
    /// pool name for a single goods cell.
    /// </summary>
    private string str_Content = "SisAndBroHomeContent";//兄弟特产内容的游戏对象名称.
    private string str_Item = "GoodsItem_2018";//兄弟特产项的游戏对象名称.

    public override void Init(SisAndBroHomeScroll _myScroll, Transform _myScrollContent)
    {
        // base.Init must run first, because it sets myScrollContent, which AddItem uses as the
        // parent of every page container.
        base.Init(_myScroll, _myScrollContent);
        //将兄弟特产数据筛选出来.
        foreach (int key in MyDictionary.dicMyStoryLine_Goods.Keys)
        {
            if (MyDictionary.dicMyStoryLine_Goods[key].BackpackType.Equals(2))
            {
                // When several entries share a BackpackID, the first one met in the source
                // dictionary is kept and later ones are skipped.
                if (dicBroGoods.ContainsKey(MyDictionary.dicMyStoryLine_Goods[key].BackpackID))
                    continue;
                dicBroGoods.Add(MyDictionary.dicMyStoryLine_Goods[key].BackpackID, MyDictionary.dicMyStoryLine_Goods[key]);
            }
        }
        //按照兄弟特产ID排序.
        dicBroGoods = dicBroGoods.OrderBy(o => o.Key).ToDictionary(p => p.Key, p => p.Value);
        // The items are built over several frames, so dicBroGoodsItem keeps filling for a few
        // frames after Init returns.
        StartCoroutine(AddItem());
    }

    /// <summary>
    /// 添加兄弟篇的特产项.
    /// </summary>
    private IEnumerator AddItem()
    {
        int count = dicBroGoods.Count;
        Transform parent = null;
        for (int i = 0; i < count; i++)
        {
            // Every twelfth item starts a new page. A pooled container goes under the scroll
            // content, its first child becomes the grid parent, and both take the 1-based page
            // number as their name; for example, i = 24 gives "3".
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
                SisAndBroHome_GoodsItemCont sisAndBroHome_GoodsItemCont = item.gameObject.AddComponent<SisAndBroHome_GoodsItemCont>();
                GoodsItemUI goodsItemUI = new GoodsItemUI(item);

                // The lookup by i + 1 expects the backpack IDs to run from 1 through count. A
                // goods item counts as acquired when its GoodsID is in the player's goods record,
                // and that record entry is passed on.
                if (SisAndBroHome_Value.GetInstance().dic_MyStoryLine_GoodsDB.ContainsKey(dicBroGoods[i + 1].GoodsID))
                {
                    sisAndBroHome_GoodsItemCont.Init(goodsItemUI, dicBroGoods[i + 1].GoodsID, true, SisAndBroHome_Value.GetInstance().dic_MyStoryLine_GoodsDB[dicBroGoods[i + 1].GoodsID]);
                }
                else
                {
                    sisAndBroHome_GoodsItemCont.Init(goodsItemUI, dicBroGoods[i + 1].GoodsID, false, null);
                }
                // Each GoodsID must be unique here, because Dictionary.Add throws on a repeated
                // key.
                dicBroGoodsItem.Add(dicBroGoods[i + 1].GoodsID, sisAndBroHome_GoodsItemCont);
                item.name = dicBroGoods[i + 1].GoodsID.ToString();

                // goodsItemUI is declared inside the loop, so each listener captures its own
                // item's button.
                goodsItemUI.GoodsItemButton.onClick.AddListener(delegate { ChooseThisItem(goodsItemUI.GoodsItemButton); });
                AddDownUpAndExitEvent(goodsItemUI.GoodsItemButton);
            }
            if (i != 0 && i % 12 == 0)
            {
                // Yields one frame after items 12, 24 and so on are created. The first frame
                // therefore builds items 0 to 12, thirteen in all, and each later frame builds
                // twelve.
                yield return null;
            }
        }

    }

    /// <summary>
    /// 选择当前滑动的兄弟特产项.
    /// </summary>
    private void ChooseThisItem(Button btn)
    {
        // ButtonDownEvent sets this flag, and dragging past the threshold, a second touch or the
        // pointer leaving clears it, so only an undisturbed press reaches this point.
        if (isCanExecuteClickEvent)
        {
            Transform btnP = btn.transform.parent;
            SisAndBroHome_GoodsItemCont sisAndBroHome_GoodsItemCont = btnP.GetComponent<SisAndBroHome_GoodsItemCont>();
            // lastChooseItemTrans is shared with the letter panel, so the previous selection may
            // be a letter or a goods item. Both component types are tried so its highlight is
            // hidden.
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
            sisAndBroHome_GoodsItemCont.GoodsItemUI.SelectedImageTrans.gameObject.SetActive(true);
            SisAndBroHomeMgr2018.Instance.lastChooseItemTrans = btn.transform.parent;
            // An unacquired item only shows a hint. Opening the info view, marking the item seen
            // and locking the scroll happen only for acquired goods.
            if (!sisAndBroHome_GoodsItemCont.IsGet)
            {
                WaitOpenHint.Instance.TextHint("未获得");
            }
            else
            {
                SisAndBroHomeMgr2018.Instance.OpenInfor("goods", sisAndBroHome_GoodsItemCont.GoodsID);
                sisAndBroHome_GoodsItemCont.See();
                mySisAndBroHomeScroll.IsOnlyNotDrag(true);
            }
            // Cleared so the next selection needs a fresh press.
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
        // Uses the Animation component on the pressed object, so each item button needs one with a
        // ButtonOnclickDown clip.
        go.transform.GetComponent<Animation>().Play("ButtonOnclickDown");
    }

    /// <summary>
    /// 按钮松开时的行为.
    /// </summary>
    protected override void ButtonUpAnim(GameObject go)
    {
        // currentDownGo stays null until the first press, yet Update and the release handlers pass
        // it here, so a null object is ignored.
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

}
