// The start (example host): starts the game on the engine stand-in, runs its frames and plays the
// player's hand and eyes through typed commands.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.UI;
using StandIn = UnityEngine.StandIn.Player;

namespace Host
{
    public class Game
    {
        public const float FrameTime = 1f / 30f;

        /// <summary>Starts a fresh game whose server is at 127.0.0.1:port.</summary>
        public Game(int port, int screenWidth = 1280, int screenHeight = 720)
        {
            StandIn.Reset();
            Screen.SetResolution(screenWidth, screenHeight, false);
            StandIn.SceneBuilder = Scenes.Build;
            StandIn.PrefabCreated = Scenes.Prefab;
            MyData.ip = "127.0.0.1";
            MyData.port = port;
            SceneManager_LoadFirst();
        }

        static void SceneManager_LoadFirst()
        {
            UnityEngine.SceneManagement.SceneManager.LoadScene(Scenes.First);
        }

        public bool Quit { get { return StandIn.QuitRequested; } }

        /// <summary>Runs game time in frames; the server's replies come in between frames.</summary>
        public void Wait(float seconds)
        {
            for (float t = 0; t < seconds && !StandIn.QuitRequested; t += FrameTime)
            {
                StandIn.Step(FrameTime);
                System.Threading.Thread.Sleep(1);
            }
        }

        /// <summary>Finds an active object by path from a root, or by a name anywhere under the roots; "PATH#N" is the
        /// N-th (from 0) of the objects that PATH names, for rows of a list that share their names.</summary>
        public static GameObject Find(string path)
        {
            int n = 0, mark = path.LastIndexOf('#');
            if (mark > 0 && int.TryParse(path.Substring(mark + 1), out n)) path = path.Substring(0, mark);
            GameObject go = n == 0 ? GameObject.Find(path) : null;
            if (go != null) return go;
            string last = path.Split('/').Last();
            foreach (GameObject root in StandIn.Roots)
                foreach (Transform t in root.GetComponentsInChildren<Transform>(false))
                    if (t.name == last && ("/" + FullPath(t)).EndsWith("/" + path) && n-- == 0) return t.gameObject;
            return null;
        }

        public static string FullPath(Transform t)
        {
            return t.parent == null ? t.name : FullPath(t.parent) + "/" + t.name;
        }

        /// <summary>Runs one typed command and returns what it prints.</summary>
        public string Run(string line)
        {
            string[] w = line.Trim().Split(new[] { ' ' }, 3, StringSplitOptions.RemoveEmptyEntries);
            if (w.Length == 0 || w[0].StartsWith("#")) return ""; // a blank line or a comment
            bool onObject = w.Length > 1 && w[0] != "wait" && w[0] != "pause" && (w[0] != "drag" || w.Length > 2 && w[2].Contains(' '));
            GameObject go = onObject ? Find(w[1]) : null;
            if (onObject && go == null) return "no active object " + w[1] + "\n";
            switch (w[0])
            {
                case "wait":
                    Wait(w.Length > 1 ? float.Parse(w[1], System.Globalization.CultureInfo.InvariantCulture) : 1f);
                    return "";
                case "click":
                    StandIn.Click(go);
                    Wait(FrameTime);
                    return "";
                case "tap":
                    Tap(go);
                    return "";
                case "swipe":
                    Swipe(go);
                    return "";
                case "type":
                    InputField input = go.GetComponent<InputField>();
                    input.text = w.Length > 2 ? w[2] : "";
                    input.onEndEdit.Invoke(input.text);
                    return "";
                case "toggle":
                    Toggle toggle = go.GetComponent<Toggle>();
                    toggle.isOn = !toggle.isOn;
                    return "";
                case "choose":
                    Dropdown dropdown = go.GetComponent<Dropdown>();
                    dropdown.value = int.Parse(w.Length > 2 ? w[2] : "0");
                    return "";
                case "pause":
                    Pause(int.Parse(w[1]));
                    return "";
                case "drag":
                    string[] d = go != null ? w[2].Split(' ', StringSplitOptions.RemoveEmptyEntries) : new[] { w[1], w[2] };
                    Drag(float.Parse(d[0], System.Globalization.CultureInfo.InvariantCulture), float.Parse(d[1], System.Globalization.CultureInfo.InvariantCulture), go);
                    return "";
                case "show":
                    return Show(go);
                default:
                    return "unknown command " + w[0] + "\n";
            }
        }

        /// <summary>A finger on a scene object (its prefab's collider), pressed and lifted at its screen point; the
        /// FingerGestures recognizers read it from Input.</summary>
        void Tap(GameObject go)
        {
            Collider2D collider = ColliderOf(go);
            Collider2D[] under = StepAside(collider);
            Input.mousePosition = Camera.main.WorldToScreenPoint(collider.bounds.center);
            Input.SetMouseButton(0, true);
            Wait(FrameTime);
            Input.SetMouseButton(0, false);
            Wait(FrameTime);
            foreach (Collider2D c in under) c.enabled = true;
            Wait(FrameTime);
        }

