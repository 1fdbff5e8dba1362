/*
 * One pooled material icon. Init caches the Image on its first child and must run before Show.
 * Show sets the sprite from the material table entry for the given ID and activates the icon, and
 * Hide deactivates it.
 */
using UnityEngine;
using UnityEngine.UI;

public class ShopShelfInformationItemCont : MonoBehaviour
{
    private Image materialImage;

    public void Init()
    {
        materialImage = transform.GetChild(0).GetComponent<Image>();
    }

    public void Show(int materialID)
    {
        materialImage.sprite = MyPoolManager.instance.GetSprite(MyDictionary.dicMaterial[materialID].MaterialPic);
        gameObject.SetActive(true);
    }

    public void Hide()
    {
        gameObject.SetActive(false);
    }
}
