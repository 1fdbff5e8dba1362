/*
 * Waits five frames, then starts loading FriendHome if the static isGoFriend flag is set, or
 * MySelfHome otherwise, and then calls MyTools.ChangScene.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

public class MyChangScene : MonoBehaviour
{
    AsyncOperation async;
    public static bool isGoFriend = false;
    IEnumerator Start()
    {
        yield return null;
        yield return null;
        yield return null;
        yield return null;
        yield return null;
        
        if (isGoFriend)
        {
            async = SceneManager.LoadSceneAsync("FriendHome");
        }else
        {
            async = SceneManager.LoadSceneAsync("MySelfHome");
        }
        MyTools.ChangScene();
    }

}
