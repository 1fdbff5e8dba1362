/*
 * Data for one terrain cloud: id, prefab name and position.
 */
using UnityEngine;

public class SceneTerrain_Cloud  {
    public int id;
    public string prefabID;
    public Vector3 pos;

}
