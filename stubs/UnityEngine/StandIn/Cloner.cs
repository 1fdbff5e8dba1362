// Stand-in of the Unity engine: Instantiate. Copies a hierarchy as Unity's serializer does: engine components
// field by field, project components their serialized fields (public or [SerializeField]); references to
// objects inside the copied hierarchy point at the copies; UnityEvents start without runtime listeners.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.Events;

namespace UnityEngine.StandIn
{
    internal static class Cloner
    {
        const BindingFlags Flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
        static readonly Dictionary<Type, FieldInfo[]> fieldCache = new Dictionary<Type, FieldInfo[]>();
        static readonly Assembly engine = typeof(Object).Assembly;

        public static Object Clone(Object original, Transform parent, bool worldStays, Vector3? pos, Quaternion? rot)
        {
            if (original == null) throw new ArgumentException("The Object you want to instantiate is null.");
            GameObject src = original as GameObject ?? (original as Component)?.gameObject;
            if (src == null)
            {
                Object a = typeof(ScriptableObject).IsAssignableFrom(original.GetType()) ? CloneScriptable(original) : original.ShallowCopy();
                a.name = original.name + "(Clone)";
                return a;
            }
            var map = new Dictionary<Object, Object>();
            GameObject root = CloneTree(src, null, map);
            root.isPrefab = true; // inert while being built
            foreach (var kv in map) if (kv.Key is Component c && !(c is Transform)) CopyFields(c, (Component)kv.Value, map);
            root.name = src.name + "(Clone)";
            if (parent != null) root.tr.SetParent(parent, worldStays);
            if (pos.HasValue) root.tr.position = pos.Value;
            if (rot.HasValue) root.tr.rotation = rot.Value;
            root.isPrefab = false;
            Player.Activated(root);
            return map[original];
        }

        static GameObject CloneTree(GameObject src, Transform parent, Dictionary<Object, Object> map)
        {
            GameObject g = new GameObject(src.tr is RectTransform, src.name)
            {
                activeSelfField = src.activeSelfField, tag = src.tag, layer = src.layer, placeholder = src.placeholder,
            };
            if (parent != null) g.tr.SetParent(parent, false);
            g.tr.CopyLocal(src.tr);
            if (src.tr is RectTransform sr) ((RectTransform)g.tr).CopyRect(sr);
            map[src] = g; map[src.tr] = g.tr;
            foreach (Component c in src.components)
            {
                if (c is Transform || c.destroyed) continue;
                Component n = c.GetType().Assembly == engine ? (Component)c.ShallowCopy() : (Component)Activator.CreateInstance(c.GetType(), true);
                n.go = g;
                n.ResetClone();
                n.madeUp = c.madeUp;
                if (n is Behaviour nb) nb.enabledField = ((Behaviour)c).enabledField;
                g.components.Add(n);
                if (n is MonoBehaviour mb) Player.RegisterBehaviour(mb);
                map[c] = n;
            }
            foreach (Transform ch in src.tr.children) if (!ch.destroyed) CloneTree(ch.go, g.tr, map);
            return g;
        }

        static Object CloneScriptable(Object o)
        {
            Object n = ScriptableObject.CreateInstance(o.GetType());
            CopyFields(o, n, new Dictionary<Object, Object>());
            return n;
        }

        static void CopyFields(object src, object dst, Dictionary<Object, Object> map)
        {
            for (Type t = src.GetType(); t != null && t != typeof(Component) && t != typeof(Object) && t != typeof(object); t = t.BaseType)
            {
                if (t == typeof(Behaviour) || t == typeof(MonoBehaviour)) continue;
                bool all = t.Assembly == engine;
                foreach (FieldInfo f in Fields(t))
                {
                    if (all ? f.IsNotSerialized : !Serialized(f)) continue;
                    f.SetValue(dst, Copy(f.GetValue(src), f.FieldType, map, all, 0));
                }
            }
        }

        static FieldInfo[] Fields(Type t)
        {
            if (!fieldCache.TryGetValue(t, out FieldInfo[] fs)) fieldCache[t] = fs = t.GetFields(Flags);
            return fs;
        }

        static bool Serialized(FieldInfo f)
        {
            if (f.IsStatic || f.IsInitOnly || f.IsLiteral || f.IsNotSerialized) return false;
            if (!f.IsPublic && f.GetCustomAttribute<SerializeField>() == null) return false;
            return SerializableType(f.FieldType, 0);
        }
        static bool SerializableType(Type t, int depth)
        {
            if (t.IsPrimitive || t.IsEnum || t == typeof(string) || typeof(Object).IsAssignableFrom(t)) return true;
            if (t.IsArray) return depth == 0 && t.GetArrayRank() == 1 && SerializableType(t.GetElementType(), 1);
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) return depth == 0 && SerializableType(t.GetGenericArguments()[0], 1);
            if (typeof(Delegate).IsAssignableFrom(t) || t.IsAbstract || t.IsInterface || t.IsGenericType && !typeof(UnityEventBase).IsAssignableFrom(t)) return false;
            return t.IsSerializable || typeof(UnityEventBase).IsAssignableFrom(t);
        }

        static object Copy(object v, Type declared, Dictionary<Object, Object> map, bool all, int depth)
        {
            if (v == null) return null;
            if (v is Object o) return map.TryGetValue(o, out Object m) ? m : o;
            Type t = v.GetType();
            if (t.IsPrimitive || t.IsEnum || v is string || depth > 7) return v;
            // Each UnityEvent is replaced by a fresh instance, so persistent listeners set in the
            // inspector are dropped as well; Unity's Instantiate copies those and drops only the
            // listeners added at runtime.
            if (v is UnityEventBase) return Activator.CreateInstance(t, true);
            if (v is Array arr)
            {
                Array a = (Array)arr.Clone();
                for (int i = 0; i < a.Length; i++) a.SetValue(Copy(a.GetValue(i), t.GetElementType(), map, all, depth + 1), i);
                return a;
            }
            if (v is IList list && t.IsGenericType)
            {
                IList l = (IList)Activator.CreateInstance(t);
                foreach (object x in list) l.Add(Copy(x, null, map, all, depth + 1));
                return l;
            }
            if (v is IDictionary dict && all)
            {
                IDictionary d = (IDictionary)Activator.CreateInstance(t);
                foreach (DictionaryEntry e in dict) d[e.Key] = Copy(e.Value, null, map, all, depth + 1);
                return d;
            }
            if (t.IsValueType || !t.IsSerializable || typeof(Delegate).IsAssignableFrom(t)) return v;
            object n = t.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null
                ? Activator.CreateInstance(t, true) : System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(t);
            for (Type x = t; x != null && x != typeof(object); x = x.BaseType)
            {
                bool allx = x.Assembly == engine;
                foreach (FieldInfo f in Fields(x))
                    if (allx || Serialized(f)) f.SetValue(n, Copy(f.GetValue(v), f.FieldType, map, allx, depth + 1));
            }
            return n;
        }
    }
}
