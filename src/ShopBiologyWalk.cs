/*
 * Walks a creature out of the shop and then removes it. DataInit takes a start cell, a list of
 * world points and an NPC id, plans an A* path from the start cell to the exit cell, and sets
 * pathState 2. FixedUpdate then moves the creature while isMove is true. When the grid path runs
 * out, isDestroyEnd switches the creature to following listDestroyPath from index 0, and reaching
 * its last point calls _DestroyBiology. Start holds movement for one second, then sets the
 * animator to state 5 and plays a sound chosen from the face sprite mesh name.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class ShopBiologyWalk : MySceneNpcControllerBase
{
	/// <summary>
	/// Grid waypoints as "row_col" strings, popped one per reached waypoint.
	/// </summary>
	private Stack<string> bioMovePath;    //记录从起始位置到目标位置的点

	private int currentTargetPointID;

	/// <summary>
	/// These expose the base movement flag and animator so other code can pause or resume the
	/// creature.
	/// </summary>
	public bool IsMove
	{
		get{ return isMove; }
		set{ isMove=value; }
	}

	public Animator MyAnimator
	{
		get{ return myAnimator; }
		set{ myAnimator = value; }
	}
		

	/// <summary>
	/// Lets OnEnable tell the first activation apart from later ones.
	/// </summary>
	private bool firstOnEnable = true;

	void Awake()
	{
		transform.GetChild(1).GetChild(1).gameObject.SetActive(true);
	}

	IEnumerator Start()
	{
		myAnimator = transform.GetChild(1).GetComponent<Animator>();

		// Movement starts only after this one-second wait, even if DataInit has already planned a
		// path.
		yield return new WaitForSeconds(1f);
		myAnimator.SetInteger("AnimState", 5);
		isMove = true;

		string nameString = transform.GetChild(0).Find("face").GetComponent<Anima2D.SpriteMeshInstance>().spriteMesh.name;
		// Takes the part after the first '.' in the mesh name as a number and adds 5000; e.g. a
		// second part of 12 plays sound 5012. A name without a '.' throws here.
		int id = System.Convert.ToInt32(nameString.Split('.')[1]) + 5000;
		MusicController.instance.PlayPointMusic(id);
	}
		
	//传入数据
	public void DataInit(string startGridPoint, List<Vector3> listDestroyPath, int npcID)
	{
		int currentX = System.Convert.ToInt32(startGridPoint.Split('_')[0]);
		int currentY = System.Convert.ToInt32(startGridPoint.Split('_')[1]);

		// The start cell becomes the first target, so the creature first walks to it and only then
		// pops the path.
		targetStackPoint = startGridPoint;
		currentTargetPointID = GetPointID (startGridPoint);

		BiologyWalkInit();

		// Converts the exit ID to "row_col" using 24 columns; e.g. ID 50 gives "2_2".
		exitShopGridPoint = exitShopGridID/24+"_"+exitShopGridID%24;
		int targetX = System.Convert.ToInt32(exitShopGridPoint.Split('_')[0]);
		int targetY = System.Convert.ToInt32(exitShopGridPoint.Split('_')[1]);
		bioMovePath = MyAStar.AStarCount(currentX, currentY, targetX ,targetY);

		this.listDestroyPath = listDestroyPath;

		myNpc = MyDictionary.dicMyNpcDate[npcID];
		// Multiplies the current coefficient, so calling DataInit twice applies the NPC factor
		// twice.
		speedCoefficient = speedCoefficient * myNpc.npcSpeedCoefficient;

		// MoveController acts only when pathState is 2.
		pathState = 2;
		isDestroyEnd = false;
			
		//方向设置
		if(transform.position.x < MyData.dicMap[currentX * 24 + currentY].X)
		{
			transform.localScale =new Vector3(-1f*Mathf.Abs(transform.localScale.x), 1f*Mathf.Abs(transform.localScale.y), 1f*Mathf.Abs(transform.localScale.z));
		}
		else
		{
			transform.localScale =new Vector3(1f*Mathf.Abs(transform.localScale.x), 1f*Mathf.Abs(transform.localScale.y), 1f*Mathf.Abs(transform.localScale.z));
		}
	}

	protected override void FixedUpdate()
	{
		base.FixedUpdate();

		if (isMove)
		{
			MoveController();
		}
	}

	void OnEnable()
	{
		// On a later activation while the creature is still on the grid leg, the base
		// _Destroy(false) takes over instead of the path resuming.
		if (!firstOnEnable && pathState == 2 && !isDestroyEnd)
		{	//第二次进入商店以后激活
			_Destroy(false);
		}
		else if (isMove)
		{
			// Otherwise, if the creature is already moving, the animator is fetched again and set
			// back to state 5.
			myAnimator = transform.GetChild(1).GetComponent<Animator>();

			myAnimator.SetInteger("AnimState", 5);
		}
		firstOnEnable = false;
	}

	//移动方法
	private void MoveController()
	{   
		//寻路后半段：寻路离开商店部分
		if (pathState == 2)
		{	
			if (!isDestroyEnd)
			{	
				// With no path found, the creature is removed at once.
				if (bioMovePath == null)
				{
					_DestroyBiology();
					return;
				}

				Vector3 target = new Vector3(MyData.dicMap[currentTargetPointID].X, MyData.dicMap[currentTargetPointID].Y, MyData.dicMap[currentTargetPointID].Z);
				float distance = Vector3.Distance(transform.position,target);
				if(distance < 0.1f)
				{	//得差值再去判断  不然持续出问题
					// When the grid path is used up, the creature switches to the world-point list
					// at index 0, and the next steps walk toward that point.
					if (bioMovePath.Count == 0)
					{	//直接就过去销毁了
						isDestroyEnd = true;
						targetListPoint = 0;
						return;
					}

					//推点！
					currentStackPoint = targetStackPoint;
					targetStackPoint = bioMovePath.Pop();

					int currentPointID = GetPointID(currentStackPoint);
					int targetPointID = GetPointID(targetStackPoint);

					currentTargetPointID = targetPointID;
					//变方向
					if(MyData.dicMap[targetPointID].X > MyData.dicMap[currentPointID].X)
					{
						transform.localScale =new Vector3(-1f*Mathf.Abs(transform.localScale.x), 1f*Mathf.Abs(transform.localScale.y), 1f*Mathf.Abs(transform.localScale.z));
					}
					else
					{
						transform.localScale =new Vector3(1f*Mathf.Abs(transform.localScale.x), 1f*Mathf.Abs(transform.localScale.y), 1f*Mathf.Abs(transform.localScale.z));
					}


					target = new Vector3(MyData.dicMap[currentTargetPointID].X, MyData.dicMap[currentTargetPointID].Y, MyData.dicMap[currentTargetPointID].Z);
					distance = Vector3.Distance(transform.position,target);
				}

				// Step length is speedCoefficient per FixedUpdate, already scaled by the NPC's own
				// factor in DataInit; z again follows y/10.
				Vector2 tempSpeed = (Vector2)(target - transform.position)/distance * speedCoefficient;
				Vector3 speed  = new Vector3 (transform.position.x + tempSpeed.x, transform.position.y + tempSpeed.y, (transform.position.y + tempSpeed.y) / 10);
				transform.position = speed;
			}
			//销毁行走
			else
			{
				float distance = Vector3.Distance (transform.position,listDestroyPath[targetListPoint]);
				if(distance < 0.1f)
				{	//得差值再去判断  不然持续出问题
					// Reaching the last list point removes the creature; otherwise the target
					// index advances by one and facing is updated.
					if (targetListPoint == listDestroyPath.Count - 1)
					{	//销毁这个生物

						_DestroyBiology();
						return;
					}

					currentListPoint = targetListPoint;
					targetListPoint++;

					if (listDestroyPath[targetListPoint].x > listDestroyPath[currentListPoint].x)
					{
						transform.localScale =new Vector3(-1f*Mathf.Abs(transform.localScale.x), 1f*Mathf.Abs(transform.localScale.y), 1f*Mathf.Abs(transform.localScale.z));
					}
					else
					{
						transform.localScale =new Vector3(1f*Mathf.Abs(transform.localScale.x), 1f*Mathf.Abs(transform.localScale.y), 1f*Mathf.Abs(transform.localScale.z));
					}

					distance = Vector3.Distance (transform.position,listDestroyPath[targetListPoint]);
				}

				Vector2 tempSpeed = (Vector2)(listDestroyPath[targetListPoint] - transform.position)/distance * speedCoefficient;
				Vector3 speed = new Vector3 (transform.position.x + tempSpeed.x, transform.position.y + tempSpeed.y, (transform.position.y + tempSpeed.y) / 10);
				transform.position = speed;
			}
		}
	}       


}
