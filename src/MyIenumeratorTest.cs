/*
 * Defines a coroutine that adds one to num each frame up to the limit of 10, while Update and
 * LateUpdate test num against that same limit.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
public class MyIenumeratorTest : MonoBehaviour
{
    private int num = 0;
    private const int total = 10;
    void Start()
    {

    }
    IEnumerator coRoutine()
    {
        while (num < total)
        {
            num++;
            yield return null;
        }

    }
    void Update()
    {
        if (num < total)
        {
        }
    }
    void LateUpdate()
    {
        if (num < total)
        {
        }

    }
}
