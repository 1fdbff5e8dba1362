using UnityEngine;
using PathologicalGames;

/// <summary>
/// This example illustrates how to respond to a pool's spawn either through a
/// PoolManager event such as PoolManager.Pools[poolName].onCreated or in the
/// prefab through the OnSpawned() method, which is a forwarded message when
/// PrefabPool.instanceBehaviorsAsComponents is set to true.
/// </summary>
public class OnCreatedDelegateExample : MonoBehaviour
{	
    void Awake()
    {
        // The name must match the poolName of the SpawnPool that RunMe should hear about.
        PoolManager.Pools.AddOnCreatedDelegate("Audio", RunMe);
    }

    public void RunMe(SpawnPool pool)
    {
    }
}
