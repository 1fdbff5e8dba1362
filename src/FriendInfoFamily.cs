/*
 * Uses the same single-reply pattern for FriendMsg: OnInit registers ReceiveUser, which
 * unregisters itself and forwards the first FriendMsg to myAction.
 */
using UnityEngine;
using ProtoBuf;
using proto.UserLogin;
using proto.ResponseUserMsg;
using proto.RequestUser;
using proto.ResponseSuccess;

public class FriendInfoFamily : Proxy<FriendInfoFamily>
{
    public System.Action<FriendMsg> myAction;

    public override void OnInit()
    {
        base.OnInit();
        NetManager.Instance.RegistSocketHandler<FriendMsg>(ReceiveUser);
    }

    public void SendDate(object obj)
    {
        OnInit();
        SendSocket(obj);
    }


    private void ReceiveUser(FriendMsg value)
    {
        this.UnregisterSocketHandler<FriendMsg>(ReceiveUser);
        // myAction must be assigned beforehand, because a null delegate throws here.
        myAction(value);
    }
}
