// Stand-in of the Unity engine: Time, Debug, Screen, Application, SystemInfo and small engine types.
using System;
using System.Diagnostics;
using System.IO;
using UnityEngine.StandIn;

namespace UnityEngine
{
    public static class Time
    {
        public static float time { get; private set; }
        public static float deltaTime { get; private set; }
        public static float unscaledTime { get; private set; }
        public static float unscaledDeltaTime { get; private set; }
        public static float realtimeSinceStartup { get { return unscaledTime; } }
        public static float timeSinceLevelLoad { get { return time - levelLoadTime; } }
        public static float fixedTime { get; private set; }
        public static float fixedDeltaTime { get; set; } = 0.02f;
        public static float maximumDeltaTime { get; set; } = 0.3333333f;
        public static float smoothDeltaTime { get { return deltaTime; } }
        public static float timeScale { get; set; } = 1f;
        public static int frameCount { get; private set; }
        public static bool inFixedTimeStep { get; private set; }
        static float levelLoadTime, savedDelta;

        internal static void Advance(float seconds)
        {
            frameCount++;
            unscaledDeltaTime = seconds;
            unscaledTime += seconds;
            deltaTime = Math.Min(seconds, maximumDeltaTime) * timeScale;
            time += deltaTime;
        }
        internal static void BeginFixed() { inFixedTimeStep = true; savedDelta = deltaTime; deltaTime = fixedDeltaTime * timeScale; fixedTime += fixedDeltaTime; }
        internal static void EndFixed() { inFixedTimeStep = false; deltaTime = savedDelta; }
        internal static void LevelLoaded() { levelLoadTime = time; }
        internal static void Reset()
        {
            time = deltaTime = unscaledTime = unscaledDeltaTime = fixedTime = levelLoadTime = 0;
            fixedDeltaTime = 0.02f; maximumDeltaTime = 0.3333333f; timeScale = 1f; frameCount = 0;
        }
    }

    public enum LogType { Error = 0, Assert = 1, Warning = 2, Log = 3, Exception = 4 }

