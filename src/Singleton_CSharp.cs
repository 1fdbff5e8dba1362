/*
 * Lazily creates one shared T on the first read of Instance, using double-checked locking on
 * lockHelper so concurrent first reads build it only once.
 */
using System;
 
public abstract class Singleton_CSharp<T> where T : class, new()
{
    private static object lockHelper = new object();
    private static T m_Instance = null;
    protected Singleton_CSharp()
    {
        // m_Instance is assigned only after construction returns, so the first creation passes and
        // any later construction of a subclass throws InvalidOperationException.
        if (null != m_Instance)
            throw new System.InvalidOperationException("Can't create singleton instance more than once.");
    }

    public static T Instance
    {
        get
        {
            if (null == m_Instance)
            {
                lock (lockHelper)
                {
                    if (null == m_Instance)
                    {
                        m_Instance = Activator.CreateInstance<T>();
                    }
                }
            }
            return m_Instance;
        }
    }
}
