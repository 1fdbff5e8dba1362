/// <summary>
/// Logs on entry, then on each Update asks the controller to switch at once to the Enter stage.
/// </summary>
public class StageAppStart : GameStageBase
{
    public StageAppStart(StageType state, GameStageManager controller)
        : base(state, controller)
    {
    }
    public override void Enter(object e = null)
    {
        GLog.Log("App start~!~!");
    }
    public override void Update(float dt)
    {
        controller.TrySwitchStateImmediately(StageType.Enter);
    }
}
