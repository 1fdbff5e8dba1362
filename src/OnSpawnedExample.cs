using UnityEngine;
using PathologicalGames;

/// <summary>
/// This example illustrates how to respond to a pool's spawn either through a
/// PoolManager event such as PoolManager.Pools[poolName].onCreated or in the
/// prefab through the OnSpawned() method, which is a forwarded message when
/// PrefabPool.instanceBehaviorsAsComponents is set to true. 
/// </summary>
public class OnSpawnedExample : MonoBehaviour
{	
    // This is a forwarded message when 
    // PoolManager.Pools[].instanceBehaviorsAsComponents is set to true.
    void OnSpawned(SpawnPool pool)
    {
        // Both messages receive the owning pool, so one script on a prefab shared by several pools
        // can tell which pool spawned or despawned it.
        Debug.Log("OnSpawnedExample | OnSpawned running for '" + name + "' in pool '" + pool.poolName + "'.");
    }

    // This is a forwarded message when 
    // PoolManager.Pools[].instanceBehaviorsAsComponents is set to true.
    void OnDespawned(SpawnPool pool)
    {
        Debug.Log("OnSpawnedExample | OnDespawned unning for '" + name + "' in pool '" + pool.poolName + "'.");
    }
}
