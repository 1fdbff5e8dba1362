/*
 * Static description of one material: ids for the item and its type, the prefab path, the name,
 * picture and description keys, the sale price, the diamond summon cost and the opening level.
 */
using UnityEngine; 

public class MyMaterial {

	//物资Id
	private int materialtID;

	//物资类型Id
	private int materialtTypeID;

	//物资类型名称
	private string materialTypeName;

	//物资Prefab路径
	private string materialPath;

	//物资名称语言ID
	private string materialNameID;

	//物资图片
	private string materialPic;

	//物资出售价格
	private int materialPrice;

	//物资描述ID
	private string materialDescription;

	//消耗钻石召唤物资
	private int needDiamnod;

	//系统开启等级
	private int openLevel;

	public MyMaterial(){

	}


	/// <summary>
	/// The field and property spell the ids as MaterialtID and MaterialtTypeID, and other code must
	/// use these exact names.
	/// </summary>
	public int MaterialtID{
		set{materialtID=value;}
		get{return materialtID;}
	}

	public int MaterialtTypeID{
		set{materialtTypeID=value;}
		get{return materialtTypeID;}
	}

	public string MaterialTypeName{
		set{materialTypeName=value;}
		get{return materialTypeName;}
	}

	public string MaterialPath{
		set{materialPath=value;}
		get{return materialPath;}
	}

	public string MaterialNameID{
		set{materialNameID=value;}
		get{return materialNameID;}
	}

	public string MaterialPic{
		set{materialPic=value;}
		get{return materialPic;}
	}

	public int MaterialPrice{
		set{materialPrice=value;}
		get{return materialPrice;}
	}

	public string MaterialDescription{
		set{materialDescription=value;}
		get{return materialDescription;}
	}

	/// <summary>
	/// NeedDiamnod keeps this spelling and stores the diamond cost to summon this material.
	/// </summary>
	public int NeedDiamnod{
		set{needDiamnod=value;}
		get{return needDiamnod;}
	}

	public int OpenLevel{
		set{openLevel=value;}
		get{return openLevel;}
	}


}
