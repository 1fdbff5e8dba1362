/*
 * Runs a numbered beginner tutorial. It decides which step to show, starts that step by its event
 * type, records finished steps and hands on to the next one. Awake seeds a persisted counter and,
 * when the tutorial switch allows it, registers the static instance. OnAwakeBeginner or
 * StartBeginnerGuidance then lock the camera, which Update enforces, and start a coroutine. The
 * coroutine waits for the scene flag, maps the first entry of MyData.listBeginnerNew to a step and
 * dispatches it through StartBenginnerStart. EndLastStartNext later closes a step and launches its
 * successor. Every early exit clears isCloseCameraMove so the camera is unlocked again.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;

public partial class BeginnerGuidanceManager2018 : MonoBehaviour
{
	/// <summary>
	/// Assigned only in Awake when the tutorial switch condition holds; otherwise it keeps its
	/// previous value.
	/// </summary>
	public static BeginnerGuidanceManager2018 instance;
	/// <summary>
	/// StartBeginner polls this once per frame and goes no further until it becomes true, so no
	/// step can start before it is set.
	/// </summary>
	private bool isGetSceneCom = false;
	/// <summary>
	/// While true, Update forces MyCameraCollerNew.Instance.IsCameraMove off every frame; each path
	/// that gives up on starting a step sets it back to false.
	/// </summary>
	public bool isCloseCameraMove = false;

	private bool isOpenShop = false;
	private Vector3 EventVector = Vector3.one;
	/// <summary>
	/// Stays -1 until StartBeginner copies the stored "beginnerGetBioType" value into it (0 or 1
	/// when chosen by the step-1 branch).
	/// </summary>
	private int getBioType = -1;
	private BeginnerBiologyCont beginnerBiologyCont;
	//在该canvas下的物体不隐藏
	private Transform ui_Panel;
	private Transform ui_Prompt;
	private BeginnerUI beginnerUI;

	private Transform npcPoint;
	//是否获取过该scene下的一些key
	private bool isGetCom = false;

	private Transform sisterBeginner;
	private BeginnerNpcUI sisterBeginnerUI;

	private Transform brotherBeginner;
	private BeginnerNpcUI brotherBeginnerUI;

	private Transform robotBeginner;
	private BeginnerNpcUI robotBeginnerUI;

	private Transform robotUINpc;
	private Transform robotUINpcSpine;
	private Spine.Unity.SkeletonAnimation robotSkeAni;

	private Transform sister2018;
	private Transform brother2018;
	private Transform robot2018;

	/// <summary>
	/// ID of the step most recently passed to StartBenginnerStart from the coroutine or from
	/// EndLastStartNext; -1 means none.
	/// </summary>
	public int targetBeginnerID = -1;

	private Transform mainTaskNpcPoint;

	//改变镜头定位的那个点
	private Transform cameraPoint;
	private Camera mycamera;
	private Vector3 originCameraPointPos;
	private float originCameraSize;

	/// <summary>
	/// One-shot gate: StartBeginnerGuidance clears it on every call, even when nothing is pending,
	/// so later OnAwakeBeginner calls return early.
	/// </summary>
	public bool isCanStartBegin = true;

	private int currentTargetBegID = -1;

	private Transform currentTransform;
	private Transform currentTransformParent;
	private int currentTransformIndex;
	private Transform cuTrans_2;
	private Transform cuTransParent_2;
	private int cuTransIndex_2;
	private Transform cuTrans_3;
	private Transform cuTransParent_3;
	private int cuTransIndex_3;

	private int event49_Down_1_Num = 0;
	private int event49_Down_2_Num = 0;

	private bool event41_IsStartGame = true;
	private bool isStartGame = true;
	private bool isStartTriggerBeginner;
	private string currentType = string.Empty;

	/// <summary>
	/// The bioID_1/bioID_2 pairs each hold five drawing IDs; which pair applies presumably follows
	/// getBioType, chosen 0 or 1 in the step-1 branch of StartBeginner.
	/// </summary>
	public int bioID_1 = 54;//器官
	public int[] bioID_1_DrawingID = new int[]{ 1054101, 1054201, 1054301, 1054501, 1054601};//器官
	public int bioID_2 = 55;//菌
	public int[] bioID_2_DrawingID = new int[]{ 1055101 , 1055201 , 1055301 , 1055501 , 1055601};//菌

	void Awake ()
	{
		// Creates the counter with 0 only when the key is missing, so an existing value survives
		// restarts.
		if(!MyData.dicMySingleData.ContainsKey("TriggerBeginnerPopularity"))
		{
			SqliteMethodImplementation.GetInstance ().AddAssetsNum ("TriggerBeginnerPopularity",0);
		}
		// && binds tighter than ||, so this reads (switch exists and isOpenBeginnerGuidance) or
		// (switch missing): with no GameSwitch in the scene the tutorial is always enabled.
		if (GameSwitch.instance != null && GameSwitch.instance.isOpenBeginnerGuidance || GameSwitch.instance == null) {
			instance = this;
			// The same database call is repeated in StartBeginnerGuidance before
			// MyData.listBeginnerNew is inspected.
			SqliteMethodImplementation.GetInstance ().Beginner ();
		}
	}

	/// <summary>
	/// Idempotent: isGetCom makes GetTrans run at most once per instance, so calling Init from
	/// every start path is harmless.
	/// </summary>
	public void Init ()
	{
		if (!isGetCom) {
			GetTrans ();
			isGetCom = true;
		}
	}

	/// <summary>
	/// Because the flag is cleared here every frame while the lock is on, code elsewhere that
	/// re-enables camera movement is overridden on the next frame.
	/// </summary>
	void Update ()
	{
		if (isCloseCameraMove) {
			//禁止移动镜头
			if (MyCameraCollerNew.Instance.IsCameraMove) {
				MyCameraCollerNew.Instance.IsCameraMove = false;
			}
		}
	}

	#region 开始新手引导

	/// <summary>
	/// Three gates must pass: no special panel open, isCanStartBegin still true, and isStartGame
	/// true; since StartBeginnerGuidance clears isCanStartBegin, this reaches it only once.
	/// </summary>
	public void OnAwakeBeginner ()
	{
		//如果当前场景存在可以打开的面板，则直接返回，先不开新手引导
		if (AllOpenPanelManager.IsOpenSpecialPanel ()) {
			return;
		}
		if (!isCanStartBegin) {
			return;
		}
		if (!isStartGame) {
			return;
		}
		//进入场景，开始新手引导
		StartBeginnerGuidance ();
	}

	/// <summary>
	/// Passing false for _isStartGame makes GetCurrentBenginnerIDInit take its "not from game
	/// start" branches, which resume at the same step instead of auto-completing it.
	/// </summary>
	public void StartBeginnerGuidance (bool _isStartGame = true)
	{
		SqliteMethodImplementation.GetInstance ().Beginner ();
		// Stored in a field because GetCurrentBenginnerIDInit reads it later inside the coroutine.
		isStartGame = _isStartGame;
		isCanStartBegin = false;
		// A null or empty pending list means the tutorial is finished: the camera stays free and
		// no coroutine starts.
		if (MyData.listBeginnerNew == null) {
			isCloseCameraMove = false;
			return;
		}
		if (MyData.listBeginnerNew.Count == 0) {
			isCloseCameraMove = false;
			return;
		}
		// The camera is locked before the coroutine starts, so it stays locked during the wait for
		// isGetSceneCom.
		isCloseCameraMove = true;
		// Unity stops this coroutine if the component's GameObject is disabled or destroyed while
		// it waits.
		StartCoroutine (StartBeginner ());
	}

	/// <summary>
	/// Order matters: Init resolves transforms first, the loop waits for the scene flag, then the
	/// first pending ID decides between the step-1 setup branch and the general mapping.
	/// </summary>
	private IEnumerator StartBeginner ()
	{
		//调用get方法，玩家初始化
		Init ();

		// Yields one frame per iteration; if isGetSceneCom never turns true, no step starts and
		// the camera stays locked.
		while (!isGetSceneCom) {
			yield return null;
		}
		// Tutorial NPCs are hidden only while the first pending ID is 65 or lower; later steps
		// leave them visible.
		if (MyData.listBeginnerNew.Count > 0 && MyData.listBeginnerNew [0] <= 65) {
			BeginnerNpcHide ();
		}
		if (MyData.listBeginnerNew.Count > 0 && MyData.listBeginnerNew [0] == 1)
		{
			try{
				// Chooses the biology type for a new player: a value below 50 gives type 0,
				// anything else type 1.
				int temp = MyTools.GetNewNumber(100);
				if(temp < 50)
				{
					SqliteMethodImplementation.GetInstance ().UpdateAssetsNum ("beginnerGetBioType",0);
				}
				else 
				{
					SqliteMethodImplementation.GetInstance ().UpdateAssetsNum ("beginnerGetBioType",1);
				}
				// Reads the value back from the persisted dictionary instead of using temp, so
				// getBioType matches what was stored.
				getBioType = MyData.dicMySingleData["beginnerGetBioType"];
				SaveDrawingID();
				// Marks step 1 as done and jumps straight to step 2, skipping the general mapping.
				SqliteMethodImplementation.GetInstance ().AddBeginner (MyData.listBeginnerNew [0]);
				targetBeginnerID = 2;
				StartBenginnerStart (targetBeginnerID);
			}catch(Exception e){
				DataManagePanelCont.listDebug.Add(e.ToString());
				DataManagePanelCont.listDebug.Add("_currentBeginnerID = "+MyData.listBeginnerNew [0]);
			}
		} else {
			// This branch depends on "beginnerGetBioType" already being present in
			// MyData.dicMySingleData.
			getBioType = MyData.dicMySingleData["beginnerGetBioType"];
			targetBeginnerID = GetCurrentBenginnerIDInit ();
			// Runs after targetBeginnerID has been set and before the -1 test reads the field, so
			// any change it makes to targetBeginnerID decides what starts.
			JudgeUpLevelError();
			if (targetBeginnerID != -1) {
				StartBenginnerStart (targetBeginnerID);
			}
		}
	}

	/// <summary>
	/// Maps the first pending ID to the step to launch. Ranges fall back to their first ID (pending
	/// 7 restarts at 5). Some IDs are recorded as done and skipped ahead (4 records 4 and returns
	/// 5). Others skip only when isStartGame is true and otherwise repeat themselves (11 returns 12
	/// or 11).
	/// </summary>
	private int GetCurrentBenginnerIDInit ()
	{
		if (MyData.listBeginnerNew == null) {
			isCloseCameraMove = false;
			return -1;
		}
		if (MyData.listBeginnerNew.Count == 0) {
			isCloseCameraMove = false;
			return -1;
		}
		// An ID missing from the guidance table, or one whose BG_UnlockLevel exceeds the player's
		// grade, unlocks the camera and yields -1 so no step starts.
		if (!MyDictionary.dicMyBeginnerGuidance.ContainsKey (MyData.listBeginnerNew [0])) {
			isCloseCameraMove = false;
			return -1;
		}
		if (MyDictionary.dicMyBeginnerGuidance [MyData.listBeginnerNew [0]].BG_UnlockLevel > MyData.player.Grade) {
			isCloseCameraMove = false;
			return -1;
		}
		// Example: a pending 3 returns 2, so an interrupted step 3 resumes from step 2.
		if (MyData.listBeginnerNew [0] >= 2 && MyData.listBeginnerNew [0] <= 3) {
			return 2;
		} else if (MyData.listBeginnerNew [0] == 4) {
			// AddBeginner records 4 as completed before returning 5, so the step is never shown.
			SqliteMethodImplementation.GetInstance ().AddBeginner (4);
			return 5;
		} else if (MyData.listBeginnerNew [0] >= 5 && MyData.listBeginnerNew [0] <= 10) {
			return 5;
		} else if (MyData.listBeginnerNew [0] == 11) {
			// Started from game entry, step 11 is recorded and skipped to 12; started with
			// _isStartGame false, step 11 itself is shown.
			if (isStartGame) {
				SqliteMethodImplementation.GetInstance ().AddBeginner (11);
				return 12;
			} else {
				return 11;
			}
		} else if (MyData.listBeginnerNew [0] == 12) {
			return 12;
		} else if (MyData.listBeginnerNew [0] >= 13 && MyData.listBeginnerNew [0] <= 15) {
			return 13;
		} else if (MyData.listBeginnerNew [0] == 16) {
			return 16;
		} else if (MyData.listBeginnerNew [0] == 17) {
			return 17;
		} else if (MyData.listBeginnerNew [0] == 18) {
			SqliteMethodImplementation.GetInstance ().AddBeginner (18);
			return 19;
		} else if (MyData.listBeginnerNew [0] >= 19 && MyData.listBeginnerNew [0] <= 21) {
			return 19;
		} else if (MyData.listBeginnerNew [0] >= 22 && MyData.listBeginnerNew [0] <= 24) {
			return 22;
		} else if (MyData.listBeginnerNew [0] == 25) {
			return 25;
		} else if (MyData.listBeginnerNew [0] == 26) {
			if (isStartGame) {
				SqliteMethodImplementation.GetInstance ().AddBeginner (26);
				return 27;
			} else {
				return 26;
			}
		} else if (MyData.listBeginnerNew [0] >= 27 && MyData.listBeginnerNew [0] <= 28) {
			return 27;
		} else if (MyData.listBeginnerNew [0] == 29) {
			SqliteMethodImplementation.GetInstance ().AddBeginner (29);
			return 30;
		} else if (MyData.listBeginnerNew [0] >= 30 && MyData.listBeginnerNew [0] <= 32) {
			return 30;
		} else if (MyData.listBeginnerNew [0] == 33) {
			return 33;
		} else if (MyData.listBeginnerNew [0] == 34) {
			return 34;
		} else if (MyData.listBeginnerNew [0] == 35) {
			return 35;
		} else if (MyData.listBeginnerNew [0] == 36) {
			SqliteMethodImplementation.GetInstance ().AddBeginner (36);
			return 37;
		} else if (MyData.listBeginnerNew [0] >= 37 && MyData.listBeginnerNew [0] <= 41) {
			return 37;
		} else if (MyData.listBeginnerNew [0] == 42) {
			if (isStartGame) {
				SqliteMethodImplementation.GetInstance ().AddBeginner (42);
				return 43;
			} else {
				return 42;
			}
		} else if (MyData.listBeginnerNew [0] >= 43 && MyData.listBeginnerNew [0] <= 45) {
			return 43;
		} else if (MyData.listBeginnerNew [0] == 46) {
			SqliteMethodImplementation.GetInstance ().AddBeginner (46);
			return 47;
		} else if (MyData.listBeginnerNew [0] >= 47 && MyData.listBeginnerNew [0] <= 50) {
			return 47;
		} else if (MyData.listBeginnerNew [0] == 51) {
			SqliteMethodImplementation.GetInstance ().AddBeginner (51);
			return 52;
		} else if (MyData.listBeginnerNew [0] >= 52 && MyData.listBeginnerNew [0] <= 53) {
			return 52;
		} else if (MyData.listBeginnerNew [0] == 54) {
			if (isStartGame) {
				SqliteMethodImplementation.GetInstance ().AddBeginner (54);
				return 55;
			} else {
				return 54;
			}
		} else if (MyData.listBeginnerNew [0] >= 55 && MyData.listBeginnerNew [0] <= 56) {
			return 55;
		} else if (MyData.listBeginnerNew [0] == 57) {
			return 57;
		} else if (MyData.listBeginnerNew [0] == 58) {
			SqliteMethodImplementation.GetInstance ().AddBeginner (58);
			return 59;
		} else if (MyData.listBeginnerNew [0] == 59) {
			return 59;
		} else if (MyData.listBeginnerNew [0] == 60) {
			if (isStartGame) {
				SqliteMethodImplementation.GetInstance ().AddBeginner (60);
				return 61;
			} else {
				return 60;
			}
		} else if (MyData.listBeginnerNew [0] >= 61 && MyData.listBeginnerNew [0] <= 62) {
			return 61;
		} else if (MyData.listBeginnerNew [0] >= 63 && MyData.listBeginnerNew [0] <= 65) {
			return 63;
		} else if (MyData.listBeginnerNew [0] == 66) {
			SqliteMethodImplementation.GetInstance ().AddBeginner (66);
			return 67;
		} else if (MyData.listBeginnerNew [0] == 67) {
			return 67;
		} else if (MyData.listBeginnerNew [0] == 68) {
			//接鸡
			if (isStartGame) {
				// This branch has no else: with isStartGame false, ID 68 falls through to the end
				// and returns -1.
				SqliteMethodImplementation.GetInstance ().AddBeginner (68);
				return 69;
			}
		} else if (MyData.listBeginnerNew [0] == 69) {
			return 69;
		} else if (MyData.listBeginnerNew [0] == 70) {
			return 70;
		} else if (MyData.listBeginnerNew [0] >= 71 && MyData.listBeginnerNew [0] <= 72) {
			return 71;
		} else if (MyData.listBeginnerNew [0] == 73) {
			if (isStartGame) {
				SqliteMethodImplementation.GetInstance ().AddBeginner (73);
				return 74;
			} else {
				return 73;
			}
		} else if (MyData.listBeginnerNew [0] >= 74 && MyData.listBeginnerNew [0] <= 76) {
			return 74;
		} else if (MyData.listBeginnerNew [0] == 77) {
			if (isStartGame) {
				SqliteMethodImplementation.GetInstance ().AddBeginner (77);
				// Both 77 and 78 are recorded before returning 79, skipping two steps at once.
				SqliteMethodImplementation.GetInstance ().AddBeginner (78);
				return 79;
			}
		} else if (MyData.listBeginnerNew [0] == 78) {
			if (isStartGame) {
				SqliteMethodImplementation.GetInstance ().AddBeginner (78);
				return 79;
			}
		} else if (MyData.listBeginnerNew [0] == 79) {
			return 79;
		} else if (MyData.listBeginnerNew [0] == 80) {
			if (isStartGame) {
				SqliteMethodImplementation.GetInstance ().AddBeginner (80);
				return 81;
			}
		} else if (MyData.listBeginnerNew [0] == 81) {
			if (isStartGame) {
				SqliteMethodImplementation.GetInstance ().AddBeginner (81);
				return 82;
			} else {
				return 81;
			}
		} else if (MyData.listBeginnerNew [0] >= 82 && MyData.listBeginnerNew [0] <= 83) {
			return 82;
		} else if (MyData.listBeginnerNew [0] >= 84 && MyData.listBeginnerNew [0] <= 85) {
			return 84;
		} else if (MyData.listBeginnerNew [0] == 86) {
			if (isStartGame) {
				SqliteMethodImplementation.GetInstance ().AddBeginner (86);
				return 87;
			}
		} else if (MyData.listBeginnerNew [0] >= 87 && MyData.listBeginnerNew [0] <= 91) {
			return 87;
		} else if (MyData.listBeginnerNew [0] == 92) {
			if (isStartGame) {
				SqliteMethodImplementation.GetInstance ().AddBeginner (92);
				return 93;
			} else {
				return 92;
			}
		} else if (MyData.listBeginnerNew [0] >= 93 && MyData.listBeginnerNew [0] <= 94) {
			return 93;
		} else if (MyData.listBeginnerNew [0] == 95) {
			if (isStartGame) {
				SqliteMethodImplementation.GetInstance ().AddBeginner (95);
				return 96;
			} else {
				return 95;
			}
		} else if (MyData.listBeginnerNew [0] == 96) {
			// The only branch keyed on "expandLevel" instead of isStartGame: step 96 is skipped
			// once that value is above 0.
			if (MyData.dicMySingleData ["expandLevel"] > 0) {
				SqliteMethodImplementation.GetInstance ().AddBeginner (96);
				return 97;
			} else {
				return 96;
			}
		} else if (MyData.listBeginnerNew [0] == 97) {
			if (isStartGame) {
				SqliteMethodImplementation.GetInstance ().AddBeginner (97);
				return 98;
			}
		} else if (MyData.listBeginnerNew [0] == 98) {
			return 98;
		} else if (MyData.listBeginnerNew [0] >= 99 && MyData.listBeginnerNew [0] <= 101) {
			return 99;
		} else if (MyData.listBeginnerNew [0] == 102) {
			if (isStartGame) {
				SqliteMethodImplementation.GetInstance ().AddBeginner (102);
				return 103;
			} else {
				return 102;
			}
		} else if (MyData.listBeginnerNew [0] == 103) {
			return 103;
		} else if (MyData.listBeginnerNew [0] == 104) {
			if (isStartGame) {
				SqliteMethodImplementation.GetInstance ().AddBeginner (104);
				return 105;
			} else {
				return 104;
			}
		} else if (MyData.listBeginnerNew [0] == 105) {
			return 105;
		} else if (MyData.listBeginnerNew [0] == 106) {
			if (isStartGame) {
				SqliteMethodImplementation.GetInstance ().AddBeginner (106);
				return 107;
			} else {
				return 106;
			}
		} else if (MyData.listBeginnerNew [0] == 107) {
			return 107;
		} else if (MyData.listBeginnerNew [0] == 108) {
			if (isStartGame) {
				SqliteMethodImplementation.GetInstance ().AddBeginner (108);
				return 109;
			} else {
				return 108;
			}
		} else if (MyData.listBeginnerNew [0] == 109) {
			return 109;
		} else if (MyData.listBeginnerNew [0] == 110) {
			if (isStartGame) {
				SqliteMethodImplementation.GetInstance ().AddBeginner (110);
				return 111;
			} else {
				return 110;
			}
		} else if (MyData.listBeginnerNew [0] == 111) {
			return 111;
		} else if (MyData.listBeginnerNew [0] == 112) {
			if (isStartGame) {
				SqliteMethodImplementation.GetInstance ().AddBeginner (112);
				return 113;
			} else {
				return 112;
			}
		} else if (MyData.listBeginnerNew [0] >= 113 && MyData.listBeginnerNew [0] <= 114) {
			return 113;
		} else if (MyData.listBeginnerNew [0] == 115) {
				// Like 4, 18, 29, 36, 46, 51, 58, 66 and 122, step 115 is recorded and skipped
				// whether or not isStartGame is set.
				SqliteMethodImplementation.GetInstance ().AddBeginner (115);
				return 116;
		} else if (MyData.listBeginnerNew [0] == 116) {
			if (isStartGame) {
				SqliteMethodImplementation.GetInstance ().AddBeginner (116);
				return 117;
			} else {
				return 116;
			}
		} else if (MyData.listBeginnerNew [0] == 117) {
			return 117;
		} else if (MyData.listBeginnerNew [0] == 118) {
			if (isStartGame) {
				SqliteMethodImplementation.GetInstance ().AddBeginner (118);
				return 119;
			} else {
				return 118;
			}
		} else if (MyData.listBeginnerNew [0] >= 119 && MyData.listBeginnerNew [0] <= 121) {
			return 119;
		} else if (MyData.listBeginnerNew [0] == 122) {
				SqliteMethodImplementation.GetInstance ().AddBeginner (122);
				return 123;
		} else if (MyData.listBeginnerNew [0] == 123) {
			if (isStartGame) {
				SqliteMethodImplementation.GetInstance ().AddBeginner (123);
				return 124;
			} else {
				return 123;
			}
		} else if (MyData.listBeginnerNew [0] == 124) {
			return 124;
		} else if (MyData.listBeginnerNew [0] == 125) {
			if (isStartGame) {
				SqliteMethodImplementation.GetInstance ().AddBeginner (125);
				return 126;
			} else {
				return 125;
			}
		} else if (MyData.listBeginnerNew [0] == 126) {
			return 126;
		} else if (MyData.listBeginnerNew [0] == 127) {
			if (isStartGame) {
				SqliteMethodImplementation.GetInstance ().AddBeginner (127);
				return 128;
			} else {
				return 127;
			}
		} else if (MyData.listBeginnerNew [0] == 128) {
			return 128;
		} else if (MyData.listBeginnerNew [0] == 129) {
			if (isStartGame) {
				SqliteMethodImplementation.GetInstance ().AddBeginner (129);
				return 130;
			} else {
				return 129;
			}
		} else if (MyData.listBeginnerNew [0] == 130) {
				return 130;
		}
		// Reached for IDs outside every branch (such as 0 or anything above 130). It is also
		// reached for 68, 77, 78, 80, 86 and 97 when isStartGame is false, since those branches
		// lack an else.
		isCloseCameraMove = false;
		return -1;
	}
		

	/// <summary>
	/// Ends a step and chains to the next. It does nothing when the pending list is empty or
	/// _currentBeginnerID is -1. Otherwise it calls StartBenginnerEnd, records the step through
	/// AddBeginner and starts _targetBeginnerID only if the player's grade did not rise during
	/// recording.
	/// </summary>
	private void EndLastStartNext (int _currentBeginnerID, int _targetBeginnerID)
	{
		if (MyData.listBeginnerNew != null && MyData.listBeginnerNew.Count > 0) {
			bool isUpgrade = false;
			// Grade is captured before AddBeginner so a level-up caused by recording the step can
			// be detected afterwards.
			int currupg = MyData.player.Grade;
			//只有新手结束之后，添加，否则没必要添加
			if (_currentBeginnerID == -1) {
				return;
			}
			StartBenginnerEnd (_currentBeginnerID);
			try{
				// A failure here is logged to the debug list with both IDs; the grade check and
				// next step still run.
				SqliteMethodImplementation.GetInstance ().AddBeginner (_currentBeginnerID);
			}catch(Exception e){
				DataManagePanelCont.listDebug.Add(e.ToString());
				DataManagePanelCont.listDebug.Add("_currentBeginnerID = "+_currentBeginnerID+" , _targetBeginnerID = "+_targetBeginnerID);
			}
			if(MyData.player.Grade > currupg)
			{
				isUpgrade = true;
			}
			// On a level-up targetBeginnerID keeps its old value and no step is started here.
			if (!isUpgrade) {
				targetBeginnerID = _targetBeginnerID;
				//只有新手结束之后，再开始，否则没必要另开
				StartBenginnerStart (targetBeginnerID);
			}
		}
	}

	/// <summary>
	/// Applies the same guards as the mapping, but to the target ID, then dispatches on the step's
	/// BG_EventTypeID from the guidance table rather than on the step ID, so several steps can
	/// share one EventN_Start.
	/// </summary>
	public void StartBenginnerStart (int targerBeginnerID)
	{
		if (MyData.listBeginnerNew == null) {
			isCloseCameraMove = false;
			return;
		}
		if (MyData.listBeginnerNew.Count == 0) {
			isCloseCameraMove = false;
			return;
		}
		if (!MyDictionary.dicMyBeginnerGuidance.ContainsKey (targerBeginnerID)) {
			isCloseCameraMove = false;
			return;
		}
		if (MyDictionary.dicMyBeginnerGuidance [targerBeginnerID].BG_UnlockLevel > MyData.player.Grade) {
			isCloseCameraMove = false;
			return;
		}
		switch (MyDictionary.dicMyBeginnerGuidance [targerBeginnerID].BG_EventTypeID) {
		// Event type 1 starts nothing and leaves isCloseCameraMove as it was, so an existing
		// camera lock stays in force.
		case 1:

			break;
		case 2:
			Event2_Start ();
			break;
		case 3:
			Event3_Start ();
			break;
		case 4:
			Event4_Start ();
			break;
		case 5:
			Event5_Start ();
			break;
		case 6:
			Event6_Start ();
			break;
		case 7:
			Event7_Start ();
			break;
		case 8:
			Event8_Start ();
			break;
		case 9:
			Event9_Start ();
			break;
		case 10:
			Event10_Start ();
			break;
		case 11:
			Event11_Start ();
			break;
		case 12:
			Event12_Start ();
			break;
		case 13:
			Event13_Start ();
			break;
		case 14:
			Event14_Start ();
			break;
		case 15:
			Event15_Start ();
			break;
		case 16:
			Event16_Start ();
			break;
		case 17:
			Event17_Start ();
			break;
		case 18:
			Event18_Start ();
			break;
		case 19:
			Event19_Start ();
			break;
		case 20:
			Event20_Start ();
			break;
		case 21:
			Event21_Start ();
			break;
		case 22:
			Event22_Start ();
			break;
		case 23:
			Event23_Start ();
			break;
		case 24:
			Event24_Start ();
			break;
		case 25:
			Event25_Start ();
			break;
		case 26:
			Event26_Start ();
			break;
		case 27:
			Event27_Start ();
			break;
		case 28:
			Event28_Start ();
			break;
		case 29:
			Event29_Start ();
			break;
		case 30:
			Event30_Start ();
			break;
		case 31:
			Event31_Start ();
			break;
		case 32:
			Event32_Start ();
			break;
		case 33:
			Event33_Start ();
			break;
		case 34:
			Event34_Start ();
			break;
		case 35:
			Event35_Start ();
			break;
		case 36:
			Event36_Start ();
			break;
		case 37:
			Event37_Start ();
			break;
		case 38:
			Event38_Start ();
			break;
		case 39:
			Event39_Start ();
			break;
		case 40:
			Event40_Start ();
			break;
		case 41:
			Event41_Start ();
			break;
		case 42:
			Event42_Start ();
			break;
		case 43:
			Event43_Start ();
			break;
		case 44:
			Event44_Start ();
			break;
		case 45:
			Event45_Start ();
			break;
		case 46:
			Event46_Start ();
			break;
		case 47:
			Event47_Start ();
			break;
		case 48:
			Event48_Start ();
			break;
		case 49:
			Event49_Start ();
			break;
		case 50:
			Event50_Start ();
			break;
		case 51:
			Event51_Start ();
			break;
		case 52:
			Event52_Start ();
			break;
		case 53:
			Event53_Start ();
			break;
		case 54:
			Event54_Start ();
			break;
		case 55:
			Event55_Start ();
			break;
		case 56:
			Event56_Start ();
			break;
		case 57:
			Event57_Start ();
			break;
		case 58:
			Event58_Start ();
			break;
		case 59:
			Event59_Start ();
			break;
		case 60:
			Event60_Start ();
			break;
		case 61:
			Event61_Start ();
			break;
		case 62:
			Event62_Start ();
			break;
		case 63:
			Event63_Start ();
			break;
		case 64:
			Event64_Start ();
			break;
		case 65:
			Event65_Start ();
			break;
		case 66:
			Event66_Start ();
			break;
		case 67:
			Event67_Start ();
			break;
		case 68:
			Event68_Start ();
			break;
		case 69:
			Event69_Start ();
			break;
		case 70:
			Event70_Start ();
			break;
		case 71:
			Event71_Start ();
			break;
		case 72:
			Event72_Start ();
			break;
		case 73:
			Event73_Start ();
			break;
		case 74:
			Event74_Start ();
			break;
		case 75:
			Event75_Start ();
			break;
		case 76:
			Event76_Start ();
			break;
		case 77:
			Event77_Start ();
			break;
		case 78:
			Event78_Start ();
			break;
		case 79:
			Event79_Start ();
			break;
		case 80:
			Event80_Start ();
			break;
		case 81:
			Event81_Start ();
			break;
		case 82:
			Event82_Start ();
			break;
		case 83:
			Event83_Start ();
			break;
		case 84:
			Event84_Start ();
			break;
		case 85:
			Event85_Start ();
			break;
		case 86:
			Event86_Start ();
			break;
		case 87:
			Event87_Start ();
			break;
		case 88:
			Event88_Start ();
			break;
		case 89:
			Event89_Start ();
			break;
		case 90:
			Event90_Start ();
			break;
		case 91:
			Event91_Start ();
			break;
		case 92:
			Event92_Start ();
			break;
		case 93:
			Event93_Start ();
			break;
		case 94:
			Event94_Start ();
			break;
		case 95:
			Event95_Start ();
			break;
		case 96:
			Event96_Start ();
			break;
		case 97:
			Event97_Start ();
			break;
		case 98:
			Event98_Start ();
			break;
		case 99:
			Event99_Start ();
			break;
		case 100:
			Event100_Start ();
			break;
		case 101:
			Event101_Start ();
			break;
		case 102:
			Event102_Start ();
			break;
		case 103:
			Event103_Start ();
			break;
		case 104:
			Event104_Start ();
			break;
		case 105:
			Event105_Start ();
			break;
		case 106:
			Event106_Start ();
			break;
		case 107:
			Event107_Start ();
			break;
		case 108:
			Event108_Start ();
			break;
		case 109:
			Event109_Start ();
			break;
		case 110:
			Event110_Start ();
			break;
		case 111:
			Event111_Start ();
			break;
		case 112:
			Event112_Start ();
			break;
		case 113:
			Event113_Start ();
			break;
		case 114:
			Event114_Start ();
			break;
		case 115:
			Event115_Start ();
			break;
		case 116:
			Event116_Start ();
			break;
		case 117:
			Event117_Start ();
			break;
		case 118:
			Event118_Start ();
			break;
		case 119:
			Event119_Start ();
			break;
		case 120:
			Event120_Start ();
			break;
		case 121:
			Event121_Start ();
			break;
		case 122:
			Event122_Start ();
			break;
		case 123:
			Event123_Start ();
			break;
		case 124:
			Event124_Start ();
			break;
		case 125:
			Event125_Start ();
			break;
		case 126:
			Event126_Start ();
			break;
		case 127:
			Event127_Start ();
			break;
		case 128:
			Event128_Start ();
			break;
		case 129:
			Event129_Start ();
			break;
		case 130:
			Event130_Start ();
			break;
		// Any event type outside 1 to 130 unlocks the camera and starts nothing.
		default:
			isCloseCameraMove = false;
			break;
		}
	}
	#endregion

}
