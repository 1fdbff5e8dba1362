/*
 * Posts UTF-8 JSON through a JsonWebClient and reports each finished upload to
 * JsonHttpManager.SessionCompleted from the client's UploadDataCompleted event. Send starts the
 * async upload and sets the sending and needReceive flags. UpdataCompleted clears sending and
 * reports either the decoded reply text or a failure. GetUri rewrites a dotted IPv4 host as a
 * bracketed IPv6 literal when YCPlugin reports that IPv4 is not supported.
 */
using System;
using System.Net;
using System.Text;
using UnityEngine;


public class JsonHttpUtil
{
    ////////////////////////////////////////////////
	private JsonHttpManager httpManager;
	private WebClient webClient = new JsonWebClient();
    ///////////////////////////////////////////////
	private bool sending;
	/// <summary>
	/// Lets only one success report through per Send; the first non-empty reply clears it.
	/// </summary>
	private bool needReceive = false;

	public JsonHttpUtil(JsonHttpManager httpManager)
	{
		webClient.UploadDataCompleted += new UploadDataCompletedEventHandler(UpdataCompleted);
		this.httpManager = httpManager;
	}

	public bool Send(string url, string jsonString)
	{
		// A busy client refuses without changing either flag.
		if (webClient.IsBusy)
		{
			return false;
		}
		
		string serverUrl = url;
		try
		{
			Uri uri = GetUri(serverUrl);
			byte[] data = System.Text.Encoding.UTF8.GetBytes(jsonString);
			webClient.UploadDataAsync(uri, data);
		  // The flags are set only after UploadDataAsync returns without throwing.
		  sending = true;
			needReceive = true;
			return true;
		}
		catch (Exception e)
		{
			GLog.Error("Send: " + e);
		  sending = false;
			return false;
		}
	}

    public bool IsSending()
    {
    	return sending;
    }

    public static Uri GetUri(string oriServerUrl)
    {
        Uri uri = new Uri(oriServerUrl);
        // This dot count only pre-filters; the HostNameType test below admits only true IPv4
        // hosts, so a name like "a.b.c.com" is not rewritten.
        if (IsIpAddress(oriServerUrl))
        {
            Debug.Log("Ipv4 is supported " + YCPlugin.IsSupportIpv4(uri.Host));
            //开启Ipv6 网络下
            if (!YCPlugin.IsSupportIpv4(uri.Host) && uri.HostNameType == UriHostNameType.IPv4)
            {
                var array = uri.Host.Split('.');

                int[] intArrays = new int[4];
                for (int i = 0; i < 4; i++)
                {
                    // The host is rebuilt from the parsed integers, so it always has exactly four
                    // numeric parts.
                    intArrays[i] = int.Parse(array[i]);
                }

                string ipv4 = string.Empty;
                for (int i = 0; i < 4; i++)
                {
                    ipv4 += intArrays[i].ToString();
                    if (i != 3)
                    {
                        ipv4 += ".";
                    }
                }
                var fullOriServer = string.Format("{0}://[{1}]:{2}{3}", uri.Scheme, YCPlugin.GetIpv6(ipv4), uri.Port, uri.PathAndQuery);
                Debug.Log("http Server ip convert to ipv6 : " + fullOriServer);
                uri = new Uri(fullOriServer);
            }
        }

        return uri;
    }

	public void SetHeader(HttpRequestHeader header, string value)
	{
		// A null or empty value removes the header instead of sending it blank.
		if (string.IsNullOrEmpty(value))
		{
			this.webClient.Headers.Remove(header);
		}
		else
		{
			this.webClient.Headers.Set(header, value);
		}
	}

    private static bool IsIpAddress(string address)
    {
        char[] traitList = address.ToCharArray();
        int count = 0;
        foreach (var trait in traitList)
        {
            if (trait == '.')
            {
                count++;
            }
        }
        return count >= 3;
    }

	public void UpdataCompleted(System.Object sender, UploadDataCompletedEventArgs args)
	{
      // Cleared before reporting, so the manager's next Tick sees the transport as idle.
      sending = false;
	  if (args.Error == null)
	  {
		// An empty body counts as a failure; a non-empty body that arrives while needReceive is
		// false is dropped without a report.
		if (args.Result != null && args.Result.Length > 0)
		{
			if (needReceive)
			{
				needReceive = false;
				string jsonString = System.Text.Encoding.UTF8.GetString(args.Result);              
				httpManager.SessionCompleted(true, jsonString);
			}
		}
		else
		{
			httpManager.SessionCompleted(false, null);
			Debug.LogError("UpdataCompleted error: return empty");
		}
	  }
	  else
	  {
          httpManager.SessionCompleted(false, null);
          Debug.LogError("UpdataCompleted error: " + args.Error);
	  }
	}
}
