/*
 * Sends a caller-built packet. The OneUser handler registered by OnInit removes itself on the
 * first OneUser message and forwards it to myAction.
 */
using UnityEngine;
using ProtoBuf;
using proto.UserLogin;
using proto.ResponseUserMsg;
using proto.RequestUser;
using proto.ResponseSuccess;

public class FriendSerchOne : Proxy<FriendSerchOne>
{
    public System.Action<OneUser> myAction;

    public override void OnInit()
    {
        base.OnInit();
        NetManager.Instance.RegistSocketHandler<OneUser>(ReceiveUser);
    }

    /// <summary>
    /// 发送数据到服务器
    /// </summary>
    /// <param name="obj">数据包</param>
    public void SendDate(object obj)
    {
        OnInit();
        SendSocket(obj);
    }


    private void ReceiveUser(OneUser value)
    {
        // Unregistering comes before myAction, so the handler is already removed while the
        // callback runs.
        this.UnregisterSocketHandler<OneUser>(ReceiveUser);
        myAction(value);
    }
}
