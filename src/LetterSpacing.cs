/*
 * Adds extra horizontal spacing between the letters of a Text by moving each glyph's vertices
 * during UI mesh generation. Each glyph is assumed to take six vertices in the triangle stream.
 * Each newline also takes one glyph slot. The offset grows with the character's index in its line
 * and is shifted back according to the horizontal alignment.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

[AddComponentMenu("UI/Effects/Letter Spacing", 14)]
public class LetterSpacing : BaseMeshEffect
{
    [SerializeField]
    private float m_spacing = 0.0f;

    protected LetterSpacing()
    { }

    public float spacing
    {
        get { return m_spacing; }
        set
        {
            // An unchanged value skips the rebuild. Any other value marks the vertices dirty, so
            // ModifyMesh runs again.
            if (m_spacing == value) return;
            m_spacing = value;
            if (graphic != null)
                graphic.SetVerticesDirty();
        }
    }


    public override void ModifyMesh(VertexHelper vh)
    {
        // When the effect is disabled, the mesh is left unchanged.
        if (!IsActive()) return;

        List<UIVertex> verts = new List<UIVertex>();
        vh.GetUIVertexStream(verts);

        Text text = GetComponent<Text>();
        if (text == null)
        {
            Debug.LogWarning("LetterSpacing: Missing Text component");
            return;
        }

        // Only explicit '\n' breaks restart the per-character offset. Lines wrapped by Text are
        // treated as one line.
        string[] lines = text.text.Split('\n');
        Vector3 pos;

        // Spacing is scaled by font size: spacing 10 at fontSize 20 gives 2 units per character.
        float letterOffset = spacing * (float)text.fontSize / 100f;
        float alignmentFactor;
        int glyphIdx = 0;

        // Only the horizontal part of the anchor matters. Upper, middle and lower rows share a
        // factor.
        switch (text.alignment)
        {
            case TextAnchor.LowerLeft:
            case TextAnchor.MiddleLeft:
            case TextAnchor.UpperLeft:
                alignmentFactor = 0f;
                break;
            case TextAnchor.LowerCenter:
            case TextAnchor.MiddleCenter:
            case TextAnchor.UpperCenter:
                alignmentFactor = 0.5f;
                break;
            case TextAnchor.LowerRight:
            case TextAnchor.MiddleRight:
            case TextAnchor.UpperRight:
                alignmentFactor = 1f;
                break;
            default:
                alignmentFactor = 0f;
                break;

        }

        for (int lineIdx = 0; lineIdx < lines.Length; lineIdx++)
        {
            string line = lines[lineIdx];
            // For a centred "abc" with a 2-unit offset, lineOffset is 2*2*0.5 = 2, so the glyphs
            // move by -2, 0 and +2 and the line stays centred.
            float lineOffset = (line.Length - 1) * letterOffset * alignmentFactor;

            for (int charIdx = 0; charIdx < line.Length; charIdx++)
            {
                int vertIdx = glyphIdx * 6;
                int idx0 = vertIdx;
                int idx1 = vertIdx + 1;
                int idx2 = vertIdx + 2;
                int idx3 = vertIdx + 3;
                int idx4 = vertIdx + 4;
                int idx5 = vertIdx + 5;

                // If the stream runs out of glyphs, the loops are left and the glyphs shifted so
                // far are written back.
                if (idx3 > verts.Count - 1)
                    goto writeBack;

                UIVertex v0 = verts[idx0];
                UIVertex v1 = verts[idx1];
                UIVertex v2 = verts[idx2];
                UIVertex v3 = verts[idx3];
                UIVertex v4 = verts[idx4];
                UIVertex v5 = verts[idx5];

                pos = Vector3.right * (letterOffset * (float)charIdx - lineOffset);

                v0.position += pos;
                v1.position += pos;
                v2.position += pos;
                v3.position += pos;
                v4.position += pos;
                v5.position += pos;

                verts[idx0] = v0;
                verts[idx1] = v1;
                verts[idx2] = v2;
                verts[idx3] = v3;
                verts[idx4] = v4;
                verts[idx5] = v5;

                ++glyphIdx;
            }

            ++glyphIdx; //skip newline characters
        }

        writeBack:
        vh.Clear();
        vh.AddUIVertexTriangleStream(verts);
        verts.Clear();
    }
}
