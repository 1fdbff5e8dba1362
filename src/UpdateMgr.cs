/*
 * Relays Unity's per-frame and fixed-step callbacks to subscribed handlers, and sums frame deltas
 * into a private total.
 */
using UnityEngine;

public class UpdateMgr : MonoBehaviour {
	int count;
	public delegate void UpdateEventHandler();

	public event UpdateEventHandler OnUpdate;
	public event UpdateEventHandler OnFixedUpdate;

	float time;

	void Update () {
		if(OnUpdate != null){
			OnUpdate();
		}
		time += Time.deltaTime;
	}


	void FixedUpdate(){
		if(OnFixedUpdate != null){
			OnFixedUpdate();
		}
	}
}
