/// <summary>
/// Integer enum of event keys with explicit values from 0 to 34 and no gaps. GemCost_ entries take
/// 0–15 and Num_ counters take most values from 16 on. Among them sit event_SLSkip at 24 and
/// Time_DailyPlay at 29, and UserMoneyData closes the list at 34.
/// </summary>
public enum GaEventType : int
{
    GemCost_Build = 0,
    GemCost_Upgrade = 1,
    GemCost_Recover = 2,
    GemCost_Create = 3,
    GemCost_CreateSlot = 4,
    GemCost_CreateMaterial = 5,
    GemCost_StorageMaterial = 6,
    GemCost_PetHome = 7,
    GemCost_Work = 8,
    GemCost_NewOrder = 9,
	GemCost_OrderMaterial = 10,
	GemCost_EggPool3 = 11,
	GemCost_EggPool4 = 12,
	GemCost_Album = 13,
	GemCost_Produce = 14,
	GemCost_RarityMaterial = 15,
	Num_Album = 16,
    Num_Shelf = 17,
    Num_PetStand = 18,
    Num_Level = 19,
	Num_StoryQuest = 20,
    Num_MainQuest = 21,
    Num_PetCreated = 22,
	Num_OrderCompleted = 23,
	event_SLSkip = 24,
	Num_BpUpgraded = 25,
	Num_DailyEggs = 26,
    Num_DailyQuest = 27,
    Num_OpenApp = 28,
	Time_DailyPlay = 29,
	Num_EggPool1 = 30,
	Num_EggPool2 = 31,
	Num_EggPool3 = 32,
	Num_EggPool4 = 33,
    UserMoneyData = 34
}
