/*
 * On Awake, copies each child's world y into its z, so depth follows height, e.g. (3, 5, 0)
 * becomes (3, 5, 5).
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using DG;
public class ChildPosition_Init : MonoBehaviour
{
    void Awake()
    {
        for (int i = 0; i < transform.childCount; i++)
        {
            Vector3 pos = new Vector3(transform.GetChild(i).position.x, transform.GetChild(i).position.y, transform.GetChild(i).position.y);
            transform.GetChild(i).position = pos;
        }
    }
}
