/*
 * Builds a static table of NPC waypoint lists, keyed first by route and then by direction, and
 * rebuilds it from scratch each time MyNPCWalkPathInit runs. Awake registers the component as
 * Instance and does the first build. Each Add method makes an Enter list that ends on the shop
 * entrance cell and an Exit list that starts on the shop exit cell; points near the shop are
 * offsets from those cells in MyData.dicMap, and the rest are fixed scene coordinates. On every
 * build after the first, each NPC under the object tagged "NpcPoint" is told to fetch its path
 * again so it picks up the new lists.
 */
using System.Collections.Generic;
using UnityEngine;

public class MyNPCWalkPath : MonoBehaviour 
{
    /// <summary>
    /// Set in Awake, so it points at the most recently awakened instance.
    /// </summary>
    public static MyNPCWalkPath Instance;

    /// <summary>
    /// Static, so the table outlives any one component and is shared by every reader; each route
    /// key holds at most one Enter/Exit (or Walk_1) set per build.
    /// </summary>
    public static Dictionary<WalkPathType, Dictionary<TargetPathType, List<Vector3>>> dicNPCWalkPath = new Dictionary<WalkPathType, Dictionary<TargetPathType, List<Vector3>>>();
    
    private int enterShopGridID; //进商店的格子ID
    private int exitShopGridID; //出商店的格子ID
    /// <summary>
    /// True until the first init finishes; it separates the build done from Awake from later
    /// rebuilds that must refresh live NPCs.
    /// </summary>
    private bool idGameStart = true;

    private void Awake()
    {
        Instance = this;

        MyNPCWalkPathInit();
    }

    public void MyNPCWalkPathInit()
    {
        // Needed because the Add methods use Dictionary.Add, which throws on a key already
        // present, and this static table still holds the previous build.
        dicNPCWalkPath.Clear();

        // Both cell ids must be read before the Add calls, since those index MyData.dicMap with
        // them; an id missing from dicMap makes the build throw.
        enterShopGridID = MyData.entyr_SuperMarket; //商店门口格子
        exitShopGridID = MyData.exit_SuperMarket; //商店出门的格子

        AddLeft_UpperPath();
        AddLeft_Middle();
        AddLower_Left();
        AddLower_Center();
        AddRight_Upper();
        AddWalkPath();

        // On the first call no NPCs are refreshed; the flag is only flipped so later calls take
        // the refresh branch.
        if (idGameStart == true)
        {
            idGameStart = false;

        }
        else
        {
            // Needs an object tagged "NpcPoint" in the scene; FindWithTag returns null when none
            // exists, and reading transform from it then throws.
            Transform tNpcPoint = GameObject.FindWithTag("NpcPoint").transform;

            if (tNpcPoint.childCount > 0)
            {
                // Only direct children are checked, and a child without MySceneNpcControllerBase
                // is skipped.
                for (int i = 0; i < tNpcPoint.childCount; i++)
                {
                    MySceneNpcControllerBase msnc = tNpcPoint.GetChild(i).GetComponent<MySceneNpcControllerBase>();

                    if (msnc != null) msnc.GetNpcPath();
                }
            }
        }
    }

