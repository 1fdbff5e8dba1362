/*
 * Each public method edits the in-memory cache MyData.sqliteDIC and then builds a protocol message
 * from proto.UserMaterials or proto.UserMoreData (aliased UM and MD) that it hands to
 * Singleton_CSharp<VelbenoInterfaceimpl>.Instance.UpdateData; every message built here reads
 * MyData.player.PlayerID, so the player must be loaded first. Where a method checks keys, a
 * missing key on update or delete, or a held key on add, is logged through ErrorDebug and leaves
 * both cache and server untouched. Shop-layout edits end by rebuilding the MyData copies through
 * the Get...List methods, and the indent readers return new objects, so their callers get objects
 * separate from the cached rows. UpdateWallPaper(string) and UpdateAllFloor(string) change the
 * cache without sending anything.
 */
using System.Collections.Generic;
using UM = proto.UserMaterials;
using MD = proto.UserMoreData;

/// <summary>
/// Beginner guide, GA counters, shop layout (floor, wallpaper, ornament, wall decoration),
/// decoration warehouse shelves, shelf removal, indent tasks and work areas. Like the other parts,
/// each change goes to the cache MyData.sqliteDIC and is sent to the server.
/// </summary>
public partial class SqliteMethodImplementation
{
    //------DB BeginnerFinish--------------------
    /// <summary>
    /// Rebuilds MyData.listBeginnerNew: every guide step of the table not yet finished, ascending,
    /// so element 0 is the step to resume.
    /// </summary>
    public void Beginner()
    {
        // Collects every guide id from MyDictionary.dicMyBeginnerGuidance that has no entry in
        // dic_myBeginnerFinish. Example: table ids {3, 1, 2} with {1} finished give [2, 3], so
        // step 2 resumes; with every step finished, or an empty table, the list is empty.
        List<int> list = new List<int>();
        foreach (int id in MyDictionary.dicMyBeginnerGuidance.Keys)
        {
            if (!MyData.sqliteDIC.dic_myBeginnerFinish.ContainsKey(id))
            {
                list.Add(id);
            }
        }
        // Dictionary key order is not guaranteed to be ascending, so without the sort element 0
        // could be any unfinished step.
        list.Sort();
        // The list object is replaced, not refilled, so anyone holding the previous list keeps the
        // old contents and does not see later removals made by AddBeginner.
        MyData.listBeginnerNew = list;
    }

    /// <summary>
    /// Records a finished step (once) and takes it out of listBeginnerNew.
    /// </summary>
    public void AddBeginner(int id)
    {
        // The finished table stores id -> id and only its keys matter; a second call for the same
        // id is logged and neither cached nor sent again.
        if (!MyData.sqliteDIC.dic_myBeginnerFinish.ContainsKey(id))
        {
            MyData.sqliteDIC.dic_myBeginnerFinish.Add(id, id);
            // Removing an id that is not in listBeginnerNew does nothing, so finishing a step that
            // Beginner never listed still records and sends it.
            MyData.listBeginnerNew.Remove(id);

            MD.UpdateBeginnerFinishs request = new MD.UpdateBeginnerFinishs();
            request.playerID = MyData.player.PlayerID;
            request.type = MD.UpdateBeginnerFinishs.FinType.ADD;
            request.begFin = new MD.UserBeginnerFinishs();
            request.begFin.begEventID = id;
            Singleton_CSharp<VelbenoInterfaceimpl>.Instance.UpdateData(request);
        }
        else
        {
            ErrorDebug("SqliteMethodImplementation.AddBeginner() Error(MyData.sqliteDIC.dic_myBeginnerFinish key存在) id = " + id);
        }
    }

    //------DB GaEventType--------------------
    /// <summary>
    /// A counter never stored reads 0.
    /// </summary>
    public int GetMyGaEventType_One(GaEventType eventType)
    {
        // TryGetValue leaves number at 0 on a miss, which is why an unstored counter reads 0; a
        // stored 0 reads the same.
        int number;
        MyData.sqliteDIC.dic_myGaEventType.TryGetValue(eventType, out number);
        return number;
    }

    /// <summary>
    /// Sets the counter; the first write of a type is sent as ADD, later ones as UPDATE.
    /// </summary>
    public void UpdateMyGaEventType_One(GaEventType eventType, int number)
    {
        // The ADD/UPDATE choice has to be made before the write below, because after the indexer
        // set the key is always present and every call would go out as UPDATE.
        MD.UpdateGaeventTypes.GaeveType type = MD.UpdateGaeventTypes.GaeveType.UPDATE;
        if (!MyData.sqliteDIC.dic_myGaEventType.ContainsKey(eventType))
        {
            type = MD.UpdateGaeventTypes.GaeveType.ADD;
        }
        // The indexer adds the key or overwrites it; number replaces the old value rather than
        // being added to it.
        MyData.sqliteDIC.dic_myGaEventType[eventType] = number;

        MD.UpdateGaeventTypes request = new MD.UpdateGaeventTypes();
        request.playerID = MyData.player.PlayerID;
        request.type = type;
        request.gaevent = new MD.UserGaeventTypes();
        // The type travels by name, as MyGaEventTypeInit reads it back with Enum.Parse.
        request.gaevent.typeID = eventType.ToString();
        request.gaevent.number = number;
        Singleton_CSharp<VelbenoInterfaceimpl>.Instance.UpdateData(request);
    }

    //------Counting--------------------
    /// <summary>
    /// For a warehouse table: the count held of decorateID (0 if none). For shop_WallPaper and
    /// shop_floor: how many placed pieces show decorateID.
    /// </summary>
    public int GetNumberOfThings(string decorateID, string tableName)
    {
        // The two placed-piece tables are keyed by slot id, not by decorateID, so they are counted
        // by a full scan. Example: wallpaper slots holding "A", "B", "A" give 2 for "A" and 0 for
        // "C".
        if (tableName == "shop_WallPaper")
        {
            return CountPlaced(MyData.sqliteDIC.dic_shop_WallPaper.Values, decorateID);
        }
        if (tableName == "shop_floor")
        {
            return CountPlaced(MyData.sqliteDIC.dic_shop_floor.Values, decorateID);
        }
        // Any other name goes to the warehouse tables; an unknown name is logged and returns 0,
        // the same value as a count of nothing held.
        Dictionary<string, int> wareHouse = WareHouseTable(tableName);
        if (wareHouse == null)
        {
            ErrorDebug("SqliteMethodImplementation.GetNumberOfThings() Error(表不存在) tableName = " + tableName);
            return 0;
        }
        int count;
        wareHouse.TryGetValue(decorateID, out count);
        return count;
    }

