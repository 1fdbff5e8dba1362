// Stand-in of the Unity engine: Input, set by the host through the public setters (Set*), read by the game.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum TouchPhase { Began = 0, Moved = 1, Stationary = 2, Ended = 3, Canceled = 4 }
    public enum TouchType { Direct, Indirect, Stylus }

    public struct Touch
    {
        public int fingerId { get; set; }
        public Vector2 position { get; set; }
        public Vector2 rawPosition { get; set; }
        public Vector2 deltaPosition { get; set; }
        public float deltaTime { get; set; }
        public int tapCount { get; set; }
        public TouchPhase phase { get; set; }
        public float pressure { get; set; }
        public TouchType type { get; set; }
    }

    public enum KeyCode
    {
        None = 0, Backspace = 8, Tab = 9, Return = 13, Escape = 27, Space = 32,
        Alpha0 = 48, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
        A = 97, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
        Delete = 127, UpArrow = 273, DownArrow = 274, RightArrow = 275, LeftArrow = 276, Home = 278, End = 279,
        F1 = 282, F2, F3, F4, F5, F6, F7, F8, F9, F10, F11, F12,
        LeftShift = 304, RightShift = 303, LeftControl = 306, RightControl = 305, LeftAlt = 308, RightAlt = 307,
        Mouse0 = 323, Mouse1 = 324, Mouse2 = 325, Menu = 319
    }

    public static class Input
    {
        static Touch[] touchArray = new Touch[0];
        static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        static readonly HashSet<int> held = new HashSet<int>();
        static readonly Dictionary<int, int> downFrame = new Dictionary<int, int>(), upFrame = new Dictionary<int, int>();

        public static Touch[] touches { get { return (Touch[])touchArray.Clone(); } set { touchArray = value ?? new Touch[0]; } }
        public static int touchCount { get { return touchArray.Length; } }
        public static Touch GetTouch(int index) { return touchArray[index]; }
        public static bool touchSupported { get; set; } = true;
        public static bool multiTouchEnabled { get; set; } = true;
        public static bool mousePresent { get; set; } = true;
        public static Vector3 mousePosition { get; set; }
        public static Vector2 mouseScrollDelta { get; set; }
        public static string inputString { get; set; } = "";
        public static Vector3 acceleration { get; set; }

        // host side: a change set between frames takes effect in the next frame
        public static void SetMouseButton(int button, bool down) { SetKey(KeyCode.Mouse0 + button, down); }
        public static void SetKey(KeyCode key, bool down)
        {
            int k = (int)key;
            if (down == held.Contains(k)) return;
            if (down) { held.Add(k); downFrame[k] = Time.frameCount + 1; }
            else { held.Remove(k); upFrame[k] = Time.frameCount + 1; }
        }
        public static void SetAxis(string axisName, float value) { axes[axisName] = value; }

        public static bool GetMouseButton(int button) { return GetKey(KeyCode.Mouse0 + button); }
        public static bool GetMouseButtonDown(int button) { return GetKeyDown(KeyCode.Mouse0 + button); }
        public static bool GetMouseButtonUp(int button) { return GetKeyUp(KeyCode.Mouse0 + button); }
        public static bool GetKey(KeyCode key) { return held.Contains((int)key); }
        public static bool GetKeyDown(KeyCode key) { return downFrame.TryGetValue((int)key, out int f) && f == Time.frameCount; }
        public static bool GetKeyUp(KeyCode key) { return upFrame.TryGetValue((int)key, out int f) && f == Time.frameCount; }
        /// <summary>
        /// An unknown key name gives false here, where Unity throws. Names are KeyCode enum names
        /// parsed ignoring case, not Unity's key names such as "left shift".
        /// </summary>
        public static bool GetKey(string name) { return Enum.TryParse(name, true, out KeyCode k) && GetKey(k); }
        public static bool GetKeyDown(string name) { return Enum.TryParse(name, true, out KeyCode k) && GetKeyDown(k); }
        public static bool GetKeyUp(string name) { return Enum.TryParse(name, true, out KeyCode k) && GetKeyUp(k); }
        public static bool anyKey { get { return held.Count > 0; } }
        public static bool anyKeyDown { get { foreach (var f in downFrame.Values) if (f == Time.frameCount) return true; return false; } }
        /// <summary>
        /// An axis never set gives 0 here, where Unity throws for an axis that is not set up;
        /// GetAxisRaw returns this same set value.
        /// </summary>
        public static float GetAxis(string axisName) { return axes.TryGetValue(axisName, out float v) ? v : 0f; }
        public static float GetAxisRaw(string axisName) { return GetAxis(axisName); }
        public static bool GetButton(string buttonName) { return GetAxis(buttonName) != 0; }
        /// <summary>
        /// Always false for both GetButtonDown and GetButtonUp, where Unity reports the frame a
        /// button was pressed or released.
        /// </summary>
        public static bool GetButtonDown(string buttonName) { return false; }
        public static bool GetButtonUp(string buttonName) { return false; }

        internal static void Reset()
        {
            touchArray = new Touch[0]; axes.Clear(); held.Clear(); downFrame.Clear(); upFrame.Clear();
            mousePosition = Vector3.zero; mouseScrollDelta = Vector2.zero; inputString = "";
        }
    }
}
