/*
 * Keeps the player's cached records in MyData.sqliteDIC and mirrors each change outward by one of
 * two paths. Sign-in, gift pack and story line records are changed in the cache, then copied into
 * a proto.UserMoreData message by an InterfaceimplUpdateData overload and passed to the
 * VelbenoInterfaceimpl singleton's UpdateData. Friend flags, interactions, friends, messages and
 * replies instead build SQL in the shared sqlStr field, hand it to AddSqlStrQueue, then change the
 * cache. Getters return fresh copies or rebuild MyData collections, so editing a returned object
 * leaves the cache unchanged.
 */
using UnityEngine;
using System.Collections.Generic;

public partial class SqliteMethodImplementation
{
    //【4】月签到数据库的插入,主要就是每次签到插入LastTimeStamp_Day和LastTimeStamp_Month,其他值不变(传进来的值)
    public void UpdateSignIn(int id, int currentIndex, long lastTimeStamp_Day, long lastTimeStamp_Month, int isAdvanceBuy)
    {
        // The sign-in record is edited in place, so MyData.sqliteDIC.mySignIn must already exist.
        // Every field is overwritten with the passed values, then the whole record is sent as an
        // UPDATE.
        MyData.sqliteDIC.mySignIn.Id = id;
        MyData.sqliteDIC.mySignIn.CurrentIndex = currentIndex;
        MyData.sqliteDIC.mySignIn.LastTimeStamp_Day = lastTimeStamp_Day;
        MyData.sqliteDIC.mySignIn.LastTimeStamp_Month = lastTimeStamp_Month;
        MyData.sqliteDIC.mySignIn.IsAdvanceBuy = isAdvanceBuy;
        InterfaceimplUpdateData(MyData.sqliteDIC.mySignIn,proto.UserMoreData.UpdateSignIns.SignType.UPDATE);
    }

    /// <summary>
    /// Copies the sign-in record into an UpdateSignIns message tagged with the current player and
    /// the given change type. C# overload resolution on the item's static type picks this one among
    /// the private InterfaceimplUpdateData methods of this class.
    /// </summary>
    private void InterfaceimplUpdateData(MySignInDB item, proto.UserMoreData.UpdateSignIns.SignType type)
    {
        proto.UserMoreData.UpdateSignIns msg = new proto.UserMoreData.UpdateSignIns();
        msg.playerID = MyData.player.PlayerID;
        msg.type = type;
        proto.UserMoreData.UserSignIns signin =new proto.UserMoreData.UserSignIns();
        signin.id = item.Id;
        signin.currentIndex = item.CurrentIndex;
        // The long timestamps are narrowed to int by a cast. In the default unchecked context this
        // keeps only the low 32 bits, so a value above int.MaxValue (2147483647) arrives changed:
        // 2147483648 becomes -2147483648. The same narrowing applies to every timestamp sent in
        // this file.
        signin.lastTimeStamp_Day = (int)item.LastTimeStamp_Day;
        signin.lastTimeStamp_Month = (int)item.LastTimeStamp_Month;
        signin.isAdvanceBuy = item.IsAdvanceBuy;
        msg.signin = signin;
        
        Singleton_CSharp<VelbenoInterfaceimpl>.Instance.UpdateData(msg);
       
    }

    /// <summary>
    /// 1.首充6元送的礼包
    /// </summary>
    /// <param name="giftPackageId">插入唯一值</param>
    /// <param name="cycleStartTimeStamp">购买时间</param>
    public void AddGiftPackage(int giftPackageId, long cycleStartTimeStamp)
    {
        // AddGiftPackage and UpdateGiftPackage both replace the cached gift pack with a new object
        // and differ only in sending ADD or UPDATE. Calling Add when a gift pack is already cached
        // therefore overwrites it without any check or log.
        MyData.sqliteDIC.myGiftPackage = new MyGiftPackageDB();
        MyData.sqliteDIC.myGiftPackage.GiftPackageId = giftPackageId;
        MyData.sqliteDIC.myGiftPackage.CycleStartTimeStamp = cycleStartTimeStamp;

        InterfaceimplUpdateData(MyData.sqliteDIC.myGiftPackage,proto.UserMoreData.UpdateGiftPackages.GigtType.ADD);
    }

    /// <summary>
    /// 2.首充6元送的礼包
    /// </summary>
    /// <returns>
    /// 1.null:没数据
    /// 2.MyGiftPackageDB:有数据 
    /// </returns>
    public MyGiftPackageDB GetGiftPackage()
    {
        // A null cache means no gift pack has been added or loaded yet. Otherwise a copy is
        // returned, so a caller changing its fields does not touch the cached record.
        if (MyData.sqliteDIC.myGiftPackage == null)
        {
            return null;
        }
        else
        {       
            MyGiftPackageDB item = new MyGiftPackageDB()
            {
                GiftPackageId = MyData.sqliteDIC.myGiftPackage.GiftPackageId,
                CycleStartTimeStamp = MyData.sqliteDIC.myGiftPackage.CycleStartTimeStamp,
            };
            
            return item;
        }
    }

    /// <summary>
    /// 3.首充6元送的礼包
    /// </summary>
    /// <param name="giftPackageId">更新字段</param>
    /// <param name="cycleStartTimeStamp">更新字段</param>
    public void UpdateGiftPackage(int giftPackageId, long cycleStartTimeStamp)
    {
        MyData.sqliteDIC.myGiftPackage = new MyGiftPackageDB();
        MyData.sqliteDIC.myGiftPackage.GiftPackageId = giftPackageId;
        MyData.sqliteDIC.myGiftPackage.CycleStartTimeStamp = cycleStartTimeStamp;
               
        InterfaceimplUpdateData(MyData.sqliteDIC.myGiftPackage,proto.UserMoreData.UpdateGiftPackages.GigtType.UPDATE);
    }

