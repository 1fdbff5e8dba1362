// Task event ids: the numbers are the shared event types of Task_EventType.

public enum TaskType_System { CheckStand = Task_EventType.HarvestCurrency }
public enum TaskType_PurposeTask { Collection_Checkstand = Task_EventType.HarvestCurrency }
public enum TaskType_SLTask { Collection_Checkstand = Task_EventType.HarvestCurrency }
public enum SystemTaskType { SellBio = Task_EventType.SellBiology, StarDrawing = Task_EventType.UpStar }
public enum TargetTaskType { SellBio = Task_EventType.SellBiology }
public enum MyTargetType { 卖货 = Task_EventType.SellMaterail }
public enum SLType { CompleteSaleMaterial_4 = Task_EventType.SellMaterail }

// Story task kinds found in MySL_Task.SL_TaskType (talk, hand in materials / a creature / currency).
public enum TaskType
{
    firstGuide = Task_EventType.Talk,
    gmTaskDilivery = Task_EventType.CommitMaterail,
    productionBiology = Task_EventType.CommitBiology,
    gameManageTaskCurrencyDilivery = Task_EventType.CommitCurrency
}

public static class TaskSaveType
{
    // The event id of a task counted without a particular item.
    public const int Number = -1;
}

// MyStoryLine_Task.CurrentSL_TaskSchedule and MySL_Task.SL_TaskMode.
public enum MySL_TaskEumTaskState { TS_0_Begin, TS_1_During, TS_2_End }
public enum MySL_TaskEumTaskMode { TM_0_NoChoose }

public enum SL_TaskState { Null, NotReceiveTask, CanNotFinish, CanFinish, FinishedCanReceiveReward }

// IndentTaskNpcItemCont2018.IndentTaskType: 0 material orders, 1 creature orders.
public enum IndentTaskType { MaterialIndent, BiologyIndent }

// Stored per day as an int; a new day starts Unreceived (0).
public enum SevendayRewardState { Unreceived, Received, CannotReceived }

public enum BeginnerChoose { Choose_0 }

// MyCurrency ids.
public enum MyKeyCurrency : byte { Gold = 1, Diamond, Exp, NormalDraw, PremiumDraw, NormalCapsuleDraw, PremiumCapsuleDraw }

// GB_RightEventItemCont.SetData item types.
public static class GB_EventItemType
{
    public const int Award = 3;
    public const int MonthlyCardAward = 4;
}
