/// <summary>
/// Builds one message-board entry when it starts. It takes a message row from MyPoolManager under
/// this object's second child, gives it the message and uses this GameObject's name as its floor
/// text. When the message has replies, it adds a reply block beside the row.
/// </summary>
public class MyMessageGridController : UnityEngine.MonoBehaviour
{
    public MyFriendMessage message;

    private void Start()
    {
        InitData();
    }

    private void InitData()
    {
        var go1 = MyPoolManager.instance.GetGameObj("MB_Message_Rank_2_1", transform.GetChild(1));
        MyMessageMB_Message_Rank_2_1 myMessageMB_Message_Rank_2_1 = go1.AddComponent<MyMessageMB_Message_Rank_2_1>();

        myMessageMB_Message_Rank_2_1.message = message;
        myMessageMB_Message_Rank_2_1.ceng = name;
        go1.GetComponent<UnityEngine.UI.ContentSizeFitter>().SetLayoutVertical();
        (go1.GetComponent<UnityEngine.UI.ContentSizeFitter>()).SetLayoutHorizontal();

        // A null friendReplay means there are no replies, so no reply block is created here;
        // MyMessageMB_Message_Rank_2_1.AddData builds one later.
        if (message.friendReplay != null)
        {
            var go2 = MyPoolManager.instance.GetGameObj("MB_Message_Rank_2_2", transform.GetChild(1));
            MyMessageMB_Message_Rank_2_2 myMessageMB_Message_Rank_2_2 = go2.AddComponent<MyMessageMB_Message_Rank_2_2>();
            myMessageMB_Message_Rank_2_2.friendMessage = message;
        }
    }
}
