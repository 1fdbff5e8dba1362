/*
 * Lazily created singleton that holds story data per NPC id: the list of story records and the
 * number of new stories.
 */
using UnityEngine;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine.UI;

public class NpcStories_Value
{
    private static NpcStories_Value instance = null;

    private NpcStories_Value()
    {
    }

    public static NpcStories_Value GetInstance()
    {
        if (instance == null)
        {
            instance = new NpcStories_Value();
        }
        return instance;
    }

    //dic
    public Dictionary<int, List<MyNpcStoriesDB>> dicMyNpcStoriesDB_NpcID = new Dictionary<int, List<MyNpcStoriesDB>>();
    /// <summary>
    /// Read by the portrait slots, where a missing key means no new stories.
    /// </summary>
    public Dictionary<int,int> dicMyNpcStoriesNewNum_NpcID = new Dictionary<int, int>();
}
