/*
 * Runs a generic finite-state machine for MonoBehaviour-based controllers, and keeps a small
 * pooled store for struct parameters. A controller keeps its states in allStates, keyed by state
 * type. SwitchState only records a target. The next UpdateState call then calls Leave on the
 * current state, Enter on the target with its stored userData, and one Update, so a switch takes
 * effect at the following update, not at the call. While that transition runs, the switching flag
 * rejects further switch requests. FsmParam holds up to three struct values in slots, each wrapped
 * in an object taken from a per-type pool and given back when replaced or released.
 */
using PathologicalGames;
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Lets FsmParam keep wrappers of different T in one array and return each one to its own pool
/// without knowing T.
/// </summary>
public abstract class FsmParamBase
{
    public abstract void Release();
}

public class FsmValueTypeParam<T> : FsmParamBase where T : struct
{
    public T data;

    /// <summary>
    /// Being a static field of a generic class, each closed type such as
    /// FsmValueTypeParam&lt;int&gt; gets its own pool; the lambda constructs new wrappers for it.
    /// </summary>
    static MyObjectPool<FsmValueTypeParam<T>> pool 
        = new MyObjectPool<FsmValueTypeParam<T>>(null, null, () =>
        {
            return new FsmValueTypeParam<T>();
        });

    public static FsmValueTypeParam<T> Get(T data)
    {
        var ret = pool.Get();
        // Overwritten here because Release never clears data, so a wrapper handed back by the pool
        // can still carry its previous value.
        ret.data = data;
        return ret;
    }

    public override void Release()
    {
        pool.Release(this);
    }
}

public class FsmParam
{
    const int MaxParamCount = 3;
    FsmParamBase[] values = new FsmParamBase[MaxParamCount];

    /// <summary>
    /// 设置值
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <param name="index">索引</param>
    /// <param name="data">数据</param>
    public void SetValue<T>(int index, T data) where T : struct
    {
        // Only the upper bound is checked; an index of 3 or more logs a warning and the value is
        // dropped.
        if (index >= MaxParamCount)
        {
            GLog.Warning("params full, please check~!~!", LogColor.None);
            return;
        }

        // The old wrapper is released through the virtual call, so a slot that held a different T
        // still goes back to that type's pool.
        if (values[index] != null)
        {
            values[index].Release();
        }

        values[index] = FsmValueTypeParam<T>.Get(data);
    }

    /// <summary>
    /// 获取值
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <param name="index">索引</param>
    /// <param name="value">获取到的值</param>
    /// <returns></returns>
    public bool GetValue<T>(int index, ref T value) where T : struct
    {
        if (index >= MaxParamCount)
        {
            GLog.Warning("param index is bigger than MaxParamCount, please check~!~!", LogColor.None);
            return false;
        }

        // 'as' yields null for an empty slot or one holding another T: SetValue<int>(0, 5)
        // followed by GetValue<float>(0, ref f) returns false and leaves f unchanged.
        var param = values[index] as FsmValueTypeParam<T>;
        if (param == null)
        {
            return false;
        }

        value = param.data;
        return true;
    }


    /// <summary>
    /// 释放资源
    /// </summary>
    public void ReleaseAll()
    {
        for (int i = 0; i < values.Length; i++)
        {
            if (values[i] != null)
            {
                values[i].Release();
                values[i] = null;
            }
        }
        // After this the instance has no array, so SetValue and GetValue must not be called on it
        // again.
        values = null;
    }
}
/// <summary>
/// 和状态机能够交互的一个接口
/// </summary>
/// <typeparam name="T">状态类型</typeparam>
public partial interface IFsmController<T>
{
}

/// <summary>
/// 被规定给状态对象上得接口
/// </summary>
/// <typeparam name="T"></typeparam>
public partial interface IFsmState<T>
{
    /// <summary>
    /// 当前状态的类型
    /// </summary>
    T StateType { get; }
}


/// <summary>
/// Subclasses fill allStates after InitState creates it, and drive the machine by calling
/// UpdateState each frame. GetState and SwitchState index the dictionary directly and throw
/// KeyNotFoundException for an unregistered type, while TrySwitchState checks first.
/// </summary>
public class FsmControllerBaseMono<T> :MonoBehaviour ,IFsmController<T>
{
    /// <summary>
    /// 当前状态对象
    /// </summary>
    protected FsmStateMonoBase<T> currentState;
    
    /// <summary>
    /// 目标状态对象
    /// </summary>
    FsmStateMonoBase<T> targetState;
    
    /// <summary>
    /// 上一个状态对象
    /// </summary>
    protected FsmStateMonoBase<T> lastState;
    
    /// <summary>
    /// 当前是否在切换状态
    /// </summary>
    protected bool switching = false;
    
    /// <summary>
    ///  存储索引的类型对象
    /// </summary>
    protected Dictionary<T, FsmStateMonoBase<T>> allStates;

    public IFsmState<T> GetCurrentState()
    {
        return currentState;
    }

    /// <summary>
    ///     初始化状态字典.
    /// </summary>
    public virtual void InitState()
    {
        allStates = new Dictionary<T, FsmStateMonoBase<T>>();
    }

    public IFsmState<T> GetState(T stateType)
    {
        return allStates[stateType];
    }

    public T GetCurrrentStateType()
    {
        if (currentState != null) return currentState.GetStateType();
        // With no current state this returns default(T), so a state whose type equals default(T),
        // such as value 0 of an enum, cannot be told apart from having none.
        return default(T);
    }
    
    /// <summary>
    ///     切换状态.
    /// </summary>
    /// <param name="stateType">状态类别.</param>
    /// <param name="e">进入状态时候的参数</param>
    public bool TrySwitchState(T stateType, object e = null)
    {
        // 能够切换返回true，无法切换的话就返回false
        if (!allStates.ContainsKey(stateType))
        {
            return false;
        }
        this.SwitchState(stateType,e);
        return true;
    }

