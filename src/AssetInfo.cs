/*
 * Holds a loaded asset with a keep-in-memory flag and a count.
 */
using UnityEngine;

public class AssetInfo {
    public object asset;
    public bool isKeepInMemory;
    public int stackCount;   
}
