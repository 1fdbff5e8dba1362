/*
 * Holds the player's collected letter and goods records and a tree of unseen-item counters for the
 * sister and brother home, shared through one lazily created instance. The Add methods store a new
 * record once per ID and then count it as new in one of two ways. If the home manager exists, they
 * refresh the matching slot, whose CollectedShow raises the counter. If not, they raise the
 * counter here directly. Each leaf counter (clothes, letter, goods) passes its change up to the
 * sister or brother total, and that total passes its change up to the grand total. Each level also
 * shows or hides its red hint.
 */
using System.Collections.Generic;
using UnityEngine;

public class SisAndBroHome_Value
{
    /// <summary>
    /// Created on the first GetInstance call and kept for the rest of the run.
    /// </summary>
    private static SisAndBroHome_Value instance;

    /// <summary>
    /// 信件数据
    /// </summary>
    public Dictionary<int, MyStoryLine_LetterDB> dic_MyStoryLine_LetterDB = new Dictionary<int, MyStoryLine_LetterDB>();

    /// <summary>
    /// 物品数据
    /// </summary>
    public Dictionary<int, MyStoryLine_GoodsDB> dic_MyStoryLine_GoodsDB = new Dictionary<int, MyStoryLine_GoodsDB>();

    /// <summary>
    /// 单例实现
    /// </summary>
    /// <returns></returns>
    public static SisAndBroHome_Value GetInstance()
    {
        if (instance == null)
        {
            instance = new SisAndBroHome_Value();
        }
        return instance;
    }

    /// <summary>
    /// 向字典添加信件数据（同时添加新来的数量）
    /// </summary>
    /// <param name="myStoryLine_LetterDB"></param>
    public void Add_Dic_MyStoryLine_LetterDB(MyStoryLine_LetterDB myStoryLine_LetterDB)
    {
        // An ID already present is ignored, so adding the same record twice neither throws from
        // Dictionary.Add nor counts it twice.
        if (this.dic_MyStoryLine_LetterDB.ContainsKey(myStoryLine_LetterDB.LetterID))
        {
            return;
        }
        this.dic_MyStoryLine_LetterDB.Add(myStoryLine_LetterDB.LetterID, myStoryLine_LetterDB);
        // The static letter entry must exist for this ID. Its backpack type picks sister (1) or
        // brother (2), and other types are only stored.
        MyStoryLine_Letter myStoryLine_Letter = MyDictionary.dicMyStoryLine_Letter[myStoryLine_LetterDB.LetterID];
        if (myStoryLine_Letter.BackpackType.Equals(1))  //姐姐
        {
            // With the manager open, the slot's refresh raises the counter, but only if the record
            // is unseen. Without the manager, the counter is raised here regardless of IsSee. The
            // slot dictionary must hold this ID.
            if (SisAndBroHomeMgr2018.Instance != null)
            {
                SisAndBroHomeMgr2018.Instance.sbh_SisLetterCont.dicSisLetterItem[myStoryLine_LetterDB.LetterID].GetNewLetter(myStoryLine_LetterDB.LetterID, true, myStoryLine_LetterDB);
            }
            else
            {
                this.NewNum_SisLetter += 1;
            }
        }
        else if (myStoryLine_Letter.BackpackType.Equals(2)) //弟弟
        {
            if (SisAndBroHomeMgr2018.Instance != null)
            {
                SisAndBroHomeMgr2018.Instance.sbh_BroLetterCont.dicBroLetterItem[myStoryLine_LetterDB.LetterID].GetNewLetter(myStoryLine_LetterDB.LetterID, true, myStoryLine_LetterDB);
            }
            else
            {
                this.NewNum_BroLetter += 1;
            }
        }
        else
        {

        }
    }