    /// <summary>
    /// Linear scan over every placed piece; string == compares by value and is case-sensitive.
    /// </summary>
    private static int CountPlaced<T>(IEnumerable<T> items, string decorateID) where T : MyShopDecorateDB
    {
        int num = 0;
        foreach (T item in items)
        {
            if (item.decorateID == decorateID)
            {
                num++;
            }
        }
        return num;
    }

    /// <summary>
    /// Returns the live cache dictionary, not a copy, so writing through the result changes
    /// MyData.sqliteDIC. Names match exactly and case-sensitively; shop_WallPaper and shop_floor
    /// have no case here because GetNumberOfThings handles them before calling this.
    /// </summary>
    private static Dictionary<string, int> WareHouseTable(string tableName)
    {
        SqliteDIC dic = MyData.sqliteDIC;
        switch (tableName)
        {
            case "myDecorateWarehouse_AnimalShelf": return dic.dic_myDecorateWarehouse_AnimalShelf;
            case "myDecorateWarehouse_PlantShelf": return dic.dic_myDecorateWarehouse_PlantShelf;
            case "myDecorateWarehouse_ToyShelf": return dic.dic_myDecorateWarehouse_ToyShelf;
            case "myDecorateWarehouse_MachineShelf": return dic.dic_myDecorateWarehouse_MachineShelf;
            case "myDecorateWarehouse_PetShelf": return dic.dic_myDecorateWarehouse_PetShelf;
            case "myDecorateWarehouse_ornament": return dic.dic_myDecorateWarehouse_ornament;
            case "myDecorateWarehouse_wallDecoration": return dic.dic_myDecorateWarehouse_wallDecoration;
            case "myDecorateWarehouse_floor": return dic.dic_myDecorateWarehouse_floor;
            case "myDecorateWarehouse_wallpaper": return dic.dic_myDecorateWarehouse_wallpaper;
        }
        return null;
    }

    /// <summary>
    /// Next free row id of a table: the largest id held in the cache plus one (1 for an empty
    /// table).
    /// </summary>
    private int GetID(string tableName)
    {
        // Only these six tables are covered; any other name is logged and yields 0, a value this
        // method otherwise never returns since its result is at least 1.
        IEnumerable<int> keys;
        switch (tableName)
        {
            case "myFriendMessage": keys = MyData.sqliteDIC.dic_myFriendMessage.Keys; break;
            case "myInvitation": keys = MyData.sqliteDIC.dic_myInvitation.Keys; break;
            case "myMaterialShelf": keys = MyData.sqliteDIC.dic_myMaterialShelf.Keys; break;
            case "myBioShelf": keys = MyData.sqliteDIC.dic_myBioShelf.Keys; break;
            case "shop_ornament": keys = MyData.sqliteDIC.dic_shop_ornament.Keys; break;
            case "shop_wallDecoration": keys = MyData.sqliteDIC.dic_shop_wallDecoration.Keys; break;
            default:
                ErrorDebug("SqliteMethodImplementation.GetID() Error(表不存在) tableName = " + tableName);
                return 0;
        }
        // Starting at 0 makes an empty table give 1 and ignores any key below 1. Example: keys {1,
        // 2, 5} give 6; after id 5 is deleted, keys {1, 2} give 3, so the highest id can be handed
        // out again while gaps below it are never filled.
        int id = 0;
        foreach (int key in keys)
        {
            if (key > id)
            {
                id = key;
            }
        }
        return id + 1;
    }

    //------Shop layout: copies for MyData--------------------
    private static T CopyDecorate<T>(T item) where T : MyShopDecorateDB, new()
    {
        // A new object with the shared fields copied, so edits to the copies in MyData never reach
        // the cached rows.
        T copy = new T();
        copy.id = item.id;
        copy.decorateID = item.decorateID;
        copy.decoratePoint = item.decoratePoint;
        // The cast succeeds only when T is MyShoppingOrnamentDB or derives from it, and then item
        // is of that type too, so the second cast cannot yield null.
        MyShoppingOrnamentDB ornament = copy as MyShoppingOrnamentDB;
        if (ornament != null)
        {
            ornament.direction = (item as MyShoppingOrnamentDB).direction;
        }
        return copy;
    }

    /// <summary>
    /// Copies keyed 1..n in ascending id order: the shop scene gives child i the entry at key
    /// i + 1 and takes its real id from the entry (walls are ids 1.. and 10..).
    /// </summary>
    private static Dictionary<int, T> CopyByOrder<T>(Dictionary<int, T> source) where T : MyShopDecorateDB, new()
    {
        // Example: cache keys {10, 1, 11, 2} sort to [1, 2, 10, 11] and become keys 1, 2, 3, 4
        // whose entries still carry ids 1, 2, 10, 11.
        List<int> ids = new List<int>(source.Keys);
        ids.Sort();
        Dictionary<int, T> dic = new Dictionary<int, T>();
        for (int i = 0; i < ids.Count; i++)
        {
            dic.Add(i + 1, CopyDecorate(source[ids[i]]));
        }
        return dic;
    }

    private static Dictionary<int, T> CopyById<T>(Dictionary<int, T> source) where T : MyShopDecorateDB, new()
    {
        // Keeps the cache keys as they are: ornament and wall-decoration ids come from GetID and
        // are looked up by id, not by position.
        Dictionary<int, T> dic = new Dictionary<int, T>();
        foreach (KeyValuePair<int, T> item in source)
        {
            dic.Add(item.Key, CopyDecorate(item.Value));
        }
        return dic;
    }

    /// <summary>
    /// Each of these four replaces the MyData dictionary with a newly built one, so a reference to
    /// the previous dictionary keeps a stale snapshot; the add, update and delete methods below
    /// call the matching one after each change.
    /// </summary>
    public void GetWallPaperList() { MyData.dicWallpaperDB = CopyByOrder(MyData.sqliteDIC.dic_shop_WallPaper); }
    public void GetFloorList() { MyData.dicFloorDB = CopyByOrder(MyData.sqliteDIC.dic_shop_floor); }
    public void GetOrnamentFromShopList() { MyData.dicOrnamentDB = CopyById(MyData.sqliteDIC.dic_shop_ornament); }
    public void GetWallDecorationList() { MyData.dicWallDecorationDB = CopyById(MyData.sqliteDIC.dic_shop_wallDecoration); }

