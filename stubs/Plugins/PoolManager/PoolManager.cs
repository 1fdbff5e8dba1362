// Replacement of PoolManager (Path-o-logical Games, namespace PathologicalGames), written from the scripts' calls:
// SpawnPool components register in PoolManager.Pools by pool name; a pool really pools (despawned instances are
// deactivated, kept under the pool and reused by the next Spawn of their prefab).
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace PathologicalGames
{
    public static class PoolManager
    {
        public static readonly SpawnPoolsDict Pools = new SpawnPoolsDict();
    }

    public class SpawnPoolsDict
    {
        public delegate void OnCreatedDelegate(SpawnPool pool);

        readonly Dictionary<string, SpawnPool> pools = new Dictionary<string, SpawnPool>();
        readonly Dictionary<string, OnCreatedDelegate> onCreated = new Dictionary<string, OnCreatedDelegate>();

        public SpawnPool this[string key]
        {
            get
            {
                SpawnPool pool;
                if (!pools.TryGetValue(key, out pool))
                    Debug.LogError("A Pool with the name '" + key + "' not found.");
                return pool;
            }
        }

        public void AddOnCreatedDelegate(string poolName, OnCreatedDelegate createdDelegate)
        {
            OnCreatedDelegate d;
            onCreated.TryGetValue(poolName, out d);
            onCreated[poolName] = d + createdDelegate;
        }

        internal void Add(SpawnPool pool)
        {
            pools[pool.poolName] = pool;
            OnCreatedDelegate d;
            if (onCreated.TryGetValue(pool.poolName, out d) && d != null) d(pool);
        }

        internal void Remove(SpawnPool pool)
        {
            SpawnPool p;
            if (pools.TryGetValue(pool.poolName, out p) && p == pool) pools.Remove(pool.poolName);
        }
    }
}
