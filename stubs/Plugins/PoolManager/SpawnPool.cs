// Replacement of PoolManager's SpawnPool (namespace PathologicalGames): a component holding one PrefabPool per
// prefab; Spawn reuses a despawned instance or makes a new one; Despawn deactivates it and puts it back under the pool.
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace PathologicalGames
{
    public class SpawnPool : MonoBehaviour
    {
        public string poolName = "";
        public List<PrefabPool> _perPrefabPoolOptions = new List<PrefabPool>();
        public readonly Dictionary<string, Transform> prefabs = new Dictionary<string, Transform>();

        readonly List<PrefabPool> prefabPools = new List<PrefabPool>();
        readonly List<Transform> spawned = new List<Transform>();

        public Transform group { get { return transform; } }

        void Awake()
        {
            // As in PoolManager: with no name given, the pool is named after its object less "Pool".
            if (poolName == "") poolName = gameObject.name.Replace("Pool", "").Replace("(Clone)", "");
            foreach (PrefabPool p in _perPrefabPoolOptions.ToArray()) CreatePrefabPool(p);
            PoolManager.Pools.Add(this);
        }

        void OnDestroy()
        {
            PoolManager.Pools.Remove(this);
        }

        public void CreatePrefabPool(PrefabPool prefabPool)
        {
            if (GetPrefabPool(prefabPool.prefab) != null) return;
            prefabPool.spawnPool = this;
            prefabPools.Add(prefabPool);
            prefabs[prefabPool.prefab.name] = prefabPool.prefab;
            prefabPool.Preload();
        }

        PrefabPool GetPrefabPool(Transform prefab)
        {
            foreach (PrefabPool p in prefabPools)
                if (p.prefab == prefab) return p;
            return null;
        }

        public Transform Spawn(string prefabName) { return Spawn(prefabs[prefabName]); }
        public Transform Spawn(string prefabName, Transform parent) { return Spawn(prefabs[prefabName], parent); }
        public Transform Spawn(string prefabName, Vector3 pos, Quaternion rot) { return Spawn(prefabs[prefabName], pos, rot); }
        public Transform Spawn(string prefabName, Vector3 pos, Quaternion rot, Transform parent) { return Spawn(prefabs[prefabName], pos, rot, parent); }
        public Transform Spawn(Transform prefab) { return Spawn(prefab, Vector3.zero, Quaternion.identity, null); }
        public Transform Spawn(Transform prefab, Transform parent) { return Spawn(prefab, Vector3.zero, Quaternion.identity, parent); }
        public Transform Spawn(Transform prefab, Vector3 pos, Quaternion rot) { return Spawn(prefab, pos, rot, null); }

        public Transform Spawn(Transform prefab, Vector3 pos, Quaternion rot, Transform parent)
        {
            PrefabPool pp = GetPrefabPool(prefab);
            if (pp == null)
            {
                pp = new PrefabPool(prefab);
                CreatePrefabPool(pp);
            }
            Transform inst = pp.SpawnInstance(pos, rot);
            if (inst == null) return null;
            inst.SetParent(parent != null ? parent : group, true);
            spawned.Add(inst);
            inst.gameObject.BroadcastMessage("OnSpawned", this, SendMessageOptions.DontRequireReceiver);
            return inst;
        }

        // An audio source plays at once and goes back to the pool when it stops playing.
        public AudioSource Spawn(AudioSource prefab, Vector3 pos, Quaternion rot)
        {
            AudioSource src = Spawn(prefab.transform, pos, rot, null).GetComponent<AudioSource>();
            src.Play();
            StartCoroutine(DespawnWhen(src.transform, () => !src.isPlaying));
            return src;
        }

        // A particle system plays at once and goes back to the pool when it has no live particles.
        public ParticleSystem Spawn(ParticleSystem prefab, Vector3 pos, Quaternion rot)
        {
            ParticleSystem ps = Spawn(prefab.transform, pos, rot, null).GetComponent<ParticleSystem>();
            ps.Play(true);
            StartCoroutine(DespawnWhen(ps.transform, () => !ps.IsAlive(true)));
            return ps;
        }

        IEnumerator DespawnWhen(Transform inst, System.Func<bool> done)
        {
            yield return null;
            while (IsSpawned(inst) && !done()) yield return null;
            if (IsSpawned(inst)) Despawn(inst);
        }

        public bool IsSpawned(Transform instance) { return spawned.Contains(instance); }

        public void Despawn(Transform instance)
        {
            if (!spawned.Remove(instance))
            {
                Debug.LogError(poolName + ": " + instance.name + " hasn't been spawned from this pool");
                return;
            }
            foreach (PrefabPool p in prefabPools)
                if (p.DespawnInstance(instance)) break;
        }

        public void Despawn(Transform instance, Transform parent)
        {
            Despawn(instance);
            instance.SetParent(parent, true);
        }

        public void Despawn(Transform instance, float seconds) { StartCoroutine(DespawnLater(instance, seconds, null)); }
        public void Despawn(Transform instance, float seconds, Transform parent) { StartCoroutine(DespawnLater(instance, seconds, parent)); }

        IEnumerator DespawnLater(Transform instance, float seconds, Transform parent)
        {
            yield return new WaitForSeconds(seconds);
            if (!IsSpawned(instance)) yield break;
            if (parent != null) Despawn(instance, parent); else Despawn(instance);
        }

        public void DespawnAll()
        {
            foreach (Transform t in spawned.ToArray()) Despawn(t);
        }
    }
}
