/*
 * Serializable per-friend daily counters (trash picks, hearts given, likes, hearts) keyed by
 * player id, plus MyFriendInteractionTotal holding three summed numbers.
 */
using UnityEngine;

[System.Serializable]
public class MyFriendInteraction
{
    //玩家的ID
    public string playerID;
    //玩家今天拾取废料的次数
    public int pickTrash;
    //玩家今天送心的次数
    public int giveHeart;
    //玩家点赞
    public int like;
    //玩家赠送心
    public int heart;

    public MyFriendInteraction() { }
    public MyFriendInteraction(string playerID, int pickTrash, int giveHeart, int like, int heart)
    {
        this.playerID = playerID;
        this.pickTrash = pickTrash;
        this.giveHeart = giveHeart;
        this.like = like;
        this.heart = heart;


    }
}
///  <summary>
///  主界面上显示的总数值
/// 赠送心，拾取钻石，点赞数
///  </summary>
public class MyFriendInteractionTotal
{
    public int giveHeartNum;
    public int pickDiamondNum;
    public int giveLikeNum;


    /// <summary>
    /// The arguments come in like, heart, diamond order, which differs from the field order, so
    /// check positions when calling.
    /// </summary>
    public MyFriendInteractionTotal(int giveLikeNum,int giveHeartNum, int pickDiamondNum)
    {
        this.giveHeartNum = giveHeartNum;
        this.pickDiamondNum = pickDiamondNum;
        this.giveLikeNum = giveLikeNum;
    }
}