    /// <summary>
    /// Builds the UpdateGiftPackages message from the id and purchase timestamp; only these two
    /// fields are sent.
    /// </summary>
    private void InterfaceimplUpdateData(MyGiftPackageDB item, proto.UserMoreData.UpdateGiftPackages.GigtType type)
    {
        proto.UserMoreData.UpdateGiftPackages msg =new proto.UserMoreData.UpdateGiftPackages();
        msg.playerID = MyData.player.PlayerID;
        msg.type = type;
        proto.UserMoreData.UserGiftPackages giftpack= new proto.UserMoreData.UserGiftPackages();
        giftpack.giftPackageId= item.GiftPackageId;
        giftpack.cycleStartTimeStamp= (int)item.CycleStartTimeStamp;
        msg.giftpack = giftpack;
        Singleton_CSharp<VelbenoInterfaceimpl>.Instance.UpdateData(msg);
    }


    /// <summary>
    /// 【5】故事线信件数据库
    /// </summary>
    /// <param name="id">信件ID</param>
    /// <param name="obtainTime">信件获取时间</param>
    /// <param name="isSee">是否查看进度：0未看，1已看</param>
    public void AddMyStoryLine_Letter(int id, long obtainTime, int isSee=0)
    {
        // Letter ids are unique in the cache: a second add for the same id is only logged through
        // ErrorDebug, and neither changes the cache nor sends a message.
        if (!MyData.sqliteDIC.dic_myStoryLine_Letter.ContainsKey(id))
        {
            MyStoryLine_LetterDB item = new MyStoryLine_LetterDB();

            item.LetterID = id;
            item.ObtainTime = obtainTime;
            item.IsSee = isSee;
            MyData.sqliteDIC.dic_myStoryLine_Letter.Add(id, item);
            // The message is built from the entry just stored, so what is sent matches the cache
            // exactly.
            InterfaceimplUpdateData(MyData.sqliteDIC.dic_myStoryLine_Letter[id],proto.UserMoreData.UpdateStoryLineLetters.LetterType.ADD);
        }
        else
        {
            ErrorDebug("SqliteMethodImplementation.AddMyStoryLine_Letter() Error(MyData.sqliteDIC.dic_myStoryLine_Letter key存在) id = " + id);
        }

    }

    /// <summary>
    /// 【6】故事线信件数据库（查询）
    /// </summary>
    public Dictionary<int, MyStoryLine_LetterDB> GetMyStoryLine_Letter()
    {
        // Each letter is copied into a new dictionary keyed by its LetterID, which equals the
        // cache key because AddMyStoryLine_Letter stores each entry under that id. An empty cache
        // gives an empty dictionary.
        Dictionary<int, MyStoryLine_LetterDB> got = new Dictionary<int, MyStoryLine_LetterDB>();
        foreach (MyStoryLine_LetterDB item in MyData.sqliteDIC.dic_myStoryLine_Letter.Values)
        {
            MyStoryLine_LetterDB itemX = new MyStoryLine_LetterDB();

            itemX.LetterID = item.LetterID;
            itemX.ObtainTime = item.ObtainTime;
            itemX.IsSee = item.IsSee;
            got.Add(itemX.LetterID, itemX);
        }
        return got;
    }

    /// <summary>
    /// 【7】故事线信件数据库（修改是否查看进度）
    /// </summary>
    /// <param name="id">信件ID</param>
    public void UpdateMyStoryLine_LetterSee(int id)
    {
        // Marking as seen always sets IsSee to 1; nothing here sets it back to 0. An unknown id is
        // only logged, and no message is sent.
        if (MyData.sqliteDIC.dic_myStoryLine_Letter.ContainsKey(id))
        {
            MyData.sqliteDIC.dic_myStoryLine_Letter[id].IsSee = 1;

            InterfaceimplUpdateData(MyData.sqliteDIC.dic_myStoryLine_Letter[id],proto.UserMoreData.UpdateStoryLineLetters.LetterType.UPDATE);
        }
        else
        {
            ErrorDebug("SqliteMethodImplementation.UpdateMyStoryLine_LetterSee() Error(MyData.sqliteDIC.dic_myStoryLine_Letter key不存在) id = " + id);
        }
    }

    /// <summary>
    /// Copies player id, change type and one letter's id, time and seen flag into an
    /// UpdateStoryLineLetters message.
    /// </summary>
    private void InterfaceimplUpdateData(MyStoryLine_LetterDB item, proto.UserMoreData.UpdateStoryLineLetters.LetterType type)
    {
        proto.UserMoreData.UpdateStoryLineLetters msg =new proto.UserMoreData.UpdateStoryLineLetters();
        msg.playerID = MyData.player.PlayerID;
        msg.type = type;
        proto.UserMoreData.UserStoryLineLetters letter =new proto.UserMoreData.UserStoryLineLetters();
        letter.id= item.LetterID;
        letter.obtainTime= (int)item.ObtainTime;
        letter.isSee= item.IsSee;
        msg.letter = letter;
        Singleton_CSharp<VelbenoInterfaceimpl>.Instance.UpdateData(msg);
    }

    /// <summary>
    /// 【8】故事线礼物数据库
    /// </summary>
    /// <param name="id">礼物ID</param>
    /// <param name="obtainTime">礼物获取时间</param>
    /// <param name="isSee">是否查看进度：0未看，1已看</param>
    public void AddMyStoryLine_Goods(int id, long obtainTime, int isSee=0)
    {
        // Goods follow the same rules as letters: the id must be new, and a duplicate add is
        // logged and ignored without sending.
        if (!MyData.sqliteDIC.dic_myStoryLine_Goods.ContainsKey(id))
        {
            MyStoryLine_GoodsDB item = new MyStoryLine_GoodsDB();

            item.GoodsID = id;
            item.ObtainTime = obtainTime;
            item.IsSee = isSee;
            MyData.sqliteDIC.dic_myStoryLine_Goods.Add(id, item);
            InterfaceimplUpdateData(MyData.sqliteDIC.dic_myStoryLine_Goods[id],proto.UserMoreData.UpdateStoryLineGoods.GoodType.ADD);
        }
        else
        {
            ErrorDebug("SqliteMethodImplementation.AddMyStoryLine_Goods() Error(MyData.sqliteDIC.dic_myStoryLine_Goods key存在) id = " + id);
        }

    }

