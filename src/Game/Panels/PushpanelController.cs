/*
 * Each row takes its setting key from its position among its siblings, so the rows under the
 * parent must be in the same order as keys. Awake copies the stored value into the toggle, where 1
 * means on, and only then subscribes. OnValueChanged writes the new 0 or 1 both to MySetting and
 * to the database under the same key.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One row of the push settings page: a toggle for one kind of notice, kept in the saved settings
/// (TF_* keys, one per row in sibling order).
/// </summary>
public class PushpanelController : MonoBehaviour
{
    /// <summary>
    /// Index i is the key of the sibling at index i, so the first row controls TF_EggFree.
    /// </summary>
    private static readonly string[] keys = { "TF_EggFree", "TF_TravelBusinessman", "TF_MakeMaterialMakeFinish", "TF_MakeBioFinish", "TF_TargetTask", "TF_WorkFinish" };
    private string key;

    void Awake()
    {
        // A row at sibling index 6 or higher has no key and throws here.
        key = keys[transform.GetSiblingIndex()];
        Toggle toggle = transform.Find("Toggle").GetComponent<Toggle>();
        // isOn is set before the listener is added, so opening the page does not save anything.
        toggle.isOn = GetValue() == 1;
        toggle.onValueChanged.AddListener(OnValueChanged);
    }

    private int GetValue()
    {
        switch (key)
        {
            case "TF_EggFree": return MySetting.TF_EggFree;
            case "TF_TravelBusinessman": return MySetting.TF_TravelBusinessman;
            case "TF_MakeMaterialMakeFinish": return MySetting.TF_MakeMaterialMakeFinish;
            case "TF_MakeBioFinish": return MySetting.TF_MakeBioFinish;
            case "TF_TargetTask": return MySetting.TF_TargetTask;
            // The last key, TF_WorkFinish, falls into the default branch.
            default: return MySetting.TF_WorkFinish;
        }
    }

    private void OnValueChanged(bool isOn)
    {
        int value = isOn ? 1 : 0;
        switch (key)
        {
            case "TF_EggFree": MySetting.TF_EggFree = value; break;
            case "TF_TravelBusinessman": MySetting.TF_TravelBusinessman = value; break;
            case "TF_MakeMaterialMakeFinish": MySetting.TF_MakeMaterialMakeFinish = value; break;
            case "TF_MakeBioFinish": MySetting.TF_MakeBioFinish = value; break;
            case "TF_TargetTask": MySetting.TF_TargetTask = value; break;
            default: MySetting.TF_WorkFinish = value; break;
        }
        SqliteMethodImplementation.GetInstance().UpdataSetting(key, value);
    }
}
