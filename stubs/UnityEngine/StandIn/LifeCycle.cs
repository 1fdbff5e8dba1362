// Stand-in of the Unity engine: message methods found by reflection (cached per type), coroutines and Invoke timers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Reflection;

namespace UnityEngine.StandIn
{
    internal sealed class LifeCycle
    {
        const BindingFlags Flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
        static readonly Dictionary<Type, LifeCycle> cache = new Dictionary<Type, LifeCycle>();
        static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();

        public MethodInfo Awake, OnEnable, Start, OnDisable, OnDestroy;
        public Action<MonoBehaviour> Update, LateUpdate, FixedUpdate;
        public bool PerFrame { get { return Update != null || LateUpdate != null || FixedUpdate != null; } }

        public static LifeCycle Of(MonoBehaviour mb)
        {
            Type t = mb.GetType();
            if (!cache.TryGetValue(t, out LifeCycle lc))
            {
                lc = new LifeCycle
                {
                    Awake = FindMethod(t, "Awake", 0), OnEnable = FindMethod(t, "OnEnable", 0), Start = FindMethod(t, "Start", 0),
                    OnDisable = FindMethod(t, "OnDisable", 0), OnDestroy = FindMethod(t, "OnDestroy", 0),
                    Update = Compile(t, "Update"), LateUpdate = Compile(t, "LateUpdate"), FixedUpdate = Compile(t, "FixedUpdate"),
                };
                cache[t] = lc;
            }
            return lc;
        }

        static Action<MonoBehaviour> Compile(Type t, string name)
        {
            MethodInfo m = FindMethod(t, name, 0);
            if (m == null) return null;
            ParameterExpression p = Expression.Parameter(typeof(MonoBehaviour));
            Action<MonoBehaviour> call = Expression.Lambda<Action<MonoBehaviour>>(Expression.Call(Expression.Convert(p, t), m), p).Compile();
            return mb => { try { call(mb); } catch (Exception e) { Debug.LogException(e); } };
        }

        // paramCount: 0 or 1 exactly, -1 = none preferred but one optional accepted.
        public static MethodInfo FindMethod(Type t, string name, int paramCount)
        {
            var key = (t, name, paramCount);
            if (methods.TryGetValue(key, out MethodInfo found)) return found;
            for (Type x = t; x != null && x != typeof(MonoBehaviour) && x != typeof(object); x = x.BaseType)
            {
                foreach (MethodInfo m in x.GetMethods(Flags))
                {
                    if (m.Name != name || m.IsGenericMethodDefinition) continue;
                    int n = m.GetParameters().Length;
                    if (n == paramCount || paramCount == -1 && n <= 1) { found = m; break; }
                }
                if (found != null) break;
            }
            methods[key] = found;
            return found;
        }

        public static void Call(MonoBehaviour mb, MethodInfo m) { if (m != null) Invoke(mb, m, null); }

