/*
 * Holds one monthly-card row read from dicMonthlyCardTest by id.
 */
using UnityEngine;


public class MonthlyCardTest
{
	public int id;

	public int awardType;

	public int awardID;

	/// <summary>
	/// GameBulletinManager marks the card claimable when openLevel is at most the player's Grade.
	/// </summary>
	public int openLevel;
}