    /// <summary>The _copy tables hold the visited friend's shop.</summary>
    public Dictionary<int, MyShoppingWallpaperDB> GetWallPaperListCopy() { return CopyByOrder(MyData.sqliteDIC.dic_shop_WallPaper_copy); }
    /// <summary>
    /// These return the copy to the caller and leave MyData as it is, unlike the four methods
    /// above.
    /// </summary>
    public Dictionary<int, MyShoppingFloorDB> GetFloorListCopy() { return CopyByOrder(MyData.sqliteDIC.dic_shop_floor_copy); }
    public Dictionary<int, MyShoppingOrnamentDB> GetOrnamentFromShopListCopy() { return CopyById(MyData.sqliteDIC.dic_shop_ornament_copy); }
    public Dictionary<int, MyShoppingWallDecorationDB> GetWallDecorationListCopy() { return CopyById(MyData.sqliteDIC.dic_shop_wallDecoration_copy); }

    /// <summary>
    /// Counts slots in the cache, not distinct decorateIDs.
    /// </summary>
    public int NumberOfWallPaper() { return MyData.sqliteDIC.dic_shop_WallPaper.Count; }
    public int NumberOfFloor() { return MyData.sqliteDIC.dic_shop_floor.Count; }

    /// <summary>
    /// One placed piece to the server (UpdateShops); a delete carries the id only.
    /// </summary>
    private void SynchronizationShop(MyShopDecorateDB item, int direction, UM.UpdateShopType type)
    {
        // direction is passed on its own because only ornaments carry one; the other callers pass
        // 0. id, decorateID and point are copied from item as they stand at the time of the call.
        UM.UpdateShops data = new UM.UpdateShops();
        data.playerID = MyData.player.PlayerID;
        data.id = item.id;
        data.decorateID = item.decorateID;
        data.decoratePoint = item.decoratePoint;
        data.direction = direction;
        data.updateShopType = type;
        Singleton_CSharp<VelbenoInterfaceimpl>.Instance.UpdateData(data);
    }

    //------Shop wallpaper--------------------
    /// <summary>
    /// A wall slot's id is also its place (1.. on one wall, 10.. on the other).
    /// </summary>
    public void AddWallPaper(int id, string decorateID)
    {
        // Both id and decoratePoint take the slot id. An id already held is only logged; changing
        // its paper goes through UpdateWallPaper(int, string).
        if (!MyData.sqliteDIC.dic_shop_WallPaper.ContainsKey(id))
        {
            MyShoppingWallpaperDB item = new MyShoppingWallpaperDB();
            item.id = id;
            item.decorateID = decorateID;
            item.decoratePoint = id;
            MyData.sqliteDIC.dic_shop_WallPaper.Add(id, item);
            SynchronizationShop(item, 0, UM.UpdateShopType.ADDSHOP_wallpaper);
            // The MyData copy is rebuilt after each single change, so a batch through
            // UpdateAllWallPaper rebuilds and sends once per entry.
            GetWallPaperList();
        }
        else
        {
            ErrorDebug("SqliteMethodImplementation.AddWallPaper() Error(MyData.sqliteDIC.dic_shop_WallPaper key存在) id = " + id);
        }
    }

    public void UpdateWallPaper(int id, string decorateID)
    {
        if (MyData.sqliteDIC.dic_shop_WallPaper.ContainsKey(id))
        {
            // Changes the cached row in place; only decorateID changes, the slot's point stays as
            // it was.
            MyData.sqliteDIC.dic_shop_WallPaper[id].decorateID = decorateID;
            SynchronizationShop(MyData.sqliteDIC.dic_shop_WallPaper[id], 0, UM.UpdateShopType.UPDATESHOP_wallpaper);
            GetWallPaperList();
        }
        else
        {
            ErrorDebug("SqliteMethodImplementation.UpdateWallPaper() Error(MyData.sqliteDIC.dic_shop_WallPaper key不存在) id = " + id);
        }
    }

    /// <summary>
    /// Every wall takes decorateID. Local only: the caller sends UserWallPapaer itself.
    /// </summary>
    public void UpdateWallPaper(string decorateID)
    {
        // No message is sent here; the cached rows change in place and only the MyData copy is
        // rebuilt.
        foreach (MyShoppingWallpaperDB item in MyData.sqliteDIC.dic_shop_WallPaper.Values)
        {
            item.decorateID = decorateID;
        }
        GetWallPaperList();
    }

    /// <summary>
    /// Saves a renumbered wall (id -> decorateID); ids not yet held are added.
    /// </summary>
    public void UpdateAllWallPaper(Dictionary<int, string> dic)
    {
        // Cached slots whose id is not in dic are left as they are, not removed. Example: cache
        // {1, 2, 3} and dic {2: "B", 4: "D"} update slot 2, add slot 4 and keep 1 and 3, sending
        // two messages.
        foreach (KeyValuePair<int, string> item in dic)
        {
            if (MyData.sqliteDIC.dic_shop_WallPaper.ContainsKey(item.Key))
            {
                UpdateWallPaper(item.Key, item.Value);
            }
            else
            {
                AddWallPaper(item.Key, item.Value);
            }
        }
    }

    //------Shop floor--------------------
    public void AddFloor(int id, string decorateID)
    {
        // Same rules as AddWallPaper: the slot id doubles as the point, and an id already held is
        // only logged.
        if (!MyData.sqliteDIC.dic_shop_floor.ContainsKey(id))
        {
            MyShoppingFloorDB item = new MyShoppingFloorDB();
            item.id = id;
            item.decorateID = decorateID;
            item.decoratePoint = id;
            MyData.sqliteDIC.dic_shop_floor.Add(id, item);
            SynchronizationShop(item, 0, UM.UpdateShopType.ADDSHOP_floor);
            GetFloorList();
        }
        else
        {
            ErrorDebug("SqliteMethodImplementation.AddFloor() Error(MyData.sqliteDIC.dic_shop_floor key存在) id = " + id);
        }
    }

    public void UpdateFloor(int id, string decorateID)
    {
        if (MyData.sqliteDIC.dic_shop_floor.ContainsKey(id))
        {
            // Only decorateID changes, in place on the cached row, before the whole row is sent.
            MyData.sqliteDIC.dic_shop_floor[id].decorateID = decorateID;
            SynchronizationShop(MyData.sqliteDIC.dic_shop_floor[id], 0, UM.UpdateShopType.UPDATESHOP_floor);
            GetFloorList();
        }
        else
        {
            ErrorDebug("SqliteMethodImplementation.UpdateFloor() Error(MyData.sqliteDIC.dic_shop_floor key不存在) id = " + id);
        }
    }

