using System;

/// <summary>Linear receive buffer: bytes between ReadIndex and the write index are unread.</summary>
public class ByteBuffer
{
    public byte[] data;
    public int ReadIndex;
    int writeIndex;

    public ByteBuffer(int capacity)
    {
        data = new byte[capacity];
    }

    public int GetReadableCount()
    {
        return writeIndex - ReadIndex;
    }

    public int GetRemainCapacity()
    {
        return data.Length - writeIndex;
    }

    public void AddReadIndex(int n)
    {
        ReadIndex += n;
    }

    public void AddWriteIndex(int n)
    {
        writeIndex += n;
    }

    /// <summary>Moves the unread bytes to the start of the buffer.</summary>
    public void RemoveReadedBytes()
    {
        int count = GetReadableCount();
        Buffer.BlockCopy(data, ReadIndex, data, 0, count);
        ReadIndex = 0;
        writeIndex = count;
    }
}
