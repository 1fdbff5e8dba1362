/*
 * Keeps the player's production buildings, home biologies, collected bio cards, egg-pool drawings
 * and drawing chips in the in-memory tables of MyData.sqliteDIC, and sends each change to the
 * server through Singleton_CSharp<VelbenoInterfaceimpl>.Instance.UpdateData. Most mutators follow
 * one path: check that the key exists, change the stored entry, then pass the whole entry to a
 * private InterfaceimplUpdateData overload that copies it into a proto message; a missing key only
 * goes to ErrorDebug. Biology getters return fresh MyBiologyHome copies, so edits to a returned
 * object never reach the table. Biology mutators also notify MyIndentTaskListen2018 and
 * SL_TaskListen when those singletons exist. Rebuild methods such as GetBuildHaveDic,
 * GetMyPoolAllRare and GeMyDrawingChipInfo refill MyData caches from the tables and must run again
 * after the tables change.
 */
using System;



public partial class SqliteMethodImplementation
{
    //===========================================================================================================

    //建筑物操作(MyProductionBuilding)
    public void UpdateOneMyProductionBuilding_Harvest(int buildingID, long harvestTimeStamp, int storedMaterialNumber)
    {
        // An unknown building ID changes nothing and sends no message; it is only logged below.
        if (MyData.sqliteDIC.dic_myProductionBuilding.ContainsKey(buildingID))
        {
            MyData.sqliteDIC.dic_myProductionBuilding[buildingID].HarvestTimeStamp = harvestTimeStamp;
            // Harvesting clears any acceleration stored on the building, so the next cycle starts
            // from zero acceleration whatever was recorded before.
            MyData.sqliteDIC.dic_myProductionBuilding[buildingID].AccelerateTime = 0;
            MyData.sqliteDIC.dic_myProductionBuilding[buildingID].StoredMaterialNumber = storedMaterialNumber;
            // The message is built from the dictionary entry after the three fields are set, so
            // the server receives the updated values together with all the unchanged fields of the
            // building.
            InterfaceimplUpdateData(MyData.sqliteDIC.dic_myProductionBuilding[buildingID], proto.UserMoreData.UpdateProductionBuildings.BuiType.UPDATE);
        }
        else
        {
            ErrorDebug("SqliteMethodImplementation.UpdateOneMyProductionBuilding_Harvest() Error(MyData.sqliteDIC.dic_myProductionBuilding key不存在) buildingID = " + buildingID);
        }

    }

    /// <summary>
    /// Sets both the start and the harvest time stamps as given; unlike
    /// UpdateOneMyProductionBuilding_Harvest it leaves AccelerateTime and StoredMaterialNumber
    /// unchanged.
    /// </summary>
    public void UpdateOneMyProductionBuilding_AdAcc(int buildingID, long harvestTimeStamp, long startTimeStamp)
    {
        if (MyData.sqliteDIC.dic_myProductionBuilding.ContainsKey(buildingID))
        {
            MyData.sqliteDIC.dic_myProductionBuilding[buildingID].StartTimeStamp = startTimeStamp;
            MyData.sqliteDIC.dic_myProductionBuilding[buildingID].HarvestTimeStamp = harvestTimeStamp;
            InterfaceimplUpdateData(MyData.sqliteDIC.dic_myProductionBuilding[buildingID], proto.UserMoreData.UpdateProductionBuildings.BuiType.UPDATE);
        }
        else
        {
            ErrorDebug("SqliteMethodImplementation.UpdateOneMyProductionBuilding_AdAcc() Error(MyData.sqliteDIC.dic_myProductionBuilding key不存在) buildingID = " + buildingID);
        }

    }


    /// <summary>
    /// Counts owned buildings per BuildingNumberingID into MyData.myHaveBuild; for example,
    /// buildings with numbering IDs 5, 5 and 7 give {5: 2, 7: 1}.
    /// </summary>
    public void GetBuildHaveDic()
    {
        // A new dictionary replaces the old one on every call, so counts are rebuilt from scratch
        // rather than added to stale totals.
        MyData.myHaveBuild = new System.Collections.Generic.Dictionary<int, int>();
        System.Collections.Generic.List<MyProductionBuildingDataBase> buildList = GetAllMyProductionBuilding();
        for (int i = 0; i < buildList.Count; i++)
        {
            if (MyData.myHaveBuild.ContainsKey(buildList[i].BuildingNumberingID))
            {
                MyData.myHaveBuild[buildList[i].BuildingNumberingID]++;
            }
            else
            {
                MyData.myHaveBuild.Add(buildList[i].BuildingNumberingID, 1);
            }
        }

    }

    /// <summary>
    /// The direction parameter defaults to 1, so a caller that passes only a position also resets
    /// the stored Direction to 1.
    /// </summary>
    public void UpdateBuildPosition(int buildID, int position, int fangxiang = 1)
    {
        if (MyData.sqliteDIC.dic_myProductionBuilding.ContainsKey(buildID))
        {
            MyData.sqliteDIC.dic_myProductionBuilding[buildID].BuildingPoint = position;
            MyData.sqliteDIC.dic_myProductionBuilding[buildID].Direction = fangxiang;
            InterfaceimplUpdateData(MyData.sqliteDIC.dic_myProductionBuilding[buildID], proto.UserMoreData.UpdateProductionBuildings.BuiType.UPDATE);
        }
        else
        {
            ErrorDebug("SqliteMethodImplementation.UpdateBuildPosition() Error(MyData.sqliteDIC.dic_myProductionBuilding key不存在) buildingID = " + buildID);
        }
    }

