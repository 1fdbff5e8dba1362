using System.Collections.Generic;

/// <summary>Reuses the byte blocks of sent frames; used from the main thread and the send callbacks.</summary>
public class BlockPool
{
    public static readonly BlockPool Instance = new BlockPool();
    List<byte[]> free = new List<byte[]>();

    /// <summary>A free block of at least size bytes, or a new one.</summary>
    public byte[] Get(int size)
    {
        lock (free)
        {
            for (int i = 0; i < free.Count; i++)
            {
                if (free[i].Length >= size)
                {
                    byte[] block = free[i];
                    free.RemoveAt(i);
                    return block;
                }
            }
        }
        return new byte[size];
    }

    public void Free(ref byte[] block)
    {
        lock (free)
        {
            free.Add(block);
        }
        block = null;
    }
}
