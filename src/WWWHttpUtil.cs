/*
 * A Unity component that posts serialized protobuf messages with WWW inside coroutines, decodes
 * each reply and calls its handler. Instance is set in Awake, SetServerAddress must come before
 * Send, and Reset or StopAll cancels every request still in flight.
 */
using ProtoBuf.Message;

using System;
using System.Collections;
using System.Collections.Generic;

using UnityEngine;


public class WWWHttpUtil : MonoBehaviour
{
    private static WWWHttpUtil instance;
    private string serverAddress;

    public WWWHttpUtil()
    {
    }

    public static WWWHttpUtil Instance
    {
        get { return instance; }
    }

    void Awake()
    {
        instance = this;
    }

    public void Reset()
    {
        StopAll();
        serverAddress = string.Empty;
    }

    public void SetServerAddress(string address)
    {
        serverAddress = address;

    }

    public void Send(int id, object pbData, HttpHandler successHandler)
    {
        byte[] msg;
        bool opSucc = PacketHelper.Obj2BytesHttp(id, pbData, out msg);
        if (opSucc)
        {
            // Each call starts its own coroutine, so several requests can run at once; there is no
            // single-request guard here.
            StartCoroutine(SendAsync(msg, successHandler));
        }
        else
        {
            Debug.LogError("message trans error");
        }
        return;
    }

    IEnumerator SendAsync(byte[] msg, HttpHandler handler)
    {
        // The address is checked when the coroutine runs; if it is unset, the handler is never
        // called.
        if (string.IsNullOrEmpty(serverAddress))
        {
            Debug.LogError("server address is not set!!!");
            yield break;
        }
        Dictionary<string, string> headers = new Dictionary<string, string>();
        // 非常重要，让Unity客户端和Web端的 Content-Type一致
        headers["Content-Type"] = "application/proto-stuff";
        // 想要返回的数据格式
        headers["Accept"] = "application/proto-stuff";
        // 创建www对象
        WWW www = new WWW(serverAddress, msg, headers);
        yield return www;
        if (www.error != null)
        {

            // On a transport error the handler gets a null packet and false.
            handler(null, false);
            Debug.LogError("Net Exception " + www.error);
        }
        else
        {
            if (handler == null)
                yield break;

            byte[] bytes = www.bytes;
            int id;
            object pbData;
            List<NetPacket> externals;         
            // Extra packets are decoded here but not passed on; only the main reply reaches the
            // handler.
            bool opSucc = PacketHelper.Bytes2ObjHttp(bytes,out id,out pbData,out externals);
            if (opSucc)
            {
                NetPacket pbwh = new NetPacket(id,pbData);
                handler(pbwh, true);
            }
            else
            {
                Debug.LogError("message translate error !");
                handler(null, false);
            }
        }
    }

    public void StopAll()
    {

        // Stopping the coroutines abandons in-flight requests, and their handlers never run.
        StopAllCoroutines();
    }
}
