/*
 * Fills one pooled reward slot of the level gift panel. DataInit keeps the award's type, id and
 * count, resolves the matching currency or material record, and writes its sprite, localized name
 * and count into the slot's UI. The owning panel later reads the kept type, currency and material
 * when the slot's image is pressed.
 */
using UnityEngine;

public class GB_Panel_2_Award : MonoBehaviour
{
    public GameBulletinRewardItem_2UI ui;

    public int type;
    public int id;
    public int number;

    public MyCurrency currency;
    public MyMaterial material;

    public void DataInit(int _type, int _id, int _number)
    {
        type = _type;
        id = _id;
        number = _number;

        // Types 1 and 2 use the type number itself as the currency key. Type 4 uses the id as a
        // currency key, and type 7 uses the id as a material key. Any other type leaves the slot
        // showing whatever it held before.
        switch (_type)
        {
            case 1:
                currency = MyDictionary.dicMyCurrency[_type];
                CurrenctShow(currency);
                break;
            case 2:
                currency = MyDictionary.dicMyCurrency[_type];
                CurrenctShow(currency);
                break;
            case 4:
                currency = MyDictionary.dicMyCurrency[_id];
                CurrenctShow(currency);
                break;
            case 7:
                material = MyDictionary.dicMaterial[_id];
                MyMaterialShow(material);
                break;
            default:
                break;
        }
    }

    void CurrenctShow(MyCurrency currency)
    {
        ui.RewardImage.sprite = MyPoolManager.instance.GetSprite(currency.PicID);
        ui.ButtonAnim.sprite = MyPoolManager.instance.GetSprite(currency.PicID);
        // The first image and the press image get the same sprite, and the press image is returned
        // to unit scale so a reused slot starts unpressed.
        ui.ButtonAnim.transform.localScale = Vector3.one;
        ui.RewardName.text = MyDictionary.dicLanguageTable[currency.NameLangID][MyData.LanguageID];
        ui.RewardNum.text = number.ToString();
    }

    void MyMaterialShow(MyMaterial material)
    {
        ui.RewardImage.sprite = MyPoolManager.instance.GetSprite(material.MaterialPic);
        ui.ButtonAnim.sprite = MyPoolManager.instance.GetSprite(material.MaterialPic);
        ui.ButtonAnim.transform.localScale = Vector3.one;
        ui.RewardName.text = MyDictionary.dicLanguageTable[material.MaterialNameID][MyData.LanguageID];
        ui.RewardNum.text = number.ToString();
    }
}
