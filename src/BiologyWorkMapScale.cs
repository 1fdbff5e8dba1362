/*
 * Pinch-to-zoom for the biology work map: while isOpenMapScale is set, each frame with exactly two
 * touches may rescale the map content uniformly. Update picks out frames where one or both fingers
 * move, and FingerScale compares the finger distance with the previous one through isEnlarge. The
 * result is clamped to 0.8 to 1.2 and written by ChangeMapScale. The map transform is taken from
 * BiologyWorkMgr2018.Instance and looked up again lazily if it was not ready in Awake.
 */
using UnityEngine;
using UnityEngine.UI;

public class BiologyWorkMapScale : MonoBehaviour
{
    /// <summary>
    /// Set in Awake, so the most recently awoken instance is the one kept.
    /// </summary>
    public static BiologyWorkMapScale instance;

    public bool isOpenMapScale;

    Transform mapTrans;
    ScrollRect scrollRect;
    // 缩放最大值
    float maxScale = 1.2f;
    // 缩放最小值
    float minScale = 0.8f;
    // 手指距离，超出该值触发缩放
    float fingerDistance = 200;

    Vector2 oldPosition1 = Vector2.zero;
    Vector2 oldPosition2 = Vector2.zero;
    TouchPhase lastTouchPhase_1;
    TouchPhase lastTouchPhase_2;

    /// <summary>
    /// Before each change, FingerScale reloads this from the map's current x scale, so this
    /// starting value is never applied.
    /// </summary>
    float currentMapScale = 0.25f;
    // 缩放速度
    float scaleNum = 0.001f;

    void Awake()
    {
        instance = this;
        if (BiologyWorkMgr2018.Instance != null)
        {
            mapTrans = BiologyWorkMgr2018.Instance.biologyWork2018UI.BiologyWorkMapContent;
            scrollRect = BiologyWorkMgr2018.Instance.biologyWork2018UI.BiologyWorkMapScroll;
        }
    }

    void Update()
    {
        if (!isOpenMapScale)
            return;

        // Frames with any other touch count do nothing, so lifting one finger stops zooming and
        // keeps the last scale.
        if (Input.touchCount == 2)
        {
            // If the manager was not ready in Awake, this retries the lookup and skips this
            // frame's gesture.
            if (mapTrans == null)
            {
                if (BiologyWorkMgr2018.Instance != null)
                {
                    mapTrans = BiologyWorkMgr2018.Instance.biologyWork2018UI.BiologyWorkMapContent;
                }
                return;
            }
            else if (scrollRect == null)
            {
                if (BiologyWorkMgr2018.Instance != null)
                {
                    scrollRect = BiologyWorkMgr2018.Instance.biologyWork2018UI.BiologyWorkMapScroll;
                }
                return;
            }

            // When either finger has just touched down, the baseline is reset so the first
            // distance change is measured from the new pair, not from an earlier gesture.
            if (Input.touches[0].phase == TouchPhase.Began || Input.touches[1].phase == TouchPhase.Began)
            {
                oldPosition1 = Input.touches[0].position;
                oldPosition2 = Input.touches[1].position;
            }

            if ((Input.GetTouch(0).phase == TouchPhase.Moved && (Input.GetTouch(1).phase == TouchPhase.Stationary))
                || (Input.GetTouch(0).phase == TouchPhase.Stationary && (Input.GetTouch(1).phase == TouchPhase.Moved)))
            {
                // Scaling only happens when the phase pair matches the previous frame's, so the
                // first frame of a new movement pattern only records the phases.
                if (lastTouchPhase_1 == Input.GetTouch(0).phase && lastTouchPhase_2 == Input.GetTouch(1).phase)
                {
                    FingerScale();
                }
                lastTouchPhase_1 = Input.GetTouch(0).phase;
                lastTouchPhase_2 = Input.GetTouch(1).phase;
            }
            else if ((Input.GetTouch(0).phase == TouchPhase.Moved && Input.GetTouch(1).phase == TouchPhase.Moved))
            {
                if (lastTouchPhase_1 == Input.GetTouch(0).phase && lastTouchPhase_2 == Input.GetTouch(1).phase)
                {
                    FingerScale();
                }
                lastTouchPhase_1 = Input.GetTouch(0).phase;
                lastTouchPhase_2 = Input.GetTouch(1).phase;
            }
        }
    }

    /// <summary>
    /// 手指缩放
    /// </summary>
    void FingerScale()
    {
        Vector2 tempPosition1 = Input.GetTouch(0).position;
        Vector2 tempPosition2 = Input.GetTouch(1).position;
        //判断手指间的距离
        if ((tempPosition2 - tempPosition1).magnitude > fingerDistance)
        {
            //判断手指间的距离在缩小还是变大，变大和缩小的距离是多少
            float length;
            bool isOut = isEnlarge(oldPosition1, oldPosition2, tempPosition1, tempPosition2, out length);

            if (isOut)
            {
                currentMapScale = mapTrans.localScale.x;
                
                // Example: the gap grows from 300 to 350, so length is 50 and the scale rises by
                // 0.05, for instance from 1.0 to 1.05.
                currentMapScale += scaleNum * length;

                currentMapScale = Mathf.Clamp(currentMapScale, minScale, maxScale);
                ChangeMapScale(currentMapScale);
            }
            else
            {
                currentMapScale = mapTrans.localScale.x;

                currentMapScale -= scaleNum * length;

                currentMapScale = Mathf.Clamp(currentMapScale, minScale, maxScale);
                ChangeMapScale(currentMapScale);
            }
        }
        // Updating the baseline every call makes each step use only this frame's change in
        // distance, not the total since the touch began.
        oldPosition1 = tempPosition1;
        oldPosition2 = tempPosition2;
    }

    /// <summary>
    /// 缩放函数
    /// </summary>
    /// <param name="oP1">开始的第一个手指位置</param>
    /// <param name="oP2">开始的第二个手指位置</param>
    /// <param name="nP1">移动中的第一个手指位置</param>
    /// <param name="nP2">移动中的第二个手指位置</param>
    bool isEnlarge(Vector2 oP1, Vector2 oP2, Vector2 nP1, Vector2 nP2, out float length)
    {
        float leng1 = (oP2 - oP1).magnitude;
        float leng2 = (nP2 - nP1).magnitude;
        length = Mathf.Abs(leng2 - leng1);

        // Equal distances return false with a length of 0, so the shrink branch runs with no
        // change.
        if (leng1 < leng2)
            return true;
        else
            return false;
    }

    // 改变生物地图的大小
    void ChangeMapScale(float _currentMapScale)
    {
        mapTrans.localScale = new Vector3(_currentMapScale, _currentMapScale, _currentMapScale);
    }
}
