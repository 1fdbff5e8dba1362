/*
 * Sets up a scene NPC from its GameObject name and data tables, picks its entry, exit and
 * wandering routes, and runs talking, leaving and the return to the object pool. Init must run
 * first: it reads npcID from the transform name, looks up the NPC record, fills the appear and
 * destroy lists through GetNpcPath and places the NPC on the first appear point, then picks a
 * random walk list and wires the Spine child (index 0) and the top-hint child (index 1).
 * FixedUpdate is empty here, so the protected flags, indices and animationName are for derived
 * classes to use each frame. The Restore and DirectLeaveWait coroutines flip isMove and
 * animationName on a timer, which pauses and then resumes walking. Grid cells are written as
 * "row_column" over a 24-wide grid and converted by the two GetPointID overloads.
 */
using UnityEngine;
using System.Collections;

using Spine.Unity;
using DG.Tweening;
using System.Collections.Generic;

public class MySceneNpcControllerBase : MonoBehaviour
{
	protected int npcID;

	protected MyNpc myNpc;
	protected Transform npcSpineTrans;
	protected Animator myAnimator;

	protected SkeletonAnimation mySkeletonAnimation;

	protected bool isMove; //移动缓冲标记位
	protected bool isEvent; //是否处理交互事件标记位
	protected int pathState; //npc状态标记位

	protected int currentListPoint;		//记录当前行走点
	protected int targetListPoint;		//记录当前目标点

	protected string currentStackPoint;	//记录当前栈行走点
	protected string targetStackPoint;	//记录当前目标点

	protected List<Vector3> listAppearPath;		//出现行走list
	protected List<Vector3> listDestroyPath;	//消失行走list
	protected List<Vector3> listWalkPath;		//行走行走list

	protected bool isPrepareEnd;	//准备消失标记位
	protected bool isDestroyEnd;	//即将消失标记位

    protected int enterShopGridID;	//商店入口位置ID
    protected int exitShopGridID;		//商店出口位置ID

    protected string enterShopGridPoint;
    protected string exitShopGridPoint;

	protected UpdateMgr updateMgr;

	protected NpcTopHint npcTopHint;

	protected string animationName;
	protected float speedCoefficient = 0.025f;
	protected float standTime = 3.0f;
	protected bool isNew = true;

    /// <summary>
    /// A value of -1 means no route has been chosen yet; GetNpcPath picks one only while it is -1,
    /// which is why Init resets it.
    /// </summary>
    protected int pathTypeID = -1;
    /// <summary>
    /// A value of -1 means the next talk takes its starting line from MyTools.GetNewNumber; after
    /// that the index cycles through the NPC's lines.
    /// </summary>
    protected int talkIndex = -1;


    protected bool isSpineShowOrHideControlStart = true;

    /// <summary>
    /// This offset and screenOffset_RightUp are the margins passed to MyTools.JudgeTransInTheScreen
    /// in SpineShowOrHideControl.
    /// </summary>
    protected Vector3 screenOffset_LeftDown = new Vector3(-1.2f, -0.3f, 0f);

    protected Vector3 screenOffset_RightUp = new Vector3(1.2f, 3f, 0f);
    protected bool isStartGame = false;
    protected GameObject topHintGo;
    
    public int NpcID
    {
        get
        {
            return npcID;
        }

        set
        {
            npcID = value;
        }
    }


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

