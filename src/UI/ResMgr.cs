using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Object = UnityEngine.Object;

/// <summary>
/// Loads assets by name. path names a text list of the loadable assets, one "name=folder" a line,
/// read into mAssetPathDic as name → "folder/name" (a Resources path). Loaded assets are kept
/// until GC, except those loaded to be kept in memory. Every Load moves the login slider to
/// loaded / countAll, which lets LoginGame enter the game at 0.8.
/// </summary>
public class ResMgr : MonoBehaviour
{
    public static ResMgr Instance;
    public static string path;
    public static int countAll;

    public Dictionary<string, string> mAssetPathDic = new Dictionary<string, string>();

    private Dictionary<string, Object> mAssetDic = new Dictionary<string, Object>();
    private HashSet<string> mKeepInMemory = new HashSet<string>();
    private int countLoaded;

    void Awake()
    {
        Instance = this;
    }

    /// <summary>Resources path of an asset; a name the list does not hold is its own path.</summary>
    public string GetFileFullName(string assetName)
    {
        if (mAssetPathDic.Count == 0 && path != null)
        {
            StringReader reader = new StringReader(Resources.Load<TextAsset>(path).text);
            for (string line = reader.ReadLine(); line != null; line = reader.ReadLine())
            {
                string[] strs = line.Split('=');
                mAssetPathDic[strs[0]] = strs[1] + "/" + strs[0];
            }
        }
        string fullName;
        return mAssetPathDic.TryGetValue(assetName, out fullName) ? fullName : assetName;
    }

    /// <summary>Loads at once or, when isAsync, on the next frame; then counts it and tells the listener.</summary>
    public void Load(string assetName, IResLoadListener listener, Type type, bool isKeepInMemory, bool isAsync)
    {
        if (isKeepInMemory)
            mKeepInMemory.Add(assetName);
        if (isAsync)
            StartCoroutine(LoadNextFrame(assetName, listener, type));
        else
            LoadAndCount(assetName, listener, type);
    }

    /// <summary>The asset from memory, or from Resources through the list (null when missing).</summary>
    public Object LoadAsset(string assetName, Type type)
    {
        Object asset;
        if (!mAssetDic.TryGetValue(assetName, out asset) || asset == null)
        {
            string fullName = GetFileFullName(assetName);
            asset = type == null ? Resources.Load(fullName) : Resources.Load(fullName, type);
            mAssetDic[assetName] = asset;
        }
        return asset;
    }

    /// <summary>Lets go of every loaded asset not kept in memory.</summary>
    public void GC()
    {
        foreach (string name in new List<string>(mAssetDic.Keys))
        {
            if (!mKeepInMemory.Contains(name))
                mAssetDic.Remove(name);
        }
        Resources.UnloadUnusedAssets();
    }

    private IEnumerator LoadNextFrame(string assetName, IResLoadListener listener, Type type)
    {
        yield return null;
        LoadAndCount(assetName, listener, type);
    }

    private void LoadAndCount(string assetName, IResLoadListener listener, Type type)
    {
        Object asset = LoadAsset(assetName, type);
        countLoaded++;
        if (countAll > 0 && LoginGame.instance != null)
            LoginGame.instance.loginGameUI.Slider.value = (float)countLoaded / countAll;
        if (listener == null)
            return;
        if (asset != null)
            listener.Finish(asset);
        else
            listener.Failure();
    }
}
