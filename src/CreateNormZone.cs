/*
 * Publishes itself as a static instance on Awake and carries hidden defaults: height 20, width 18,
 * shop 6 by 6.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
public class CreateNormZone : MonoBehaviour
{
    public static CreateNormZone instance;
    [HideInInspector]
    public int hight = 20;
    [HideInInspector]
    public int wide = 18;
    [HideInInspector]
    public int shopHight = 6;
    [HideInInspector]
    public int shopWide = 6;

    void Awake()
    {
        instance = this;
    }
}
