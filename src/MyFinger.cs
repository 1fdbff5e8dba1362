/*
 * Shared pool of two touch slots, each pairing a Touch with an id starting at -1.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using DG;
class MyFinger
{
    public const int count = 2;
    public static List<MyFinger> fingers = new List<MyFinger>();
    public static List<MyFinger> Fingers
    {
        get {
            // Filling only when empty means the first access creates both slots and later accesses
            // reuse them.
            if (fingers.Count == 0)
            {
                for (int i = 0; i < count; ++i)
                {
                    MyFinger finger = new MyFinger();
                    finger.id = -1;
                    fingers.Add(finger);
                }
            }
            return fingers;
        }

    }
    public Touch touch;
    public int id = -1;
}