    /// <summary>
    /// 【9】故事线礼物数据库（查询）
    /// </summary>
    public Dictionary<int, MyStoryLine_GoodsDB> GetMyStoryLine_Goods()
    {
        // Copies every goods entry into a new dictionary keyed by GoodsID, matching the cache
        // keys.
        Dictionary<int, MyStoryLine_GoodsDB> got = new Dictionary<int, MyStoryLine_GoodsDB>();
        foreach (MyStoryLine_GoodsDB item in MyData.sqliteDIC.dic_myStoryLine_Goods.Values)
        {
            MyStoryLine_GoodsDB itemX = new MyStoryLine_GoodsDB();

            itemX.GoodsID = item.GoodsID;
            itemX.ObtainTime = item.ObtainTime;
            itemX.IsSee = item.IsSee;
            got.Add(itemX.GoodsID, itemX);
        }
        return got;
    }

    /// <summary>
    /// 【10】故事线礼物数据库（修改是否查看进度）
    /// </summary>
    /// <param name="id">礼物ID</param>
    public void UpdateMyStoryLine_GoodsSee(int id)
    {
        // For a known goods id, sets IsSee to 1 and sends the whole entry as an UPDATE; unknown
        // ids only reach ErrorDebug.
        if (MyData.sqliteDIC.dic_myStoryLine_Goods.ContainsKey(id))
        {
            MyData.sqliteDIC.dic_myStoryLine_Goods[id].IsSee = 1;

            InterfaceimplUpdateData(MyData.sqliteDIC.dic_myStoryLine_Goods[id],proto.UserMoreData.UpdateStoryLineGoods.GoodType.UPDATE);
        }
        else
        {
            ErrorDebug("SqliteMethodImplementation.UpdateMyStoryLine_GoodsSee() Error(MyData.sqliteDIC.dic_myStoryLine_Goods key不存在) id = " + id);
        }
    }

    /// <summary>
    /// Copies one goods entry into an UpdateStoryLineGoods message with the current player id and
    /// change type.
    /// </summary>
    private void InterfaceimplUpdateData(MyStoryLine_GoodsDB item, proto.UserMoreData.UpdateStoryLineGoods.GoodType type)
    {
        proto.UserMoreData.UpdateStoryLineGoods msg =new proto.UserMoreData.UpdateStoryLineGoods();
        msg.playerID = MyData.player.PlayerID;
        msg.type = type;
        proto.UserMoreData.UserStoryLineGoodss good = new proto.UserMoreData.UserStoryLineGoodss();
        good.id = item.GoodsID;
        good.obtainTime = (int)item.ObtainTime;
        good.isSee = item.IsSee;
        msg.good = good;
        Singleton_CSharp<VelbenoInterfaceimpl>.Instance.UpdateData(msg);
    }

    /// <summary>
    /// 【11】剧哥剧姐寄语数据库
    /// </summary>
    /// <param name="id">剧哥剧姐寄语ID</param>
    /// <param name="getTimeStamp">获取时间</param>
    /// <param name="isSee">是否查看进度：0未看，1已看</param>
    public void AddMyNpcStories(string id, long getTimeStamp, int isSee=0)
    {
        // NPC message ids are strings rather than ints, but the duplicate rule is the same: an
        // existing id is logged and left unchanged.
        if (!MyData.sqliteDIC.dic_myNpcStories.ContainsKey(id))
        {
            MyNpcStoriesDB item = new MyNpcStoriesDB();

            item.Id = id;
            item.GetTimeStamp = getTimeStamp;
            item.IsSee = isSee;
            MyData.sqliteDIC.dic_myNpcStories.Add(id, item);
            InterfaceimplUpdateData(MyData.sqliteDIC.dic_myNpcStories[id],proto.UserMoreData.UpdateNpcStoriess.NpcStType.ADD);
        }
        else
        {
            ErrorDebug("SqliteMethodImplementation.AddMyNpcStories() Error(MyData.sqliteDIC.dic_myNpcStories key存在) id = " + id);
        }

    }

    /// <summary>
    /// 【12】剧哥剧姐寄语数据库（查询）
    /// </summary>
    public List<MyNpcStoriesDB> GetMyNpcStories()
    {
        // Unlike letters and goods, these come back as a list of copies; its order is the
        // dictionary's enumeration order, and the code does not sort it.
        List<MyNpcStoriesDB> got = new List<MyNpcStoriesDB>();
        foreach (MyNpcStoriesDB item in MyData.sqliteDIC.dic_myNpcStories.Values)
        {
            MyNpcStoriesDB itemX = new MyNpcStoriesDB();

            itemX.Id = item.Id;
            itemX.GetTimeStamp = item.GetTimeStamp;
            itemX.IsSee = item.IsSee;
            got.Add(itemX);
        }
        return got;
    }

    /// <summary>
    /// 【13】剧哥剧姐寄语数据库（修改是否查看进度）
    /// </summary>
    /// <param name="id">剧哥剧姐寄语ID</param>
    public void UpdateMyNpcStories(string id)
    {
        // Sets IsSee to 1 for a known id and sends an UPDATE; an unknown id is logged and nothing
        // is sent.
        if (MyData.sqliteDIC.dic_myNpcStories.ContainsKey(id))
        {
            MyData.sqliteDIC.dic_myNpcStories[id].IsSee = 1;

            InterfaceimplUpdateData(MyData.sqliteDIC.dic_myNpcStories[id],proto.UserMoreData.UpdateNpcStoriess.NpcStType.UPDATE);
        }
        else
        {
            ErrorDebug("SqliteMethodImplementation.UpdateMyNpcStories() Error(MyData.sqliteDIC.dic_myNpcStories key不存在) id = " + id);
        }
    }