    /// <summary>
    /// Snapshot sender for buildings: copies every field of the entry into an
    /// UpdateProductionBuildings message with the current player ID and the given operation type,
    /// then hands it to VelbenoInterfaceimpl.
    /// </summary>
    private void InterfaceimplUpdateData(MyProductionBuildingDataBase item, proto.UserMoreData.UpdateProductionBuildings.BuiType type)
    {
        proto.UserMoreData.UpdateProductionBuildings msg = new proto.UserMoreData.UpdateProductionBuildings();
        msg.playerID = MyData.player.PlayerID;
        msg.type = type;

        proto.UserMoreData.UserProductionBuildings building = new proto.UserMoreData.UserProductionBuildings();
        building.buildingID = item.BuildingID;
        building.buildingNumberingID = item.BuildingNumberingID;
        building.buildingLevel = item.BuildingLevel;
        // The state goes over the wire as its enum name text, not as its numeric value.
        building.buildingState = item.BuildingState.ToString();
        building.biologyID = item.BiologyID;
        // The message fields are int, so the long time stamps are narrowed by an explicit cast
        // here.
        building.startTimeStamp = (int)item.StartTimeStamp;
        building.harvestTimeStamp = (int)item.HarvestTimeStamp;
        building.accelerateTime = item.AccelerateTime;
        building.storedMaterialNumber = item.StoredMaterialNumber;
        building.buildingPoint = item.BuildingPoint;
        building.direction = item.Direction;
        building.skillID = item.SkillID;

        msg.building = building;
        Singleton_CSharp<VelbenoInterfaceimpl>.Instance.UpdateData(msg);
    }







    //生物操作（MyBiologyHome）

    public void AddOneBiologyAtHome(string biologyID, int boneID, string partsID, long madeTimeStamp, int rare, int price, int skillID = 0,
        int _lock = 0, MyBiologyHomeBioState biologyState = MyBiologyHomeBioState.Rest, int selfWorkingBuildingID = 0, long selfStartWorkTimeStamp = 0,
        string friendID = "0", int friendWorkingBuildingID = 0, long friendStartWorkTimeStamp = 0, long restoreEndTimeStamp = 0)
    {
        // An ID or parts ID that is "0" or empty makes the call do nothing, not even a log; the
        // same four tests in GetAllMyBiologyHomeBio delete such entries when they are read.
        if (biologyID != "0" && partsID != "0" && biologyID != string.Empty && partsID != string.Empty)
        {
            // A duplicate biology ID is rejected and logged, leaving the existing entry and its
            // stored fields untouched.
            if (!MyData.sqliteDIC.dic_myBiologyHome.ContainsKey(biologyID))
            {
                MyBiologyHome myBiologHome = new MyBiologyHome();

                myBiologHome.BiologyID = biologyID;
                myBiologHome.BoneID = boneID;
                myBiologHome.PartsID = partsID;
                myBiologHome.BiologyState = biologyState;
                myBiologHome.SelfWorkingBuildingID = selfWorkingBuildingID;
                myBiologHome.SelfStartWorkTimeStamp = selfStartWorkTimeStamp;
                myBiologHome.Rare = rare;
                myBiologHome.FriendID = friendID;
                myBiologHome.FriendWorkingBuildingID = friendWorkingBuildingID;
                myBiologHome.FriendStartWorkTimeStamp = friendStartWorkTimeStamp;
                myBiologHome.MadeTimeStamp = madeTimeStamp;
                myBiologHome._Lock = _lock;
                myBiologHome.RestoreEndTimeStamp = restoreEndTimeStamp;
                myBiologHome.Price = price;
                myBiologHome.SkillID = skillID;
                // A biology with a positive skill ID raises the stored skillBioTotalNum by one and
                // records a skill task event; the key "skillBioTotalNum" must already be present
                // in MyData.dicMySingleData or the indexer throws.
                if (skillID > 0)
                {
                    UpdateAssetsNum("skillBioTotalNum", MyData.dicMySingleData["skillBioTotalNum"] + 1);
                    MyTools.SaveDataBase_SystemTask(Task_EventType.Skill, 1, -1);
                }
                // The entry must be in the dictionary before the next line, because the ADD
                // message is built by reading it back by ID.
                MyData.sqliteDIC.dic_myBiologyHome.Add(myBiologHome.BiologyID, myBiologHome);
                // Listeners are notified only after the table and the server message are updated,
                // so they see the new biology when they run.
                InterfaceimplUpdateData(MyData.sqliteDIC.dic_myBiologyHome[biologyID], proto.UserMoreData.UpdateBiologyHomes.HomeType.ADD);


                //接任务（第四种任务）该生物源域类型，生物含有该源域
                if (MyIndentTaskListen2018.Instance != null)
                {
                    MyIndentTaskListen2018.Instance.Listen_StartOnce();
                }

                
                //作品集任务
                if( SL_TaskListen.Instance != null)
                {
                    SL_TaskListen.Instance.SL_TaskListen_BiologyChange();
                }
            }
            else
            {
                ErrorDebug("SqliteMethodImplementation.AddOneBiologyAtHome() Error(MyData.sqliteDIC.dic_myBiologyHome key存在) biologyID = " + biologyID);
            }
        }
    }
    /// <summary>
    /// Returns copies of all stored biologies, but first deletes any entry whose ID or parts ID is
    /// "0" or empty, which also sends a DELETE message to the server and notifies listeners for
    /// each removed entry.
    /// </summary>
    public System.Collections.Generic.List<MyBiologyHome> GetAllMyBiologyHomeBio()
    {
        System.Collections.Generic.List<MyBiologyHome> myBiologHomeTemp = new System.Collections.Generic.List<MyBiologyHome>();

        // Loops over a copied key list because DeleteOneMyBiologyHomeBiology removes entries, and
        // removing from a Dictionary while enumerating its own Keys would throw
        // InvalidOperationException.
        foreach (string biologyID in new System.Collections.Generic.List<string>(MyData.sqliteDIC.dic_myBiologyHome.Keys))
        {
            MyBiologyHome myBiologHome = new MyBiologyHome();

            myBiologHome.BiologyID = MyData.sqliteDIC.dic_myBiologyHome[biologyID].BiologyID;
            myBiologHome.BoneID = MyData.sqliteDIC.dic_myBiologyHome[biologyID].BoneID;
            myBiologHome.PartsID = MyData.sqliteDIC.dic_myBiologyHome[biologyID].PartsID;
            // 图鉴修改互动骨骼ID生物ID出现%2c
            if (myBiologHome.BiologyID == "0" || myBiologHome.PartsID == "0" || myBiologHome.BiologyID == string.Empty || myBiologHome.PartsID == string.Empty)
            {
                // Only BiologyID, BoneID and PartsID have been copied at this point; the invalid
                // entry is removed from the table and skipped, so it never appears in the returned
                // list.
                DeleteOneMyBiologyHomeBiology(myBiologHome.BiologyID);
                continue;
            }
            // The remaining fields are copied one by one, giving the caller an independent object;
            // changing it does not alter the stored entry.
            myBiologHome.BiologyState = MyData.sqliteDIC.dic_myBiologyHome[biologyID].BiologyState;
            myBiologHome.SelfWorkingBuildingID = MyData.sqliteDIC.dic_myBiologyHome[biologyID].SelfWorkingBuildingID;
            myBiologHome.SelfStartWorkTimeStamp = MyData.sqliteDIC.dic_myBiologyHome[biologyID].SelfStartWorkTimeStamp;
            myBiologHome.Rare = MyData.sqliteDIC.dic_myBiologyHome[biologyID].Rare;
            myBiologHome.FriendID = MyData.sqliteDIC.dic_myBiologyHome[biologyID].FriendID;
            myBiologHome.FriendWorkingBuildingID = MyData.sqliteDIC.dic_myBiologyHome[biologyID].FriendWorkingBuildingID;
            myBiologHome.FriendStartWorkTimeStamp = MyData.sqliteDIC.dic_myBiologyHome[biologyID].FriendStartWorkTimeStamp;
            myBiologHome.MadeTimeStamp = MyData.sqliteDIC.dic_myBiologyHome[biologyID].MadeTimeStamp;
            myBiologHome._Lock = MyData.sqliteDIC.dic_myBiologyHome[biologyID]._Lock;
            myBiologHome.RestoreEndTimeStamp = MyData.sqliteDIC.dic_myBiologyHome[biologyID].RestoreEndTimeStamp;
            myBiologHome.Price = MyData.sqliteDIC.dic_myBiologyHome[biologyID].Price;
            myBiologHome.SkillID = MyData.sqliteDIC.dic_myBiologyHome[biologyID].SkillID;

            myBiologHomeTemp.Add(myBiologHome);
        }

        return myBiologHomeTemp;
    }

