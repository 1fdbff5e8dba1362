using UnityEngine;
using System.Collections;
using PathologicalGames;

/// <summary>
/// This test demonstrates how to fire off particle emitters in quick succession
/// without losing the results of the previous emitter.
/// </summary>
public class ParticleWaitTest : MonoBehaviour
{
	public string particlesPoolName; // Pool that contains the particle system.
    public ParticleSystem particleSystemPrefab; // Particle system prefab to spawn.
    public float spawnInterval = 0.25f; // Interval particles are spawned.
	
	// Use this for initialization
	IEnumerator Start () {
		var particlesPool = PoolManager.Pools[particlesPoolName];
		var prefab = particleSystemPrefab;
		// Position and rotation are read once from the prefab, so every spawn appears at the
		// prefab's own placement, not at this object.
		Vector3 prefabXform = particleSystemPrefab.transform.position;
		Quaternion prefabRot = particleSystemPrefab.transform.rotation;
		
		while (true) // Particle spawning loop. Continue forever.
		{
			yield return new WaitForSeconds(spawnInterval);
			
			ParticleSystem emitter = particlesPool.Spawn(prefab, prefabXform, prefabRot);
				// Note that a manager is not necessary because the prefab itself
				// has a ParticleSystem component and is reused between spawning
				// and despawning.

            while (emitter.IsAlive(true))	// If the particle has particles still...
			{
				// Polling every 3 seconds means the next spawn can come up to 3 seconds after the
				// emitter has died.
				yield return new WaitForSeconds(3f);
			}
			
			// Spawn a second particle system clone with the PoolManager.  
			// if you wait a little while after spawning and despawning the
			// first, the first won't be clobbered and will continue to fade.
            var inst = particlesPool.Spawn(prefab, prefabXform, prefabRot);
            // Returns this instance to the pool after 2 seconds. The 2-second wait below matches
            // that delay.
            particlesPool.Despawn(inst.transform, 2);

            yield return new WaitForSeconds(2f);
			
			// An even simpler approach is to just spawn another
			// instance and let it overlap the particle system that may be
			// dying down.
            particlesPool.Spawn(prefab, prefabXform, prefabRot);
		}
    }
}
