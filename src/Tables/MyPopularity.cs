using System.Collections.Generic;

/// <summary>PopularityBase row: a popularity level, its npc settings (as in MyValue) and what it unlocks.</summary>
public class MyPopularity
{
	public int Id;
	public int PopularityNum;
	public int SceneNpcMaxNumber;
	public float CreateNpcLong_Time;
	public float CreateNpcProbability;
	public float CreateNpcShort_Time;
	public List<PopularityUnlock> listUnlock = new List<PopularityUnlock>();
}
