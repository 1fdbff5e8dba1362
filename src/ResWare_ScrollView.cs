/*
 * Keeps a second grid, found under Viewport by path, moving with the scroll content. It copies the
 * content's anchoredPosition once at Awake and again on every onValueChanged event.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
/// <summary>
/// 仓库刷新器械核心代码 保证两个模块统一
/// </summary>
public class ResWare_ScrollView : MyScrollViewNew
{
    public Transform ResourceNumberGridContent;
    public RectTransform RectResourceNumberGridContent;


    protected override void Awake ()
    {
        base.Awake ();
        // Find returns null if the path is missing, and the next line then throws.
        ResourceNumberGridContent = this.transform.Find ("Viewport/ResourceNumberGridContent");
        RectResourceNumberGridContent = ResourceNumberGridContent.GetComponent<RectTransform>();

        RectResourceNumberGridContent.anchoredPosition = content.anchoredPosition;

        onValueChanged.AddListener (delegate(Vector2 data)
        {
            UpdatePosition(data);
        });
    }

    void UpdatePosition(Vector2 data)
    {
        RectResourceNumberGridContent.anchoredPosition = content.anchoredPosition;
    }
}