    /// <summary>
    /// 向字典添加物品数据（同时添加新来的数量）
    /// </summary>
    /// <param name="myStoryLine_GoodsDB"></param>
    public void Add_Dic_MyStoryLine_GoodsDB(MyStoryLine_GoodsDB myStoryLine_GoodsDB)
    {
        if (this.dic_MyStoryLine_GoodsDB.ContainsKey(myStoryLine_GoodsDB.GoodsID))
        {
            return;
        }
        this.dic_MyStoryLine_GoodsDB.Add(myStoryLine_GoodsDB.GoodsID, myStoryLine_GoodsDB);
        MyStoryLine_Goods myStoryLine_Goods = MyDictionary.dicMyStoryLine_Goods[myStoryLine_GoodsDB.GoodsID];
        // Same split as for letters: a live manager refreshes the goods slot, and otherwise the
        // goods counter is raised here directly.
        if (myStoryLine_Goods.BackpackType.Equals(1))  //姐姐
        {
            if (SisAndBroHomeMgr2018.Instance != null)
            {
                SisAndBroHomeMgr2018.Instance.sbh_SisGoodsCont.dicSisGoodsItem[myStoryLine_GoodsDB.GoodsID].GetNewGoods(myStoryLine_GoodsDB.GoodsID, true, myStoryLine_GoodsDB);
            }
            else
            {
                this.NewNum_SisGoods += 1;
            }
        }
        else if (myStoryLine_Goods.BackpackType.Equals(2)) //弟弟
        {
            if (SisAndBroHomeMgr2018.Instance != null)
            {
                SisAndBroHomeMgr2018.Instance.sbh_BroGoodsCont.dicBroGoodsItem[myStoryLine_GoodsDB.GoodsID].GetNewGoods(myStoryLine_GoodsDB.GoodsID, true, myStoryLine_GoodsDB);
            }
            else
            {
                this.NewNum_BroGoods += 1;
            }
        }
        else
        {

        }
    }

    #region 新来的数量

    /// <summary>
    /// 姐姐弟弟新来的总数量属性
    /// </summary>
    private int newNum_SisAndBroTotal;
    /// <summary>
    /// Grand total of unseen items, fed only by the sister and brother totals. It shows the
    /// main-interface red hint while above zero and hides it otherwise.
    /// </summary>
    public int NewNum_SisAndBroTotal
    {
        get
        {
            return this.newNum_SisAndBroTotal;
        }
        set
        {
            this.newNum_SisAndBroTotal = value;
            if (this.newNum_SisAndBroTotal > 0 && SisAndBroHomeManager.Instance != null)
            {
                SisAndBroHomeManager.Instance.ShowMainInterfaceRedHInt();
            }
            // Values below zero are stored as zero.
            if (this.newNum_SisAndBroTotal <= 0)
            {
                this.newNum_SisAndBroTotal = 0;

                if (SisAndBroHomeManager.Instance != null)
                {
                    SisAndBroHomeManager.Instance.HideMainInterfaceRedHInt();
                }
            }

            DebugStr("newNum_SisAndBroTotal = " + this.newNum_SisAndBroTotal);
        }
    }

    /// <summary>
    /// 姐姐新来的总数量属性
    /// </summary>
    private int newNum_SisTotal;
    /// <summary>
    /// Sister total, fed by the three sister leaf counters. It controls the red dot on the sister
    /// button, which is the NewHint_SisterButton transform.
    /// </summary>
    public int NewNum_SisTotal
    {
        get
        {
            return this.newNum_SisTotal;
        }
        set
        {
            // Passes only the change upward. For example, going from 2 to 3 adds 1 to the grand
            // total, and going from 3 to 1 subtracts 2.
            this.NewNum_SisAndBroTotal += value - this.newNum_SisTotal;
            this.newNum_SisTotal = value;
            if (this.newNum_SisTotal > 0 && SisAndBroHomeMgr2018.Instance != null)
            {
                SisAndBroHomeMgr2018.Instance.sisterAndBrotherHomeUI.NewHint_SisterButton.gameObject.SetActive(true);
            }
            // Values below zero are stored as zero, and the sister button's dot is hidden.
            if (this.newNum_SisTotal <= 0)
            {
                this.newNum_SisTotal = 0;

                if (SisAndBroHomeMgr2018.Instance != null)
                {
                    SisAndBroHomeMgr2018.Instance.sisterAndBrotherHomeUI.NewHint_SisterButton.gameObject.SetActive(false);
                }
            }

            DebugStr("newNum_SisTotal = " + this.newNum_SisTotal);
        }
    }

    /// <summary>
    /// 姐姐新来的衣服数量属性
    /// </summary>
    private int newNum_SisClothes;
    /// <summary>
    /// Leaf counter for sister clothes. Like the other five leaf counters, it passes its change to
    /// its branch total before storing, then stores values below zero as zero.
    /// </summary>
    public int NewNum_SisClothes
    {
        get
        {
            return this.newNum_SisClothes;
        }
        set
        {
            // For example, going from 0 to 2 adds 2 to NewNum_SisTotal, which in turn adds 2 to
            // NewNum_SisAndBroTotal.
            this.NewNum_SisTotal += value - this.newNum_SisClothes;
            this.newNum_SisClothes = value;
            if (this.newNum_SisClothes <= 0)
            {
                this.newNum_SisClothes = 0;
            }

            DebugStr("newNum_SisClothes = " + this.newNum_SisClothes);
        }
    }

