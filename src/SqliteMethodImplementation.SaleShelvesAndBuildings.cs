/*
 * Keeps the player's material shelves, creature shelves, NPC comments and production buildings in
 * the dictionaries under MyData.sqliteDIC, and mirrors the shelf records into
 * MyData.mySellMaterialDB and MyData.mySellBioDB. Each change to a record is paired with an
 * outward report: a proto message through the VelbenoInterfaceimpl singleton, SQL text handed to
 * AddSqlStrQueue, or InterfaceimplUpdateData for production buildings. The Get...Info methods
 * rebuild a mirror by copying every sqliteDIC record into a fresh object. They must run before any
 * updater that indexes a mirror directly by key, because those updaters don't check the mirror
 * first. The Copy variants fill separate friend dictionaries from the _copy sources in the same
 * way.
 */
using UnityEngine;
using System.Collections.Generic;


public partial class SqliteMethodImplementation
{

    #region---------------------玩家上架贝翁数据---------------------//


    /// <summary>
    /// 查询玩家所有上架的材料信息
    /// </summary>
    public void GetMyAllSellMaterialInfo()
    {
        // Assigning a new dictionary, rather than clearing the old one, leaves any reference held
        // to the previous mirror with its old contents. Each entry is a separate object, so later
        // edits must be written to both sqliteDIC and the mirror, as the updaters below do.
        MyData.mySellMaterialDB = new Dictionary<int, MySellMaterialDB>();
        foreach (int id in MyData.sqliteDIC.dic_myMaterialShelf.Keys)
        {
            MySellMaterialDB mySellMaterial = new MySellMaterialDB();
            mySellMaterial.ShelfName = MyData.sqliteDIC.dic_myMaterialShelf[id].ShelfName;
            mySellMaterial.CurrentMaterialID = MyData.sqliteDIC.dic_myMaterialShelf[id].CurrentMaterialID;
            mySellMaterial.CurrentMaterialNum = MyData.sqliteDIC.dic_myMaterialShelf[id].CurrentMaterialNum;
            mySellMaterial.Gold = MyData.sqliteDIC.dic_myMaterialShelf[id].Gold;
            mySellMaterial.Direction = MyData.sqliteDIC.dic_myMaterialShelf[id].Direction;
            mySellMaterial.PointID = MyData.sqliteDIC.dic_myMaterialShelf[id].PointID;
            mySellMaterial.Id = MyData.sqliteDIC.dic_myMaterialShelf[id].Id;
            mySellMaterial.TimeStemp = MyData.sqliteDIC.dic_myMaterialShelf[id].TimeStemp;

            // The entry is keyed by the record's own Id, not by the loop key. If two records
            // carried the same Id, Add would throw an ArgumentException partway through the
            // rebuild.
            MyData.mySellMaterialDB.Add(mySellMaterial.Id, mySellMaterial);
        }
    }




    /// <summary>
    /// 查询玩家所有上架的材料信息(质粒商店向好友那里做种的时候，需要检测自己的贝翁是否可以产出该质粒)
    /// </summary>
    public void GetMyAllSellMaterialInfoCopy()
    {
        // Same copy as above, but from the _copy source into MyData.mySellMaterialFriend, so
        // MyData.mySellMaterialDB is left untouched.
        MyData.mySellMaterialFriend = new Dictionary<int, MySellMaterialDB>();
        foreach (int id in MyData.sqliteDIC.dic_myMaterialShelf_copy.Keys)
        {
            MySellMaterialDB mySellMaterial = new MySellMaterialDB();
            mySellMaterial.ShelfName = MyData.sqliteDIC.dic_myMaterialShelf_copy[id].ShelfName;
            mySellMaterial.CurrentMaterialID = MyData.sqliteDIC.dic_myMaterialShelf_copy[id].CurrentMaterialID;
            mySellMaterial.CurrentMaterialNum = MyData.sqliteDIC.dic_myMaterialShelf_copy[id].CurrentMaterialNum;
            mySellMaterial.Gold = MyData.sqliteDIC.dic_myMaterialShelf_copy[id].Gold;
            mySellMaterial.Direction = MyData.sqliteDIC.dic_myMaterialShelf_copy[id].Direction;
            mySellMaterial.PointID = MyData.sqliteDIC.dic_myMaterialShelf_copy[id].PointID;
            mySellMaterial.Id = MyData.sqliteDIC.dic_myMaterialShelf_copy[id].Id;
            mySellMaterial.TimeStemp = MyData.sqliteDIC.dic_myMaterialShelf_copy[id].TimeStemp;

            MyData.mySellMaterialFriend.Add(mySellMaterial.Id, mySellMaterial);
        }
    }



    /// <summary>
    /// Creates an empty material slot. It takes the next id from GetID for "myMaterialShelf", sends
    /// an ADDMATERIALSSHELF message, then stores a zeroed record locally. The id is returned even
    /// when the local insert is skipped because the key already exists. The direction is kept only
    /// in the local record, because the message built here has no direction set.
    /// </summary>
    public int AddMySellMaterialShelfInfo(string shelfID, int point, int direction)
    {
        int id = GetID("myMaterialShelf");
        //******************update************
        proto.UserMaterials.AddMaterialsShelf data = new proto.UserMaterials.AddMaterialsShelf();
        data.shelfID = shelfID; //上架场所id
        data.shelfType = proto.UserMaterials.ShelfType.ADDMATERIALSSHELF; //添加场地
        data.playerID = MyData.player.PlayerID; //玩家id
        data.currentID = 0; //上架材料id
        data.pointID = point; //坐标id
        data.id = id; //Id
        // The message goes out before the duplicate-key check below, so an id that already exists
        // locally is still reported.
        Singleton_CSharp<VelbenoInterfaceimpl>.Instance.UpdateData(data);
        //**************************************

        if (!MyData.sqliteDIC.dic_myMaterialShelf.ContainsKey(id))
        {
            MySellMaterialDB mySellMaterialDB = new MySellMaterialDB();
            mySellMaterialDB.ShelfName = shelfID;
            mySellMaterialDB.CurrentMaterialID = 0;
            mySellMaterialDB.CurrentMaterialNum = 0;
            mySellMaterialDB.Gold = 0;
            mySellMaterialDB.Direction = direction;
            mySellMaterialDB.PointID = point;
            mySellMaterialDB.Id = id;
            mySellMaterialDB.TimeStemp = 0;

            // The same instance is put into sqliteDIC and the mirror. This differs from
            // GetMyAllSellMaterialInfo, which copies, so an edit made through either dictionary
            // here is visible in both.
            MyData.sqliteDIC.dic_myMaterialShelf.Add(mySellMaterialDB.Id, mySellMaterialDB);

            // Overwriting on an existing key avoids the exception Add would throw.
            // MyData.mySellMaterialDB must already exist, which means GetMyAllSellMaterialInfo has
            // to have run first.
            if (!MyData.mySellMaterialDB.ContainsKey(mySellMaterialDB.Id))
            {
                MyData.mySellMaterialDB.Add(mySellMaterialDB.Id, mySellMaterialDB);
            }
            else
            {
                MyData.mySellMaterialDB[mySellMaterialDB.Id] = mySellMaterialDB;
            }
        }
        else
        {
            ErrorDebug("SqliteMethodImplementation.AddMySellMaterialShelfInfo() Error(MyData.sqliteDIC.dic_myMaterialShelf key存在) id = " + id);
        }
        return id;
    }


