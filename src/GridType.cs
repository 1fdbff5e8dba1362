/*
 * Grid cell kinds; Walkable is an alias that shares Normal's value, zero.
 */
using UnityEngine;

public enum GridType : int
{
	Normal=0,
	Obstacle=1,
	Start=2,
	End=3,
	Walkable=Normal
}
