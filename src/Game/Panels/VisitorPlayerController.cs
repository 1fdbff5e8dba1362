/*
 * Fills one friend-list row from myVisitor and, in Start, switches the shared row prefab to its
 * visitor layout. The row is highlighted only when a friend's home is shown and that friend is
 * this row's player. Tapping the row writes the target into MyData, starts the scene transition
 * and loads scene "Current" one second later. The add button writes a profile card for the player
 * into the TestData dictionaries, then opens a pooled profile panel under the "prompt" object.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using proto;
using RequestUser = proto.RequestUser;

/// <summary>
/// A visitor (or search result) row of the friend list (follows GoodFriendController): shows the
/// player; tapping visits their home, the add button opens their profile, where they can be added.
/// </summary>
public class VisitorPlayerController : MonoBehaviour
{
    /// <summary>
    /// Must be assigned before Start runs, since Start builds the row from it; its friendID also
    /// drives the highlight and the visit.
    /// </summary>
    public RequestUser.UserFriendFlag myVisitor;

    private GameObject obj_SelectedImage => transform.Find("PlayerFriendItem/SelectedImage").gameObject; // (rows of a hidden list wake late)
    private AsyncOperation async;

    void Awake()
    {
        transform.Find("PlayerFriendItem").GetComponent<Button>().onClick.AddListener(GoVisitorHome);
        transform.Find("PlayerFriendItem/VisitorShow/AddThisFriendButton").GetComponent<Button>().onClick.AddListener(ShowInfo);
    }

    void Start()
    {
        // One prefab serves several row kinds, so the other layouts are hidden and only
        // VisitorShow stays visible.
        transform.Find("PlayerFriendItem/NormalShow").gameObject.SetActive(false);
        transform.Find("PlayerFriendItem/DestroyShow").gameObject.SetActive(false);
        transform.Find("PlayerFriendItem/InteractiveImageBg").gameObject.SetActive(false);
        transform.Find("PlayerFriendItem/VisitorShow").gameObject.SetActive(true);
        transform.Find("PlayerFriendItem/VisitorShow/PlayerName").GetComponent<Text>().text = myVisitor.friendName;
        string levelWord = MyDictionary.dicLanguageTable["LevelState"][MyData.LanguageID];
        // Language 0 puts the level word before the grade and every other language puts it after,
        // so word W with grade 12 shows "W12" or "12W".
        transform.Find("PlayerFriendItem/VisitorShow/PlayerLevel").GetComponent<Text>().text = MyData.LanguageID == 0 ? levelWord + myVisitor.friendGrade : myVisitor.friendGrade + levelWord;
        transform.Find("PlayerFriendItem/PlayerPortrait").GetComponent<Image>().sprite = MyPoolManager.instance.GetSprite(myVisitor.friendHead);
        // Only friendSex "1" gets the boy icon; any other value, empty included, gets the girl
        // icon.
        transform.Find("PlayerFriendItem/GenderImage").GetComponent<Image>().sprite = MyPoolManager.instance.GetSprite(myVisitor.friendSex.Equals("1") ? "icon_Boy" : "icon_Girl");
        // The row is selected only when we are away from home and the home shown belongs to this
        // row's player.
        if (MyData.inMyHome || !MyData.friendID.Equals(myVisitor.friendID))
        {
            NotSelectState();
        }
        else
        {
            SelectState();
        }
    }

    public void SelectState()
    {
        obj_SelectedImage.SetActive(true);
    }

    public void NotSelectState()
    {
        obj_SelectedImage.SetActive(false);
    }

    private void GoVisitorHome()
    {
        if (MyData.friendID.Equals(myVisitor.friendID))
        {
            WaitOpenHint.Instance.TextHint("当前在好友家");
            return;
        }
        // Both values are set before the load so the new scene knows whose home to build.
        MyData.inMyHome = false;
        MyData.friendID = myVisitor.friendID;
        // Invoke finds the method by its name, so the string must match ChangScene exactly.
        GameObject.FindWithTag("prompt").transform.GetChild(0).gameObject.SetActive(true);
        SceneAnimationController.instance.ChangeScene();
        Invoke("ChangScene", 1f);
    }

    private void ChangScene()
    {
        MyChangScene.isGoFriend = true;
        async = SceneManager.LoadSceneAsync("Current");
        MyTools.ChangScene();
    }

    private void ShowInfo()
    {
        // The card the profile panel and its add button read.
        TestData.seachFriendDic[myVisitor.friendID] = new MyFriend(myVisitor.friendID, myVisitor.friendHead, myVisitor.friendName);
        TestData.friendAttribute[myVisitor.friendID] = new CloudPlayer_Attribute { PlayerID = myVisitor.friendID, PlayerLevel = myVisitor.friendGrade, NickName = myVisitor.friendName };
        GameObject go = MyPoolManager.instance.GetGameObj("PlayerInformationPanel", GameObject.FindWithTag("prompt").transform);
        // The static id is set before the component is attached, so it is already in place when
        // the component runs.
        MyPlayerInformationActibity.playerID = myVisitor.friendID;
        go.AddComponent<MyPlayerInformationActibity>();
    }
}
