/*
 * Survives scene loads; Awake calls WaitForLaunch on the asset bundle manager, targets 80 fps and
 * spawns the start logo; after one second Start connects the socket and starts pinging.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using jaltavex.AssetBundlePacker;

public class LoadGame : MonoBehaviour
{
    void Awake()
    {
        DontDestroyOnLoad(gameObject);
        MonoSingleton<AssetBundleManager>.Instance.WaitForLaunch();

        Application.targetFrameRate = 80;

        Instantiate(Resources.Load("GameStartLogo"));
    }

    IEnumerator Start()
    {
        yield return new WaitForSeconds(1f);

        Singleton_CSharp<NetManager>.Instance.ConnectSocket(MyData.ip, MyData.port);

         Singleton_CSharp<GamePingManager>.Instance.StartPing();
    }
}
