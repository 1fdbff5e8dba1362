using UnityEngine;
using System.Collections;

using PathologicalGames; // Required to access the PoolManager class.

/// <summary>
/// This class demonstrates how to spawn particles from PoolManager's Pools 
/// member, which is a central dictionary. Pools may be spawned remotely in 
/// this manner from any class.
/// 
/// Pools are also +SpawnPool+ components. They both control loading PrefabPools
/// and making instances. A Pool can be accessed from any class through the 
/// +PoolManager.Pools+ static member.
/// </summary>
public class ReallySimpleParticleSpawner : MonoBehaviour
{
    /// <summary>
    /// The first spawn runs inside Start with no wait before it, so a pool with this name must
    /// already be registered by then.
    /// </summary>
    public string poolName; // Name of the particle pool/manager
    public ParticleSystem prefab; // Prefab of the instance to spawn.
    public float spawnInterval = 1f; // Interval between spawns.

    void Start()
    {
        StartCoroutine(ParticleSpawner());
    }
        
    IEnumerator ParticleSpawner()
    {
        while (true)
        {
						// The instance is NOT stored since Default_DespawnOnPSDone
						// is set to true in the particle system. This tells the
						// pool/manager that the instance is despawned when the 
						// particle system stops emitting particles.
            PoolManager.Pools[poolName].Spawn(prefab, transform.position, transform.rotation);
            // Each spawn uses this object's current transform, so a moving spawner leaves
            // instances along its path.
            yield return new WaitForSeconds(spawnInterval);
        }
    }
}
