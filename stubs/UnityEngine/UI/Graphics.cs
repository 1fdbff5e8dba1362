// Stand-in of the Unity engine: UI graphics (Canvas, CanvasGroup, Graphic, Image, RawImage, Text, mesh effects). No rendering.
using System;
using System.Collections.Generic;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace UnityEngine
{
    public enum RenderMode { ScreenSpaceOverlay = 0, ScreenSpaceCamera = 1, WorldSpace = 2 }
    public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }
    public enum FontStyle { Normal, Bold, Italic, BoldAndItalic }
    public enum HorizontalWrapMode { Wrap, Overflow }
    public enum VerticalWrapMode { Truncate, Overflow }
    [Flags] public enum AdditionalCanvasShaderChannels { None = 0, TexCoord1 = 1, TexCoord2 = 2, TexCoord3 = 4, Normal = 8, Tangent = 16 }

    [RequireComponent(typeof(RectTransform))]
    public sealed class Canvas : Behaviour
    {
        public RenderMode renderMode { get; set; }
        public Camera worldCamera { get; set; }
        public int sortingOrder { get; set; }
        public bool overrideSorting { get; set; }
        public string sortingLayerName { get; set; } = "Default";
        public int sortingLayerID { get; set; }
        public float planeDistance { get; set; } = 100;
        public float scaleFactor { get; set; } = 1;
        public bool pixelPerfect { get; set; }
        public AdditionalCanvasShaderChannels additionalShaderChannels { get; set; }
        public bool isRootCanvas { get { return transform.parent == null || transform.parent.GetComponentInParent<Canvas>() == null; } }
        public Canvas rootCanvas
        {
            get
            {
                Canvas r = this;
                for (Transform t = transform.parent; t != null; t = t.parent) { Canvas c = t.gameObject.FindComponent(typeof(Canvas)) as Canvas; if (c != null) r = c; }
                return r;
            }
        }
        /// <summary>
        /// Empty in this stub; Unity rebuilds layout and graphics of every canvas here.
        /// </summary>
        public static void ForceUpdateCanvases() { }
    }

    public sealed class CanvasGroup : Behaviour
    {
        float a = 1;
        public float alpha { get { return a; } set { a = Mathf.Clamp01(value); } }
        public bool interactable { get; set; } = true;
        public bool blocksRaycasts { get; set; } = true;
        public bool ignoreParentGroups { get; set; }
    }

    public sealed class CanvasRenderer : Component
    {
        float alpha = 1;
        Color color = Color.white;
        public void SetAlpha(float a) { alpha = a; }
        public float GetAlpha() { return alpha; }
        public void SetColor(Color c) { color = c; }
        public Color GetColor() { return color; }
        public bool cull { get; set; }
        public void Clear() { }
    }

    [Serializable]
    public struct UIVertex
    {
        public Vector3 position, normal;
        public Vector4 tangent;
        public Color32 color;
        public Vector2 uv0, uv1, uv2, uv3;
        public static UIVertex simpleVert { get { return new UIVertex { color = new Color32(255, 255, 255, 255), normal = Vector3.back, tangent = new Vector4(1, 0, 0, -1) }; } }
    }
}

namespace UnityEngine.UI
{
    public class VertexHelper : IDisposable
    {
        readonly List<UIVertex> verts = new List<UIVertex>();
        readonly List<int> indices = new List<int>();
        public VertexHelper() { }
        /// <summary>
        /// The mesh argument is ignored and the helper starts empty, whereas Unity copies the
        /// mesh's vertices in.
        /// </summary>
        public VertexHelper(Mesh m) { }
        public int currentVertCount { get { return verts.Count; } }
        public int currentIndexCount { get { return indices.Count; } }
        public void Clear() { verts.Clear(); indices.Clear(); }
        public void PopulateUIVertex(ref UIVertex vertex, int i) { vertex = verts[i]; }
        public void SetUIVertex(UIVertex vertex, int i) { verts[i] = vertex; }
        public void AddVert(UIVertex v) { verts.Add(v); }
        public void AddVert(Vector3 position, Color32 color, Vector2 uv0) { verts.Add(new UIVertex { position = position, color = color, uv0 = uv0 }); }
        public void AddTriangle(int a, int b, int c) { indices.Add(a); indices.Add(b); indices.Add(c); }
        public void AddUIVertexQuad(UIVertex[] q) { int s = verts.Count; verts.AddRange(q); AddTriangle(s, s + 1, s + 2); AddTriangle(s + 2, s + 3, s); }
        public void AddUIVertexTriangleStream(List<UIVertex> stream) { int s = verts.Count; verts.AddRange(stream); for (int i = 0; i < stream.Count; i++) indices.Add(s + i); }
        public void GetUIVertexStream(List<UIVertex> stream) { stream.Clear(); foreach (int i in indices) stream.Add(verts[i]); }
        /// <summary>
        /// Writes nothing to the mesh, unlike Unity, which fills it from the collected vertices and
        /// indices.
        /// </summary>
        public void FillMesh(Mesh mesh) { }
        public void Dispose() { Clear(); }
    }

