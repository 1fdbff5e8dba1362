using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Sits on a scroll list's content. While isRefresh is on, each frame it shows the items that
/// overlap the viewport (the content's parent) and hides the others, so only visible items hold a
/// pooled view.
/// </summary>
public class ScrollView_ItemController : MonoBehaviour
{
    public List<ScrollView_ItemBase> listItemBase = new List<ScrollView_ItemBase>();
    public bool isRefresh;

    void Update()
    {
        if (isRefresh)
            Refresh();
    }

    public void Refresh()
    {
        RectTransform view = transform.parent as RectTransform;
        for (int i = 0; i < listItemBase.Count; i++)
        {
            ScrollView_ItemBase item = listItemBase[i];
            RectTransform itemRect = item.transform as RectTransform;
            bool inView = view == null || itemRect == null || Touches(WorldRect(itemRect), WorldRect(view));
            if (inView && item.state == ScrollView_ItemState.hide)
                item.Show();
            else if (!inView && item.state == ScrollView_ItemState.show)
                item.Hide();
        }
    }

    private static bool Touches(Rect a, Rect b)
    {
        return a.xMin <= b.xMax && b.xMin <= a.xMax && a.yMin <= b.yMax && b.yMin <= a.yMax;
    }

    private static Rect WorldRect(RectTransform t)
    {
        Vector3 p = t.position;
        Vector3 s = t.lossyScale;
        Rect r = t.rect;
        return new Rect(p.x + r.xMin * s.x, p.y + r.yMin * s.y, r.width * s.x, r.height * s.y);
    }
}
