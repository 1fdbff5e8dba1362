using System;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;


public class JsonWebClient : WebClient
{
    public JsonWebClient()
    {
    }

    /// <summary>
    /// For https this installs a certificate callback on ServicePointManager, which applies
    /// process-wide, and forces HTTP/1.1. Plain http requests are created afresh here, with the
    /// base request's headers and credentials.
    /// </summary>
    protected override WebRequest GetWebRequest(Uri address)
    {
        HttpWebRequest webRequest = (HttpWebRequest)base.GetWebRequest(address);
        string url = address.AbsoluteUri;
        if (url.StartsWith("https", StringComparison.OrdinalIgnoreCase))
        {
            ServicePointManager.ServerCertificateValidationCallback = new RemoteCertificateValidationCallback(CheckValidationResult);
            webRequest.ProtocolVersion = HttpVersion.Version11;
        }
        else
        {
            HttpWebRequest baseRequest = webRequest;
            webRequest = WebRequest.Create(url) as HttpWebRequest;
            webRequest.Headers = baseRequest.Headers;
            webRequest.Credentials = baseRequest.Credentials;
        }
        // Always POST, with 5-second timeouts and no proxy.
        webRequest.Method = "POST";
        webRequest.Timeout = 5000;
        webRequest.ReadWriteTimeout = 5000;
        webRequest.Proxy = null;
        return webRequest;
    }

    private static bool CheckValidationResult(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors errors)
    {
        return errors == SslPolicyErrors.None;
    }
}
