/*
 * Runs a production building with three lines. It loads production records through
 * SqliteMethodImplementation, groups the open, making and unfinished ones by line, and replays
 * elapsed real time to work out which items are done and how long is left. countDown holds the
 * seconds remaining on each line's current item, and dicBioProTimeQueue holds the full durations
 * of the items waiting behind it; Update ticks countDown down and pulls the next duration when one
 * reaches zero. proFinishBioNumber decides whether the first child object is shown, and IsHideShow
 * forwards that state to the main interface hint once MakeBioHintInit has run. DataInit runs again
 * on Start and whenever the app resumes.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class SceneProBioBuilding2018 : MonoBehaviour {
	public static SceneProBioBuilding2018 Instance;
	/// <summary>
	/// Counts items recorded as finished in the database, plus items found finished during the
	/// replay, plus countdowns that reach zero.
	/// </summary>
	int proFinishBioNumber = 0;//所有生产线完成的总数量
	/// <summary>
	/// Keyed 0 to 2 by line. Each queue holds the durations, in seconds, of the items waiting after
	/// the one currently counting down.
	/// </summary>
	Dictionary <int,Queue<int>> dicBioProTimeQueue = new Dictionary<int, Queue<int>> ();
	Dictionary <int,List<MyProBioLocation>> dicMyProBioMakingLoca;
	Animator animator;
	/// <summary>
	/// Has length 3 after DataInit; a value of 0 means the line has nothing counting down.
	/// </summary>
	public float[] countDown;//所有生产线的第一个生物的时间
	List<MyProBioLocation> listMyProBioLocation = new List<MyProBioLocation>();
	public bool isMaking;//是否正在生产生物

	Transform productionBiologyHide;
	Transform yesImage;

	void Awake(){
		Instance = this;
		animator = transform.GetComponent<Animator> ();
		productionBiologyHide = transform.Find ("MaterialNormalShow/productionBiologyHide");
		yesImage = transform.Find ("MaterialNormalShow/YesImage");
	}

	void Start(){

		DataInit ();
	}

	/// <summary>
	/// Rebuilds all state from the timestamps. Because of this, time that passed while the app was
	/// paused is recovered on resume.
	/// </summary>
	public void DataInit(){
		dicBioProTimeQueue = new Dictionary<int, Queue<int>> ();
		dicMyProBioMakingLoca = new Dictionary<int, List<MyProBioLocation>> ();
		countDown = new float[3];
		proFinishBioNumber = 0;
		for (int i = 0; i < 3; i++) 
		{
			if (!dicBioProTimeQueue.ContainsKey (i)) {
				dicBioProTimeQueue.Add (i, new Queue<int> ());
			} else {
				dicBioProTimeQueue [i] = new Queue<int> ();
			}
				
			if (!dicMyProBioMakingLoca.ContainsKey (i)) {
				dicMyProBioMakingLoca.Add (i, new List<MyProBioLocation> ());
			} else {
				dicMyProBioMakingLoca [i] = new List<MyProBioLocation> ();
			}
		}
		listMyProBioLocation.Clear();
		listMyProBioLocation = SqliteMethodImplementation.GetInstance().GetMyProBioLo_All();
		for (int i = 0; i < listMyProBioLocation.Count; i++) 
		{
			// ProLineID is 1-based, so values 1 to 3 map to keys 0 to 2, and any other value
			// throws KeyNotFoundException. Records that are not open and making are ignored.
			if (listMyProBioLocation [i].IsOpen == 1 && listMyProBioLocation [i].IsMaking == 1 && listMyProBioLocation [i].IsFinish == 0)
			{
				dicMyProBioMakingLoca [listMyProBioLocation [i].ProLineID - 1].Add (listMyProBioLocation [i]);
			}
			else if (listMyProBioLocation [i].IsOpen == 1 && listMyProBioLocation [i].IsMaking == 1 && listMyProBioLocation [i].IsFinish == 1)
			{
				proFinishBioNumber++;
			}
		}

		foreach (int id in dicMyProBioMakingLoca.Keys) {
			//按时间戳排序
			Shot_StampTime (dicMyProBioMakingLoca [id]);
		}
		ShowInit ();
	}

	//动画图标显示初始化
	void ShowInit(){
		foreach (int key in dicMyProBioMakingLoca.Keys) {
			int currentTime =0;
			for (int j = 0; j < dicMyProBioMakingLoca[key].Count; j++) {
				MyProBioLocation bio = dicMyProBioMakingLoca [key] [j];
				if (j == 0) {
					// Elapsed time is measured only from the first, earliest item. Later items are
					// treated as running back to back, and their own TimeStamp_Start is not read.
					currentTime = System.Convert.ToInt32(MyTools.GetCurrentTimeStamp() - bio.TimeStamp_Start);	
				}

				// Example: three items of 60 s each, with the first started 100 s ago. The first
				// item finishes and leaves 40. The second gets 60-40=20 queued. The third gets its
				// full 60 queued. Then countDown becomes 20 and the queue keeps 60.
				if (currentTime - bio.TimeCost >= 0) {
					currentTime -= bio.TimeCost;
					proFinishBioNumber++;
				} else {
					if (dicBioProTimeQueue [key].Count == 0) {
						dicBioProTimeQueue [key].Enqueue (bio.TimeCost - currentTime);	
					} else {
						dicBioProTimeQueue [key].Enqueue (bio.TimeCost);	
					}
					currentTime = 0;
				}
			}
			// If nothing on the line is unfinished, countDown stays at the 0 it received in
			// DataInit.
			if (dicBioProTimeQueue[key].Count > 0)
			{
				countDown [key] = dicBioProTimeQueue [key].Dequeue ();
			}
		}

		if (proFinishBioNumber > 0) {
			transform.GetChild (0).gameObject.SetActive (true);
			// Sets the value through the property so the main interface hint is updated as well.
			IsHideShow = true;
		} else {
			transform.GetChild (0).gameObject.SetActive (false);
			IsHideShow = false;
		}
		JudgeAnim ();
	}

	void Update(){
		for (int i = 0; i < 3; i++) {
			if (countDown [i] > 0) {
				countDown [i] -= Time.deltaTime;
				// Any deltaTime overshoot is dropped, so the next item starts with its full
				// duration.
				if (countDown [i] <= 0) {
					proFinishBioNumber++;
					if (isCanMakeFinishHint) {
						TaskFinishHint.Instance.TextHint ("宠物制造完成", true, string.Empty);
					}
					if (dicBioProTimeQueue [i].Count > 0)
					{
						countDown [i] = dicBioProTimeQueue [i].Dequeue ();
					}
					else{
						countDown [i] = 0;
					}
					JudgeAnim ();
				}
			}
		}

		//大于0才显示完成图标
		if (proFinishBioNumber > 0) {
			if (!IsHideShow) {
				transform.GetChild (0).gameObject.SetActive (true);
				IsHideShow = true;
			}
		} else {
			if (IsHideShow) {
				transform.GetChild (0).gameObject.SetActive (false);
				IsHideShow = false;
			}
		}
	}

	/// <summary>
	/// 按照开始时间排序
	/// </summary>
	/// <param name="Values"></param>
	void Shot_StampTime(List<MyProBioLocation> Values)
	{
		MyProBioLocation t =new MyProBioLocation();
		int MyProBioT =0;
		for(int i = 0; i < Values.Count-1; i++)
		{
			MyProBioT = i;
			for(int j = i; j < Values.Count; j++){
				if (Values[j].TimeStamp_Start < Values[MyProBioT].TimeStamp_Start)
					MyProBioT = j;
			}
			if(MyProBioT != i){
				t = Values[MyProBioT];
				Values[MyProBioT] = Values[i];
				Values[i] = t;
			}
		}
	}

	/// <summary>
	/// Sets the animator integer to 1 if any line has queued items or a positive countdown, and to
	/// 0 otherwise.
	/// </summary>
	void JudgeAnim(){
		isMaking = false;
		foreach (int k in dicBioProTimeQueue.Keys) {
			if (dicBioProTimeQueue [k].Count > 0) {
				isMaking = true;
				break;
			}
		}
		if (!isMaking) {
			for (int i = 0; i < 3; i++) {
				if (countDown [i] > 0) {
					isMaking = true;
					break;
				}
			}
		}
		if (isMaking) {
			animator.SetInteger ("ProBiologyBuild", 1);
		} else {
			animator.SetInteger ("ProBiologyBuild", 0);
		}
	}

	#region 生物制造完成主界面右侧提醒
	bool isOpenMainInterface = false;
	/// <summary>
	/// Turns on forwarding and immediately pushes the current state, so changes made before this
	/// call are not lost.
	/// </summary>
	public void MakeBioHintInit(){
		isOpenMainInterface = true;
		MainInterfaceNewMakeBioHint ();
	}

	bool isHideShow = false;
	public bool IsHideShow {
		get {
			return isHideShow;
		}
		set {
			isHideShow = value;
			MainInterfaceNewMakeBioHint ();
		}
	}

	public void MainInterfaceNewMakeBioHint(){
		if (!isOpenMainInterface) {
			return;
		}
		if (IsHideShow) {
			MainInterfaceRightHint.instance.MakeBioShow ();
		} else {
			MainInterfaceRightHint.instance.MakeBioHide ();
		}
	}
	#endregion

	//相机自动跳转
	public void CheckNpc(){
		// Targets a point 2 units above the building.
		MyCameraCollerNew.Instance.NeedMoveCamera(transform.position + new Vector3 (0, 2f, 0));
	}

	void OnApplicationPause(bool isPause){
		if (isPause) {
			
		} else {
			DataInit ();
		}
	}

	#region 天枢编辑引导
	public void MapEdit_Hint()
	{
		// A zero scale hides both objects; MapEdit_Show restores scales of 1 and 2.
		productionBiologyHide.localScale = Vector3.zero;
		yesImage.localScale = Vector3.zero;
	}

	public void MapEdit_Show()
	{
		productionBiologyHide.localScale = Vector3.one;
		yesImage.localScale = new Vector3(2, 2, 2);
	}
	#endregion

	/// <summary>
	/// When false, only the per-item text hint in Update is suppressed; counting and countdowns
	/// continue.
	/// </summary>
	public bool isCanMakeFinishHint = true;
}
