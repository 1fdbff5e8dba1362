/*
 * Keeps the player's in-memory tables in MyData.sqliteDIC in step with the server. The tables
 * cover drawing chips, egg pool drawings and pools, production lines, production locations and
 * small-area work records. Most changing methods check the dictionary key, build a message object,
 * pass it to the VelbenoInterfaceimpl singleton's UpdateData and change the local entry; a missing
 * or already present key is only reported through ErrorDebug. Line and location changes go through
 * private InterfaceimplUpdateData overloads that copy the whole row into a message tagged with an
 * ADD or UPDATE kind. Getters return field-by-field copies, so callers can edit results without
 * touching stored entries.
 */
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using proto.UserDrawing;
using proto.UserMoreData;

public partial class SqliteMethodImplementation
{
    /// <summary>
    /// 描述:更新卡片(一张)id MyDrawingChip 表
    /// </summary>
    /// <param name="oldID">oldID</param>
    /// <param name="newID">newID</param>
    public void UpdateDrawingChipID(int newID, int oldID)
    {
        sqlStr = "update myDrawingChip set drawingID = " + newID + " where drawingID=" + oldID + "";
        Debug.Log(sqlStr);
            // Moves the chip record from oldID to newID: the server message carrying both IDs goes
            // out first, then the local entry is rebuilt under the new key. The parameters are
            // taken as (newID, oldID), the reverse of the order in the param tags above.
            if (MyData.sqliteDIC.dic_myDrawingChip.ContainsKey(oldID))
            {
                UpdateMyDrawingChipID temp = new UpdateMyDrawingChipID();
                temp.playerID = MyData.player.PlayerID;
                temp.drawingID = oldID;
                temp.newDrawingID = newID;
                Singleton_CSharp<VelbenoInterfaceimpl>.Instance.UpdateData(temp);

                // A fresh MyDrawingChip is built rather than re-keying the stored object, copying
                // ChipNum, CanUp and ChipCount from the old entry so that only DrawingID changes.
                var myDrawingChip = new MyDrawingChip();
                myDrawingChip.DrawingID = newID;
                myDrawingChip.ChipNum = MyData.sqliteDIC.dic_myDrawingChip[oldID].ChipNum;
                myDrawingChip.CanUp = MyData.sqliteDIC.dic_myDrawingChip[oldID].CanUp;
                myDrawingChip.ChipCount = MyData.sqliteDIC.dic_myDrawingChip[oldID].ChipCount;
                // The old key is removed before the add. If newID is already present, that entry
                // is kept as it is and the copied counts are dropped; for example, moving 5 to 7
                // when 7 exists leaves only key 7 with its earlier counts.
                MyData.sqliteDIC.dic_myDrawingChip.Remove(oldID);

                if (!MyData.sqliteDIC.dic_myDrawingChip.ContainsKey(newID))
                {
                    MyData.sqliteDIC.dic_myDrawingChip.Add(newID, myDrawingChip);
                }

                // Refreshes the derived chip info from the updated dictionary; this runs only when
                // oldID was found.
                GeMyDrawingChipInfo();
            }
            else
            {
                ErrorDebug("SqliteMethodImplementation.UpdateDrawingChipID() Error(MyData.sqliteDIC.dic_myDrawingChip key不存在) drawingID = " + oldID);
            }
    }

    /// <summary>
    /// 描述:向MyDrawingChip表中插入新抽中的卡片信息(一张)
    /// </summary>
    /// <param name="drawingID">drawingID</param>
    public void InsertDate(int drawingID)
    {
        // A newly drawn card starts with every chip counter at zero, both in the AddMyDrawingChip
        // message and locally; CanUp is set only on the local object because the message built
        // here carries no CanUp value.
        if (!MyData.sqliteDIC.dic_myDrawingChip.ContainsKey(drawingID))
        {
            AddMyDrawingChip temp = new AddMyDrawingChip();
            temp.playerID = MyData.player.PlayerID;
            temp.drawingID = drawingID;
            temp.chipNum = 0;
            temp.chipCount = 0;
            // The add message is sent before the local insert, matching the server-first order
            // used throughout this class.
            Singleton_CSharp<VelbenoInterfaceimpl>.Instance.UpdateData(temp);

            var myDrawingChip = new MyDrawingChip();
            myDrawingChip.DrawingID = drawingID;
            myDrawingChip.ChipNum = 0;
            myDrawingChip.CanUp = 0;
            myDrawingChip.ChipCount = 0;
            MyData.sqliteDIC.dic_myDrawingChip.Add(drawingID, myDrawingChip);
        }
        else
        {
            ErrorDebug("SqliteMethodImplementation.InsertDate() Error(MyData.sqliteDIC.dic_myDrawingChip key存在) drawingID = " + drawingID);
        }

        // These two calls sit outside the if, so a drawing record with the current timestamp and a
        // count of 1 is added, and chip info is refreshed, even when the chip key already existed
        // and only the error was logged.
        AddOneMyDrawing(drawingID, MyTools.GetCurrentTimeStamp(), 1);
        GeMyDrawingChipInfo();
    }

