/*
 * Tracks proxies and runs their lifecycle the way ManagerLogic does for managers, but without tick
 * lists or a root object. OnInit starts each unstarted proxy whose weight does not exceed the
 * threshold, OnReset stops such proxies in reverse order, and pause, focus and scene-change
 * notices reach only started proxies. OnAwake registers nothing, so proxies can enter the lists
 * only through RegisterProxy, which defaults to the GAME weight.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class ProxyLogic : IBaseLogic 
{
    List<IProxy> ProxyList = new List<IProxy>();
	List<IProxy> ProxyInitedList = new List<IProxy>();

	public void OnAwake()
	{
	}
    
    void RegisterProxy<T>(Proxy<T> proxy, LogicWeight weight = LogicWeight.GAME) where T : class, new()
	{
		if (proxy == null)
		{
			return;
		}
		proxy.SetlogicWeight(weight);
		proxy.OnAwake();
		ProxyList.Add(proxy);
    }
	
	public void OnInit(LogicWeight weight)
	{
		foreach (IProxy proxy in ProxyList)
		{
			if (proxy == null || ProxyInitedList.Contains(proxy) || proxy.logicWeight > weight)
			{
				continue;
			}
			proxy.OnInit();
			ProxyInitedList.Add(proxy);
		}
    }

	public void OnReset(LogicWeight weight)
	{
	    IProxy proxy = null;
		// The reverse loop keeps indexes valid while RemoveAt drops each reset proxy. Proxies
		// whose weight compares above the threshold stay started.
		for (int i = ProxyInitedList.Count - 1; i > -1; i--)
	    {
            //资源等退出游戏时重置
	        proxy = ProxyInitedList[i];
	        if (proxy.logicWeight <= weight)
	        {
	            proxy.OnReset();
	            ProxyInitedList.RemoveAt(i);
	        }
	    }
	}

	public  void OnPause(bool paused)
	{
	    
		if (ProxyInitedList == null || ProxyInitedList.Count < 1)
	    {
	        return;
	    }
	    for (int i = 0 , count = ProxyInitedList.Count; i < count; i++)
	    {
	        ProxyInitedList[i].OnPause(paused);
	    }
        
	}

    public  void OnChangeScene()
    {

        if (ProxyInitedList == null || ProxyInitedList.Count < 1)
        {
            return;
        }
        for (int i = 0, count = ProxyInitedList.Count; i < count; i++)
        {
            ProxyInitedList[i].OnChangeScene();
        }

    }

    public  void OnFocus(bool focus)
	{
	    if (ProxyInitedList == null || ProxyInitedList.Count < 1)
	    {
	        return;
        }
	    for (int i = 0 , count = ProxyInitedList.Count; i < count; i++)
	    {
	        ProxyInitedList[i].OnFocus(focus);
	    }
        
	}

	public void OnDestroy()
	{
	    // Every registered proxy is destroyed, whether it was started or not, and then both lists
	    // are emptied.
	    for (int i = 0 , count = ProxyList.Count; i < count; i++)
	    {
	        ProxyList[i].OnDestroy();
	    }
        ProxyList.Clear();
        ProxyInitedList.Clear();
    }
}
