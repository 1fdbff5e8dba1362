/*
 * Sends a caller-built packet after registering a ResponseClient handler. The handler removes
 * itself on the first reply and passes that reply to myAction.
 */
using UnityEngine;
using ProtoBuf;
using proto.UserLogin;
using proto.ResponseUserMsg;
using proto.RequestUser;
using proto.ResponseSuccess;

public class FriendInfoAdd : Proxy<FriendInfoAdd>
{
    public System.Action<ResponseClient> myAction;

    public override void OnInit()
    {
        base.OnInit();
        NetManager.Instance.RegistSocketHandler<ResponseClient>(ReceiveUser);
    }

    public void SendDate(object obj)
    {
        // Registering on every send restores the handler that ReceiveUser removed after the
        // previous reply.
        OnInit();
        SendSocket(obj);
    }


    private void ReceiveUser(ResponseClient value)
    {
        this.UnregisterSocketHandler<ResponseClient>(ReceiveUser);
        myAction(value);
    }
}
