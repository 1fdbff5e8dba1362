/*
 * Builds and drives a task panel: a scroll list of task entries on the left and a detail area for
 * the selected task. InitData fills the list in a fixed order: an optional story task entry, then
 * finished system tasks, then unfinished system tasks sorted by ID. It selects the first entry
 * created, and a one-frame-delayed Start then refreshes the list. The two ChangeShow overloads
 * fill the details for a story task or a system task and record which kind is showing. Every
 * button shares one press-tracking scheme: a down event arms isCanExecuteClickEvent, Update
 * cancels it on multi-touch or a drag, and each click handler acts only while it is armed.
 * Committing a finished system task opens a reward panel; GetSystemTaskReward then grants the
 * rewards, removes the entry and selects a neighbour.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using DG.Tweening;

//系统任务UI的管理
public class SystemTaskMgr : BaseUI, UIMgr.ILoadUIListener
{

    /// <summary>
    /// Assigned in OnInit. It points at the most recently initialised panel and is never cleared
    /// here.
    /// </summary>
    public static SystemTaskMgr instance;

    /// <summary>
    /// Wrapper over the panel's child objects, built in OnInit from this transform. The
    /// IsShowOtherWindow setter, Awake and every handler dereference it, so it must exist before
    /// any of them runs.
    /// </summary>
    public SystemTaskUI systemTaskUI;

    /// <summary>
    /// Added to the list content object in InitData. Its listItemBase order must mirror the sibling
    /// order of the content's children, because CommitFinishRemoveItem removes the same index from
    /// both and AddOneItem moves both together.
    /// </summary>
    private ScrollView_ItemController scrollView_ItemController;

    /// <summary>
    /// Created only when InitData decides a story entry should exist; otherwise it stays null,
    /// which is why SL_TaskRefreshShow checks it before use.
    /// </summary>
    public SLTaskItemCont slTaskItemCont;

    /// <summary>
    /// Created lazily on the first commit of a finished system task, then reused for later commits
    /// while this panel lives.
    /// </summary>
    private SystemTaskGetRewardMgr systemTaskGetRewardMgr;

    /// <summary>
    /// The entry currently shown as selected. Code that selects another entry clears IsSelect on
    /// this one first. CommitFinishRemoveItem sets it to null after removing the entry, until
    /// RefreshShow picks a replacement.
    /// </summary>
    private ScrollView_ItemBase lastChooseItem;

    /// <summary>
    /// Set by the system-task ChangeShow and cleared to null by the story-task ChangeShow.
    /// Sys_TaskRefreshShow compares its taskID with an incoming update to decide whether the detail
    /// area belongs to that task.
    /// </summary>
    private SystemTaskItemCont currentSysTItemCont;

    /// <summary>
    /// 是否选择的是剧情任务
    /// false 是系统任务
    /// </summary>
    public bool isChooseSL_Task;

    /// <summary>
    /// 剧情任务是否完成
    /// </summary>
    private bool isTaskFinish;

	/// <summary>
    /// 当前选择的系统任务的taskID
    /// </summary>
    public int taskID;

    //是否显示其它窗口
    private bool isShowOtherWindow;
        /// <summary>
        /// Setting true locks the task list against dragging while the reward panel is open;
        /// OnClickCommitBtn sets it true and GetSystemTaskReward sets it back to false at the end.
        /// </summary>
        public bool IsShowOtherWindow
        {
            get { return isShowOtherWindow; }
            set
            {
                isShowOtherWindow = value;
                if (isShowOtherWindow)
                {
                    systemTaskUI.systemItemScroll.IsOnlyNotDrag(true);
                }
                else
                {
                    systemTaskUI.systemItemScroll.IsOnlyNotDrag(false);
                }
            }
        }

        //当前任务表里是否有任务
        private bool isHaveTask;

        #region 对象池的相关管理

        /// <summary>
        /// 存储未使用的对象池的key
        /// </summary>
        private List<int> listUnusedItemID = new List<int>();

        /// <summary>
        /// 存储将要使用的对象池的key
        /// </summary>
        private List<int> listUseItemID = new List<int>();

        /// <summary>
        /// 存储系统任务npc对话的克隆体物体
        /// </summary>
        private Dictionary<int, SystemTaskNpcItemUI> dicNpcItem = new Dictionary<int, SystemTaskNpcItemUI>();

        #endregion

        //储存生成的系统任务item
        private Dictionary<int, SystemTaskItemCont> dicSystemTaskItemCont = new Dictionary<int, SystemTaskItemCont>();

        //当前被选中的任务的Type 即前往的此对象的管理器的类型
        private int currentChooseTaskType = -1;

        //当前被选中的任务的EventID
        private int currentChooseTaskEventID = -1;
    

        //前一个选中的Item的索引
        private int lastChooseItemIndex = -1;

        //当前选中的Item的索引
        private int currentChooseItemIndex = -1;

        //ScrollView的x的移动距离
        private float scrollView_X_MoveDiatance;

        //ScrollView的y的移动距离
        private float scrollView_Y_MoveDiatance;

        //是否能播放UP的动画
        private bool isCanPlayUpAnim = true;

        //是否可以执行点击事件
        private bool isCanExecuteClickEvent;

        //上一次的移动距离
        private float lastScrollViewDataX = -10;

        //正在按下的button
        private GameObject currentDownGo;
    

        /// <summary>
        /// The order matters: systemTaskUI must be built before AddButtonEvent wires its buttons
        /// and InitData creates the list entries under its content transform.
        /// </summary>
        protected override void OnInit()
        {
            base.OnInit();

            instance = this;
            systemTaskUI = new SystemTaskUI(this.transform);

            // Camera movement stays off while the panel is open. Close, the story branch of
            // OnClickCommitBtn and OnCkickSkipBtn turn it back on before destroying the panel.
            MyCameraCollerNew.Instance.IsCameraMove = false;

            TargetTaskManager.instance.isOpenTTPanel = true;

            AddButtonEvent();
            InitData();
        }

        #region 动画播放

        /// <summary>
        /// Plays the opening animation on the wrapper's animation, and starts guidance event 59
        /// with this panel when a guidance manager exists.
        /// </summary>
        private void Awake()
        {
            systemTaskUI.systemTaskAnim.Play("UIOpenAnimation");

            if (BeginnerGuidanceManager2018.instance != null)
            {
                BeginnerGuidanceManager2018.instance.StartBeginner_Event(this, 59, 0);
            }
        }

        #endregion

        /// <summary>
        /// Item的生成是放在下一帧生成，防止出现第一个Item的Rect调整失效
        /// </summary>
        /// <returns></returns>
        IEnumerator Start()
        {
            // Waits one frame before refreshing, as the summary says, so the first entry's rect
            // adjustment takes effect.
            yield return null;
            // InitData switched refreshing off while it created the entries; it is switched back
            // on here, after the wait.
            scrollView_ItemController.isRefresh = true;
            // Resets the content to the start of the scroll before the first refresh.
            systemTaskUI.systemItemContentRect.anchoredPosition = Vector2.zero;

            // Refresh runs only when InitData created at least one entry.
            if (isHaveTask)
            {
                scrollView_ItemController.Refresh();
            }

            // Starts the first popularity guidance only when task 201801 has an entry and the
            // stored TriggerBeginnerPopularity value is still 0. TargetBeginnerPopularity writes 1
            // there, which stops later starts from this check.
            if(dicSystemTaskItemCont.ContainsKey(201801) && MyData.dicMySingleData["TriggerBeginnerPopularity"] == 0 && BeginnerGuidanceManager2018.instance != null)
            {
                BeginnerGuidanceManager2018.instance.StartTriggerBeginner_Popularity_First();
            }

        }

        /// <summary>
        /// Each button gets both an onClick handler and the down/up/exit listeners. The onClick
        /// handlers do nothing unless ButtonDownEvent armed isCanExecuteClickEvent and Update or
        /// ButtonExitEvent did not cancel it.
        /// </summary>
        private void AddButtonEvent()
        {
            // 关闭系统任务按钮
            systemTaskUI.closeButton_Big.onClick.AddListener(Close);
            AddDownUpAndExitEvent(systemTaskUI.closeButton_Big);

            systemTaskUI.closeButton_Small.onClick.AddListener(Close);
            AddDownUpAndExitEvent(systemTaskUI.closeButton_Small);

            //提交任务按钮
            systemTaskUI.commitButton.onClick.AddListener(OnClickCommitBtn);
            AddDownUpAndExitEvent(systemTaskUI.commitButton);

            //前往按钮
            systemTaskUI.skipButton.onClick.AddListener(OnCkickSkipBtn);
            AddDownUpAndExitEvent(systemTaskUI.skipButton);
        }

        /// <summary>
        /// 初始化一些数据
        /// </summary>
        private void InitData()
        {
            //在ScrollView下添加一个Item管理器
            scrollView_ItemController = systemTaskUI.systemItemContent.gameObject.AddComponent<ScrollView_ItemController>();
            // Refresh stays off while entries are created here; Start turns it back on after one
            // frame.
            scrollView_ItemController.isRefresh = false;

            // Splits every SystemTaskDB record by completion so finished tasks are listed ahead of
            // unfinished ones.
            List<int> listFinishSysTiD = new List<int>();
            List<int> listUnFinishSysTiD = new List<int>();

            //按完成状态分组系统任务
            foreach ( SystemTaskDB item in SystemTask_Value.GetInstance().dicSystemTaskDB.Values)
            {
                // Only a value of 1 counts as finished; any other value puts the task in the
                // unfinished group.
                if (item.targetIsFinish == 1)
                {
                    listFinishSysTiD.Add(item.taskID);
                }//否则 任务未完成
                else
                {
                    listUnFinishSysTiD.Add(item.taskID);
                }
            }
            // Only the unfinished group is sorted by ascending ID, for example 201901, 200801
            // becomes 200801, 201901. The finished group keeps the dictionary's enumeration order.
            listUnFinishSysTiD.Sort();
            


            //加进去一个剧情任务的视图
            isHaveTask = false;
            // Defaults to 100 so that a story entry is still created when no SL_TaskManager
            // exists; only a reported state of -1 suppresses it.
            int isCanFinish = 100;
            if(SL_TaskManager.Instance != null)
            {
                isCanFinish = SL_TaskManager.Instance.Sl_TaskIsCanFinishState_2018();
            }

            if (isCanFinish != -1)
            {
                // A pooled empty object under the list content, named after the current story task
                // ID, becomes the story entry.
                GameObject SlTaskGo = MyPoolManager.instance.GetGameObj("EmptyGameObject", systemTaskUI.systemItemContent);
                SlTaskGo.name = SL_TaskValue.GetInstance().CurrentSL_TaskID.ToString();
                slTaskItemCont = SlTaskGo.AddComponent<SLTaskItemCont>();

                // Added to listItemBase before Init so the list order matches the sibling order:
                // story entry first, then finished, then unfinished system tasks.
                scrollView_ItemController.listItemBase.Add(slTaskItemCont);
                slTaskItemCont.Init();


                //默认选中剧情任务界面
                if (isHaveTask == false)
                {
                    // isHaveTask was reset to false just above, so a story entry, when created, is
                    // the default selection ahead of any system task.
                    slTaskItemCont.OnClick();
                    lastChooseItem = slTaskItemCont;
                    isHaveTask = true;
                }
            }

            // The system task entries are created the same way as the story entry, each keyed in
            // dicSystemTaskItemCont by its task ID for later lookup and removal.
            for (int i = 0; i < listFinishSysTiD.Count; i++)
            {
                //生成EmptyObject
                GameObject tempGo = MyPoolManager.instance.GetGameObj("EmptyGameObject", systemTaskUI.systemItemContent);
                tempGo.name = listFinishSysTiD[i].ToString();
                //添加组件
                SystemTaskItemCont tempSysTaskItemCont = tempGo.AddComponent<SystemTaskItemCont>();
                scrollView_ItemController.listItemBase.Add(tempSysTaskItemCont);
                tempSysTaskItemCont.taskID = listFinishSysTiD[i];
                tempSysTaskItemCont.Init();

                // Dictionary.Add throws on a duplicate key, so each task ID may appear at most
                // once across both groups.
                dicSystemTaskItemCont.Add(listFinishSysTiD[i],tempSysTaskItemCont);


                //默认选中第一个任务界面
                if (isHaveTask == false)
                {
                    // Only the first entry created in the whole build gets selected; later entries
                    // see isHaveTask already true.
                    tempSysTaskItemCont.OnClick();
                    lastChooseItem = tempSysTaskItemCont;
                    isHaveTask = true;
                }
            }

            for (int i = 0; i < listUnFinishSysTiD.Count; i++)
            {
                //生成EmptyObject
                GameObject tempGo = MyPoolManager.instance.GetGameObj("EmptyGameObject", systemTaskUI.systemItemContent);
                tempGo.name = listUnFinishSysTiD[i].ToString();
                //添加组件
                SystemTaskItemCont tempSysTaskItemCont = tempGo.AddComponent<SystemTaskItemCont>();
                scrollView_ItemController.listItemBase.Add(tempSysTaskItemCont);
                tempSysTaskItemCont.taskID = listUnFinishSysTiD[i];
                tempSysTaskItemCont.Init();

                dicSystemTaskItemCont.Add(listUnFinishSysTiD[i], tempSysTaskItemCont);


                //默认选中第一个任务界面
                if (isHaveTask == false)
                {
                    tempSysTaskItemCont.OnClick();
                    lastChooseItem = tempSysTaskItemCont;
                    isHaveTask = true;
                }
            }
            if (!isHaveTask)
            {
                // The background mask is shown only when no entry at all was created.
                systemTaskUI.backgroundMask.SetActive(true);
            }
            else
            {
                systemTaskUI.backgroundMask.SetActive(false);
            }

            //防止在治疗任务中退出
            if((MyData.player.Grade == 8) && (BeginnerGuidanceManager2018.instance != null) && (!BeginnerGuidanceManager2018.instance.IsEventBeginner(82)) && (BeginnerGuidanceManager2018.instance.IsEventBeginner(87)) && dicSystemTaskItemCont.ContainsKey(200801))
            {
                // When the player's grade is 8, guidance reports event 82 false and event 87 true,
                // and task 200801 has an entry, the default selection is replaced by 200801. The
                // previous entry is deselected first so only one entry shows as selected.
                if (lastChooseItem != null)
                {
                    lastChooseItem.IsSelect = false;
                }
                dicSystemTaskItemCont[200801].OnClick();
                lastChooseItem = dicSystemTaskItemCont[200801];
            }
        }

        /// <summary>
        /// Guidance hook: selects task 201901 when it has an entry and returns true; returns false
        /// with the selection unchanged otherwise.
        /// </summary>
        public bool TargetBeginnerSkill_2()
        {
            if (dicSystemTaskItemCont.ContainsKey(201901))
            {
                if (lastChooseItem != null)
                {
                    lastChooseItem.IsSelect = false;
                }
                dicSystemTaskItemCont[201901].OnClick();
                lastChooseItem = dicSystemTaskItemCont[201901];
                return true;
            }
            return false;
        }

        /// <summary>
        /// Guidance hook for task 201801. It returns true only when the entry exists and is
        /// unfinished; it returns false when the entry is absent, or when it is already finished,
        /// after selecting it either way.
        /// </summary>
        public bool TargetBeginnerPopularity()
        {
            if (dicSystemTaskItemCont.ContainsKey(201801))
            {
                if (lastChooseItem != null)
                {
                    lastChooseItem.IsSelect = false;
                }
                dicSystemTaskItemCont[201801].OnClick();
                lastChooseItem = dicSystemTaskItemCont[201801];
                if (dicSystemTaskItemCont[201801].IsFinish)
                {
                    // The stored value is written only while it is still 0, so the popularity
                    // trigger is recorded once and Start and OnCkickSkipBtn stop starting it.
                    if (MyData.dicMySingleData["TriggerBeginnerPopularity"] == 0)
                    {
                        SqliteMethodImplementation.GetInstance().UpdateAssetsNum("TriggerBeginnerPopularity", 1);
                    }
                    return false;
                }
                return true;
            }
            return false;

        }

        /// <summary>
        /// Hands out a pooled NPC item view, reparented under parent at local position zero and
        /// unit scale. The key returned in _itemID is what RemoveItemTrans needs to give it back.
        /// Views are never destroyed here; they are only moved between parent and
        /// systemTaskUI.Other.
        /// </summary>
        public SystemTaskNpcItemUI GetItemTrans(out int _itemID, Transform parent)
        {
            //如果没有的话 就添加一个进去
            if (listUnusedItemID.Count == 0)
            {
                // When no key is free, every key created so far is in use, so the in-use count is
                // the next unused number: with keys 0, 1 and 2 all handed out, the new key is 3.
                int tackKey = listUseItemID.Count;

                Transform itemTrans = MyPoolManager.instance.GetGameObj("SystemTaskNpcItem", systemTaskUI.Other).transform;
                itemTrans.name = "SystemTaskNpcItem";
                SystemTaskNpcItemUI itemUI = new SystemTaskNpcItemUI(itemTrans);

                dicNpcItem.Add(tackKey, itemUI);

                // The listener is bound once, at creation, and survives reuse. It captures this
                // view's button, so OnClickNpcItem can find the entry the view is parented under.
                itemUI.systemTaskNpcItemButton.onClick.AddListener(() => { OnClickNpcItem(itemUI.systemTaskNpcItemButton); });
                AddDownUpAndExitEvent(itemUI.systemTaskNpcItemButton);

                listUnusedItemID.Add(tackKey);
            }

            // Takes the first free key and moves it from the free list to the in-use list before
            // returning its view.
            int task = listUnusedItemID[0];
            listUnusedItemID.Remove(task);
            listUseItemID.Add(task);

            _itemID = task;
            dicNpcItem[task].systemTaskNpcItem.SetParent(parent);
            dicNpcItem[task].systemTaskNpcItem.localPosition = Vector3.zero;

            dicNpcItem[task].systemTaskNpcItem.localScale = Vector3.one;

            return dicNpcItem[task];
        }

        /// <summary>
        /// Returns a view to the pool: its key goes back on the free list and the view is parked
        /// under systemTaskUI.Other. When nothing is in use it logs an error and returns. Any
        /// exception raised while moving the key or the view is logged, not thrown.
        /// </summary>
        public void RemoveItemTrans(int itemID)
        {
            if (listUseItemID.Count == 0)
            {
                Debug.LogError("SystemTaskMgr.RemoveItemTrans().listUseItemID.Count = 0");
                return;
            }
            try
            {
                listUnusedItemID.Add(itemID);
                listUseItemID.Remove(itemID);

                dicNpcItem[itemID].systemTaskNpcItem.SetParent(systemTaskUI.Other);
                dicNpcItem[itemID].systemTaskNpcItem.localPosition = Vector3.zero;
            }
            catch (Exception ex)
            {
                Debug.Log(ex);
            }
        }

        /// <summary>
        /// Cancels a button press when the gesture stops looking like a tap. Two or more touches
        /// cancel at once. A single touch cancels once its accumulated drag reaches 50 on either
        /// axis. With no touches the drag totals reset for the next press.
        /// </summary>
        void Update()
        {
            //处理一个手指以上的情况
            if (Input.touchCount > 1)
            {
                if (isCanPlayUpAnim)
                {
                    // isCanPlayUpAnim makes the release animation play once per press, whichever
                    // of Update, ButtonUpEvent or ButtonExitEvent gets there first.
                    ButtonUpAnim(currentDownGo);
                    isCanPlayUpAnim = false;
                }
                isCanExecuteClickEvent = false;
            }
            else if (Input.touchCount == 1)
            {
                if (isCanPlayUpAnim)
                {
                    // Drag is accumulated only while the press is still armed. For example, x
                    // deltas of 20, 20 and 15 total 55, which reaches the 50 limit on the third
                    // frame and cancels the click.
                    scrollView_X_MoveDiatance += Input.touches[0].deltaPosition.x;
                    scrollView_Y_MoveDiatance += Input.touches[0].deltaPosition.y;

                    if (Mathf.Abs(scrollView_X_MoveDiatance) >= 50 || Mathf.Abs(scrollView_Y_MoveDiatance) >= 50)
                    {
                        //Execute Anim
                        isCanExecuteClickEvent = false;
                        isCanPlayUpAnim = false;
                        ButtonUpAnim(currentDownGo);
                        // The totals are cleared once the limit is hit, so a later press starts
                        // counting from zero.
                        scrollView_X_MoveDiatance = 0;
                        scrollView_Y_MoveDiatance = 0;
                    }
                }
            }
            else
            {
                scrollView_X_MoveDiatance = 0;
                scrollView_Y_MoveDiatance = 0;
            }
        }

        /// <summary>
        /// 关闭UI
        /// </summary>
        void Close()
        {
            // Acts only when a press on a close button armed the click. It turns camera movement
            // back on and asks UIMgr to destroy the panel by its transform name.
            if (isCanExecuteClickEvent)
            {
                MyCameraCollerNew.Instance.IsCameraMove = true;
                UIMgr.Instance.DestroyUI(transform.name);
                isCanExecuteClickEvent = false;
            }
        }

        /// <summary>
        /// Destroys the panel by its transform name without checking the press state and without
        /// touching camera movement; callers that need the camera back set it first.
        /// </summary>
        public void Close_1()
        {
            UIMgr.Instance.DestroyUI(transform.name);
        }

        #region 点击事件

        private void OnClickNpcItem(Button btn)
        {
            // Switches the selection to the entry that holds the pressed NPC view, unless guidance
            // event 65 is active, in which case the press is ignored and stays armed.
            if (isCanExecuteClickEvent)
            {

                if (BeginnerGuidanceManager2018.instance != null && BeginnerGuidanceManager2018.instance.IsEventBeginner(65))
                {
                    return;
                }

                // GetItemTrans parented the view under an entry object, so the button's parent is
                // where the ScrollView_ItemBase component is expected.
                Transform child = btn.transform.parent;
                ScrollView_ItemBase isChooseItem = child.GetComponent<ScrollView_ItemBase>();

                // The old entry is deselected only when it differs from the new one, so tapping
                // the selected entry leaves it selected.
                if (lastChooseItem != null && lastChooseItem != isChooseItem)
                {
                    lastChooseItem.IsSelect = false;
                }

                if (isChooseItem != null)
                {
                    isChooseItem.OnClick();
                    lastChooseItem = isChooseItem;
                }
                // The click is disarmed after one use, so a single press cannot trigger a second
                // click handler.
                isCanExecuteClickEvent = false;
            }
        }

        /// <summary>
        /// 提交任务的点击事件
        /// </summary>
        private void OnClickCommitBtn()
        {
            // Does nothing for unfinished tasks apart from disarming the click. A finished story
            // task makes SL_TaskManager check its NPC and closes the panel. A finished system task
            // opens the reward panel for taskID instead.
            if (isCanExecuteClickEvent)
            {
                if (isTaskFinish)
                {
                    if (isChooseSL_Task) // 剧情任务
                    {
                        if(SL_TaskManager.Instance != null)
                        {
                            SL_TaskManager.Instance.CheckNpc();
                        }
                        MyCameraCollerNew.Instance.IsCameraMove = true;
                        Close_1();
                    }
                    else // 系统任务
                    { 
                        if (systemTaskGetRewardMgr == null)
                        {
                            // The reward panel comes from the pool under this transform; its
                            // manager component is added only on the first commit and kept for
                            // later ones.
                            GameObject tempGo = MyPoolManager.instance.GetGameObj("SystemTaskGetRewardPanel", transform);

                            systemTaskGetRewardMgr = tempGo.AddComponent<SystemTaskGetRewardMgr>();
                            systemTaskUI.SystemTaskGetRewardPanel = tempGo;
                        }
                        if(BeginnerGuidanceManager2018.instance != null)
                        {
                            // Tells guidance that buttons 59, 72 and 85 and the skill trigger step
                            // 2 were pressed before the reward panel is shown.
                            BeginnerGuidanceManager2018.instance.OnClickButton(59);
                            BeginnerGuidanceManager2018.instance.OnClickButton(72);
                            BeginnerGuidanceManager2018.instance.OnClickButton(85);

                            BeginnerGuidanceManager2018.instance.OnClickTriggerBeginner("skill", 2);
                        }

                        // taskID is whatever the last system-task ChangeShow stored, so it refers
                        // to the system task currently on display.
                        systemTaskGetRewardMgr.Init(taskID);
                        systemTaskUI.SystemTaskGetRewardPanel.SetActive(true);
                        // Locks the list against dragging until GetSystemTaskReward sets this back
                        // to false.
                        IsShowOtherWindow = true;
                    }
                }
                isCanExecuteClickEvent = false;
            }
        }

        /// <summary>
        /// 去完成按钮的点击事件
        /// </summary>
        private void OnCkickSkipBtn()
        {
            // Navigates to the place where the selected task is done, then closes the panel.
            // currentChooseTaskType and currentChooseTaskEventID come from whichever ChangeShow
            // ran last.
            if (isCanExecuteClickEvent)
            {
                MyCameraCollerNew.Instance.IsCameraMove = true;

                //针对于剧情任务的处理
                if (isChooseSL_Task && currentChooseTaskType.Equals((int)TaskType.productionBiology))
                {
                    // For a story task whose first type is productionBiology, a static flag on
                    // ProductionBiologyMgr2018 is set before navigating.
                    ProductionBiologyMgr2018.isShowOriginalStyleBiology = true;
                }
                if (BeginnerGuidanceManager2018.instance != null)
                {
                    // During guidance, pressing the button can stand in for a guidance click
                    // instead of navigating: event 67 not done with 69 done sends 68, and event 85
                    // not done with 87 done sends 86. Only when neither holds does the skip run.
                    if((!BeginnerGuidanceManager2018.instance.IsEventBeginner(67)) && (BeginnerGuidanceManager2018.instance.IsEventBeginner(69)))
                    {
                        BeginnerGuidanceManager2018.instance.OnClickButton(68);
                    }
                    else if((!BeginnerGuidanceManager2018.instance.IsEventBeginner(85)) && (BeginnerGuidanceManager2018.instance.IsEventBeginner(87)))
                    {
                        BeginnerGuidanceManager2018.instance.OnClickButton(86);
                    }
                    else
                    {
                        Task_EventTypeSkip.instance.Skip(currentChooseTaskType, currentChooseTaskEventID);
                    }
                    // When the skipped task is 201801 and the popularity trigger is still
                    // unrecorded, guidance gets trigger popularity_1 step 1 as well.
                    if (taskID == 201801 && MyData.dicMySingleData["TriggerBeginnerPopularity"] == 0)
                    {
                        BeginnerGuidanceManager2018.instance.OnClickTriggerBeginner("popularity_1",1);
                    }
                }
                else
                {
                    // Without a guidance manager the skip always runs.
                    Task_EventTypeSkip.instance.Skip(currentChooseTaskType, currentChooseTaskEventID);
                }

                //关闭UI
                Close_1();

                isCanExecuteClickEvent = false;
            }
        }

        #endregion

        #region 按钮事件

        private void ButtonDownEvent(GameObject go)
        {
            // Presses are ignored while more than one finger is down. Otherwise the pressed object
            // is recorded for the release animation, and the click and the release animation are
            // both armed.
            if ((Input.touchCount <= 1))
            {
                currentDownGo = go;
                // Every pressed button except GrayBackground plays sound 20001.
                if (!go.name.Equals("GrayBackground"))
                {
                    MusicController.instance.PlayPointMusic(20001);
                }
                ButtonDownAnim(go);
                isCanExecuteClickEvent = true;
                isCanPlayUpAnim = true;

            }
        }

        /// <summary>
        /// Release only plays the release animation. It leaves isCanExecuteClickEvent armed so the
        /// button's onClick handler can still act on this press.
        /// </summary>
        private void ButtonUpEvent(GameObject go)
        {
            if (isCanPlayUpAnim)
            {
                ButtonUpAnim(currentDownGo);
                isCanPlayUpAnim = false;
            }
        }

        /// <summary>
        /// Leaving the button cancels the press: the release animation plays and the click is
        /// disarmed, so a later onClick does nothing.
        /// </summary>
        private void ButtonExitEvent(GameObject go)
        {
            if (isCanPlayUpAnim)
            {
                ButtonUpAnim(currentDownGo);
                isCanPlayUpAnim = false;
                isCanExecuteClickEvent = false;
            }
        }

        private void AddDownUpAndExitEvent(Button button)
        {
            // The three handlers are assigned, not added, so they replace whatever down, up or
            // exit handler the listener had before.
            EventTriggerListener.Get(button.gameObject).onDown = ButtonDownEvent;
            EventTriggerListener.Get(button.gameObject).onUp = ButtonUpEvent;
            EventTriggerListener.Get(button.gameObject).onExit = ButtonExitEvent;
        }

        #endregion


        #region 按钮动画

        private void ButtonDownAnim(GameObject go)
        {
            // GrayBackground and CloseButton have no press animation.
            if (go.name.Equals("GrayBackground") || go.name.Equals("CloseButton"))
            {
                return;
            }

            // The commit button animates only while the task is finished. It swaps its first child
            // off and its second child on, and ButtonUpAnim swaps them back.
            if (go.name.Equals("CommitButton"))
            {
                if (isTaskFinish)
                {
                    go.transform.GetChild(0).gameObject.SetActive(false);
                    go.transform.GetChild(1).gameObject.SetActive(true);
                    go.transform.GetComponent<Animation>().Play("ButtonOnclickDown");
                }
            }
            else
            {
                // Other buttons animate only when they carry an Animation component.
                Animation tempAnim = go.transform.GetComponent<Animation>();
                if (tempAnim != null)
                {
                    tempAnim.Play("ButtonOnclickDown");
                }
            }
        }

        private void ButtonUpAnim(GameObject go)
        {
            // Update and the release events pass currentDownGo, which is null until the first
            // press.
            if (go == null)
            {
                return;
            }

            if (go.name.Equals("GrayBackground") || go.name.Equals("CloseButton"))
            {
                return;
            }

            if (go.name.Equals("CommitButton"))
            {
                if (isTaskFinish)
                {
                    go.transform.GetChild(0).gameObject.SetActive(true);
                    go.transform.GetChild(1).gameObject.SetActive(false);
                    go.transform.GetComponent<Animation>().Play("ButtonOnclickUp");
                }
            }
            else
            {
                Animation tempAnim = go.transform.GetComponent<Animation>();
                if (tempAnim != null)
                {
                    tempAnim.Play("ButtonOnclickUp");
                }
            }
        }

        #endregion


        #region 改变展示部分的数据

        /// <summary>
        /// 改变展示的界面 剧情任务
        /// </summary>
        public void ChangeShow(bool isFinish,  MySL_Task mySL_Task, MySL_TaskDB mySL_TaskDB,  List<MySL_TaskTargetDB> listSL_TaskTargetDB, List<MySL_TaskCommitDemand> listSL_TaskCommitDemand, MyNpc myNpc)
        {
            //是否完成
            isTaskFinish = isFinish;
            // Fills the detail area for a story task. Clearing currentSysTItemCont stops
            // Sys_TaskRefreshShow from writing system-task progress over these details.
            currentSysTItemCont = null;

            //Type
            currentChooseTaskType = mySL_Task.SL_TaskType[0];
            // Both values come from the first element of the story task's arrays. A -1 event ID
            // can be replaced below by the ID of the first delivery material the player is short
            // of.
            currentChooseTaskEventID = mySL_Task.SL_TaskEvent[0];

            if (isFinish)
            {
                if (!systemTaskUI.commitButtonGo.activeSelf)
                {
                    systemTaskUI.commitButtonGo.SetActive(true);
                }
                if (systemTaskUI.skipButtonGo.activeSelf)
                {
                    systemTaskUI.skipButtonGo.SetActive(false);
                }
                // All three commit button texts read the Check entry in the current language.
                for (int i = 0; i < 3; i++)
                {
                    systemTaskUI.commitButtonText[i].text = MyDictionary.dicLanguageTable["Check"][MyData.LanguageID];
                }
                
            }
            else
            {
                if (systemTaskUI.commitButtonGo.activeSelf)
                {
                    systemTaskUI.commitButtonGo.SetActive(false);
                }
                if (!systemTaskUI.skipButtonGo.activeSelf)
                {
                    systemTaskUI.skipButtonGo.SetActive(true);
                }
            }

            //设置任务名
            systemTaskUI.taskName.text = MyDictionary.dicMySL_Task_Language[mySL_Task.SL_TaskNameLangID][MyData.LanguageID];
            //换Npc头像
            systemTaskUI.npcPortrait.sprite = MyPoolManager.instance.GetSprite(myNpc.npcPic);
            //设置任务描述
            systemTaskUI.taskDescription.text = MyDictionary.dicMySL_Task_Language[mySL_Task.SL_TaskDescriptionLangID][MyData.LanguageID];

            //设置任务目标 材料
            if (Array.IndexOf<int>(mySL_Task.SL_TaskType,(int)TaskType.gmTaskDilivery) != -1 ||
                Array.IndexOf<int>(mySL_Task.SL_TaskType,(int)TaskType.gameManageTaskCurrencyDilivery) != -1)
            {
                // Delivery tasks, material or currency, show up to three demand slots in place of
                // target text. Slot i shows demand i, and slots past the demand count are hidden.
                systemTaskUI.taskTarget_MaterialGo.SetActive(true);

                systemTaskUI.taskTarget_TextGo.SetActive(false);

                for (int i = 0; i < 3; i++)
                {
                    if (i < listSL_TaskCommitDemand.Count)
                    {
                        SystemTaskMaterialTargetUI systemTaskMaterialTargetUI =
                            systemTaskUI.dicSystemTaskMaterialTargetUI[i];

                        MySL_TaskCommitDemand mySL_TaskCommitDemand = listSL_TaskCommitDemand[i];

                        // Only the material and currency demand types set the slot's image and
                        // count; another type leaves the slot's previous image and text but still
                        // shows it.
                        switch (mySL_TaskCommitDemand.DemandType)
                        {
                            case "material":
                                MyMaterial myMaterial = MyDictionary.dicMaterial[mySL_TaskCommitDemand.DemandID];
                                systemTaskMaterialTargetUI.materialImage.sprite = MyPoolManager.instance.GetSprite(myMaterial.MaterialPic);

                                int dbNum = MyData.dicMyMaterialsDB[mySL_TaskCommitDemand.DemandID];
                                // A shortfall shows the owned count in red over the requirement,
                                // for example 3 owned of 10 shows a red 3 then /10. Enough stock
                                // shows the requirement twice in green, so 12 owned of 10 reads
                                // 10/10.
                                if (dbNum < mySL_TaskCommitDemand.DemandNumber)
                                {
                                    systemTaskMaterialTargetUI.number.text =
                                        "<color=red>" + dbNum + "</color>" + "/" + mySL_TaskCommitDemand.DemandNumber;

                                    if (currentChooseTaskEventID == -1)
                                    {
                                        currentChooseTaskEventID = mySL_TaskCommitDemand.DemandID;
                                    }
                                }
                                else
                                {
                                    systemTaskMaterialTargetUI.number.text =
                                        "<color=green>" + mySL_TaskCommitDemand.DemandNumber + "</color>" + "/" +
                                        mySL_TaskCommitDemand.DemandNumber;
                                }
                                break;
                            case "currency":
                                MyCurrency myCurrency = MyDictionary.dicMyCurrency[mySL_TaskCommitDemand.DemandID];
                                systemTaskMaterialTargetUI.materialImage.sprite = MyPoolManager.instance.GetSprite(myCurrency.PicID);

                                int dbCurrencyNum = MyTools.GetOneCurrencyTypeNum(mySL_TaskCommitDemand.DemandID);
                                if (dbCurrencyNum < mySL_TaskCommitDemand.DemandNumber)
                                {
                                    systemTaskMaterialTargetUI.number.text =
                                        "<color=red>" + dbCurrencyNum + "</color>" + "/" + mySL_TaskCommitDemand.DemandNumber;
                                }
                                else
                                {
                                    systemTaskMaterialTargetUI.number.text =
                                        "<color=green>" + mySL_TaskCommitDemand.DemandNumber + "</color>" + "/" +
                                        mySL_TaskCommitDemand.DemandNumber;
                                }
                                break;
                        }

                        systemTaskMaterialTargetUI.itemTrans.gameObject.SetActive(true);

                        // Once delivery is recorded with IsDeliverFinish equal to 1, a check mark
                        // replaces the count.
                        if (mySL_TaskDB.IsDeliverFinish == 1)
                        {
                            systemTaskMaterialTargetUI.yesImageGo.SetActive(true);
                            systemTaskMaterialTargetUI.numberGo.SetActive(false);
                        }
                        else
                        {
                            systemTaskMaterialTargetUI.yesImageGo.SetActive(false);
                            systemTaskMaterialTargetUI.numberGo.SetActive(true);
                        }
                    }
                    else
                    {
                        systemTaskUI.dicSystemTaskMaterialTargetUI[i].itemTrans.gameObject.SetActive(false);
                    }
                }
            }//设置任务目标 文本
            else
            {
                systemTaskUI.taskTarget_MaterialGo.SetActive(false);

                systemTaskUI.taskTarget_TextGo.SetActive(true);

                // firstGuide and productionBiology tasks show the target text alone; other text
                // tasks append SL_TaskValue's progress, for example the text followed by 2/5.
                if (Array.IndexOf<int>(mySL_Task.SL_TaskType, (int)TaskType.firstGuide) != -1 ||
                    Array.IndexOf<int>(mySL_Task.SL_TaskType, (int)TaskType.productionBiology) != -1)
                {
                    systemTaskUI.taskTarget_Text.text = MyDictionary.dicMySL_Task_Language[mySL_Task.SL_TaskTargetLangID][MyData.LanguageID];
                }
                else
                {
                    systemTaskUI.taskTarget_Text.text = MyDictionary.dicMySL_Task_Language[mySL_Task.SL_TaskTargetLangID][MyData.LanguageID] + "  " + SL_TaskValue.GetInstance().SL_TaskTargetCurrentFinishTotleNumber + "/" + SL_TaskValue.GetInstance().SL_TaskTargetTotleNumber;
                }
            }

            //设置任务奖励
            for (int i = 0; i < systemTaskUI.dicSystemTaskRewardUI.Count; i++)
            {
                // Every reward slot is hidden first so slots left over from the previous selection
                // do not remain.
                systemTaskUI.dicSystemTaskRewardUI[i].itemGo.SetActive(false);
            }

            for (int i = 0; i < mySL_Task.SL_CurrencyReward.Length; i++)
            {
                // A value of "-1" marks an empty reward. The slot index is the array index, so a
                // skipped entry leaves its slot hidden instead of moving later rewards up.
                if (mySL_Task.SL_CurrencyReward[i].Equals("-1"))
                {
                    continue;
                }

                SystemTaskRewardUI SystemTaskRewardUI = systemTaskUI.dicSystemTaskRewardUI[i];
                SystemTaskRewardUI.itemGo.SetActive(true);

                // Each reward is written as type*amount, for example "3*150" gives type 3 with
                // amount 150.
                string[] tempStr = mySL_Task.SL_CurrencyReward[i].Split('*');

                int moneyType = Convert.ToInt32(tempStr[0]);
                int moneyNum = Convert.ToInt32(tempStr[1]);
                MyCurrency myCurrency = MyDictionary.dicMyCurrency[moneyType];
                SystemTaskRewardUI.rewardImage.sprite = MyPoolManager.instance.GetSprite(myCurrency.PicID);

                switch (moneyType)
                {
                    //金钱
                    case 1:
                        // For productionBiology tasks the gold amount shows "?" until delivery is
                        // recorded, then the stored RewardGoldNumber replaces the configured
                        // amount. Experience in case 3 follows the same rule with RewardExpNumber.
                        if (Array.IndexOf<int>(mySL_Task.SL_TaskType, (int)TaskType.productionBiology) != -1)
                        {
                            if (mySL_TaskDB.IsDeliverFinish == 0)
                            {
                                SystemTaskRewardUI.rewardNumber.text = "?";
                            }
                            else
                            {
                                SystemTaskRewardUI.rewardNumber.text = mySL_TaskDB.RewardGoldNumber.ToString();
                            }
                        }
                        else
                        {
                            SystemTaskRewardUI.rewardNumber.text = moneyNum.ToString();
                        }
                        break;
                    //钻石
                    case 2:
                        SystemTaskRewardUI.rewardNumber.text = moneyNum.ToString();

                        break;
                    //经验
                    case 3:
                        if (Array.IndexOf<int>(mySL_Task.SL_TaskType, (int)TaskType.productionBiology) != -1)
                        {
                            if (mySL_TaskDB.IsDeliverFinish == 0)
                            {
                                SystemTaskRewardUI.rewardNumber.text = "?";
                            }
                            else
                            {
                                SystemTaskRewardUI.rewardNumber.text = mySL_TaskDB.RewardExpNumber.ToString();
                            }
                        }
                        else
                        {
                            SystemTaskRewardUI.rewardNumber.text = moneyNum.ToString();
                        }
                        break;
                    //荣誉
                    case 4:
                        //威望
                    case 5:
                        //原血
                    case 6:
                        //基因
                    case 7:
                        // Types 4 to 7 share this branch and show the configured amount. A type
                        // outside 1 to 7 keeps the slot's previous text.
                        SystemTaskRewardUI.rewardNumber.text = moneyNum.ToString();

                        break;
                }
            }

            //设置图纸奖励
            if (mySL_Task.SL_Reward_DrawingID_Int != -1)
            {
                // A drawing reward goes in slot 3, replacing whatever currency reward the loop
                // above put there; its label is the drawing's localized name, not a count.
                SystemTaskRewardUI SystemTaskRewardUI = systemTaskUI.dicSystemTaskRewardUI[3];
                int rare = MyTools.DrawingRare(mySL_Task.SL_Reward_DrawingID_Int);

                SystemTaskRewardUI.itemGo.SetActive(true);

                MyDrawing myDrawing = MyDictionary.dicDraw[mySL_Task.SL_Reward_DrawingID_Int];
                SystemTaskRewardUI.rewardImage.sprite = MyPoolManager.instance.GetSprite(myDrawing.DrawingPic + "_0");
                SystemTaskRewardUI.rewardNumber.text = MyDictionary.dicLanguageTable[myDrawing.DrawingNameID][MyData.LanguageID];
            }

            //设置_Task的显示
            systemTaskUI.SysT_Task.GetComponent<Text>().text = MyDictionary.dicLanguageTable["MainTaskText"][MyData.LanguageID];

            // Set last, after the details are filled; OnClickCommitBtn, OnCkickSkipBtn and
            // SL_TaskRefreshShow read it to tell story from system tasks.
            isChooseSL_Task = true;
        }

        /// <summary>
        /// 改变展示的界面 系统任务
        /// </summary>
        public void ChangeShow(int taskID, bool isFinish,SystemTaskItemCont _currentSysTItemCont)
        {
            // Fills the detail area for a system task and records its ID and entry for the commit
            // and refresh paths. The portrait comes from NPC 3 for every system task.
            this.taskID = taskID;
            currentSysTItemCont = _currentSysTItemCont;
            SystemTaskDB systemTaskDB = SystemTask_Value.GetInstance().dicSystemTaskDB[taskID];
            MySystemTask mySystemTask = MyDictionary.dicMySystemTask[taskID];
            MyNpc myNpc = MyDictionary.dicMyNpcDate[3];

            currentChooseTaskType = mySystemTask.sysT_EventType;
            currentChooseTaskEventID = mySystemTask.sysT_EventID;

            isTaskFinish = isFinish;
            if (isFinish)
            {
                // For a finished task the commit button's third child is hidden before the button
                // is swapped in for the skip button.
                systemTaskUI.commitButton.transform.GetChild(2).gameObject.SetActive(false);

                if (!systemTaskUI.commitButtonGo.activeSelf)
                {
                    systemTaskUI.commitButtonGo.SetActive(true);
                }
                if (systemTaskUI.skipButtonGo.activeSelf)
                {
                    systemTaskUI.skipButtonGo.SetActive(false);
                }
                for (int i = 0; i < 3; i++)
                {
                    // All three commit button texts read SysT_Finish in the current language.
                    systemTaskUI.commitButtonText[i].text = MyDictionary.dicLanguageTable["SysT_Finish"][MyData.LanguageID];
                }
            }
            else
            {
                if (systemTaskUI.commitButtonGo.activeSelf)
                {
                    systemTaskUI.commitButtonGo.SetActive(false);
                }
                if (!systemTaskUI.skipButtonGo.activeSelf)
                {
                    systemTaskUI.skipButtonGo.SetActive(true);
                }
            }

            //设置任务名
            systemTaskUI.taskName.text = MyDictionary.dicLanguageTable[mySystemTask.sysT_TitleLangID][MyData.LanguageID];
            //换Npc头像
            systemTaskUI.npcPortrait.sprite = MyPoolManager.instance.GetSprite(myNpc.npcPic);
            //设置任务描述
            systemTaskUI.taskDescription.text = MyDictionary.dicLanguageTable[mySystemTask.sysT_DescribeLangID][MyData.LanguageID];

            systemTaskUI.taskTarget_MaterialGo.SetActive(false);

            systemTaskUI.taskTarget_TextGo.SetActive(true);

            // The target text is a format string whose {0} receives sysT_TargetNumber, followed by
            // the stored progress, for example "Win {0} battles" with 5 and progress 2 of 5 reads
            // Win 5 battles  2/5.
            systemTaskUI.taskTarget_Text.text = string.Format(MyDictionary.dicLanguageTable[mySystemTask.sysT_TargetLangID][MyData.LanguageID],mySystemTask.sysT_TargetNumber) + "  " + systemTaskDB.currentFinishNum + "/" +
                                                systemTaskDB.demandNum;

            //设置任务奖励
            for (int i = 0; i < systemTaskUI.dicSystemTaskRewardUI.Count; i++)
            {
                systemTaskUI.dicSystemTaskRewardUI[i].itemGo.SetActive(false);
            }

            // indey packs currency rewards into consecutive slots from 0, so with rewards -1, gold
            // and diamond, gold uses slot 0 and diamond slot 1.
            int indey = 0;
            for (int i = 0; i < mySystemTask.sysT_ListReward.Count; i++)
            {
                MySysTReward mySysTReward = mySystemTask.sysT_ListReward[i];

                if (mySysTReward.sysT_RewardType == -1)
                {
                    continue;
                }
                //货币
                else if (mySysTReward.sysT_RewardType == 1)
                {
                    SystemTaskRewardUI SystemTaskRewardUI = systemTaskUI.dicSystemTaskRewardUI[indey];
                    SystemTaskRewardUI.itemGo.SetActive(true);

                    MyCurrency myCurrency = MyDictionary.dicMyCurrency[mySysTReward.sysT_RewardID];

                    SystemTaskRewardUI.rewardImage.sprite = MyPoolManager.instance.GetSprite(myCurrency.PicID);
                    SystemTaskRewardUI.rewardNumber.text =  mySysTReward.sysT_RewardNumber.ToString();

                    indey++;
                }//图纸
                else
                {
                    // Any reward type other than -1 and 1 is treated as a drawing and shown in
                    // slot 3 with the drawing's localized name.
                    SystemTaskRewardUI SystemTaskRewardUI = systemTaskUI.dicSystemTaskRewardUI[3];
                    int rare = MyTools.DrawingRare(mySysTReward.sysT_RewardID);

                    SystemTaskRewardUI.itemGo.SetActive(true);

                    MyDrawing myDrawing = MyDictionary.dicDraw[mySysTReward.sysT_RewardID];
                    SystemTaskRewardUI.rewardImage.sprite = MyPoolManager.instance.GetSprite(myDrawing.DrawingPic + "_0");
                    SystemTaskRewardUI.rewardNumber.text = MyDictionary.dicLanguageTable[myDrawing.DrawingNameID][MyData.LanguageID];
                }
            }

            //设置_Task的显示
            systemTaskUI.SysT_Task.GetComponent<Text>().text = MyDictionary.dicLanguageTable["SysT_Task"][MyData.LanguageID];

            isChooseSL_Task = false;
        }

        /// <summary>
        /// 领取系统任务的奖励
        /// </summary>
        /// <param name="taskID"></param>
        /// <param name="systemTaskGetRewardUI"></param>
        public void GetSystemTaskReward(int taskID, SystemTaskGetRewardUI systemTaskGetRewardUI)
        {
            // Grants the rewards of taskID, marks it finished in storage, removes its entry and
            // refreshes the list. If the player levels up the panel is destroyed instead of
            // refreshed.
            MySystemTask mySystemTask = MyDictionary.dicMySystemTask[taskID];

            //获取材料图片的索引
            int drawingImageIndex = 0;

            //是否有增加经验
            int addExpNumber = 0;

            //为奖励付值
            for (int i = 0; i < mySystemTask.sysT_ListReward.Count; i++)
            {
                MySysTReward mySysTReward = mySystemTask.sysT_ListReward[i];

                // Rewards of type -1 are skipped and do not use a fly-out image.
                if (mySysTReward.sysT_RewardType == -1)
                {
                    continue;
                }
                else if (mySysTReward.sysT_RewardType == 1)
                {
                    MyCurrency myCurrency = MyDictionary.dicMyCurrency[mySysTReward.sysT_RewardID];

                    // Each currency reward takes the next image on the reward panel as the start
                    // point of its fly-out effect, so the order matches the slots ChangeShow
                    // filled.
                    Transform tempMaterialTrans = systemTaskGetRewardUI.MaterialImage[drawingImageIndex].transform;
                    drawingImageIndex++;

                    switch (mySysTReward.sysT_RewardID)
                    {
                        //金币
                        case 1:
                            // Gold and diamonds change immediately through the Not Synchronize
                            // calls and each plays its fly-out.
                            MyGDEController.ChangeGoldNotSynchronize(mySysTReward.sysT_RewardNumber);
                            MyTools.PickThing(tempMaterialTrans, mySysTReward.sysT_RewardNumber, FlyType.gold, true);

                            break;
                        //钻石
                        case 2:
                            MyGDEController.ChangeDiamondNotSynchronize(mySysTReward.sysT_RewardNumber);
                            MyTools.PickThing(tempMaterialTrans, mySysTReward.sysT_RewardNumber, FlyType.diamond, true);
                            break;
                        //经验
                        case 3:
                            // Experience is only recorded here and applied after the loop through
                            // ExpUp, whose result decides whether the panel closes. A second
                            // experience reward overwrites the first.
                            addExpNumber = mySysTReward.sysT_RewardNumber;
                            MyTools.PickThing(tempMaterialTrans, mySysTReward.sysT_RewardNumber, FlyType.exp, true);
                            break;
                        //荣誉
                        //威望
                        //原血
                        //基因
                        case 4:
                        case 5:
                        case 6:
                        case 7:
                            // Reward IDs 4 to 7 go through ChangTicket with no fly-out.
                            MyGDEController.ChangTicket(mySysTReward.sysT_RewardID, mySysTReward.sysT_RewardNumber);
                            break;
                    }


                }//图纸
                else
                {
                    int drawingID = mySysTReward.sysT_RewardID;
     
                    
                    // The drawing's image name is used to find an already-owned drawing that
                    // shares the same image.
                    string drawingIageName = MyDictionary.dicDraw[drawingID].DrawingPic;

                    //当没有拥有图纸的时候寻找拼图
                    if((!MyData.myHaveDrawingWithIageId.ContainsKey(drawingID)) && (MyData.myHaveDrawingWithIageName.ContainsKey(drawingIageName)))
                    {
                        // When this exact drawing is not owned but one with the same image is, the
                        // reward is applied to that owned drawing's ID.
                        drawingID = MyData.myHaveDrawingWithIageName[drawingIageName].DrawingID;
                    }
                    //拥有图片的时候 直接拼接
                    if (MyData.myHaveDrawingWithIageId.ContainsKey(drawingID))
                    {
                        // For an owned drawing, the in-memory count at index 2 of its chip record
                        // is incremented first, then the new value is written to the database
                        // together with index 0.
                        SqliteMethodImplementation.GetInstance().UpdateDrawingChip(drawingID,
                        MyData.myDrawingChipDB[drawingID][0],
                        ++MyData.myDrawingChipDB[drawingID][2], 0);
                    }//没有拥有图片的时候 任然拼图 最后得到图纸
                    else
                    {
                        // An unowned drawing is inserted as a new record, then IsCollectAll is
                        // called for its image.
                        SqliteMethodImplementation.GetInstance().InsertDate(drawingID);
                        MyTools.IsCollectAll(MyDictionary.dicDraw[drawingID].DrawingPic);
                    }
                }
            }
            // isUpTo stays false unless experience was granted and ExpUp returns true.
            bool isUpTo = false;
            if (addExpNumber > 0)
            {
                //播放升级面板  播放最大经验面板或执行增加经验的方式
                isUpTo = MyGDEController.ExpUp(addExpNumber);
            }

            //重新刷新UI

            if (lastChooseItem == null)
            {
                // With no selected entry to remove, the task is still marked finished in storage
                // and the panel is destroyed; errors from that call are only logged.
                Debug.Log(string.Format("SystemTaskMgr. GetSystemTaskReward().lastChooseItem == null taskID = {0}",taskID));
                try
                {
                    SystemTaskManager.instance.FinishOneSystemTaskDB(taskID);
                }
                catch (Exception e)
                {
                    Debug.Log(e);
                }
                UIMgr.Instance.DestroyUI(name);
                return;
            }
            // The selected entry's sibling index addresses both the content child and the
            // controller list entry; CommitFinishRemoveItem relies on the two orders matching.
            int currentIndex =  lastChooseItem.transform.GetSiblingIndex();

            CommitFinishRemoveItem(currentIndex);
            // The entry is dropped from the lookup before storage is updated, so later guidance
            // checks in RefreshShow no longer see this task.
            dicSystemTaskItemCont.Remove(taskID);

            //改变数据库中的值 表示已经完成任务
            try
            {
                // A failure to mark the task finished is logged and does not stop the UI refresh
                // below.
                SystemTaskManager.instance.FinishOneSystemTaskDB(taskID);
            }
            catch (Exception e)
            {
                Debug.Log(e);
            }

            // When ExpUp returns true the panel is destroyed without reselecting an entry.
            if (isUpTo)
            {
                UIMgr.Instance.DestroyUI(name);
            }
            else
            {
                RefreshShow(currentIndex,taskID);
            }

            // Unlocks list dragging that OnClickCommitBtn locked when it opened the reward panel.
            IsShowOtherWindow = false;
        }

        /// <summary>
        /// 删除提交完成任务后 消失的任务的视图；
        /// </summary>
        void CommitFinishRemoveItem(int itemIndex)
        {
            // Hides the entry and removes it from the controller list at the same index as its
            // content child.
            lastChooseItem.Hide();
            scrollView_ItemController.listItemBase.RemoveAt(itemIndex);

            Transform tempTrans = systemTaskUI.systemItemContent.GetChild(itemIndex);
            // Destroy only takes effect at the end of the frame, so the child is first moved under
            // Other. Without that it would still count in childCount and GetChild when RefreshShow
            // runs right after.
            tempTrans.SetParent(systemTaskUI.Other);
            Destroy(tempTrans.gameObject);

            // Cleared so RefreshShow does not try to deselect the entry that was just removed.
            lastChooseItem = null;
        }

        /// <summary>
        /// 刷新完成提交任务后的UI显示
        /// </summary>
        void RefreshShow(int itemIndex,int taskID)
        {
            //如果完成任务表中没有任务的话
            if (systemTaskUI.systemItemContent.childCount == 0)
            {
                // With no entries left, the background mask covers the empty list.
                systemTaskUI.backgroundMask.SetActive(true);
            }
            else
            {
                Transform currentTran;

                // Selects the entry that moved into the removed index, or the one before it when
                // the last entry was removed. For example, with four entries and index 3 removed,
                // three remain and index 2 is selected.
                if (systemTaskUI.systemItemContent.childCount > itemIndex)
                {
                    currentTran = systemTaskUI.systemItemContent.GetChild(itemIndex);
                }
                else
                {
                    currentTran = systemTaskUI.systemItemContent.GetChild(itemIndex - 1);
                }

                ScrollView_ItemBase isChooseItem = currentTran.GetComponent<ScrollView_ItemBase>();

                if (lastChooseItem != null && lastChooseItem != isChooseItem)
                {
                    lastChooseItem.IsSelect = false;
                }

                if (isChooseItem != null)
                {
                    isChooseItem.OnClick();
                    lastChooseItem = isChooseItem;
                }

                // The controller refreshes after the new selection so the list reflects the
                // removal.
                scrollView_ItemController.Refresh();
            }

            if(BeginnerGuidanceManager2018.instance != null)
            {
                //防止在治疗任务中退出
                if ((MyData.player.Grade == 8) && (!BeginnerGuidanceManager2018.instance.IsEventBeginner(82)) && (BeginnerGuidanceManager2018.instance.IsEventBeginner(87)) && dicSystemTaskItemCont.ContainsKey(201901))
                {
                    // Same guard as in InitData, but it targets task 201901: at grade 8, with
                    // guidance event 82 not done and 87 done, selection is forced onto 201901 if
                    // it still has an entry.
                    if (lastChooseItem != null)
                    {
                        lastChooseItem.IsSelect = false;
                    }
                    lastChooseItem = dicSystemTaskItemCont[201901];

                    lastChooseItem.OnClick();
                }
                // Guidance event 86 is started after every refresh while a guidance manager
                // exists.
                BeginnerGuidanceManager2018.instance.StartBeginner_Event(this, 86, 0);

                // Finishing task 201002 starts the first popularity guidance while the trigger is
                // still unrecorded.
                if (taskID == 201002 && MyData.dicMySingleData["TriggerBeginnerPopularity"] == 0)
                {
                    BeginnerGuidanceManager2018.instance.StartTriggerBeginner_Popularity_First();
                }
            }
        }

        /// <summary>
        /// 增加一个系统任务界面
        /// </summary>
        /// <param name="taskID"></param>
        public void AddOneItem(int taskID)
        {
            // Adds an entry for a newly available task and moves it into place. Refresh is off
            // while the entry is created and moved, and turned back on at the end.
            scrollView_ItemController.isRefresh = false;
            //生成EmptyObject
            GameObject tempGo = MyPoolManager.instance.GetGameObj("EmptyGameObject", systemTaskUI.systemItemContent);
                tempGo.name = taskID.ToString();
            //添加组件
            SystemTaskItemCont tempSysTaskItemCont = tempGo.AddComponent<SystemTaskItemCont>();
                // The new entry is added at the end of both listItemBase and the content children,
                // and stays there unless a rule below moves it.
                scrollView_ItemController.listItemBase.Add(tempSysTaskItemCont);

                tempSysTaskItemCont.taskID = taskID;
                // Dictionary.Add throws if taskID already has an entry.
                dicSystemTaskItemCont.Add(taskID, tempSysTaskItemCont);
                tempSysTaskItemCont.Init();
            //如果是已经完成任务 就放到未完成任务的前面
            if (tempSysTaskItemCont.IsFinish)
            {
                // A finished task is moved to just before the first unfinished system entry. With
                // a single child, the new entry is all there is and nothing moves.
                if(systemTaskUI.systemItemContent.childCount > 1)
                {
                    int tempInsertIndex = -1;

                    for (int i = 0; i < systemTaskUI.systemItemContent.childCount; i++)
                    {
                        if (i == 0)
                        {
                            // Index 0 is skipped when it holds the story entry, so a new entry is
                            // never placed ahead of it.
                            SLTaskItemCont sLTaskItemCont = systemTaskUI.systemItemContent.GetChild(0).GetComponent<SLTaskItemCont>();
                            if (sLTaskItemCont != null)
                            {
                                continue;
                            }
                        }

                        SystemTaskItemCont systemTaskItemCont = systemTaskUI.systemItemContent.GetChild(i).GetComponent<SystemTaskItemCont>();
                        if (systemTaskItemCont == null)
                        {
                            continue;
                        }

                        // Finished entries, including the new one, are passed over, so the search
                        // stops at the first unfinished entry.
                        if (systemTaskItemCont.IsFinish)
                        {
                            continue;
                        }
                        tempInsertIndex = i;
                        break;
                    }

                    //插入
                    if (tempInsertIndex != -1)
                    {
                        // No move happens when the found index is already the last child, which is
                        // where the new entry sits.
                        if (tempInsertIndex < (systemTaskUI.systemItemContent.childCount - 1))
                        {
                            // listItemBase and the sibling order are changed together so both keep
                            // the same index for the entry.
                            scrollView_ItemController.listItemBase.Remove(tempSysTaskItemCont);
                            scrollView_ItemController.listItemBase.Insert(tempInsertIndex, tempSysTaskItemCont);
                            tempGo.transform.SetSiblingIndex(tempInsertIndex);
                        }
                    }
                }
            }//没有完成任务且taskID小于400000 就放到剧情任务的后面
            else if (taskID < 400000)
            {
                // An unfinished task with an ID below 400000 goes before the first unfinished
                // entry whose ID is at least 400000. For example, with story, finished 201002,
                // unfinished 200801, unfinished 400010 and the new 201901, it moves to index 3,
                // before 400010.
                if (systemTaskUI.systemItemContent.childCount > 1)
                {
                    int tempInsertIndex = -1;

                    for (int i = 0; i < systemTaskUI.systemItemContent.childCount; i++)
                    {
                        if (i == 0)
                        {
                            SLTaskItemCont sLTaskItemCont = systemTaskUI.systemItemContent.GetChild(0).GetComponent<SLTaskItemCont>();
                            if (sLTaskItemCont != null)
                            {
                                continue;
                            }
                        }

                        SystemTaskItemCont systemTaskItemCont =
                            systemTaskUI.systemItemContent.GetChild(i).GetComponent<SystemTaskItemCont>();
                        if (systemTaskItemCont == null)
                        {
                            continue;
                        }

                        if (systemTaskItemCont.IsFinish)
                        {
                            continue;
                        }
                        // Unfinished entries below 400000, the new one included, are passed over
                        // so it lands after them.
                        if (systemTaskItemCont.taskID < 400000)
                        {
                            continue;
                        }
                        tempInsertIndex = i;
                        break;
                    }

                    //插入
                    if (tempInsertIndex != -1)
                    {
                        if (tempInsertIndex < (systemTaskUI.systemItemContent.childCount - 1))
                        {
                            scrollView_ItemController.listItemBase.Remove(tempSysTaskItemCont);
                            scrollView_ItemController.listItemBase.Insert(tempInsertIndex, tempSysTaskItemCont);
                            tempGo.transform.SetSiblingIndex(tempInsertIndex);
                        }
                    }
                }
            }//没有完成任务且taskID 大于400000的就放到最后

            // Refresh is back on. Every entry currently shown is hidden, then the controller
            // refreshes the whole reordered list.
            scrollView_ItemController.isRefresh = true;
            for (int i = 0; i < scrollView_ItemController.listItemBase.Count; i++)
            {
                if (scrollView_ItemController.listItemBase[i].state.Equals(ScrollView_ItemState.show))
                {
                    scrollView_ItemController.listItemBase[i].Hide();
                }
            }
            scrollView_ItemController.Refresh();
        }

        /// <summary>
        /// 显示价值的部分刷新
        /// </summary>
        public void SL_TaskRefreshShow(bool isFinish = false)
        {
            // Progress and finish updates for the story task. The detail area changes only while a
            // story task is on display, but the story entry's finished flag is set whatever is
            // showing.
            if (isChooseSL_Task)
            {
                MySL_Task tempSLT = SL_TaskValue.GetInstance().myCurrentSL_Task;
                // Only task types that show plain progress text get the progress rewritten;
                // delivery, firstGuide and productionBiology targets keep their current display.
                if (Array.IndexOf<int>(tempSLT.SL_TaskType, (int)TaskType.firstGuide) == -1 &&
                Array.IndexOf<int>(tempSLT.SL_TaskType, (int)TaskType.gmTaskDilivery) == -1
                &&
                Array.IndexOf<int>(tempSLT.SL_TaskType, (int)TaskType.gameManageTaskCurrencyDilivery) == -1
                &&
                Array.IndexOf<int>(tempSLT.SL_TaskType, (int)TaskType.productionBiology) == -1)
                {
                    systemTaskUI.taskTarget_Text.text = MyDictionary.dicMySL_Task_Language[tempSLT.SL_TaskTargetLangID][MyData.LanguageID] + "  " + SL_TaskValue.GetInstance().SL_TaskTargetCurrentFinishTotleNumber + "/" + SL_TaskValue.GetInstance().SL_TaskTargetTotleNumber;
                }
                // A finish swaps the skip button for the commit button and hides the commit
                // button's third child. Calls with false never revert a finished display.
                if (isFinish)
                {
                    isTaskFinish = isFinish;

                    systemTaskUI.commitButton.transform.GetChild(2).gameObject.SetActive(false);

                    if (!systemTaskUI.commitButtonGo.activeSelf)
                    {
                        systemTaskUI.commitButtonGo.SetActive(true);
                    }
                    if (systemTaskUI.skipButtonGo.activeSelf)
                    {
                        systemTaskUI.skipButtonGo.SetActive(false);
                    }
                }
            }
            // The entry is marked finished even when a system task is currently displayed.
            if (isFinish && (slTaskItemCont != null))
            {
                slTaskItemCont.IsFinish = true;
            }
        }

        public void Sys_TaskRefreshShow(int taskID,bool isFinish = false)
        {
            // The dictionary indexer requires taskID to have an entry, so this is meant for tasks
            // listed in this panel.
            if (isFinish)
            {
                dicSystemTaskItemCont[taskID].IsFinish = isFinish;
            }

            //防止 不是在当前界面 领取任务的情况
            if (currentSysTItemCont == null)
            {
                // Returns when a story task is displayed or no system task has been shown yet,
                // leaving the details untouched.
                return;
            }

            // The detail area is rewritten only when it shows the task being updated; other tasks
            // get only their entry's finished flag.
            if (currentSysTItemCont.taskID == taskID)
            {
                if (isFinish)
                {
                    isTaskFinish = isFinish;

                    systemTaskUI.commitButton.transform.GetChild(2).gameObject.SetActive(false);

                    if (!systemTaskUI.commitButtonGo.activeSelf)
                    {
                        systemTaskUI.commitButtonGo.SetActive(true);
                    }
                    if (systemTaskUI.skipButtonGo.activeSelf)
                    {
                        systemTaskUI.skipButtonGo.SetActive(false);
                    }
                }
                SystemTaskDB systemTaskDB = SystemTask_Value.GetInstance().dicSystemTaskDB[taskID];
                MySystemTask mySystemTask = MyDictionary.dicMySystemTask[taskID];
               // Rebuilds the same target and progress text as the system-task ChangeShow, from
               // the current stored progress.
               systemTaskUI.taskTarget_Text.text = string.Format(MyDictionary.dicLanguageTable[mySystemTask.sysT_TargetLangID][MyData.LanguageID],mySystemTask.sysT_TargetNumber) + "  " + systemTaskDB.currentFinishNum + "/" +
                                                systemTaskDB.demandNum;
            }
        }

        /// <summary>
        /// Failure has an empty body, so calls to it have no effect on the panel.
        /// </summary>
        public void Failure()
        {
        }
        /// <summary>
        /// FiniSh also has an empty body and ignores the panel it is given.
        /// </summary>
        public void FiniSh(BaseUI ui)
        {
        }
        #endregion
}
