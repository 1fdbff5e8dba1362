/*
 * Fills the dropdown with the seven DIY attribute labels before base Awake.
 */
using UnityEngine;


public class Diy_AttributeDropdown2018 : MyDropDown
{

    protected override void Awake()
    {
        Drd_Array = DropDownText2018.attributeName_Six_DIY;
        base.Awake();
    }
}
