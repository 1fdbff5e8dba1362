/*
 * A stage type that only forwards its constructor arguments and adds no behaviour.
 */
using UnityEngine;
public class StageCG : GameStageBase
{
    public StageCG(StageType state, GameStageManager controller)
        : base(state, controller)
    {
    }
}
