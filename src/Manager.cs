/*
 * Generic base for singleton managers: SetRoot stores a host MonoBehaviour and a LogicWeight, and
 * the coroutine methods forward to that host. SetRoot must run before any coroutine call, because
 * main starts null. The lifecycle hooks are empty virtuals that subclasses can override.
 */
using System.Collections;
using UnityEngine;

/*
 * 为Manager里的可以直接使用的东西模拟MonoBehaviour
 * 比如， StartCoroutine
 */
public abstract class Manager<T> : Singleton_CSharp<T>, IManager  where T:class ,new()
{
    private LogicWeight _logicWeight;
    public LogicWeight logicWeight
    {
        get
        {
            return _logicWeight;
        }
    }
    private UnityEngine.MonoBehaviour main = null;

    protected Manager() : base() { }

    public void SetRoot(MonoBehaviour mMain, LogicWeight weight)
    {
        main = mMain;
        _logicWeight = weight;

    }

    public virtual void OnAwake() { }

    public virtual void OnInit() { }

    public virtual void OnReset() { }

    public virtual void OnPause(bool paused) { }

    public virtual void OnFocus(bool focus) { }

    public virtual void OnDestroy() { }
    public virtual void OnChangeScene() { }

    // 协程相关
    public Coroutine StartCoroutine(IEnumerator routine)
    {
        return main.StartCoroutine(routine);
    }

    /// <summary>
    /// Unity looks this name up on the host MonoBehaviour, not on this manager, so only the host's
    /// own methods can be started this way.
    /// </summary>
    public Coroutine StartCoroutine(string functionName)
    {
        return main.StartCoroutine(functionName);
    }

    public void StopAllCoroutines()
    {
        main.StopAllCoroutines();

    }

    public void StopCoroutine(IEnumerator routine)
    {
        main.StopCoroutine(routine);
    }
}
