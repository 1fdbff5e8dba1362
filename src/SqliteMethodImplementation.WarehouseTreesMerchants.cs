/*
 * Keeps the player's local game state in dictionaries under MyData.sqliteDIC: decoration warehouse
 * counts per category, tree positions, achievements, merchant timestamps, travel and captain
 * merchant stock, and one sign-in record. Methods that change state edit those dictionaries and
 * report the change to the server. Warehouse changes go through Synchronization with an
 * UpdateShopType tag, and the other stores build a proto request that is sent through the
 * VelbenoInterfaceimpl singleton's UpdateData. A few methods also queue a raw SQL statement with
 * AddSqlStrQueue. Getters copy the stores into view dictionaries or fresh objects. A missing key
 * on update or delete, or a duplicate key on add, is logged through ErrorDebug and not thrown.
 */
using System.Collections.Generic;
using UnityEngine;
using proto;
using UserMoreData = proto.UserMoreData;
using UserMaterials = proto.UserMaterials;

public partial class SqliteMethodImplementation
{
    /* 桌子装饰相关 */
    //--------------decorateWarehouse_petShelf--------------------------
    public void DelWareHouse_PetShelf(string decorateID)
    {
        // The removal only happens when the ID is present. Otherwise the call only logs, nothing
        // is synchronized, and the store is unchanged, so deleting the same ID twice gives one
        // removal and one log line.
        if (MyData.sqliteDIC.dic_myDecorateWarehouse_PetShelf.ContainsKey(decorateID))
        {
            MyData.sqliteDIC.dic_myDecorateWarehouse_PetShelf.Remove(decorateID);

            // A delete reports a count of 0. The UpdateShopType value tells the receiver both the
            // category and that this is a removal.
            Synchronization(decorateID, 0, UserMaterials.UpdateShopType.DELETEWAREHOUSE_petshelf);
        }
        else
        {
            ErrorDebug("SqliteMethodImplementation.DelWareHouse_PetShelf() Error(MyData.sqliteDIC.dic_myDecorateWarehouse_PetShelf key不存在) decorateID = " + decorateID);
        }
    }
    /// <summary>
    /// Each call replaces the static view dictionary on MyDecorateWarehouseActivity with a new
    /// instance and copies every ID and count into it. Later store changes are not visible there
    /// until this runs again, and code still holding the old instance keeps the old snapshot.
    /// </summary>
    public void GetWareHouse_PetShelf()
    {
        MyDecorateWarehouseActivity.wareHouseDic_PetShelf = new Dictionary<string, int>();

        foreach (KeyValuePair<string, int> item in MyData.sqliteDIC.dic_myDecorateWarehouse_PetShelf)
        {
            string decorateID = item.Key;
            int count = item.Value;
            MyDecorateWarehouseActivity.wareHouseDic_PetShelf.Add(decorateID, count);
        }
    }
    /// <summary>
    /// This is a read-only lookup with no log: an absent ID returns 0. A caller therefore cannot
    /// tell a stored count of 0 from an ID that was never stored. Example: with {"s1": 3}, "s1"
    /// gives 3 and "s2" gives 0.
    /// </summary>
    public int GetWareHouse_PetShelfNum(string shelfID)
    {
        if (MyData.sqliteDIC.dic_myDecorateWarehouse_PetShelf.ContainsKey(shelfID))
        {
            int count = MyData.sqliteDIC.dic_myDecorateWarehouse_PetShelf[shelfID];
            return count;
        }
        else
        {
            return 0;
        }
    }
    //--------------decorateWarehouse_ornament--------------------------
    public void AddWareHouse_Ornament(string decorateID, int count)
    {
        // Add merges counts instead of rejecting duplicates. A new ID is inserted with the given
        // count and synchronized as an ADD. For an existing ID the stored count and the incoming
        // count are summed and written through UpdateWareHouse_Ornament. Example: stored 2 and add
        // 3 gives a stored 5, and the update-type synchronization carries 5.
        if (!MyData.sqliteDIC.dic_myDecorateWarehouse_ornament.ContainsKey(decorateID))
        {
            MyData.sqliteDIC.dic_myDecorateWarehouse_ornament.Add(decorateID, count);

            Synchronization(decorateID, count, UserMaterials.UpdateShopType.ADDWAREHOUSE_ornament);
        }
        else
        {
            // The sum is taken without bounds checks, so a negative count argument lowers the
            // stored total. Example: stored 4 and add -1 stores 3.
            int temp = MyData.sqliteDIC.dic_myDecorateWarehouse_ornament[decorateID];
            UpdateWareHouse_Ornament(decorateID, count + temp);

            Synchronization(decorateID, count + temp, UserMaterials.UpdateShopType.UPDATEWAREHOUSE_ornament);
        }
    }
    /// <summary>
    /// Update overwrites the count instead of adding to it: setting 5 on a stored 2 leaves 5. A
    /// missing ID is only logged and is not inserted, so new IDs must come in through the Add
    /// method.
    /// </summary>
    public void UpdateWareHouse_Ornament(string decorateID, int count)
    {
        if (MyData.sqliteDIC.dic_myDecorateWarehouse_ornament.ContainsKey(decorateID))
        {
            MyData.sqliteDIC.dic_myDecorateWarehouse_ornament[decorateID] = count;

            Synchronization(decorateID, count, UserMaterials.UpdateShopType.UPDATEWAREHOUSE_ornament);
        }
        else
        {
            ErrorDebug("SqliteMethodImplementation.UpdateWareHouse_Ornament() Error(MyData.sqliteDIC.dic_myDecorateWarehouse_ornament key不存在) decorateID = " + decorateID);
        }
    }
    public void DelWareHouse_Ornament(string decorateID)
    {
        // The delete statement is queued before the dictionary check, so it is enqueued even when
        // the ID is absent from the store. Single quotes are doubled so the ID stays inside the
        // literal; for example, a'b becomes 'a''b'.
        sqlStr = "delete from myDecorateWarehouse_ornament where decorateID = '" + (decorateID == null ? null : decorateID.Replace("'", "''")) + "'";
        AddSqlStrQueue(sqlStr);

        if (MyData.sqliteDIC.dic_myDecorateWarehouse_ornament.ContainsKey(decorateID))
        {
            MyData.sqliteDIC.dic_myDecorateWarehouse_ornament.Remove(decorateID);

            // The delete constant is used with its name as it stands.
            Synchronization(decorateID, 0, UserMaterials.UpdateShopType.DELETEWAREHOUSE_prnament);
        }
        else
        {
            ErrorDebug("SqliteMethodImplementation.DelWareHouse_Ornament() Error(MyData.sqliteDIC.dic_myDecorateWarehouse_ornament key不存在) decorateID = " + decorateID);
        }
    }
    /// <summary>
    /// This works the same way as the pet-shelf getter: it builds a new view dictionary for
    /// ornaments from the store.
    /// </summary>
    public void GetWareHouse_Ornament()
    {
        MyDecorateWarehouseActivity.wareHouseDic_Ornament = new Dictionary<string, int>();

        foreach (KeyValuePair<string, int> item in MyData.sqliteDIC.dic_myDecorateWarehouse_ornament)
        {
            string decorateID = item.Key;
            int count = item.Value;
            MyDecorateWarehouseActivity.wareHouseDic_Ornament.Add(decorateID, count);
        }
    }
    //--------------myDecorateWarehouse_wallDecoration---------------------
    public void AddWareHouse_WallDecoration(string decorateID, int count)
    {
        // This follows the same merge rule as the ornament add. A new ID is inserted, and an
        // existing ID gets the sum of the stored and incoming counts.
        if (!MyData.sqliteDIC.dic_myDecorateWarehouse_wallDecoration.ContainsKey(decorateID))
        {
            MyData.sqliteDIC.dic_myDecorateWarehouse_wallDecoration.Add(decorateID, count);

            Synchronization(decorateID, count, UserMaterials.UpdateShopType.ADDWAREHOUSE_walldecoration);
        }
        else
        {
            int temp = MyData.sqliteDIC.dic_myDecorateWarehouse_wallDecoration[decorateID];
            UpdateWareHouse_WallDecoration(decorateID, count + temp);

            Synchronization(decorateID, count + temp, UserMaterials.UpdateShopType.UPDATEWAREHOUSE_walldecoration);
        }
    }
    /// <summary>
    /// Overwrites the stored count for an existing ID and synchronizes it. An absent ID is logged
    /// and not created.
    /// </summary>
    public void UpdateWareHouse_WallDecoration(string decorateID, int count)
    {
        if (MyData.sqliteDIC.dic_myDecorateWarehouse_wallDecoration.ContainsKey(decorateID))
        {
            MyData.sqliteDIC.dic_myDecorateWarehouse_wallDecoration[decorateID] = count;

            Synchronization(decorateID, count, UserMaterials.UpdateShopType.UPDATEWAREHOUSE_walldecoration);
        }
        else
        {
            ErrorDebug("SqliteMethodImplementation.UpdateWareHouse_WallDecoration() Error(MyData.sqliteDIC.dic_myDecorateWarehouse_wallDecoration key不存在) decorateID = " + decorateID);
        }
    }
    /// <summary>
    /// Removes only a present ID and reports a count of 0. An absent ID is logged, and nothing is
    /// sent.
    /// </summary>
    public void DelWareHouse_WallDecoration(string decorateID)
    {
        if (MyData.sqliteDIC.dic_myDecorateWarehouse_wallDecoration.ContainsKey(decorateID))
        {
            MyData.sqliteDIC.dic_myDecorateWarehouse_wallDecoration.Remove(decorateID);

            Synchronization(decorateID, 0, UserMaterials.UpdateShopType.DELETEWAREHOUSE_walldecoration);
        }
        else
        {
            ErrorDebug("SqliteMethodImplementation.DelWareHouse_WallDecoration() Error(MyData.sqliteDIC.dic_myDecorateWarehouse_wallDecoration key不存在) decorateID = " + decorateID);
        }
    }
    /// <summary>
    /// Replaces the wall-decoration view dictionary with a fresh copy of the store.
    /// </summary>
    public void GetWareHouse_WallDecoration()
    {
        MyDecorateWarehouseActivity.wareHouseDic_WallDecoration = new Dictionary<string, int>();

        foreach (KeyValuePair<string, int> item in MyData.sqliteDIC.dic_myDecorateWarehouse_wallDecoration)
        {
            string decorateID = item.Key;
            int count = item.Value;
            MyDecorateWarehouseActivity.wareHouseDic_WallDecoration.Add(decorateID, count);
        }
    }
    //--------------myDecorateWarehouse_floor---------------------
    public void AddWareHouse_Floor(string decorateID, int count, bool isSynchronization = true)
    {
        // This check runs before anything else, so this one ID is never stored or synchronized,
        // whatever isSynchronization says. A null decorateID makes Equals throw
        // NullReferenceException before any state changes.
        if (decorateID.Equals("floor_1")) return;//暂时屏蔽，服务器该默认地板从5点开始通过增量更新发送  原因：服务器不能删除地板类（会有问题），而客户端可删除

        if (!MyData.sqliteDIC.dic_myDecorateWarehouse_floor.ContainsKey(decorateID))
        {
            MyData.sqliteDIC.dic_myDecorateWarehouse_floor.Add(decorateID, count);

            // When isSynchronization is false, only the local dictionary changes. This lets a
            // caller fill the store without reporting each entry.
            if (isSynchronization)
            {
                Synchronization(decorateID, count, UserMaterials.UpdateShopType.ADDWAREHOUSE_floor);
            }
        }
        else
        {
            int temp = MyData.sqliteDIC.dic_myDecorateWarehouse_floor[decorateID];
            // The flag is passed through so that the update method also stays silent when the
            // caller asked for no synchronization.
            UpdateWareHouse_Floor(decorateID, count + temp, isSynchronization);

            if (isSynchronization)
            {
                Synchronization(decorateID, count + temp, UserMaterials.UpdateShopType.UPDATEWAREHOUSE_floor);
            }
        }
    }
    /// <summary>
    /// Overwrite semantics match the other categories. The optional flag only controls whether the
    /// new count is reported, and a missing ID is logged either way.
    /// </summary>
    public void UpdateWareHouse_Floor(string decorateID, int count, bool isSynchronization = true)
    {
        if (MyData.sqliteDIC.dic_myDecorateWarehouse_floor.ContainsKey(decorateID))
        {
            MyData.sqliteDIC.dic_myDecorateWarehouse_floor[decorateID] = count;

            if (isSynchronization)
            {
                Synchronization(decorateID, count, UserMaterials.UpdateShopType.UPDATEWAREHOUSE_floor);
            }
        }
        else
        {
            ErrorDebug("SqliteMethodImplementation.UpdateWareHouse_Floor() Error(MyData.sqliteDIC.dic_myDecorateWarehouse_floor key不存在) decorateID = " + decorateID);
        }
    }
    /// <summary>
    /// With the flag false, the entry is removed locally and nothing is reported. A missing ID is
    /// logged regardless of the flag.
    /// </summary>
    public void DelWareHouse_Floor(string decorateID, bool isSynchronization = true)
    {
        if (MyData.sqliteDIC.dic_myDecorateWarehouse_floor.ContainsKey(decorateID))
        {
            MyData.sqliteDIC.dic_myDecorateWarehouse_floor.Remove(decorateID);

            if (isSynchronization)
            {
                Synchronization(decorateID, 0, UserMaterials.UpdateShopType.DELETEWAREHOUSE_floor);
            }
        }
        else
        {
            ErrorDebug("SqliteMethodImplementation.DelWareHouse_Floor() Error(MyData.sqliteDIC.dic_myDecorateWarehouse_floor key不存在) decorateID = " + decorateID);
        }
    }
    /// <summary>
    /// Rebuilds the floor view dictionary on MyDecorateWarehouseActivity from the store.
    /// </summary>
    public void GetWareHouse_Floor()
    {
        MyDecorateWarehouseActivity.wareHouseDic_Floor = new Dictionary<string, int>();

        foreach (KeyValuePair<string, int> item in MyData.sqliteDIC.dic_myDecorateWarehouse_floor)
        {
            string decorateID = item.Key;
            int count = item.Value;
            MyDecorateWarehouseActivity.wareHouseDic_Floor.Add(decorateID, count);
        }
    }
    //--------------myDecorateWarehouse_wallpaper---------------------
    public void AddWareHouse_WallPaper(string decorateID, int count, bool isSynchronization = true)
    {
        // Like the floor add, this single ID returns early before any dictionary change or
        // synchronization. Other IDs merge counts as usual.
        if (decorateID.Equals("WallPaper_1")) return;//暂时屏蔽，服务器该默认墙纸从5点开始通过增量更新发送   原因：服务器不能删除墙纸类（会有问题），而客户端可删除

        if (!MyData.sqliteDIC.dic_myDecorateWarehouse_wallpaper.ContainsKey(decorateID))
        {
            MyData.sqliteDIC.dic_myDecorateWarehouse_wallpaper.Add(decorateID, count);

            if(isSynchronization)
            {
                Synchronization(decorateID, count, UserMaterials.UpdateShopType.ADDWAREHOUSE_wallpaper);
            }
        }
        else
        {
            int temp = MyData.sqliteDIC.dic_myDecorateWarehouse_wallpaper[decorateID];
            // The summed count goes through UpdateWareHouse_WallPaper, which in this category also
            // queues a SQL update with that total.
            UpdateWareHouse_WallPaper(decorateID, count + temp, isSynchronization);

            if(isSynchronization)
            {
                Synchronization(decorateID, count + temp, UserMaterials.UpdateShopType.UPDATEWAREHOUSE_wallpaper);
            }
        }
    }
    public void UpdateWareHouse_WallPaper(string decorateID, int count, bool isSynchronization = true)
    {
        // Unlike the other update methods, this one queues a SQL update before the key check, so
        // the statement is enqueued even for an ID missing from the store. The count is an int
        // concatenated as a number, and the ID is quote-doubled as in the ornament delete.
        sqlStr = "Update myDecorateWarehouse_wallpaper set count = " + count + " where decorateID = '" + (decorateID == null ? null : decorateID.Replace("'", "''")) + "'";
        AddSqlStrQueue(sqlStr);

        if (MyData.sqliteDIC.dic_myDecorateWarehouse_wallpaper.ContainsKey(decorateID))
        {
            MyData.sqliteDIC.dic_myDecorateWarehouse_wallpaper[decorateID] = count;

            if(isSynchronization)
            {
                Synchronization(decorateID, count, UserMaterials.UpdateShopType.UPDATEWAREHOUSE_wallpaper);
            }
        }
        else
        {
            ErrorDebug("SqliteMethodImplementation.UpdateWareHouse_WallPaper() Error(MyData.sqliteDIC.dic_myDecorateWarehouse_wallpaper key不存在) decorateID = " + decorateID);
        }
    }
    /// <summary>
    /// Removal and the optional delete synchronization follow the floor pattern. No SQL statement
    /// is queued here.
    /// </summary>
    public void DelWareHouse_WallPaper(string decorateID, bool isSynchronization = true)
    {
        if (MyData.sqliteDIC.dic_myDecorateWarehouse_wallpaper.ContainsKey(decorateID))
        {
            MyData.sqliteDIC.dic_myDecorateWarehouse_wallpaper.Remove(decorateID);

            if(isSynchronization)
            {
                Synchronization(decorateID, 0, UserMaterials.UpdateShopType.DELETEWAREHOUSE_wallpaper);
            }
        }
        else
        {
            ErrorDebug("SqliteMethodImplementation.DelWareHouse_WallPaper() Error(MyData.sqliteDIC.dic_myDecorateWarehouse_wallpaper key不存在) decorateID = " + decorateID);
        }
    }
    /// <summary>
    /// Replaces the wallpaper view dictionary with a new copy of the store.
    /// </summary>
    public void GetWareHouse_WallPaper()
    {
        MyDecorateWarehouseActivity.wareHouseDic_WallPaper = new Dictionary<string, int>();

        foreach (KeyValuePair<string, int> item in MyData.sqliteDIC.dic_myDecorateWarehouse_wallpaper)
        {
            string decorateID = item.Key;
            int count = item.Value;
            MyDecorateWarehouseActivity.wareHouseDic_WallPaper.Add(decorateID, count);
        }
    }

