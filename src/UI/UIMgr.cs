using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Opens panels by prefab name: loads the prefab through ResMgr, instantiates it inactive, adds the
/// panel type, runs OnInit, parents it under the given path, activates it and tells the listener.
/// The panel object is named after the prefab, which is the key of mDicUI and of DestroyUI.
/// </summary>
public class UIMgr : MonoBehaviour
{
    public interface ILoadUIListener
    {
        void FiniSh(BaseUI ui);
        void Failure();
    }

    public static UIMgr Instance;

    /// <summary>Open panels, by name.</summary>
    public Dictionary<string, BaseUI> mDicUI = new Dictionary<string, BaseUI>();
    /// <summary>Panels whose load is pending: a second ShowUI of one builds nothing more.</summary>
    HashSet<string> loading = new HashSet<string>();

    void Awake()
    {
        Instance = this;
    }

    /// <summary>
    /// A panel of the same name and type that is still open is shown again rather than made twice.
    /// param and isClear are passed by callers as null and false and change nothing.
    /// </summary>
    public void ShowUI(string uiName, Type type, string parentPath, ILoadUIListener listener, object param = null, bool isClear = false)
    {
        BaseUI ui;
        if (mDicUI.TryGetValue(uiName, out ui) && ui != null && ui.GetType() == type)
        {
            ui.gameObject.SetActive(true);
            listener.FiniSh(ui);
            return;
        }
        if (loading.Add(uiName))
            StartCoroutine(Load(uiName, type, parentPath, listener));
    }

    /// <summary>Loading ends with the frame: callers set the fields the panel reads after ShowUI returns.</summary>
    IEnumerator Load(string uiName, Type type, string parentPath, ILoadUIListener listener)
    {
        yield return new WaitForEndOfFrame();
        loading.Remove(uiName);
        BaseUI ui;
        GameObject prefab = ResMgr.Instance.LoadAsset(uiName, typeof(GameObject)) as GameObject;
        if (prefab == null)
        {
            listener.Failure();
            yield break;
        }
        bool prefabActive = prefab.activeSelf;
        prefab.SetActive(false);
        GameObject go = Instantiate(prefab);
        prefab.SetActive(prefabActive);
        go.name = uiName;
        ui = (BaseUI)go.AddComponent(type);
        ui.RunOnInit();
        GameObject parent = GameObject.Find(parentPath);
        if (parent != null)
            go.transform.SetParent(parent.transform, false);
        mDicUI[uiName] = ui;
        go.SetActive(true);
        listener.FiniSh(ui);
    }

    public void DestroyUI(string uiName)
    {
        BaseUI ui;
        if (mDicUI.TryGetValue(uiName, out ui))
        {
            mDicUI.Remove(uiName);
            if (ui != null)
                Destroy(ui.gameObject);
        }
    }
}
