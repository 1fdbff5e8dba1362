// Stand-in of the Unity engine: GameObject (components, activation, tags, Find).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;
using UnityEngine.StandIn;

namespace UnityEngine
{
    public enum SendMessageOptions { RequireReceiver = 0, DontRequireReceiver = 1 }
    public enum PrimitiveType { Sphere, Capsule, Cylinder, Cube, Plane, Quad }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal Transform tr;
        internal bool activeSelfField = true;
        internal bool keepOnLoad;
        internal bool isPrefab;      // a template that is in no scene
        internal bool placeholder;   // came from a placeholder prefab: children and components are made when asked
        string _tag = "Untagged";

        public GameObject() : this("New Game Object") { }
        public GameObject(string name) : this(name, null) { }
        public GameObject(string name, params Type[] components)
        {
            this.name = name;
            bool rect = false;
            if (components != null) foreach (Type t in components) if (t == typeof(RectTransform)) rect = true;
            tr = rect ? new RectTransform() : new Transform();
            tr.go = this;
            this.components.Add(tr);
            Player.Register(this);
            if (components != null) foreach (Type t in components) if (!typeof(Transform).IsAssignableFrom(t)) AddComponent(t);
        }
        internal GameObject(bool rect, string name)
        {
            this.name = name;
            tr = rect ? new RectTransform() : new Transform();
            tr.go = this;
            components.Add(tr);
            Player.Register(this);
        }

        public Transform transform { get { return tr; } }
        public GameObject gameObject { get { return this; } }
        public bool activeSelf { get { return activeSelfField; } }
        public bool activeInHierarchy
        {
            get
            {
                if (destroyed) return false;
                for (Transform t = tr; t != null; t = t.parentField)
                {
                    GameObject g = t.gameObject;
                    if (!g.activeSelfField || g.isPrefab) return false;
                }
                return true;
            }
        }
        [Obsolete] public bool active { get { return activeInHierarchy; } set { SetActive(value); } }
        /// <summary>
        /// Any string is taken as a tag here, and CompareTag and the Find*Tag lookups just compare
        /// it, where Unity throws for a tag that is not defined.
        /// </summary>
        public string tag { get { return _tag; } set { _tag = value; } }
        public int layer { get; set; }
        public bool isStatic { get; set; }
        /// <summary>
        /// Always the active scene in this stub, while Unity gives the scene the object actually
        /// belongs to.
        /// </summary>
        public Scene scene { get { return SceneManager.GetActiveScene(); } }
        public bool CompareTag(string tag) { return _tag == tag; }

        public void SetActive(bool value)
        {
            if (activeSelfField == value) return;
            bool was = activeInHierarchy;
            activeSelfField = value;
            bool now = activeInHierarchy;
            if (was != now) Player.HierarchyActiveChanged(this, now);
        }

        /// <summary>
        /// Before adding, any made-up MonoBehaviour of exactly this type is destroyed at once, so
        /// the code's own AddComponent replaces it; Unity has no such step.
        /// </summary>
        public Component AddComponent(Type componentType) { GiveWay(componentType); return Player.AddComponent(this, componentType); }
        public T AddComponent<T>() where T : Component { GiveWay(typeof(T)); return (T)Player.AddComponent(this, typeof(T)); }
        // A script made up when asked for (the art would not hold it) gives way when the code adds that script itself.
        void GiveWay(Type type)
        {
            foreach (Component c in components.ToArray()) if (c.madeUp && !c.destroyed && c.GetType() == type && c is MonoBehaviour) Player.DestroyNow(c);
        }

