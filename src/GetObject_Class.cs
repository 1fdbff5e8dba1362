/*
 * Plain data holder: a FlyType, parent transform, position and count.
 */
using UnityEngine;
using UnityEngine.UI;

public class GetObject_Class 
{
    public FlyType type;
    public Transform flyParent;
    public Vector3 flyPos;
    public int number;
}
