/*
 * Serializable progress record for one achievement: its ID, a count and a level, each with a plain
 * property.
 */
using UnityEngine;

[System.Serializable]
public class MyAchievementDB
{
		private int id;
		private int number;
		private int level;
	
		public int Id {
				get {
						return id;
				}
				set {
						id = value;
				}
		}
	
		public int Number {
				get {
						return number;
				}
				set {
						number = value;
				}
		}
	
		public int Level {
				get {
						return level;
				}
				set {
						level = value;
				}
		}
}