    public interface IMeshModifier { void ModifyMesh(VertexHelper verts); }
    public interface IMaterialModifier { Material GetModifiedMaterial(Material baseMaterial); }
    public interface ICanvasElement { }
    public interface ILayoutElement { }
    public interface IClippable { }
    public interface IMaskable { }

    [RequireComponent(typeof(RectTransform))]
    public abstract class Graphic : UIBehaviour, ICanvasElement
    {
        static Material defaultMat;
        public static Material defaultGraphicMaterial { get { return defaultMat ?? (defaultMat = new Material { name = "Default UI Material" }); } }
        [SerializeField] protected Color m_Color = Color.white;
        [SerializeField] protected Material m_Material;
        public virtual Color color { get { return m_Color; } set { m_Color = value; } }
        public bool raycastTarget { get; set; } = true;
        public virtual Material material { get { return m_Material ?? defaultGraphicMaterial; } set { m_Material = value; } }
        public virtual Material materialForRendering { get { return material; } }
        public virtual Texture mainTexture { get { return null; } }
        public RectTransform rectTransform { get { return (RectTransform)transform; } }
        public Canvas canvas { get { return GetComponentInParent<Canvas>(); } }
        public CanvasRenderer canvasRenderer { get { return gameObject.FindComponent(typeof(CanvasRenderer)) as CanvasRenderer ?? gameObject.AddComponent<CanvasRenderer>(); } }
        public int depth { get { return -1; } }
        /// <summary>
        /// The dirty calls are empty here, so no rebuild is ever queued as it would be in Unity.
        /// </summary>
        public virtual void SetAllDirty() { }
        public virtual void SetLayoutDirty() { }
        public virtual void SetVerticesDirty() { }
        public virtual void SetMaterialDirty() { }
        public virtual void SetNativeSize() { }
        public virtual void Rebuild(CanvasUpdate update) { }
        protected virtual void OnPopulateMesh(VertexHelper vh) { vh.Clear(); }
        /// <summary>
        /// Both cross-fades apply the target at once, ignoring duration; CrossFadeColor also sets
        /// alpha even when useAlpha is false, unlike Unity.
        /// </summary>
        public virtual void CrossFadeColor(Color targetColor, float duration, bool ignoreTimeScale, bool useAlpha) { canvasRenderer.SetColor(targetColor); }
        public virtual void CrossFadeAlpha(float alpha, float duration, bool ignoreTimeScale) { canvasRenderer.SetAlpha(alpha); }
        /// <summary>
        /// Ignores the point and camera; Unity also asks raycast filters on the object and its
        /// parents, such as masks and canvas groups.
        /// </summary>
        public virtual bool Raycast(Vector2 sp, Camera eventCamera) { return isActiveAndEnabled; }
    }
    public enum CanvasUpdate { Prelayout, Layout, PostLayout, PreRender, LatePreRender, MaxUpdateValue }

    public abstract class MaskableGraphic : Graphic, IMaskable, IClippable, IMaterialModifier
    {
        public bool maskable { get; set; } = true;
        public virtual Material GetModifiedMaterial(Material baseMaterial) { return baseMaterial; }
        public virtual void RecalculateMasking() { }
        public virtual void RecalculateClipping() { }
    }

    public class Image : MaskableGraphic, ILayoutElement
    {
        public enum Type { Simple = 0, Sliced = 1, Tiled = 2, Filled = 3 }
        public enum FillMethod { Horizontal = 0, Vertical = 1, Radial90 = 2, Radial180 = 3, Radial360 = 4 }
        public enum OriginHorizontal { Left, Right }
        public enum OriginVertical { Bottom, Top }
        public enum Origin90 { BottomLeft, TopLeft, TopRight, BottomRight }
        public enum Origin180 { Bottom, Left, Top, Right }
        public enum Origin360 { Bottom, Right, Top, Left }
        [SerializeField] Sprite m_Sprite;
        Sprite m_OverrideSprite;
        float fill = 1;
        public Sprite sprite { get { return m_Sprite; } set { m_Sprite = value; } }
        public Sprite overrideSprite { get { return m_OverrideSprite ?? m_Sprite; } set { m_OverrideSprite = value; } }
        public Type type { get; set; }
        public FillMethod fillMethod { get; set; } = FillMethod.Radial360;
        public float fillAmount { get { return fill; } set { fill = Mathf.Clamp01(value); } }
        public bool fillClockwise { get; set; } = true;
        public int fillOrigin { get; set; }
        public bool fillCenter { get; set; } = true;
        public bool preserveAspect { get; set; }
        public float alphaHitTestMinimumThreshold { get; set; }
        public bool useSpriteMesh { get; set; }
        public override Texture mainTexture { get { return overrideSprite != null ? overrideSprite.texture : null; } }
        public float preferredWidth { get { return overrideSprite != null ? overrideSprite.rect.width : 0; } }
        public float preferredHeight { get { return overrideSprite != null ? overrideSprite.rect.height : 0; } }
        public override void SetNativeSize()
        {
            if (overrideSprite == null) return;
            RectTransform rt = rectTransform;
            rt.anchorMax = rt.anchorMin;
            rt.sizeDelta = overrideSprite.rect.size;
        }
    }

