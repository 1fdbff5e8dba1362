/*
 * Serves as one scroll-list entry for a system task. Init resolves the task's definition, the
 * player's record and one fixed NPC entry, and sets the finish flag. Show borrows a view from
 * SystemTaskMgr and fills it, Hide returns that view by itemID, and a click selects the item and
 * asks the manager to show the task.
 */
using DG.Tweening;
using System;
using UnityEngine;

public class SystemTaskItemCont : ScrollView_ItemBase
{
    public SystemTaskDB systemTaskDB;
    public MySystemTask mySystemTask;
    public MyNpc myNpc;

    public int taskID;

    private bool isFinish;

    public SystemTaskNpcItemUI systemTaskNpcItemUI;

    public bool IsFinish
    {
        get
        {
            return isFinish;
        }
        // The check mark is updated only while the item is shown; a hidden item has no bound view
        // and just stores the value.
        set
        {
            isFinish = value;
            if (state.Equals(ScrollView_ItemState.show))
            {
                if (isFinish)
                {

                    systemTaskNpcItemUI.okImage.SetActive(true);

                }
                else
                {

                    systemTaskNpcItemUI.okImage.SetActive(false);

                }
            }
        }
    }
    public override void Init()
    {
        base.Init();
        DataInit();
    }
    private void DataInit()
    {
        {
            itemType = 1;
        }
        systemTaskDB = SystemTask_Value.GetInstance().dicSystemTaskDB[taskID];
        mySystemTask = MyDictionary.dicMySystemTask[taskID];
        // Every task item uses the NPC stored under key 3.
        myNpc = MyDictionary.dicMyNpcDate[3];


        // Only a targetIsFinish value of 1 counts as finished; any other value does not.
        if (systemTaskDB.targetIsFinish == 1)//表明任务目标达成
        {


            IsFinish = true;
        }
        else
        {


            IsFinish = false;
        }
    }


    public void ItemShow()
    {
        // A hidden item has no bound view, so it logs an error and returns without filling
        // anything.
        if (state.Equals(ScrollView_ItemState.hide))
        {
            Debug.LogError("显示错误！！！");
            return;
        }

        systemTaskNpcItemUI.itemText_1.text = MyDictionary.dicLanguageTable[mySystemTask.sysT_TitleLangID][MyData.LanguageID];
        // Both text fields get the same localized title.
        systemTaskNpcItemUI.itemText_2.text = MyDictionary.dicLanguageTable[mySystemTask.sysT_TitleLangID][MyData.LanguageID];

        systemTaskNpcItemUI.npcPortrait.sprite = MyPoolManager.instance.GetSprite(myNpc.npcPic);

        if (systemTaskDB.targetIsFinish == 1)//表明任务目标达成
        {
            IsFinish = true;
        }
        else
        {
            IsFinish = false;
        }


        // The self-assignment runs the IsSelect setter again after the new view is bound.
        IsSelect = IsSelect;

    }

    public override void OnClick()
    {
        base.OnClick();

        IsSelect = true;
        // Passes the finish flag and this item to the manager.
        SystemTaskMgr.instance.ChangeShow(taskID, IsFinish, this);
    }


    public override void Show()
    {
        base.Show();
      
        // The manager returns the view and sets itemID through the out parameter; Hide later gives
        // this ID back.
        systemTaskNpcItemUI = SystemTaskMgr.instance.GetItemTrans(out itemID, this.transform);
            
        ItemShow();
    }

    public override void Hide()
    {
        base.Hide();
        SystemTaskMgr.instance.RemoveItemTrans(itemID);
    }

    //选中了这个item显示的状态
    public override void CheckedThisItemShow()
    {
        systemTaskNpcItemUI.unselectedBackground.SetActive(false);
        systemTaskNpcItemUI.selectedBackground.SetActive(true);

    }
    //未选中了这个item显示的状态
    public override void UncheckedThisItemShow()
    {
        systemTaskNpcItemUI.unselectedBackground.SetActive(true);
        systemTaskNpcItemUI.selectedBackground.SetActive(false);

    }


}