    /// <summary>
    /// 描述:修改MyEggPoolDrawing表中的内容
    /// </summary>
    /// <param name="drawingID"></param>
    /// <param name="rare"></param>
    public void UpdatePoolContent(int drawingID, int rare)
    {
        sqlStr = "update myEggPoolDrawing set rare = " + rare + "  where drawingID=" + drawingID + "";
        Debug.Log(sqlStr);
            // dic_myEggPoolDrawing maps a drawingID straight to its rarity int, so the update is a
            // single value overwrite after the server message, followed by GetMyPoolAllRare to
            // recompute the pool data from the new values.
            if (MyData.sqliteDIC.dic_myEggPoolDrawing.ContainsKey(drawingID))
            {
                UpdateMyEggPoolDrawingAll temp = new UpdateMyEggPoolDrawingAll();
                temp.drawingID = drawingID;
                temp.rere = rare;
                temp.playerID = MyData.player.PlayerID;
                Singleton_CSharp<VelbenoInterfaceimpl>.Instance.UpdateData(temp);

                MyData.sqliteDIC.dic_myEggPoolDrawing[drawingID] = rare;
                GetMyPoolAllRare();
            }
            else
            {
                ErrorDebug("SqliteMethodImplementation.UpdatePoolContent() Error(MyData.sqliteDIC.dic_myEggPoolDrawing key存在) drawingID = " + drawingID);
            }
    }

    /// <summary>
    /// 描述:更新EggPool池的时间
    /// </summary>
    /// <param name="poolID">PoolID</param>
    public void UpdatePoolTime(int poolID)
    {
        // One timestamp is taken and narrowed to int so that the server message and the stored
        // TimeStemp receive exactly the same value.
        int currentStep = (int) MyTools.GetCurrentTimeStamp();
            if (MyData.sqliteDIC.dic_myEggPool.ContainsKey(poolID))
            {
                UpdateMyEggPoolTime temp = new UpdateMyEggPoolTime();
                temp.id = poolID;
                temp.playerID = MyData.player.PlayerID;
                temp.timeStep = currentStep;
                Singleton_CSharp<VelbenoInterfaceimpl>.Instance.UpdateData(temp);

                MyData.sqliteDIC.dic_myEggPool[poolID].TimeStemp = currentStep;
                // GetEggPoolInfo runs after the store, so the refreshed pool info already sees the
                // new time.
                GetEggPoolInfo();
            }
            else
            {
                ErrorDebug("SqliteMethodImplementation.UpdatePoolTime() Error(MyData.sqliteDIC.dic_myEggPool key不存在) id = " + poolID);
            }
    }


    /// <summary>
    /// 描述:升级Egg等级
    /// </summary>
    /// <param name="poolID">PoolID</param>
    public void UpdatePoolLevel(int poolID)
    {
        // Reads the current level and adds one, so level 3 becomes 4. Unlike its neighbours, this
        // method queues the change as an SQL statement through AddSqlStrQueue instead of sending a
        // message object.
        int tempLevel = MyData.sqliteDIC.dic_myEggPool[poolID].Level;
        tempLevel = tempLevel + 1;
        sqlStr = "update myEggPool set level = " + tempLevel + " where id=" + poolID + "";
        AddSqlStrQueue(sqlStr);
        if (MyData.sqliteDIC.dic_myEggPool.ContainsKey(poolID))
        {
            // The in-memory level receives the same computed value that was written into the
            // queued statement.
            MyData.sqliteDIC.dic_myEggPool[poolID].Level = tempLevel;
        }
        else
        {
            ErrorDebug("SqliteMethodImplementation.UpdatePoolLevel() Error(MyData.sqliteDIC.dic_myEggPool key不存在) id = " + poolID);
        }
    }

    /// <summary>
    /// 描述:向EggPoolDrawing表中插入新抽中的卡片的中的静态数据(一张)
    /// </summary>
    /// <param name="drawingID">drawingID</param>
    public void InsertDrawingToEggPool(int drawingID)
    {
        // Static card data comes from MyDictionary.dicDraw. The rarity is the text after the first
        // underscore, so a Rarity of "A_2" gives 2. A Rarity with no underscore throws
        // IndexOutOfRangeException at the index, and a non-numeric part throws FormatException.
        string p_PIC = MyDictionary.dicDraw[drawingID].DrawingPic;
        int p_rare = System.Convert.ToInt32(MyDictionary.dicDraw[drawingID].Rarity.Split('_')[1]);

        // A drawing whose picture is already listed in myEggPoolDrawingPicIDDB returns at once,
        // sending no message and logging nothing, so it is not added to the pool.
        if (MyData.myEggPoolDrawingPicIDDB.Contains(p_PIC))
        {
            return;
        }

        // For a new drawingID the add message is sent, the drawingID-to-rarity pair is stored, and
        // the pool rarity data is refreshed; an existing key is only logged.
        if (!MyData.sqliteDIC.dic_myEggPoolDrawing.ContainsKey(drawingID))
        {
            AddMyEggPoolDrawing temp = new AddMyEggPoolDrawing();
            temp.drawingID = drawingID;
            temp.playerID = MyData.player.PlayerID;
            temp.rare = p_rare;
            Singleton_CSharp<VelbenoInterfaceimpl>.Instance.UpdateData(temp);

            MyData.sqliteDIC.dic_myEggPoolDrawing.Add (drawingID, p_rare);
            GetMyPoolAllRare();
            }
            else
            {
                ErrorDebug("SqliteMethodImplementation.InsertDrawingToEggPool() Error(MyData.sqliteDIC.dic_myEggPoolDrawing key存在) drawingID = " + drawingID);
            }
    }

