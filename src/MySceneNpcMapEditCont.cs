/*
 * Hides and shows the NPC spawn point this component is added to by MySceneNpcCreateMgr, together
 * with TaskNpcPoint, which is collapsed to zero scale rather than deactivated.
 */
using UnityEngine;

public class MySceneNpcMapEditCont : MonoBehaviour
{
    public static MySceneNpcMapEditCont Instance;

    private Transform mainTaskNpcPoint;

    void Awake()
    {
        Instance = this;
        mainTaskNpcPoint = GameObject.FindWithTag("TaskNpcPoint").transform;
    }

    public void MapEdit_NpcHint()
    {
        gameObject.SetActive(false);
        mainTaskNpcPoint.localScale = Vector3.zero;
    }

    public void MapEdit_NpcShow()
    {
        gameObject.SetActive(true);
        mainTaskNpcPoint.localScale = Vector3.one;
    }
}
