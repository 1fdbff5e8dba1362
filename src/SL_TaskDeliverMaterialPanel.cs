/*
 * Shows the material delivery dialog for the current story task. Each commit demand appears as an
 * item with its icon and a have/need count, and the commit button works only when every material
 * and currency demand is met. OnInit pauses the two task listeners and camera movement, builds the
 * UI wrapper and wires the buttons, then runs DataInit before ShowInit, which decides isCanFinish.
 * Committing deducts the demanded materials and gold, reports the delivery to SL_TaskManager,
 * resumes the listeners and destroys the panel; closing resumes them without deducting anything.
 * Buttons share one press state, where a press arms a click and exit or a second touch cancels it.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class SL_TaskDeliverMaterialPanel : BaseUI, UIMgr.ILoadUIListener
{
    public SL_TaskDeliverMaterialPanelUI sL_TaskDeliverMaterialPanelUI;
    public MySL_TaskDB mySL_TaskDB;
    public MySL_Task mySL_Task;

    /// <summary>
    /// 目标剧情交付npc
    /// </summary>
    private MyNpc myNpc;
    /// <summary>
    /// 剧情任务交付材料的需求列表
    /// </summary>
    private List<MySL_TaskCommitDemand> listSL_TaskCommitDemand;

    // 当前按下的按钮 
    private GameObject currentDownGo;

    // 是否可以执行按钮对应的点击事件
    private bool isCanExecuteClickEvent;

    // 是否可以完成剧情任务
    private bool isCanFinish = true;

    // 上次选择的物品index
    private int lastChooseItemIndex = -1;
    // 当前选中的物品index
    private int currentChooseItemIndex = -1;

    // 是否可以播放按钮弹起动画
    private bool isCanPlayUpAnim = true;

    protected override void OnInit()
    {
        base.OnInit();

        // 隐藏提示框
        if (MyIndentTaskListen2018.Instance != null)
        {
            // Each listener is switched off only if it exists. CloseButton and CommitButton switch
            // them back on, so every way out of this panel has to do the same.
            MyIndentTaskListen2018.Instance.IsOpenListen = false;
        }
        if (SL_TaskListen.Instance != null)
        {
            SL_TaskListen.Instance.IsOpenListen = false;
        }

        //页面初始化
        sL_TaskDeliverMaterialPanelUI = new SL_TaskDeliverMaterialPanelUI(this.transform);

        // Camera movement stays off while the dialog is open; both close paths and a successful
        // commit turn it back on.
        MyCameraCollerNew.Instance.IsCameraMove = false;

        AddButtonEvent();

        // DataInit fills listSL_TaskCommitDemand and myNpc, and ShowInit reads both.
        DataInit();
        ShowInit();
    }

    private void Awake()
    {
        // Reads the wrapper that OnInit creates, so OnInit must already have run on this
        // component.
        sL_TaskDeliverMaterialPanelUI.SL_TaskTalkDeliverAnim.Play("UIOpenAnimation");
    }

    /// <summary>
    /// 添加按钮事件
    /// </summary>
    private void AddButtonEvent()
    {
        //CloseButton_Big
        sL_TaskDeliverMaterialPanelUI.CloseButton_Big.onClick.AddListener(CloseButton);
        AddDownUpAndExitEvent(sL_TaskDeliverMaterialPanelUI.CloseButton_Big);

        //CloseButton_Small
        sL_TaskDeliverMaterialPanelUI.CloseButton_Small.onClick.AddListener(CloseButton);
        AddDownUpAndExitEvent(sL_TaskDeliverMaterialPanelUI.CloseButton_Small);

        //SL_TaskDeliverButton
        sL_TaskDeliverMaterialPanelUI.CommitButton.onClick.AddListener(CommitButton);
        // ShowInit later gives the demand items the same down, up and exit handlers, but only
        // these three buttons have onClick listeners.
        AddDownUpAndExitEvent(sL_TaskDeliverMaterialPanelUI.CommitButton);
    }
    /// <summary>
    /// 初始化数据
    /// </summary>
    private void DataInit()
    {
        mySL_TaskDB = SL_TaskValue.GetInstance().myStoryLine_TaskDB;
        mySL_Task = SL_TaskValue.GetInstance().myCurrentSL_Task;
        // The whole demand list is kept, so every entry is both shown and deducted.
        listSL_TaskCommitDemand = SL_TaskValue.GetInstance().listSL_TaskCommitDemand;
        // The end NPC receives the delivery unless the task mode is 3 and SL_DeliverTaskNpcType is
        // "b", in which case SL_Npc_During_ID is used. Mode 3 with any other type still uses
        // SL_Npc_End_ID.
        int currentEndNpcID;
        //目标剧情的交付NPC
        if (mySL_Task.SL_TaskMode != 3)
        {
            currentEndNpcID = mySL_Task.SL_Npc_End_ID;
        }
        else
        {
            if (mySL_Task.SL_DeliverTaskNpcType.Equals("b"))
            {
                currentEndNpcID = mySL_Task.SL_Npc_During_ID;
            }
            else
            {
                currentEndNpcID = mySL_Task.SL_Npc_End_ID;
            }
        }
        // The chosen ID must exist in dicMyNpcDate; ShowInit takes the portrait from this entry.
        myNpc = MyDictionary.dicMyNpcDate[currentEndNpcID];
    }
    /// <summary>
    /// 初始化显示UI
    /// </summary>
    private void ShowInit()
    {
        // 目标剧情任务
        sL_TaskDeliverMaterialPanelUI.SL_TaskTarget.text =
            MyDictionary.dicMySL_Task_Language[mySL_Task.SL_TaskTargetLangID][MyData.LanguageID];
        //Npc头像
        sL_TaskDeliverMaterialPanelUI.NpcPortrait.sprite = MyPoolManager.instance.GetSprite(myNpc.npcPic);

        // 隐藏原本的three
        for (int i = 0; i < 3; i++)
        {
            // TaskContent must hold at least three item slots. All three are hidden first, so
            // slots without a demand stay hidden when the list is shorter.
            if (sL_TaskDeliverMaterialPanelUI.TaskContent.GetChild(i).gameObject.activeSelf)
            {
                sL_TaskDeliverMaterialPanelUI.TaskContent.GetChild(i).gameObject.SetActive(false);
            }
        }
        // 剧情任务需求
        for (int i = 0; i < listSL_TaskCommitDemand.Count; i++)
        {
            // Demand i fills slot i, so the list cannot have more entries than TaskContent has
            // children.
            Transform currentTaskItem = sL_TaskDeliverMaterialPanelUI.TaskContent.GetChild(i);
            currentTaskItem.gameObject.SetActive(true);
            MySL_TaskCommitDemand currentDemand = listSL_TaskCommitDemand[i];
            switch (currentDemand.DemandType)
            {
                case "material":
                    // Material demands take the icon from dicMaterial and the owned count from
                    // MyData.dicMyMaterialsDB, so both must contain DemandID.
                    MyMaterial myCurrentMaterial = MyDictionary.dicMaterial[currentDemand.DemandID];
                    currentTaskItem.Find("MaterialImage").GetComponent<Image>().sprite = MyPoolManager.instance.GetSprite(myCurrentMaterial.MaterialPic);
                    // 当前背包中此物品的数量
                    int myCurrentMaterialNum = MyData.dicMyMaterialsDB[currentDemand.DemandID];
                    // A shortfall clears isCanFinish and shows the owned count in red. Otherwise
                    // the needed amount is shown over itself in green. For example, owning 2 of 5
                    // gives a red 2/5, and owning 8 of 5 gives a green 5/5.
                    if (myCurrentMaterialNum < currentDemand.DemandNumber)
                    {
                        isCanFinish = false;
                        currentTaskItem.Find("Number").GetComponent<Text>().text = "<color=red>" + myCurrentMaterialNum + "</color>/" + currentDemand.DemandNumber;
                    }
                    else
                    {
                        currentTaskItem.Find("Number").GetComponent<Text>().text = "<color=#9ff333ff>" + currentDemand.DemandNumber + "</color>/" + currentDemand.DemandNumber;
                    }

                    break;
                case "currency":
                    MyCurrency myCurrentCurrency = MyDictionary.dicMyCurrency[currentDemand.DemandID];
                    currentTaskItem.Find("MaterialImage").GetComponent<Image>().sprite = MyPoolManager.instance.GetSprite(myCurrentCurrency.PicID);
                    // 当前背包中此物品的数量
                    int myCurrentCurrencyNum = MyTools.GetOneCurrencyTypeNum(currentDemand.DemandID);
                    // Currency amounts come from MyTools.GetOneCurrencyTypeNum and follow the same
                    // red and green rule as materials.
                    if (myCurrentCurrencyNum < currentDemand.DemandNumber)
                    {
                        isCanFinish = false;
                        currentTaskItem.Find("Number").GetComponent<Text>().text = "<color=red>" + myCurrentCurrencyNum + "</color>/" + currentDemand.DemandNumber;
                    }
                    else
                    {
                        currentTaskItem.Find("Number").GetComponent<Text>().text = "<color=#9ff333ff>" + currentDemand.DemandNumber + "</color>/" + currentDemand.DemandNumber;
                    }
                    break;
                // Other demand types still activate their slot and get press handlers, but their
                // icon and count are left as they were, and they never clear isCanFinish.
                default:
                    break;
            }
            Button currentItemButton = currentTaskItem.GetComponent<Button>();
            // Each item becomes pressable so that a press can show its item tip.
            AddDownUpAndExitEvent(currentItemButton);
        }
        // 按钮样式显示
        if (isCanFinish)
        {
            // CommitButton has three state children: 0 is the normal look, 1 the pressed look that
            // the press animations toggle, and 2 the look shown when any demand falls short.
            sL_TaskDeliverMaterialPanelUI.CommitButton.transform.GetChild(0).gameObject.SetActive(true);
            sL_TaskDeliverMaterialPanelUI.CommitButton.transform.GetChild(1).gameObject.SetActive(false);
            sL_TaskDeliverMaterialPanelUI.CommitButton.transform.GetChild(2).gameObject.SetActive(false);
        }
        else
        {
            sL_TaskDeliverMaterialPanelUI.CommitButton.transform.GetChild(0).gameObject.SetActive(false);
            sL_TaskDeliverMaterialPanelUI.CommitButton.transform.GetChild(1).gameObject.SetActive(false);
            sL_TaskDeliverMaterialPanelUI.CommitButton.transform.GetChild(2).gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// A second finger cancels any press in progress. The up animation plays once and the pending
    /// click is disarmed.
    /// </summary>
    private void Update()
    {
        // 多点触控时取消按钮点击
        if (Input.touchCount > 1)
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
    /// 点击CloseButton
    /// </summary>
    private void CloseButton()
    {
        // Runs on every click without checking isCanExecuteClickEvent. It restores the camera and
        // both listeners before destroying the panel, and nothing is deducted.
        MyCameraCollerNew.Instance.IsCameraMove = true;
        isCanExecuteClickEvent = false;

        //打开提示框
        if (MyIndentTaskListen2018.Instance != null)
        {
            MyIndentTaskListen2018.Instance.IsOpenListen = true;
        }
        if (SL_TaskListen.Instance != null)
        {
            SL_TaskListen.Instance.IsOpenListen = true;
        }
        UIMgr.Instance.DestroyUI(this.transform.name);
    }
    /// <summary>
    /// 点击CommitButton
    /// </summary>
    private void CommitButton()
    {
        if (isCanExecuteClickEvent)
        {
            // ShowInit set isCanFinish when the panel opened, and the counts are not read again
            // before committing.
            if (isCanFinish)
            {
                // Items are deducted before the delivery is reported and before the panel closes.
                Commit();

                MyCameraCollerNew.Instance.IsCameraMove = true;
                isCanExecuteClickEvent = false;
                SL_TaskManager.Instance.DeliverEnd(0, 0);

                //打开提示框
                if (MyIndentTaskListen2018.Instance != null)
                {
                    MyIndentTaskListen2018.Instance.IsOpenListen = true;
                    // Only MyIndentTaskListen2018 gets an immediate Listen_StartOnce;
                    // SL_TaskListen is only re-enabled.
                    MyIndentTaskListen2018.Instance.Listen_StartOnce();
                }
                if (SL_TaskListen.Instance != null)
                {
                    SL_TaskListen.Instance.IsOpenListen = true;
                }
                UIMgr.Instance.DestroyUI(this.transform.name);
            }
            else
            {
                // Shows a hint and leaves the panel open.
                WaitOpenHint.Instance.TextHint("需求未满足");
            }
        }
    }
    /// <summary>
    /// 前往完成
    /// </summary>
    private void Commit()
    {
        // 刷新剧情任务交付后的数据库
        List<MyMaterialsDB> list = new List<MyMaterialsDB>();
        // Each material demand becomes a new absolute count, collected into one list; for example,
        // owning 7 with a demand of 5 writes 2. Currency demands are spent right away. Only
        // currency ID 1 goes through ExpendGold, and other currency IDs pass through without any
        // deduction.
        for (int i = 0; i < listSL_TaskCommitDemand.Count; i++)
        {
            MySL_TaskCommitDemand currentDemand = listSL_TaskCommitDemand[i];
            switch (currentDemand.DemandType)
            {
                case "material":
                    // 交付报名后的数据库
                    MyMaterialsDB currentMyMaterialsDB = new MyMaterialsDB();
                    currentMyMaterialsDB.materialID = currentDemand.DemandID;
                    currentMyMaterialsDB.number = MyData.dicMyMaterialsDB[currentDemand.DemandID] - currentDemand.DemandNumber;
                    list.Add(currentMyMaterialsDB);
                    break;
                case "currency":
                    int currencyID = currentDemand.DemandID;
                    switch (currencyID)
                    {
                        case 1:
                            MyTools.ExpendGold(currentDemand.DemandNumber);
                            break;
                        default:
                            break;
                    }
                    break;
                default:
                    break;
            }
        }
        // 交付报名后的数据库
        if (list.Count > 0)
        {
            // All material counts are written in one call, and the write is skipped when the task
            // demands only currency.
            SqliteMethodImplementation.GetInstance().UpdateMyMaterialNum(list);
        }
    }

    /// <summary>
    /// 按钮按下事件处理函数
    /// </summary>
    private void ButtonDownEvent(GameObject go)
    {
        // A press that begins while more than one finger is down is ignored, so the click stays
        // disarmed.
        if (Input.touchCount <= 1)
        {
            currentDownGo = go;
            // The gray background closes silently; every other button plays sound 20001.
            if (!go.name.Equals("GrayBackground"))
            {
                // 按下按钮播放音效
                MusicController.instance.PlayPointMusic(20001);
            }
            ButtonDownAnim(go);
            isCanExecuteClickEvent = true;
            isCanPlayUpAnim = true;
        }
    }
    /// <summary>
    /// 按钮弹起事件处理函数
    /// </summary>
    private void ButtonUpEvent(GameObject go)
    {
        // Release keeps the click armed so the following onClick can run; it only reverses the
        // animation of currentDownGo.
        if (isCanPlayUpAnim)
        {
            ButtonUpAnim(currentDownGo);
            isCanPlayUpAnim = false;
        }
    }
    /// <summary>
    /// 按钮退出事件处理函数
    /// </summary>
    private void ButtonExitEvent(GameObject go)
    {
        // Sliding off a held button reverses its animation and cancels the click, so releasing
        // elsewhere commits nothing.
        if (isCanPlayUpAnim)
        {
            ButtonUpAnim(currentDownGo);
            isCanPlayUpAnim = false;
            isCanExecuteClickEvent = false;
        }
    }
    /// <summary>
    /// 添加按下抬起事件处理函数
    /// </summary>
    private void AddDownUpAndExitEvent(Button button)
    {
        EventTriggerListener.Get(button.gameObject).onDown = ButtonDownEvent;
        EventTriggerListener.Get(button.gameObject).onUp = ButtonUpEvent;
        EventTriggerListener.Get(button.gameObject).onExit = ButtonExitEvent;
    }
    /// <summary>
    /// 按钮按下动画
    /// </summary>
    private void ButtonDownAnim(GameObject go)
    {
        // GrayBackground and CloseButton skip animation. CommitButton switches to its pressed
        // child only when the demands are met, so the shortfall look stays as it is. An object
        // named MaterialImage also opens its item tip. Any object reaching the last line needs an
        // Animation component.
        if (go.name.Equals("GrayBackground") || go.name.Equals("CloseButton"))
        {
            return;
        }
        else if (go.name.Equals("CommitButton"))
        {
            if (isCanFinish)
            {
                go.transform.GetChild(0).gameObject.SetActive(false);
                go.transform.GetChild(1).gameObject.SetActive(true);
            }
        }
        //  点击时弹物品TIPS
        else if (go.name.Equals("MaterialImage"))
        {
            HintInformationShow(go);
        }
        go.transform.GetComponent<Animation>().Play("ButtonOnclickDown");
    }
    /// <summary>
    /// 按钮弹起动画
    /// </summary>
    private void ButtonUpAnim(GameObject go)
    {
        // currentDownGo is null until the first accepted press, yet Update and the up and exit
        // handlers can call this before then.
        if (go == null)
        {
            return;
        }
        if (go.name.Equals("GrayBackground") || go.name.Equals("CloseButton"))
        {
            return;
        }
        else if (go.name.Equals("CommitButton"))
        {
            if (isCanFinish)
            {
                go.transform.GetChild(0).gameObject.SetActive(true);
                go.transform.GetChild(1).gameObject.SetActive(false);
            }
        }
        else if (go.name.Equals("MaterialImage"))
        {
            // Hides the tip that the matching press opened.
            HintInformationHide();
        }
        go.transform.GetComponent<Animation>().Play("ButtonOnclickUp");
    }

    /// <summary>
    /// 物品提示框显示
    /// </summary>
    /// <param name="go"></param>
    private void HintInformationShow(GameObject go)
    {
        // The pressed object's sibling index is used as the demand index, so that object must sit
        // at the same position as its demand in listSL_TaskCommitDemand.
        int index = go.transform.GetSiblingIndex();
        string type = listSL_TaskCommitDemand[index].DemandType;
        int id = listSL_TaskCommitDemand[index].DemandID;
        MyTools.HintInformationShow_Type_ID(go.transform, type, id);
    }
    /// <summary>
    /// 物品提示框隐藏
    /// </summary>
    private void HintInformationHide()
    {
        AllInformationPrompt2018.Instance.HintInformationHide();
    }

    #region 加载完成
    /// <summary>
    /// Both UIMgr.ILoadUIListener callbacks are empty, so load completion or failure triggers
    /// nothing here.
    /// </summary>
    public void Failure()
    {
    }

    public void FiniSh(BaseUI ui)
    {

    }
    #endregion
}