        /// <summary>Placeholder art stacks objects at one point: the finger is on this one, so the others under it step
        /// aside until the caller brings them back.</summary>
        static Collider2D[] StepAside(Collider2D collider)
        {
            Collider2D[] under = Physics2D.OverlapPointAll(collider.bounds.center).Where(c => c != collider && c.enabled).ToArray();
            foreach (Collider2D c in under) c.enabled = false;
            return under;
        }

        /// <summary>The collider the finger touches: the object's prefab collider, or a box where it has none.</summary>
        static Collider2D ColliderOf(GameObject go)
        {
            Collider2D[] colliders = go.GetComponents<Collider2D>();
            return colliders.Length > 0 ? colliders[0] : go.AddComponent<BoxCollider2D>();
        }

        /// <summary>A finger put on a scene object and lifted, read from Input.touches (as swipe gestures read it).</summary>
        void Swipe(GameObject go)
        {
            Collider2D collider = ColliderOf(go);
            Vector2 p = Camera.main.WorldToScreenPoint(collider.bounds.center);
            Collider2D[] under = StepAside(collider);
            Input.touches = new[] { new Touch { fingerId = 0, position = p, phase = TouchPhase.Began } };
            Wait(FrameTime);
            foreach (Collider2D c in under) c.enabled = true;
            Input.touches = new[] { new Touch { fingerId = 0, position = p, phase = TouchPhase.Ended } };
            Wait(FrameTime);
            Input.touches = null;
            Wait(FrameTime * 2);
        }

        /// <summary>A finger dragged across the screen by dx, dy pixels in steps (the shop's camera pans the other way), or
        /// from a scene object, put on it as a tap's finger is.</summary>
        public void Drag(float dx, float dy, GameObject from = null, int steps = 10)
        {
            Collider2D collider = from != null ? ColliderOf(from) : null;
            Vector2 p = collider != null ? (Vector2)Camera.main.WorldToScreenPoint(collider.bounds.center) : new Vector2(Screen.width * 0.7f, Screen.height * 0.5f);
            Vector2 step = new Vector2(dx / steps, dy / steps);
            Collider2D[] under = collider != null ? StepAside(collider) : new Collider2D[0];
            Input.touches = new[] { new Touch { fingerId = 0, position = p, phase = TouchPhase.Began } };
            Wait(FrameTime);
            foreach (Collider2D c in under) c.enabled = true;
            for (int i = 0; i < steps; i++)
            {
                p += step;
                Input.touches = new[] { new Touch { fingerId = 0, position = p, deltaPosition = step, phase = TouchPhase.Moved } };
                Wait(FrameTime);
            }
            Input.touches = new[] { new Touch { fingerId = 0, position = p, phase = TouchPhase.Ended } };
            Wait(FrameTime);
            Input.touches = null;
            Wait(0.5f);
        }

        /// <summary>The server runs in another process (GAME_SERVER): its clock moves in real time only.</summary>
        public bool OutsideServer;

        /// <summary>The app goes to the background, seconds pass on the server's clock (the in-process server's jumps
        /// ahead; an outside server's pass in real time), and it comes back.</summary>
        public void Pause(int seconds)
        {
            StandIn.SendApplicationPause(true);
            Wait(0.5f);
            if (OutsideServer) System.Threading.Thread.Sleep(seconds * 1000);
            else GameServer.Server.ClockAhead += MyData.GAMETIME + seconds - (DateTimeOffset.UtcNow.ToUnixTimeSeconds() + GameServer.Server.ClockAhead);
            StandIn.SendApplicationPause(false);
            Wait(1);
        }

        /// <summary>The active objects with their texts (UI and scene texts), buttons marked, and the latest toast.</summary>
        public static string Show(GameObject from)
        {
            StringBuilder sb = new StringBuilder();
            IEnumerable<GameObject> roots = from != null ? new[] { from } : StandIn.Roots.Where(r => r.activeInHierarchy);
            foreach (GameObject root in roots)
                Print(root.transform, 0, sb);
            if (WaitOpenHint.LastText != null) sb.AppendLine("toast: " + WaitOpenHint.LastText);
            return sb.ToString();
        }

        static void Print(Transform t, int depth, StringBuilder sb)
        {
            if (!t.gameObject.activeInHierarchy) return;
            string text = t.GetComponents<Text>().FirstOrDefault()?.text ?? t.GetComponents<TextMesh>().FirstOrDefault()?.text;
            string mark = t.GetComponents<Button>().Length > 0 ? " [button]" : t.GetComponents<Toggle>().Length > 0 ? " [toggle]" : "";
            string value = !string.IsNullOrEmpty(text) ? " \"" + text + "\"" : "";
            if (depth < 2 || mark != "" || value != "")
                sb.Append(' ', depth * 2).Append(t.name).Append(mark).Append(value).AppendLine();
            foreach (Transform c in t)
                Print(c, depth + 1, sb);
        }
    }
}
