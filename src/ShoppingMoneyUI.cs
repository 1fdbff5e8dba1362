/*
 * Looks up the recharge panel's title image, item container and close button under its "Recharge"
 * child.
 */
using UnityEngine.UI;
using UnityEngine;

public class ShoppingMoneyUI
{
    public Transform ItemContent;
    public Image TitleImage;
    public Button CloseButton;

    public ShoppingMoneyUI(Transform trans)
    {
        // Every lookup below depends on this child; if it is missing, the constructor throws.
        Transform Recharge = trans.Find("Recharge");
        TitleImage = Recharge.Find("TitleImage").GetComponent<Image>();
        ItemContent = Recharge.Find("ItemContent");

        TitleImage = Recharge.Find("TitleImage").GetComponent<Image>();
        CloseButton = Recharge.Find("CloseButton").GetComponent<Button>();
    }
}
