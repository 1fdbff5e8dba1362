/*
 * Runs the popup that expands one ordinary material's storage by one level. Init builds the UI
 * wrapper and wires the buttons; it must run before OpenInit, which writes into that wrapper.
 * OpenInit loads the chosen material's capacity at the current level and at the next level, plus
 * the cost at the current level, and then plays the open animation. The add button spends diamonds
 * when the diamond cost is above zero and gold otherwise. It then passes the material ID to
 * UpdateMyMaterialStorage, asks the warehouse to refresh that material, and closes. Clicks act
 * only while a shared flag is set: a single-finger press sets it, and leaving the button or adding
 * a second touch clears it.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 材料扩容界面
/// </summary>
public class OrdinaryMaterialUp2018 : MonoBehaviour
{
    public static OrdinaryMaterialUp2018 Instance;
    protected OrdinaryMaterialUpUI ordinaryMaterialUpUI;

    protected int materialID; //材料ID

    protected int currentValue; //扩容前的数值

    protected int afterValue;//扩容后的数值  

    /// <summary>
    /// Only one cost is ever charged: diamonds when costDiaNum is above zero, otherwise gold, even
    /// if both are set.
    /// </summary>
    protected int costDiaNum;//所需消耗钻石

    protected int costGoldNum;//所需消耗黄金

    private GameObject currentDownGo;

    /// <summary>
    /// Close and Add do nothing unless this is true, so a click counts only if its press began with
    /// one finger and stayed on the button.
    /// </summary>
    protected bool isCanExecuteClickEvent;

    private int lastChooseItemIndex = -1;
    private int currentChooseItemIndex = -1;
    private bool isCanPlayUpAnim = true;

    public void Init()
    {
        ordinaryMaterialUpUI = new OrdinaryMaterialUpUI(this.transform);
        AddButtonEvent();

    }
    /// <summary>
    /// 加载按钮添加事件
    /// </summary>
    protected void AddButtonEvent()
    {
        ordinaryMaterialUpUI.DiamondAddButton.onClick.AddListener(Add);
        AddDownUpAndExitEvent(ordinaryMaterialUpUI.DiamondAddButton);

        ordinaryMaterialUpUI.CloseButton_Big.onClick.AddListener(Close);
        AddDownUpAndExitEvent(ordinaryMaterialUpUI.CloseButton_Big);

        ordinaryMaterialUpUI.CloseButton_Small.onClick.AddListener(Close);
        AddDownUpAndExitEvent(ordinaryMaterialUpUI.CloseButton_Small);

    }
    /// <summary>
    /// 确定要扩容的信息
    /// </summary>
    /// <param name="_materialID"> 材料的ID</param>
    /// 
    public void OpenInit(int _materialID)
    {
        // Both capacities come from the storage table keyed by the storage record's Id, read at
        // the current level and at level + 1, so the table needs a row one level above the current
        // one.
        materialID = _materialID;

        //允许有多个扩容界面同时存在，所有的扩容界面执行这个方法时，都会根据当前扩容的材料ID进行数据加载
        int maxLevel = MyData.myMaterialStorage[materialID].Level; //得到当前等级

        // 材料扩容前的容量= 材料默认容量 + 当前等级增加容量的总和
        currentValue = MyDictionary.dicMaterialStorage[MyData.myMaterialStorage[materialID].Id][maxLevel].StorageMaxNum;
        // 材料扩容后的容量= 扩容前的容量 + 扩容增加的容量
        afterValue = MyDictionary.dicMaterialStorage[MyData.myMaterialStorage[materialID].Id][maxLevel + 1].StorageMaxNum;

        ordinaryMaterialUpUI.LastUpperLimit.text = currentValue.ToString(); //显示扩容前的容量
        ordinaryMaterialUpUI.NextUpperLimit.text = afterValue.ToString(); ;//显示扩容后的容量

        // The cost is read from the current-level row. For example, a diamond cost of 0 with a
        // gold cost of 500 takes the gold branch below and shows the gold icon with 500.
        costDiaNum = MyDictionary.dicMaterialStorage[MyData.myMaterialStorage[materialID].Id][MyData.myMaterialStorage[materialID].Level].StorageCostDiamond;
        //执行某一特定操作所需要消耗的钻石
        costGoldNum = MyDictionary.dicMaterialStorage[MyData.myMaterialStorage[materialID].Id][MyData.myMaterialStorage[materialID].Level].StorageCostGold;
        //执行某一特定操作需要消耗的黄金

        if (costDiaNum > 0)
        {
            // The add button's unselected and selected faces both get the same icon and number,
            // because pressing swaps which face is visible.
            ordinaryMaterialUpUI.CostImage_1.sprite = MyPoolManager.instance.GetSprite("DiamondSprite");
            ordinaryMaterialUpUI.CostImage_2.sprite = MyPoolManager.instance.GetSprite("DiamondSprite");
            //设置钻石图标

            ordinaryMaterialUpUI.CostNum_1.text = costDiaNum.ToString();
            ordinaryMaterialUpUI.CostNum_2.text = costDiaNum.ToString();
            //设置钻石数量标签

        }
        else
        {
            ordinaryMaterialUpUI.CostImage_1.sprite = MyPoolManager.instance.GetSprite("GoldSprite");
            ordinaryMaterialUpUI.CostImage_2.sprite = MyPoolManager.instance.GetSprite("GoldSprite");
            //设置金币图标

            ordinaryMaterialUpUI.CostNum_1.text = costGoldNum.ToString(); //设置金币数量标签
            ordinaryMaterialUpUI.CostNum_2.text = costGoldNum.ToString();
        }
        ordinaryMaterialUpUI.MaterialImage.sprite = MyPoolManager.instance.GetSprite(MyDictionary.dicMaterial[materialID].MaterialPic);

        //播放动画
        ordinaryMaterialUpUI.AddBiologyUpperLimitAnim.Play("UIOpenAnimation");
        // The manager instance can be null here; when it exists, its gray backdrop is hidden while
        // this popup is open.
        if (ProBuildingChoBio2018Mgr.instance != null)
        {
            ProBuildingChoBio2018Mgr.instance.ui.GrayBackgroundGo.SetActive(false);
        }
    }
    // Update is called once per frame
    void Update()
    {
        // A second finger cancels the current press: the up animation plays once and any pending
        // click is voided.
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
    /// <summary>
    /// 关闭按钮，关闭扩容界面
    /// </summary>
    protected virtual void Close()
    {
        // Add also calls this after a successful spend; the flag is still true at that point, so
        // the popup does close.
        if (isCanExecuteClickEvent)
        {
            MaterialWarehouse2018.Instance.IsShowOtherWindow = false;
            gameObject.SetActive(false);
        }
    }
    /// <summary>
    /// 扩容
    /// </summary>
    protected virtual void Add()
    {
        if (isCanExecuteClickEvent)
        {
            if (costDiaNum > 0) //如果消耗需要钻石
            {
                // Saving, refreshing and closing happen only when the spend succeeds; if it fails,
                // nothing else happens and the popup stays open.
                if (MyTools.ExpendDiamond(costDiaNum))
                {
                    //钻石足够
                    SqliteMethodImplementation.GetInstance().UpdateMyMaterialStorage(materialID);//保存数据

                    MaterialWarehouse2018.Instance.OrdinaryMaterialUpCallBack(materialID);//刷新上一个界面

                    Close();
                }
            }
            else
            {
                if (MyTools.ExpendGold(costGoldNum))
                {
                    //金币足够
                    SqliteMethodImplementation.GetInstance().UpdateMyMaterialStorage(materialID);//保存数据

                    MaterialWarehouse2018.Instance.OrdinaryMaterialUpCallBack(materialID);//刷新上一个界面

                    Close();
                }
            }
        }
    }


    #region -------按钮按下弹起动画-------

    void ButtonDownEvent(GameObject go)
    {

        if (Input.touchCount <= 1)
        {
            currentDownGo = go;
            // The gray background gets no press sound and, in both animation methods, no
            // animation.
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
            // Uses currentDownGo rather than the event argument, so the object restored is the one
            // that was pressed.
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
        if (go.name.Equals("GrayBackground"))
        {
            return;
        }
        // While held, the add button hides child 0 and shows child 1; ButtonUpAnim swaps them
        // back, so the child order in the prefab must match.
        if (go.name.Equals("DiamondAddButton"))
        {
            go.transform.GetChild(0).gameObject.SetActive(false);
            go.transform.GetChild(1).gameObject.SetActive(true);
        }
        //UI直接播放动画
        Animation anim = go.transform.GetComponent<Animation>();
        // An Animation component is optional on this popup's buttons; an object without one only
        // gets the child swap.
        if (anim != null)
        {
            anim.Play("ButtonOnclickDown");
        }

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
        if (go.name.Equals("GrayBackground"))
        {
            return;
        }
        if (go.name.Equals("DiamondAddButton"))
        {
            go.transform.GetChild(0).gameObject.SetActive(true);
            go.transform.GetChild(1).gameObject.SetActive(false);
        }
        //UI直接播放动画
        Animation anim = go.transform.GetComponent<Animation>();
        if (anim != null)
        {
            anim.Play("ButtonOnclickUp");
        }

    }

    #endregion

}
