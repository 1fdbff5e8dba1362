using System.Runtime.InteropServices;
using UnityEngine;

public class YCPlugin
{
#if UNITY_IPHONE && !UNITY_EDITOR

    [DllImport("__Internal")]
    private static extern string YCGetIDFA();

    [DllImport("__Internal")]
    private static extern string YCGetIDFV();

    [DllImport("__Internal")]
    private static extern bool YCIsSupportIpv4(string ipv4);

    [DllImport("__Internal")]
    private static extern string YCGetIpv6(string ipv4);

    [DllImport("__Internal")]
    private static extern void AddSkipBackupAttributeToItemAtURL(string path);
#endif

    /// <summary>
    /// 获取IDFA
    /// </summary>
    public static string GetIDFA()
    {
#if UNITY_IPHONE && !UNITY_EDITOR
	    return YCGetIDFA();
#else
        return "";
#endif
    }

    /// <summary>
    /// 获取IDFV
    /// </summary>
    public static string GetIDFV()
    {
#if UNITY_IPHONE && !UNITY_EDITOR
	    return YCGetIDFV();
#else
        return "";
#endif
    }

    /// <summary>
    /// 判断是否是支持的ipv4地址
    /// </summary>
    public static bool IsSupportIpv4(string ipv4)
    {
        return true;
    }

    /// <summary>
    /// 获取IPV6
    /// </summary>
    public static string GetIpv6(string ipv4)
    {
        return ipv4;
    }

    public static void IOSBackUP(string path)
    {
#if UNITY_IPHONE && !UNITY_EDITOR
        AddSkipBackupAttributeToItemAtURL(path);
#endif
    }
}
