/*
 * Definition of one creature skill. It holds text and icon IDs, an event type and ID, two chances
 * and an effect amount, an appearance condition, an unlock level and a weight. The class only
 * stores these values.
 */
using UnityEngine;

public class MyBiologySkill
{
	private int skillID;
	private string skillNameLangID;
	private string skillLongDescribeLangID;
	private string skillShortDescribeLangID;
	private string skillPicID;
	private int skillEventType;
	private int skillEventID;
	/// <summary>
	/// Chances and the weight are plain ints with no range check, so their scale is set by the code
	/// that reads them.
	/// </summary>
	private int effectProbability;
	private int effectNumber;
	private int effectProbabilityOther;
	/// <summary>
	/// Kept as raw text; nothing in this class parses it.
	/// </summary>
	private string appearCondition;
	private int openLevel;
	private int appearWeight;


	//技能ID
	public int SkillID {
		get {
			return skillID;
		}
		set {
			skillID = value;
		}
	}
	//技能名称索引ID
	public string SkillNameLangID {
		get {
			return skillNameLangID;
		}
		set {
			skillNameLangID = value;
		}
	}
	//技能长描述索引ID
	public string SkillLongDescribeLangID {
		get {
			return skillLongDescribeLangID;
		}
		set {
			skillLongDescribeLangID = value;
		}
	}
	//技能短描述索引ID
	public string SkillShortDescribeLangID {
		get {
			return skillShortDescribeLangID;
		}
		set {
			skillShortDescribeLangID = value;
		}
	}
	//技能图片ID
	public string SkillPicID {
		get {
			return skillPicID;
		}
		set {
			skillPicID = value;
		}
	}
	//技能作用所以类型
	public int SkillEventType {
		get {
			return skillEventType;
		}
		set {
			skillEventType = value;
		}
	}
	//技能作用索引ID
	public int SkillEventID {
		get {
			return skillEventID;
		}
		set {
			skillEventID = value;
		}
	}
	//技能作用概率
	public int EffectProbability {
		get {
			return effectProbability;
		}
		set {
			effectProbability = value;
		}
	}
	//技能作用数值
	public int EffectNumber {
		get {
			return effectNumber;
		}
		set {
			effectNumber = value;
		}
	}
	//技能作用中除了数值类型外的概率
	public int EffectProbabilityOther {
		get {
			return effectProbabilityOther;
		}
		set {
			effectProbabilityOther = value;
		}
	}
	//技能出现条件
	public string AppearCondition {
		get {
			return appearCondition;
		}
		set {
			appearCondition = value;
		}
	}
	//技能开放需要达到的生物等级
	public int OpenLevel {
		get {
			return openLevel;
		}
		set {
			openLevel = value;
		}
	}
	//技能出现权重
	public int AppearWeight {
		get {
			return appearWeight;
		}
		set {
			appearWeight = value;
		}
	}

}
