/*
 * Keeps its object across scene loads and, on Awake, attaches the resource, UI, app and table-data
 * managers to it.
 */
using UnityEngine;

public class Initializer : MonoBehaviour {
	void Awake() {
		GameObject.DontDestroyOnLoad(gameObject);

		StartGame();
	}

	void OnDestroy() {
	}
	
	// Use this for initialization
	void Start () {
        
    }
	
    void StartGame() {
		gameObject.AddComponent<ResMgr>();
		gameObject.AddComponent<UIMgr>();
        gameObject.AddComponent<AppMgr>();

        gameObject.AddComponent<TableDataMgr>();
    }
}
