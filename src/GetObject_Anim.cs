/*
 * Removes its own GameObject after a delay given in seconds.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using DG;


public class GetObject_Anim:MonoBehaviour
{

    public void _Destroy(float destroyTime)
    {
        Destroy(gameObject, destroyTime);
    }

}
