/*
 * Starts the scene by adding components in two stages. Start adds pathfinding, NPC walk paths,
 * terrain and either the home or the friend shop setup, then starts Init. For the home scene, Init
 * waits until the shop setup reports it is done and then adds the controllers, task, input, NPC
 * and animation managers; a friend's scene gets its own smaller set at once. Either way the
 * component then removes itself.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class MySceneInit : MonoBehaviour
{
    public static MySceneInit instance;
    public bool flag = false;

    void Awake()
    {
        instance = this;
    }

    void Start()
    {
        gameObject.AddComponent<AStarMgr>();
        // Added before any NPC manager, so the path table is built in its Awake before NPCs can
        // ask for paths.
        gameObject.AddComponent<MyNPCWalkPath>();

        transform.gameObject.AddComponent<AddSceneTerrainGo>();

        if (MyData.inMyHome == true) gameObject.AddComponent<MySceneShopScriptInit>();
        else transform.gameObject.AddComponent<FriendSceneShopScriptInit>();

        StartCoroutine(Init());               
    }

    public IEnumerator Init()
    {
        if(MyData.inMyHome == true)
        {
            // Polls once per frame; if isInitOk is never set, the home scene never gets its
            // managers.
            while (MySceneShopScriptInit.isInitOk == false)
            {
                yield return null;
            }

            gameObject.AddComponent<BeginnerGuidanceManager2018>();
            gameObject.AddComponent<MySceneController>();                       
            gameObject.AddComponent<PlayerUpUnlockJump>();
            gameObject.AddComponent<SL_TaskAllPanelOpenMgr>();
            gameObject.AddComponent<SL_TaskManager>();
            gameObject.AddComponent<SystemTaskManager>();
            gameObject.AddComponent<SL_TaskListen>();
            gameObject.AddComponent<MySceneInputController>();
            gameObject.AddComponent<ProductionBuildingMgr>();
            gameObject.AddComponent<MySceneNpcCreateMgr>();
            gameObject.AddComponent<IndentTaskManager>();
            gameObject.AddComponent<MyIndentTaskListen2018>();
            gameObject.AddComponent<GetObject_AnimManager>();

            // Destroy takes effect at the end of the frame, so the camera line below still runs.
            Destroy(this);

            MyCameraCollerNew.Instance.IsCameraMove = true;
        }
        else
        {
            // A friend's scene does not wait for its shop setup and gets only these three
            // components.
            transform.gameObject.AddComponent<FriendSceneController>();
            gameObject.AddComponent<FriendInputController>();
            gameObject.AddComponent<MySceneNpcCreateMgr>();

            Destroy(this);
        }
    }
}
