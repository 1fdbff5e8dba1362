/*
 * Lets a GameObject carry a MyMaterial value; it has no behaviour of its own.
 */
using UnityEngine;

public class ProBioExpendMaterial : MonoBehaviour {
    public MyMaterial mymaterial;
}
