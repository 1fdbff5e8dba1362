// Stand-in of the Unity engine: Transform (hierarchy and a plain TRS chain).
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.StandIn;

namespace UnityEngine
{
    public enum Space { World = 0, Self = 1 }

    public class Transform : Component, IEnumerable
    {
        internal Transform parentField;
        internal readonly List<Transform> children = new List<Transform>();
        Vector3 lp, ls = Vector3.one;
        Quaternion lr = Quaternion.identity;

        public Vector3 localPosition { get { return lp; } set { lp = value; } }
        public Quaternion localRotation { get { return lr; } set { lr = value; } }
        public Vector3 localScale { get { return ls; } set { ls = value; } }
        public Vector3 localEulerAngles { get { return lr.eulerAngles; } set { lr = Quaternion.Euler(value); } }
        public Vector3 position
        {
            get { return parentField == null ? lp : parentField.TransformPoint(lp); }
            set { lp = parentField == null ? value : parentField.InverseTransformPoint(value); }
        }
        public Quaternion rotation
        {
            get { return parentField == null ? lr : parentField.rotation * lr; }
            set { lr = parentField == null ? value : Quaternion.Inverse(parentField.rotation) * value; }
        }
        public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }
        public Vector3 lossyScale { get { return parentField == null ? ls : Vector3.Scale(parentField.lossyScale, ls); } }
        public Vector3 forward { get { return rotation * Vector3.forward; } set { rotation = Quaternion.LookRotation(value); } }
        public Vector3 right { get { return rotation * Vector3.right; } set { rotation = Quaternion.FromToRotation(Vector3.right, value); } }
        public Vector3 up { get { return rotation * Vector3.up; } set { rotation = Quaternion.FromToRotation(Vector3.up, value); } }
        /// <summary>
        /// Unlike Unity, which sets hasChanged to true whenever the transform is modified, this
        /// stub never sets it; it holds only what callers assign.
        /// </summary>
        public bool hasChanged { get; set; }

        public Vector3 TransformPoint(Vector3 p)
        {
            Vector3 r = lp + lr * Vector3.Scale(ls, p);
            return parentField == null ? r : parentField.TransformPoint(r);
        }
        public Vector3 TransformPoint(float x, float y, float z) { return TransformPoint(new Vector3(x, y, z)); }
        public Vector3 InverseTransformPoint(Vector3 p)
        {
            if (parentField != null) p = parentField.InverseTransformPoint(p);
            return Inv(Quaternion.Inverse(lr) * (p - lp));
        }
        public Vector3 InverseTransformPoint(float x, float y, float z) { return InverseTransformPoint(new Vector3(x, y, z)); }
        Vector3 Inv(Vector3 v) { return new Vector3(ls.x == 0 ? 0 : v.x / ls.x, ls.y == 0 ? 0 : v.y / ls.y, ls.z == 0 ? 0 : v.z / ls.z); }
        public Vector3 TransformDirection(Vector3 d) { return rotation * d; }
        public Vector3 InverseTransformDirection(Vector3 d) { return Quaternion.Inverse(rotation) * d; }
        public Vector3 TransformVector(Vector3 v) { return TransformPoint(v) - TransformPoint(Vector3.zero); }
        public Vector3 InverseTransformVector(Vector3 v) { return InverseTransformPoint(v) - InverseTransformPoint(Vector3.zero); }

