/*
 * On Awake, places one pooled collect object under the tagged task NPC point for each pick
 * location, scaled by 1.5, named by its id and set at that location.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using DG;
public class PickPoint : MonoBehaviour
{
    void Awake()
    {
        Transform taskPoint = GameObject.FindWithTag("TaskNpcPoint").transform;
        foreach (var id in MyDictionary.dicPickLocation.Keys)
        {
            Transform pick = MyPoolManager.instance.GetGameObj("Collect_104", taskPoint).transform;
            pick.localScale = new Vector3(1.5f, 1.5f, 1.5f);
            pick.name = "Collect_" + id;
            pick.localPosition = MyDictionary.dicPickLocation[id];
        }
    }
}
