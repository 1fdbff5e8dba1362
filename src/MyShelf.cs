/*
 * Configuration row for one display shelf: ids, kind, name and info, capacity, collection bonus,
 * unlock level, container type, price, picture and prefab path. Properties read and write their
 * backing fields directly.
 */
using UnityEngine; 

public class MyShelf {
	//展示ID
	string shelf_ID;
	
	//子ID
	int shelf_childID;
	
	//展示种类
	int shelf_kind;
	
	//展示名字
	string shelf_Name;
	
	//展示描述说明
	string shelf_Info;
	
	//最大容量
	int shelf_limt;
	
	//收藏加成
	int shelf_AddPersonValue;

	//开启等级
	int shelf_unLockLevel;

	//容器类型
	string shelf_shelfType;
	
	//钱币类型1钱2钻
	int moneyType;
	
	//价格
	int costMoney;

	//图片名字
	string shelf_pic;
	
	//预制体路径
	string shelf_Prefab;
	public MyShelf(){
	}

	public string Shelf_ID{
		set{shelf_ID=value;}
		get{return shelf_ID;}
	}
	
	public int Shelf_childID{
			set{shelf_childID=value;}
			get{return shelf_childID;}
	}
	
	public int Shelf_kind{
			set{shelf_kind=value;}
			get{return shelf_kind;}
	}
	
	public string Shelf_Name{
			set{shelf_Name=value;}
			get{return shelf_Name;}
	}
	
	public string Shelf_Info{
			set{shelf_Info=value;}
			get{return shelf_Info;}
	}
	
	/// <summary>
	/// Shelf_limt keeps this spelling and holds the maximum capacity.
	/// </summary>
	public int Shelf_limt{
			set{shelf_limt=value;}
			get{return shelf_limt;}
	}
	
	public int Shelf_AddPersonValue{
			set{shelf_AddPersonValue=value;}
			get{return shelf_AddPersonValue;}
	}
	
	public int Shelf_unLockLevel{
			set{shelf_unLockLevel=value;}
			get{return shelf_unLockLevel;}
	}
	
	public string Shelf_shelfType{
			set{shelf_shelfType=value;}
			get{return shelf_shelfType;}
	}
	
	/// <summary>
	/// Shelf_money stores moneyType, which is the currency kind (1 for gold, 2 for diamond per the
	/// field comment), not an amount.
	/// </summary>
	public int Shelf_money{
			set{moneyType=value;}
			get{return moneyType;}
	}
	
	/// <summary>
	/// Shelf_diamond stores costMoney, the price, whichever currency Shelf_money selects.
	/// </summary>
	public int Shelf_diamond{
			set{costMoney=value;}
			get{return costMoney;}
	}
	
	public string Shelf_pic{
			set{shelf_pic=value;}
			get{return shelf_pic;}
	}
	
	public string Shelf_Prefab{
			set{shelf_Prefab=value;}
			get{return shelf_Prefab;}
	}
}
