/*
 * Keeps the player's local data in the in-memory cache MyData.sqliteDIC in step with two outlets.
 * Some methods queue SQL text through AddSqlStrQueue, others build a proto.UserMoreData message
 * and pass it to VelbenoInterfaceimpl.Instance.UpdateData, and UpdateMyTargetTaskDB_Target does
 * both. Write methods change the cache directly and log through ErrorDebug when a key is already
 * there on an add or absent on an update. Init, Query and Get methods copy cached values into
 * MyData, MySetting or new collections, so callers work on copies rather than on the cache itself.
 * Values go into SQL by string concatenation, with text values passed through EscapeSql, and each
 * SQL-building call overwrites the shared sqlStr field.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using proto.UserMoreData;

/// <summary>
/// 数据库（sqlite）操作类.
/// </summary>
public partial class SqliteMethodImplementation
{
    /// <summary>
    /// Doubles each single quote so the value can sit inside a quoted SQL literal, e.g. it's
    /// becomes it''s. A null comes back as null, which the string concatenation in the callers
    /// turns into an empty literal ''.
    /// </summary>
    private static string EscapeSql(string value)
    {
        return value == null ? null : value.Replace("'", "''");
    }

    /// <summary>
    /// 通关标识.
    /// </summary>
    /// <param name="id">Identifier.</param>
    public void AddFirstOperation(string id)
    {
        MyData.firsOperation.Add(id);
        sqlStr = "insert into myFirstOperation values ('" + EscapeSql(id) + "')";
        AddSqlStrQueue(sqlStr);
        // The firsOperation add and the queued insert above run whatever the cache holds, so a
        // repeated id still reaches both. Only the cache entry is guarded, and a repeat is just
        // logged.
        if (!MyData.sqliteDIC.dic_myFirstOperation.ContainsKey(id))
        {
            MyData.sqliteDIC.dic_myFirstOperation.Add(id, id);
        }
        else
        {
            ErrorDebug("SqliteMethodImplementation.AddFirstOperation() Error(MyData.sqliteDIC.dic_myFirstOperation key存在) id = " + id);
        }
    }
    #region 设置
    /// <summary>
    /// Copies each of the nine setting keys from the cached mySetting table into the matching
    /// MySetting field. A key missing from the cache sets its field to 0 and logs the key, so a
    /// partial table still yields a value for every field. Only the cache is read; no SQL is
    /// queued.
    /// </summary>
    public void InitSetting()
    {
        if (MyData.sqliteDIC.dic_mySetting.ContainsKey("S_BGM"))
        {
            MySetting.S_BGM = MyData.sqliteDIC.dic_mySetting["S_BGM"];
        }
        else
        {
            MySetting.S_BGM = 0;
            ErrorDebug("SqliteMethodImplementation.InitSetting() Error(MyData.sqliteDIC.dic_mySetting key不存在) id = 'S_BGM'");
        }
        if (MyData.sqliteDIC.dic_mySetting.ContainsKey("S_MusicEffect"))
        {
            MySetting.S_MusicEffect = MyData.sqliteDIC.dic_mySetting["S_MusicEffect"];
        }
        else
        {
            MySetting.S_MusicEffect = 0;
            ErrorDebug("SqliteMethodImplementation.InitSetting() Error(MyData.sqliteDIC.dic_mySetting key不存在) id = 'S_MusicEffect'");
        }
        if (MyData.sqliteDIC.dic_mySetting.ContainsKey("S_Message"))
        {
            MySetting.S_Message = MyData.sqliteDIC.dic_mySetting["S_Message"];
        }
        else
        {
            MySetting.S_Message = 0;
            ErrorDebug("SqliteMethodImplementation.InitSetting() Error(MyData.sqliteDIC.dic_mySetting key不存在) id = 'S_Message'");
        }

        if (MyData.sqliteDIC.dic_mySetting.ContainsKey("TF_EggFree"))
        {
            MySetting.TF_EggFree = MyData.sqliteDIC.dic_mySetting["TF_EggFree"];
        }
        else
        {
            MySetting.TF_EggFree = 0;
            ErrorDebug("SqliteMethodImplementation.InitSetting() Error(MyData.sqliteDIC.dic_mySetting key不存在) id = 'TF_EggFree'");
        }
        if (MyData.sqliteDIC.dic_mySetting.ContainsKey("TF_TravelBusinessman"))
        {
            MySetting.TF_TravelBusinessman = MyData.sqliteDIC.dic_mySetting["TF_TravelBusinessman"];
        }
        else
        {
            MySetting.TF_TravelBusinessman = 0;
            ErrorDebug("SqliteMethodImplementation.InitSetting() Error(MyData.sqliteDIC.dic_mySetting key不存在) id = 'TF_TravelBusinessman'");
        }
        if (MyData.sqliteDIC.dic_mySetting.ContainsKey("TF_MakeMaterialMakeFinish"))
        {
            MySetting.TF_MakeMaterialMakeFinish = MyData.sqliteDIC.dic_mySetting["TF_MakeMaterialMakeFinish"];
        }
        else
        {
            MySetting.TF_MakeMaterialMakeFinish = 0;
            ErrorDebug("SqliteMethodImplementation.InitSetting() Error(MyData.sqliteDIC.dic_mySetting key不存在) id = 'TF_MakeMaterialMakeFinish'");
        }
        if (MyData.sqliteDIC.dic_mySetting.ContainsKey("TF_TargetTask"))
        {
            MySetting.TF_TargetTask = MyData.sqliteDIC.dic_mySetting["TF_TargetTask"];
        }
        else
        {
            MySetting.TF_TargetTask = 0;
            ErrorDebug("SqliteMethodImplementation.InitSetting() Error(MyData.sqliteDIC.dic_mySetting key不存在) id = 'TF_TargetTask'");
        }
        if (MyData.sqliteDIC.dic_mySetting.ContainsKey("TF_WorkFinish"))
        {
            MySetting.TF_WorkFinish = MyData.sqliteDIC.dic_mySetting["TF_WorkFinish"];
        }
        else
        {
            MySetting.TF_WorkFinish = 0;
            ErrorDebug("SqliteMethodImplementation.InitSetting() Error(MyData.sqliteDIC.dic_mySetting key不存在) id = 'TF_WorkFinish'");
        }
        if (MyData.sqliteDIC.dic_mySetting.ContainsKey("TF_MakeBioFinish"))
        {
            MySetting.TF_MakeBioFinish = MyData.sqliteDIC.dic_mySetting["TF_MakeBioFinish"];
        }
        else
        {
            MySetting.TF_MakeBioFinish = 0;
            ErrorDebug("SqliteMethodImplementation.InitSetting() Error(MyData.sqliteDIC.dic_mySetting key不存在) id = 'TF_MakeBioFinish'");
        }
    }
    /// <summary>
    /// 更新音效、背景音乐、消息设置.
    /// </summary>
    /// <param name="key">Key.</param>
    /// <param name="value">Value.</param>
    public void UpdataSetting(string key, int value)
    {
        // The value goes in unquoted because it is an int; only the key is escaped. For key S_BGM
        // and value 1 the queued text is: update mySetting set myvalue = 1 where myKey = 'S_BGM'.
        sqlStr = "update mySetting set myvalue = " + value + " where myKey = '" + EscapeSql(key) + "'";
        AddSqlStrQueue(sqlStr);
        // The cache is changed only for a key it already holds. An unknown key is logged but not
        // added, so InitSetting would still give 0 for it.
        if (MyData.sqliteDIC.dic_mySetting.ContainsKey(key))
        {
            MyData.sqliteDIC.dic_mySetting[key] = value;
        }
        else
        {
            ErrorDebug("SqliteMethodImplementation.UpdataSetting() Error(MyData.sqliteDIC.dic_mySetting key不存在) key = " + key);
        }
    }
    #endregion
    #region 点赞
    /// <summary>
    /// Copies the cached week-like values into MyData. UpdateWeekLike and UpdateWeekIsGet change
    /// only the cache and the queued SQL, so this must run again before MyData.weekLike or
    /// MyData.weekLikeGetNumber show their changes.
    /// </summary>
    public void InitWeekLike()
    {
        MyData.weekLike = MyData.sqliteDIC.myLikeWeek.like;
        MyData.weekLikeGetNumber = MyData.sqliteDIC.myLikeWeek.isGet;
    }

    public void UpdateWeekLike(int value)
    {
        // The update has no where clause, so it sets like on every row of myLikeWeek.
        sqlStr = "update myLikeWeek set like= " + value + "";
        AddSqlStrQueue(sqlStr);
        MyData.sqliteDIC.myLikeWeek.like = value;
    }

    public void UpdateWeekIsGet(int value)
    {
        // As in UpdateWeekLike, there is no where clause and the update applies to every row.
        sqlStr = "update myLikeWeek set isGet= " + value + "";
        AddSqlStrQueue(sqlStr);
        MyData.sqliteDIC.myLikeWeek.isGet = value;
    }

    /// <summary>
    /// Takes the level from the cached myLikeAll value; nothing is queued here.
    /// </summary>
    public void QueryLikeAll()
    {
        sqlStr = "select * from MyLikeAll";
        MyData.likeAllLevel = MyData.sqliteDIC.myLikeAll;
    }

    public void UpdateLikeAll(int level)
    {
        // No where clause, so every row of MyLikeAll gets the new level; the cache holds a single
        // level value to match.
        sqlStr = "update MyLikeAll set level= " + level + "";
        AddSqlStrQueue(sqlStr);
        MyData.sqliteDIC.myLikeAll = level;
    }

    #endregion

    #region 玩家头像
    /// <summary>
    /// 增加拥有的头像.
    /// </summary>
    public void AddPlayerHead()
    {
    }
    /// <summary>
    /// 获得已拥有头像列表.
    /// </summary>
    public void QueryPlayerHead()
    {
        // A new list is built on each call, so earlier references to MyData.headImgList keep their
        // old contents. Order follows the dictionary's enumeration of dic_myHeadImg.
        MyData.headImgList = new List<string>();
        foreach (string key in MyData.sqliteDIC.dic_myHeadImg.Keys)
        {
            MyData.headImgList.Add(key);
        }
    }

    /// <summary>
    /// 增加玩家最近使用的头像.
    /// </summary>
    /// <param name="headImg">Head image.</param>
    public void AddPlayerLastHead(string headImg)
    {
        // Keeps at most three recent avatars, each with the time it was last set. Example: with
        // {a:100, b:200, c:300}, adding d at 400 drops a and leaves {b:200, c:300, d:400}; adding
        // b at 400 instead drops b's own entry and re-adds it, giving {a:100, c:300, b:400}.
        int count = MyData.sqliteDIC.dic_myHeadlast.Count;
        long Timestamp = MyTools.GetCurrentTimeStamp();
        if (count < 3)//增加
        {
            sqlStr = "insert into myHeadlast values ('" + EscapeSql(headImg) + "'," + Timestamp + ")";
            AddSqlStrQueue(sqlStr);
            // With fewer than three entries, an avatar already in the history still gets an insert
            // queued, but its cached time stays unchanged and the repeat is logged.
            if (!MyData.sqliteDIC.dic_myHeadlast.ContainsKey(headImg))
            {
                MyData.sqliteDIC.dic_myHeadlast.Add(headImg, Timestamp);
            }
            else
            {
                ErrorDebug("SqliteMethodImplementation.AddPlayerLastHead() Error(MyData.sqliteDIC.dic_myHeadlast key存在) headImg = " + headImg);
            }
        }
        else//删除最早的，增加最新的
        {

            // The entry with the smallest stored timestamp is taken as the earliest used, unless the
            // new avatar is already in the history, in which case its own entry is replaced. If the
            // history is empty at this point, minImg stays empty, and the delete and remove match
            // nothing.
            string minImg = string.Empty;
            // Starting at long.MaxValue lets the first entry replace it. The comparison is strict,
            // so on equal timestamps the entry met first in enumeration is kept.
            long minTime = long.MaxValue;
            foreach (KeyValuePair<string, long> headimg in MyData.sqliteDIC.dic_myHeadlast)//获得最早使用的头像
            {
                if (headimg.Value < minTime)
                {
                    minTime = headimg.Value;
                    minImg = headimg.Key;
                }
            }
            if (MyData.sqliteDIC.dic_myHeadlast.ContainsKey(headImg))
            {
                minImg = headImg;
            }

            // The delete is queued ahead of the insert, so a repeated avatar's old row is removed
            // before its new row is written.
            sqlStr = "delete from myHeadlast where headImg = '" + EscapeSql(minImg) + "'";
            AddSqlStrQueue(sqlStr);
            if (MyData.sqliteDIC.dic_myHeadlast.ContainsKey(minImg))
            {
                MyData.sqliteDIC.dic_myHeadlast.Remove(minImg);
            }

            sqlStr = "insert into myHeadlast values ('" + EscapeSql(headImg) + "'," + Timestamp + ")";
            AddSqlStrQueue(sqlStr);
            // A new avatar already in the history had its own entry removed above, so it is
            // added back here with the new time.
            if (!MyData.sqliteDIC.dic_myHeadlast.ContainsKey(headImg))
            {
                MyData.sqliteDIC.dic_myHeadlast.Add(headImg, Timestamp);
            }
            else
            {
                ErrorDebug("SqliteMethodImplementation.AddPlayerLastHead() Error(MyData.sqliteDIC.dic_myHeadlast key存在) headImg = " + headImg);
            }
        }
        // Refreshes MyData.headImgLastUseList from the cache after either branch, so it reflects
        // the new history.
        QueryPlayerLastHead();
    }
    /// <summary>
    /// 获得玩家最近使用的头像.
    /// </summary>
    public void QueryPlayerLastHead()
    {
        // Builds a new dictionary copied entry by entry, so later cache changes don't show in
        // MyData.headImgLastUseList until this runs again.
        MyData.headImgLastUseList = new Dictionary<string, long>();
        foreach (KeyValuePair<string, long> head in MyData.sqliteDIC.dic_myHeadlast)
        {
            MyData.headImgLastUseList.Add(head.Key, head.Value);
        }
    }
    #endregion

    #region 邀请棋友
    /// <summary>
    /// 获得邀请棋友数据.
    /// </summary>
    public void QueryMyInvitation()
    {
        // Each entry is copied into a new MyInvitationDB keyed by its id, so editing
        // MyData.dicMyInvitation leaves the cache untouched.
        MyData.dicMyInvitation = new Dictionary<int, MyInvitationDB>();
        foreach (MyInvitationDB item in MyData.sqliteDIC.dic_myInvitation.Values)
        {
            MyInvitationDB t = new MyInvitationDB();
            t.id = item.id;
            t.friend = item.friend;
            t.isGetAward = item.isGetAward;
            MyData.dicMyInvitation.Add(t.id, t);
        }
    }

    /// <summary>
    /// 增加邀请棋友数据.
    /// </summary>
    /// <param name="friendID">Friend I.</param>
    public void AddMyInvitation(string friendID)
    {
        // The id from GetID serves as both the row's first column and the cache key. New rows
        // start with isGetAward 0. If the id were 5 and the friend x, the queued text would be:
        // insert into myInvitation values (5,'x',0).
        int id = GetID("myInvitation");
        sqlStr = string.Format("insert into myInvitation values ({0},'{1}',{2})", id, EscapeSql(friendID), 0);
        AddSqlStrQueue(sqlStr);
        // The insert is queued before this check, so a repeated id still reaches the queue; only
        // the cache add is skipped and logged.
        if (!MyData.sqliteDIC.dic_myInvitation.ContainsKey(id))
        {
            MyInvitationDB item = new MyInvitationDB();
            item.id = id;
            item.friend = friendID;
            item.isGetAward = 0;
            MyData.sqliteDIC.dic_myInvitation.Add(id, item);
        }
        else
        {
            ErrorDebug("SqliteMethodImplementation.AddMyInvitation() Error(MyData.sqliteDIC.dicMyInvitation key存在) id = " + id);
        }
    }

    /// <summary>
    /// 更新邀请棋友状态数据.
    /// </summary>
    /// <param name="id">Identifier.</param>
    public void UpdateInvitation(int id)
    {
        // Marks the award as taken by setting isGetAward to 1. The SQL is queued even for an id
        // the cache lacks, and that case is only logged.
        sqlStr = string.Format("update myInvitation set isGetAward = {0} where id = {1}", 1, id);
        AddSqlStrQueue(sqlStr);
        if (MyData.sqliteDIC.dic_myInvitation.ContainsKey(id))
        {
            MyData.sqliteDIC.dic_myInvitation[id].isGetAward = 1;
        }
        else
        {
            ErrorDebug("SqliteMethodImplementation.UpdateInvitation() Error(MyData.sqliteDIC.dicMyInvitation key不存在) id = " + id);
        }
    }
    #endregion

    #region 玩家数据更新
    #region 目标任务
    /// <summary>
    /// 添加一条目标任务信息.
    /// </summary>
    /// <param name="mttDB">Target task.</param>
    public void AddTargetTask(MyTargetTaskDB mttDB)
    {
        // Target tasks from this method go to the server, not the SQL queue. The argument is
        // copied field by field into a new object, so later changes to mttDB don't reach the
        // cache. The copy is then cached under Id and sent with type ADD. A repeated Id is logged
        // and nothing is sent.
        if (!MyData.sqliteDIC.dic_myTargetTask.ContainsKey(mttDB.Id))
        {
            MyTargetTaskDB item = new MyTargetTaskDB();
            item.Id = mttDB.Id;
            item.TaskID = mttDB.TaskID;
            item.EventType = mttDB.EventType;
            item.EventID = mttDB.EventID;
            item.CurrentFinishNum = mttDB.CurrentFinishNum;
            item.DemandNum = mttDB.DemandNum;
            item.TargetIsFinish = mttDB.TargetIsFinish;
            item.StartWaitTimeStamp = mttDB.StartWaitTimeStamp;
            item.ExpNumber = mttDB.ExpNumber;
            item.GoldNumber = mttDB.GoldNumber;
            item.DiamondNumber = mttDB.DiamondNumber;
            MyData.sqliteDIC.dic_myTargetTask.Add(item.Id, item);
            InterfaceimplUpdateData(item, proto.UserMoreData.UpdateTargetTask.TargetType.ADD);
        }
        else
        {
            ErrorDebug("SqliteMethodImplementation.AddTargetTask() Error(MyData.sqliteDIC.dic_myTargetTask key存在) id = " + mttDB.Id);
        }
    }

    /// <summary>
    /// 获得所有的目标任务信息.
    /// </summary>
    /// <returns>The target task DB.</returns>
    public Dictionary<int, MyTargetTaskDB> GetTargetTaskDB()
    {
        // Returns copies keyed by Id. Changing them alters nothing until the values are written
        // back through UpdateMyTargetTaskDB_New or UpdateMyTargetTaskDB_Target.
        Dictionary<int, MyTargetTaskDB> dic_myTT = new Dictionary<int, MyTargetTaskDB>();
        foreach (MyTargetTaskDB item in MyData.sqliteDIC.dic_myTargetTask.Values)
        {
            MyTargetTaskDB t = new MyTargetTaskDB();
            t.Id = item.Id;
            t.TaskID = item.TaskID;
            t.EventType = item.EventType;
            t.EventID = item.EventID;
            t.CurrentFinishNum = item.CurrentFinishNum;
            t.DemandNum = item.DemandNum;
            t.TargetIsFinish = item.TargetIsFinish;
            t.StartWaitTimeStamp = item.StartWaitTimeStamp;
            t.ExpNumber = item.ExpNumber;
            t.GoldNumber = item.GoldNumber;
            t.DiamondNumber = item.DiamondNumber;
            dic_myTT.Add(t.Id, t);
        }
        return dic_myTT;
    }

    /// <summary>
    /// 刷新单个目标任务.
    /// </summary>
    public void UpdateMyTargetTaskDB_New(MyTargetTaskDB mttDB)
    {
        // Replaces the cached entry with a new copy of mttDB and sends it as UPDATE; no SQL is
        // queued. An Id not in the cache is logged and not added, so new tasks have to go through
        // AddTargetTask.
        if (MyData.sqliteDIC.dic_myTargetTask.ContainsKey(mttDB.Id))
        {
            MyTargetTaskDB item = new MyTargetTaskDB();
            item.Id = mttDB.Id;
            item.TaskID = mttDB.TaskID;
            item.EventType = mttDB.EventType;
            item.EventID = mttDB.EventID;
            item.CurrentFinishNum = mttDB.CurrentFinishNum;
            item.DemandNum = mttDB.DemandNum;
            item.TargetIsFinish = mttDB.TargetIsFinish;
            item.StartWaitTimeStamp = mttDB.StartWaitTimeStamp;
            item.ExpNumber = mttDB.ExpNumber;
            item.GoldNumber = mttDB.GoldNumber;
            item.DiamondNumber = mttDB.DiamondNumber;
            MyData.sqliteDIC.dic_myTargetTask[mttDB.Id] = item;
            InterfaceimplUpdateData(item, proto.UserMoreData.UpdateTargetTask.TargetType.UPDATE);
        }
        else
        {
            ErrorDebug("SqliteMethodImplementation.UpdateMyTargetTaskDB_New() Error(MyData.sqliteDIC.dic_myTargetTask key不存在) id = " + mttDB.Id);
        }
    }

    /// <summary>
    /// 刷新单个目标任务.
    /// </summary>
    /// <param name="id">Identifier.</param>
    /// <param name="currentFinishNum">Current finish number.</param>
    /// <param name="targetIsFinish">If set to <c>true</c> target is finish.</param>
    public void UpdateMyTargetTaskDB_Target(int id, int currentFinishNum, int targetIsFinish = 0)
    {
        // This is the only target-task write that both queues SQL and sends the whole cached task,
        // here as UPDATE_2. targetIsFinish defaults to 0, so a call that passes only the count
        // also clears the finished flag. The SQL is queued even when the id is not cached.
        sqlStr = string.Format("update myTargetTask set currentFinishNum={0},targetIsFinish={1} where id={2}", currentFinishNum, targetIsFinish, id);
        AddSqlStrQueue(sqlStr);
        if (MyData.sqliteDIC.dic_myTargetTask.ContainsKey(id))
        {
            // The cached entry is changed in place, so copies already taken through
            // GetTargetTaskDB keep their old numbers.
            MyData.sqliteDIC.dic_myTargetTask[id].CurrentFinishNum = currentFinishNum;
            MyData.sqliteDIC.dic_myTargetTask[id].TargetIsFinish = targetIsFinish;
            InterfaceimplUpdateData(MyData.sqliteDIC.dic_myTargetTask[id], proto.UserMoreData.UpdateTargetTask.TargetType.UPDATE_2);
        }
        else
        {
            ErrorDebug("SqliteMethodImplementation.UpdateMyTargetTaskDB_Target() Error(MyData.sqliteDIC.dic_myTargetTask key不存在) id = " + id);
        }
    }

    /// <summary>
    /// Used by the three target-task writes. It puts every field of the task into a UserTargetTasks
    /// message, tagged with the player id and change type, and hands it to UpdateData.
    /// StartWaitTimeStamp is cast to int because the message field is an int.
    /// </summary>
    private void InterfaceimplUpdateData(MyTargetTaskDB item, proto.UserMoreData.UpdateTargetTask.TargetType type)
    {
        UpdateTargetTask updata = new UpdateTargetTask();
        updata.playerID = MyData.player.PlayerID;
        updata.type = type;
        UserTargetTasks targettask = new UserTargetTasks();
        targettask.id = item.Id;
        targettask.taskID = item.TaskID;
        targettask.eventType = item.EventType;
        targettask.eventID = item.EventID;
        targettask.currentFinishNum = item.CurrentFinishNum;
        targettask.demandNum = item.DemandNum;
        targettask.targetIsFinish = item.TargetIsFinish;
        targettask.startWaitTimeStamp = (int)item.StartWaitTimeStamp;
        targettask.expNumber = item.ExpNumber;
        targettask.goldNumber = item.GoldNumber;
        targettask.diamondNumber = item.DiamondNumber;
        updata.targettask = targettask;
        VelbenoInterfaceimpl.Instance.UpdateData(updata);
    }
    #endregion

    #region 目标任务大礼包
    /// <summary>
    /// 目标任务大礼包数据初始化.
    /// </summary>
    /// <param name="ttSuperGiftDB">超级礼包数据</param>
    public void AddTTSuperGift(MyTargetTaskSuperGiftDB ttSuperGiftDB)
    {
        // Replaces any cached gift record with a new copy of the argument, then sends the argument
        // as ADD; nothing is queued for SQL. This creates the cached record that UpdateTTSuperGift
        // writes into.
        MyData.sqliteDIC.myTargetTaskSuperGiftDB = new MyTargetTaskSuperGiftDB();
        MyData.sqliteDIC.myTargetTaskSuperGiftDB.tt_currentFinishTaskNum = ttSuperGiftDB.tt_currentFinishTaskNum;
        MyData.sqliteDIC.myTargetTaskSuperGiftDB.tt_totalFinishTaskNum = ttSuperGiftDB.tt_totalFinishTaskNum;
        MyData.sqliteDIC.myTargetTaskSuperGiftDB.tt_SuperGiftIsReceive_1 = ttSuperGiftDB.tt_SuperGiftIsReceive_1;
        MyData.sqliteDIC.myTargetTaskSuperGiftDB.tt_SuperGiftIsReceive_2 = ttSuperGiftDB.tt_SuperGiftIsReceive_2;
        MyData.sqliteDIC.myTargetTaskSuperGiftDB.tt_SuperGiftIsReceive_3 = ttSuperGiftDB.tt_SuperGiftIsReceive_3;
        MyData.sqliteDIC.myTargetTaskSuperGiftDB.tt_SuperGiftIsReceive_4 = ttSuperGiftDB.tt_SuperGiftIsReceive_4;
        InterfaceimplUpdateData(ttSuperGiftDB, proto.UserMoreData.UpdateTargettasksupergifts.SuperType.ADD);
    }
    /// <summary>
    /// 获取大礼包数据.
    /// </summary>
    /// <returns></returns>
    public MyTargetTaskSuperGiftDB GetTTSuperGift()
    {
        // Returns a copy, so the caller can't change the cache through it, or null when
        // AddTTSuperGift has not yet created the record.
        if (MyData.sqliteDIC.myTargetTaskSuperGiftDB != null)
        {
            MyTargetTaskSuperGiftDB mttSuperGiftDB = new MyTargetTaskSuperGiftDB();
            mttSuperGiftDB.tt_currentFinishTaskNum = MyData.sqliteDIC.myTargetTaskSuperGiftDB.tt_currentFinishTaskNum;
            mttSuperGiftDB.tt_totalFinishTaskNum = MyData.sqliteDIC.myTargetTaskSuperGiftDB.tt_totalFinishTaskNum;
            mttSuperGiftDB.tt_SuperGiftIsReceive_1 = MyData.sqliteDIC.myTargetTaskSuperGiftDB.tt_SuperGiftIsReceive_1;
            mttSuperGiftDB.tt_SuperGiftIsReceive_2 = MyData.sqliteDIC.myTargetTaskSuperGiftDB.tt_SuperGiftIsReceive_2;
            mttSuperGiftDB.tt_SuperGiftIsReceive_3 = MyData.sqliteDIC.myTargetTaskSuperGiftDB.tt_SuperGiftIsReceive_3;
            mttSuperGiftDB.tt_SuperGiftIsReceive_4 = MyData.sqliteDIC.myTargetTaskSuperGiftDB.tt_SuperGiftIsReceive_4;
            return mttSuperGiftDB;
        }
        else
        {
            return null;
        }
    }

    /// <summary>
    /// 更新超级礼包数据.
    /// </summary>
    /// <param name="ttSuperGiftDB"></param>
    public void UpdateTTSuperGift(MyTargetTaskSuperGiftDB ttSuperGiftDB)
    {
        // Writes into the existing cached record, so AddTTSuperGift must have run first. The
        // argument itself is what gets sent, and after these copies its six fields match the
        // cache.
        MyData.sqliteDIC.myTargetTaskSuperGiftDB.tt_currentFinishTaskNum = ttSuperGiftDB.tt_currentFinishTaskNum;
        MyData.sqliteDIC.myTargetTaskSuperGiftDB.tt_totalFinishTaskNum = ttSuperGiftDB.tt_totalFinishTaskNum;
        MyData.sqliteDIC.myTargetTaskSuperGiftDB.tt_SuperGiftIsReceive_1 = ttSuperGiftDB.tt_SuperGiftIsReceive_1;
        MyData.sqliteDIC.myTargetTaskSuperGiftDB.tt_SuperGiftIsReceive_2 = ttSuperGiftDB.tt_SuperGiftIsReceive_2;
        MyData.sqliteDIC.myTargetTaskSuperGiftDB.tt_SuperGiftIsReceive_3 = ttSuperGiftDB.tt_SuperGiftIsReceive_3;
        MyData.sqliteDIC.myTargetTaskSuperGiftDB.tt_SuperGiftIsReceive_4 = ttSuperGiftDB.tt_SuperGiftIsReceive_4;
        InterfaceimplUpdateData(ttSuperGiftDB, proto.UserMoreData.UpdateTargettasksupergifts.SuperType.UPDATE);
    }

    /// <summary>
    /// 清零大礼包中完成任务数.
    /// </summary>
    public void ClearTTSuperGift_TotleFinishNum()
    {
        // Zeroes only the total count. The current count and the four received flags are left as
        // they were, and the cached record is sent as UPDATE_2. With no record, nothing happens.
        if (MyData.sqliteDIC.myTargetTaskSuperGiftDB != null)
        {
            MyData.sqliteDIC.myTargetTaskSuperGiftDB.tt_totalFinishTaskNum = 0;
            InterfaceimplUpdateData(MyData.sqliteDIC.myTargetTaskSuperGiftDB, proto.UserMoreData.UpdateTargettasksupergifts.SuperType.UPDATE_2);
        }
    }

    /// <summary>
    /// Maps the six gift fields onto a Usertargettasksupergifts message, tagged with the player id
    /// and change type, and hands it to UpdateData.
    /// </summary>
    private void InterfaceimplUpdateData(MyTargetTaskSuperGiftDB item, proto.UserMoreData.UpdateTargettasksupergifts.SuperType type)
    {
        UpdateTargettasksupergifts updata = new UpdateTargettasksupergifts();
        updata.playerID = MyData.player.PlayerID;
        updata.type = type;
        Usertargettasksupergifts gifts = new Usertargettasksupergifts();
        gifts.currentFinishNum = item.tt_currentFinishTaskNum;
        gifts.totalFinishNum = item.tt_totalFinishTaskNum;
        gifts.sgIsReceive1 = item.tt_SuperGiftIsReceive_1;
        gifts.sgIsReceive2 = item.tt_SuperGiftIsReceive_2;
        gifts.sgIsReceive3 = item.tt_SuperGiftIsReceive_3;
        gifts.sgIsReceive4 = item.tt_SuperGiftIsReceive_4;
        updata.gifts = gifts;
        VelbenoInterfaceimpl.Instance.UpdateData(updata);
    }
    #endregion

    #region 系统任务
    /// <summary>
    /// 添加一条系统任务的数据.
    /// </summary>
    /// <param name="systemTaskDB">System task DB.</param>
    public void AddSystemTask(SystemTaskDB systemTaskDB)
    {
        // System tasks are keyed by taskID, not by id. The copy is sent as ADD before it is
        // cached. A taskID already cached is logged and nothing is sent.
        if (!MyData.sqliteDIC.dic_mySystemTask.ContainsKey(systemTaskDB.taskID))
        {
            SystemTaskDB item = new SystemTaskDB();
            item.id = systemTaskDB.id;
            item.taskID = systemTaskDB.taskID;
            item.eventType = systemTaskDB.eventType;
            item.eventID = systemTaskDB.eventID;
            item.currentFinishNum = systemTaskDB.currentFinishNum;
            item.demandNum = systemTaskDB.demandNum;
            item.targetIsFinish = systemTaskDB.targetIsFinish;
            InterfaceimplUpdateData(item, proto.UserMoreData.UpdateSystemTasks.SystemType.ADD);
            MyData.sqliteDIC.dic_mySystemTask.Add(item.taskID, item);
        }
        else
        {
            ErrorDebug("SqliteMethodImplementation.AddSystemTask() Error(MyData.sqliteDIC.dic_mySystemTask key存在) taskID = " + systemTaskDB.taskID);
        }
    }

    /// <summary>
    /// 获得所有的系统任务数据.
    /// </summary>
    /// <returns>The system task DB.</returns>
    public Dictionary<int, SystemTaskDB> GetSystemTaskDB()
    {
        // Returns copies keyed by taskID, so editing them leaves the cache untouched.
        Dictionary<int, SystemTaskDB> dic_mySysT = new Dictionary<int, SystemTaskDB>();
        foreach (SystemTaskDB item in MyData.sqliteDIC.dic_mySystemTask.Values)
        {
            SystemTaskDB t = new SystemTaskDB();
            t.id = item.id;
            t.taskID = item.taskID;
            t.eventType = item.eventType;
            t.eventID = item.eventID;
            t.currentFinishNum = item.currentFinishNum;
            t.demandNum = item.demandNum;
            t.targetIsFinish = item.targetIsFinish;
            dic_mySysT.Add(t.taskID, t);
        }
        return dic_mySysT;
    }

    /// <summary>
    /// 刷新某条系统任务的数据.
    /// </summary>
    /// <param name="taskID">Task I.</param>
    /// <param name="currentFinishNum">Current finish number.</param>
    /// <param name="targetIsFinish">If set to <c>true</c> target is finish.</param>
    public void UpdateSystemTaskDB_Target(int taskID, int currentFinishNum, int targetIsFinish)
    {
        // Updates the cached entry in place and sends it as UPDATE; no SQL is queued. A taskID
        // that is not cached is only logged.
        if (MyData.sqliteDIC.dic_mySystemTask.ContainsKey(taskID))
        {
            MyData.sqliteDIC.dic_mySystemTask[taskID].currentFinishNum = currentFinishNum;
            MyData.sqliteDIC.dic_mySystemTask[taskID].targetIsFinish = targetIsFinish;
            InterfaceimplUpdateData(MyData.sqliteDIC.dic_mySystemTask[taskID], proto.UserMoreData.UpdateSystemTasks.SystemType.UPDATE);
        }
        else
        {
            ErrorDebug("SqliteMethodImplementation.UpdateSystemTaskDB_Target() Error(MyData.sqliteDIC.dic_mySystemTask key不存在) taskID = " + taskID);
        }
    }

    /// <summary>
    /// 删除一条系统任务数据.
    /// </summary>
    /// <param name="taskID">Task I.</param>
    public void DeleteOneSystemTaskDB(int taskID)// taskID = key
    {
        if (MyData.sqliteDIC.dic_mySystemTask.ContainsKey(taskID))
        {
            // The entry is read and sent as DELETE before Remove, because after removal it could
            // no longer be looked up.
            InterfaceimplUpdateData(MyData.sqliteDIC.dic_mySystemTask[taskID], proto.UserMoreData.UpdateSystemTasks.SystemType.DELETE);
            MyData.sqliteDIC.dic_mySystemTask.Remove(taskID);
        }
        else
        {
            ErrorDebug("SqliteMethodImplementation.DeleteOneSystemTaskDB() Error(MyData.sqliteDIC.dic_mySystemTask key不存在) taskID = " + taskID);
        }
    }


    /// <summary>
    /// Copies the seven task fields into a UserSystemTasks message, tagged with the player id and
    /// change type, and hands it to UpdateData.
    /// </summary>
    private void InterfaceimplUpdateData(SystemTaskDB item, proto.UserMoreData.UpdateSystemTasks.SystemType type)
    {
        UpdateSystemTasks updata = new UpdateSystemTasks();
        updata.playerID = MyData.player.PlayerID;
        updata.type = type;
        proto.UserMoreData.UserSystemTasks systask = new proto.UserMoreData.UserSystemTasks();
        systask.id = item.id;
        systask.taskID = item.taskID;
        systask.eventType = item.eventType;
        systask.eventID = item.eventID;
        systask.currentFinishNum = item.currentFinishNum;
        systask.demandNum = item.demandNum;
        systask.targetIsFinish = item.targetIsFinish;
        updata.sytemTask = systask;
        VelbenoInterfaceimpl.Instance.UpdateData(updata);
    }
    #endregion

    #region 系统任务是否完成变量
    /// <summary>
    /// 增加已完成的系统任务.
    /// </summary>
    /// <param name="finishSysTaskID">Identifier.</param>
    public void AddSystemTaskFinish(int finishSysTaskID)
    {
        // A finished ID already present is skipped without a log, so a repeated call sends
        // nothing. A new ID is sent as ADD, then cached with itself as both key and value.
        if (!MyData.sqliteDIC.dic_mySystemTaskFinishID.ContainsKey(finishSysTaskID))
        {
            InterfaceimplUpdateData(finishSysTaskID, proto.UserMoreData.UpdateSystemTaskFinishId.TaskFinType.ADD);
            MyData.sqliteDIC.dic_mySystemTaskFinishID.Add(finishSysTaskID, finishSysTaskID);
        }
    }

    /// <summary>
    /// 获得已完成的系统任务.
    /// </summary>
    /// <returns>The system task finish.</returns>
    public List<int> GetSystemTaskFinish()
    {
        // Returns the finished IDs as a new list, in the dictionary's enumeration order.
        List<int> returnIDs = new List<int>();
        foreach (int id in MyData.sqliteDIC.dic_mySystemTaskFinishID.Keys)
        {
            returnIDs.Add(id);
        }
        return returnIDs;
    }
    /// <summary>
    /// Wraps a single finished task ID in a UserSystemTaskFinishIds message, tagged with the player
    /// id and change type.
    /// </summary>
    private void InterfaceimplUpdateData(int finishSysTaskID, proto.UserMoreData.UpdateSystemTaskFinishId.TaskFinType type)
    {
        UpdateSystemTaskFinishId updata = new UpdateSystemTaskFinishId();
        updata.playerID = MyData.player.PlayerID;
        updata.type = type;
        proto.UserMoreData.UserSystemTaskFinishIds finish = new proto.UserMoreData.UserSystemTaskFinishIds();
        finish.finishTaskID = finishSysTaskID;
        updata.finish = finish;
        VelbenoInterfaceimpl.Instance.UpdateData(updata);
    }
    #endregion

    #region 玩家购买钻石
    /// <summary>
    /// 获得玩家购买钻石.
    /// </summary>
    public void QueryBuyDiamond()
    {
        // Rebuilds MyData.myBuyDiamond from the cached keys on each call; earlier references keep
        // their old contents.
        MyData.myBuyDiamond = new List<int>();
        foreach (int id in MyData.sqliteDIC.dic_myBuyDiamond.Keys)
        {
            MyData.myBuyDiamond.Add(id);
        }
    }
    /// <summary>
    /// 添加玩家购买钻石.
    /// </summary>
    /// <param name="id">Identifier.</param>
    public void AddBuyDiamond(int id)
    {
        // The insert is queued before the duplicate check, so a repeated id still reaches the
        // queue; only the cache add is skipped and logged.
        sqlStr = "insert into myBuyDiamond values (" + id + ")";
        AddSqlStrQueue(sqlStr);
        if (!MyData.sqliteDIC.dic_myBuyDiamond.ContainsKey(id))
        {
            MyData.sqliteDIC.dic_myBuyDiamond.Add(id, id);
        }
        else
        {
            ErrorDebug("SqliteMethodImplementation.AddBuyDiamond() Error(MyData.sqliteDIC.dic_myBuyDiamond key存在) id = " + id);
        }

    }
    #endregion

    #region 玩家购买金币
    /// <summary>
    /// 获得玩家购买金币.
    /// </summary>
    public void QueryBuyGold()
    {
        // Mirrors QueryBuyDiamond for the gold purchases, rebuilding MyData.myBuyGold from the
        // cached keys.
        MyData.myBuyGold = new List<int>();
        foreach (int id in MyData.sqliteDIC.dic_myBuyGold.Keys)
        {
            MyData.myBuyGold.Add(id);
        }
    }
    /// <summary>
    /// 添加玩家购买金币.
    /// </summary>
    /// <param name="id">Identifier.</param>
    public void AddBuyGold(int id)
    {
        // As in AddBuyDiamond, the insert is queued whether or not the id is already cached.
        sqlStr = "insert into myBuyGold values (" + id + ")";
        AddSqlStrQueue(sqlStr);
        if (!MyData.sqliteDIC.dic_myBuyGold.ContainsKey(id))
        {
            MyData.sqliteDIC.dic_myBuyGold.Add(id, id);
        }
        else
        {
            ErrorDebug("SqliteMethodImplementation.AddBuyGold() Error(MyData.sqliteDIC.dic_myBuyGold key存在) id = " + id);
        }

    }
    #endregion

    #region npc激活
    /// <summary>
    /// 添加已激活的兔人ID
    /// </summary>
    /// <param name="npcID"></param>
    public void AddMyNpcActivationIDInit(int npcID)
    {
        // ADD is sent only when the cache is empty, so in a run of these calls only the first NPC
        // reaches the server. Every new NPC is cached with the current time, and a repeated npcID
        // is skipped silently. Example: on an empty cache, calls with 3 then 7 send 3 only and
        // cache both.
        long time = MyTools.GetCurrentTimeStamp();
        if (MyData.sqliteDIC.dic_myNpcActivation.Count == 0)
        {
            InterfaceimplUpdateData(npcID, time, proto.UserMoreData.UpdateNpcActivations.NpcType.ADD);
        }

        if (!MyData.sqliteDIC.dic_myNpcActivation.ContainsKey(npcID))
        {
            MyData.sqliteDIC.dic_myNpcActivation.Add(npcID, time);
        }
    }

    /// <summary>
    /// 获得已激活的兔人ID
    /// </summary>
    /// <returns>兔人id</returns>
    public List<int> GetMyNpcActivationID()
    {
        List<int> returnLists = new List<int>();
        foreach (int id in MyData.sqliteDIC.dic_myNpcActivation.Keys)
        {
            returnLists.Add(id);
        }
        return returnLists;
    }

    /// <summary>
    /// 添加已激活的兔人ID
    /// </summary>
    /// <param name="npcID"></param>
    public void AddMyNpcActivationID(int npcID)
    {
        // Sends ADD_2, caches the NPC with the current time, and then, if MySceneNpcCreateMgr has
        // an instance, calls GetSurplusNpcList so that the call runs after the new ID is in the
        // cache. A repeated npcID is logged and nothing is sent.
        long time = MyTools.GetCurrentTimeStamp();
        if (!MyData.sqliteDIC.dic_myNpcActivation.ContainsKey(npcID))
        {
            InterfaceimplUpdateData(npcID, time, proto.UserMoreData.UpdateNpcActivations.NpcType.ADD_2);
            MyData.sqliteDIC.dic_myNpcActivation.Add(npcID, time);
            if (MySceneNpcCreateMgr.Instance != null)
            {
                MySceneNpcCreateMgr.Instance.GetSurplusNpcList();
            }
        }
        else
        {
            ErrorDebug("SqliteMethodImplementation.AddMyNpcActivationID() Error(MyData.sqliteDIC.dic_myNpcActivation key存在) npcID = " + npcID);
        }
    }
    /// <summary>
    /// The timestamp is cast to int because activationTime is an int field of the message.
    /// </summary>
    private void InterfaceimplUpdateData(int npcID, long time, proto.UserMoreData.UpdateNpcActivations.NpcType type)
    {
        UpdateNpcActivations updata = new UpdateNpcActivations();
        updata.playerID = MyData.player.PlayerID;
        updata.type = type;
        proto.UserMoreData.UserNpcActivations userNpcActivation = new proto.UserMoreData.UserNpcActivations();
        userNpcActivation.npcID = npcID;
        userNpcActivation.activationTime = (int)time;
        updata.npcAct = userNpcActivation;

        VelbenoInterfaceimpl.Instance.UpdateData(updata);
    }
    #endregion

    #region 十日有礼
    /// <summary>
    /// 添加十日有礼的数据.
    /// </summary>
    /// <param name="sdrDB">十日有礼数据库的数据.</param>
    public void AddSevendayReward(SevendayRewardDB sdrDB)
    {
        // Sends the argument as ADD first, then rebuilds the cached record as a new
        // SevendayRewardDB holding Id, StartTimeStamp and each day's state; no SQL is queued.
        // DicEveryDayState is used right after construction, so the code relies on the
        // SevendayRewardDB constructor to create it.
        InterfaceimplUpdateData(sdrDB, proto.UserMoreData.UpdateSevendayRewards.SeReType.ADD);
        MyData.sqliteDIC.mySevendayReward = new SevendayRewardDB();
        MyData.sqliteDIC.mySevendayReward.Id = sdrDB.Id;
        MyData.sqliteDIC.mySevendayReward.StartTimeStamp = sdrDB.StartTimeStamp;
        foreach (KeyValuePair<int, SevendayRewardState> item in sdrDB.DicEveryDayState)
        {
            // A day key the new record already holds is overwritten and any other is added. The
            // cached map ends up with every day from sdrDB, plus any day the constructor put
            // there.
            if (MyData.sqliteDIC.mySevendayReward.DicEveryDayState.ContainsKey(item.Key))
            {
                MyData.sqliteDIC.mySevendayReward.DicEveryDayState[item.Key] = item.Value;
            }
            else
            {
                MyData.sqliteDIC.mySevendayReward.DicEveryDayState.Add(item.Key, item.Value);
            }
        }
    }
    #endregion
    #endregion
}
