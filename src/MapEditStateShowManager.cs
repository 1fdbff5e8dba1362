/*
 * Drives the house-edit mode of a scene by passing state changes to the child objects under
 * several scene roots: wallpaper, wall decoration, floor, ornament, shelves and buildings. Awake
 * publishes the component as the static Instance and caches the root transforms through
 * FindThings. The public MapEdit_*_Things methods then set write-only bool properties. Each setter
 * stores the value and calls a routine that loops over one root's children and invokes a method on
 * each child's component. MapEdit_Hint_Things and MapEdit_Show_Things are a matched pair that hide
 * and later restore NPCs, task markers and shelf and building prompts, each re-resolving the roots
 * first.
 */
using UnityEngine;

public class MapEditStateShowManager : MonoBehaviour
{
    /***-- WallPaper Manager Start --***/

    private bool wallPaper_state_Box;
    /// <summary>
    /// Write-only: the setter stores the flag and at once opens (true) or closes (false) the box on
    /// every wallpaper child. With no getter, the stored value cannot be read back, and setting the
    /// same value twice repeats the calls.
    /// </summary>
    public bool WallPaper_state_Box
    {
        set
        {
            wallPaper_state_Box = value;
            if (wallPaper_state_Box) WallPaperBoxOpen();
            else WallPaperBoxClose();
        }
    }

    private bool wallPaper_RateState;
    /// <summary>
    /// True runs WallPaperBox20, which opens each wallpaper child's box and then calls its
    /// WallPaperBox20; false calls WallPaperBoxRest on each child. It uses the cached wallPaper
    /// root, so FindThings must have run first.
    /// </summary>
    public bool WallPaper_RateState
    {
        set
        {
            wallPaper_RateState = value;
            if (wallPaper_RateState)
            {
                WallPaperBox20();
            }
            else
            {
                WallPaperBoxRest();
            }
        }
    }

    /// <summary>
    /// Both default-shader flags start true; the setters below switch the matching children between
    /// their default and edit shaders.
    /// </summary>
    private bool wallPaper_DefaultShader = true;
    private bool wallDecoration_DefaultShader = true;
    public bool WallDecoration_DefaultShader
    {
        set
        {
            wallDecoration_DefaultShader = value;
            if (wallDecoration_DefaultShader) WallDecorationChangDefaultShader();
            else WallDecorationChangEditShader();
        }
    }

    public bool WallPaper_DefaultShader
    {
        set
        {
            wallPaper_DefaultShader = value;
            if (wallPaper_DefaultShader) WallPaperChangDefaultShader();
            else WallPaperChangEditShader();
        }
    }

    /***-- WallPaper Manager End --***/


    /***-- WallDecoration Manager Start --***/

    private bool wallDecoration_state_Box;
    /// <summary>
    /// True calls WallDecorationBoxOpen on each child of the cached wall decoration root, and false
    /// calls WallDecorationBoxClose. Only the close path re-finds the root by name when the cached
    /// reference is null.
    /// </summary>
    public bool WallDecoration_state_Box
    {
        set
        {
            wallDecoration_state_Box = value;
            if (wallDecoration_state_Box) WallDecorationOpen();
            else WallDecorationClose();
        }
    }

    private bool wallDecoration_translucenceState_Box;
    /// <summary>
    /// Switches each wall decoration child between WallDecorationTranslucence (true) and
    /// WallDecorationNormal (false), using the cached root.
    /// </summary>
    public bool WallDecoration_translucenceState_Box
    {
        set
        {
            wallDecoration_translucenceState_Box = value;
            if (wallDecoration_translucenceState_Box) WallDecorationTranslucence();
            else WallDecorationNormal();
        }
    }



    /***-- WallDecoration Manager End --***/


    /***-- Floor Manager Start --***/

    private bool floor_state_Box;

    /// <summary>
    /// True re-finds the Floor-tagged root before opening colliders, while false reuses the cached
    /// root; children without a MyFloorrLinsten are skipped.
    /// </summary>
    public bool Floor_state_Box
    {
        set
        {
            floor_state_Box = value;
            if (floor_state_Box) FloorBoxOpen();
            else FloorBoxClose();
        }
    }

    /***-- Floor Manager End --***/

    /***-- Ornament Manager Start --***/

