using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using DG.Tweening;

public class BeginnerGuidanceMgr : MonoBehaviour
{
	public static BeginnerGuidanceMgr Instance;

	public BeginnerUI beginnerUI;

	// Use this for initialization
	public void Init ()
	{
		Instance = this;
		beginnerUI = new BeginnerUI (transform);

		beginnerUI.BeginnerButton.onClick.AddListener (Next);

		AddDownUpAndExitEvent (beginnerUI.BeginnerButton);
	}

	public void Next()
	{
		#if DEBUG_LOG
		Debug.Log ("是新手战术，自己去玩吧！不会再教你了！");
		#endif
		if(BeginnerGuidanceManager2018.instance != null)
		{
			BeginnerGuidanceManager2018.instance.OnClickButton(0);
			BeginnerGuidanceManager2018.instance.OnClickTriggerBeginner("popularity_1", 3);
			BeginnerGuidanceManager2018.instance.OnClickTriggerBeginner("popularity_2", 3);
		}
	}

	// 按下屏幕
	void ButtonDownEvent(GameObject go)
	{
		if(Input.touchCount <= 1)
		{
		}
	}
	// 松开屏幕
	void ButtonUpEvent(GameObject go)
	{
	}
	// 滑出范围外
	void ButtonExitEvent(GameObject go)
	{
	}

	void AddDownUpAndExitEvent(Button button)
	{
		EventTriggerListener.Get (button.gameObject).onDown = ButtonDownEvent;
	}
}

public class BeginnerUI
{
	public Transform BeginnerTrans;
	public GameObject BeginnerBgGo;
	public Image BeginnerImage;
	public Canvas BeginnerBgCanvas;
	public Transform OtherButtonParent;
	public Transform BeginnerButtonTrans;
	public Button BeginnerButton;
	public Image BeginnerButtonImage;
	public Transform BeginnerBox2DTrans;
	public BoxCollider2D BeginnerBox2D;

	public Transform X_Left;
	public Transform X_LeftNpcPoint;
	public Text X_LeftTalkText;
	public Transform X_Right;
	public Transform X_RightNpcPoint;
	public Text X_RightTalkText;

	public Transform Hand_Right;
	public Transform Hand_Left;
	public Transform Hand_Top;

	public Transform UINpcPoint;

	public GameObject ClickHint;

	public Transform Other_1; // 临时的 (1)

	public BeginnerUI(Transform trans)
	{
		BeginnerTrans = trans;
		BeginnerBgGo = trans.Find ("BeginnerBg").gameObject;

		BeginnerImage = trans.Find ("BeginnerBg").GetComponent<Image> ();

		BeginnerBgCanvas = trans.Find ("BeginnerBg").GetComponent<Canvas> ();

		OtherButtonParent = trans.Find ("OtherButtonParent");

		BeginnerButtonTrans = trans.Find ("Button");
		BeginnerButton = BeginnerButtonTrans.GetComponent<Button> ();
		BeginnerButtonImage = BeginnerButtonTrans.GetComponent<Image> ();

		BeginnerBox2DTrans = trans.Find ("Beginner");
		BeginnerBox2D = BeginnerBox2DTrans.GetComponent<BoxCollider2D> ();

		X_Left = trans.Find ("X_Left");
		X_LeftTalkText = X_Left.Find ("TalkText").GetComponent<Text> ();
		X_LeftNpcPoint = X_Left.Find ("NpcPoint");


		X_Right = trans.Find ("X_Right");
		X_RightTalkText = X_Right.Find ("TalkText").GetComponent<Text> ();
		X_RightNpcPoint = X_Right.Find ("NpcPoint");

		Hand_Right = trans.Find ("Hand_Right");
		Hand_Left = trans.Find ("Hand_Left");
		Hand_Top = trans.Find ("Hand_Top");

		UINpcPoint = trans.Find ("UINpcPoint");

		ClickHint = trans.Find ("ClickHint").gameObject;

		Other_1 = trans.Find ("OtherPoint/Other_1");

		LanguageInit ();
	}



	void LanguageInit()
	{
		ClickHint.transform.Find ("Text").GetComponent<Text> ().text	= MyDictionary.dicLanguageTable ["Beginner_ClickHint"] [MyData.LanguageID];
	}
}

public class BeginnerNpcUI
{
	public Transform BeginnerNpcTrans;
	public Transform Npc_Obj;
	public Spine.Unity.SkeletonAnimation MySkeletonAnimation;
	public NpcTopHint BeginnerTopHint;

	public BeginnerNpcUI(Transform trans)
	{
		BeginnerNpcTrans = trans;
		Npc_Obj = trans.GetChild (0);
		MySkeletonAnimation = Npc_Obj.GetComponent<Spine.Unity.SkeletonAnimation> ();
	}
}

public class BeginnerGuidance_Value
{
	public Dictionary<int, Transform> dicCurrentBG_Npc = new Dictionary<int, Transform>();
	public static List<int> listBGID = new List<int>();
}

public class MyBeginnerGuidance
{
	public int BG_BGID;
	public int BG_StepID;
	public int BG_EventTypeID;
	public int BG_UnlockLevel;
	public int BG_HintType;
	public string[] BG_NpcID;
	public string[] BG_NpcPos;
	public string[] BG_TalkNpcID;
	public string[] BG_NpcAnimID;
	public string[] BG_TalkLangID;
	public Vector3 BG_CameraPos;
	public float BG_CameraSize;
	public int BG_DrawingID_Type_0;
	public int BG_DrawingID_Type_1;
}

public class MyTargetBeginnerGuidance
{
	public int BG_BGID;
	public int BG_StepID;
	public int BG_EventTypeID;
	public int BG_HintType;
	public string BG_TalkLangID;
	public Vector3 BG_CameraPos;
	public float BG_CameraSize;
}
