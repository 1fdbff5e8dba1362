/*
 * One WebClient per instance posts a byte body asynchronously; the completion event reports to
 * HTTPManager either success with the reply bytes or failure with null.
 */
using System;
using System.Net;

/// <summary>Posts packet bytes to the HTTP server and hands the reply bytes to HTTPManager.SessionCompleted.</summary>
public class HttpUtil
{
    private string url;
    private WebClient webClient = new WebClient();

    public HttpUtil(string url, HTTPManager httpManager)
    {
        this.url = url;
        // Subscribed once here, so every upload from this instance reports to the same manager.
        webClient.UploadDataCompleted += (sender, args) =>
            httpManager.SessionCompleted(args.Error == null, args.Error == null ? args.Result : null);
    }

    public bool Send(byte[] data)
    {
        // Only one request can be in flight per instance; a busy client makes Send return false.
        if (webClient.IsBusy)
            return false;
        webClient.Headers[HttpRequestHeader.ContentType] = "application/proto-stuff";
        webClient.Headers[HttpRequestHeader.Accept] = "application/proto-stuff";
        try
        {
            webClient.UploadDataAsync(JsonHttpUtil.GetUri(url), data);
        }
        catch (Exception e)
        {
            GLog.Error("HttpUtil.Send: " + e);
            return false;
        }
        return true;
    }
}