    private bool ornament_state_Box;
    public bool Ornament_state_Box
    {
        set
        {
            ornament_state_Box = value;
            // Looks up the Ornament-tagged root on every set instead of using the cached ornament
            // field, so an active object with that tag must exist or .transform throws on the null
            // result. Every child must carry a MyOrnamentLinsten, because the GetComponent result
            // is used without a check. Example: with three children, setting true calls
            // OpenBoxCollider on indices 0, 1 and 2.
            Transform currentTrans = GameObject.FindWithTag("Ornament").transform;
            if (ornament_state_Box)
            {
                for(int i=0; i < currentTrans.childCount; i++)
                {
                    currentTrans.GetChild(i).GetComponent<MyOrnamentLinsten>().OpenBoxCollider();
                }
            }
            else
            {
                for (int i = 0; i < currentTrans.childCount; i++)
                {
                    currentTrans.GetChild(i).GetComponent<MyOrnamentLinsten>().CloseBoxCollider();
                }
            }
        }
    }

    private bool ornament_translucenceState_Box;
    public bool Ornament_translucenceState_Box
    {
        set
        {
            ornament_translucenceState_Box = value;
            // Same lookup and preconditions as Ornament_state_Box, but calls Transparency (true)
            // or NotTransparency (false) on each child's MyOrnamentLinsten.
            Transform currentTrans = GameObject.FindWithTag("Ornament").transform;
            if (ornament_translucenceState_Box)
            {
                for (int i = 0; i < currentTrans.childCount; i++)
                {
                    currentTrans.GetChild(i).GetComponent<MyOrnamentLinsten>().Transparency();
                }
            }
            else
            {
                for (int i = 0; i < currentTrans.childCount; i++)
                {
                    currentTrans.GetChild(i).GetComponent<MyOrnamentLinsten>().NotTransparency();
                }
            }
        }
    }

    private bool ornament_DefaultShader = true;
    /// <summary>
    /// Only stores the flag; no per-child routine is called.
    /// </summary>
    public bool Ornament_DefaultShader
    {
        set
        {
            ornament_DefaultShader = value;
        }
    }

    /***-- Ornament Manager End --***/



    /***-- Other Manager Start --***/

    private bool other_translucenceState_Box;
    /// <summary>
    /// Applies one transparency setting to three groups in a fixed order: material shelves, bio
    /// shelves, then the checkstand and task shelf objects under the input building root.
    /// </summary>
    public bool Other_other_translucenceState_Box
    {
        set
        {
            other_translucenceState_Box = value;
            if (other_translucenceState_Box)
            {
                SellMaterialTransparency();
                SellBioTransparency();
                MainShelfTransparency();
            }
            else
            {
                SellMaterialNotTransparency();
                SellBioNotTransparency();
                MainShelfNotTransparency();
            }
        }
    }

    /***-- Other Manager End --***/

    public static MapEditStateShowManager Instance;
    /// <summary>
    /// Roots cached by FindThings. Most loops below dereference them without a null check, so Awake
    /// must have run before any public method is called.
    /// </summary>
    private Transform mainTaskNpcPoint;
    private Transform npcPoint;
    private Transform productionBuild;
    private Transform otherBuilding;
    private Transform sellMaterial;
    private Transform sellBiology;
    private Transform wallPaper;
    private Transform wallDecoration;
    private Transform floor;
    private Transform ornament;
    /// <summary>
    /// Scratch reference shared by the loops; each iteration overwrites it. The check if (target)
    /// uses Unity's bool conversion, which is false for both null and destroyed components.
    /// </summary>
    private Component target;

    /// <summary>
    /// Publishes this component as the static Instance, so a later instance overwrites it, and then
    /// caches the roots. MySelfHomeInit.instance must already be set, because FindThings reads its
    /// npcPoint.
    /// </summary>
    void Awake()
    {
        Instance = this;
        FindThings();
    }

    void OnEnable()
    {
    }

    void Start()
    {
    }

    /// <summary>
    /// Resolves every root: wall decoration by object name through GameObject.Find, the NPC point
    /// from MySelfHomeInit, and the rest by tag through FindWithTag. Both lookups return only
    /// active objects, and a missing object makes the .transform access throw, so all roots must be
    /// present and active when this runs.
    /// </summary>
    void FindThings()
    {
        this.npcPoint = MySelfHomeInit.instance.npcPoint;
        this.sellMaterial = GameObject.FindWithTag("sellMaterialShelf").transform;
        this.sellBiology = GameObject.FindWithTag("sellBioShelf").transform;
        this.otherBuilding = GameObject.FindWithTag("InputBuilding").transform;
        this.productionBuild = GameObject.FindWithTag("sceneProductionBuild").transform;
        this.mainTaskNpcPoint = GameObject.FindWithTag("TaskNpcPoint").transform;
        this.ornament = GameObject.FindWithTag("Ornament").transform;
        this.floor = GameObject.FindWithTag("Floor").transform;
        this.wallPaper = GameObject.FindWithTag("WallPaper").transform;
        this.wallDecoration = GameObject.Find("WallDecoration").transform;
    }