    //左边上面的路径
    private void AddLeft_UpperPath()
    {
        // Enter has six points: three fixed, then two offsets from the entrance cell, then the
        // cell itself. With the cell at (10, 4, 0.4), the fourth point is (7.92, 2.85, 0.285).
        // Across every route, fixed points keep z at one tenth of y (12.3 gives 1.23), and offsets
        // keep their z change at one tenth of their y change (-1.15 gives -0.115), so a new point
        // should follow the same ratio.
        Dictionary<TargetPathType, List<Vector3>> dicLeft_UpperPath_Temp = new Dictionary<TargetPathType, List<Vector3>>();
        List<Vector3> lLeft_UpperPath_Enter = new List<Vector3>();

        lLeft_UpperPath_Enter.Add(new Vector3(-20.0f, 12.3f, 1.23f));
        lLeft_UpperPath_Enter.Add(new Vector3(-7.55f, 6.25f, 0.625f));
        lLeft_UpperPath_Enter.Add(new Vector3(-22.8f, -1.5f, -0.15f));
        lLeft_UpperPath_Enter.Add(new Vector3(MyData.dicMap[enterShopGridID].X - 2.08f, MyData.dicMap[enterShopGridID].Y - 1.15f, MyData.dicMap[enterShopGridID].Z - 0.115f));
        // This offset of (-0.76, -0.40, -0.04) followed by the cell itself closes the Enter list
        // of every one of the five shop routes.
        lLeft_UpperPath_Enter.Add(new Vector3(MyData.dicMap[enterShopGridID].X - 0.76f, MyData.dicMap[enterShopGridID].Y - 0.40f, MyData.dicMap[enterShopGridID].Z - 0.04f));
        lLeft_UpperPath_Enter.Add(new Vector3(MyData.dicMap[enterShopGridID].X, MyData.dicMap[enterShopGridID].Y, MyData.dicMap[enterShopGridID].Z));

        dicLeft_UpperPath_Temp.Add(TargetPathType.Enter, lLeft_UpperPath_Enter);

        List<Vector3> lLeft_UpperPath_Exit = new List<Vector3>();

        // Every Exit list starts exactly on the exit cell and walks outward, ending near where the
        // matching Enter list began, here (-18.85, 13.10) against (-20.0, 12.3).
        lLeft_UpperPath_Exit.Add(new Vector3(MyData.dicMap[exitShopGridID].X, MyData.dicMap[exitShopGridID].Y, MyData.dicMap[exitShopGridID].Z));
        lLeft_UpperPath_Exit.Add(new Vector3(MyData.dicMap[exitShopGridID].X - 1.31f, MyData.dicMap[exitShopGridID].Y - 0.733f, MyData.dicMap[exitShopGridID].Z - 0.0733f));
        lLeft_UpperPath_Exit.Add(new Vector3(-21.5f, -1.2f, -0.12f));
        lLeft_UpperPath_Exit.Add(new Vector3(-6.76f, 6.45f, 0.645f));
        lLeft_UpperPath_Exit.Add(new Vector3(-18.85f, 13.10f, 1.31f));

        dicLeft_UpperPath_Temp.Add(TargetPathType.Exit, lLeft_UpperPath_Exit);

        dicNPCWalkPath.Add(WalkPathType.Left_Upper, dicLeft_UpperPath_Temp);
    }

    //左边中间的路径
    private void AddLeft_Middle()
    {
        // Same layout as the upper-left route: three fixed points and three entrance-relative
        // points in, and two exit-relative points and three fixed points out.
        Dictionary<TargetPathType, List<Vector3>> dicLeft_Middle_Temp = new Dictionary<TargetPathType, List<Vector3>>();
        List<Vector3> lLeft_Middle_Enter = new List<Vector3>();

        lLeft_Middle_Enter.Add(new Vector3(-24.1f, 8f, 0.8f));
        lLeft_Middle_Enter.Add(new Vector3(-14.10f, 3.26f, 0.326f));
        lLeft_Middle_Enter.Add(new Vector3(-23.40f, -1.5f, -0.15f));
        lLeft_Middle_Enter.Add(new Vector3(MyData.dicMap[enterShopGridID].X - 2.52f, MyData.dicMap[enterShopGridID].Y - 1.3f, MyData.dicMap[enterShopGridID].Z - 0.13f));        
        lLeft_Middle_Enter.Add(new Vector3(MyData.dicMap[enterShopGridID].X - 0.76f, MyData.dicMap[enterShopGridID].Y - 0.40f, MyData.dicMap[enterShopGridID].Z - 0.04f));
        lLeft_Middle_Enter.Add(new Vector3(MyData.dicMap[enterShopGridID].X, MyData.dicMap[enterShopGridID].Y, MyData.dicMap[enterShopGridID].Z));

        dicLeft_Middle_Temp.Add(TargetPathType.Enter, lLeft_Middle_Enter);

        List<Vector3> lLeft_Middle_Exit = new List<Vector3>();

        lLeft_Middle_Exit.Add(new Vector3(MyData.dicMap[exitShopGridID].X, MyData.dicMap[exitShopGridID].Y, MyData.dicMap[exitShopGridID].Z));
        lLeft_Middle_Exit.Add(new Vector3(MyData.dicMap[exitShopGridID].X - 1.72f, MyData.dicMap[exitShopGridID].Y - 0.83f, MyData.dicMap[exitShopGridID].Z - 0.083f));
        lLeft_Middle_Exit.Add(new Vector3(-22.0f, -1.2f, -0.12f));
        lLeft_Middle_Exit.Add(new Vector3(-14.30f, 2.7f, 0.27f));        
        lLeft_Middle_Exit.Add(new Vector3(-25.10f, 7.8f, 0.78f));

        dicLeft_Middle_Temp.Add(TargetPathType.Exit, lLeft_Middle_Exit);

        dicNPCWalkPath.Add(WalkPathType.Left_Middle, dicLeft_Middle_Temp);
    }