    /// <summary>
    /// 更新质粒货架上的位面信息
    /// </summary>
    public void UpdateMaterialShelfInfo(string id, int point, int direction = 1)
    {
        // Convert.ToInt32 returns 0 for a null string and throws FormatException for text that
        // isn't an integer.
        int _id = System.Convert.ToInt32(id);
        // The message is built and sent before the existence check, so an unknown id still
        // produces an UPDATEMATERIALSSHELF message. Only the point and id are set on it, not a
        // shelf name.
        proto.UserMaterials.AddMaterialsShelf data = new proto.UserMaterials.AddMaterialsShelf();
        data.shelfType = proto.UserMaterials.ShelfType.UPDATEMATERIALSSHELF; //更新位置
        data.playerID = MyData.player.PlayerID; //玩家id
        data.currentID = 0; //上架材料id
        data.pointID = point; //坐标id
        data.id = _id; //Id
        Singleton_CSharp<VelbenoInterfaceimpl>.Instance.UpdateData(data);

        if (MyData.sqliteDIC.dic_myMaterialShelf.ContainsKey(_id))
        {
            MyData.sqliteDIC.dic_myMaterialShelf[_id].PointID = point;
            // The mirror is indexed without a check, so it throws KeyNotFoundException if the id
            // exists in sqliteDIC but not in MyData.mySellMaterialDB.
            MyData.mySellMaterialDB[_id].PointID = point;
        }
        else
        {
            ErrorDebug("SqliteMethodImplementation.UpdateMaterialShelfInfo() Error(MyData.sqliteDIC.dic_myMaterialShelf key不存在) id = " + _id);
        }

    }

    /// <summary>
    /// 查询货架Id最大值
    /// </summary>
    public int GetMaterialID()
    {
        // Starting at 0 makes the result 0 for an empty dictionary or when all keys are 0 or less.
        // For example, keys {3, 7, 5} give 7.
        int id = 0;
        if (MyData.sqliteDIC.dic_myMaterialShelf.Count > 0)
        {
            foreach (int key in MyData.sqliteDIC.dic_myMaterialShelf.Keys)
            {
                if (id < key)
                {
                    id = key;
                }
            }
        }
        return id;
    }


    /// <summary>
    /// 查某货架所拥有质粒格子的总数
    /// </summary>
    /// <param name="shelfID"></param>
    public int GetNum_MaterialID(string shelfID)
    {
        // Counts the slots whose ShelfName equals shelfID, using string.Equals(string), which is
        // ordinal and case-sensitive. Slots are counted across every material record.
        int num = 0;
        foreach (MySellMaterialDB mySellMaterial in MyData.sqliteDIC.dic_myMaterialShelf.Values)
        {
            if (mySellMaterial.ShelfName.Equals(shelfID))
            {
                num++;
            }
        }
        return num;
    }


    /// <summary>
    /// 更新格子的数据
    /// </summary>
    /// <param name="currentID"></param>
    /// <param name="currentNum"></param>
    public void AddMyMaterialfInfo(int id, int currentID, int currentNum, int gold = 0)
    {
        // One timestamp is taken up front so the sqliteDIC record and its mirror get the identical
        // value.
        long timeStemp = MyTools.GetCurrentTimeStamp();
        // Overwrites the item id, count, gold and time of a slot; it does not add to what was
        // there before. For an unknown id it only logs, and no message is sent.
        if (MyData.sqliteDIC.dic_myMaterialShelf.ContainsKey(id))
        {
            MyData.sqliteDIC.dic_myMaterialShelf[id].CurrentMaterialID = currentID;
            MyData.sqliteDIC.dic_myMaterialShelf[id].CurrentMaterialNum = currentNum;
            MyData.sqliteDIC.dic_myMaterialShelf[id].TimeStemp = timeStemp;
            MyData.sqliteDIC.dic_myMaterialShelf[id].Gold = gold;

            // The mirror must hold the same id, otherwise this throws KeyNotFoundException after
            // sqliteDIC has already been changed.
            MyData.mySellMaterialDB[id].CurrentMaterialID = currentID;
            MyData.mySellMaterialDB[id].CurrentMaterialNum = currentNum;
            MyData.mySellMaterialDB[id].TimeStemp = timeStemp;
            MyData.mySellMaterialDB[id].Gold = gold;

            //******************update************
            proto.UserMaterials.AddMaterialsShelf data = new proto.UserMaterials.AddMaterialsShelf();
            // The message carries only the item id and count. The timestamp and gold stay local.
            data.currentID = currentID; //上架材料id
            data.id = id; //配置Id
            data.playerID = MyData.player.PlayerID; //玩家id
            data.shelfType = proto.UserMaterials.ShelfType.UPDATEMATERIALS; //更新材料
            data.currentNum = currentNum; //材料数量
            Singleton_CSharp<VelbenoInterfaceimpl>.Instance.UpdateData(data);
        }
        else
        {
            ErrorDebug("SqliteMethodImplementation.AddMyMaterialfInfo() Error(MyData.sqliteDIC.dic_myMaterialShelf key不存在) id = " + id);
        }

    }