    public class RawImage : MaskableGraphic
    {
        public Texture texture { get; set; }
        public Rect uvRect { get; set; } = new Rect(0, 0, 1, 1);
        public override Texture mainTexture { get { return texture; } }
        public override void SetNativeSize() { if (texture != null) rectTransform.sizeDelta = new Vector2(texture.width, texture.height); }
    }

    public class Text : MaskableGraphic, ILayoutElement
    {
        [SerializeField] protected string m_Text = "";
        public virtual string text { get { return m_Text; } set { m_Text = value ?? ""; } }
        public Font font { get; set; }
        public int fontSize { get; set; } = 14;
        public FontStyle fontStyle { get; set; }
        public TextAnchor alignment { get; set; }
        public bool alignByGeometry { get; set; }
        public float lineSpacing { get; set; } = 1;
        public bool supportRichText { get; set; } = true;
        public bool resizeTextForBestFit { get; set; }
        public int resizeTextMinSize { get; set; } = 10;
        public int resizeTextMaxSize { get; set; } = 40;
        public HorizontalWrapMode horizontalOverflow { get; set; }
        public VerticalWrapMode verticalOverflow { get; set; }
        public float pixelsPerUnit { get { return 1; } }
        // Plain metrics: a CJK character is fontSize wide, any other character half that.
        float LineWidth(string line)
        {
            float w = 0;
            foreach (char c in line) w += c >= 0x2E80 ? fontSize : fontSize * 0.5f;
            return w;
        }
        public virtual float preferredWidth
        {
            get { float w = 0; foreach (string l in m_Text.Split('\n')) w = Math.Max(w, LineWidth(l)); return w; }
        }
        /// <summary>
        /// Unity measures with the font, whereas this stub counts wrapped lines from the width
        /// estimate; for example, fontSize 14 and a 40-character Latin line give width 280, which
        /// in a 100-wide rect counts as 3 lines, so the height is 3 × 14 × 1 × 1.15 = 48.3.
        /// </summary>
        public virtual float preferredHeight
        {
            get
            {
                int lines = 0;
                float width = rectTransform.rect.width;
                foreach (string l in m_Text.Split('\n'))
                    lines += horizontalOverflow == HorizontalWrapMode.Wrap && width > 0 ? Math.Max(1, (int)Math.Ceiling(LineWidth(l) / width)) : 1;
                return lines * fontSize * lineSpacing * 1.15f;
            }
        }
        public override Texture mainTexture { get { return null; } }
    }

    [ExecuteInEditMode]
    public abstract class BaseMeshEffect : UIBehaviour, IMeshModifier
    {
        public Graphic graphic { get { return GetComponent<Graphic>(); } }
        public virtual void ModifyMesh(Mesh mesh) { }
        public abstract void ModifyMesh(VertexHelper vh);
    }
    public class Shadow : BaseMeshEffect
    {
        public Color effectColor { get; set; } = new Color(0, 0, 0, 0.5f);
        public Vector2 effectDistance { get; set; } = new Vector2(1, -1);
        public bool useGraphicAlpha { get; set; } = true;
        /// <summary>
        /// Adds no shadow vertices; in Unity this copies the mesh offset by effectDistance in
        /// effectColor, and Outline draws several such copies.
        /// </summary>
        public override void ModifyMesh(VertexHelper vh) { }
    }
    public class Outline : Shadow { }
    public class PositionAsUV1 : BaseMeshEffect { public override void ModifyMesh(VertexHelper vh) { } }

    public class Mask : UIBehaviour
    {
        public bool showMaskGraphic { get; set; } = true;
        public RectTransform rectTransform { get { return (RectTransform)transform; } }
    }
    public class RectMask2D : UIBehaviour
    {
        public RectTransform rectTransform { get { return (RectTransform)transform; } }
    }

    [RequireComponent(typeof(Canvas))]
    public class GraphicRaycaster : BaseRaycaster
    {
        public enum BlockingObjects { None = 0, TwoD = 1, ThreeD = 2, All = 3 }
        public bool ignoreReversedGraphics { get; set; } = true;
        public BlockingObjects blockingObjects { get; set; }
        /// <summary>
        /// Appends nothing, so no graphic is ever hit, whereas Unity adds every graphic under the
        /// pointer.
        /// </summary>
        public void Raycast(PointerEventData eventData, List<RaycastResult> resultAppendList) { }
    }

    [RequireComponent(typeof(RectTransform))]
    public class CanvasScaler : UIBehaviour
    {
        public enum ScaleMode { ConstantPixelSize, ScaleWithScreenSize, ConstantPhysicalSize }
        public enum ScreenMatchMode { MatchWidthOrHeight = 0, Expand = 1, Shrink = 2 }
        public ScaleMode uiScaleMode { get; set; }
        public Vector2 referenceResolution { get; set; } = new Vector2(800, 600);
        public ScreenMatchMode screenMatchMode { get; set; }
        public float matchWidthOrHeight { get; set; }
        public float scaleFactor { get; set; } = 1;
        public float referencePixelsPerUnit { get; set; } = 100;
    }
}
