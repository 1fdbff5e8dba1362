/*
 * Serializable message records. A MyFriendMessage carries an id, sender id, time, content and a
 * list of FriendReplay entries, and each reply has its own maker and target ids. The default
 * constructor leaves friendReplay null.
 */
using UnityEngine;
using System.Collections.Generic;

[System.Serializable]
public class MyFriendMessage
{

    public int messageID;
    public string playerID;
    public long time;
    public string content;
    //两层嵌套集合（head、tail）
    public List<FriendReplay> friendReplay;

    public MyFriendMessage() { }
}
[System.Serializable]
public class FriendReplay
{
    /// <summary>
    /// 消息character头所对应的id
    /// </summary>
    public int messageID;
    public string makeID;
    public string revertID;
    public long time;
    public string content;

    public FriendReplay() { }
}
