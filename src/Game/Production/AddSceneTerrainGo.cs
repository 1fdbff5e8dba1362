using UnityEngine;

/// <summary>
/// Puts the scene terrain pieces (clouds) from table SceneTerrain_Cloud into the shop scene, then
/// removes itself.
/// </summary>
public class AddSceneTerrainGo : MonoBehaviour
{
    void Start()
    {
        foreach (SceneTerrain_Cloud cloud in MyDictionary.dicSceneTerrain_Cloud.Values)
        {
            GameObject go = MyPoolManager.instance.GetGameObj(cloud.prefabID, transform);
            go.name = cloud.prefabID + "_" + cloud.id;
            go.transform.position = cloud.pos;
        }
        Destroy(this);
    }
}
