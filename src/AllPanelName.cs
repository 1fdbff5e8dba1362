/*
 * Integer-backed enum naming four panels, numbered zero through three in order.
 */
using UnityEngine;

public enum AllPanelName : int
{
	GameBulletin2018 = 0,
	SevendayRewardPanel = 1,
	SignInPrefab2018 = 2,
	DetailedListPrefab2018 = 3,
}
