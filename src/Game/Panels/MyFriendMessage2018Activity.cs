using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The message board (留言板): lists the saved messages with their replies (MyMessageGridController
/// rows, newest on top, numbered by floor) and lets the player write a new message; the input
/// panel refuses empty text ("请输入内容").
/// </summary>
public class MyFriendMessage2018Activity : MonoBehaviour
{
    public static MyFriendMessage2018Activity instance;

    private Transform content;

    void Awake()
    {
        instance = this;
        content = transform.Find("MessageBoard/MessageScroll/Viewport/Content");
        transform.Find("MessageBoard/CloseButton").GetComponent<Button>().onClick.AddListener(Close);
        transform.Find("MessageBoard/WriteButton").GetComponent<Button>().onClick.AddListener(OpenWrite);
    }

    void Start()
    {
        Fflush();
    }

    void OnEnable()
    {
        MyCameraCollerNew.Instance.IsCameraMove = false;
    }

    void OnDisable()
    {
        MyCameraCollerNew.Instance.IsCameraMove = true;
    }

    /// <summary>Rebuilds the board from the saved messages and replies.</summary>
    public void Fflush()
    {
        for (int i = content.childCount - 1; i >= 0; i--)
        {
            Destroy(content.GetChild(i).gameObject);
        }
        SqliteMethodImplementation.GetInstance().GetAllMessage();
        MyData.messageList.Sort((x, y) => x.time.CompareTo(y.time));
        for (int i = MyData.messageList.Count - 1; i >= 0; i--)
        {
            GameObject grid = MyPoolManager.instance.GetGameObj("MB_Message_Rank_1", content);
            // The grid's name is the floor number its header shows.
            grid.name = (i + 1).ToString();
            grid.AddComponent<MyMessageGridController>().message = MyData.messageList[i];
        }
    }

    private void OpenWrite()
    {
        MyMessageInputActivity.myAction = AddMessage;
        MyMessageInputActivity.openType = "message";
        GameObject go = MyPoolManager.instance.GetGameObj("MessageBoardInputFieldPanel", GameObject.FindWithTag("prompt").transform);
        go.AddComponent<MyMessageInputActivity>();
    }

    /// <summary>Saves the written message under the player's id and shows it on top.</summary>
    public void AddMessage(string text)
    {
        MyFriendMessage message = new MyFriendMessage();
        message.playerID = MyData.player.PlayerID + string.Empty;
        message.time = MyTools.GetCurrentTimeStamp();
        message.content = text;
        SqliteMethodImplementation.GetInstance().AddAllMessage(message);
        Fflush();
    }

    private void Close()
    {
        Destroy(gameObject);
    }
}
