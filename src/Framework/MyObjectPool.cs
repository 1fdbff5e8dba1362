using System;
using System.Collections.Generic;

/// <summary>Object pool: Get takes a free item or creates one, Release gives it back. It never drops items, so onDestroy is not called.</summary>
public class MyObjectPool<T>
{
    Stack<T> items = new Stack<T>();
    Action<T> onGet, onRelease;
    Func<T> create;
    bool collectionCheck;

    public MyObjectPool(Action<T> onGet, Action<T> onRelease, Func<T> create, Action<T> onDestroy = null, bool collectionCheck = true)
    {
        this.onGet = onGet;
        this.onRelease = onRelease;
        this.create = create;
        this.collectionCheck = collectionCheck;
    }

    public T Get()
    {
        T item;
        lock (items)
        {
            item = items.Count > 0 ? items.Pop() : create();
        }
        if (onGet != null) onGet(item);
        return item;
    }

    public void Release(T item)
    {
        if (onRelease != null) onRelease(item);
        lock (items)
        {
            if (collectionCheck && items.Contains(item))
                throw new InvalidOperationException("Item already released to the pool.");
            items.Push(item);
        }
    }
}
