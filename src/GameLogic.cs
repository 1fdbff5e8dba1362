/*
 * Receives lifecycle and frame calls and fans them out. Lifecycle calls go to managerLogic first
 * and then proxyLogic. Update, LateUpdate and FixedUpdate reach managerLogic only, and the FPS
 * counter is advanced before it on each Update. FPS reads that counter's current value.
 */
using UnityEngine;

public class GameLogic : Singleton_CSharp<GameLogic>, IGameLogic
{
    UnityEngine.MonoBehaviour root = null;
    public bool NotNetDebug;
    ManagerLogic managerLogic = new ManagerLogic();
    ProxyLogic proxyLogic = new ProxyLogic();
    FpsCounterTwo fpsCounter = new FpsCounterTwo();

    public int FPS
    {
        get { return fpsCounter.FPS; }
    }

    /// <summary>
    /// Only managerLogic receives the root; proxyLogic is never given it here.
    /// </summary>
    public void SetRoot(MonoBehaviour mono)
    {
        this.root = mono;
        this.managerLogic.SetRoot(root);
    }
    public void OnAwake()
    {
        managerLogic.OnAwake();
        proxyLogic.OnAwake();
    }

    public void OnInit(LogicWeight weight)
    {
        managerLogic.OnInit(weight);
        proxyLogic.OnInit(weight);
    }
    public void OnReset(LogicWeight weight)
    {
        managerLogic.OnReset(weight);
        proxyLogic.OnReset(weight);
    }

    public void OnPause(bool paused)
    {
        managerLogic.OnPause(paused);
        proxyLogic.OnPause(paused);
    }

    public void OnFocus(bool focus)
    {
        managerLogic.OnFocus(focus);
        proxyLogic.OnFocus(focus);
    }

    public void OnDestroy()
    {

    }

    /// <summary>
    /// Teardown runs here rather than in OnDestroy: both logic objects get their OnDestroy when the
    /// application quits.
    /// </summary>
    public void OnApplicationQuit()
    {
        managerLogic.OnDestroy();
        proxyLogic.OnDestroy();
    }


    public void OnUpdate()
    {
        fpsCounter.Update();
        managerLogic.OnUpdate();

    }

    public void OnLateUpdate()
    {
        managerLogic.OnLateUpdate();

    }

    public void OnFixedUpdate()
    {
        managerLogic.OnFixedUpdate();
    }

    public void OnChangeScene()
    {
        managerLogic.OnChangeScene();
        proxyLogic.OnChangeScene();
    }

}
