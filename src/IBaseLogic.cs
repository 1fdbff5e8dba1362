/*
 * Lifecycle contract: awake, init and reset, where init and reset take a LogicWeight, plus
 * destroy, scene-change, pause and focus hooks.
 */
using UnityEngine;

public interface IBaseLogic
{
    void OnAwake();
    void OnInit(LogicWeight weight);
    void OnReset(LogicWeight weight);
    void OnDestroy();
    void OnChangeScene();
    void OnPause(bool paused);
    void OnFocus(bool focus);
}
