// Stand-in of the Unity engine: WWW and UnityWebRequest over System.Net.Http; device calls (Android, Social) that do nothing.
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
    internal static class Http
    {
        static readonly HttpClient client = new HttpClient();
        internal static Task<HttpResponseMessage> Send(string url, string method, byte[] body, Dictionary<string, string> headers)
        {
            HttpRequestMessage req = new HttpRequestMessage(new HttpMethod(method), url);
            if (body != null) req.Content = new ByteArrayContent(body);
            if (headers != null)
                foreach (var kv in headers)
                    if (!req.Headers.TryAddWithoutValidation(kv.Key, kv.Value) && req.Content != null) req.Content.Headers.TryAddWithoutValidation(kv.Key, kv.Value);
            return client.SendAsync(req);
        }
    }


    public class WWW : CustomYieldInstruction, IDisposable
    {
        readonly Task task;
        byte[] result = new byte[0];
        string err;
        public WWW(string url) : this(url, null, null, "GET") { }
        public WWW(string url, byte[] postData) : this(url, postData, null, "POST") { }
        public WWW(string url, byte[] postData, Dictionary<string, string> headers) : this(url, postData, headers, "POST") { }
        WWW(string url, byte[] body, Dictionary<string, string> headers, string method)
        {
            this.url = url;
            task = Run(url, method, body, headers);
        }
        async Task Run(string url, string method, byte[] body, Dictionary<string, string> headers)
        {
            try
            {
                HttpResponseMessage r = await Http.Send(url, method, body, headers).ConfigureAwait(false);
                result = await r.Content.ReadAsByteArrayAsync().ConfigureAwait(false);
                if (!r.IsSuccessStatusCode) err = (int)r.StatusCode + " " + r.ReasonPhrase;
            }
            catch (Exception e) { err = e.Message; }
        }
        public string url { get; private set; }
        public bool isDone { get { return task.IsCompleted; } }
        /// <summary>
        /// Progress is only 0 or 1 in this stub, while Unity reports the download's progress as it
        /// goes.
        /// </summary>
        public float progress { get { return isDone ? 1 : 0; } }
        public string error { get { return isDone ? err : null; } }
        public byte[] bytes { get { return isDone ? result : new byte[0]; } }
        public string text { get { return Encoding.UTF8.GetString(bytes); } }
        /// <summary>
        /// Gives a new empty texture whatever was downloaded; Unity builds the texture from the
        /// downloaded image.
        /// </summary>
        public Texture2D texture { get { return new Texture2D(); } }
        public override bool keepWaiting { get { return !isDone; } }
        public void Dispose() { }
        public static string EscapeURL(string s) { return Uri.EscapeDataString(s); }
        public static string UnEscapeURL(string s) { return Uri.UnescapeDataString(s); }
    }

    // Android device calls: there is no device, so each call does nothing and answers the default.
    public class AndroidJavaObject : IDisposable
    {
        readonly string className;
        public AndroidJavaObject(string className, params object[] args) { this.className = className; }
        // No Android device: a call on the activity is only written to the log.
        public void Call(string methodName, params object[] args) { Debug.Log("Android stand-in: " + className + "." + methodName + "(" + string.Join(", ", args) + ")"); }
        public T Call<T>(string methodName, params object[] args) { return default(T); }
        public void CallStatic(string methodName, params object[] args) { }
        public T CallStatic<T>(string methodName, params object[] args) { return default(T); }
        public T Get<T>(string fieldName) { return default(T); }
        public void Set<T>(string fieldName, T val) { }
        public T GetStatic<T>(string fieldName) { return typeof(T) == typeof(AndroidJavaObject) ? (T)(object)new AndroidJavaObject(className + "." + fieldName) : default(T); }
        public void SetStatic<T>(string fieldName, T val) { }
        public void Dispose() { }
    }
    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className) { }
    }

    // App-store social login: no store here, so the player is never signed in.
    public static class Social
    {
        static readonly SocialPlatforms.ILocalUser user = new LocalUser();
        public static SocialPlatforms.ILocalUser localUser { get { return user; } }
        sealed class LocalUser : SocialPlatforms.ILocalUser
        {
            public string id { get { return ""; } }
            public string userName { get { return ""; } }
            public bool authenticated { get { return false; } }
            public void Authenticate(Action<bool> callback) { callback?.Invoke(false); }
        }
    }
}

namespace UnityEngine.SocialPlatforms
{
    public interface ILocalUser
    {
        string id { get; }
        string userName { get; }
        bool authenticated { get; }
        void Authenticate(Action<bool> callback);
    }
}

namespace UnityEngine.Networking
{
    public class DownloadHandler
    {
        internal byte[] bytes0 = new byte[0];
        public byte[] data { get { return bytes0; } }
        public string text { get { return Encoding.UTF8.GetString(bytes0); } }
        public bool isDone { get; internal set; }
    }
    public class DownloadHandlerBuffer : DownloadHandler { }
    public class UploadHandler { internal byte[] body; public byte[] data { get { return body; } } }
    public class UploadHandlerRaw : UploadHandler { public UploadHandlerRaw(byte[] data) { body = data; } public string contentType { get; set; } }
    public class UnityWebRequestAsyncOperation : AsyncOperation { public UnityWebRequest webRequest { get; internal set; } }

    public class UnityWebRequest : IDisposable
    {
        public const string kHttpVerbGET = "GET", kHttpVerbPOST = "POST";
        readonly Dictionary<string, string> headers = new Dictionary<string, string>();
        Task task;
        public UnityWebRequest() { }
        public UnityWebRequest(string url, string method) { this.url = url; this.method = method; }
        public string url { get; set; }
        public string method { get; set; } = "GET";
        /// <summary>
        /// The timeout is stored but never passed to the request, unlike Unity, which aborts a
        /// request that exceeds it.
        /// </summary>
        public int timeout { get; set; }
        public DownloadHandler downloadHandler { get; set; } = new DownloadHandlerBuffer();
        public UploadHandler uploadHandler { get; set; }
        public long responseCode { get; private set; }
        public string error { get; private set; }
        public bool isNetworkError { get; private set; }
        public bool isHttpError { get { return responseCode >= 400; } }
        public bool isDone { get { return task != null && task.IsCompleted; } }
        public float downloadProgress { get { return isDone ? 1 : 0; } }
        public static UnityWebRequest Get(string uri) { return new UnityWebRequest(uri, "GET"); }
        public void SetRequestHeader(string name, string value) { headers[name] = value; }
        public UnityWebRequestAsyncOperation SendWebRequest()
        {
            UnityWebRequestAsyncOperation op = new UnityWebRequestAsyncOperation { webRequest = this };
            task = Run(op);
            return op;
        }
        async Task Run(UnityWebRequestAsyncOperation op)
        {
            try
            {
                HttpResponseMessage r = await Http.Send(url, method, uploadHandler?.body, headers).ConfigureAwait(false);
                responseCode = (long)r.StatusCode;
                downloadHandler.bytes0 = await r.Content.ReadAsByteArrayAsync().ConfigureAwait(false);
                if (!r.IsSuccessStatusCode) error = "HTTP/1.1 " + responseCode + " " + r.ReasonPhrase;
            }
            catch (Exception e) { error = e.Message; isNetworkError = true; }
            downloadHandler.isDone = true;
            // Marks the operation done without raising its completed event, which Unity raises
            // when a request finishes.
            op.done = true; op.progressField = 1;
        }
        /// <summary>
        /// Does nothing here; Unity's Abort stops the request.
        /// </summary>
        public void Abort() { }
        public void Dispose() { }
    }
}