    /// <summary>
    /// 更新我的上架数据
    /// </summary>
    /// <param name="boothID"></param>
    void UpMydateSellPlace(int boothID, string bio, int money = 0, int isCanSell = 1)
    {
        // Shared by AddSellPlace, DelMySellBio and NotSellBio. A bio of "0" marks the shelf empty,
        // which is what GetMySellID tests for. The money and timestamp are kept only locally; the
        // message carries the bio id and isCanSell.
        long timeStemp = MyTools.GetCurrentTimeStamp();
        // When the booth is unknown, nothing is sent and nothing is changed; only an error is
        // logged.
        if (MyData.sqliteDIC.dic_myBioShelf.ContainsKey(boothID))
        {
            //******************update************
            proto.UserMaterials.ADDBioShelf data = new proto.UserMaterials.ADDBioShelf();
            data.id = boothID; //配置Id
            data.shelfType = proto.UserMaterials.ShelfType.UPDATEBIO; //更新数据
            data.playerID = MyData.player.PlayerID; //玩家id
            data.bioID = bio; //上架的贝翁id
            data.isCanSell = isCanSell; //是否可以出售
            Singleton_CSharp<VelbenoInterfaceimpl>.Instance.UpdateData(data);

            MyData.sqliteDIC.dic_myBioShelf[boothID].sellBio_bioID = bio;
            MyData.sqliteDIC.dic_myBioShelf[boothID].sellBio_money = money;
            MyData.sqliteDIC.dic_myBioShelf[boothID].sellBio_timeStemp = timeStemp;
            MyData.sqliteDIC.dic_myBioShelf[boothID].sellBio_isCanSell = isCanSell;

            // MyData.mySellBioDB must already hold boothID. An entry added only to sqliteDIC, as
            // AddMySellBioShelfInfo does, makes this line throw until GetMyAllSellBioInfo has run.
            MyData.mySellBioDB[boothID].sellBio_bioID = bio;
            MyData.mySellBioDB[boothID].sellBio_money = money;
            MyData.mySellBioDB[boothID].sellBio_timeStemp = timeStemp;
            MyData.mySellBioDB[boothID].sellBio_isCanSell = isCanSell;
        }
        else
        {
            ErrorDebug("SqliteMethodImplementation.UpMydateSellPlace() Error(MyData.sqliteDIC.dic_myBioShelf key不存在) id = " + boothID);
        }
    }

    /// <summary>
    /// 获得上架的贝翁ID
    /// </summary>
    /// <param name="placeID"></param>
    public SellBio GetMySellID(int placeID)
    {
        // "0" is the empty-shelf marker, so null here means nothing is listed. The indexer throws
        // KeyNotFoundException for an unknown placeID.
        if (MyData.sqliteDIC.dic_myBioShelf[placeID].sellBio_bioID.Equals("0"))
        {
            return null;
        }
        // boothID is filled from the record's sellBio_shelfID, not from placeID. The result
        // therefore names the shelf the slot belongs to, not the slot itself.
        SellBio sellBio = new SellBio{
           boothID = MyData.sqliteDIC.dic_myBioShelf[placeID].sellBio_shelfID,
           bioID = MyData.sqliteDIC.dic_myBioShelf[placeID].sellBio_bioID,
           money = MyData.sqliteDIC.dic_myBioShelf[placeID].sellBio_money,
           timeStemp = MyData.sqliteDIC.dic_myBioShelf[placeID].sellBio_timeStemp
        };
        return sellBio;
    }


    /// <summary>
    /// 查某个货架的盈利
    /// </summary>
    /// <param name="placeID"></param>
    public int GetMyGold(int placeID)
    {
        // Reads one value from the booth table by SQL through SelectSingleData, not from the
        // in-memory dictionaries. If that value is null, Convert.ToInt32 turns it into 0.
        sqlStr = "select money from booth where boothID=" + placeID + "";
        return System.Convert.ToInt32(SelectSingleData(sqlStr));
    }


    /// <summary>
    /// 更新我上架的金额
    /// </summary>
    /// <param name="boothID"></param>
    public void UpMydatePlaceGold(int boothID, int money = 0)
    {
        // The SQL is queued before the key check, so it is issued even when the local record is
        // missing.
        sqlStr = "update myBioShelf set money = " + money + " where id = " + boothID + "";
        AddSqlStrQueue(sqlStr);    //添加到方法队列中

        if (MyData.sqliteDIC.dic_myBioShelf.ContainsKey(boothID))
        {
            // The record and its mirror are set together so readers of either see the same money.
            MyData.sqliteDIC.dic_myBioShelf[boothID].sellBio_money = money;
            MyData.mySellBioDB[boothID].sellBio_money = money;
        }
        else
        {
            ErrorDebug("SqliteMethodImplementation.UpMydatePlaceGold() Error(MyData.sqliteDIC.dic_myBioShelf key不存在) id = " + boothID);
        }
    }



    /// <summary>
    /// 增加上架
    /// </summary>
    /// <param name="boothID"></param>
    /// <param name="bio"></param>
    public void AddSellPlace(int boothID, string bio)
    {
        string oldBio = GetSellShelfBioID(boothID);
        // Sets money to 0 and isCanSell to 0 on the new listing. The removal paths below reset
        // isCanSell to 1.
        UpMydateSellPlace(boothID, bio, 0, 0);
    }


    /// <summary>
    /// 删除上架信息
    /// </summary>
    /// <param name="placeID"></param>
    public void DelMySellBio(int placeID)
    {
        // Comments are cleared first. If the booth has none, DelMyAllEvaluate only logs and the
        // removal carries on.
        DelMyAllEvaluate(placeID);

        // Must be read before UpMydateSellPlace overwrites the bio with "0"; otherwise the id of
        // the creature to delete would be lost.
        SellBio sellbio = GetMySellID(placeID);
        // Removes the listed creature's own record, unlike NotSellBio, which keeps the creature.
        DeleteOneMyBiologyHomeBiology(sellbio.bioID);
        int money = 0;
        // Resets the slot to empty: bio "0", money 0 and isCanSell 1.
        UpMydateSellPlace(placeID, "0", money, 1);
    }

    /// <summary>
    /// 取消所有，删除评论，恢复贝翁至自由状态
    /// </summary>
    /// <param name="placeID"></param>
    public void NotSellBio(int placeID)
    {
        DelMyAllEvaluate(placeID);
        // Read before the reset below for the same reason as in DelMySellBio: afterwards the slot
        // only holds "0".
        string bio = GetSellShelfBioID(placeID);
        // The creature is kept and its state set to Rest, instead of being deleted.
        UpdateOneBiologyState(bio, MyBiologyHomeBioState.Rest.ToString());///Rest
        int money = 0;
        // Same reset as in DelMySellBio: bio "0", money 0, isCanSell 1.
        UpMydateSellPlace(placeID, "0", money, 1);
    }




