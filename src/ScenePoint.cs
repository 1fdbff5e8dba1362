/*
 * Static tables of scene positions used for NPC movement, keyed by index or by name. GetPointInit
 * recreates six int-keyed tables and fills four of them from the children of named groups under
 * the given transform, storing each child's world position with its y copied into z.
 */
using System.Collections.Generic;
using UnityEngine;
public class ScenePoint
{
    public static Dictionary<int, Vector3> dicNpcAppearPoint;//Npc出现点
    public static Dictionary<int, Vector3> dicNpcDestroyPoint;//Npc消失点
    public static Dictionary<int, Vector3> dicNpcCreOrDesPathPoint;//防止穿模的Npc出现/消失路径点
    public static Dictionary<string, Vector3> dicSceneLawnPoint;//草坪左上角坐标
    public static Dictionary<string, Vector3> dicShopInsidePoint;//商店内部坐标
    public static Dictionary<int, Vector3> dicBuyBioNpcPathPoint;//买生物的NPC寻路路径点
    public static Dictionary<int, Vector3> dicBuyResNpcPathPoint;//买资源的NPC寻路路径点
    public static Dictionary<int, Vector3> dicTaskNpcPathPoint;//完成NPC寻路路径点。
    public static Dictionary<string, Vector3> dicAStarPoint;//AStar寻路过程中的坐标

    /// <summary>
    /// Assigning new dictionaries drops earlier entries, so a repeated GetPointInit starts empty
    /// instead of hitting duplicate keys in Add.
    /// </summary>
    public static void Init()
    {
        dicNpcAppearPoint = new Dictionary<int, Vector3>();
        dicNpcDestroyPoint = new Dictionary<int, Vector3>();
        dicNpcCreOrDesPathPoint = new Dictionary<int, Vector3>();
        dicBuyBioNpcPathPoint = new Dictionary<int, Vector3>();
        dicBuyResNpcPathPoint = new Dictionary<int, Vector3>();
        dicTaskNpcPathPoint = new Dictionary<int, Vector3>();
    }
    public static void GetPointInit(Transform npcPointTrans)
    {
        Init();
        //NpcAppearPoint
        Transform npcAppearTrans = npcPointTrans.Find("NpcAppearPoint");
        // Keys are child indices, so the first child is key 0; Find returns null for a missing
        // group name and childCount would then throw.
        for (int i = 0; i < npcAppearTrans.childCount; ++i)
        {
            Vector3 pos = npcAppearTrans.GetChild(i).position;
            // Z takes the world y, so depth follows height, e.g. a child at (2, -3, 0) is stored
            // as (2, -3, -3).
            Vector3 zHieghtPos = new Vector3(pos.x, pos.y, pos.y);
            dicNpcAppearPoint.Add(i, zHieghtPos);
        }
        //NpcDestroyPoint
        Transform npcDestroyTrans = npcPointTrans.Find("NpcDestroyPoint");
        for (int i = 0; i < npcDestroyTrans.childCount; ++i)
        {
            Vector3 pos = npcDestroyTrans.GetChild(i).position;
            // Same index keys and y-to-z depth as the appear points.
            Vector3 zHieghtPos = new Vector3(pos.x, pos.y, pos.y);
            dicNpcDestroyPoint.Add(i, zHieghtPos);
        }
        //CreOrDesPathPoint
        Transform creOrDesTrans = npcPointTrans.Find("CreateOrDestroyPathPoint");
        for (int i = 0; i < creOrDesTrans.childCount; ++i)
        {
            Vector3 pos = creOrDesTrans.GetChild(i).position;
            Vector3 zHieghtPos = new Vector3(pos.x, pos.y, pos.y);
            dicNpcCreOrDesPathPoint.Add(i, zHieghtPos);
        }
        //TaskNpcPathPoint
        Transform taskPathTrans = npcPointTrans.Find("TaskNpcPathPoint");
        for (int i = 0; i < taskPathTrans.childCount; ++i)
        {
            Vector3 pos = taskPathTrans.GetChild(i).position;
            Vector3 zHieghtPos = new Vector3(pos.x, pos.y, pos.y);
            dicTaskNpcPathPoint.Add(i, zHieghtPos);
        }
    }
}