    //左边下面的路径
    private void AddLower_Left()
    {
        // Shorter than the two routes above: two fixed points lead in before the three
        // entrance-relative points, and Exit has two exit-relative points then two fixed ones.
        Dictionary<TargetPathType, List<Vector3>> dicLower_Left_Temp = new Dictionary<TargetPathType, List<Vector3>>();
        List<Vector3> lLower_Left_Enter = new List<Vector3>();

        lLower_Left_Enter.Add(new Vector3(-29.0f, -6.44f, -0.644f));
        lLower_Left_Enter.Add(new Vector3(-21.60f, -2.5f, -0.250f));
        lLower_Left_Enter.Add(new Vector3(MyData.dicMap[enterShopGridID].X - 2.70f, MyData.dicMap[enterShopGridID].Y - 1.42f, MyData.dicMap[enterShopGridID].Z - 0.142f));
        lLower_Left_Enter.Add(new Vector3(MyData.dicMap[enterShopGridID].X - 0.76f, MyData.dicMap[enterShopGridID].Y - 0.40f, MyData.dicMap[enterShopGridID].Z - 0.04f));        
        lLower_Left_Enter.Add(new Vector3(MyData.dicMap[enterShopGridID].X, MyData.dicMap[enterShopGridID].Y, MyData.dicMap[enterShopGridID].Z));

        dicLower_Left_Temp.Add(TargetPathType.Enter, lLower_Left_Enter);

        List<Vector3> lLower_Left_Exit = new List<Vector3>();

        lLower_Left_Exit.Add(new Vector3(MyData.dicMap[exitShopGridID].X, MyData.dicMap[exitShopGridID].Y, MyData.dicMap[exitShopGridID].Z));
        lLower_Left_Exit.Add(new Vector3(MyData.dicMap[exitShopGridID].X - 2.0f, MyData.dicMap[exitShopGridID].Y - 1.0f, MyData.dicMap[exitShopGridID].Z - 0.1f));
        lLower_Left_Exit.Add(new Vector3(-21.50f, -1.8f, -0.18f));        
        lLower_Left_Exit.Add(new Vector3(-30.20f, -6.1f, -0.61f));

        dicLower_Left_Temp.Add(TargetPathType.Exit, lLower_Left_Exit);

        dicNPCWalkPath.Add(WalkPathType.Lower_Left, dicLower_Left_Temp);
    }

    //下面中间的路径
    private void AddLower_Center()
    {
        // Enter is two fixed points then three entrance-relative ones; Exit is two exit-relative
        // points then two fixed ones.
        Dictionary<TargetPathType, List<Vector3>> dicLower_Center_Temp = new Dictionary<TargetPathType, List<Vector3>>();
        List<Vector3> lLower_Center_Enter = new List<Vector3>();

        lLower_Center_Enter.Add(new Vector3(-14.6f, -20.2f, -2.02f));
        lLower_Center_Enter.Add(new Vector3(0.42f, -12.2f, -1.22f));
        lLower_Center_Enter.Add(new Vector3(MyData.dicMap[enterShopGridID].X - 1.54f, MyData.dicMap[enterShopGridID].Y - 0.82f, MyData.dicMap[enterShopGridID].Z - 0.082f));
        lLower_Center_Enter.Add(new Vector3(MyData.dicMap[enterShopGridID].X - 0.76f, MyData.dicMap[enterShopGridID].Y - 0.40f, MyData.dicMap[enterShopGridID].Z - 0.04f));
        lLower_Center_Enter.Add(new Vector3(MyData.dicMap[enterShopGridID].X, MyData.dicMap[enterShopGridID].Y, MyData.dicMap[enterShopGridID].Z));

        dicLower_Center_Temp.Add(TargetPathType.Enter, lLower_Center_Enter);

        List<Vector3> lLower_Center_Exit = new List<Vector3>();

        lLower_Center_Exit.Add(new Vector3(MyData.dicMap[exitShopGridID].X, MyData.dicMap[exitShopGridID].Y, MyData.dicMap[exitShopGridID].Z));
        lLower_Center_Exit.Add(new Vector3(MyData.dicMap[exitShopGridID].X - 2.4f, MyData.dicMap[exitShopGridID].Y - 1.2f, MyData.dicMap[exitShopGridID].Z - 0.12f));
        lLower_Center_Exit.Add(new Vector3(-1.10f, -12.3f, -1.23f));        
        lLower_Center_Exit.Add(new Vector3(-15.0f, -19.8f, -1.98f));

        dicLower_Center_Temp.Add(TargetPathType.Exit, lLower_Center_Exit);

        dicNPCWalkPath.Add(WalkPathType.Lower_Center, dicLower_Center_Temp);
    }

