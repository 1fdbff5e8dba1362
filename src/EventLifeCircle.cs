/*
 * Four event life stages, from creation to death, numbered zero to three.
 */
using UnityEngine;

public enum EventLifeCircle : int
{
	CREATE = 0,
	DOING = 1,
	PAUSE = 2,
	DEATH = 3,
}
