// Stand-in of the Unity engine: Color, Color32, Rect, Bounds, LayerMask, RectOffset.
using System;
using UnityEngine.StandIn;

namespace UnityEngine
{
    [Serializable]
    public struct Color : IEquatable<Color>
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public Color(float r, float g, float b) : this(r, g, b, 1f) { }
        public static Color red { get { return new Color(1, 0, 0, 1); } }
        public static Color green { get { return new Color(0, 1, 0, 1); } }
        public static Color blue { get { return new Color(0, 0, 1, 1); } }
        public static Color white { get { return new Color(1, 1, 1, 1); } }
        public static Color black { get { return new Color(0, 0, 0, 1); } }
        public static Color yellow { get { return new Color(1, 0.921568632f, 0.0156862754f, 1); } }
        public static Color cyan { get { return new Color(0, 1, 1, 1); } }
        public static Color magenta { get { return new Color(1, 0, 1, 1); } }
        public static Color gray { get { return new Color(0.5f, 0.5f, 0.5f, 1); } }
        public static Color grey { get { return gray; } }
        public static Color clear { get { return new Color(0, 0, 0, 0); } }
        public float grayscale { get { return 0.299f * r + 0.587f * g + 0.114f * b; } }
        /// <summary>
        /// In this stub, index 0 to 2 gives r, g or b, and every other index reads or sets a. Unity
        /// instead throws IndexOutOfRangeException for an index outside 0 to 3.
        /// </summary>
        public float this[int i] { get { return i == 0 ? r : i == 1 ? g : i == 2 ? b : a; } set { if (i == 0) r = value; else if (i == 1) g = value; else if (i == 2) b = value; else a = value; } }
        public static Color Lerp(Color x, Color y, float t) { t = Mathf.Clamp01(t); return new Color(x.r + (y.r - x.r) * t, x.g + (y.g - x.g) * t, x.b + (y.b - x.b) * t, x.a + (y.a - x.a) * t); }
        public static Color operator +(Color x, Color y) { return new Color(x.r + y.r, x.g + y.g, x.b + y.b, x.a + y.a); }
        public static Color operator -(Color x, Color y) { return new Color(x.r - y.r, x.g - y.g, x.b - y.b, x.a - y.a); }
        public static Color operator *(Color x, Color y) { return new Color(x.r * y.r, x.g * y.g, x.b * y.b, x.a * y.a); }
        public static Color operator *(Color x, float f) { return new Color(x.r * f, x.g * f, x.b * f, x.a * f); }
        public static Color operator *(float f, Color x) { return x * f; }
        public static Color operator /(Color x, float f) { return new Color(x.r / f, x.g / f, x.b / f, x.a / f); }
        /// <summary>
        /// Equality here is exact per channel. Unity's == compares the two colors as Vector4, so it
        /// also counts nearly equal colors as equal.
        /// </summary>
        public static bool operator ==(Color x, Color y) { return x.Equals(y); }
        public static bool operator !=(Color x, Color y) { return !x.Equals(y); }
        public static implicit operator Vector4(Color c) { return new Vector4(c.r, c.g, c.b, c.a); }
        public static implicit operator Color(Vector4 v) { return new Color(v.x, v.y, v.z, v.w); }
        public static void RGBToHSV(Color c, out float H, out float S, out float V)
        {
            float max = Math.Max(c.r, Math.Max(c.g, c.b)), min = Math.Min(c.r, Math.Min(c.g, c.b)), d = max - min;
            V = max; S = max == 0 ? 0 : d / max;
            if (d == 0) H = 0;
            else if (max == c.r) H = ((c.g - c.b) / d) / 6f;
            else if (max == c.g) H = (2 + (c.b - c.r) / d) / 6f;
            else H = (4 + (c.r - c.g) / d) / 6f;
            if (H < 0) H += 1;
        }
        public static Color HSVToRGB(float H, float S, float V)
        {
            if (S == 0) return new Color(V, V, V);
            float h = (H - (float)Math.Floor(H)) * 6f; int i = (int)h; float f = h - i;
            float p = V * (1 - S), q = V * (1 - S * f), t = V * (1 - S * (1 - f));
            switch (i) { case 0: return new Color(V, t, p); case 1: return new Color(q, V, p); case 2: return new Color(p, V, t); case 3: return new Color(p, q, V); case 4: return new Color(t, p, V); default: return new Color(V, p, q); }
        }
        public bool Equals(Color o) { return r == o.r && g == o.g && b == o.b && a == o.a; }
        public override bool Equals(object o) { return o is Color c && Equals(c); }
        public override int GetHashCode() { return r.GetHashCode() ^ (g.GetHashCode() << 2) ^ (b.GetHashCode() >> 2) ^ (a.GetHashCode() >> 1); }
        public override string ToString() { return string.Format("RGBA({0:F3}, {1:F3}, {2:F3}, {3:F3})", r, g, b, a); }
    }

    [Serializable]
    public struct Color32
    {
        public byte r, g, b, a;
        public Color32(byte r, byte g, byte b, byte a) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public static implicit operator Color(Color32 c) { return new Color(c.r / 255f, c.g / 255f, c.b / 255f, c.a / 255f); }
        public static implicit operator Color32(Color c) { return new Color32(B(c.r), B(c.g), B(c.b), B(c.a)); }
        static byte B(float f) { return (byte)Math.Round(Mathf.Clamp01(f) * 255f); }
        /// <summary>
        /// This stub lerps through Color and rounds each channel, while Unity clamps t and
        /// truncates byte by byte. From 0 to 1 at t = 0.6, Unity gives 0 and this stub gives 1.
        /// </summary>
        public static Color32 Lerp(Color32 x, Color32 y, float t) { return Color.Lerp(x, y, t); }
        public override string ToString() { return string.Format("RGBA({0}, {1}, {2}, {3})", r, g, b, a); }
    }

    [Serializable]
    public struct Rect : IEquatable<Rect>
    {
        float xm, ym, w, h;
        public Rect(float x, float y, float width, float height) { xm = x; ym = y; w = width; h = height; }
        public Rect(Vector2 position, Vector2 size) : this(position.x, position.y, size.x, size.y) { }
        public static Rect zero { get { return new Rect(); } }
        public float x { get { return xm; } set { xm = value; } }
        public float y { get { return ym; } set { ym = value; } }
        public float width { get { return w; } set { w = value; } }
        public float height { get { return h; } set { h = value; } }
        public float xMin { get { return xm; } set { float mx = xMax; xm = value; w = mx - xm; } }
        public float yMin { get { return ym; } set { float my = yMax; ym = value; h = my - ym; } }
        public float xMax { get { return xm + w; } set { w = value - xm; } }
        public float yMax { get { return ym + h; } set { h = value - ym; } }
        public Vector2 position { get { return new Vector2(xm, ym); } set { xm = value.x; ym = value.y; } }
        public Vector2 size { get { return new Vector2(w, h); } set { w = value.x; h = value.y; } }
        public Vector2 center { get { return new Vector2(xm + w / 2, ym + h / 2); } set { xm = value.x - w / 2; ym = value.y - h / 2; } }
        public Vector2 min { get { return new Vector2(xMin, yMin); } }
        public Vector2 max { get { return new Vector2(xMax, yMax); } }
        public bool Contains(Vector2 p) { return p.x >= xMin && p.x < xMax && p.y >= yMin && p.y < yMax; }
        public bool Contains(Vector3 p) { return Contains((Vector2)p); }
        public bool Overlaps(Rect o) { return o.xMax > xMin && o.xMin < xMax && o.yMax > yMin && o.yMin < yMax; }
        public static bool operator ==(Rect a, Rect b) { return a.Equals(b); }
        public static bool operator !=(Rect a, Rect b) { return !a.Equals(b); }
        public bool Equals(Rect o) { return xm == o.xm && ym == o.ym && w == o.w && h == o.h; }
        public override bool Equals(object o) { return o is Rect r && Equals(r); }
        public override int GetHashCode() { return xm.GetHashCode() ^ (w.GetHashCode() << 2) ^ (ym.GetHashCode() >> 2) ^ (h.GetHashCode() >> 1); }
        public override string ToString() { return string.Format("(x:{0:F2}, y:{1:F2}, width:{2:F2}, height:{3:F2})", xm, ym, w, h); }
    }

    [Serializable]
    public struct Bounds
    {
        public Vector3 center, extents;
        public Bounds(Vector3 center, Vector3 size) { this.center = center; extents = size * 0.5f; }
        public Vector3 size { get { return extents * 2; } set { extents = value * 0.5f; } }
        public Vector3 min { get { return center - extents; } set { SetMinMax(value, max); } }
        public Vector3 max { get { return center + extents; } set { SetMinMax(min, value); } }
        public void SetMinMax(Vector3 mn, Vector3 mx) { extents = (mx - mn) * 0.5f; center = mn + extents; }
        public bool Contains(Vector3 p) { Vector3 a = min, b = max; return p.x >= a.x && p.x <= b.x && p.y >= a.y && p.y <= b.y && p.z >= a.z && p.z <= b.z; }
        public bool Intersects(Bounds o) { Vector3 a = min, b = max, c = o.min, d = o.max; return a.x <= d.x && b.x >= c.x && a.y <= d.y && b.y >= c.y && a.z <= d.z && b.z >= c.z; }
        public void Encapsulate(Vector3 p) { SetMinMax(Vector3.Min(min, p), Vector3.Max(max, p)); }
        public void Encapsulate(Bounds b) { Encapsulate(b.min); Encapsulate(b.max); }
        public override string ToString() { return "Center: " + center + ", Extents: " + extents; }
    }

    [Serializable]
    public struct LayerMask
    {
        int m;
        public int value { get { return m; } set { m = value; } }
        public static implicit operator int(LayerMask l) { return l.m; }
        public static implicit operator LayerMask(int i) { return new LayerMask { m = i }; }
        /// <summary>
        /// Only Unity's five built-in layer names are known here. A layer named in the project's
        /// settings gives -1, where Unity gives its index, so GetMask leaves such names out of the
        /// mask.
        /// </summary>
        public static int NameToLayer(string layerName)
        {
            switch (layerName) { case "Default": return 0; case "TransparentFX": return 1; case "Ignore Raycast": return 2; case "Water": return 4; case "UI": return 5; default: return -1; }
        }
        /// <summary>
        /// Any layer other than the five built-in ones gives an empty string here, even where Unity
        /// would return the name the project set for it.
        /// </summary>
        public static string LayerToName(int layer)
        {
            switch (layer) { case 0: return "Default"; case 1: return "TransparentFX"; case 2: return "Ignore Raycast"; case 4: return "Water"; case 5: return "UI"; default: return ""; }
        }
        public static int GetMask(params string[] names) { int r = 0; foreach (string n in names) { int l = NameToLayer(n); if (l >= 0) r |= 1 << l; } return r; }
    }

    [Serializable]
    public class RectOffset
    {
        public int left, right, top, bottom;
        public RectOffset() { }
        public RectOffset(int left, int right, int top, int bottom) { this.left = left; this.right = right; this.top = top; this.bottom = bottom; }
        public int horizontal { get { return left + right; } }
        public int vertical { get { return top + bottom; } }
    }
}