    //休闲或休整的
    public System.Collections.Generic.List<MyBiologyHome> GetAllMyBiologyHomeBioRest()
    {
        // Collects copies of biologies whose state is Rest or Restore, with no lock test; on an
        // empty table the result is an empty list.
        System.Collections.Generic.List<MyBiologyHome> myBiologHomeTemp = new System.Collections.Generic.List<MyBiologyHome>();

        foreach (MyBiologyHome myBiologHomeData in MyData.sqliteDIC.dic_myBiologyHome.Values)
        {
            if (myBiologHomeData.BiologyState.Equals(MyBiologyHomeBioState.Rest) || myBiologHomeData.BiologyState.Equals(MyBiologyHomeBioState.Restore))
            {
                MyBiologyHome myBiologHome = new MyBiologyHome();

                myBiologHome.BiologyID = myBiologHomeData.BiologyID;
                myBiologHome.BoneID = myBiologHomeData.BoneID;
                myBiologHome.PartsID = myBiologHomeData.PartsID;
                myBiologHome.BiologyState = myBiologHomeData.BiologyState;
                myBiologHome.SelfWorkingBuildingID = myBiologHomeData.SelfWorkingBuildingID;
                myBiologHome.SelfStartWorkTimeStamp = myBiologHomeData.SelfStartWorkTimeStamp;
                myBiologHome.Rare = myBiologHomeData.Rare;
                myBiologHome.FriendID = myBiologHomeData.FriendID;
                myBiologHome.FriendWorkingBuildingID = myBiologHomeData.FriendWorkingBuildingID;
                myBiologHome.FriendStartWorkTimeStamp = myBiologHomeData.FriendStartWorkTimeStamp;
                myBiologHome.MadeTimeStamp = myBiologHomeData.MadeTimeStamp;
                myBiologHome._Lock = myBiologHomeData._Lock;
                myBiologHome.RestoreEndTimeStamp = myBiologHomeData.RestoreEndTimeStamp;
                myBiologHome.Price = myBiologHomeData.Price;
                myBiologHome.SkillID = myBiologHomeData.SkillID;


                myBiologHomeTemp.Add(myBiologHome);
            }
        }

        return myBiologHomeTemp;
    }


    //休闲或休整未锁定的
    public System.Collections.Generic.List<MyBiologyHome> GetAllMyBiologyHomeBioToIndent()
    {
        System.Collections.Generic.List<MyBiologyHome> myBiologHomeTemp = new System.Collections.Generic.List<MyBiologyHome>();

        foreach (MyBiologyHome myBiologHomeData in MyData.sqliteDIC.dic_myBiologyHome.Values)
        {
            if (myBiologHomeData.BiologyState.Equals(MyBiologyHomeBioState.Rest) || myBiologHomeData.BiologyState.Equals(MyBiologyHomeBioState.Restore))
            {
                // Same selection as GetAllMyBiologyHomeBioRest, except that entries with _Lock
                // equal to 1 are left out; any other lock value, such as 0 or 2, counts as
                // unlocked.
                if (myBiologHomeData._Lock != 1)
                {
                    MyBiologyHome myBiologHome = new MyBiologyHome();

                    myBiologHome.BiologyID = myBiologHomeData.BiologyID;
                    myBiologHome.BoneID = myBiologHomeData.BoneID;
                    myBiologHome.PartsID = myBiologHomeData.PartsID;
                    myBiologHome.BiologyState = myBiologHomeData.BiologyState;
                    myBiologHome.SelfWorkingBuildingID = myBiologHomeData.SelfWorkingBuildingID;
                    myBiologHome.SelfStartWorkTimeStamp = myBiologHomeData.SelfStartWorkTimeStamp;
                    myBiologHome.Rare = myBiologHomeData.Rare;
                    myBiologHome.FriendID = myBiologHomeData.FriendID;
                    myBiologHome.FriendWorkingBuildingID = myBiologHomeData.FriendWorkingBuildingID;
                    myBiologHome.FriendStartWorkTimeStamp = myBiologHomeData.FriendStartWorkTimeStamp;
                    myBiologHome.MadeTimeStamp = myBiologHomeData.MadeTimeStamp;
                    myBiologHome._Lock = myBiologHomeData._Lock;
                    myBiologHome.RestoreEndTimeStamp = myBiologHomeData.RestoreEndTimeStamp;
                    myBiologHome.Price = myBiologHomeData.Price;
                    myBiologHome.SkillID = myBiologHomeData.SkillID;


                    myBiologHomeTemp.Add(myBiologHome);
                }
            }
        }

        return myBiologHomeTemp;
    }


