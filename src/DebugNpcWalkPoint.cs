/*
 * Loops over this object's child transforms once, when Awake runs.
 */
using UnityEngine;

public class DebugNpcWalkPoint : MonoBehaviour
{

    void Awake()
    {
        for (int i = 0; i < transform.childCount; i++)
        {

        }
    }

}
