/*
 * Builds a tutorial creature from a stored biology record. Init places it at a fixed world point,
 * skins each part sprite from the record's '|'-separated part IDs, hides one marker node and
 * starts the creature animator. Show_2 and Event_2 then step the shared "beginnerAnim" integer,
 * and Event_2 hands control back to the guidance manager.
 */
using UnityEngine;

using Anima2D;

public class BeginnerBiologyCont : MonoBehaviour
{
	/// <summary>
	/// Assigned in Init rather than Awake, so it stays null until Init has run.
	/// </summary>
	public static BeginnerBiologyCont instance;

	MyOriginalStyleBiology originBio;
	Transform biologyTrans;
	Animator anim_Parent;
	Animator anim_Biology;

	Vector3 biologyPos = new Vector3 (-11f, -1.2f, -10f);

	public void Init(MyOriginalStyleBiology _originBio)
	{
		instance = this;
		originBio = _originBio;
		biologyTrans = transform.GetChild (0);

		transform.position = biologyPos;
		biologyTrans.localScale = new Vector3 (0.74f, 0.74f, 0.74f);

		// The i-th ID skins the i-th part, so the string needs at least as many entries as there
		// are parts. For example, "a|b|c" fills three parts.
		string[] originalBiologyPartsID = originBio.OriginalBiologyPartsID.Split ('|');
		for (int i = 0; i < biologyTrans.GetChild (0).childCount; i++) {
			SpriteMeshInstance sp = biologyTrans.GetChild (0).GetChild (i).GetComponent<SpriteMeshInstance> ();
			sp.spriteMesh = MyPoolManager.instance.GetSpriteMesh (originalBiologyPartsID [i]);
			sp.sortingOrder = 2000;
		}
		biologyTrans.Find ("zhongxin/zhongxindian").gameObject.SetActive (false);

		anim_Parent = transform.GetComponent<Animator> ();
		// This is biologyTrans's second child, separate from the part sprites under its first
		// child.
		anim_Biology = transform.GetChild (0).GetChild (1).GetComponent<Animator> ();

		Show_1 ();
	}

	public void Show_1()
	{
		anim_Biology.SetInteger ("beginnerAnim", 1);
	}

	public void Show_2()
	{
		anim_Parent.SetInteger ("beginnerAnim", 2);
		anim_Biology.SetInteger ("beginnerAnim", 2);
	}

	public void Event_1()
	{

	}

	public void Event_2()
	{
		anim_Biology.SetInteger ("beginnerAnim", 1);

		if(BeginnerGuidanceManager2018.instance != null)
		{
			BeginnerGuidanceManager2018.instance.ShowButton_Event6 ();
		}
	}



	public void _Destroy()
	{
		Destroy (gameObject);
	}
}