    //休闲或休整或出售未锁定的
    public System.Collections.Generic.List<MyBiologyHome> GetAllMyBiologyHomeBioToSell()
    {
        // Like GetAllMyBiologyHomeBioToIndent but also accepts the Sell state, so a biology
        // already in Sell is still listed when _Lock is not 1.
        System.Collections.Generic.List<MyBiologyHome> myBiologHomeTemp = new System.Collections.Generic.List<MyBiologyHome>();

        foreach (MyBiologyHome myBiologHomeData in MyData.sqliteDIC.dic_myBiologyHome.Values)
        {
            if (myBiologHomeData.BiologyState.Equals(MyBiologyHomeBioState.Rest) || myBiologHomeData.BiologyState.Equals(MyBiologyHomeBioState.Restore)
                || myBiologHomeData.BiologyState.Equals(MyBiologyHomeBioState.Sell))
            {
                if (myBiologHomeData._Lock != 1)
                {
                    MyBiologyHome myBiologHome = new MyBiologyHome();

                    myBiologHome.BiologyID = myBiologHomeData.BiologyID;
                    myBiologHome.BoneID = myBiologHomeData.BoneID;
                    myBiologHome.PartsID = myBiologHomeData.PartsID;
                    myBiologHome.BiologyState = myBiologHomeData.BiologyState;
                    myBiologHome.SelfWorkingBuildingID = myBiologHomeData.SelfWorkingBuildingID;
                    myBiologHome.SelfStartWorkTimeStamp = myBiologHomeData.SelfStartWorkTimeStamp;
                    myBiologHome.Rare = myBiologHomeData.Rare;
                    myBiologHome.FriendID = myBiologHomeData.FriendID;
                    myBiologHome.FriendWorkingBuildingID = myBiologHomeData.FriendWorkingBuildingID;
                    myBiologHome.FriendStartWorkTimeStamp = myBiologHomeData.FriendStartWorkTimeStamp;
                    myBiologHome.MadeTimeStamp = myBiologHomeData.MadeTimeStamp;
                    myBiologHome._Lock = myBiologHomeData._Lock;
                    myBiologHome.RestoreEndTimeStamp = myBiologHomeData.RestoreEndTimeStamp;
                    myBiologHome.Price = myBiologHomeData.Price;
                    myBiologHome.SkillID = myBiologHomeData.SkillID;


                    myBiologHomeTemp.Add(myBiologHome);
                }
            }
        }

        return myBiologHomeTemp;
    }


    /// <summary>
    /// Returns a copy of one stored biology, so callers must use the Update methods below to change
    /// it.
    /// </summary>
    public MyBiologyHome GetOneMyBiologyHomeBio(string biologyID)
    {
        if (MyData.sqliteDIC.dic_myBiologyHome.ContainsKey(biologyID))
        {
            MyBiologyHome myBiologHomeData = MyData.sqliteDIC.dic_myBiologyHome[biologyID];

            MyBiologyHome myBiologHome = new MyBiologyHome();

            myBiologHome.BiologyID = myBiologHomeData.BiologyID;
            myBiologHome.BoneID = myBiologHomeData.BoneID;
            myBiologHome.PartsID = myBiologHomeData.PartsID;
            myBiologHome.BiologyState = myBiologHomeData.BiologyState;
            myBiologHome.SelfWorkingBuildingID = myBiologHomeData.SelfWorkingBuildingID;
            myBiologHome.SelfStartWorkTimeStamp = myBiologHomeData.SelfStartWorkTimeStamp;
            myBiologHome.Rare = myBiologHomeData.Rare;
            myBiologHome.FriendID = myBiologHomeData.FriendID;
            myBiologHome.FriendWorkingBuildingID = myBiologHomeData.FriendWorkingBuildingID;
            myBiologHome.FriendStartWorkTimeStamp = myBiologHomeData.FriendStartWorkTimeStamp;
            myBiologHome.MadeTimeStamp = myBiologHomeData.MadeTimeStamp;
            myBiologHome._Lock = myBiologHomeData._Lock;
            myBiologHome.RestoreEndTimeStamp = myBiologHomeData.RestoreEndTimeStamp;
            myBiologHome.Price = myBiologHomeData.Price;
            myBiologHome.SkillID = myBiologHomeData.SkillID;

            return myBiologHome;
        }

        // An unknown ID gives null and, unlike the mutators, logs nothing, so callers have to test
        // the result for null.
        return null;
    }
    public int GetMyBiologyHomeBioNumber()
    {
        return MyData.sqliteDIC.dic_myBiologyHome.Count;
    }