    /// <summary>
    /// 地图扩建的提示需要把自带的按钮以及提示语言隐藏掉。这里一定要注意的是这个提示需要把和任务相关的按钮隐藏掉。这个方法是需要在进入小屋编辑的时候调用的
    ///  MySelfHomeInit.instance.MapEdit_Hint();
    /// </summary>
    public void MapEdit_Hint_Things()
    {
        // Re-resolves the roots so the loops below reach objects added or replaced since Awake.
        FindThings();

        // Hides the NPC spawn point and sets isStopCreateNpc on MySceneNpcCreateMgr; both steps
        // are skipped when the point is null.
        if (this.npcPoint != null && this.npcPoint.gameObject)
        {
            this.npcPoint.gameObject.SetActive(false);
            MySceneNpcCreateMgr.Instance.isStopCreateNpc = true;
        }

        if (this.mainTaskNpcPoint != null)
        {
            // The task NPC point is hidden by shrinking it to zero scale rather than by
            // deactivating it; MapEdit_Show_Things restores Vector3.one.
            this.mainTaskNpcPoint.localScale = Vector3.zero;
        }

        // Each child gets at most one call. SceneProBioBuilding2018 is tried first, and continue
        // skips the ProductionBuildingNew check, so a child that carries both components gets only
        // the first call.
        for (int i = 0; i < this.productionBuild.childCount; i++)
        {
            target = this.productionBuild.GetChild(i).GetComponent<SceneProBioBuilding2018>();
            if (target)
            {
                ((SceneProBioBuilding2018)target).MapEdit_Hint();
                continue;
            }
            target = this.productionBuild.GetChild(i).GetComponent<ProductionBuildingNew>();
            if (target)
            {
                ((ProductionBuildingNew)target).MapEdit_Hint();
            }
        }

        for (int i = 0; i < this.otherBuilding.childCount; i++)
        {
            target = this.otherBuilding.GetChild(i).GetComponent<MyIndentTaskListen2018>();
            if (target)
            {
                ((MyIndentTaskListen2018)target).MapEdit_Hint();
                continue;
            }
        }

        for (int i = 0; i < this.sellMaterial.childCount; i++)
        {
            target = this.sellMaterial.GetChild(i).GetComponent<MyMaterialShelfLinsten>();
            if (target)
            {
                ((MyMaterialShelfLinsten)target).MapEdit_Hint();
                // After the shelf's own MapEdit_Hint runs, the grandchild at index path 0 then 2
                // is hidden by zero scale. That path must exist on every matching shelf, or
                // GetChild throws.
                target.transform.GetChild(0).GetChild(2).localScale = Vector3.zero;
            }
        }

        for (int i = 0; i < this.sellBiology.childCount; i++)
        {
            target = this.sellBiology.GetChild(i).GetComponent<MyBioShelfLinsten>();
            if (target)
            {
                ((MyBioShelfLinsten)target).MapEdit_Hint();
                // Same pattern as the material shelves, but the hidden grandchild is at index path
                // 0 then 1.
                target.transform.GetChild(0).GetChild(1).localScale = Vector3.zero;
            }
        }

        // Under the ornament root, MyTaskShelfLinsten takes precedence over MyCheckstandLinsten;
        // children that have neither component are left alone.
        for (int i = 0; i < this.ornament.childCount; i++)
        {
            target = this.ornament.GetChild(i).GetComponent<MyTaskShelfLinsten>();
            if (target)
            {
                ((MyTaskShelfLinsten)target).MapEdit_Hint();
                continue;
            }

            target = this.ornament.GetChild(i).GetComponent<MyCheckstandLinsten>();
            if (target)
            {
                ((MyCheckstandLinsten)target).MapEdit_Hint();
            }
        }

        // The static MyTaskShelfLinsten.instance also gets MapEdit_Hint, whether or not the loop
        // above already reached it.
        MyTaskShelfLinsten.instance.MapEdit_Hint();
    }

