/*
 * Disposable pool item that also has a Copy method taking a T.
 */
using System;
using UnityEngine;

public interface IPoolItem<T> : IDisposable
{
    void Copy(T t);
}
