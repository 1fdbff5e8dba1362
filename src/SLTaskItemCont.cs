/*
 * Scroll-view list item that shows the current story-line task. DataInit copies the task, its
 * progress, its targets and its commit demands from the SL_TaskValue singleton, picks the NPC
 * whose portrait is shown and sets the finished flag. Show borrows a UI view from SystemTaskMgr
 * and fills it through ItemShow. Hide hands that view back by itemID. OnClick passes the captured
 * data to SystemTaskMgr.ChangeShow. systemTaskNpcItemUI is only assigned in Show, so every UI
 * write is guarded by the item state or made right after Show.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using System;
using DG.Tweening;

/// <summary>
/// SL任务items cont
/// </summary>
public class SLTaskItemCont : ScrollView_ItemBase
{
    public MySL_TaskDB mySL_TaskDB;//这条线路的进度
    public MySL_Task mySL_Task;//这条线路的任务信息
    public List<MySL_TaskTargetDB> listSL_TaskTargetDB;//这条线路的目标信息
    public MyNpc myNpc;
    public List<MySL_TaskCommitDemand> listSL_TaskCommitDemand;//任务需求

    private bool isFinish;
    public SystemTaskNpcItemUI systemTaskNpcItemUI;

    #region
    /// <summary>
    /// The setter only toggles okImage while the item is shown. When the item is hidden the value
    /// is still stored, and ItemShow applies it to the next borrowed view.
    /// </summary>
    public bool IsFinish
    {
        get { return isFinish; }
        set
        {
            isFinish = value;
            if( state.Equals( ScrollView_ItemState.show ) )
            {
                if( isFinish )
                {
                    systemTaskNpcItemUI.okImage.SetActive( true );
                }
                else
                {
                    systemTaskNpcItemUI.okImage.SetActive( false );
                }
            }
        }
    }
    #endregion

    #region
    public override void Init()
    {
        base.Init();
        DataInit();
    }

    private void DataInit()
    {
        itemType = 0;
        mySL_TaskDB = SL_TaskValue.GetInstance().myStoryLine_TaskDB;
        mySL_Task = SL_TaskValue.GetInstance().myCurrentSL_Task;
        listSL_TaskTargetDB = SL_TaskValue.GetInstance().listSL_TaskTargetDB;
        listSL_TaskCommitDemand = SL_TaskValue.GetInstance().listSL_TaskCommitDemand;

        // Mode 3 is the deliver case. With deliver NPC type "b" the during-task NPC is shown,
        // otherwise the end NPC, which is also used for every other mode.
        int npcID;

        //开始任务之前
        if( mySL_Task.SL_TaskMode != 3 )//不是投送者
        {
            npcID = mySL_Task.SL_Npc_End_ID;
        }
        else//是投送者
        {
            if( mySL_Task.SL_DeliverTaskNpcType.Equals( "b" ) )
            {
                npcID = mySL_Task.SL_Npc_During_ID;
            }
            else
            {
                npcID = mySL_Task.SL_Npc_End_ID;
            }
        }

        // The dictionary indexer throws KeyNotFoundException if the chosen NPC id has no record.
        myNpc = MyDictionary.dicMyNpcDate[ npcID ];

        //传送门传送
        if( Array.IndexOf( mySL_Task.SL_TaskType , 3 ) != -1 )
        {
            // Portal teleport tasks (type 3) count as finished at once.
            IsFinish = true;

        }
        //交付物资任务或者交付生物任务
        else if( Array.IndexOf( mySL_Task.SL_TaskType , 22 ) != -1 || Array.IndexOf( mySL_Task.SL_TaskType , 24 ) != -1 || Array.IndexOf( mySL_Task.SL_TaskType , 23 ) != -1 )
        {
            // Delivery tasks (types 22, 23, 24) read the shared state as last judged, for example
            // by SL_TaskSceneNpcCont.NpcStateShow. Only CanFinish or FinishedCanReceiveReward
            // marks them finished. Other tasks follow CurrentTaskIsFinish_CountType.
            if( SL_TaskValue.GetInstance().CurrentSL_TaskState == SL_TaskState.CanFinish || SL_TaskValue.GetInstance().CurrentSL_TaskState == SL_TaskState.FinishedCanReceiveReward )
            {
                IsFinish = true;
            }
            else
            {
                IsFinish = false;
            }
        }
        else if( SL_TaskValue.GetInstance().CurrentTaskIsFinish_CountType )
        {
            IsFinish = true;
        }
        else
        {
            IsFinish = false;
        }
    }

    /// <summary>
    /// 设置当前显示状况
    /// </summary>
    public void ItemShow()
    {
        //如果为消失状态
        if( state.Equals( ScrollView_ItemState.hide ) )
        {
            return;
        }

        // Both text fields get the same localized task name, looked up first by the name language
        // id and then by the current LanguageID.
        systemTaskNpcItemUI.itemText_1.text = ( MyDictionary.dicMySL_Task_Language[ mySL_Task.SL_TaskNameLangID ][ MyData.LanguageID ] );
        systemTaskNpcItemUI.itemText_2.text = ( MyDictionary.dicMySL_Task_Language[ mySL_Task.SL_TaskNameLangID ][ MyData.LanguageID ] );

        //图片路径

        systemTaskNpcItemUI.npcPortrait.sprite = MyPoolManager.instance.GetSprite( myNpc.npcPic );

        // These self-assignments rerun the setters, so okImage and the selection backgrounds match
        // the stored flags on the freshly borrowed view.
        IsFinish = IsFinish;
        IsSelect = IsSelect;
    }
    #endregion

    public override void OnClick()
    {
        base.OnClick();
        IsSelect = true;

        // The detail panel receives the finished flag and the same task data references that
        // DataInit captured.
        SystemTaskMgr.instance.ChangeShow( IsFinish , mySL_Task , mySL_TaskDB , listSL_TaskTargetDB , listSL_TaskCommitDemand , myNpc );
    }

    #region ScrollView_ItemBase
    /// <summary>
    /// 显示
    /// </summary>
    public override void Show()
    {
        base.Show();
        // The view is borrowed under this transform and its id is written to itemID, which Hide
        // uses to give it back.
        systemTaskNpcItemUI = SystemTaskMgr.instance.GetItemTrans( out itemID , transform );
        ItemShow();
    }

    /// <summary>
    /// 隐藏
    /// </summary>
    public override void Hide()
    {
        base.Hide();
        SystemTaskMgr.instance.RemoveItemTrans( itemID );
    }

    /// <summary>
    /// 选中本Item显示
    /// </summary>
    public override void CheckedThisItemShow()
    {

        // The selected and unselected backgrounds are always set as opposites, here and in
        // UncheckedThisItemShow.
        systemTaskNpcItemUI.unselectedBackground.SetActive( false );
        systemTaskNpcItemUI.selectedBackground.SetActive( true );
    }

    /// <summary>
    /// 未选中本Item显示
    /// </summary>
    public override void UncheckedThisItemShow()
    {
        systemTaskNpcItemUI.unselectedBackground.SetActive( true );
        systemTaskNpcItemUI.selectedBackground.SetActive( false );

    }
    #endregion
}
