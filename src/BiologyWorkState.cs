/*
 * Work states for biology; NotOpening is an alias that shares NotOpen's value, zero.
 */
using UnityEngine;

public enum BiologyWorkState : int
{
	NotOpen = 0,
	NotOpening = NotOpen,
	Opening = 1,
	NotWork = 2,
	Working = 3,
	NotHaveBiology = 4,
	HaveBiology = 5,
}
