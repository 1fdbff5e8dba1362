/*
 * SendData sends a RequestUserState for MyData.accountID. Each HaveLoveAndLike message then sets
 * isShowNew and stores the message for DetailedListPrefab2018Activity. Once the player has
 * entered, it also refreshes Friendship on the main interface. The handler does not unregister
 * itself, so it is not limited to one reply, and nothing here sets isShowNew back to false.
 */
using UnityEngine;
using ProtoBuf;
using proto.UserLogin;
using proto.ResponseUserMsg;
using proto.RequestUser;
using proto.ResponseSuccess;
using UnityEngine.SceneManagement;

public class UserEmail : Proxy<UserEmail>
{
    /// <summary>
    ///  有无新请求  默认没有
    /// </summary>
    public static bool isShowNew = false;

    public override void OnInit()
    {
        base.OnInit();
        NetManager.Instance.RegistSocketHandler<HaveLoveAndLike>(ReceiveUser);
    }

    public UserEmail()
    {

    }

    public override void OnReset()
    {

    }

    /// <summary>
    /// 游戏开始发送信息  更新用户请求列表
    /// </summary>
    public void SendData()
    {
        OnInit();
        RequestUserState requestUserState = new RequestUserState();
        requestUserState.playerID = MyData.accountID;
        SendSocket(requestUserState);
    }
    /// <summary>
    /// 收到用户请求  获取新请求标记  获取新请求具体信息 在活动面板中显示
    /// 更新主界面体力值
    /// </summary>
    /// <param name="value"></param>
    private void ReceiveUser(HaveLoveAndLike value)
    {
        isShowNew = true;
        DetailedListPrefab2018Activity.haveLoveAndLike = value;

        // While MyData.IsEnter is false, only the static fields change and
        // MainInterfaceNew.Instance is not accessed.
        if (MyData.IsEnter)
        {
            MyData.player.Friendship = value.friendShip;
            MainInterfaceNew.Instance.Synchronize();
        }
    }

}