    /// <summary>
    /// 增加某一个上架产品的评论
    /// </summary>
    /// <param name="placeID"></param>
    /// <param name="npcID"></param>
    /// <param name="content"></param>
    public void AddMyNpcEvaluate(int placeID, int npcID, string content)
    {
        // The time is stored as the decimal text of the timestamp. GetMyAllEvaluate parses it back
        // with Convert.ToInt64.
        string time = MyTools.GetCurrentTimeStamp().ToString();
        // Doubling single quotes keeps the text inside the SQL string literal; for example, it's
        // becomes it''s. A null content concatenates as an empty string, giving ''. The in-memory
        // record below keeps the original unescaped text.
        string safeContent = content == null ? null : content.Replace("'", "''");
        // The values are positional: booth, npc, content, time. They must match the column order
        // of myNpcEvaluate.
        sqlStr = "insert into myNpcEvaluate values (" + placeID + "," + npcID + ",'" + safeContent + "','" + time + "')";
        AddSqlStrQueue(sqlStr);

        //*************点**************************
        MyNpcEvaluate myNpcEvaluate = new MyNpcEvaluate();
        myNpcEvaluate.BoothID = placeID;
        myNpcEvaluate.NpcID = npcID;
        myNpcEvaluate.Content = content;
        myNpcEvaluate.Time = time;

        // Comments are grouped per booth in a list. The list is created when the first comment for
        // a booth arrives.
        if (MyData.sqliteDIC.dic_myNpcEvaluate.ContainsKey(myNpcEvaluate.BoothID))
        {
            MyData.sqliteDIC.dic_myNpcEvaluate[myNpcEvaluate.BoothID].Add(myNpcEvaluate);
        }
        else
        {
            List<MyNpcEvaluate> list = new List<MyNpcEvaluate>();
            MyData.sqliteDIC.dic_myNpcEvaluate.Add(myNpcEvaluate.BoothID, list);
            MyData.sqliteDIC.dic_myNpcEvaluate[myNpcEvaluate.BoothID].Add(myNpcEvaluate);
        }


    }

    /// <summary>
    /// 删除某一个培育室的所有评论
    /// </summary>
    /// <param name="placeID"></param>
    public void DelMyAllEvaluate(int placeID)
    {
        // The delete is queued whether or not any comments are held in memory.
        sqlStr = "delete from myNpcEvaluate where boothID=" + placeID + "";
        AddSqlStrQueue(sqlStr);

        // A booth with no comments takes the else branch, which only logs.
        if (MyData.sqliteDIC.dic_myNpcEvaluate.ContainsKey(placeID))
        {
            MyData.sqliteDIC.dic_myNpcEvaluate.Remove(placeID);
        }
        else
        {
            ErrorDebug("SqliteMethodImplementation.DelMyAllEvaluate() Error(MyData.sqliteDIC.dic_myNpcEvaluate key不存在) boothID = " + placeID);
        }
    }


    /// <summary>
    /// 获取某一个上架产品的所有评论
    /// </summary>
    /// <param name="placeID"></param>
    public List<MyNpcEvaluate> GetMyAllEvaluate(int placeID)
    {
        // Returns copies, so editing the result does not change the stored comments. It returns
        // null rather than an empty list when the booth has no entry, so callers must test for
        // null.
        List<MyNpcEvaluate> _list = new List<MyNpcEvaluate>();
        if (MyData.sqliteDIC.dic_myNpcEvaluate.ContainsKey(placeID))
        {
            for (int i = 0; i < MyData.sqliteDIC.dic_myNpcEvaluate[placeID].Count; i++)
            {
                MyNpcEvaluate myNpcEvaluate = new MyNpcEvaluate();

                myNpcEvaluate.BoothID = MyData.sqliteDIC.dic_myNpcEvaluate[placeID][i].BoothID;
                myNpcEvaluate.NpcID = MyData.sqliteDIC.dic_myNpcEvaluate[placeID][i].NpcID;
                myNpcEvaluate.Content = MyData.sqliteDIC.dic_myNpcEvaluate[placeID][i].Content;
                // Only the copy gets the date form from MyTools.GetYMD; the stored Time stays as
                // raw timestamp text. Convert.ToInt64 throws FormatException if that text is not
                // numeric.
                myNpcEvaluate.Time = MyTools.GetYMD(System.Convert.ToInt64(MyData.sqliteDIC.dic_myNpcEvaluate[placeID][i].Time));

                _list.Add(myNpcEvaluate);
            }

            return _list;
        }
        else
        {
            return null;
        }


    }

    #endregion



    #region---------------------贝翁上架数据---------------------//

    /// <summary>
    /// Creates an empty creature slot. It takes the next id from GetID for "myBioShelf", sends
    /// ADDBIOSHELF with bio "0" and isCanSell 1, and stores the record in sqliteDIC only. The id is
    /// returned even when the insert is skipped because the key already exists.
    /// </summary>
    public int AddMySellBioShelfInfo(int shelfID, int point, int direction)
    {
        int id = GetID("myBioShelf");
        long timeStemp = MyTools.GetCurrentTimeStamp();

        //******************update************
        proto.UserMaterials.ADDBioShelf data = new proto.UserMaterials.ADDBioShelf();
        data.shelfID = shelfID; //上架场所id
        data.shelfType = proto.UserMaterials.ShelfType.ADDBIOSHELF; //添加货架类型
        data.playerID = MyData.player.PlayerID; //玩家id
        data.id = id; //货架Id
        data.point = point; //坐标id
        data.isCanSell = 1; //是否能出售
        data.bioID = "0"; //上架的贝翁id
        // Sent before the duplicate check below, so a clashing id is still reported.
        Singleton_CSharp<VelbenoInterfaceimpl>.Instance.UpdateData(data);
        //*************************************

        if (!MyData.sqliteDIC.dic_myBioShelf.ContainsKey(id))
        {
            // Money starts at 0 and isCanSell at 1. The direction is kept only locally, because
            // the message has no direction field set.
            MySellBioDB mySellbio = new MySellBioDB();
            mySellbio.sellBio_shelfID = shelfID;
            mySellbio.sellBio_bioID = "0";
            mySellbio.sellBio_money = 0;
            mySellbio.sellBio_timeStemp = timeStemp;
            mySellbio.sellBio_isCanSell = 1;

            mySellbio.sellBio_direction = direction;
            mySellbio.sellBio_point = point;
            mySellbio.id = id;

            MyData.sqliteDIC.dic_myBioShelf.Add(mySellbio.id, mySellbio);
        }
        else
        {
            ErrorDebug("SqliteMethodImplementation.AddMySellBioShelfInfo() Error(MyData.sqliteDIC.dic_myBioShelf key存在) id = " + id);
        }
        return id;
    }




