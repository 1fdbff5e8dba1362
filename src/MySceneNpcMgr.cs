/*
 * Picks the movement behaviour of a freshly spawned NPC and then removes itself. CreateNpc adds it
 * and may set IsStartGame. In Start it reads the NPC ID from the first child's name, draws a
 * behaviour type from three configured weights, and adds the matching component with the start
 * flag passed on. It destroys itself 0.1 s later.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;
using System.Collections.Generic;

public class MySceneNpcMgr : MonoBehaviour
{
    private int npcID;
    private int[] commonNpcTypeWeight;
    private int totalWeight;

    private bool isStartGame;
    public bool IsStartGame
    {
        get
        {
            return isStartGame;
        }
        set
        {
            isStartGame = value;
        }
    }

    void Start()
    {
        // Weights are in the order walk, buy biology, buy material, matching the values 1, 2 and 3
        // returned by NpcPathType.
        commonNpcTypeWeight = new int[] { MyData.myValue.WalkNpcWeight, MyData.myValue.BuyBiologyNpcWeight, MyData.myValue.BuyMaterialNpcWeight };
        npcID = System.Convert.ToInt32(transform.GetChild(0).name);
        MyNpc npc = MyDictionary.dicMyNpcDate[npcID];
        for (int i = 0; i < commonNpcTypeWeight.Length; i++)
        {
            totalWeight += commonNpcTypeWeight[i];
        }
        int assignNpcPathType = NpcPathType();
        // Outside the home scene every NPC walks, whatever the draw.
        if (!MyData.inMyHome)
        {
            assignNpcPathType = 1;
        }
        switch (assignNpcPathType)
        {
            case 1:
                {
                    MySceneNpcTakeAWalk mySceneNpcTakeAWalk = gameObject.AddComponent<MySceneNpcTakeAWalk>();
                    if (isStartGame)
                    {
                        mySceneNpcTakeAWalk.IsStartGame = true;
                    }
                    break;
                }
            case 2:
                {
                    MySceneNpcBuyBiology mySceneNpcBuyBiology = gameObject.AddComponent<MySceneNpcBuyBiology>();
                    if (isStartGame)
                    {
                        mySceneNpcBuyBiology.IsStartGame = true;
                    }
                    break;
                }
            case 3:
                {
                    MySceneNpcBuyMaterial mySceneNpcBuyMaterial = gameObject.AddComponent<MySceneNpcBuyMaterial>();
                    if (isStartGame)
                    {
                        mySceneNpcBuyMaterial.IsStartGame = true;
                    }
                    break;
                }
            default:
                break;
        }
        StartCoroutine(IeStart());
    }

    private IEnumerator IeStart()
    {
        yield return new WaitForSeconds(0.1f);
        // Only this helper is destroyed after 0.1 s; the behaviour added in Start stays on the
        // NPC.
        if (this.transform.GetComponent<MySceneNpcMgr>())
        {
            Destroy(this.transform.GetComponent<MySceneNpcMgr>());
        }
    }

    /// <summary>
    /// 根据权重随机Npc类型
    /// </summary>
    /// <returns></returns>
    private int NpcPathType()
    {

        // Worked: weights 50, 30 and 20 give a total of 100 and a draw from 0 to 99. A draw of
        // 0–49 returns 1, 50–79 returns 2 and 80–99 returns 3. If every weight is 0 the draw is 0,
        // no range matches, and the fall-through returns 3.
        int randomValue = Random.Range(0, totalWeight);
        if (randomValue < commonNpcTypeWeight[0])
        {
            return 1;
        }
        else if (randomValue < (commonNpcTypeWeight[0] + commonNpcTypeWeight[1]))
        {
            return 2;
        }
        else if (randomValue < (commonNpcTypeWeight[0] + commonNpcTypeWeight[1] + commonNpcTypeWeight[2]))
        {
            return 3;
        }
        return 3;
    }
}
