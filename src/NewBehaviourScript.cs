using UnityEngine;
using DG.Tweening;

/// <summary>
/// Empty component with no behaviour.
/// </summary>
public class NewBehaviourScript : MonoBehaviour {

    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update (){
	}
}