    /// <summary>
    /// Copies one NPC message entry, with its timestamp narrowed to int, into an UpdateNpcStoriess
    /// message.
    /// </summary>
    private void InterfaceimplUpdateData(MyNpcStoriesDB item, proto.UserMoreData.UpdateNpcStoriess.NpcStType type)
    {
        proto.UserMoreData.UpdateNpcStoriess msg =new proto.UserMoreData.UpdateNpcStoriess();
        msg.playerID = MyData.player.PlayerID;
        msg.type = type;
        proto.UserMoreData.UserNpcStoriess npcstor= new proto.UserMoreData.UserNpcStoriess();
        npcstor.id= item.Id;
        npcstor.getTimeStamp= (int)item.GetTimeStamp;
        npcstor.isSee = item.IsSee;
        msg.npcstor = npcstor;
        Singleton_CSharp<VelbenoInterfaceimpl>.Instance.UpdateData(msg);
    }

    /// <summary>
    /// 【14】故事线任务数据库
    /// </summary>
    /// <param name="currentSL_TaskID">当前任务编号</param>
    /// <param name="currentSL_TaskSchedule">当前任务进度</param>
    /// <param name="isDeliverFinish">是否交付完成：0未完成，1已完成</param>
	/// <param name="rewardGoldNumber">故事线任务奖励金币数量</param>
    /// <param name="rewardExpNumber">故事线任务奖励经验数量</param>
    public void AddMySL_Task(int currentSL_TaskID, int currentSL_TaskSchedule, int isDeliverFinish = 0, int rewardGoldNumber = 0, int rewardExpNumber = 0)
    {
            // Only one current story line task is cached: adding always replaces it, with no
            // existence check, and sends ADD even when a task was already there.
            MyData.sqliteDIC.myStoryLine_Task = new MySL_TaskDB();
            MyData.sqliteDIC.myStoryLine_Task.CurrentSL_TaskID = currentSL_TaskID;
            MyData.sqliteDIC.myStoryLine_Task.CurrentSL_TaskSchedule = currentSL_TaskSchedule;
            MyData.sqliteDIC.myStoryLine_Task.IsDeliverFinish = isDeliverFinish;
            MyData.sqliteDIC.myStoryLine_Task.RewardGoldNumber = rewardGoldNumber;
            MyData.sqliteDIC.myStoryLine_Task.RewardExpNumber = rewardExpNumber;
            InterfaceimplUpdateData(MyData.sqliteDIC.myStoryLine_Task,proto.UserMoreData.UpdateStoryLineTasks.LineType.ADD);
    }

    /// <summary>
    /// 【15】故事线任务数据库（查询）
    /// </summary>
    /// <returns>
    /// 1.null:没数据
    /// 2.MySL_TaskDB:有数据
    /// </returns>
    public MySL_TaskDB GetMySL_Task()
    {
        // Null means no task is cached; otherwise all five fields are copied into a new object so
        // the caller cannot alter the cached task.
        if (MyData.sqliteDIC.myStoryLine_Task == null)
        {
            return null;
        }
        else
        {
            MySL_TaskDB item = new MySL_TaskDB() { 
                CurrentSL_TaskID = MyData.sqliteDIC.myStoryLine_Task.CurrentSL_TaskID,
                CurrentSL_TaskSchedule = MyData.sqliteDIC.myStoryLine_Task.CurrentSL_TaskSchedule,
                IsDeliverFinish = MyData.sqliteDIC.myStoryLine_Task.IsDeliverFinish,
                RewardGoldNumber = MyData.sqliteDIC.myStoryLine_Task.RewardGoldNumber, 
                RewardExpNumber = MyData.sqliteDIC.myStoryLine_Task.RewardExpNumber};

            return item;
        }
    }

    /// <summary>
    /// 【16】故事线任务数据库（修改，明确完成条件：用于故事线指定NPC已经全部执行完毕了）
    /// </summary>
    /// <param name="newSL_TaskID">故事线编号</param>
    /// <param name="currentSL_TaskSchedule">默认值</param>
    /// <param name="isDeliverFinish">默认值</param>
    /// <param name="rewardGoldNumber">故事线任务奖励金币数量</param>
    /// <param name="rewardExpNumber">故事线任务奖励经验数量</param>
    public void UpdateMySL_Task(int newSL_TaskID, int currentSL_TaskSchedule = 0, int isDeliverFinish = 0, int rewardGoldNumber = 0, int rewardExpNumber = 0)
    {
        // Starts a fresh task record: schedule, delivery flag and rewards take their defaults of 0
        // unless passed, so nothing from the previous task carries over. Example:
        // UpdateMySL_Task(5) leaves task 5 with schedule 0, not delivered and no rewards.
        MyData.sqliteDIC.myStoryLine_Task = new MySL_TaskDB();
        MyData.sqliteDIC.myStoryLine_Task.CurrentSL_TaskID = newSL_TaskID;
        MyData.sqliteDIC.myStoryLine_Task.CurrentSL_TaskSchedule = currentSL_TaskSchedule;
        MyData.sqliteDIC.myStoryLine_Task.IsDeliverFinish = isDeliverFinish;
        MyData.sqliteDIC.myStoryLine_Task.RewardGoldNumber = rewardGoldNumber;
        MyData.sqliteDIC.myStoryLine_Task.RewardExpNumber = rewardExpNumber;
        InterfaceimplUpdateData(MyData.sqliteDIC.myStoryLine_Task,proto.UserMoreData.UpdateStoryLineTasks.LineType.UPDATE);
    }

    /// <summary>
    /// 【17】故事线任务数据库（修改任务进度：用于故事线指定NPC的该任务项目执行完毕）
    /// </summary>
    /// <param name="currentSL_TaskSchedule">更新值</param>
    public void UpdateMySL_TaskSchedule(int currentSL_TaskSchedule)
    {
        // Edits the cached task in place, so AddMySL_Task or UpdateMySL_Task must have created it
        // first; if it is null this line throws NullReferenceException. Only the schedule changes,
        // but the whole record is sent.
        MyData.sqliteDIC.myStoryLine_Task.CurrentSL_TaskSchedule = currentSL_TaskSchedule;
        InterfaceimplUpdateData(MyData.sqliteDIC.myStoryLine_Task,proto.UserMoreData.UpdateStoryLineTasks.LineType.UPDATE);
    }

