/*
 * Test panel whose buttons spawn three kinds of NPC prefab, loaded from Resources, under their own
 * parent transforms and show a running count of each. Start loads the prefabs and wires the
 * buttons, so clicks only work after it runs. The clean-up button destroys every spawned child and
 * resets all three counts and labels.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
public class MyFpsTest : MonoBehaviour
{
	public Button AddUnityNpc;
    public Button AddUnityNpcNone;
    public Button AddSpineNpc;
    public Button CleanUpNpc;
    public Text AddUnityNpcNoneNumber;
    public Text UnityNpcNumber;
    public Text SpineNpcNumber;
    public int addUnityNpcNoneNumber;
    public int unityNpcNumber;
    public int spineNpcNumber;
    public Transform SpineNpc;
    public Transform UnityNpc;
    public Transform UnityDeafaultNpc;
    UnityEngine.Object spinePrefab;
    UnityEngine.Object unityPrefab;
    UnityEngine.Object unityDefaultPrefab;

    void Start()
    {
        // Resources.Load returns null for a missing path, and Instantiate would then fail when the
        // button is clicked.
        spinePrefab = Resources.Load("MyPoolManager/MyPackage/rolePrefabs/BadChildTest");
        unityPrefab = Resources.Load("MyPoolManager/MyPackage/rolePrefabs/HumanoidTest");
        unityDefaultPrefab = Resources.Load("MyPoolManager/MyPackage/rolePrefabs/HumanoidDefault");

        AddUnityNpc.onClick.AddListener(AddUnityNpcFunc);
        AddUnityNpcNone.onClick.AddListener(AddUnityDefaultNpcFunc);
        AddSpineNpc.onClick.AddListener(AddSpineNpcFunc);
        CleanUpNpc.onClick.AddListener(CleanUpNpcFunc);

        // Labels start from the inspector-set counts, so non-zero values there show before any
        // click.
        AddUnityNpcNoneNumber.text = addUnityNpcNoneNumber.ToString();
        UnityNpcNumber.text = unityNpcNumber.ToString();
        SpineNpcNumber.text = spineNpcNumber.ToString();
    }
    //添加一个Unity(带AI)NPC
    void AddUnityNpcFunc()
    {
        // Parenting under UnityNpc keeps each spawned copy reachable by the clean-up loop.
        Instantiate(unityPrefab, UnityNpc);
        unityNpcNumber++;
        UnityNpcNumber.text = unityNpcNumber.ToString();
    }
    //添加一个Unity(不带AI)NPC
    void AddUnityDefaultNpcFunc()
    {
        Instantiate(unityDefaultPrefab, UnityDeafaultNpc);
        addUnityNpcNoneNumber++;
        AddUnityNpcNoneNumber.text = addUnityNpcNoneNumber.ToString();
    }
    //添加一个Spine的NPC
    void AddSpineNpcFunc()
    {
        Instantiate(spinePrefab, SpineNpc);
        spineNpcNumber++;
        SpineNpcNumber.text = spineNpcNumber.ToString();
    }
    void CleanUpNpcFunc()
    {
        // Counting down visits each child once; Destroy takes effect after the frame, so
        // childCount does not change while the loop runs.
        for (int i = UnityNpc.childCount - 1; i >= 0; i--)
        {
            Destroy(UnityNpc.GetChild(i).gameObject);
        }
        for (int i = SpineNpc.childCount - 1; i >= 0; i--)
        {
            Destroy(SpineNpc.GetChild(i).gameObject);
        }
        for (int i = UnityDeafaultNpc.childCount - 1; i >= 0; i--)
        {
            Destroy(UnityDeafaultNpc.GetChild(i).gameObject);
        } 
        // Counts go back to zero regardless of the inspector values shown at start.
        unityNpcNumber = 0;
        addUnityNpcNoneNumber = 0;
        spineNpcNumber = 0;
        AddUnityNpcNoneNumber.text = addUnityNpcNoneNumber.ToString();
        UnityNpcNumber.text = unityNpcNumber.ToString();
        SpineNpcNumber.text = spineNpcNumber.ToString();
    }
}