    /// <summary>
    /// 描述:将从数据库中存储的binLine信息，添加到本地内存(1)
    /// </summary>
    /// <param name="proBioLineID"></param>
    /// <param name="isOpen"></param>
    /// <param name="openTimeStamp"></param>
    public void AddMyProBioLine_One(int proBioLineID, int isOpen, int openTimeStamp)
    {
        // While the local dictionary is still empty, one ADD message built from a default
        // MyProBioLine is sent before the first entry is stored. Later calls find Count above zero
        // and send nothing, so the rows added by this method are otherwise kept only in memory.
        if (MyData.sqliteDIC.dic_myProBioLine.Count == 0)
        {
            InterfaceimplUpdateData(new MyProBioLine(), UpdateProBioLines.BioLineType.ADD);
        }

        // The row is stored with the given values unchanged; a duplicate ID is logged and the
        // first stored row is kept.
        if (!MyData.sqliteDIC.dic_myProBioLine.ContainsKey(proBioLineID))
        {
            MyProBioLine theMyProBioLine = new MyProBioLine();
            theMyProBioLine.ProBioLineID = proBioLineID;
            theMyProBioLine.IsOpen = isOpen;
            theMyProBioLine.OpenTimeStamp = openTimeStamp;
            MyData.sqliteDIC.dic_myProBioLine.Add(theMyProBioLine.ProBioLineID, theMyProBioLine);
        }
        else
        {
            ErrorDebug("SqliteMethodImplementation.AddMyProBioLine_One() Error(MyData.sqliteDIC.dic_myProBioLine key存在) proBioLineID = " + proBioLineID);
        }
    }

    /// <summary>
    /// 描述:MyProBioLine表中所有内容(克隆数据全部返回，更改不影响原数据(2))
    /// </summary>
    public List<MyProBioLine> GetMyProBioLine_All()
    {
        // Each row is copied into a new MyProBioLine, so callers may change the list items without
        // altering the stored rows; the list order follows the enumeration of the dictionary's
        // Values.
        List<MyProBioLine> a_list = new List<MyProBioLine>();

        foreach (MyProBioLine item in MyData.sqliteDIC.dic_myProBioLine.Values)
        {
            MyProBioLine temp = new MyProBioLine();
            temp.ProBioLineID = item.ProBioLineID;
            temp.IsOpen = item.IsOpen;
            temp.OpenTimeStamp = item.OpenTimeStamp;
                
            a_list.Add(temp);
        }

        return a_list;
    }

    /// <summary>
    /// 描述:改变MyProBioLine表中isOpen的状态置1(开发中)
    /// </summary>
    /// <param name="proBioLineID"></param>
    public void UpdateMyProBioLineIsOpenState_One(int proBioLineID)
    {
        // The time is taken as a long and stored as such; it is narrowed to int only when copied
        // into the message.
        long currentTimeStamp = MyTools.GetCurrentTimeStamp();

        if (MyData.sqliteDIC.dic_myProBioLine.ContainsKey(proBioLineID))
        {
            // The stored row is changed before the message is built, because
            // InterfaceimplUpdateData reads the row's current fields; doing it the other way round
            // would send the old state.
            MyData.sqliteDIC.dic_myProBioLine[proBioLineID].IsOpen = 1;
            MyData.sqliteDIC.dic_myProBioLine[proBioLineID].OpenTimeStamp = currentTimeStamp;

            InterfaceimplUpdateData(MyData.sqliteDIC.dic_myProBioLine[proBioLineID], UpdateProBioLines.BioLineType.UPDATE);
        }
        else
        {
            ErrorDebug("SqliteMethodImplementation.UpdateMyProBioLineIsOpenState_One() Error(MyData.sqliteDIC.dic_myProBioLine key不存在) proBioLineID = " + proBioLineID);
        }
    }

    /// <summary>
    /// 封装公共功能
    /// </summary>
    /// <param name="item"></param>
    /// <param name="type"></param>
    private void InterfaceimplUpdateData(MyProBioLine item, UpdateProBioLines.BioLineType type)
    {
        // Wraps one production line row into an UpdateProBioLines message for the current player,
        // with type telling the receiver whether to add or update. Overload resolution picks this
        // version for MyProBioLine arguments and the other one for MyProBioLocation arguments.
        UpdateProBioLines data = new UpdateProBioLines();
        data.playerID = MyData.player.PlayerID;
        data.type = type;
        UserProBioLines temp = new UserProBioLines();
        temp.proBioLineID = item.ProBioLineID;
        temp.isOpen = item.IsOpen;
        // OpenTimeStamp is narrowed from long to int here; in an unchecked context a value above
        // int.MaxValue keeps only its low 32 bits.
        temp.openTimeStamp = (int)item.OpenTimeStamp;
        data.bioline = temp;
        Singleton_CSharp<VelbenoInterfaceimpl>.Instance.UpdateData(data);
    }

