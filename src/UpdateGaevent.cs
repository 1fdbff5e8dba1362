/*
 * SendData packs a player ID, an event ID and a count into an UpdateGaeventType and sends it. No
 * socket handler is registered, so nothing here processes a reply.
 */
using UnityEngine;
using ProtoBuf;
using proto.UserLogin;
using proto.ResponseUserMsg;
using proto.RequestUser;
using proto.ResponseSuccess;

public class UpdateGaevent : Proxy<UpdateGaevent>
{

    public override void OnInit()
    {
        base.OnInit();
    }
    public UpdateGaevent()
    { 

    }

    /// <summary>
    /// Overridden with an empty body, so the base OnReset logic is not run for this class.
    /// </summary>
    public override void OnReset()
    {

    }

    /// <summary>
    /// 每次事件发生发送数据到服务器
    /// </summary>
    /// <param name="playerID">玩家ID</param>
    /// <param name="eventID">事件ID</param>
    /// <param name="number">数量</param>
    public void SendData(string playerID, string eventID, int number)
    {
        OnInit();
        UpdateGaeventType updateGaeventType = new UpdateGaeventType();
        updateGaeventType.playerID = playerID;
        // The eventID argument is stored in the message's typeId field.
        updateGaeventType.typeId = eventID;
        updateGaeventType.number = number;
        SendSocket(updateGaeventType);
    }

    private void ReceiveUser(MyGaeventTypes value)
    {
       
    }
}
