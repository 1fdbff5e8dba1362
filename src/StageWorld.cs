/*
 * Stage whose Enter, Update and Leave are all empty overrides, so none of the base versions run.
 */
using UnityEngine;
public class StageWorld : GameStageBase
{
    public StageWorld(StageType state, GameStageManager controller)
        : base(state, controller)
    {
    }
    public override void Enter(object e = null)
    {
        
    }
    public override void Update(float dt)
    {    
    }

    public override void Leave()
    {
    }


}
