using System.Collections.Generic;
using UnityEngine;

// Debug switches on a scene object. The defaults behave as if no GameSwitch were present.
public class GameSwitch : MonoBehaviour
{
    public static GameSwitch instance;
    public bool isCloseDebug;
    public bool isCloseSL_TaskFinishBug = true;
    public bool isResetSevendayReward;
    public bool isOpenBeginnerGuidance = true;
    public bool isOpenNewNpcList;
    public bool isOpenNpcBoxCollider_Shop;

    void Awake()
    {
        instance = this;
    }
}

// Player cards looked up by id when no server profile is at hand.
public static class TestData
{
    public static Dictionary<string, CloudPlayer_Attribute> friendAttribute = new Dictionary<string, CloudPlayer_Attribute>();
    public static Dictionary<string, MyFriend> seachFriendDic = new Dictionary<string, MyFriend>();

    // Starts over with the local player's own card.
    public static void InitDate()
    {
        friendAttribute.Clear();
        seachFriendDic.Clear();
        CloudPlayer_Attribute me = new CloudPlayer_Attribute();
        me.PlayerID = MyData.player.PlayerID;
        me.PlayerLevel = MyData.player.Grade;
        me.NickName = MyData.player.NickName;
        friendAttribute[me.PlayerID] = me;
    }
}