    /// <summary>
    /// 描述:将从数据库中存储的binLocation信息，添加到本地内存(1)
    /// </summary>
    /// <param name="proLocationID"></param>
    /// <param name="proLineID"></param>
    /// <param name="isOpen"></param>
    public void AddMyProBioLocation_One(int proLocationID, int proLineID, int isOpen)
    {
        // Same first-entry rule as the line version: an ADD message holding a default
        // MyProBioLocation goes out only while the dictionary is empty, and later rows are stored
        // locally without a message.
        if (MyData.sqliteDIC.dic_myProBioLocation.Count == 0)
        {
            InterfaceimplUpdateData(new MyProBioLocation(), UpdateProBioLocations.LocaType.ADD);
        }

        if (!MyData.sqliteDIC.dic_myProBioLocation.ContainsKey(proLocationID))
        {
            // A new location starts idle: not making, not finished, every numeric field 0, and the
            // string IDs PartsID and BiologyId holding "0" rather than null. These are the same
            // values UpdateMyProBioLoIsNotMakingState_One writes on reset.
            MyProBioLocation theMyProBioLocation = new MyProBioLocation();
            theMyProBioLocation.ProLocationID = proLocationID;
            theMyProBioLocation.ProLineID = proLineID;
            theMyProBioLocation.IsOpen = isOpen;
            theMyProBioLocation.IsMaking = 0;
            theMyProBioLocation.IsFinish = 0;
            theMyProBioLocation.BoneID = 0;
            theMyProBioLocation.PartsID = "0";
            theMyProBioLocation.TimeStamp_Start = 0;
            theMyProBioLocation.TimeCost = 0;
            theMyProBioLocation.BiologyId = "0";
            theMyProBioLocation.Rare = 0;
            theMyProBioLocation.SkillID = 0;
            MyData.sqliteDIC.dic_myProBioLocation.Add(theMyProBioLocation.ProLocationID, theMyProBioLocation);
        }
        else
        {
            ErrorDebug("SqliteMethodImplementation.AddMyProBioLocation_One() Error(MyData.sqliteDIC.dic_myProBioLocation key存在) proLocationID = " + proLocationID);
        }
    }

    /// <summary>
    /// 描述:MyProBioLocation表中所有内容(克隆数据全部返回，更改不影响原数据(2))
    /// </summary>
    public List<MyProBioLocation> GetMyProBioLo_All()
    {
        // Copies every field of each location; PartsID and BiologyId are strings, which are
        // immutable, so sharing them still leaves the copies independent of the stored rows.
        List<MyProBioLocation> a_list = new List<MyProBioLocation>();

        foreach (MyProBioLocation item in MyData.sqliteDIC.dic_myProBioLocation.Values)
        {
            MyProBioLocation temp = new MyProBioLocation();
            temp.ProLocationID = item.ProLocationID;
            temp.ProLineID = item.ProLineID;
            temp.IsOpen = item.IsOpen;
            temp.IsMaking = item.IsMaking;
            temp.IsFinish = item.IsFinish;
            temp.BoneID = item.BoneID;
            temp.PartsID = item.PartsID;
            temp.TimeStamp_Start = item.TimeStamp_Start;
            temp.TimeCost = item.TimeCost;
            temp.BiologyId = item.BiologyId;
            temp.Rare = item.Rare;
            temp.SkillID = item.SkillID;

            a_list.Add(temp);
        }

        return a_list;
    }

    /// <summary>
    /// 描述:MyProBioLocation表中单个proLocationID内容(克隆数据全部返回，更改不影响原数据(2))
    /// </summary>
    public MyProBioLocation GetMyProBioLo_One(int proLocationID)
    {
        // Unlike the update methods, this lookup has no ContainsKey guard, so callers must pass a
        // proLocationID that is already stored.
        MyProBioLocation mPBL = MyData.sqliteDIC.dic_myProBioLocation[proLocationID];

        // The object initializer copies all twelve fields into a new instance, giving the caller a
        // detached copy.
        MyProBioLocation mPBL2 = new MyProBioLocation
        {
            ProLocationID = mPBL.ProLocationID,
            ProLineID = mPBL.ProLineID,
            IsOpen = mPBL.IsOpen,
            IsMaking = mPBL.IsMaking,
            IsFinish = mPBL.IsFinish,
            BoneID = mPBL.BoneID,
            PartsID = mPBL.PartsID,
            TimeStamp_Start = mPBL.TimeStamp_Start,
            TimeCost = mPBL.TimeCost,
            BiologyId = mPBL.BiologyId,
            Rare = mPBL.Rare,
            SkillID = mPBL.SkillID
        };

        return mPBL2;
    }

    /// <summary>
    /// 描述:修改MyProBioLocation表中的isOpen为1
    /// </summary>
    public void UpdateMyProBioLoIsOpenState_One(int proLocationID)
    {
        // Only IsOpen changes, but the whole row is still sent, tagged UPDATE_2.
        if (MyData.sqliteDIC.dic_myProBioLocation.ContainsKey(proLocationID))
        {
            MyData.sqliteDIC.dic_myProBioLocation[proLocationID].IsOpen = 1;

            InterfaceimplUpdateData(MyData.sqliteDIC.dic_myProBioLocation[proLocationID], UpdateProBioLocations.LocaType.UPDATE_2);
        }
        else
        {
            ErrorDebug("SqliteMethodImplementation.UpdateMyProBioLoIsOpenState_One() Error(MyData.sqliteDIC.dic_myProBioLocation key不存在) proLocationID = " + proLocationID);
        }
    }