    /// <summary>
    /// 【18】故事线任务数据库（修改，任务交付：用于故事线指定NPC交付了指定任务）
    /// </summary>
    /// <param name="isDeliverFinish">默认值</param>
    /// <param name="rewardGoldNumber">故事线任务奖励金币数量</param>
    /// <param name="rewardExpNumber">故事线任务奖励经验数量</param>
    public void UpdateMySL_TaskIsDeliverFinish(int isDeliverFinish, int rewardGoldNumber = 0, int rewardExpNumber = 0)
    {
        // Also edits in place under the same precondition. Rewards default to 0, so omitting them
        // clears any rewards stored earlier for this task.
        MyData.sqliteDIC.myStoryLine_Task.IsDeliverFinish = isDeliverFinish;
        MyData.sqliteDIC.myStoryLine_Task.RewardGoldNumber = rewardGoldNumber;
        MyData.sqliteDIC.myStoryLine_Task.RewardExpNumber = rewardExpNumber;
        InterfaceimplUpdateData(MyData.sqliteDIC.myStoryLine_Task,proto.UserMoreData.UpdateStoryLineTasks.LineType.UPDATE);
    }

    /// <summary>
    /// Sends all five task fields in an UpdateStoryLineTasks message; none are timestamps, so
    /// nothing is narrowed here.
    /// </summary>
    private void InterfaceimplUpdateData(MySL_TaskDB item, proto.UserMoreData.UpdateStoryLineTasks.LineType type)
    {
        proto.UserMoreData.UpdateStoryLineTasks msg =new proto.UserMoreData.UpdateStoryLineTasks();
        msg.playerID = MyData.player.PlayerID;
        msg.type = type;
        proto.UserMoreData.UserStoryLineTasks linetask= new proto.UserMoreData.UserStoryLineTasks();
        linetask.currentSL_TaskID= item.CurrentSL_TaskID;
        linetask.currentSL_TaskSchedule= item.CurrentSL_TaskSchedule;
        linetask.isDeliverFinish= item.IsDeliverFinish;
        linetask.rewardGoldNumber= item.RewardGoldNumber;
        linetask.rewardExpNumber= item.RewardExpNumber;
        msg.linetask = linetask;
        Singleton_CSharp<VelbenoInterfaceimpl>.Instance.UpdateData(msg);
    }

    /// <summary>
    /// 【19】故事线任务条件数据库(添加)(注意，没有任何关联数据的，千万是不允许进行添加的)
    /// </summary>
    /// <param name="sL_TaskTargetType">故事线任务类型</param>
    /// <param name="sL_TaskTargetEvent">事件值</param>
	/// <param name="sL_TaskTargetDemandNum">任务需求数量</param>
    /// <param name="sL_TaskTargetCurrentNum">目前数量(默认)</param>
    /// <param name="sL_TaskTargetIsFinish">是否完成任务条件(默认)</param>
    public void AddMySL_TaskTarget(int sL_TaskTargetType, int sL_TaskTargetEvent, int sL_TaskTargetDemandNum, int sL_TaskTargetCurrentNum = 0, int sL_TaskTargetIsFinish = 0)
    {
        // Targets are appended with no duplicate check, so the same type and event pair can appear
        // twice; UpdateMySL_TaskTarget then changes every such copy.
        MySL_TaskTargetDB item = new MySL_TaskTargetDB();
        item.SL_TaskTargetType = sL_TaskTargetType;
        item.SL_TaskTargetEvent = sL_TaskTargetEvent;
        item.SL_TaskTargetDemandNum = sL_TaskTargetDemandNum;
        item.SL_TaskTargetCurrentNum = sL_TaskTargetCurrentNum;
        item.SL_TaskTargetIsFinish = sL_TaskTargetIsFinish;
        MyData.sqliteDIC.list_myStoryLine_TaskTarget.Add(item);

        InterfaceimplUpdateData(item,proto.UserMoreData.UpdateStoryLineTaskTargets.TaskTargetType.ADD);
    }

    /// <summary>
    /// 【20】故事线任务条件数据库(查询)(针对单个任务)
    /// </summary>
    public List<MySL_TaskTargetDB> GetMySL_TaskTarget()
    {
        // Returns copies of all cached targets in list order, without filtering, so an empty cache
        // yields an empty list.
        List<MySL_TaskTargetDB> got = new List<MySL_TaskTargetDB>();

        for (int i = 0; i < MyData.sqliteDIC.list_myStoryLine_TaskTarget.Count; i++)
        {
            MySL_TaskTargetDB item = MyData.sqliteDIC.list_myStoryLine_TaskTarget[i];

            MySL_TaskTargetDB itemX = new MySL_TaskTargetDB();

            itemX.SL_TaskTargetType = item.SL_TaskTargetType;
            itemX.SL_TaskTargetEvent = item.SL_TaskTargetEvent;
            itemX.SL_TaskTargetDemandNum = item.SL_TaskTargetDemandNum;
            itemX.SL_TaskTargetCurrentNum = item.SL_TaskTargetCurrentNum;
            itemX.SL_TaskTargetIsFinish = item.SL_TaskTargetIsFinish;
            got.Add(itemX);
        }

        return got;
    }

