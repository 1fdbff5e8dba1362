/*
 * Runs the reveal panel shown when the player obtains one drawing (ShowInit) or a whole biology
 * (ShowInit_GetOneBio). It builds a humanoid or four-footed rig at a mount point, dresses it with
 * the biology's parts, tints each part, and fills one UI slot per part with chip counts, badges
 * and a rarity-based look. The setup methods store shared state (boneID, currentGetBpIndex,
 * currentParts, isCollectAll, isGetBiology, bioTrans) that the later methods read. So Init runs
 * first, then a ShowInit variant, then the after-animation methods. Those play the slot
 * animations, fade dark parts up to white with DOTween, may start the rig's cute animation, and
 * end in GetBpAnimFinish, which tells any host panel that exists to show its buttons.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using System;
using Anima2D;

public class GetDrawingController : MonoBehaviour
{

    /// <summary>
    /// Created by Init from this transform; holds the two mount points, their slot containers and
    /// the slot dictionaries keyed by slot index.
    /// </summary>
    public GetDrawingUI getDrawingUI;

    /// <summary>
    /// Written with the drID of a part whose chip count reaches its upgrade cost; when several
    /// parts qualify, the last one met in the part loop wins.
    /// </summary>
    protected int currentDrawingID;
    /// <summary>
    /// DrawingPic of the drawing passed to ShowInit; BlackToWhite lights every rig part whose
    /// sprite mesh name contains this string.
    /// </summary>
    protected string currentParts;
    /// <summary>
    /// In drawing mode, true only when the drawing is new and every part of its biology is owned;
    /// in biology mode, equal to isNewBioID. It chooses between the full sequential reveal and a
    /// single-slot reveal, and it stops UpdateTween from finishing the panel.
    /// </summary>
    protected bool isCollectAll;
    /// <summary>
    /// Reset to false by ShowInit and set true when any slot's chip count is at least its upgrade
    /// cost.
    /// </summary>
    protected bool isCanUp;

    /// <summary>
    /// Rig root under the active mount point. Child 0 holds the part sprite meshes in the same
    /// order as the part ID list, and child 1 holds further meshes whose sorting order is also
    /// raised.
    /// </summary>
    protected Transform bioTrans;
    protected Animator biologyAnimController;
    /// <summary>
    /// Child of the rig body named "face", toggled by ShowFace and HideFace; face_cute is the
    /// separate face under "zhongxin" whose mesh is swapped to a _Lovely variant.
    /// </summary>
    protected Transform bioFace;
    protected Transform face_cute;

    protected bool isGetNewBp;
    protected bool isGetNewBioID;

    /// <summary>
    /// 0 selects the humanoid mount point, slot dictionary and timings; any other value selects the
    /// four-footed ones.
    /// </summary>
    protected int boneID;
    /// <summary>
    /// Slot index of the obtained drawing; GetBpAfterAnim animates this slot and
    /// GetBpAfterAnim_NewDrawing compares sibling indices against it.
    /// </summary>
    protected int currentGetBpIndex;
    protected string currentGetBpLocation;
    /// <summary>
    /// True after ShowInit_GetOneBio and false after ShowInit; GetBpAfterAnim_NewDrawing uses it to
    /// route to the biology-mode handler.
    /// </summary>
    protected bool isGetBiology;

    /// <summary>
    /// Per-slot delays for the sequential reveal, six for humanoid slots and five for four-footed
    /// ones, matching the slot counts IeGetGetBpAfter walks. As public fields, Unity serializes
    /// them, so Inspector values replace these initial ones.
    /// </summary>
    public float[] timer_H = new float[] { 0.1f, 0.1f, 0.1f, 0.1f, 0.1f, 0f };
    public float[] timer_F = new float[] { 0.1f, 0.1f, 0.1f, 0.05f, 0f };

    public void Init()
    {
        // Registers this instance globally, then builds the UI wrapper that every later method
        // indexes into, so Init must run before any ShowInit call.
        MyData.getDrawingController = this;
        getDrawingUI = new GetDrawingUI(transform);
    }

    /// <summary>
    /// 初始化获得新图纸面板
    /// </summary>
    public void ShowInit(int drawingID, bool _isGetNewBp)
    {
        // Prepares the panel for one drawing. The drawing's DrawingPic is split on '.' and its
        // second segment, parsed as an int, selects the biology. For example "x.12.y" picks
        // biology 12. Each of that biology's part IDs then decides one rig part's colour and one
        // slot's contents.
        MyData.getDrawingController = this;
        isGetBiology = false;
        currentParts = MyDictionary.dicDraw[drawingID].DrawingPic;
        isGetNewBp = _isGetNewBp;
        isCollectAll = false;
        isCanUp = false;
        int drawingIndex = Convert.ToInt32(MyDictionary.dicDraw[drawingID].DrawingPic.Split('.')[1]);
        MyOriginalStyleBiology biology = MyDictionary.dicMyOriginalStyleBiologyWithID[drawingIndex];

        boneID = biology.BoneID;

        string[] biologyPartsID = MyDictionary.dicMyOriginalStyleBiologyWithID[drawingIndex].OriginalBiologyPartsID.Split('|');

        // Only a newly obtained drawing can complete the set; for a repeat drawing isCollectAll
        // stays false.
        if (isGetNewBp)
        {
            isCollectAll = true;
            for (int i = 0; i < biologyPartsID.Length; i++)
            {
                if (!MyData.myHaveDrawingWithIageName.ContainsKey(biologyPartsID[i]))
                {
                    isCollectAll = false;
                    break;
                }
            }
        }

        // Both branches show only the chosen body type's point and slot container. They reuse
        // child 0 of the point when one is present, otherwise they take a rig from the pool, and
        // then apply the parts with a body-type specific value.
        if (boneID == 0)
        {
            getDrawingUI.GD_HumanoidPoint.gameObject.SetActive(true);
            getDrawingUI.GD_HumanoidDrawingContent.gameObject.SetActive(true);
            getDrawingUI.GD_FourFootPoint.gameObject.SetActive(false);
            getDrawingUI.GD_FourFootDrawingContent.gameObject.SetActive(false);

            if (getDrawingUI.GD_HumanoidPoint.childCount == 0)
            {
                bioTrans = MyPoolManager.instance.GetOnePrefab(MyData.bonesBio[boneID], getDrawingUI.GD_HumanoidPoint);
            }
            else
            {
                bioTrans = getDrawingUI.GD_HumanoidPoint.GetChild(0);
            }
            MyTools.ChangCloth_Bone(bioTrans, biology.OriginalBiologyPartsID, 100, '|', false);
        }
        else
        {
            getDrawingUI.GD_HumanoidPoint.gameObject.SetActive(false);
            getDrawingUI.GD_HumanoidDrawingContent.gameObject.SetActive(false);
            getDrawingUI.GD_FourFootPoint.gameObject.SetActive(true);
            getDrawingUI.GD_FourFootDrawingContent.gameObject.SetActive(true);

            if (getDrawingUI.GD_FourFootPoint.childCount == 0)
            {
                bioTrans = MyPoolManager.instance.GetOnePrefab(MyData.bonesBio[boneID], getDrawingUI.GD_FourFootPoint);
            }
            else
            {
                bioTrans = getDrawingUI.GD_FourFootPoint.GetChild(0);
            }
            MyTools.ChangCloth_Bone(bioTrans, biology.OriginalBiologyPartsID, 120, '|', false);
        }
        // Pairs each part ID with the rig body child at the same index, so the rig must have at
        // least as many children as the biology has parts.
        Transform currenrBio = bioTrans.GetChild(0);
        SpriteMeshInstance[] itemImage = new SpriteMeshInstance[biologyPartsID.Length];
        for (int i = 0; i < itemImage.Length; i++)
        {
            itemImage[i] = currenrBio.GetChild(i).GetComponent<SpriteMeshInstance>();
            itemImage[i].sortingOrder = 302;
        }
        bioTrans.GetChild(1).GetChild(0).gameObject.SetActive(false);
        bioFace = currenrBio.Find("face");
        bioTrans.localPosition = new Vector3(0, 0, -2);

        biologyAnimController = bioTrans.Find("zhongxin").GetComponent<Animator>();
        face_cute = bioTrans.Find("zhongxin/animal.1.face_Lovely");

        // Picks the face mesh for face_cute. The first part ID containing "face" plus "_Lovely" is
        // used, and the default name is kept when no part matches.
        string[] oriStr = biology.OriginalBiologyPartsID.Split('|');
        string spriteMeshName = "animal.1.face_Lovely";
        for (int i = 0; i < oriStr.Length; i++)
        {
            MyTools.Log(oriStr[i]);
            if (oriStr[i].Contains("face"))
            {
                spriteMeshName = oriStr[i] + "_Lovely";
                break;
            }
        }
        DebugLog("Wishing_Once2018.spriteMeshName = " + spriteMeshName);
        face_cute.GetComponent<SpriteMeshInstance>().spriteMesh = MyPoolManager.instance.GetSpriteMesh(spriteMeshName);

        face_cute.GetComponent<SpriteMeshInstance>().sortingOrder = 302;

        bioTrans.GetChild(1).GetChild(2).GetComponent<SpriteMeshInstance>().sortingOrder = 302;
        bioTrans.GetChild(1).GetChild(3).GetComponent<SpriteMeshInstance>().sortingOrder = 302;
        bioTrans.GetChild(1).GetChild(4).GetComponent<SpriteMeshInstance>().sortingOrder = 302;


        // currentRare ends as the highest rarity among owned parts and drives the level text,
        // background and outline colour below.
        int currentRare = 0;
        List<string> haveString = new List<string>();
        for (int i = 0; i < biologyPartsID.Length; i++)
        {
            if (MyData.myHaveDrawingWithIageName.ContainsKey(biologyPartsID[i]))
            {
                int drID = MyData.myHaveDrawingWithIageName[biologyPartsID[i]].DrawingID;
                // The part just obtained is shown as a silhouette (face invisible, other parts
                // black) so the later fade-in reveals it; parts owned before are shown white at
                // once.
                if (isGetNewBp && drID.Equals(drawingID))
                {
                    // The third '.'-separated segment of the part ID names the body part; an ID
                    // with fewer than three segments would throw here.
                    if (biologyPartsID[i].Split('.')[2].Equals("face"))
                    {
                        itemImage[i].color = Color.clear;
                    }
                    else
                    {
                        itemImage[i].color = Color.black;
                    }
                }
                else
                {
                    itemImage[i].color = Color.white;
                }
                if (!haveString.Contains(biologyPartsID[i]))
                {
                    MyDrawing drawing = MyDictionary.dicDraw[drID];
                    int thisRare = MyTools.DrawingRare(drID);
                    if (currentRare < thisRare)
                        currentRare = thisRare;
                    // Shown as "chips/cost", for example 3/5. A cost of 0 or less is raised to 1,
                    // so the upgrade check below never compares against zero.
                    int thisChip = MyData.myDrawingChipDB[drID][0];
                    int thisMoveChip = drawing.DrawingUpStartNumCoast;
                    thisMoveChip = thisMoveChip > 0 ? thisMoveChip : 1;

                    // Maps the drawing to a slot index within the body type's slot dictionary, so
                    // different parts land in fixed slots.
                    int itemIndex = MyTools.GetDrawingItemIndex(boneID, drID);
                    DebugLog("BoneID = " + boneID + ", partsID= " + biologyPartsID[i] + ", drID = " + drID + ", itemIndex = " + itemIndex);
                    GetDrawingItemUI now;
                    if (boneID == 0)
                    {
                        now = getDrawingUI.dicHumanoidDrawingItem[itemIndex];
                    }
                    else
                    {
                        now = getDrawingUI.dicFourFootDrawingItem[itemIndex];
                    }
                    now.DrawingImage.sprite = MyPoolManager.instance.GetSprite(biologyPartsID[i] + "_0");
                    now.GDA_DrawingImage.sprite = now.DrawingImage.sprite;
                    now.DrawingImage.color = Color.white;
                    now.Number.gameObject.SetActive(true);
                    now.Number.text = thisChip + "/" + thisMoveChip;
                    now.GDA_GetDrawingAnimationGo.SetActive(false);
                    now.ChangeNumber.SetActive(false);
                    // The obtained drawing's slot gets the stars and light effects and is recorded
                    // in currentGetBpIndex for the after-animation methods.
                    if (drID.Equals(drawingID))
                    {
                        now.CFX4Stars_1.SetActive(true);
                        now.Light_1.SetActive(true);

                        currentGetBpIndex = itemIndex;
                        if (isGetNewBp)//新收集
                        {
                            now.NewImage.SetActive(true);
                            now.UpImage.SetActive(false);
                            now.Number.fontSize = 28;
                        }
                        else//已经拥有
                        {
                            now.NewImage.SetActive(false);
                            // A repeat drawing prepares a "+1" label; GetBpAfterAnim later makes
                            // it visible.
                            now.ChangeNumberText.text = "+1";
                            if (thisChip >= thisMoveChip)
                            {
                                isCanUp = true;
                                now.UpImage.SetActive(true);
                                now.Number.fontSize = 42;
                                currentDrawingID = drID;
                            }
                            else
                            {
                                now.UpImage.SetActive(false);
                                now.Number.fontSize = 28;
                            }
                        }
                    }
                    else
                    {
                        now.NewImage.SetActive(false);
                        now.CFX4Stars_1.SetActive(false);
                        now.Light_1.SetActive(false);
                        if (thisChip >= thisMoveChip)
                        {
                            isCanUp = true;
                            now.UpImage.SetActive(true);
                            now.Number.fontSize = 42;
                            currentDrawingID = drID;
                        }
                        else
                        {
                            now.UpImage.SetActive(false);
                            now.Number.fontSize = 28;
                        }
                    }
                }
            }
            else
            {
                // Parts the player does not own stay dark on the rig, and their slot shows a black
                // icon with every badge and the count hidden. The slot is located through the
                // origin drawing ID for that part string.
                if (biologyPartsID[i].Split('.')[2].Equals("face"))
                {
                    itemImage[i].color = Color.clear;
                }
                else
                {
                    itemImage[i].color = Color.black;
                }
                if (!haveString.Contains(biologyPartsID[i]))
                {
                    int drID = MyDictionary.dicStrToOriginDrawID[biologyPartsID[i]];

                    int itemIndex = MyTools.GetDrawingItemIndex(boneID, drID);
                    DebugLog("BoneID = " + boneID + ", partsID= " + biologyPartsID[i] + ", _drID = " + drID + ", itemIndex = " + itemIndex);
                    GetDrawingItemUI now;
                    if (boneID == 0)
                    {
                        now = getDrawingUI.dicHumanoidDrawingItem[itemIndex];
                    }
                    else
                    {
                        now = getDrawingUI.dicFourFootDrawingItem[itemIndex];
                    }

                    now.DrawingImage.sprite = MyPoolManager.instance.GetSprite(biologyPartsID[i] + "_0");
                    now.GDA_DrawingImage.sprite = now.DrawingImage.sprite;
                    now.DrawingImage.color = Color.black;
                    now.CFX4Stars_1.SetActive(false);
                    now.Light_1.SetActive(false);
                    now.NewImage.SetActive(false);
                    now.UpImage.SetActive(false);
                    now.ChangeNumber.SetActive(false);
                    now.Number.gameObject.SetActive(false);
                    now.GDA_GetDrawingAnimationGo.SetActive(false);
                }
            }

        }
        getDrawingUI.GD_BiologyName.text = MyDictionary.dicLanguageTable[biology.BiologyNameLanguageID][MyData.LanguageID];
        // Displays one more than the rarity, e.g. rarity 2 gives "Lv3" and the background sprite
        // "GetDrawing_Bg_Humanoid_3" or "GetDrawing_Bg_FourFoot_3".
        getDrawingUI.GD_Level.text = "Lv<size=90>" + (currentRare + 1) + "</size>";
        if (boneID == 0)
        {
            getDrawingUI.GD_NeedChange_Bg.sprite = MyPoolManager.instance.GetSprite("GetDrawing_Bg_Humanoid_" + (currentRare + 1));
        }
        else
        {
            getDrawingUI.GD_NeedChange_Bg.sprite = MyPoolManager.instance.GetSprite("GetDrawing_Bg_FourFoot_" + (currentRare + 1));
        }

        // Rarities 0 to 3 each get a colour; any other rarity keeps the initial value, which
        // matches rarity 0.
        Color outlineColor = new Color32(112, 56, 81, 255);
        switch (currentRare)
        {
            case 0:
                outlineColor = new Color32(112, 56, 81, 255);
                break;
            case 1:
                outlineColor = new Color32(50, 91, 67, 255);
                break;
            case 2:
                outlineColor = new Color32(69, 111, 125, 255);
                break;
            case 3:
                outlineColor = new Color32(128, 77, 58, 255);
                break;
            default:
                break;
        }

        getDrawingUI.GD_Level.color = outlineColor;
        for (int i = 0; i < getDrawingUI.GD_BiologyNameOutline.Length; i++)
        {
            getDrawingUI.GD_BiologyNameOutline[i].effectColor = outlineColor;
        }
        if (boneID == 0)
        {
            // Colours the number outlines of every slot in the active container, looking slots up
            // by keys 0 to childCount-1.
            for (int i = 0; i < getDrawingUI.GD_HumanoidDrawingContent.childCount; i++)
            {
                Outline[] nowNumberOutline = getDrawingUI.dicHumanoidDrawingItem[i].NumberOutline;
                for (int j = 0; j < nowNumberOutline.Length; j++)
                {
                    nowNumberOutline[j].effectColor = outlineColor;
                }
            }
        }
        else
        {
            for (int i = 0; i < getDrawingUI.GD_FourFootDrawingContent.childCount; i++)
            {
                Outline[] nowNumberOutline = getDrawingUI.dicFourFootDrawingItem[i].NumberOutline;
                for (int j = 0; j < nowNumberOutline.Length; j++)
                {
                    nowNumberOutline[j].effectColor = outlineColor;
                }
            }
        }
    }

    /// <summary>
    /// Continues the drawing flow once the entry animation is done. A new drawing that completes
    /// the set plays every slot in turn. Any other new drawing plays only its own slot, whose
    /// animation ends in GetBpAfterAnim_NewDrawing. A repeat drawing shows the "+1" label and
    /// finishes at once.
    /// </summary>
    public void GetBpAfterAnim()
    {
        DebugLog(isGetNewBp.ToString());
        if (isGetNewBp)
        {
            if (isCollectAll)
            {
                StartCoroutine(IeGetGetBpAfter(boneID));
            }
            else
            {
                GetDrawingItemUI GDItem;
                if (boneID == 0)
                {
                    GDItem = getDrawingUI.dicHumanoidDrawingItem[currentGetBpIndex];
                    GDItem.GDA_GetDrawingAnimationGo.SetActive(true);
                    // The skeleton animator gets 1 for humanoid slots and 0 for four-footed ones,
                    // the same values IeGetGetBpAfter uses.
                    GDItem.mySkeletonAnimator.SetInteger("GetDrawingLightSpine", 1);
                }
                else
                {
                    GDItem = getDrawingUI.dicFourFootDrawingItem[currentGetBpIndex];
                    GDItem.GDA_GetDrawingAnimationGo.SetActive(true);
                    GDItem.mySkeletonAnimator.SetInteger("GetDrawingLightSpine", 0);
                }
                GDItem.GDA_GetDrawingAnimation.Play(MyTools.GetDrawingAnimationName(boneID, currentGetBpIndex));
            }
        }
        else
        {
            if (boneID == 0)
            {
                getDrawingUI.dicHumanoidDrawingItem[currentGetBpIndex].ChangeNumber.SetActive(true);
            }
            else
            {
                getDrawingUI.dicFourFootDrawingItem[currentGetBpIndex].ChangeNumber.SetActive(true);
            }
            GetBpAnimFinish();
        }
    }


    /// <summary>
    /// Handles the end of one slot's animation; the slot index is the sibling index of trans's
    /// grandparent. In a completed set the obtained slot lights its part. The last slot, 5 for
    /// humanoid or 4 for four-footed, starts the biology animation, which calls GetBpAnimFinish.
    /// Otherwise the part lights at once.
    /// </summary>
    public void GetBpAfterAnim_NewDrawing(Transform trans)
    {
        DebugLog("GetBpAfterAnim_NewDrawing(Transform trans) = " + trans.parent.parent.name + ",," + isCollectAll.ToString() + ",,,currentParts = " + currentParts);
        if (!isGetBiology)
        {
            if (isCollectAll)
            {
                int siblingIndex = trans.parent.parent.GetSiblingIndex();
                DebugLog("trans.parent.parent.GetSiblingIndex() = " + siblingIndex + ", boneID = " + boneID + ", currentGetBpIndex = " + currentGetBpIndex);
                if (siblingIndex == currentGetBpIndex)
                {
                    BlackToWhite();
                }
                if (boneID == 0)
                {
                    if (siblingIndex == 5)
                    {
                        StartCoroutine(PlayBiologyAnim());
                    }
                }
                else
                {
                    if (siblingIndex == 4)
                    {
                        StartCoroutine(PlayBiologyAnim());
                    }
                }
            }
            else
            {
                BlackToWhite();
            }

        }
        else
        {
            GetOriginBioAfterAnim_NewDrawing(trans);
        }
    }

    /// <summary>
    /// 点亮
    /// </summary>
    protected void BlackToWhite()
    {
        // Plays a sound, then fades every body part matching currentParts from black to white. The
        // face starts invisible, so it is first made opaque black. An int tween from 0 to 255 over
        // 1.1 seconds feeds UpdateTween, one tween per matching part.
        MusicController.instance.PlayPointMusic(20012);
        Transform currenrBio = bioTrans.GetChild(0);
        for (int i = 0; i < currenrBio.childCount; i++)
        {
            SpriteMeshInstance spriteMeshInstance = currenrBio.GetChild(i).GetComponent<SpriteMeshInstance>();
            if (spriteMeshInstance.spriteMesh.name.Contains(currentParts))
            {
                if (currenrBio.GetChild(i).name.Equals("face"))
                {
                    spriteMeshInstance.color = new Color32(0, 0, 0, 255);
                }
                DebugLog("currenrBio.GetChild(i).name  = " + currenrBio.GetChild(i).name + ", " + i);
                int number = 0;
                Tween tween = DOTween.To(() => number, (x) => number = x, 255, 1.1f);
                tween.OnUpdate(() =>
                {
                    UpdateTween(spriteMeshInstance, number);
                });
            }
        }
    }

    /// <summary>
    /// Applies the tweened value as an equal grey level on all three channels. Outside collect-all
    /// mode, every update after the value passes 240 calls GetBpAnimFinish, not just the first.
    /// </summary>
    protected void UpdateTween(SpriteMeshInstance spriteMeshInstance, int num)
    {
        spriteMeshInstance.color = new Color32((byte)num, (byte)num, (byte)num, 255);
        if (num > 240 && !isCollectAll)
        {
            GetBpAnimFinish();
        }
    }

    /// <summary>
    /// Plays the slot animations in order from slot 0. The countdown i maps to index 6-i or 5-i, so
    /// i=6 gives slot 0 and i=1 gives slot 5 on the humanoid side. Each slot waits its own timer
    /// entry before the next starts.
    /// </summary>
    private IEnumerator IeGetGetBpAfter(int boneID)
    {
        int i = 5;
        if (boneID == 0)
        {
            i = 6;
            while (i > 0)
            {
                GetDrawingItemUI GDItem = getDrawingUI.dicHumanoidDrawingItem[6 - i];
                GDItem.GDA_GetDrawingAnimationGo.SetActive(true);
                GDItem.mySkeletonAnimator.SetInteger("GetDrawingLightSpine", 1);
                GDItem.GDA_GetDrawingAnimation.Play(MyTools.GetDrawingAnimationName(boneID, 6 - i));
                yield return new WaitForSeconds(timer_H[6 - i]);
                i--;
            }
        }
        else
        {
            i = 5;
            while (i > 0)
            {
                GetDrawingItemUI GDItem = getDrawingUI.dicFourFootDrawingItem[5 - i];
                GDItem.GDA_GetDrawingAnimationGo.SetActive(true);
                GDItem.mySkeletonAnimator.SetInteger("GetDrawingLightSpine", 0);
                GDItem.GDA_GetDrawingAnimation.Play(MyTools.GetDrawingAnimationName(boneID, 5 - i));
                yield return new WaitForSeconds(timer_F[5 - i]);
                i--;
            }
        }
    }

    /// <summary>
    /// Switches the rig animator to state 101, waits one second, fires the cute trigger, and
    /// finishes the panel 0.3 seconds later. With id fixed at 1 the trigger is always "Cute_1". The
    /// trigger then repeats every five seconds until Unity stops the coroutine, for example when
    /// the GameObject is deactivated or destroyed.
    /// </summary>
    private IEnumerator PlayBiologyAnim()
    {
        if (biologyAnimController == null)
        {
            DebugLog("Wishing_Once2018.PlayBiologyAnim().biologyAnimController == null");
        }
        biologyAnimController.SetInteger("AnimState", 101);
        yield return new WaitForSeconds(1f);
        int id = 1;
        string trigger = "Cute_1";
        int musicID = 20001;
        switch (id)
        {
            case 1:
                trigger = "Cute_1";
                break;
            case 2:
                trigger = "Cute_2";
                break;
            case 3:
                trigger = "Cute_3";
                break;
            case 4:
                trigger = "Cute_4";
                break;
            case 5:
                trigger = "Cute_5";
                break;
            case 6:
                trigger = "Cute_6";
                break;
            default:
                break;
        }
        biologyAnimController.SetTrigger(trigger);
        yield return new WaitForSeconds(0.3f);
        GetBpAnimFinish();
        while (true)
        {
            yield return new WaitForSeconds(5f);
            biologyAnimController.SetTrigger(trigger);
        }
    }
    /// <summary>
    /// Uses bioFace found by a ShowInit variant, so one must have run first.
    /// </summary>
    public void ShowFace()
    {
        bioFace.gameObject.SetActive(true);
    }
    public void HideFace()
    {
        bioFace.gameObject.SetActive(false);
    }
    /// <summary>
    /// 初始化获得新生物界面
    /// </summary>
    public void ShowInit_GetOneBio(int originBioID, bool isNewBioID)
    {
        // Prepares the panel for a whole biology. Every part must already be owned, since the
        // owned-drawing lookup is indexed directly and a missing key throws. A new biology shows
        // every part black with "New" badges for the full reveal; an existing one shows parts
        // white with the upgrade check.
        MyData.getDrawingController = this;
        isGetBiology = true;
        isGetNewBioID = isNewBioID;
        // A new biology always runs the full sequential reveal, so isCollectAll simply follows
        // isNewBioID.
        isCollectAll = isNewBioID;

        MyOriginalStyleBiology biology = MyDictionary.dicMyOriginalStyleBiologyWithID[originBioID];

        boneID = biology.BoneID;

        string[] biologyPartsID = MyDictionary.dicMyOriginalStyleBiologyWithID[originBioID].OriginalBiologyPartsID.Split('|');

        if (boneID == 0)
        {
            getDrawingUI.GD_HumanoidPoint.gameObject.SetActive(true);
            getDrawingUI.GD_HumanoidDrawingContent.gameObject.SetActive(true);
            getDrawingUI.GD_FourFootPoint.gameObject.SetActive(false);
            getDrawingUI.GD_FourFootDrawingContent.gameObject.SetActive(false);

            if (getDrawingUI.GD_HumanoidPoint.childCount == 0)
            {
                bioTrans = MyPoolManager.instance.GetOnePrefab(MyData.bonesBio[boneID], getDrawingUI.GD_HumanoidPoint);
            }
            else
            {
                bioTrans = getDrawingUI.GD_HumanoidPoint.GetChild(0);
            }
            MyTools.ChangCloth_Bone(bioTrans, biology.OriginalBiologyPartsID, 100, '|', false);
        }
        else
        {
            getDrawingUI.GD_HumanoidPoint.gameObject.SetActive(false);
            getDrawingUI.GD_HumanoidDrawingContent.gameObject.SetActive(false);
            getDrawingUI.GD_FourFootPoint.gameObject.SetActive(true);
            getDrawingUI.GD_FourFootDrawingContent.gameObject.SetActive(true);

            if (getDrawingUI.GD_FourFootPoint.childCount == 0)
            {
                bioTrans = MyPoolManager.instance.GetOnePrefab(MyData.bonesBio[boneID], getDrawingUI.GD_FourFootPoint);
            }
            else
            {
                bioTrans = getDrawingUI.GD_FourFootPoint.GetChild(0);
            }
            MyTools.ChangCloth_Bone(bioTrans, biology.OriginalBiologyPartsID, 120, '|', false);
        }
        Transform currenrBio = bioTrans.GetChild(0);
        SpriteMeshInstance[] itemImage = new SpriteMeshInstance[biologyPartsID.Length];
        for (int i = 0; i < itemImage.Length; i++)
        {
            itemImage[i] = currenrBio.GetChild(i).GetComponent<SpriteMeshInstance>();
            itemImage[i].sortingOrder = 302;
        }
        bioTrans.GetChild(1).GetChild(0).gameObject.SetActive(false);
        bioFace = currenrBio.Find("face");
        bioTrans.localPosition = new Vector3(0, 0, -2);

        biologyAnimController = bioTrans.Find("zhongxin").GetComponent<Animator>();
        face_cute = bioTrans.Find("zhongxin/animal.1.face_Lovely");
        // Same face lookup as in ShowInit: the first part ID containing "face" plus "_Lovely", or
        // the default name.
        string[] oriStr = biology.OriginalBiologyPartsID.Split('|');
        string spriteMeshName = "animal.1.face_Lovely";
        for (int i = 0; i < oriStr.Length; i++)
        {
            MyTools.Log(oriStr[i]);
            if (oriStr[i].Contains("face"))
            {
                spriteMeshName = oriStr[i] + "_Lovely";
                break;
            }
        }
        DebugLog("Wishing_Once2018.spriteMeshName = " + spriteMeshName);
        face_cute.GetComponent<SpriteMeshInstance>().spriteMesh = MyPoolManager.instance.GetSpriteMesh(spriteMeshName);
        face_cute.GetComponent<SpriteMeshInstance>().sortingOrder = 302;

        bioTrans.GetChild(1).GetChild(2).GetComponent<SpriteMeshInstance>().sortingOrder = 302;
        bioTrans.GetChild(1).GetChild(3).GetComponent<SpriteMeshInstance>().sortingOrder = 302;
        bioTrans.GetChild(1).GetChild(4).GetComponent<SpriteMeshInstance>().sortingOrder = 302;


        int currentRare = 0;
        List<string> haveString = new List<string>();
        for (int i = 0; i < biologyPartsID.Length; i++)
        {
            // Every slot in this mode gets the stars and light effects, not just one as in drawing
            // mode.
            int drID = MyData.myHaveDrawingWithIageName[biologyPartsID[i]].DrawingID;
            if (isNewBioID)
            {
                itemImage[i].color = Color.black;
            }
            else
            {
                itemImage[i].color = Color.white;
            }
            if (!haveString.Contains(biologyPartsID[i]))
            {
                MyDrawing drawing = MyDictionary.dicDraw[drID];
                int thisRare = MyTools.DrawingRare(drID);
                if (currentRare < thisRare)
                    currentRare = thisRare;
                int thisChip = MyData.myDrawingChipDB[drID][0];
                int thisMoveChip = drawing.DrawingUpStartNumCoast;
                thisMoveChip = thisMoveChip > 0 ? thisMoveChip : 1;

                int itemIndex = MyTools.GetDrawingItemIndex(boneID, drID);
                DebugLog("BoneID = " + boneID + ", partsID= " + biologyPartsID[i] + ", drID = " + drID + ", itemIndex = " + itemIndex);
                GetDrawingItemUI now;
                if (boneID == 0)
                {
                    now = getDrawingUI.dicHumanoidDrawingItem[itemIndex];
                }
                else
                {
                    now = getDrawingUI.dicFourFootDrawingItem[itemIndex];
                }
                now.DrawingImage.sprite = MyPoolManager.instance.GetSprite(biologyPartsID[i] + "_0");
                now.GDA_DrawingImage.sprite = now.DrawingImage.sprite;
                now.DrawingImage.color = Color.white;
                now.Number.gameObject.SetActive(true);
                now.Number.text = thisChip + "/" + thisMoveChip;
                now.GDA_GetDrawingAnimationGo.SetActive(false);
                now.CFX4Stars_1.SetActive(true);
                now.Light_1.SetActive(true);
                now.ChangeNumber.SetActive(false);

                if (isNewBioID)
                {
                    now.NewImage.SetActive(true);
                    now.UpImage.SetActive(false);
                    now.Number.fontSize = 28;
                }
                else
                {
                    now.NewImage.SetActive(false);
                    if (thisChip >= thisMoveChip)
                    {
                        isCanUp = true;
                        now.UpImage.SetActive(true);
                        now.Number.fontSize = 42;
                        currentDrawingID = drID;
                    }
                    else
                    {
                        now.UpImage.SetActive(false);
                        now.Number.fontSize = 28;
                    }
                }

            }
        }
        getDrawingUI.GD_BiologyName.text = MyDictionary.dicLanguageTable[biology.BiologyNameLanguageID][MyData.LanguageID];
        getDrawingUI.GD_Level.text = "Lv<size=90>" + (currentRare + 1) + "</size>";
        if (boneID == 0)
        {
            getDrawingUI.GD_NeedChange_Bg.sprite = MyPoolManager.instance.GetSprite("GetDrawing_Bg_Humanoid_" + (currentRare + 1));
        }
        else
        {
            getDrawingUI.GD_NeedChange_Bg.sprite = MyPoolManager.instance.GetSprite("GetDrawing_Bg_FourFoot_" + (currentRare + 1));
        }

        Color outlineColor = new Color32(112, 56, 81, 255);
        switch (currentRare)
        {
            case 0:
                outlineColor = new Color32(112, 56, 81, 255);
                break;
            case 1:
                outlineColor = new Color32(50, 91, 67, 255);
                break;
            case 2:
                outlineColor = new Color32(69, 111, 125, 255);
                break;
            case 3:
                outlineColor = new Color32(128, 77, 58, 255);
                break;
            default:
                break;
        }

        getDrawingUI.GD_Level.color = outlineColor;
        for (int i = 0; i < getDrawingUI.GD_BiologyNameOutline.Length; i++)
        {
            getDrawingUI.GD_BiologyNameOutline[i].effectColor = outlineColor;
        }
        if (boneID == 0)
        {
            for (int i = 0; i < getDrawingUI.GD_HumanoidDrawingContent.childCount; i++)
            {
                Outline[] nowNumberOutline = getDrawingUI.dicHumanoidDrawingItem[i].NumberOutline;
                for (int j = 0; j < nowNumberOutline.Length; j++)
                {
                    nowNumberOutline[j].effectColor = outlineColor;
                }
            }
        }
        else
        {
            for (int i = 0; i < getDrawingUI.GD_FourFootDrawingContent.childCount; i++)
            {
                Outline[] nowNumberOutline = getDrawingUI.dicFourFootDrawingItem[i].NumberOutline;
                for (int j = 0; j < nowNumberOutline.Length; j++)
                {
                    nowNumberOutline[j].effectColor = outlineColor;
                }
            }
        }


    }

    /// <summary>
    /// Continues the biology flow. A new biology plays every slot in turn. An existing one shows
    /// the change label on every slot of the active body type, iterating keys 0 to Count-1, and
    /// finishes at once.
    /// </summary>
    public void GetOriginBioAfterAnim()
    {
        if (isGetNewBioID)
        {
            StartCoroutine(IeGetGetBpAfter(boneID));
        }
        else
        {
            if (boneID == 0)
            {
                for (int i = 0; i < getDrawingUI.dicHumanoidDrawingItem.Count; i++)
                {
                    getDrawingUI.dicHumanoidDrawingItem[i].ChangeNumber.SetActive(true);
                }
            }
            else
            {
                for (int i = 0; i < getDrawingUI.dicFourFootDrawingItem.Count; i++)
                {
                    getDrawingUI.dicFourFootDrawingItem[i].ChangeNumber.SetActive(true);
                }
            }
            GetBpAnimFinish();
        }
    }

    /// <summary>
    /// Handles the end of one slot's animation in biology mode. The part name comes from the sprite
    /// of the slot's first child: for example "a.3.head_0" gives "a.3.head", then "head". Only
    /// parts matching that name are lit, and the last slot starts the biology animation.
    /// </summary>
    public void GetOriginBioAfterAnim_NewDrawing(Transform trans)
    {
        int siblingIndex = trans.parent.parent.GetSiblingIndex();
        DebugLog("trans.parent.parent.GetSiblingIndex() = " + siblingIndex + ", boneID = " + boneID + ", currentGetBpIndex = " + currentGetBpIndex);
        // This local shadows the currentParts field, so the field set by ShowInit is left
        // unchanged.
        string currentParts = trans.GetChild(0).GetComponent<Image>().sprite.name.Split('_')[0].Split('.')[2];
        DebugLog(currentParts);
        GetOriginBioBlackToWhite(currentParts);

        if (boneID == 0)
        {
            if (siblingIndex == 5)
            {
                StartCoroutine(PlayBiologyAnim());
            }
        }
        else
        {
            if (siblingIndex == 4)
            {
                StartCoroutine(PlayBiologyAnim());
            }
        }
    }

    /// <summary>
    /// Same fade as BlackToWhite, but it matches the part name passed in instead of the
    /// currentParts field.
    /// </summary>
    protected void GetOriginBioBlackToWhite(string _currentParts)
    {
        MusicController.instance.PlayPointMusic(20012);
        Transform currenrBio = bioTrans.GetChild(0);
        for (int i = 0; i < currenrBio.childCount; i++)
        {
            SpriteMeshInstance spriteMeshInstance = currenrBio.GetChild(i).GetComponent<SpriteMeshInstance>();
            if (spriteMeshInstance.spriteMesh.name.Contains(_currentParts))
            {
                if (currenrBio.GetChild(i).name.Equals("face"))
                {
                    spriteMeshInstance.color = new Color32(0, 0, 0, 255);
                }
                DebugLog("currenrBio.GetChild(i).name  = " + currenrBio.GetChild(i).name + ", " + i);
                int number = 0;
                Tween tween = DOTween.To(() => number, (x) => number = x, 255, 1.1f);
                tween.OnUpdate(() =>
                {
                    UpdateTween(spriteMeshInstance, number);
                });
            }
        }
    }

    /// <summary>
    /// Ends the reveal by telling each host panel singleton that currently exists to show its
    /// buttons; the wishing panel is told only while it is open.
    /// </summary>
    protected void GetBpAnimFinish()
    {
        if (Wishing_Once2018.Instance != null)
        {
            if (Wishing_Once2018.Instance.isOpen)
                Wishing_Once2018.Instance.GetbpButtonShow();
        }

        if (PlayerUp_Drawing.instance != null)
        {
            PlayerUp_Drawing.instance.ShowButton();
        }

        if (MyOpenEgg2018.instance != null)
        {
            MyOpenEgg2018.instance.GetbpButtonShow();
        }

        if (OpenTenActivity.instance != null)
        {
            OpenTenActivity.instance.ShowZanbufenxiang();
        }

        if (SystemTaskGetRewardMgr.instance != null)
        {
            SystemTaskGetRewardMgr.instance.ShowButton();
        }

        if (SL_TaskGetAllDrawingPanel.instance != null)
        {
            SL_TaskGetAllDrawingPanel.instance.ShowButton();
        }

        if (SignInSuccessCont.instance != null)
        {
            SignInSuccessCont.instance.ShowButton();
        }

        if (BeginnerEvent_2Cont.instance != null)
        {
            BeginnerEvent_2Cont.instance.ShowButton();
        }

        if (BeginnerEvent_GetDrawingCont.instance != null)
        {
            BeginnerEvent_GetDrawingCont.instance.ShowButton();
        }

        if (GetRewardPanelCont.instance != null)
        {
            GetRewardPanelCont.instance.ShowButton();
        }
    }

    public void DestoryBiology()
    {
    }

    /// <summary>
    /// Passes both mount points to MyTools.DestoryBiology. The next ShowInit reuses child 0 of a
    /// point only if one is still there, otherwise it takes a rig from the pool.
    /// </summary>
    void OnDisable()
    {
        MyTools.DestoryBiology(getDrawingUI.GD_HumanoidPoint, getDrawingUI.GD_FourFootPoint);
    }

    protected void DebugLog(string str)
    {
    }
}
