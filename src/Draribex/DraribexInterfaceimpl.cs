/*
 * Rebuilds the player's in-memory save from the login message: for each UserMsg list it assigns a
 * new dictionary or list to the matching MyData.sqliteDIC field and then fills it, so nothing from
 * an earlier fill is merged in. Single-record fields (story-line task, gift package, seven-day
 * reward, sign-in, target-task super gift) are set to null and then take only the first entry.
 * String states become enums through Enum.Parse by name. The material section also calls
 * SqliteMethodImplementation and MyTools to create and refresh storage data, and the work areas
 * read their creatures through SqliteMethodImplementation while they are built.
 */
using System;
using System.Collections.Generic;
using proto.ResponseUserMsg;

namespace Draribex
{
    /// <summary>
    /// The other half of the login fill (VelbenoInterfaceimpl.initLogin does the player, drawings,
    /// egg pools, materials, single data, settings and head images): copies the remaining UserMsg
    /// lists into MyData.sqliteDIC. A list with no entry leaves a single-record field null, as
    /// the table readers did.
    /// </summary>
    public class DraribexInterfaceimpl : Proxy<DraribexInterfaceimpl>
    {
        /// <summary>
        /// Runs top to bottom with no error handling. Dictionary.Add throws ArgumentException on a
        /// repeated key, and Enum.Parse throws on a name the enum lacks. So one bad row stops the
        /// fill, and every field after it keeps the value it had before the call.
        /// </summary>
        public void initLogin(UserMsg value)
        {
            SqliteDIC dic = MyData.sqliteDIC;

            dic.dic_myGaEventType = new Dictionary<GaEventType, int>();
            // The key is the parsed enum, so typeID must match a GaEventType member name exactly,
            // case included; a typeID naming no member throws.
            foreach (MyGaeventTypes x in value.myGaeventTypes)
                dic.dic_myGaEventType.Add((GaEventType)Enum.Parse(typeof(GaEventType), x.typeID), x.number);

            dic.dic_myMaterialStorage = new Dictionary<int, MaterialStoageDB>();
            // Keyed by storageID; the check below looks for storage 100 among these keys.
            foreach (MyMaterialStorages x in value.myMaterialStorages)
                dic.dic_myMaterialStorage.Add(x.storageID, new MaterialStoageDB { Id = x.storageID, Level = x.storageLevel, IsLock = x.isLock });
            // A new account has no storages and no material rows yet: the game's own creators make them.
            if (!dic.dic_myMaterialStorage.ContainsKey(100))
                SqliteMethodImplementation.GetInstance().AddMyMaterialStorage();
            SqliteMethodImplementation.GetInstance().GetMyMaterialStorage();
            // AddMyMaterial is called for every id in MyDictionary.dicMaterial on each login, not
            // only for a new account; what happens to a row that already exists is up to that
            // method.
            foreach (int id in MyDictionary.dicMaterial.Keys)
                SqliteMethodImplementation.GetInstance().AddMyMaterial(id);
            // Each storage's "full" state, as GameStart.MyMaterialOverflowStateInit sets them (1-8; 11 for the shared storage 100).
            for (int id = 1; id <= 8; id++)
                MyTools.UpdateMyMaterialOverflowState(id);
            MyTools.UpdateMyMaterialOverflowState(11);

            // Cleared first, so an empty list gives null instead of keeping a record from an
            // earlier fill; the loop takes the first entry, and its break skips any others.
            dic.myStoryLine_Task = null;
            foreach (MyStoryLineTasks x in value.myStoryLineTasks)
            {
                dic.myStoryLine_Task = new MySL_TaskDB
                {
                    CurrentSL_TaskID = x.currentSL_TaskID, CurrentSL_TaskSchedule = x.currentSL_TaskSchedule,
                    IsDeliverFinish = x.isDeliverFinish, RewardGoldNumber = x.rewardGoldNumber, RewardExpNumber = x.rewardExpNumber
                };
                break;
            }

            dic.list_myStoryLine_TaskTarget = new List<MySL_TaskTargetDB>();
            // A list, not a dictionary: rows keep the message's order, and repeated targets are
            // all kept.
            foreach (MyStoryLineTaskTargets x in value.myStoryLineTaskTargets)
                dic.list_myStoryLine_TaskTarget.Add(new MySL_TaskTargetDB
                {
                    SL_TaskTargetType = x.sL_TaskTargetType, SL_TaskTargetEvent = x.sL_TaskTargetEventl,
                    SL_TaskTargetDemandNum = x.sL_TaskTargetDemandNum, SL_TaskTargetCurrentNum = x.sL_TaskTargetCurrentNum,
                    SL_TaskTargetIsFinish = x.sL_TaskTargetIsFinish
                });

            // Keyed by taskID, not by the row id.
            dic.dic_mySystemTask = new Dictionary<int, SystemTaskDB>();
            foreach (MySystemTasks x in value.mySystemTasks)
                dic.dic_mySystemTask.Add(x.taskID, new SystemTaskDB
                {
                    id = x.id, taskID = x.taskID, eventType = x.eventType, eventID = x.eventID,
                    currentFinishNum = x.currentFinishNum, demandNum = x.demandNum, targetIsFinish = x.targetIsFinish
                });

            // Before the work areas, which look their creatures up here.
            dic.dic_myBiologyHome = new Dictionary<string, MyBiologyHome>();
            // Keyed by the creature's string id; biologyState must name a MyBiologyHomeBioState
            // member.
            foreach (MyBiologyHomes x in value.myBiologyHomes)
                dic.dic_myBiologyHome.Add(x.biologyID, new MyBiologyHome
                {
                    BiologyID = x.biologyID, BoneID = x.boneID, PartsID = x.partsID,
                    BiologyState = (MyBiologyHomeBioState)Enum.Parse(typeof(MyBiologyHomeBioState), x.biologyState),
                    SelfWorkingBuildingID = x.selfWorkingBuildingID, SelfStartWorkTimeStamp = x.selfStartWorkTimeStamp, Rare = x.rare,
                    FriendID = x.friendID, FriendWorkingBuildingID = x.friendWorkingBuildingID,
                    FriendStartWorkTimeStamp = x.friendStartWorkTimeStamp, MadeTimeStamp = x.madeTimeStamp, _Lock = x._lock,
                    RestoreEndTimeStamp = x.restoreEndTimeStamp, Price = x.price, SkillID = x.slillID
                });

            dic.dic_biologyManual = new Dictionary<string, MyManual>();
            // Keyed by manualName; the message's skeletonID fills BoneID.
            foreach (BiologyManuals x in value.biologyManuals)
                dic.dic_biologyManual.Add(x.manualName, new MyManual { ManualName = x.manualName, BoneID = x.skeletonID, PartsID = x.partsID, TimeStamp = x.timeStamp });

            dic.dic_myAchievement = new Dictionary<int, MyAchievementDB>();
            foreach (MyAchievements x in value.myAchievements)
                dic.dic_myAchievement.Add(x.id, new MyAchievementDB { Id = x.id, Number = x.number, Level = x.level });

            dic.dic_myBiologyWork2018 = new Dictionary<int, BiologyWorkDataBase>();
            foreach (MyBiologyWork2018s x in value.myBiologyWork2018s)
            {
                // Gold and exp rewards go both into these named fields and into DicRewardNumber
                // below.
                BiologyWorkDataBase work = new BiologyWorkDataBase
                {
                    SmallAreaID = x.smallAreaID,
                    OpenState = (BiologyWorkState)Enum.Parse(typeof(BiologyWorkState), x.openState),
                    WorkState = (BiologyWorkState)Enum.Parse(typeof(BiologyWorkState), x.workState),
                    Level = x.level, CompletionNumber_Level = x.completionNumber_Level, StartWorkTimeStamp = x.startWorkTimeStamp,
                    AttributeD_Value = x.attributeD_Value, RareProIncrement = x.rareProIncrement,
                    RewardGoldNumber = x.rewardGoldNumber, RewardExpNumber = x.rewardExpNumber, Additional = x.additional
                };
                // Every slot, empty or not, gets a key 0-3 in DicBioItemBioID, but only filled
                // slots get a creature entry. Example: {"b1", "0", "b2", null} gives four slot
                // keys and the creatures b1 and b2. The same id in two slots would throw on the
                // second Add.
                string[] bios = { x.bioItemBioID_1, x.bioItemBioID_2, x.bioItemBioID_3, x.bioItemBioID_4 };
                for (int i = 0; i < bios.Length; i++)
                {
                    work.DicBioItemBioID.Add(i, bios[i]);
                    // "0" is an empty slot.
                    if (bios[i] != null && !bios[i].Equals("0"))
                        work.DicMyBiologyHomeBio.Add(bios[i], SqliteMethodImplementation.GetInstance().GetOneMyBiologyHomeBio(bios[i]));
                }
                // DicRewardNumber keys: 0 is gold, 1 is exp, and 2-5 are the numbered rewards 1-4.
                int[] rewards = { x.rewardGoldNumber, x.rewardExpNumber, x.reward1Number, x.reward2Number, x.reward3Number, x.reward4Number };
                for (int i = 0; i < rewards.Length; i++)
                    work.DicRewardNumber.Add(i, rewards[i]);
                // Keyed by SmallAreaID.
                dic.dic_myBiologyWork2018.Add(work.SmallAreaID, work);
            }

            dic.dic_myBusinessmanTime = new Dictionary<BusinessmanTimeType, long>();
            // The key is businessmanTimeType parsed by name; the value is the stored time stamp.
            foreach (MyBusinessmanTimes x in value.myBusinessmanTimes)
                dic.dic_myBusinessmanTime.Add((BusinessmanTimeType)Enum.Parse(typeof(BusinessmanTimeType), x.businessmanTimeType), x.businessmanTimeStamp);

            dic.dic_myCaptainBusinessman = new Dictionary<int, MyBusinessmanDB>();
            // Both shops go through Businessman, so their records are built the same way field for
            // field; each shop is keyed by itemID.
            foreach (MyCaptainBusinessmans x in value.myCaptainBusinessmans)
                dic.dic_myCaptainBusinessman.Add(x.itemID, Businessman(x.itemID, x.commodityIdentifier, x.commodityNumber, x.currencyType,
                    x.currencyID, x.currencyNum, x.isDiscount, x.discountPrice, x.isSold));

            dic.dic_myTravelBusinessman = new Dictionary<int, MyBusinessmanDB>();
            foreach (MyTravelBusinessmans x in value.myTravelBusinessmans)
                dic.dic_myTravelBusinessman.Add(x.itemID, Businessman(x.itemID, x.commodityIdentifier, x.commodityNumber, x.currencyType,
                    x.currencyID, x.currencyNum, x.isDiscount, x.discountPrice, x.isSold));

            // The id sets: key and value are the same id.
            dic.dic_myCollectBio = new Dictionary<int, int>();
            foreach (MyCollectBios x in value.myCollectBios)
                dic.dic_myCollectBio.Add(x.bioID, x.bioID);
            dic.dic_myBeginnerFinish = new Dictionary<int, int>();
            foreach (MyBeginnerFinishs x in value.myBeginnerFinishs)
                dic.dic_myBeginnerFinish.Add(x.begEventID, x.begEventID);
            dic.dic_mySystemTaskFinishID = new Dictionary<int, int>();
            foreach (MySystemTaskFinishIds x in value.mySystemTaskFinishIds)
                dic.dic_mySystemTaskFinishID.Add(x.finishTaskID, x.finishTaskID);

            // Same first-entry pattern as the story-line task: an empty list leaves null.
            dic.myGiftPackage = null;
            foreach (MyGiftPackages x in value.myGiftPackages)
            {
                dic.myGiftPackage = new MyGiftPackageDB { GiftPackageId = x.giftPackageId, CycleStartTimeStamp = x.cycleStartTimeStamp };
                break;
            }

            dic.dic_myNpcActivation = new Dictionary<int, long>();
            foreach (MyNpcActivations x in value.myNpcActivations)
                dic.dic_myNpcActivation.Add(x.npcID, x.activationTime);

            dic.dic_myNpcStories = new Dictionary<string, MyNpcStoriesDB>();
            // Keyed by the string id.
            foreach (MyNpcStoriess x in value.myNpcStoriess)
                dic.dic_myNpcStories.Add(x.id, new MyNpcStoriesDB { Id = x.id, GetTimeStamp = x.getTimeStamp, IsSee = x.isSee });

            dic.dic_myProBioLine = new Dictionary<int, MyProBioLine>();
            foreach (MyProBioLines x in value.myProBioLines)
                dic.dic_myProBioLine.Add(x.proBioLineID, new MyProBioLine { ProBioLineID = x.proBioLineID, IsOpen = x.isOpen, OpenTimeStamp = x.openTimeStamp });

            dic.dic_myProBioLocation = new Dictionary<int, MyProBioLocation>();
            // Keyed by location id. ProLineID ties a location to a line in dic_myProBioLine, but
            // it is only copied here and never checked against that map.
            foreach (MyProBioLocations x in value.myProBioLocations)
                dic.dic_myProBioLocation.Add(x.proLocationID, new MyProBioLocation
                {
                    ProLocationID = x.proLocationID, ProLineID = x.proLineID, IsOpen = x.isOpen, IsMaking = x.isMaking,
                    IsFinish = x.isFinish, BoneID = x.boneID, PartsID = x.partsID, TimeStamp_Start = x.timeStamp_Start,
                    TimeCost = x.timeCost, BiologyId = x.biologyId, Rare = x.rare, SkillID = x.skillID
                });

            dic.dic_myProductionBuilding = new Dictionary<int, MyProductionBuildingDataBase>();
            // Keyed by buildingID, not BuildingNumberingID; buildingState is parsed by name.
            foreach (MyProductionBuildings x in value.myProductionBuildings)
                dic.dic_myProductionBuilding.Add(x.buildingID, new MyProductionBuildingDataBase
                {
                    BuildingID = x.buildingID, BuildingNumberingID = x.buildingNumberingID, BuildingLevel = x.buildingLevel,
                    BuildingState = (MyProductionBuildingState)Enum.Parse(typeof(MyProductionBuildingState), x.buildingState),
                    BiologyID = x.biologyID, StartTimeStamp = x.startTimeStamp, HarvestTimeStamp = x.harvestTimeStamp,
                    AccelerateTime = x.accelerateTime, StoredMaterialNumber = x.storedMaterialNumber,
                    BuildingPoint = x.buildingPoint, Direction = x.direction, SkillID = x.skillID
                });

            dic.mySevendayReward = null;
            foreach (MySevendayRewards x in value.mySevendayRewards)
            {
                dic.mySevendayReward = new SevendayRewardDB { Id = x.id, StartTimeStamp = x.startTimeStamp };
                // Day states are cast straight to SevendayRewardState and stored under day numbers
                // 1-7, not indices: day3_State lands at key 3.
                int[] days = { x.day1_State, x.day2_State, x.day3_State, x.day4_State, x.day5_State, x.day6_State, x.day7_State };
                for (int i = 0; i < days.Length; i++)
                    dic.mySevendayReward.DicEveryDayState.Add(i + 1, (SevendayRewardState)days[i]);
                break;
            }

            // Only the first sign-in record is kept; with none, mySignIn stays null.
            dic.mySignIn = null;
            foreach (MySignIns x in value.mySignIns)
            {
                dic.mySignIn = new MySignInDB
                {
                    Id = x.id, CurrentIndex = x.currentIndex, LastTimeStamp_Day = x.lastTimeStamp_Day,
                    LastTimeStamp_Month = x.lastTimeStamp_Month, IsAdvanceBuy = x.isAdvanceBuy
                };
                break;
            }

            dic.dic_myStoryLine_Goods = new Dictionary<int, MyStoryLine_GoodsDB>();
            // Goods and letters share one shape: the message id becomes both the key and GoodsID
            // or LetterID.
            foreach (MyStoryLineGoodss x in value.myStoryLineGoodss)
                dic.dic_myStoryLine_Goods.Add(x.id, new MyStoryLine_GoodsDB { GoodsID = x.id, ObtainTime = x.obtainTime, IsSee = x.isSee });

            dic.dic_myStoryLine_Letter = new Dictionary<int, MyStoryLine_LetterDB>();
            foreach (MyStoryLineLetters x in value.myStoryLineLetters)
                dic.dic_myStoryLine_Letter.Add(x.id, new MyStoryLine_LetterDB { LetterID = x.id, ObtainTime = x.obtainTime, IsSee = x.isSee });

            dic.dic_myTargetTask = new Dictionary<int, MyTargetTaskDB>();
            // Keyed by the row id, unlike dic_mySystemTask, which uses taskID.
            foreach (MyTargetTasks x in value.myTargetTasks)
                dic.dic_myTargetTask.Add(x.id, new MyTargetTaskDB
                {
                    Id = x.id, TaskID = x.taskID, EventType = x.eventType, EventID = x.eventID, CurrentFinishNum = x.currentFinishNum,
                    DemandNum = x.demandNum, TargetIsFinish = x.targetIsFinish, StartWaitTimeStamp = x.startWaitTimeStamp,
                    ExpNumber = x.expNumber, GoldNumber = x.goldNumber, DiamondNumber = x.diamondNumber
                });

            dic.myTargetTaskSuperGiftDB = null;
            foreach (Mytargettasksupergifts x in value.mytargettasksupergifts)
            {
                // The message fields map to the tt_ names: currentFinishNum to
                // tt_currentFinishTaskNum, totalFinishNum to tt_totalFinishTaskNum, and
                // sgIsReceive1-4 to tt_SuperGiftIsReceive_1-4.
                dic.myTargetTaskSuperGiftDB = new MyTargetTaskSuperGiftDB
                {
                    tt_currentFinishTaskNum = x.currentFinishNum, tt_totalFinishTaskNum = x.totalFinishNum,
                    tt_SuperGiftIsReceive_1 = x.sgIsReceive1, tt_SuperGiftIsReceive_2 = x.sgIsReceive2,
                    tt_SuperGiftIsReceive_3 = x.sgIsReceive3, tt_SuperGiftIsReceive_4 = x.sgIsReceive4
                };
                break;
            }

            dic.dic_myIndent_BioIndent = new Dictionary<int, Indent_BioIndent_DataBase>();
            foreach (MyIndentBioIndents x in value.myIndentBioIndents)
                dic.dic_myIndent_BioIndent.Add(x.id, new Indent_BioIndent_DataBase
                {
                    Id = x.id, NpcID = x.npcID, BiologyNumDemand = x.biologyNumDemand, BoneIDDemand = x.boneIDDemand,
                    DrawingIDDemand = x.drawingIDDemand, AttributeDemand = x.attributeDemand, OriginDrawingDemand = x.originDrawingDemand,
                    ExpNum = x.expNum, GoldCoefficient = x.goldCoefficient, DiamondNum = x.diamondNum, TimeStamp = x.timeStamp
                });

            dic.dic_myIndent_MatIndent = new Dictionary<int, Indent_MatIndent_DataBase>();
            foreach (MyIndentMatIndents x in value.myIndentMatIndents)
            {
                // DicMaterialDemand starts empty, so an order with no demand has an empty
                // dictionary rather than null; StrMaterialDemand keeps the raw text.
                Indent_MatIndent_DataBase mat = new Indent_MatIndent_DataBase
                {
                    Id = x.id, NpcID = x.npcID, StrMaterialDemand = x.indentDemand, DicMaterialDemand = new Dictionary<int, int>(),
                    ExpNum = x.expNumber, GoldNum = x.goldNumber, DiamondNum = x.diamondNumber, TimeStamp = x.timeStamp
                };
                // "id*count|id*count"; "-1", "0" and "" mean no demand.
                if (x.indentDemand != "-1" && x.indentDemand != "0" && x.indentDemand != string.Empty)
                {
                    // Example: "5*3|7*10" gives {5: 3, 7: 10}. A pair without '*' throws
                    // IndexOutOfRangeException at idNum[1], and non-numeric text throws
                    // FormatException.
                    foreach (string pair in x.indentDemand.Split('|'))
                    {
                        string[] idNum = pair.Split('*');
                        // A material id repeated within one demand string throws on Add.
                        mat.DicMaterialDemand.Add(Convert.ToInt32(idNum[0]), Convert.ToInt32(idNum[1]));
                    }
                }
                // The key is read back from mat, so it always equals the record's Id.
                dic.dic_myIndent_MatIndent.Add(mat.Id, mat);
            }
        }

        /// <summary>
        /// Copies fields one for one, shared by the captain and travel shops. It takes plain values
        /// rather than a message type, because the two lists have different message classes.
        /// </summary>
        static MyBusinessmanDB Businessman(int itemID, int commodityIdentifier, int commodityNumber, string currencyType,
            int currencyID, int currencyNum, int isDiscount, int discountPrice, int isSold)
        {
            return new MyBusinessmanDB
            {
                ItemID = itemID, CommodityIdentifier = commodityIdentifier, CommodityNumber = commodityNumber,
                CurrencyType = currencyType, CurrencyID = currencyID, CurrencyNum = currencyNum, IsDiscount = isDiscount,
                DiscountPrice = discountPrice, IsSold = isSold
            };
        }
    }
}
