/*
 * Two serializable records for friends. MyFriend keeps a friend's id, head image and nickname, and
 * CloudPlayer_Attribute keeps a player's id, level, sex, like count and nickname. MyFriend reaches
 * the second record through a public field.
 */
using UnityEngine;

[System.Serializable]
public class MyFriend
{

    string playerID;
    string playerHeadImg;
    string playerNickname;

    /// <summary>
    /// Neither constructor sets cloudPlayer, so it stays null until assigned from outside.
    /// </summary>
    public CloudPlayer_Attribute cloudPlayer;

    public MyFriend() { }

    /// <summary>
    /// Stores the three strings as given and does not reject null or empty values.
    /// </summary>
    public MyFriend(string playerID, string playerHeadImg, string playerNickname)
    {
        this.playerID = playerID;
        this.playerHeadImg = playerHeadImg;
        this.playerNickname = playerNickname;
    }
    public string PlayerID
    {
        get { return playerID; }
        set { playerID = value; }
    }
    public string PlayerHeadImg
    {
        get { return playerHeadImg; }
        set { playerHeadImg = value; }

    }
    public string PlayerNickname
    {
        get { return playerNickname; }
        set { playerNickname = value; }
    }


}
[System.Serializable]
public class CloudPlayer_Attribute
{

    string playerID;
    int playerLevel;
    int playerSex;
    int like;
    string nickName;

    public CloudPlayer_Attribute() { }
    public string PlayerID
    {
        get { return playerID; }
        set { playerID = value; }
    }
    public int PlayerLevel
    {
        get { return playerLevel; }
        set { playerLevel = value; }
    }
    public int PlayerSex
    {
        get { return playerSex; }
        set { playerSex = value; }
    }
    public int Like
    {
        get { return like; }
        set { like = value; }
    }
    public string NickName
    {
        get { return nickName; }
        set { nickName = value; }
    }

}
