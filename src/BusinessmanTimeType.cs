/*
 * Integer enum of three businessman timestamp slots, numbered zero through two.
 */
using UnityEngine;

public enum BusinessmanTimeType : int
{
	TraBusiLastRefTimeStamp = 0,
	TraBusiCycleStTimeStamp = 1,
	CapBusiLastRefTimeStamp = 2
}