    /// <summary>
    /// 获取玩家上架的所有贝翁的数据
    /// </summary>
    public void GetMyAllSellBioInfo()
    {
        // Rebuilds the creature-slot mirror from sqliteDIC with one fresh copy per record. Per-id
        // updaters such as UpMydateSellPlace depend on this having run.
        MyData.mySellBioDB = new Dictionary<int, MySellBioDB>();
        foreach (int id in MyData.sqliteDIC.dic_myBioShelf.Keys)
        {
            MySellBioDB mySellbio = new MySellBioDB();
            mySellbio.sellBio_shelfID = MyData.sqliteDIC.dic_myBioShelf[id].sellBio_shelfID;
            mySellbio.sellBio_bioID = MyData.sqliteDIC.dic_myBioShelf[id].sellBio_bioID;
            mySellbio.sellBio_money = MyData.sqliteDIC.dic_myBioShelf[id].sellBio_money;
            mySellbio.sellBio_timeStemp = MyData.sqliteDIC.dic_myBioShelf[id].sellBio_timeStemp;
            mySellbio.sellBio_isCanSell = MyData.sqliteDIC.dic_myBioShelf[id].sellBio_isCanSell;

            mySellbio.sellBio_direction = MyData.sqliteDIC.dic_myBioShelf[id].sellBio_direction;
            mySellbio.sellBio_point = MyData.sqliteDIC.dic_myBioShelf[id].sellBio_point;
            mySellbio.id = MyData.sqliteDIC.dic_myBioShelf[id].id;
            // Keyed by the record's id field; a duplicate id would make Add throw.
            MyData.mySellBioDB.Add(mySellbio.id, mySellbio);
        }
    }


    /// <summary>
    /// 获取玩家上架的所有贝翁的数据(质粒商店向好友那里做种的时候，需要检测自己的贝翁是否可以产出该质粒)
    /// </summary>
    public void GetMyAllSellBioInfoCopy()
    {
        // Fills the separate friend dictionary from the _copy source and leaves MyData.mySellBioDB
        // unchanged.
        MyData.mySellBioFriend = new Dictionary<int, MySellBioDB>();
        foreach (int id in MyData.sqliteDIC.dic_myBioShelf_copy.Keys)
        {
            MySellBioDB mySellbio = new MySellBioDB();
            mySellbio.sellBio_shelfID = MyData.sqliteDIC.dic_myBioShelf_copy[id].sellBio_shelfID;
            mySellbio.sellBio_bioID = MyData.sqliteDIC.dic_myBioShelf_copy[id].sellBio_bioID;
            mySellbio.sellBio_money = MyData.sqliteDIC.dic_myBioShelf_copy[id].sellBio_money;
            mySellbio.sellBio_timeStemp = MyData.sqliteDIC.dic_myBioShelf_copy[id].sellBio_timeStemp;
            mySellbio.sellBio_isCanSell = MyData.sqliteDIC.dic_myBioShelf_copy[id].sellBio_isCanSell;

            mySellbio.sellBio_direction = MyData.sqliteDIC.dic_myBioShelf_copy[id].sellBio_direction;
            mySellbio.sellBio_point = MyData.sqliteDIC.dic_myBioShelf_copy[id].sellBio_point;
            mySellbio.id = MyData.sqliteDIC.dic_myBioShelf_copy[id].id;
            MyData.mySellBioFriend.Add(mySellbio.id, mySellbio);
        }
    }


    /// <summary>
    /// 更新出售贝翁货架 的 位面id
    /// </summary>
    public void UpdateBioShelfInfo(string id, int point, int direction = 1)
    {
        // Unlike UpdateMaterialShelfInfo, this checks for the id before sending, so an unknown id
        // sends nothing. Only the sqliteDIC point changes; MyData.mySellBioDB keeps its old point
        // until it is rebuilt.
        int _id = System.Convert.ToInt32(id);
        if (MyData.sqliteDIC.dic_myBioShelf.ContainsKey(_id))
        {
            //******************update************
            proto.UserMaterials.ADDBioShelf data = new proto.UserMaterials.ADDBioShelf();
            data.id = _id; //货架Id
            data.playerID = MyData.player.PlayerID; //玩家id
            data.point = point; //货架位置
            data.shelfType = proto.UserMaterials.ShelfType.UPDATEPOINT; //更新货架位置
            Singleton_CSharp<VelbenoInterfaceimpl>.Instance.UpdateData(data);

            MyData.sqliteDIC.dic_myBioShelf[_id].sellBio_point = point;
        }
        else
        {
            ErrorDebug("SqliteMethodImplementation.UpdateBioShelfInfo() Error(MyData.sqliteDIC.dic_myBioShelf key不存在) id = " + _id);
        }

    }

    /// <summary>
    /// 查询货架Id最大值
    /// </summary>
    public int GetSellBioID()
    {
        // Returns the largest key, or 0 when the dictionary is empty or all keys are 0 or less.
        int id = 0;
        foreach (int key in MyData.sqliteDIC.dic_myBioShelf.Keys)
        {
            if (id < key)
            {
                id = key;
            }
        }
        return id;
    }


    /// <summary>
    /// 获取贝翁货架(培育室)上贝翁的ID
    /// </summary>
    public string GetSellShelfBioID(int id)
    {
        // Returns "0" for an empty slot. Throws KeyNotFoundException for an id that is not held.
        return MyData.sqliteDIC.dic_myBioShelf[id].sellBio_bioID;
    }

    /// <summary>
    /// 查某贝翁货架(培育室)所拥有贝翁格子的总数
    /// </summary>
    /// <param name="shelfID"></param>
    public int GetNum_BiologyShelfID(int shelfID)
    {
        // Counts the creature slots whose sellBio_shelfID equals shelfID.
        int num = 0;
        foreach (MySellBioDB mySellBio in MyData.sqliteDIC.dic_myBioShelf.Values)
        {
            if (mySellBio.sellBio_shelfID.Equals(shelfID))
            {
                num++;
            }
        }
        return num;
    }



    
    #endregion



