/*
 * Forwards TurnNext calls to PlayOver on the shared MyUpStarActivity2018 instance.
 */
using System.Runtime.CompilerServices;
using UnityEngine;

public class MyUpStartAnimation : MonoBehaviour
{
    public void TurnNext()
    {
        MyUpStarActivity2018.instance.PlayOver();
    }

    public void Turning()
    {
    }
}
