/*
 * Holds one award mail as stored by the bulletin code, together with the reward entries parsed
 * from its award string.
 */
using UnityEngine;
using System.Collections.Generic;

public class GameBulletinAwardData
{
	public int id;

	public string title;

	public long createTime;

	public long pastTime;

	public string content;

	public string signature;

	public string award;

	public int lookState;

	public int receiveState;

	/// <summary>
	/// Starts empty for each instance, and entries are appended per parsed award.
	/// </summary>
	public List<AwardData> listAwardData = new List<AwardData>();

	public class AwardData
	{
		public int typeID;

		public string eventID;

		public int number;
	}
}
