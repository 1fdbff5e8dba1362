/*
 * A dropdown whose option array is the manufacture-type list.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class ProductionDropDown : MyDropDown
{
    protected override void Awake ()
    {
        Drd_Array = AllShowTextChinese.manufactureType;
        base.Awake ();
    }
}
