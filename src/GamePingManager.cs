/*
 * While started, sends a heartbeat request every interval seconds of unscaled time. Each reply is
 * used to correct server time and to measure the round-trip delay. OnUpdate drives the sending.
 * OnSCHeartBeat, registered in OnAwake, handles the replies and stores the delay as a string in
 * value.
 */
using ProtoBuf.Message;
using UnityEngine;

public class GamePingManager : Manager<GamePingManager>, IUpdate
{
    private bool isOpen;
    public float interval = 30f;
    private float lastSendTime;
    private bool isLock;

    public string value { get; private set; }

    public override void OnAwake()
    {
        base.OnAwake();
        NetManager.Instance.RegistSocketHandler<SCHeartBeat>(OnSCHeartBeat);
    }

    public void StartPing()
    {
        isOpen = true;
    }

    public void StopPing()
    {
        isOpen = false;
    }

    public void OnUpdate(float dt)
    {
        // lastSendTime starts at zero, so the first send waits until unscaled time reaches
        // interval.
        if (isOpen && Time.unscaledTime - lastSendTime >= interval)
        {
            SendHeartBeat();
            isLock = true;
            lastSendTime = Time.unscaledTime;
        }
    }

    private void SendHeartBeat()
    {
        CSHeartBeat request = new CSHeartBeat();
        request.clientTime = 0;
        NetManager.Instance.SendSocket(request);
    }

    private void OnSCHeartBeat(SCHeartBeat obj)
    {
        SCHeartBeat response = (SCHeartBeat) obj;
        isLock = false;
        if (response != null)
        {
            //1、首先校正时间
            ServerTimerTool.CorrectTime(response.serverTime);

            //2、延迟检测
            float ping = Time.unscaledTime - lastSendTime;
            // The delay is measured from the latest send, so a request sent at 60.0 and answered
            // at 60.4 gives "0.4".
            value = ping.ToString();
            if (ping > 1)
            {
                GLog.Warning(string.Format("接收SCSyncTime， 延迟太高，  ping = {0}", ping), LogColor.RED);
            }
        }
    }
}