    /// <summary>
    /// 姐姐新来的信件数量属性
    /// </summary>
    private int newNum_SisLetter;
    public int NewNum_SisLetter
    {
        get
        {
            return this.newNum_SisLetter;
        }
        set
        {
            // Going from 1 to 0 when a letter is seen subtracts 1 from the sister total and from
            // the grand total.
            this.NewNum_SisTotal += value - this.newNum_SisLetter;
            this.newNum_SisLetter = value;
            if (this.newNum_SisLetter <= 0)
            {
                this.newNum_SisLetter = 0;
            }

            DebugStr("newNum_SisLetter = " + this.newNum_SisLetter);
        }
    }

    /// <summary>
    /// 姐姐新来的物品数量属性
    /// </summary>
    private int newNum_SisGoods;
    public int NewNum_SisGoods
    {
        get
        {
            return this.newNum_SisGoods;
        }
        set
        {
            // Goods counters are raised by the goods slot's CollectedShow and lowered by its See.
            this.NewNum_SisTotal += value - this.newNum_SisGoods;
            this.newNum_SisGoods = value;
            if (this.newNum_SisGoods <= 0)
            {
                this.newNum_SisGoods = 0;
            }

            DebugStr("newNum_SisGoods = " + this.newNum_SisGoods);
        }
    }


    /// <summary>
    /// 弟弟新来的总数量属性
    /// </summary>
    private int newNum_BroTotal;
    /// <summary>
    /// Brother total, mirroring the sister total. It controls the red dot on the brother button.
    /// </summary>
    public int NewNum_BroTotal
    {
        get
        {
            return this.newNum_BroTotal;
        }
        set
        {
            // Passes only the change upward to the grand total, in the same way as the sister
            // total.
            this.NewNum_SisAndBroTotal += value - this.newNum_BroTotal;
            this.newNum_BroTotal = value;
            if (this.newNum_BroTotal > 0 && SisAndBroHomeMgr2018.Instance != null)
            {
                SisAndBroHomeMgr2018.Instance.sisterAndBrotherHomeUI.NewHint_BrotherButton.gameObject.SetActive(true);
            }
            if (this.newNum_BroTotal <= 0)
            {
                this.newNum_BroTotal = 0;

                if (SisAndBroHomeMgr2018.Instance != null)
                {
                    SisAndBroHomeMgr2018.Instance.sisterAndBrotherHomeUI.NewHint_BrotherButton.gameObject.SetActive(false);
                }
            }

            DebugStr("NewNum_SisAndBroTotal = " + this.NewNum_SisAndBroTotal);
        }
    }

    /// <summary>
    /// 弟弟新来的衣服数量属性
    /// </summary>
    private int newNum_BroClothes;
    /// <summary>
    /// Leaf counter for brother clothes, which passes its change to NewNum_BroTotal.
    /// </summary>
    public int NewNum_BroClothes
    {
        get
        {
            return this.newNum_BroClothes;
        }
        set
        {
            this.NewNum_BroTotal += value - this.newNum_BroClothes;
            this.newNum_BroClothes = value;
            if (this.newNum_BroClothes <= 0)
            {
                this.newNum_BroClothes = 0;
            }

            DebugStr("newNum_BroClothes = " + this.newNum_BroClothes);
        }
    }

    /// <summary>
    /// 弟弟新来的信件数量属性
    /// </summary>
    private int newNum_BroLetter;
    public int NewNum_BroLetter
    {
        get
        {
            return this.newNum_BroLetter;
        }
        set
        {
            // Going from 0 to 1 adds 1 to the brother total and to the grand total.
            this.NewNum_BroTotal += value - this.newNum_BroLetter;
            this.newNum_BroLetter = value;
            if (this.newNum_BroLetter <= 0)
            {
                this.newNum_BroLetter = 0;
            }

            DebugStr("newNum_BroLetter = " + this.newNum_BroLetter);
        }
    }

    /// <summary>
    /// 弟弟新来的物品数量属性
    /// </summary>
    private int newNum_BroGoods;
    public int NewNum_BroGoods
    {
        get
        {
            return this.newNum_BroGoods;
        }
        set
        {
            // Goods counters are raised by the goods slot's CollectedShow and lowered by its See.
            this.NewNum_BroTotal += value - this.newNum_BroGoods;
            this.newNum_BroGoods = value;
            if (this.newNum_BroGoods <= 0)
            {
                this.newNum_BroGoods = 0;
            }

            DebugStr("newNum_BroGoods = " + this.newNum_BroGoods);
        }
    }

    #endregion

    private void DebugStr(string str)
    {
    }
}
