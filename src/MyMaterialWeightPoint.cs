/*
 * Holds one material's three display slot positions and scales.
 */
using UnityEngine;

public class MyMaterialWeightPoint   {
    public int materialID;
public Vector3[] putPoint=new Vector3[3];//原料摆放位置
public Vector3[] localScalPoint = new Vector3[3];//原料大小
}
