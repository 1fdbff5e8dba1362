/*
 * Turns string-encoded touch events into spawned prefabs and switches the renderers of tagged
 * objects on or off. A tap places prototype_he2 at the tapped point in world space, and a swipe
 * places prototype_sg or prototype_fb at the object named SwipeCoord. Tag lookups search the scene
 * on every call, and each object found needs a Renderer.
 */
using UnityEngine;

public class ALL_OP : MonoBehaviour {
	
	public GameObject prototype_he2;
	public GameObject prototype_sg;
	public GameObject prototype_fb;
	
	// Use this for initialization
	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update () 
	{
	}
	
	public void HideCubesWithTag(string opt)
	{
		bool b;
		// Only the exact string "yes" shows the CubeTag objects; any other value, null included,
		// hides them.
		if (opt=="yes")
			b = true;
		else 
			b = false; 


		GameObject[] objs = GameObject.FindGameObjectsWithTag("CubeTag");
		foreach(GameObject go in objs){
			go.GetComponent<Renderer>().enabled=b;
		}	
	}
	
	
	
	public void HideObjectsWithTag(string tag){
		GameObject[] objs = GameObject.FindGameObjectsWithTag(tag);
		foreach(GameObject go in objs){
			go.GetComponent<Renderer>().enabled=false;
		}	
	}
	
	public void ShowObjectsWithTag(string tag){
		GameObject[] objs = GameObject.FindGameObjectsWithTag(tag);
		foreach(GameObject go in objs){
			go.GetComponent<Renderer>().enabled=true;
		}	
	}
	
	
	
	
	
	public void onTap(string str)
	{
		GameObject go = (GameObject)Instantiate(prototype_he2);
		// Expects "x,y" with y counted from the top of the screen, so y is flipped: with
		// Screen.height 1080, "100,200" becomes (100, 880, 0).
		string[] temp = str.Split(',');
		
		go.transform.position = ScreenToWorld(new Vector3(float.Parse(temp[0]),Screen.height-float.Parse(temp[1]),0));
		
	}
	
	private Vector3 ScreenToWorld(Vector3 postion)
	{
		return Camera.main.ScreenToWorldPoint(postion);	
	}
	
	
	
	public void onSwipe(string swipe)
	{
		GameObject go = GameObject.Find("SwipeCoord");
		Vector3 basePos = go.transform.position;
		
		
		if(swipe=="LEFT")
		{
			GameObject go2 = (GameObject)Instantiate(prototype_sg);
			go2.transform.position = basePos;
		}
		else if(swipe=="RIGHT")
		{
			GameObject go2 = (GameObject)Instantiate(prototype_fb);
			go2.transform.position = basePos;
			
		}
	}
	

	
	
}
