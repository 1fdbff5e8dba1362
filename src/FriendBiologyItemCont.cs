/*
 * Attaches an item's view wrapper; Init must run before friendBiologyItemUI is used.
 */
using UnityEngine;
using UnityEngine.UI;

public class FriendBiologyItemCont : MonoBehaviour
{

    public FriendBiologyItemUI friendBiologyItemUI;

    public void Init()
    {
        friendBiologyItemUI = new FriendBiologyItemUI(transform);
    }

}