    //右边上面的路径
    private void AddRight_Upper()
    {
        // Enter starts far out at x 39.5 and then jumps to (-1.22, -11.30), close to the
        // lower-centre route's second point, before the entrance-relative steps.
        Dictionary<TargetPathType, List<Vector3>> dicRight_Upper_Temp = new Dictionary<TargetPathType, List<Vector3>>();
        List<Vector3> lRight_Upper_Enter = new List<Vector3>();

        lRight_Upper_Enter.Add(new Vector3(39.5f, 9f, 0.9f));
        lRight_Upper_Enter.Add(new Vector3(-1.22f, -11.30f, -1.13f));
        lRight_Upper_Enter.Add(new Vector3(MyData.dicMap[enterShopGridID].X - 1.40f, MyData.dicMap[enterShopGridID].Y - 0.77f, MyData.dicMap[enterShopGridID].Z - 0.077f));
        lRight_Upper_Enter.Add(new Vector3(MyData.dicMap[enterShopGridID].X - 0.76f, MyData.dicMap[enterShopGridID].Y - 0.40f, MyData.dicMap[enterShopGridID].Z - 0.04f));
        lRight_Upper_Enter.Add(new Vector3(MyData.dicMap[enterShopGridID].X, MyData.dicMap[enterShopGridID].Y, MyData.dicMap[enterShopGridID].Z));

        dicRight_Upper_Temp.Add(TargetPathType.Enter, lRight_Upper_Enter);

        List<Vector3> lRight_Upper_Exit = new List<Vector3>();

        lRight_Upper_Exit.Add(new Vector3(MyData.dicMap[exitShopGridID].X, MyData.dicMap[exitShopGridID].Y, MyData.dicMap[exitShopGridID].Z));
        lRight_Upper_Exit.Add(new Vector3(MyData.dicMap[exitShopGridID].X - 2.2f, MyData.dicMap[exitShopGridID].Y - 1.2f, MyData.dicMap[exitShopGridID].Z - 0.12f));
        lRight_Upper_Exit.Add(new Vector3(-0.36f, -12.5f, -1.25f));        
        lRight_Upper_Exit.Add(new Vector3(39.3f, 7.25f, 0.725f));

        dicRight_Upper_Temp.Add(TargetPathType.Exit, lRight_Upper_Exit);

        dicNPCWalkPath.Add(WalkPathType.Right_Upper, dicRight_Upper_Temp);
    }

    /// <summary>
    /// Holds a single two-point list under Walk_1 with no shop cell in it, so unlike the other
    /// routes it does not depend on the grid ids.
    /// </summary>
    private void AddWalkPath()
    {
        Dictionary<TargetPathType, List<Vector3>> dicWalkPath_Temp = new Dictionary<TargetPathType, List<Vector3>>();
        List<Vector3> lWalkPath_1 = new List<Vector3>();

        lWalkPath_1.Add(new Vector3(-0.54f, -12.6f, -1.26f));
        lWalkPath_1.Add(new Vector3(0.6f, -12.0f, -1.2f));

        dicWalkPath_Temp.Add(TargetPathType.Walk_1, lWalkPath_1);

        dicNPCWalkPath.Add(WalkPathType.Walk, dicWalkPath_Temp);
    } 
}
