using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Settings "About us" page (static text in the prefab); it only closes.
/// </summary>
public class PI_AboutUsPanel : MonoBehaviour
{
    void Awake()
    {
        transform.Find("AboutUs/CloseButton_2").GetComponent<Button>().onClick.AddListener(Close);
        transform.Find("GrayBackground").GetComponent<Button>().onClick.AddListener(Close);
    }

    private void Close()
    {
        Destroy(gameObject);
    }
}
