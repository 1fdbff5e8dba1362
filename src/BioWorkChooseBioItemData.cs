/// <summary>
/// Holds the score, the chosen creature ID and the creature state for one creature slot on the work
/// screen. Each value has a plain get/set property with no checks.
/// </summary>
public class BioWorkChooseBioItemData
//工作界面知己信息
{
	private int
		score;				//生物的分数
	private string
		biologyID;			//选中的生物ID
	private MyBiologyHomeBioState
		biologyState;		//生物状态
	public int Score {
		get {
			return score;
		}
		set {
			score = value;
		}
	}
	
	public string BiologyID {
		get {
			return biologyID;
		}
		set {
			biologyID = value;
		}
	}

	public MyBiologyHomeBioState BiologyState {
		get {
			return biologyState;
		}
		set {
			biologyState = value;
		}
	}
}
