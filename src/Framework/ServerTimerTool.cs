using System;

/// <summary>Server clock: the offset in seconds between the server time of the last heartbeat and this machine's.</summary>
public static class ServerTimerTool
{
    static long offset;

    public static void CorrectTime(long serverTime)
    {
        offset = serverTime - DateTimeOffset.UtcNow.ToUnixTimeSeconds();
    }
}
