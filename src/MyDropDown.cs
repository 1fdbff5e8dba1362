/*
 * Dropdown that builds its options from Drd_Array in Awake, so subclasses set Drd_Array before
 * calling base.Awake. Opening the list sets DIYMgr2018's other-window flag and adds a high-order
 * canvas; closing clears the flag and removes it.
 */
using UnityEngine;
using UnityEngine.UI;



public class MyDropDown : Dropdown 
{
    protected string[] Drd_Array;
    protected GameObject targetImage;
    protected Canvas canvas;

    protected override void Awake()
    {
        base.Awake();
        AddDrd_List();
        value = -1;
        // The template's parent's second child receives the temporary sorting canvas.
        targetImage = template.transform.parent.GetChild(1).gameObject;
    }

    protected override void Start()
    {
        base.Start();
        value = 0;
    }

    protected virtual string[] Style
    {
        set
        {
            Drd_Array = value;
        }
    }

    protected override GameObject CreateDropdownList(GameObject template)
    {
        if (DIYMgr2018.Instance!=null)
        {
            DIYMgr2018.Instance.IsShowOtherWindow = true;
        }
        // Override sorting at order 30002 draws this element above the other canvases while the
        // list is open.
        canvas = targetImage.AddComponent<Canvas>();
        canvas.overrideSorting = true;
        canvas.sortingOrder = 30002;
        return base.CreateDropdownList(template);
    }

    protected override void DestroyDropdownList(GameObject dropdownList)
    {
        if (DIYMgr2018.Instance != null)
        {
            DIYMgr2018.Instance.IsShowOtherWindow = false;
        }
        // Removed on close so the next open can add a fresh canvas.
        if (canvas!=null)
        {
            Destroy(canvas);
            canvas = null;
        }
        base.DestroyDropdownList(dropdownList);
    }

    protected virtual void AddDrd_List()
    {
        // Rebuilds from scratch, so repeated calls never duplicate options.
        options.Clear();
        for (int i = 0; i < Drd_Array.Length; i++)
        {
            Dropdown.OptionData head = new Dropdown.OptionData();
            head.text = Drd_Array[i];
            options.Add(head);
        }
    }
}