    /*********************************#生产建筑*********************************/
    /// <summary>
    /// 添加一个空的生产建筑
    /// </summary>
    /// <param name="buildingID"></param>
    public void AddFirstMyProductionBuilding(int buildingID = 0)
    {
        // Adds the record only when the id is absent. A present id is silently skipped, without
        // the error log that AddOneMyProductionBuilding writes.
        if (!MyData.sqliteDIC.dic_myProductionBuilding.ContainsKey(buildingID))
        {
            MyProductionBuildingDataBase myProductionBuildingDataBase = new MyProductionBuildingDataBase();

            myProductionBuildingDataBase.BuildingID = buildingID;
            myProductionBuildingDataBase.BuildingNumberingID = 0;
            myProductionBuildingDataBase.BuildingLevel = 1;                      //生产建筑等级
            // The record starts at level 1 in state None, with no bio ("0") and all timestamps 0.
            myProductionBuildingDataBase.BuildingState = MyProductionBuildingState.None; //生产建筑状态，默认空闲
            myProductionBuildingDataBase.BiologyID = "0";                        //生产建筑使用的贝丽丝ID
            myProductionBuildingDataBase.StartTimeStamp = 0;                     //生产建筑开始时间
            myProductionBuildingDataBase.HarvestTimeStamp = 0;                   //生产建筑生产时间
            myProductionBuildingDataBase.AccelerateTime = 0;                     //生产建筑加速时间
            myProductionBuildingDataBase.StoredMaterialNumber = 0;               //生产建筑储存的物质数量
            myProductionBuildingDataBase.BuildingPoint = 435;                      //与Place表关联的位面坐标ID
            myProductionBuildingDataBase.Direction = 1;                       //生产建筑方向
            myProductionBuildingDataBase.SkillID = 0;                           //生产建筑技能ID

            // The same instance stored here is passed to InterfaceimplUpdateData with ADD_2.
            MyData.sqliteDIC.dic_myProductionBuilding.Add(buildingID, myProductionBuildingDataBase);


            //*************************************
            InterfaceimplUpdateData(myProductionBuildingDataBase, proto.UserMoreData.UpdateProductionBuildings.BuiType.ADD_2);//添加
            //*************************************

        }
    }

    /// <summary>
    /// 新增一个生产建筑(开始建造就添加)
    /// </summary>
    /// <param name="buildingID"></param>
    /// <param name="buildingNumberingID"></param>
    /// <param name="point"></param>
    /// <param name="direction"></param>
    public void AddOneMyProductionBuilding(int buildingID, int buildingNumberingID, int point = 0, int direction = 0)
    {
        // The current time becomes StartTimeStamp, marking when construction began for the
        // building now in state Build.
        long timeStemp = MyTools.GetCurrentTimeStamp();

        // For a duplicate id this logs an error, and neither the store nor the report happens.
        if (!MyData.sqliteDIC.dic_myProductionBuilding.ContainsKey(buildingID))
        {
            MyProductionBuildingDataBase myProductionBuildingDataBase = new MyProductionBuildingDataBase();
            //**************************
            myProductionBuildingDataBase.BuildingID = buildingID;
            myProductionBuildingDataBase.BuildingNumberingID = buildingNumberingID;
            myProductionBuildingDataBase.BuildingLevel = 1;                      //生产建筑等级
            myProductionBuildingDataBase.BuildingState = MyProductionBuildingState.Build;      //生产建筑状态，建造中
            myProductionBuildingDataBase.BiologyID = "0";                         //生产建筑使用的贝丽丝ID
            myProductionBuildingDataBase.StartTimeStamp = timeStemp;                  //生产建筑开始时间
            myProductionBuildingDataBase.HarvestTimeStamp = 0;                    //生产建筑生产时间
            myProductionBuildingDataBase.AccelerateTime = 0;                      //生产建筑加速时间
            myProductionBuildingDataBase.StoredMaterialNumber = 0;                //生产建筑储存的物质数量
            myProductionBuildingDataBase.BuildingPoint = point;                      //与Place表关联的位面坐标ID
            myProductionBuildingDataBase.Direction = direction;                       //生产建筑方向
            myProductionBuildingDataBase.SkillID = 0;                           //生产建筑技能ID
            //*************************************
            MyData.sqliteDIC.dic_myProductionBuilding.Add(buildingID, myProductionBuildingDataBase);


            //*************************************
            InterfaceimplUpdateData(myProductionBuildingDataBase, proto.UserMoreData.UpdateProductionBuildings.BuiType.ADD_2);//添加
            //*************************************
        }
        else
        {
            ErrorDebug("SqliteMethodImplementation.AddOneMyProductionBuilding() Error(MyData.sqliteDIC.dic_myProductionBuilding key存在) buildingID = " + buildingID);
        }

    }

    /// <summary>
    /// 获取我所有的生产建筑
    /// </summary>
    public List<MyProductionBuildingDataBase> GetAllMyProductionBuilding()
    {
        // Each element is a field-by-field copy. The list order follows the dictionary's
        // enumeration order.
        List<MyProductionBuildingDataBase> mylist = new List<MyProductionBuildingDataBase>();
        foreach (int buildingID in MyData.sqliteDIC.dic_myProductionBuilding.Keys)
        {
            MyProductionBuildingDataBase myProductionBuildingDataBase = new MyProductionBuildingDataBase();

            myProductionBuildingDataBase.BuildingID = MyData.sqliteDIC.dic_myProductionBuilding[buildingID].BuildingID;
            myProductionBuildingDataBase.BuildingNumberingID = MyData.sqliteDIC.dic_myProductionBuilding[buildingID].BuildingNumberingID;
            myProductionBuildingDataBase.BuildingLevel = MyData.sqliteDIC.dic_myProductionBuilding[buildingID].BuildingLevel;                      //生产建筑等级
            myProductionBuildingDataBase.BuildingState = MyData.sqliteDIC.dic_myProductionBuilding[buildingID].BuildingState;     //生产建筑状态，默认空闲
            myProductionBuildingDataBase.BiologyID = MyData.sqliteDIC.dic_myProductionBuilding[buildingID].BiologyID;                            //生产建筑使用的贝丽丝ID
            myProductionBuildingDataBase.StartTimeStamp = MyData.sqliteDIC.dic_myProductionBuilding[buildingID].StartTimeStamp;                  //生产建筑开始时间
            myProductionBuildingDataBase.HarvestTimeStamp = MyData.sqliteDIC.dic_myProductionBuilding[buildingID].HarvestTimeStamp;                  //生产建筑生产时间
            myProductionBuildingDataBase.AccelerateTime = MyData.sqliteDIC.dic_myProductionBuilding[buildingID].AccelerateTime;                       //生产建筑加速时间
            myProductionBuildingDataBase.StoredMaterialNumber = MyData.sqliteDIC.dic_myProductionBuilding[buildingID].StoredMaterialNumber;                //生产建筑储存的物质数量
            myProductionBuildingDataBase.BuildingPoint = MyData.sqliteDIC.dic_myProductionBuilding[buildingID].BuildingPoint;                       //与Place表关联的位面坐标ID
            myProductionBuildingDataBase.Direction = MyData.sqliteDIC.dic_myProductionBuilding[buildingID].Direction;                            //生产建筑方向
            myProductionBuildingDataBase.SkillID = MyData.sqliteDIC.dic_myProductionBuilding[buildingID].SkillID;                            //生产建筑技能ID

            mylist.Add(myProductionBuildingDataBase);
        }
        return mylist;
    }