    /// <summary>
    /// Every tile takes decorateID. Local only: the caller sends UserShopFloor itself.
    /// </summary>
    public void UpdateAllFloor(string decorateID)
    {
        // Local only, like UpdateWallPaper(string): each tile changes in place and only the MyData
        // copy is rebuilt.
        foreach (MyShoppingFloorDB item in MyData.sqliteDIC.dic_shop_floor.Values)
        {
            item.decorateID = decorateID;
        }
        GetFloorList();
    }

    /// <summary>
    /// Saves renumbered tiles (id -> decorateID); ids not yet held are added.
    /// </summary>
    public void UpdateAllFloor(Dictionary<int, string> dic)
    {
        // Tiles absent from dic stay as they are; each entry sends one message and triggers one
        // rebuild.
        foreach (KeyValuePair<int, string> item in dic)
        {
            if (MyData.sqliteDIC.dic_shop_floor.ContainsKey(item.Key))
            {
                UpdateFloor(item.Key, item.Value);
            }
            else
            {
                AddFloor(item.Key, item.Value);
            }
        }
    }

    //------Shop ornament--------------------
    /// <summary>
    /// Places an ornament and returns its new row id.
    /// </summary>
    public int AddOrnament(int point, string decorateID, int direction)
    {
        // No duplicate check is needed here: GetID returns one more than the largest held key, so
        // Add cannot meet an existing key. Point and direction are stored as given.
        MyShoppingOrnamentDB item = new MyShoppingOrnamentDB();
        item.id = GetID("shop_ornament");
        item.decorateID = decorateID;
        item.decoratePoint = point;
        item.direction = direction;
        MyData.sqliteDIC.dic_shop_ornament.Add(item.id, item);
        // The direction goes into the row and, separately, into the message.
        SynchronizationShop(item, direction, UM.UpdateShopType.ADDSHOP_ornament);
        GetOrnamentFromShopList();
        return item.id;
    }

    /// <summary>
    /// Moves or turns a placed ornament.
    /// </summary>
    public void UpdatePoint(int id, int point, int direction)
    {
        // Point and direction are both overwritten; a caller that only moves the ornament has to
        // pass its current direction.
        if (MyData.sqliteDIC.dic_shop_ornament.ContainsKey(id))
        {
            MyShoppingOrnamentDB item = MyData.sqliteDIC.dic_shop_ornament[id];
            item.decoratePoint = point;
            item.direction = direction;
            SynchronizationShop(item, direction, UM.UpdateShopType.UPDATESHOP_ornament);
            GetOrnamentFromShopList();
        }
        else
        {
            ErrorDebug("SqliteMethodImplementation.UpdatePoint() Error(MyData.sqliteDIC.dic_shop_ornament key不存在) id = " + id);
        }
    }

    public void DelOrnament(int id)
    {
        if (MyData.sqliteDIC.dic_shop_ornament.ContainsKey(id))
        {
            // The row is read before Remove so the delete message can still carry its id, point
            // and direction.
            MyShoppingOrnamentDB item = MyData.sqliteDIC.dic_shop_ornament[id];
            MyData.sqliteDIC.dic_shop_ornament.Remove(id);
            SynchronizationShop(item, item.direction, UM.UpdateShopType.DELETESHOP_ornament);
            GetOrnamentFromShopList();
        }
        else
        {
            ErrorDebug("SqliteMethodImplementation.DelOrnament() Error(MyData.sqliteDIC.dic_shop_ornament key不存在) id = " + id);
        }
    }

    //------Shop wall decoration--------------------
    /// <summary>
    /// Hangs a wall decoration and returns its new row id.
    /// </summary>
    public int AddWallDecoration(string decorateID, int point)
    {
        // The argument order is (decorateID, point), the reverse of AddOrnament's (point,
        // decorateID, direction); wall decorations have no direction and send 0.
        MyShoppingWallDecorationDB item = new MyShoppingWallDecorationDB();
        item.id = GetID("shop_wallDecoration");
        item.decorateID = decorateID;
        item.decoratePoint = point;
        MyData.sqliteDIC.dic_shop_wallDecoration.Add(item.id, item);
        SynchronizationShop(item, 0, UM.UpdateShopType.ADDSHOP_walldecoration);
        GetWallDecorationList();
        return item.id;
    }

    public void UpdateWallDecoration(int id, int point)
    {
        if (MyData.sqliteDIC.dic_shop_wallDecoration.ContainsKey(id))
        {
            // Only the point changes; decorateID stays, so showing a different decoration means a
            // delete and a new add.
            MyData.sqliteDIC.dic_shop_wallDecoration[id].decoratePoint = point;
            SynchronizationShop(MyData.sqliteDIC.dic_shop_wallDecoration[id], 0, UM.UpdateShopType.UPDATESHOP_walldecoration);
            GetWallDecorationList();
        }
        else
        {
            ErrorDebug("SqliteMethodImplementation.UpdateWallDecoration() Error(MyData.sqliteDIC.dic_shop_wallDecoration key不存在) id = " + id);
        }
    }

    public void DelWallDecoration(int id)
    {
        if (MyData.sqliteDIC.dic_shop_wallDecoration.ContainsKey(id))
        {
            MyShoppingWallDecorationDB item = MyData.sqliteDIC.dic_shop_wallDecoration[id];
            // Read before Remove, as in DelOrnament, so the message can still carry the row's
            // fields.
            MyData.sqliteDIC.dic_shop_wallDecoration.Remove(id);
            SynchronizationShop(item, 0, UM.UpdateShopType.DELETESHOP_walldecoration);
            GetWallDecorationList();
        }
        else
        {
            ErrorDebug("SqliteMethodImplementation.DelWallDecoration() Error(MyData.sqliteDIC.dic_shop_wallDecoration key不存在) id = " + id);
        }
    }

    //------Decoration warehouse--------------------
    /// <summary>
    /// One warehouse count to the server (UpdateShops); a delete is sent with count 0.
    /// </summary>
    private void Synchronization(string decorateID, int count, UM.UpdateShopType type)
    {
        // No row id is set: warehouse counts are keyed by decorateID alone, so decorateID and
        // count are the whole payload besides the player and the type.
        UM.UpdateShops data = new UM.UpdateShops();
        data.playerID = MyData.player.PlayerID;
        data.decorateID = decorateID;
        data.count = count;
        data.updateShopType = type;
        Singleton_CSharp<VelbenoInterfaceimpl>.Instance.UpdateData(data);
    }

