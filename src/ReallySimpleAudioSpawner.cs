using UnityEngine;
using System.Collections;
using PathologicalGames;

/// <summary>
/// This is one of the simplest methods possible of spawning an instance. 
/// This component is added to the Emitter object, which has an +AudioSource+
/// component.
/// </summary>
/// <remarks>
/// This method is nice if you prefer to have spawned instances asynchronously
/// spawned by many Emitters or emitters that move around. This is different from
/// having a central AudioBank manager from which you request spawned instances
/// from, then assign them to the Emitters. 
/// 
/// Depending on the implementation (assuming there are multiple emitters), there
/// could be a ton of requests to the AudioBank manager when it would be more
/// optimal to just "always-spawn" and never "request-spawn+assign", that is, 
/// remove the dependence of Emitters on a central manager class.
/// 
/// THIS shows just how easy remote spawning can be. It also allows Emitters to
/// travel between "Pools" or in other words, be children of various pools.
/// </remarks>
public class ReallySimpleAudioSpawner : MonoBehaviour
{
    public AudioSource prefab; // Prefab of the instance to spawn.
    SpawnPool pool;
    public float spawnInterval = 2f; // Interval between spawns.
    
    void Start()
    {
        // The SpawnPool must be on this same GameObject. Without it, pool is null and the first
        // Spawn inside Spawner fails.
        pool = GetComponent<SpawnPool>();
        StartCoroutine(Spawner());
    }
    
    IEnumerator Spawner()
    {
        while (true)
        {
						// The instance is spawned and stored in the local reference.
            AudioSource inst = pool.Spawn(prefab, transform.position, transform.rotation);
						// A reused instance still has its last pitch until this line sets a new
						// one in the 0.7 to 1.4 range.
						inst.pitch = Random.Range(0.7f, 1.4f); // Random pitch!
            yield return new WaitForSeconds(spawnInterval);
        }
    }
}