    /// <summary>
    /// Counts stored biologies whose SkillID is greater than zero; this counts the current table
    /// and is separate from the skillBioTotalNum value raised in AddOneBiologyAtHome.
    /// </summary>
    public int GetMyBiologyHomeSkillBioNumber()
    {
        int num = 0;
        foreach (var item in MyData.sqliteDIC.dic_myBiologyHome.Values)
        {
            if (item.SkillID > 0)
            {
                num += 1;
            }
        }

        return num;
    }
    /// <summary>
    /// 更新生物状态
    /// </summary>
    /// <param name="biologyID"></param>
    /// <param name="biologyState">枚举中的值</param>
    public void UpdateOneBiologyState(string biologyID, string biologyState)
    {
        if (MyData.sqliteDIC.dic_myBiologyHome.ContainsKey(biologyID))
        {
            // Enum.Parse needs a name that exactly matches a MyBiologyHomeBioState member
            // (case-sensitive) or a number string; any other text throws ArgumentException before
            // the message is sent.
            MyData.sqliteDIC.dic_myBiologyHome[biologyID].BiologyState = (MyBiologyHomeBioState)Enum.Parse(typeof(MyBiologyHomeBioState), biologyState);
            // Each kind of biology change uses its own HomeType value (UPDATE_2 here, UPDATE_3 to
            // UPDATE_5 below), while the message still carries the full entry.
            InterfaceimplUpdateData(MyData.sqliteDIC.dic_myBiologyHome[biologyID], proto.UserMoreData.UpdateBiologyHomes.HomeType.UPDATE_2);
            //接任务（第四种任务）该生物源域类型，生物含有该源域
            if (MyIndentTaskListen2018.Instance != null)
            {
                MyIndentTaskListen2018.Instance.Listen_StartOnce();
            }
            //作品集任务
            if( SL_TaskListen.Instance != null)
            {
                SL_TaskListen.Instance.SL_TaskListen_BiologyChange();
            }
        }
        else
        {
            ErrorDebug("SqliteMethodImplementation.UpdateOneBiologyState() Error(MyData.sqliteDIC.dic_myBiologyHome key不存在) biologyID = " + biologyID);
        }
    }
    /// <summary>
    /// 更新生物状态（生物进入生产状态时，手动调用）
    /// </summary>
    /// <param name="biologyID"></param>
    public void UpdateOneBiologyState_Produce(string biologyID, int selfWorkingBuildingID)
    {
        // The time stamp is taken before the key check, so it is read even when the ID is unknown
        // and nothing gets updated.
        long myCurrentTimeStamp = MyTools.GetCurrentTimeStamp();

        if (MyData.sqliteDIC.dic_myBiologyHome.ContainsKey(biologyID))
        {
            // Entering Produce records the building and the start time, both read later from
            // SelfWorkingBuildingID and SelfStartWorkTimeStamp; RestoreEndTimeStamp is left as it
            // was.
            MyData.sqliteDIC.dic_myBiologyHome[biologyID].BiologyState = MyBiologyHomeBioState.Produce;
            MyData.sqliteDIC.dic_myBiologyHome[biologyID].SelfWorkingBuildingID = selfWorkingBuildingID;
            MyData.sqliteDIC.dic_myBiologyHome[biologyID].SelfStartWorkTimeStamp = myCurrentTimeStamp;
            InterfaceimplUpdateData(MyData.sqliteDIC.dic_myBiologyHome[biologyID], proto.UserMoreData.UpdateBiologyHomes.HomeType.UPDATE_3);
            //接任务（第四种任务）该生物源域类型，生物含有该源域
            if (MyIndentTaskListen2018.Instance != null)
            {
                MyIndentTaskListen2018.Instance.Listen_StartOnce();
            }
            //作品集任务
            if (SL_TaskListen.Instance != null)
            {
                SL_TaskListen.Instance.SL_TaskListen_BiologyChange();
            }

        }
        else
        {
            ErrorDebug("SqliteMethodImplementation.UpdateOneBiologyState_Produce() Error(MyData.sqliteDIC.dic_myBiologyHome key不存在) biologyID = " + biologyID);
        }
    }
    /// <summary>
    /// 更新生物状态（生物进入休整状态时，手动调用）
    /// </summary>
    /// <param name="biologyID"></param>
    /// <param name="restoreEndTimeStamp"></param>
    public void UpdateOneBiologyState_Restore(string biologyID, long restoreEndTimeStamp)
    {
        if (MyData.sqliteDIC.dic_myBiologyHome.ContainsKey(biologyID))
        {
            // Entering Restore keeps SelfWorkingBuildingID and SelfStartWorkTimeStamp as they were
            // and only sets the state and the end time.
            MyData.sqliteDIC.dic_myBiologyHome[biologyID].BiologyState = MyBiologyHomeBioState.Restore;
            MyData.sqliteDIC.dic_myBiologyHome[biologyID].RestoreEndTimeStamp = restoreEndTimeStamp;
            InterfaceimplUpdateData(MyData.sqliteDIC.dic_myBiologyHome[biologyID], proto.UserMoreData.UpdateBiologyHomes.HomeType.UPDATE_4);
            //接任务（第四种任务）该生物源域类型，生物含有该源域
            if (MyIndentTaskListen2018.Instance != null)
            {
                MyIndentTaskListen2018.Instance.Listen_StartOnce();
            }
            //作品集任务
            if( SL_TaskListen.Instance != null)
            {
                SL_TaskListen.Instance.SL_TaskListen_BiologyChange();
            }
        }
        else
        {
            ErrorDebug("SqliteMethodImplementation.UpdateOneBiologyState_Restore() Error(MyData.sqliteDIC.dic_myBiologyHome key不存在) biologyID = " + biologyID);
        }
    }

    /// <summary>
    /// 删除单个生物
    /// </summary>
    /// <param name="biologyID"></param>
    public void DeleteOneMyBiologyHomeBiology(string biologyID)
    {
        if (MyData.sqliteDIC.dic_myBiologyHome.ContainsKey(biologyID))
        {
            // The DELETE message must be sent before Remove, because the overload reads the entry
            // to fill the message and would have nothing to send once the key is gone.
            InterfaceimplUpdateData(MyData.sqliteDIC.dic_myBiologyHome[biologyID], proto.UserMoreData.UpdateBiologyHomes.HomeType.DELETE);

            // Listeners run after removal, so they no longer find this biology in the table.
            MyData.sqliteDIC.dic_myBiologyHome.Remove(biologyID);
            //接任务（第四种任务）该生物源域类型，生物含有该源域

            if (MyIndentTaskListen2018.Instance != null)
            {
                MyIndentTaskListen2018.Instance.Listen_StartOnce();
            }
            //作品集任务
            if( SL_TaskListen.Instance != null)
            {
                SL_TaskListen.Instance.SL_TaskListen_BiologyChange();
            }
        }
        else
        {
            ErrorDebug("SqliteMethodImplementation.DeleteOneMyBiologyHomeBiology() Error(MyData.sqliteDIC.dic_myBiologyHome key不存在) biologyID = " + biologyID);
        }
    }
    /// <summary>
    /// update一个生物体的锁定状态
    /// </summary>
    /// <param name="biologyID"></param>
    /// <param name="_lock"></param>
    public void UpdateOneMyBiologyHomeBioLock(string biologyID, int _lock)
    {
        if (MyData.sqliteDIC.dic_myBiologyHome.ContainsKey(biologyID))
        {
            // Any int is stored; the list methods above only treat the exact value 1 as locked.
            MyData.sqliteDIC.dic_myBiologyHome[biologyID]._Lock = _lock;
            InterfaceimplUpdateData(MyData.sqliteDIC.dic_myBiologyHome[biologyID], proto.UserMoreData.UpdateBiologyHomes.HomeType.UPDATE_5);
            //接任务（第四种任务）该生物源域类型，生物含有该源域
            if (MyIndentTaskListen2018.Instance != null)
            {
                MyIndentTaskListen2018.Instance.Listen_StartOnce();
            }
            //作品集任务
            if( SL_TaskListen.Instance != null)
            {
                SL_TaskListen.Instance.SL_TaskListen_BiologyChange();
            }
        }
        else
        {
            ErrorDebug("SqliteMethodImplementation.UpdateOneMyBiologyHomeBioLock() Error(MyData.sqliteDIC.dic_myBiologyHome key不存在) biologyID = " + biologyID);
        }
    }

