/*
 * Pool contract with operations to destroy the pool and check for shrinking.
 */
using UnityEngine;

public interface IPool
{
    void DestroyPool();
    void CheckShrink();
}
