/*
 * Sends protobuf packets over HTTP, one request at a time, and delivers the replies on the
 * caller's update loop. Send serializes a packet with PacketHelper, hands the bytes to HttpUtil,
 * queues the packet and its handler, and keeps a byte copy for ResendTimeOut. HttpUtil reports
 * back through SessionCompleted, which queues a result code, the decoded reply and any extra
 * packets under per-queue locks, then clears the busy flag. Tick, polled by the owner, pops one
 * result, pairs it with the oldest queued packet and handler, and dispatches to handlers or to
 * HttpError. It then drains the extra packets to the extra handlers.
 */
using ProtoBuf.Message;


using System;
using System.Collections;
using System.Collections.Generic;

using UnityEngine;



public class HTTPManager
{
    /// <summary>
    /// NET_NOTHING is only Tick's "no result this call" value; the others are the outcomes that
    /// SessionCompleted queues.
    /// </summary>
    public enum NET_RESULT_TYPE
    {
        NET_NOTHING = -1,
        NET_SUCCESS = 0,
        NET_ERROR_TIMEOUT,
        NET_ERROR_MSGFORMAT,
        NET_ERROR_TRANSLATE,
    };

    ///////////////////////////////////////////////////
    private string name;                            //
    /// <summary>
    /// Only Init sets this and ResetHttp clears it; constructing an HTTPManager directly does not
    /// make it the Instance.
    /// </summary>
    private static HTTPManager instance = null;	    //唯一实例
    private HttpUtil httpUtil;				        //Http工具
    /// <summary>
    /// True from a successful hand-off until SessionCompleted; while set, Send and ResendTimeOut
    /// refuse to start another request.
    /// </summary>
    private bool sending;

    //***********  发送缓存  **************//
    private Queue<NetPacket> sendDatas = new Queue<NetPacket>();
    /// <summary>
    /// These queues move in step: each result pairs with the oldest entries of sendDatas and
    /// handlers, and a success result also pairs with the oldest receivedDatas entry.
    /// </summary>
    private Queue<NetPacket> receivedDatas = new Queue<NetPacket>();
    private Queue<HttpHandler> handlers = new Queue<HttpHandler>();
    private Queue<NET_RESULT_TYPE> results = new Queue<NET_RESULT_TYPE>();

    //***********  超时发送缓存  **************//
    private NetPacket m_kLastSendPacket = null;
    /// <summary>
    /// The serialized bytes of the last Send, kept so that ResendTimeOut can post the same body
    /// again without re-serializing.
    /// </summary>
    private byte[] m_arrLastSendPacket = null;
    private HttpHandler m_dLastSendHandler = null;

    //***********  额外接收缓存  **************//
    private Action<NetPacket> extraMsgHandler;
    /// <summary>
    /// Keyed by message id; on success these run for every reply with that id, after the per-send
    /// handler.
    /// </summary>
    private Dictionary<int, Action<NetPacket>> permanentHandlers = new Dictionary<int, Action<NetPacket>>();
    private Queue<NetPacket> externalDatas = new Queue<NetPacket>();


    public HTTPManager(string name)
    {
        this.name = name;
    }

    public string Name
    {
        get { return name; }
    }

    public static HTTPManager Instance
    {
        get { return instance; }
    }

    /// <summary>
    /// Replaces any previous instance; SetServerUrl builds a fresh HttpUtil bound to the new
    /// manager.
    /// </summary>
    public static HTTPManager Init(string url, string httpName)
    {
        instance = new HTTPManager(httpName);
        instance.SetServerUrl(url);

        return instance;
    }

    public static void ResetHttp()
    {
        instance = null;
    }

    public void SetServerUrl(string url)
    {
        httpUtil = new HttpUtil(url, this);
    }