    /// <summary>
    /// Matches targets on the pair of type and event; each match gets the new count and finish flag
    /// and is sent as its own UPDATE. With no match nothing changes and nothing is logged. Example:
    /// with targets (1,10) and (1,20), a call with (1,20,3) updates only the second. The finish
    /// flag defaults to 0, so omitting it marks the target unfinished.
    /// </summary>
    public void UpdateMySL_TaskTarget(int sL_TaskTargetType, int sL_TaskTargetEvent, int sL_TaskTargetCurrentNum, int sL_TaskTargetIsFinish = 0)
    {
        for (int i = 0; i < MyData.sqliteDIC.list_myStoryLine_TaskTarget.Count; i++)
        {
            MySL_TaskTargetDB item = MyData.sqliteDIC.list_myStoryLine_TaskTarget[i];

            if (item.SL_TaskTargetType.Equals(sL_TaskTargetType))
            {
                if (item.SL_TaskTargetEvent.Equals(sL_TaskTargetEvent))
                {
                    MyData.sqliteDIC.list_myStoryLine_TaskTarget[i].SL_TaskTargetCurrentNum = sL_TaskTargetCurrentNum;
                    MyData.sqliteDIC.list_myStoryLine_TaskTarget[i].SL_TaskTargetIsFinish = sL_TaskTargetIsFinish;
                    InterfaceimplUpdateData(MyData.sqliteDIC.list_myStoryLine_TaskTarget[i],proto.UserMoreData.UpdateStoryLineTaskTargets.TaskTargetType.UPDATE);
                }
            }

        }
    }

    /// <summary>
    /// 【22】故事线任务条件数据库(完成修改后删除)
    /// </summary>
    public void DeleteMySL_TaskTarget()
    {
        // Clears every cached target first, then sends one DELETEALL message carrying a new target
        // whose fields all hold their default values.
        MyData.sqliteDIC.list_myStoryLine_TaskTarget.Clear();
        InterfaceimplUpdateData(new MySL_TaskTargetDB(),proto.UserMoreData.UpdateStoryLineTaskTargets.TaskTargetType.DELETEALL);
    }

    /// <summary>
    /// Copies the five target fields into an UpdateStoryLineTaskTargets message with the current
    /// player id and change type.
    /// </summary>
    private void InterfaceimplUpdateData(MySL_TaskTargetDB item, proto.UserMoreData.UpdateStoryLineTaskTargets.TaskTargetType type)
    {
        proto.UserMoreData.UpdateStoryLineTaskTargets msg =new proto.UserMoreData.UpdateStoryLineTaskTargets();
        msg.playerID = MyData.player.PlayerID;
        msg.type = type;
        proto.UserMoreData.UserStoryLineTaskTargets tasktarget = new proto.UserMoreData.UserStoryLineTaskTargets();
        tasktarget.sL_TaskTargetType = item.SL_TaskTargetType;
        tasktarget.sL_TaskTargetEventl = item.SL_TaskTargetEvent;
        tasktarget.sL_TaskTargetDemandNum = item.SL_TaskTargetDemandNum;
        tasktarget.sL_TaskTargetCurrentNum = item.SL_TaskTargetCurrentNum;
        tasktarget.sL_TaskTargetIsFinish = item.SL_TaskTargetIsFinish;
        msg.tasktarget = tasktarget;
        Singleton_CSharp<VelbenoInterfaceimpl>.Instance.UpdateData(msg);
    }

    /// <summary>
    /// 一次性查询，好友互动数据
    /// </summary>
    public void FriendInteractionTotal()
    {
        // Reads three fixed keys, each of which must exist in dic_myFriendFlag, because the
        // Dictionary indexer throws KeyNotFoundException for a missing key. The result replaces
        // MyData.myFriendInteractionTotal.
        int likeTitle = MyData.sqliteDIC.dic_myFriendFlag["giveLikeNum"];
        int heartTitle = MyData.sqliteDIC.dic_myFriendFlag["giveHeartNum"];
        int diamondTitle = MyData.sqliteDIC.dic_myFriendFlag["pickDiamondNum"];
        MyData.myFriendInteractionTotal = new MyFriendInteractionTotal(likeTitle, heartTitle, diamondTitle);
    }

    /// <summary>
    /// 修改表myFriendFlag每周好友互动中红花送出和获取数量
    /// </summary>
    public void FriendFlagUpdate(string name, int value)
    {
        // The name is passed through EscapeSqlText before being quoted, while the int value is
        // concatenated directly. The statement is queued before the cache check, so it is queued
        // even when the key is unknown.
        sqlStr = "update myFriendFlag set myValue = " + value + " where id='" + EscapeSqlText(name) + "'";
        AddSqlStrQueue(sqlStr);
        if (MyData.sqliteDIC.dic_myFriendFlag.ContainsKey(name))
        {
            MyData.sqliteDIC.dic_myFriendFlag[name] = value;
        }
        else
        {
            ErrorDebug("SqliteMethodImplementation.FriendFlagUpdate() Error(MyData.sqliteDIC.dic_myFriendFlag key不存在) id = " + name);
        }
    }

    /// <summary>
    /// 每周好友互动中红花初始化
    /// </summary>
    public void FriendFlagInit()
    {
        // Resets every row of myFriendFlag to 0 in one statement, then mirrors that in the cache.
        sqlStr = "update myFriendFlag set myValue = 0";
        AddSqlStrQueue(sqlStr);
        // Keys are copied to a list first so the loop that writes values does not run while the
        // dictionary's Keys are being enumerated.
        List<string> temp = new List<string>();
        //值类型的索引器未必起作用，原因不详
        foreach (string key in MyData.sqliteDIC.dic_myFriendFlag.Keys)
        {
            temp.Add(key);
        }
        for (int i = 0; i < temp.Count; i++)
        {
            MyData.sqliteDIC.dic_myFriendFlag[temp[i]] = 0;
        }
    }

    public void FriendInteractionGet()
    {
        // Replaces MyData.myFriendInteraction with a new dictionary on each call rather than
        // merging, so it always reflects the current cache. Each entry is a new
        // MyFriendInteraction keyed by the friend's playerID.
        MyData.myFriendInteraction = new Dictionary<string, MyFriendInteraction>();
        foreach (MyFriendInteraction item in MyData.sqliteDIC.dic_myFriendInteraction.Values)
        {
            string friendID = item.playerID;
            int pickTrash = item.pickTrash;
            int giveHeart = item.giveHeart;
            int like = item.like;
            int heart = item.heart;
            MyFriendInteraction temp = new MyFriendInteraction(friendID, pickTrash, giveHeart, like, heart);
            MyData.myFriendInteraction.Add(friendID, temp);
        }
    }

