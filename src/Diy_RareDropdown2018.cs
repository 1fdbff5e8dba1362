/*
 * Fills the dropdown with the five rarity labels before base Awake.
 */
using UnityEngine;


public class Diy_RareDropdown2018 : MyDropDown
{

    protected override void Awake()
    {
        Drd_Array = DropDownText2018.raceName;
        base.Awake();
    }
}
