/*
 * Keeps the player's in-memory game state in step with the server and a local SQLite store. This
 * covers decoration purchase tables, player attributes, owned drawings, the biology manual,
 * single-value assets, materials, material storage and shop shelves. Init methods read whole
 * tables into dictionaries under MyData.sqliteDIC. Most mutators then change those dictionaries,
 * mirror the change into the MyData working dictionaries, and send a proto message through the
 * VelbenoInterfaceimpl singleton. Shelf methods instead read and write the myShelf table directly
 * through sqlStr, SelectAllData, SelectSingleData and RunSql, quoting text through EscapeSqlText.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public partial class SqliteMethodImplementation {

    /// <summary>
    /// Shop_ornament_system_copyInit
    /// 初始化数据到本地内存dic，用于记录当前未手动重置前的饰品装饰购买情况,对系统饰品的购买情况（包括装饰状态）
    /// </summary>
    public void Shop_ornament_system_copyInit() {
        // A fresh dictionary is created on every call, so calling this again drops earlier cached
        // rows rather than merging into them.
        MyData.sqliteDIC.dic_shop_ornament_system_copy = new Dictionary<int, MySystemOrnamentDB>();
        sqlStr = "select * from shop_ornament_system_copy";
        // Columns are read by position (id, decorateID, decoratePoint, direction), so this depends
        // on the table's column order rather than column names.
        List<ArrayList> arr = SelectAllData(sqlStr);
        for (int i = 0; i < arr.Count; i++) {
            int id = System.Convert.ToInt32(arr[i][0]);
            string decorateID = arr[i][1].ToString();
            int decoratePoint = System.Convert.ToInt32(arr[i][2]);
            int direction = System.Convert.ToInt32(arr[i][3]);
            MySystemOrnamentDB item = new MySystemOrnamentDB();
            item.id = id;
            item.decorateID = decorateID;
            item.decoratePoint = decoratePoint;
            item.direction = direction;
            // Dictionary.Add throws ArgumentException if two rows share an id, so the table's id
            // column must be unique.
            MyData.sqliteDIC.dic_shop_ornament_system_copy.Add(item.id, item);
        }
    }
    /// <summary>
    /// Shop_wallDecorationInit
    /// 初始化数据到本地内存dic，用于记录墙饰装饰购买情况
    /// </summary>
    public void Shop_wallDecorationInit() {
        // The wall decoration rows have only three used columns (id, decorateID, decoratePoint);
        // the cache is rebuilt from scratch on each call.
        MyData.sqliteDIC.dic_shop_wallDecoration = new Dictionary<int, MyShoppingWallDecorationDB>();
        sqlStr = "select * from shop_wallDecoration";
        List<ArrayList> arr = SelectAllData(sqlStr);
        for (int i = 0; i < arr.Count; i++) {
            int id = System.Convert.ToInt32(arr[i][0]);
            string decorateID = arr[i][1].ToString();
            int decoratePoint = System.Convert.ToInt32(arr[i][2]);

            MyShoppingWallDecorationDB item = new MyShoppingWallDecorationDB();
            item.id = id;
            item.decorateID = decorateID;
            item.decoratePoint = decoratePoint;
            // Keyed by id; a repeated id in the table makes Add throw and stops loading partway.
            MyData.sqliteDIC.dic_shop_wallDecoration.Add(item.id, item);
        }
    }
    /// <summary>
    /// Shop_wallDecoration_copyInit
    /// 初始化数据到本地内存dic，用于记录当前未手动重置前的墙饰装饰购买情况
    /// </summary>
    public void Shop_wallDecoration_copyInit() {
        // Same layout as shop_wallDecoration, loaded into a separate dictionary so the two tables
        // can be compared or restored independently.
        MyData.sqliteDIC.dic_shop_wallDecoration_copy = new Dictionary<int, MyShoppingWallDecorationDB>();
        sqlStr = "select * from shop_wallDecoration_copy";
        List<ArrayList> arr = SelectAllData(sqlStr);
        for (int i = 0; i < arr.Count; i++) {
            int id = System.Convert.ToInt32(arr[i][0]);
            string decorateID = arr[i][1].ToString();
            int decoratePoint = System.Convert.ToInt32(arr[i][2]);
            MyShoppingWallDecorationDB item = new MyShoppingWallDecorationDB();
            item.id = id;
            item.decorateID = decorateID;
            item.decoratePoint = decoratePoint;
            MyData.sqliteDIC.dic_shop_wallDecoration_copy.Add(item.id, item);
        }
    }
    /// <summary>
    /// Shop_WallPaperInit
    /// 初始化数据到本地内存dic，用于记录墙纸装饰购买情况
    /// </summary>
    public void Shop_WallPaperInit() {
        // Rebuilds the wallpaper cache from shop_WallPaper by column position: id, decorateID,
        // decoratePoint.
        MyData.sqliteDIC.dic_shop_WallPaper = new Dictionary<int, MyShoppingWallpaperDB>();
        sqlStr = "select * from shop_WallPaper";
        List<ArrayList> arr = SelectAllData(sqlStr);
        for (int i = 0; i < arr.Count; i++) {
            int id = System.Convert.ToInt32(arr[i][0]);
            string decorateID = arr[i][1].ToString();
            int decoratePoint = System.Convert.ToInt32(arr[i][2]);

            MyShoppingWallpaperDB item = new MyShoppingWallpaperDB();
            item.id = id;
            item.decorateID = decorateID;
            item.decoratePoint = decoratePoint;
            MyData.sqliteDIC.dic_shop_WallPaper.Add(item.id, item);
        }
    }
    /// <summary>
    /// Shop_WallPaper_copyInit
    /// 初始化数据到本地内存dic，用于记录当前未手动重置前的墙纸装饰购买情况
    /// </summary>
    public void Shop_WallPaper_copyInit() {
        // Wallpaper copy table, same three-column layout as shop_WallPaper, kept in its own
        // dictionary.
        MyData.sqliteDIC.dic_shop_WallPaper_copy = new Dictionary<int, MyShoppingWallpaperDB>();
        sqlStr = "select * from shop_WallPaper_copy";
        List<ArrayList> arr = SelectAllData(sqlStr);
        for (int i = 0; i < arr.Count; i++) {
            int id = System.Convert.ToInt32(arr[i][0]);
            string decorateID = arr[i][1].ToString();
            int decoratePoint = System.Convert.ToInt32(arr[i][2]);
            MyShoppingWallpaperDB item = new MyShoppingWallpaperDB();
            item.id = id;
            item.decorateID = decorateID;
            item.decoratePoint = decoratePoint;
            MyData.sqliteDIC.dic_shop_WallPaper_copy.Add(item.id, item);
        }
    }

    /// <summary>
    /// TreePositionInit
    /// 初始化数据到本地内存dic，用于记录树位置装饰购买情况
    /// </summary>
    public void TreePositionInit() {
        // Tree positions are stored as a plain id-to-int map; the second column is read as the
        // isBuy value.
        MyData.sqliteDIC.dic_treePosition = new Dictionary<int, int>();
        sqlStr = "select * from treePosition";
        List<ArrayList> arr = SelectAllData(sqlStr);
        for (int i = 0; i < arr.Count; i++) {
            int id = System.Convert.ToInt32(arr[i][0]);
            int isBuy = System.Convert.ToInt32(arr[i][1]);
            // Duplicate ids in the table make Add throw.
            MyData.sqliteDIC.dic_treePosition.Add(id, isBuy);
        }
    }
    /// <summary>
    /// TreePosition_copyInit
    /// 初始化数据到本地内存dic，用于记录当前未手动重置前的树装饰购买情况
    /// </summary>
    public void TreePosition_copyInit() {
        // Mirror of TreePositionInit for the treePosition_copy table, with the same id and isBuy
        // columns.
        MyData.sqliteDIC.dic_treePosition_copy = new Dictionary<int, int>();
        sqlStr = "select * from treePosition_copy";
        List<ArrayList> arr = SelectAllData(sqlStr);
        for (int i = 0; i < arr.Count; i++) {
            int id = System.Convert.ToInt32(arr[i][0]);
            int isBuy = System.Convert.ToInt32(arr[i][1]);
            MyData.sqliteDIC.dic_treePosition_copy.Add(id, isBuy);
        }
    }
    /// <summary>
    /// Get玩家属性
    /// </summary>
    public MyPlayer GetMyPlayerAttribute() {
        // Returns a new MyPlayer filled field by field from the cached myPlayer, so reassigning a
        // field on the result does not change the cache.
        MyPlayer item = new MyPlayer();
        item.PlayerID = MyData.sqliteDIC.myPlayer.PlayerID;
        item.PlayerInvitationCode = MyData.sqliteDIC.myPlayer.PlayerInvitationCode;
        item.UserName = MyData.sqliteDIC.myPlayer.UserName;
        item.Password = MyData.sqliteDIC.myPlayer.Password;
        item.PlayerPhone = MyData.sqliteDIC.myPlayer.PlayerPhone;
        item.PlayerQQ = MyData.sqliteDIC.myPlayer.PlayerQQ;
        item.PlayerWeiChart = MyData.sqliteDIC.myPlayer.PlayerWeiChart;
        item.NickName = MyData.sqliteDIC.myPlayer.NickName;
        item.Grade = MyData.sqliteDIC.myPlayer.Grade;
        item.Gold = MyData.sqliteDIC.myPlayer.Gold;
        item.Diamond = MyData.sqliteDIC.myPlayer.Diamond;
        item.Experience = MyData.sqliteDIC.myPlayer.Experience;
        item.Popularity = MyData.sqliteDIC.myPlayer.Popularity;
        item.Friendship = MyData.sqliteDIC.myPlayer.Friendship;
        item.PlayerPic = MyData.sqliteDIC.myPlayer.PlayerPic;
        item.Signature = MyData.sqliteDIC.myPlayer.Signature;
        item.Like = MyData.sqliteDIC.myPlayer.Like;
        item.Sex = MyData.sqliteDIC.myPlayer.Sex;
        return item;
    }

    /// <summary>
    /// MyUpdatePlayerAttribute
    /// 玩家属性更新
    /// </summary>
    public void MyUpdatePlayerAttribute(Dictionary<string, object> dic) {
        // The server message is filled from MyData.player, not from dic, so callers must update
        // MyData.player before calling for the new values to reach the server. loveNum is always
        // sent as 0.
        proto.RequestUser.UpdateUserMsg item = new proto.RequestUser.UpdateUserMsg();
        item.accountid = MyData.player.PlayerID;
        item.grade = MyData.player.Grade;
        item.gold = MyData.player.Gold;
        item.diamond = MyData.player.Diamond;
        item.experience = MyData.player.Experience;
        item.popularity = MyData.player.Popularity;
        item.friendship = MyData.player.Friendship;
        item.signature = MyData.player.Signature;
        item.loveNum = 0;
        item.like = MyData.player.Like;
        item.sex = MyData.player.Sex;
        item.playerPic = MyData.player.PlayerPic;
        Singleton_CSharp<VelbenoInterfaceimpl>.Instance.UpdateData(item);

        // Builds an UPDATE statement from dic. For example, {"gold": 5, "nickName": "a'b"} becomes
        // "update myPlayer set gold=5,nickName='a''b',". The trailing character is then cut off.
        int itemNumber = 0;
        string itemStr = null;
        sqlStr = "update myPlayer set ";
        foreach (KeyValuePair<string, object> pair in dic) {
            // playerTable gives each column's type name. Columns marked "int" are written unquoted
            // after Convert.ToInt32, and every other column is quoted and escaped.
            if (Draribex.Data.GetInstance().playerTable[pair.Key].Equals("int")) {
                itemNumber = System.Convert.ToInt32(pair.Value);
                sqlStr = sqlStr + pair.Key + "=" + itemNumber + ",";
            } else {
                itemStr = pair.Value.ToString();
                sqlStr = sqlStr + pair.Key + "='" + EscapeSqlText(itemStr) + "',";
            }
            // Each key is also applied to the cached MyData.sqliteDIC.myPlayer so the cache
            // matches the statement being built.
            UpdateSqliteDICmyPlayer(pair.Key, pair.Value);
        }
        // Drops the last character: the trailing comma when dic has entries, or the trailing space
        // of "update myPlayer set " when dic is empty.
        sqlStr = sqlStr.Substring(0, sqlStr.Length - 1);
    }
    /// <summary>
    /// 对MyData.sqliteDIC.myPlayer的同步赋值
    /// </summary>
    private void UpdateSqliteDICmyPlayer(string key, object value) {
        // Keys are the camelCase column names used in MyUpdatePlayerAttribute. Text fields take
        // value.ToString() and numeric fields take Convert.ToInt32; sex is stored as text.
        // Unrecognised keys fall to default and change nothing.
        switch (key) {
            case "playerID":
                MyData.sqliteDIC.myPlayer.PlayerID = value.ToString();
                break;
            case "playerInvitationCode":
                MyData.sqliteDIC.myPlayer.PlayerInvitationCode = value.ToString();
                break;
            case "userName":
                MyData.sqliteDIC.myPlayer.UserName = value.ToString();
                break;
            case "passWord":
                MyData.sqliteDIC.myPlayer.Password = value.ToString();
                break;
            case "playerPhone":
                MyData.sqliteDIC.myPlayer.PlayerPhone = value.ToString();
                break;
            case "playerQQ":
                MyData.sqliteDIC.myPlayer.PlayerQQ = value.ToString();
                break;
            case "playerWeiChart":
                MyData.sqliteDIC.myPlayer.PlayerWeiChart = value.ToString();
                break;
            case "nickName":
                MyData.sqliteDIC.myPlayer.NickName = value.ToString();
                break;
            case "grade":
                MyData.sqliteDIC.myPlayer.Grade = System.Convert.ToInt32(value);
                break;
            case "gold":
                MyData.sqliteDIC.myPlayer.Gold = System.Convert.ToInt32(value);
                break;
            case "diamond":
                MyData.sqliteDIC.myPlayer.Diamond = System.Convert.ToInt32(value);
                break;
            case "experience":
                MyData.sqliteDIC.myPlayer.Experience = System.Convert.ToInt32(value);
                break;
            case "popularity":
                MyData.sqliteDIC.myPlayer.Popularity = System.Convert.ToInt32(value);
                break;
            case "friendship":
                MyData.sqliteDIC.myPlayer.Friendship = System.Convert.ToInt32(value);
                break;
            case "playerPic":
                MyData.sqliteDIC.myPlayer.PlayerPic = value.ToString();
                break;
            case "signature":
                MyData.sqliteDIC.myPlayer.Signature = value.ToString();
                break;
            case "like":
                MyData.sqliteDIC.myPlayer.Like = System.Convert.ToInt32(value);
                break;
            case "sex":
                MyData.sqliteDIC.myPlayer.Sex = value.ToString();
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// GetAllMyDrawing
    /// 得到所有已有图纸
    /// </summary>
    public List<MyDrawing> GetAllMyDrawing() {
        // Builds one MyDrawing per owned drawing by taking the static definition from
        // MyDictionary.dicDraw and overlaying the owned timestamp and show flag. dicDraw must
        // contain every owned DrawingID, or its indexer fails.
        List<MyDrawing> arr = new List<MyDrawing>();
        foreach (MyDrawingDB item in MyData.sqliteDIC.dic_myDrawing.Values) {
            MyDrawing myDrawing = new MyDrawing();
            myDrawing.DrawingID = item.DrawingID;
            // The object created above is replaced by the dicDraw entry, so only DrawingID is used
            // to look it up.
            myDrawing = MyDictionary.dicDraw[myDrawing.DrawingID];
            myDrawing.DrawingStemp = item.TimeStemp;
            myDrawing.IsShow = item.IsShow;
            arr.Add(myDrawing);
        }
        return arr;
    }
    /// <summary>
    /// GetMyAllDrawingToDiction
    /// 得到所有已有图纸，按ID和名称放入MyData的字典
    /// </summary>
    public void GetMyAllDrawingToDiction() {
        // Rebuilds the two lookup indexes (by id and by drawing name) from the cached drawings.
        // Each entry is a new MyDrawingDB copy, so later edits to the cache entries do not reach
        // these indexes.
        MyData.myHaveDrawingWithIageId = new Dictionary<int, MyDrawingDB>();
        MyData.myHaveDrawingWithIageName = new Dictionary<string, MyDrawingDB>();
        foreach (MyDrawingDB item in MyData.sqliteDIC.dic_myDrawing.Values) {
            MyDrawingDB myDrawing = new MyDrawingDB();
            myDrawing.DrawingID = item.DrawingID;
            myDrawing.TimeStemp = item.TimeStemp;
            myDrawing.IsShow = item.IsShow;
            myDrawing.DrawingName = item.DrawingName;
            MyData.myHaveDrawingWithIageId.Add(myDrawing.DrawingID, myDrawing);
            // Add throws on a repeated name, so two owned drawings must not share a DrawingName.
            MyData.myHaveDrawingWithIageName.Add(myDrawing.DrawingName, myDrawing);
        }
    }
    /// <summary>
    /// GetOneMyDrawing
    /// 得到一个图纸
    /// </summary>
    /// <param name="drawingID">图纸ID</param>
    public MyDrawing GetOneMyDrawing(int drawingID) {
        // Returns null when the drawing is not owned. Otherwise it returns the dicDraw definition
        // with the owned timestamp and show flag applied, as in GetAllMyDrawing.
        if (MyData.sqliteDIC.dic_myDrawing.ContainsKey(drawingID)) {
            MyDrawingDB item = MyData.sqliteDIC.dic_myDrawing[drawingID];
            MyDrawing myDrawing = new MyDrawing();
            myDrawing.DrawingID = item.DrawingID;
            myDrawing = MyDictionary.dicDraw[item.DrawingID];
            myDrawing.DrawingStemp = item.TimeStemp;
            myDrawing.IsShow = item.IsShow;
            return myDrawing;
        }
        return null;
    }
    /// <summary>
    /// AddOneMyDrawing
    /// ID添加
    /// </summary>
    public void AddOneMyDrawing(int drawingID, long timeStemp, int isShow) {
        // The name stored for the drawing comes from the definition's DrawingPic, so the name
        // index is keyed by picture name.
        string drawingName = MyDictionary.dicDraw[drawingID].DrawingPic;
        MyDrawingDB myDrawing = new MyDrawingDB();
        myDrawing.DrawingID = drawingID;
        myDrawing.TimeStemp = timeStemp;
        // The stored and sent show flag is always 1, whatever isShow is passed in.
        myDrawing.IsShow = 1;
        myDrawing.DrawingName = drawingName;
        // Only a drawing not yet in the cache is reported to the server. An existing one is
        // overwritten locally and logged as an error without any server message.
        if (!MyData.sqliteDIC.dic_myDrawing.ContainsKey(drawingID)) {
            proto.UserDrawing.AddMyDrawing myAdd = new proto.UserDrawing.AddMyDrawing();
            myAdd.drawingID = drawingID;
            myAdd.isShow = 1;
            myAdd.drawingName = drawingName;
            myAdd.playerID = MyData.player.PlayerID;
            Singleton_CSharp<VelbenoInterfaceimpl>.Instance.UpdateData(myAdd);
            MyData.sqliteDIC.dic_myDrawing.Add(myDrawing.DrawingID, myDrawing);
        } else {
            MyData.sqliteDIC.dic_myDrawing[myDrawing.DrawingID] = myDrawing;
            ErrorDebug("SqliteMethodImplementation.AddOneMyDrawing() Error(MyData.sqliteDIC.dic_myDrawing key存在) drawingID = " + drawingID);
        }
        
        // Both lookup indexes are upserted so they stay in step with dic_myDrawing. They must
        // already exist, so GetMyAllDrawingToDiction has to have run first.
        if (!MyData.myHaveDrawingWithIageId.ContainsKey(myDrawing.DrawingID)) {
            MyData.myHaveDrawingWithIageId.Add(myDrawing.DrawingID, myDrawing);
        } else {
            MyData.myHaveDrawingWithIageId[myDrawing.DrawingID] = myDrawing;
        }
        
        if (!MyData.myHaveDrawingWithIageName.ContainsKey(myDrawing.DrawingName)) {
            MyData.myHaveDrawingWithIageName.Add(myDrawing.DrawingName, myDrawing);
        } else {
            MyData.myHaveDrawingWithIageName[myDrawing.DrawingName] = myDrawing;
        }
    }
    /// <summary>
    /// GetDrawingID
    /// 根据ImageName获得ImageID
    /// </summary>
    public int GetDrawingID(string drawingName) {
        // Linear scan by name that returns the first match's DrawingID, or 0 when no owned drawing
        // has that name.
        int value = 0;
        foreach (MyDrawingDB item in MyData.sqliteDIC.dic_myDrawing.Values) {
            if (item.DrawingName.Equals(drawingName)) {
                value = item.DrawingID;
                break;
            }
        }
        return value;
    }

    /// <summary>
    /// UpdateDrawingNotShow
    /// 更新为不可显示
    /// </summary>
    public void UpdateDrawingNotShow(int drawingID) {
        // The statement is only built and logged here; the actual change goes through the server
        // message and the three dictionaries below.
        sqlStr = "update myDrawing set isShow = 0 where drawingID=" + drawingID + "";
        Debug.Log(sqlStr);
        if (MyData.sqliteDIC.dic_myDrawing.ContainsKey(drawingID)) {
            proto.UserDrawing.UpdateMyDrawingShow myShow = new proto.UserDrawing.UpdateMyDrawingShow();
            myShow.drawingID = drawingID;
            myShow.isShow = 0;
            myShow.playerID = MyData.player.PlayerID;
            Singleton_CSharp<VelbenoInterfaceimpl>.Instance.UpdateData(myShow);
            // The flag is cleared in dic_myDrawing and in both lookup indexes. The id must be
            // present in myHaveDrawingWithIageId and its name in myHaveDrawingWithIageName, or
            // those indexers throw.
            MyData.sqliteDIC.dic_myDrawing[drawingID].IsShow = 0;
            MyData.myHaveDrawingWithIageId[drawingID].IsShow = 0;
            MyData.myHaveDrawingWithIageName[MyData.sqliteDIC.dic_myDrawing[drawingID].DrawingName].IsShow = 0;
        } else {
            ErrorDebug("SqliteMethodImplementation.UpdateDrawingNotShow() Error(MyData.sqliteDIC.dic_myDrawing key存在) drawingID = " + drawingID);
        }
        
    }

    /// <summary>
    /// UpdateDrawingID
    /// 修改图纸ID
    /// </summary>
    public void UpdateDrawingID(int drawingID, string drawingName) {
        // The server is told about the change before the local lookup, so the message is sent even
        // if no local drawing has this name.
        proto.UserDrawing.UpdateMyDrawingID myID = new proto.UserDrawing.UpdateMyDrawingID();
        myID.playerID = MyData.player.PlayerID;
        myID.drawingID = drawingID;
        myID.drawingName = drawingName;
        Singleton_CSharp<VelbenoInterfaceimpl>.Instance.UpdateData(myID);
        MyDrawingDB myDrawing = new MyDrawingDB();
        int _drawingID = 0;
        // Finds the owned drawing by name and copies its fields. _drawingID records its current
        // key, and 0 means not found.
        foreach(int key in MyData.sqliteDIC.dic_myDrawing.Keys) {
            if (MyData.sqliteDIC.dic_myDrawing[key].DrawingName.Equals(drawingName)) {
                myDrawing.DrawingID = MyData.sqliteDIC.dic_myDrawing[key].DrawingID;
                _drawingID = key;
                myDrawing.TimeStemp = MyData.sqliteDIC.dic_myDrawing[key].TimeStemp;
                myDrawing.IsShow = MyData.sqliteDIC.dic_myDrawing[key].IsShow;
                myDrawing.DrawingName = MyData.sqliteDIC.dic_myDrawing[key].DrawingName;
                break;
            }
        }
        // Because 0 is used as the not-found marker, a drawing stored under key 0 is treated as
        // missing.
        if (_drawingID != 0) {
            myDrawing.DrawingID = drawingID;
            // Re-keys the drawing: the old key is removed, the entry is re-added under the new id,
            // and both lookup indexes are rebuilt. Add throws if the new id is already used by
            // another drawing.
            MyData.sqliteDIC.dic_myDrawing.Remove(_drawingID);
            MyData.sqliteDIC.dic_myDrawing.Add(drawingID, myDrawing);
            GetMyAllDrawingToDiction();
        } else {
            ErrorDebug("SqliteMethodImplementation.UpdateDrawingNotShow() Error(qliteDIC.dic_myDrawing[key].DrawingName DrawingName存在) drawingName = " + drawingName);
        }
    }

    /// <summary>
    /// 添加一个生物
    /// 添加一个生物手册数据
    /// </summary>
    /// <param name="manualName">manual name</param>
    /// <param name="skeletonID">骨架ID</param>
    /// <param name="partsID">图片ID</param>
    /// <param name="timeStamp">时间戳</param>
    public void AddDrawingManual(string manualName, int skeletonID, string partsID, long timeStamp) {
        // Manual entries are keyed by name. A new one is added locally first and then sent as an
        // ADD; a repeated name is only logged.
        if (!MyData.sqliteDIC.dic_biologyManual.ContainsKey(manualName)) {
            MyManual myManual = new MyManual();
            myManual.ManualName = manualName;
            myManual.BoneID = skeletonID;
            myManual.PartsID = partsID;
            myManual.TimeStamp = timeStamp;
            MyData.sqliteDIC.dic_biologyManual.Add(myManual.ManualName, myManual);
            InterfaceimplUpdateData(MyData.sqliteDIC.dic_biologyManual[manualName], proto.UserMoreData.UpdateBiologyManuals.Type.ADD);
        } else {
            ErrorDebug("SqliteMethodImplementation.AddDrawingManual() Error(MyData.sqliteDIC.dic_biologyManual key存在) manualName = " + manualName);
        }
    }
    /// <summary>
    /// 得到当前生物手册字典数值
    /// </summary>
    public int GetCountManual() {
        // Counts entries in the cached manual dictionary; no database or server call is made.
        return MyData.sqliteDIC.dic_biologyManual.Count;
    }
    /// <summary>
    /// 得到生物手册里的一个生物
    /// </summary>
    /// <param name="manualName">手册生物名称</param>
    public MyManual GetOneDrawingNumInManual(string manualName) {
        if (MyData.sqliteDIC.dic_biologyManual.ContainsKey(manualName)) {
            // Returns a new MyManual copied from the cache, or null if the name is absent, so
            // callers cannot alter the cached entry through it.
            MyManual oneOrnamentManual = new MyManual {
                ManualName = MyData.sqliteDIC.dic_biologyManual[manualName].ManualName,
                BoneID = MyData.sqliteDIC.dic_biologyManual[manualName].BoneID,
                PartsID = MyData.sqliteDIC.dic_biologyManual[manualName].PartsID,
                TimeStamp = MyData.sqliteDIC.dic_biologyManual[manualName].TimeStamp
            };
            return oneOrnamentManual;
        }
        return null;
    }
    /// <summary>
    /// 得到生物手册里的所有生物
    /// </summary>
    public List<MyManual> GetAllManual() {
        // Returns copies of every manual entry in the dictionary's enumeration order.
        List<MyManual> arr = new List<MyManual>();
        foreach (MyManual item in MyData.sqliteDIC.dic_biologyManual.Values) {
            MyManual manual = new MyManual();
            manual.ManualName = item.ManualName;
            manual.BoneID = item.BoneID;
            manual.PartsID = item.PartsID;
            manual.TimeStamp = item.TimeStamp;
            arr.Add(manual);
        }
        return arr;
    }
    /// <summary>
    /// 删除生物手册里的一个生物
    /// </summary>
    public void DeleteOneBiologyManual(string manualName) {
        if (MyData.sqliteDIC.dic_biologyManual.ContainsKey(manualName)) {
            // The DELETE message is built from the entry before Remove, because
            // InterfaceimplUpdateData reads its fields.
            InterfaceimplUpdateData(MyData.sqliteDIC.dic_biologyManual[manualName], proto.UserMoreData.UpdateBiologyManuals.Type.DELETE);
            MyData.sqliteDIC.dic_biologyManual.Remove(manualName);
        } else {
            ErrorDebug("SqliteMethodImplementation.DeleteOneBiologyManual() Error(MyData.sqliteDIC.dic_biologyManual key不存在) manualName = " + manualName);
        }
    }

    /// <summary>
    /// InterfaceimplUpdateData
    /// biologyManual数据更新
    /// </summary>
    private void InterfaceimplUpdateData(MyManual item, proto.UserMoreData.UpdateBiologyManuals.Type type) {
        // Wraps one manual entry in an UpdateBiologyManuals message tagged ADD or DELETE for the
        // current player.
        proto.UserMoreData.UpdateBiologyManuals updateOrnamentManual = new proto.UserMoreData.UpdateBiologyManuals();
        updateOrnamentManual.playerID = MyData.player.PlayerID;
        updateOrnamentManual.type = type;
        proto.UserMoreData.UserBiologyManuals biologyManual = new proto.UserMoreData.UserBiologyManuals();
        biologyManual.manualName = item.ManualName;
        biologyManual.skeletonID = item.BoneID;
        biologyManual.partsID = item.PartsID;
        // The long timestamp is narrowed to int to fit the message field.
        biologyManual.timeStamp = (int)item.TimeStamp;
        updateOrnamentManual.manual = biologyManual;
        Singleton_CSharp<VelbenoInterfaceimpl>.Instance.UpdateData(updateOrnamentManual);
    }
    
    /// <summary>
    /// AddAssetsNum
    /// 向sqliteDIC 添加了SingleData数值
    /// </summary>
    public void AddAssetsNum(string dataID, int num) {
        // Adds a new asset to both the SQLite cache and MyData.dicMySingleData and reports it to
        // the server. An existing dataID is ignored without a log or message.
        if (!MyData.sqliteDIC.dic_mySingleData.ContainsKey(dataID)) {
            MyData.sqliteDIC.dic_mySingleData.Add(dataID, num);
            MyData.dicMySingleData.Add(dataID, num);
            proto.UserMoreData.AddMySingleData addData = new proto.UserMoreData.AddMySingleData();
            addData.playerId = MyData.player.PlayerID;
            addData.dataId = dataID;
            addData.dataNum = num;
            Singleton_CSharp<VelbenoInterfaceimpl>.Instance.UpdateData(addData);
        }
    }
    /// <summary>
    /// UpdateAssetsNum
    /// 向sqliteDIC 更新了SingleData数值，数值以 long 传入
    /// </summary>
    public void UpdateAssetsNum(string dataID, long num) {
        // The SQLite cache and MyData.dicMySingleData are checked separately. A missing key in the
        // cache is only logged, and the server is still updated when dicMySingleData has the key.
        if (MyData.sqliteDIC.dic_mySingleData.ContainsKey(dataID)) {
            // The long value is cast to int for both dictionaries and the message, which hold int
            // counts.
            MyData.sqliteDIC.dic_mySingleData[dataID] = (int)num;
        } else {
            ErrorDebug("SqliteMethodImplementation.UpdateAssetsNum() Error(MyData.sqliteDIC.dic_mySingleData key不存在) dataID = " + dataID);
        }
        if (MyData.dicMySingleData.ContainsKey(dataID)) {
            proto.RequestUser.UpdateSingleData updateData = new proto.RequestUser.UpdateSingleData();
            updateData.playerId = MyData.player.PlayerID;
            updateData.dataId = dataID;
            updateData.dataNum = (int)num;
            Singleton_CSharp<VelbenoInterfaceimpl>.Instance.UpdateData(updateData);
            MyData.dicMySingleData[dataID] = (int)num;
        }
    }
    /// <summary>
    /// UpdateAssetsNum
    /// 向sqliteDIC 更新了dataNum数值 int
    /// </summary>
    public void UpdateAssetsNum(string dataID, int num) {
        // Same flow as the long overload. The server message is sent only when dicMySingleData
        // already has dataID.
        if (MyData.sqliteDIC.dic_mySingleData.ContainsKey(dataID)) {
            MyData.sqliteDIC.dic_mySingleData[dataID] = num;
        } else {
            ErrorDebug("SqliteMethodImplementation.UpdateAssetsNum() Error(MyData.sqliteDIC.dic_mySingleData key不存在) dataID = " + dataID);
        }
        if (MyData.dicMySingleData.ContainsKey(dataID)) {
            proto.RequestUser.UpdateSingleData updateData = new proto.RequestUser.UpdateSingleData();
            updateData.playerId = MyData.player.PlayerID;
            updateData.dataId = dataID;
            updateData.dataNum = num;
            Singleton_CSharp<VelbenoInterfaceimpl>.Instance.UpdateData(updateData);
            MyData.dicMySingleData[dataID] = num;
        }
    }
    /// <summary>
    /// GetAllAssetsTable
    /// 得到所有资产数值
    /// </summary>
    public void GetAllAssetsTable() {
        // Copies every cached asset value into MyData.dicMySingleData, overwriting matching keys.
        // Keys that exist only in dicMySingleData are left untouched.
        foreach (KeyValuePair<string, int> item in MyData.sqliteDIC.dic_mySingleData) {
            string key = item.Key;
            int num = item.Value;
            if (MyData.dicMySingleData.ContainsKey(key)) {
                MyData.dicMySingleData[key] = num;
            } else {
                MyData.dicMySingleData.Add(key, num);
            }
        }
    }

    /// <summary>
    /// 添加一种材料
    /// </summary>
    public void AddMyMaterial(int materialID) {
        // A new material starts at count 0 in both dictionaries and is announced to the server. An
        // already-known materialID does nothing.
        if (!MyData.sqliteDIC.dic_myMaterials.ContainsKey(materialID)) {
            MyData.sqliteDIC.dic_myMaterials.Add(materialID, 0);
            if (MyData.dicMyMaterialsDB.ContainsKey(materialID)) {
                MyData.dicMyMaterialsDB[materialID] = 0;
            } else {
                MyData.dicMyMaterialsDB.Add(materialID, 0);
            }
            proto.UserMaterials.AddUserMaterials updateMaterial = new proto.UserMaterials.AddUserMaterials();
            updateMaterial.playerID = MyData.player.PlayerID;
            updateMaterial.materialID = materialID;
            updateMaterial.number = 0;
            Singleton_CSharp<VelbenoInterfaceimpl>.Instance.UpdateData(updateMaterial);
        }
    }
    /// <summary>
    /// 修改材料的数量
    /// </summary>
    /// <param name="materialID">材料id</param>
    /// <param name="number">数量</param>
    public void UpdateMyMaterialNum(int materialID, int number) {
        // The server is updated only when the material exists in the SQLite cache.
        // MyData.dicMyMaterialsDB is upserted either way, so the two can diverge for unknown ids.
        if (MyData.sqliteDIC.dic_myMaterials.ContainsKey(materialID)) {
            MyData.sqliteDIC.dic_myMaterials[materialID] = number;
            proto.UserMaterials.UpdateMaterilas updateMaterial = new proto.UserMaterials.UpdateMaterilas();
            updateMaterial.playerID = MyData.player.PlayerID;
            updateMaterial.materialID = materialID;
            updateMaterial.number = number;
            Singleton_CSharp<VelbenoInterfaceimpl>.Instance.UpdateData(updateMaterial);
        } else {
            ErrorDebug("SqliteMethodImplementation.UpdateMyMaterialNum() Error(MyData.sqliteDIC.dic_myMaterials key不存在) materialID = " + materialID);
        }

        if (MyData.dicMyMaterialsDB.ContainsKey(materialID)) {
            MyData.dicMyMaterialsDB[materialID] = number;
        } else {
            MyData.dicMyMaterialsDB.Add(materialID, number);
        }
        // After the count changes, the overflow state is recalculated and the task listeners are
        // notified if their Instance exists.
        MyTools.UpdateMyMaterialOverflowState(materialID);
        if (MyIndentTaskListen2018.Instance != null) {
            MyIndentTaskListen2018.Instance.Listen_MaterialNumChange();
        }
        if (SL_TaskListen.Instance != null) {
            SL_TaskListen.Instance.SL_TaskListen_MaterialNumChange();
        }
    }
    /// <summary>
    /// 修改材料的数量
    /// </summary>
    public void UpdateMyMaterialNum(List<MyMaterialsDB> listMyMaterialDB) {
        // Processes each item like the single-item overload, with one server message and one
        // overflow update per item.
        for (int i = 0; i < listMyMaterialDB.Count; i++) {
            if (MyData.sqliteDIC.dic_myMaterials.ContainsKey(listMyMaterialDB[i].materialID)) {
                MyData.sqliteDIC.dic_myMaterials[listMyMaterialDB[i].materialID] = listMyMaterialDB[i].number;
                proto.UserMaterials.UpdateMaterilas updateMaterial = new proto.UserMaterials.UpdateMaterilas();
                updateMaterial.playerID = MyData.player.PlayerID;
                updateMaterial.materialID = listMyMaterialDB[i].materialID;
                updateMaterial.number = listMyMaterialDB[i].number;
                Singleton_CSharp<VelbenoInterfaceimpl>.Instance.UpdateData(updateMaterial);
            } else {
                ErrorDebug("SqliteMethodImplementation.UpdateMyMaterialNum() Error(MyData.sqliteDIC.dic_myMaterials key不存在) materialID = " + listMyMaterialDB[i].materialID);
            }

            if (MyData.dicMyMaterialsDB.ContainsKey(listMyMaterialDB[i].materialID)) {
                MyData.dicMyMaterialsDB[listMyMaterialDB[i].materialID] = listMyMaterialDB[i].number;
            } else {
                MyData.dicMyMaterialsDB.Add(listMyMaterialDB[i].materialID, listMyMaterialDB[i].number);
            }
            MyTools.UpdateMyMaterialOverflowState(listMyMaterialDB[i].materialID);
        }
        // Task listeners are notified once after the whole list instead of once per item.
        if (MyIndentTaskListen2018.Instance != null) {
            MyIndentTaskListen2018.Instance.Listen_MaterialNumChange();
        }
        if (SL_TaskListen.Instance != null) {
            SL_TaskListen.Instance.SL_TaskListen_MaterialNumChange();
        }
    }
    /// <summary>
    /// 得到所有材料数据库的数据，放入内存中
    /// </summary>
    public void GetAllMyMaterialDB() {
        // Upserts every cached material count into MyData.dicMyMaterialsDB. Materials present only
        // in dicMyMaterialsDB are kept.
        foreach (KeyValuePair<int, int> item in MyData.sqliteDIC.dic_myMaterials) {
            int key = item.Key;
            int number = item.Value;
            if (MyData.dicMyMaterialsDB.ContainsKey(key)) {
                MyData.dicMyMaterialsDB[key] = number;
            } else {
                MyData.dicMyMaterialsDB.Add(key, number);
            }
        }
    }

    /// <summary>
    /// 创建新的MyMaterialStorage
    /// </summary>
    public void AddMyMaterialStorage() {
        // When no storage exists yet, one ADD message is sent built from a default
        // MaterialStoageDB before the slots are created locally.
        if (MyData.sqliteDIC.dic_myMaterialStorage.Count == 0) {
            InterfaceimplUpdateData(new MaterialStoageDB(), proto.UserMoreData.UpdateMaterialsStorage.MaStType.ADD);
        }
        // Fills any missing slots 1 to 8 with level 1 and IsLock 0; slots that already exist are
        // kept.
        for (int i = 1; i <= 8; i++) {
            if (!MyData.sqliteDIC.dic_myMaterialStorage.ContainsKey(i)) {
                MaterialStoageDB materialStoage = new MaterialStoageDB();
                materialStoage.Id = i;
                materialStoage.Level = 1;
                materialStoage.IsLock = 0;
                MyData.sqliteDIC.dic_myMaterialStorage.Add(i, materialStoage);
            }
        }

        // Slot 100 is added with Add rather than a contains check, so this path expects key 100 to
        // be absent; Dictionary.Add throws ArgumentException otherwise.
        int materialoverflowStoageID = 100;
        MaterialStoageDB bb = new MaterialStoageDB();
        bb.Id = materialoverflowStoageID;
        bb.Level = 1;
        bb.IsLock = 0;
        MyData.sqliteDIC.dic_myMaterialStorage.Add(materialoverflowStoageID, bb);
    }

    /// <summary>
    /// 得到所有MyMaterialStorage
    /// </summary>
    public void GetMyMaterialStorage() {
        // Rebuilds MyData.myMaterialStorage as copies keyed by each entry's Id, which must equal
        // its key or duplicates make Add throw.
        MyData.myMaterialStorage = new Dictionary<int, MaterialStoageDB>();
        foreach (int item in MyData.sqliteDIC.dic_myMaterialStorage.Keys) {
            MaterialStoageDB materialStoage = new MaterialStoageDB();
            materialStoage.Id = MyData.sqliteDIC.dic_myMaterialStorage[item].Id;
            materialStoage.Level = MyData.sqliteDIC.dic_myMaterialStorage[item].Level;
            materialStoage.IsLock = MyData.sqliteDIC.dic_myMaterialStorage[item].IsLock;
            MyData.myMaterialStorage.Add(materialStoage.Id, materialStoage);
        }
    }

    /// <summary>
    /// 更新MyMaterialStorage
    /// </summary>
    public void UpdateMyMaterialStorage(int id) {
        // The pre-increment raises the level in MyData.myMaterialStorage first. For example, level
        // 3 becomes 4, and 4 is then written to the SQLite cache and sent as UPDATE. The id must
        // exist in myMaterialStorage, so GetMyMaterialStorage must have run.
        int level = ++MyData.myMaterialStorage[id].Level;
        if (MyData.sqliteDIC.dic_myMaterialStorage.ContainsKey(id)) {
            MyData.sqliteDIC.dic_myMaterialStorage[id].Level = level;
            MyData.myMaterialStorage[id].Level = level;
            InterfaceimplUpdateData(MyData.sqliteDIC.dic_myMaterialStorage[id], proto.UserMoreData.UpdateMaterialsStorage.MaStType.UPDATE);
        } else {
            ErrorDebug("SqliteMethodImplementation.UpdateMyMaterialStorage() Error(MyData.sqliteDIC.dic_myMaterialStorage key不存在) storageID = " + id);
        }
    }


    /// <summary>
    /// InterfaceimplUpdateData
    /// materialsStorage数据更新
    /// </summary>
    private void InterfaceimplUpdateData(MaterialStoageDB item, proto.UserMoreData.UpdateMaterialsStorage.MaStType type) {
        // Wraps one storage slot (id, level, lock flag) in an UpdateMaterialsStorage message of
        // the given type for the current player.
        proto.UserMoreData.UpdateMaterialsStorage updateMaterialsStorage = new proto.UserMoreData.UpdateMaterialsStorage();
        updateMaterialsStorage.playerID = MyData.player.PlayerID;
        updateMaterialsStorage.type = type;
        proto.UserMoreData.MaterialsStorage materialsStorage = new proto.UserMoreData.MaterialsStorage();
        materialsStorage.storageID = item.Id;
        materialsStorage.storageLevel = item.Level;
        materialsStorage.isLock = item.IsLock;
        updateMaterialsStorage.stor = materialsStorage;
        Singleton_CSharp<VelbenoInterfaceimpl>.Instance.UpdateData(updateMaterialsStorage);
    }

    /// <summary>
    /// 得到一个货架的信息
    /// </summary>
    public MyShelfDataBase GetshelfInfo(string shelfID) {
        // Columns are read by position: shelfID, usuallyMaterial, highRankingMaterial,
        // rareMaterial, direction, gold. The shelf row must exist, because arr[0] on an empty
        // result throws.
        sqlStr = "select * from myShelf where shelfID = '" + EscapeSqlText(shelfID) + "'";
        List<ArrayList> arr = SelectAllData(sqlStr);
        MyShelfDataBase shelf = new MyShelfDataBase();
        shelf.ShelfID = arr[0][0].ToString();
        shelf.UsuallyMaterial = System.Convert.ToInt32(arr[0][1].ToString());
        shelf.HighRankingMaterial = System.Convert.ToInt32(arr[0][2].ToString());
        shelf.RareMaterial = System.Convert.ToInt32(arr[0][3].ToString());
        shelf.Direction = arr[0][4].ToString();
        shelf.Gold = System.Convert.ToInt32(arr[0][5].ToString());
        return shelf;
    }

    /// <summary>
    /// 更改货架信息
    /// </summary>
    public void UpdateshelfInfo(string shelfID, int usuallMaterial, int highRankingMaterial, int rareMaterial, int gold, string direction = "down") {
        // Overwrites all stored fields of the shelf in one statement. Text values go through
        // EscapeSqlText, and direction defaults to "down" when not given.
        sqlStr = "update myShelf set usuallMaterial = " + usuallMaterial + ",highRankingMaterial = " + highRankingMaterial + ",rareMaterial = " + rareMaterial + ",gold = " + gold + ",direction = '" + EscapeSqlText(direction) + "' where shelfID = '" + EscapeSqlText(shelfID) + "'";
        RunSql(sqlStr);
    }
    /// <summary>
    /// 将货架中的金额置0
    /// </summary>
    public void UpdateshelfGold(string shelfID) {
        // Clears only the gold column and leaves the material counts unchanged.
        sqlStr = "update myShelf set gold = 0 where shelfID = '" + EscapeSqlText(shelfID) + "'";
        RunSql(sqlStr);
    }
    /// <summary>
    /// 得到货架中的金额
    /// </summary>
    public int GetShelfGold(string shelfID) {
        // Reads just the gold column and converts the single returned value with Convert.ToInt32.
        sqlStr = "select gold from myShelf where shelfID = '" + EscapeSqlText(shelfID) + "'";
        return System.Convert.ToInt32(SelectSingleData(sqlStr));
    }

    /// <summary>
    /// 转义SQL字符串中的单引号
    /// </summary>
    private static string EscapeSqlText(string value) {
        // Doubles each single quote so text stays inside a SQL string literal, for example O'Neil
        // becomes O''Neil. Null is returned unchanged.
        return value == null ? null : value.Replace("'", "''");
    }
    
}
