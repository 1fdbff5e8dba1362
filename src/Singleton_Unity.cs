/*
 * Gives each MonoBehaviour type T one lazily created component on its own GameObject that survives
 * scene loads, with each such object parented under the SingletonRoot object.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

/// <summary>
/// 单例的根结点，用于挂载单例
/// </summary>
public class SingletonRoot : Singleton_Unity<SingletonRoot>
{
}


/// <summary>
/// 单例基类
/// </summary>
/// <typeparam name="T"></typeparam>
public abstract class Singleton_Unity<T> : MonoBehaviour where T : MonoBehaviour
{
    private static T instance;

    protected Singleton_Unity() { }

    public static T Instance
    {
        get
        {
            // Unity's overloaded equality treats a destroyed component as null, so a destroyed
            // singleton is created afresh on the next access.
            if (instance == null)
            {
                var go = new GameObject("Singleton_" + typeof(T));
                Object.DontDestroyOnLoad(go);
                instance = go.AddComponent<T>();
                // instance is set first, so when T is SingletonRoot the nested
                // SingletonRoot.Instance lookup returns this same object instead of recursing.
                go.transform.SetParent(SingletonRoot.Instance.transform);
            }

            return instance;
        }
    }
}
