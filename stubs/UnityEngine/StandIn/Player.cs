// Stand-in of the Unity engine: the frame loop the host drives, and the object registry and life cycle behind it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace UnityEngine.StandIn
{
    public static class Player
    {
        static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<GameObject> roots = new List<GameObject>();
        static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        static readonly List<MonoBehaviour> pendingStart = new List<MonoBehaviour>();
        static readonly List<MonoBehaviour> pendingAwake = new List<MonoBehaviour>();
        static readonly List<Object> destroyQueue = new List<Object>();
        static readonly List<KeyValuePair<Object, float>> timedDestroys = new List<KeyValuePair<Object, float>>();
        internal static readonly Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();
        internal static readonly Dictionary<string, Object> assets = new Dictionary<string, Object>();
        static bool sceneBuilding;
        static string runFolder;

        public static string ResourcesRoot = Path.Combine(AppContext.BaseDirectory, "Resources");
        public static string RunFolder
        {
            get
            {
                if (runFolder == null) runFolder = Path.Combine(Path.GetTempPath(), "unity-standin-" + Environment.ProcessId);
                Directory.CreateDirectory(runFolder);
                return runFolder;
            }
            set { PlayerPrefs.Forget(); runFolder = value; }
        }
        /// <summary>Builds the named scene's root objects (called by SceneManager.LoadScene*, after the old roots are gone).</summary>
        public static Action<string> SceneBuilder;
        /// <summary>Called once when the placeholder prefab for a Resources path is first made: (path, prefab).</summary>
        public static Action<string, GameObject> PrefabCreated;
        /// <summary>Scene names by build index, for SceneManager.LoadScene(int).</summary>
        public static List<string> SceneNames = new List<string>();
        public static bool QuitRequested { get; internal set; }
        public static string QuitReason { get; internal set; }
        public static IEnumerable<GameObject> Roots { get { return roots.Where(g => !g.destroyed && !g.isPrefab).ToArray(); } }

        // ---------------- frame ----------------
        public static void Step(float seconds)
        {
            FlushDestroys(); // what the host did between frames belongs to the frame before: its Destroy calls end with it
            Time.Advance(seconds);
            SceneManager.Pump();
            RunPendingStarts();
            MonoBehaviour[] snap = Snapshot();
            float maxFixed = 0.3333f, fixedRan = 0;
            while (Time.fixedTime + Time.fixedDeltaTime <= Time.time && fixedRan < maxFixed)
            {
                Time.BeginFixed();
                foreach (MonoBehaviour mb in snap) if (Live(mb)) LifeCycle.Of(mb).FixedUpdate?.Invoke(mb);
                Coroutines.Tick(Coroutines.Phase.Fixed);
                fixedRan += Time.fixedDeltaTime;
                Time.EndFixed();
            }
            foreach (MonoBehaviour mb in snap) if (Live(mb)) LifeCycle.Of(mb).Update?.Invoke(mb);
            Invokes.Tick();
            Coroutines.Tick(Coroutines.Phase.Update);
            Action[] due = nextFrame.ToArray(); nextFrame.Clear();
            foreach (Action a in due) LifeCycle.Guard(a);
            foreach (MonoBehaviour mb in snap) if (Live(mb)) LifeCycle.Of(mb).LateUpdate?.Invoke(mb);
            for (int i = timedDestroys.Count - 1; i >= 0; i--)
                if (timedDestroys[i].Value <= Time.time) { destroyQueue.Add(timedDestroys[i].Key); timedDestroys.RemoveAt(i); }
            FlushDestroys();
            Coroutines.Tick(Coroutines.Phase.EndOfFrame);
            FlushDestroys();
            PlayerPrefs.Flush();
        }

        static int lastVersion = -1, version;
        static MonoBehaviour[] snapshot = new MonoBehaviour[0];
        static MonoBehaviour[] Snapshot()
        {
            if (lastVersion != version)
            {
                behaviours.RemoveAll(b => b.destroyed);
                objects.RemoveAll(g => g.destroyed);
                snapshot = behaviours.Where(b => LifeCycle.Of(b).PerFrame).ToArray();
                lastVersion = version;
            }
            return snapshot;
        }
        static bool Live(MonoBehaviour mb) { return !mb.destroyed && mb.started && mb.enableCalled && mb.enabledField && mb.go.activeInHierarchy; }

        static readonly List<Action> nextFrame = new List<Action>();
        /// <summary>Sends the animation events to the component's object in the next frame's update.</summary>
        internal static void SendEvents(Component c, AnimationEvent[] events)
        {
            foreach (AnimationEvent e in events)
                nextFrame.Add(() => { if (c != null) c.gameObject.SendMessage(e.functionName, SendMessageOptions.DontRequireReceiver); });
        }
        static void RunPendingStarts()
        {
            while (pendingStart.Count > 0)
            {
                MonoBehaviour[] list = pendingStart.ToArray();
                pendingStart.Clear();
                foreach (MonoBehaviour mb in list)
                {
                    mb.startQueued = false;
                    if (mb.destroyed || mb.started) continue;
                    if (!mb.enableCalled || !mb.go.activeInHierarchy) continue; // queued again on its next OnEnable
                    mb.started = true;
                    LifeCycle.CallStart(mb);
                }
            }
        }

        internal static void FlushDestroys()
        {
            while (destroyQueue.Count > 0)
            {
                Object[] list = destroyQueue.ToArray();
                destroyQueue.Clear();
                foreach (Object o in list) DestroyNow(o);
            }
        }

        // ---------------- registry ----------------
        internal static void Register(GameObject g) { objects.Add(g); roots.Add(g); version++; }
        internal static void RegisterBehaviour(MonoBehaviour mb) { behaviours.Add(mb); version++; }
        internal static void RootRemoved(GameObject g) { roots.Remove(g); }
        internal static void RootAdded(GameObject g) { if (!g.destroyed) roots.Add(g); }
        internal static int RootIndex(GameObject g) { return roots.Where(r => !r.isPrefab && !r.destroyed).ToList().IndexOf(g); }
        internal static void MoveRoot(GameObject g, int index) { roots.Remove(g); roots.Insert(Math.Max(0, Math.Min(index, roots.Count)), g); }
        internal static IEnumerable<GameObject> LiveObjects() { return objects.Where(g => !g.destroyed).ToArray(); }

        internal static IEnumerable<Object> FindObjects(Type type)
        {
            foreach (GameObject g in LiveObjects())
            {
                if (!g.activeInHierarchy) continue;
                if (type.IsInstanceOfType(g)) yield return g;
                else foreach (Component c in g.components.ToArray()) if (!c.destroyed && type.IsInstanceOfType(c)) yield return c;
            }
        }

        internal static GameObject FindGameObject(string name)
        {
            if (string.IsNullOrEmpty(name)) return null;
            bool rooted = name[0] == '/';
            string[] parts = name.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
            if (parts.Length == 0) return null;
            foreach (GameObject g in LiveObjects())
            {
                if (g.name != parts[parts.Length - 1] || !g.activeInHierarchy) continue;
                Transform t = g.tr;
                bool ok = true;
                for (int i = parts.Length - 2; i >= 0 && ok; i--)
                {
                    t = t.parentField;
                    ok = t != null && t.go.name == parts[i];
                }
                if (ok && rooted && t.parentField != null) ok = false;
                if (ok) return g;
            }
            return null;
        }

        internal static Component FindComponentByName(GameObject g, string typeName)
        {
            foreach (Component c in g.components) if (!c.destroyed && (c.GetType().Name == typeName || c.GetType().FullName == typeName)) return c;
            // On an object marked placeholder, a missing component is added on the spot when
            // typeName is a full type name found in a loaded assembly; Unity's lookup by name
            // never adds a component.
            if (!g.placeholder) return null;
            foreach (var asm in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type t = asm.GetType(typeName, false);
                if (t != null && GameObject.CanMake(t)) return g.AddComponent(t);
            }
            return null;
        }

        // ---------------- life cycle ----------------
        internal static Component AddComponent(GameObject g, Type type)
        {
            if (type == null) throw new ArgumentNullException(nameof(type));
            if (typeof(Transform).IsAssignableFrom(type))
            {
                if (type == typeof(RectTransform) && !(g.tr is RectTransform)) MakeRect(g);
                return g.tr;
            }
            foreach (RequireComponent rc in type.GetCustomAttributes(typeof(RequireComponent), true))
                foreach (Type t in new[] { rc.m_Type0, rc.m_Type1, rc.m_Type2 })
                    if (t != null && g.FindComponent(t) == null && GameObject.CanMake(t)) AddComponent(g, t);
            if (type.IsAbstract || type.IsInterface) throw new ArgumentException("Cannot add component of abstract type " + type.Name);
            Component c = (Component)Activator.CreateInstance(type, true);
            if (c is MonoBehaviour) FillSerialized(c);
            c.go = g;
            g.components.Add(c);
            if (c is MonoBehaviour mb)
            {
                behaviours.Add(mb); version++;
                if (g.activeInHierarchy) RequestAwake(mb);
            }
            return c;
        }

        /// <summary>As Unity's serializer does for a new script: a null field it serializes whose type is a [Serializable] plain class gets a blank instance.</summary>
        static void FillSerialized(Component c)
        {
            for (Type t = c.GetType(); t != typeof(MonoBehaviour); t = t.BaseType)
                foreach (System.Reflection.FieldInfo f in t.GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.DeclaredOnly))
                {
                    Type ft = f.FieldType;
                    if ((f.IsPublic || f.IsDefined(typeof(SerializeField), false)) && !f.IsInitOnly && !f.IsNotSerialized && ft.IsClass && !ft.IsAbstract
                        && !ft.IsArray && !ft.IsGenericType && ft != typeof(string) && !typeof(Object).IsAssignableFrom(ft) && !typeof(Delegate).IsAssignableFrom(ft)
                        && ft.IsDefined(typeof(SerializableAttribute), false) && ft.GetConstructor(Type.EmptyTypes) != null && f.GetValue(c) == null)
                        f.SetValue(c, Activator.CreateInstance(ft));
                }
        }

        internal static void MakeRect(GameObject g)
        {
            Transform old = g.tr;
            RectTransform rt = new RectTransform();
            rt.go = g;
            rt.CopyLocal(old);
            rt.parentField = old.parentField;
            if (old.parentField != null) { List<Transform> l = old.parentField.children; l[l.IndexOf(old)] = rt; }
            foreach (Transform c in old.children) { c.parentField = rt; rt.children.Add(c); }
            old.children.Clear();
            g.components[g.components.IndexOf(old)] = rt;
            g.tr = rt;
            old.destroyed = true;
        }

        static void RequestAwake(MonoBehaviour mb)
        {
            if (mb.awoken) return;
            if (sceneBuilding) { if (!pendingAwake.Contains(mb)) pendingAwake.Add(mb); return; }
            mb.awoken = true;
            LifeCycle.Call(mb, LifeCycle.Of(mb).Awake);
            if (!mb.destroyed && mb.enabledField && mb.go.activeInHierarchy && !mb.enableCalled) DoEnable(mb);
        }
        static void DoEnable(MonoBehaviour mb)
        {
            mb.enableCalled = true;
            LifeCycle.Call(mb, LifeCycle.Of(mb).OnEnable);
            if (!mb.started && !mb.startQueued) { mb.startQueued = true; pendingStart.Add(mb); }
        }
        static void DoDisable(MonoBehaviour mb)
        {
            mb.enableCalled = false;
            LifeCycle.Call(mb, LifeCycle.Of(mb).OnDisable);
        }

        internal static void EnabledChanged(Behaviour b)
        {
            MonoBehaviour mb = b as MonoBehaviour;
            if (mb == null || mb.destroyed || !mb.awoken || !mb.go.activeInHierarchy) return;
            if (mb.enabledField && !mb.enableCalled) DoEnable(mb);
            else if (!mb.enabledField && mb.enableCalled) DoDisable(mb);
        }

        internal static void HierarchyActiveChanged(GameObject g, bool active)
        {
            List<GameObject> list = new List<GameObject>();
            Collect(g.tr, list, true);
            foreach (GameObject o in list)
            {
                foreach (Component c in o.components.ToArray())
                {
                    if (!(c is MonoBehaviour mb) || mb.destroyed) continue;
                    if (active)
                    {
                        if (!o.activeInHierarchy) break;
                        if (!mb.awoken) RequestAwake(mb);
                        else if (mb.enabledField && !mb.enableCalled) DoEnable(mb);
                    }
                    else
                    {
                        if (o.activeInHierarchy) break;
                        if (mb.enableCalled) DoDisable(mb);
                        Coroutines.StopAll(mb);
                    }
                }
            }
        }
        static void Collect(Transform t, List<GameObject> list, bool top)
        {
            if (!top && !t.go.activeSelfField) return;
            list.Add(t.go);
            foreach (Transform c in t.children.ToArray()) Collect(c, list, false);
        }

        internal static void ScheduleDestroy(Object o, float t)
        {
            if (t <= 0) { if (!destroyQueue.Contains(o)) destroyQueue.Add(o); }
            else timedDestroys.Add(new KeyValuePair<Object, float>(o, Time.time + t));
        }

        internal static void DestroyNow(Object o)
        {
            if (ReferenceEquals(o, null) || o.destroyed) return;
            if (o is GameObject g)
            {
                List<GameObject> all = new List<GameObject>();
                CollectAll(g.tr, all);
                if (g.activeInHierarchy)
                    foreach (GameObject x in all)
                        foreach (Component c in x.components.ToArray())
                            if (c is MonoBehaviour mb && mb.enableCalled && !mb.destroyed) DoDisable(mb);
                foreach (GameObject x in all)
                    foreach (Component c in x.components.ToArray())
                        if (c is MonoBehaviour mb && mb.awoken && !mb.destroyed) { Coroutines.StopAll(mb); LifeCycle.Call(mb, LifeCycle.Of(mb).OnDestroy); }
                if (g.destroyed) return;
                foreach (GameObject x in all)
                {
                    x.destroyed = true;
                    foreach (Component c in x.components) { c.destroyed = true; if (c is MonoBehaviour mb) Invokes.Cancel(mb, null); }
                }
                if (g.tr.parentField != null) g.tr.parentField.children.Remove(g.tr); else roots.Remove(g);
                version++;
            }
            else if (o is Component c)
            {
                if (c is Transform) { Debug.LogError("Can't destroy Transform component of '" + c.name + "'."); return; }
                if (c is MonoBehaviour mb)
                {
                    if (mb.enableCalled) DoDisable(mb);
                    Coroutines.StopAll(mb);
                    Invokes.Cancel(mb, null);
                    if (mb.awoken) LifeCycle.Call(mb, LifeCycle.Of(mb).OnDestroy);
                }
                c.destroyed = true;
                c.go?.components.Remove(c);
                version++;
            }
            else o.destroyed = true;
        }
        static void CollectAll(Transform t, List<GameObject> list) { list.Add(t.go); foreach (Transform c in t.children) CollectAll(c, list); }

        // ---------------- scenes ----------------
        internal static void BuildScene(string name, bool single)
        {
            if (single)
            {
                foreach (GameObject r in roots.ToArray()) if (!r.keepOnLoad && !r.isPrefab) DestroyNow(r);
                FlushDestroys();
            }
            sceneBuilding = true;
            try { SceneBuilder?.Invoke(name); }
            finally { sceneBuilding = false; }
            MonoBehaviour[] list = pendingAwake.ToArray();
            pendingAwake.Clear();
            foreach (MonoBehaviour mb in list) if (!mb.destroyed && mb.go.activeInHierarchy) RequestAwake(mb);
        }

        // Activation of a freshly cloned hierarchy (Cloner keeps it inert until it is complete).
        internal static void Activated(GameObject g) { if (g.activeInHierarchy) HierarchyActiveChanged(g, true); }

        // ---------------- messages ----------------
        internal static void SendMessage(GameObject g, string method, object arg, bool hasArg, SendMessageOptions options)
        {
            bool found = false;
            foreach (Component c in g.components.ToArray())
            {
                if (!(c is MonoBehaviour mb) || mb.destroyed) continue;
                var m = LifeCycle.FindMethod(mb.GetType(), method, -1);
                if (m == null) continue;
                found = true;
                LifeCycle.Invoke(mb, m, m.GetParameters().Length == 1 ? new[] { arg } : null);
            }
            if (!found && options == SendMessageOptions.RequireReceiver) Debug.LogError("SendMessage " + method + " has no receiver!");
        }

        public static void SendApplicationPause(bool paused) { Broadcast("OnApplicationPause", paused); }
        public static void SendApplicationFocus(bool focus) { Broadcast("OnApplicationFocus", focus); }
        public static void SendApplicationQuit() { Broadcast("OnApplicationQuit", null); }
        static void Broadcast(string method, object arg)
        {
            foreach (MonoBehaviour mb in behaviours.ToArray())
            {
                if (mb.destroyed || !mb.awoken) continue;
                var m = LifeCycle.FindMethod(mb.GetType(), method, arg == null ? 0 : 1);
                if (m != null) LifeCycle.Invoke(mb, m, arg == null ? null : new[] { arg });
            }
        }

        // ---------------- input helpers ----------------
        /// <summary>A finger's click on g (bubbling up to the first handler, as the EventSystem does): pointer down,
        /// then Button.onClick / Toggle flip / Dropdown open, then pointer up and the other click handlers.
        /// Returns false when g is inactive, blocked by a CanvasGroup, or nothing handles it.</summary>
        public static bool Click(GameObject g)
        {
            if (g == null || !g.activeInHierarchy) return false;
            for (Transform t = g.tr; t != null; t = t.parentField)
            {
                CanvasGroup cg = t.go.FindComponent(typeof(CanvasGroup)) as CanvasGroup;
                if (cg != null && cg.enabled && !cg.blocksRaycasts) return false;
                if (cg != null && cg.ignoreParentGroups) break;
            }
            // No raycast is made, so the object gets the click whatever covers it and whether or
            // not it has a raycast target; Unity's EventSystem sends it only to the topmost hit
            // under the pointer.
            GameObject down = Handler<IPointerDownHandler>(g), click = Handler<IPointerClickHandler>(g);
            GameObject press = click ?? down;
            PointerEventData e = new PointerEventData(EventSystem.current)
            {
                position = Input.mousePosition, pressPosition = Input.mousePosition, clickCount = 1, clickTime = Time.unscaledTime,
                pointerEnter = g, rawPointerPress = g, pointerPress = press, eligibleForClick = true,
            };
            e.pointerCurrentRaycast = e.pointerPressRaycast = new RaycastResult { gameObject = g, screenPosition = e.position };
            if (down != null) Each<IPointerDownHandler>(down, h => h.OnPointerDown(e));
            // Selectables get their click before pointer up here; Unity's input module sends
            // pointer up first and the click after it.
            if (click != null) Each<IPointerClickHandler>(click, h => { if (h is Selectable) h.OnPointerClick(e); });
            if (press != null) Each<IPointerUpHandler>(press, h => h.OnPointerUp(e));
            if (click != null) Each<IPointerClickHandler>(click, h => { if (!(h is Selectable)) h.OnPointerClick(e); });
            return press != null;
        }
        static GameObject Handler<T>(GameObject g)
        {
            for (Transform t = g.tr; t != null; t = t.parentField)
                foreach (Component c in t.go.components) if (c is T && Usable(c)) return t.go;
            return null;
        }
        static bool Usable(Component c) { return !c.destroyed && (!(c is Behaviour b) || b.isActiveAndEnabled || !(b is MonoBehaviour) && b.enabled); }
        internal static void Each<T>(GameObject g, Action<T> a)
        {
            foreach (Component c in g.components.ToArray()) if (c is T h && Usable(c)) LifeCycle.Guard(() => a(h));
        }

        // ---------------- reset ----------------
        /// <summary>Destroys every object and clears the stand-in's state (scenes, prefabs, PlayerPrefs cache, time, input, quit flag).</summary>
        public static void Reset()
        {
            foreach (GameObject r in roots.ToArray()) DestroyNow(r);
            foreach (GameObject p in prefabs.Values) DestroyNow(p);
            objects.Clear(); roots.Clear(); behaviours.Clear(); pendingStart.Clear(); pendingAwake.Clear();
            destroyQueue.Clear(); timedDestroys.Clear(); prefabs.Clear(); assets.Clear();
            Coroutines.Clear(); Invokes.Clear(); nextFrame.Clear(); version++;
            sceneBuilding = false;
            QuitRequested = false; QuitReason = null;
            Time.Reset(); Input.Reset(); PlayerPrefs.Forget(); SceneManager.Reset(); EventSystem.current = null;
        }
    }
}
