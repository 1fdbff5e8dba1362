/*
 * Shows short pop-ups with an icon and a plus-prefixed amount under the object tagged highest.
 * Awake stores the single Instance and resolves that parent, so it must run before any call. The
 * four GetObject_Anim_1 overloads differ only in how the sprite key is found and where the pop-up
 * goes. The key is either passed in or read from a currency entry's PicID. The position is either
 * a given point or another transform's position. Each overload attaches GetObject_Anim, which
 * removes the pop-up after 2 s.
 */
using UnityEngine;
using UnityEngine.UI;

public class GetObject_AnimManager : MonoBehaviour
{
    public static GetObject_AnimManager Instance;
    private Transform parent;

    private string prefabIdName = "GetObject_AnimItem";
    private string str_Add = "+";

    private void Awake()
    {
        Instance = this;
        // FindWithTag returns null when no object carries the tag, so a scene without one fails
        // here.
        parent =  GameObject.FindWithTag("highest").transform;
    }

    public void GetObject_Anim_1(string imagePrefabID, int number, Vector3 centerPoint)
    {
        var gm = MyPoolManager.instance.GetGameObj(prefabIdName, parent).transform;
        gm.position = centerPoint;
        // The pooled item must have Anim/Image and Anim/Number children.
        Image imageImage = gm.Find("Anim/Image").GetComponent<Image>();
        Text numberText = gm.Find("Anim/Number").GetComponent<Text>();
        imageImage.sprite = MyPoolManager.instance.GetSprite(imagePrefabID);
        // A number of 25 shows as +25.
        numberText.text = str_Add + number;
        var ga = gm.gameObject.AddComponent<GetObject_Anim>();
        ga._Destroy(2f);
    }

    /// <summary>
    /// Resolves the sprite key from the currency table first; the rest matches the string overload.
    /// </summary>
    public void GetObject_Anim_1(int currencyID, int number, Vector3 centerPoint)
    {
        string _key = MyDictionary.dicMyCurrency[currencyID].PicID;
        var gm = MyPoolManager.instance.GetGameObj(prefabIdName, parent).transform;
        gm.position = centerPoint;
        Image imageImage = gm.Find("Anim/Image").GetComponent<Image>();
        Text numberText = gm.Find("Anim/Number").GetComponent<Text>();
        imageImage.sprite = MyPoolManager.instance.GetSprite(_key);
        numberText.text = str_Add + number;
        var ga = gm.gameObject.AddComponent<GetObject_Anim>();
        ga._Destroy(2f);
    }


    public void GetObject_Anim_1(string imagePrefabID, int number, Transform referencePointTrans)
    {
        var gm = MyPoolManager.instance.GetGameObj(prefabIdName, parent).transform;
        gm.position = referencePointTrans.position;
        Image imageImage = gm.Find("Anim/Image").GetComponent<Image>();
        Text numberText = gm.Find("Anim/Number").GetComponent<Text>();
        imageImage.sprite = MyPoolManager.instance.GetSprite(imagePrefabID);
        numberText.text = str_Add + number;
        var ga = gm.gameObject.AddComponent<GetObject_Anim>();
        ga._Destroy(2f);
    }

    public void GetObject_Anim_1(int currencyID, int number, Transform referencePointTrans)
    {
       
        string _key = MyDictionary.dicMyCurrency[currencyID].PicID;
        var gm = MyPoolManager.instance.GetGameObj(prefabIdName, parent).transform;
        gm.position = referencePointTrans.position;
        Image imageImage = gm.Find("Anim/Image").GetComponent<Image>();
        Text numberText = gm.Find("Anim/Number").GetComponent<Text>();
        imageImage.sprite = MyPoolManager.instance.GetSprite(_key);
        numberText.text = str_Add + number;
        var ga = gm.gameObject.AddComponent<GetObject_Anim>();
        ga._Destroy(2f);
    }
}
