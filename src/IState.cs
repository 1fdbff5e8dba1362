/*
 * State contract with a numeric ID, enter and leave hooks that carry two parameters, and three
 * update hooks.
 */
using UnityEngine;

public interface IState
{
    uint GetStateID();

    void OnEnter(StateMachine machine, IState prevState, object param1, object param2);
    void OnLeave(IState nextState, object param1, object param2);

    void OnUpate();
    void OnFixedUpdate();
    void OnLeteUpdate();
}