    /// <summary>
    /// 切换状态
    /// </summary>
    /// <param name="stateType"></param>
    /// <param name="e"></param>
    /// <returns></returns>
    public virtual bool SwitchState(T stateType, object e = null)
    {
        // True only inside UpdateState's transition, so a switch requested from a state's Leave,
        // Enter or first Update is refused here.
        if (switching)
        {
            GLog.Error("fsm is switching state, please don't do that again~!~!~!");
            return false;
        }

        // Only records the target. If this is called twice before the next UpdateState, the later
        // target wins, though the earlier state keeps the userData it was given.
        targetState = allStates[stateType];
        targetState.userData = e;
        return true;
    }

    /// <summary>
    /// 切换状态(同时处理切换，和更新逻辑)
    /// </summary>
    /// <param name="stateType"></param>
    /// <param name="e"></param>
    /// <returns></returns>
    public virtual bool SwitchStateImmediately(T stateType, object e = null)
    {
        if (switching)
        {
            GLog.Error("fsm is switching state, please don't do that again~!~!~!");
            return false;
        }
        
        SwitchState(stateType, e);
        // Runs the transition at once with dt 0, so the new state's first Update sees zero elapsed
        // time.
        UpdateState(0);
        return true;
    }

    public virtual void UpdateState(float dt)
    {
        if (targetState != null)
        {
            try
            {
                switching = true;
                //leave current state
                if (currentState != null)
                {
                    // lastState changes only when a state was active, so it stays null through the
                    // very first switch.
                    lastState = currentState;
                    currentState.Leave();
                }

                var realTargetState = targetState;
                // Cleared before Enter, so a throwing Enter or Update is not retried next frame;
                // the finally block still resets switching.
                targetState = null;

                //real switch state
                currentState = allStates[realTargetState.StateType];
                currentState.Enter(realTargetState.userData);

                //执行更新一次
                currentState.Update(dt);
            }
            finally
            {
                switching = false;
            }
        }
        else if(currentState != null)
        {
            // No pending switch, so the tick just goes to the active state.
            currentState.Update(dt);
        }
    }
}

public class FsmEvent
{
    /// <summary>
    /// 构造函数
    /// </summary>
    /// <param name="id">id标志符</param>
    public FsmEvent(int id)
    {
        ID = id;
    }

    /// <summary>
    /// Set only by the constructor.
    /// </summary>
    public int ID { get; private set; }
}

/// <summary>
/// 状态对象基类s
/// </summary>
/// <typeparam name="T">状态类型</typeparam>
public abstract class FsmStateBase<T> : IFsmState<T>
{
    protected readonly T stateType;
    public object userData = null;
    /// <summary>
    /// Typed as FsmControllerBase&lt;T&gt;, not the Mono controller, so this base pairs with that
    /// controller type.
    /// </summary>
    protected readonly FsmControllerBase<T> controller;

    /// <summary>
    /// 构造函数
    /// </summary>
    /// <param name="stateType">当前状态类型</param>
    /// <param name="controller">控制器的引用</param>
    public FsmStateBase(T stateType, FsmControllerBase<T> controller)
    {
        this.stateType = stateType;
        this.controller = controller;
    }

    /// <summary>
    /// 状态类型属性
    /// </summary>
    public T StateType
    {
        get { return stateType; }
    }

    /// <summary>
    /// 控制器的属性
    /// </summary>
    public FsmControllerBase<T> Controller
    {
        get { return controller; }
    }

    /// <summary>
    /// 进入状态的时候调用
    /// </summary>
    public virtual void Enter(object e = null)
    {
    }

    /// <summary>
    /// 一直在执行的操作
    /// </summary>
    /// <param name="dt">每一帧执行间隔时间</param>
    public virtual void Update(float dt)
    {
    }

    /// <summary>
    /// 离开当前状态的时候执行
    /// </summary>
    public virtual void Leave()
    {
    }

    public virtual void Refresh(object e = null)
    {

    }

    public virtual bool CanTransTo(T stateType)
    {
        // The default allows a transition to any state.
        return true;
    }

}

/// <summary>
/// Concrete base whose hooks do nothing by default. FsmControllerBaseMono calls Leave, then Enter
/// with the userData stored by SwitchState, then Update on each tick. userData stays on the object
/// after the switch.
/// </summary>
public class FsmStateMonoBase<T> : IFsmState<T>
{
    protected readonly T stateType;
    public object userData = null;
    protected readonly FsmControllerBaseMono<T> controller;

    /// <summary>
    /// 构造函数
    /// </summary>
    /// <param name="stateType">当前状态类型</param>
    /// <param name="controller">控制器的引用</param>
    public FsmStateMonoBase(T stateType, FsmControllerBaseMono<T> controller)
    {
        this.stateType = stateType;
        this.controller = controller;
    }

    /// <summary>
    /// 状态类型属性
    /// </summary>
    public T StateType
    {
        get { return stateType; }
    }


    /// <summary>
    /// Returns the same field as StateType; GetCurrrentStateType reads the current state through
    /// this.
    /// </summary>
    public T GetStateType()
    {
        return this.stateType;
    }

    /// <summary>
    /// 进入状态的时候调用
    /// </summary>
    public virtual void Enter(object e)
    {
    }

    /// <summary>
    /// 离开当前状态的时候执行
    /// </summary>
    public virtual void Leave()
    {
    }

    /// <summary>
    /// 一直在执行的操作
    /// </summary>
    /// <param name="dt">每一帧执行间隔时间</param>
    public virtual void Update(float dt)
    {
    }

    public virtual void OnEvent(string type, params object[] param)
    {

    }
}