    /// <summary>
    /// 获取我的一个生产建筑
    /// </summary>
    /// <param name="buildingID"></param>
    public MyProductionBuildingDataBase GetOneMyProductionBuilding(int buildingID)
    {
        // Returns a copy, or null when the id is not held.
        if (MyData.sqliteDIC.dic_myProductionBuilding.ContainsKey(buildingID))
        {
            MyProductionBuildingDataBase myProductionBuildingDataBase = new MyProductionBuildingDataBase();
            myProductionBuildingDataBase.BuildingID = MyData.sqliteDIC.dic_myProductionBuilding[buildingID].BuildingID;
            myProductionBuildingDataBase.BuildingNumberingID = MyData.sqliteDIC.dic_myProductionBuilding[buildingID].BuildingNumberingID;
            myProductionBuildingDataBase.BuildingLevel = MyData.sqliteDIC.dic_myProductionBuilding[buildingID].BuildingLevel;                      //生产建筑等级
            myProductionBuildingDataBase.BuildingState = MyData.sqliteDIC.dic_myProductionBuilding[buildingID].BuildingState;     //生产建筑状态，默认空闲
            myProductionBuildingDataBase.BiologyID = MyData.sqliteDIC.dic_myProductionBuilding[buildingID].BiologyID;                            //生产建筑使用的贝丽丝ID
            myProductionBuildingDataBase.StartTimeStamp = MyData.sqliteDIC.dic_myProductionBuilding[buildingID].StartTimeStamp;                  //生产建筑开始时间
            myProductionBuildingDataBase.HarvestTimeStamp = MyData.sqliteDIC.dic_myProductionBuilding[buildingID].HarvestTimeStamp;                  //生产建筑生产时间
            myProductionBuildingDataBase.AccelerateTime = MyData.sqliteDIC.dic_myProductionBuilding[buildingID].AccelerateTime;                       //生产建筑加速时间
            myProductionBuildingDataBase.StoredMaterialNumber = MyData.sqliteDIC.dic_myProductionBuilding[buildingID].StoredMaterialNumber;                //生产建筑储存的物质数量
            myProductionBuildingDataBase.BuildingPoint = MyData.sqliteDIC.dic_myProductionBuilding[buildingID].BuildingPoint;                       //与Place表关联的位面坐标ID
            myProductionBuildingDataBase.Direction = MyData.sqliteDIC.dic_myProductionBuilding[buildingID].Direction;                            //生产建筑方向
            myProductionBuildingDataBase.SkillID = MyData.sqliteDIC.dic_myProductionBuilding[buildingID].SkillID;                            //生产建筑技能ID
            return myProductionBuildingDataBase;
        }
        else
        {
            return null;
        }
    }

    /// <summary>
    /// 生产建筑 得到的所有生产建筑的总数
    /// </summary>
    public int GetAllBuildingIDNumber()
    {
        // Counts every stored building in any state, including idle None records.
        int num = MyData.sqliteDIC.dic_myProductionBuilding.Count;
        return num;
    }

    /// <summary>
    /// 生产建筑 销毁生产建筑
    /// </summary>
    /// <param name="buildingID"></param>
    public void UpdateOneMyProductionBuilding_None(int buildingID)
    {

        // Resets the building to None and clears the bio and all three timers. Level, skill, point
        // and StoredMaterialNumber are kept.
        if (MyData.sqliteDIC.dic_myProductionBuilding.ContainsKey(buildingID))
        {
            MyData.sqliteDIC.dic_myProductionBuilding[buildingID].BuildingState = MyProductionBuildingState.None;
            MyData.sqliteDIC.dic_myProductionBuilding[buildingID].BiologyID = "0";
            MyData.sqliteDIC.dic_myProductionBuilding[buildingID].StartTimeStamp = 0;
            MyData.sqliteDIC.dic_myProductionBuilding[buildingID].HarvestTimeStamp = 0;
            MyData.sqliteDIC.dic_myProductionBuilding[buildingID].AccelerateTime = 0;

            //*************************************
            InterfaceimplUpdateData(MyData.sqliteDIC.dic_myProductionBuilding[buildingID], proto.UserMoreData.UpdateProductionBuildings.BuiType.UPDATE);
            //*************************************
        }
        else
        {
            ErrorDebug("SqliteMethodImplementation.UpdateOneMyProductionBuilding_None() Error(MyData.sqliteDIC.dic_myProductionBuilding key不存在) buildingID = " + buildingID);
        }
    }


    /// <summary>
    /// 生产建筑 销毁生产建筑
    /// </summary>
    /// <param name="buildingID"></param>
    public void UpdateOneMyProductionBuilding_None(int buildingID, int storedMaterialNumber)
    {
        // Same reset as the single-argument overload, but it also overwrites StoredMaterialNumber
        // with the given value.
        if (MyData.sqliteDIC.dic_myProductionBuilding.ContainsKey(buildingID))
        {
            MyData.sqliteDIC.dic_myProductionBuilding[buildingID].BuildingState = MyProductionBuildingState.None;
            MyData.sqliteDIC.dic_myProductionBuilding[buildingID].StoredMaterialNumber = storedMaterialNumber;
            MyData.sqliteDIC.dic_myProductionBuilding[buildingID].BiologyID = "0";
            MyData.sqliteDIC.dic_myProductionBuilding[buildingID].StartTimeStamp = 0;
            MyData.sqliteDIC.dic_myProductionBuilding[buildingID].HarvestTimeStamp = 0;
            MyData.sqliteDIC.dic_myProductionBuilding[buildingID].AccelerateTime = 0;

            //*************************************
            InterfaceimplUpdateData(MyData.sqliteDIC.dic_myProductionBuilding[buildingID], proto.UserMoreData.UpdateProductionBuildings.BuiType.UPDATE);
            //*************************************
        }
        else
        {
            ErrorDebug("SqliteMethodImplementation.UpdateOneMyProductionBuilding_None() Error(MyData.sqliteDIC.dic_myProductionBuilding key不存在) buildingID = " + buildingID);
        }
    }

