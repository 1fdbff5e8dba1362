/*
 * Runs the drawing reward shown after level-up rewards: Start attaches a GetDrawingController,
 * shows the model from the grade's AwardDrawing and plays its reveal. ShowButton then shows the
 * activity's OK button and stores ShowNext as its action. ShowNext opens the unlock panel or
 * closes the activity.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

//实例化图纸预制
public class PlayerUp_Drawing : MonoBehaviour
{
    public static PlayerUp_Drawing instance;
    GetDrawingController getDrawingController;
    void Awake()
    {
        instance = this;
    }
    // Use this for initialization
    void Start()
    {
        getDrawingController = gameObject.AddComponent<GetDrawingController>();
        getDrawingController.Init();
        GetBp();
    }


    void GetBp()
    {
        int modlId = MyDictionary.dicPlayerUpLevel[MyData.player.Grade].AwardDrawing;
        getDrawingController.ShowInit(modlId, playerUpLevelActivity2018New.instance.isNewBp);
        getDrawingController.GetBpAfterAnim();
    }

    public void ShowButton()
    {
        playerUpLevelActivity2018New.instance.btn_DrawingOK.gameObject.SetActive(true);
        // Hands ShowNext to the activity instead of calling it here, so moving on waits for the OK
        // press.
        playerUpLevelActivity2018New.instance.action = ShowNext;
    }

    private void ShowNext()
    {

        if (!MyDictionary.dicPlayerUpLevel[MyData.player.Grade].UnLockList[0].Equals("0"))
        {

            GameObject contentGo = MyPoolManager.instance.GetGameObj("PlayerUpUnlockContent", playerUpLevelActivity2018New.instance.trans_Content);

            contentGo.AddComponent<PlayerUp_UnLock>();
            StartCoroutine("DestoryPrefab");
        }
        else
        {

            playerUpLevelActivity2018New.instance.Close();
        }
    }


    /// <summary>
    /// Waits until the unlock panel exists, then clears the controller's model and destroys this
    /// object's grandparent in the hierarchy.
    /// </summary>
    IEnumerator DestoryPrefab()
    {
        while (PlayerUp_UnLock.instance == null)
        {
            yield return null;
        }
        getDrawingController.DestoryBiology();
        Destroy(gameObject.transform.parent.parent.gameObject);

    }
}
