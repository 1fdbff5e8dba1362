/*
 * UpdateData sends a caller-built message, and the next ResponseClient reply goes to action after
 * the handler removes itself.
 */
using UnityEngine;
using ProtoBuf;
using proto.UserLogin;
using proto.ResponseUserMsg;
using proto.ResponseSuccess;

public class ResponseCode : Proxy<ResponseCode>
{
    public System.Action<ResponseClient> action;
    public override void OnInit()
    {
        base.OnInit();
        NetManager.Instance.RegistSocketHandler<ResponseClient>(ReceiveUser);
    }

    public void UpdateData(object msg)
    {
        OnInit();
        SendSocket(msg);
    }

    private void ReceiveUser(ResponseClient value)
    {
        this.UnregisterSocketHandler<ResponseClient>(ReceiveUser);
        // action must be set before a reply arrives, or this call throws.
        action(value);
    }
}
