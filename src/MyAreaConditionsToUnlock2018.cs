/*
 * Data for one middle area on the town map: its name and synopsis text IDs, the player level
 * needed to open it, its map image ID and its position.
 */
using UnityEngine;

public class MyAreaConditionsToUnlock2018
{
	private int
		areaID;			//中区ID
	private string
		areaNameLangID;		//中区名称
	private string
		areaSynopsisLangID;		//中区简介
	private int
		openPrec_Level;			//开放门槛——玩家等级
	private string
		areaImageID;			//中区地图ID
	private Vector3
		pos;					//在城镇地图上的位置
	public int AreaID {
		get {
			return areaID;
		}
		set {
			areaID = value;
		}
	}

	public string AreaNameLangID {
		get {
			return areaNameLangID;
		}
		set {
			areaNameLangID = value;
		}
	}

	public string AreaSynopsisLangID {
		get {
			return areaSynopsisLangID;
		}
		set {
			areaSynopsisLangID = value;
		}
	}

	public int OpenPrec_Level {
		get {
			return openPrec_Level;
		}
		set {
			openPrec_Level = value;
		}
	}

	public string AreaImageID {
		get {
			return areaImageID;
		}
		set {
			areaImageID = value;
		}
	}


	/// <summary>
	/// Vector3 is a struct, so the getter returns a copy. Changing a field of that copy leaves the
	/// stored position unchanged.
	/// </summary>
	public Vector3 Pos {
		get {
			return pos;
		}
		set {
			pos = value;
		}
	}
}
