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

        /// <summary>Finds an active object by path from a root, or by a name anywhere under the roots.</summary>
        public static GameObject Find(string path)
        {
            GameObject go = GameObject.Find(path);
            if (go != null) return go;
            string last = path.Split('/').Last();
            foreach (GameObject root in StandIn.Roots)
                foreach (Transform t in root.GetComponentsInChildren<Transform>(false))
                    if (t.name == last && FullPath(t).EndsWith(path)) return t.gameObject;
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
            if (w.Length == 0) return "";
            GameObject go = w.Length > 1 && w[0] != "wait" && w[0] != "show" ? Find(w[1]) : null;
            if (w.Length > 1 && go == null && w[0] != "wait" && w[0] != "show") return "no active object " + w[1];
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
                case "show":
                    return Show(w.Length > 1 ? Find(w[1]) : null);
                default:
                    return "unknown command " + w[0];
            }
        }

        /// <summary>A finger on a scene object (its prefab's collider), pressed and lifted at its screen point; the
        /// FingerGestures recognizers read it from Input.</summary>
        void Tap(GameObject go)
        {
            Collider2D[] colliders = go.GetComponents<Collider2D>();
            Collider2D collider = colliders.Length > 0 ? colliders[0] : go.AddComponent<BoxCollider2D>();
            Input.mousePosition = Camera.main.WorldToScreenPoint(collider.bounds.center);
            Input.SetMouseButton(0, true);
            Wait(FrameTime);
            Input.SetMouseButton(0, false);
            Wait(FrameTime * 2);
        }

        /// <summary>The active UI objects with their texts, buttons marked, and the latest toast.</summary>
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
            Text text = t.GetComponents<Text>().FirstOrDefault();
            string mark = t.GetComponents<Button>().Length > 0 ? " [button]" : t.GetComponents<Toggle>().Length > 0 ? " [toggle]" : "";
            string value = text != null && !string.IsNullOrEmpty(text.text) ? " \"" + text.text + "\"" : "";
            if (depth < 2 || mark != "" || value != "")
                sb.Append(' ', depth * 2).Append(t.name).Append(mark).Append(value).AppendLine();
            foreach (Transform c in t)
                Print(c, depth + 1, sb);
        }
    }
}
