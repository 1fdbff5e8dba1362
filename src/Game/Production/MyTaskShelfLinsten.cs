using UnityEngine;

/// <summary>
/// The main-task table (or the wall clock) in the shop: hides its labels in the map editor, fades
/// while other things are edited, and follows the direction of its ornament.
/// </summary>
public class MyTaskShelfLinsten : MonoBehaviour
{
    public static MyTaskShelfLinsten instance;

    private Collider2D mycollider;
    private SpriteRenderer img;

    void Awake()
    {
        instance = this;
        mycollider = GetComponent<PolygonCollider2D>();
        img = GetComponent<SpriteRenderer>();
    }

    void Start()
    {
        Fflush();
    }

    public void MapEdit_Hint()
    {
        if (transform.childCount > 1)
            transform.GetChild(1).localScale = Vector3.zero;
    }

    public void MapEdit_Show()
    {
        if (transform.childCount > 1)
            transform.GetChild(1).localScale = Vector3.one;
    }

    public void Transparency()
    {
        mycollider.enabled = false;
        img.color = MyData.color;
    }

    public void NotTransparency()
    {
        mycollider.enabled = true;
        img.color = new Color32(255, 255, 255, 255);
    }

    /// <summary>
    /// Mirrors the label by the direction of the ornament on the same object (wall clocks have
    /// none and keep theirs).
    /// </summary>
    public void Fflush()
    {
        MyOrnamentLinsten ornament = GetComponent<MyOrnamentLinsten>();
        if (ornament != null && transform.childCount > 1)
        {
            transform.GetChild(1).localScale = new Vector3(ornament.local_X, 1, 1);
        }
        mycollider.enabled = true;
    }
}