    /// <summary>
    /// 地图扩建结束后用的提示需要把自带的按钮以及提示语言显示出来。这里一定要注意的是这个提示需要把和任务相关的按钮显示出来。这个方法是需要在退出小屋编辑的时候调用的
    /// MySelfHomeInit.instance.MapEdit_Show();
    /// </summary>
    public void MapEdit_Show_Things()
    {
        // Mirrors MapEdit_Hint_Things with the same lookup order and precedence, but calls
        // MapEdit_Show and restores the hidden parts.
        FindThings();

        if (this.npcPoint != null && this.npcPoint.gameObject)
        {
            this.npcPoint.gameObject.SetActive(true);
            MySceneNpcCreateMgr.Instance.isStopCreateNpc = false;
        }

        if (this.mainTaskNpcPoint != null)
        {
            // Restores unit scale, not whatever scale the object had before it was hidden.
            this.mainTaskNpcPoint.localScale = Vector3.one;
        }

        for (int i = 0; i < this.productionBuild.childCount; i++)
        {
            target = this.productionBuild.GetChild(i).GetComponent<SceneProBioBuilding2018>();
            if (target)
            {
                ((SceneProBioBuilding2018)target).MapEdit_Show();
                continue;
            }
            target = this.productionBuild.GetChild(i).GetComponent<ProductionBuildingNew>();
            if (target)
            {
                ((ProductionBuildingNew)target).MapEdit_Show();
            }
        }

        for (int i = 0; i < this.otherBuilding.childCount; i++)
        {
            target = this.otherBuilding.GetChild(i).GetComponent<MyIndentTaskListen2018>();
            if (target)
            {
                ((MyIndentTaskListen2018)target).MapEdit_Show();
                continue;
            }
        }

        for (int i = 0; i < this.sellMaterial.childCount; i++)
        {
            target = this.sellMaterial.GetChild(i).GetComponent<MyMaterialShelfLinsten>();
            if (target)
            {
                ((MyMaterialShelfLinsten)target).MapEdit_Show();
                // Resets the grandchild hidden by MapEdit_Hint_Things to Vector3.one; the bio
                // shelf loop below does the same at index path 0 then 1.
                target.transform.GetChild(0).GetChild(2).localScale = Vector3.one;
            }
        }

        for (int i = 0; i < this.sellBiology.childCount; i++)
        {
            target = this.sellBiology.GetChild(i).GetComponent<MyBioShelfLinsten>();
            if (target)
            {
                ((MyBioShelfLinsten)target).MapEdit_Show();
                target.transform.GetChild(0).GetChild(1).localScale = Vector3.one;
            }
        }

        for (int i = 0; i < this.ornament.childCount; i++)
        {
            target = this.ornament.GetChild(i).GetComponent<MyTaskShelfLinsten>();
            if (target)
            {
                ((MyTaskShelfLinsten)target).MapEdit_Show();
                continue;
            }

            target = this.ornament.GetChild(i).GetComponent<MyCheckstandLinsten>();
            if (target)
            {
                ((MyCheckstandLinsten)target).MapEdit_Show();
            }
        }

        MyTaskShelfLinsten.instance.MapEdit_Show();
    }

    /// <summary>
    /// 透明显示
    /// </summary>
    public void MapEdit_Transparency_Things()
    {
        // Goes through the property setters so each group's per-child routine runs, in this order:
        // ornaments, wall decorations, then the shelf and input building group.
        Ornament_translucenceState_Box = true;
        WallDecoration_translucenceState_Box = true;
        Other_other_translucenceState_Box = true;
    }

    /// <summary>
    /// 不透明显示
    /// </summary>
    public void MapEdit_NotTransparency_Things()
    {
        Ornament_translucenceState_Box = false;
        WallDecoration_translucenceState_Box = false;
        Other_other_translucenceState_Box = false;
    }

    /// <summary>
    /// 打开碰撞触发
    /// </summary>
    public void MapEdit_OpenCollider_Things()
    {
        // Opens the colliders of ornaments, wallpaper, floor and wall decorations. Unlike the
        // matching close method, it changes no transparency.
        Ornament_state_Box = true;
        WallPaper_state_Box = true;
        Floor_state_Box = true;
        WallDecoration_state_Box = true;
    }

    /// <summary>
    /// 关闭碰撞触发
    /// </summary>
    public void MapEdit_NotOpenCollider_Things()
    {
        // Closes ornament colliders and clears their transparency, then closes wallpaper, floor
        // and wall decoration colliders.
        Ornament_state_Box = false;
        Ornament_translucenceState_Box = false;
        WallPaper_state_Box = false;
        Floor_state_Box = false;
        WallDecoration_state_Box = false;
    }


