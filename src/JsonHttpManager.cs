/*
 * Queues JSON POST requests and sends them one at a time through JsonHttpUtil, matching each reply
 * to the request sent last. Send only queues a request and shows the wait box. Tick, polled by the
 * owner, first handles one finished reply by parsing its "result" and "data" members. It then
 * starts the next queued request if the transport is idle, and clears the wait box and the busy
 * flag once nothing is pending. JsonHttpUtil feeds replies in through SessionCompleted. Handlers
 * are called with (success, data, meta) through DynamicInvoke.
 */
using System;
using System.Collections.Generic;
using System.Net;
using UnityEngine;


/// <summary>
/// Filled from the reply's "result" object by JsonMapperExtend, which matches JSON keys to these
/// field names.
/// </summary>
[Serializable]
public class Result
{
    public bool status;
    public int detail;
    public string message;
}

public class JsonHttpSendData
{
    public string url;
    public string message;
    /// <summary>
    /// Stored untyped and invoked through DynamicInvoke with three arguments; Send stores only
    /// Action&lt;bool, JsonData, object&gt;.
    /// </summary>
    public Delegate recvHandler;
    public object meta;
}

public class JsonHttpRecvData
{
    public bool success;
    public string jsonString;

    public JsonHttpRecvData(bool success, string jsonString)
    {
        this.success = success;
        this.jsonString = jsonString;
    }
}

public class JsonHttpManager
{
    private static JsonHttpManager instance = null;     //唯一实例	   

    private Queue<JsonHttpSendData> needSendDatas = new Queue<JsonHttpSendData>();

    private Queue<JsonHttpRecvData> recvDatas = new Queue<JsonHttpRecvData>();

    private JsonHttpUtil httpUtil;		//Http工具

    private JsonHttpSendData lastSendData;

    /// <summary>
    /// Tracks the whole queue, not one request: it is set by Send and cleared by Tick only when the
    /// transport is idle and both queues are empty.
    /// </summary>
    private bool sending;

    public JsonHttpManager()
    {
        httpUtil = new JsonHttpUtil(this);
        // The most recently constructed manager becomes Instance.
        instance = this;
    }

    public static JsonHttpManager Instance
    {
        get { return instance; }
    }


    public bool IsSending()
    {
        return sending;
    }

    public void SetHeader(HttpRequestHeader header, string value)
    {
        this.httpUtil.SetHeader(header, value);
    }

    /// <summary>
    /// 增加请求
    /// </summary>
    public bool Send(string url, string message, Action<bool, LitJson.JsonData, object> handler, object meta)
    {

        // Always returns true; the request goes out on a later Tick, once the transport is idle.
        needSendDatas.Enqueue(new JsonHttpSendData() { url = url, message = message, recvHandler = handler, meta = meta });
        //开启等待框
        Singleton_CSharp<NetManager>.Instance.ShowNetWaitBox();

        sending = true;
        return true;
    }

    /// <summary>
    /// 完成回调函数
    /// </summary>
    public void SessionCompleted(bool success, string jsonString)
    {
        recvDatas.Enqueue(new JsonHttpRecvData(success, jsonString));
    }


    /// <summary>
    /// 处理
    /// </summary>
    public void Tick()
    {
        if (recvDatas.Count > 0)
        {
            JsonHttpRecvData recvData = recvDatas.Dequeue();
            GLog.Log("[HttpRecv]" + recvData.success + " " + recvData.jsonString, LogColor.green);
            if (!recvData.success)
            {
                Debug.LogError("Msg Error: 网络链接超时");
                // A transport failure gives the handler false and null data.
                lastSendData.recvHandler.DynamicInvoke(false, null, lastSendData.meta);
            }
            else
            {
                Result result = null;
                LitJson.JsonData json = null;
                try
                {
                    json = LitJson.JsonMapper.ToObject(recvData.jsonString);
                    // Any exception from parsing the text or mapping "result" lands in the catch
                    // below.
                    result = LitJson.JsonMapperExtend.ToObject<Result>(json["result"]);
                }
                catch (Exception e)
                {
                    lastSendData.recvHandler.DynamicInvoke(false, null, lastSendData.meta);
                    Debug.LogError("Msg Error: 数据转换错误 " + e);
                    // Returning here also skips the send step, so the next request waits one more
                    // Tick.
                    return;
                }

                LitJson.JsonData data;
                // A reply without "data" hands the handler an empty JsonData instead of null.
                if (json.Keys.Contains("data"))
                    data = json["data"];
                else
                    data = new LitJson.JsonData();
                if (result.status)
                {
                    lastSendData.recvHandler.DynamicInvoke(true, data, lastSendData.meta);
                }
                else
                {
                    // A status of false gives the handler false with an empty JsonData, unlike
                    // transport failures, which pass null.
                    lastSendData.recvHandler.DynamicInvoke(false, new LitJson.JsonData(), lastSendData.meta);
                }
            }
        }

        if (!httpUtil.IsSending() && needSendDatas.Count > 0)
        {
            JsonHttpSendData needSendData = needSendDatas.Dequeue();
            // Only one request is in flight at a time, so lastSendData names the request that the
            // next reply belongs to.
            this.lastSendData = needSendData;

            string sendMsg = needSendData.message;

            bool ret = httpUtil.Send(needSendData.url, sendMsg);
            if (ret)
            {

            }
            else
            {
                // A refused send (transport busy, or an exception while starting) fails its
                // handler at once.
                lastSendData.recvHandler.DynamicInvoke(false, null, lastSendData.meta);
            }
            GLog.Log("[HttpSend]" + needSendData.url + " " + needSendData.message, LogColor.green);
        }

        if (this.sending && !httpUtil.IsSending() && this.needSendDatas.Count == 0 && this.recvDatas.Count == 0)
        {
            Singleton_CSharp<NetManager>.Instance.ClearNetWaitBox();
            sending = false;
        }

    }



}
