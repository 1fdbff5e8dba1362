/*
 * Stage whose Enter forwards to GameStageBase.Enter, which has an empty body.
 */
using UnityEngine;
public class StageLogin : GameStageBase
{
    public StageLogin(StageType state, GameStageManager controller)
        : base(state, controller)
    {
    }

    public override void Enter(object e = null)
    {
        base.Enter(e);

    }
}