    /// <summary>
    /// Returns a new list of the current IDs, so a caller can delete biologies while walking it
    /// without disturbing the dictionary enumeration.
    /// </summary>
    public System.Collections.Generic.List<string> GetMyBiologyHomeBiologyID_All()
    {
        System.Collections.Generic.List<string> idList = new System.Collections.Generic.List<string>();
        foreach (string key in MyData.sqliteDIC.dic_myBiologyHome.Keys)
        {
            idList.Add(key);
        }
        return idList;
    }



    /// <summary>
    /// Snapshot sender for biologies: the overload chosen by the item's type copies all fields into
    /// an UpdateBiologyHomes message with the player ID and operation type.
    /// </summary>
    private void InterfaceimplUpdateData(MyBiologyHome item, proto.UserMoreData.UpdateBiologyHomes.HomeType type)
    {
        proto.UserMoreData.UpdateBiologyHomes msg = new proto.UserMoreData.UpdateBiologyHomes();
        msg.playerID = MyData.player.PlayerID;
        msg.type = type;

        proto.UserMoreData.UserBiologyHomes bio = new proto.UserMoreData.UserBiologyHomes();
        bio.biologyID = item.BiologyID;
        bio.boneID = item.BoneID;
        bio.partsID = item.PartsID;
        // The state is sent as its enum name, the same text form UpdateOneBiologyState accepts
        // through Enum.Parse.
        bio.biologyState = item.BiologyState.ToString();
        bio.selfWorkingBuildingID = item.SelfWorkingBuildingID;
        bio.selfStartWorkTimeStamp = (int)item.SelfStartWorkTimeStamp;
        bio.rare = item.Rare;
        bio.friendID = item.FriendID;
        bio.friendWorkingBuildingID = item.FriendWorkingBuildingID;
        bio.friendStartWorkTimeStamp = (int)item.FriendStartWorkTimeStamp;
        bio.madeTimeStamp = (int)item.MadeTimeStamp;
        bio._lock = item._Lock;
        bio.restoreEndTimeStamp = (int)item.RestoreEndTimeStamp;
        bio.price = item.Price;
        // The message field is named slillID; it carries the stored SkillID.
        bio.slillID = item.SkillID;

        msg.biohome = bio;
        Singleton_CSharp<VelbenoInterfaceimpl>.Instance.UpdateData(msg);
    }


    //战果收集卡牌操作（MyCollectBio）
    //===========================================================
    public void AddBioID(int bioID)
    {
        //第一次收集这个战果
        if (!MyData.sqliteDIC.dic_myCollectBio.ContainsKey(bioID))
        {
            // The collected-bio table is used as a set, with the value equal to the key; an ID
            // already collected causes neither a change nor a server message.
            MyData.sqliteDIC.dic_myCollectBio.Add(bioID, bioID);
            proto.UserDrawing.AddMyCollectBio msg = new proto.UserDrawing.AddMyCollectBio();
            msg.playerID = MyData.player.PlayerID;
            msg.bioID = bioID;
            Singleton_CSharp<VelbenoInterfaceimpl>.Instance.UpdateData(msg);
        }
    }