    /// <summary>
    /// 实际用的恢复材质
    /// </summary>
    public void MapEdit_DefaultShader_Things()
    {
        // Goes through the setters: wallpaper is sent to WallPaperChangDefaultShader, and wall
        // decorations return to their default shader, with the wall decoration root re-found by
        // name if the cached one is null.
        WallPaper_DefaultShader = true;
        WallDecoration_DefaultShader = true;
    }

    /// <summary>
    /// 编辑的时候使用的材质
    /// </summary>
    public void MapEdit_EditShader_Things()
    {
        // Switches every wallpaper and wall decoration child to its edit shader, using the cached
        // roots.
        WallPaper_DefaultShader = false;
        WallDecoration_DefaultShader = false;
    }

    /// <summary>
    /// For each child, the box is opened before WallPaperBox20 is called, so the child is open when
    /// its rate state is applied.
    /// </summary>
    private void WallPaperBox20()
    {
        for (int i = 0; i < wallPaper.childCount; i++)
        {
            wallPaper.GetChild(i).GetComponent<MyWallPaperLinsten>().WallPaperBoxOpen();
            wallPaper.GetChild(i).GetComponent<MyWallPaperLinsten>().WallPaperBox20();
        }
    }

    /// <summary>
    /// Calls only WallPaperBoxRest; it does not close the box that WallPaperBox20 opened.
    /// </summary>
    private void WallPaperBoxRest()
    {
        for (int i = 0; i < wallPaper.childCount; i++)
        {
            wallPaper.GetChild(i).GetComponent<MyWallPaperLinsten>().WallPaperBoxRest();
        }
    }

    /// <summary>
    /// Every wallpaper child must carry a MyWallPaperLinsten, because these wallpaper loops use the
    /// GetComponent result unchecked.
    /// </summary>
    private void WallPaperBoxOpen()
    {
        for (int i = 0; i < wallPaper.childCount; i++)
        {
            wallPaper.GetChild(i).GetComponent<MyWallPaperLinsten>().WallPaperBoxOpen();
        }
    }

    private void WallPaperBoxClose()
    {
        for (int i = 0; i < wallPaper.childCount; i++)
        {
            wallPaper.GetChild(i).GetComponent<MyWallPaperLinsten>().WallPaperBoxClose();
        }
    }



    private void WallPaperChangDefaultShader()
    {
    }

    private void WallPaperChangEditShader()
    {
        for (int i = 0; i < wallPaper.childCount; i++)
        {
            wallPaper.GetChild(i).GetComponent<MyWallPaperLinsten>().WallPaperChangEditShader();
        }
    }




    private void WallDecorationOpen()
    {
        for (int i = 0; i < wallDecoration.childCount; i++)
        {
            wallDecoration.GetChild(i).GetComponent<MyWallDecorationLinsten>().WallDecorationBoxOpen();
        }
    }

    private void WallDecorationClose()
    {
        // Re-finds the root by name when the cached reference is null or its object was destroyed,
        // since Unity's == null covers both cases. GameObject.Find still needs the object to be
        // active.
        if (wallDecoration == null)
        {
            wallDecoration = GameObject.Find("WallDecoration").transform;
        }
        for (int i = 0; i < wallDecoration.childCount; i++)
        {
            wallDecoration.GetChild(i).GetComponent<MyWallDecorationLinsten>().WallDecorationBoxClose();
        }
    }

    private void WallDecorationTranslucence()
    {
        for (int i = 0; i < wallDecoration.childCount; i++)
        {
            wallDecoration.GetChild(i).GetComponent<MyWallDecorationLinsten>().WallDecorationTranslucence();
        }
    }

    private void WallDecorationNormal()
    {
        for (int i = 0; i < wallDecoration.childCount; i++)
        {
            wallDecoration.GetChild(i).GetComponent<MyWallDecorationLinsten>().WallDecorationNormal();
        }
    }

    /// <summary>
    /// 实际用的恢复材质
    /// </summary>
    private void WallDecorationChangDefaultShader()
    {
        if (wallDecoration == null)
        {
            wallDecoration = GameObject.Find("WallDecoration").transform;
        }
        for (int i = 0; i < wallDecoration.childCount; i++)
        {
            wallDecoration.GetChild(i).GetComponent<MyWallDecorationLinsten>().WallDecorationChangDefaultShader();
        }
    }

