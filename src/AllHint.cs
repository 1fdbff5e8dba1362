/*
 * Moves the scene object named EffectCircle to the world point under each finger press and plays
 * its particle system there.
 */
using UnityEngine;


public class AllHint : MonoBehaviour {
    /// <summary>
    /// 单击屏幕
    /// </summary>
    /// <param name="e"></param>
    void OnFingerDown(FingerDownEvent e)
    {
        GameObject.Find("EffectCircle").transform.position = GetWorldPos(e.Position);
        GameObject.Find("EffectCircle").GetComponent<ParticleSystem>().Play();
    }


    public static Vector3 GetWorldPos(Vector2 screenPos) //返回是世界坐标
    {
        Ray ray = Camera.main.ScreenPointToRay(screenPos);
        // Scales the ray so it meets the z = 0 plane; the returned point is then pulled 20 units
        // toward negative z.
        float t = -ray.origin.z / ray.direction.z;    //求长度比例
        Vector3 pos = new Vector3(ray.GetPoint(t).x, ray.GetPoint(t).y, ray.GetPoint(t).z - 20);
        return pos;
    }
}
