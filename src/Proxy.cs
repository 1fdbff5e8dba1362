/*
 * Proxy<T> is a singleton base for logic objects that do not depend on MonoBehaviour. It stores a
 * LogicWeight, offers empty virtual lifecycle hooks, and wraps NetManager's send and
 * handler-registration calls. The plain SendSocket first offers the message to each
 * MessageCDGroup, and a group that claims it takes over the send. MessageCDGroup allows a set of
 * message types one send per cooldown and delays later sends through a TimeEventManager event.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
/// <summary>
/// 逻辑处理抽象类
/// 无Mono依赖 所有实例类需继承处理
/// 属性 网络传输 三级体系
/// </summary>
/// <typeparam name="T"></typeparam>
public class Proxy<T> : Singleton_CSharp<T>, IProxy where T : class, new()
{
    
    private LogicWeight _logicWeight;
    public LogicWeight logicWeight
    {
        get
        {
            return _logicWeight;
        }
    }

    public void SetlogicWeight(LogicWeight weight)
    {
        _logicWeight = weight;
    }

    public virtual void OnAwake()
    {
        
    }
    
    public virtual void OnDestroy()
	{
	}

	public virtual void OnFocus(bool focus)
	{
	}

	public virtual void OnInit()
	{
	}

	public virtual void OnPause(bool paused)
	{
	}

	public virtual void OnReset()
	{
	}

    public virtual void OnChangeScene()
    {
    }

    /// <summary>
    /// Groups are checked in list order, and the first one that claims a message ends the call. A
    /// type listed in two groups is therefore throttled only by the earlier one.
    /// </summary>
    protected List<MessageCDGroup> messageCDGroupList = new List<MessageCDGroup>();//cd组

    public void SendSocket(object msg)
    {
        if (messageCDGroupList.Count > 0)
        {
            for (int i = 0; i < messageCDGroupList.Count; i++)
            {
                MessageCDGroup ccdg = messageCDGroupList[i];
                if (ccdg.SendCDSocket(msg)) //测试时 某些协议可以不设置cd
                    return;

            }
        }

        // A null message is logged here but is still passed on to NetManager.
        if (msg == null)
        {
            GLog.Log("SendSocket msg 为空", default(LogColor));
        }
        NetManager.Instance.SendSocket(msg);
    }

    public void SendSocket<TK>(object msg, Action<TK> callback)
    {
        NetManager.Instance.SendSocket<TK>(msg, callback);
    }

    public bool SendSocketBlock<TK>(object msg)
    {
        return NetManager.Instance.SendSocketBlock<TK>(msg);
    }
    public bool SendSocketBlock<TK>(object msg, Action<TK> callback)
    {
        return NetManager.Instance.SendSocketBlock<TK>(msg, callback);
    }
    public bool SendSocketBlock(object msg , List<Type> exceptMsgs)
    {
        return NetManager.Instance.SendSocketBlock(msg, exceptMsgs);
    }

    protected void RegistSocketHandler<Tk>(Action<Tk> handler)
    {
        NetManager.Instance.RegistSocketHandler(handler);
    }
    protected void UnregisterSocketHandler<Tk>(Action<Tk> handler)
    {
        NetManager.Instance.UnregisterSocketHandler(handler);
    }
}




public class MessageCDGroup
{
    /// <summary>
    /// This cooldown, in seconds, is shared by every type in messageList.
    /// </summary>
    public float messageGroupCDTime = 1;
    /// <summary>
    /// The timer starts when the group is constructed, so a matching message sent within the first
    /// cooldown after creation is delayed as well.
    /// </summary>
    private DateTime lastSendTime = DateTime.Now;
    public List<Type> messageList = new List<Type>();
    private TimeEventHandler messageCDEvent = null;
    private object currentMessage = null;

    public bool SendCDSocket(object msg)
    {
        for (int i = 0; i < messageList.Count; i++)
        {
            // Default object.ToString returns the type's full name, so this matches by type unless
            // a message class overrides ToString.
            if (msg.ToString() == messageList[i].ToString())
            { 
                // Only the latest message is kept, so a newer one arriving during the cooldown
                // replaces the pending one and restarts its timer. For example, with a 1 s
                // cooldown and 0.3 s elapsed, the old event is deleted and a new one fires after
                // (1 - 0.3) * 1000 = 700 ms, and the int cast drops any fraction.
                currentMessage = msg;
                TimeSpan elapsed = DateTime.Now - lastSendTime;
                if (elapsed.TotalSeconds < messageGroupCDTime)
                {
                    TimeEventManager.Instance.Delete(messageCDEvent);
                    messageCDEvent = TimeEventManager.Instance.CreateEvent(SendSocket, (int)((messageGroupCDTime - elapsed.TotalSeconds) * 1000));
                }
                else
                {
                    SendSocket();
                }
                return true;
            }

            
        }

        return false;
    }

    private void SendSocket()
    {
        lastSendTime = DateTime.Now;
        NetManager.Instance.SendSocket(currentMessage);

        TimeEventManager.Instance.Delete(messageCDEvent);
        
    }
}
