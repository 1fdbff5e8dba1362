/*
 * Stationary NPC with npcID 3 that stands mirrored beside map cell 0, loops the "stand" animation,
 * and can show a random line from the sister/brother talk table above its head. Awake stores the
 * component in the static instance, so the copy that woke most recently is the one reachable
 * globally. TalkShow opens the text box and starts Restore, which hides it again after standTime.
 */
using UnityEngine;
using System.Collections;

public class MySceneX : MySceneNpcControllerBase
{
	private bool isTalk;

	public static MySceneX instance;

	void Awake()
	{
		instance = this;

		npcID = 3;
		myNpc = MyDictionary.dicMyNpcDate[3];
		// Placed 0.1 units right of cell 0, with z taken from the cell's Y divided by 10, minus
		// 0.03.
		transform.position = new Vector3(MyData.dicMap[0].X + 0.1f, MyData.dicMap[0].Y,MyData.dicMap[0].Y / 10f - 0.03f);
		transform.localScale = new Vector3(0.74f,0.74f,0.74f);
		npcSpineTrans = transform.GetChild(0);
		npcSpineTrans.gameObject.SetActive(true);
		npcSpineTrans.localScale = new Vector3(-1,1,1);
		mySkeletonAnimation = transform.GetChild(0).GetComponent<Spine.Unity.SkeletonAnimation>();
		npcTopHint = new NpcTopHint(transform.Find("NpcTopHint"));
		topHintGo = transform.GetChild(1).gameObject;

		// The tap collider starts disabled and is only enabled by TalkHide or TalkEnd.
		npcTopHint.Talk_talkBoxCollider.enabled = false;

		NpcUILocalPosInit();
	}

	void OnEnable()
	{
		mySkeletonAnimation.loop = true;
		animationName = "stand";
	}

	public override void Talk(GameObject obj)
	{
	}

	protected override void FixedUpdate()
	{
		base.FixedUpdate();

		SpineShowOrHideControl();
		// Assigned every physics step, unconditionally.
		mySkeletonAnimation.AnimationName = animationName;
	}

	IEnumerator TalkEnd()
	{
		yield return new WaitForSeconds(2f);
		animationName = "stand";

		npcTopHint.Talk_talkBoxCollider.enabled = true;
		isTalk = false;
	}
		
	void Talk_Text()
	{
		TalkShow();
		PlayAudioClip();
	}

	public override void TalkShow()
	{
		int num = Random.Range(0,MyDictionary.dicSisterBrotherTalk[1].Count);
		string text = MyDictionary.dicSisterBrotherTalk[1][num];
		npcTopHint.TalkText.text = text;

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

	public override void TalkHide()
	{
		npcTopHint.TextBox.gameObject.SetActive(false);
		npcTopHint.Talk_talkBoxCollider.enabled = true;
		isTalk = false;
	}

	void PlayAudioClip()
	{
	}
}
