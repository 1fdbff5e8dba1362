/*
 * Sends a caller-built packet and, on each ReturnFriends reply, stores its f and userFriends in
 * MyData, then calls myAction.
 */
using UnityEngine;
using ProtoBuf;
using proto.UserLogin;
using proto.ResponseUserMsg;
using proto.RequestUser;
using proto.ResponseSuccess;

public class FriendInfo : Proxy<FriendInfo>
{
   public System.Action<ReturnFriends> myAction;

    public override void OnInit()
    {
        base.OnInit();
        NetManager.Instance.RegistSocketHandler<ReturnFriends>(ReceiveUser);
    }

    public void SendDate(object obj)
    {
       OnInit();
        SendSocket(obj);
    }

    private void ReceiveUser(ReturnFriends value)
    {
        MyData.userFriendsFlagList = value.f;
        MyData.userFriendsList = value.userFriends;
        // myAction must be assigned before the reply arrives, because invoking a null delegate
        // throws.
        myAction(value);
    }
}
