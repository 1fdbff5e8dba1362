// Replacement of the half of the AssetBundlePacker plugin (namespace jaltavex.AssetBundlePacker) that src/jaltavex
// lacks. The game ships no asset bundles here, so the bundle manager has nothing to launch and every load falls
// through to UnityEngine.Resources, as the plugin does for an asset that is in no bundle.
using System.IO;
using UnityEngine;

namespace jaltavex.AssetBundlePacker
{
    public class MonoSingleton<T> : MonoBehaviour where T : MonoBehaviour
    {
        static T instance;

        // The scene's instance, or one made on a hidden object kept across scene loads.
        public static T Instance
        {
            get
            {
                if (instance == null) instance = FindObjectOfType<T>();
                if (instance == null)
                {
                    GameObject go = new GameObject(typeof(T).Name);
                    DontDestroyOnLoad(go);
                    instance = go.AddComponent<T>();
                }
                return instance;
            }
        }
    }

    public class AssetBundleManager : MonoSingleton<AssetBundleManager>
    {
        // No bundles to check or download: the manager is ready at once.
        public void WaitForLaunch() { }
    }

    public class AssetBundleLoadPattern { }

    public static class ResourcesManager
    {
        public static AssetBundleLoadPattern LoadPattern;

        // The asset is named by its project path ("assets/resources/a/b.mp3"); Resources wants "a/b".
        public static T Load<T>(string asset) where T : Object
        {
            const string root = "assets/resources/";
            string path = asset.StartsWith(root, System.StringComparison.OrdinalIgnoreCase) ? asset.Substring(root.Length) : asset;
            string ext = Path.GetExtension(path);
            if (ext.Length > 0) path = path.Substring(0, path.Length - ext.Length);
            return Resources.Load<T>(path);
        }
    }
}
