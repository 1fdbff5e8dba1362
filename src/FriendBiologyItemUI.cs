/*
 * Looks up the objects of one list entry by fixed names below the item's root. These are the
 * button, rarity backdrop, model anchor points and text fields.
 */
using UnityEngine;
using UnityEngine.UI;

public class FriendBiologyItemUI
{

    public Transform FriendBiologyItem;
    public Transform FriendBiology;
    public Button FriendBiologyBtn;

    public Image RareBackground;

    public Transform BiologyPoint;
    public Transform Humanoid_Point;
    public Transform FourFoot_Point;

    public Transform AllText;
    public Text BiologyName;
    public Text Level;
    public Transform BiologyAttribute;

    /// <summary>
    /// Transform.Find returns null for a missing name. The chained Find or GetComponent call on
    /// that null then throws a NullReferenceException.
    /// </summary>
    public FriendBiologyItemUI(Transform trans)
    {
        FriendBiologyItem = trans;
        FriendBiology = FriendBiologyItem.Find("FriendBiology");
        FriendBiologyBtn = FriendBiology.GetComponent<Button>();
        RareBackground = FriendBiology.Find("RareBackground").GetComponent<Image>();
        BiologyPoint = FriendBiology.Find("BiologyPoint");
        Humanoid_Point = BiologyPoint.Find("Humanoid_Point");
        FourFoot_Point = BiologyPoint.Find("FourFoot_Point");
        AllText = FriendBiology.Find("AllText");
        BiologyName = AllText.Find("BiologyName").GetComponent<Text>();
        Level = AllText.Find("Level").GetComponent<Text>();
        BiologyAttribute = AllText.Find("BiologyAttribute");
    }
}
