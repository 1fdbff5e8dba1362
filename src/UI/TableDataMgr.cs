using UnityEngine;

/// <summary>
/// Table manager that GameStart and Initializer add at start; the tables themselves are read by
/// MyIOFile into MyDictionary.
/// </summary>
public class TableDataMgr : MonoBehaviour
{
}
