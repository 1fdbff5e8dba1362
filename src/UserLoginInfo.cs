/*
 * SendData sends a RequestLoginUserMsg for MyData.accountID, which Test.Login sets. The first
 * UserMsg reply removes the handler, reports login success and builds a fresh SqliteDIC. It then
 * passes the reply to both initLogin calls, initializes TimeManager's dates and finally calls
 * myAction.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using ProtoBuf;
using proto.UserLogin;
using proto.ResponseUserMsg;
using proto.RequestUser;
using proto.ResponseSuccess;

public class UserLoginInfo : Proxy<UserLoginInfo>
{
    //回调  如果成功  主要进行场景跳转
    public System.Action myAction;

    /// <summary>
    /// 注册
    /// </summary>
    public override void OnInit() {
        
        base.OnInit();
        NetManager.Instance.RegistSocketHandler<UserMsg>(ReceiveUser);
    }

    public UserLoginInfo()
    { }

    public override void OnReset()
    {

    }

    /// <summary>
    /// 发送信息到服务器
    /// </summary>
    public void SendData()
    {
        OnInit();
        RequestLoginUserMsg requestLoginUserMsg = new RequestLoginUserMsg();
        requestLoginUserMsg.playerID = MyData.accountID;

        SendSocket(requestLoginUserMsg);
    }

    /// <summary>
    /// 接收服务器消息  如果成功  进行游戏进入  初始登陆解析仓库 更新自己数据
    /// </summary>
    /// <param name="value"></param>
    private void ReceiveUser(UserMsg value)
    {
        this.UnregisterSocketHandler<UserMsg>(ReceiveUser);
        LoginGame.instance.LoginSuccess();
        
        // A new SqliteDIC replaces any previous one each time a UserMsg reply is handled.
        MyData.sqliteDIC = new SqliteDIC();
        VelbenoInterfaceimpl.Instance.initLogin(value);
        Draribex.DraribexInterfaceimpl.Instance.initLogin(value);
        TimeManager.instance.InitDate();
        // myAction runs last, after MyData and the managers are initialized, and it takes no
        // arguments.
        myAction();
    }
}
