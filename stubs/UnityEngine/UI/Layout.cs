// Stand-in of the Unity engine: ScrollRect and the layout components (a plain layout pass on ForceRebuildLayoutImmediate).
using System;
using System.Collections.Generic;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    /// <summary>
    /// Imitates Unity's ScrollRect, layout groups, ContentSizeFitter and LayoutRebuilder. A layout
    /// group sizes and stacks its children only when a ContentSizeFitter set to PreferredSize on
    /// the same object calls Arrange during a rebuild.
    /// </summary>
    [RequireComponent(typeof(RectTransform))]
    public class ScrollRect : UIBehaviour, IInitializePotentialDragHandler, IBeginDragHandler, IDragHandler, IEndDragHandler, IScrollHandler
    {
        public enum MovementType { Unrestricted = 0, Elastic = 1, Clamped = 2 }
        public enum ScrollbarVisibility { Permanent, AutoHide, AutoHideAndExpandViewport }
        [Serializable] public class ScrollRectEvent : UnityEvent<Vector2> { }
        [SerializeField] RectTransform m_Content;
        [SerializeField] RectTransform m_Viewport;
        [SerializeField] bool m_Horizontal = true, m_Vertical = true;
        [SerializeField] ScrollRectEvent m_OnValueChanged = new ScrollRectEvent();
        public RectTransform content { get { return m_Content; } set { m_Content = value; } }
        public RectTransform viewport { get { return m_Viewport; } set { m_Viewport = value; } }
        public bool horizontal { get { return m_Horizontal; } set { m_Horizontal = value; } }
        public bool vertical { get { return m_Vertical; } set { m_Vertical = value; } }
        /// <summary>
        /// Unlike Unity, this stub has no per-frame update, so movementType, elasticity, inertia
        /// and decelerationRate are stored but never applied, and the scrollbars are never moved.
        /// </summary>
        public MovementType movementType { get; set; } = MovementType.Elastic;
        public float elasticity { get; set; } = 0.1f;
        public bool inertia { get; set; } = true;
        public float decelerationRate { get; set; } = 0.135f;
        public float scrollSensitivity { get; set; } = 1;
        public Scrollbar horizontalScrollbar { get; set; }
        public Scrollbar verticalScrollbar { get; set; }
        public ScrollbarVisibility horizontalScrollbarVisibility { get; set; }
        public ScrollbarVisibility verticalScrollbarVisibility { get; set; }
        public Vector2 velocity { get; set; }
        public ScrollRectEvent onValueChanged { get { return m_OnValueChanged; } set { m_OnValueChanged = value; } }
        protected RectTransform viewRect { get { return m_Viewport != null ? m_Viewport : (RectTransform)transform; } }

        Bounds ContentBounds()
        {
            if (m_Content == null) return new Bounds();
            Vector3[] c = new Vector3[4];
            m_Content.GetWorldCorners(c);
            RectTransform v = viewRect;
            Bounds b = new Bounds(v.InverseTransformPoint(c[0]), Vector3.zero);
            for (int i = 1; i < 4; i++) b.Encapsulate(v.InverseTransformPoint(c[i]));
            return b;
        }
        Bounds ViewBounds() { Rect r = viewRect.rect; return new Bounds(r.center, r.size); }
        float GetNormalized(int axis)
        {
            Bounds cb = ContentBounds(), vb = ViewBounds();
            float hidden = cb.size[axis] - vb.size[axis];
            if (hidden <= 0) return vb.min[axis] > cb.min[axis] ? 1 : 0;
            return (vb.min[axis] - cb.min[axis]) / hidden;
        }
        void SetNormalized(float value, int axis)
        {
            if (m_Content == null) return;
            Bounds cb = ContentBounds(), vb = ViewBounds();
            float hidden = cb.size[axis] - vb.size[axis];
            float contentMin = vb.min[axis] - value * hidden;
            Vector3 lp = m_Content.localPosition;
            float n = lp[axis] + contentMin - cb.min[axis];
            if (Math.Abs(lp[axis] - n) > 0.01f)
            {
                lp[axis] = n;
                m_Content.localPosition = lp;
                velocity = Vector2.zero;
                m_OnValueChanged.Invoke(normalizedPosition);
            }
        }
        public float horizontalNormalizedPosition { get { return GetNormalized(0); } set { SetNormalized(value, 0); } }
        public float verticalNormalizedPosition { get { return GetNormalized(1); } set { SetNormalized(value, 1); } }
        public Vector2 normalizedPosition
        {
            get { return new Vector2(horizontalNormalizedPosition, verticalNormalizedPosition); }
            set { SetNormalized(value.x, 0); SetNormalized(value.y, 1); }
        }
        public virtual void StopMovement() { velocity = Vector2.zero; }
        protected virtual void SetContentAnchoredPosition(Vector2 position)
        {
            if (!m_Horizontal) position.x = m_Content.anchoredPosition.x;
            if (!m_Vertical) position.y = m_Content.anchoredPosition.y;
            if (position != m_Content.anchoredPosition) { m_Content.anchoredPosition = position; m_OnValueChanged.Invoke(normalizedPosition); }
        }
        protected virtual void SetNormalizedPosition(float value, int axis) { SetNormalized(value, axis); }
        public virtual void OnInitializePotentialDrag(PointerEventData eventData) { velocity = Vector2.zero; }
        public virtual void OnBeginDrag(PointerEventData eventData) { }
        /// <summary>
        /// Adds the raw pointer delta, unlike Unity, which measures the drag in the viewport's
        /// local space from where it began and applies elastic or clamped limits.
        /// </summary>
        public virtual void OnDrag(PointerEventData eventData)
        {
            if (m_Content != null && IsActive()) SetContentAnchoredPosition(m_Content.anchoredPosition + eventData.delta);
        }
        public virtual void OnEndDrag(PointerEventData eventData) { }
        /// <summary>
        /// The scroll delta is added as given, unlike Unity, which negates its y and limits the
        /// result by the movement type.
        /// </summary>
        public virtual void OnScroll(PointerEventData data)
        {
            if (m_Content != null && IsActive()) SetContentAnchoredPosition(m_Content.anchoredPosition + data.scrollDelta * scrollSensitivity);
        }
        public virtual void Rebuild(CanvasUpdate executing) { }
        public virtual bool IsActive() { return base.IsActive() && m_Content != null; }
    }

    public interface ILayoutController { void SetLayoutHorizontal(); void SetLayoutVertical(); }
    public interface ILayoutGroup : ILayoutController { }
    public interface ILayoutSelfController : ILayoutController { }

    [RequireComponent(typeof(RectTransform))]
    public abstract class LayoutGroup : UIBehaviour, ILayoutElement, ILayoutGroup
    {
        [SerializeField] protected RectOffset m_Padding = new RectOffset();
        [SerializeField] protected TextAnchor m_ChildAlignment = TextAnchor.UpperLeft;
        public RectOffset padding { get { return m_Padding; } set { m_Padding = value; } }
        public TextAnchor childAlignment { get { return m_ChildAlignment; } set { m_ChildAlignment = value; } }
        protected RectTransform rectTransform { get { return (RectTransform)transform; } }
        protected List<RectTransform> rectChildren
        {
            get
            {
                List<RectTransform> l = new List<RectTransform>();
                foreach (Transform t in transform)
                {
                    RectTransform r = t as RectTransform;
                    if (r == null || !r.gameObject.activeInHierarchy) continue;
                    LayoutElement le = r.gameObject.FindComponent(typeof(LayoutElement)) as LayoutElement;
                    if (le != null && le.ignoreLayout) continue;
                    l.Add(r);
                }
                return l;
            }
        }
        public float preferredWidth { get; protected set; }
        public float preferredHeight { get; protected set; }
        public virtual float minWidth { get { return 0; } }
        public virtual float minHeight { get { return 0; } }
        public virtual float flexibleWidth { get { return -1; } }
        public virtual float flexibleHeight { get { return -1; } }
        /// <summary>
        /// Unlike Unity, these input and layout methods are empty and the min and flexible sizes
        /// are fixed, so a rebuild moves no children through them.
        /// </summary>
        public virtual void CalculateLayoutInputHorizontal() { }
        public virtual void CalculateLayoutInputVertical() { }
        public virtual void SetLayoutHorizontal() { }
        public virtual void SetLayoutVertical() { }
        internal abstract void Arrange();
        internal static Vector2 Preferred(RectTransform r)
        {
            LayoutElement le = r.gameObject.FindComponent(typeof(LayoutElement)) as LayoutElement;
            Vector2 s = r.rect.size;
            if (le != null && le.preferredWidth >= 0) s.x = le.preferredWidth;
            if (le != null && le.preferredHeight >= 0) s.y = le.preferredHeight;
            return s;
        }
        internal static void Place(RectTransform r, float x, float y, Vector2 size)
        {
            r.anchorMin = r.anchorMax = new Vector2(0, 1);
            r.sizeDelta = size;
            r.anchoredPosition = new Vector2(x + size.x * r.pivot.x, -y - size.y * (1 - r.pivot.y));
        }
    }

    public abstract class HorizontalOrVerticalLayoutGroup : LayoutGroup
    {
        [SerializeField] protected float m_Spacing;
        public float spacing { get { return m_Spacing; } set { m_Spacing = value; } }
        public bool childForceExpandWidth { get; set; } = true;
        public bool childForceExpandHeight { get; set; } = true;
        public bool childControlWidth { get; set; } = true;
        public bool childControlHeight { get; set; } = true;
        public bool childScaleWidth { get; set; }
        public bool childScaleHeight { get; set; }
        /// <summary>
        /// Ignores childAlignment and the force-expand, control and scale flags that Unity honours.
        /// Each child keeps its LayoutElement preferred size, or else its current size, and is
        /// stacked from the top-left.
        /// </summary>
        protected void Lay(bool vertical)
        {
            float pos = vertical ? padding.top : padding.left, cross = 0;
            List<RectTransform> kids = rectChildren;
            for (int i = 0; i < kids.Count; i++)
            {
                Vector2 s = Preferred(kids[i]);
                if (vertical) { Place(kids[i], padding.left, pos, s); pos += s.y; cross = Math.Max(cross, s.x); }
                else { Place(kids[i], pos, padding.top, s); pos += s.x; cross = Math.Max(cross, s.y); }
                if (i < kids.Count - 1) pos += m_Spacing;
            }
            if (vertical) { preferredHeight = pos + padding.bottom; preferredWidth = cross + padding.horizontal; }
            else { preferredWidth = pos + padding.right; preferredHeight = cross + padding.vertical; }
        }
    }
    public class HorizontalLayoutGroup : HorizontalOrVerticalLayoutGroup { internal override void Arrange() { Lay(false); } }
    public class VerticalLayoutGroup : HorizontalOrVerticalLayoutGroup { internal override void Arrange() { Lay(true); } }

    public class GridLayoutGroup : LayoutGroup
    {
        public enum Corner { UpperLeft = 0, UpperRight = 1, LowerLeft = 2, LowerRight = 3 }
        public enum Axis { Horizontal = 0, Vertical = 1 }
        public enum Constraint { Flexible = 0, FixedColumnCount = 1, FixedRowCount = 2 }
        [SerializeField] Vector2 m_CellSize = new Vector2(100, 100), m_Spacing;
        public Vector2 cellSize { get { return m_CellSize; } set { m_CellSize = value; } }
        public Vector2 spacing { get { return m_Spacing; } set { m_Spacing = value; } }
        public Corner startCorner { get; set; }
        public Axis startAxis { get; set; }
        public Constraint constraint { get; set; }
        public int constraintCount { get; set; } = 2;
        /// <summary>
        /// startCorner and childAlignment are ignored, unlike Unity, so cells always fill from the
        /// top-left.
        /// </summary>
        internal override void Arrange()
        {
            List<RectTransform> kids = rectChildren;
            int cols;
            if (constraint == Constraint.FixedColumnCount) cols = Math.Max(1, constraintCount);
            else if (constraint == Constraint.FixedRowCount) cols = Math.Max(1, (kids.Count + constraintCount - 1) / Math.Max(1, constraintCount));
            else cols = Math.Max(1, (int)((rectTransform.rect.width - padding.horizontal + m_Spacing.x) / (m_CellSize.x + m_Spacing.x)));
            for (int i = 0; i < kids.Count; i++)
            {
                int c = startAxis == Axis.Horizontal ? i % cols : i / Math.Max(1, (kids.Count + cols - 1) / cols);
                int r = startAxis == Axis.Horizontal ? i / cols : i % Math.Max(1, (kids.Count + cols - 1) / cols);
                Place(kids[i], padding.left + c * (m_CellSize.x + m_Spacing.x), padding.top + r * (m_CellSize.y + m_Spacing.y), m_CellSize);
            }
            int rows = (kids.Count + cols - 1) / cols;
            preferredWidth = padding.horizontal + cols * m_CellSize.x + Math.Max(0, cols - 1) * m_Spacing.x;
            preferredHeight = padding.vertical + rows * m_CellSize.y + Math.Max(0, rows - 1) * m_Spacing.y;
        }
    }

    public static class LayoutRebuilder
    {
        // Lays out the root's children first, then the root itself, as a frame's layout pass would.
        public static void ForceRebuildLayoutImmediate(RectTransform layoutRoot)
        {
            // Unity instead computes layout input first, sets parents before children, and
            // finishes every horizontal step before any vertical one. Here each object does both
            // axes after its children, and no CalculateLayoutInput method is called.
            foreach (Transform t in layoutRoot)
            {
                RectTransform r = t as RectTransform;
                if (r != null) ForceRebuildLayoutImmediate(r);
            }
            foreach (ILayoutController c in layoutRoot.GetComponents<ILayoutController>())
            {
                c.SetLayoutHorizontal();
                c.SetLayoutVertical();
            }
        }
    }

    [RequireComponent(typeof(RectTransform))]
    public class ContentSizeFitter : UIBehaviour, ILayoutSelfController
    {
        public enum FitMode { Unconstrained = 0, MinSize = 1, PreferredSize = 2 }
        public FitMode horizontalFit { get; set; }
        public FitMode verticalFit { get; set; }
        public virtual void SetLayoutHorizontal() { Fit(0); }
        public virtual void SetLayoutVertical() { Fit(1); }
        void Fit(int axis)
        {
            FitMode m = axis == 0 ? horizontalFit : verticalFit;
            if (m == FitMode.Unconstrained) return;
            RectTransform rt = (RectTransform)transform;
            // With MinSize the size stays 0 in this stub, whereas Unity applies the object's
            // minimum layout size.
            float size = 0;
            if (m == FitMode.PreferredSize)
            {
                LayoutGroup g = gameObject.FindComponent(typeof(LayoutGroup)) as LayoutGroup;
                Text t = gameObject.FindComponent(typeof(Text)) as Text;
                Image im = gameObject.FindComponent(typeof(Image)) as Image;
                if (g != null) g.Arrange();
                if (g != null) size = axis == 0 ? g.preferredWidth : g.preferredHeight;
                else if (t != null) size = axis == 0 ? t.preferredWidth : t.preferredHeight;
                else if (im != null) size = axis == 0 ? im.preferredWidth : im.preferredHeight;
            }
            rt.SetSizeWithCurrentAnchors((RectTransform.Axis)axis, size);
        }
    }

    public class LayoutElement : UIBehaviour, ILayoutElement
    {
        public bool ignoreLayout { get; set; }
        public float minWidth { get; set; } = -1;
        public float minHeight { get; set; } = -1;
        public float preferredWidth { get; set; } = -1;
        public float preferredHeight { get; set; } = -1;
        public float flexibleWidth { get; set; } = -1;
        public float flexibleHeight { get; set; } = -1;
        public int layoutPriority { get; set; } = 1;
    }



}
