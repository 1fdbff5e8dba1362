/*
 * Makes every sibling of this object follow its anchoredPosition. At Awake it collects all other
 * children of the shared parent and subscribes to the ScrollRect two levels up; each scroll event
 * then copies this object's position onto each sibling.
 */
using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// 压图控制核心代码 保证 壳中节点 和 图像一块动
/// </summary>
public class ScrollViewContentSync : MonoBehaviour
{
    public RectTransform originContent;
    public RectTransform[] targetContent;
    Transform parent;
    ScrollRect scrollview;
    int targetNumber = 0;
    private void Awake ()
    {
        originContent = this.transform.GetComponent<RectTransform>();
        parent = this.transform.parent;
        int childnum = parent.childCount;

        // With no siblings, nothing is collected and no listener is added.
        if (childnum > 1)
        {
            targetNumber = childnum - 1;

            targetContent = new RectTransform[targetNumber];
            int index = 0;
            for (int i = 0;i < childnum;i ++)
            {
                if (parent.GetChild (i) != this.transform)
                {
                    targetContent [index] = parent.GetChild (i).GetComponent<RectTransform> ();
                    index++;
                }
            }

            // The ScrollRect must sit on the parent's parent.
            scrollview = this.transform.parent.parent.GetComponent<ScrollRect> ();
            scrollview.onValueChanged.AddListener (delegate(Vector2 data)
                {
                    Sync(data);
                });
        }
    }

    void Sync(Vector2 data)
    {
        for (int i = 0; i < targetNumber; i++)
        {
            // The event data is ignored; every sibling takes this object's current position.
            targetContent [i].anchoredPosition = originContent.anchoredPosition;
        }
    }
}
