/*
 * Keeps states by key and switches in two steps: TrySwitchState records a target and its data, and
 * the next UpdateState leaves the current state, enters the target with that data and runs its
 * first update in the same call. One of the InitState overloads must run before AddState or any
 * switch, since allStates is null until then.
 */
using System.Collections.Generic;

/// <summary>Plain-class sibling of FsmControllerBaseMono: the switch asked for happens at the next UpdateState.</summary>
public class FsmControllerBase<T>
{
    protected FsmStateBase<T> currentState;
    protected FsmStateBase<T> lastState;
    FsmStateBase<T> targetState;
    protected bool switching;
    protected Dictionary<T, FsmStateBase<T>> allStates;

    public virtual void InitState()
    {
        allStates = new Dictionary<T, FsmStateBase<T>>();
    }

    public void InitState(IEqualityComparer<T> comparer)
    {
        allStates = new Dictionary<T, FsmStateBase<T>>(comparer);
    }

    public void AddState(T stateType, FsmStateBase<T> state)
    {
        // The indexer means adding a key again replaces the earlier state instead of throwing.
        allStates[stateType] = state;
    }

    public bool TrySwitchState(T stateType, object e = null)
    {
        // A second request before the next UpdateState overwrites the pending target, so only the
        // last one is acted on.
        if (switching || !allStates.ContainsKey(stateType))
            return false;
        targetState = allStates[stateType];
        // The data rides on the state object until UpdateState passes it to Enter.
        targetState.userData = e;
        return true;
    }

    /// <summary>Switches and runs the new state's first update at once; refused while a switch is running.</summary>
    public bool TrySwitchStateImmediately(T stateType, object e = null)
    {
        if (!TrySwitchState(stateType, e))
            return false;
        UpdateState(0);
        return true;
    }

    public virtual void UpdateState(float dt)
    {
        if (targetState == null)
        {
            if (currentState != null)
                currentState.Update(dt);
            return;
        }
        try
        {
            // Set before Leave so switch requests made from Leave, Enter or Update are refused;
            // finally clears it even if one of them throws.
            switching = true;
            if (currentState != null)
            {
                lastState = currentState;
                currentState.Leave();
            }
            currentState = targetState;
            // Cleared before Enter so the same switch is not repeated on the next update.
            targetState = null;
            currentState.Enter(currentState.userData);
            currentState.Update(dt);
        }
        finally
        {
            switching = false;
        }
    }
}
