/*
 * Collects the creatures picked for a 2018-style work run, along with their total score, rarity
 * bonus and count. Nothing here keeps BiologyNumber equal to DicSelectedBio.Count, so callers must
 * update both.
 */
using System.Collections.Generic;

public class BiologyWorkSelectedBio2018
//2018版生物工作出战生物类
{
	private int
		score;			       		//生物总分
	private int
		rareProIncrement;		//珍贵度奖励概率增加数值
	private int
		biologyNumber;	    		//选中的生物数
	private Dictionary<string, MyBiologyHome>
		dicSelectedBio;		        	//已选择的生物

	/// <summary>
	/// rareProIncrement is not set here and stays at 0.
	/// </summary>
	public BiologyWorkSelectedBio2018 ()
	{
		score = 0;
		biologyNumber = 0;
		dicSelectedBio = new Dictionary<string, MyBiologyHome> ();
	}
	
	public int Score {
		get {
			return score;
		}
		set {
			score = value;
		}
	}

	public int RareProIncrement {
		get {
			return rareProIncrement;
		}
		set {
			rareProIncrement = value;
		}
	}

	public int BiologyNumber {
		get {
			return biologyNumber;
		}
		set {
			biologyNumber = value;
		}
	}

	public Dictionary<string, MyBiologyHome> DicSelectedBio {
		get {
			return dicSelectedBio;
		}
		set {
			dicSelectedBio = value;
		}
	}
}