    /// <summary>
    /// 修改好友互动表里面的相互数据
    /// </summary>
    public void FriendInteractionUpdate(string playerID, int pickTrash, int pickHeart, int like, int heart)
    {
        // Only the playerID is escaped; the four counters are ints concatenated in place. The SQL
        // is queued first, and the cache is updated only if the friend is known.
        sqlStr = "update myFriendInteraction set pickTrash=" + pickTrash + ",pickHeart=" + pickHeart + ",like=" + like + " ,giveHeart=" + heart + " where playerID = '" + EscapeSqlText(playerID) + "'";
        AddSqlStrQueue(sqlStr);
        if (MyData.sqliteDIC.dic_myFriendInteraction.ContainsKey(playerID))
        {
            MyData.sqliteDIC.dic_myFriendInteraction[playerID].pickTrash = pickTrash;
            MyData.sqliteDIC.dic_myFriendInteraction[playerID].giveHeart = pickHeart;
            MyData.sqliteDIC.dic_myFriendInteraction[playerID].like = like;
            MyData.sqliteDIC.dic_myFriendInteraction[playerID].heart = heart;
        }
        else
        {
            ErrorDebug("SqliteMethodImplementation.FriendInteractionUpdate() Error(MyData.sqliteDIC.dic_myFriendInteraction key不存在) playerID = " + playerID);
        }
    }

    /// <summary>
    /// 每周周一零点把好友互动数据清零
    /// </summary>
    public void FriendInteractionInit()
    {
        // Zeroes all four counters on every row in one statement, then in the cache; keys are
        // copied to a list first for the same reason as in FriendFlagInit.
        sqlStr = "update myFriendInteraction set pickTrash=0,pickHeart=0,like=0,giveHeart=0";
        AddSqlStrQueue(sqlStr);
        List<string> temp = new List<string>();
        //值类型的索引器未必起作用，原因不详
        foreach (string item in MyData.sqliteDIC.dic_myFriendInteraction.Keys)
        {
            temp.Add(item);
        }
        for (int i = 0; i < temp.Count; i++)
        {
            MyData.sqliteDIC.dic_myFriendInteraction[temp[i]].pickTrash = 0;
            MyData.sqliteDIC.dic_myFriendInteraction[temp[i]].giveHeart = 0;
            MyData.sqliteDIC.dic_myFriendInteraction[temp[i]].like = 0;
            MyData.sqliteDIC.dic_myFriendInteraction[temp[i]].heart = 0;
        }
    }

    /// <summary>
    /// 添加好友互动表里面的新好友的数据
    /// </summary>
    /// <param name="pickTrash">初始化为0</param>
    /// <param name="pickHeart">初始化为0</param>
    /// <param name="like">初始化为0</param>
    public void FriendInteractionAdd(string playerID, int pickTrash = 0, int pickHeart = 0, int like = 0)
    {
        // The insert names all five columns; the fifth counter is always created as 0.
        sqlStr = "insert into myFriendInteraction (playerID,pickTrash,pickHeart,like,giveHeart) values('" + EscapeSqlText(playerID) + "'," + pickTrash + "," + pickHeart + "," + like + ",0)";
        // The insert is queued before the duplicate check, so a repeated playerID still produces a
        // statement while the cache keeps the old entry and logs the clash.
        AddSqlStrQueue(sqlStr);
        if (!MyData.sqliteDIC.dic_myFriendInteraction.ContainsKey(playerID))
        {
            MyFriendInteraction item = new MyFriendInteraction(playerID, pickTrash, pickHeart, like, 0);
            MyData.sqliteDIC.dic_myFriendInteraction.Add(playerID, item);
        }
        else
        {
            ErrorDebug("SqliteMethodImplementation.FriendInteractionAdd() Error(MyData.sqliteDIC.dic_myFriendInteraction key存在) playerID = " + playerID);
        }
        // Rebuilds MyData.myFriendInteraction so the new friend appears there without a separate
        // call.
        FriendInteractionGet();
    }

    /// <summary>
    /// 添加好友
    /// </summary>
    public void Friend_Insert(string id, string playerHeadImg, string playerNickname)
    {
        // Inserts by position into myFriend, so the three values must follow the table's column
        // order. All three strings are escaped.
        sqlStr = "insert into myFriend values ('" + EscapeSqlText(id) + "','" + EscapeSqlText(playerHeadImg) + "','" + EscapeSqlText(playerNickname) + "')";
        AddSqlStrQueue(sqlStr);
        if (!MyData.sqliteDIC.dic_myFriend.ContainsKey(id))
        {
            MyFriend item = new MyFriend(id, playerHeadImg, playerNickname);
            MyData.sqliteDIC.dic_myFriend.Add(id, item);
        }
        else
        {
            ErrorDebug("SqliteMethodImplementation.Friend_Insert() Error(MyData.sqliteDIC.dic_myFriend key存在) playerID = " + id);
        }
        // After the friend itself, an interaction row with zero counters is added, which also
        // refreshes MyData.myFriendInteraction.
        FriendInteractionAdd(id, 0, 0, 0);
    }

    /// <summary>
    /// 删除好友
    /// </summary>
    public void Friend_Delete(string playerID)
    {
        // The delete is queued before the cache check; an id missing from the cache is logged, but
        // the statement stays queued.
        sqlStr = "delete from myFriend where playerID = '" + EscapeSqlText(playerID) + "'";
        AddSqlStrQueue(sqlStr);
        if (MyData.sqliteDIC.dic_myFriend.ContainsKey(playerID))
        {
            MyData.sqliteDIC.dic_myFriend.Remove(playerID);
        }
        else
        {
            ErrorDebug("SqliteMethodImplementation.Friend_Delete() Error(MyData.sqliteDIC.dic_myFriend key不存在) playerID = " + playerID);
        }
    }