        public void Translate(Vector3 translation) { Translate(translation, Space.Self); }
        public void Translate(Vector3 translation, Space relativeTo) { position += relativeTo == Space.Self ? TransformDirection(translation) : translation; }
        public void Translate(float x, float y, float z) { Translate(new Vector3(x, y, z), Space.Self); }
        public void Translate(float x, float y, float z, Space relativeTo) { Translate(new Vector3(x, y, z), relativeTo); }
        public void Translate(Vector3 translation, Transform relativeTo) { position += relativeTo != null ? relativeTo.TransformDirection(translation) : translation; }
        public void Rotate(Vector3 eulers) { Rotate(eulers, Space.Self); }
        public void Rotate(Vector3 eulers, Space relativeTo)
        {
            Quaternion q = Quaternion.Euler(eulers);
            if (relativeTo == Space.Self) lr = lr * q; else rotation = q * rotation;
        }
        public void Rotate(float x, float y, float z) { Rotate(new Vector3(x, y, z), Space.Self); }
        public void Rotate(float x, float y, float z, Space relativeTo) { Rotate(new Vector3(x, y, z), relativeTo); }
        public void Rotate(Vector3 axis, float angle) { Rotate(axis, angle, Space.Self); }
        public void Rotate(Vector3 axis, float angle, Space relativeTo)
        {
            Quaternion q = Quaternion.AngleAxis(angle, axis);
            if (relativeTo == Space.Self) lr = lr * q; else rotation = q * rotation;
        }
        public void RotateAround(Vector3 point, Vector3 axis, float angle)
        {
            Quaternion q = Quaternion.AngleAxis(angle, axis);
            position = point + q * (position - point);
            rotation = q * rotation;
        }
        public void LookAt(Transform target) { LookAt(target.position, Vector3.up); }
        public void LookAt(Transform target, Vector3 worldUp) { LookAt(target.position, worldUp); }
        public void LookAt(Vector3 worldPosition) { LookAt(worldPosition, Vector3.up); }
        public void LookAt(Vector3 worldPosition, Vector3 worldUp)
        {
            Vector3 d = worldPosition - position;
            if (d != Vector3.zero) rotation = Quaternion.LookRotation(d, worldUp);
        }
        public void SetPositionAndRotation(Vector3 position, Quaternion rotation) { this.position = position; this.rotation = rotation; }

        // hierarchy
        public Transform parent { get { return parentField; } set { SetParent(value, true); } }
        public Transform root { get { Transform t = this; while (t.parentField != null) t = t.parentField; return t; } }
        public int childCount { get { return children.Count; } }
        public void SetParent(Transform p) { SetParent(p, true); }
        public void SetParent(Transform p, bool worldPositionStays)
        {
            if (p == parentField) return;
            bool was = go.activeInHierarchy;
            Vector3 wp = default(Vector3), ws = default(Vector3); Quaternion wr = default(Quaternion);
            if (worldPositionStays) { wp = position; wr = rotation; ws = lossyScale; }
            if (parentField != null) parentField.children.Remove(this); else Player.RootRemoved(go);
            parentField = p;
            if (p != null) p.children.Add(this); else Player.RootAdded(go);
            if (worldPositionStays)
            {
                position = wp; rotation = wr;
                Vector3 ps = p == null ? Vector3.one : p.lossyScale;
                ls = new Vector3(ps.x == 0 ? ws.x : ws.x / ps.x, ps.y == 0 ? ws.y : ws.y / ps.y, ps.z == 0 ? ws.z : ws.z / ps.z);
            }
            bool now = go.activeInHierarchy;
            if (was != now) Player.HierarchyActiveChanged(go, now);
        }
        public Transform GetChild(int index)
        {
            // When the owning object is a placeholder, an index past the end makes placeholder
            // children named "Child" plus their index until the index exists. Unity never creates
            // children here and throws for any out-of-range index, as this stub still does for
            // negative indices and non-placeholder objects.
            if (index >= children.Count && go.placeholder && index >= 0)
                while (children.Count <= index) MakeChild("Child" + children.Count);
            if (index < 0 || index >= children.Count) throw new UnityException("Transform child out of bounds");
            return children[index];
        }
        internal Transform MakeChild(string childName)
        {
            GameObject g = new GameObject(this is RectTransform, childName);
            g.placeholder = true;
            g.tr.SetParent(this, false);
            return g.tr;
        }
        public Transform Find(string n)
        {
            Transform t = this;
            foreach (string part in n.Split('/'))
            {
                if (part.Length == 0) continue;
                Transform found = null;
                foreach (Transform c in t.children) if (c.go.name == part && !c.destroyed) { found = c; break; }
                if (found == null)
                {
                    // Unity's Find returns null whenever a path segment has no matching child.
                    // This stub does that only for objects that are not placeholders. Under a
                    // placeholder it creates a placeholder child with the missing name and keeps
                    // walking the path.
                    if (!t.go.placeholder) return null;
                    found = t.MakeChild(part);
                }
                t = found;
            }
            return t;
        }
        [Obsolete] public Transform FindChild(string n) { return Find(n); }
        public bool IsChildOf(Transform p) { for (Transform t = this; t != null; t = t.parentField) if (t == p) return true; return false; }
        public void DetachChildren() { foreach (Transform c in children.ToArray()) c.SetParent(null, true); }
        public int GetSiblingIndex() { return parentField != null ? parentField.children.IndexOf(this) : Player.RootIndex(go); }
        public void SetSiblingIndex(int index)
        {
            if (parentField == null) { Player.MoveRoot(go, index); return; }
            List<Transform> l = parentField.children;
            l.Remove(this);
            l.Insert(Math.Max(0, Math.Min(index, l.Count)), this);
        }
        public void SetAsFirstSibling() { SetSiblingIndex(0); }
        public void SetAsLastSibling() { SetSiblingIndex(int.MaxValue); }
        public IEnumerator GetEnumerator() { return children.ToArray().GetEnumerator(); }

