/*
 * Flushes queued save work: entries wait in the static queueSqlStr, and a repeating timer created
 * in Awake calls SqliteMethodImplementation's SyncSqlite every five seconds if the queue is
 * non-empty. Disabling the component or pausing the app flushes and stops the timer.
 */
using System.Collections;
using System.Collections.Generic;
using System.Timers;
using UnityEngine;

/// <summary>
/// 存档系统
/// </summary>
public class SqliteManager : MonoBehaviour
{
    /// <summary>
    /// 存储队列
    /// </summary>
    public static Queue queueSqlStr = new Queue();

    /// <summary>
    /// 全局
    /// </summary>
    public static SqliteManager Instance;

    /// <summary>
    /// 计时器
    /// </summary>
    public float timer = 0;

    private Timer tim;
    private bool isStartGame = false;

    /// <summary>
    /// In milliseconds: 5000 is the Timer interval, and Update divides it by 1000 to get 5 seconds.
    /// </summary>
    private float syncIntervalTime = 5 * 1000;

    /// <summary>
    /// 关闭开启存储
    /// </summary>
    public bool isOpenSync = true;

    void Awake()
    {
        Instance = this;

        tim = new Timer(syncIntervalTime);
        // Elapsed is raised on a thread-pool thread, so this flush runs off Unity's main thread.
        tim.Elapsed += new ElapsedEventHandler(SyncSqlite);
        tim.AutoReset = true;
        tim.Enabled = true;
    }

    void Update()
    {
        timer += Time.deltaTime;

        if (timer >= syncIntervalTime / 1000)
        {
            timer = 0;
        }

    }

    public void SyncSqlite(object source, ElapsedEventArgs e)
    {
        UpdateSqlite();
    }

    void UpdateSqlite()
    {
        if (queueSqlStr.Count > 0)
        {
            SqliteMethodImplementation.GetInstance().SyncSqlite();
        }
    }

    void OnDisable()
    {
        UpdateSqlite();

        tim.Stop();
        tim.Enabled = false;
    }

    void OnApplicationPause(bool isPause)
    {
        if (isPause)
        {
            UpdateSqlite();

            tim.Stop();
            tim.Enabled = false;
        }
        else
        {
            // The first resume only sets the flag and leaves the timer from Awake running. Later
            // resumes restart it.
            if (isStartGame)
            {
                tim.Start();
                tim.Enabled = true;
            }
            else
            {
                isStartGame = true;
            }
        }

    }
}
