/*
 * An empty MonoBehaviour whose Start and Update do nothing.
 */
using UnityEngine;

public class VelbenoUIBaseFrame : MonoBehaviour
{
    void Start ()
    {
    }

    void Update ()
    {
    }
}
