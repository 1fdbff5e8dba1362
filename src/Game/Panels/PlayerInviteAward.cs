/*
 * Awake shows only the subpanel picked by state and wires Bind only for state 0. Bind sends the
 * typed code to the server and keeps it in a field. OnServerCode, the reply callback, either keeps
 * the popup open with a hint or saves the code locally, tells the server about the binding and
 * closes.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Invitation popup. state 0: bind the inviter's ID (the server says whether that ID exists, then
/// the binding is saved and sent); state 1: show the player's own ID to give to friends.
/// </summary>
public class PlayerInviteAward : MonoBehaviour
{
    /// <summary>0 = bind an inviter, 1 = give my invitation; set before the component is added.</summary>
    public static int state;

    /// <summary>
    /// Assigned only when state is 0, which is also the only case where Bind is wired, so Bind
    /// never finds it unset.
    /// </summary>
    private InputField inputField;
    /// <summary>
    /// The trimmed code lives here between the request and its reply, and OnServerCode saves and
    /// sends this value.
    /// </summary>
    private string code;

    void Awake()
    {
        Transform bindPanel = transform.Find("InviteGift/BindPanel");
        Transform obtainPanel = transform.Find("InviteGift/ObtainPanel");
        bindPanel.gameObject.SetActive(state == 0);
        obtainPanel.gameObject.SetActive(state == 1);
        if (state == 0)
        {
            inputField = bindPanel.Find("InputField").GetComponent<InputField>();
            bindPanel.Find("BindButton").GetComponent<Button>().onClick.AddListener(Bind);
        }
        else
        {
            obtainPanel.Find("MyCode").GetComponent<Text>().text = MyData.player.PlayerID;
        }
        transform.Find("GrayBackground").GetComponent<Button>().onClick.AddListener(Close);
        transform.Find("InviteGift/CloseButton_2").GetComponent<Button>().onClick.AddListener(Close);
    }

    private void Bind()
    {
        // Trimming first means input of only spaces, such as "   ", becomes empty and is refused
        // below.
        code = inputField.text.Trim();
        if (code.Length == 0)
        {
            WaitOpenHint.Instance.TextHint("请输入内容");
            return;
        }
        proto.RequestUser.RequestUserCode request = new proto.RequestUser.RequestUserCode();
        request.playerID = MyData.player.PlayerID;
        request.code = code;
        // The callback is registered before the request goes out so the reply is routed to this
        // popup.
        Singleton_CSharp<RequesCodeServer>.Instance.myAction = OnServerCode;
        Singleton_CSharp<RequesCodeServer>.Instance.SendDate(request);
    }

    private void OnServerCode(proto.RequestUser.ResponseUserCode value)
    {
        // Any nonzero isNull means the code was not found; the popup stays open so another code
        // can be tried.
        if (value.isNull != 0)
        {
            WaitOpenHint.Instance.TextHint("邀请码不存在");
            return;
        }
        // The binding is kept in memory, then in the saved player attributes, then sent over the
        // socket.
        MyData.player.PlayerInvitationCode = code;
        Dictionary<string, object> arguments = new Dictionary<string, object>();
        arguments.Add("playerInvitationCode", code);
        SqliteMethodImplementation.GetInstance().MyUpdatePlayerAttribute(arguments);
        proto.RequestUser.BindUserCode bind = new proto.RequestUser.BindUserCode();
        bind.playerID = MyData.player.PlayerID;
        bind.bindID = code;
        NetManager.Instance.SendSocket(bind);
        WaitOpenHint.Instance.TextHint("绑定成功");
        Close();
    }

    private void Close()
    {
        Destroy(gameObject);
    }
}