    //------DB Save Land Tree Life--------------------
    public void UpdateTreeLife(int pointID)
    {
        // Clearing a tree sets its tree ID to 0 in both the queued SQL and the dictionary instead
        // of removing the point. The point stays in both with value 0. pointID is an int, so it is
        // concatenated without quotes.
        sqlStr = "update treePosition set treeID = 0 where pointID = " + pointID + "";
        AddSqlStrQueue(sqlStr);

        // If the point is not in the dictionary, the SQL statement has still been queued, and only
        // the in-memory update is skipped and logged.
        if (MyData.sqliteDIC.dic_treePosition.ContainsKey(pointID))
        {
            MyData.sqliteDIC.dic_treePosition[pointID] = 0;
        }
        else
        {
            ErrorDebug("SqliteMethodImplementation.UpdateTreeLife() Error(MyData.sqliteDIC.dic_treePosition key不存在) pointID = " + pointID);
        }
    }
    /// <summary>
    /// Replaces MyData.pointTreeDB with a new dictionary holding every point-to-tree pair from
    /// dic_treePosition, including points whose tree ID is 0.
    /// </summary>
    public void GetAllTree()
    {
        MyData.pointTreeDB = new Dictionary<int, int>();

        foreach (KeyValuePair<int, int> item in MyData.sqliteDIC.dic_treePosition)
        {
            int pointID = item.Key;
            int treeID = item.Value;
            MyData.pointTreeDB.Add(pointID, treeID);
        }
    }
    /// <summary>
    /// Reads the separate dic_treePosition_copy store into MyData.pointTreeFriend. It neither reads
    /// nor changes dic_treePosition.
    /// </summary>
    public void GetAllTreeCopy()
    {
        MyData.pointTreeFriend = new Dictionary<int, int>();

        foreach (KeyValuePair<int, int> item in MyData.sqliteDIC.dic_treePosition_copy)
        {
            int pointID = item.Key;
            int treeID = item.Value;
            MyData.pointTreeFriend.Add(pointID, treeID);
        }
    }
    //------DB Achievements--------------------
    public void AddOneNewAchievement(List<MyAchievementDB> list)
    {
        // When the store is empty at the start of a call, an ADD request built from a new default
        // MyAchievementDB is sent first. The entries in list are not sent by this method.
        if (MyData.sqliteDIC.dic_myAchievement.Count == 0)
        {
            InterfaceimplUpdateData(new MyAchievementDB(), UserMoreData.UpdateAchievements.AchType.ADD);//线上接口
        }

        for (int i = 0; i < list.Count; i++)
        {
            // Each entry is copied into a new object, so later edits to the caller's objects do
            // not reach the store. Duplicate IDs keep the first copy and log the rest, whether the
            // earlier one was already stored or came earlier in the same list. Example: Ids 1, 1
            // on an empty store store one entry and log once.
            if (!MyData.sqliteDIC.dic_myAchievement.ContainsKey(list[i].Id))
            {
                MyAchievementDB temp = new MyAchievementDB();
                temp.Id = list[i].Id;
                temp.Number = list[i].Number;
                temp.Level = list[i].Level;
                MyData.sqliteDIC.dic_myAchievement.Add(temp.Id, temp);
            }
            else
            {
                ErrorDebug("SqliteMethodImplementation.AddOneNewAchievement() Error(MyData.sqliteDIC.dic_myAchievement key存在) Id = " + list[i].Id);
            }
        }
    }
    /// <summary>
    /// Returns a new dictionary of copied objects keyed by Id. Editing them does not change the
    /// store, so changes must go through UpdateOneAchNumber or UpdateOneAchLevel.
    /// </summary>
    public Dictionary<int, MyAchievementDB> GetMyAchievement_All()
    {
        Dictionary<int, MyAchievementDB> tempDic = new Dictionary<int, MyAchievementDB>();

        foreach (var item in MyData.sqliteDIC.dic_myAchievement.Values)
        {
            MyAchievementDB temp = new MyAchievementDB();
            temp.Id = item.Id;
            temp.Number = item.Number;
            temp.Level = item.Level;

            tempDic.Add(temp.Id, temp);
        }

        return tempDic;
    }
    /// <summary>
    /// Returns a copy of the stored achievement. A missing ID is logged and null is returned, so
    /// callers must check for null.
    /// </summary>
    public MyAchievementDB GetMyAchievement_One(int id)
    {
        if (MyData.sqliteDIC.dic_myAchievement.ContainsKey(id))
        {
            MyAchievementDB temp = MyData.sqliteDIC.dic_myAchievement[id];

            MyAchievementDB myAchievementDB = new MyAchievementDB();
            myAchievementDB.Id = temp.Id;
            myAchievementDB.Number = temp.Number;
            myAchievementDB.Level = temp.Level;

            return myAchievementDB;
        }
        else
        {
            ErrorDebug("SqliteMethodImplementation.GetMyAchievement_One() Error(MyData.sqliteDIC.dic_myAchievement key不存在) id = " + id);
            return null;
        }
    }
    /// <summary>
    /// Changes the stored object in place, then sends an UPDATE request carrying all three fields
    /// of that object (Id, Number and Level), not only the changed one.
    /// </summary>
    public void UpdateOneAchNumber(int id, int number)//number
    {
        if (MyData.sqliteDIC.dic_myAchievement.ContainsKey(id))
        {
            MyData.sqliteDIC.dic_myAchievement[id].Number = number;
            InterfaceimplUpdateData(MyData.sqliteDIC.dic_myAchievement[id], UserMoreData.UpdateAchievements.AchType.UPDATE);//线上接口
        }
        else
        {
            ErrorDebug("SqliteMethodImplementation.UpdateOneAchNumber() Error(MyData.sqliteDIC.dic_myAchievement key不存在) id = " + id);
        }
    }
    /// <summary>
    /// Same flow as the number update, but it changes Level and sends the whole record as UPDATE.
    /// </summary>
    public void UpdateOneAchLevel(int id, int level)//level
    {
        if (MyData.sqliteDIC.dic_myAchievement.ContainsKey(id))
        {
            MyData.sqliteDIC.dic_myAchievement[id].Level = level;
            InterfaceimplUpdateData(MyData.sqliteDIC.dic_myAchievement[id], UserMoreData.UpdateAchievements.AchType.UPDATE);//线上接口
        }
        else
        {
            ErrorDebug("SqliteMethodImplementation.UpdateOneAchLevel() Error(MyData.sqliteDIC.dic_myAchievement key不存在) id = " + id);
        }
    }
    /// <summary>
    /// Copies the achievement's three fields and the current player's ID into an UpdateAchievements
    /// request and passes it to the singleton's UpdateData. Both the empty-store ADD and the
    /// per-field updates use this method.
    /// </summary>
    private void InterfaceimplUpdateData(MyAchievementDB item, UserMoreData.UpdateAchievements.AchType type)//线上接口
    {
        UserMoreData.UpdateAchievements request = new UserMoreData.UpdateAchievements();
        request.playerID = MyData.player.PlayerID;
        request.type = type;

        UserMoreData.UserAchievements userAchievements = new UserMoreData.UserAchievements();
        userAchievements.id = item.Id;
        userAchievements.number = item.Number;
        userAchievements.level = item.Level;

        request.achie = userAchievements;

        Singleton_CSharp<VelbenoInterfaceimpl>.Instance.UpdateData(request);
    }
    //------DB BusinessmanTime--------------------
    public void AddBusinessmanTime_One(BusinessmanTimeType businessmanTimeType, long businessmanTimeStamp)
    {
        // Uses the same empty-store rule as achievements, but here the preliminary ADD request
        // carries the real type and timestamp passed in.
        if (MyData.sqliteDIC.dic_myBusinessmanTime.Count == 0)
        {
            InterfaceimplUpdateData(businessmanTimeType, businessmanTimeStamp, UserMoreData.UpdateBusinessmanTimes.BusType.ADD);//线上接口
        }

        // The store holds one timestamp per BusinessmanTimeType. A second add for the same type
        // keeps the existing value and logs.
        if (!MyData.sqliteDIC.dic_myBusinessmanTime.ContainsKey(businessmanTimeType))
        {
            MyData.sqliteDIC.dic_myBusinessmanTime.Add(businessmanTimeType, businessmanTimeStamp);
        }
        else
        {
            ErrorDebug("SqliteMethodImplementation.AddBusinessmanTime_One() Error(MyData.sqliteDIC.dic_myBusinessmanTime key存在) businessmanTimeType = " + businessmanTimeType.ToString());
        }
    }
    /// <summary>
    /// Copies every type and timestamp into a new dictionary. Because both are value types, the
    /// result is independent of the store.
    /// </summary>
    public Dictionary<BusinessmanTimeType, long> GetBusinessmanTime_All()
    {
        Dictionary<BusinessmanTimeType, long> tempDic = new Dictionary<BusinessmanTimeType, long>();

        foreach (BusinessmanTimeType item in MyData.sqliteDIC.dic_myBusinessmanTime.Keys)
        {
            BusinessmanTimeType businessmanTimeType = item;
            long businessmanTimeStamp = MyData.sqliteDIC.dic_myBusinessmanTime[businessmanTimeType];
            tempDic.Add(businessmanTimeType, businessmanTimeStamp);
        }

        return tempDic;
    }
    /// <summary>
    /// Overwrites the timestamp for an existing type and sends UPDATE. A missing type is logged and
    /// not added, so the first value must come through AddBusinessmanTime_One.
    /// </summary>
    public void UpdateBusinessmanTime_One(BusinessmanTimeType businessmanTimeType, long businessmanTimeStamp)
    {
        if (MyData.sqliteDIC.dic_myBusinessmanTime.ContainsKey(businessmanTimeType))
        {
            MyData.sqliteDIC.dic_myBusinessmanTime[businessmanTimeType] = businessmanTimeStamp;
            InterfaceimplUpdateData(businessmanTimeType, businessmanTimeStamp, UserMoreData.UpdateBusinessmanTimes.BusType.UPDATE);//线上接口
        }
        else
        {
            ErrorDebug("SqliteMethodImplementation.UpdateBusinessmanTime_One() Error(MyData.sqliteDIC.dic_myBusinessmanTime key不存在) businessmanTimeType = " + businessmanTimeType.ToString());
        }
    }
    /// <summary>
    /// The enum is sent as its name string via ToString. The long timestamp is narrowed to int with
    /// an explicit cast, so values outside the int range do not reach the request unchanged.
    /// </summary>
    private void InterfaceimplUpdateData(BusinessmanTimeType businessmanTimeType, long businessmanTimeStamp, UserMoreData.UpdateBusinessmanTimes.BusType type)//线上接口
    {
        UserMoreData.UpdateBusinessmanTimes request = new UserMoreData.UpdateBusinessmanTimes();
        request.playerID = MyData.player.PlayerID;
        request.type = type;

        UserMoreData.UserBusinessmanTimes userBusinessmanTimes = new UserMoreData.UserBusinessmanTimes();
        userBusinessmanTimes.businessmanTimeType = businessmanTimeType.ToString();
        userBusinessmanTimes.businessmanTimeStamp = (int)businessmanTimeStamp;

        request.mantime = userBusinessmanTimes;

        Singleton_CSharp<VelbenoInterfaceimpl>.Instance.UpdateData(request);
    }
    //------DB TravelBusinessman--------------------
    public void AddOneTravelBusinessman(int itemID, int commodityIdentifier, int commodityNumber, string currencyType, int currencyID, int currencyNum, int isDiscount, int discountPrice, int isSold)
    {
        // When the store is empty, a preliminary ADD request is sent, built from a default
        // MyBusinessmanDB and not from the arguments.
        if (MyData.sqliteDIC.dic_myTravelBusinessman.Count == 0)
        {
            InterfaceimplUpdateData_Travel(new MyBusinessmanDB(), UserMoreData.UpdateTraveman.TraveType.ADD);//线上接口
        }

        // Stock is keyed by itemID. A new record is built from all nine arguments, and an existing
        // itemID is logged and left as it was.
        if (!MyData.sqliteDIC.dic_myTravelBusinessman.ContainsKey(itemID))
        {
            MyBusinessmanDB temp = new MyBusinessmanDB();
            temp.ItemID = itemID;
            temp.CommodityIdentifier = commodityIdentifier;
            temp.CommodityNumber = commodityNumber;
            temp.CurrencyType = currencyType;
            temp.CurrencyID = currencyID;
            temp.CurrencyNum = currencyNum;
            temp.IsDiscount = isDiscount;
            temp.DiscountPrice = discountPrice;
            temp.IsSold = isSold;
            MyData.sqliteDIC.dic_myTravelBusinessman.Add(itemID, temp);
        }
        else
        {
            ErrorDebug("SqliteMethodImplementation.AddOneTravelBusinessman() Error(MyData.sqliteDIC.dic_myTravelBusinessman key存在) itemID = " + itemID);
        }
    }
    /// <summary>
    /// Returns a new dictionary of field-by-field copies keyed by ItemID. Edits to the result do
    /// not touch the store.
    /// </summary>
    public Dictionary<int, MyBusinessmanDB> GetMyTravelBusinessman()
    {
        Dictionary<int, MyBusinessmanDB> tempDic = new Dictionary<int, MyBusinessmanDB>();

        foreach (var item in MyData.sqliteDIC.dic_myTravelBusinessman.Values)
        {
            MyBusinessmanDB temp = new MyBusinessmanDB();
            temp.ItemID = item.ItemID;
            temp.CommodityIdentifier = item.CommodityIdentifier;
            temp.CommodityNumber = item.CommodityNumber;
            temp.CurrencyType = item.CurrencyType;
            temp.CurrencyID = item.CurrencyID;
            temp.CurrencyNum = item.CurrencyNum;
            temp.IsDiscount = item.IsDiscount;
            temp.DiscountPrice = item.DiscountPrice;
            temp.IsSold = item.IsSold;

            tempDic.Add(temp.ItemID, temp);
        }

        return tempDic;
    }
    /// <summary>
    /// When isSold is omitted it is 1. Only that field changes in place, and the whole record is
    /// sent with type UPDATE_2.
    /// </summary>
    public void UpdateOneTravelBusinessman_IsSold(int itemID, int isSold = 1)
    {
        if (MyData.sqliteDIC.dic_myTravelBusinessman.ContainsKey(itemID))
        {
            MyData.sqliteDIC.dic_myTravelBusinessman[itemID].IsSold = isSold;
            InterfaceimplUpdateData_Travel(MyData.sqliteDIC.dic_myTravelBusinessman[itemID], UserMoreData.UpdateTraveman.TraveType.UPDATE_2);//线上接口
        }
        else
        {
            ErrorDebug("SqliteMethodImplementation.UpdateOneTravelBusinessman_IsSold() Error(MyData.sqliteDIC.dic_myTravelBusinessman key不存在) itemID = " + itemID);
        }
    }
    /// <summary>
    /// Replaces the stored object with a new instance built from the arguments, then sends it with
    /// type UPDATE_3. The itemID must already exist; otherwise the call only logs.
    /// </summary>
    public void UpdateOneTravelBusinessman_New(int itemID, int commodityIdentifier, int commodityNumber, string currencyType, int currencyID, int currencyNum, int isDiscount, int discountPrice, int isSold)
    {
        if (MyData.sqliteDIC.dic_myTravelBusinessman.ContainsKey(itemID))
        {
            MyBusinessmanDB temp = new MyBusinessmanDB();
            temp.ItemID = itemID;
            temp.CommodityIdentifier = commodityIdentifier;
            temp.CommodityNumber = commodityNumber;
            temp.CurrencyType = currencyType;
            temp.CurrencyID = currencyID;
            temp.CurrencyNum = currencyNum;
            temp.IsDiscount = isDiscount;
            temp.DiscountPrice = discountPrice;
            temp.IsSold = isSold;

            MyData.sqliteDIC.dic_myTravelBusinessman[itemID] = temp;

            InterfaceimplUpdateData_Travel(MyData.sqliteDIC.dic_myTravelBusinessman[itemID], UserMoreData.UpdateTraveman.TraveType.UPDATE_3);//线上接口
        }
        else
        {
            ErrorDebug("SqliteMethodImplementation.UpdateOneTravelBusinessman_New() Error(MyData.sqliteDIC.dic_myTravelBusinessman key不存在) itemID = " + itemID);
        }
    }
    /// <summary>
    /// Copies all nine fields of the record and the player's ID into an UpdateTraveman request
    /// under its traman field, then hands it to the singleton. The local variable name is used as
    /// it stands.
    /// </summary>
    private void InterfaceimplUpdateData_Travel(MyBusinessmanDB item, UserMoreData.UpdateTraveman.TraveType type)//线上接口
    {
        UserMoreData.UpdateTraveman request = new UserMoreData.UpdateTraveman();
        request.playerID = MyData.player.PlayerID;
        request.type = type;

        UserMoreData.UserTravelBusinessmans userAchievements = new UserMoreData.UserTravelBusinessmans();
        userAchievements.itemID = item.ItemID;
        userAchievements.commodityIdentifier = item.CommodityIdentifier;
        userAchievements.commodityNumber = item.CommodityNumber;
        userAchievements.currencyType = item.CurrencyType;
        userAchievements.currencyID = item.CurrencyID;
        userAchievements.currencyNum = item.CurrencyNum;
        userAchievements.isDiscount = item.IsDiscount;
        userAchievements.discountPrice = item.DiscountPrice;
        userAchievements.isSold = item.IsSold;

        request.traman = userAchievements;

        Singleton_CSharp<VelbenoInterfaceimpl>.Instance.UpdateData(request);
    }
    //------DB CaptainBusinessman--------------------
    public void AddOneCaptainBusinessman(int itemID, int commodityIdentifier, int commodityNumber, string currencyType, int currencyID, int currencyNum, int isDiscount, int discountPrice, int isSold)
    {
        // The captain merchant mirrors the travel merchant, but it uses its own store and request
        // types, so the two empty-store checks are independent.
        if (MyData.sqliteDIC.dic_myCaptainBusinessman.Count == 0)
        {
            InterfaceimplUpdateData_Captain(new MyBusinessmanDB(), UserMoreData.UpdateCaptainBusinessmans.CapType.ADD);//线上接口
        }

        // Inserts a new record only for an unseen itemID. A duplicate is logged, and the stored
        // record is not changed.
        if (!MyData.sqliteDIC.dic_myCaptainBusinessman.ContainsKey(itemID))
        {
            MyBusinessmanDB temp = new MyBusinessmanDB();
            temp.ItemID = itemID;
            temp.CommodityIdentifier = commodityIdentifier;
            temp.CommodityNumber = commodityNumber;
            temp.CurrencyType = currencyType;
            temp.CurrencyID = currencyID;
            temp.CurrencyNum = currencyNum;
            temp.IsDiscount = isDiscount;
            temp.DiscountPrice = discountPrice;
            temp.IsSold = isSold;
            MyData.sqliteDIC.dic_myCaptainBusinessman.Add(itemID, temp);
        }
        else
        {
            ErrorDebug("SqliteMethodImplementation.AddOneCaptainBusinessman() Error(MyData.sqliteDIC.dic_myCaptainBusinessman key存在) itemID = " + itemID);
        }
    }
    /// <summary>
    /// Returns independent copies of every captain merchant record keyed by ItemID.
    /// </summary>
    public Dictionary<int, MyBusinessmanDB> GetMyCaptainBusinessman()
    {
        Dictionary<int, MyBusinessmanDB> tempDic = new Dictionary<int, MyBusinessmanDB>();

        foreach (var item in MyData.sqliteDIC.dic_myCaptainBusinessman.Values)
        {
            MyBusinessmanDB temp = new MyBusinessmanDB();
            temp.ItemID = item.ItemID;
            temp.CommodityIdentifier = item.CommodityIdentifier;
            temp.CommodityNumber = item.CommodityNumber;
            temp.CurrencyType = item.CurrencyType;
            temp.CurrencyID = item.CurrencyID;
            temp.CurrencyNum = item.CurrencyNum;
            temp.IsDiscount = item.IsDiscount;
            temp.DiscountPrice = item.DiscountPrice;
            temp.IsSold = item.IsSold;

            tempDic.Add(temp.ItemID, temp);
        }

        return tempDic;
    }
    /// <summary>
    /// Sets IsSold in place (1 when omitted) and sends the full record with type UPDATE_2.
    /// </summary>
    public void UpdateOneCaptainBusinessman_IsSold(int itemID, int isSold = 1)
    {
        if (MyData.sqliteDIC.dic_myCaptainBusinessman.ContainsKey(itemID))
        {
            MyData.sqliteDIC.dic_myCaptainBusinessman[itemID].IsSold = isSold;
            InterfaceimplUpdateData_Captain(MyData.sqliteDIC.dic_myCaptainBusinessman[itemID], UserMoreData.UpdateCaptainBusinessmans.CapType.UPDATE_2);//线上接口
        }
        else
        {
            ErrorDebug("SqliteMethodImplementation.UpdateOneCaptainBusinessman_IsSold() Error(MyData.sqliteDIC.dic_myCaptainBusinessman key不存在) itemID = " + itemID);
        }
    }
    /// <summary>
    /// Swaps in a freshly built record for an existing itemID and sends it with type UPDATE_3. A
    /// missing itemID is only logged.
    /// </summary>
    public void UpdateOneCaptainBusinessman_New(int itemID, int commodityIdentifier, int commodityNumber, string currencyType, int currencyID, int currencyNum, int isDiscount, int discountPrice, int isSold)
    {
        if (MyData.sqliteDIC.dic_myCaptainBusinessman.ContainsKey(itemID))
        {
            MyBusinessmanDB temp = new MyBusinessmanDB();
            temp.ItemID = itemID;
            temp.CommodityIdentifier = commodityIdentifier;
            temp.CommodityNumber = commodityNumber;
            temp.CurrencyType = currencyType;
            temp.CurrencyID = currencyID;
            temp.CurrencyNum = currencyNum;
            temp.IsDiscount = isDiscount;
            temp.DiscountPrice = discountPrice;
            temp.IsSold = isSold;

            MyData.sqliteDIC.dic_myCaptainBusinessman[itemID] = temp;

            InterfaceimplUpdateData_Captain(MyData.sqliteDIC.dic_myCaptainBusinessman[itemID], UserMoreData.UpdateCaptainBusinessmans.CapType.UPDATE_3);//线上接口
        }
        else
        {
            ErrorDebug("SqliteMethodImplementation.UpdateOneCaptainBusinessman_New() Error(MyData.sqliteDIC.dic_myCaptainBusinessman key不存在) itemID = " + itemID);
        }
    }
    /// <summary>
    /// Builds an UpdateCaptainBusinessmans request with the player ID and all nine fields under
    /// captain, then passes it to UpdateData.
    /// </summary>
    private void InterfaceimplUpdateData_Captain(MyBusinessmanDB item, UserMoreData.UpdateCaptainBusinessmans.CapType type)//线上接口
    {
        UserMoreData.UpdateCaptainBusinessmans request = new UserMoreData.UpdateCaptainBusinessmans();
        request.playerID = MyData.player.PlayerID;
        request.type = type;

        UserMoreData.UserCaptainBusinessmans userAchievements = new UserMoreData.UserCaptainBusinessmans();
        userAchievements.itemID = item.ItemID;
        userAchievements.commodityIdentifier = item.CommodityIdentifier;
        userAchievements.commodityNumber = item.CommodityNumber;
        userAchievements.currencyType = item.CurrencyType;
        userAchievements.currencyID = item.CurrencyID;
        userAchievements.currencyNum = item.CurrencyNum;
        userAchievements.isDiscount = item.IsDiscount;
        userAchievements.discountPrice = item.DiscountPrice;
        userAchievements.isSold = item.IsSold;

        request.captain = userAchievements;

        Singleton_CSharp<VelbenoInterfaceimpl>.Instance.UpdateData(request);
    }
    //------DB SignIn--------------------
    public void AddSignIn(int id, int currentIndex, long lastTimeStamp_Day, long lastTimeStamp_Month, int isAdvanceBuy)
    {
        // Sign-in is a single record, not a dictionary. Each call replaces it completely without
        // checking for an existing one, then sends an ADD request every time.
        MyData.sqliteDIC.mySignIn = new MySignInDB();

        MyData.sqliteDIC.mySignIn.Id = id;
        MyData.sqliteDIC.mySignIn.CurrentIndex = currentIndex;
        MyData.sqliteDIC.mySignIn.LastTimeStamp_Day = lastTimeStamp_Day;
        MyData.sqliteDIC.mySignIn.LastTimeStamp_Month = lastTimeStamp_Month;
        MyData.sqliteDIC.mySignIn.IsAdvanceBuy = isAdvanceBuy;

        InterfaceimplUpdateData(MyData.sqliteDIC.mySignIn, UserMoreData.UpdateSignIns.SignType.ADD);//线上接口
    }
    /// <summary>
    /// Returns null until a sign-in record has been set. Otherwise it returns a copy, so changing
    /// the result does not change the stored record.
    /// </summary>
    public MySignInDB GetSignIn()
    {
        if (MyData.sqliteDIC.mySignIn == null)
        {
            return null;
        }
        else
        {
            MySignInDB temp = MyData.sqliteDIC.mySignIn;

            MySignInDB mySignInDB = new MySignInDB();
            mySignInDB.Id = temp.Id;
            mySignInDB.CurrentIndex = temp.CurrentIndex;
            mySignInDB.LastTimeStamp_Day = temp.LastTimeStamp_Day;
            mySignInDB.LastTimeStamp_Month = temp.LastTimeStamp_Month;
            mySignInDB.IsAdvanceBuy = temp.IsAdvanceBuy;

            return mySignInDB;
        }
    }
}
