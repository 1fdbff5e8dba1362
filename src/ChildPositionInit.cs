/*
 * On Awake, sets each child's world z to one tenth of its y, so lower children get smaller z.
 */
using UnityEngine;

/// <summary>
/// 由于这个对象的子物体位置偏离了参数位置
/// </summary>
public class ChildPositionInit : MonoBehaviour {

	void Awake () {
		for (int i = 0; i < transform.childCount; i++) {
			Vector3 v3 = new Vector3 (transform.GetChild (i).position.x, transform.GetChild (i).position.y, transform.GetChild (i).position.y * 0.1f);
			transform.GetChild (i).position = v3;
		}
	}
}
