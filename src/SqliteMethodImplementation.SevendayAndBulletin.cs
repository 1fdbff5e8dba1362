/*
 * Keeps the seven-day reward record and the bulletin award entries in the MyData.sqliteDIC cache,
 * and reports each change with a proto message through VelbenoInterfaceimpl.Instance.UpdateData.
 * The two getters build new objects, so editing fields of the returned records does not reach the
 * cache.
 */
using System.Collections.Generic;
using proto;
public   partial class SqliteMethodImplementation
{

   
    public void UpdateSevendayReward(SevendayRewardDB sdrDB)
    {
        // The message is sent before the cache is touched. InterfaceimplUpdateData reads days 1 to
        // 7, so a missing day throws there and leaves the cache unchanged.
        InterfaceimplUpdateData(sdrDB, proto.UserMoreData.UpdateSevendayRewards.SeReType.UPDATE);

        MyData.sqliteDIC.mySevendayReward.Id = sdrDB.Id;
        MyData.sqliteDIC.mySevendayReward.StartTimeStamp = sdrDB.StartTimeStamp;
        // Merges rather than replaces: days absent from sdrDB keep their cached state. The
        // ContainsKey/Add pair acts like an indexer set.
        foreach (var item in sdrDB.DicEveryDayState)
        {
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

    
    public SevendayRewardDB GetSevendayReward()
    {
        if(MyData.sqliteDIC.mySevendayReward == null)
        {
            // Returns null, not an empty record, when nothing is cached.
            return null;
        }
        SevendayRewardDB tempSevendayRewardDB = new SevendayRewardDB();
        tempSevendayRewardDB.Id = MyData.sqliteDIC.mySevendayReward.Id;
        tempSevendayRewardDB.StartTimeStamp = MyData.sqliteDIC.mySevendayReward.StartTimeStamp;
        // Each day entry is copied into the new record's dictionary, so the caller gets a separate
        // dictionary from the cached one.
        foreach (var item in MyData.sqliteDIC.mySevendayReward.DicEveryDayState)
        {
            if (tempSevendayRewardDB.DicEveryDayState.ContainsKey(item.Key))
            {
                tempSevendayRewardDB.DicEveryDayState[item.Key] = item.Value;
            }
            else
            {
                tempSevendayRewardDB.DicEveryDayState.Add(item.Key, item.Value);
            }
        }
        return tempSevendayRewardDB;
    }

    
    /// <summary>
    /// Flattens the dictionary into seven fixed fields, so keys 1 to 7 must all exist; any other
    /// keys are not sent.
    /// </summary>
    private void InterfaceimplUpdateData(SevendayRewardDB sdrDB, proto.UserMoreData.UpdateSevendayRewards.SeReType type)
    {
        proto.UserMoreData.UpdateSevendayRewards updateSevendayRewards = new proto.UserMoreData.UpdateSevendayRewards();
        updateSevendayRewards.playerID = MyData.player.PlayerID;
        updateSevendayRewards.type = type;
        proto.UserMoreData.UserSevendayRewards urd = new proto.UserMoreData.UserSevendayRewards();
        urd.id = sdrDB.Id;
        urd.startTimeStamp = (int)sdrDB.StartTimeStamp;
        urd.day1_State = (int)sdrDB.DicEveryDayState[1];
        urd.day2_State = (int)sdrDB.DicEveryDayState[2];
        urd.day3_State = (int)sdrDB.DicEveryDayState[3];
        urd.day4_State = (int)sdrDB.DicEveryDayState[4];
        urd.day5_State = (int)sdrDB.DicEveryDayState[5];
        urd.day6_State = (int)sdrDB.DicEveryDayState[6];
        urd.day7_State = (int)sdrDB.DicEveryDayState[7];
        updateSevendayRewards.reward = urd;
        VelbenoInterfaceimpl.Instance.UpdateData(updateSevendayRewards);
    }

 
    public Dictionary<int, GameBulletinAwardData> GetGameBulletinAwardData()
    {
        Dictionary<int, GameBulletinAwardData> temp_dic_GameBulletinAwardData = new Dictionary<int, GameBulletinAwardData>();
        if (MyData.sqliteDIC.dic_GameBulletinAwardData == null)
        {
            // With no cache, callers get an empty dictionary, never null.
            return temp_dic_GameBulletinAwardData;
        }
        foreach (GameBulletinAwardData item in MyData.sqliteDIC.dic_GameBulletinAwardData.Values)
        {
            GameBulletinAwardData temp_GameBulletinAwardData = new GameBulletinAwardData();
            temp_GameBulletinAwardData.id = item.id;
            temp_GameBulletinAwardData.title = item.title;
            temp_GameBulletinAwardData.createTime = item.createTime;
            temp_GameBulletinAwardData.pastTime = item.pastTime;
            temp_GameBulletinAwardData.content = item.content;
            temp_GameBulletinAwardData.signature = item.signature;
            temp_GameBulletinAwardData.award = item.award;
            temp_GameBulletinAwardData.lookState = item.lookState;
            temp_GameBulletinAwardData.receiveState = item.receiveState;
            // listAwardData is assigned, not rebuilt, so if it is a reference type the copy and
            // the cache share it.
            temp_GameBulletinAwardData.listAwardData = item.listAwardData;
            // Keyed by each entry's id; Add throws if two cached entries share an id.
            temp_dic_GameBulletinAwardData.Add(temp_GameBulletinAwardData.id, temp_GameBulletinAwardData);
        }
        return temp_dic_GameBulletinAwardData;
    }
    /// <summary>
    /// 更改状态
    /// </summary>
    /// <param name="id"></param>
    public void UpdateGameBulletinAwardDataState(int id, int lookState, int receiveState)
    {
        // An unknown id changes nothing and sends nothing.
        if (MyData.sqliteDIC.dic_GameBulletinAwardData.ContainsKey(id))
        {
            MyData.sqliteDIC.dic_GameBulletinAwardData[id].lookState = lookState;
            MyData.sqliteDIC.dic_GameBulletinAwardData[id].receiveState = receiveState;
            // lookState and receiveState travel in the lookstate and getstate fields of this
            // message.
            proto.RequestUser.UpdateEmailState UpdateGameBulletinAwardrDataState = new proto.RequestUser.UpdateEmailState();
            UpdateGameBulletinAwardrDataState.id = id;
            UpdateGameBulletinAwardrDataState.playerID = MyData.player.PlayerID;
            UpdateGameBulletinAwardrDataState.lookstate = lookState;
            UpdateGameBulletinAwardrDataState.getstate = receiveState;
            VelbenoInterfaceimpl.Instance.UpdateData(UpdateGameBulletinAwardrDataState);
        }
    }
    /// <summary>
    /// 删除数据
    /// </summary>
    /// <param name="id"></param>
    public void DeleteGameBulletinAwardData(int id)
    {
        // An unknown id sends nothing; otherwise the entry leaves the cache before the delete
        // request is sent.
        if (MyData.sqliteDIC.dic_GameBulletinAwardData.ContainsKey(id))
        {
            MyData.sqliteDIC.dic_GameBulletinAwardData.Remove(id);
            proto.RequestUser.DeleteEmail DeleteGameBulletinAwardrDataState = new proto.RequestUser.DeleteEmail();
            DeleteGameBulletinAwardrDataState.id = id;
            DeleteGameBulletinAwardrDataState.playerID = MyData.player.PlayerID;
            VelbenoInterfaceimpl.Instance.UpdateData(DeleteGameBulletinAwardrDataState);
        }
    }
}