    /// <summary>
    /// 描述:修改MyProBioLocation表中的IsMaking为0, 剩余参数置为默认值
    /// </summary>
    public void UpdateMyProBioLoIsNotMakingState_One(int proLocationID)
    {
        // Returns the location to the idle values written by AddMyProBioLocation_One while keeping
        // ProLocationID, ProLineID and IsOpen; the full row then goes out as UPDATE_3.
        if (MyData.sqliteDIC.dic_myProBioLocation.ContainsKey(proLocationID))
        {
            MyData.sqliteDIC.dic_myProBioLocation[proLocationID].IsMaking = 0;
            MyData.sqliteDIC.dic_myProBioLocation[proLocationID].IsFinish = 0;
            MyData.sqliteDIC.dic_myProBioLocation[proLocationID].BoneID = 0;
            MyData.sqliteDIC.dic_myProBioLocation[proLocationID].PartsID = "0";
            MyData.sqliteDIC.dic_myProBioLocation[proLocationID].TimeStamp_Start = 0;
            MyData.sqliteDIC.dic_myProBioLocation[proLocationID].TimeCost = 0;
            MyData.sqliteDIC.dic_myProBioLocation[proLocationID].BiologyId = "0";
            MyData.sqliteDIC.dic_myProBioLocation[proLocationID].Rare = 0;
            MyData.sqliteDIC.dic_myProBioLocation[proLocationID].SkillID = 0;

            InterfaceimplUpdateData(MyData.sqliteDIC.dic_myProBioLocation[proLocationID], UpdateProBioLocations.LocaType.UPDATE_3);
        }
        else
        {
            ErrorDebug(
                "SqliteMethodImplementation.UpdateMyProBioLoIsNotMakingState_One() Error(MyData.sqliteDIC.dic_myProBioLocation key不存在) proLocationID = " +
                proLocationID);
        }
    }

    /// <summary>
    /// 描述:修改MyProBioLocation表中的IsMaking为1, 剩余参数更新
    /// </summary>
    public void UpdateMyProBioLoIsMakingState_One(int proLocationID, int boneID, string partsID, long timeStamp_Start,
        int timeCost, string biologyId, int rare, int skillID)
    {
        if (MyData.sqliteDIC.dic_myProBioLocation.ContainsKey(proLocationID))
        {
            // Starts production: IsMaking becomes 1, IsFinish is cleared to 0, and the bone,
            // parts, timing, creature, rarity and skill fields come from the arguments. It shares
            // the UPDATE_3 tag with the reset method; the two differ only in the field values
            // sent.
            MyData.sqliteDIC.dic_myProBioLocation[proLocationID].IsMaking = 1;
            MyData.sqliteDIC.dic_myProBioLocation[proLocationID].IsFinish = 0;
            MyData.sqliteDIC.dic_myProBioLocation[proLocationID].BoneID = boneID;
            MyData.sqliteDIC.dic_myProBioLocation[proLocationID].PartsID = partsID;
            // timeStamp_Start is stored as a long here but narrowed to int when the message is
            // built.
            MyData.sqliteDIC.dic_myProBioLocation[proLocationID].TimeStamp_Start = timeStamp_Start;
            MyData.sqliteDIC.dic_myProBioLocation[proLocationID].TimeCost = timeCost;
            MyData.sqliteDIC.dic_myProBioLocation[proLocationID].BiologyId = biologyId;
            MyData.sqliteDIC.dic_myProBioLocation[proLocationID].Rare = rare;
            MyData.sqliteDIC.dic_myProBioLocation[proLocationID].SkillID = skillID;

            InterfaceimplUpdateData(MyData.sqliteDIC.dic_myProBioLocation[proLocationID], UpdateProBioLocations.LocaType.UPDATE_3);
        }
        else
        {
            ErrorDebug(
                "SqliteMethodImplementation.UpdateMyProBioLoIsMakingState_One() Error(MyData.sqliteDIC.dic_myProBioLocation key不存在) proLocationID = " +
                proLocationID);
        }
    }

    /// <summary>
    /// 描述:修改MyProBioLocation表中的IsFinish为1
    /// </summary>
    public void UpdateMyProBioLoIsFinishState_One(int proLocationID)
    {
        if (MyData.sqliteDIC.dic_myProBioLocation.ContainsKey(proLocationID))
        {
            // Only IsFinish is set; IsMaking is left as it was, so after
            // UpdateMyProBioLoIsMakingState_One both flags read 1 until the reset method runs. The
            // row is sent as UPDATE_4.
            MyData.sqliteDIC.dic_myProBioLocation[proLocationID].IsFinish = 1;

            InterfaceimplUpdateData(MyData.sqliteDIC.dic_myProBioLocation[proLocationID], UpdateProBioLocations.LocaType.UPDATE_4);
        }
        else
        {
            ErrorDebug(
                "SqliteMethodImplementation.UpdateMyProBioLoIsFinishState_One() Error(MyData.sqliteDIC.dic_myProBioLocation key不存在) proLocationID = " +
                proLocationID);
        }
    }

    /// <summary>
    /// 描述:修改MyProBioLocation表中的timeStamp_Start为最新
    /// </summary>
    public void UpdateMyProBioLotTimeStamp_Start_One(int proLocationID, long timeStamp_Start)
    {
        if (MyData.sqliteDIC.dic_myProBioLocation.ContainsKey(proLocationID))
        {
            // Only the start time changes; the full row goes out as UPDATE_5 with the time
            // narrowed to int.
            MyData.sqliteDIC.dic_myProBioLocation[proLocationID].TimeStamp_Start = timeStamp_Start;

            InterfaceimplUpdateData(MyData.sqliteDIC.dic_myProBioLocation[proLocationID], UpdateProBioLocations.LocaType.UPDATE_5);
        }
        else
        {
            ErrorDebug(
                "SqliteMethodImplementation.UpdateMyProBioLotTimeStamp_Start_One() Error(MyData.sqliteDIC.dic_myProBioLocation key不存在) proLocationID = " +
                proLocationID);
        }
    }

