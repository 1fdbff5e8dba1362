/*
 * Holds global settings and toggles as static ints shared across the game, each starting at 1.
 */
using UnityEngine;

public class MySetting
{
	//setting
	public static int S_BGM = 1;
	public static int S_MusicEffect = 1;
	public static int S_Message = 1;


	//toggle
	public static int TF_EggFree = 1;
	public static int TF_TravelBusinessman = 1;
	public static int TF_MakeMaterialMakeFinish = 1;
	public static int TF_MakeBioFinish = 1;
	public static int TF_TargetTask = 1;
	public static int TF_WorkFinish = 1;

}
