/*
 * Describes one goods entry: an int ID, string IDs for its name, content text and picture, a
 * string goods type, and the int backpack type and ID it maps to. All seven properties pass values
 * straight through to their fields with no validation, so unset strings stay null.
 */
using UnityEngine;

public class MyStoryLine_Goods
{
	private int goodsID;
	private string goodsNameLanguID;
	private string goodsContentLanguID;
	private string goodsPicID;
	private string goodsType;
	private int backpackType;//背包类型
	private int backpackID;//背包ID

	public int GoodsID
	{
		get
		{
			return goodsID;
		}

		set
		{
			goodsID = value;
		}
	}

	public string GoodsNameLanguID
	{
		get
		{
			return goodsNameLanguID;
		}

		set
		{
			goodsNameLanguID = value;
		}
	}

	public string GoodsContentLanguID
	{
		get
		{
			return goodsContentLanguID;
		}

		set
		{
			goodsContentLanguID = value;
		}
	}

	public string GoodsPicID
	{
		get
		{
			return goodsPicID;
		}

		set
		{
			goodsPicID = value;
		}
	}

	public string GoodsType
	{
		get
		{
			return goodsType;
		}

		set
		{
			goodsType = value;
		}
	}

	public int BackpackType
	{
		get
		{
			return backpackType;
		}

		set
		{
			backpackType = value;
		}
	}

	public int BackpackID
	{
		get
		{
			return backpackID;
		}

		set
		{
			backpackID = value;
		}
	}
}