    /// <summary>
    /// 发送消息，缓存发送数据，以及对应处理函数
    /// </summary>
    public bool Send(NetPacket pbwh, HttpHandler successHandler)
    {
        // Rejected before the wait box is shown, so a refused call leaves no UI behind.
        if (sending)
        {
            Debug.LogError("Send error http is sending!!!");
            return false;
        }
        //开启等待框
        Singleton_CSharp<NetManager>.Instance.ShowNetWaitBox();
        byte[] bytes;
        bool opSucc = PacketHelper.Obj2BytesHttp(pbwh.id, pbwh.message, out bytes);
        // Set before the hand-off, so a completion reported during or right after httpUtil.Send
        // clears it rather than being overwritten.
        sending = true;
        if (opSucc && httpUtil.Send(bytes))
        {
            //成功发送一次
            sendDatas.Enqueue(pbwh);
            // Queued only after HttpUtil accepts the bytes, so every queued packet has exactly one
            // result coming from SessionCompleted.
            handlers.Enqueue(successHandler);

            //保存本次发送
            m_kLastSendPacket = pbwh;
            m_dLastSendHandler = successHandler;

            int _uSize = bytes.Length;
            //为缓存申请固定空间
            m_arrLastSendPacket = new byte[_uSize];
            //拷贝数据
            Buffer.BlockCopy(bytes, 0, m_arrLastSendPacket, 0, _uSize);

            GLog.Info("[PACKET] Tomsg :" + pbwh.id);
            return true;
        }
        sending = false;
        return false;
    }

    public bool Send(object pbData, HttpHandler successHandler)
    {
        // The payload's runtime type picks the message id; a type missing from the map throws
        // KeyNotFoundException.
        int id = PBConvert.TypeToMsgIDMap[pbData.GetType()];
        NetPacket pbwh = new NetPacket(id, pbData);
        return Send(pbwh, successHandler);
    }

    /// <summary>
    /// Re-posts the bytes saved by the last Send and queues the saved packet and handler again, so
    /// it relies on an earlier successful Send.
    /// </summary>
    public bool ResendTimeOut()
    {
        if (sending)
        {
            Debug.LogError("Reconnect error http is sending!!!");
            return false;
        }

        sending = true;
        if (httpUtil.Send(m_arrLastSendPacket))
        {
            //成功发送一次
            sendDatas.Enqueue(m_kLastSendPacket);
            handlers.Enqueue(m_dLastSendHandler);

            return true;
        }

        sending = false;
        return false;
    }

    /// <summary>
    /// 完成回调函数
    /// </summary>
    public void SessionCompleted(bool success, byte[] data = null)
    {
        if (!success)
        {
            // A transport failure queues only a result code, with no reply packet.
            Enqueue(results, NET_RESULT_TYPE.NET_ERROR_TIMEOUT);
            Debug.LogError("Msg Error: 网络链接超时");
        }
        else
        {
            try
            {
                int id;
                object pbData;
                List<NetPacket> externals;
                
                // Decodes the main reply and also any extra packets carried in the same body.
                bool opSucc = PacketHelper.Bytes2ObjHttp(data, out id, out pbData, out externals);
                if(opSucc)
                {
                    NetPacket _res_data = new NetPacket(id,pbData);
                    // The packet is queued before its result, so Tick never sees a success code
                    // whose packet is not yet queued.
                    Enqueue(receivedDatas, _res_data);
                    Enqueue(results, NET_RESULT_TYPE.NET_SUCCESS);
                    //额外的包
                    foreach(var e in externals)
                    {
                        Enqueue(externalDatas, e);
                    }
                }
                else
                {
                    Enqueue(results, NET_RESULT_TYPE.NET_ERROR_MSGFORMAT);        
                }
            }
            catch (Exception e)
            {
                // Covers exceptions from decoding and from walking the extra packets alike.
                Enqueue(results, NET_RESULT_TYPE.NET_ERROR_TRANSLATE);
                Debug.LogError("Msg Error: 数据转换错误 " + e);
            }
        }

        // Cleared on every path, so the next Send can go out after any outcome.
        sending = false;
    }

