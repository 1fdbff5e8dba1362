using System;
using UnityEngine;

/// <summary>
/// Watches the player's goods for the current story-line delivery task: when materials, currency
/// or creatures change, the task state is judged again (at most once a second) so the quest NPC
/// shows "can finish" or "not yet". Panels that hand goods over pause it with IsOpenListen.
/// </summary>
public class SL_TaskListen : MonoBehaviour
{
    public static SL_TaskListen Instance;

    public bool IsOpenListen = true;

    private bool isGoodsChange;
    private bool isBiologyChange;
    private float refreshCountDown;
    private const float refreshTime = 1f;

    void Awake()
    {
        Instance = this;
    }

    public void SL_TaskListen_MaterialNumChange()
    {
        isGoodsChange = true;
    }

    public void SL_TaskListen_CurrencyChange()
    {
        isGoodsChange = true;
    }

    public void SL_TaskListen_BiologyChange()
    {
        isBiologyChange = true;
    }

    /// <summary>After a panel that may have changed anything closes.</summary>
    public void SL_TaskListen_OneChange()
    {
        isGoodsChange = true;
        isBiologyChange = true;
    }

    void Update()
    {
        refreshCountDown += Time.deltaTime;
        if (!IsOpenListen || refreshCountDown < refreshTime || (!isGoodsChange && !isBiologyChange))
        {
            return;
        }
        refreshCountDown = 0f;
        bool isNeedRefresh = IsDeliverTaskWaiting(isGoodsChange, isBiologyChange);
        isGoodsChange = false;
        isBiologyChange = false;
        if (isNeedRefresh && SL_TaskManager.Instance != null)
        {
            SL_TaskManager.Instance.RefreshSL_Task();
        }
    }

    /// <summary>
    /// True when the current task is an accepted, not yet delivered hand-over of the changed kind:
    /// types 22 and 24 deliver materials or currency, type 23 delivers creatures.
    /// </summary>
    private bool IsDeliverTaskWaiting(bool goods, bool biology)
    {
        MySL_TaskDB taskDB = SL_TaskValue.GetInstance().myStoryLine_TaskDB;
        MySL_Task task = SL_TaskValue.GetInstance().myCurrentSL_Task;
        if (taskDB == null || task == null || taskDB.CurrentSL_TaskID == -1 || taskDB.IsDeliverFinish == 1)
        {
            return false;
        }
        if (taskDB.CurrentSL_TaskSchedule != 1 && taskDB.CurrentSL_TaskSchedule != 2)
        {
            return false;
        }
        if (goods && (Array.IndexOf(task.SL_TaskType, 22) != -1 || Array.IndexOf(task.SL_TaskType, 24) != -1))
        {
            return true;
        }
        return biology && Array.IndexOf(task.SL_TaskType, 23) != -1;
    }
}
