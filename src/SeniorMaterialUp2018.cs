/*
 * Runs the popup that expands storage entry 100 by one level in exchange for three materials.
 * Awake builds the UI wrapper and wires the buttons once. Each OnEnable reparses the current
 * level's cost into the ID, need and owned arrays, and gives every row that falls short a diamond
 * price. Buying a short row with diamonds tops it up to exactly the needed count, saves that count
 * and refreshes the warehouse. Expansion subtracts all three needs, saves the counts, passes 100
 * to UpdateMyMaterialStorage, refreshes the warehouse and hides the popup. Row i in the UI and
 * index i in every array refer to the same cost slot.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class SeniorMaterialUp2018 : MonoBehaviour
{
    public static SeniorMaterialUp2018 Instance;
    public SeniorMaterialUpUI SeniorMaterialUpUI;
    private GameObject currentDownGo;
    private bool isCanExecuteClickEvent;
    /// <summary>
    /// All four arrays are indexed by cost slot 0 to 2, in the order the slots appear in the cost
    /// string.
    /// </summary>
    private int[] materialID = new int[3]; //所需求的三个材料的材料ID(metalID,wireID,controllerID)
    private int[] buyMaterialDiamondNum = new int[3]; //购买三种材料所需要的钻石数量
    private int[] needMaterialNum = new int[3]; //扩容所需求的三个材料数量
    private int[] currentHaveMaterialNum = new int[3]; //当前拥有的三个材料的数量
    /// <summary>
    /// Becomes false when any slot is short; InitData rebuilds it, and a purchase that leaves every
    /// row marked done sets it true again.
    /// </summary>
    private bool isCanExpansion = true;//材料能否扩容（材料种类数足够）

    private int lastChooseItemIndex = -1;
    private int currentChooseItemIndex = -1;
    private bool isCanPlayUpAnim = true;

    void Awake()
    {
        Instance = this;

        // Awake runs before the first OnEnable, so this wrapper already exists when InitData first
        // runs.
        SeniorMaterialUpUI = new SeniorMaterialUpUI(this.transform);

        //按钮添加事件
        AddButtonEvent();
    }
    /// <summary>
    /// 显示此界面
    /// </summary>
    void OnEnable()
    {
        //初始化ui为可扩容
        isCanExpansion = true;

        //初始化数据
        InitData();
    }
    /// <summary>
    /// 加载按钮添加事件
    /// </summary>
    private void AddButtonEvent()
    {
        for (int i = 0; i < SeniorMaterialUpUI.SeniorMaterialUpExoMateUI.Length; i++)
        {
            AddDownUpAndExitEvent(SeniorMaterialUpUI.SeniorMaterialUpExoMateUI[i].MaterialButton);

            Button btn = SeniorMaterialUpUI.SeniorMaterialUpExoMateUI[i].DiamondBuyButton;
            // btn is declared inside the loop, so each lambda captures its own button rather than
            // the last one.
            btn.onClick.AddListener(() =>
            {
                DiamondBuyMaterial(btn);
            });

            AddDownUpAndExitEvent(btn);
        }

        SeniorMaterialUpUI.CloseButton_Big.onClick.AddListener(Close);
        AddDownUpAndExitEvent(SeniorMaterialUpUI.CloseButton_Big);

        SeniorMaterialUpUI.ExpansionButton.onClick.AddListener(Expansion);
        AddDownUpAndExitEvent(SeniorMaterialUpUI.ExpansionButton);
    }
    /// <summary>
    /// 初始化ui界面的数据
    /// </summary>
    private void InitData()
    {

        //数据
        int maxLevel = MyData.myMaterialStorage[100].Level;

        //扩容前容量
        int currentValue = MyDictionary.dicMaterialStorage[100][maxLevel].StorageMaxNum;
        //扩容后容量
        int afterValue = MyDictionary.dicMaterialStorage[100][maxLevel + 1].StorageMaxNum;
        //设置扩容前容量
        SeniorMaterialUpUI.LastCapacityNum.text = currentValue.ToString();
        //设置扩容后容量
        SeniorMaterialUpUI.NextCapacityNum.text = afterValue.ToString();

        // The cost string is parsed as three slots separated by '|', each written as ID*count; for
        // example, 7*3|8*4|9*5 gives IDs 7, 8, 9 and needs 3, 4, 5. Fewer than three slots makes
        // the indexing throw, and a non-numeric part makes Convert.ToInt32 throw.
        for (int i = 0; i < 3; i++)
        {
            //扩容所需的三个材料ID
            materialID[i] = Convert.ToInt32(MyDictionary.dicMaterialStorage[100][maxLevel].StorageCostMaterial.Split('|')[i].Split('*')[0]);
            //扩容所需三个材料的数量
            needMaterialNum[i] = Convert.ToInt32(MyDictionary.dicMaterialStorage[100][maxLevel].StorageCostMaterial.Split('|')[i].Split('*')[1]);
            //当前拥有的三个材料的数量
            currentHaveMaterialNum[i] = MyData.dicMyMaterialsDB[materialID[i]];


            MyMaterial myMaterial = MyDictionary.dicMaterial[materialID[i]];
            //设置三个材料图标
            SeniorMaterialUpUI.SeniorMaterialUpExoMateUI[i].MaterialImage.sprite = MyPoolManager.instance.GetSprite(myMaterial.MaterialPic);
            //设置三个材料名称
            SeniorMaterialUpUI.SeniorMaterialUpExoMateUI[i].MaterialName.text = MyDictionary.dicLanguageTable[myMaterial.MaterialNameID][MyData.LanguageID];


            // A count equal to the need counts as enough.
            if (currentHaveMaterialNum[i] < needMaterialNum[i]) //如果当前拥有的材料数量小于所需的数量
            {
                SeniorMaterialUpUI.SeniorMaterialUpExoMateUI[i].DiamondBuyButton.gameObject.SetActive(true);

                SeniorMaterialUpUI.SeniorMaterialUpExoMateUI[i].YesImage.gameObject.SetActive(false);

                //设置数量
                SeniorMaterialUpUI.SeniorMaterialUpExoMateUI[i].MaterialNumber.text = "<color=red>" + currentHaveMaterialNum[i] + "</color>" + "/" + needMaterialNum[i];

                // The price is per missing unit: a need of 10, 4 owned and NeedDiamnod 5 gives 6 ×
                // 5 = 30 diamonds.
                int minus_Value = needMaterialNum[i] - currentHaveMaterialNum[i]; //相差的资源数

                buyMaterialDiamondNum[i] = myMaterial.NeedDiamnod * minus_Value; //计算需要的钻石数量

                for (int j = 0; j < 2; j++)
                {
                    //设置钻石数量
                    SeniorMaterialUpUI.SeniorMaterialUpExoMateUI[i].DiamondNumber[j].text = buyMaterialDiamondNum[i].ToString();
                }

                // One short slot is enough to block expansion until that slot is bought.
                isCanExpansion = false;
            }
            else //拥有的材料数量 大于等于 所需材料数量
            {
                //设置数量
                SeniorMaterialUpUI.SeniorMaterialUpExoMateUI[i].MaterialNumber.text = currentHaveMaterialNum[i] + "/" + needMaterialNum[i];

                SeniorMaterialUpUI.SeniorMaterialUpExoMateUI[i].DiamondBuyButton.gameObject.SetActive(false);
                SeniorMaterialUpUI.SeniorMaterialUpExoMateUI[i].YesImage.gameObject.SetActive(true);
            }
        }
    }
    void Update()
    {
        if (Input.touchCount > 1) //多点触控,兼容平板
        {
            if (isCanPlayUpAnim)
            {
                ButtonUpAnim(currentDownGo);
                isCanPlayUpAnim = false;
            }

            isCanExecuteClickEvent = false;
        }
    }
    #region 按钮绑定函数
    /// <summary>
    /// 关闭界面
    /// </summary>
    void Close()
    {
        if (isCanExecuteClickEvent)
        {
            gameObject.SetActive(false);

            MaterialWarehouse2018.Instance.IsShowOtherWindow = false;

            // Cleared after acting, so a single press triggers this at most once.
            isCanExecuteClickEvent = false;
        }
    }
    /// <summary>
    /// 钻石购买物品
    /// </summary>
    private void DiamondBuyMaterial(Button btn)
    {
        // The slot is the sibling index of the button's parent, so the three row objects must sit
        // at positions 0 to 2 under their container, in slot order.
        if (isCanExecuteClickEvent)
        {
            //哪个按钮下被点击,哪个按钮下的材料被购买
            int index = btn.transform.parent.GetSiblingIndex();
            //购买物品(用钻石)
            if (MyTools.ExpendDiamond(buyMaterialDiamondNum[index])) //钻石足够
            {
                //购买数据上传
                ShowModule.Instance.Buy(GaEventType.GemCost_StorageMaterial, 1, buyMaterialDiamondNum[index]);
                // After a successful spend, the row is marked done by hiding its buy button and
                // showing YesImage.
                btn.gameObject.SetActive(false);

                SeniorMaterialUpUI.SeniorMaterialUpExoMateUI[index].YesImage.gameObject.SetActive(true);

                bool buySucceed = true;
                // YesImage visibility records which slots are covered; expansion is re-enabled
                // only if every other row also shows it.
                for (int j = 0; j < 3; j++)
                {
                    if (j != index)
                    {
                        if (!SeniorMaterialUpUI.SeniorMaterialUpExoMateUI[j].YesImage.gameObject.activeSelf)
                        {
                            buySucceed = false;
                            break;
                        }
                    }
                }
                if (buySucceed)
                {
                    isCanExpansion = true;
                }
                // The slot is filled to exactly the need, not to need plus owned: with a need of
                // 10 and 4 owned, buying 6 stores 10.
                SeniorMaterialUpUI.SeniorMaterialUpExoMateUI[index].MaterialNumber.text = needMaterialNum[index] + "/" + needMaterialNum[index];
                //最新数量保存到最大值
                currentHaveMaterialNum[index] = needMaterialNum[index];
                //保存数据
                SqliteMethodImplementation.GetInstance().UpdateMyMaterialNum(materialID[index], currentHaveMaterialNum[index]);

                //刷新上一个界面数值显示
                MaterialWarehouse2018.Instance.BuyRareCallBack(materialID[index], currentHaveMaterialNum[index]);
            }
            else //钻石不足
            {
                WaitOpenHint.Instance.TextHint("钻石不足");
            }
            // Runs whether or not the purchase succeeded, and sets the warehouse's other-window
            // flag.
            MaterialWarehouse2018.Instance.IsShowOtherWindow = true;

            isCanExecuteClickEvent = false;
        }
    }
    /// <summary>
    /// 扩容
    /// </summary>
    private void Expansion()
    {
        if (isCanExecuteClickEvent)
        {
            // Only the flag is checked here, not the counts themselves.
            if (!isCanExpansion) //如果不能扩容
            {
                WaitOpenHint.Instance.TextHint("资源不足");
            }
            else //如果能扩容
            {
                //资源数量减少
                List<MyMaterialsDB> myMaterialsDBList = new List<MyMaterialsDB>();
                for (int i = 0; i < 3; i++)
                {
                    // Each slot is reduced by its need, e.g. 12 owned and 10 needed saves 2; all
                    // three counts are saved in one call before entry 100 is raised.
                    currentHaveMaterialNum[i] = currentHaveMaterialNum[i] - needMaterialNum[i];

                    MyMaterialsDB myMaterialDB = new MyMaterialsDB();
                    myMaterialDB.materialID = materialID[i];
                    myMaterialDB.number = currentHaveMaterialNum[i];

                    myMaterialsDBList.Add(myMaterialDB);
                }
                //保存数据到数据库
                SqliteMethodImplementation.GetInstance().UpdateMyMaterialNum(myMaterialsDBList);

                //扩容保存数据
                MusicController.instance.PlayPointMusic(20012);
                // This is the same entry that InitData reads its level and capacities from.
                SqliteMethodImplementation.GetInstance().UpdateMyMaterialStorage(100);

                //刷新上一个界面
                MaterialWarehouse2018.Instance.RareUpCallBack(materialID, needMaterialNum);

                // Hiding the popup means the next open runs OnEnable again and rebuilds every row
                // from the saved data.
                gameObject.SetActive(false);

                MaterialWarehouse2018.Instance.IsShowOtherWindow = false;
            }

            isCanExecuteClickEvent = false;
        }
    }
    #endregion
    #region _____________按钮按下弹起动画______________

    void ButtonDownEvent(GameObject go)
    {
        if (Input.touchCount <= 1)
        {
            currentDownGo = go;
            // Only the gray background is silent; close buttons still play the press sound but get
            // no animation.
            if (!go.name.Equals("GrayBackground"))
            {
                MusicController.instance.PlayPointMusic(20001);
            }
            ButtonDownAnim(go);
            isCanExecuteClickEvent = true;
            isCanPlayUpAnim = true;
        }
    }
    //按下并弹起
    void ButtonUpEvent(GameObject go)
    {
        if (isCanPlayUpAnim)
        {
            ButtonUpAnim(currentDownGo);
            isCanPlayUpAnim = false;
        }
    }
    //按下移到外面
    void ButtonExitEvent(GameObject go)
    {
        if (isCanPlayUpAnim)
        {
            ButtonUpAnim(currentDownGo);
            isCanPlayUpAnim = false;
            isCanExecuteClickEvent = false;
        }
    }
    /// <summary>
    /// 添加按下，弹起，滑动事件
    /// </summary>
    /// <param name="button">添加该函数的Button</param>
    private void AddDownUpAndExitEvent(Button button)
    {
        EventTriggerListener.Get(button.gameObject).onDown = ButtonDownEvent;
        EventTriggerListener.Get(button.gameObject).onUp = ButtonUpEvent;
        EventTriggerListener.Get(button.gameObject).onExit = ButtonExitEvent;
    }
    /// <summary>
    /// 不同按钮按下的动作
    /// </summary>
    /// <param name="go"></param>
    private void ButtonDownAnim(GameObject go)
    {
        if (go.name.Equals("CloseButton"))
        {
            return;
        }
        // While held, the buy and expansion buttons hide child 0 and show child 1; ButtonUpAnim
        // restores them.
        if (go.name.Equals("DiamondBuyButton") || go.name.Equals("ExpansionButton"))
        {
            go.transform.GetChild(0).gameObject.SetActive(false);
            go.transform.GetChild(1).gameObject.SetActive(true);
        }
        // The material image shows its hint and then still plays the press animation, so it needs
        // an Animation component as well.
        if (go.name.Equals("MaterialImage"))
        {
            HintInformationShow(go);
        }
        //UI直接播放动画
        go.transform.GetComponent<Animation>().Play("ButtonOnclickDown");
    }
    // 显示提示信息的方法
    void HintInformationShow(GameObject go)
    {
        // The slot comes from the parent's sibling position, as in DiamondBuyMaterial; both the
        // name and the description are read from the language table.
        int index = go.transform.parent.GetSiblingIndex();
        MyMaterial BUYmyMaterial = MyDictionary.dicMaterial[materialID[index]];
        string name = MyDictionary.dicLanguageTable[BUYmyMaterial.MaterialNameID][MyData.LanguageID];    // 当前要购买材料的材料名称
        string pathLan = MyDictionary.dicLanguageTable[BUYmyMaterial.MaterialPath][MyData.LanguageID];  // 当前要购买材料的材料描述
        AllInformationPrompt2018.Instance.HintInformationShow(go.transform, name, pathLan, 60, 100, -100, 1f);
    }
    /// <summary>
    /// 不同按钮弹起的动作
    /// </summary>
    /// <param name="go"></param>
    private void ButtonUpAnim(GameObject go)
    {

        if (go == null)
        {
            return;
        }
        if (go.name.Equals("CloseButton"))
        {
            return;
        }
        if (go.name.Equals("DiamondBuyButton") || go.name.Equals("ExpansionButton"))
        {
            go.transform.GetChild(0).gameObject.SetActive(true);
            go.transform.GetChild(1).gameObject.SetActive(false);
        }
        if (go.name.Equals("MaterialImage"))
        {
            HintInformationHide();
        }
        go.transform.GetComponent<Animation>().Play("ButtonOnclickUp");
    }
    //隐藏提示信息的方法
    void HintInformationHide()
    {
        AllInformationPrompt2018.Instance.HintInformationHide();
    }

    #endregion 按钮按下弹起动画
}