    /// <summary>
    /// 处理发送
    /// </summary>
    internal NET_RESULT_TYPE Tick(out NetPacket errorPacket)
    {
        // At most one result is handled per call; any further results wait for later ticks.
        NET_RESULT_TYPE res_net_event = NET_RESULT_TYPE.NET_NOTHING;
        errorPacket = null;
        if (results.Count > 0)
        {
            //清除等待框
            Singleton_CSharp<NetManager>.Instance.ClearNetWaitBox();
            NET_RESULT_TYPE eErrorType = Dequeue(results);
            res_net_event = eErrorType;
            NetPacket pbwh = Dequeue(sendDatas);
            HttpHandler handler = Dequeue(handlers);
            if (eErrorType == NET_RESULT_TYPE.NET_SUCCESS)
            {
                NetPacket resData = Dequeue(receivedDatas);
                if (resData != null && handler != null)
                    handler(resData, true);
                if (permanentHandlers.ContainsKey(resData.id))
                    permanentHandlers[resData.id](resData);
            }
            else
            {
                // On failure the handler gets the original sent packet, not a reply.
                HttpError(pbwh, handler, eErrorType);
            }
        }
        
        // Extra packets are drained every tick, even when no result is pending, and they are
        // dropped if no extra handler is registered.
        while (externalDatas.Count > 0)
        {
            var e = Dequeue(externalDatas);
            if (this.extraMsgHandler != null)
                this.extraMsgHandler(e);
        }

        return res_net_event;
    }

    /// <summary>
    /// Leaves externalDatas, the busy flag and the saved last packet untouched.
    /// </summary>
    public void CleanCatch()
    {
        this.sendDatas.Clear();
        this.receivedDatas.Clear();
        this.results.Clear();
        this.handlers.Clear();
        this.extraMsgHandler = null;
        this.permanentHandlers.Clear();
    }

    private void Enqueue<T>(Queue<T> queue, T element)
    {
        lock (queue)
        {
            queue.Enqueue(element);
        }
    }

    /// <summary>
    /// Queue.Dequeue throws InvalidOperationException on an empty queue.
    /// </summary>
    private T Dequeue<T>(Queue<T> queue)
    {
        lock (queue)
        {
            return queue.Dequeue();
        }
    }

    #region ERROR

    /// <summary>
    /// Records the failed packet and handler as the last send; the saved bytes are left unchanged.
    /// </summary>
    public void HttpError(NetPacket pbwh, HttpHandler retryHandler, NET_RESULT_TYPE eErrorType)
    {
        //保存本次发送
        m_kLastSendPacket = pbwh;
        m_dLastSendHandler = retryHandler;

        // A timeout does not call the handler; the caller learns of it only through Tick's return
        // value.
        if (eErrorType == NET_RESULT_TYPE.NET_ERROR_TIMEOUT)
        {
            Debug.LogError("Mask time over");
        }
        else if (eErrorType == NET_RESULT_TYPE.NET_ERROR_MSGFORMAT)
        {
            Debug.LogError("传输协议格式异常");
            if (retryHandler != null)
                retryHandler(pbwh, false);
        }
        else if (eErrorType == NET_RESULT_TYPE.NET_ERROR_TRANSLATE)
        {
            if (retryHandler != null)
                retryHandler(pbwh, false);
        }
        Debug.LogError("Msg Error: " + pbwh.id);
    }
    #endregion

    public bool isSending()
    {
        return sending;
    }

    public void AddExtraHandler(Action<NetPacket> handler)
    {
        if (this.extraMsgHandler == null)
            this.extraMsgHandler = handler;
        else
            this.extraMsgHandler += handler;
    }

    public void DeleteExtraHandler(Action<NetPacket> handler)
    {
        if (this.extraMsgHandler == null)
            Debug.LogError(" http extra handler not exist!!!");
        else
            this.extraMsgHandler -= handler;
    }

    /// <summary>
    /// Several handlers for one id combine into a single multicast delegate.
    /// </summary>
    public void RegistPermanentHandler(int msgId, Action<NetPacket> handler)
    {
        if (this.permanentHandlers.ContainsKey(msgId))
            this.permanentHandlers[msgId] += handler;
        else
            this.permanentHandlers[msgId] = handler;
    }

    public void UnregistPermanentHandler(int msgId, Action<NetPacket> handler)
    {
        if (this.permanentHandlers.ContainsKey(msgId))
        {
            this.permanentHandlers[msgId] -= handler;
            // Removing the last handler leaves null, so the key is dropped and Tick's ContainsKey
            // check stays false.
            if (this.permanentHandlers[msgId] == null)
                this.permanentHandlers.Remove(msgId);
        }
        else
            Debug.LogError("remove error http handler " + msgId + " not exist!!!");
    }
}