        internal Component GetComponentInChildren(Type type, bool includeInactive)
        {
            Component c = Search(type, includeInactive);
            // Unity returns null when no active match is found in this object or its children.
            // This stub instead returns whatever go.MakeUp gives for the type.
            if (c == null) c = go.MakeUp(type);
            return c;
        }
        Component Search(Type type, bool includeInactive)
        {
            if (!includeInactive && !go.activeInHierarchy) return null;
            Component c = go.FindComponent(type);
            if (c != null) return c;
            foreach (Transform ch in children) { c = ch.Search(type, includeInactive); if (c != null) return c; }
            return null;
        }
        internal T GetComponentInChildren<T>(bool includeInactive) { return (T)(object)GetComponentInChildren(typeof(T), includeInactive); }
        internal void GetComponentsInChildren<T>(bool includeInactive, List<T> result)
        {
            result.Clear();
            Walk(includeInactive, g => g.Collect(result));
        }
        void Walk(bool includeInactive, Action<GameObject> a)
        {
            if (!includeInactive && !go.activeInHierarchy) return;
            a(go);
            foreach (Transform ch in children.ToArray()) ch.Walk(includeInactive, a);
        }
        internal T[] GetComponentsInChildren<T>(bool includeInactive) { List<T> l = new List<T>(); GetComponentsInChildren(includeInactive, l); return l.ToArray(); }
        internal Component[] GetComponentsInChildren(Type type, bool includeInactive)
        {
            List<Component> l = new List<Component>();
            Walk(includeInactive, g => g.Collect(type, l));
            return l.ToArray();
        }
        internal T GetComponentInParent<T>() { return (T)(object)GetComponentInParent(typeof(T)); }
        internal Component GetComponentInParent(Type type)
        {
            for (Transform t = this; t != null; t = t.parentField)
            {
                if (!t.go.activeInHierarchy) continue;
                Component c = t.go.FindComponent(type);
                if (c != null) return c;
            }
            return null;
        }
        internal T[] GetComponentsInParent<T>(bool includeInactive)
        {
            List<T> l = new List<T>();
            for (Transform t = this; t != null; t = t.parentField) if (includeInactive || t.go.activeInHierarchy) t.go.Collect(l);
            return l.ToArray();
        }
        internal void CopyLocal(Transform from) { lp = from.lp; lr = from.lr; ls = from.ls; }
    }
}
