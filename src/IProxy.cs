/*
 * Same members as IManager: a LogicWeight property plus awake, init, reset, scene-change, destroy,
 * pause and focus hooks.
 */
using UnityEngine;

public interface IProxy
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