    /// <summary>
    /// A new id is stored with count; a held one gets count added to it.
    /// </summary>
    private void AddWareHouse(Dictionary<string, int> dic, string decorateID, int count, UM.UpdateShopType add, UM.UpdateShopType update)
    {
        // Example: with 2 held, adding 3 stores 5 and sends UPDATE with 5, the new total rather
        // than the 3 added; an id not yet held is stored and sent with count as given. count is
        // added unchecked, so a negative value lowers the total.
        if (!dic.ContainsKey(decorateID))
        {
            dic.Add(decorateID, count);
            Synchronization(decorateID, count, add);
        }
        else
        {
            dic[decorateID] += count;
            Synchronization(decorateID, dic[decorateID], update);
        }
    }

    /// <summary>
    /// count replaces the held value; an id not held is only logged.
    /// </summary>
    private void UpdateWareHouse(Dictionary<string, int> dic, string decorateID, int count, UM.UpdateShopType update)
    {
        if (dic.ContainsKey(decorateID))
        {
            // Overwrites rather than adds; a count of 0 keeps the key with 0, which
            // GetNumberOfThings reads the same as absent. Only DelWareHouse removes the key.
            dic[decorateID] = count;
            Synchronization(decorateID, count, update);
        }
        else
        {
            ErrorDebug("SqliteMethodImplementation.UpdateWareHouse() Error(key不存在) decorateID = " + decorateID + ", type = " + update);
        }
    }

    private void DelWareHouse(Dictionary<string, int> dic, string decorateID, UM.UpdateShopType delete)
    {
        // Remove returns false for an id not held, in which case nothing is sent and the call is
        // only logged.
        if (dic.Remove(decorateID))
        {
            Synchronization(decorateID, 0, delete);
        }
        else
        {
            ErrorDebug("SqliteMethodImplementation.DelWareHouse() Error(key不存在) decorateID = " + decorateID + ", type = " + delete);
        }
    }

    private static int WareHouseNum(Dictionary<string, int> dic, string decorateID)
    {
        // An id not held reads 0.
        int count;
        dic.TryGetValue(decorateID, out count);
        return count;
    }

    public void AddWareHouse_PetShelf(string decorateID, int count) { AddWareHouse(MyData.sqliteDIC.dic_myDecorateWarehouse_PetShelf, decorateID, count, UM.UpdateShopType.ADDWAREHOUSE_petshelf, UM.UpdateShopType.UPDATEWAREHOUSE_petshelf); }
    public void UpdateWareHouse_PetShelf(string decorateID, int count) { UpdateWareHouse(MyData.sqliteDIC.dic_myDecorateWarehouse_PetShelf, decorateID, count, UM.UpdateShopType.UPDATEWAREHOUSE_petshelf); }

    public void AddWareHouse_AnimalShelf(string decorateID, int count) { AddWareHouse(MyData.sqliteDIC.dic_myDecorateWarehouse_AnimalShelf, decorateID, count, UM.UpdateShopType.ADDWAREHOUSE_animalshelf, UM.UpdateShopType.UPDATEWAREHOUSE_animalshelf); }
    public void UpdateWareHouse_AnimalShelf(string decorateID, int count) { UpdateWareHouse(MyData.sqliteDIC.dic_myDecorateWarehouse_AnimalShelf, decorateID, count, UM.UpdateShopType.UPDATEWAREHOUSE_animalshelf); }
    public void DelWareHouse_AnimalShelf(string decorateID) { DelWareHouse(MyData.sqliteDIC.dic_myDecorateWarehouse_AnimalShelf, decorateID, UM.UpdateShopType.DELETEWAREHOUSE_animalshelf); }
    /// <summary>
    /// Each Get copies the cache into a new dictionary on MyDecorateWarehouseActivity, so later
    /// Add, Update or Del calls are not seen there until Get is called again.
    /// </summary>
    public void GetWareHouse_AnimalShelf() { MyDecorateWarehouseActivity.wareHouseList_AnimalShelf = new Dictionary<string, int>(MyData.sqliteDIC.dic_myDecorateWarehouse_AnimalShelf); }
    public int GetWareHouse_AnimalShelfNum(string decorateID) { return WareHouseNum(MyData.sqliteDIC.dic_myDecorateWarehouse_AnimalShelf, decorateID); }

    public void AddWareHouse_PlantShelf(string decorateID, int count) { AddWareHouse(MyData.sqliteDIC.dic_myDecorateWarehouse_PlantShelf, decorateID, count, UM.UpdateShopType.ADDWAREHOUSE_plantshelf, UM.UpdateShopType.UPDATEWAREHOUSE_plantshelf); }
    public void UpdateWareHouse_PlantShelf(string decorateID, int count) { UpdateWareHouse(MyData.sqliteDIC.dic_myDecorateWarehouse_PlantShelf, decorateID, count, UM.UpdateShopType.UPDATEWAREHOUSE_plantshelf); }
    public void DelWareHouse_PlantShelf(string decorateID) { DelWareHouse(MyData.sqliteDIC.dic_myDecorateWarehouse_PlantShelf, decorateID, UM.UpdateShopType.DELETEWAREHOUSE_plantshelf); }
    public void GetWareHouse_PlantShelf() { MyDecorateWarehouseActivity.wareHouseDic_PlantShelf = new Dictionary<string, int>(MyData.sqliteDIC.dic_myDecorateWarehouse_PlantShelf); }
    public int GetWareHouse_PlantShelfNum(string decorateID) { return WareHouseNum(MyData.sqliteDIC.dic_myDecorateWarehouse_PlantShelf, decorateID); }

    public void AddWareHouse_ToyShelf(string decorateID, int count) { AddWareHouse(MyData.sqliteDIC.dic_myDecorateWarehouse_ToyShelf, decorateID, count, UM.UpdateShopType.ADDWAREHOUSE_toyshelf, UM.UpdateShopType.UPDATEWAREHOUSE_toyshelf); }
    public void UpdateWareHouse_ToyShelf(string decorateID, int count) { UpdateWareHouse(MyData.sqliteDIC.dic_myDecorateWarehouse_ToyShelf, decorateID, count, UM.UpdateShopType.UPDATEWAREHOUSE_toyshelf); }
    public void DelWareHouse_ToyShelf(string decorateID) { DelWareHouse(MyData.sqliteDIC.dic_myDecorateWarehouse_ToyShelf, decorateID, UM.UpdateShopType.DELETEWAREHOUSE_toyshelf); }
    public void GetWareHouse_ToyShelf() { MyDecorateWarehouseActivity.wareHouseDic_ToyShelf = new Dictionary<string, int>(MyData.sqliteDIC.dic_myDecorateWarehouse_ToyShelf); }
    public int GetWareHouse_ToyShelfNum(string decorateID) { return WareHouseNum(MyData.sqliteDIC.dic_myDecorateWarehouse_ToyShelf, decorateID); }

