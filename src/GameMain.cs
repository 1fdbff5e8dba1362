/*
 * Keeps one persistent Unity object that forwards each engine callback to the GameLogic singleton.
 * Startup happens in two steps: GameLogic.OnAwake runs in Start, and GameLogic.OnInit and
 * GlobalManager.Start run one frame later.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class GameMain : MonoBehaviour
{

    // Use this for initialization
    void Awake()
    {
        // Keeps this object across scene loads so the forwarded callbacks keep reaching GameLogic.
        DontDestroyOnLoad(gameObject);

        //控制log开关
        GLog.print = true;

    }

    void Start()
    {
        Singleton<GameLogic>.Instance.OnAwake();
        StartCoroutine(GameStart());
    }

    IEnumerator GameStart()
    {
        // Update has already forwarded OnUpdate at least once before this coroutine resumes, so
        // GameLogic's update path runs before OnInit.
        yield return null;
        Singleton<GameLogic>.Instance.OnInit(LogicWeight.ALL);
        Singleton<GlobalManager>.Instance.Start();
    }

    void Update()
    {
        Singleton<GameLogic>.Instance.OnUpdate();
    }
    
    void LateUpdate()
    {
        Singleton<GameLogic>.Instance.OnLateUpdate();
    }

    void FixedUpdate()
    {
        Singleton<GameLogic>.Instance.OnFixedUpdate();
    }

    void OnApplicationPause(bool paused)
    {
        Singleton<GameLogic>.Instance.OnPause(paused);
    }

    void OnApplicationFocus(bool focus)
    {
        Singleton<GameLogic>.Instance.OnFocus(focus);
    }

    void OnApplicationQuit()
    {
        Singleton<GameLogic>.Instance.OnApplicationQuit();
    }

    void OnDestroy()
    {
        Singleton<GameLogic>.Instance.OnDestroy();
    }
}
