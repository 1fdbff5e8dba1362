/*
 * Drives one goods slot in the sister and brother home, switching it between a locked look and a
 * collected look and keeping the shared unseen-goods counters in step. Init or GetNewGoods loads
 * the static goods entry for the ID, stores its backpack type and the saved player record, then
 * redraws through ShowInit. An unseen collected record adds one to the sister or brother goods
 * counter. See later saves the record as seen, takes that one back off, and asks the home manager
 * to refresh its hints.
 */
using UnityEngine;
using UnityEngine.UI;

public class SisAndBroHome_GoodsItemCont : MonoBehaviour
{
    public GoodsItemUI GoodsItemUI;
    public int GoodsID;
    public int BackageType;
    public string GoodsType;
    public bool IsGet;
    public MyStoryLine_Goods MyGoods;
    public MyStoryLine_GoodsDB MyGoodsDB;

    /// <summary>
    /// The saved record is optional; leaving it null gives the locked look even when isGet is true.
    /// </summary>
    public void Init(GoodsItemUI goodsItemUI, int goodsID, bool isGet, MyStoryLine_GoodsDB myGoodsDB = null)
    {
        this.GoodsItemUI = goodsItemUI;
        GetNewGoods(goodsID, isGet, myGoodsDB);
    }

    public void GetNewGoods(int goodsID, bool isGet, MyStoryLine_GoodsDB myGoodsDB)
    {
        GoodsID = goodsID;
        IsGet = isGet;
        // The static entry for this ID must exist, and its backpack type decides which counter the
        // slot feeds.
        MyGoods = MyDictionary.dicMyStoryLine_Goods[goodsID];
        BackageType = MyGoods.BackpackType;
        this.GoodsType = MyGoods.GoodsType;
        MyGoodsDB = myGoodsDB;
        ShowInit();
    }

    private void ShowInit()
    {
        // The collected look needs both a true isGet and a saved record.
        if (IsGet == false || MyGoodsDB == null)
        {
            NotCollectedShow();
            return;
        }
        CollectedShow();
    }

    /// <summary>
    /// 未收集显示
    /// </summary>
    private void NotCollectedShow()
    {
        // Hides every child of the slot first, so only the two locked-state elements switched on
        // below stay visible.
        int childCount = this.GoodsItemUI.GoodsItem.childCount;
        for (int a = 0; a < childCount; a++)
        {
            this.GoodsItemUI.GoodsItem.GetChild(a).gameObject.SetActive(false);
        }

        this.GoodsItemUI.NotCollectedBgTrans.gameObject.SetActive(true);
        this.GoodsItemUI.NotCollectedTextTrans.gameObject.SetActive(true);
    }

    /// <summary>
    /// 已收集显示
    /// </summary>
    private void CollectedShow()
    {
        if (MyGoodsDB == null)
        {
            return;
        }
        int childCount = this.GoodsItemUI.GoodsItem.childCount;
        for (int a = 0; a < childCount; a++)
        {
            this.GoodsItemUI.GoodsItem.GetChild(a).gameObject.SetActive(true);
        }
        this.GoodsItemUI.NotCollectedBgTrans.gameObject.SetActive(false);
        this.GoodsItemUI.NotCollectedTextTrans.gameObject.SetActive(false);
        this.GoodsItemUI.SelectedImageTrans.gameObject.SetActive(false);

        // Each pass here with an unseen record adds one to a counter, and See takes it away again.
        // For example, type 1 raises the sister goods count from 0 to 1. Types other than 1 and 2
        // touch no counter.
        if (MyGoodsDB.IsSee == 1)
        {
            this.GoodsItemUI.NewImageTrans.gameObject.SetActive(false);
        }
        else
        {
            switch (this.BackageType)
            {
                case 1:     //姐姐
                    {
                        SisAndBroHome_Value.GetInstance().NewNum_SisGoods += 1;
                    }
                    break;
                case 2:     //弟弟
                    {
                        SisAndBroHome_Value.GetInstance().NewNum_BroGoods += 1;
                    }
                    break;
                default:
                    {

                    }
                    break;
            }
        }

        this.GoodsItemUI.GoodsImage.sprite = MyPoolManager.instance.GetSprite(MyGoods.GoodsPicID);
        this.GoodsItemUI.GoodsTitle.text = MyDictionary.dicMyStoryLineLG_Language[MyGoods.GoodsNameLanguID][MyData.LanguageID];
    }

    /// <summary>
    /// Acts only while IsSee is 0, so repeated calls subtract once. MyGoodsDB must already be set,
    /// because it is read directly.
    /// </summary>
    public void See()
    {
        if (MyGoodsDB.IsSee == 0)
        {
            SqliteMethodImplementation.GetInstance().UpdateMyStoryLine_GoodsSee(GoodsID);
            MyGoodsDB.IsSee = 1;

            this.GoodsItemUI.NewImageTrans.gameObject.SetActive(false);
            switch (this.BackageType)
            {
                case 1:     //姐姐
                    {
                        SisAndBroHome_Value.GetInstance().NewNum_SisGoods -= 1;
                    }
                    break;
                case 2:     //弟弟
                    {
                        SisAndBroHome_Value.GetInstance().NewNum_BroGoods -= 1;
                    }
                    break;
                default:
                    {

                    }
                    break;
            }

            SisAndBroHomeMgr2018.Instance.NewHintShow();
        }
    }
}