    /// <summary>
    /// 编辑的时候使用的材质
    /// </summary>
    private void WallDecorationChangEditShader()
    {
        for (int i = 0; i < wallDecoration.childCount; i++)
        {
            wallDecoration.GetChild(i).GetComponent<MyWallDecorationLinsten>().WallDecorationChangEditShader();
        }
    }


    /// <summary>
    /// Uses the cached material shelf root; shelves without a MyMaterialShelfLinsten are skipped.
    /// </summary>
    public void SellMaterialTransparency()
    {
        for (int i = 0; i < this.sellMaterial.childCount; i++)
        {
            target = this.sellMaterial.GetChild(i).GetComponent<MyMaterialShelfLinsten>();
            if (target)
            {
                ((MyMaterialShelfLinsten)target).Transparency();
            }
        }
    }

    public void SellBioTransparency()
    {
        // Unlike the material shelf methods, this looks up the sellBioShelf root by tag on every
        // call instead of using the cached sellBiology field.
        Transform currentTrans = GameObject.FindWithTag("sellBioShelf").transform;
        for (int i = 0; i < currentTrans.childCount; i++)
        {
            target = currentTrans.GetChild(i).GetComponent<MyBioShelfLinsten>();
            if (target)
            {
                ((MyBioShelfLinsten)target).Transparency();
            }
        }
    }

    /// <summary>
    /// Undoes SellMaterialTransparency by calling NotTansparency, the method name that
    /// MyMaterialShelfLinsten exposes.
    /// </summary>
    public void SellMaterialNotTransparency()
    {
        for (int i = 0; i < this.sellMaterial.childCount; i++)
        {
            target = this.sellMaterial.GetChild(i).GetComponent<MyMaterialShelfLinsten>();
            if (target)
            {
                ((MyMaterialShelfLinsten)target).NotTansparency();
            }
        }
    }

    public void SellBioNotTransparency()
    {
        Transform currentTrans = GameObject.FindWithTag("sellBioShelf").transform;
        for (int i = 0; i < currentTrans.childCount; i++)
        {
            target = currentTrans.GetChild(i).GetComponent<MyBioShelfLinsten>();
            if (target)
            {
                ((MyBioShelfLinsten)target).NotTansparency();
            }
        }
    }

    /// <summary>
    /// Searches the input building root rather than the ornament root. Each child gets at most one
    /// call, with MyCheckstandLinsten checked before MyTaskShelfLinsten.
    /// </summary>
    public void MainShelfTransparency()
    {
        for (int i = 0; i < this.otherBuilding.childCount; i++)
        {
            target = this.otherBuilding.GetChild(i).GetComponent<MyCheckstandLinsten>();
            if (target)
            {
                ((MyCheckstandLinsten)target).Transparency();
                continue;
            }

            target = this.otherBuilding.GetChild(i).GetComponent<MyTaskShelfLinsten>();
            if (target)
            {
                ((MyTaskShelfLinsten)target).Transparency();
            }
        }
    }

    /// <summary>
    /// Reverses MainShelfTransparency with the same root and the same precedence.
    /// </summary>
    public void MainShelfNotTransparency()
    {
        for (int i = 0; i < this.otherBuilding.childCount; i++)
        {
            target = this.otherBuilding.GetChild(i).GetComponent<MyCheckstandLinsten>();
            if (target)
            {
                ((MyCheckstandLinsten)target).NotTransparency();
                continue;
            }

            target = this.otherBuilding.GetChild(i).GetComponent<MyTaskShelfLinsten>();
            if (target)
            {
                ((MyTaskShelfLinsten)target).NotTransparency();
            }
        }
    }

    private void FloorBoxOpen()
    {
        // Refreshes the cached floor root before looping. FloorBoxClose relies on this cached
        // value, so it needs FindThings or an earlier open to have set it.
        floor = GameObject.FindWithTag("Floor").transform;
        for (int i = 0; i < floor.childCount; i++)
        {
            target = floor.GetChild(i).GetComponent<MyFloorrLinsten>();
            if (target)
            {
                ((MyFloorrLinsten)target).ColliderOpen();
            }
        }
    }

    private void FloorBoxClose()
    {
        for (int i = 0; i < floor.childCount; i++)
        {
            target = floor.GetChild(i).GetComponent<MyFloorrLinsten>();
            if (target)
            {
                ((MyFloorrLinsten)target).ColliderClose();
            }
        }
    }
}
