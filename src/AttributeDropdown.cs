/*
 * Sets the dropdown's option array to the seven attribute labels, starting with the auto entry,
 * before running the base Awake; the other two overrides only forward to MyDropDown.
 */
using UnityEngine;
using UnityEngine.EventSystems;
/// <summary>
/// 属性下拉框
/// </summary>
public class AttributeDropdown : MyDropDown
{
    protected override void Awake()
    {
        Drd_Array = new string[] { "自动", "体力", "灵巧", "智慧", "魅力", "魔性", "强壮" };
        base.Awake();
    }
    protected override void DestroyDropdownList(GameObject dropdownList)
    {
        base.DestroyDropdownList(dropdownList);
    }
    public override void OnPointerDown(PointerEventData eventData)
    {
        base.OnPointerDown(eventData);
    }

}
