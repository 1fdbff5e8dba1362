/// <summary>Description row: title and text language ids of a production help page.</summary>
public class MyProBuDescription
{
	public int Id;
	public string TitleLanguageID;
	public string DescriptionLanguageID;
}
