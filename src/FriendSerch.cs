/*
 * Sends a caller-built packet and delivers the next ReturnFiveUser message to myAction, removing
 * the handler after that one message.
 */
using UnityEngine;
using ProtoBuf;
using proto.UserLogin;
using proto.ResponseUserMsg;
using proto.RequestUser;
using proto.ResponseSuccess;

public class FriendSerch : Proxy<FriendSerch>
{
    public System.Action<ReturnFiveUser> myAction;

    public override void OnInit()
    {
        base.OnInit();
        NetManager.Instance.RegistSocketHandler<ReturnFiveUser>(ReceiveUser);
    }

    /// <summary>
    /// 发送数据到服务器
    /// </summary>
    /// <param name="obj">数据包</param>
    public void SendDate(object obj)
    {
        // Registers again the handler that the previous reply removed, so a later ReturnFiveUser
        // is handled too.
        OnInit();
        SendSocket(obj);
    }


    private void ReceiveUser(ReturnFiveUser value)
    {
        this.UnregisterSocketHandler<ReturnFiveUser>(ReceiveUser);
        myAction(value);
    }
}
