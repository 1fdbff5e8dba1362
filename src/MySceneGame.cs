/*
 * Shows or hides this object's first child by MyTools.JudgeTransInTheScreen with the two offsets,
 * and only while MyData.inMyHome is set. After the first check, later checks run only while
 * MyCameraCollerNew.cameraIsMoving is true, so a still camera leaves the child as it was.
 */
using UnityEngine;
public class MySceneGame : MonoBehaviour {
    private GameObject sceneSpine;
    protected Vector3 screenOffset_LeftDown = new Vector3(-1f, -0.3f, 0);
    protected Vector3 screenOffset_RightUp = new Vector3(1, 3, 0);
    private bool isSpineShowOrHideControlStart = true;

    private void Awake() {
        sceneSpine = transform.GetChild(0).gameObject;
    }
    private void Update() {
        if (!MyData.inMyHome) {
            return;
        }
        SpineShowOrHideControl();
    }
    private void SpineShowOrHideControl() {
        // The start flag lets the first qualifying frame check even with a still camera, so the
        // child starts in the right state.
        if (!isSpineShowOrHideControlStart && !MyCameraCollerNew.cameraIsMoving) {
            return;
        } else {
            if (isSpineShowOrHideControlStart) {
                isSpineShowOrHideControlStart = false;
            }
            if (MyTools.JudgeTransInTheScreen(transform, screenOffset_LeftDown, screenOffset_RightUp)) {
                if (!sceneSpine.activeSelf) {
                    sceneSpine.SetActive(true);
                }
            } else {
                if (sceneSpine.activeSelf) {
                    sceneSpine.SetActive(false);
                }
            }
        }
    }
}