    /// <summary>
    /// 封装公共功能
    /// </summary>
    /// <param name="item"></param>
    /// <param name="type"></param>
    private void InterfaceimplUpdateData(MyProBioLocation item, UpdateProBioLocations.LocaType type)
    {
        // Copies every location field into a UserProBioLocations message for the current player
        // and attaches it through the locaion property before sending.
        UpdateProBioLocations data = new UpdateProBioLocations();
        data.playerID = MyData.player.PlayerID;
        data.type = type;
        UserProBioLocations temp = new UserProBioLocations();
        temp.proLocationID = item.ProLocationID;
        temp.proLineID = item.ProLineID;
        temp.isOpen = item.IsOpen;
        temp.isMaking = item.IsMaking;
        temp.isFinish = item.IsFinish;
        temp.boneID = item.BoneID;
        temp.partsID = item.PartsID;
        // Same long-to-int narrowing as in the line overload.
        temp.timeStamp_Start = (int)item.TimeStamp_Start;
        temp.timeCost = item.TimeCost;
        temp.biologyId = item.BiologyId;
        temp.rare = item.Rare;
        temp.skillID = item.SkillID;
        data.locaion = temp;
        Singleton_CSharp<VelbenoInterfaceimpl>.Instance.UpdateData(data);
    }

    /// <summary>
    /// 描述:将工作室根据小区id存储的BiologyWorkDataBase信息，添加到MyBiologyWork表中(1)
    /// </summary>
    public void AddMyBiologyWork2018()
    {
        // Creates default work records for small area IDs 0 through 10, eleven in all; an ID
        // already present is logged and skipped, and the rest get fresh defaults.
        for (int i = 0; i < 11; i++)
        {
            int smallAreaID = i;

            if (!MyData.sqliteDIC.dic_myBiologyWork2018.ContainsKey(smallAreaID))
            {
                // A new area starts not open and not working at level 1, with four creature slots
                // (keys 0 to 3) all set to "0" and six reward counters (keys 0 to 5) set to 0. The
                // getters below read exactly these keys.
                BiologyWorkDataBase theBioWork = new BiologyWorkDataBase();
                theBioWork.SmallAreaID = smallAreaID;
                theBioWork.OpenState = BiologyWorkState.NotOpen;
                theBioWork.WorkState = BiologyWorkState.NotWork;
                theBioWork.Level = 1;
                theBioWork.CompletionNumber_Level = 0;
                theBioWork.StartWorkTimeStamp = 0;
                theBioWork.DicBioItemBioID.Add(0, "0");
                theBioWork.DicBioItemBioID.Add(1, "0");
                theBioWork.DicBioItemBioID.Add(2, "0");
                theBioWork.DicBioItemBioID.Add(3, "0");

                // Every slot here holds "0", so this loop adds nothing to DicMyBiologyHomeBio for
                // a new area; it only resolves slots that hold some other ID.
                foreach (string biologyHomeID in theBioWork.DicBioItemBioID.Values)
                {
                    if (biologyHomeID != null && !biologyHomeID.Equals("0"))
                    {
                        theBioWork.DicMyBiologyHomeBio.Add(biologyHomeID, GetOneMyBiologyHomeBio(biologyHomeID));
                    }
                }

                theBioWork.AttributeD_Value = 0;
                theBioWork.RareProIncrement = 0;
                theBioWork.RewardGoldNumber = 0;
                theBioWork.RewardExpNumber = 0;
                theBioWork.DicRewardNumber.Add(0, 0);
                theBioWork.DicRewardNumber.Add(1, 0);
                theBioWork.DicRewardNumber.Add(2, 0);
                theBioWork.DicRewardNumber.Add(3, 0);
                theBioWork.DicRewardNumber.Add(4, 0);
                theBioWork.DicRewardNumber.Add(5, 0);
                theBioWork.Additional = 0;

                // Count is tested before this area's own Add, so when the dictionary starts empty
                // only the first area created, ID 0, is sent as an ADD message; areas 1 to 10 are
                // then stored locally only.
                if (MyData.sqliteDIC.dic_myBiologyWork2018.Count == 0)
                {
                    InterfaceimplUpdateData(theBioWork, UpdateBiologyWork2018s.WorkType.ADD);
                }

                MyData.sqliteDIC.dic_myBiologyWork2018.Add(theBioWork.SmallAreaID, theBioWork);
            }
            else
            {
                ErrorDebug("SqliteMethodImplementation.AddMyBiologyWork2018() Error(MyData.sqliteDIC.dic_myBiologyWork2018 key存在) smallAreaID = " + smallAreaID);
            }
        }
    }

