/*
 * Widens the grid's top padding and cell spacing on screens narrower than 16:9, scaling them by
 * how far the aspect ratio falls short.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using System;

/* 图纸围栏布局调整 */
public class DrawingUpgradeLayout : MonoBehaviour
{
    GridLayoutGroup layout;
    float coefficient;
    int originTop = 16;
    float originSpacingX = 15;
    float originSpacingY = 7;

    void Awake()
    {
        layout = transform.GetComponent<GridLayoutGroup>();
        // Aspect ratio divided by 16:9, clamped to 0..1. On a 4:3 screen 1.333/1.778 = 0.75, so 1
        // - 0.75 = 0.25 and top padding becomes 16 + 0.25*4*56 = 72, spacing (53, 70); at 16:9 or
        // wider the originals stay.
        coefficient = Screen.width * 1.0f / Screen.height / (16.0f / 9.0f);
        coefficient = Mathf.Clamp(coefficient, 0, 1);
        ChangeLayout();
    }

    void ChangeLayout()
    {
        layout.padding.top = Convert.ToInt32(originTop + (1 - coefficient) * 4 * 56);
        layout.spacing = new Vector2(originSpacingX + (1 - coefficient) * 4 * 38, originSpacingY + (1 - coefficient) * 4 * 63);
    }
}