    public static class Debug
    {
        /// <summary>
        /// Always true here, whatever the build, unlike Unity.
        /// </summary>
        public static bool isDebugBuild { get { return true; } }
        public static bool developerConsoleVisible { get; set; }
        static void Write(LogType type, object message, string stack = "")
        {
            string text = message == null ? "Null" : message.ToString();
            string prefix = type == LogType.Log ? "" : type == LogType.Warning ? "Warning: " : "Error: ";
            Console.WriteLine(prefix + text);
            Application.RaiseLog(text, stack, type);
        }
        public static void Log(object message) { Write(LogType.Log, message); }
        public static void Log(object message, Object context) { Write(LogType.Log, message); }
        public static void LogFormat(string format, params object[] args) { Write(LogType.Log, string.Format(format, args)); }
        public static void LogWarning(object message) { Write(LogType.Warning, message); }
        public static void LogWarning(object message, Object context) { Write(LogType.Warning, message); }
        public static void LogWarningFormat(string format, params object[] args) { Write(LogType.Warning, string.Format(format, args)); }
        public static void LogError(object message) { Write(LogType.Error, message); }
        public static void LogError(object message, Object context) { Write(LogType.Error, message); }
        public static void LogErrorFormat(string format, params object[] args) { Write(LogType.Error, string.Format(format, args)); }
        public static void LogException(Exception exception) { Write(LogType.Exception, exception.GetType().Name + ": " + exception.Message + "\n" + exception.StackTrace, exception.StackTrace); }
        public static void LogException(Exception exception, Object context) { LogException(exception); }
        public static void Assert(bool condition) { if (!condition) Write(LogType.Assert, "Assertion failed"); }
        public static void Assert(bool condition, object message) { if (!condition) Write(LogType.Assert, message); }
        public static void DrawLine(Vector3 start, Vector3 end) { }
        public static void DrawLine(Vector3 start, Vector3 end, Color color) { }
        public static void DrawLine(Vector3 start, Vector3 end, Color color, float duration) { }
        public static void DrawRay(Vector3 start, Vector3 dir) { }
        public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }
        public static void DrawRay(Vector3 start, Vector3 dir, Color color, float duration) { }
        /// <summary>
        /// Does nothing, while Unity pauses the editor.
        /// </summary>
        public static void Break() { }
    }

    public enum ScreenOrientation { Unknown = 0, Portrait = 1, PortraitUpsideDown = 2, LandscapeLeft = 3, LandscapeRight = 4, AutoRotation = 5, Landscape = 3 }
    public enum FullScreenMode { ExclusiveFullScreen, FullScreenWindow, MaximizedWindow, Windowed }

    public struct Resolution
    {
        public int width, height, refreshRate;
    }

    public static class Screen
    {
        public static int width { get; set; } = 1080;
        public static int height { get; set; } = 1920;
        public static float dpi { get; set; } = 320;
        public static ScreenOrientation orientation { get; set; } = ScreenOrientation.Portrait;
        public static int sleepTimeout { get; set; }
        public static bool fullScreen { get; set; } = true;
        public static bool autorotateToPortrait { get; set; }
        public static bool autorotateToPortraitUpsideDown { get; set; }
        public static bool autorotateToLandscapeLeft { get; set; }
        public static bool autorotateToLandscapeRight { get; set; }
        /// <summary>
        /// The whole screen, while Unity leaves out notches and rounded corners.
        /// </summary>
        public static Rect safeArea { get { return new Rect(0, 0, width, height); } }
        public static Resolution currentResolution { get { return new Resolution { width = width, height = height, refreshRate = 60 }; } }
        public static void SetResolution(int w, int h, bool full) { width = w; height = h; fullScreen = full; }
    }

    public static class SleepTimeout { public const int NeverSleep = -1; public const int SystemSetting = -2; }

    public enum RuntimePlatform { OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, WindowsEditor = 7, IPhonePlayer = 8, Android = 11, LinuxPlayer = 13, LinuxEditor = 16, WebGLPlayer = 17 }
    public enum NetworkReachability { NotReachable = 0, ReachableViaCarrierDataNetwork = 1, ReachableViaLocalAreaNetwork = 2 }
    public enum SystemLanguage { Chinese = 6, English = 10, ChineseSimplified = 40, ChineseTraditional = 41, Unknown = 42 }
    public enum ThreadPriority { Low = 0, BelowNormal = 1, Normal = 2, High = 4 }

    public static class Application
    {
        public delegate void LogCallback(string condition, string stackTrace, LogType type);
        public static event LogCallback logMessageReceived;
        public static event LogCallback logMessageReceivedThreaded;
        public static event Action quitting;
        public static event Action<bool> focusChanged;
        static bool raising;
        internal static void RaiseLog(string text, string stack, LogType type)
        {
            if (raising) return;
            raising = true;
            try { logMessageReceived?.Invoke(text, stack, type); logMessageReceivedThreaded?.Invoke(text, stack, type); }
            finally { raising = false; }
        }

        public static bool isPlaying { get { return true; } }
        public static bool isEditor { get { return false; } }
        public static bool isMobilePlatform { get { return platform == RuntimePlatform.Android || platform == RuntimePlatform.IPhonePlayer; } }
        public static bool isFocused { get; internal set; } = true;
        public static RuntimePlatform platform { get; set; } = RuntimePlatform.Android;
        public static SystemLanguage systemLanguage { get; set; } = SystemLanguage.ChineseSimplified;
        public static NetworkReachability internetReachability { get; set; } = NetworkReachability.ReachableViaLocalAreaNetwork;
        public static int targetFrameRate { get; set; } = -1;
        public static bool runInBackground { get; set; }
        public static string version { get; set; } = "1.0";
        public static string unityVersion { get { return "2018.4.0f1"; } }
        public static string identifier { get; set; } = "com.standin.game";
        public static string bundleIdentifier { get { return identifier; } }
        public static string productName { get; set; } = "Game";
        public static string companyName { get; set; } = "";
        public static ThreadPriority backgroundLoadingPriority { get; set; } = ThreadPriority.Normal;
        /// <summary>
        /// Every path is a folder under Player.RunFolder, created on each read, not the platform
        /// location Unity gives.
        /// </summary>
        static string Folder(string name) { string p = Path.Combine(Player.RunFolder, name); Directory.CreateDirectory(p); return p; }
        public static string persistentDataPath { get { return Folder("persistentDataPath"); } }
        public static string temporaryCachePath { get { return Folder("temporaryCachePath"); } }
        public static string streamingAssetsPath { get { return Folder("StreamingAssets"); } }
        public static string dataPath { get { return Folder("Data"); } }

        public static void Quit()
        {
            StackFrame f = new StackTrace().GetFrame(1);
            var m = f?.GetMethod();
            Player.QuitReason = "Application.Quit() called from " + (m == null ? "?" : m.DeclaringType?.Name + "." + m.Name);
            // Only records the request and raises quitting at once. Nothing here ends the run,
            // while Unity quits the player and raises quitting as it does so.
            Player.QuitRequested = true;
            Debug.Log(Player.QuitReason);
            quitting?.Invoke();
        }
        /// <summary>
        /// The exit code is ignored.
        /// </summary>
        public static void Quit(int exitCode) { Quit(); }
        public static void OpenURL(string url) { }
        /// <summary>
        /// Always true, whatever the level name, while Unity gives false for a level it cannot
        /// load.
        /// </summary>
        public static bool CanStreamedLevelBeLoaded(string levelName) { return true; }
    }



    public class UnityException : Exception
    {
        public UnityException() { }
        public UnityException(string message) : base(message) { }
    }
    public class MissingReferenceException : Exception { public MissingReferenceException(string m) : base(m) { } }
    public class MissingComponentException : Exception { public MissingComponentException(string m) : base(m) { } }

}