    /// <summary>
    /// 描述:查询MyBiologyWork2018表中单个小区的内容(克隆数据全部返回，更改不影响原数据(2))
    /// </summary>
    public BiologyWorkDataBase GetBioWork2018SmallArea_One(int smallAreaID)
    {
        // No ContainsKey guard here, so the smallAreaID must already be stored.
        BiologyWorkDataBase theBioWork = MyData.sqliteDIC.dic_myBiologyWork2018[smallAreaID];
        // Builds a new object field by field. Slot and reward entries are read with the fixed keys
        // 0 to 3 and 0 to 5, so a stored area that lacks any of those keys fails at that read.
        BiologyWorkDataBase theBioWork2 = new BiologyWorkDataBase();
        theBioWork2.SmallAreaID = theBioWork.SmallAreaID;
        theBioWork2.OpenState = theBioWork.OpenState;
        theBioWork2.WorkState = theBioWork.WorkState;
        theBioWork2.Level = theBioWork.Level;
        theBioWork2.CompletionNumber_Level = theBioWork.CompletionNumber_Level;
        theBioWork2.StartWorkTimeStamp = theBioWork.StartWorkTimeStamp;
        theBioWork2.DicBioItemBioID.Add(0, theBioWork.DicBioItemBioID[0]);
        theBioWork2.DicBioItemBioID.Add(1, theBioWork.DicBioItemBioID[1]);
        theBioWork2.DicBioItemBioID.Add(2, theBioWork.DicBioItemBioID[2]);
        theBioWork2.DicBioItemBioID.Add(3, theBioWork.DicBioItemBioID[3]);

        // DicMyBiologyHomeBio is not copied but rebuilt by calling GetOneMyBiologyHomeBio for each
        // slot whose ID is neither null nor "0". Two slots holding the same ID would add the same
        // key twice.
        foreach (string biologyHomeID in theBioWork2.DicBioItemBioID.Values)
        {
            if (biologyHomeID != null && !biologyHomeID.Equals("0"))
            {
                theBioWork2.DicMyBiologyHomeBio.Add(biologyHomeID, GetOneMyBiologyHomeBio(biologyHomeID));
            }
        }
        theBioWork2.AttributeD_Value = theBioWork.AttributeD_Value;
        theBioWork2.RareProIncrement = theBioWork.RareProIncrement;
        theBioWork2.RewardGoldNumber = theBioWork.RewardGoldNumber;
        theBioWork2.RewardExpNumber = theBioWork.RewardExpNumber;
        theBioWork2.DicRewardNumber.Add(0, theBioWork.DicRewardNumber[0]);
        theBioWork2.DicRewardNumber.Add(1, theBioWork.DicRewardNumber[1]);
        theBioWork2.DicRewardNumber.Add(2, theBioWork.DicRewardNumber[2]);
        theBioWork2.DicRewardNumber.Add(3, theBioWork.DicRewardNumber[3]);
        theBioWork2.DicRewardNumber.Add(4, theBioWork.DicRewardNumber[4]);
        theBioWork2.DicRewardNumber.Add(5, theBioWork.DicRewardNumber[5]);
        theBioWork2.Additional = theBioWork.Additional;

        return theBioWork2;
    }

    /// <summary>
    /// 描述:查询MyBiologyWork2018表中小区的内容(克隆数据全部返回，更改不影响原数据(2))
    /// </summary>
    public List<BiologyWorkDataBase> GetBioWork2018SmallArea_All()
    {
        // Applies the same copy as GetBioWork2018SmallArea_One to every stored area, in the
        // enumeration order of the dictionary's Values.
        List<BiologyWorkDataBase> a_list = new List<BiologyWorkDataBase>();

        foreach (BiologyWorkDataBase item in MyData.sqliteDIC.dic_myBiologyWork2018.Values)
        {
            BiologyWorkDataBase theBioWork2 = new BiologyWorkDataBase();
            theBioWork2.SmallAreaID = item.SmallAreaID;
            theBioWork2.OpenState = item.OpenState;
            theBioWork2.WorkState = item.WorkState;
            theBioWork2.Level = item.Level;
            theBioWork2.CompletionNumber_Level = item.CompletionNumber_Level;
            theBioWork2.StartWorkTimeStamp = item.StartWorkTimeStamp;
            theBioWork2.DicBioItemBioID.Add(0, item.DicBioItemBioID[0]);
            theBioWork2.DicBioItemBioID.Add(1, item.DicBioItemBioID[1]);
            theBioWork2.DicBioItemBioID.Add(2, item.DicBioItemBioID[2]);
            theBioWork2.DicBioItemBioID.Add(3, item.DicBioItemBioID[3]);

            foreach (string biologyHomeID in theBioWork2.DicBioItemBioID.Values)
            {
                if (biologyHomeID != null && !biologyHomeID.Equals("0"))
                {
                    theBioWork2.DicMyBiologyHomeBio.Add(biologyHomeID, GetOneMyBiologyHomeBio(biologyHomeID));
                }
            }

            theBioWork2.AttributeD_Value = item.AttributeD_Value;
            theBioWork2.RareProIncrement = item.RareProIncrement;
            theBioWork2.RewardGoldNumber = item.RewardGoldNumber;
            theBioWork2.RewardExpNumber = item.RewardExpNumber;
            theBioWork2.DicRewardNumber.Add(0, item.DicRewardNumber[0]);
            theBioWork2.DicRewardNumber.Add(1, item.DicRewardNumber[1]);
            theBioWork2.DicRewardNumber.Add(2, item.DicRewardNumber[2]);
            theBioWork2.DicRewardNumber.Add(3, item.DicRewardNumber[3]);
            theBioWork2.DicRewardNumber.Add(4, item.DicRewardNumber[4]);
            theBioWork2.DicRewardNumber.Add(5, item.DicRewardNumber[5]);
            theBioWork2.Additional = item.Additional;

            a_list.Add(theBioWork2);
        }

        return a_list;
    }

