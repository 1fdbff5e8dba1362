/*
 * Plain data holder for one achievement. It stores IDs for its type, event, content and picture,
 * arrays of name IDs and target numbers, a reward map and a portrait reward ID. The arrays and
 * strings stay null until they are set.
 */
using System.Collections.Generic;
using UnityEngine;

public class MyAchievement
{
	private int id;
	private string typeID;
	private int eventID;
	private string[] achievementNameIDArray;
	private string achievementContentID;
	private string achievementPicID;
	private int[] targetNumberArray;
	/// <summary>
	/// Created empty at construction, so entries can be added without a null check. The setter can
	/// still replace it.
	/// </summary>
	private Dictionary<string, int> dicReward = new Dictionary<string, int>();
	private string portraitRewardID;
	private int serialNumber;

	public int Id {
		get {
			return id;
		}
		set {
			id = value;
		}
	}

	public string TypeID {
		get {
			return typeID;
		}
		set {
			typeID = value;
		}
	}

	public int EventID {
		get {
			return eventID;
		}
		set {
			eventID = value;
		}
	}

	public string[] AchievementNameIDArray {
		get {
			return achievementNameIDArray;
		}
		set {
			achievementNameIDArray = value;
		}
	}

	public string AchievementContentID {
		get {
			return achievementContentID;
		}
		set {
			achievementContentID = value;
		}
	}

	public string AchievementPicID {
		get {
			return achievementPicID;
		}
		set {
			achievementPicID = value;
		}
	}

	public int[] TargetNumberArray {
		get {
			return targetNumberArray;
		}
		set {
			targetNumberArray = value;
		}
	}

	public Dictionary<string, int> DicReward {
		get {
			return dicReward;
		}
		set {
			dicReward = value;
		}
	}

	public string PortraitRewardID {
		get {
			return portraitRewardID;
		}
		set {
			portraitRewardID = value;
		}
	}

	public int SerialNumber {
		get {
			return serialNumber;
		}
		set {
			serialNumber = value;
		}
	}
}
