/*
 * Extends IBaseLogic with parameterless update, late-update and fixed-update hooks.
 */
using UnityEngine;

public interface IGameLogic : IBaseLogic
{
    void OnUpdate();
    void OnLateUpdate();
    void OnFixedUpdate();
}
