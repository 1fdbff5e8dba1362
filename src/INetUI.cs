using UnityEngine;
/// <summary>
/// 网络出错显示UI更改工具
/// </summary>
public interface INetUI
{
    /// <summary>
    /// 显示socket连接等待框
    /// </summary>
    void ShowSocketConnectWaitBox();
    /// <summary>
    /// 清除socket连接等待框
    /// </summary>
    void ClearSocketConnectWaitBox();
    /// <summary>
    /// 显示网络等待框
    /// </summary>
    void ShowNetWaitBox();
    /// <summary>
    /// 清除网络等待框
    /// </summary>
    void ClearNetWaitBox();

    /// <summary>
    /// The TCP timeout has its own method; each takes the text to display.
    /// </summary>
    void ShowNetTimeoutBox(string content);
    void ShowNetTimeoutBoxTcp(string content);
    void ShowNetErrorMessage(string error);
    void ShowNetSystemMessage(string msg);
    void ShowFataErrorMessage(string error);
    /// <summary>
    /// Takes no text, unlike the message methods above.
    /// </summary>
    void ShowNetReConnectBox();
}
