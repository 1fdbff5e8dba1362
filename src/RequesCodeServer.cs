/*
 * Sends the caller's CodeObj and waits for a ResponseUserCode, which is logged, unregistered and
 * handed to myAction once.
 */
using proto.RequestUser;
using proto.UserLogin;

public class RequesCodeServer : Proxy<RequesCodeServer>
{
    public System.Action<ResponseUserCode> myAction;

    public override void OnInit()
    {
        base.OnInit();
        NetManager.Instance.RegistSocketHandler<ResponseUserCode>(ReceiveUser);
    }

    /// <summary>
    /// 发送到服务器
    /// </summary>
    /// <param name="CodeObj"></param>
    public void SendDate(object CodeObj)
    {
       // Calling OnInit on each send registers again the handler that ReceiveUser drops after a
       // reply.
       OnInit();
       SendSocket(CodeObj);
    }

    private void ReceiveUser(ResponseUserCode value)
    {     
        UnityEngine.Debug.Log("收到服务器消息");
        this.UnregisterSocketHandler<ResponseUserCode>(ReceiveUser);
        myAction(value);
    }
}
