/*
 * Sends a caller-built packet through SendSocket after running Proxy's base OnInit. That base call
 * is all this OnInit does, so no socket handler is registered in it.
 */
using UnityEngine;
using ProtoBuf;
using proto.UserLogin;
using proto.ResponseUserMsg;
using proto.RequestUser;
using proto.ResponseSuccess;

public class SendHeartAndLike : Proxy<SendHeartAndLike>
{
    public System.Action<FriendMsg> myAction;

    /// <summary>
    /// 注册
    /// </summary>
    public override void OnInit()
    {
        base.OnInit();
    }

    /// <summary>
    /// 发送信息到服务器
    /// </summary>
    /// <param name="obj">数据包</param>
    public void SendDate(object obj)
    {
        // OnInit runs before every send, so the base setup is in place first.
        OnInit();
        SendSocket(obj);
    }

    /// <summary>
    /// 接收服务器消息
    /// </summary>
    /// <param name="value"></param>
    private void ReceiveUser(FriendMsg value)
    {
        this.UnregisterSocketHandler<FriendMsg>(ReceiveUser);
        myAction(value);
    }
}
