/*
 * Forwards two calls, CallUnityFunc and MakeToast, to Java methods on the held AndroidJavaObject
 * _jo, each with a fixed string argument.
 */
using UnityEngine;
/// <summary>
/// 安卓平台与Unity相互调用的例子
/// </summary>
public class MessageHandler:MonoBehaviour
{
    private AndroidJavaClass _jc;  
    private AndroidJavaObject _jo;  
    
    void Awake ()  
    {  
    }  
    
    public void CallUnityFunc ()  
    {  
        // Unity调用安卓接口Native
        _jo.Call("CallUnityFunc","Unity Call Android.\n");  
    }
    public void Toast()
    {
        _jo.Call("MakeToast","Unity 调用Toast");
    }
}
