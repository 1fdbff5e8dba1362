/*
 * Plays the whole-scene animation through the Animator's "animation" integer. StopSceneAnim sets
 * it to 0 and arms Update, which waits until layer 0's current state reaches its end and then lets
 * the camera move, once, as soon as MyCameraCollerNew exists.
 */
using UnityEngine;

public class SceneAnimationController : MonoBehaviour {
    public static SceneAnimationController instance;
    Animator anim;//整体场景动画
    bool doUpdata;
	// Use this for initialization
	void Start () {
        // instance is set in Start, so callers running before it see null.
        instance = this;
        anim = gameObject.GetComponent<Animator>();
	}
	
	// Update is called once per frame
	void Update () {
        if (doUpdata)
        {
            // normalizedTime counts loops, so 1 or more means the first pass has finished.
            if (anim.GetCurrentAnimatorStateInfo(0).normalizedTime >= 1)
            {
                if (MyCameraCollerNew.Instance)
                {
                    MyCameraCollerNew.Instance.IsCameraMove = true;
                    doUpdata = false;
                }
            }
        }
	}
    /// <summary>
    /// 停止整体动画
    /// </summary>
    public void StopSceneAnim()
    {
        anim.SetInteger("animation",0);
        doUpdata = true;
    }
    /// <summary>
    /// 开启整体场景动画
    /// </summary>
    public void StartSceneAnim()
    {
        anim.SetInteger("animation", 1);
    }
    /// <summary>
    /// 切换场景
    /// </summary>
    public void ChangeScene()
    {
        StartSceneAnim();
    }
}
