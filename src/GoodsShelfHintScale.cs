/*
 * Scales this object in step with the main camera's orthographic size so that it grows as the view
 * zooms out, within the limits 0.9 to 1.3. The scale is set when the object is enabled, and again
 * in any frame where the size differs from the last recorded value. A negative x scale is kept
 * negative, so a mirrored object stays mirrored.
 */
using UnityEngine;

public class GoodsShelfHintScale : MonoBehaviour {

    private float lastCameraSize;
    private Camera mainCamera;
    // Use this for initialization
    void Awake () {
        // The camera is found once, by tag, and OnEnable and Update use it from then on.
        mainCamera = GameObject.FindWithTag("MainCamera").GetComponent<Camera>();
        lastCameraSize = mainCamera.orthographicSize;

    }

    void OnEnable () {
        lastCameraSize = mainCamera.orthographicSize;

        if (this.transform.localScale.x >= 0)
        {
            // The factor is size divided by 4.5, then clamped: a size of 4.5 gives 1.0, 9 gives
            // 2.0 clamped to 1.3, and 3 gives about 0.67 clamped to 0.9.
            this.transform.localScale = new Vector3(Mathf.Clamp(1.0f * (mainCamera.orthographicSize / 4.5f), 0.9f, 1.3f), Mathf.Clamp(1.0f * (mainCamera.orthographicSize / 4.5f), 0.9f, 1.3f), 1);
        }
        else
        {
            // For a mirrored object, x becomes minus the same factor, clamped to the range -1.3 to
            // -0.9.
            this.transform.localScale = new Vector3(Mathf.Clamp(-1.0f * (mainCamera.orthographicSize / 4.5f), -1.3f, -0.9f), Mathf.Clamp(1.0f * (mainCamera.orthographicSize / 4.5f), 0.9f, 1.3f), 1);
        }

    }
    // Update is called once per frame
    void Update () {

        // Rescaling runs only on frames where the size has changed since the last stored value.
        if (mainCamera.orthographicSize != lastCameraSize)
        {

            if (this.transform.localScale.x >= 0)
            {
                this.transform.localScale = new Vector3(Mathf.Clamp(1.0f * (mainCamera.orthographicSize / 4.5f), 0.9f, 1.3f), Mathf.Clamp(1.0f * (mainCamera.orthographicSize / 4.5f), 0.9f, 1.3f), 1);
            }
            else
            {
                this.transform.localScale = new Vector3(Mathf.Clamp(-1.0f * (mainCamera.orthographicSize / 4.5f), -1.3f, -0.9f), Mathf.Clamp(1.0f * (mainCamera.orthographicSize / 4.5f), 0.9f, 1.3f), 1);
            }

            lastCameraSize = mainCamera.orthographicSize;
        }
    }
}
