/*
 * Integer enum distinguishing two businessman kinds: travel is zero, captain is one.
 */
using UnityEngine;

public enum BusinessmanType : int
{
	TravelBusinessman = 0,
	CaptainBusinessman = 1,
}
