/*
 * Describes one letter: its ID and type, arrays of sender and addressee IDs, string IDs for an
 * item title, a title, the content and a thumbnail, and the backpack type and ID it maps to. Every
 * property passes values through without checks, and the arrays stay null until assigned.
 */
using UnityEngine;

public class MyStoryLine_Letter
{
	//信件ID
	private int letterID;
	//信件类型
	private int letterType;
	//发送者的ID
	private int[] senderID;
	//收件人的ID
	private int[] addresseeID;

	/// <summary>
	/// This and letterTitleLanguID are separate string IDs stored independently; neither is derived
	/// from the other.
	/// </summary>
	private string letterItemTitleLanguID;
	private string letterTitleLanguID;
	//信件内容
	private string letterContentLanguID;
	//背包类型
	private int backpackType;
	//背包ID
	private int backpackID;
	//信的缩略图
	private string letterPicID;

	public int LetterID
	{
		get
		{
			return letterID;
		}

		set
		{
			letterID = value;
		}
	}

	public int LetterType
	{
		get
		{
			return letterType;
		}

		set
		{
			letterType = value;
		}
	}

	/// <summary>
	/// Returns the stored array itself, so a caller that changes its elements changes this letter's
	/// senders. AddresseeID behaves the same way.
	/// </summary>
	public int[] SenderID
	{
		get
		{
			return senderID;
		}

		set
		{
			senderID = value;
		}
	}

	public int[] AddresseeID
	{
		get
		{
			return addresseeID;
		}

		set
		{
			addresseeID = value;
		}
	}

	public string LetterItemTitleLanguID
	{
		get
		{
			return letterItemTitleLanguID;
		}

		set
		{
			letterItemTitleLanguID = value;
		}
	}

	public string LetterTitleLanguID
	{
		get
		{
			return letterTitleLanguID;
		}

		set
		{
			letterTitleLanguID = value;
		}
	}

	public string LetterContentLanguID
	{
		get
		{
			return letterContentLanguID;
		}

		set
		{
			letterContentLanguID = value;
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

	public string LetterPicID
	{
		get
		{
			return letterPicID;
		}

		set
		{
			letterPicID = value;
		}
	}
}