        internal Component FindComponent(Type type)
        {
            foreach (Component c in components) if (!c.destroyed && type.IsInstanceOfType(c)) return c;
            return null;
        }
        // A placeholder makes the component it is asked for (null when it cannot).
        internal Component MakeUp(Type type)
        {
            if (!placeholder || !CanMake(type)) return null;
            Component c = AddComponent(type);
            c.madeUp = true;
            return c;
        }
        internal Component GetOrMake(Type type)
        {
            Component c = FindComponent(type);
            if (c == null) c = MakeUp(type);
            return c;
        }
        internal static bool CanMake(Type type)
        {
            return type != null && !type.IsInterface && !type.IsAbstract && typeof(Component).IsAssignableFrom(type) && !type.ContainsGenericParameters
                && !IsControllerBase(type) && !AddedByCode(type);
        }
        // A project script that the code adds itself (AddComponent<T> in its assembly) is no part of a prefab: where the
        // code asks for it only to remove it or to see whether it is there yet, a placeholder has none.
        static readonly Dictionary<Assembly, HashSet<Type>> addedByCode = new Dictionary<Assembly, HashSet<Type>>();
        static bool AddedByCode(Type type)
        {
            if (type.Assembly == typeof(GameObject).Assembly || !typeof(MonoBehaviour).IsAssignableFrom(type)) return false;
            if (!addedByCode.TryGetValue(type.Assembly, out HashSet<Type> added))
            {
                addedByCode[type.Assembly] = added = new HashSet<Type>();
                const BindingFlags all = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
                foreach (Type t in type.Assembly.GetTypes())
                    foreach (MethodBase m in t.GetMethods(all).Concat<MethodBase>(t.GetConstructors(all)))
                    {
                        byte[] il = m.GetMethodBody()?.GetILAsByteArray() ?? new byte[0];
                        for (int i = 0; i + 4 < il.Length; i++)   // call or callvirt of a generic method's instance
                            if ((il[i] == 0x28 || il[i] == 0x6F) && il[i + 4] == 0x2B)
                                try
                                {
                                    MethodBase called = t.Module.ResolveMethod(BitConverter.ToInt32(il, i + 1), t.IsGenericType ? t.GetGenericArguments() : null, m.IsGenericMethod ? m.GetGenericArguments() : null);
                                    if (called.Name == "AddComponent" && called.DeclaringType.Assembly == typeof(GameObject).Assembly) added.Add(called.GetGenericArguments()[0]);
                                }
                                catch (ArgumentException) { }
                    }
            }
            return added.Contains(type);
        }
        // The project's controller bases (MySceneNpcControllerBase, SL_TaskSceneAllContBase) are looked up as "any of
        // them" while walking up the parents; a prefab does not hold the base itself, so it is not made up.
        static bool IsControllerBase(Type type)
        {
            return type.Assembly != typeof(GameObject).Assembly && type.Name.EndsWith("Base") && typeof(MonoBehaviour).IsAssignableFrom(type);
        }

        /// <summary>
        /// Unlike Unity, which returns null for a missing component, this asks MakeUp on a
        /// placeholder object that has none of the type. MakeUp adds one and marks it madeUp unless
        /// CanMake rules the type out: interfaces, abstract or open generic types, non-components,
        /// the project's controller bases and scripts the code adds itself.
        /// </summary>
        public Component GetComponent(Type type) { return GetOrMake(type); }
        public T GetComponent<T>() { return (T)(object)GetOrMake(typeof(T)); }
        public Component GetComponent(string type) { return Player.FindComponentByName(this, type); }
        public bool TryGetComponent<T>(out T component) { component = GetComponent<T>(); return component != null; }
        public Component[] GetComponents(Type type) { List<Component> l = new List<Component>(); Collect(type, l); return l.ToArray(); }
        public T[] GetComponents<T>() { List<T> l = new List<T>(); Collect(l); return l.ToArray(); }
        public void GetComponents<T>(List<T> results) { results.Clear(); Collect(results); }
        internal void Collect(Type type, List<Component> l) { foreach (Component c in components) if (!c.destroyed && type.IsInstanceOfType(c)) l.Add(c); }
        internal void Collect<T>(List<T> l) { foreach (Component c in components) if (!c.destroyed && c is T t) l.Add(t); }

