// Stand-in of the Unity engine: RectTransform (plain anchor/size values; rect from the parent's rect).
using System;

namespace UnityEngine
{
    public class RectTransform : Transform
    {
        public enum Axis { Horizontal = 0, Vertical = 1 }
        public enum Edge { Left = 0, Right = 1, Top = 2, Bottom = 3 }

        Vector2 aMin = new Vector2(0.5f, 0.5f), aMax = new Vector2(0.5f, 0.5f), size = new Vector2(100, 100), piv = new Vector2(0.5f, 0.5f);

        public Vector2 anchorMin { get { return aMin; } set { aMin = value; } }
        public Vector2 anchorMax { get { return aMax; } set { aMax = value; } }
        public Vector2 sizeDelta { get { return size; } set { size = value; } }
        public Vector2 pivot { get { return piv; } set { piv = value; } }
        public Vector2 anchoredPosition
        {
            get
            {
                Vector2 p = ParentSize();
                Vector2 anchorRef = new Vector2(Mathf.Lerp(aMin.x, aMax.x, piv.x) - 0.5f, Mathf.Lerp(aMin.y, aMax.y, piv.y) - 0.5f);
                return (Vector2)localPosition - Vector2.Scale(anchorRef, p) - ParentPivotOffset();
            }
            set
            {
                Vector2 p = ParentSize();
                Vector2 anchorRef = new Vector2(Mathf.Lerp(aMin.x, aMax.x, piv.x) - 0.5f, Mathf.Lerp(aMin.y, aMax.y, piv.y) - 0.5f);
                Vector2 lp = value + Vector2.Scale(anchorRef, p) + ParentPivotOffset();
                localPosition = new Vector3(lp.x, lp.y, localPosition.z);
            }
        }
        public Vector3 anchoredPosition3D
        {
            get { Vector2 a = anchoredPosition; return new Vector3(a.x, a.y, localPosition.z); }
            set { anchoredPosition = value; localPosition = new Vector3(localPosition.x, localPosition.y, value.z); }
        }
        public Vector2 offsetMin
        {
            get { return anchoredPosition - Vector2.Scale(size, piv); }
            set { Vector2 d = value - offsetMin; size -= d; anchoredPosition += Vector2.Scale(d, Vector2.one - piv); }
        }
        public Vector2 offsetMax
        {
            get { return anchoredPosition + Vector2.Scale(size, Vector2.one - piv); }
            set { Vector2 d = value - offsetMax; size += d; anchoredPosition += Vector2.Scale(d, piv); }
        }
        public Rect rect
        {
            get
            {
                Vector2 s = Vector2.Scale(aMax - aMin, ParentSize()) + size;
                return new Rect(-piv.x * s.x, -piv.y * s.y, s.x, s.y);
            }
        }
        Vector2 ParentSize()
        {
            RectTransform p = parentField as RectTransform;
            if (p == null) return new Vector2(Screen.width, Screen.height);
            return p.rect.size;
        }
        Vector2 ParentPivotOffset()
        {
            RectTransform p = parentField as RectTransform;
            if (p == null) return Vector2.zero;
            Rect r = p.rect;
            return new Vector2(r.x + r.width * 0.5f, r.y + r.height * 0.5f);
        }
        public void SetSizeWithCurrentAnchors(Axis axis, float s)
        {
            Vector2 ps = ParentSize();
            int i = (int)axis;
            Vector2 sd = size;
            sd[i] = s - ps[i] * (aMax[i] - aMin[i]);
            size = sd;
        }
        public void SetInsetAndSizeFromParentEdge(Edge edge, float inset, float s)
        {
            int axis = edge == Edge.Top || edge == Edge.Bottom ? 1 : 0;
            bool end = edge == Edge.Top || edge == Edge.Right;
            Vector2 a = aMin; a[axis] = end ? 1 : 0; aMin = a;
            a = aMax; a[axis] = end ? 1 : 0; aMax = a;
            Vector2 sd = size; sd[axis] = s; size = sd;
            Vector2 ap = anchoredPosition;
            ap[axis] = end ? -inset - s * (1 - piv[axis]) : inset + s * piv[axis];
            anchoredPosition = ap;
        }
        /// <summary>
        /// Unlike Unity, this stub does not check the array. A null array, or one with fewer than
        /// four elements, throws here; Unity logs an error and returns. GetLocalCorners behaves the
        /// same way.
        /// </summary>
        public void GetWorldCorners(Vector3[] corners)
        {
            Rect r = rect;
            corners[0] = TransformPoint(new Vector3(r.xMin, r.yMin));
            corners[1] = TransformPoint(new Vector3(r.xMin, r.yMax));
            corners[2] = TransformPoint(new Vector3(r.xMax, r.yMax));
            corners[3] = TransformPoint(new Vector3(r.xMax, r.yMin));
        }
        public void GetLocalCorners(Vector3[] corners)
        {
            Rect r = rect;
            corners[0] = new Vector3(r.xMin, r.yMin); corners[1] = new Vector3(r.xMin, r.yMax);
            corners[2] = new Vector3(r.xMax, r.yMax); corners[3] = new Vector3(r.xMax, r.yMin);
        }
        /// <summary>
        /// This method is empty. Every value in this stub is derived from the stored fields when
        /// read, so there is nothing to refresh, whereas Unity recomputes pending layout here.
        /// </summary>
        public void ForceUpdateRectTransforms() { }
        internal void CopyRect(RectTransform o) { aMin = o.aMin; aMax = o.aMax; size = o.size; piv = o.piv; }
    }

}
