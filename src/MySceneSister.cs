/*
 * Drives a wandering shop NPC (npcID 1) that picks a random walkable grid cell, asks MyAStar for a
 * path to it, walks that path one waypoint at a time in FixedUpdate, then stands for 1 to 5
 * seconds before picking again. Grid cells are "row_col" strings, and GetPointID turns them into
 * dicMap keys that hold world coordinates. onceStartPoint and onceEndPoint carry the shared state:
 * when they are equal the next MoveController call plans a trip, and when they differ it walks.
 * Talk halts walking and shows a random line, and after standTime TalkHide lets the NPC walk
 * again. animationName is only a requested value, and FixedUpdate hands it to the Spine skeleton.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class MySceneSister : MySceneNpcControllerBase
{
	/// <summary>
	/// Remaining waypoints of the current trip; MoveController pops one each time the current
	/// target is reached, and an empty stack ends the trip.
	/// </summary>
	private Stack<string> npcMovePath;   //记录从起始位置到目标位置的点

	/// <summary>
	/// Extra factor on the base speedCoefficient; at 1 the step per FixedUpdate equals
	/// speedCoefficient.
	/// </summary>
	private float moveSpeedA = 1f;

	private int currentShopPoint;
	private int targetShopPoint;

	/// <summary>
	/// Start and end cells of the current trip; when they are equal, MoveController plans a new
	/// trip instead of walking.
	/// </summary>
	private string onceStartPoint;
	private string onceEndPoint;

	private float timer;
	/// <summary>
	/// dicMap key of the waypoint currently being walked toward.
	/// </summary>
	private int currentTargetPointID;

	private int sisterBrotherTalkID = 1;
	private bool isTalk = false;

	void Awake()
	{
		npcID = 1;
		myNpc = MyDictionary.dicMyNpcDate[npcID];
			
		// Cell 2 is both the entry cell and the first trip start, so the first MoveController call
		// plans a trip from there.
		currentShopPoint = enterShopGridID = targetShopPoint = 2;
		onceStartPoint = onceEndPoint = enterShopGridPoint = GetPointID(enterShopGridID);

		transform.position = new Vector3(MyData.dicMap[enterShopGridID].X,MyData.dicMap[enterShopGridID].Y,MyData.dicMap[enterShopGridID].Z);
		transform.localScale = new Vector3(0.74f,0.74f,0.74f);
			
		npcSpineTrans = transform.GetChild(0);
		npcSpineTrans.gameObject.SetActive(true);
		npcTopHint = new NpcTopHint(transform.Find("NpcTopHint"));
		mySkeletonAnimation = npcSpineTrans.GetComponent<Spine.Unity.SkeletonAnimation>();

		topHintGo = transform.GetChild(1).gameObject;

		NpcUILocalPosInit();
	}

	void OnEnable()
	{
		// Re-enabling puts the NPC back on cell 2 and walking, so it starts a fresh wander rather
		// than resuming an old path.
		currentShopPoint = enterShopGridID = targetShopPoint = 2;
		onceStartPoint = onceEndPoint = enterShopGridPoint = GetPointID(enterShopGridID);
		transform.position = new Vector3(MyData.dicMap[enterShopGridID].X,MyData.dicMap[enterShopGridID].Y,MyData.dicMap[enterShopGridID].Z);
		mySkeletonAnimation.loop = true;
		animationName = "walk";

		isMove = true;

		if (isTalk)
		{
			TalkHide();
		}
	}

	protected override void FixedUpdate()
	{
		base.FixedUpdate();

		SpineShowOrHideControl();

		// Assigning only on change keeps the same animation from being set again every physics
		// step.
		if (mySkeletonAnimation.AnimationName != animationName)
		{
			mySkeletonAnimation.AnimationName = animationName;
		}
			
		if (isMove)
		{
			MoveController();
		}
	}

	private void MoveController()
	{
		if (onceStartPoint != onceEndPoint)
		{
			if (npcMovePath == null)
			{	//是否为目标位置 直接退出
				onceStartPoint = onceEndPoint;
				return;
			}

			Vector3 target = new Vector3(MyData.dicMap[currentTargetPointID].X, MyData.dicMap[currentTargetPointID].Y, MyData.dicMap[currentTargetPointID].Z);
			float distance = Vector3.Distance(transform.position,target);
			// Within 0.1 units the waypoint counts as reached; right after planning, the target is
			// the start cell the NPC stands on, so the first step pops the first waypoint at once.
			if(distance < 0.1f)
			{	
				if (npcMovePath.Count == 0)
				{
					onceStartPoint = onceEndPoint;

					// Stand clears isMove, so MoveController is not called until the pause ends;
					// because start and end are now equal, that next call plans a new trip.
					StartCoroutine(Stand());
					return;
				}

				currentStackPoint = targetStackPoint;
				targetStackPoint = npcMovePath.Pop();

				int currentPointID = GetPointID(currentStackPoint);
				int targetPointID = GetPointID(targetStackPoint);

				currentTargetPointID = targetPointID;

				// Mirrors the Spine child when the next waypoint has a larger X, and restores
				// normal scale otherwise.
				if(MyData.dicMap[targetPointID].X > MyData.dicMap[currentPointID].X)
				{
					npcSpineTrans.localScale = new Vector3(-1,1,1);
				}
				else
				{
					npcSpineTrans.localScale = new Vector3(1,1,1);
				}

				target = new Vector3(MyData.dicMap[currentTargetPointID].X, MyData.dicMap[currentTargetPointID].Y, MyData.dicMap[currentTargetPointID].Z);
				distance = Vector3.Distance(transform.position,target);
			}

			// Unit direction in the XY plane scaled to one step; e.g. a target 3 units away along
			// +X with speedCoefficient 0.02 moves the NPC 0.02 units right this step.
			Vector2 tempSpeed = (Vector2)(target - transform.position)/distance * speedCoefficient * moveSpeedA;
			// z is set to y/10, so depth follows vertical position.
			Vector3 speed  = new Vector3 (transform.position.x + tempSpeed.x, transform.position.y + tempSpeed.y, (transform.position.y + tempSpeed.y) / 10);

			transform.position = speed;
		}
		else if (onceStartPoint == onceEndPoint)
		{
			// Cells are "row_col"; e.g. "3_5" gives x=3, y=5.
			int x = System.Convert.ToInt32(onceStartPoint.Split('_')[0]);
			int y = System.Convert.ToInt32(onceStartPoint.Split('_')[1]);

			targetStackPoint = onceStartPoint;
			currentTargetPointID = GetPointID(onceStartPoint);

			onceEndPoint = GetOnceEndPoint(x, y);

			int endX = System.Convert.ToInt32(onceEndPoint.Split('_')[0]);
			int endY = System.Convert.ToInt32(onceEndPoint.Split('_')[1]);

			npcMovePath = MyAStar.AStarCount(x,y,endX,endY);
			// With no path, the end resets to the start and the NPC stands, so the next call tries
			// another random cell.
			if (npcMovePath == null) 
			{
				onceEndPoint = onceStartPoint;
				animationName = "stand";
			}
			else
			{
				animationName = "walk";
			}
		}
	}
		
	IEnumerator Stand()
	{
		isMove = false;
		animationName = "stand";

		// The integer overload excludes the maximum, so the pause is 1 to 5 whole seconds.
		int time = Random.Range(1, 6);
		yield return new WaitForSeconds(time);

		isMove = true;
		animationName = "walk";
	}
		
	//在规定范围中随机找点
	private string GetOnceEndPoint(int currentX, int currentY)
	{
		// endX falls in 0..shopItemRow-1 and endY in 0..shopItemColumn-1.
		int endX = Random.Range(0, MyData.shopItemRow);
		int endY = Random.Range(0, MyData.shopItemColumn);

		// Each rejected cell triggers another random draw, until a cell passes all three checks.
		if (endX == currentX && endY == currentY)
		{	//目标点是当前点
			return GetOnceEndPoint(currentX, currentY);
		}
		else if (endY < 1)	//Y值为0  不行走
		{
			return GetOnceEndPoint(currentX, currentY);
		}
		else if ( (int)AStarMgr.grids[endX, endY].type != 0) 	//障碍不行走
		{
			return GetOnceEndPoint(currentX, currentY);
		}

		string point = endX+"_"+endY;
		return point;
	}

	public override void Talk(GameObject _obj)
	{
           
		if (!isTalk)
		{	
			// Stopping coroutines cancels a pending Stand or Restore, so no wait can turn walking
			// back on during the talk.
			this.StopAllCoroutines();

			isMove = false; 
			animationName = "stand";

			npcTopHint.Talk_talkBoxCollider.enabled = false;

			//talsk Text
			Talk_Text();
			isTalk = true;
		}
	}
		
	void Talk_Text()
	{
		TalkShow();
		PlayAudioClip();
	}

	public override void TalkShow()
	{
		// Records a Talk event through MyTools before the line is shown.
		MyTools.SaveDataBase_TargetTask(Task_EventType.Talk, 1, -1);

		//获取显示文本
		int num = Random.Range(0,MyDictionary.dicSisterBrotherTalk[sisterBrotherTalkID].Count);
		string text = MyDictionary.dicSisterBrotherTalk[sisterBrotherTalkID][num];
		npcTopHint.TalkText.text = text;

		// standTime is recomputed only for LanguageID 1; e.g. a 12-character line gives 3.5
		// seconds, and other languages keep the previous standTime.
		if (MyData.LanguageID == 1)
		{
			int length = text.Length;
			if (length < 10)
			{
				standTime = 3;
			}
			else if (length < 15)
			{
				standTime = 3.5f;
			}
			else
			{
				standTime = 4f;
			}
		}


		npcTopHint.Talk_talkBoxCollider.enabled = false;
		npcTopHint.TextBox.gameObject.SetActive(true);
		StartCoroutine(Restore());
	}

	IEnumerator Restore()
	{
		yield return new WaitForSeconds(standTime);

		TalkHide();
	}

	/// <summary>
	/// Re-enables the tap collider and walking; trip state is untouched, so the NPC resumes its
	/// trip or, if it had been standing, plans a new one.
	/// </summary>
	public override void TalkHide()
	{
		npcTopHint.TextBox.gameObject.SetActive(false);
		npcTopHint.Talk_talkBoxCollider.enabled = true;

		animationName = "walk";
		isTalk = false;

		isMove = true;
	}

	void PlayAudioClip()
	{
	}
}
