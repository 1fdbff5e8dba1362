/*
 * Generic state-machine controller contract keyed by T: get the current state or a state by key,
 * initialize, switch normally or immediately, and update with elapsed time.
 */
using UnityEngine;

public partial interface IFsmController<T>
{
    IFsmState<T> GetCurrentState();

    void InitState();

    IFsmState<T> GetState(T stateType);

    bool SwitchState(T stateType, object e);

    bool SwitchStateImmediately(T stateType, object e);

    void UpdateState(float dt);
}