    public void AddWareHouse_MachineShelf(string decorateID, int count) { AddWareHouse(MyData.sqliteDIC.dic_myDecorateWarehouse_MachineShelf, decorateID, count, UM.UpdateShopType.ADDWAREHOUSE_machineshelf, UM.UpdateShopType.UPDATEWAREHOUSE_machineshelf); }
    public void UpdateWareHouse_MachineShelf(string decorateID, int count) { UpdateWareHouse(MyData.sqliteDIC.dic_myDecorateWarehouse_MachineShelf, decorateID, count, UM.UpdateShopType.UPDATEWAREHOUSE_machineshelf); }
    public void DelWareHouse_MachineShelf(string decorateID) { DelWareHouse(MyData.sqliteDIC.dic_myDecorateWarehouse_MachineShelf, decorateID, UM.UpdateShopType.DELETEWAREHOUSE_machineshelf); }
    public void GetWareHouse_MachineShelf() { MyDecorateWarehouseActivity.wareHouseDic_MachineShelf = new Dictionary<string, int>(MyData.sqliteDIC.dic_myDecorateWarehouse_MachineShelf); }
    public int GetWareHouse_MachineShelfNum(string decorateID) { return WareHouseNum(MyData.sqliteDIC.dic_myDecorateWarehouse_MachineShelf, decorateID); }

    //------Shelves taken out of the shop--------------------
    /// <summary>
    /// Removes a creature booth (the caller puts the shelf into the warehouse).
    /// </summary>
    public void DelBioShelf(int id)
    {
        if (MyData.sqliteDIC.dic_myBioShelf.ContainsKey(id))
        {
            // The shelf id is read from the cached row, so the message is built before the row is
            // removed; the cache entry and the MyData.mySellBioDB entry then go together.
            UM.ADDBioShelf data = new UM.ADDBioShelf();
            data.shelfType = UM.ShelfType.DELETEBIOSHELF;
            data.playerID = MyData.player.PlayerID;
            data.shelfID = MyData.sqliteDIC.dic_myBioShelf[id].sellBio_shelfID;
            data.id = id;
            Singleton_CSharp<VelbenoInterfaceimpl>.Instance.UpdateData(data);

            MyData.sqliteDIC.dic_myBioShelf.Remove(id);
            MyData.mySellBioDB.Remove(id);
        }
        else
        {
            ErrorDebug("SqliteMethodImplementation.DelBioShelf() Error(MyData.sqliteDIC.dic_myBioShelf key不存在) id = " + id);
        }
    }

    /// <summary>
    /// Removes a material slot (the caller puts the shelf into the warehouse).
    /// </summary>
    public void DelMaterialShelf(int id)
    {
        if (MyData.sqliteDIC.dic_myMaterialShelf.ContainsKey(id))
        {
            // Same order as DelBioShelf, with the cached row's ShelfName as the shelf id.
            UM.AddMaterialsShelf data = new UM.AddMaterialsShelf();
            data.shelfType = UM.ShelfType.DELETEMATERIALSSHELF;
            data.playerID = MyData.player.PlayerID;
            data.shelfID = MyData.sqliteDIC.dic_myMaterialShelf[id].ShelfName;
            data.id = id;
            Singleton_CSharp<VelbenoInterfaceimpl>.Instance.UpdateData(data);

            MyData.sqliteDIC.dic_myMaterialShelf.Remove(id);
            MyData.mySellMaterialDB.Remove(id);
        }
        else
        {
            ErrorDebug("SqliteMethodImplementation.DelMaterialShelf() Error(MyData.sqliteDIC.dic_myMaterialShelf key不存在) id = " + id);
        }
    }

    //------DB Indent (orders)--------------------
    private static Indent_BioIndent_DataBase CopyBioIndent(Indent_BioIndent_DataBase item)
    {
        // Field-by-field copy into a new object, used both when storing and when returning, so
        // later edits to the caller's object or to a returned row do not reach the cache.
        Indent_BioIndent_DataBase copy = new Indent_BioIndent_DataBase();
        copy.Id = item.Id;
        copy.NpcID = item.NpcID;
        copy.BiologyNumDemand = item.BiologyNumDemand;
        copy.BoneIDDemand = item.BoneIDDemand;
        copy.DrawingIDDemand = item.DrawingIDDemand;
        copy.AttributeDemand = item.AttributeDemand;
        copy.OriginDrawingDemand = item.OriginDrawingDemand;
        copy.ExpNum = item.ExpNum;
        copy.GoldCoefficient = item.GoldCoefficient;
        copy.DiamondNum = item.DiamondNum;
        copy.TimeStamp = item.TimeStamp;
        return copy;
    }

    private static Indent_MatIndent_DataBase CopyMatIndent(Indent_MatIndent_DataBase item)
    {
        Indent_MatIndent_DataBase copy = new Indent_MatIndent_DataBase();
        copy.Id = item.Id;
        copy.NpcID = item.NpcID;
        copy.StrMaterialDemand = item.StrMaterialDemand;
        // The demand map gets a new dictionary so copy and original do not share it; the other
        // fields are assigned directly.
        copy.DicMaterialDemand = new Dictionary<int, int>(item.DicMaterialDemand);
        copy.ExpNum = item.ExpNum;
        copy.GoldNum = item.GoldNum;
        copy.DiamondNum = item.DiamondNum;
        copy.TimeStamp = item.TimeStamp;
        return copy;
    }

    private void InterfaceimplUpdateData(Indent_BioIndent_DataBase item, MD.UpdateBioIndents.BioType type)
    {
        MD.UpdateBioIndents data = new MD.UpdateBioIndents();
        data.playerID = MyData.player.PlayerID;
        data.type = type;
        MD.UserIndentBioIndents temp = new MD.UserIndentBioIndents();
        temp.id = item.Id;
        temp.npcID = item.NpcID;
        temp.biologyNumDemand = item.BiologyNumDemand;
        temp.boneIDDemand = item.BoneIDDemand;
        temp.drawingIDDemand = item.DrawingIDDemand;
        temp.attributeDemand = item.AttributeDemand;
        temp.originDrawingDemand = item.OriginDrawingDemand;
        temp.expNum = item.ExpNum;
        temp.goldCoefficient = item.GoldCoefficient;
        temp.diamondNum = item.DiamondNum;
        // The message keeps seconds in an int, as the other timestamps do.
        temp.timeStamp = (int)item.TimeStamp;
        data.bio = temp;
        Singleton_CSharp<VelbenoInterfaceimpl>.Instance.UpdateData(data);
    }

