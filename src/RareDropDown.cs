/*
 * A dropdown whose option array is the race-name list.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class RareDropDown : MyDropDown
{
    protected override void Awake ()
    {
        Drd_Array = AllShowTextChinese.raceName;
        base.Awake ();
    }
}
