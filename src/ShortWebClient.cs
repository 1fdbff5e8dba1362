/*
 * A WebClient whose requests use 15-second timeouts, no proxy, and "application/proto-stuff" as
 * both the content type and the accepted type.
 */
using ProtoBuf;
using ProtoBuf.Message;

using System;
using System.Net;
using System.Threading;
using UnityEngine;



public class ShortWebClient : WebClient
{
    public ShortWebClient() : base()
    {
        return;
    }

    protected override WebRequest GetWebRequest(Uri address)
    {
        HttpWebRequest webRequest = (HttpWebRequest)base.GetWebRequest(address);
        webRequest.Timeout = 15000;
        webRequest.ReadWriteTimeout = 15000;
        webRequest.Proxy = null;
        webRequest.ContentType = "application/proto-stuff";
        webRequest.Accept = "application/proto-stuff";
        return webRequest;
    }
}