    protected void Init()
	{
		pathTypeID = -1;
		enterShopGridID = MyData.entyr_SuperMarket;
		exitShopGridID = MyData.exit_SuperMarket;
		// The enter key is written as "index/24_index", e.g. grid 50 gives "2_50". The second part
		// is the raw index, not the column, so this key does not match the "row_column" format the
		// string overload of GetPointID reads back; the exit key is "row_column".
		enterShopGridPoint = (enterShopGridID / 24) + "_" + enterShopGridID;
		exitShopGridPoint = (exitShopGridID / 24) + "_" + exitShopGridID % 24;

		// The GameObject name must be a plain integer, because Convert.ToInt32 throws on anything
		// else, and the dictionary lookup below throws if that id has no record.
		npcID = System.Convert.ToInt32(transform.name);

		myNpc = MyDictionary.dicMyNpcDate [npcID];
        // The base step is scaled per NPC, for example 0.025 * 2 = 0.05.
        speedCoefficient = speedCoefficient * myNpc.npcSpeedCoefficient;

		GetAppearAndDestroyPath ();

		GetWalkPath ();

		mySkeletonAnimation = this.transform.GetChild(0).GetComponent<SkeletonAnimation>();
		mySkeletonAnimation.loop = true;

		npcSpineTrans = this.transform.GetChild (0);
		npcSpineTrans.gameObject.SetActive (true);

		npcTopHint = new NpcTopHint (transform.Find("NpcTopHint"));
        // Child 1 is the object that SpineShowOrHideControl shows and hides together with the
        // Spine child.
        topHintGo = transform.GetChild(1).gameObject;
        NpcUILocalPosInit ();

        // 游客隐藏气泡
        if (npcID > 1000 && npcID < 10000)
        {
            npcTopHint.Npc_TopHint.localScale = Vector3.zero;
            npcTopHint.Npc_TopHint.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Two NPC ids are skipped. The talk box is moved to y = npcUIOffset_Y, and its first child's
    /// collider offset is lowered by that same amount. For example, with an offset of 2 and a
    /// collider y of 0.5, the box goes to y 2 and the collider offset becomes -1.5. A second call
    /// would subtract the offset again.
    /// </summary>
    protected virtual void NpcUILocalPosInit ()
	{
		if (myNpc == null || myNpc.npcID == 100037 || myNpc.npcID == 100068) {
			return;
		}

		Transform talkBox = transform.Find ("NpcTopHint");
		if (talkBox != null) {
			talkBox.localPosition = new Vector3 (talkBox.localPosition.x, myNpc.npcUIOffset_Y, talkBox.localPosition.z);
			BoxCollider2D box = talkBox.GetChild (0).GetComponent<BoxCollider2D> ();
			if (box != null) {
				box.offset = new Vector2 (box.offset.x, box.offset.y - myNpc.npcUIOffset_Y);
			}
		}
	}

	/// <summary>
	/// 生物行走初始化
	/// </summary>
	protected void BiologyWalkInit()
	{
		// Only the exit point string is rebuilt here (grid 2 gives "0_2"); enterShopGridPoint
		// keeps the value set in Init.
		enterShopGridID = 5;
		exitShopGridID = 2;
		exitShopGridPoint = (exitShopGridID / 24) + "_" + exitShopGridID;
	}

	protected void GetAppearAndDestroyPath()
	{
		GetNpcPath ();
		// If pathTypeID matched none of the five cases in GetNpcPath, the lists keep their earlier
		// values, so on a first call listAppearPath is still null when it is read here.
		this.transform.position = listAppearPath [0];
	}

    public void GetNpcPath()
    {
        if (myNpc == null)
        {
            return;
        }
        enterShopGridID = MyData.entyr_SuperMarket;
        exitShopGridID = MyData.exit_SuperMarket;
        enterShopGridPoint = (enterShopGridID / 24) + "_" + enterShopGridID;
        exitShopGridPoint = (exitShopGridID / 24) + "_" + exitShopGridID % 24;

        if (pathTypeID == -1)
        {
            if (npcID > 1000 && npcID < 10000) // 生成游客前随机
            {
                // Random.Range with int arguments excludes the maximum, so visitors get a value
                // from 1 to 5.
                pathTypeID = Random.Range(1, 6);
            }
            else
            {
                pathTypeID = myNpc.npcPathType;
            }
        }

        // The lists are assigned by reference, so this NPC shares the List objects held in
        // MyNPCWalkPath.dicNPCWalkPath.
        switch (pathTypeID)
        {
            case (int)WalkPathType.Left_Upper:
                listAppearPath = MyNPCWalkPath.dicNPCWalkPath[WalkPathType.Left_Upper][TargetPathType.Enter];
                listDestroyPath = MyNPCWalkPath.dicNPCWalkPath[WalkPathType.Left_Upper][TargetPathType.Exit];
                break;
            case (int)WalkPathType.Left_Middle:
                listAppearPath = MyNPCWalkPath.dicNPCWalkPath[WalkPathType.Left_Middle][TargetPathType.Enter];
                listDestroyPath = MyNPCWalkPath.dicNPCWalkPath[WalkPathType.Left_Middle][TargetPathType.Exit];
                break;
            case (int)WalkPathType.Lower_Left:
                listAppearPath = MyNPCWalkPath.dicNPCWalkPath[WalkPathType.Lower_Left][TargetPathType.Enter];
                listDestroyPath = MyNPCWalkPath.dicNPCWalkPath[WalkPathType.Lower_Left][TargetPathType.Exit];
                break;
            case (int)WalkPathType.Lower_Center:
                listAppearPath = MyNPCWalkPath.dicNPCWalkPath[WalkPathType.Lower_Center][TargetPathType.Enter];
                listDestroyPath = MyNPCWalkPath.dicNPCWalkPath[WalkPathType.Lower_Center][TargetPathType.Exit];
                break;
            case (int)WalkPathType.Right_Upper:
                listAppearPath = MyNPCWalkPath.dicNPCWalkPath[WalkPathType.Right_Upper][TargetPathType.Enter];
                listDestroyPath = MyNPCWalkPath.dicNPCWalkPath[WalkPathType.Right_Upper][TargetPathType.Exit];
                break;
            default:
                break;
        }

    }

	private void GetWalkPath()
	{
        // The keys are copied into an array so that one can be picked by random index. If the Walk
        // table is empty, Random.Range(0, 0) returns 0 and reading pathTypeArray[0] throws.
        int count = MyNPCWalkPath.dicNPCWalkPath[WalkPathType.Walk].Count;
        TargetPathType[] pathTypeArray = new TargetPathType[count];
        int pointer = 0;

        foreach (TargetPathType targetPathType in MyNPCWalkPath.dicNPCWalkPath[WalkPathType.Walk].Keys)
        {
            pathTypeArray[pointer] = targetPathType;
            pointer++;
        }

        int randomNpcPathType = Random.Range(0, count);

        listWalkPath = MyNPCWalkPath.dicNPCWalkPath[WalkPathType.Walk][pathTypeArray[randomNpcPathType]];
    }

    protected virtual void FixedUpdate ()
	{
	}

	/// <summary>
	/// Passing isBeginner skips the NPC count decrement in MySceneNpcCreateMgr. Every child except
	/// index 0 is destroyed, the object is moved under the GameController-tagged object, returned
	/// to MyPoolManager, and stripped of whichever of the four NPC behaviour components it carries.
	/// </summary>
	public void _Destroy(bool isBeginner = false)
	{
		if (!isBeginner) {
			MySceneNpcCreateMgr.Instance.ReduceSceneNpcNumber (npcID);
		}
		if (transform.childCount > 1) {
            if (transform.childCount == 2)
            {
                Destroy(transform.GetChild(1).gameObject);
            }
            else
            {
                for (int i = transform.childCount - 1; i >= 1; i--)
                {
                    Destroy(transform.GetChild(i).gameObject);
                }
            }
		}
		transform.SetParent (GameObject.FindWithTag ("GameController").transform);
		MyPoolManager.instance.DelGameObject (transform);

		if (transform.GetComponent<MySceneNpcMgr> ()) {
			Destroy (transform.GetComponent<MySceneNpcMgr> ());
		}
		if (transform.GetComponent<MySceneNpcBuyMaterial> ()) {
			Destroy (transform.GetComponent<MySceneNpcBuyMaterial> ());
		}
		if (transform.GetComponent<MySceneNpcBuyBiology> ()) {
			Destroy (transform.GetComponent<MySceneNpcBuyBiology> ());
		}
		if (transform.GetComponent<MySceneNpcTakeAWalk> ()) {
			Destroy (transform.GetComponent<MySceneNpcTakeAWalk> ());
		}

	}

	/// <summary>
	/// Only child 2 is removed here. AnimState is set to 100, and pooling is delayed through IeDes.
	/// </summary>
	protected  void _DestroyBiology()
	{
		if (transform.childCount > 2) {
			Destroy (transform.GetChild (2).gameObject);
		}
		myAnimator.SetInteger ("AnimState", 100);
		transform.SetParent (GameObject.FindWithTag ("GameController").transform);
		StartCoroutine (IeDes (transform));
	}
	private IEnumerator IeDes(Transform trans)
	{		
		// After a 0.02 s wait the object goes back to the pool and loses its ShopBiologyWalk
		// component.
		yield return new WaitForSeconds(0.02f);
		MyPoolManager.instance.DelGameObject (trans);

		if (transform.GetComponent<ShopBiologyWalk> ()) {
			Destroy (transform.GetComponent<ShopBiologyWalk> ());
		}
	}

	/// <summary>
	/// Talk stops movement, switches to the stand animation, shows a line and plays the NPC's clip;
	/// Restore later brings the walk animation back.
	/// </summary>
	public virtual void Talk(GameObject _obj)
	{
        isMove = false;
		animationName = GetAnimationName(npcID, "stand");
        TalkShow ();
		PlayAudioClip ();
	}

	public virtual void TalkShow(){
		// A Talk task event is recorded on every call, even when the NPC has no lines.
		MyTools.SaveDataBase_TargetTask (Task_EventType.Talk, 1, -1);

		if (MyDictionary.dicTalk.ContainsKey(npcID)) {
            if (talkIndex == -1)
                talkIndex = MyTools.GetNewNumber(MyDictionary.dicTalk[npcID].TextAll.Count);

            string text = MyDictionary.dicTalk[npcID].TextAll[talkIndex];

            talkIndex++;
            if (talkIndex == MyDictionary.dicTalk[npcID].TextAll.Count)
            {
                talkIndex = 0;
            }
			npcTopHint.TalkText.text = text;

		    // For LanguageID 1 the pause follows text length: 9 characters gives 3 s, 12 gives 3.5
		    // s and 20 gives 4 s. Other languages keep whatever standTime already holds.
		    if (MyData.LanguageID == 1)
		    {
		        int textCount = text.Length;

		        if (textCount < 10)
		        {
		            standTime = 3;
		        }
		        else if (textCount < 15)
		        {
		            standTime = 3.5f;
		        }
		        else
		        {
		            standTime = 4;
		        }
		    }
			// The collider stays off while the bubble is shown; TalkHide turns it back on.
			npcTopHint.Talk_talkBoxCollider.enabled = false;
			npcTopHint.TextBox.gameObject.SetActive(true);
		} else {
			// An NPC with no lines pauses for 1.5 s without showing a bubble.
			standTime = 1.5f;
		}

		StartCoroutine (Restore ());
	}

	private void PlayAudioClip()
	{
		// The string "0" means no clip; any other value is parsed as an integer clip id.
		if (!myNpc.npcAudioClipID.Equals ("0")) {
            MusicController.instance.PlayPointMusic(System.Convert.ToInt32(myNpc.npcAudioClipID));
        }
	}

	private IEnumerator Restore()
	{
		yield return new WaitForSeconds (standTime);

		animationName = GetAnimationName(npcID, "walk");
		isMove = true;
		TalkHide ();
	}

	public virtual void TalkHide()
	{
		npcTopHint.TextBox.gameObject.SetActive(false);
		npcTopHint.Talk_talkBoxCollider.enabled = true;
	}

	/// <summary>
	/// This works out row * 24 + column, so "3_5" gives 3 * 24 + 5 = 77. The input must have two
	/// numeric parts joined by an underscore.
	/// </summary>
	protected int GetPointID(string targetPoint)
	{
		
		int currentID = System.Convert.ToInt32(targetPoint.Split ('_') [0]) * 24 + System.Convert.ToInt32(targetPoint.Split ('_') [1]);
		return currentID;
	}

	protected string GetPointID(int targetPoint)
	{

		// Inverse of the string overload of GetPointID: 77 gives "3_5". The result differs from
		// enterShopGridPoint for any index of 24 or more.
		int numOne = targetPoint / 24;
		int numTwo = targetPoint % 24;

		string currentID = numOne + "_" + numTwo;
		return currentID;
	}
	/// <summary>
	/// Four neighbours of the target cell are tried in this order: x-1, y+1, y-1, x+1. The first
	/// walkable neighbour that MyAStar can reach wins, and its coordinates are written back through
	/// the ref parameters. For example, if (3,7) is blocked and (4,8) is reachable from target
	/// (4,7), targetY becomes 8. When none succeeds, null is returned and the targets are left
	/// unchanged. x is bounded by shopItemRow and y by shopItemColumn.
	/// </summary>
	protected Stack<string> NpcBuyGoodsStandPoint(int startX, int startY, ref int targetX, ref int targetY)
	{
		Stack<string> stack;
		int tempX;
		int tempY;
		if (targetX - 1 >= 0) {
			tempX = targetX - 1;
			if (AStarMgr.grids [tempX, targetY].type == GridType.Walkable) {
				stack = MyAStar.AStarCount (startX, startY, tempX, targetY);
				if (stack != null) {
					targetX = tempX;
					return stack;
				}
			}
		}

		if (targetY + 1 < MyData.shopItemColumn) {
			tempY = targetY + 1;
			if (AStarMgr.grids [targetX, tempY].type == GridType.Walkable) {
				stack = MyAStar.AStarCount (startX, startY, targetX, tempY);
				if (stack != null) {
					targetY = tempY;
					return stack;
				}				
			}
		}

		if (targetY - 1 >= 0) {
			tempY = targetY - 1; 
			if (AStarMgr.grids [targetX, tempY].type == GridType.Walkable) {
				stack = MyAStar.AStarCount (startX, startY, targetX ,tempY);
				if (stack != null) {
					targetY = tempY;
					return stack;
				}				
			}			
		}		

		if (targetX + 1 < MyData.shopItemRow) {
			tempX = targetX + 1;
			if (AStarMgr.grids [tempX, targetY].type == GridType.Walkable) {
				stack = MyAStar.AStarCount (startX, startY, tempX, targetY);
				if (stack != null) {
					targetX = tempX;
					return stack;
				}
			}
		}
		return null;
	}

    /// <summary>
    /// The NPC is placed at a random spot along the appear path so that it is already mid-route.
    /// </summary>
    protected void StartGameInit(bool isTakeAWalk = false)
    {
        int randomX;
        if (isTakeAWalk)
        {
            // The range is scaled by 1000 and divided back down, giving a segment index from 0 to
            // Count-4 on a walk. For example, with 10 points the range is 0 to 6999, which gives
            // index 0 to 6 and a target up to point 7.
            randomX = Random.Range(0, (listAppearPath.Count - 3) * 1000);
        }
        else
        {
            if (MyData.shopIsclosed)
            {
                randomX = Random.Range(0, (listAppearPath.Count - 2) * 1000);
            }
            else
            {
                randomX = Random.Range(0, (listAppearPath.Count - MySceneNpcCreateMgr.Instance.createPointLimitPoint) * 1000);
            }
        }

        randomX = randomX / 1000;
        Vector3 pos = listAppearPath[randomX + 1] - listAppearPath[randomX];
        // The NPC lands 0% to 99% of the way along the chosen segment, never exactly on its end
        // point.
        int randomDistance = Random.Range(0, 100);

        Vector3 posOffset = pos * (randomDistance / 100f);

        Vector3 targetPos = listAppearPath[randomX] + posOffset;

        transform.position = targetPos;
        currentListPoint = randomX;
        targetListPoint = randomX + 1;

        // The Spine child is mirrored with x scale -1 when the next point lies to the right.
        if (listAppearPath[targetListPoint].x > listAppearPath[currentListPoint].x)
        {
            npcSpineTrans.localScale = new Vector3(-1f, 1f, 1f);
        }
        else
        {
            npcSpineTrans.localScale = new Vector3(1f, 1f, 1f);
        }
    }

	/// <summary>
	/// The NPC stands for one second with its collider off, then switches to the destroy state and
	/// walks the exit path.
	/// </summary>
	protected virtual void DirectLeave()
	{
		animationName = GetAnimationName(npcID, "stand");
		npcTopHint.Talk_talkBoxCollider.enabled = false;
		isMove = false;
        StartCoroutine(DirectLeaveWait());
	}

    private IEnumerator DirectLeaveWait()
    {
        yield return new WaitForSeconds(1.0f);

        pathState = (int)NpcStateType.Destroy;
        isPrepareEnd = true;
        isDestroyEnd = true;

        // Walking resumes at destroy-path index 2, so listDestroyPath needs at least three points.
        // Facing is taken from that point's x compared with the current position.
        targetListPoint = 2;

        if (listDestroyPath[targetListPoint].x > this.transform.position.x)
        {
            npcSpineTrans.localScale = new Vector3(-1f, 1f, 1f);
        }
        else
        {
            npcSpineTrans.localScale = new Vector3(1f, 1f, 1f);
        }

        animationName = GetAnimationName(npcID, "walk");
        npcTopHint.Talk_talkBoxCollider.enabled = true;
        isMove = true;
    }

    public virtual void SpineShowOrHideControl()
    {

        if (npcSpineTrans == null)
        {
            return;
        }

        // 是否在屏幕内
        if (MyTools.JudgeTransInTheScreen(transform, screenOffset_LeftDown, screenOffset_RightUp))
        {
            // SetActive is called only when the visible state actually changes, and the top hint
            // follows the Spine child.
            if (!npcSpineTrans.gameObject.activeSelf)
            {
                npcSpineTrans.gameObject.SetActive(true);
                if (topHintGo != null)
                    topHintGo.SetActive(true);
            }
        }
        else
        {
            if (npcSpineTrans.gameObject.activeSelf)
            {
                npcSpineTrans.gameObject.SetActive(false);
                if (topHintGo != null)
                    topHintGo.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Ids ending in 1 to 4 in the thousand series 1011 to 1044 get the suffix "", "2", "3" or "4",
    /// so 1032 with "walk" gives "walk2". Any other id or animType, such as "run", is returned
    /// unchanged.
    /// </summary>
    protected string GetAnimationName(int npcID, string animType)
	{
		switch(npcID)
		{
		case 1011:
		case 1021:
		case 1031:
		case 1041:
			{
				switch(animType)
				{
				case "idle":
					{
						return "idle";	
					}
				case "stand":
					{
						return "stand";	
					}
				case "walk":
					{
						return "walk";	
					}
				}
			}
			break;
		case 1012:
		case 1022:
		case 1032:
		case 1042:
			{
				switch(animType)
				{
				case "idle":
					{
						return "idle2";	
					}
				case "stand":
					{
						return "stand2";	
					}
				case "walk":
					{
						return "walk2";	
					}
				}
			}
			break;
		case 1013:
		case 1023:
		case 1033:
		case 1043:
			{
				switch(animType)
				{
				case "idle":
					{
						return "idle3";	
					}
				case "stand":
					{
						return "stand3";	
					}
				case "walk":
					{
						return "walk3";	
					}
				}
			}
			break;
		case 1014:
		case 1024:
		case 1034:
		case 1044:
			{
				switch(animType)
				{
				case "idle":
					{
						return "idle4";	
					}
				case "stand":
					{
						return "stand4";	
					}
				case "walk":
					{
						return "walk4";	
					}
				}
			}
			break;
		}

		return animType;
	}

    public GameObject TopHintGo
    {
        get
        {
            return this.topHintGo;
        }

        set
        {
            topHintGo = value;
        }
    }

    #region 音效
    AudioClip[] audioClip = new AudioClip[10];
    string[] audioClipName = { "music/animal.1.head",
                            "music/animal.2.head",
                            "music/animal.3.head",
                            "music/animal.4.head",
                            "music/animal.5.head",
                            "music/animal.6.head",
                            "music/machine.7.head",
                            "music/machine.9.head",
                            "music/plant.8.head",
                            "music/toy.10.head"
                            };
    AudioClip clip_boy;
    AudioClip clip_girl;
    Dictionary<string, AudioClip> dicAudio;
    #endregion
}
