/*
 * State contract: entered with an event object, left, and updated with elapsed time.
 */
using UnityEngine;

public partial interface IFsmState<T>
{
    void Enter(object e);

    void Leave();

    void Update(float dt);
}