    /// <summary>
    /// Plain membership test on the collected-bio table; it never adds an ID.
    /// </summary>
    public bool IsHaveCollectBioID(int bioID)
    {
        if (MyData.sqliteDIC.dic_myCollectBio.ContainsKey(bioID))
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Returns the collected IDs in the dictionary's enumeration order, as a new array; an empty
    /// table gives an empty array.
    /// </summary>
    public int[] ArrayBio()
    {
        System.Collections.Generic.List<int> temp_list = new System.Collections.Generic.List<int>();

        foreach (int bioID in MyData.sqliteDIC.dic_myCollectBio.Keys)
        {
            temp_list.Add(bioID);
        }
        return temp_list.ToArray();
    }

    //战果收集卡牌操作（MyCollectBio）
    //===========================================================


    //抽卡任务操作（MyDrawingTask）
    //===========================================================
    /// <summary>
    /// 获取蛋槽信息
    /// </summary>
    /// <returns></returns>
    public System.Collections.Generic.Dictionary<int, int[]> GetEggPoolInfo()
    {
        // Builds a map from pool ID to a two-item array [Level, TimeStemp]; for example, a pool
        // with Id 3, Level 2 and TimeStemp 1000 becomes 3 → [2, 1000].
        System.Collections.Generic.Dictionary<int, int[]> dicTemp = new System.Collections.Generic.Dictionary<int, int[]>();
        foreach (int key in MyData.sqliteDIC.dic_myEggPool.Keys)
        {
            int[] Value = new int[2];
            // The result is keyed by the entry's own Id field, not by the table key, so two
            // entries sharing an Id would make the Add below throw ArgumentException.
            int KeyCopy = MyData.sqliteDIC.dic_myEggPool[key].Id;
            Value[0] = MyData.sqliteDIC.dic_myEggPool[key].Level;
            // Convert.ToInt32 throws OverflowException if the stored time stamp does not fit in an
            // int.
            Value[1] = Convert.ToInt32(MyData.sqliteDIC.dic_myEggPool[key].TimeStemp);
            dicTemp.Add(KeyCopy, Value);
        }
        // Besides returning it, the map is stored in BuyEggNew.dicEggPoolInfo, so each call
        // replaces what that static field held.
        BuyEggNew.dicEggPoolInfo = dicTemp;
        return dicTemp;
    }


    //蛋槽里的卡牌稀有度信息
    public void GetMyPoolAllRare()
    {
        // Rebuilds four MyData caches from the egg-pool drawing table (drawing ID → rarity): two
        // are replaced by new objects and two are cleared in place.
        MyData.myEggPoolRareDB = new System.Collections.Generic.Dictionary<int, int>();

        MyData.rarityDrawing = new System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<int>>();

        // These two lists are cleared, not replaced, so any other code holding a reference to them
        // sees the rebuilt contents.
        MyData.myEggPoolDrawingPicIDDB.Clear();

        MyData.listEggPoolDrawingID.Clear();


        foreach (System.Collections.Generic.KeyValuePair<int, int> kv in MyData.sqliteDIC.dic_myEggPoolDrawing)
        {
            int drawingID = kv.Key;
            int rarity = kv.Value;
            // Groups drawing IDs by rarity; for example, {101: 0, 102: 2, 103: 0} gives {0: [101,
            // 103], 2: [102]}, each list in enumeration order.
            if (MyData.rarityDrawing.ContainsKey(rarity))
            {
                MyData.rarityDrawing[rarity].Add(drawingID);
            }
            else
            {
                System.Collections.Generic.List<int> idList = new System.Collections.Generic.List<int>();
                idList.Add(drawingID);
                MyData.rarityDrawing.Add(rarity, idList);
            }

            MyData.myEggPoolRareDB.Add(drawingID, rarity);
            // Every pool drawing must exist in MyDictionary.dicDraw; a missing ID throws
            // KeyNotFoundException and leaves the caches only partly rebuilt.
            MyData.myEggPoolDrawingPicIDDB.Add(MyDictionary.dicDraw[drawingID].DrawingPic);
            // listEggPoolDrawingID is cleared above and rebuilt here, like the other collections
            // built in this method.
            MyData.listEggPoolDrawingID.Add(drawingID);
        }
    }
    //卡碎片
    public void GeMyDrawingChipInfo()
    {
        // Rebuilds MyData.myDrawingChipDB as drawing ID → [ChipNum, CanUp, ChipCount];
        // UpdateDrawingChip calls this at its end so the cache follows the table.
        MyData.myDrawingChipDB = new System.Collections.Generic.Dictionary<int, int[]>();
        foreach (int key in MyData.sqliteDIC.dic_myDrawingChip.Keys)
        {
            // Keyed by the entry's DrawingID field rather than the table key, so a repeated
            // DrawingID would make Add throw ArgumentException.
            int drawingcopy = MyData.sqliteDIC.dic_myDrawingChip[key].DrawingID;
            int[] chipNum = new int[3];
            chipNum[0] = MyData.sqliteDIC.dic_myDrawingChip[key].ChipNum;
            chipNum[1] = MyData.sqliteDIC.dic_myDrawingChip[key].CanUp;
            chipNum[2] = MyData.sqliteDIC.dic_myDrawingChip[key].ChipCount;
            MyData.myDrawingChipDB.Add(drawingcopy, chipNum);
        }
    }

    /// <summary>
    /// Counts pool drawings whose rarity value is 0; the three methods below do the same for values
    /// 1, 2 and 3, and an empty pool gives 0.
    /// </summary>
    public int GetCommonDrawingFromEggPoolNum()
    {

        int num = 0;

        foreach (var item in MyData.sqliteDIC.dic_myEggPoolDrawing.Values)
        {
            if (item == 0)
            {
                num = num + 1;
            }
        }
        return num;
    }


    public int GetGoodDrawingFromEggPoolNum()
    {
        int num = 0;

        foreach (var item in MyData.sqliteDIC.dic_myEggPoolDrawing.Values)
        {
            if (item == 1)
            {
                num = num + 1;
            }
        }
        return num;
    }

    public int GetGreatDrawingFromEggPoolNum()
    {
        int num = 0;

        foreach (var item in MyData.sqliteDIC.dic_myEggPoolDrawing.Values)
        {
            if (item == 2)
            {
                num = num + 1;
            }
        }
        return num;
    }
    public int GetlegendaryDrawingFromEggPoolNum()
    {
        int num = 0;

        foreach (var item in MyData.sqliteDIC.dic_myEggPoolDrawing.Values)
        {
            if (item == 3)
            {
                num = num + 1;
            }
        }
        return num;
    }





    /// <summary>
    /// Picks a random pool drawing with rarity value 0; the three methods below do the same for
    /// values 1, 2 and 3.
    /// </summary>
    public int GetCommonDrawingIDFromEggPool()
    {

        System.Collections.Generic.List<int> idList = new System.Collections.Generic.List<int>();

        foreach (var item in MyData.sqliteDIC.dic_myEggPoolDrawing)
        {
            if (item.Value == 0)
            {
                idList.Add(item.Key);
            }
        }
        // With int arguments UnityEngine.Random.Range excludes the upper bound, so the index runs
        // from 0 to Count - 1; if no drawing has this rarity the list is empty and indexing it
        // throws ArgumentOutOfRangeException, which the matching count method lets a caller check
        // first.
        int index = UnityEngine.Random.Range(0, idList.Count);
        return idList[index];
    }


    public int GetGoodDrawingFromEggPool()
    {

        System.Collections.Generic.List<int> idList = new System.Collections.Generic.List<int>();

        foreach (var item in MyData.sqliteDIC.dic_myEggPoolDrawing)
        {
            if (item.Value == 1)
            {
                idList.Add(item.Key);
            }
        }
        int index = UnityEngine.Random.Range(0, idList.Count);
        return idList[index];
    }

    public int GetGreatDrawingFromEggPool()
    {
        System.Collections.Generic.List<int> idList = new System.Collections.Generic.List<int>();

        foreach (var item in MyData.sqliteDIC.dic_myEggPoolDrawing)
        {
            if (item.Value == 2)
            {
                idList.Add(item.Key);
            }
        }
        int index = UnityEngine.Random.Range(0, idList.Count);
        return idList[index];
    }

    public int GetLegendaryDrawingFromEggPool()
    {
        System.Collections.Generic.List<int> idList = new System.Collections.Generic.List<int>();

        foreach (var item in MyData.sqliteDIC.dic_myEggPoolDrawing)
        {
            if (item.Value == 3)
            {
                idList.Add(item.Key);
            }
        }
        int index = UnityEngine.Random.Range(0, idList.Count);
        return idList[index];
    }

    public void UpdateMyEggDrawingID(int drawingIDNew, int drawingIDOld)
    {
        sqlStr = "update myEggPoolDrawing set drawingID=" + drawingIDNew + " where drawingID=" + drawingIDOld + "";
        // An unknown old ID is only logged: no message is sent and the table is unchanged.
        if (MyData.sqliteDIC.dic_myEggPoolDrawing.ContainsKey(drawingIDOld))
        {
            proto.UserDrawing.UpadateMyEggPoolDrawingID msg = new proto.UserDrawing.UpadateMyEggPoolDrawingID();
            msg.drawingID = drawingIDOld;
            msg.newDiawingID = drawingIDNew;
            msg.playerID = MyData.player.PlayerID;
            Singleton_CSharp<VelbenoInterfaceimpl>.Instance.UpdateData(msg);
            // The rarity value moves from the old ID to the new one; for example, replacing 101
            // (rarity 2) with 205 leaves {205: 2}.
            int value = MyData.sqliteDIC.dic_myEggPoolDrawing[drawingIDOld];
            MyData.sqliteDIC.dic_myEggPoolDrawing.Remove(drawingIDOld);
            // If the new ID is already in the table, Add throws ArgumentException after the old
            // entry has been removed and the server message sent.
            MyData.sqliteDIC.dic_myEggPoolDrawing.Add(drawingIDNew, value);
            // Rebuilds the rarity, picture and ID caches so they list the new ID in place of the
            // old one.
            GetMyPoolAllRare();
        }
        else
        {
            ErrorDebug("SqliteMethodImplementation.UpdateMyEggDrawingID() Error(MyData.sqliteDIC.dic_myEggPoolDrawing key不存在) drawingIDOld = " + drawingIDOld);
        }

    }

    /// <summary>
    /// 获取卡背碎片数量
    /// </summary>
    /// <param name="drawing">卡背id</param>
    /// <returns></returns>
    public int GetDrawingChip(int drawing)
    {
        // Uses the indexer directly, so a drawing with no chip entry throws KeyNotFoundException;
        // IsHaveDrawingChip can be used to test first.
        return MyData.sqliteDIC.dic_myDrawingChip[drawing].ChipNum;
    }
    /// <summary>
    /// 是否拥有卡背碎片
    /// </summary>
    /// <param name="drawing">卡背id</param>
    /// <returns></returns>
    public bool IsHaveDrawingChip(int drawing)
    {
        // Plain membership test on the chip table; it does not look at the chip count.
        if (MyData.sqliteDIC.dic_myDrawingChip.ContainsKey(drawing))
        {
            return true;
        }
        return false;
    }


    /// <summary>
    /// The canUp argument is always overwritten below, so the value passed in has no effect;
    /// chipCount is compared with ChipAllNum from MyDictionary.dicDraw, which must hold drawingID.
    /// </summary>
    public void UpdateDrawingChip(int drawingID, int num, int chipCount = 0, int canUp = 0)
    {
        //0:不可升级 1：可升级
        //chipCount:卡背在玩家身上的卡背碎片总量

        //当卡背碎片数量超过碎片总数的时候，直接改变canup且提高解锁进度
        if (chipCount > MyDictionary.dicDraw[drawingID].ChipAllNum)
        {
            // With ChipAllNum 10 and chipCount 12 only this branch runs:
            // UpdatePoolContent(drawingID, 100) is called and no chip message is sent or stored.
            canUp = 1;
            //提高解锁进度
            UpdatePoolContent(drawingID, 100);
        }
        else
        {
            //先将升级状态去除，再判断
            canUp = 0;
            // With chipCount at or below ChipAllNum the stored entry gets the new values with
            // CanUp 0; for example, chipCount 7 of 10 just stores 7 and 0.
            if (MyData.sqliteDIC.dic_myDrawingChip.ContainsKey(drawingID))
            {
                // The message carries the chip number and total count, not CanUp.
                proto.UserDrawing.UpdateMyDrawingChipNum msg = new proto.UserDrawing.UpdateMyDrawingChipNum();
                msg.playerID = MyData.player.PlayerID;
                msg.drawingID = drawingID;
                msg.chipNum = num;
                msg.chipCount = chipCount;
                Singleton_CSharp<VelbenoInterfaceimpl>.Instance.UpdateData(msg);

                // The server message is sent before the local entry changes; both happen only when
                // the drawing already has a chip entry.
                MyData.sqliteDIC.dic_myDrawingChip[drawingID].ChipNum = num;
                MyData.sqliteDIC.dic_myDrawingChip[drawingID].CanUp = canUp;
                MyData.sqliteDIC.dic_myDrawingChip[drawingID].ChipCount = chipCount;
                
            }
            else
            {
                ErrorDebug("SqliteMethodImplementation.UpdateDrawingChip() Error(MyData.sqliteDIC.dic_myDrawingChip key不存在) drawingID = " + drawingID);
            }
            //当卡背碎片数量等于碎片总数的时候，直接改变canup且提高解锁进度
            if (chipCount == MyDictionary.dicDraw[drawingID].ChipAllNum)
            {
                // With chipCount exactly equal to ChipAllNum, such as 10 of 10, the values are
                // stored first and UpdatePoolContent(drawingID, 100) then runs, even when the chip
                // entry was missing and only an error was logged.
                canUp = 1;
                //提高解锁进度
                UpdatePoolContent(drawingID, 100);
            }
        }
        // Runs after either branch so MyData.myDrawingChipDB matches the chip table at the end of
        // the call.
        GeMyDrawingChipInfo();
    }
}
