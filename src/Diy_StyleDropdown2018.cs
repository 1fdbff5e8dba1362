/*
 * Fills the dropdown with the five style labels before base Awake.
 */
using UnityEngine;


public class Diy_StyleDropdown2018 : MyDropDown
{

    protected override void Awake()
    {
        Drd_Array = DropDownText2018.allStyleOptionName;
        base.Awake();
    }
}