    /// <summary>
    /// 查找自己的好友
    /// </summary>
    public Dictionary<string, MyFriend> Friend_Query()
    {
        // Returns a new dictionary of copies keyed by PlayerID, so callers can add or remove
        // entries without affecting the cache.
        Dictionary<string, MyFriend> lst = new Dictionary<string, MyFriend>();

        foreach (MyFriend item in MyData.sqliteDIC.dic_myFriend.Values)
        {
            string friendID = item.PlayerID;
            string headImg = item.PlayerHeadImg;
            string nickname = item.PlayerNickname;
            MyFriend itemX = new MyFriend(friendID, headImg, nickname);
            lst.Add(friendID, itemX);
        }
        return lst;
    }

    /// <summary>
    /// 查找自己的留言板
    /// </summary>
    public void GetAllMessage()
    {
        // Replies are grouped first so each message can look up its list by messageID. The message
        // list is rebuilt from scratch on every call.
        Dictionary<int, List<FriendReplay>> allReply = GetAllRevertMessage();
        MyData.messageList = new List<MyFriendMessage>();
        foreach (MyFriendMessage item in MyData.sqliteDIC.dic_myFriendMessage.Values)
        {
            MyFriendMessage tempMessage = new MyFriendMessage();
            tempMessage.messageID = item.messageID;
            tempMessage.playerID = item.playerID;
            tempMessage.time = item.time;
            tempMessage.content = item.content;
            if (allReply.ContainsKey(tempMessage.messageID))
            {
                tempMessage.friendReplay = allReply[tempMessage.messageID];
                MyData.messageList.Add(tempMessage);
            }
            else
            {
                // A message with no replies gets friendReplay set to null rather than an empty
                // list, so readers of MyData.messageList must check for null.
                tempMessage.friendReplay = null;
                MyData.messageList.Add(tempMessage);
            }
        }
    }

    /// <summary>
    /// 获取留言板所有的回复
    /// </summary>
    private Dictionary<int, List<FriendReplay>> GetAllRevertMessage()
    {
        // Walks every stored reply list and regroups copies by each reply's own messageID rather
        // than by the outer key, so the result depends only on the messageID fields. Example:
        // replies with messageID 7 stored under keys 7 and 9 both end up in dic[7].
        Dictionary<int, List<FriendReplay>> dic = new Dictionary<int, List<FriendReplay>>();
        foreach (int key in MyData.sqliteDIC.dic_myFriendMessageRevert.Keys)
        {
            List<FriendReplay> reply = MyData.sqliteDIC.dic_myFriendMessageRevert[key];
            for (int i = 0; i < reply.Count; i++)
            {
                FriendReplay reply1 = reply[i];
                FriendReplay tempReply = new FriendReplay();
                tempReply.messageID = reply1.messageID;
                tempReply.makeID = reply1.makeID;
                tempReply.revertID = reply1.revertID;
                tempReply.time = reply1.time;
                tempReply.content = reply1.content;
                if (dic.ContainsKey(tempReply.messageID))
                {
                    dic[tempReply.messageID].Add(tempReply);
                }
                else
                {
                    List<FriendReplay> temp = new List<FriendReplay>();
                    temp.Add(tempReply);
                    dic.Add(tempReply.messageID, temp);
                }
            }
        }
        return dic;
    }

    /// <summary>
    /// 添加一个留言，返回留言的ID
    /// </summary>
    /// <param name="message"></param>
    /// <returns>留言的ID</returns>
    public int AddAllMessage(MyFriendMessage message)
    {
        // The new id comes from GetID for the myFriendMessage table, and the same id is used for
        // the SQL row, the cache key and the return value. A copy of the message is cached, not
        // the argument itself.
        int messageID = GetID("myFriendMessage");
        sqlStr = "insert into myFriendMessage values (" + messageID + ",'" + EscapeSqlText(message.playerID) + "'," + message.time + ",'" + EscapeSqlText(message.content) + "')";
        AddSqlStrQueue(sqlStr);
        if (!MyData.sqliteDIC.dic_myFriendMessage.ContainsKey(messageID))
        {

            MyFriendMessage item = new MyFriendMessage();
            item.messageID = messageID;
            item.playerID = message.playerID;
            item.time = message.time;
            item.content = message.content;
            MyData.sqliteDIC.dic_myFriendMessage.Add(messageID, item);
        }
        else
        {
            ErrorDebug("SqliteMethodImplementation.AddAllMessage() Error(MyData.sqliteDIC.dic_myFriendMessage key不存在) messageID = " + messageID);
        }
        return messageID;
    }

    /// <summary>
    /// 添加留言的某个回复
    /// </summary>
    public void AddReply(FriendReplay message)
    {
        // Positional insert of messageID, makeID, revertID, time and content; only the content is
        // escaped, the rest are numbers concatenated directly.
        sqlStr = "insert into myFriendMessageRevert values (" + message.messageID + "," + message.makeID + "," + message.revertID + "," + message.time + ",'" + EscapeSqlText(message.content) + "')";
        AddSqlStrQueue(sqlStr);
        FriendReplay reply = new FriendReplay();
        reply.messageID = message.messageID;
        reply.makeID = message.makeID;
        reply.revertID = message.revertID;
        reply.time = message.time;
        reply.content = message.content;
        // The first reply to a message creates its list; later replies append to it, so replies
        // keep the order in which they were added.
        if (!MyData.sqliteDIC.dic_myFriendMessageRevert.ContainsKey(message.messageID))
        {

            List<FriendReplay> item = new List<FriendReplay>();
            MyData.sqliteDIC.dic_myFriendMessageRevert.Add(message.messageID, item);
            MyData.sqliteDIC.dic_myFriendMessageRevert[message.messageID].Add(reply);
        }
        else
        {
            MyData.sqliteDIC.dic_myFriendMessageRevert[message.messageID].Add(reply);
        }
    }

    /// <summary>
    /// 初始化好友新功能提醒
    /// </summary>
    public void QueryFirstOperation()
    {
        // Rebuilds MyData.firsOperation from the values of dic_myFirstOperation, dropping the
        // keys; the order follows the dictionary's enumeration.
        MyData.firsOperation = new List<string>();
        foreach (string item in MyData.sqliteDIC.dic_myFirstOperation.Values)
        {
            MyData.firsOperation.Add(item);
        }
    }
}
