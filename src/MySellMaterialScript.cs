/*
 * Drives one material shelf in the shop. Start finds the child objects; InitData then loads the
 * selling rate and, in the player's own home, this shelf's record from MyData, and refreshes the
 * display. FFlushDataShow redraws the stock sprites and count and switches the shelf marker.
 * NpcBuyMaterial sells one unit for checkout gold, while OnBackGround sells a batch for time spent
 * away into EarningsContrller; both save the new count to SQLite and redraw.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

/// <summary>
/// 超市商品货架脚本
/// </summary>
public class MySellMaterialScript : MonoBehaviour
{
    public MyMaterialShelfLinsten linsten;               //超市商品货架详情绑定脚本
    public int id;

    bool isPlayAnimation;                                 //是否开启动画
    public MySellMaterialDB materialDB = new MySellMaterialDB();//数据库存储实体类
    public bool isHavePath;                                 //是否开启
    public bool SellInfoIsActive;                           //详情面板是否已经开启
    private float beilv;                                  //当前仓库出售系数
    #region Cote上的属性
    private SpriteRenderer[] spriteRenderer = new SpriteRenderer[3];//界面摆放资源显示脚本
    private Text txt_Bili;                                   //界面百分比文字
    private SpriteRenderer spriteRendererFly;//界面飞到玩家手中精灵
    #endregion
    #region 常用GameObject
    private GameObject obj_MaterialFly;                       //钱飞走的仓库原料
    #endregion
    

    #region UNITY监听函数
    void Awake()
    {
        
    }
    void Start()
    {
        // Init must come before InitData, which calls FFlushDataShow and needs the text and sprite
        // references found here.
        Init();
        InitData();
        // The shelf's second child canvas gets its own sorting at order 0.
        Canvas canvas = transform.GetChild(1).gameObject.GetComponent<Canvas>();
        canvas.overrideSorting = true;
        canvas.sortingOrder = 0;
     

    }
    #endregion

    void Init()
    {
        Init_Text();
        Init_GameObject();
        Init_SpriteRender();
    }
    /// <summary>
    /// 界面文字
    /// </summary>
    void Init_Text()
    {
        txt_Bili = transform.Find("MaterialNumberHint/NumberText").GetComponent<Text>();
    }
    void Init_GameObject()
    {
        obj_MaterialFly = transform.Find("MaterialSprite").gameObject;
    }
    void Init_SpriteRender()
    {
        for (int i = 0; i < spriteRenderer.Length; i++)
        {
            // Slot i is the i-th child of the sprite holder, so that holder needs at least three
            // children.
            spriteRenderer[i] = transform.Find("materialShelf/material/sprite").GetChild(i).GetComponent<SpriteRenderer>();
            spriteRendererFly = transform.Find("MaterialSprite").GetComponent<SpriteRenderer>();
        }
    }
    /// <summary>
    /// 获取数据到本地存储变量
    /// </summary>
    void InitData()
    {
        // For example, multiple 1200 becomes a selling rate of 1.2.
        beilv = MyDictionary.dicMyShopMaterialShelf2018[linsten.materialShelfName].multiple / 1000f;
        if (MyData.inMyHome)//自己家
        {
            // Only the own home loads the record here; in a friend's home materialDB keeps
            // whatever was assigned before Start.
            materialDB = MyData.mySellMaterialDB[id];
        }
        FFlushDataShow();
    }
    public void FFlushDataShow()
    {
        if (MyData.inMyHome)//自己家
        {
            DoMyHome();
        }
        else//好友家
        {
            DoFriendHome();
        }
    }

    #region 辅助逻辑
    /// <summary>
    /// 显示购买度
    /// </summary>
    /// <param name="limt"></param>
    /// <param name="haveNum"></param>
    void ShowWeight(int limt, int haveNum)
    {
        // Shown as stock over capacity, for example "10/30".
        txt_Bili.text = haveNum + "/" + limt;
        ShowJiantou(materialDB.CurrentMaterialNum);
        if (haveNum == 0)
        {
            spriteRenderer[0].gameObject.SetActive(false);
            spriteRenderer[1].gameObject.SetActive(false);
            spriteRenderer[2].gameObject.SetActive(false);
            return;
        }
        // Integer percentage of capacity, which must be nonzero when stock is; with capacity 30,
        // 10 units give 33 and one sprite, 20 give 66 and two, 21 give 70 and all three.
        int bili = haveNum * 100 / limt;
        if (bili <= 33)
        {
            spriteRenderer[0].gameObject.SetActive(true);
            spriteRenderer[1].gameObject.SetActive(false);
            spriteRenderer[2].gameObject.SetActive(false);
        }
        else if (bili <= 66)
        {
            spriteRenderer[0].gameObject.SetActive(true);
            spriteRenderer[1].gameObject.SetActive(true);
            spriteRenderer[2].gameObject.SetActive(false);
        }
        else
        {
            spriteRenderer[0].gameObject.SetActive(true);
            spriteRenderer[1].gameObject.SetActive(true);
            spriteRenderer[2].gameObject.SetActive(true);
        }
    }
    void ShowJiantou(int haveNum)
    {
        // Marker state is left alone while the edit screen is open.
        if (MyEditActivity.instance)
        {
            return;
        }
        // An empty shelf calls MapEdit_Show_Active, a stocked one MapEdit_Hint_Active.
        if (haveNum == 0)
        {
            linsten.MapEdit_Show_Active();
        }
        else
        {
            linsten.MapEdit_Hint_Active();
        }

    }

    #endregion
    #region 公共逻辑方法
    void DoMyHome()
    {
        // Sprites and slot layout are updated only for a nonzero material; with 0 the old sprites
        // stay, but ShowWeight hides them when the count is 0.
        if (materialDB.CurrentMaterialID != 0)
        {
            // The weight-point table must hold an entry for every material that can be shelved.
            MyMaterialWeightPoint peopleWeightPoint = MyDictionary.dicMaterialWeightPoint[materialDB.CurrentMaterialID];
            for (int i = 0; i < 3; i++)
            {
                spriteRenderer[i].sprite = MyPoolManager.instance.GetSprite("material_" + materialDB.CurrentMaterialID);
                spriteRenderer[i].transform.localPosition = peopleWeightPoint.putPoint[i];
                spriteRenderer[i].transform.localScale = peopleWeightPoint.localScalPoint[i];
                spriteRendererFly.sprite = MyPoolManager.instance.GetSprite("material_" + materialDB.CurrentMaterialID);
            }
        }
        // Capacity comes from the shelf table by the record's shelf name.
        int limt = MyDictionary.dicMyShopMaterialShelf2018[materialDB.ShelfName].shelfLimt;
        ShowWeight(limt, materialDB.CurrentMaterialNum);
    }

    void DoFriendHome()
    {
        DoMyHome();
        // In a friend's home the marker is forced to the stocked state, overriding the call made
        // by DoMyHome.
        ShowJiantou(1);
    }
    /// <summary>
    /// NPC购买原料
    /// </summary>
    public bool NpcBuyMaterial()
    {
        // No sale happens when the shelf is empty or its detail panel is open; the caller then
        // gets false.
        if (materialDB.CurrentMaterialNum <= 0||this.SellInfoIsActive)
        {
            return false;
        }
        isPlayAnimation = true;

        int MaterialBuyNum = 1;//每次出售的个数
        // Task records are saved before the count drops, so they still see the current material
        // id.
        SaveTaskDataBase(MaterialBuyNum);
        obj_MaterialFly.GetComponent<Animation>().Play("sellMaterial");
        // Gold is truncated after the rate is applied: price 20 at rate 1.5 gives 30 per unit.
        int gold_num = (int)(MaterialBuyNum * MyDictionary.dicMaterial[materialDB.CurrentMaterialID].MaterialPrice * beilv);
        MyCheckstand.instance.Gold += gold_num;
        materialDB.CurrentMaterialNum = materialDB.CurrentMaterialNum - MaterialBuyNum;
        //商城仓库商品数目减少
        if (materialDB.CurrentMaterialNum <= 0)
        {
            // An empty shelf clears its material id and stores a zeroed row.
            materialDB.CurrentMaterialID = 0;
            SqliteMethodImplementation.GetInstance().AddMyMaterialfInfo(id, 0, 0, 0);
        }
        else
        {
            SqliteMethodImplementation.GetInstance().AddMyMaterialfInfo(id, materialDB.CurrentMaterialID, materialDB.CurrentMaterialNum, 0);
        }
        FFlushDataShow();
       isPlayAnimation = false;
       return true;
    }

    void SaveTaskDataBase(int num)
    {
        MyTools.SaveDataBase_TargetTask((int)MyTargetType.卖货, num, -1);
        MyTools.SaveDataBase_SystemTask(Task_EventType.SellMaterail, num, materialDB.CurrentMaterialID);
        MyTools.SaveDataBase_SLTask((int)SLType.CompleteSaleMaterial_4, materialDB.CurrentMaterialID, num);
        MyTools.SaveDataBase_Achievement(AchievementType.SellMaterial.ToString(), num, materialDB.CurrentMaterialID, 0);
    }
    

    #endregion

    #region 后台逻辑
    /// <summary>
    /// 后台接口
    /// </summary>
    /// <param name="backstageTime"></param>
    public void OnBackGround(int backstageTime)
    {
        // No background sales for less than one Key_23 interval, an empty shelf, or a shelf not
        // yet opened.
        if (backstageTime < Convert.ToInt32(MyDictionary.dicMyValue[MyValue.Key_23])
            || materialDB.CurrentMaterialNum == 0 
            || isHavePath == false)
        {
            return;
        }

        // A draw of 0 from GetNewNumber(2) makes the random offset negative, so the factor is 1000
        // plus or minus the draw, in thousandths.
        int number = MyTools.GetNewNumber(2);
        int randomBili = MyTools.GetNewNumber(Convert.ToInt32(MyDictionary.dicMyValue[MyValue.Key_24]));
        if (number == 0)
        {
            randomBili = randomBili * -1;
        }
        randomBili = randomBili + 1000;

        float daSmallbili = randomBili / (float)1000;

        // One unit sells per Key_23 interval, capped at stock: with an interval of 60, 600 seconds
        // give 10, held to 8 if only 8 remain.
        int num = ((int)backstageTime / Convert.ToInt32(MyDictionary.dicMyValue[MyValue.Key_23])) > materialDB.CurrentMaterialNum ? materialDB.CurrentMaterialNum : ((int)backstageTime / Convert.ToInt32(MyDictionary.dicMyValue[MyValue.Key_23]));//购买数量
        // The factor is applied after the cap and truncated, so 8 at 1.1 gives 8, and 10 at 1.2
        // gives 12, which the next line clamps back to stock.
        num = (int)(num *daSmallbili);

        num = num > materialDB.CurrentMaterialNum ? materialDB.CurrentMaterialNum : num;
        materialDB.CurrentMaterialNum = materialDB.CurrentMaterialNum - num;//自己仓库减少
        // Earnings are keyed by the material id before it is cleared below, adding to any earlier
        // batch of the same material.
        if (EarningsContrller.marketr_MaterialDic.ContainsKey(materialDB.CurrentMaterialID))
        {
            EarningsContrller.marketr_MaterialDic[materialDB.CurrentMaterialID] += num;
        }
        else
        {
            EarningsContrller.marketr_MaterialDic.Add(materialDB.CurrentMaterialID, num);
        }
        
        // Background gold goes to EarningsContrller.gold, not straight to the checkout.
        EarningsContrller.gold += (int)(num * MyDictionary.dicMaterial[materialDB.CurrentMaterialID].MaterialPrice*beilv);
        //商城仓库商品数目减少
        if (materialDB.CurrentMaterialNum <= 0)
        {
            materialDB.CurrentMaterialID = 0;
            SqliteMethodImplementation.GetInstance().AddMyMaterialfInfo(id, 0, 0, 0);
        }
        else
        {
            SqliteMethodImplementation.GetInstance().AddMyMaterialfInfo(id, materialDB.CurrentMaterialID, materialDB.CurrentMaterialNum, 0);
        }
        FFlushDataShow();
    }
    #endregion
}
