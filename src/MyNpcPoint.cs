/*
 * Holds a private id and a Vector3 position, with no accessors exposed.
 */
using UnityEngine; 

public class MyNpcPoint {

	private int id;

	private Vector3 point;

	public MyNpcPoint(){

	}
}
