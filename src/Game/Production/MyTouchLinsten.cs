using UnityEngine;

/// <summary>
/// The touch grid used while a building or shelf is dragged in the shop editor: shown while a
/// finger drags, hidden otherwise.
/// </summary>
public class MyTouchLinsten : MonoBehaviour
{
    public static MyTouchLinsten instance;

    void Awake()
    {
        instance = this;
    }

    public void Show()
    {
        gameObject.SetActive(true);
    }

    public void Hide()
    {
        gameObject.SetActive(false);
    }
}