    private void InterfaceimplUpdateData(Indent_MatIndent_DataBase item, MD.UpdateMatIndents.MatType type)
    {
        MD.UpdateMatIndents data = new MD.UpdateMatIndents();
        data.playerID = MyData.player.PlayerID;
        data.type = type;
        MD.UserIndentMatIndents temp = new MD.UserIndentMatIndents();
        temp.id = item.Id;
        temp.npcID = item.NpcID;
        // Only the string form of the demand is sent; DicMaterialDemand stays in the cache and is
        // not part of the message.
        temp.indentDemand = item.StrMaterialDemand;
        temp.expNumber = item.ExpNum;
        temp.goldNumber = item.GoldNum;
        temp.diamondNumber = item.DiamondNum;
        temp.timeStamp = (int)item.TimeStamp;
        data.mat = temp;
        Singleton_CSharp<VelbenoInterfaceimpl>.Instance.UpdateData(data);
    }

    public void AddMyIndent_BioIndent(Indent_BioIndent_DataBase item)
    {
        // The cache keeps a copy while the message is built from item itself; both hold the same
        // values at this point.
        if (!MyData.sqliteDIC.dic_myIndent_BioIndent.ContainsKey(item.Id))
        {
            MyData.sqliteDIC.dic_myIndent_BioIndent.Add(item.Id, CopyBioIndent(item));
            InterfaceimplUpdateData(item, MD.UpdateBioIndents.BioType.ADD);
        }
        else
        {
            ErrorDebug("SqliteMethodImplementation.AddMyIndent_BioIndent() Error(MyData.sqliteDIC.dic_myIndent_BioIndent key存在) id = " + item.Id);
        }
    }

    /// <summary>Whether the order slot id exists.</summary>
    public bool GetMyIndent_BioIndent(int id)
    {
        // Only reports presence; no row is returned.
        return MyData.sqliteDIC.dic_myIndent_BioIndent.ContainsKey(id);
    }

    /// <summary>
    /// Copies in ascending id order: callers index the list by slot id - 1.
    /// </summary>
    public List<Indent_BioIndent_DataBase> GetMyIndent_BioIndent_All()
    {
        // Example: slots {1, 2, 3} give list[0] = slot 1 and list[2] = slot 3. The id - 1 indexing
        // holds only while ids run 1..n without gaps: with slots {1, 3}, list[1] is slot 3.
        List<int> ids = new List<int>(MyData.sqliteDIC.dic_myIndent_BioIndent.Keys);
        ids.Sort();
        List<Indent_BioIndent_DataBase> list = new List<Indent_BioIndent_DataBase>();
        foreach (int id in ids)
        {
            list.Add(CopyBioIndent(MyData.sqliteDIC.dic_myIndent_BioIndent[id]));
        }
        return list;
    }

    /// <summary>
    /// Replaces the order held in slot item.Id.
    /// </summary>
    public void UpdateMyIndent_BioIndentTask(Indent_BioIndent_DataBase item)
    {
        if (MyData.sqliteDIC.dic_myIndent_BioIndent.ContainsKey(item.Id))
        {
            // The whole row is replaced by a copy of item and sent as UPDATE_2; an Id not held is
            // logged and nothing is sent.
            MyData.sqliteDIC.dic_myIndent_BioIndent[item.Id] = CopyBioIndent(item);
            InterfaceimplUpdateData(item, MD.UpdateBioIndents.BioType.UPDATE_2);
        }
        else
        {
            ErrorDebug("SqliteMethodImplementation.UpdateMyIndent_BioIndentTask() Error(MyData.sqliteDIC.dic_myIndent_BioIndent key不存在) id = " + item.Id);
        }
    }

    public void AddMyIndent_MatIndent(Indent_MatIndent_DataBase item)
    {
        // Mirrors AddMyIndent_BioIndent: the cache gets a copy and the message is built from item.
        if (!MyData.sqliteDIC.dic_myIndent_MatIndent.ContainsKey(item.Id))
        {
            MyData.sqliteDIC.dic_myIndent_MatIndent.Add(item.Id, CopyMatIndent(item));
            InterfaceimplUpdateData(item, MD.UpdateMatIndents.MatType.ADD);
        }
        else
        {
            ErrorDebug("SqliteMethodImplementation.AddMyIndent_MatIndent() Error(MyData.sqliteDIC.dic_myIndent_MatIndent key存在) id = " + item.Id);
        }
    }

    public bool GetMyIndent_MatIndent(int id)
    {
        return MyData.sqliteDIC.dic_myIndent_MatIndent.ContainsKey(id);
    }

    public List<Indent_MatIndent_DataBase> GetMyIndent_MatIndent_All()
    {
        // Sorted like GetMyIndent_BioIndent_All, so the same slot id - 1 indexing applies.
        List<int> ids = new List<int>(MyData.sqliteDIC.dic_myIndent_MatIndent.Keys);
        ids.Sort();
        List<Indent_MatIndent_DataBase> list = new List<Indent_MatIndent_DataBase>();
        foreach (int id in ids)
        {
            list.Add(CopyMatIndent(MyData.sqliteDIC.dic_myIndent_MatIndent[id]));
        }
        return list;
    }

    public void UpdateMyIndent_MatIndentTaskID(Indent_MatIndent_DataBase item)
    {
        if (MyData.sqliteDIC.dic_myIndent_MatIndent.ContainsKey(item.Id))
        {
            // Replaces the whole row with a copy and sends UPDATE_2, as the creature-order update
            // does.
            MyData.sqliteDIC.dic_myIndent_MatIndent[item.Id] = CopyMatIndent(item);
            InterfaceimplUpdateData(item, MD.UpdateMatIndents.MatType.UPDATE_2);
        }
        else
        {
            ErrorDebug("SqliteMethodImplementation.UpdateMyIndent_MatIndentTaskID() Error(MyData.sqliteDIC.dic_myIndent_MatIndent key不存在) id = " + item.Id);
        }
    }

