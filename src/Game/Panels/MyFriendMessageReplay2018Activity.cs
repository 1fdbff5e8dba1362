using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The "view all replies" board of one message: the message and all its replies
/// (MyMessageGridReplyController); a reply written here also refreshes the board row it came from.
/// </summary>
public class MyFriendMessageReplay2018Activity : MonoBehaviour
{
    public static MyFriendMessageReplay2018Activity instance;
    /// <summary>The message whose replies are shown; set before the component is added.</summary>
    public static MyFriendMessage message;
    /// <summary>The board row that opened this panel; refreshed when a reply is added here.</summary>
    public static MyMessageMB_Message_Rank_2_2 Rank_2_2;

    void Awake()
    {
        instance = this;
        transform.Find("ReplyBoard/CloseButton").GetComponent<Button>().onClick.AddListener(Close);
        transform.Find("ReplyBoard/ReplyScroll/Viewport/Content").gameObject.AddComponent<MyMessageGridReplyController>().message = message;
    }

    void OnEnable()
    {
        MyCameraCollerNew.Instance.IsCameraMove = false;
    }

    void OnDisable()
    {
        MyCameraCollerNew.Instance.IsCameraMove = true;
    }

    private void Close()
    {
        Destroy(gameObject);
    }
}
