/*
 * Stage with an empty Enter; its Leave only runs the base Leave, so it behaves like the inherited
 * state.
 */
using  UnityEngine;
public class StageLoading : GameStageBase
{
    public StageLoading(StageType state, GameStageManager controller)
        : base(state, controller)
    {
    }
    public override void Enter(object e = null)
    {
    }

    public override void Leave()
    {
        base.Leave();
    }
}
