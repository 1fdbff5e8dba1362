using System;
using System.Collections.Generic;

/// <summary>
/// The game's TCP connection (SocketTool). Messages go out with their PBConvert id; each frame the
/// packets the receive thread queued are handed, on the main thread, to the handlers of their type.
/// </summary>
public class NetManager : Manager<NetManager>, IUpdate
{
    SocketTool socket;
    Dictionary<Type, List<Delegate>> handlers = new Dictionary<Type, List<Delegate>>();
    /// <summary>One-shot reply callbacks, each waiting for the first message of its type.</summary>
    List<KeyValuePair<Type, Delegate>> callbacks = new List<KeyValuePair<Type, Delegate>>();
    /// <summary>While a blocking send waits, the types that end the wait.</summary>
    Predicate<Type> blockUntil;

    /// <summary>Set by the UI that draws the wait box, if any.</summary>
    public INetUI netUI;

    public void ConnectSocket(string ip, int port)
    {
        if (socket == null)
            socket = new SocketTool("game", ip, port);
        socket.Reconnect(ip, port);
    }

    public void SendSocket(object msg)
    {
        if (socket == null || !socket.SendMessage(PacketHelper.IdOf(msg), msg))
            GLog.Warning("SendSocket: not connected, dropped " + msg);
    }

    public void SendSocket<TK>(object msg, Action<TK> callback)
    {
        callbacks.Add(new KeyValuePair<Type, Delegate>(typeof(TK), callback));
        SendSocket(msg);
    }

    public bool SendSocketBlock<TK>(object msg)
    {
        return SendBlock(msg, t => t == typeof(TK));
    }

    public bool SendSocketBlock<TK>(object msg, Action<TK> callback)
    {
        if (!SendBlock(msg, t => t == typeof(TK)))
            return false;
        callbacks.Add(new KeyValuePair<Type, Delegate>(typeof(TK), callback));
        return true;
    }

    /// <summary>Waits for any reply whose type is not in exceptMsgs.</summary>
    public bool SendSocketBlock(object msg, List<Type> exceptMsgs)
    {
        return SendBlock(msg, t => !exceptMsgs.Contains(t));
    }

    /// <summary>One blocking send at a time: refused while another waits or when the socket is down.</summary>
    bool SendBlock(object msg, Predicate<Type> until)
    {
        if (blockUntil != null || socket == null || !socket.SendMessage(PacketHelper.IdOf(msg), msg))
            return false;
        blockUntil = until;
        ShowNetWaitBox();
        return true;
    }

    public void RegistSocketHandler<T>(Action<T> handler)
    {
        List<Delegate> list;
        if (!handlers.TryGetValue(typeof(T), out list))
            handlers[typeof(T)] = list = new List<Delegate>();
        if (!list.Contains(handler))
            list.Add(handler);
    }

    public void UnregisterSocketHandler<T>(Action<T> handler)
    {
        List<Delegate> list;
        if (handlers.TryGetValue(typeof(T), out list))
            list.Remove(handler);
    }

    public void ShowNetWaitBox()
    {
        if (netUI != null) netUI.ShowNetWaitBox();
    }

    public void ClearNetWaitBox()
    {
        if (netUI != null) netUI.ClearNetWaitBox();
    }

    public void OnUpdate(float dt)
    {
        if (socket == null)
            return;
        NetPacket packet;
        while ((packet = socket.CheckReceivePacket()) != null)
            Dispatch(packet.message);
    }

    void Dispatch(object msg)
    {
        Type type = msg.GetType();
        if (blockUntil != null && blockUntil(type))
        {
            blockUntil = null;
            ClearNetWaitBox();
        }
        int i = callbacks.FindIndex(c => c.Key == type);
        if (i >= 0)
        {
            Delegate callback = callbacks[i].Value;
            callbacks.RemoveAt(i);
            callback.DynamicInvoke(msg);
        }
        List<Delegate> list;
        if (handlers.TryGetValue(type, out list))
        {
            // Handlers often unregister themselves on their first reply, so a copy is walked.
            foreach (Delegate handler in list.ToArray())
                handler.DynamicInvoke(msg);
        }
    }
}