        public Component GetComponentInChildren(Type type) { return tr.GetComponentInChildren(type, false); }
        public Component GetComponentInChildren(Type type, bool includeInactive) { return tr.GetComponentInChildren(type, includeInactive); }
        public T GetComponentInChildren<T>() { return tr.GetComponentInChildren<T>(false); }
        public T GetComponentInChildren<T>(bool includeInactive) { return tr.GetComponentInChildren<T>(includeInactive); }
        public T[] GetComponentsInChildren<T>() { return tr.GetComponentsInChildren<T>(false); }
        public T[] GetComponentsInChildren<T>(bool includeInactive) { return tr.GetComponentsInChildren<T>(includeInactive); }
        public void GetComponentsInChildren<T>(bool includeInactive, List<T> result) { tr.GetComponentsInChildren<T>(includeInactive, result); }
        public Component[] GetComponentsInChildren(Type type) { return tr.GetComponentsInChildren(type, false); }
        public Component[] GetComponentsInChildren(Type type, bool includeInactive) { return tr.GetComponentsInChildren(type, includeInactive); }
        public T GetComponentInParent<T>() { return tr.GetComponentInParent<T>(); }
        public Component GetComponentInParent(Type type) { return tr.GetComponentInParent(type); }
        public T[] GetComponentsInParent<T>() { return tr.GetComponentsInParent<T>(false); }
        public T[] GetComponentsInParent<T>(bool includeInactive) { return tr.GetComponentsInParent<T>(includeInactive); }

        public void SendMessage(string methodName) { Player.SendMessage(this, methodName, null, false, SendMessageOptions.RequireReceiver); }
        public void SendMessage(string methodName, object value) { Player.SendMessage(this, methodName, value, true, SendMessageOptions.RequireReceiver); }
        public void SendMessage(string methodName, SendMessageOptions options) { Player.SendMessage(this, methodName, null, false, options); }
        public void SendMessage(string methodName, object value, SendMessageOptions options) { Player.SendMessage(this, methodName, value, true, options); }
        public void BroadcastMessage(string methodName) { BroadcastMessage(methodName, null, false, SendMessageOptions.RequireReceiver); }
        public void BroadcastMessage(string methodName, object parameter) { BroadcastMessage(methodName, parameter, true, SendMessageOptions.RequireReceiver); }
        public void BroadcastMessage(string methodName, SendMessageOptions options) { BroadcastMessage(methodName, null, false, options); }
        public void BroadcastMessage(string methodName, object parameter, SendMessageOptions options) { BroadcastMessage(methodName, parameter, true, options); }
        /// <summary>
        /// The options argument is dropped and each object is sent DontRequireReceiver, so
        /// RequireReceiver has no effect here, where Unity honours it; SendMessageUpwards below
        /// does the same.
        /// </summary>
        void BroadcastMessage(string methodName, object parameter, bool hasArg, SendMessageOptions options)
        {
            foreach (Transform t in tr.GetComponentsInChildren<Transform>(false)) Player.SendMessage(t.gameObject, methodName, parameter, hasArg, SendMessageOptions.DontRequireReceiver);
        }
        public void SendMessageUpwards(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
        {
            for (Transform t = tr; t != null; t = t.parentField) Player.SendMessage(t.gameObject, methodName, value, value != null, SendMessageOptions.DontRequireReceiver);
        }

        public static GameObject Find(string name) { return Player.FindGameObject(name); }
        public static GameObject FindWithTag(string tag) { return FindGameObjectWithTag(tag); }
        public static GameObject FindGameObjectWithTag(string tag)
        {
            foreach (GameObject g in Player.LiveObjects()) if (g.CompareTag(tag) && g.activeInHierarchy) return g;
            return null;
        }
        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            List<GameObject> l = new List<GameObject>();
            foreach (GameObject g in Player.LiveObjects()) if (g.CompareTag(tag) && g.activeInHierarchy) l.Add(g);
            return l.ToArray();
        }
        public static GameObject CreatePrimitive(PrimitiveType type)
        {
            // Only a MeshRenderer is added, where Unity's primitive also gets a MeshFilter with
            // its mesh and a collider.
            GameObject g = new GameObject(type.ToString());
            g.AddComponent<MeshRenderer>();
            return g;
        }
    }
}
