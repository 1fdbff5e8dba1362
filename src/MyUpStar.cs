/*
 * Star-upgrade configuration for one creature style. Every field is stored as a string, including
 * the diamond cost, base output quality, gold per second and cost list. Callers must parse the
 * numbers themselves; nothing here converts or validates them.
 */
using UnityEngine; 

public class MyUpStar {
	//生物主ID
	private string bioBioID;
	
	//花色ID
	private string styleID;
	
	//名字
	private string bioNameID;
	
	//花色名字
	private string styleNameID;
	
	//描述
	private string bioDescription;
	
	//原型ID
	private string boneID;
	
	//其他部件ID
	private string otherPart;
	
	//图纸ID
	private string drawingID;
	
	//钻石
	private string startDiamond;
	
	//产出物资基础等级
	private string baseQuality;
	
	//每秒产生金币
	private string costGold;
	
	//消耗物资与等级
	private string costOther;
	
	public MyUpStar(){
	
	}

	
	public string BioBioID{
		set{bioBioID=value;}
		get{return bioBioID;}
	}
	
	public string StyleID{
		set{styleID=value;}
		get{return styleID;}
	}
	
	public string BioNameID{
		set{bioNameID=value;}
		get{return bioNameID;}
	}
	
	public string StyleNameID{
		set{styleNameID=value;}
		get{return styleNameID;}
	}
	
	public string BioDescription{
		set{bioDescription=value;}
		get{return bioDescription;}
	}
	
	/// <summary>
	/// BoneID is a string here, while other records keep bone ids as int.
	/// </summary>
	public string BoneID{
		set{boneID=value;}
		get{return boneID;}
	}
	
	public string OtherPart{
		set{otherPart=value;}
		get{return otherPart;}
	}
	
	public string DrawingID{
		set{drawingID=value;}
		get{return drawingID;}
	}
	
	public string StartDiamond{
		set{startDiamond=value;}
		get{return startDiamond;}
	}
	
	public string BaseQuality{
		set{baseQuality=value;}
		get{return baseQuality;}
	}
	
	public string CostGold{
		set{costGold=value;}
		get{return costGold;}
	}
	
	/// <summary>
	/// CostOther packs the consumed materials and their levels into one string, and the reader
	/// decides how to split it.
	/// </summary>
	public string CostOther{
		set{costOther=value;}
		get{return costOther;}
	}
}
