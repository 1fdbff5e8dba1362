// Replacement of PoolManager's PrefabPool (namespace PathologicalGames): the spawned and despawned instances of one
// prefab, with preloading and the instance limit (limitInstances/limitAmount/limitFIFO). Culling settings are kept
// but not acted on (culling only frees memory).
using System.Collections.Generic;
using UnityEngine;

namespace PathologicalGames
{
    public class PrefabPool
    {
        public Transform prefab;
        public int preloadAmount = 1;
        public bool limitInstances = false;
        public int limitAmount = 100;
        public bool limitFIFO = false;
        public bool cullDespawned = false;
        public int cullAbove = 50;
        public int cullDelay = 60;
        public int cullMaxPerPass = 5;
        public SpawnPool spawnPool;

        readonly List<Transform> spawned = new List<Transform>();
        readonly List<Transform> despawned = new List<Transform>();

        public PrefabPool(Transform prefab) { this.prefab = prefab; }

        public int totalCount { get { return spawned.Count + despawned.Count; } }

        internal void Preload()
        {
            while (totalCount < preloadAmount)
            {
                Transform inst = SpawnNew(Vector3.zero, Quaternion.identity);
                spawned.Remove(inst);
                despawned.Add(inst);
                inst.gameObject.SetActive(false);
            }
        }

        internal Transform SpawnInstance(Vector3 pos, Quaternion rot)
        {
            if (limitInstances && limitFIFO && spawned.Count >= limitAmount)
                spawnPool.Despawn(spawned[0]);
            if (despawned.Count == 0)
            {
                if (limitInstances && totalCount >= limitAmount) return null;
                return SpawnNew(pos, rot);
            }
            Transform inst = despawned[0];
            despawned.RemoveAt(0);
            spawned.Add(inst);
            inst.position = pos;
            inst.rotation = rot;
            inst.gameObject.SetActive(true);
            return inst;
        }

        Transform SpawnNew(Vector3 pos, Quaternion rot)
        {
            Transform inst = Object.Instantiate(prefab.gameObject, pos, rot).transform;
            inst.name = prefab.name + (totalCount + 1).ToString("#000");
            inst.SetParent(spawnPool.group, true);
            spawned.Add(inst);
            return inst;
        }

        internal bool DespawnInstance(Transform inst)
        {
            if (!spawned.Remove(inst)) return false;
            despawned.Add(inst);
            inst.gameObject.BroadcastMessage("OnDespawned", spawnPool, SendMessageOptions.DontRequireReceiver);
            inst.gameObject.SetActive(false);
            inst.SetParent(spawnPool.group, true);
            return true;
        }
    }
}
