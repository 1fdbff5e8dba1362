using UnityEngine; 


/// <summary>
/// Public fields, serializable, holding weekly like state as integer codes.
/// </summary>
[System.Serializable]
public class MyLikeWeekDB {

	//是否下架 0 上架 1 下架 2 下架改为上架
	public int like;
	//是否领取
	//0-是已领取 1-未领取
	public int isGet;
	public MyLikeWeekDB(){
	}
}
