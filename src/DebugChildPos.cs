/*
 * When isDebug is set, walks the children once and then clears the flag until it is set again.
 */
using UnityEngine;

public class DebugChildPos : MonoBehaviour
{
    public bool isDebug; 
	void Update()
    {
        if (isDebug)
        {
            for (int i = 0; i < transform.childCount; i++)
            {
                Transform t = transform.GetChild(i);
            }
            isDebug = false;
        }
    }
}
