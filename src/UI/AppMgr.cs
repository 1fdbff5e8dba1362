using UnityEngine;

/// <summary>Application manager that GameStart and Initializer add at start; it holds nothing yet.</summary>
public class AppMgr : MonoBehaviour
{
}
