using UnityEngine;

/// <summary>
/// Base of every panel that UIMgr opens. UIMgr calls OnInit after adding the panel and before
/// activating it, so a panel's Awake can use what its OnInit set.
/// </summary>
public class BaseUI : MonoBehaviour
{
    protected virtual void OnInit()
    {
    }

    internal void RunOnInit()
    {
        OnInit();
    }
}