    //------DB BiologyWork2018--------------------
    /// <summary>
    /// The whole area record goes out; reward slots 2..5 are reward1..4 of the message.
    /// </summary>
    private void InterfaceimplUpdateData(BiologyWorkDataBase item, MD.UpdateBiologyWork2018s.WorkType type)
    {
        // DicBioItemBioID must hold keys 0..3 and DicRewardNumber keys 2..5, or the indexers throw
        // KeyNotFoundException before anything is sent. Reward slots 0 and 1 travel as
        // rewardGoldNumber and rewardExpNumber instead.
        MD.UpdateBiologyWork2018s data = new MD.UpdateBiologyWork2018s();
        data.playerID = MyData.player.PlayerID;
        data.type = type;
        MD.UserBiologyWork2018s temp = new MD.UserBiologyWork2018s();
        temp.smallAreaID = item.SmallAreaID;
        // Both states go out by enum name, not by number.
        temp.openState = item.OpenState.ToString();
        temp.workState = item.WorkState.ToString();
        temp.level = item.Level;
        temp.completionNumber_Level = item.CompletionNumber_Level;
        // The long start time is cut to int, as in the indent messages.
        temp.startWorkTimeStamp = (int)item.StartWorkTimeStamp;
        temp.bioItemBioID_1 = item.DicBioItemBioID[0];
        temp.bioItemBioID_2 = item.DicBioItemBioID[1];
        temp.bioItemBioID_3 = item.DicBioItemBioID[2];
        temp.bioItemBioID_4 = item.DicBioItemBioID[3];
        temp.attributeD_Value = item.AttributeD_Value;
        temp.rareProIncrement = item.RareProIncrement;
        temp.rewardGoldNumber = item.RewardGoldNumber;
        temp.rewardExpNumber = item.RewardExpNumber;
        temp.reward1Number = item.DicRewardNumber[2];
        temp.reward2Number = item.DicRewardNumber[3];
        temp.reward3Number = item.DicRewardNumber[4];
        temp.reward4Number = item.DicRewardNumber[5];
        temp.additional = item.Additional;
        data.work = temp;
        Singleton_CSharp<VelbenoInterfaceimpl>.Instance.UpdateData(data);
    }

    /// <summary>
    /// Sets the work state, level and completions of the level (work finished, or first open).
    /// </summary>
    public void UpdateOneBioWork2018SmallArea_One(int smallAreaID, BiologyWorkState workState, int level, int completionNumber_Level)
    {
        if (MyData.sqliteDIC.dic_myBiologyWork2018.ContainsKey(smallAreaID))
        {
            // Only these three fields change; creatures, rewards and start time keep their values,
            // yet the whole record is sent with UPDATE_4.
            BiologyWorkDataBase item = MyData.sqliteDIC.dic_myBiologyWork2018[smallAreaID];
            item.WorkState = workState;
            item.Level = level;
            item.CompletionNumber_Level = completionNumber_Level;
            InterfaceimplUpdateData(item, MD.UpdateBiologyWork2018s.WorkType.UPDATE_4);
        }
        else
        {
            ErrorDebug("SqliteMethodImplementation.UpdateOneBioWork2018SmallArea_One() Error(MyData.sqliteDIC.dic_myBiologyWork2018 key不存在) smallAreaID = " + smallAreaID);
        }
    }

    /// <summary>
    /// Starts a work: start time, the four creatures ("0" = empty slot), the score, the rare
    /// bonus, the six rewards (0 gold, 1 exp, 2..5 items) and the result bonus.
    /// </summary>
    public void UpdateOneBioWork2018SmallArea_One(int smallAreaID, BiologyWorkState workState, long startWorkTimeStamp,
        string bioID_1, string bioID_2, string bioID_3, string bioID_4, int attributeD_Value, int rareProIncrement,
        int reward_0, int reward_1, int reward_2, int reward_3, int reward_4, int reward_5, int additional)
    {
        if (MyData.sqliteDIC.dic_myBiologyWork2018.ContainsKey(smallAreaID))
        {
            BiologyWorkDataBase item = MyData.sqliteDIC.dic_myBiologyWork2018[smallAreaID];
            item.WorkState = workState;
            item.StartWorkTimeStamp = startWorkTimeStamp;
            item.DicBioItemBioID[0] = bioID_1;
            item.DicBioItemBioID[1] = bioID_2;
            item.DicBioItemBioID[2] = bioID_3;
            item.DicBioItemBioID[3] = bioID_4;
            // The home-creature map is rebuilt from the four slots on each start, skipping null
            // and "0". The same id in two slots would make Add throw after the slots above are
            // already written but before anything is sent.
            item.DicMyBiologyHomeBio.Clear();
            foreach (string biologyHomeID in item.DicBioItemBioID.Values)
            {
                if (biologyHomeID != null && !biologyHomeID.Equals("0"))
                {
                    item.DicMyBiologyHomeBio.Add(biologyHomeID, GetOneMyBiologyHomeBio(biologyHomeID));
                }
            }
            item.AttributeD_Value = attributeD_Value;
            item.RareProIncrement = rareProIncrement;
            // Gold and exp are each stored twice, in their own field and in DicRewardNumber[0] and
            // [1], so both places read the same after this call.
            item.RewardGoldNumber = reward_0;
            item.RewardExpNumber = reward_1;
            item.DicRewardNumber[0] = reward_0;
            item.DicRewardNumber[1] = reward_1;
            item.DicRewardNumber[2] = reward_2;
            item.DicRewardNumber[3] = reward_3;
            item.DicRewardNumber[4] = reward_4;
            item.DicRewardNumber[5] = reward_5;
            item.Additional = additional;
            InterfaceimplUpdateData(item, MD.UpdateBiologyWork2018s.WorkType.UPDATE_5);
        }
        else
        {
            ErrorDebug("SqliteMethodImplementation.UpdateOneBioWork2018SmallArea_One() Error(MyData.sqliteDIC.dic_myBiologyWork2018 key不存在) smallAreaID = " + smallAreaID);
        }
    }

    /// <summary>
    /// Finish-now with gems: the start time goes back to 0, so the work counts as long over.
    /// </summary>
    public void UpdateBioWork2018SmallAreaStartTime_One(int smallAreaID)
    {
        if (MyData.sqliteDIC.dic_myBiologyWork2018.ContainsKey(smallAreaID))
        {
            // Only the start time changes; the whole record is sent with UPDATE_6.
            MyData.sqliteDIC.dic_myBiologyWork2018[smallAreaID].StartWorkTimeStamp = 0;
            InterfaceimplUpdateData(MyData.sqliteDIC.dic_myBiologyWork2018[smallAreaID], MD.UpdateBiologyWork2018s.WorkType.UPDATE_6);
        }
        else
        {
            ErrorDebug("SqliteMethodImplementation.UpdateBioWork2018SmallAreaStartTime_One() Error(MyData.sqliteDIC.dic_myBiologyWork2018 key不存在) smallAreaID = " + smallAreaID);
        }
    }
}
