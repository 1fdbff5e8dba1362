/*
 * Shows the biology delivery dialog for the current story task, with the task target text and the
 * portrait of the NPC who receives the delivery, two close buttons and a choose-biology button.
 * OnInit builds the SL_TaskDeliverBiologyPanelUI wrapper, stops camera movement, wires the
 * buttons, then loads task data before filling the UI. All three buttons share one press state: a
 * press arms a click and plays a press animation, and release, pointer exit or a second touch
 * reverses it. Exit and a second touch also cancel the click. Either click handler turns camera
 * movement back on and destroys the panel through UIMgr by its object name.
 */
using UnityEngine;
using UnityEngine.UI;

public class SL_TaskDeliverBiologyPanel : BaseUI, UIMgr.ILoadUIListener
{
    public SL_TaskDeliverBiologyPanelUI sL_TaskDeliverBiologyPanelUI;
    public MySL_TaskDB mySL_TaskDB;
    public MySL_Task mySL_Task;

    /// <summary>
    /// 目标剧情交付npc
    /// </summary>
    private MyNpc myNpc;
    /// <summary>
    /// 剧情任务交付材料的需求列表
    /// </summary>
    private MySL_TaskCommitDemand mySL_TaskCommitDemand;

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

        //页面初始化
        sL_TaskDeliverBiologyPanelUI = new SL_TaskDeliverBiologyPanelUI(this.transform);

        // Camera movement stays off while the dialog is open; CloseButton and ChooseBiologyButton
        // switch it back on before destroying the panel.
        MyCameraCollerNew.Instance.IsCameraMove = false;

        AddButtonEvent();

        // DataInit must run before ShowInit, because ShowInit reads mySL_Task and myNpc.
        DataInit();
        ShowInit();
    }
    private void Awake()
    {
        // Reads the wrapper that OnInit creates, so OnInit must already have run on this
        // component.
        sL_TaskDeliverBiologyPanelUI.SL_TaskTalkDeliverAnim.Play("UIOpenAnimation");
    }
    /// <summary>
    /// 添加按钮事件
    /// </summary>
    private void AddButtonEvent()
    {
        //CloseButton_Big
        sL_TaskDeliverBiologyPanelUI.CloseButton_Big.onClick.AddListener(CloseButton);
        // Both close buttons and the choose button get the same down, up and exit handlers, so a
        // single currentDownGo and one set of flags covers all three.
        AddDownUpAndExitEvent(sL_TaskDeliverBiologyPanelUI.CloseButton_Big);
        //CloseButton_Small
        sL_TaskDeliverBiologyPanelUI.CloseButton_Small.onClick.AddListener(CloseButton);
        AddDownUpAndExitEvent(sL_TaskDeliverBiologyPanelUI.CloseButton_Small);
        //SL_TaskDeliverButton
        sL_TaskDeliverBiologyPanelUI.ChooseBiologyButton.onClick.AddListener(ChooseBiologyButton);
        AddDownUpAndExitEvent(sL_TaskDeliverBiologyPanelUI.ChooseBiologyButton);
    }
    /// <summary>
    /// 初始化数据
    /// </summary>
    private void DataInit()
    {
        mySL_TaskDB = SL_TaskValue.GetInstance().myStoryLine_TaskDB;
        mySL_Task = SL_TaskValue.GetInstance().myCurrentSL_Task;
        // Only the first commit demand is kept, so the shared list needs at least one entry when
        // this panel opens.
        mySL_TaskCommitDemand = SL_TaskValue.GetInstance().listSL_TaskCommitDemand[0];
        // The end NPC receives the delivery unless the task mode is 3 and SL_DeliverTaskNpcType is
        // "b", in which case the during NPC does. For example, mode 3 with type "a" still uses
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
        sL_TaskDeliverBiologyPanelUI.SL_TaskTarget.text =
            MyDictionary.dicMySL_Task_Language[mySL_Task.SL_TaskTargetLangID][MyData.LanguageID];
        //Npc头像
        sL_TaskDeliverBiologyPanelUI.NpcPortrait.sprite = MyPoolManager.instance.GetSprite(myNpc.npcPic);
    }
    /// <summary>
    /// A second finger cancels any press in progress. The up animation plays once, guarded by
    /// isCanPlayUpAnim, and the click is disarmed so the onClick handlers ignore it.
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
        // Acts only when ButtonDownEvent armed the press and no exit or multi-touch cancelled it.
        // Clearing the flag means a second click event cannot run this again.
        if (isCanExecuteClickEvent)
        {
            MyCameraCollerNew.Instance.IsCameraMove = true;

            isCanExecuteClickEvent = false;
            UIMgr.Instance.DestroyUI(this.transform.name);
        }
    }
    /// <summary>
    /// 点击ChooseBiologyButton
    /// </summary>
    private void ChooseBiologyButton()
    {
        if (isCanExecuteClickEvent)
        {
            MyCameraCollerNew.Instance.IsCameraMove = true;

            isCanExecuteClickEvent = false;
            // Swaps dialogs: the choose-biology panel is opened first, then this panel is
            // destroyed.
            SL_TaskAllPanelOpenMgr.Instance.OpenChooseBiologyPanel();
            UIMgr.Instance.DestroyUI(this.transform.name);
        }
    }

    /// <summary>
    /// 按钮按下事件处理函数
    /// </summary>
    private void ButtonDownEvent(GameObject go)
    {
        // A press that begins while more than one finger is down is ignored entirely, so the click
        // stays disarmed.
        if (Input.touchCount <= 1)
        {
            currentDownGo = go;
            // The full-screen gray background closes silently; every other button plays sound
            // 20001.
            if (!go.name.Equals("GrayBackground"))
            {
                // 按下按钮播放音效
                MusicController.instance.PlayPointMusic(20001);
            }
            ButtonDownAnim(go);
            // Arming both flags here lets exactly one later up, exit or multi-touch reversal play
            // the up animation.
            isCanExecuteClickEvent = true;
            isCanPlayUpAnim = true;
        }
    }
    /// <summary>
    /// 按钮弹起事件处理函数
    /// </summary>
    private void ButtonUpEvent(GameObject go)
    {
        // Release leaves isCanExecuteClickEvent set, so the onClick that follows can still run. It
        // reverses the animation of currentDownGo rather than of go.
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
        // Sliding off a held button reverses the animation and cancels the click, so releasing
        // elsewhere does nothing. An exit that comes after the up animation has played changes
        // nothing.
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
        // GrayBackground and CloseButton have no press animation. ChooseBiologyButton also swaps
        // child 0 for child 1 as its pressed look. Any other object reaching the last line must
        // carry an Animation with a ButtonOnclickDown clip.
        if (go.name.Equals("GrayBackground") || go.name.Equals("CloseButton"))
        {
            return;
        }
        else if (go.name.Equals("ChooseBiologyButton"))
        {
            go.transform.GetChild(0).gameObject.SetActive(false);
            go.transform.GetChild(1).gameObject.SetActive(true);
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
        else if (go.name.Equals("ChooseBiologyButton"))
        {
            // Shows child 0 and hides child 1, the reverse of ButtonDownAnim.
            go.transform.GetChild(0).gameObject.SetActive(true);
            go.transform.GetChild(1).gameObject.SetActive(false);
        }
        go.transform.GetComponent<Animation>().Play("ButtonOnclickUp");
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
