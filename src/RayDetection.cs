/*
 * Turns a screen position into hits on the 2D colliders under it, using the main camera and
 * skipping the layers in IgnoreLayerMask.
 */
using UnityEngine;

/// <summary>
/// 点击判定类
/// </summary>
public class RayDetection{
    /// <summary>
    /// 忽略点击的LayerMask
    /// </summary>
    public static LayerMask IgnoreLayerMask;

    /// <summary>
    /// 点击检测
    /// </summary>
    /// <param name="scencePoint">三维屏幕位置</param>
    /// <returns></returns>
    public static RaycastHit2D[] Ray_Detection(Vector3 scencePoint)
    {
        Ray ray = Camera.main.ScreenPointToRay(scencePoint);
        // A zero direction makes RaycastAll test only the point ray.origin; ~IgnoreLayerMask
        // selects every layer that is not in the mask.
        RaycastHit2D[] hitAlls = Physics2D.RaycastAll(ray.origin, Vector2.zero, Mathf.Infinity, ~IgnoreLayerMask);

        return hitAlls;
    }

    /// <summary>
    /// 二维屏幕位置
    /// </summary>
    /// <param name="scencePoint"></param>
    /// <returns></returns>
    public static RaycastHit2D[] Ray_Detection(Vector2 scencePoint)
    {
        // The Vector2 converts to a Vector3 with z = 0, giving the same result as the Vector3
        // overload called with z = 0.
        Ray ray = Camera.main.ScreenPointToRay(scencePoint);
        RaycastHit2D[] hitAlls = Physics2D.RaycastAll(ray.origin, Vector2.zero, Mathf.Infinity, ~IgnoreLayerMask);

        return hitAlls;
    }
}
