/// <summary>
/// Manager contract: exposes a LogicWeight and has awake, init, reset, scene-change, destroy, pause
/// and focus hooks.
/// </summary>
public interface IManager
{
    LogicWeight logicWeight { get; }

    void OnAwake();
    void OnInit();
    void OnReset();
    void OnChangeScene();
    void OnDestroy();

    void OnPause(bool paused);
    void OnFocus(bool focus);
}