        public static object Invoke(object target, MethodInfo m, object[] args)
        {
            if (args == null && m.GetParameters().Length == 1) args = new object[] { m.GetParameters()[0].ParameterType.IsValueType ? Activator.CreateInstance(m.GetParameters()[0].ParameterType) : null };
            try { return m.Invoke(target, args); }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException ?? e); }
            catch (ArgumentException e) { Debug.LogException(e); }
            return null;
        }

        public static void CallStart(MonoBehaviour mb)
        {
            MethodInfo m = Of(mb).Start;
            if (m == null) return;
            object r = Invoke(mb, m, null);
            if (r is IEnumerator e) Coroutines.Start(mb, e, null);
        }

        public static void Guard(Action a)
        {
            try { a(); } catch (Exception e) { Debug.LogException(e); }
        }
    }

    internal static class Coroutines
    {
        public enum Phase { Update, Fixed, EndOfFrame }
        static readonly List<Coroutine> all = new List<Coroutine>();

        public static Coroutine Start(MonoBehaviour owner, IEnumerator routine, string methodName)
        {
            if (routine == null) throw new NullReferenceException("routine is null");
            if (!owner.go.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
                return null;
            }
            Coroutine co = new Coroutine { owner = owner, root = routine, methodName = methodName };
            co.stack.Push(routine);
            all.Add(co);
            Advance(co);
            return co;
        }

        static void Advance(Coroutine co)
        {
            while (!co.done)
            {
                IEnumerator top = co.stack.Peek();
                bool more;
                try { more = top.MoveNext(); }
                catch (Exception e) { Debug.LogException(e); Finish(co); return; }
                if (co.done) return;
                if (!more)
                {
                    co.stack.Pop();
                    if (co.stack.Count == 0) { Finish(co); return; }
                    continue;
                }
                object y = top.Current;
                if (y is IEnumerator nested) { co.stack.Push(nested); continue; }
                co.wait = y;
                co.frame = Time.frameCount;
                if (y is WaitForSeconds ws) co.until = Time.time + ws.seconds;
                return;
            }
        }
        static void Finish(Coroutine co) { co.done = true; all.Remove(co); }

        static bool Ready(Coroutine co, Phase phase)
        {
            object w = co.wait;
            if (w is WaitForEndOfFrame) return phase == Phase.EndOfFrame;
            if (w is WaitForFixedUpdate) return phase == Phase.Fixed;
            if (phase != Phase.Update) return false;
            if (w is WaitForSeconds) return Time.time >= co.until;
            if (w is Coroutine c) return c.done;
            if (w is AsyncOperation op) return op.isDone;
            if (w is CustomYieldInstruction cy) return !cy.keepWaiting;
            return Time.frameCount > co.frame;
        }

        public static void Tick(Phase phase)
        {
            if (all.Count == 0) return;
            foreach (Coroutine co in all.ToArray())
            {
                if (co.done) continue;
                if (co.owner.destroyed || !co.owner.go.activeInHierarchy) { Finish(co); continue; }
                if (Ready(co, phase)) Advance(co);
            }
        }

        public static void Stop(MonoBehaviour owner, IEnumerator routine)
        {
            foreach (Coroutine co in all.ToArray()) if (co.owner == owner && (co.root == routine || co.stack.Contains(routine))) Finish(co);
        }
        public static void Stop(MonoBehaviour owner, Coroutine c) { if (c != null && c.owner == owner) Finish(c); }
        public static void Stop(MonoBehaviour owner, string name) { foreach (Coroutine co in all.ToArray()) if (co.owner == owner && co.methodName == name) Finish(co); }
        public static void StopAll(MonoBehaviour owner) { foreach (Coroutine co in all.ToArray()) if (co.owner == owner) Finish(co); }
        public static void Clear() { foreach (Coroutine co in all) co.done = true; all.Clear(); }
    }

    internal static class Invokes
    {
        sealed class Entry { public MonoBehaviour owner; public string name; public MethodInfo method; public float next, rate; }
        static readonly List<Entry> all = new List<Entry>();

        public static void Add(MonoBehaviour owner, string name, float time, float rate)
        {
            MethodInfo m = LifeCycle.FindMethod(owner.GetType(), name, 0);
            if (m == null) { Debug.LogError("Trying to Invoke method: " + owner.GetType().Name + "." + name + " couldn't be called."); return; }
            all.Add(new Entry { owner = owner, name = name, method = m, next = Time.time + time, rate = rate });
        }
        public static void Cancel(MonoBehaviour owner, string name) { all.RemoveAll(e => e.owner == owner && (name == null || e.name == name)); }
        public static bool IsInvoking(MonoBehaviour owner, string name) { return all.Exists(e => e.owner == owner && (name == null || e.name == name)); }
        public static void Clear() { all.Clear(); }

        public static void Tick()
        {
            if (all.Count == 0) return;
            foreach (Entry e in all.ToArray())
            {
                if (!all.Contains(e)) continue;
                if (e.owner.destroyed) { all.Remove(e); continue; }
                if (Time.time < e.next) continue;
                if (e.rate > 0) e.next += e.rate; else if (e.rate == 0) e.next = Time.time; else all.Remove(e);
                LifeCycle.Invoke(e.owner, e.method, null);
            }
        }
    }
}
