/*
 * Builds a RequestTime carrying MyData.player.PlayerID and sends it. The first ReturnTimeStemp
 * reply unregisters the handler and goes to myAction.
 */
using proto.UserLogin;

public class ServerStemp : Proxy<ServerStemp> {
    public System.Action<ReturnTimeStemp> myAction;
    public override void OnInit()
    {
        base.OnInit();
        NetManager.Instance.RegistSocketHandler<ReturnTimeStemp>(ReceiveUser);
    }

    public void SendDate()
    {
        OnInit();
        RequestTime ServerTime = new RequestTime();
        // Requires MyData.player to be set before SendDate is called.
        ServerTime.accountid = MyData.player.PlayerID;
        SendSocket(ServerTime);
    }

    private void ReceiveUser(ReturnTimeStemp value)
    {
        this.UnregisterSocketHandler<ReturnTimeStemp>(ReceiveUser);
        myAction(value);
    }
}