    /// <summary>
    /// 描述:修改MyBiologyWork2018表中对应smallAreaID的openState为Opening, workState为NotWork
    /// </summary>
    public void UpdateBioWork2018AreaOpenState_One(int smallAreaID)
    {
        // Opens the area and marks it idle; Level, slots, rewards and the other fields are left
        // untouched. The row is sent as UPDATE_3.
        if (MyData.sqliteDIC.dic_myBiologyWork2018.ContainsKey(smallAreaID))
        {
            MyData.sqliteDIC.dic_myBiologyWork2018[smallAreaID].OpenState = BiologyWorkState.Opening;
            MyData.sqliteDIC.dic_myBiologyWork2018[smallAreaID].WorkState = BiologyWorkState.NotWork;

            InterfaceimplUpdateData(MyData.sqliteDIC.dic_myBiologyWork2018[smallAreaID], UpdateBiologyWork2018s.WorkType.UPDATE_3);
        }
        else
        {
            ErrorDebug("SqliteMethodImplementation.UpdateBioWork2018AreaOpenState_One() Error(MyData.sqliteDIC.dic_myBiologyWork2018 key不存在) smallAreaID = " + smallAreaID);
        }
    }

    /// <summary>
    /// 描述:修改MyBiologyWork2018表中对应smallAreaID的openState为NotOpen, 其余参数置为默认值
    /// </summary>
    public void UpdateBioWork2018AreaNotOpenState_One(int smallAreaID)
    {
        if (MyData.sqliteDIC.dic_myBiologyWork2018.ContainsKey(smallAreaID))
        {
            // The three collections are cleared first because the refill below uses Add with keys
            // 0 to 3 and 0 to 5, which would collide with the keys already there.
            MyData.sqliteDIC.dic_myBiologyWork2018[smallAreaID].DicBioItemBioID.Clear();
            MyData.sqliteDIC.dic_myBiologyWork2018[smallAreaID].DicMyBiologyHomeBio.Clear();
            MyData.sqliteDIC.dic_myBiologyWork2018[smallAreaID].DicRewardNumber.Clear();

            // Resets to the same defaults AddMyBiologyWork2018 uses, keeping only SmallAreaID from
            // the old state.
            MyData.sqliteDIC.dic_myBiologyWork2018[smallAreaID].OpenState = BiologyWorkState.NotOpen;
            MyData.sqliteDIC.dic_myBiologyWork2018[smallAreaID].WorkState = BiologyWorkState.NotWork;
            MyData.sqliteDIC.dic_myBiologyWork2018[smallAreaID].Level = 1;
            MyData.sqliteDIC.dic_myBiologyWork2018[smallAreaID].CompletionNumber_Level = 0;
            MyData.sqliteDIC.dic_myBiologyWork2018[smallAreaID].StartWorkTimeStamp = 0;
            MyData.sqliteDIC.dic_myBiologyWork2018[smallAreaID].DicBioItemBioID.Add(0, "0");
            MyData.sqliteDIC.dic_myBiologyWork2018[smallAreaID].DicBioItemBioID.Add(1, "0");
            MyData.sqliteDIC.dic_myBiologyWork2018[smallAreaID].DicBioItemBioID.Add(2, "0");
            MyData.sqliteDIC.dic_myBiologyWork2018[smallAreaID].DicBioItemBioID.Add(3, "0");

            // All slots were just set to "0", so DicMyBiologyHomeBio stays empty after this loop.
            foreach (string biologyHomeID in MyData.sqliteDIC.dic_myBiologyWork2018[smallAreaID].DicBioItemBioID.Values)
            {
                if (biologyHomeID != null && !biologyHomeID.Equals("0"))
                {
                    MyData.sqliteDIC.dic_myBiologyWork2018[smallAreaID].DicMyBiologyHomeBio.Add(biologyHomeID, GetOneMyBiologyHomeBio(biologyHomeID));
                }
            }

            MyData.sqliteDIC.dic_myBiologyWork2018[smallAreaID].AttributeD_Value = 0;
            MyData.sqliteDIC.dic_myBiologyWork2018[smallAreaID].RareProIncrement = 0;
            MyData.sqliteDIC.dic_myBiologyWork2018[smallAreaID].RewardGoldNumber = 0;
            MyData.sqliteDIC.dic_myBiologyWork2018[smallAreaID].RewardExpNumber = 0;
            MyData.sqliteDIC.dic_myBiologyWork2018[smallAreaID].DicRewardNumber.Add(0, 0);
            MyData.sqliteDIC.dic_myBiologyWork2018[smallAreaID].DicRewardNumber.Add(1, 0);
            MyData.sqliteDIC.dic_myBiologyWork2018[smallAreaID].DicRewardNumber.Add(2, 0);
            MyData.sqliteDIC.dic_myBiologyWork2018[smallAreaID].DicRewardNumber.Add(3, 0);
            MyData.sqliteDIC.dic_myBiologyWork2018[smallAreaID].DicRewardNumber.Add(4, 0);
            MyData.sqliteDIC.dic_myBiologyWork2018[smallAreaID].DicRewardNumber.Add(5, 0);
            MyData.sqliteDIC.dic_myBiologyWork2018[smallAreaID].Additional = 0;

            // The whole reset row is sent only after every field is rewritten, tagged UPDATE_2.
            InterfaceimplUpdateData(MyData.sqliteDIC.dic_myBiologyWork2018[smallAreaID], UpdateBiologyWork2018s.WorkType.UPDATE_2);
        }
        else
        {
            ErrorDebug("SqliteMethodImplementation.UpdateBioWork2018AreaNotOpenState_One() Error(MyData.sqliteDIC.dic_myBiologyWork2018 key不存在) smallAreaID = " + smallAreaID);
        }
    }
}
