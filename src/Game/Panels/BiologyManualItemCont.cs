using UnityEngine;

/// <summary>
/// One creature of the biology manual list: the saved creature, its six attributes and its
/// rarity (the highest rarity among its parts' drawings).
/// </summary>
public class BiologyManualItemCont : MonoBehaviour
{
    public BioManualItem2018UI bioManualItem2018UI;
    public MyManual MyManual;
    public int[] SixAttribute;

    public int RareLevel
    {
        get
        {
            int rare = 0;
            string[] parts = MyManual.PartsID.Split(',');
            for (int i = 0; i < parts.Length; i++)
            {
                rare = Mathf.Max(rare, MyTools.DrawingRare(System.Convert.ToInt32(parts[i])));
            }
            return rare;
        }
    }
}
