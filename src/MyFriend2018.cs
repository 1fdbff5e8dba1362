/// <summary>
/// Plain data record for one friend entry, with profile fields and two flags.
/// </summary>
public class MyFriend2018
{
    public string playerID;
    public int playerHeadID;
    public int playerSex;
    public string playerName;
    public int playerLevel;
    public bool isGiveHeart;
    public bool isPickRubbish;
}
