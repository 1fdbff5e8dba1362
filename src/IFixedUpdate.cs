/*
 * Contract for objects that receive a fixed-update callback with elapsed time.
 */
using UnityEngine;

public interface IFixedUpdate
{
    void OnFixedUpdate(float deltaTime);
}
