/*
 * Sends a login request over the socket and listens for the server's user message.
 */
using UnityEngine;

public class UserProxy : Proxy<UserProxy>
{
    public override void OnInit()
    {
        base.OnInit();
        Singleton<NetManager>.Instance.RegistSocketHandler<proto.ResponseUserMsg.UserMsg>(ReceiveUser);
    }

    public override void OnReset()
    {
    }

    public void SendData()
    {
        // Registers ReceiveUser again before each request; ReceiveUser removes itself on the first
        // reply.
        OnInit();
        proto.UserLogin.RequestLogin userReq = new proto.UserLogin.RequestLogin();
        userReq.accountid ="123456";
        userReq.sessionid ="123456";

        SendSocket(userReq);
    }

    void ReceiveUser(proto.ResponseUserMsg.UserMsg value)
    {
        UnregisterSocketHandler<proto.ResponseUserMsg.UserMsg>(ReceiveUser);
        
    }
}
