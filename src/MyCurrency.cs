/*
 * Holds one currency's id and string keys; MyGDEController.ChangTicket reads NameLangID as the key
 * for the current count and PicID as the asset id it updates.
 */
using UnityEngine; 

public class MyCurrency {

	private int id;
	private string accessLangID;
	private string nameLangID;
	private string picID;
	private string useDescriptionLangID;

	public MyCurrency(){

	}

	public int Id{
		set{id=value;}
		get{return id;}
	}
	
	public string AccessLangID{
		set{accessLangID=value;}
		get{return accessLangID;}
	}
	
	public string NameLangID{
		set{nameLangID=value;}
		get{return nameLangID;}
	}
	
	public string PicID{
		set{picID=value;}
		get{return picID;}
	}
	
	public string UseDescriptionLangID{
		set{useDescriptionLangID=value;}
		get{return useDescriptionLangID;}
	}
}
