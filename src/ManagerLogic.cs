/*
 * Owns the game's manager singletons and drives their lifecycle. SetRoot has to run before
 * OnAwake, because OnAwake registers four managers and hands each one the stored root before
 * waking it. OnInit and OnReset then start or stop managers by comparing each manager's
 * LogicWeight with a threshold. Each started manager is sorted into tick lists by the update
 * interfaces it implements, and the three update calls pass TimeEventManager's scaled delta time
 * to those lists.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Linq;
using DG.Tweening;
using UnityEngine.UI;

/// <summary>
/// 逻辑拓展脚本
/// </summary>

public class ManagerLogic : IGameLogic, IBaseLogic
{
    private MonoBehaviour root;
	/// <summary>
	/// Holds every registered manager in registration order. OnDestroy walks this list, so managers
	/// that were never initialized still get OnDestroy.
	/// </summary>
	List<IManager> ManagerList = new List<IManager>();
	List<IManager> ManagerInitedList = new List<IManager>();
	/// <summary>
	/// These tick lists are filled in OnInit by the interfaces a manager implements, so one manager
	/// can sit in several of them at once.
	/// </summary>
	List<IUpdate> UpdateList = new List<IUpdate>();
	List<IFixedUpdate> FixUpdateList = new List<IFixedUpdate>();
	List<ILateUpdate> LatUpdateList = new List<ILateUpdate>();
	
	public void SetRoot(MonoBehaviour mono)
	{
		this.root = mono;
	}

	public void OnAwake()
	{
		RegisterManager(ObjectPoolManager.Instance, LogicWeight.SYSTEM);
	    RegisterManager(TimeEventManager.Instance, LogicWeight.SYSTEM);
		RegisterManager(NetManager.Instance, LogicWeight.SYSTEM);
        RegisterManager(GamePingManager.Instance, LogicWeight.SYSTEM);
	}
	
	/// <summary>
	/// A null manager is ignored. OnAwake runs at registration, before any OnInit pass can reach
	/// the manager.
	/// </summary>
	void RegisterManager<T>(Manager<T> manager, LogicWeight weight = LogicWeight.SYSTEM) where T : class, new()
	{
		if (manager == null)
		{
			return;
		}
		manager.SetRoot(root, weight);
		manager.OnAwake();
		ManagerList.Add(manager);
    }

	public void OnInit(LogicWeight weight)
	{
		foreach (IManager manager in ManagerList)
		{
			// A manager whose weight compares above the threshold is skipped, and a later OnInit
			// call with a higher threshold can start it. The Contains check means repeated calls
			// start each manager only once.
			if (manager == null || ManagerInitedList.Contains(manager) || manager.logicWeight > weight)
			{
				continue;
			}
			if (manager is IUpdate)
			{
				UpdateList.Add(manager as IUpdate);
			}
			if (manager is ILateUpdate)
			{
				LatUpdateList.Add(manager as ILateUpdate);
			}
			if (manager is IFixedUpdate)
			{
				FixUpdateList.Add(manager as IFixedUpdate);
			}
			manager.OnInit();
			ManagerInitedList.Add(manager);
		}
	}

	public void OnReset(LogicWeight weight)
	{
	    IManager manager = null;
		// The loop runs backward so that RemoveAt(i) does not shift the entries still to be
		// visited. This also resets managers in the reverse of their start order.
		for (int i = ManagerInitedList.Count -1; i >-1;i--)
		{
			manager = ManagerInitedList[i];
			//资源等退出游戏时重置
			if (manager.logicWeight <= weight)
			{
				if (manager is IUpdate)
				{
					UpdateList.Remove(manager as IUpdate);
				}
				if (manager is ILateUpdate)
				{
					LatUpdateList.Remove(manager as ILateUpdate);
				}
				if (manager is IFixedUpdate)
				{
					FixUpdateList.Remove(manager as IFixedUpdate);
				}
				manager.OnReset();
				ManagerInitedList.RemoveAt(i);
			}
		}
	}
	
	public void OnPause(bool paused)
	{
	    
		if (ManagerInitedList == null || ManagerInitedList.Count < 1)
	    {
	        return;
	    }
	    for (int i = 0 , count = ManagerInitedList.Count; i < count; i++)
	    {
	        ManagerInitedList[i].OnPause(paused);
	    }
        
	}

	public void OnFocus(bool focus)
	{
	    if (ManagerInitedList == null || ManagerInitedList.Count < 1)
	    {
	        return;
        }
	    for (int i = 0 , count = ManagerInitedList.Count; i < count; i++)
	    {
	        ManagerInitedList[i].OnFocus(focus);
	    }
        
	}
	
	public void OnUpdate()
	{
		if (UpdateList == null || UpdateList.Count < 1)
	    {
	        return;
	    }
	    // The count is read once, so anything added to the list during this pass is first called
	    // on the next OnUpdate.
	    for (int i = 0 , count = UpdateList.Count; i < count; i++)
	    {
	        UpdateList[i].OnUpdate(TimeEventManager.Instance.ScaledDeltaTime);
	    }
	}

	public void OnFixedUpdate()
	{
	    if (FixUpdateList == null || FixUpdateList.Count < 1)
	    {
	        return;
	    }
	    for (int i = 0 , count = FixUpdateList.Count; i < count; i++)
	    {
	        FixUpdateList[i].OnFixedUpdate(TimeEventManager.Instance.ScaledDeltaTime);
	    }
	}
    
	public void OnLateUpdate()
	{
	    if (LatUpdateList == null || LatUpdateList.Count < 1)
	    {
	        return;
	    }
	    for (int i = 0 , count = LatUpdateList.Count; i < count; i++)
	    {
	        LatUpdateList[i].OnLateUpdate(TimeEventManager.Instance.ScaledDeltaTime);
	    }
	}
	
	public void OnDestroy()
	{
        int count = ManagerList.Count;

        for (int i = 0; i < count; i++)
        {
            ManagerList[i].OnDestroy();
        }
        ManagerList.Clear();
        ManagerInitedList.Clear();
    }

    public void OnChangeScene()
    {
        if (ManagerInitedList == null || ManagerInitedList.Count < 1)
        {
            return;
        }
        for (int i = 0, count = ManagerInitedList.Count; i < count; i++)
        {
            ManagerInitedList[i].OnChangeScene();
        }
    }
}
