using UnityEngine;
/// <summary>
/// On Start, counts i up through every child; i ends equal to transform.childCount.
/// </summary>
public class GebugLocaPosition : MonoBehaviour {

	// Use this for initialization
	void Start () {
		int i = 0;
		for (i = 0; i < transform.childCount; i++) {
		}
	}
}
