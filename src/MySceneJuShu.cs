/*
 * Awake fixes npcID 100068 and loads its entry from MyDictionary.dicMyNpcDate. It renames the
 * first child "jushu", caches that child's SkeletonAnimation and transform, and sets its own
 * screen offsets. Each FixedUpdate, after the base update, shows or hides that child by the screen
 * check, which runs again only while the camera moves.
 */
using Spine;
using Spine.Unity;
using UnityEngine;

public class MySceneJuShu : MySceneNpcControllerBase {
    private void Awake() {
        npcID = 100068;
        screenOffset_LeftDown = new Vector3(-6.3f,0,0);
        screenOffset_RightUp = new Vector3(7f,15, 0);
        myNpc = MyDictionary.dicMyNpcDate[npcID];
        transform.GetChild(0).name = "jushu";
        myNpc = MyDictionary.dicMyNpcDate[npcID];
        mySkeletonAnimation = transform.GetChild(0).GetComponent<SkeletonAnimation>();
        NpcUILocalPosInit();
        npcSpineTrans = transform.GetChild(0);
    }
    private void OnEnable() {
        // OnEnable runs after Awake, so the cached SkeletonAnimation is set before the looping
        // stand animation starts.
        mySkeletonAnimation.loop = true;
        mySkeletonAnimation.AnimationName = "stand";
    }

    protected override void FixedUpdate() {
        base.FixedUpdate();
        SpineShowOrHideControl();
    }
    public override void SpineShowOrHideControl() {
        // npcSpineTrans is assigned last in Awake; until then nothing is toggled.
        if (npcSpineTrans == null) {
            return;
        }
        if (!isSpineShowOrHideControlStart && !MyCameraCollerNew.cameraIsMoving) {
            return;
        } else {
            if (isSpineShowOrHideControlStart) {
                isSpineShowOrHideControlStart = false;
            }
            if (MyTools.JudgeTransInTheScreen(transform, screenOffset_LeftDown, screenOffset_RightUp)) {
                if (!npcSpineTrans.gameObject.activeSelf) {
                    npcSpineTrans.gameObject.SetActive(true);
                }
            } else {
                if (npcSpineTrans.gameObject.activeSelf) {
                    npcSpineTrans.gameObject.SetActive(false);
                }
            }
        }
    }
}
