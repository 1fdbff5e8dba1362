/// <summary>
/// Saved state for one shelf, keyed by the ShelfID string: counts of low, high and rare materials,
/// an income direction string, accumulated gold and a long timestamp. Unlike the configuration
/// class MyShelf, every field here is changeable state, and none has a default beyond zero or null.
/// </summary>
public class MyShelfDataBase
{
	//展示ID
	private string shelfID;
	
	//低级物资
	private int usuallyMaterial;
	
	//高级物资
	private int highRankingMaterial;
	
	//稀有物资
	private int rareMaterial;
	
	//收益方向
	private string direction;
	
	//累加金币
	private int gold;
	
	//时间
	private long timeStemp;
	
	public MyShelfDataBase ()
	{
	}
	
	public string ShelfID{
		set{shelfID=value;}
		get{return shelfID;}
	}
	
	public int UsuallyMaterial{
		set{usuallyMaterial=value;}
		get{return usuallyMaterial;}
	}
	
	public int HighRankingMaterial{
		set{highRankingMaterial=value;}
		get{return highRankingMaterial;}
	}
	
	public int RareMaterial{
		set{rareMaterial=value;}
		get{return rareMaterial;}
	}
	
	public string Direction{
		set{direction=value;}
		get{return direction;}
	}
	
	public int Gold{
		set{gold=value;}
		get{return gold;}
	}
	
	public long TimeStemp{
		set{timeStemp=value;}
		get{return timeStemp;}
	}
}
