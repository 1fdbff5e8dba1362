/*
 * Logs a message on entry, then on each Update asks the controller to switch at once to the Login
 * stage.
 */
using UnityEngine;
public class StageEnter : GameStageBase
{
    public StageEnter(StageType state, GameStageManager controller)
        : base(state, controller)
    {
    }

    public override void Enter(object e = null)
    {
        GLog.Log("游戏进入中");
        
    }

    public override void Update(float dt)
    {
        controller.TrySwitchStateImmediately(StageType.Login);
    }
}
