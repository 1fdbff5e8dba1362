/*
 * Integer enum of four fly kinds, numbered zero to three: gold, diamond, exp and ticket.
 */
using UnityEngine;

public enum FlyType : int
{
	gold = 0,
	diamond = 1,
	exp = 2,
	ticket = 3
}
