/// <summary>
/// Builds the expanded reply view for one message. Under this object's second child it creates a
/// header showing the message, then one reply row for each stored reply. Every reply row receives
/// both the parent message and its own FriendReplay.
/// </summary>
public class MyMessageGridReplyController : UnityEngine.MonoBehaviour
{
    public MyFriendMessage message;

    private void Start()
    {
        InitData();
    }

    private void InitData()
    {
        var go1 = MyPoolManager.instance.GetGameObj("RB_Reply_Rank_2_1", transform.GetChild(1));
        MyMessageMB_Message_Reply_Rank_2_1 myMessageMB_Message_Reply_Rank_2_1 = go1.AddComponent<MyMessageMB_Message_Reply_Rank_2_1>();
        myMessageMB_Message_Reply_Rank_2_1.message = message;
        go1.GetComponent<UnityEngine.UI.ContentSizeFitter>().SetLayoutVertical();
        (go1.GetComponent<UnityEngine.UI.ContentSizeFitter>()).SetLayoutHorizontal();
        // Rows are created in list order, and friendReplay must not be null here. AddData keeps
        // that list sorted newest first.
        for (int i = 0; i < message.friendReplay.Count; i++)
        {
            var go2 = MyPoolManager.instance.GetGameObj("RB_Reply_Rank_2_2", transform.GetChild(1));
            MyMessageMB_Message_Reply_Rank_2_2 myMessageMB_Message_Reply_Rank_2_2 = go2.AddComponent<MyMessageMB_Message_Reply_Rank_2_2>();
            myMessageMB_Message_Reply_Rank_2_2.friendMessage = message;
            myMessageMB_Message_Reply_Rank_2_2.message = message.friendReplay[i];
            go2.GetComponent<UnityEngine.UI.ContentSizeFitter>().SetLayoutHorizontal();
        }
    }
}
