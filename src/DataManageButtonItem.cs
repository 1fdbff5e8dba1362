/*
 * Caches the Button on an item's root and the Text of its child named Text.
 */
using UnityEngine;
using UnityEngine.UI;

public class DataManageButtonItem
{
    public Button ItemButton;
    public Text Text;

    public DataManageButtonItem(Transform trans)
    {
        ItemButton = trans.GetComponent<Button>();
        Text = trans.Find("Text").GetComponent<Text>();
    }
}