    /// <summary>
    /// 生产建筑 开始生产
    /// </summary>
    /// <param name="buildingID"></param>
    public void UpdateOneMyProductionBuilding_Production(int buildingID, string biologyID, int skillID)
    {
        // Start and harvest are both set to this same moment, so the first harvest interval is
        // measured from the start of production. AccelerateTime is not reset here.
        long timeStemp = MyTools.GetCurrentTimeStamp();
        if (MyData.sqliteDIC.dic_myProductionBuilding.ContainsKey(buildingID))
        {
            MyData.sqliteDIC.dic_myProductionBuilding[buildingID].BuildingState = MyProductionBuildingState.Production;
            MyData.sqliteDIC.dic_myProductionBuilding[buildingID].BiologyID = biologyID;
            MyData.sqliteDIC.dic_myProductionBuilding[buildingID].StartTimeStamp = timeStemp;
            MyData.sqliteDIC.dic_myProductionBuilding[buildingID].HarvestTimeStamp = timeStemp;
            MyData.sqliteDIC.dic_myProductionBuilding[buildingID].SkillID = skillID;


            InterfaceimplUpdateData(MyData.sqliteDIC.dic_myProductionBuilding[buildingID], proto.UserMoreData.UpdateProductionBuildings.BuiType.UPDATE);//更新
        }
        else
        {
            ErrorDebug("SqliteMethodImplementation.UpdateOneMyProductionBuilding_Production() Error(MyData.sqliteDIC.dic_myProductionBuilding key不存在) buildingID = " + buildingID);
        }
    }

    /// <summary>
    /// 生产建筑 开始升级
    /// </summary>
    /// <param name="buildingID"></param>
    public void UpdateOneMyProductionBuilding_Upgrade(int buildingID)
    {
        long timeStemp = MyTools.GetCurrentTimeStamp();
        if (MyData.sqliteDIC.dic_myProductionBuilding.ContainsKey(buildingID))
        {
            // Only the state and start time change. The level is raised separately through
            // UpdateOneMyProductionBuilding_Level.
            MyData.sqliteDIC.dic_myProductionBuilding[buildingID].BuildingState = MyProductionBuildingState.Upgrade;
            MyData.sqliteDIC.dic_myProductionBuilding[buildingID].StartTimeStamp = timeStemp;

            InterfaceimplUpdateData(MyData.sqliteDIC.dic_myProductionBuilding[buildingID], proto.UserMoreData.UpdateProductionBuildings.BuiType.UPDATE);//更新

        }
        else
        {
            ErrorDebug("SqliteMethodImplementation.UpdateOneMyProductionBuilding_Upgrade() Error(MyData.sqliteDIC.dic_myProductionBuilding key不存在) buildingID = " + buildingID);
        }
    }

    /// <summary>
    /// 生产建筑 小机器升级结束
    /// </summary>
    /// <param name="buildingID"></param>
    /// <param name="buildingLevel"></param>
    public void UpdateOneMyProductionBuilding_Level(int buildingID, int buildingLevel)
    {

        if (MyData.sqliteDIC.dic_myProductionBuilding.ContainsKey(buildingID))
        {
            // Sets the level to the given value rather than adding to it, and leaves BuildingState
            // as it is.
            MyData.sqliteDIC.dic_myProductionBuilding[buildingID].BuildingLevel = buildingLevel;

            InterfaceimplUpdateData(MyData.sqliteDIC.dic_myProductionBuilding[buildingID], proto.UserMoreData.UpdateProductionBuildings.BuiType.UPDATE);//更新
        }
        else
        {
            ErrorDebug("SqliteMethodImplementation.UpdateOneMyProductionBuilding_Level() Error(MyData.sqliteDIC.dic_myProductionBuilding key不存在) buildingID = " + buildingID);
        }
    }

    /// <summary>
    /// 生产建筑 储存材料数量变化
    /// </summary>
    /// <param name="storedMaterialNumber"></param>
    public void UpdateOneMyProBuStoredMatNum(int buildingID, int storedMaterialNumber)
    {
        if (MyData.sqliteDIC.dic_myProductionBuilding.ContainsKey(buildingID))
        {
            // Replaces the count rather than adding to it: a stored 5 followed by a call with 8
            // gives 8, not 13.
            MyData.sqliteDIC.dic_myProductionBuilding[buildingID].StoredMaterialNumber = storedMaterialNumber;

            InterfaceimplUpdateData(MyData.sqliteDIC.dic_myProductionBuilding[buildingID], proto.UserMoreData.UpdateProductionBuildings.BuiType.UPDATE);//更新
        }
        else
        {
            ErrorDebug("SqliteMethodImplementation.UpdateOneMyProBuStoredMatNum() Error(MyData.sqliteDIC.dic_myProductionBuilding key不存在) buildingID = " + buildingID);
        }
    }

    /// <summary>
    /// 生产建筑 收获（时间不依赖客户端计时，而是客户端和服务器文件不作依赖改变）
    /// </summary>
    /// <param name="buildingID"></param>
    public void UpdateOneMyProductionBuilding_Harvest(int buildingID, long harvestTimeStamp)
    {
        if (MyData.sqliteDIC.dic_myProductionBuilding.ContainsKey(buildingID))
        {
            // The harvest time comes from the caller, not from MyTools.GetCurrentTimeStamp.
            // Acceleration and the stored count are cleared, so the next interval starts from this
            // stamp with nothing held.
            MyData.sqliteDIC.dic_myProductionBuilding[buildingID].HarvestTimeStamp = harvestTimeStamp;
            MyData.sqliteDIC.dic_myProductionBuilding[buildingID].AccelerateTime = 0;
            MyData.sqliteDIC.dic_myProductionBuilding[buildingID].StoredMaterialNumber = 0;
            
            InterfaceimplUpdateData(MyData.sqliteDIC.dic_myProductionBuilding[buildingID], proto.UserMoreData.UpdateProductionBuildings.BuiType.UPDATE);//更新
        }
        else
        {
            ErrorDebug("SqliteMethodImplementation.UpdateOneMyProductionBuilding_Harvest() Error(MyData.sqliteDIC.dic_myProductionBuilding key不存在) buildingID = " + buildingID);
        }
    }


}
